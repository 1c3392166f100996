using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace Nova.Control
{
    /// <summary>
    /// Text box that takes only a decimal number: digits and one decimal point, with at most
    /// DecimalDigitCapacity digits after the point (-1: no limit, 0: whole numbers only).
    /// Handlers of KeyPress run first and may refuse a key themselves.
    /// </summary>
    public class FloatNumberTextbox : TextBox
    {
        private int _decimalDigitCapacity = -1;

        /// <summary>The most digits allowed after the decimal point; -1 for no limit.</summary>
        [Category("Behavior")]
        [DefaultValue(-1)]
        public virtual int DecimalDigitCapacity
        {
            get { return _decimalDigitCapacity; }
            set { _decimalDigitCapacity = value < -1 ? -1 : value; }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (!e.Handled && !char.IsControl(e.KeyChar))
                e.Handled = !IsAccepted(e.KeyChar);
        }

        /// <summary>Whether typing c over the current selection still leaves a number.</summary>
        private bool IsAccepted(char c)
        {
            string separator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            bool isPoint = c == '.' || c.ToString() == separator;
            if (!char.IsDigit(c) && !isPoint) return false;
            string text = Text ?? string.Empty;
            int start = SelectionStart;
            string result = text.Substring(0, start) + c + text.Substring(start + SelectionLength);
            int point = result.IndexOfAny(new char[] { '.', separator[0] });
            if (point < 0) return true;
            if (_decimalDigitCapacity == 0) return false;
            if (result.IndexOfAny(new char[] { '.', separator[0] }, point + 1) >= 0) return false;
            return _decimalDigitCapacity < 0 || result.Length - point - 1 <= _decimalDigitCapacity;
        }
    }
}
