namespace Nova.Control.Correct.AdjustmentTarget
{
    public class UCAdjustmentTargetCabinet : System.Windows.Forms.UserControl {}
}
