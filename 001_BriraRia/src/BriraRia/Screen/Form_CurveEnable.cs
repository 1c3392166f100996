/*
 * Lets the caller edit data-correction settings: an overall enable flag, a module correction flag
 * with module row and column counts, and an absolute correction flag. The caller sets the
 * properties before showing the form, and the Load handler copies them into the controls. Only the
 * OK handler copies control values back into the fields. Cancel closes without writing them, so
 * the properties keep their earlier values.
 */
using System;
using System.Windows.Forms;
using BriraRia.Screen;
using Nova.Resource.Language;
using BitmapLib = System.Drawing.Bitmap;
using ColorLib = System.Drawing.Color;
using ColorPalletLib = System.Drawing.Imaging.ColorPalette;
using Graphics = System.Drawing.Graphics;
using ImageLockModeLib = System.Drawing.Imaging.ImageLockMode;
using ImageLib = System.Drawing.Image;
using PixelFormatLib = System.Drawing.Imaging.PixelFormat;
using PointLib = System.Drawing.Point;
using RectangleLib = System.Drawing.Rectangle;
using SizeLib = System.Drawing.Size;
using BriraRia.Cabinet;

namespace BriraRia.Screen
{
    /// <summary>
    /// 矫正开启界面
    /// </summary>
    public partial class Form_CurveEnable : Form
    {
        /// <summary>
        /// Defaults used when the caller sets nothing: correction on and a 16 by 16 module.
        /// </summary>
        private bool _bAmend = true;
        private int _moduleCol = 16;
        private int _moduleRow = 16;

        private bool _bAbsoluteCorrect;

        public Form_CurveEnable()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 启用数据修正
        /// </summary>
        public bool BAmend
        {
            get { return _bAmend; }
            set { _bAmend = value; }
        }

        public bool BAbsoluteCorrect
        {
            get { return _bAbsoluteCorrect; }
            set { _bAbsoluteCorrect = value; }
        }

        private bool _bAmenfModule;

        public bool BAmenfModule
        {
            get { return _bAmenfModule; }
            set { _bAmenfModule = value; }
        }

        public int ModuleCol
        {
            get { return _moduleCol; }
            set { _moduleCol = value; }
        }

        public int ModuleRow
        {
            get { return _moduleRow; }
            set { _moduleRow = value; }
        }

        /// <summary>
        /// The numeric boxes keep their default 0 to 100 range, so a ModuleCol or ModuleRow outside
        /// that range makes the Value assignment throw.
        /// </summary>
        private void Form_CurveEnable_Load(object sender, EventArgs e)
        {
            MultiLanguageUtils.UpdateLanguage(Form_Main.LangResFile, this);
            checkBox_amend.Checked = _bAmend;
            checkBox_AbsoluteCorrect.Checked = _bAbsoluteCorrect; 
            panel1.Enabled = _bAmend;
            checkBox_amendmodule.Checked = _bAmenfModule;
            numericUpDown_Col.Value = _moduleCol;
            numericUpDown_Row.Value = _moduleRow;
        }

        /// <summary>
        /// This handler is also wired to the absolute-correction box, where it only reapplies the
        /// main correction box's state to the panel.
        /// </summary>
        private void checkBox_amend_CheckedChanged(object sender, EventArgs e)
        {
             panel1.Enabled = checkBox_amend.Checked;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            _bAmend = checkBox_amend.Checked;
            // With correction off, the module flag is stored as false whatever its checkbox shows.
            // The module counts and the absolute flag are saved either way.
            if (_bAmend)
            {
                _bAmenfModule = checkBox_amendmodule.Checked;
            }
            else
            {
                _bAmenfModule = false;
            }
            _moduleCol = (int)numericUpDown_Col.Value;
            _moduleRow = (int)numericUpDown_Row.Value;
            this._bAbsoluteCorrect = checkBox_AbsoluteCorrect.Checked;
            DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Closing a modal dialog without setting DialogResult returns Cancel to ShowDialog.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
