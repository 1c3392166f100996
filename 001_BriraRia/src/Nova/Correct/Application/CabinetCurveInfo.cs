namespace Nova.Correct.Application
{
    /// <summary>
    /// A cabinet's luminance curves per colour (the H and V profile: Hx1, Hx2, Hx3, Vx1, Vx2,
    /// Vx3) and whether the public curve is used in their place.
    /// </summary>
    public class CabinetCurveInfo
    {
        public double[] RedCurve { get; set; }
        public double[] GreenCurve { get; set; }
        public double[] BlueCurve { get; set; }
        public bool IsRedUsePublic { get; set; }
        public bool IsGreenUsePublic { get; set; }
        public bool IsBlueUsePublic { get; set; }
    }
}
