namespace Nova.Correct.Application
{
    /// <summary>
    /// Cabinet correction mode chosen in the cabinet parameters.
    /// </summary>
    public enum CorrectCabinetMode
    {
        Normal,
        Advanced,
        Additional,
        Camera,
        CorrectCabinetModeSmall,
        CorrectFirstSat,
        UseNormalCCD
    }
}
