namespace BriraRia.Cabinet
{
    /// <summary>
    /// The target mode chosen on the target editor (UCAdjustmentTargetAndMode): luminance only,
    /// normal colour, or colour by bins.
    /// </summary>
    public enum AdjustmentTargetAndModeCorrectMode
    {
        Lum,
        NormalColor,
        BinColor
    }
}
