/*
 * Asks how to go on as a modal dialog. Each of the two answer buttons stores its choice in Res and
 * ends the dialog with OK. The cancel button, or Esc, ends it with Cancel and leaves Res at its
 * default value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BriraRia.Cabinet
{
    /// <summary>
    /// Asked when the cabinet ID has a partly filled record (ratio: the filled part, 0..1): replace the
    /// record, or input another ID. Res holds the answer once the dialog returns OK.
    /// </summary>
    public class Form_QuestionBox : Form
    {
        private Label label_question;
        private Button btn_modify;
        private Button btn_reInput;
        private Button btn_cancel;

        public Form_QuestionBox(double ratio)
        {
            InitializeComponent();
            // The ratio is shown as a percent with up to two decimals: 0.4567 gives 45.67 and 0.5
            // gives 50.
            label_question.Text = string.Format("该箱体编号已有{0:0.##}%的校正系数记录，请选择：覆盖该记录，或重新输入箱体编号。", ratio * 100);
        }

        public PartFillQuestionResType Res { get; private set; }

        private void Form_QuestionBox_Load(object sender, EventArgs e)
        {
            Nova.Resource.Language.MultiLanguageUtils.UpdateLanguage(Form_Main.LangResFile, this);
        }

        private void Answer(PartFillQuestionResType res)
        {
            // Res is set before the dialog ends, so a caller that reads it after an OK result gets
            // this answer.
            Res = res;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            this.label_question = new Label();
            this.btn_modify = new Button();
            this.btn_reInput = new Button();
            this.btn_cancel = new Button();
            this.SuspendLayout();
            this.label_question.Location = new Point(12, 12);
            this.label_question.Name = "label_question";
            this.label_question.Size = new Size(320, 48);
            this.btn_modify.Location = new Point(12, 68);
            this.btn_modify.Name = "btn_modify";
            this.btn_modify.Size = new Size(100, 23);
            this.btn_modify.Text = "覆盖记录";
            this.btn_modify.Click += delegate { Answer(PartFillQuestionResType.Modify); };
            this.btn_reInput.Location = new Point(122, 68);
            this.btn_reInput.Name = "btn_reInput";
            this.btn_reInput.Size = new Size(100, 23);
            this.btn_reInput.Text = "重新输入";
            this.btn_reInput.Click += delegate { Answer(PartFillQuestionResType.ReInput); };
            this.btn_cancel.DialogResult = DialogResult.Cancel;
            this.btn_cancel.Location = new Point(232, 68);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new Size(100, 23);
            this.btn_cancel.Text = "取消";
            this.CancelButton = this.btn_cancel;
            this.ClientSize = new Size(344, 103);
            this.Controls.Add(this.label_question);
            this.Controls.Add(this.btn_modify);
            this.Controls.Add(this.btn_reInput);
            this.Controls.Add(this.btn_cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_QuestionBox";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "提示";
            this.Load += new EventHandler(this.Form_QuestionBox_Load);
            this.ResumeLayout(false);
        }
    }
}
