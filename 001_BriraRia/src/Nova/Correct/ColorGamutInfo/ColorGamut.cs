namespace Nova.Correct.ColorGamutInfo
{
    /// <summary>
    /// A colour gamut: the luminance and CIE 1931 xy of each of the three primaries.
    /// </summary>
    public class ColorGamut
    {
        public double RedLum { get; set; }

        public double RedCx { get; set; }

        public double RedCy { get; set; }

        public double GreenLum { get; set; }

        public double GreenCx { get; set; }

        public double GreenCy { get; set; }

        public double BlueLum { get; set; }

        public double BlueCx { get; set; }

        public double BlueCy { get; set; }
    }
}
