// Stand-in for IPAddressControlLib.IPAddressControl, an outside IPv4 address box that no
// package registry serves. Own code, written from what Tab_Net sets and binds: four fields of
// 0-255 joined by dots in Text ("..." when empty), a '.' or a full field moving to the next
// one, and TextChanged raised on every edit so that a data binding follows it.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace IPAddressControlLib
{
    public class IPAddressControl : UserControl
    {
        private const int FieldCount = 4;
        private readonly TextBox[] _fields = new TextBox[FieldCount];
        private readonly Label[] _dots = new Label[FieldCount - 1];
        private bool _autoHeight = true;
        private bool _allowInternalTab;
        private bool _readOnly;
        private BorderStyle _borderStyle = BorderStyle.Fixed3D;

        public IPAddressControl()
        {
            for (int i = 0; i < FieldCount; i++)
            {
                TextBox field = new TextBox();
                field.BorderStyle = BorderStyle.None;
                field.MaxLength = 3;
                field.TextAlign = HorizontalAlignment.Center;
                field.TabStop = false;
                int index = i;
                field.KeyPress += delegate(object s, KeyPressEventArgs e) { OnFieldKeyPress(index, e); };
                field.TextChanged += delegate { OnFieldTextChanged(index); };
                _fields[i] = field;
                Controls.Add(field);
                if (i < FieldCount - 1)
                {
                    Label dot = new Label();
                    dot.Text = ".";
                    dot.AutoSize = false;
                    dot.TextAlign = ContentAlignment.MiddleCenter;
                    _dots[i] = dot;
                    Controls.Add(dot);
                }
            }
            base.BorderStyle = _borderStyle;
            BackColor = SystemColors.Window;
            LayoutFields();
        }

        /// <summary>Whether Tab moves from field to field before leaving the control.</summary>
        [Category("Behavior")]
        public bool AllowInternalTab
        {
            get { return _allowInternalTab; }
            set
            {
                _allowInternalTab = value;
                foreach (TextBox f in _fields) f.TabStop = value;
            }
        }

        /// <summary>Whether the height follows the font.</summary>
        [Category("Layout")]
        public bool AutoHeight
        {
            get { return _autoHeight; }
            set { _autoHeight = value; LayoutFields(); }
        }

        [Category("Behavior")]
        public bool ReadOnly
        {
            get { return _readOnly; }
            set
            {
                _readOnly = value;
                foreach (TextBox f in _fields) f.ReadOnly = value;
            }
        }

        [Category("Appearance")]
        public new BorderStyle BorderStyle
        {
            get { return _borderStyle; }
            set { _borderStyle = value; base.BorderStyle = value; LayoutFields(); }
        }

        /// <summary>The address as a.b.c.d; empty fields leave their place empty ("..." for none).</summary>
        [Browsable(true)]
        [Bindable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get
            {
                string[] parts = new string[FieldCount];
                for (int i = 0; i < FieldCount; i++) parts[i] = _fields[i].Text;
                return string.Join(".", parts);
            }
            set
            {
                string[] parts = (value ?? string.Empty).Split('.');
                for (int i = 0; i < FieldCount; i++)
                {
                    string part = i < parts.Length ? parts[i].Trim() : string.Empty;
                    int n;
                    _fields[i].Text = int.TryParse(part, out n) && n >= 0 && n <= 255 ? n.ToString() : string.Empty;
                }
            }
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            foreach (TextBox f in _fields) f.BackColor = BackColor;
            foreach (Label d in _dots) d.BackColor = BackColor;
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            LayoutFields();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            LayoutFields();
        }

        private void OnFieldKeyPress(int index, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                e.Handled = true;
                if (index < FieldCount - 1 && _fields[index].Text.Length > 0) FocusField(index + 1);
            }
            else if (e.KeyChar == '\b' && _fields[index].SelectionStart == 0 && _fields[index].SelectionLength == 0 && index > 0)
            {
                e.Handled = true;
                FocusField(index - 1);
                _fields[index - 1].SelectionStart = _fields[index - 1].Text.Length;
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void OnFieldTextChanged(int index)
        {
            TextBox field = _fields[index];
            int n;
            if (int.TryParse(field.Text, out n) && n > 255)
            {
                field.Text = "255";
                field.SelectionStart = 3;
                return;
            }
            if (field.Focused && field.Text.Length == 3 && index < FieldCount - 1) FocusField(index + 1);
            OnTextChanged(EventArgs.Empty);
        }

        private void FocusField(int index)
        {
            _fields[index].Focus();
            _fields[index].SelectAll();
        }

        private void LayoutFields()
        {
            if (_fields[FieldCount - 1] == null) return;
            int fieldHeight = _fields[0].PreferredHeight;
            if (_autoHeight)
            {
                int border = Height - ClientSize.Height;
                int wanted = fieldHeight + border + 2;
                if (Height != wanted) Height = wanted;
            }
            int dotWidth = TextRenderer.MeasureText(".", Font, Size.Empty, TextFormatFlags.NoPadding).Width;
            int fieldWidth = Math.Max(1, (ClientSize.Width - dotWidth * (FieldCount - 1)) / FieldCount);
            int top = Math.Max(0, (ClientSize.Height - fieldHeight) / 2);
            int x = 0;
            for (int i = 0; i < FieldCount; i++)
            {
                _fields[i].SetBounds(x, top, fieldWidth, fieldHeight);
                x += fieldWidth;
                if (i < FieldCount - 1)
                {
                    _dots[i].SetBounds(x, 0, dotWidth, ClientSize.Height);
                    x += dotWidth;
                }
            }
        }
    }
}
