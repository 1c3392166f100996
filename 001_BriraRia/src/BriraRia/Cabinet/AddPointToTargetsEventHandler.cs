namespace BriraRia.Cabinet
{
    /// <summary>
    /// A chromaticity picked on Form_ColorGamut's chart for one primary of the target.
    /// </summary>
    public delegate void AddPointToTargetsEventHandler(Nova.Correct.Base.LEDColorType Color, double LedCx, double LedCy);
}
