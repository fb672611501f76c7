/*
 * Holds one body-composition result. The computed measures are kept as preformatted strings, and
 * the inputs that produced them are kept as numbers. ToString prints every field as a multi-line
 * block.
 */
using System;

namespace BodyfatAlgorithm
{
    public class BodyfatItem
    {
        public String bmi;             //体质指数
        public String bm;              //骨量
        public String rom;             //去脂体重
        public String moi;             //肌肉量
        public String bfr;             //体脂率
        public String sfr;             //脂肪率
        public String rosm;            //去脂体重率
        public String pp;              //肥胖度
        public String uvi;             //皮下脂肪
        public String bmr;             //基础代谢
        public String physicAge;       //身体年龄

        /// <summary>
        /// These are copies of the calculation inputs. When the input is rejected they keep their
        /// default 0, and the string fields above stay null.
        /// </summary>
        public double weight;
        public double height;
        public int age;
        public int adc;
        public int sex;

        public override string ToString()
        {
            return "BodyfatItem\n{\nbmi:" + this.bmi + "\nbm:" + this.bm + "\nrom:" + this.rom + "\nmoi:" + this.moi + "\nbfr:" + this.bfr + "\nsfr:" + this.sfr + "\nrosm:" + this.rosm +"\npp:" + this.pp + "\nuvi:" + this.uvi + "\nbmr:" + this.bmr + "\nphysicAge:" + this.physicAge + "\nweight:" + this.weight.ToString("0.0") + "\nheight:" + this.height.ToString("0.0") + "\nage:" + this.age.ToString() + "\nadc:" + this.adc.ToString() + "\nsex:" + this.sex.ToString() + "\n}";
        }
    }
}
