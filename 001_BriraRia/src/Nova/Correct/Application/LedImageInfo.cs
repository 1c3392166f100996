namespace Nova.Correct.Application
{
    /// <summary>
    /// What the analysis of a captured image needs to know about the LEDs of the cabinet.
    /// </summary>
    public class LedImageInfo
    {
        public LedImageInfo(int ledInterval, double modWidthRatio, double modHeightRatio, int ledDownAngle,
            int ledCountInPix, double deadLedRatio, int colorMode, LedVirtualType ledVirtualType, CabinetType cabinetType)
        {
            LedInterval = ledInterval;
            ModWidthRatio = modWidthRatio;
            ModHeightRatio = modHeightRatio;
            LedDownAngle = ledDownAngle;
            LedCountInPix = ledCountInPix;
            DeadLedRatio = deadLedRatio;
            ColorMode = colorMode;
            LedVirtualType = ledVirtualType;
            CabinetType = cabinetType;
        }

        public int LedInterval { get; private set; }
        public double ModWidthRatio { get; private set; }
        public double ModHeightRatio { get; private set; }
        public int LedDownAngle { get; private set; }
        public int LedCountInPix { get; private set; }
        /// <summary>An LED darker than this share of the cabinet's mean is a dead LED.</summary>
        public double DeadLedRatio { get; private set; }
        public int ColorMode { get; private set; }
        public LedVirtualType LedVirtualType { get; private set; }
        public CabinetType CabinetType { get; private set; }
    }
}
