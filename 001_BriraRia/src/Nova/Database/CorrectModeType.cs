namespace Nova.Database
{
    /// <summary>
    /// The correction mode stored with a cabinet's measured values and targets.
    /// </summary>
    public enum CorrectModeType
    {
        /// <summary>Luminance only.</summary>
        Lum = 0,
        RGBLumMode = Lum,
        /// <summary>Luminance and chromaticity.</summary>
        Chroma = 1,
        NormalChroma = Chroma, RGBChromaMode = Chroma,
        /// <summary>Chromaticity by bins.</summary>
        BinChroma = 2,
        /// <summary>The factory's own targets.</summary>
        Factory = 3,
        /// <summary>Each LED to the cabinet's maximum.</summary>
        Max = 4,
        /// <summary>Values given by the 2012 colour-matching functions.</summary>
        x365_2012 = 5,
    }
}
