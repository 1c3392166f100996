using Nova.Correct.Application;

namespace Nova.Correct.Cabinet
{
    /// <summary>
    /// The cabinet the correction manager corrects: its size in pixels, LED pitch (mm), the
    /// angle the camera looks down at it, and how its LEDs are arranged.
    /// </summary>
    public class CabinetInfo
    {
        public CabinetInfo(ushort pixelCols, ushort pixelRows, double ledInterval, double downAngle,
            int ledArrangeMode, LedVirtualType ledVirtualType, CabinetType cabinetType)
        {
            PixelCols = pixelCols;
            PixelRows = pixelRows;
            LedInterval = ledInterval;
            DownAngle = downAngle;
            LedArrangeMode = ledArrangeMode;
            LedVirtualType = ledVirtualType;
            CabinetType = cabinetType;
        }

        public ushort PixelCols { get; private set; }
        public ushort PixelRows { get; private set; }
        public double LedInterval { get; private set; }
        public double DownAngle { get; private set; }
        public int LedArrangeMode { get; private set; }
        public LedVirtualType LedVirtualType { get; private set; }
        public CabinetType CabinetType { get; private set; }
    }
}
