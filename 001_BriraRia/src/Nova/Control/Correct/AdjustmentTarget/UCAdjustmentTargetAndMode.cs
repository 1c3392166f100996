namespace Nova.Control.Correct.AdjustmentTarget
{
    public class UCAdjustmentTargetAndMode : System.Windows.Forms.UserControl {}
}
