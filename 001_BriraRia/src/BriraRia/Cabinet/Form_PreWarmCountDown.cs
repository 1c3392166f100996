/*
 * Shows a countdown text that its owner writes through CountDown, and offers a skip button. The
 * control box is off, so the window closes only through skip or through its owner closing it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BriraRia.Cabinet
{
    /// <summary>
    /// The pre-warm countdown, shown modal while Tab_Correct's timer counts and closed by it at the
    /// end; the skip button raises IgnorePreWarmEvent and closes the window.
    /// </summary>
    public class Form_PreWarmCountDown : Form
    {
        private Label label_title;
        private Label label_countDown;
        private Button btn_ignore;

        public event IgnorePreWarmEventHandler IgnorePreWarmEvent;

        public Form_PreWarmCountDown()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The time left, as Tab_Correct writes it.
        /// </summary>
        public string CountDown
        {
            // Writes go straight to the label, so they belong on the thread that owns the form.
            get { return label_countDown.Text; }
            set { label_countDown.Text = value; }
        }

        private void Form_PreWarmCountDown_Load(object sender, EventArgs e)
        {
            Nova.Resource.Language.MultiLanguageUtils.UpdateLanguage(Form_Main.LangResFile, this);
        }

        private void btn_ignore_Click(object sender, EventArgs e)
        {
            // The event is raised before Close, so handlers run before the window shuts and the
            // caller's ShowDialog returns.
            if (IgnorePreWarmEvent != null)
            {
                IgnorePreWarmEvent();
            }
            Close();
        }

        private void InitializeComponent()
        {
            this.label_title = new Label();
            this.label_countDown = new Label();
            this.btn_ignore = new Button();
            this.SuspendLayout();
            this.label_title.AutoSize = true;
            this.label_title.Location = new Point(12, 15);
            this.label_title.Name = "label_title";
            this.label_title.Text = "预热倒计时：";
            this.label_countDown.Font = new Font("宋体", 15F, FontStyle.Bold);
            this.label_countDown.Location = new Point(12, 38);
            this.label_countDown.Name = "label_countDown";
            this.label_countDown.Size = new Size(236, 30);
            this.label_countDown.TextAlign = ContentAlignment.MiddleCenter;
            this.btn_ignore.Location = new Point(92, 76);
            this.btn_ignore.Name = "btn_ignore";
            this.btn_ignore.Size = new Size(75, 23);
            this.btn_ignore.Text = "跳过预热";
            this.btn_ignore.Click += new EventHandler(this.btn_ignore_Click);
            this.ClientSize = new Size(260, 110);
            this.ControlBox = false;
            this.Controls.Add(this.label_title);
            this.Controls.Add(this.label_countDown);
            this.Controls.Add(this.btn_ignore);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "Form_PreWarmCountDown";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "预热";
            this.Load += new EventHandler(this.Form_PreWarmCountDown_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
