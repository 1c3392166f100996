namespace Nova.Control.Correct.AdjustmentTarget
{
    /// <summary>
    /// The triangle type of this control library, named by frmViewCorrectMode's aliases; the
    /// chart itself draws Nova.Correct.ComputeCommon.ColorTriangleObject.
    /// </summary>
    public class ColorTriangleObject
    {
    }
}
