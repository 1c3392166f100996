namespace BriraRia.Cabinet
{
    /// <summary>The correction mode picked in UCAdjustmentTargetAndMode.</summary>
    public enum AdjustmentTargetAndModeCorrectMode
    {
        /// <summary>Chromaticity correction.</summary>
        NormalColor,
        /// <summary>Chromaticity correction of LEDs of several bins.</summary>
        BinColor,
        /// <summary>Luminance correction only.</summary>
        Lum
    }
}
