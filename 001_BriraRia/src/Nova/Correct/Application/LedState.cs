namespace Nova.Correct.Application
{
    /// <summary>
    /// State of an LED zone or of a located LED.
    /// </summary>
    public enum LedState
    {
        Open,
        NoDead,
        RedLed,
        lsConnectingLCT
    }
}
