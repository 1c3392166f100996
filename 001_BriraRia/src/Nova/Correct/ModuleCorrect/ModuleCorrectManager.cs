/*
 * Runs the correction steps for one module area on top of the cabinet process manager, using the
 * base class's current zone as the module zone. Execute takes each dispatched step: OpenCamera and
 * AreaLocate are answered here, and every other step goes to the base Execute. When a coefficient
 * step succeeds, the mean of the new coefficients is stored in AvgBaseCoef and passed to
 * GetAreaAvgCoefEvent subscribers. Pause sets the base pause flag and stops dispatch.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Nova.Correct.Application;
using Nova.Correct.CameraInterface;
using Nova.Correct.CorrectProcess;
using Nova.Database;

namespace Nova.Correct.ModuleCorrect
{
    /// <summary>
    /// The correction run of a module area of the screen: the cabinet run's steps on the
    /// module's zone (CurrentModuleLedZoneInfo), with the module steps (AreaLocate,
    /// CreateCoefStep, UploadCoefStep, SaveCoefToDataBaseStep, SaveCoefToFlashStep), pausing
    /// and the module's mean coefficients.
    /// </summary>
    public class ModuleCorrectManager : CorrectProcessManage
    {
        /// <summary>Set when the camera failed during a module run; shared by every manager.</summary>
        public static bool _isCameraErrorPause;

        public ModuleCorrectManager(ICalibrationCapture calibrationCapture)
            : base(calibrationCapture)
        {
        }

        public event RectPointEventHandler AreaLocateEvent;
        public event GetAreaAvgCoefEventHandler GetAreaAvgCoefEvent;
        public event SetDisplayNotOnLineHandler SetDisplayNotOnLineEvent;
        public event WriteCoefsCompletedHandler WriteCoefsCompletedEvent;

        /// <summary>The module area corrected; the run works on it.</summary>
        public LedZoneInfo CurrentModuleLedZoneInfo
        {
            // Both accessors pass straight through to the base zone, so setting this property
            // changes the zone that the base steps work on.
            get { return CurrentLedZoneInfo; }
            set { CurrentLedZoneInfo = value; }
        }

        public int PartitionCols { get; set; }
        public int PartitionRows { get; set; }
        public int CurrentPartCol { get; set; }
        public int CurrentPartRow { get; set; }
        public int SubAreaCols { get; set; }
        public int SubAreaRow { get; set; }
        public bool IsCabinetCorrectModule { get; set; }
        public bool IsConnOffLine { get; set; }
        public bool IsNewDb { get; set; }
        public int LedMoudleHeight { get; set; }

        /// <summary>The mean of the module area's coefficients, nine values.</summary>
        public double[] AvgBaseCoef { get; private set; }

        public bool IsCreateCoef
        {
            // Stays false until a coefficient step has filled the base's coefficient array; both
            // the holder and its array must exist.
            get { return LedZoneCoefficient != null && LedZoneCoefficient.Coefficient != null; }
        }

        public void AddSteps(List<StepsType> steps, StepParamValue[] stepParamValues)
        {
            AddCorrectStep(steps, stepParamValues);
        }

        public void ClearAllSteps()
        {
            StopDispatch();
        }

        /// <summary>Holds the run after the step under way; ReStartProcess goes on with it.</summary>
        public void Pause()
        {
            _isPause = true;
            StopDispatch();
        }

        public void ReStartProcess(bool isReCapture, bool isCancel)
        {
            ReStartProcess(isReCapture, isCancel, false);
        }

        protected override StepsErrType Execute(StepsType step, ref object sender)
        {
            if (step == StepsType.OpenCamera)
            {
                // Only checks that a connected camera controller exists; nothing is opened here.
                return ICameraController != null && ICameraController.IsConnect ? StepsErrType.None : StepsErrType.CameraNotConnected;
            }
            if (step == StepsType.AreaLocate)
            {
                LedZoneInfo zone = CurrentLedZoneInfo;
                // Corners run clockwise from the top-left and include the last pixel: a zone that
                // starts at column 10 with 64 columns ends at column 73.
                RectPointEventArgs args = new RectPointEventArgs
                {
                    RectPoint = new[]
                    {
                        new Point(zone.PixelBegCol, zone.PixelBegRow), new Point(zone.PixelBegCol + zone.PixelColCount - 1, zone.PixelBegRow),
                        new Point(zone.PixelBegCol + zone.PixelColCount - 1, zone.PixelBegRow + zone.PixelRowCount - 1), new Point(zone.PixelBegCol, zone.PixelBegRow + zone.PixelRowCount - 1)
                    }
                };
                // The delegate is copied to a local so that an unsubscribe between the null check
                // and the call can't leave it null.
                RectPointEventHandler handler = AreaLocateEvent;
                if (handler != null)
                {
                    handler(this, args);
                }
                // With no subscriber, IsCancel stays false, so the step succeeds.
                return args.IsCancel ? StepsErrType.Canceled : StepsErrType.None;
            }
            // This only tells the screen that the display is not connected; the step still goes on
            // to the base Execute below.
            if (LctCorrection == null && !IsConnOffLine)
            {
                SetDisplayNotOnLineHandler notOnLine = SetDisplayNotOnLineEvent;
                if (notOnLine != null)
                {
                    notOnLine(this, new SetDisplayNotOnLineEventArgs { BConnectResult = false });
                }
            }
            StepsErrType err = base.Execute(step, ref sender);
            if (err == StepsErrType.None && (step == StepsType.CreateCoefStep || step == StepsType.CreateCoefs))
            {
                ushort[] coefs = LedZoneCoefficient.Coefficient;
                double[] avg = new double[9];
                // Coefficients come in runs of nine per LED, so index i adds to slot i % 9; with
                // 18 values, indexes 0 and 9 both add into avg[0].
                for (int i = 0; i < coefs.Length; i++)
                {
                    avg[i % 9] += coefs[i];
                }
                for (int k = 0; k < 9; k++)
                {
                    // Dividing by the LED count gives the mean, and Math.Max keeps an empty array
                    // from dividing by zero; in the 18-value example, each slot is divided by 2.
                    avg[k] /= Math.Max(1, coefs.Length / 9);
                }
                AvgBaseCoef = avg;
                GetAreaAvgCoefEventHandler handler = GetAreaAvgCoefEvent;
                if (handler != null)
                {
                    handler(this, new GetAreaAvgCoefEventArgs { AvgCoef = avg });
                }
            }
            return err;
        }
    }
}
