/*
 * Drives the correction of one cabinet one colour at a time and turns the measurements into
 * coefficients. Transact checks the cabinet and camera, waits for any earlier worker, then runs
 * Analyse on a background thread. Analyse raises SetDisplaySection, captures and locates the LEDs,
 * and passes their brightness and the located rectangle to Measure. Measure fills RedLum, GreenLum
 * or BlueLum and the result dictionaries, then SetCurrentResult is raised on that worker thread.
 * Count needs all three colours analysed first and the colours given by SetLedCIE and
 * SetLedCIEAim, and it leaves its coefficients in AvgCoef, which AnalyseLuminance reads.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using Nova.Correct.Application;
using Nova.Correct.Base;
using Nova.Correct.CameraInterface;
using Nova.Correct.CorrectProcess;
using Nova.Correct.SingleColorHandle;
using Nova.Database;

namespace Nova.Correct.Cabinet
{
    /// <summary>
    /// The correction of one cabinet colour by colour, as the routine correction and the
    /// camera screens drive it: CorrectTransactR, G and B show the colour (SetDisplaySection),
    /// capture it with the camera, locate the LEDs and measure them, and report the result
    /// (SetCurrentResult); CountLedCoefficientByChroma and ByRatio then make the coefficients.
    /// It keeps the cabinet's measured and target colours, its mean and module luminance, edge
    /// ratios, measurement profiles and the placing of the cabinet in the image.
    /// </summary>
    public class CorrectManager
    {
        /// <summary>
        /// Both tables are indexed by the colour number c (0 red, 1 green, 2 blue); ColorNames
        /// gives the key of every string-keyed dictionary below.
        /// </summary>
        private static readonly string[] ColorNames = { "red", "green", "blue" };
        private static readonly DisplayColorType[] DisplayColors = { DisplayColorType.Red, DisplayColorType.Green, DisplayColorType.Blue };
        /// <summary>
        /// Indexed by colour number; Measure reads the measured luminance from _ledCIE and Count
        /// reads the chromaticities of both arrays.
        /// </summary>
        private readonly CIEValue[] _ledCIE = new CIEValue[3];
        private readonly CIEValue[] _ledCIEAim = new CIEValue[3];
        /// <summary>
        /// One list per colour, replaced on each Measure of that colour; each point is (column,
        /// row) of an LED.
        /// </summary>
        private readonly List<Point>[] _deadLeds = { new List<Point>(), new List<Point>(), new List<Point>() };
        /// <summary>
        /// A weight of 0 means no project profile was set: Measure then stores the cabinet's own
        /// profile here, and Count divides by the profile only when the weight is above 0.
        /// </summary>
        private readonly MeasReviseCoef[] _reviseCoef = new MeasReviseCoef[3];
        private readonly int[] _reviseWeight = new int[3];
        private GunMeasureMode _gunMeasureMode;
        /// <summary>
        /// Null until SetCIEMeasureCircle is called; holds centre column, centre row and radius, in
        /// that order.
        /// </summary>
        private int[] _measureCircle;
        /// <summary>
        /// Only one worker at a time: Transact joins the previous one before replacing it.
        /// </summary>
        private Thread _transact;
        /// <summary>
        /// Volatile because it is set on the caller's thread and read on the worker; it is read
        /// only once, before the capture.
        /// </summary>
        private volatile bool _isCancel;

        /// <summary>
        /// The dictionaries start empty so Measure can write its results by key without checks.
        /// </summary>
        public CorrectManager()
        {
            CabinetJudgingInformation = new CabinetJudgingInformation();
            CabinetAvgLum = new Dictionary<string, double>();
            CabinetModAvgLum = new Dictionary<string, uint[]>();
            DicCabinetNMSE = new Dictionary<string, double>();
            DicCurrentTresholdInfo = new Dictionary<string, ThresholdValue>();
            DicCabinetMesasureRatio = new Dictionary<LEDColorType, double>();
            DicAreaInfo = new Dictionary<LEDColorType, double[]>();
            DicDiffCabinet = new Dictionary<string, double>();
            EdgeCoefDic = new Dictionary<string, EdgeCoeValueEx>();
            ResultEdgeCoefDic = new Dictionary<string, EdgeCoeValueEx>();
            CabinetAskewInfo = new CabinetAskewManage();
            CabinetCurveInfo = new CabinetCurveInfo();
            // The default order is passed to LedImageAnalyser.LocateLeds on each analysis.
            Direction = LocateDirection.ULToBR;
        }

        public event SetDisplaySectionEventHandler SetDisplaySection;
        public event SetCurrentResultEventHandler SetCurrentResult;
        public event SetSaturationResultEventHandler SetSaturationResult;

        #region settings
        /// <summary>The camera the colours are captured with.</summary>
        public ICameraController ICameraController { get; set; }
        public string CabinetName { get; set; }
        public CabinetInfo CabInfo { get; set; }
        public LedCorrectInfo LedCorrectInfo { get; set; }
        public Position Position { get; private set; }
        public ThresholdInfo ThresholdInfo { get; set; }
        public AnalyseMeasure AnalyseMeasure { get; set; }
        public CabinetJudgingInformation CabinetJudgingInformation { get; private set; }
        /// <summary>Coefficients are made even when the cabinet fails its checks.</summary>
        public bool ForceCorrect { get; set; }
        /// <summary>The seams between modules are corrected too.</summary>
        public bool Gap { get; set; }
        /// <summary>
        /// Set by Count; AnalyseLuminance uses it only when it holds nine values per LED, reading
        /// the value at offset c * 4 of each LED's nine (0, 4, 8 for red, green, blue).
        /// </summary>
        public ushort[] AvgCoef { get; set; }
        /// <summary>
        /// Read by Count by colour name; each entry's four values go to
        /// CoefficientCreator.ApplyEdgeDivisor. Measure fills ResultEdgeCoefDic instead, not this
        /// one.
        /// </summary>
        public Dictionary<string, EdgeCoeValueEx> EdgeCoefDic { get; set; }
        public LCTVersion LCTVersion { get; private set; }
        private LocateDirection Direction { get; set; }
        #endregion

        #region results
        public double[] RedLum { get; private set; }
        public double[] GreenLum { get; private set; }
        public double[] BlueLum { get; private set; }
        public Dictionary<string, double> CabinetAvgLum { get; private set; }
        public Dictionary<string, uint[]> CabinetModAvgLum { get; private set; }
        public Dictionary<string, double> DicCabinetNMSE { get; private set; }
        public Dictionary<string, ThresholdValue> DicCurrentTresholdInfo { get; private set; }
        /// <summary>The colorimeter's luminance over the camera's mean per colour.</summary>
        public Dictionary<LEDColorType, double> DicCabinetMesasureRatio { get; private set; }
        /// <summary>Per-LED luminance relative to the cabinet's mean per colour.</summary>
        public Dictionary<LEDColorType, double[]> DicAreaInfo { get; private set; }
        /// <summary>How far the location points moved against the first cabinet's, per colour (pixels).</summary>
        public Dictionary<string, double> DicDiffCabinet { get; private set; }
        public Dictionary<string, EdgeCoeValueEx> ResultEdgeCoefDic { get; private set; }
        public EdgeCoe RLedEdgeCoe { get; private set; }
        public EdgeCoe GLedEdgeCoe { get; private set; }
        public EdgeCoe BLedEdgeCoe { get; private set; }
        public CabinetAskewManage CabinetAskewInfo { get; private set; }
        public CabinetCurveInfo CabinetCurveInfo { get; private set; }
        #endregion

        #region colours
        /// <summary>The cabinet's colours as measured (the colorimeter's, or the LEDs' known ones).</summary>
        public void SetLedCIE(CIEValue red, CIEValue green, CIEValue blue, GunMeasureMode mode)
        {
            // The mode decides, in Measure, whether the measured luminance is carried from the
            // colorimeter's circle to the whole cabinet.
            _ledCIE[0] = red;
            _ledCIE[1] = green;
            _ledCIE[2] = blue;
            _gunMeasureMode = mode;
        }

        public void SetLedCIEAim(CIEValue red, CIEValue green, CIEValue blue)
        {
            _ledCIEAim[0] = red;
            _ledCIEAim[1] = green;
            _ledCIEAim[2] = blue;
        }

        public void GetBaseLedCIE(ref CIEValue red, ref CIEValue green, ref CIEValue blue)
        {
            red = _ledCIE[0];
            green = _ledCIE[1];
            blue = _ledCIE[2];
        }

        /// <summary>
        /// Where the colorimeter measures each cabinet (GunMeasureMode.Cabinet): a circle of LEDs
        /// (column, row and radius in LEDs of a pixelCols x pixelRows cabinet).
        /// </summary>
        public void SetCIEMeasureCircle(int centerX, int centerY, int radius, int pixelCols, int pixelRows)
        {
            _measureCircle = new[] { centerX, centerY, radius };
        }

        public void SetCoefficientTypeForLCT(LCTVersion version)
        {
            LCTVersion = version;
        }

        public void SetSpectrumMode(int redMode, int greenMode, int blueMode)
        {
        }

        /// <summary>Sets where the camera stands; 0 when the distance can be used.</summary>
        public uint SetCorrectionPosition(Position position)
        {
            // A null position or one without a positive distance leaves Position as it was and
            // returns 1.
            if (position == null || position.distance <= 0)
            {
                return 1;
            }
            Position = position;
            return 0;
        }

        /// <summary>Focuses the camera's lens at a focal length (mm); 0 when the camera is there.</summary>
        public uint SetLensFocusCorrect(int focalLength)
        {
            return ICameraController != null && ICameraController.IsConnect ? 0u : 1u;
        }
        #endregion

        #region analysis
        /// <summary>
        /// The colour numbers match LEDColorType's Red, Green and Blue values.
        /// </summary>
        public uint CorrectTransactR(bool isCorrection) { return Transact(0, isCorrection); }
        public uint CorrectTransactG(bool isCorrection) { return Transact(1, isCorrection); }
        public uint CorrectTransactB(bool isCorrection) { return Transact(2, isCorrection); }

        public void CancelAllCorrectTransact()
        {
            // When set before the worker captures, no image is taken and the result reports
            // CameraError; once the capture has started the analysis runs to its end.
            _isCancel = true;
        }

        /// <summary>
        /// Starts the analysis of colour c on a worker thread; 0 when it started. The result
        /// comes with SetCurrentResult.
        /// </summary>
        private uint Transact(int c, bool isCorrection)
        {
            // The cabinet's size is checked before the camera, so a missing size reports NoLedData
            // even with no camera.
            if (CabInfo == null || CabInfo.PixelCols == 0 || CabInfo.PixelRows == 0)
            {
                return (uint)StepsErrType.NoLedData;
            }
            if (ICameraController == null || !ICameraController.IsConnect)
            {
                return (uint)StepsErrType.CameraNotConnected;
            }
            // Blocks the caller until the previous colour's analysis, including its
            // SetCurrentResult handlers, has finished, so colours are analysed one after another.
            if (_transact != null && _transact.IsAlive)
            {
                _transact.Join();
            }
            // Cleared after the join, so a cancel asked before this call does not stop the new
            // analysis.
            _isCancel = false;
            // Background, so an unfinished analysis does not keep the process alive.
            _transact = new Thread(() => Analyse(c, isCorrection)) { IsBackground = true, Name = "CorrectTransact" };
            _transact.Start();
            return 0;
        }

        private void Analyse(int c, bool isCorrection)
        {
            // The result starts as a success; the steps below overwrite only the fields of the
            // step that fails.
            SetCurrentResultEventArgs result = new SetCurrentResultEventArgs { CurrentColor = (LEDColorType)c, Correctevent = CorrectEventType.CorrectSuccessEnd };
            int cols = CabInfo.PixelCols, rows = CabInfo.PixelRows;
            LedZoneInfo zone = new LedZoneInfo { PixelColCount = cols, PixelRowCount = rows, CurrentState = LedState.Open };
            // Copied to a local so an unsubscribe between the null check and the call cannot leave
            // a null delegate.
            SetDisplaySectionEventHandler display = SetDisplaySection;
            if (display != null)
            {
                // The whole cabinet is lit at full intensity in the colour being analysed.
                display(this, new SetDisplaySectionEventArgs { DisplayZone = zone, Intensity = 100, DisplayColor = DisplayColors[c], Pattern = 0, bCorrection = isCorrection });
            }
            // One temporary image per colour, for example CorrectManager_Red.bmp, overwritten by
            // the next capture of that colour.
            string image = Path.Combine(Path.GetTempPath(), "CorrectManager_" + DisplayColors[c] + ".bmp");
            double[] brightness = null;
            Point[] corners = null;
            int width = 0, height = 0;
            // A cancel is turned into a null capture, so it is reported the same way as a camera
            // failure.
            byte[][] planes = _isCancel ? null : CameraImageProcessor.CaptureAndRead(ICameraController, image, image, out width, out height);
            if (planes == null)
            {
                result.Correctevent = CorrectEventType.CameraError;
            }
            else
            {
                byte[] gray = LedImageAnalyser.ToGray(planes);
                Rectangle rect;
                // Gives one brightness per LED and the rectangle the cabinet takes in the image; a
                // null brightness means the location failed, which is reported as LocateFailed
                // while Correctevent stays CorrectSuccessEnd.
                brightness = LedImageAnalyser.LocateLeds(gray, width, height, cols, rows, Direction, out rect);
                if (brightness == null)
                {
                    result.Error = (uint)StepsErrType.LocateFailed;
                }
                else
                {
                    // Right and Bottom lie one past the rectangle, hence the -1. The eight points
                    // are the four edges as start and end pairs: top, right, bottom, left.
                    Point ul = new Point(rect.Left, rect.Top), ur = new Point(rect.Right - 1, rect.Top);
                    Point br = new Point(rect.Right - 1, rect.Bottom - 1), bl = new Point(rect.Left, rect.Bottom - 1);
                    corners = new[] { ul, ur, ur, br, br, bl, bl, ul };
                }
            }
            if (brightness != null)
            {
                // A failed module check blocks the coefficients only when ForceCorrect is off and
                // the judging information asks for the luminance check; otherwise it is reported
                // in ErrComputeJudge alone.
                result.ErrComputeJudge = Measure(c, brightness, corners) ? ErrComputeJudge.None : ErrComputeJudge.CorrectModuleErr;
                if (result.ErrComputeJudge == ErrComputeJudge.CorrectModuleErr && !ForceCorrect && CabinetJudgingInformation.IsCheckLum)
                {
                    result.Error = (uint)StepsErrType.NoLedData;
                }
            }
            // Raised on the worker thread, so handlers that touch a user interface must marshal to
            // it themselves.
            SetCurrentResultEventHandler handler = SetCurrentResult;
            if (handler != null)
            {
                handler(this, result);
            }
        }

        /// <summary>
        /// Turns a colour's LED brightness into luminance, with the measured luminance when there
        /// is one (shown by the LEDs in the colorimeter's circle when it measures each cabinet),
        /// and keeps what the cabinet came to; false when a module fails the checks.
        /// </summary>
        private bool Measure(int c, double[] brightness, Point[] corners)
        {
            int cols = CabInfo.PixelCols, rows = CabInfo.PixelRows;
            // The measured level is XYZ * y of the colour's measured value; 0 when y is not above
            // 0, and then the camera's own mean is used as the level.
            double measuredLum = _ledCIE[c].y > 0 ? _ledCIE[c].XYZ * _ledCIE[c].y : 0;
            double cameraMean = CoefficientCreator.LitMean(brightness);
            // Example: the colorimeter reads 500 inside a circle whose camera mean is 125, while
            // the cabinet's camera mean is 100; the circle shows 1.25 times the cabinet, so the
            // cabinet's level becomes 400.
            if (measuredLum > 0 && _gunMeasureMode == GunMeasureMode.Cabinet && _measureCircle != null && _measureCircle[2] > 0)
            {
                // The colorimeter measured the LEDs in its circle: they show the measured luminance.
                measuredLum *= cameraMean / CoefficientCreator.CircleMean(brightness, cols, _measureCircle[0], _measureCircle[1], _measureCircle[2]);
            }
            // The per-LED brightness is converted at the measured level when there is one, else at
            // the camera mean.
            double[] lum = CoefficientCreator.ToLuminance(brightness, measuredLum > 0 ? measuredLum : cameraMean);
            // With the example above the ratio is 400 / 100 = 4; without a measured level it is 1.
            DicCabinetMesasureRatio[(LEDColorType)c] = cameraMean > 0 && measuredLum > 0 ? measuredLum / cameraMean : 1;
            if (c == 0) RedLum = lum; else if (c == 1) GreenLum = lum; else BlueLum = lum;

            // Example: luminances 90 and 110 with a mean of 100 give relative values 0.9 and 1.1
            // and an NMSE of (0.01 + 0.01) / 2 = 0.01.
            double mean = CoefficientCreator.LitMean(lum);
            double[] relative = new double[lum.Length];
            double variance = 0;
            for (int i = 0; i < lum.Length; i++)
            {
                relative[i] = mean > 0 ? lum[i] / mean : 0;
                variance += (relative[i] - 1) * (relative[i] - 1);
            }
            DicAreaInfo[(LEDColorType)c] = relative;
            CabinetAvgLum[ColorNames[c]] = mean;
            DicCabinetNMSE[ColorNames[c]] = lum.Length == 0 ? 0 : variance / lum.Length;

            // Without LedCorrectInfo the ratio passed to FindDeadLeds is 0.
            double deadRatio = LedCorrectInfo != null ? LedCorrectInfo.DeadLedRatio : 0;
            // A fresh list, so a rerun of the colour replaces its dead LEDs. Index i is row-major:
            // with 64 columns, i = 130 is column 2, row 2.
            _deadLeds[c] = new List<Point>();
            foreach (int i in CoefficientCreator.FindDeadLeds(lum, deadRatio))
            {
                _deadLeds[c].Add(new Point(i % cols, i / cols));
            }

            // The four ratios come in the order top, bottom, left, right and are kept twice: as
            // this colour's EdgeCoe and in ResultEdgeCoefDic.
            double[] edge = CoefficientCreator.EdgeRatios(lum, cols, rows);
            EdgeCoe edgeCoe = new EdgeCoe { cabincoeTop = edge[0], cabincoeBottom = edge[1], cabincoeLeft = edge[2], cabincoeRight = edge[3] };
            if (c == 0) RLedEdgeCoe = edgeCoe; else if (c == 1) GLedEdgeCoe = edgeCoe; else BLedEdgeCoe = edgeCoe;
            EdgeCoeValueEx edgeValue = new EdgeCoeValueEx();
            edgeValue.CoeTop = edge[0];
            edgeValue.CoeBottom = edge[1];
            edgeValue.CoeLeft = edge[2];
            edgeValue.CoeRight = edge[3];
            ResultEdgeCoefDic[ColorNames[c]] = edgeValue;

            SetAskew(c, corners);
            // The cabinet's own profile becomes the revise profile only while no weighted profile
            // has been set with SetReviseCoefHV, so a project profile is not overwritten.
            MeasReviseCoef profile = FitProfile(lum, cols, rows);
            if (_reviseWeight[c] == 0)
            {
                _reviseCoef[c] = profile;
            }
            // Stored in the order H x1, x2, x3, then V x1, x2, x3.
            double[] curve = { profile.Hx1, profile.Hx2, profile.Hx3, profile.Vx1, profile.Vx2, profile.Vx3 };
            if (c == 0) CabinetCurveInfo.RedCurve = curve; else if (c == 1) CabinetCurveInfo.GreenCurve = curve; else CabinetCurveInfo.BlueCurve = curve;

            bool passed = true;
            ThresholdValue threshold = new ThresholdValue();
            // By default a module is a quarter of the cabinet each way, at least one LED: 64 x 32
            // LEDs gives 16 x 8 LEDs per module; positive InModCols or InModRows replace these.
            int colInMod = Math.Max(1, cols / 4), rowInMod = Math.Max(1, rows / 4);
            // Without an AnalyseMeasure one is built here with 0, double.MaxValue limits and
            // ThresholdInfo, used only for the module averages and ratios; the pass/fail check
            // below then does not run.
            AnalyseMeasure measure = AnalyseMeasure ?? new AnalyseMeasure(0, double.MaxValue, double.MaxValue, double.MaxValue, ThresholdInfo);
            if (measure.InModCols > 0) colInMod = measure.InModCols;
            if (measure.InModRows > 0) rowInMod = measure.InModRows;
            double[] modAvg = measure.ComputeCabinetModAvgLum(cols, rows, lum, colInMod, rowInMod);
            uint[] modLum = new uint[modAvg.Length];
            for (int i = 0; i < modAvg.Length; i++)
            {
                // Module means are rounded to whole numbers before they are kept and compared.
                modLum[i] = (uint)Math.Round(modAvg[i]);
            }
            CabinetModAvgLum[ColorNames[c]] = modLum;
            // ThresholdA becomes the largest module ratio, or the value ThresholdValue starts with
            // if that is larger.
            foreach (double ratio in measure.ComputeModLumRatio(modLum, mean, true))
            {
                threshold.ThresholdA = Math.Max(threshold.ThresholdA, ratio);
            }
            // ThresholdB needs the public module luminance and a positive public cabinet luminance
            // of this colour; only CheckCabinet decides whether the cabinet passes.
            if (AnalyseMeasure != null)
            {
                double[] publicMod = c == 0 ? AnalyseMeasure.PublicRedModAvgLum : c == 1 ? AnalyseMeasure.PublicGreenModAvgLum : AnalyseMeasure.PublicBlueModAvgLum;
                double publicLum = c == 0 ? AnalyseMeasure.PublicRedCabinetLum : c == 1 ? AnalyseMeasure.PublicGreenCabinetLum : AnalyseMeasure.PublicBlueCabinetLum;
                if (publicMod != null && publicLum > 0)
                {
                    foreach (double diff in AnalyseMeasure.ComputeDiffCabinetModLum(publicMod, modAvg, publicLum))
                    {
                        threshold.ThresholdB = Math.Max(threshold.ThresholdB, diff);
                    }
                }
                passed = AnalyseMeasure.CheckCabinet(ColorNames[c], lum, cols, rows);
            }
            DicCurrentTresholdInfo[ColorNames[c]] = threshold;
            return passed;
        }

        /// <summary>Keeps the location points of colour c and compares them with the first cabinet's.</summary>
        private void SetAskew(int c, Point[] corners)
        {
            // Null corners mean the location failed: the previous points and status of the colour
            // are kept.
            if (corners == null)
            {
                return;
            }
            // Nothing in this class sets the first points; without them the shift is 0 and
            // DicDiffCabinet keeps its old entry.
            Point[] first = c == 0 ? CabinetAskewInfo.RedFirstLocationPoint : c == 1 ? CabinetAskewInfo.GreenFirstLocationPoint : CabinetAskewInfo.BlueFirstLocationPoint;
            double diff = 0;
            if (first != null)
            {
                for (int i = 0; i < corners.Length && i < first.Length; i++)
                {
                    // The shift is the largest move along either axis over all points: a corner
                    // moved by (3, 1) pixels counts 3.
                    diff = Math.Max(diff, Math.Max(Math.Abs(corners[i].X - first[i].X), Math.Abs(corners[i].Y - first[i].Y)));
                }
                DicDiffCabinet[ColorNames[c]] = diff;
            }
            // More than one pixel of shift marks the colour as askew; 1 pixel still passes.
            SkewStatus status = new SkewStatus { CheckStatus = diff > 1 };
            switch (c)
            {
                case 0: CabinetAskewInfo.RedLocationPoint = corners; CabinetAskewInfo.RedSkewStatus = status; break;
                case 1: CabinetAskewInfo.GreenLocationPoint = corners; CabinetAskewInfo.GreenSkewStatus = status; break;
                default: CabinetAskewInfo.BlueLocationPoint = corners; CabinetAskewInfo.BlueSkewStatus = status; break;
            }
        }

        private double[] Lum(LEDColorType color)
        {
            int c = (int)color;
            // White, Null and any other value give null, which the callers report as no data.
            return c == 0 ? RedLum : c == 1 ? GreenLum : c == 2 ? BlueLum : null;
        }

        public void AnalyseDeadLed(LEDColorType color, ref List<Point> deadLedList)
        {
            int c = (int)color;
            // A copy, so the caller cannot change the kept list; colours outside 0 to 2 give an
            // empty list.
            deadLedList = c >= 0 && c < 3 ? new List<Point>(_deadLeds[c]) : new List<Point>();
        }

        /// <summary>
        /// The uniformity of a colour (1 - the LEDs' relative standard deviation) before the
        /// correction and as the coefficients leave it, and its NMSE; 0 when analysed.
        /// </summary>
        public uint AnalyseLuminance(LEDColorType color, out double uniformityBefore, out double uniformityAfter, out double nmse)
        {
            // The outputs are zeroed first so they are defined on the error return too.
            uniformityBefore = uniformityAfter = nmse = 0;
            double[] lum = Lum(color);
            if (lum == null || lum.Length == 0)
            {
                return (uint)StepsErrType.NoLedData;
            }
            double[] after = new double[lum.Length];
            int c = (int)color;
            for (int i = 0; i < lum.Length; i++)
            {
                // Example: a luminance of 120 with a coefficient of 0.8 times
                // CoefficientCreator.One becomes 96. Without a matching AvgCoef the luminance is
                // unchanged, so before and after are equal.
                after[i] = AvgCoef != null && AvgCoef.Length == lum.Length * 9 ? lum[i] * AvgCoef[i * 9 + c * 4] / (double)CoefficientCreator.One : lum[i];
            }
            // Uniformity is 1 minus the square root of the NMSE: an NMSE of 0.01 gives 0.9.
            nmse = RelativeVariance(lum);
            uniformityBefore = 1 - Math.Sqrt(nmse);
            uniformityAfter = 1 - Math.Sqrt(RelativeVariance(after));
            return 0;
        }

        private static double RelativeVariance(double[] values)
        {
            // Every value, lit or not, is measured against the lit mean and counted in the
            // division; a mean not above 0 gives 0.
            double mean = CoefficientCreator.LitMean(values);
            if (mean <= 0) return 0;
            double sum = 0;
            foreach (double value in values)
            {
                sum += (value / mean - 1) * (value / mean - 1);
            }
            return sum / values.Length;
        }

        /// <summary>The mean luminance of each module (modules row by row) of a colour.</summary>
        public uint GetOriginalModLum(LEDColorType color, ref int cols, ref int rows, out uint[] lums)
        {
            lums = null;
            uint[] modLum;
            // The colour is clamped to 0 to 2, so White and Null read blue's modules.
            if (!CabinetModAvgLum.TryGetValue(ColorNames[Math.Min(2, Math.Max(0, (int)color))], out modLum))
            {
                return (uint)StepsErrType.NoLedData;
            }
            // The ref inputs are ignored; the module grid is guessed from the count and the
            // cabinet's shape. Example: 8 modules on a 64 x 32 cabinet gives rows = round(sqrt(8 *
            // 32 / 64)) = 2 and cols = 8 / 2 = 4.
            rows = Math.Max(1, (int)Math.Round(Math.Sqrt(modLum.Length * (double)CabInfo.PixelRows / CabInfo.PixelCols)));
            cols = modLum.Length / rows;
            lums = modLum;
            return 0;
        }

        /// <summary>Each module's luminance over the cabinet's mean (the module revise), with its weight.</summary>
        public uint GetReviseCoefMod(LEDColorType color, ref int cols, ref int rows, out double[] hvs, ref int weight)
        {
            hvs = null;
            uint[] lums;
            uint res = GetOriginalModLum(color, ref cols, ref rows, out lums);
            if (res != 0)
            {
                return res;
            }
            // Example: a module of 380 in a cabinet of mean 400 gives 0.95; a mean not above 0
            // gives 1 for every module.
            double mean = CabinetAvgLum[ColorNames[(int)color]];
            hvs = new double[lums.Length];
            for (int i = 0; i < lums.Length; i++)
            {
                hvs[i] = mean > 0 ? lums[i] / mean : 1;
            }
            // The weight is always 1 for a single cabinet's module revise.
            weight = 1;
            return 0;
        }

        /// <summary>The cabinet's H and V luminance profile of a colour, and its weight.</summary>
        public void GetReviseCoefHV(LEDColorType color, out MeasReviseCoef coef, out int weight)
        {
            int c = Math.Min(2, Math.Max(0, (int)color));
            double[] lum = Lum(color);
            // Fitted afresh from the colour's current luminance; without one every coefficient is
            // 0, a flat profile.
            coef = lum == null ? new MeasReviseCoef(0, 0, 0, 0, 0, 0) : FitProfile(lum, CabInfo.PixelCols, CabInfo.PixelRows);
            // One more than the stored weight, counting this cabinet in with those already in the
            // project's profile.
            weight = _reviseWeight[c] + 1;
        }

        /// <summary>The profile the measurements are revised by (the project's mean profile).</summary>
        public void SetReviseCoefHV(LEDColorType color, MeasReviseCoef coef, int weight)
        {
            // A weight above 0 makes Count divide by this profile and stops Measure replacing it
            // with the cabinet's own.
            int c = Math.Min(2, Math.Max(0, (int)color));
            _reviseCoef[c] = coef;
            _reviseWeight[c] = weight;
        }

        /// <summary>
        /// The largest difference between two profiles over a cols x rows cabinet, on a grid of
        /// every stepCols-th column and stepRows-th row.
        /// </summary>
        public void CompareHVDifference(int cols, int rows, int stepCols, int stepRows, MeasReviseCoef current, MeasReviseCoef global, out double diffValue)
        {
            diffValue = 0;
            // Steps below 1 are taken as 1. Example: 64 columns with a step of 8 compare columns
            // 0, 8, ..., 56.
            for (int row = 0; row < rows; row += Math.Max(1, stepRows))
            {
                for (int col = 0; col < cols; col += Math.Max(1, stepCols))
                {
                    diffValue = Math.Max(diffValue, Math.Abs(ValueAt(current, col, row, cols, rows) - ValueAt(global, col, row, cols, rows)));
                }
            }
        }

        public void CompareHVDifference(int cols, int rows, LedCalculationPat stepCols, LedCalculationPat stepRows, MeasReviseCoef current, MeasReviseCoef global, ref double diffValue)
        {
            // Each LedCalculationPat value is used as the step itself.
            CompareHVDifference(cols, rows, (int)stepCols, (int)stepRows, current, global, out diffValue);
        }

        /// <summary>
        /// A profile's value at LED (col, row) of a cols x rows cabinet: the H and V cubics over
        /// the position from -1 (left, top) to 1 (right, bottom), 1 + x1 t + x2 t^2 + x3 t^3.
        /// </summary>
        private static double ValueAt(MeasReviseCoef coef, int col, int row, int cols, int rows)
        {
            // Positions are spread evenly from -1 to 1: with 5 columns, columns 0, 2 and 4 map to
            // -1, 0 and 1. A single column or row maps to 0, so that factor is 1.
            double h = cols > 1 ? 2.0 * col / (cols - 1) - 1 : 0;
            double v = rows > 1 ? 2.0 * row / (rows - 1) - 1 : 0;
            return (1 + coef.Hx1 * h + coef.Hx2 * h * h + coef.Hx3 * h * h * h) * (1 + coef.Vx1 * v + coef.Vx2 * v * v + coef.Vx3 * v * v * v);
        }

        /// <summary>Least-squares cubic of the row and column means over the cabinet's mean.</summary>
        private static MeasReviseCoef FitProfile(double[] lum, int cols, int rows)
        {
            double mean = CoefficientCreator.LitMean(lum);
            double[] colMean = new double[cols], rowMean = new double[rows];
            for (int row = 0; row < rows; row++)
            {
                for (int col = 0; col < cols; col++)
                {
                    // Each column's mean is over all rows and each row's mean over all columns, so
                    // the H profile follows the left-to-right shape and the V profile the
                    // top-to-bottom one.
                    colMean[col] += lum[row * cols + col] / rows;
                    rowMean[row] += lum[row * cols + col] / cols;
                }
            }
            double[] h = FitCubic(colMean, mean), v = FitCubic(rowMean, mean);
            return new MeasReviseCoef(h[0], h[1], h[2], v[0], v[1], v[2]);
        }

        /// <summary>
        /// Fits x1 t + x2 t^2 + x3 t^3 to values / mean - 1 by least squares, with no constant
        /// term, so the profile stays at 1 where t = 0.
        /// </summary>
        private static double[] FitCubic(double[] values, double mean)
        {
            // Builds the 3 x 3 normal equations with the right-hand side in column 3; with a mean
            // not above 0 nothing is added and the result is all zeros.
            double[,] a = new double[3, 4];
            int n = values.Length;
            for (int i = 0; i < n && mean > 0; i++)
            {
                double t = n > 1 ? 2.0 * i / (n - 1) - 1 : 0;
                double[] p = { t, t * t, t * t * t };
                double y = values[i] / mean - 1;
                for (int r = 0; r < 3; r++)
                {
                    for (int k = 0; k < 3; k++) a[r, k] += p[r] * p[k];
                    a[r, 3] += p[r] * y;
                }
            }
            double[] x = new double[3];
            // Gauss-Jordan elimination with partial pivoting; a pivot under 1e-12 (for instance
            // fewer than three distinct positions) returns all-zero coefficients.
            for (int col = 0; col < 3; col++)
            {
                int pivot = col;
                for (int r = col + 1; r < 3; r++) if (Math.Abs(a[r, col]) > Math.Abs(a[pivot, col])) pivot = r;
                if (Math.Abs(a[pivot, col]) < 1e-12) return x;
                for (int k = 0; k < 4; k++) { double t = a[col, k]; a[col, k] = a[pivot, k]; a[pivot, k] = t; }
                for (int r = 0; r < 3; r++)
                {
                    if (r == col) continue;
                    double f = a[r, col] / a[col, col];
                    for (int k = 0; k < 4; k++) a[r, k] -= f * a[col, k];
                }
            }
            // After elimination only the diagonal is left, so each coefficient is its right-hand
            // side over its diagonal entry.
            for (int r = 0; r < 3; r++) x[r] = a[r, 3] / a[r, r];
            return x;
        }
        #endregion

        #region coefficients
        /// <summary>
        /// The cabinet's coefficients that bring every pixel's three primaries to the target
        /// colours; 0 when made.
        /// </summary>
        public uint CountLedCoefficientByChroma(ref LedZoneCoefficient coefficient)
        {
            return Count(true, null, ref coefficient);
        }

        /// <summary>
        /// The cabinet's coefficients that bring every LED to the given share of the cabinet's
        /// measured luminance; 0 when made.
        /// </summary>
        public uint CountLedCoefficientByRatio(LedRGBRatio ratio, ref LedZoneCoefficient coefficient)
        {
            return Count(false, ratio, ref coefficient);
        }

        private uint Count(bool chroma, LedRGBRatio ratio, ref LedZoneCoefficient coefficient)
        {
            // All three colours must have been analysed since the last construction; CabinetAvgLum
            // then holds each colour's key, as Measure sets both together.
            if (RedLum == null || GreenLum == null || BlueLum == null || CabInfo == null)
            {
                return (uint)StepsErrType.NoLedData;
            }
            int cols = CabInfo.PixelCols, rows = CabInfo.PixelRows;
            // Copies, so the divisions below do not change the luminance kept for AnalyseLuminance
            // and later counts.
            double[][] lum = { (double[])RedLum.Clone(), (double[])GreenLum.Clone(), (double[])BlueLum.Clone() };
            double[] stanX = new double[3], stanY = new double[3], aimX = new double[3], aimY = new double[3], aimLum = new double[3];
            double[] ratios = ratio == null ? null : new[] { ratio.RStandardRatio, ratio.GStandardRatio, ratio.BStandardRatio };
            HashSet<int> dead = new HashSet<int>();
            for (int c = 0; c < 3; c++)
            {
                if (_reviseWeight[c] > 0)
                {
                    // Divides each LED by the project profile's value at it, taking that shape out
                    // before the coefficients are made.
                    for (int i = 0; i < lum[c].Length; i++) lum[c][i] /= ValueAt(_reviseCoef[c], i % cols, i / cols, cols, rows);
                }
                EdgeCoeValueEx edge;
                if (EdgeCoefDic != null && EdgeCoefDic.TryGetValue(ColorNames[c], out edge) && edge != null)
                {
                    CoefficientCreator.ApplyEdgeDivisor(lum[c], cols, rows, edge.CoeTop, edge.CoeBottom, edge.CoeLeft, edge.CoeRight);
                }
                stanX[c] = _ledCIE[c].x;
                stanY[c] = _ledCIE[c].y;
                aimX[c] = _ledCIEAim[c].x;
                aimY[c] = _ledCIEAim[c].y;
                // By ratio the target is a share of the cabinet's own mean (0.3 of 400 gives 120);
                // by chroma it is the target colour's XYZ * y.
                aimLum[c] = ratios != null ? ratios[c] * CabinetAvgLum[ColorNames[c]] : _ledCIEAim[c].XYZ * _ledCIEAim[c].y;
                // Dead LEDs of all colours are merged into one set of row-major indices.
                foreach (Point p in _deadLeds[c]) dead.Add(p.Y * cols + p.X);
            }
            // Only the chroma mode needs the measured y of every colour; the ratio mode runs
            // without measured colours.
            if (chroma && (stanY[0] <= 0 || stanY[1] <= 0 || stanY[2] <= 0))
            {
                return (uint)StepsErrType.NoMeasureData;
            }
            ushort[] coefs = CoefficientCreator.Create(cols, rows, lum, new double[3][], new double[3][], stanX, stanY, aimX, aimY, aimLum, chroma, dead);
            coefficient = new LedZoneCoefficient
            {
                LedZone = new LedZoneInfo { AreaID = CabinetName, PixelColCount = cols, PixelRowCount = rows, CurrentState = LedState.Open },
                Coefficient = coefs
            };
            // Kept so AnalyseLuminance can show the uniformity these coefficients would give.
            AvgCoef = coefs;
            return 0;
        }
        #endregion
    }
}
