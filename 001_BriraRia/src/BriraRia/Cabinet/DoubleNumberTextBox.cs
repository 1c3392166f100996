using Nova.Control;

namespace BriraRia.Cabinet
{
    /// <summary>
    /// Text box for a decimal ratio (the module width and height ratios): digits and one
    /// decimal point only, as FloatNumberTextbox with no limit on the decimals.
    /// </summary>
    public class DoubleNumberTextBox : FloatNumberTextbox
    {
    }
}
