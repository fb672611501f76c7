/*
 * Turns weight, height, age, impedance and sex into a filled BodyfatItem in one static call.
 * Inputs outside fixed ranges are logged and produce an otherwise empty item. Valid inputs give a
 * truncated BMI, which feeds one of two formula sets chosen by sex. Most results are then clamped
 * to fixed bounds, each value is stored as a formatted string, and the original inputs are copied
 * back onto the item.
 */
using System;

namespace BodyfatAlgorithm
{
    /// <summary>
    /// 计算人体身体数据
    /// </summary>
    public class BodyfatTool
    {
        ///获取身体信息
        ///<param name="weight">体重,单位kg</param>
        ///<param name="height">身高,单位cm</param>
        ///<param name="age">年龄,单位岁</param>
        ///<param name="adc">阻抗，单位Ω</param>
        ///<param name="sex">性别</param>
        ///<return>返回bodyfatItem</return>
        public static BodyfatItem GetBodyfatResults(double weight, double height, int age, int adc, int sex)
        {
            BodyfatItem item = new BodyfatItem();

            //输入参数异常捕获
            if (weight <= 0
                  || weight > 220
                  || height <= 0
                  || height > 270 || age <= 0
                  || age > 120 || adc <= 0
                  || adc > 1000 || sex < 0
                  || sex > 1)
            {
                Console.WriteLine("[input params invalid] weight:{0} height:{1} age:{2} adc:{3} sex:{4}", weight, height, age, adc, sex);
                // Rejection does not throw. The caller gets an item whose strings are null and
                // whose numbers are 0, so a null bmi marks bad input.
                return item;
            }


            //中间参数:BMI指数
            double bmi = ((int)(weight / (height / 100 * height / 100) * 10.00)) / 10.00;

            //bodyfat参数，在最后会有细致调整
            double bm = 0;//骨量
            double rom = 0;//去脂体重
            double moi = 0;//肌肉量
            double bfr = 0;//体脂率
            double sfr = 0;//脂肪率
            double rosm = 0;//去脂体重率
            double pp = 0;//肥胖度
            double uvi = 0;//皮下脂肪
            double bmr = 0;//基础代谢
            double physicAge = 0;//身体年龄

            // Only sex 1 takes this branch; 0 takes the other.
            if (sex == 1)
            { //男性
                bm = 0.01500 * weight + (2 - 0.00055 * adc) * height / 100 - 1.15;
                rom = -(0.00115 * adc + 0.01) * weight + (49.64 - 0.031 * adc) * height / 100 + adc * 0.08 + age * 0.04 + 15.4;
                moi = (1000000.00 / (bmi * (2.68800 * adc - 78.280))) - 10058 / adc - 0.22 * age + 52.60;
                // 13176 / adc here and 10058 / adc above are int-only divisions and drop their
                // fraction. For adc 500 they give 26 and 20.
                bfr = -(930000.00 / bmi / (1.96600 * adc - 58.460)) + 13176 / adc - 0.06 * age + 40.00;
                // sfr and rosm come from bfr and moi before those are clamped below, and sfr and
                // rosm are never clamped themselves.
                sfr = bfr * 0.8980000;
                rosm = moi * 0.89500;
                // pp also uses the unclamped bfr and moi. It is bounded later.
                pp = 0.8 * (100 - bfr - moi - bm / weight);
                uvi = 0.30400 * weight - 25.58 * height / 100 + 0.131 * age + 0.005 * adc + 22.00;
                // 188 / age is also integer division: 188 / 50 gives 3.
                bmr = (9 + 0.0015 * adc) * weight + (1350 - 0.88 * adc) * height / 100 + 188 / age + 0.748 * adc - 1053;
                physicAge = age * (1 + 0.012 * (bmi - 1)) - 21 + (30 - age) * 0.35 + (adc - 450) * 0.02 + 11;
            }
            else
            { //女性
                bm = 0.000022 * adc * weight + (4.99 - 0.00284 * adc) * height / 100 + 0.0012 * adc - 4.45;
                rom = -(0.00115 * adc + 0.01) * weight + (49.64 - 0.031 * adc) * height / 100 + adc * 0.08 + age * 0.04 + 6;
                moi = 1000000.00 / (bmi * (2.467 * adc - 75.37)) - 14215 / adc - 0.034 * age + 43.2;
                // 14215 / adc above and 28176 / adc here are integer divisions. For adc 500 they
                // give 28 and 56.
                bfr = -3030000.00 / (bmi + 20) / (1.96600 * adc - 58.46) + 28176 / adc - 0.06 * age + 51.00;
                sfr = bfr * 0.87600 + 1.66;
                rosm = moi * 0.85700 - 0.36;
                pp = 0.75 * (100 - bfr - moi - bm / weight);
                uvi = 0.30400 * weight - 25.58 * height / 100 + 0.131 * age + 0.005 * adc + 22.00;
                bmr = (0.00307 * adc + 1.5) * weight + (1459 - 0.989 * adc) * height / 100 + age * 0.9 + 0.923 * adc - 950;
                physicAge = age * (0.95 + 0.02 * (bmi - 21.2)) + (adc - 500) * 0.02;
            }

            //*** bmi
            item.bmi = bmi.ToString("0.0");

            //*** bm
            bm = bm > weight * 0.15 ? weight * 0.15 : bm;
            // Bone mass is kept between 2% and 15% of body weight. For 70 kg that is 1.4 to 10.5.
            bm = bm < weight * 0.02 ? weight * 0.02 : bm;
            item.bm = bm.ToString("0.0");

            //*** rom
            rom = rom > 75.0 ? 75.0 : rom;
            rom = rom < 15.0 ? 15.0 : rom;
            item.rom = rom.ToString("0.0");

            //*** moi
            moi = moi > 70.0 ? 70.0 : moi;
            moi = moi < 20.0 ? 20.0 : moi;
            item.moi = moi.ToString("0.0");

            //*** bfr
            bfr = bfr > 50.0 ? 50.0 : bfr;
            bfr = bfr < 5.0 ? 5.0 : bfr;
            item.bfr = bfr.ToString("0.0");

            //*** sfr
            item.sfr = sfr.ToString("0.0");

            //*** rosm
            item.rosm = rosm.ToString("0.0");

            //*** pp
            pp = pp > 50.0 ? 50.0 : pp;
            pp = pp < 10.0 ? 10.0 : pp;
            item.pp = pp.ToString("0.0");

            //*** uvi
            uvi = uvi > 20.0 ? 20.0 : uvi;
            uvi = uvi < 1.0 ? 1.0 : uvi;
            // Subcutaneous fat is shown rounded to a whole number, unlike the one-decimal
            // measures.
            item.uvi = uvi.ToString("0");

            //*** bmr
            item.bmr = bmr.ToString("0");

            //*** physicAge
            if (age < 18)
            {
                // Under 18 the formula result is discarded and body age equals real age.
                physicAge = age;
            }
            else
            {
                // Otherwise body age stays within ten years of real age. For age 40 that is 30 to
                // 50.
                physicAge = physicAge > age + 10 ? age + 10 : physicAge;
                physicAge = physicAge < age - 10 ? age - 10 : physicAge;
            }
            item.physicAge = physicAge.ToString("0");

            // The inputs are copied only on the valid path.
            item.weight = weight;
            item.height = height;
            item.age = age;
            item.adc = adc;
            item.sex = sex;

            return item;
        }
    }
}
