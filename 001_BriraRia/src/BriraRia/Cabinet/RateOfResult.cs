namespace BriraRia.Cabinet
{
    /// <summary>
    /// The result of a correction sent to the PLC (Tab_Correct.SendCorrectResult): 0 passed, 1 failed.
    /// </summary>
    public enum RateOfResult
    {
        Pass = 0,
        Fail = 1
    }
}
