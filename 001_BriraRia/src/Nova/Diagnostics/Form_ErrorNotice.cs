using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Nova.Diagnostics
{
    /// <summary>
    /// Tells the user of an error that nothing caught: the program and its version, the error's
    /// text and whom to send it to. When bAlert is set the user may end the program (the dialog
    /// then returns Abort) or go on (Ignore); otherwise it only closes (OK). Its texts come from
    /// the "Form_ErrorNotice" section of the language file (keys text, label_notice, label_mail,
    /// button_exit, button_continue, button_ok).
    /// </summary>
    public class Form_ErrorNotice : Form
    {
        public string ExceptionMsg = "";
        public string SoftwareName = "";
        public string SoftVersion = "";
        public List<string> RecipientEmailList = new List<string>();
        public bool bAlert = false;

        private readonly Label label_notice = new Label();
        private readonly TextBox textBox_message = new TextBox();
        private readonly Label label_mail = new Label();
        private readonly Button button_exit = new Button();
        private readonly Button button_continue = new Button();
        private readonly Button button_ok = new Button();
        private string _caption = "错误";
        private string _mailText = "请将以上信息发送至：";

        public Form_ErrorNotice()
        {
            Name = "Form_ErrorNotice";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(480, 300);

            label_notice.Name = "label_notice";
            label_notice.Text = "程序发生了未处理的错误：";
            label_notice.SetBounds(12, 12, 456, 20);
            textBox_message.Name = "textBox_message";
            textBox_message.Multiline = true;
            textBox_message.ReadOnly = true;
            textBox_message.ScrollBars = ScrollBars.Both;
            textBox_message.WordWrap = false;
            textBox_message.SetBounds(12, 36, 456, 180);
            label_mail.Name = "label_mail";
            label_mail.SetBounds(12, 222, 456, 36);
            button_exit.Name = "button_exit";
            button_exit.Text = "退出程序";
            button_exit.DialogResult = DialogResult.Abort;
            button_exit.SetBounds(226, 264, 118, 26);
            button_continue.Name = "button_continue";
            button_continue.Text = "继续";
            button_continue.DialogResult = DialogResult.Ignore;
            button_continue.SetBounds(350, 264, 118, 26);
            button_ok.Name = "button_ok";
            button_ok.Text = "确定";
            button_ok.DialogResult = DialogResult.OK;
            button_ok.SetBounds(350, 264, 118, 26);
            Controls.AddRange(new System.Windows.Forms.Control[] { label_notice, textBox_message, label_mail, button_exit, button_continue, button_ok });
        }

        /// <summary>
        /// Takes the dialog's texts from a table read from its language file section: "text" for
        /// its caption, a control's Name for that control.
        /// </summary>
        public void LoadLanguageResource(Hashtable table)
        {
            if (table == null)
            {
                return;
            }
            _caption = Lookup(table, "text", _caption);
            _mailText = Lookup(table, label_mail.Name.ToLower(), _mailText);
            foreach (System.Windows.Forms.Control control in Controls)
            {
                control.Text = Lookup(table, control.Name.ToLower(), control.Text);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            Text = (SoftwareName + " " + SoftVersion).Trim() + " - " + _caption;
            textBox_message.Text = (ExceptionMsg ?? "").Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
            label_mail.Text = _mailText + String.Join("; ", RecipientEmailList.Distinct().ToArray());
            button_exit.Visible = bAlert;
            button_continue.Visible = bAlert;
            button_ok.Visible = !bAlert;
            AcceptButton = bAlert ? button_continue : button_ok;
            CancelButton = bAlert ? button_continue : button_ok;
            base.OnLoad(e);
        }

        private static string Lookup(Hashtable table, string key, string text)
        {
            return table.ContainsKey(key) ? (string)table[key] : text;
        }
    }
}
