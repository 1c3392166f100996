namespace Nova.Correct.Application
{
    /// <summary>
    /// What the colorimeter (light gun) measures for a correction.
    /// </summary>
    public enum GunMeasureMode
    {
        Module,
        Cabinet,
        Chroma,
        KnownLED,
        MeaSingleColor
    }
}
