namespace Nova.Control.Correct.AdjustmentTarget
{
    /// <summary>The target gamut editor of one cabinet (the measuring screen's), the same editor as UCAdjustmentTarget.</summary>
    public class UCAdjustmentTargetCabinet : UCAdjustmentTarget
    {
    }
}
