namespace Nova.Correct.Cabinet
{
    /// <summary>
    /// Step, in LEDs, of the grid on which CorrectManager.CompareHVDifference compares two
    /// brightness profiles (the value is the step).
    /// </summary>
    public enum LedCalculationPat
    {
        PatSize8x8 = 8
    }
}
