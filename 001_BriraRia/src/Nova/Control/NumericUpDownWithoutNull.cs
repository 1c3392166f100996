using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Nova.Control
{
    /// <summary>
    /// NumericUpDown that never stays empty: when the user clears the text and leaves the box,
    /// the current Value is written back into it.
    /// </summary>
    public class NumericUpDownWithoutNull : NumericUpDownEx
    {
        protected override void OnValidating(CancelEventArgs e)
        {
            RestoreEmptyText();
            base.OnValidating(e);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            RestoreEmptyText();
            base.OnLostFocus(e);
        }

        private void RestoreEmptyText()
        {
            if (string.IsNullOrEmpty(Text) || Text.Trim().Length == 0)
                UpdateEditText();
        }
    }
}
