using System.Drawing;

namespace Nova.Correct.Application
{
    /// <summary>
    /// Where the cabinet lies in the camera's image per colour, the first cabinet's place, and
    /// whether the cabinet is placed askew against the first one. The location points are the
    /// four sides of the located LEDs, each by its two ends: upper left to upper right, upper
    /// right to lower right, lower right to lower left and lower left to upper left.
    /// </summary>
    public class CabinetAskewManage
    {
        public Point[] RedLocationPoint { get; set; }
        public Point[] GreenLocationPoint { get; set; }
        public Point[] BlueLocationPoint { get; set; }
        public Point[] RedFirstLocationPoint { get; set; }
        public Point[] GreenFirstLocationPoint { get; set; }
        public Point[] BlueFirstLocationPoint { get; set; }
        public SkewStatus RedSkewStatus { get; set; }
        public SkewStatus GreenSkewStatus { get; set; }
        public SkewStatus BlueSkewStatus { get; set; }
    }

    /// <summary>Whether a colour's place moved against the first cabinet's by more than a pixel.</summary>
    public class SkewStatus
    {
        public bool CheckStatus { get; set; }
    }
}
