namespace Nova.Correct.Application
{
    /// <summary>
    /// State of a sub-step reported by ProcessStepInfoEvent.
    /// </summary>
    public enum ProcessState
    {
        Start,
        Doing
    }
}
