namespace Nova.Correct.Cabinet
{
    /// <summary>
    /// The share of the cabinet's measured luminance each colour is to be brought to.
    /// </summary>
    public class LedRGBRatio
    {
        public double RStandardRatio { get; set; }
        public double GStandardRatio { get; set; }
        public double BStandardRatio { get; set; }
    }
}
