using System;
using System.Collections.Generic;
using Nova.ColourGamut;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The common colour gamut of a set of cabinets (Nova.ColourGamut.CalCulateCommonColorGamut),
    /// as the colour gamut tools compute it from each cabinet's red, green and blue chromaticity.
    /// </summary>
    public class ColourGamutTests
    {
        private static ColorGamutTriangle Triangle(double[] r, double[] g, double[] b, string name)
        {
            return new ColorGamutTriangle(
                new MonoChroma(new LedColorClass(LEDColorType.RedLed), r[0], r[1], r[2]),
                new MonoChroma(new LedColorClass(LEDColorType.GreenLed), g[0], g[1], g[2]),
                new MonoChroma(new LedColorClass(LEDColorType.BlueLed), b[0], b[1], b[2]),
                name);
        }

        // Side of p against the line a-b, as a cross product.
        private static double Side(double ax, double ay, double bx, double by, double px, double py)
        {
            return (bx - ax) * (py - ay) - (by - ay) * (px - ax);
        }

        private static bool Inside(ColorGamutTriangle t, MonoChroma p)
        {
            const double tolerance = 1e-5;
            double d1 = Side(t.R.LedCx, t.R.LedCy, t.G.LedCx, t.G.LedCy, p.LedCx, p.LedCy);
            double d2 = Side(t.G.LedCx, t.G.LedCy, t.B.LedCx, t.B.LedCy, p.LedCx, p.LedCy);
            double d3 = Side(t.B.LedCx, t.B.LedCy, t.R.LedCx, t.R.LedCy, p.LedCx, p.LedCy);
            return (d1 >= -tolerance && d2 >= -tolerance && d3 >= -tolerance)
                || (d1 <= tolerance && d2 <= tolerance && d3 <= tolerance);
        }

        [Fact]
        public void CommonGamutOfNestedCabinetsIsTheSmallestWithTheLowestLuminances()
        {
            ColorGamutTriangle wide = Triangle(new[] { 900, 0.69, 0.30 }, new[] { 1800, 0.17, 0.74 }, new[] { 300, 0.13, 0.08 }, "批次1");
            ColorGamutTriangle narrow = Triangle(new[] { 950, 0.64, 0.33 }, new[] { 1700, 0.30, 0.60 }, new[] { 320, 0.15, 0.10 }, "批次2");

            foreach (var order in new[] { new[] { wide, narrow }, new[] { narrow, wide } })
            {
                ColorGamutTriangle common = new CalCulateCommonColorGamut().GetCommonTriangleEx(new List<ColorGamutTriangle>(order));

                Assert.Equal(0.64, common.R.LedCx, 5);
                Assert.Equal(0.33, common.R.LedCy, 5);
                Assert.Equal(0.30, common.G.LedCx, 5);
                Assert.Equal(0.60, common.G.LedCy, 5);
                Assert.Equal(0.15, common.B.LedCx, 5);
                Assert.Equal(0.10, common.B.LedCy, 5);
                Assert.Equal(900, common.R.LedLum);
                Assert.Equal(1700, common.G.LedLum);
                Assert.Equal(300, common.B.LedLum);
            }
        }

        [Fact]
        public void CommonGamutOfOverlappingCabinetsLiesInEveryCabinetsGamut()
        {
            var cabinets = new List<ColorGamutTriangle>
            {
                Triangle(new[] { 900, 0.690, 0.300 }, new[] { 1800, 0.200, 0.720 }, new[] { 300, 0.140, 0.050 }, "批次1"),
                Triangle(new[] { 880, 0.660, 0.330 }, new[] { 1900, 0.160, 0.700 }, new[] { 310, 0.150, 0.080 }, "批次2"),
                Triangle(new[] { 910, 0.680, 0.320 }, new[] { 1850, 0.180, 0.740 }, new[] { 290, 0.120, 0.070 }, "批次3"),
            };

            ColorGamutTriangle common = new CalCulateCommonColorGamut().GetCommonTriangleEx(cabinets);

            foreach (ColorGamutTriangle cabinet in cabinets)
            {
                Assert.True(Inside(cabinet, common.R), "red " + common.R.LedCx + "," + common.R.LedCy + " outside " + cabinet.ZoneName);
                Assert.True(Inside(cabinet, common.G), "green " + common.G.LedCx + "," + common.G.LedCy + " outside " + cabinet.ZoneName);
                Assert.True(Inside(cabinet, common.B), "blue " + common.B.LedCx + "," + common.B.LedCy + " outside " + cabinet.ZoneName);
            }
            Assert.Equal(880, common.R.LedLum);
            Assert.Equal(1800, common.G.LedLum);
            Assert.Equal(290, common.B.LedLum);
        }
    }
}
