namespace Nova.Control.Correct.AdjustmentTarget
{
    /// <summary>A colour gamut: the chromaticity (x, y) and luminance of red, green, blue and white.</summary>
    public class TargetGamutInfo
    {
        public float RCx { get; set; }
        public float RCy { get; set; }
        public float RLum { get; set; }
        public float GCx { get; set; }
        public float GCy { get; set; }
        public float GLum { get; set; }
        public float BCx { get; set; }
        public float BCy { get; set; }
        public float BLum { get; set; }
        public float WCx { get; set; }
        public float WCy { get; set; }
        public float WLum { get; set; }
    }
}
