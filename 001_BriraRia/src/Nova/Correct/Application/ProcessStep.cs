namespace Nova.Correct.Application
{
    /// <summary>
    /// Sub-step of an analysis step reported by ProcessStepInfoEvent.
    /// </summary>
    public enum ProcessStep
    {
        Capture,
        AnalyzingLedImage
    }
}
