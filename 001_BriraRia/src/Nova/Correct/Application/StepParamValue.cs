namespace Nova.Correct.Application
{
    /// <summary>
    /// A value handed to a step with AddCorrectStep; the steps queued so far take none.
    /// </summary>
    public class StepParamValue
    {
    }
}
