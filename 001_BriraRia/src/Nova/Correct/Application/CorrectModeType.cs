namespace Nova.Correct.Application
{
    /// <summary>
    /// How a cabinet is corrected: luminance only, or luminance and chromaticity.
    /// </summary>
    public enum CorrectModeType
    {
        Lum,
        NormalChroma,
        BinChroma,
        Chroma,
        RGBLumMode,
        RGBChromaMode,
        Factory,
        x365_2012,
        Max
    }
}
