using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Nova.Control.ToolBar
{
    /// <summary>
    /// A button of a NaviPanel: its Image above its Text. The part of Image that it shows is
    /// DisplayRect, MouseOverImageRectangle under the mouse and PressedImageRectangle while
    /// pressed (the whole image where that part lies outside it). IsSelect marks the button of
    /// the screen on show.
    /// </summary>
    public class ChildButton : System.Windows.Forms.Control
    {
        public delegate void ChildButtonClickEventHandle(object sender, EventArgs e);
        public delegate void MouseLeaveEventDele(object sender, EventArgs e);

        /// <summary>Raised when the button is clicked.</summary>
        public new event ChildButtonClickEventHandle Click;
        /// <summary>Raised when the mouse leaves the button.</summary>
        public event MouseLeaveEventDele MouseLeaveEvent;

        private Image _image;
        private Color _textColor = Color.White;
        private Rectangle _displayRect;
        private Rectangle _mouseOverRect;
        private Rectangle _pressedRect;
        private bool _isSelect;
        private bool _isMouseIn;
        private bool _isMouseDown;
        private bool _isShown = true;

        public ChildButton()
        {
            // Double buffering and painting only in WM_PAINT avoid flicker on the frequent
            // Invalidate calls; ResizeRedraw repaints on resize.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw
                | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            Size = new Size(74, 74);
        }

        [Category("Appearance")]
        public Image Image
        {
            get { return _image; }
            set { _image = value; Invalidate(); }
        }

        [Category("Appearance")]
        public Color TextColor
        {
            get { return _textColor; }
            set { _textColor = value; Invalidate(); }
        }

        /// <summary>The part of Image shown when the button is idle.</summary>
        [Category("Appearance")]
        public Rectangle DisplayRect
        {
            get { return _displayRect; }
            set { _displayRect = value; Invalidate(); }
        }

        /// <summary>The part of Image shown under the mouse.</summary>
        [Category("Appearance")]
        public Rectangle MouseOverImageRectangle
        {
            get { return _mouseOverRect; }
            set { _mouseOverRect = value; Invalidate(); }
        }

        /// <summary>The part of Image shown while the button is pressed.</summary>
        [Category("Appearance")]
        public Rectangle PressedImageRectangle
        {
            get { return _pressedRect; }
            set { _pressedRect = value; Invalidate(); }
        }

        /// <summary>Whether this is the button of the screen on show.</summary>
        [Browsable(false)]
        public bool IsSelect
        {
            get { return _isSelect; }
            set { _isSelect = value; Invalidate(); }
        }

        /// <summary>Whether the button takes a place in its panel (its own Visible setting).</summary>
        internal bool IsShown
        {
            get { return _isShown; }
        }

        protected override void SetVisibleCore(bool value)
        {
            // The parent relays out only on a real change. The flag is set before PerformLayout so
            // the panel's layout already reads the new IsShown.
            if (_isShown != value)
            {
                _isShown = value;
                if (Parent != null) Parent.PerformLayout();
            }
            base.SetVisibleCore(value);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // base.OnClick raises Control.Click first, then this event.
            if (Click != null) Click(this, e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            _isMouseIn = true;
            Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            _isMouseIn = false;
            // Leaving clears the pressed state, so a button released outside is not drawn pressed.
            _isMouseDown = false;
            Invalidate();
            base.OnMouseLeave(e);
            if (MouseLeaveEvent != null) MouseLeaveEvent(this, e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Only the left button counts as pressed; any other button clears the pressed state.
            _isMouseDown = e.Button == MouseButtons.Left;
            Invalidate();
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            _isMouseDown = false;
            Invalidate();
            base.OnMouseUp(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            Invalidate();
            base.OnTextChanged(e);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            Invalidate();
            base.OnEnabledChanged(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // Inset by 2 pixels. DrawRectangle covers Width + 1 pixels, hence the -5, which keeps
            // the border 2 pixels from the right and bottom edges.
            Rectangle face = new Rectangle(2, 2, Width - 5, Height - 5);
            // Pressed overrides selected, which overrides hover; a disabled button gets no
            // overlay.
            int alpha = _isMouseDown ? 120 : _isSelect ? 90 : _isMouseIn ? 50 : 0;
            if (alpha > 0 && Enabled)
            {
                using (SolidBrush b = new SolidBrush(Color.FromArgb(alpha, Color.White)))
                    g.FillRectangle(b, face);
                if (_isSelect)
                    using (Pen p = new Pen(Color.FromArgb(200, Color.White)))
                        g.DrawRectangle(p, face);
            }
            int textHeight = Font.Height + 2;
            // The icon fits above the text band; Math.Max keeps the height from going negative on
            // a short button.
            Rectangle iconArea = new Rectangle(face.X, face.Y, face.Width, Math.Max(0, face.Height - textHeight));
            if (_image != null && iconArea.Width > 0 && iconArea.Height > 0)
            {
                Rectangle source = _isMouseDown ? _pressedRect : _isMouseIn ? _mouseOverRect : _displayRect;
                // An empty source rectangle, or one reaching outside the image, falls back to the
                // whole image.
                if (source.Width <= 0 || source.Height <= 0 || !new Rectangle(Point.Empty, _image.Size).Contains(source))
                    source = new Rectangle(Point.Empty, _image.Size);
                // Images only shrink, never enlarge: a 64×64 source in a 69×51 area scales by
                // 51/64 to 51×51 and is centred.
                float scale = Math.Min(1f, Math.Min((float)iconArea.Width / source.Width, (float)iconArea.Height / source.Height));
                // At least 1 pixel, so the Bitmap below never has a zero size.
                Size size = new Size(Math.Max(1, (int)(source.Width * scale)), Math.Max(1, (int)(source.Height * scale)));
                Rectangle dest = new Rectangle(iconArea.X + (iconArea.Width - size.Width) / 2,
                    iconArea.Y + (iconArea.Height - size.Height) / 2, size.Width, size.Height);
                if (Enabled) g.DrawImage(_image, dest, source, GraphicsUnit.Pixel);
                else
                    using (Bitmap part = new Bitmap(size.Width, size.Height))
                    {
                        using (Graphics pg = Graphics.FromImage(part))
                            pg.DrawImage(_image, new Rectangle(Point.Empty, size), source, GraphicsUnit.Pixel);
                        ControlPaint.DrawImageDisabled(g, part, dest.X, dest.Y, Color.Transparent);
                    }
            }
            // The text band spans the full width and ends at the bottom of the face.
            Rectangle textRect = new Rectangle(0, face.Bottom - textHeight, Width, textHeight);
            TextRenderer.DrawText(g, Text, Font, textRect, Enabled ? _textColor : SystemColors.GrayText,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            base.OnPaint(e);
        }
    }
}
