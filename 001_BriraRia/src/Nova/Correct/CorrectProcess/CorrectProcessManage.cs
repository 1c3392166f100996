using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using LCT3Lib;
using Nova.CameraCtrl;
using Nova.Correct.Application;
using Nova.Correct.Base;
using Nova.Correct.CameraInterface;
using Nova.Correct.Log;
using Nova.Correct.RGBAreaDataOper;
using Nova.Correct.SingleColorHandle;
using Nova.Database;
using Nova.LCT.CorrectionProtocol;
using Nova.LCT.GigabitSystem.DataClass;

namespace Nova.Correct.CorrectProcess
{
    /// <summary>
    /// The correction run of a cabinet. The screen asks for steps (AddCorrectStep) and starts
    /// them (StartProcess); a worker thread runs them in order on the devices the program hands
    /// in: the screen (LctCorrection) shows each colour, the camera (ICameraController) captures
    /// it, the LEDs are located in the images and their luminance measured, the coefficients
    /// that bring the cabinet to its target colours are computed, uploaded to the screen and
    /// written to the project's database (CabinetScreenAccessor). Each step is reported by
    /// CurrentStartStepEvent and CurrentEndStepEvent; a failed step ends the run.
    /// </summary>
    public class CorrectProcessManage : IDisposable
    {
        public delegate void SetTargetEventHandler();

        /// <summary>Set while a run is held; shared by every manager.</summary>
        public static bool _isPause;

        private readonly object _lock = new object();
        private readonly List<StepsType> _steps = new List<StepsType>();
        private Thread _worker;
        private volatile bool _isCancel;
        private volatile bool _isStopDispatch;
        /// <summary>Where the run was started (the page's thread), or null.</summary>
        private SynchronizationContext _startContext;
        private readonly double[][] _ledBrightness = new double[3][];
        /// <summary>Each LED's light area per colour (camera pixels), the weights of its curve.</summary>
        private readonly double[][] _ledArea = new double[3][];
        /// <summary>Per-LED chromaticity per colour, from the X and Z filter images (null without them).</summary>
        private readonly double[][] _ledCx = new double[3][];
        private readonly double[][] _ledCy = new double[3][];
        /// <summary>The scientific camera's X, Y and Z per-LED files of one cabinet, by lit colour.</summary>
        private double[][][] _filterFiles;
        private string _filterFilesCabinet;

        public CorrectProcessManage(ICalibrationCapture calibrationCapture)
        {
            CalibrationCaptureRef = calibrationCapture;
            LedZoneCoefficient = new LedZoneCoefficient();
            ZoneCorrectInfo = new ZoneCorrectInfo();
            CurrentLedZoneInfo = new LedZoneInfo();
            VisualAngleInfo = new VisualAngleInfo();
            GapInfo = new GapInfo();
            ClearDifferenceSetting = new ClearDifferenceSetting();
            CaptureAnalyseConfig = new CaptureAnalyseConfig();
            PublicEdgeReviseDiviser = new Dictionary<string, EdgeCoeValueEx>();
            ListLxy = new List<float[]>();
        }

        #region events
        public event CurrentStepStartEventHandler CurrentStartStepEvent;
        public event CurrentStepEndEventHandler CurrentEndStepEvent;
        public event SingleColorResultHandler SingleColorResultEvent;
        public event ProcessStepInfoHandler ProcessStepInfoEvent;
        public event LocationPointRectHandler LocationPointRectEvent;
        /// <summary>Raised before coefficients are made, so the screen can ask for the target.</summary>
        public event SetTargetEventHandler SetTargetEvent;
        #endregion

        #region devices and data
        public ICalibrationCapture CalibrationCaptureRef { get; private set; }
        public ICameraController ICameraController { get; set; }
        public global::CameraCtrl.ICameraInfo CameraInfo { get; set; }
        public CameraProperys CameraProperys { get; set; }
        public bool IsUseDigitalCamera { get; set; }
        public LCTCorrection LctCorrection { get; set; }
        public CorrectionFunctionConfig LCTConfig { get; set; }
        public string LctTypeVersion { get; set; }
        public DisplayInfo DisplayScreenInfo { get; set; }
        public BriraRia.Cabinet.TimeData MyTimeData { get; set; }
        public ICabinetScreenAccessor CabinetScreenAccessor { get; set; }
        /// <summary>The database of the small cabinets a big cabinet is made of.</summary>
        public CabinetSqliteHandler CabinetSmall { get; set; }
        /// <summary>The database a single cabinet's result is also written to.</summary>
        public CabinetSqliteHandler CabinetSplit { get; set; }
        public bool IsSupportSplitDB { get; set; }
        public Dictionary<string, FlashTopology> FlashTopologyDic { get; set; }
        public Dictionary<string, List<string>> ModuleIdDic { get; set; }
        public GammaInfo GammaInfo { get; set; }
        public bool IsHasGammaInfo { get; set; }
        public string MrvLCTConfigFilePath { get; set; }
        public Dictionary<string, string> MrvLCTConfigFilePathList { get; set; }
        public string CompanyID { get; set; }
        public string ProjectPath { get; set; }
        /// <summary>Folder the captured images are kept in.</summary>
        public string FileDirectory { get; set; }
        public bool IsTest { get; set; }
        #endregion

        #region what is corrected
        public ConfigInfo ConfigInfo { get; set; }
        public GapInfo GapInfo { get; set; }
        public VisualAngleInfo VisualAngleInfo { get; set; }
        public LedZoneInfo CurrentLedZoneInfo { get; set; }
        public ZoneCorrectInfo ZoneCorrectInfo { get; set; }
        public LedZoneCoefficient LedZoneCoefficient { get; set; }
        public CaptureAnalyseConfig CaptureAnalyseConfig { get; set; }
        public ImageDataInfo ImageDataInfo { get; set; }
        public AnalyseMeasure AnalyseMeasure { get; set; }
        public IDataCheck IDataCheck { get; set; }
        public ClearDifferenceSetting ClearDifferenceSetting { get; set; }
        /// <summary>Edge divisors per colour ("red", "green", "blue") the edge LEDs are taken back by.</summary>
        public Dictionary<string, EdgeCoeValueEx> PublicEdgeReviseDiviser { get; set; }
        public float[] XYZBinRatio { get; set; }
        public float FMeanBluexProp { get; set; }
        public float FMeanBlueyProp { get; set; }
        public bool IsAbsoluteCorrect { get; set; }
        public bool IsHasRectPoint { get; set; }
        public int PreheatWLedLight { get; set; }
        /// <summary>Pre-warm time in seconds.</summary>
        public int ReheatWLedTime { get; set; }
        public int LedMoudleWidth { get; set; }
        public int LedMoubleHeight { get; set; }
        public bool IsMoudleSizeSame { get; set; }
        /// <summary>Luminance and chromaticity (L, x, y) of the LEDs of the last analysis.</summary>
        public List<float[]> ListLxy { get; private set; }
        #endregion

        #region steps
        public void AddCorrectStep(List<StepsType> steps)
        {
            lock (_lock)
            {
                _steps.AddRange(steps);
            }
        }

        public void AddCorrectStep(List<StepsType> steps, StepParamValue[] stepParamValues)
        {
            AddCorrectStep(steps);
        }

        /// <summary>Runs the steps added so far on a worker thread.</summary>
        public void StartProcess()
        {
            lock (_lock)
            {
                if (_worker != null && _worker.IsAlive)
                {
                    return;
                }
                _isCancel = false;
                _isStopDispatch = false;
                _isPause = false;
                _startContext = SynchronizationContext.Current;
                _worker = new Thread(Dispatch) { IsBackground = true, Name = "CorrectProcess" };
                _worker.Start();
            }
        }

        /// <summary>Ends the run: the step under way stops at its next capture, the rest are dropped.</summary>
        public void Cancel()
        {
            _isCancel = true;
            lock (_lock)
            {
                _steps.Clear();
            }
        }

        /// <summary>The step under way ends as it would; no further step is started.</summary>
        public void StopDispatch()
        {
            _isStopDispatch = true;
            lock (_lock)
            {
                _steps.Clear();
            }
        }

        /// <summary>
        /// Goes on with a held run, or drops it. With isReCapture the colours are captured again
        /// before the held steps go on.
        /// </summary>
        public void ReStartProcess(bool isReCapture, bool isCancel, bool isSkip)
        {
            _isPause = false;
            if (isCancel)
            {
                Cancel();
                return;
            }
            if (isReCapture)
            {
                lock (_lock)
                {
                    _steps.Insert(0, StepsType.A_AnalyseRLed2);
                }
            }
            StartProcess();
        }

        public void Dispose()
        {
            Cancel();
            if (_worker != null && _worker.IsAlive && _worker != Thread.CurrentThread)
            {
                _worker.Join(2000);
            }
            _worker = null;
        }

        private void Dispatch()
        {
            int ran = 0;
            while (!_isCancel && !_isStopDispatch)
            {
                StepsType step;
                lock (_lock)
                {
                    if (_steps.Count == 0)
                    {
                        break;
                    }
                    step = _steps[0];
                    _steps.RemoveAt(0);
                }
                bool ok = true;
                List<StepsType> parts = Expand(step);
                for (int i = 0; i < parts.Count; i++)
                {
                    bool isRunEnd;
                    lock (_lock)
                    {
                        isRunEnd = ran > 0 && i == parts.Count - 1 && _steps.Count == 0;
                    }
                    ran++;
                    if (_isCancel || !(ok = RunStep(parts[i], isRunEnd)))
                    {
                        break;
                    }
                }
                if (!ok)
                {
                    lock (_lock)
                    {
                        _steps.Clear();
                    }
                }
            }
        }

        /// <summary>The steps a queued step stands for, in the order they run.</summary>
        private List<StepsType> Expand(StepsType step)
        {
            List<StepsType> parts = new List<StepsType>();
            switch (step)
            {
                case StepsType.A_SendLctParaFile: parts.Add(StepsType.SendParaFile); break;
                case StepsType.A_PreWarm: parts.Add(StepsType.PreWarm); break;
                case StepsType.A_AnalyseRLed: case StepsType.Red: case StepsType.R: case StepsType.RLed: parts.Add(StepsType.Analyse_R_LED); break;
                case StepsType.A_AnalyseGLed: case StepsType.Green: case StepsType.G: case StepsType.GLed: parts.Add(StepsType.Analyse_G_LED); break;
                case StepsType.A_AnalyseBLed: case StepsType.Blue: case StepsType.B: case StepsType.BLed: parts.Add(StepsType.Analyse_B_LED); break;
                case StepsType.A_AnalyseRLed2:
                case StepsType.RGBLed:
                    List<StepsType> colours = CaptureAnalyseConfig != null && CaptureAnalyseConfig.CaptureAnalyseStep != null && CaptureAnalyseConfig.CaptureAnalyseStep.Count > 0
                        ? CaptureAnalyseConfig.CaptureAnalyseStep
                        : new List<StepsType> { StepsType.Red, StepsType.Green, StepsType.Blue };
                    foreach (StepsType colour in colours)
                    {
                        parts.AddRange(Expand(colour));
                    }
                    break;
                case StepsType.A_CreateCoef: parts.Add(StepsType.CreateCoefs); break;
                case StepsType.A_UploadAndCorrect: parts.Add(StepsType.UpLoadCoefs); break;
                case StepsType.A_SaveProductCoefWithoutCorrect: parts.Add(StepsType.SaveCoefsToFactory); break;
                case StepsType.A_SaveCoefToSQL: case StepsType.WriteToDatabase: parts.Add(StepsType.SaveToDataBase); break;
                case StepsType.A_Save: parts.Add(StepsType.SaveToFlash); break;
                case StepsType.A_SaveModuleCoefs: parts.Add(StepsType.SaveToModuleFlash); break;
                case StepsType.A_SaveCabinetInfo: parts.Add(StepsType.SaveCainetNameToFlash); break;
                case StepsType.A_SaveMrvConfig: parts.Add(StepsType.SaveMrvConfig); break;
                case StepsType.A_SaveModuleID: parts.Add(StepsType.WriteLedModuleID); break;
                default: parts.Add(step); break;
            }
            return parts;
        }

        /// <summary>
        /// Runs one step between its start and end events; false when it failed. The last step of a
        /// run of several ends twice when it ends well, as the correction page expects: on one end
        /// it tells the rig the cabinet's result and starts the next cabinet, on the other it clears
        /// that report's marker. The second is handed to the thread that started the run before the
        /// first is told, so both reach the page before the next cabinet's start does.
        /// </summary>
        private bool RunStep(StepsType step, bool isRunEnd)
        {
            OnStartStep(step);
            object sender = this;
            StepsErrType err;
            try
            {
                err = Execute(step, ref sender);
            }
            catch (Exception ex)
            {
                ErrMessageWrite.OutputErrorString("CorrectProcessManage " + step + ": " + ex);
                err = StepsErrType.Canceled;
            }
            if (_isCancel && err == StepsErrType.None && IsCaptureStep(step))
            {
                err = StepsErrType.Canceled;
            }
            CurrentStepEndEventHandler handler = CurrentEndStepEvent;
            if (handler != null)
            {
                CurrentStepEndEventArgs end = new CurrentStepEndEventArgs(step, (uint)err);
                object endSender = sender;
                bool again = isRunEnd && err == StepsErrType.None && !_isCancel;
                if (again && _startContext != null)
                {
                    _startContext.Post(state => handler(endSender, end), null);
                    again = false;
                }
                handler(sender, end);
                if (again)
                {
                    handler(sender, end);
                }
            }
            return err == StepsErrType.None;
        }

        private static bool IsCaptureStep(StepsType step)
        {
            return step == StepsType.Analyse_R_LED || step == StepsType.Analyse_G_LED || step == StepsType.Analyse_B_LED;
        }

        private void OnStartStep(StepsType step)
        {
            CurrentStepStartEventHandler handler = CurrentStartStepEvent;
            if (handler != null)
            {
                handler(this, new CurrentStepStartEventArgs(step));
            }
        }

        protected virtual StepsErrType Execute(StepsType step, ref object sender)
        {
            switch (step)
            {
                case StepsType.Analyse_R_LED: return AnalyseColor(0);
                case StepsType.Analyse_G_LED: return AnalyseColor(1);
                case StepsType.Analyse_B_LED: return AnalyseColor(2);
                case StepsType.CreateCoefs:
                case StepsType.CreateCoefStep:
                    return CreateCoefficients();
                case StepsType.PreWarm: return PreWarm();
                case StepsType.UpLoadCoefs:
                case StepsType.UploadCoefStep:
                case StepsType.CorrectBlockUpLoad:
                    return UploadCoefficients();
                case StepsType.SaveToFlash:
                case StepsType.SaveCoefToFlashStep:
                case StepsType.SaveCoefsToFactory:
                case StepsType.SaveCoefsToFlashHard:
                    return Lct(LctCorrection == null ? -1 : LctCorrection.LCT3_WriteFlash(Zone.PixelBegCol, Zone.PixelBegRow, ZoneEndCol, ZoneEndRow));
                case StepsType.SendParaFile:
                case StepsType.SaveMrvConfig:
                case StepsType.CorrectParaUpLoad:
                    return SendConfigFiles();
                case StepsType.SaveToDataBase:
                case StepsType.SaveCoefToDataBaseStep:
                    return SaveToDatabase(ref sender);
                default:
                    // Steps that only the controller's firmware carries out (module flash, IDs,
                    // decoding) have nothing for the run to do beyond being reported.
                    return LctCorrection == null ? StepsErrType.LctFailed : StepsErrType.None;
            }
        }
        #endregion

        #region zone
        private LedZoneInfo Zone
        {
            get { return CurrentLedZoneInfo ?? new LedZoneInfo(); }
        }

        private int ZoneEndCol
        {
            get { return Zone.PixelBegCol + Zone.PixelColCount - 1; }
        }

        private int ZoneEndRow
        {
            get { return Zone.PixelBegRow + Zone.PixelRowCount - 1; }
        }

        /// <summary>Columns and rows of the zone inside its structure border: the LEDs analysed.</summary>
        private int LedCols
        {
            get { return Zone.PixelColCount - Zone.StructBorder.Left - Zone.StructBorder.Right; }
        }

        private int LedRows
        {
            get { return Zone.PixelRowCount - Zone.StructBorder.Top - Zone.StructBorder.Bottom; }
        }

        private static StepsErrType Lct(long result)
        {
            return result == 0 ? StepsErrType.None : StepsErrType.LctFailed;
        }
        #endregion

        #region capture and analysis
        private static readonly string[] ColorNames = { "red", "green", "blue" };
        /// <summary>The degree and block of the cabinet's luminance curve, as the database tool fits it.</summary>
        private const int CurveDegree = 3;
        private const int CurveBlock = 8;
        private static readonly DisplayColorType[] DisplayColors = { DisplayColorType.Red, DisplayColorType.Green, DisplayColorType.Blue };
        private static readonly LEDColorType[] LedColors = { LEDColorType.Red, LEDColorType.Green, LEDColorType.Blue };

        /// <summary>
        /// Captures colour c in its dot patterns (one LED of every unit of the visual angle lit
        /// at a time; the whole cabinet at once when the visual angle is small), locates the LEDs
        /// in each image and puts their brightness together into one per LED. The scientific
        /// camera captures through its Y filter, then its X and Z filters (the LEDs'
        /// chromaticity); a digital camera's picture gives each LED's red, green and blue
        /// response at once (its chromaticity through the camera's colour fit). The per-LED
        /// files are written, then the colour is measured.
        /// </summary>
        private StepsErrType AnalyseColor(int c)
        {
            int cols = LedCols, rows = LedRows;
            if (cols <= 0 || rows <= 0)
            {
                return StepsErrType.NoLedData;
            }
            if (ICameraController == null || !ICameraController.IsConnect)
            {
                return StepsErrType.CameraNotConnected;
            }
            if (LctCorrection == null)
            {
                return StepsErrType.LctFailed;
            }
            bool bigAngle = VisualAngleInfo != null && VisualAngleInfo.IsBigVisualAngle;
            int unitCol = bigAngle ? Math.Max(1, VisualAngleInfo.PixelCol) : 1;
            int unitRow = bigAngle ? Math.Max(1, VisualAngleInfo.PixelRow) : 1;
            FilterWheelType[] filters = IsUseDigitalCamera
                ? new[] { FilterWheelType.Y }
                : new[] { FilterWheelType.Y, FilterWheelType.X, FilterWheelType.Z };

            double[][] filtered = new double[3][];
            double[] area = new double[cols * rows];
            double[][] planes = IsUseDigitalCamera ? new[] { new double[cols * rows], new double[cols * rows], new double[cols * rows] } : null;
            CaptureParam lastParam = null;
            foreach (FilterWheelType filter in filters)
            {
                double[] leds = new double[cols * rows];
                for (int r = 0; r < unitRow; r++)
                {
                    for (int u = 0; u < unitCol; u++)
                    {
                        if (_isCancel)
                        {
                            return StepsErrType.Canceled;
                        }
                        ScreenViewInfo view = new ScreenViewInfo { CurrentCol = u, CurrentRow = r, UintCol = unitCol, UintRow = unitRow };
                        lastParam = new CaptureParam { ColorType = DisplayColors[c], ScreenViewInfo = view, FilterWheelType = filter };
                        string index = (r * unitCol + u + 1).ToString();
                        OnProcessStep(ProcessStep.Capture, c, view, index, filter);
                        byte[][] image;
                        int width, height;
                        StepsErrType err = ShowAndCapture(lastParam, out image, out width, out height);
                        if (err == StepsErrType.None)
                        {
                            OnProcessStep(ProcessStep.AnalyzingLedImage, c, view, index, filter);
                            err = AnalyseImage(image, width, height, view, cols, rows, leds, filter == FilterWheelType.Y ? area : null, planes);
                        }
                        if (err != StepsErrType.None)
                        {
                            OnSingleColorResult(lastParam, err);
                            return err;
                        }
                    }
                }
                filtered[(int)filter] = leds;
            }
            _ledBrightness[c] = filtered[(int)FilterWheelType.Y];
            _ledArea[c] = area;
            if (!IsUseDigitalCamera)
            {
                switch (c)
                {
                    case 0: ZoneCorrectInfo.IsHasXRed = ZoneCorrectInfo.IsHasZRed = true; break;
                    case 1: ZoneCorrectInfo.IsHasXGreen = ZoneCorrectInfo.IsHasZGreen = true; break;
                    default: ZoneCorrectInfo.IsHasXBlue = ZoneCorrectInfo.IsHasZBlue = true; break;
                }
            }
            OnProcessStep(ProcessStep.AnalyzingLedImage, c, new ScreenViewInfo { UintCol = unitCol, UintRow = unitRow }, "OK", FilterWheelType.Y);
            WriteLedFiles(c, filtered, planes, area);

            double[] xImage = filtered[(int)FilterWheelType.X], zImage = filtered[(int)FilterWheelType.Z];
            if (IsUseDigitalCamera)
            {
                FitXZ(c, planes, out xImage, out zImage);
            }
            StepsErrType result = MeasureColor(c, xImage, zImage, area);
            OnSingleColorResult(lastParam, result);
            return result;
        }

        /// <summary>
        /// A digital camera's X and Z per LED: its red, green and blue response to colour c
        /// through the camera's colour fit, as the database tool takes them.
        /// </summary>
        private static void FitXZ(int c, double[][] planes, out double[] x, out double[] z)
        {
            Nova.Correct.PolynomialChroma.PolynomialChroma chroma = new Nova.Correct.PolynomialChroma.PolynomialChroma();
            x = new double[planes[0].Length];
            z = new double[planes[0].Length];
            for (int i = 0; i < x.Length; i++)
            {
                float[] rgb = { (float)planes[0][i], (float)planes[1][i], (float)planes[2][i] }, xyz = null;
                if (c == 0) chroma.FitRed2XYZ(rgb, ref xyz); else if (c == 1) chroma.FitGreen2XYZ(rgb, ref xyz); else chroma.FitBlue2XYZ(rgb, ref xyz);
                x[i] = xyz[0];
                z[i] = xyz[2];
            }
        }

        /// <summary>
        /// Writes the per-LED files the database tool computes the coefficients again from, into
        /// the folders the screen sets (FilePathCommon, else the project's Lum and Area): a
        /// digital camera's file of colour c holds its red, green and blue response to c lit; the
        /// scientific camera's red, green and blue files hold the X, Y and Z filter's response to
        /// each colour lit (c's entry is filled here). The area file holds each LED's light area.
        /// </summary>
        private void WriteLedFiles(int c, double[][] filtered, double[][] planes, double[] area)
        {
            if (string.IsNullOrEmpty(FilePathCommon.MergeRGBPath) && string.IsNullOrEmpty(ProjectPath))
            {
                return;
            }
            FileDbOperation files = new FileDbOperation(ProjectPath ?? "");
            string cabinet = Zone.AreaID;
            if (_filterFilesCabinet != cabinet)
            {
                _filterFiles = new[] { new double[3][], new double[3][], new double[3][] };
                _filterFilesCabinet = cabinet;
            }
            if (IsUseDigitalCamera)
            {
                files.WriteRgb(LedColors[c], cabinet, planes[0], planes[1], planes[2]);
            }
            else
            {
                FilterWheelType[] xyz = { FilterWheelType.X, FilterWheelType.Y, FilterWheelType.Z };
                for (int f = 0; f < 3; f++)
                {
                    _filterFiles[f][c] = filtered[(int)xyz[f]];
                    files.WriteRgb(LedColors[f], cabinet, _filterFiles[f][0], _filterFiles[f][1], _filterFiles[f][2]);
                }
            }
            files.WriteArea(LedColors[c], cabinet, area);
        }

        /// <summary>
        /// Shows a dot pattern of the colour on the zone (inside its structure border) and takes
        /// the picture with the colour's camera settings; the image's planes come back.
        /// </summary>
        private StepsErrType ShowAndCapture(CaptureParam param, out byte[][] image, out int width, out int height)
        {
            image = null;
            width = height = 0;
            ScreenViewInfo view = param.ScreenViewInfo;
            int begCol = Zone.PixelBegCol + Zone.StructBorder.Left;
            int begRow = Zone.PixelBegRow + Zone.StructBorder.Top;
            int endCol = ZoneEndCol - Zone.StructBorder.Right;
            int endRow = ZoneEndRow - Zone.StructBorder.Bottom;
            long result;
            if (view.UintCol > 1 || view.UintRow > 1)
            {
                DisplayInfo unit = new DisplayInfo { CurrentCol = view.CurrentCol, CurrentRow = view.CurrentRow, UintCol = view.UintCol, UintRow = view.UintRow };
                result = LctCorrection.LCT3_SetDisplaySection(begCol, begRow, endCol, endRow, 100, (long)param.ColorType, unit);
            }
            else
            {
                result = LctCorrection.LCT3_SetDisplaySection(begCol, begRow, endCol, endRow, 100, (long)param.ColorType, 0);
            }
            if (result != 0 || LctCorrection.LCT3_EnableCorrection(false) != 0)
            {
                return StepsErrType.LctFailed;
            }
            string folder = string.IsNullOrEmpty(FileDirectory) ? Path.GetTempPath() : FileDirectory;
            Directory.CreateDirectory(folder);
            string imagePath = Path.Combine(folder, string.Format("{0}_{1}_{2}_{3}.bmp", param.ColorType, param.FilterWheelType, view.CurrentRow, view.CurrentCol));
            return Capture((int)param.ColorType, param.FilterWheelType, imagePath, out image, out width, out height);
        }

        /// <summary>
        /// Takes the picture of colour index c (1 red, 2 green, 3 blue) with the colour's camera
        /// settings, after the capture delay; the scientific camera first turns its filter wheel
        /// to the filter (X, Y or Z at positions 0, 1, 2) and takes the filter's exposure. A
        /// digital camera writes into its own folder: its picture is copied.
        /// </summary>
        private StepsErrType Capture(int colorIndex, FilterWheelType filter, string imagePath, out byte[][] image, out int width, out int height)
        {
            RGBCameraPro settings = CameraProperys as RGBCameraPro;
            CameraProperty property = settings == null ? null : colorIndex == 1 ? settings.RLed : colorIndex == 2 ? settings.GLed : settings.BLed;
            if (!IsUseDigitalCamera)
            {
                ICameraController.SetFilterWheelPosition((int)filter);
            }
            if (property != null)
            {
                string tv = filter == FilterWheelType.X && !string.IsNullOrEmpty(property.XTv) ? property.XTv
                    : filter == FilterWheelType.Z && !string.IsNullOrEmpty(property.ZTv) ? property.ZTv : property.Tv;
                if (!string.IsNullOrEmpty(property.Av)) ICameraController.SetCameraAv(property.Av);
                if (!string.IsNullOrEmpty(tv)) ICameraController.SetCameraTv(tv);
            }
            if (CalibrationCaptureRef != null && CalibrationCaptureRef.DelayTime > 0)
            {
                Thread.Sleep(CalibrationCaptureRef.DelayTime);
            }
            image = CameraImageProcessor.CaptureAndRead(ICameraController, IsUseDigitalCamera ? "" : imagePath, imagePath, out width, out height);
            return image != null ? StepsErrType.None : _isCancel ? StepsErrType.Canceled : StepsErrType.CaptureFailed;
        }

        /// <summary>
        /// Locates the pattern's LEDs in an image and puts their brightness into leds, their
        /// light area into area and their red, green and blue response into planes (when given).
        /// </summary>
        private StepsErrType AnalyseImage(byte[][] rgb, int width, int height, ScreenViewInfo view, int cols, int rows, double[] leds, double[] area, double[][] planes)
        {
            byte[] gray = LedImageAnalyser.ToGray(rgb);
            LocationPointRectHandler handler = LocationPointRectEvent;
            if (handler != null)
            {
                handler(this, new LocationPointRectEventArgs());
            }
            int patternCols = LedImageAnalyser.PatternCount(cols, view.UintCol, view.CurrentCol);
            int patternRows = LedImageAnalyser.PatternCount(rows, view.UintRow, view.CurrentRow);
            Rectangle ledRect;
            LocateDirection direction = ConfigInfo == null ? LocateDirection.ULToBR : ConfigInfo.Direction;
            double[] foundArea;
            int[] ledOfPixel;
            double[] found = LedImageAnalyser.LocateLeds(gray, width, height, patternCols, patternRows, direction, out ledRect, out foundArea, out ledOfPixel);
            if (ImageDataInfo != null)
            {
                ImageDataInfo.GrayDataBuffer = gray;
                ImageDataInfo.CutRect = ledRect;
            }
            if (found == null)
            {
                return StepsErrType.LocateFailed;
            }
            LedImageAnalyser.MergePattern(leds, cols, rows, view, found);
            if (area != null)
            {
                LedImageAnalyser.MergePattern(area, cols, rows, view, foundArea);
            }
            for (int p = 0; planes != null && p < 3; p++)
            {
                LedImageAnalyser.MergePattern(planes[p], cols, rows, view, LedImageAnalyser.SumPerLed(rgb[p], ledOfPixel, found.Length));
            }
            return StepsErrType.None;
        }

        /// <summary>
        /// Turns colour c's LED brightness into luminance per LED, and with the X and Z filter
        /// images into chromaticity per LED, using the cabinet's measured colour
        /// (ZoneCorrectInfo's standard values); finds its dead LEDs, fits the luminance curve
        /// over the cabinet (each LED weighted by its light area) and checks the data.
        /// </summary>
        private StepsErrType MeasureColor(int c, double[] xBrightness, double[] zBrightness, double[] area)
        {
            int cols = LedCols, rows = LedRows;
            CIEValue stan = Stan(c);
            double measuredLum = stan.y <= 0 ? 0 : stan.XYZ * stan.y;
            double litMean = CoefficientCreator.LitMean(_ledBrightness[c]);
            if (!(measuredLum > 0))
            {
                measuredLum = litMean;
            }
            else if (ConfigInfo != null && ConfigInfo.GunMeaMode == GunMeasureMode.Cabinet && ConfigInfo.GunCirPos.Radius > 0)
            {
                // The colorimeter measured the LEDs in its circle on this cabinet: they are the ones
                // that show the measured luminance.
                GunCirclePosition circle = ConfigInfo.GunCirPos;
                measuredLum *= litMean / CoefficientCreator.CircleMean(_ledBrightness[c], cols, circle.Xoff, circle.Yoff, circle.Radius);
            }
            double[] lum = CoefficientCreator.ToLuminance(_ledBrightness[c], measuredLum);
            if (IDataCheck != null && !IDataCheck.CheckData(ColorNames[c], lum, cols, rows))
            {
                return StepsErrType.NoLedData;
            }

            double deadRatio = ConfigInfo != null && ConfigInfo.LedImageInfo != null ? ConfigInfo.LedImageInfo.DeadLedRatio : 0;
            List<Point> deadList = new List<Point>();
            foreach (int i in CoefficientCreator.FindDeadLeds(lum, deadRatio))
            {
                deadList.Add(new Point(i % cols, i / cols));
            }

            double mean = CoefficientCreator.LitMean(lum);
            double[] relative = new double[lum.Length];
            for (int i = 0; i < lum.Length; i++)
            {
                relative[i] = mean > 0 ? lum[i] / mean : 0;
            }
            double[] edge = CoefficientCreator.EdgeRatios(lum, cols, rows);
            EdgeCoeValueEx edgeValue = new EdgeCoeValueEx();
            edgeValue.CoeTop = edge[0];
            edgeValue.CoeBottom = edge[1];
            edgeValue.CoeLeft = edge[2];
            edgeValue.CoeRight = edge[3];
            ZoneCorrectInfo.ResultEdgeCoefDic[ColorNames[c]] = edgeValue;
            ZoneCorrectInfo.CabinetAvgLum[ColorNames[c]] = mean;
            int colInMod = Math.Max(1, Zone.PixelColInMod), rowInMod = Math.Max(1, Zone.PixelRowInMod);
            double[] modAvg = new AnalyseMeasure(0, 0, 0, 0).ComputeCabinetModAvgLum(cols, rows, lum, colInMod, rowInMod);
            uint[] modLum = new uint[modAvg.Length];
            for (int i = 0; i < modAvg.Length; i++)
            {
                modLum[i] = (uint)Math.Round(modAvg[i]);
            }
            ZoneCorrectInfo.CabinetModAvgLum[ColorNames[c]] = modLum;

            _ledCx[c] = _ledCy[c] = null;
            if (xBrightness != null && zBrightness != null && stan.y > 0)
            {
                ToChromaticity(lum, xBrightness, zBrightness, stan, out _ledCx[c], out _ledCy[c]);
            }

            double[] curve = new LuminanceProcessor(mean, lum, rows, cols, CurveDegree, Array.ConvertAll(area, v => (float)v), true, CurveBlock).CurveCoef;

            switch (c)
            {
                case 0: ZoneCorrectInfo.RedCurveCoef = curve; ZoneCorrectInfo.RgLum = lum; ZoneCorrectInfo.OldRedOrgLum = relative; ZoneCorrectInfo.RdeadLedList = deadList; ZoneCorrectInfo.IsHasRed = true; break;
                case 1: ZoneCorrectInfo.GreenCurveCoef = curve; ZoneCorrectInfo.GLum = lum; ZoneCorrectInfo.OldGreenOrgLum = relative; ZoneCorrectInfo.GdeadLedList = deadList; ZoneCorrectInfo.IsHasGreen = true; break;
                default: ZoneCorrectInfo.BlueCurveCoef = curve; ZoneCorrectInfo.BgLum = lum; ZoneCorrectInfo.OldBlueOrgLum = relative; ZoneCorrectInfo.BdeadLedList = deadList; ZoneCorrectInfo.IsHasBlue = true; break;
            }
            return StepsErrType.None;
        }

        /// <summary>
        /// Each LED's chromaticity from its Y luminance and its X and Z filter brightness: each
        /// filter's brightness is scaled so that the cabinet's mean is the measured colour's X
        /// (Z); an LED without light takes the measured chromaticity.
        /// </summary>
        private static void ToChromaticity(double[] lum, double[] xBrightness, double[] zBrightness, CIEValue stan, out double[] cx, out double[] cy)
        {
            double measuredY = stan.XYZ * stan.y;
            double[] x = CoefficientCreator.ToLuminance(xBrightness, stan.XYZ * stan.x);
            double[] z = CoefficientCreator.ToLuminance(zBrightness, stan.XYZ * (1 - stan.x - stan.y));
            cx = new double[lum.Length];
            cy = new double[lum.Length];
            for (int i = 0; i < lum.Length; i++)
            {
                double sum = x[i] + lum[i] + z[i];
                bool lit = lum[i] > 0 && measuredY > 0 && sum > 0;
                cx[i] = lit ? x[i] / sum : stan.x;
                cy[i] = lit ? lum[i] / sum : stan.y;
            }
        }

        private CIEValue Stan(int c)
        {
            return c == 0 ? ZoneCorrectInfo.RLedCIEStan : c == 1 ? ZoneCorrectInfo.GLedCIEStan : ZoneCorrectInfo.BLedCIEStan;
        }

        private CIEValue Aim(int c)
        {
            return c == 0 ? ZoneCorrectInfo.RLedCIEAim : c == 1 ? ZoneCorrectInfo.GLedCIEAim : ZoneCorrectInfo.BLedCIEAim;
        }

        /// <summary>A colour as the database keeps it: luminance (Y) and chromaticity.</summary>
        private static CIE_XYZ ToCie(CIEValue value)
        {
            return new CIE_XYZ(value.XYZ * value.y, value.x, value.y);
        }

        private void OnProcessStep(ProcessStep step, int c, ScreenViewInfo view, string index, FilterWheelType filter)
        {
            ProcessStepInfoHandler handler = ProcessStepInfoEvent;
            if (handler != null)
            {
                handler(this, new ProcessStepInfoEventArgs
                {
                    ProcessStep = step,
                    ProcessState = ProcessState.Start,
                    LedColorType = LedColors[c],
                    ScreenViewInfo = view,
                    FilterWheelType = filter,
                    CurrentIndex = index
                });
            }
        }

        private void OnSingleColorResult(CaptureParam param, StepsErrType err)
        {
            SingleColorResultHandler handler = SingleColorResultEvent;
            if (handler != null && param != null)
            {
                handler(this, new SingleColorResultEventArgs(param, (uint)err));
            }
        }
        #endregion

        #region coefficients
        /// <summary>
        /// Makes the zone's coefficients from the three colours' per-LED luminance and
        /// chromaticity (the cabinet's measured one where the LEDs' own wasn't captured): the
        /// edge LEDs are taken back by the edge divisors, the seams keep their level unless the
        /// gap correction is on, and each pixel is brought to the target colours
        /// (ZoneCorrectInfo's aim values) as the correct mode says.
        /// </summary>
        private StepsErrType CreateCoefficients()
        {
            SetTargetEventHandler setTarget = SetTargetEvent;
            if (setTarget != null)
            {
                setTarget();
            }
            int cols = LedCols, rows = LedRows;
            double[][] lum = { Copy(ZoneCorrectInfo.RgLum), Copy(ZoneCorrectInfo.GLum), Copy(ZoneCorrectInfo.BgLum) };
            for (int c = 0; c < 3; c++)
            {
                if (lum[c] == null || lum[c].Length != cols * rows)
                {
                    return StepsErrType.NoLedData;
                }
                EdgeCoeValueEx divisor;
                if (PublicEdgeReviseDiviser != null && PublicEdgeReviseDiviser.TryGetValue(ColorNames[c], out divisor) && divisor != null)
                {
                    CoefficientCreator.ApplyEdgeDivisor(lum[c], cols, rows, divisor.CoeTop, divisor.CoeBottom, divisor.CoeLeft, divisor.CoeRight);
                }
                if (GapInfo == null || !GapInfo.IsEnableGap)
                {
                    CoefficientCreator.KeepSeamLevel(lum[c], cols, rows, Zone.PixelColInMod, Zone.PixelRowInMod);
                }
            }

            double[][] cx = { _ledCx[0], _ledCx[1], _ledCx[2] }, cy = { _ledCy[0], _ledCy[1], _ledCy[2] };
            double[] stanX = new double[3], stanY = new double[3], aimX = new double[3], aimY = new double[3], aimLum = new double[3];
            HashSet<int> dead = new HashSet<int>();
            List<Point>[] deadLists = { ZoneCorrectInfo.RdeadLedList, ZoneCorrectInfo.GdeadLedList, ZoneCorrectInfo.BdeadLedList };
            for (int c = 0; c < 3; c++)
            {
                CIEValue stan = Stan(c), aim = Aim(c);
                stanX[c] = stan.x;
                stanY[c] = stan.y;
                aimX[c] = aim.x;
                aimY[c] = aim.y;
                aimLum[c] = aim.XYZ * aim.y;
                if (deadLists[c] != null)
                {
                    foreach (Point p in deadLists[c]) dead.Add(p.Y * cols + p.X);
                }
            }
            bool chroma = ZoneCorrectInfo.CorrectModeType != Nova.Database.CorrectModeType.Lum && ZoneCorrectInfo.CorrectModeType != Nova.Database.CorrectModeType.RGBLumMode
                && stanY[0] > 0 && stanY[1] > 0 && stanY[2] > 0;
            ushort[] ledCoefs = CoefficientCreator.Create(cols, rows, lum, cx, cy, stanX, stanY, aimX, aimY, aimLum, chroma, dead);
            if (chroma && cx[2] != null)
            {
                NarrowBlue(cols, rows, lum, cx, cy, stanX, stanY, aimX, aimY, aimLum, dead, ledCoefs);
            }
            if (ClearDifferenceSetting != null && ClearDifferenceSetting.IsUseDifferenceCoef)
            {
                ClearDifferenceSetting.Apply(ledCoefs);
            }

            // The zone's coefficients: the LEDs under the structure border keep the identity.
            ushort[] coefs = new ushort[Zone.PixelColCount * Zone.PixelRowCount * 9];
            for (int i = 0; i < Zone.PixelColCount * Zone.PixelRowCount; i++)
            {
                coefs[i * 9] = coefs[i * 9 + 4] = coefs[i * 9 + 8] = CoefficientCreator.One;
            }
            for (int row = 0; row < rows; row++)
            {
                int zoneRow = row + Zone.StructBorder.Top;
                Array.Copy(ledCoefs, row * cols * 9, coefs, (zoneRow * Zone.PixelColCount + Zone.StructBorder.Left) * 9, cols * 9);
            }
            LedZoneCoefficient = new LedZoneCoefficient { LedZone = Zone.Clone(), Coefficient = coefs };
            FillListLxy(cols, rows, cx, cy, stanX, stanY);
            return StepsErrType.None;
        }

        /// <summary>
        /// The blue target as the database tool makes it: the LEDs' blue chromaticity is taken
        /// nearer to the project's mean blue (the first cabinet's, kept in FMeanBluexProp and
        /// FMeanBlueyProp) by the blue ratio (the camera sees blue with more noise than there
        /// is), and the coefficients of the blue target are made with it.
        /// </summary>
        private void NarrowBlue(int cols, int rows, double[][] lum, double[][] cx, double[][] cy, double[] stanX, double[] stanY,
            double[] aimX, double[] aimY, double[] aimLum, HashSet<int> dead, ushort[] ledCoefs)
        {
            if (FMeanBluexProp == 0 || FMeanBlueyProp == 0)
            {
                FMeanBluexProp = (float)CoefficientCreator.LitMean(cx[2]);
                FMeanBlueyProp = (float)CoefficientCreator.LitMean(cy[2]);
            }
            double ratioX = ZoneCorrectInfo.BlueIsXyChange ? 1 - ZoneCorrectInfo.BlueXyCxRatio : CreatCoefManager.DefaultBlueRatio;
            double ratioY = ZoneCorrectInfo.BlueIsXyChange ? 1 - ZoneCorrectInfo.BlueXyCyRatio : CreatCoefManager.DefaultBlueRatio;
            double[] blueX = new double[cx[2].Length], blueY = new double[cy[2].Length];
            for (int i = 0; i < blueX.Length; i++)
            {
                blueX[i] = FMeanBluexProp + (cx[2][i] - FMeanBluexProp) * ratioX;
                blueY[i] = FMeanBlueyProp + (cy[2][i] - FMeanBlueyProp) * ratioY;
            }
            ushort[] blueTarget = CoefficientCreator.Create(cols, rows, lum, new[] { cx[0], cx[1], blueX }, new[] { cy[0], cy[1], blueY },
                stanX, stanY, aimX, aimY, aimLum, true, dead);
            for (int i = 0; i < cols * rows; i++)
            {
                for (int led = 0; led < 3; led++)
                {
                    ledCoefs[i * 9 + led * 3 + 2] = blueTarget[i * 9 + led * 3 + 2];
                }
            }
        }

        private static double[] Copy(double[] values)
        {
            return values == null ? null : (double[])values.Clone();
        }

        /// <summary>The LEDs' luminance and chromaticity per colour for the chromaticity chart.</summary>
        private void FillListLxy(int cols, int rows, double[][] cx, double[][] cy, double[] stanX, double[] stanY)
        {
            double[][] lum = { ZoneCorrectInfo.RgLum, ZoneCorrectInfo.GLum, ZoneCorrectInfo.BgLum };
            List<float[]>[] lists = { new List<float[]>(), new List<float[]>(), new List<float[]>() };
            for (int c = 0; c < 3; c++)
            {
                for (int i = 0; i < cols * rows; i++)
                {
                    lists[c].Add(new float[] { (float)lum[c][i], (float)(cx[c] != null ? cx[c][i] : stanX[c]), (float)(cy[c] != null ? cy[c][i] : stanY[c]) });
                }
            }
            ListLxy = lists[0].Count == 0 ? new List<float[]>() : BriraRia.Cabinet.ChromaDistributionFiltrate.FactoryChroma(lists[0], lists[1], lists[2]);
        }
        #endregion

        #region screen and database
        private StepsErrType PreWarm()
        {
            if (LctCorrection == null)
            {
                return StepsErrType.LctFailed;
            }
            StepsErrType err = Lct(LctCorrection.LCT3_SetDisplaySection(Zone.PixelBegCol, Zone.PixelBegRow, ZoneEndCol, ZoneEndRow, PreheatWLedLight, (long)DisplayColorType.White, 0));
            DateTime end = DateTime.Now.AddSeconds(ReheatWLedTime);
            while (err == StepsErrType.None && DateTime.Now < end && !_isCancel && !_isStopDispatch)
            {
                Thread.Sleep(200);
            }
            return _isCancel ? StepsErrType.Canceled : err;
        }

        private StepsErrType UploadCoefficients()
        {
            if (LedZoneCoefficient == null || LedZoneCoefficient.Coefficient == null)
            {
                return StepsErrType.NoCoefficient;
            }
            if (LctCorrection == null)
            {
                return StepsErrType.LctFailed;
            }
            LedZoneInfo zone = LedZoneCoefficient.LedZone ?? Zone;
            LctCorrection.LCT3_SetUploadCoefsMode(ConfigInfo != null && ConfigInfo.IsUploadCoefSteady ? 1 : 0);
            StepsErrType err = Lct(LctCorrection.LCT3_WriteCoefficients(zone.PixelBegCol, zone.PixelBegRow,
                zone.PixelBegCol + zone.PixelColCount - 1, zone.PixelBegRow + zone.PixelRowCount - 1, LedZoneCoefficient.Coefficient));
            return err == StepsErrType.None ? Lct(LctCorrection.LCT3_EnableCorrection(true)) : err;
        }

        private StepsErrType SendConfigFiles()
        {
            if (LctCorrection == null)
            {
                return StepsErrType.LctFailed;
            }
            if (MrvLCTConfigFilePathList != null && MrvLCTConfigFilePathList.Count > 0)
            {
                foreach (KeyValuePair<string, string> file in MrvLCTConfigFilePathList)
                {
                    if (LctCorrection.LCT3_SendFile(1, 1, file.Key, file.Value) != 0)
                    {
                        return StepsErrType.LctFailed;
                    }
                }
                return StepsErrType.None;
            }
            return string.IsNullOrEmpty(MrvLCTConfigFilePath) ? StepsErrType.None : Lct(LctCorrection.LCT3_SendFile(1, 1, "", MrvLCTConfigFilePath));
        }

        /// <summary>
        /// Writes the cabinet's coefficients, mean luminance, each LED's measured luminance and
        /// light area, the luminance curves, the measured and target colours, module luminance and
        /// edge ratios to the project's database (and to the single-cabinet database when it is kept); the end event carries
        /// the database's write result as its sender.
        /// </summary>
        private StepsErrType SaveToDatabase(ref object sender)
        {
            if (CabinetScreenAccessor == null)
            {
                return StepsErrType.DatabaseFailed;
            }
            if (LedZoneCoefficient == null || LedZoneCoefficient.Coefficient == null)
            {
                return StepsErrType.NoCoefficient;
            }
            LedZoneInfo zone = LedZoneCoefficient.LedZone ?? Zone;
            CabinetDBWriteCompletedEventArgs completed = null;
            AutoResetEvent written = new AutoResetEvent(false);
            CabinetDBWriteCompletedEventHandler onWritten = delegate(object s, CabinetDBWriteCompletedEventArgs e)
            {
                completed = e;
                written.Set();
            };
            CabinetScreenAccessor.WriteCoefsCompletedEvent += onWritten;
            CabinetDBOperateResType res;
            try
            {
                res = CabinetScreenAccessor.WriteCabCoefficients(zone.AreaID, 0, 0, zone.PixelColCount - 1, zone.PixelRowCount - 1, LedZoneCoefficient.Coefficient);
                if (res == CabinetDBOperateResType.Success)
                {
                    written.WaitOne(30000);
                }
            }
            finally
            {
                CabinetScreenAccessor.WriteCoefsCompletedEvent -= onWritten;
            }
            if (res != CabinetDBOperateResType.Success)
            {
                return StepsErrType.DatabaseFailed;
            }
            CabinetScreenAccessor.WriteCabinetAvgLum(zone.AreaID, ZoneCorrectInfo.CabinetAvgLum, "0");
            if (ZoneCorrectInfo.RgLum != null && ZoneCorrectInfo.GLum != null && ZoneCorrectInfo.BgLum != null)
            {
                CIE_XYZ[] measures = new CIE_XYZ[LedCols * LedRows * 3];
                for (int i = 0; i < LedCols * LedRows; i++)
                {
                    measures[i * 3].Lum = ZoneCorrectInfo.RgLum[i];
                    measures[i * 3 + 1].Lum = ZoneCorrectInfo.GLum[i];
                    measures[i * 3 + 2].Lum = ZoneCorrectInfo.BgLum[i];
                }
                CabinetScreenAccessor.WriteCabMeasures(zone.AreaID, Zone.StructBorder.Left, Zone.StructBorder.Top, Zone.StructBorder.Left + LedCols - 1, Zone.StructBorder.Top + LedRows - 1, measures);
            }
            if (_ledArea[0] != null && _ledArea[1] != null && _ledArea[2] != null)
            {
                CabinetScreenAccessor.WriteCabinetAreaInfo(zone.AreaID, new CabinetAreaInfo { CabinetName = zone.AreaID, CabinetRedArea = _ledArea[0], CabinetGreenArea = _ledArea[1], CabinetBlueArea = _ledArea[2] });
                CabinetScreenAccessor.WriteCabinetCurveCoef(zone.AreaID, new CabinetCurveInfo { RedCurve = ZoneCorrectInfo.RedCurveCoef, GreenCurve = ZoneCorrectInfo.GreenCurveCoef, BlueCurve = ZoneCorrectInfo.BlueCurveCoef });
            }
            CabinetScreenAccessor.WriteCabMeasValues(zone.AreaID, ToCie(Stan(0)), ToCie(Stan(1)), ToCie(Stan(2)), ZoneCorrectInfo.CorrectModeType);
            CabinetScreenAccessor.WriteCabTargets(zone.AreaID, ToCie(Aim(0)), ToCie(Aim(1)), ToCie(Aim(2)), ToCie(ZoneCorrectInfo.WLedCIEAim), ZoneCorrectInfo.CorrectModeType);
            for (int c = 0; c < 3; c++)
            {
                uint[] modLum;
                if (ZoneCorrectInfo.CabinetModAvgLum.TryGetValue(ColorNames[c], out modLum))
                {
                    CabinetScreenAccessor.WriteCabModLum(zone.AreaID, (LedColorType)c, Math.Max(1, LedCols / Math.Max(1, Zone.PixelColInMod)), Math.Max(1, LedRows / Math.Max(1, Zone.PixelRowInMod)), modLum);
                }
            }
            EdgeCoeValueEx red, green, blue;
            if (ZoneCorrectInfo.ResultEdgeCoefDic.TryGetValue("red", out red) && ZoneCorrectInfo.ResultEdgeCoefDic.TryGetValue("green", out green)
                && ZoneCorrectInfo.ResultEdgeCoefDic.TryGetValue("blue", out blue))
            {
                CabinetScreenAccessor.WriteCabinetCorrectEdge(zone.AreaID, false,
                    new EdgeCoeValue(red.CoeTop, red.CoeBottom, red.CoeLeft, red.CoeRight),
                    new EdgeCoeValue(green.CoeTop, green.CoeBottom, green.CoeLeft, green.CoeRight),
                    new EdgeCoeValue(blue.CoeTop, blue.CoeBottom, blue.CoeLeft, blue.CoeRight));
            }
            if (IsSupportSplitDB && CabinetSplit != null)
            {
                CabinetSplit.WriteCabCoefficients(zone.AreaID, 0, 0, zone.PixelColCount - 1, zone.PixelRowCount - 1, LedZoneCoefficient.Coefficient);
            }
            if (completed != null)
            {
                sender = completed;
            }
            return StepsErrType.None;
        }
        #endregion
    }
}
