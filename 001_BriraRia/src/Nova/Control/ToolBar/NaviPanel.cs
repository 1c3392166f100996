using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Nova.Control.ToolBar
{
    /// <summary>
    /// A group of the navigation bar: a main button (Image above Text) at the left, in
    /// MainButtonRect, and, while the group is unfolded (PanelFold false), its child buttons in a
    /// row to the right of it. A group starts folded; a click on the main button folds or unfolds it. The child
    /// buttons are those in childBtnCollection: a ChildButton added to Controls joins it, and
    /// adding or removing one there shows or takes away its button. Other controls (such as a
    /// status strip) keep their own docking.
    /// </summary>
    public class NaviPanel : System.Windows.Forms.Panel
    {
        private const int DefaultMainButtonWidth = 72;

        private readonly OwnedCollection<ChildButton> _childButtons;
        private Image _image;
        private Color _textColor = Color.Black;
        private Rectangle _backgroundPaintLimit = Rectangle.Empty;
        private Rectangle _mainButtonRect = Rectangle.Empty;
        private bool _panelFold = true;
        private bool _isSelectPanel;
        private bool _isMouseInMain;

        public NaviPanel()
        {
            _childButtons = new OwnedCollection<ChildButton>(this, RelayoutBar);
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw
                | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
        }

        /// <summary>The child buttons shown in this panel.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public OwnedCollection<ChildButton> childBtnCollection
        {
            get { return _childButtons; }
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

        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; Invalidate(); }
        }

        /// <summary>The part of the panel whose background is painted; empty for all of it.</summary>
        [Category("Appearance")]
        public Rectangle BackgroundPaintLimit
        {
            get { return _backgroundPaintLimit; }
            set { _backgroundPaintLimit = value; Invalidate(); }
        }

        /// <summary>Where the main button lies; empty for a column at the left, the panel's height.</summary>
        [Category("Layout")]
        public Rectangle MainButtonRect
        {
            get
            {
                if (_mainButtonRect.Width > 0 && _mainButtonRect.Height > 0) return _mainButtonRect;
                return new Rectangle(0, 0, DefaultMainButtonWidth, Height);
            }
            set { _mainButtonRect = value; RelayoutBar(); }
        }

        /// <summary>True while the child buttons are hidden and only the main button shows.</summary>
        [Category("Behavior")]
        public bool PanelFold
        {
            get { return _panelFold; }
            set
            {
                if (_panelFold == value) return;
                _panelFold = value;
                RelayoutBar();
            }
        }

        /// <summary>Marks the group whose screen is on show.</summary>
        [Category("Behavior")]
        public bool IsSelectPanel
        {
            get { return _isSelectPanel; }
            set { _isSelectPanel = value; Invalidate(); }
        }

        /// <summary>
        /// What a click on the main button does: unfolds a folded panel (folding the other panels of
        /// the same bar) or folds an unfolded one.
        /// </summary>
        public void panelMouseDown()
        {
            if (_panelFold)
            {
                ToolBarContainer container = Parent as ToolBarContainer;
                if (container != null)
                    foreach (NaviPanel other in container.PanelCollection)
                        if (other != this) other._panelFold = true;
                _panelFold = false;
            }
            else
            {
                _panelFold = true;
            }
            RelayoutBar();
        }

        /// <summary>Clears the selection mark of every child button of this panel.</summary>
        public void clearBtnSelect_Panel()
        {
            foreach (ChildButton button in _childButtons)
                button.IsSelect = false;
        }

        /// <summary>The width the panel takes in the bar: its main button, and its child buttons when unfolded.</summary>
        internal int PreferredBarWidth
        {
            get
            {
                int width = MainButtonRect.Right;
                if (!_panelFold)
                    foreach (ChildButton button in _childButtons)
                        if (button.IsShown) width += button.Width;
                return width;
            }
        }

        internal void RelayoutBar()
        {
            if (Parent is ToolBarContainer) Parent.PerformLayout();
            PerformLayout();
            Invalidate();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            ChildButton button = e.Control as ChildButton;
            if (button != null && !_childButtons.Contains(button)) _childButtons.Add(button);
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            ChildButton button = e.Control as ChildButton;
            if (button != null && _childButtons.Contains(button)) _childButtons.Remove(button);
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            int x = MainButtonRect.Right;
            foreach (ChildButton button in _childButtons)
            {
                if (!button.IsShown) continue;
                // A folded panel's buttons lie beyond its width, so they are clipped away.
                button.SetBounds(_panelFold ? Width + x : x, Math.Max(0, (Height - button.Height) / 2), button.Width, button.Height);
                x += button.Width;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            bool inMain = MainButtonRect.Contains(e.Location);
            if (inMain != _isMouseInMain)
            {
                _isMouseInMain = inMain;
                Invalidate(MainButtonRect);
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            _isMouseInMain = false;
            Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left && (Text.Length > 0 || _image != null) && MainButtonRect.Contains(e.Location))
                panelMouseDown();
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            Color parentBack = Parent != null ? Parent.BackColor : SystemColors.Control;
            using (SolidBrush b = new SolidBrush(parentBack))
                e.Graphics.FillRectangle(b, ClientRectangle);
            Rectangle area = _backgroundPaintLimit.Width > 0 && _backgroundPaintLimit.Height > 0
                ? Rectangle.Intersect(_backgroundPaintLimit, ClientRectangle) : ClientRectangle;
            if (BackColor.A > 0)
                using (SolidBrush b = new SolidBrush(BackColor))
                    e.Graphics.FillRectangle(b, area);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle main = MainButtonRect;
            if (_isSelectPanel || _isMouseInMain)
                using (SolidBrush b = new SolidBrush(Color.FromArgb(_isSelectPanel ? 90 : 50, Color.White)))
                    e.Graphics.FillRectangle(b, main);
            int textHeight = Text.Length > 0 ? Font.Height + 2 : 0;
            if (_image != null)
            {
                Rectangle iconArea = new Rectangle(main.X + 2, main.Y + 2, main.Width - 4, Math.Max(1, main.Height - textHeight - 4));
                float scale = Math.Min(1f, Math.Min((float)iconArea.Width / _image.Width, (float)iconArea.Height / _image.Height));
                Size size = new Size(Math.Max(1, (int)(_image.Width * scale)), Math.Max(1, (int)(_image.Height * scale)));
                e.Graphics.DrawImage(_image, new Rectangle(iconArea.X + (iconArea.Width - size.Width) / 2,
                    iconArea.Y + (iconArea.Height - size.Height) / 2, size.Width, size.Height));
            }
            if (textHeight > 0)
                TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(main.X, main.Bottom - textHeight - 2, main.Width, textHeight),
                    _textColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            base.OnPaint(e);
        }
    }
}
