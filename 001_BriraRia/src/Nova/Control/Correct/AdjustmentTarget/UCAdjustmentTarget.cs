namespace Nova.Control.Correct.AdjustmentTarget
{
    public class UCAdjustmentTarget : System.Windows.Forms.UserControl {}
}
