namespace Nova.Control.Correct.AdjustmentTarget
{
    /// <summary>
    /// The triangle-vertices type of this control library, named by frmViewCorrectMode's
    /// aliases; the chart itself uses Nova.Correct.ComputeCommon.TrianglePoint.
    /// </summary>
    public class TrianglePoint
    {
    }
}
