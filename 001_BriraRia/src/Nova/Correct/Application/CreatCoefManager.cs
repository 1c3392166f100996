/*
 * CreateCoef drives the whole computation for one zone. It reads three files per colour, each
 * holding camera R, G and B arrays, plus optional area weights, and stops with a result code at
 * the first read, size or check failure. It then passes per-LED lists through ToXyz, Normalize,
 * TakeOutCurve and Solve in that order. Every list is indexed by LED in file order, and Normalize
 * and TakeOutCurve hand their output to the next stage. Solve fills a zero mean blue chromaticity
 * from the current cabinet and writes it back to the properties, so later calls on the same
 * instance reuse it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Nova.Correct.Base;
using Nova.Correct.RGBAreaDataOper;
using Nova.Correct.SingleColorHandle;
using Nova.Database;


namespace Nova.Correct.Application
{
    using PolyChroma = Nova.Correct.PolynomialChroma.PolynomialChroma;

    /// <summary>
    /// The coefficients of a cabinet captured by a colour camera: each colour's file holds the
    /// camera's R, G and B response to that colour lit. Per LED: dead LEDs take the cabinet's
    /// mean response; the responses become XYZ, scaled so that the cabinet's mean is the
    /// colorimeter's measurement; the luminance curve is taken out (see
    /// <see cref="LuminanceProcessor"/>); the spread of the blue chromaticity is narrowed; and the
    /// 3 x 3 matrix that makes the LED show the target primaries is solved.
    /// </summary>
    public class CreatCoefManager : ICreatCoefManager
    {
        /// <summary>The coefficient value standing for 1.0.</summary>
        public const float One = 2048f;

        /// <summary>The spread of blue chromaticity kept when the user sets no ratio.</summary>
        public const float DefaultBlueRatio = 0.9f;

        /// <summary>
        /// Passed to LuminanceProcessor in place of curve coefficients when none are set;
        /// CurveBlock is passed in both cases.
        /// </summary>
        private const int CurveDegree = 3;
        private const int CurveBlock = 8;

        /// <summary>
        /// Partition and sub-area counts default to 1 rather than the int default of 0.
        /// </summary>
        public CreatCoefManager()
        {
            PartitionCols = 1;
            PartitionRows = 1;
            SubAreaCols = 1;
            SubAreaRow = 1;
        }

        public ConfigInfo ConfigInfo { get; set; }
        public LedZoneInfo CurrentLedZoneInfo { get; set; }
        public ZoneCorrectInfo ZoneCorrectInfo { get; set; }
        public VisualAngleInfo VisualAngleInfo { get; set; }
        public GapInfo GapInfo { get; set; }
        public IDataCheck IDataCheck { get; set; }
        public AccessDatabaseType DbType { get; set; }
        public double[] CurveCoefRed { get; set; }
        public double[] CurveCoefGreen { get; set; }
        public double[] CurveCoefBlue { get; set; }
        public bool BlueIsXyChange { get; set; }
        public float BlueXyCxRatio { get; set; }
        public float BlueXyCyRatio { get; set; }
        public float FMeanBluexProp { get; set; }
        public float FMeanBlueyProp { get; set; }
        public int PartitionCols { get; set; }
        public int PartitionRows { get; set; }
        public int CurrentPartCol { get; set; }
        public int CurrentPartRow { get; set; }
        public int SubAreaCols { get; set; }
        public int SubAreaRow { get; set; }
        public bool[] UseableArea { get; set; }
        public bool IsCabinetCorrect { get; set; }
        public bool IsCabinetCorrectModule { get; set; }
        public bool IsCabSolver { get; set; }
        public bool IsDetectShade { get; set; }
        public bool IsFusionArea { get; set; }
        public bool IsNeedLxy { get; set; }
        public bool IsUseNewSurface { get; set; }

        /// <summary>
        /// Returns ReadDataFailed, SizeMismatch or DataCheckFailed at the first failing stage
        /// without touching coef; only a full pass replaces coef and returns Success.
        /// </summary>
        public CreatCoefResult CreateCoef(LumChomInfo redMeasure, LumChomInfo greenMeasure, LumChomInfo blueMeasure,
            LumChomInfo redTarget, LumChomInfo greenTarget, LumChomInfo blueTarget, ref LedZoneCoefficient coef)
        {
            string cabinet = CurrentLedZoneInfo.AreaID;
            int cols = CurrentLedZoneInfo.PixelColCount;
            int rows = CurrentLedZoneInfo.PixelRowCount;
            // The files for all three colours are looked up in the directory that holds
            // FilePathCommon.MergeRGBPath.
            FileDbOperation files = new FileDbOperation(Path.GetDirectoryName(FilePathCommon.MergeRGBPath ?? ""));

            double[][] red = new double[3][], green = new double[3][], blue = new double[3][];
            double[] redArea = null, greenArea = null, blueArea = null;
            // Because || stops at the first failure, the colours after a failing one are never
            // read.
            if (files.ReadRgb(LEDColorType.Red, cabinet, ref red[0], ref red[1], ref red[2]) != FileDbOperation.Success
                || files.ReadRgb(LEDColorType.Green, cabinet, ref green[0], ref green[1], ref green[2]) != FileDbOperation.Success
                || files.ReadRgb(LEDColorType.Blue, cabinet, ref blue[0], ref blue[1], ref blue[2]) != FileDbOperation.Success)
            {
                return CreatCoefResult.ReadDataFailed;
            }
            // These reads are not checked. A missing or wrongly sized area array becomes null
            // weights in ToWeights, and the curve is then taken out unweighted.
            files.ReadArea(LEDColorType.Red, cabinet, ref redArea);
            files.ReadArea(LEDColorType.Green, cabinet, ref greenArea);
            files.ReadArea(LEDColorType.Blue, cabinet, ref blueArea);

            // All nine arrays must hold rows*cols values. For example, a 64 x 32 zone needs 2048
            // in each, and one null or short array stops the run before any conversion.
            int count = rows * cols;
            foreach (double[][] data in new[] { red, green, blue })
            {
                foreach (double[] values in data)
                {
                    if (values == null || values.Length != count)
                    {
                        return CreatCoefResult.SizeMismatch;
                    }
                }
            }

            PolyChroma chroma = new PolyChroma();
            List<float[]> redXyz, greenXyz, blueXyz;
            ToXyz(chroma, red, green, blue, out redXyz, out greenXyz, out blueXyz);
            // The check sees only component 1 of each XYZ, the Y, as a cols x rows grid; a null
            // IDataCheck skips this step.
            if (IDataCheck != null)
            {
                if (!IDataCheck.CheckData("red", Component(redXyz, 1), cols, rows)
                    || !IDataCheck.CheckData("green", Component(greenXyz, 1), cols, rows)
                    || !IDataCheck.CheckData("blue", Component(blueXyz, 1), cols, rows))
                {
                    return CreatCoefResult.DataCheckFailed;
                }
            }

            // Each colour is scaled against its own colorimeter measurement and comes back as [L,
            // x, y] per LED, the form TakeOutCurve and Solve expect.
            List<float[]> redLxy = Normalize(chroma, redXyz, redMeasure);
            List<float[]> greenLxy = Normalize(chroma, greenXyz, greenMeasure);
            List<float[]> blueLxy = Normalize(chroma, blueXyz, blueMeasure);
            // Only L is changed by this step; x and y stay as normalized.
            TakeOutCurve(redLxy, redMeasure, CurveCoefRed, ToWeights(redArea, count), rows, cols);
            TakeOutCurve(greenLxy, greenMeasure, CurveCoefGreen, ToWeights(greenArea, count), rows, cols);
            TakeOutCurve(blueLxy, blueMeasure, CurveCoefBlue, ToWeights(blueArea, count), rows, cols);

            // coef is replaced only here, after every check has passed.
            coef = new LedZoneCoefficient();
            coef.LedZone = CurrentLedZoneInfo;
            coef.Coefficient = Solve(chroma, redLxy, greenLxy, blueLxy, redTarget, greenTarget, blueTarget);
            return CreatCoefResult.Success;
        }

        /// <summary>
        /// Each LED's XYZ when red, green and blue are lit: here the camera's response to each
        /// colour (the three arrays of its file) through the camera's colour fit, dead LEDs
        /// taking the mean response first.
        /// </summary>
        protected virtual void ToXyz(PolyChroma chroma, double[][] red, double[][] green, double[][] blue,
            out List<float[]> redXyz, out List<float[]> greenXyz, out List<float[]> blueXyz)
        {
            // The means are taken before the loop, so each dead LED of a colour is compared with
            // the same mean. DetectDeadPoint gets 0, 1 or 2 for the red, green or blue capture.
            float[] redMean, greenMean, blueMean;
            chroma.GetMeanRGB(red[0], red[1], red[2], out redMean);
            chroma.GetMeanRGB(green[0], green[1], green[2], out greenMean);
            chroma.GetMeanRGB(blue[0], blue[1], blue[2], out blueMean);
            redXyz = new List<float[]>();
            greenXyz = new List<float[]>();
            blueXyz = new List<float[]>();
            // The loop length comes from red[0]; CreateCoef has already checked that every array
            // holds that many values.
            for (int i = 0; i < red[0].Length; i++)
            {
                float[] xyz = null;
                float[] rgb = Pick(red, i);
                chroma.DetectDeadPoint(rgb, redMean, 0);
                chroma.FitRed2XYZ(rgb, ref xyz);
                redXyz.Add(xyz);
                rgb = Pick(green, i);
                chroma.DetectDeadPoint(rgb, greenMean, 1);
                chroma.FitGreen2XYZ(rgb, ref xyz);
                greenXyz.Add(xyz);
                rgb = Pick(blue, i);
                chroma.DetectDeadPoint(rgb, blueMean, 2);
                chroma.FitBlue2XYZ(rgb, ref xyz);
                blueXyz.Add(xyz);
            }
        }

        /// <summary>
        /// Gathers LED i's three values from one colour's R, G and B arrays, narrowed to float.
        /// </summary>
        protected static float[] Pick(double[][] data, int i)
        {
            return new float[] { (float)data[0][i], (float)data[1][i], (float)data[2][i] };
        }

        /// <summary>
        /// Converts the measurement to XYZ and gets one factor each for X, Y and Z that brings the
        /// cabinet's data to it. It applies those factors to every LED, then converts each LED to
        /// [L, x, y] in a new list.
        /// </summary>
        private static List<float[]> Normalize(PolyChroma chroma, List<float[]> xyz, LumChomInfo measure)
        {
            float[] measured = null;
            chroma.Lxy2XYZ(new float[] { (float)measure.Lum, (float)measure.Cx, (float)measure.Cy }, ref measured);
            float xs = 0, ys = 0, zs = 0;
            chroma.GetNormalizeXYZRatio(xyz, measured, ref xs, ref ys, ref zs);
            List<float[]> scaled = null;
            chroma.ApplyNormalizeXYZRatio(xyz, xs, ys, zs, ref scaled);
            List<float[]> lxy = new List<float[]>(scaled.Count);
            foreach (float[] point in scaled)
            {
                float[] converted = null;
                chroma.XYZ2Lxy(point, ref converted);
                lxy.Add(converted);
            }
            return lxy;
        }

        /// <summary>
        /// Copies each LED's L into a double array and gives it to LuminanceProcessor with the
        /// colour's measured luminance, then writes FinalLum back into lxy[i][0] in place. A curve
        /// with any nonzero value is used as given; a null or all-zero curve, such as {0, 0, 0},
        /// makes the processor fit one of degree CurveDegree. Weights are used only when ToWeights
        /// returned some.
        /// </summary>
        private static void TakeOutCurve(List<float[]> lxy, LumChomInfo measure, double[] curve, float[] weights, int rows, int cols)
        {
            double[] lum = new double[lxy.Count];
            for (int i = 0; i < lum.Length; i++)
            {
                lum[i] = lxy[i][0];
            }
            bool hasCurve = curve != null && Array.Exists(curve, v => v != 0);
            LuminanceProcessor processor = hasCurve
                ? new LuminanceProcessor(measure.Lum, lum, rows, cols, curve, weights, weights != null, CurveBlock)
                : new LuminanceProcessor(measure.Lum, lum, rows, cols, CurveDegree, weights, weights != null, CurveBlock);
            for (int i = 0; i < lum.Length; i++)
            {
                lxy[i][0] = (float)processor.FinalLum[i];
            }
        }

        /// <summary>
        /// The coefficients of every LED. The blue target is solved with the narrowed blue
        /// chromaticity, the red and green targets with the blue as measured.
        /// </summary>
        private ushort[] Solve(PolyChroma chroma, List<float[]> redLxy, List<float[]> greenLxy, List<float[]> blueLxy,
            LumChomInfo redTarget, LumChomInfo greenTarget, LumChomInfo blueTarget)
        {
            // When either mean is 0, both are recomputed from this cabinet's blue and stored. For
            // example, LEDs with x 0.14, 0.15 and 0.16 give 0.15.
            if (FMeanBluexProp == 0 || FMeanBlueyProp == 0)
            {
                double x = 0, y = 0;
                foreach (float[] point in blueLxy)
                {
                    x += point[1];
                    y += point[2];
                }
                FMeanBluexProp = (float)(x / blueLxy.Count);
                FMeanBlueyProp = (float)(y / blueLxy.Count);
            }
            chroma.bLxyChangeRatioProp = true;
            chroma.fMeanBluexProp = FMeanBluexProp;
            chroma.fMeanBlueyProp = FMeanBlueyProp;
            List<float[]> narrowedBlue = null;
            // With the user's ratios, 1 minus each ratio is passed, so a ratio of 0.2 passes 0.8.
            // Otherwise DefaultBlueRatio is passed for both x and y.
            chroma.ChangeLxyRatio2(blueLxy,
                BlueIsXyChange ? 1 - BlueXyCxRatio : DefaultBlueRatio,
                BlueIsXyChange ? 1 - BlueXyCyRatio : DefaultBlueRatio, ref narrowedBlue);

            float[] redT = null, greenT = null, blueT = null;
            // The targets are converted to XYZ once and shared by every LED's solve.
            chroma.Lxy2XYZ(new float[] { (float)redTarget.Lum, (float)redTarget.Cx, (float)redTarget.Cy }, ref redT);
            chroma.Lxy2XYZ(new float[] { (float)greenTarget.Lum, (float)greenTarget.Cx, (float)greenTarget.Cy }, ref greenT);
            chroma.Lxy2XYZ(new float[] { (float)blueTarget.Lum, (float)blueTarget.Cx, (float)blueTarget.Cy }, ref blueT);

            // Nine values per LED, so LED i owns result[i*9] through result[i*9+8].
            ushort[] result = new ushort[redLxy.Count * 9];
            float[] r = null, g = null, b = null, bNarrow = null, c = null;
            for (int i = 0; i < redLxy.Count; i++)
            {
                chroma.Lxy2XYZ(redLxy[i], ref r);
                chroma.Lxy2XYZ(greenLxy[i], ref g);
                chroma.Lxy2XYZ(blueLxy[i], ref b);
                chroma.Lxy2XYZ(narrowedBlue[i], ref bNarrow);
                // From the solve with narrowed blue, only c[6..8] are kept; led 0, 1 and 2 write
                // block entries 2, 5 and 8, the last of each row.
                chroma.CalculateConstrainedCoefs(redT, greenT, blueT, r, g, bNarrow, ref c);
                for (int led = 0; led < 3; led++)
                {
                    result[i * 9 + led * 3 + 2] = (ushort)(c[6 + led] * One);
                }
                // The solve with blue as measured fills the other six entries: c[led] goes to the
                // first column of row led and c[3+led] to the second. For example, c[0] = 0.5
                // becomes 1024.
                chroma.CalculateConstrainedCoefs(redT, greenT, blueT, r, g, b, ref c);
                for (int led = 0; led < 3; led++)
                {
                    result[i * 9 + led * 3] = (ushort)(c[led] * One);
                    result[i * 9 + led * 3 + 1] = (ushort)(c[3 + led] * One);
                }
            }
            return result;
        }

        /// <summary>
        /// Pulls one index out of every point; index 1 of an XYZ list gives Y.
        /// </summary>
        private static double[] Component(List<float[]> points, int index)
        {
            double[] values = new double[points.Count];
            for (int i = 0; i < values.Length; i++)
            {
                values[i] = points[i][index];
            }
            return values;
        }

        /// <summary>
        /// Area values become float weights only when there is one per LED; otherwise null stands
        /// for unweighted.
        /// </summary>
        private static float[] ToWeights(double[] area, int count)
        {
            return area == null || area.Length != count ? null : Array.ConvertAll(area, v => (float)v);
        }
    }
}
