/*
 * Tests for the correction run's steps, each fed synthetic inputs whose results can be worked by
 * hand. GridImage draws a grid of LED spots for LedImageAnalyser; the other tests give
 * CoefficientCreator, AnalyseMeasure and ClearDifferenceSetting small luminance and chromaticity
 * arrays. Coefficients come as nine ushorts per pixel, with 2048 standing for 1.0, as the identity
 * results and the division in the chroma test show. SubArray cuts one pixel's nine values out of
 * the flat array.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Nova.Correct.Application;
using Nova.Correct.CorrectProcess;
using Nova.Correct.SingleColorHandle;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The rules the correction run rests on: locating the LEDs in a captured image, per-LED
    /// luminance, the coefficients that bring a cabinet to its target colours, and the edge and
    /// seam handling.
    /// </summary>
    public class CorrectionEngineTests
    {
        /// <summary>A dark image with a 3 x 3 pixel spot per LED of a cols x rows grid.</summary>
        private static byte[] GridImage(int cols, int rows, Func<int, int, int> level, out int width, out int height)
        {
            // Spot centres sit at x = 6 + 10·col and y = 8 + 10·row on a background of 6; for 6 ×
            // 4 the image is 67 × 45 and the last centre is (56, 38).
            width = cols * 10 + 7;
            height = rows * 10 + 5;
            byte[] gray = new byte[width * height];
            for (int i = 0; i < gray.Length; i++) gray[i] = 6;
            for (int row = 0; row < rows; row++)
                for (int col = 0; col < cols; col++)
                    for (int dy = -1; dy <= 1; dy++)
                        for (int dx = -1; dx <= 1; dx++)
                            gray[(8 + row * 10 + dy) * width + 6 + col * 10 + dx] = (byte)(6 + level(col, row));
            return gray;
        }

        [Fact]
        public void LocatesEachLedOfTheGridWithItsBrightnessAndAMissingOneAsZero()
        {
            int width, height;
            // The LED at column 2, row 1 gets no added level, so it is missing; every other LED
            // gets 100 + 10·col + row.
            byte[] gray = GridImage(6, 4, (c, r) => c == 2 && r == 1 ? 0 : 100 + 10 * c + r, out width, out height);
            Rectangle rect;
            double[] leds = LedImageAnalyser.LocateLeds(gray, width, height, 6, 4, LocateDirection.ULToBR, out rect);

            Assert.NotNull(leds);
            Assert.Equal(0, leds[1 * 6 + 2]);
            // The expected brightness is the 3 × 3 spot's sum above the background: 9 × (100 + 50
            // + 3) for the last LED.
            Assert.Equal(9 * (100 + 10 * 5 + 3), leds[3 * 6 + 5], 6);
            Assert.Equal(9 * 100, leds[0], 6);
            // The returned rectangle must cover the first and the last spot centre.
            Assert.True(rect.Contains(6, 8) && rect.Contains(56, 38));

            // A camera looking from below-right sees the grid turned round.
            double[] turned = LedImageAnalyser.LocateLeds(gray, width, height, 6, 4, LocateDirection.BRToUL, out rect);
            // Reading from the opposite corner puts the first LED's value at the last index.
            Assert.Equal(leds[0], turned[3 * 6 + 5], 6);
        }

        [Fact]
        public void DotPatternsOfAUnitArePutTogetherIntoOneBrightnessPerLed()
        {
            double[] zone = new double[5 * 2];
            ScreenViewInfo first = new ScreenViewInfo { CurrentCol = 0, CurrentRow = 0, UintCol = 2, UintRow = 1 };
            ScreenViewInfo second = new ScreenViewInfo { CurrentCol = 1, CurrentRow = 0, UintCol = 2, UintRow = 1 };
            // Five columns alternate between two patterns: pattern 0 holds columns 0, 2 and 4,
            // pattern 1 holds columns 1 and 3.
            Assert.Equal(3, LedImageAnalyser.PatternCount(5, 2, 0));
            Assert.Equal(2, LedImageAnalyser.PatternCount(5, 2, 1));
            // Each pattern's values, row by row, go into that pattern's columns of the 5 × 2 zone,
            // so the two merge into one row-major grid.
            LedImageAnalyser.MergePattern(zone, 5, 2, first, new double[] { 1, 3, 5, 11, 13, 15 });
            LedImageAnalyser.MergePattern(zone, 5, 2, second, new double[] { 2, 4, 12, 14 });
            Assert.Equal(new double[] { 1, 2, 3, 4, 5, 11, 12, 13, 14, 15 }, zone);
        }

        [Fact]
        public void LuminanceFollowsTheMeasuredMeanAndDarkLedsAreDead()
        {
            // Zero is left out of the mean: the non-zero mean (100 + 200 + 300) / 3 = 200 maps to
            // 500, a scale of 2.5.
            double[] lum = CoefficientCreator.ToLuminance(new double[] { 100, 200, 300, 0 }, 500);
            Assert.Equal(new double[] { 250, 500, 750, 0 }, lum);
            // Against the mean 500, 0.6 gives a cut of 300; 250 and 0 fall below it, so LEDs 0 and
            // 3 are dead.
            Assert.Equal(new List<int> { 0, 3 }, CoefficientCreator.FindDeadLeds(lum, 0.6));
        }

        /// <summary>
        /// Standard red, green and blue chromaticities; the luminance-mode test also passes them as
        /// the aim.
        /// </summary>
        private static readonly double[] StanX = { 0.69, 0.17, 0.14 }, StanY = { 0.30, 0.72, 0.05 };

        [Fact]
        public void LuminanceModeScalesEachColourToTheTargetAndDeadPixelsKeepTheIdentity()
        {
            double[][] lum = { new double[] { 200, 100 }, new double[] { 400, 800 }, new double[] { 50, 50 } };
            // Two pixels in one row; cx and cy hold only null entries here, and pixel 1 is listed
            // as dead.
            ushort[] coefs = CoefficientCreator.Create(2, 1, lum, new double[3][], new double[3][], StanX, StanY,
                StanX, StanY, new double[] { 100, 0, 25 }, false, new[] { 1 });

            // Pixel 0: red 200 → 100 gives 2048 × 0.5 = 1024, blue 50 → 25 gives 1024, and green
            // with target 0 keeps 2048; the dead pixel keeps the identity.
            Assert.Equal(new ushort[] { 1024, 0, 0, 0, 2048, 0, 0, 0, 1024 }, SubArray(coefs, 0));
            Assert.Equal(new ushort[] { 2048, 0, 0, 0, 2048, 0, 0, 0, 2048 }, SubArray(coefs, 9));
        }

        [Fact]
        public void ChromaModeMapsEachPixelsPrimariesOntoTheTargetPrimaries()
        {
            double[][] lum = { new double[] { 120 }, new double[] { 380 }, new double[] { 45 } };
            double[][] cx = { new double[] { 0.70 }, new double[] { 0.18 }, new double[] { 0.145 } };
            double[][] cy = { new double[] { 0.295 }, new double[] { 0.71 }, new double[] { 0.052 } };
            double[] aimX = { 0.66, 0.20, 0.15 }, aimY = { 0.31, 0.68, 0.07 }, aimLum = { 100, 300, 40 };
            ushort[] coefs = CoefficientCreator.Create(1, 1, lum, cx, cy, StanX, StanY, aimX, aimY, aimLum, true, null);

            // The target gamut lies inside the measured one, so no coefficient is clipped at 0;
            // driving the measured primaries with the coefficients gives the target primaries.
            for (int target = 0; target < 3; target++)
            {
                double X = 0, Y = 0, Z = 0;
                for (int led = 0; led < 3; led++)
                {
                    // Coefficients are indexed led × 3 + target and scaled by 2048; each LED's x,
                    // y and luminance are turned into X, Y, Z, weighted and summed.
                    double k = coefs[led * 3 + target] / 2048.0;
                    X += k * cx[led][0] / cy[led][0] * lum[led][0];
                    Y += k * lum[led][0];
                    Z += k * (1 - cx[led][0] - cy[led][0]) / cy[led][0] * lum[led][0];
                }
                // Luminance must match to the unit and chromaticity to 2 decimals.
                Assert.Equal(aimLum[target], Y, 0);
                Assert.Equal(aimX[target], X / (X + Y + Z), 2);
                Assert.Equal(aimY[target], Y / (X + Y + Z), 2);
            }
        }

        [Fact]
        public void EdgeRatiosAreMeasuredAndTheEdgeDivisorTakesThemBack()
        {
            int cols = 4, rows = 3;
            double[] lum = new double[cols * rows];
            for (int i = 0; i < lum.Length; i++) lum[i] = 100;
            // Top row at 98 and right column at 102, with the top-right corner set back to 102.
            for (int col = 0; col < cols; col++) lum[col] = 98;
            for (int row = 0; row < rows; row++) lum[row * cols + cols - 1] = 102;
            lum[cols - 1] = 102;

            double[] ratios = CoefficientCreator.EdgeRatios(lum, cols, rows);
            // Ratio 0 compares the top row, average 99, with the next row, average 100.5, giving
            // 0.985; ratio 1 is 1 because the bottom row equals the middle one; ratio 3 is the
            // right column's 102 over the next column's mean.
            Assert.Equal(0.985, ratios[0], 3);
            Assert.Equal(1, ratios[1], 3);
            Assert.Equal(102 / ((98 + 100 + 100) / 3.0), ratios[3], 3);

            // Dividing by the edge divisors 0.98 and 1.02 brings 98 and 102 back to 100.
            CoefficientCreator.ApplyEdgeDivisor(lum, cols, rows, 0.98, 0, 0, 1.02);
            Assert.Equal(100, lum[1], 6);
            Assert.Equal(100, lum[cols + cols - 1], 6);
        }

        [Fact]
        public void WithoutGapCorrectionASeamLineKeepsTheLevelOfItsModule()
        {
            int cols = 8, rows = 1, colInMod = 4;
            double[] lum = { 100, 100, 100, 90, 110, 100, 100, 100 };
            lum[2] = 101;
            // The module seam lies between columns 3 and 4, and each seam column takes the level
            // of the next column inside its own module: 101 from column 2 and 100 from column 5.
            CoefficientCreator.KeepSeamLevel(lum, cols, rows, colInMod, 4);
            Assert.Equal(101, lum[3], 6);
            Assert.Equal(100, lum[4], 6);
        }

        [Fact]
        public void AModuleFarFromTheCabinetMeanOrFromThePublicProfileFailsTheCheck()
        {
            AnalyseMeasure measure = new AnalyseMeasure(0.8, 1.2, 0.1, 0.05);
            // A 4 × 2 cabinet of 2 × 2 modules: the left module is all 1 and the right all 3.
            double[] modAvg = measure.ComputeCabinetModAvgLum(4, 2, new double[] { 1, 1, 3, 3, 1, 1, 3, 3 }, 2, 2);
            Assert.Equal(new double[] { 1, 3 }, modAvg);

            // Module levels 95 and 105 against 100 pass; 85 and 115 fail.
            Assert.True(measure.CompairModLumRadioEx(measure.ComputeModLumRatio(new uint[] { 95, 105 }, 100, true), 4, 2, 2, 2, true));
            Assert.False(measure.CompairModLumRadioEx(measure.ComputeModLumRatio(new uint[] { 85, 115 }, 100, true), 4, 2, 2, 2, true));

            double[] publicProfile = { 90, 110 };
            // 45 / 50 and 55 / 50 match the public profile's 90 / 100 and 110 / 100; swapped, they
            // don't.
            Assert.True(measure.CompairDiffCabinetModLum(publicProfile, new uint[] { 45, 55 }, 100, 50, true));
            Assert.False(measure.CompairDiffCabinetModLum(publicProfile, new uint[] { 55, 45 }, 100, 50, true));

            measure.CabinetJudgingInformation.IsCheckLum = true;
            measure.PublicRedCabinetLum = 100;
            // Against public red 100, a cabinet at 70 fails and one at 100 passes.
            Assert.False(measure.CheckCabinet("red", new double[] { 70, 70, 70, 70 }, 2, 2));
            Assert.True(measure.CheckCabinet("red", new double[] { 100, 100, 100, 100 }, 2, 2));
        }

        [Fact]
        public void TheDifferenceMatrixMultipliesEachPixelsCoefficientsOnTheRight()
        {
            ClearDifferenceSetting setting = new ClearDifferenceSetting
            {
                IsUseDifferenceCoef = true,
                ResultDifferenceMatrix = new double[] { 0.5, 0, 0, 0, 1, 0, 0.25, 0, 1 }
            };
            ushort[] coefs = { 2048, 0, 0, 0, 2048, 0, 0, 0, 2048 };
            // Apply changes coefs in place; starting from the identity, 2048 × 0.5 = 1024 and 2048
            // × 0.25 = 512 land where the matrix holds those entries.
            setting.Apply(coefs);
            Assert.Equal(new ushort[] { 1024, 0, 0, 0, 2048, 0, 512, 0, 2048 }, coefs);
        }

        /// <summary>
        /// Copies the nine coefficients of one pixel, starting at index start.
        /// </summary>
        private static ushort[] SubArray(ushort[] values, int start)
        {
            ushort[] part = new ushort[9];
            Array.Copy(values, start, part, 0, 9);
            return part;
        }
    }
}
