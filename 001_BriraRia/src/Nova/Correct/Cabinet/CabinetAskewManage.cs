namespace Nova.Correct.Cabinet
{
    /// <summary>
    /// Where the cabinet's corner LEDs lie in the camera's image per colour (x, y of the upper
    /// left, upper right, lower right and lower left corner), the first cabinet's corners, and
    /// whether the cabinet is placed askew against the first one.
    /// </summary>
    public class CabinetAskewManage
    {
        public double[] RedLocationPoint { get; set; }
        public double[] GreenLocationPoint { get; set; }
        public double[] BlueLocationPoint { get; set; }
        public double[] RedFirstLocationPoint { get; set; }
        public double[] GreenFirstLocationPoint { get; set; }
        public double[] BlueFirstLocationPoint { get; set; }
        public SkewStatus RedSkewStatus { get; set; }
        public SkewStatus GreenSkewStatus { get; set; }
        public SkewStatus BlueSkewStatus { get; set; }
    }

    /// <summary>Whether a colour's corners moved against the first cabinet's by more than a pixel.</summary>
    public class SkewStatus
    {
        public bool CheckStatus { get; set; }
    }
}
