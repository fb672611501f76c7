/*
 * Checks BodyfatTool.GetBodyfatResults against fixed results: full printed output for a man, each
 * figure for a woman, rejection of out-of-range input, and figures that stop at round limits for
 * extreme bodies. Every figure is compared as a formatted string.
 */
using System;
using System.IO;
using BodyfatAlgorithm;
using Xunit;

namespace BodyfatAlgorithm.Tests
{
    public class BodyfatToolTests
    {
        [Fact]
        public void ManComputesAndPrints()
        {
            BodyfatItem item = BodyfatTool.GetBodyfatResults(70, 175, 30, 500, 1);

            // ToString puts each field on its own line after a colon; most figures have one
            // decimal, while uvi, bmr, physicAge and the integer inputs have none.
            Assert.Equal("BodyfatItem\n{\nbmi:22.8\nbm:2.9\nrom:75.0\nmoi:60.7\nbfr:20.1\nsfr:18.0\nrosm:54.3\npp:15.4\nuvi:5\nbmr:1602\nphysicAge:29\nweight:70.0\nheight:175.0\nage:30\nadc:500\nsex:1\n}", item.ToString());
        }

        [Fact]
        public void WomanComputes()
        {
            BodyfatItem item = BodyfatTool.GetBodyfatResults(55, 162, 25, 550, 0);

            Assert.Equal(new[] { "20.9", "2.4", "68.5", "54.7", "28.1", "26.3", "46.5", "12.9", "3", "1238", "25" },
                new[] { item.bmi, item.bm, item.rom, item.moi, item.bfr, item.sfr, item.rosm, item.pp, item.uvi, item.bmr, item.physicAge });
        }

        /// <summary>
        /// Each case pushes exactly one input just past a bound, such as weight 0 or 220.1, while
        /// the other four stay valid.
        /// </summary>
        [Theory]
        [InlineData(0, 175, 30, 500, 1)]
        [InlineData(220.1, 175, 30, 500, 1)]
        [InlineData(70, 0, 30, 500, 1)]
        [InlineData(70, 270.1, 30, 500, 1)]
        [InlineData(70, 175, 0, 500, 1)]
        [InlineData(70, 175, 121, 500, 1)]
        [InlineData(70, 175, 30, 0, 1)]
        [InlineData(70, 175, 30, 1001, 1)]
        [InlineData(70, 175, 30, 500, -1)]
        [InlineData(70, 175, 30, 500, 2)]
        public void InputOutOfRangeIsRejected(double weight, double height, int age, int adc, int sex)
        {
            StringWriter console = new StringWriter();
            TextWriter original = Console.Out;
            // Console output is captured so the rejection message can be checked; the finally
            // block restores the real writer even if the call throws.
            Console.SetOut(console);
            BodyfatItem item;
            try
            {
                item = BodyfatTool.GetBodyfatResults(weight, height, age, adc, sex);
            }
            finally
            {
                Console.SetOut(original);
            }

            // A rejected call still returns an item, but every figure is null and every input is
            // zero instead of being echoed back.
            Assert.NotNull(item);
            Assert.All(new[] { item.bmi, item.bm, item.rom, item.moi, item.bfr, item.sfr, item.rosm, item.pp, item.uvi, item.bmr, item.physicAge }, Assert.Null);
            Assert.Equal(new double[] { 0, 0, 0, 0, 0 }, new double[] { item.weight, item.height, item.age, item.adc, item.sex });
            Assert.StartsWith("[input params invalid] weight:", console.ToString());
            // A null figure prints as an empty value after its label.
            Assert.Contains("\nbmi:\n", item.ToString());
        }

        [Fact]
        public void FiguresAreHeldWithinTheirLimits()
        {
            // A very lean man: moi, bfr, pp and physicAge stop at round limits, while sfr and rosm
            // are left unbounded and reach -287.8 and 286.2.
            BodyfatItem lean = BodyfatTool.GetBodyfatResults(45, 180, 60, 100, 1);
            Assert.Equal("70.0", lean.moi);
            Assert.Equal("5.0", lean.bfr);
            Assert.Equal("50.0", lean.pp);
            Assert.Equal("50", lean.physicAge);
            Assert.Equal("-287.8", lean.sfr);
            Assert.Equal("286.2", lean.rosm);

            BodyfatItem young = BodyfatTool.GetBodyfatResults(120, 160, 15, 1000, 1);
            Assert.Equal("15", young.physicAge);
            Assert.Equal("15.0", young.rom);
            Assert.Equal("10.0", young.pp);
        }
    }
}
