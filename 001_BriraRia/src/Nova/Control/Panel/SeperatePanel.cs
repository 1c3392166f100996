using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Nova.Control.Panel
{
    /// <summary>
    /// Section heading: its Text at the left, and under it a line SeperateLineHeight pixels high
    /// across the whole width, drawn in the panel's gradient.
    /// </summary>
    public class SeperatePanel : GradualColorPanel
    {
        private int _lineHeight = 2;

        public SeperatePanel()
        {
            // UserPaint makes the text and line come from OnPaint and OnPaintBackground; a
            // transparent BackColor is also allowed.
            SetStyle(ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
        }

        [Category("Appearance")]
        public int SeperateLineHeight
        {
            get { return _lineHeight; }
            set { _lineHeight = value < 0 ? 0 : value; Invalidate(); }
        }

        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; Invalidate(); }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // A transparent back colour is filled with the parent's colour rather than shown
            // through.
            using (SolidBrush back = new SolidBrush(Parent != null && BackColor == Color.Transparent ? Parent.BackColor : BackColor))
                e.Graphics.FillRectangle(back, ClientRectangle);
            // The setter clamps negatives to 0, so a height of 0 draws no line.
            if (_lineHeight > 0)
                FillGradual(e.Graphics, new Rectangle(0, Height - _lineHeight, Width, _lineHeight));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The text is centred vertically in the space above the line, never over it.
            Rectangle textRect = new Rectangle(0, 0, Width, Height - _lineHeight);
            TextRenderer.DrawText(e.Graphics, Text, Font, textRect, ForeColor,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            base.OnPaint(e);
        }
    }
}
