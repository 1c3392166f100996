/*
 * Unit tests for the numerical and file code behind LED correction, each built on small inputs
 * whose expected results can be worked by hand. They cover luminance statistics and histograms,
 * matrix and colour maths, coefficient fitting, luminance curves, gamut and per-LED files, the
 * quick-view exchange format, temperature interpolation, threshold checks and camera image
 * reading. TempDir gives file tests a fresh directory. Xyz turns luminance and chromaticity into
 * tristimulus values for the coefficient tests, Vignette builds a smooth fall-off field for the
 * curve tests, and Sensor supplies a fixed 3 × 2 image size. Two tests change static settings,
 * Curve.BAmendLum and the FilePathCommon paths, and only the curve flag is restored.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MatrixEx;
using Nova.CabinetDatabaseManager;
using Nova.Correct.Algorithm.TCInterpolation;
using ChromaSets = Nova.ColourGamut.ChromaSets;
using Nova.Correct.Base;
using Nova.Correct.ColorGamutInfo;
using Nova.Correct.ComputeCommon;
using Nova.Correct.PolynomialChroma;
using Nova.Correct.QuickViewCorrect.CommunicationFile;
using Nova.Correct.RGBAreaDataOper;
using Xunit;
using LEDColorType = Nova.Correct.Base.LEDColorType;

namespace Tests
{
    /// <summary>
    /// The computing the correction rests on: luminance analysis and histogram, colour maths
    /// (white point, colour temperature, gamut triangle), the matrix that brings an LED to the
    /// target primaries, the luminance curve, and the files the correction keeps.
    /// </summary>
    public class CorrectComputingTests
    {
        /// <summary>
        /// Gives each caller its own new directory under the system temp path, named with a GUID so
        /// repeated runs never share files.
        /// </summary>
        private static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "corr5b-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void TheLuminanceAnalysisTabShowsTheStatisticsAndTheHistogramOfEachColour()
        {
            // Values cycle from 100 to 120 (i % 21), so red's extremes are exactly 120 and 100;
            // green and blue are the same pattern doubled and halved.
            double[] red = Enumerable.Range(0, 100).Select(i => 100.0 + i % 21).ToArray();
            double[] green = red.Select(v => v * 2).ToArray();
            double[] blue = red.Select(v => v / 2).ToArray();
            using (UC_CabinetLumAnalysis tab = new UC_CabinetLumAnalysis())
            {
                tab.LumAnalysis(red, green, blue, new double[] { 110, 220, 55 }, new double[] { 100, 200, 50 });

                // Controls.Find with searchChildren true reaches the grid and picture box by name
                // however deeply they are nested; [0] assumes the name exists.
                DataGridView grid = (DataGridView)tab.Controls.Find("dataGridView_LumoperateInfo", true)[0];
                Assert.Equal("120.0000", grid.Rows[0].Cells["Max"].Value);
                Assert.Equal("100.0000", grid.Rows[0].Cells["Min"].Value);
                Assert.Equal("200.0000", grid.Rows[1].Cells["Min"].Value);
                Assert.Equal(red.Average().ToString("f4"), grid.Rows[0].Cells["Avg"].Value);
                // The expected 102/118 differs from the plain 100/120, so the uniformity shown
                // does not rest on the raw minimum and maximum alone.
                Assert.Equal((102.0 / 118.0).ToString("f4"), grid.Rows[0].Cells["Uniformity"].Value);

                Bitmap histogram = (Bitmap)((PictureBox)tab.Controls.Find("pictureBox_Hist", true)[0]).BackgroundImage;
                Assert.NotNull(histogram);
                bool hasRedBar = false;
                // Scanning the row 21 pixels above the bottom finds red only if some red bar is at
                // least that tall; the loop stops at the first hit.
                for (int x = 0; x < histogram.Width && !hasRedBar; x++)
                {
                    hasRedBar = histogram.GetPixel(x, histogram.Height - 21).ToArgb() == Color.Red.ToArgb();
                }
                Assert.True(hasRedBar);
            }
        }

        [Fact]
        public void UniformityLooksPastAFewStrayLedsAndTheHistogramCountsEveryLed()
        {
            // 99 LEDs at 100 and one dark LED at 0, giving a mean of 99.
            double[] lum = Enumerable.Repeat(100.0, 99).Concat(new[] { 0.0 }).ToArray();
            double uniformity, avgUniformity;
            AnalyseLuminance.AnalyseLuminanceUniformity(lum, 10, out uniformity, out avgUniformity);
            // A uniformity of exactly 1 shows the single dark LED is passed over; the expected
            // average uniformity equals 1 minus the mean absolute deviation 1.98, that is (99 × 1
            // + 99) / 100, over the mean 99, which is 0.98.
            Assert.Equal(1, uniformity, 6);
            Assert.Equal(1 - 1.98 / 99, avgUniformity, 6);

            int[] histogram;
            double max;
            // Both 99.9 and the maximum 100 must land in the last bin, so the top value stays
            // inside the histogram; 50 lands in the middle bin, and the counts add up to all four
            // inputs.
            AnalyseLuminance.AnalyseLuminanceHistogram(new double[] { 0, 50, 99.9, 100 }, out histogram, out max);
            Assert.Equal(100, max);
            Assert.Equal(4, histogram.Sum());
            Assert.Equal(2, histogram[AnalyseLuminance.HistogramBins - 1]);
            Assert.Equal(1, histogram[AnalyseLuminance.HistogramBins / 2]);
        }

        [Fact]
        public void MatrixProductInverseAndTransposeFollowTheRules()
        {
            MatrixOperation op = new MatrixOperation();
            Matrix a = new Matrix(3, 3), b = new Matrix(3, 3);
            double[] av = { 2, 1, 0, 1, 3, 1, 0, 1, 4 }, bv = { 0, 1, 0, 0, 0, 1, 1, 0, 0 };
            for (int i = 0; i < 9; i++)
            {
                a[i / 3, i % 3] = av[i];
                b[i / 3, i % 3] = bv[i];
            }
            // a is symmetric and invertible, so a × a⁻¹ must give the identity to 9 decimals.
            Matrix identity = op.Multiply(a, op.GetInverseMartrix(a));
            for (int i = 0; i < 3; i++)
                for (int j = 0; j < 3; j++)
                    Assert.Equal(i == j ? 1 : 0, identity[i, j], 9);
            // b is a permutation: (a·b)[0,0] = 0 while (b·a)[0,0] = 1, so the product depends on
            // operand order.
            Assert.NotEqual(op.Multiply(a, b)[0, 0], op.Multiply(b, a)[0, 0]);
            // a[0,1] = 1 must reappear at [1,0] of the transpose.
            Assert.Equal(a[0, 1], op.GetTransportMartrix(a)[1, 0]);

            // A matrix with a single non-zero entry has determinant 0, and inverting it is
            // expected to throw InvalidOperationException.
            Matrix singular = new Matrix(3, 3);
            singular[0, 0] = 1;
            Assert.Throws<InvalidOperationException>(() => op.GetInverseMartrix(singular));
        }

        [Fact]
        public void PrimaryLuminancesSolvedForAWhiteMixBackToThatWhite()
        {
            CommonMethod method = new CommonMethod();
            double r, g, b;
            // Solves the red, green and blue luminances that, at these primary chromaticities, mix
            // to the white 0.3127, 0.3290 at luminance 500; all three must come out positive.
            method.RGBCxCyFromWhiteCxCy(out r, 0.64, 0.33, out g, 0.30, 0.60, out b, 0.15, 0.06, 500, 0.3127, 0.3290);
            Assert.True(r > 0 && g > 0 && b > 0);

            double wLum, wx, wy;
            // Mixing them forward with ChromaSets must return the same white, and CommonMethod's
            // ref overload must agree with it to 9 decimals.
            ChromaSets.RGBCxCyToWhiteCxCy(r, 0.64, 0.33, g, 0.30, 0.60, b, 0.15, 0.06, out wLum, out wx, out wy);
            Assert.Equal(500, wLum, 6);
            Assert.Equal(0.3127, wx, 6);
            Assert.Equal(0.3290, wy, 6);

            double wLum2 = 0, wx2 = 0, wy2 = 0;
            method.RGBCxCyToWhiteCxCy(r, 0.64, 0.33, g, 0.30, 0.60, b, 0.15, 0.06, ref wLum2, ref wx2, ref wy2);
            Assert.Equal(wLum, wLum2, 9);
        }

        [Fact]
        public void ColourTemperatureGoesToTheBlackBodyAndBack()
        {
            CommonMethod method = new CommonMethod();
            double x, y;
            // 6500 K must give a point inside a narrow box, and converting that point back, after
            // narrowing to float, must land within 50 K.
            Assert.True(method.GetXYFromTemperature(6500, out x, out y));
            Assert.InRange(x, 0.3130, 0.3140);
            Assert.InRange(y, 0.3230, 0.3240);
            Assert.InRange(method.GetColorTemperature((float)x, (float)y), 6450, 6550);
            Assert.True(method.GetXYFromTemperature(3000, out x, out y));
            Assert.InRange(method.GetColorTemperature((float)x, (float)y), 2950, 3050);
            // 1000 K lies outside the range GetXYFromTemperature accepts, so it reports false.
            Assert.False(method.GetXYFromTemperature(1000, out x, out y));
        }

        [Fact]
        public void APointIsInTheGamutTriangleInsideOrOnAnEdge()
        {
            PointF[] gamut = { new PointF(0.64f, 0.33f), new PointF(0.30f, 0.60f), new PointF(0.15f, 0.06f) };
            // White lies inside; (0.47, 0.465) is exactly the midpoint of the red-green edge, so
            // points on an edge count as inside; (0.70, 0.29) lies beyond the red corner.
            Assert.True(ChromaPointLocator.InTriangle(new PointF(0.3127f, 0.3290f), gamut));
            Assert.True(ChromaPointLocator.InTriangle(new PointF(0.47f, 0.465f), gamut));
            Assert.False(ChromaPointLocator.InTriangle(new PointF(0.70f, 0.29f), gamut));
        }

        /// <summary>
        /// Lxy2XYZ fills the ref array, which starts null, with X, Y, Z for the given luminance and
        /// chromaticity.
        /// </summary>
        private static float[] Xyz(float lum, float x, float y)
        {
            float[] xyz = null;
            new PolynomialChroma().Lxy2XYZ(new[] { lum, x, y }, ref xyz);
            return xyz;
        }

        [Fact]
        public void TheCoefficientsMakeTheLedShowTheTargetPrimaries()
        {
            float[] r = Xyz(300, 0.69f, 0.30f), g = Xyz(900, 0.17f, 0.74f), b = Xyz(120, 0.13f, 0.07f);
            float[] rT = Xyz(250, 0.66f, 0.32f), gT = Xyz(700, 0.20f, 0.70f), bT = Xyz(100, 0.14f, 0.08f);
            float[] coefs = null;
            new PolynomialChroma().CalculateConstrainedCoefs(rT, gT, bT, r, g, b, ref coefs);
            float[][] targets = { rT, gT, bT };
            // coefs holds three rows of three: row t weights the measured r, g, b so that their
            // mix equals target t, checked per X, Y, Z component within 0.1 % plus 0.01.
            for (int t = 0; t < 3; t++)
                for (int i = 0; i < 3; i++)
                    Assert.InRange(r[i] * coefs[t * 3] + g[i] * coefs[t * 3 + 1] + b[i] * coefs[t * 3 + 2], targets[t][i] * 0.999 - 0.01, targets[t][i] * 1.001 + 0.01);

            // A target outside what the LED can show can't take negative light; a dead LED keeps its drive.
            new PolynomialChroma().CalculateConstrainedCoefs(Xyz(250, 0.75f, 0.25f), gT, bT, r, g, b, ref coefs);
            Assert.True(coefs.All(c => c >= 0));
            new PolynomialChroma().CalculateConstrainedCoefs(rT, gT, bT, r, g, new float[3], ref coefs);
            Assert.Equal(new float[] { 1, 0, 0, 0, 1, 0, 0, 0, 1 }, coefs);
        }

        [Fact]
        public void CameraResponsesAreScaledToTheColorimeterAndDeadLedsTakeTheMean()
        {
            PolynomialChroma chroma = new PolynomialChroma();
            float[] mean;
            chroma.GetMeanRGB(new double[] { 100, 100, 2 }, new double[] { 10, 10, 10 }, new double[] { 1, 1, 1 }, out mean);
            float[] dead = { 2, 10, 1 };
            // With threshold 0 the array is expected to be overwritten in place with the mean.
            chroma.DetectDeadPoint(dead, mean, 0);
            Assert.Equal(mean, dead);

            List<float[]> points = new List<float[]> { new float[] { 1, 2, 3 }, new float[] { 3, 6, 9 } };
            float xs = 0, ys = 0, zs = 0;
            // The two points have Y 2 and 6, mean 4; scaling to the reference Y of 40 must make
            // the scaled mean exactly 40, a ratio of 10.
            chroma.GetNormalizeXYZRatio(points, new float[] { 20, 40, 60 }, ref xs, ref ys, ref zs);
            List<float[]> scaled = null;
            chroma.ApplyNormalizeXYZRatio(points, xs, ys, zs, ref scaled);
            Assert.Equal(40, (scaled[0][1] + scaled[1][1]) / 2, 4);

            float[] lxy = null;
            // Converting Lxy to XYZ and back must reproduce 300, 0.64, 0.33 to 4 decimals.
            chroma.XYZ2Lxy(Xyz(300, 0.64f, 0.33f), ref lxy);
            Assert.Equal(new[] { 300f, 0.64f, 0.33f }, lxy.Select(v => (float)Math.Round(v, 4)).ToArray());

            List<float[]> narrowed = null;
            chroma.bLxyChangeRatioProp = true;
            chroma.fMeanBluexProp = 0.14f;
            chroma.fMeanBlueyProp = 0.06f;
            // Each chromaticity moves toward the mean blue by its factor: x = 0.14 + 0.9 × (0.16 −
            // 0.14) = 0.158 and y = 0.06 + 0.5 × (0.04 − 0.06) = 0.05; the luminance 50 isn't
            // checked.
            chroma.ChangeLxyRatio2(new List<float[]> { new[] { 50f, 0.16f, 0.04f } }, 0.9f, 0.5f, ref narrowed);
            Assert.Equal(0.158f, narrowed[0][1], 5);
            Assert.Equal(0.05f, narrowed[0][2], 5);
        }

        /// <summary>
        /// Builds a row-major rows × cols field that is brightest at the centre and falls
        /// quadratically with the cell-centre offsets x and y, each within (−0.5, 0.5); at a 32 ×
        /// 48 corner it is about 0.67 × centre.
        /// </summary>
        private static double[] Vignette(int rows, int cols, double centre)
        {
            double[] lum = new double[rows * cols];
            for (int r = 0; r < rows; r++)
                for (int c = 0; c < cols; c++)
                {
                    double x = (c + 0.5) / cols - 0.5, y = (r + 0.5) / rows - 0.5;
                    lum[r * cols + c] = centre * (1 - 0.8 * x * x - 0.6 * y * y);
                }
            return lum;
        }

        [Fact]
        public void TheCurveFollowsTheCabinetsFallOffAndCanBeMadeFlat()
        {
            double[] lum = Vignette(32, 48, 400);
            Curve curve = new Curve();
            curve.Initiate(lum, 32, 48, 1);
            curve.GetCurve(3);
            curve.GetBrightRevise();
            Assert.Equal(Curve.CoefLength, curve.Curve_Coef.Length);
            double[] surface = curve.GetCurve_Data(3, 32, 48, curve.Curve_Coef);
            // A stride of 97 samples LEDs across different rows and columns, and the regenerated
            // surface must match the vignette to 6 decimals at each of them.
            for (int i = 0; i < lum.Length; i += 97)
                Assert.Equal(lum[i], surface[i], 6);

            // BAmendLum is static and shared by every Curve, so it is reset in finally; otherwise
            // later tests would run with the flat curve.
            Curve.BAmendLum = false;
            try
            {
                curve.GetBrightRevise();
                // With the flag off, only the constant term is left, and it equals the mean
                // luminance.
                Assert.True(curve.Curve_Coef.Skip(1).All(c => c == 0));
                Assert.Equal(lum.Average(), curve.Curve_Coef[0], 6);
            }
            finally
            {
                Curve.BAmendLum = true;
            }
        }

        [Fact]
        public void LuminanceLosesTheCurveKeepsTheLedDifferencesAndMeetsTheTarget()
        {
            double[] lum = Vignette(16, 16, 400);
            // LED at row 5, column 7 is made 10 % brighter than the fall-off around it.
            lum[5 * 16 + 7] *= 1.1;
            // The processor must bring the mean to 300, keep that LED's 10 % step over its
            // neighbour and level the corner with the centre, so only the smooth fall-off is taken
            // out.
            LuminanceProcessor fitted = new LuminanceProcessor(300, lum, 16, 16, 2, null, false, 2);
            Assert.Equal(300, fitted.FinalLum.Average(), 6);
            Assert.InRange(fitted.FinalLum[5 * 16 + 7] / fitted.FinalLum[5 * 16 + 8], 1.09, 1.11);
            Assert.InRange(fitted.FinalLum[0] / fitted.FinalLum[8 * 16 + 8], 0.99, 1.01);

            // Passing the fitted CurveCoef instead of a fit setting must give the same per-LED
            // result.
            LuminanceProcessor given = new LuminanceProcessor(300, lum, 16, 16, fitted.CurveCoef, null, false, 2);
            Assert.Equal(fitted.FinalLum[33], given.FinalLum[33], 9);
        }

        [Fact]
        public void ColourGamutFilesKeepThePublicAndBatchGamutsAndTheTargetFileItsExtendedGamut()
        {
            string dir = TempDir();
            ColorGamut gamut = new ColorGamut { RedLum = 250, RedCx = 0.66, RedCy = 0.32, GreenLum = 700, GreenCx = 0.2, GreenCy = 0.7, BlueLum = 100, BlueCx = 0.14, BlueCy = 0.08 };
            ColorGamutInfoOpertion op = new ColorGamutInfoOpertion();
            string path = Path.Combine(dir, "PublicColorGamut");
            // Two batch gamuts, A and B, and one target gamut go into one file; both must read
            // back, with the batches in insertion order.
            Assert.True(op.ExportColorGamut(new Dictionary<string, ColorGamut> { { "A", gamut }, { "B", new ColorGamut() } }, gamut, path));

            Dictionary<string, ColorGamut> batches;
            ColorGamut read;
            Assert.True(op.GetBatchColorGamut(path, out batches));
            Assert.Equal(new[] { "A", "B" }, batches.Keys.ToArray());
            Assert.Equal(0.7, batches["A"].GreenCy);
            Assert.True(op.GetTargetColorGamut(path, out read));
            Assert.Equal(0.14, read.BlueCx);

            ColorGamutInfo info;
            // Reading an extended gamut from the exported file fails, while a hand-written file
            // with an ExtendCG element succeeds.
            Assert.False(op.GetExtendCoefResult(path, true, out info));
            File.WriteAllText(Path.Combine(dir, "t.lxy"), "<ColorGamutInfo><ExtendCG RedLum=\"1\" RedCx=\"0.6\" RedCy=\"0.3\" GreenLum=\"2\" GreenCx=\"0.3\" GreenCy=\"0.6\" BlueLum=\"0.5\" BlueCx=\"0.15\" BlueCy=\"0.06\" /></ColorGamutInfo>");
            Assert.True(op.GetExtendCoefResult(Path.Combine(dir, "t.lxy"), true, out info));
            Assert.Equal(2, info.ExtendCG.GreenLum);
            // A missing file gives false rather than an exception.
            Assert.False(op.GetTargetColorGamut(Path.Combine(dir, "missing"), out read));
        }

        [Fact]
        public void PerLedFilesAreReadBackAndAMissingOneIsReported()
        {
            string dir = TempDir();
            // The FilePathCommon paths are static, so they are pointed at this test's directory
            // and stay set afterwards.
            FilePathCommon.MergeRGBPath = Path.Combine(dir, "Lum");
            FilePathCommon.MergeAreaPath = Path.Combine(dir, "Area");
            FileDbOperation files = new FileDbOperation(dir);
            files.WriteRgb(LEDColorType.Green, "Cab1", new double[] { 1, 2 }, new double[] { 3, 4 }, new double[] { 5, 6 });
            files.WriteArea(LEDColorType.Green, "Cab1", new double[] { 9, 8 });

            double[] r = null, g = null, b = null, area = null;
            Assert.Equal(FileDbOperation.Success, files.ReadRgb(LEDColorType.Green, "Cab1", ref r, ref g, ref b));
            Assert.Equal(new double[] { 3, 4 }, g);
            Assert.Equal(FileDbOperation.Success, files.ReadArea(LEDColorType.Green, "Cab1", ref area));
            Assert.Equal(new double[] { 9, 8 }, area);
            // Nothing was written for red, so reading it reports FileMissing.
            Assert.Equal(FileDbOperation.FileMissing, files.ReadRgb(LEDColorType.Red, "Cab1", ref r, ref g, ref b));
        }

        [Fact]
        public void AQuickViewFileCarriesTheRequestAndTheCoefficientsAndTheAnswerIsRead()
        {
            string dir = TempDir();
            QuickViewCorrectXMLFile request = new QuickViewCorrectXMLFile { QuickViewCorrectOperType = QuickViewCorrectOperType.Gamma, EndCol = 63, GammaTableDic = new Dictionary<int, int> { { 0, 0 }, { 255, 65535 } } };
            byte[] file;
            CommunicationFileFileOperResult result = new CommunicationFileFactory().FactoryQuickViewCorrectFile(Path.Combine(dir, "temp"), QuickViewCorrectOperType.Server, request, new byte[] { 0x34, 0x12 }, out file);

            Assert.Equal(CommunicationFileFileOperResult.FileOperSucceeded, result);
            // The layout read here is 4 ASCII bytes, an Int32 XML length at offset 5, the UTF-8
            // XML from offset 9 and then the coefficient bytes unchanged; byte 4 isn't checked.
            Assert.Equal("QVCF", Encoding.ASCII.GetString(file, 0, 4));
            int xmlLength = BitConverter.ToInt32(file, 5);
            string xml = Encoding.UTF8.GetString(file, 9, xmlLength);
            Assert.Contains("<EndCol>63</EndCol>", xml);
            Assert.Contains("65535", xml);
            Assert.Equal(new byte[] { 0x34, 0x12 }, file.Skip(9 + xmlLength).ToArray());

            // Enum fields are given by name and FileResultType as a number.
            byte[] answer = Encoding.UTF8.GetBytes("<QuickViewCorrectResultXMLFile><FileResultType>1</FileResultType><QuickViewCorrectOperType>View</QuickViewCorrectOperType><CommunicationFileFileOperResult>NoApplicableCorrectcoeFileFound</CommunicationFileFileOperResult></QuickViewCorrectResultXMLFile>");
            QuickViewCorrectResultXMLFile read = new QuickViewCorrectResultXMLFile().DeSerilizeQuickViewCorrectResultXMLFile(answer);
            Assert.Equal(1, read.FileResultType);
            Assert.Equal(QuickViewCorrectOperType.View, read.QuickViewCorrectOperType);
            Assert.Equal(CommunicationFileFileOperResult.NoApplicableCorrectcoeFileFound, read.CommunicationFileFileOperResult);
        }

        [Fact]
        public void LuminanceAtATemperatureFollowsTheMeasuredCurveAndItsEndSlopes()
        {
            // Temperatures are unsorted and 20 appears twice; afterwards they ascend, the two
            // readings at 20 are averaged to 101, and no gap exceeds the step 1.5.
            double[] t = { 40, 20, 30, 20 }, lum = { 80, 100, 90, 102 };
            Interpolation.ProcessTAndL(1.5, ref t, ref lum);
            Assert.Equal(20, t[0]);
            Assert.Equal(101, lum[0]);
            Assert.True(t.Zip(t.Skip(1), (a, b) => b - a).All(d => d > 0 && d <= 1.5 + 1e-9));
            // Inside the range the interpolation is linear: 25 lies halfway from 101 at 20 to 90
            // at 30, giving 95.5, and 35 likewise gives 85.
            Assert.Equal(95.5, Interpolation.LinearInterpolation(t, lum, 25), 9);
            Assert.Equal(85, Interpolation.LinearInterpolation(t, lum, 35), 9);
            // Outside the range the end slopes continue: −1 per degree past 40 gives 70 at 50, and
            // −1.1 per degree before 20 gives 106.5 at 15.
            Assert.Equal(70, Interpolation.LinearInterpolation(t, lum, 50), 9);
            Assert.Equal(106.5, Interpolation.LinearInterpolation(t, lum, 15), 9);
        }

        [Fact]
        public void ACabinetKeepsWithinItsThresholdsOrIsFlagged()
        {
            // Only the second value changes, from 0.03 to 0.06, which passes the limit 0.05 and
            // fails.
            Assert.True(ThresholdCheck.CheckNMSE(0.02, 0.03, 0.01, 0.05));
            Assert.False(ThresholdCheck.CheckNMSE(0.02, 0.06, 0.01, 0.05));
            // 0.95 lies below the lower bound 0.97.
            Assert.True(ThresholdCheck.CheckEdgeRatio(new[] { 0.99, 1.0, 0.98, 1.0 }, new[] { 1.0, 1.0, 1.0, 0.99 }, 0.97, 1.02));
            Assert.False(ThresholdCheck.CheckEdgeRatio(new[] { 0.95, 1.0, 1.0, 1.0 }, new[] { 1.0, 1.0, 1.0, 1.0 }, 0.97, 1.02));
            // 450 / 500 = 0.9 lies within 0.8 to 1.2; 350 / 500 = 0.7 doesn't.
            Assert.True(ThresholdCheck.CheckLum(450, 500, 0.8, 1.2));
            Assert.False(ThresholdCheck.CheckLum(350, 500, 0.8, 1.2));
        }

        /// <summary>
        /// Stub camera that gives ReadImageByQSI a fixed 3 × 2 image size.
        /// </summary>
        private class Sensor : CameraCtrl.ICameraInfo
        {
            public int NImageWidth { get { return 3; } }

            public int NImageHeight { get { return 2; } }
        }

        [Fact]
        public void AQsiImageIsReadAt16BitsAndTurnedGrey()
        {
            string dir = TempDir();
            using (Bitmap image = new Bitmap(3, 2))
            {
                image.SetPixel(1, 0, Color.FromArgb(255, 0, 0));
                image.SetPixel(2, 1, Color.White);
                image.Save(Path.Combine(dir, "a.png"), System.Drawing.Imaging.ImageFormat.Png);
            }
            // 3 × 2 pixels × 3 channels gives 18 values.
            ushort[] buffer = new ushort[18];
            CameraImageProcessor.ReadImageByQSI(Path.Combine(dir, "a.png"), new Sensor(), ref buffer);
            // Pixel (1, 0) starts at index 3 with red first, and the 8-bit 255 reads as 65535.
            Assert.Equal(65535, buffer[3]);
            Assert.Equal(0, buffer[4]);
            byte[] grey = CameraImageProcessor.ColorToGrayByQSI(buffer, 3, 2);
            // Pure red greys to 76, about 0.299 × 255, and white greys to 255.
            Assert.Equal(new byte[] { 0, 76, 0, 0, 0, 255 }, grey);

            // A raw camera file holds the 16-bit values themselves, low byte first.
            File.WriteAllBytes(Path.Combine(dir, "b.raw"), new byte[] { 0x34, 0x12, 0xFF, 0xFF });
            CameraImageProcessor.ReadImageByQSI(Path.Combine(dir, "b.raw"), new Sensor(), ref buffer);
            Assert.Equal(0x1234, buffer[0]);
            Assert.Equal(65535, buffer[1]);
        }
    }
}
