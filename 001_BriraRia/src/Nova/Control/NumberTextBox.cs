namespace Nova.Control
{
    /// <summary>Text box that takes only digits (a whole number, such as a port).</summary>
    public class NumberTextBox : FloatNumberTextbox
    {
        public NumberTextBox()
        {
            DecimalDigitCapacity = 0;
        }
    }
}
