/*
 * Asks the user for a file name in a modal dialog. The caller sets LabelInfo and BackUpFileName
 * before showing it, and reads BackUpFileName after an OK result. OK refuses a blank name. The
 * message it shows comes from the language table read at load, or from built-in defaults.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Nova.Windows.Forms;
using Nova.NVControl;

namespace BriraRia.Cabinet
{
    public partial class Form_FileName : Form
    {
        public string BackUpFileName
        {
            get { return _backUpFileName; }
            set { _backUpFileName = value; }
        }

        public string LabelInfo
        {
            get { return _labelInfo; }
            set { _labelInfo = value; }
        }


        private string _backUpFileName = "BackUp";
        private string _labelInfo = "Please Input Filename：";
        /// <summary>
        /// Null until Load reads the language table; the OK handler checks for null before using
        /// it.
        /// </summary>
        private Hashtable _infoTable = null;


        public Form_FileName()
        {
            
            InitializeComponent();
        }

        private void Form_FileName_Shown(object sender, EventArgs e)
        {
            // Shown fires after Load, so these values replace whatever the designer or the
            // language update put in these two controls.
            label_instruction.Text = _labelInfo;
            textBox_targetsBackUpFileName.Text = _backUpFileName;
            // Selecting the text lets the user type over the suggested name at once.
            textBox_targetsBackUpFileName.SelectAll();
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            // Catches empty and whitespace-only names; a name such as " a " passes and is stored
            // untrimmed.
            if (textBox_targetsBackUpFileName.Text.Trim() == string.Empty)
            {
                String str_title = "提示";
                String str_text = "文件名称不能为空！";

                // Keys are looked up in lower case; a missing key keeps the default text.
                if (_infoTable != null && _infoTable.Contains("str_TitleInfo".ToLower()))
                {
                    str_title = (String)_infoTable["str_TitleInfo".ToLower()];
                }
                if (_infoTable != null && _infoTable.Contains("str_FileNameNoNull".ToLower()))
                {
                    str_text = (String)_infoTable["str_FileNameNoNull".ToLower()];
                }

                Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm,
                   str_text, str_title,
                   System.Windows.Forms.MessageBoxButtons.OK,
                   Nova.Windows.Forms.MessageBoxIconType.Information);
                return;
            }

            _backUpFileName = textBox_targetsBackUpFileName.Text;       

            // Setting DialogResult on a modally shown form closes it and returns OK to the caller.
            this.DialogResult = DialogResult.OK;
           
        }


        private void btn_cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }


        private void Form_FileName_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A user close from the window frame returns Cancel, the same as the Cancel button.
            if (e.CloseReason == CloseReason.UserClosing)
            {            
                this.DialogResult = DialogResult.Cancel;
            }
        }

        private void textBox_targetsBackUpFileName_TextChanged(object sender, EventArgs e)
        {
             // MaxLength is 30, so the box turns red once 30 characters are entered, the most it
             // will accept.
             if (textBox_targetsBackUpFileName.Text.Length >= textBox_targetsBackUpFileName.MaxLength)
            {
                textBox_targetsBackUpFileName.BackColor = Color.Red;
            }
            else
            {
                textBox_targetsBackUpFileName.BackColor = Color.FromArgb(255,255,255);
            }
        }
        /// <summary>
        /// Loads the window's texts and messages from the language file.
        /// </summary>
        private void Form_FileName_Load(object sender, EventArgs e)
        {
            Nova.Resource.Language.MultiLanguageUtils.UpdateLanguage(Form_Main.LangResFile, this);
            // Loads the strings that the OK handler's blank-name message uses into _infoTable.
            Nova.Resource.Language.MultiLanguageUtils.ReadLanguageResource(Form_Main.LangResFile, "Form_FileName_String", out _infoTable);
        }


    }
}
