namespace Nova.Correct.Application
{
    /// <summary>
    /// A cabinet's curve (surface) coefficients per colour, each with whether the public curve is
    /// used in its place.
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
