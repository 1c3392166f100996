/*
 * Modal dialog shown after repeated cabinet brightness exceptions, offering three choices:
 * recreate the database, continue without creating it, or clear the error state without creating
 * it. One click handler, shared by all three radio buttons, records the checked choice in
 * _exceptionOpertion. The caller reads that choice through ExceptionOpertion after OK.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace BriraRia.Cabinet
{
    public partial class frmConfirmExceptionOpertion : Form
    {
        private Hashtable _infoTable;

        private ExceptionOpertion _exceptionOpertion;
        public ExceptionOpertion ExceptionOpertion
        {
            get { return _exceptionOpertion; }
            set { _exceptionOpertion = value; }
        }

        public frmConfirmExceptionOpertion()
        {
            InitializeComponent();
        }

        /// <summary>
        /// OK is the only place this form sets DialogResult.OK; closing through the title bar makes
        /// ShowDialog return Cancel.
        /// </summary>
        private void crystalButton_OK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// The field is updated only here, on a click; the create-database button's initial checked
        /// state from the designer does not set it by itself.
        /// </summary>
        private void rbtnClearExcetionNotCreateDB_Click(object sender, EventArgs e)
        {
            if (rbtnCreateDB.Checked)
            {
                _exceptionOpertion = ExceptionOpertion.CreateDB;
            }
            else if (rbtnContinueNotCreateDB.Checked)
            {
                _exceptionOpertion =ExceptionOpertion.ContinueNotCreateDB;
            }
            else if (rbtnClearExcetionNotCreateDB.Checked)
            {
                _exceptionOpertion = ExceptionOpertion.ClearExcetionStateNotCreateDB;
            }
        }

        private void frmConfirmExceptionOpertion_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        #region 更新语言
        private void RefreshText(Hashtable hashTable)
        {
       }
#endregion 
        /// <summary>
        /// Loads the window's texts and messages from the language file.
        /// </summary>
        private void frmConfirmExceptionOpertion_Load(object sender, EventArgs e)
        {
            // Applies the language file to control texts, then loads this form's string table into
            // _infoTable and passes it to RefreshText.
            Nova.Resource.Language.MultiLanguageUtils.UpdateLanguage(Form_Main.LangResFile, this);
            Nova.Resource.Language.MultiLanguageUtils.ReadLanguageResource(Form_Main.LangResFile, "frmConfirmExceptionOpertion_String", out _infoTable);
            RefreshText(_infoTable);
        }

	
    }
     
}
