using Nova.Correct.Application;

namespace Nova.Correct.Cabinet
{
    /// <summary>
    /// How the LEDs are recognised in the images: module size ratios, the direction the grid
    /// is read in, the dead-LED ratio and the background handling.
    /// </summary>
    public class LedCorrectInfo
    {
        public LedCorrectInfo(double modWidthRatio, double modHeightRatio, LocateDirectionType locateDirection, double deadLedRatio, int backValueType)
        {
            ModWidthRatio = modWidthRatio;
            ModHeightRatio = modHeightRatio;
            LocateDirection = locateDirection;
            DeadLedRatio = deadLedRatio;
            BackValueType = backValueType;
        }

        public double ModWidthRatio { get; private set; }
        public double ModHeightRatio { get; private set; }
        public LocateDirectionType LocateDirection { get; private set; }
        public double DeadLedRatio { get; private set; }
        public int BackValueType { get; private set; }
    }
}
