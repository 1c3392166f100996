using Nova.LCT.CorrectionProtocol;

namespace Nova.Correct.Application
{
    /// <summary>
    /// How a correction run locates, measures and uploads.
    /// </summary>
    public class ConfigInfo
    {
        public int CorrectmodeR { get; set; }
        public int CorrectmodeG { get; set; }
        public int CorrectmodeB { get; set; }
        public LocateDirection Direction { get; set; }
        public bool IsAutoDirection { get; set; }
        public GunCirclePosition GunCirPos { get; set; }
        public GunMeasureMode GunMeaMode { get; set; }
        public bool IsAreaMerge { get; set; }
        public bool IsEnableDadLedRatio { get; set; }
        /// <summary>An image of the dark screen is taken away from each capture.</summary>
        public bool IsSubBackGround { get; set; }
        public bool IsUploadCoefSteady { get; set; }
        public CorrectCabinetMode CorrectCabinetMode { get; set; }
        public LedImageInfo LedImageInfo { get; set; }
        public ModuleFlashOperation ModuleFlashOperation { get; set; }
    }
}
