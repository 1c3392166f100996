/*
 * Shows a small modal dialog that pre-fills the proposed cabinet ID and checks the typed text on
 * OK. On success it writes the trimmed text back to CabinetID and closes with DialogResult.OK.
 * Cancel and Escape close it with DialogResult.Cancel and leave CabinetID as it came in.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Nova.Windows.Forms;

namespace BriraRia.Cabinet
{
    /// <summary>
    /// Asks for the ID of the cabinet about to be corrected (the one-cabinet twin of
    /// Form_BigCabinetName): CabinetID goes in as the proposal and comes out as typed, on OK.
    /// </summary>
    public class Form_CabinetName : Form
    {
        private Label label_name;
        private TextBox textBox_CabinetName;
        private Button btn_ok;
        private Button btn_cancel;

        public Form_CabinetName()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only a successful OK assigns this, so after Cancel it still holds whatever the caller
        /// proposed.
        /// </summary>
        public string CabinetID { get; set; }

        private void Form_CabinetName_Load(object sender, EventArgs e)
        {
            Nova.Resource.Language.MultiLanguageUtils.UpdateLanguage(Form_Main.LangResFile, this);
            textBox_CabinetName.Text = CabinetID;
            // Selecting the proposal lets the operator's first keystroke replace it.
            textBox_CabinetName.SelectAll();
        }

        /// <summary>
        /// The ID may be neither empty nor longer than 255 characters; the form stays open otherwise.
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            string caption = "提示";
            // Both checks use the trimmed text, so an ID of spaces only counts as empty and "  A1
            // " is stored as "A1"; the 255 limit counts only the trimmed characters.
            if (textBox_CabinetName.Text.Trim() == string.Empty)
            {
                CustomMessageBox.ShowTopMostCustomMessageBox(this, "箱体编号不能为空！", caption, MessageBoxButtons.OK, MessageBoxIconType.Information);
                return;
            }
            if (textBox_CabinetName.Text.Trim().Length > 255)
            {
                CustomMessageBox.ShowTopMostCustomMessageBox(this, "箱体编号不能超过255位！", caption, MessageBoxButtons.OK, MessageBoxIconType.Information);
                return;
            }
            CabinetID = textBox_CabinetName.Text.Trim();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            this.label_name = new Label();
            this.textBox_CabinetName = new TextBox();
            this.btn_ok = new Button();
            this.btn_cancel = new Button();
            this.SuspendLayout();
            this.label_name.AutoSize = true;
            this.label_name.Location = new Point(12, 18);
            this.label_name.Name = "label_name";
            this.label_name.Text = "箱体编号：";
            this.textBox_CabinetName.Location = new Point(90, 15);
            this.textBox_CabinetName.Name = "textBox_CabinetName";
            this.textBox_CabinetName.Size = new Size(200, 21);
            this.btn_ok.Location = new Point(134, 50);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new Size(75, 23);
            this.btn_ok.Text = "确定";
            this.btn_ok.Click += new EventHandler(this.btn_ok_Click);
            this.btn_cancel.DialogResult = DialogResult.Cancel;
            this.btn_cancel.Location = new Point(215, 50);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new Size(75, 23);
            this.btn_cancel.Text = "取消";
            this.AcceptButton = this.btn_ok;
            this.CancelButton = this.btn_cancel;
            this.ClientSize = new Size(304, 85);
            this.Controls.Add(this.label_name);
            this.Controls.Add(this.textBox_CabinetName);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.btn_cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_CabinetName";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "箱体编号";
            this.Load += new EventHandler(this.Form_CabinetName_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
