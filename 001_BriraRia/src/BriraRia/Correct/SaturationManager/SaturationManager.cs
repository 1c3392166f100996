/*
 * Measures camera saturation for each queued colour step on one background thread.
 * AddSaturationStepStart appends steps to a queue guarded by _lock and starts a worker if none is
 * alive. Dispatch peeks the head, runs it, removes it only afterwards, clears the whole queue on
 * any error, and raises CurrentEndStepEvent. Run lights the LED zone in the step's colour, then
 * captures repeatedly, moving one entry through TvMode from its middle until the brightest level
 * lands within 70..90 %. Each capture also counts spots, locates the LED rectangle and judges a
 * hint. The result goes into TotalRGBCameraPro and SaturationEvent, and all events are raised on
 * the worker thread.
 */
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
using Nova.Correct.Saturability;
using Nova.Correct.SingleColorHandle;

namespace BriraRia.Correct.SaturationManager
{
    /// <summary>
    /// The camera's saturation run: for each colour (StepsType.RedSaturation, GreenSaturation,
    /// BlueSaturation) the screen shows the colour, the camera captures it with the exposures of
    /// TvMode in turn until the brightest LED comes out between 70 % and 90 % of the camera's
    /// range, and the settings found, the LEDs' imaged size and a hint for the camera's set-up
    /// are reported.
    /// </summary>
    public class SaturationManager : IDisposable
    {
        /// <summary>
        /// Inclusive bounds in percent of the camera's range.
        /// </summary>
        private const double MinSaturation = 70;
        private const double MaxSaturation = 90;
        /// <summary>
        /// Queue of pending steps. Its head stays in place while it runs, so getStepCount includes
        /// the running step.
        /// </summary>
        private readonly List<StepsType> _steps = new List<StepsType>();
        private readonly object _lock = new object();
        private Thread _worker;
        /// <summary>
        /// Read by the worker without the lock. _isCancel is also checked between tries inside Run,
        /// while _isStopDispatch is only checked between steps.
        /// </summary>
        private volatile bool _isCancel;
        private volatile bool _isStopDispatch;

        public SaturationManager()
        {
            // By default there is one try, which is also what Run uses whenever BIsAuto is off.
            SatuationConfig = new SatuationConfig { AutoTimes = 1 };
            TotalRGBCameraPro = new RGBCameraPro();
            // Empty rather than null, so Run's Length checks work before the modes are set.
            TvMode = new string[0];
            AvMode = new string[0];
            IsoMode = new string[0];
            LumMode = new string[0];
        }

        public event CurrentStepStartEventHandler CurrentStartStepEvent;
        public event CurrentStepEndEventHandler CurrentEndStepEvent;
        public event SaturationHandler SaturationEvent;
        public event AreaLocateParamHandler AreaLocateParamEvent;
        public event SetDisplayNotOnLineHandler SetDisplayNotOnLineEvent;

        public ICameraController ICameraController { get; set; }
        public global::CameraCtrl.ICameraInfo CameraInfo { get; set; }
        public CameraProperys CameraProperys { get; set; }
        public LCTCorrection LctCorrection { get; set; }
        public LedZoneInfo CurrentLedZoneInfo { get; set; }
        public VisualAngleInfo VisualAngleInfo { get; set; }
        public SatuationConfig SatuationConfig { get; set; }
        public string[] TvMode { get; set; }
        public string[] AvMode { get; set; }
        public string[] IsoMode { get; set; }
        public string[] LumMode { get; set; }
        public bool IsConnOffLine { get; set; }
        public bool IsTest { get; set; }

        /// <summary>The grey image and LED rectangle of the last capture.</summary>
        public ImageDataInfo ImageDataInfo { get; private set; }
        /// <summary>The corners of the LEDs' rectangle in the last capture.</summary>
        public Point[] TargetPoint { get; private set; }
        /// <summary>The settings found per colour.</summary>
        public RGBCameraPro TotalRGBCameraPro { get; private set; }
        public SaturabilityAndImagingArea.HintType HintType { get; private set; }

        public int getStepCount()
        {
            lock (_lock)
            {
                return _steps.Count;
            }
        }

        public void ClearAllSteps()
        {
            lock (_lock)
            {
                _steps.Clear();
            }
        }

        /// <summary>Adds the colours' steps and starts them on a worker thread.</summary>
        public void AddSaturationStepStart(List<StepsType> steps)
        {
            // Steps added while a worker is alive join its queue, so at most one worker runs at a
            // time.
            lock (_lock)
            {
                _steps.AddRange(steps);
                if (_worker != null && _worker.IsAlive)
                {
                    return;
                }
                // The flags are reset only here, so an earlier Cancel or StopDispatch does not
                // block a fresh run.
                _isCancel = false;
                _isStopDispatch = false;
                _worker = new Thread(Dispatch) { IsBackground = true, Name = "Saturation" };
                _worker.Start();
            }
        }

        /// <summary>
        /// The running step leaves its try loop at the next check and ends as Canceled. A capture
        /// already under way still finishes.
        /// </summary>
        public void Cancel()
        {
            _isCancel = true;
            ClearAllSteps();
        }

        /// <summary>
        /// The running step completes normally, and nothing after it runs.
        /// </summary>
        public void StopDispatch()
        {
            _isStopDispatch = true;
            ClearAllSteps();
        }

        public void Dispose()
        {
            Cancel();
            // Waits at most 2 s. It skips the join when called on the worker itself, such as from
            // an event handler, because a thread joining itself would block forever.
            if (_worker != null && _worker.IsAlive && _worker != Thread.CurrentThread)
            {
                _worker.Join(2000);
            }
        }

        private void Dispatch()
        {
            while (!_isCancel && !_isStopDispatch)
            {
                StepsType step;
                lock (_lock)
                {
                    // An empty queue ends the worker; the next AddSaturationStepStart starts a new
                    // one.
                    if (_steps.Count == 0) break;
                    step = _steps[0];
                }
                StepsErrType err = Run(step);
                lock (_lock)
                {
                    // Removes the head only if it is still this step, because Cancel or
                    // ClearAllSteps may have emptied the queue while Run was working.
                    if (_steps.Count > 0 && _steps[0] == step) _steps.RemoveAt(0);
                    // A single failure discards every queued colour.
                    if (err != StepsErrType.None) _steps.Clear();
                }
                // Copied to a local before the null check so an unsubscribe in between cannot
                // cause a null call. The event is raised for failed and canceled steps too.
                CurrentStepEndEventHandler end = CurrentEndStepEvent;
                if (end != null)
                {
                    end(this, new CurrentStepEndEventArgs(step, (uint)err));
                }
            }
        }

        private StepsErrType Run(StepsType step)
        {
            // 0 = red, 1 = green, 2 = blue; any step that is not green or blue is handled as red.
            int c = step == StepsType.GreenSaturation ? 1 : step == StepsType.BlueSaturation ? 2 : 0;
            if (ICameraController == null || !ICameraController.IsConnect)
            {
                return StepsErrType.CameraNotConnected;
            }
            if (LctCorrection == null || CurrentLedZoneInfo == null)
            {
                return StepsErrType.LctFailed;
            }
            LedZoneInfo zone = CurrentLedZoneInfo;
            DisplayColorType color = c == 0 ? DisplayColorType.Red : c == 1 ? DisplayColorType.Green : DisplayColorType.Blue;
            // The end column and row are inclusive: PixelBegCol 10 with PixelColCount 64 lights
            // columns 10..73. Any non-zero return is treated as a display failure.
            if (LctCorrection.LCT3_SetDisplaySection(zone.PixelBegCol, zone.PixelBegRow, zone.PixelBegCol + zone.PixelColCount - 1,
                zone.PixelBegRow + zone.PixelRowCount - 1, 100, (long)color, 0) != 0)
            {
                SetDisplayNotOnLineHandler notOnLine = SetDisplayNotOnLineEvent;
                if (notOnLine != null) notOnLine(this, new SetDisplayNotOnLineEventArgs { BConnectResult = false });
                return StepsErrType.LctFailed;
            }

            // When auto is on, at least one try is made even if AutoTimes ≤ 0.
            int tries = SatuationConfig != null && SatuationConfig.BIsAuto ? Math.Max(1, SatuationConfig.AutoTimes) : 1;
            // Starts in the middle of TvMode: 9 entries start at index 4. An empty TvMode leaves
            // Tv at "" and never sets it.
            int tv = Math.Max(0, TvMode.Length / 2);
            CameraProperty property = new CameraProperty();
            // Av (middle entry) and Iso (first entry) stay fixed for all tries; only Tv moves.
            property.Av = AvMode.Length > 0 ? AvMode[AvMode.Length / 2] : "";
            property.Iso = IsoMode.Length > 0 ? IsoMode[0] : "";
            double saturation = 0, area = 0;
            for (int attempt = 1; attempt <= tries && !_isCancel; attempt++)
            {
                CurrentStepStartEventHandler start = CurrentStartStepEvent;
                if (start != null)
                {
                    // The sender is a CurrentSatuationInfo describing the try, not this manager.
                    start(new CurrentSatuationInfo { CurrentTime = attempt, AutoTimes = tries }, new CurrentStepStartEventArgs(step));
                }
                property.Tv = TvMode.Length > 0 ? TvMode[tv] : "";
                if (!string.IsNullOrEmpty(property.Tv)) ICameraController.SetCameraTv(property.Tv);
                if (!string.IsNullOrEmpty(property.Av)) ICameraController.SetCameraAv(property.Av);
                // Every try overwrites one file per colour, in StepDispatcher's folder or the
                // temporary folder.
                string image = Path.Combine(string.IsNullOrEmpty(StepDispatcher.StrFileFloder) ? Path.GetTempPath() : StepDispatcher.StrFileFloder, "Saturation_" + color + ".bmp");
                int width, height;
                byte[][] planes = CameraImageProcessor.CaptureAndRead(ICameraController, image, image, out width, out height);
                if (planes == null)
                {
                    // A failed capture ends the step at once, without trying another exposure.
                    return StepsErrType.CaptureFailed;
                }
                byte[] gray = LedImageAnalyser.ToGray(planes);
                saturation = SaturabilityAndImagingArea.SaturationPercent(gray);
                // Only a big visual angle uses VisualAngleInfo's unit sizes, kept at 1 or more;
                // otherwise the unit is 1.
                int unitCol = VisualAngleInfo != null && VisualAngleInfo.IsBigVisualAngle ? Math.Max(1, VisualAngleInfo.PixelCol) : 1;
                int unitRow = VisualAngleInfo != null && VisualAngleInfo.IsBigVisualAngle ? Math.Max(1, VisualAngleInfo.PixelRow) : 1;
                // Expected spots are the pattern count across the columns times the count across
                // the rows.
                int expected = LedImageAnalyser.PatternCount(zone.PixelColCount, unitCol, 0) * LedImageAnalyser.PatternCount(zone.PixelRowCount, unitRow, 0);
                int found = LedImageAnalyser.CountSpots(gray, width, height, out area);
                Rectangle rect;
                LedImageAnalyser.LocateLeds(gray, width, height, LedImageAnalyser.PatternCount(zone.PixelColCount, unitCol, 0),
                    LedImageAnalyser.PatternCount(zone.PixelRowCount, unitRow, 0), LocateDirection.ULToBR, out rect);
                ImageDataInfo = new ImageDataInfo { GrayDataBuffer = gray, CutRect = rect };
                // Corners run clockwise from the top-left. Right and Bottom are exclusive, hence
                // the -1: the rectangle (10, 20, 100, 50) gives (10,20), (109,20), (109,69),
                // (10,69).
                TargetPoint = new[] { new Point(rect.Left, rect.Top), new Point(rect.Right - 1, rect.Top), new Point(rect.Right - 1, rect.Bottom - 1), new Point(rect.Left, rect.Bottom - 1) };
                HintType = SaturabilityAndImagingArea.Judge(area, found, expected);

                AreaLocateParamHandler locate = AreaLocateParamEvent;
                if (locate != null)
                {
                    // RectPoint is the same array as TargetPoint, and TargetPoint then takes
                    // whatever array the handler leaves there.
                    AreaLocateParamArgs args = new AreaLocateParamArgs { ColorType = (LEDColorType)c, GrayDataBuffer = gray, RectPoint = TargetPoint };
                    locate(this, args);
                    if (args.IsCancel)
                    {
                        return StepsErrType.Canceled;
                    }
                    TargetPoint = args.RectPoint;
                }
                if (saturation >= MinSaturation && saturation <= MaxSaturation)
                {
                    break;
                }
                // Too dark: a longer exposure (a later entry of TvMode); too bright: a shorter one.
                int next = saturation < MinSaturation ? tv + 1 : tv - 1;
                // Stepping past either end of TvMode stops with the last reading, even when it is
                // outside the window.
                if (next < 0 || next >= TvMode.Length)
                {
                    break;
                }
                tv = next;
            }
            // Catches a Cancel that arrived between tries, after the loop has stopped.
            if (_isCancel)
            {
                return StepsErrType.Canceled;
            }
            // Maps percent onto 0..255: 80 % gives 204.
            property.lum = (byte)Math.Min(255, Math.Round(saturation * 255 / 100));
            // The same CameraProperty object is stored here and sent in the event.
            if (c == 0) TotalRGBCameraPro.RLed = property; else if (c == 1) TotalRGBCameraPro.GLed = property; else TotalRGBCameraPro.BLed = property;
            SaturationHandler handler = SaturationEvent;
            if (handler != null)
            {
                handler(this, new SaturationEventArgs { LedColorType = (LEDColorType)c, CameraProperty = property, SatuationPercent = (int)Math.Round(saturation), ImageArea = (int)Math.Round(area) });
            }
            // Also reached when the tries ran out with the saturation still outside 70..90.
            return StepsErrType.None;
        }

    }
}
