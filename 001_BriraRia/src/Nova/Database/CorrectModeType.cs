namespace Nova.Database
{
    /// <summary>
    /// How a cabinet is corrected: luminance only, or luminance and chromaticity. The correction
    /// run sets it (ZoneCorrectInfo) and the database stores it with a cabinet's measured values
    /// and targets.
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
