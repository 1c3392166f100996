namespace Nova.ColourGamut
{
    /// <summary>
    /// A gamut as the grids show it: luminance and x, y of red, green, blue and the white they
    /// mix, each kept as its text.
    /// </summary>
    public class LEDRgb
    {
        public string RLum { get; set; }
        public string RX { get; set; }
        public string RY { get; set; }
        public string GLum { get; set; }
        public string GX { get; set; }
        public string GY { get; set; }
        public string BLum { get; set; }
        public string BX { get; set; }
        public string BY { get; set; }
        public string Wlum { get; set; }
        public string WCx { get; set; }
        public string WCy { get; set; }
    }
}
