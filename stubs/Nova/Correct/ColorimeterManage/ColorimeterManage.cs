// Stand-in for the colorimeter ("light gun") library (Nova.Correct.ColorimeterManage): the
// colorimeter that measures the cabinet's luminance and chromaticity can't be had here. The
// stand-in is "plugged in" when the measurement file that the setting StandIn.Colorimeter.File
// names exists. Each line of it is one reading: a colour (R, G, B or W), the luminance Lv in cd/m2,
// and the chromaticity x and y, e.g. "G 412.5 0.172 0.712" (blank lines and lines starting with #
// are skipped). A measurement returns the reading of the colour the stand-in screen controller
// shows, else the next reading in the file; a reading with no light (Lv <= 0) fails as too dark.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using LCT3Lib;
using StandIn;

namespace Nova.Correct.ColorimeterManage
{
    public enum LightGunErrType
    {
        Succeed = 0,
        Success = 0,
        SUCCESS = 0,
        ErrSuccess = 0,
        NoErr = 0,
        NoError = 0,
        LightGunSucceed = 0,
        SuccessDeal = 0,
        ErrPortNotOpen = 1,
        ErrPortOpenFailed = 2,
        ErrDeviceNotConnect = 3,
        ErrLightTooLow = 4,
        ErrOperation = 5,
        ErrPortUnauthorized = 6,
        ErrCOMNotFount = 7,
        CrlfDataLen = 8,
        Ctrler2MeasRGBLumSetFailed = 9,
        DevView_Lum_Unavailable = 10,
        LightGunMeasFailed = 11,
        LightGunNotMeasOver = 12
    }

    /// <summary>How a measurement is taken: level-synchronised (CS2000), plain RGB, or after a 500 ms settle.</summary>
    public enum LightGunMeasType
    {
        Cs2000Level,
        RGB,
        delay500ms
    }

    public enum CS2000cmd
    {
        /// <summary>Puts the instrument under the program's control.</summary>
        ExtMeasureMode,
        /// <summary>Measures for the correction run (answered by the ...ToAuto events).</summary>
        MeasureEmiss,
        /// <summary>Measures for a screen that waits for it (answered by the ...ToManual events).</summary>
        SendMeasureCmd
    }

    public class MeasureDataInfo
    {
        public MeasureDataInfo(double lv, double cx, double cy)
        {
            Lv = lv;
            Cx = cx;
            Cy = cy;
        }

        public double Lv { get; private set; }

        public double Cx { get; private set; }

        public double Cy { get; private set; }
    }

    public delegate void PreMeasureEventHandler(object sender, PreMeasureEventArgs args);
    public delegate void ReciveMeasureDataEventHandler(object sender, ReciveMeasureDataEventArgs args);

    /// <summary>The instrument accepted (or refused) a measurement and says how long it takes.</summary>
    public class PreMeasureEventArgs : EventArgs
    {
        public PreMeasureEventArgs(LightGunErrType res, int measureTime)
        {
            Res = res;
            MeasureTime = measureTime;
        }

        public LightGunErrType Res { get; private set; }

        /// <summary>Seconds the measurement takes.</summary>
        public int MeasureTime { get; private set; }
    }

    public class ReciveMeasureDataEventArgs : EventArgs
    {
        public ReciveMeasureDataEventArgs(LightGunErrType res, MeasureDataInfo measData)
        {
            Res = res;
            MeasData = measData;
        }

        public LightGunErrType Res { get; private set; }

        public MeasureDataInfo MeasData { get; private set; }
    }

    public interface IColorimeterControl
    {
        string ComName { get; set; }

        bool IsLightGunConnected { get; }

        LightGunMeasType MeasType { get; set; }

        event PreMeasureEventHandler PreMeasCompletedToAutoEvent;

        event PreMeasureEventHandler PreMeasCompletedToManualEvent;

        event ReciveMeasureDataEventHandler ReciveMeasDataFromAutoEvent;

        event ReciveMeasureDataEventHandler ReciveMeasDataFromMannualEvent;

        /// <summary>Opens the instrument on ComName.</summary>
        LightGunErrType Connect();

        LightGunErrType Disconnect();

        /// <summary>Sends a command; a measurement's result comes by the events.</summary>
        LightGunErrType SendCmdToCS2000(CS2000cmd cmd);
    }

    /// <summary>The colorimeter the program creates (see the top of the file for what it measures).</summary>
    public class LightGunManager : IColorimeterControl
    {
        private const string Setting = "StandIn.Colorimeter.File";
        private static readonly string[] ColorLetters = { "", "R", "G", "B", "W" };
        private int _nextReading;

        public event PreMeasureEventHandler PreMeasCompletedToAutoEvent;
        public event PreMeasureEventHandler PreMeasCompletedToManualEvent;
        public event ReciveMeasureDataEventHandler ReciveMeasDataFromAutoEvent;
        public event ReciveMeasureDataEventHandler ReciveMeasDataFromMannualEvent;

        public string ComName { get; set; } = "";

        public bool IsLightGunConnected { get; private set; }

        public LightGunMeasType MeasType { get; set; }

        /// <summary>Whether the instrument is under the program's control (ExtMeasureMode).</summary>
        public bool IsRemoteMode { get; private set; }

        public LightGunErrType Connect()
        {
            if (string.IsNullOrEmpty(ComName))
            {
                return LightGunErrType.ErrPortNotOpen;
            }
            string file = StandInSettings.Get(Setting);
            if (file == null || !File.Exists(file))
            {
                return LightGunErrType.ErrCOMNotFount;
            }
            IsLightGunConnected = true;
            return LightGunErrType.Succeed;
        }

        public LightGunErrType Disconnect()
        {
            IsLightGunConnected = false;
            IsRemoteMode = false;
            return LightGunErrType.Succeed;
        }

        public LightGunErrType SendCmdToCS2000(CS2000cmd cmd)
        {
            if (!IsLightGunConnected)
            {
                return LightGunErrType.ErrDeviceNotConnect;
            }
            if (cmd == CS2000cmd.ExtMeasureMode)
            {
                IsRemoteMode = true;
                return LightGunErrType.Succeed;
            }
            bool auto = cmd == CS2000cmd.MeasureEmiss;
            MeasureDataInfo reading;
            LightGunErrType res = Read(out reading);
            ThreadPool.QueueUserWorkItem(delegate
            {
                PreMeasureEventArgs pre = new PreMeasureEventArgs(res, 1);
                (auto ? PreMeasCompletedToAutoEvent : PreMeasCompletedToManualEvent)?.Invoke(this, pre);
                if (res != LightGunErrType.Succeed)
                {
                    return;
                }
                Thread.Sleep(MeasType == LightGunMeasType.delay500ms ? 500 : 100);
                ReciveMeasureDataEventArgs data = new ReciveMeasureDataEventArgs(res, reading);
                (auto ? ReciveMeasDataFromAutoEvent : ReciveMeasDataFromMannualEvent)?.Invoke(this, data);
            });
            return LightGunErrType.Succeed;
        }

        private LightGunErrType Read(out MeasureDataInfo reading)
        {
            reading = null;
            string file = StandInSettings.Get(Setting);
            if (file == null || !File.Exists(file))
            {
                IsLightGunConnected = false;
                return LightGunErrType.ErrDeviceNotConnect;
            }
            List<KeyValuePair<string, MeasureDataInfo>> readings = new List<KeyValuePair<string, MeasureDataInfo>>();
            foreach (string line in File.ReadAllLines(file))
            {
                string[] parts = line.Trim().Split(new[] { ' ', '\t', ',', ';' }, StringSplitOptions.RemoveEmptyEntries);
                double lv, x, y;
                if (parts.Length == 4 && !parts[0].StartsWith("#")
                    && double.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out lv)
                    && double.TryParse(parts[2], NumberStyles.Float, CultureInfo.InvariantCulture, out x)
                    && double.TryParse(parts[3], NumberStyles.Float, CultureInfo.InvariantCulture, out y))
                {
                    readings.Add(new KeyValuePair<string, MeasureDataInfo>(parts[0].Substring(0, 1).ToUpperInvariant(), new MeasureDataInfo(lv, x, y)));
                }
            }
            if (readings.Count == 0)
            {
                return LightGunErrType.ErrOperation;
            }
            LCTCorrection screen = LCTCorrection.Connected;
            ShownSection shown = screen == null ? null : screen.LastShown;
            if (shown != null && shown.ColorIndex > 0 && shown.ColorIndex < ColorLetters.Length)
            {
                reading = readings.Find(r => r.Key == ColorLetters[shown.ColorIndex]).Value;
            }
            if (reading == null)
            {
                reading = readings[_nextReading++ % readings.Count].Value;
            }
            return reading.Lv <= 0 ? LightGunErrType.ErrLightTooLow : LightGunErrType.Succeed;
        }
    }

    /// <summary>The CS-200 model, driven the same way.</summary>
    public class Cs200 : LightGunManager
    {
    }
}
