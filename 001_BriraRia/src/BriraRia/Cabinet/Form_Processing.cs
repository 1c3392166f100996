using System;
using System.Drawing;
using Thread = System.Threading.Thread;
using System.Windows.Forms;

namespace BriraRia.Cabinet
{
    /// <summary>
    /// The "please wait" window of a long job: a line of text, a progress bar that fills over the
    /// expected time (in seconds) given to the constructor, and a cancel button that raises
    /// ExitEvent. ShowProcessText shows it beside its owner, ShowProcessTextDialog shows it modal,
    /// RefreshText changes the text. Close and Hide take effect whenever they come: from another
    /// thread, or while the window is still opening (the window then goes as soon as it shows).
    /// </summary>
    public class Form_Processing : Form
    {
        private Label label_processText;
        private ProgressBar progressBar_process;
        private Button button_cancel;
        private Timer timer_process;

        private readonly Thread _windowThread = Thread.CurrentThread;
        private volatile bool _isCloseAsked;
        private volatile bool _isHideAsked;
        private bool _isGone;
        private bool _isInDialog;
        private bool _isDisposeAsked;

        private bool _isShowCancelButton = true;
        private bool _isEnglish = false;
        private string _lan = "zh-CN";

        /// <summary>
        /// Raised when the cancel button is pressed.
        /// </summary>
        public event EventHandler ExitEvent;

        /// <summary>
        /// The progress bar runs without an end.
        /// </summary>
        public Form_Processing()
            : this(0)
        {
        }

        /// <summary>
        /// The progress bar fills over expectedSeconds seconds (0: it runs without an end).
        /// </summary>
        public Form_Processing(int expectedSeconds)
        {
            InitializeComponent();
            if (expectedSeconds > 0)
            {
                progressBar_process.Style = ProgressBarStyle.Continuous;
                progressBar_process.Maximum = expectedSeconds;
                timer_process.Tick += new EventHandler(timer_process_Tick);
            }
            timer_process.Tick += delegate { GoIfAsked(); };
            LocationOff = Point.Empty;
        }

        /// <summary>
        /// Offset of the window from the centre of its owner.
        /// </summary>
        public Point LocationOff { get; set; }

        public string ProcessText
        {
            get { return label_processText.Text; }
            set { label_processText.Text = value; }
        }

        public bool IsShowCancelButton
        {
            get { return _isShowCancelButton; }
            set
            {
                _isShowCancelButton = value;
                button_cancel.Visible = value;
            }
        }

        public bool IsEnglish
        {
            get { return _isEnglish; }
            set
            {
                _isEnglish = value;
                button_cancel.Text = value ? "Cancel" : "取消";
            }
        }

        /// <summary>
        /// Language of the window (zh-CN, en, ko-KR); anything but zh-CN shows English texts.
        /// </summary>
        public string Lan
        {
            get { return _lan; }
            set
            {
                _lan = value;
                IsEnglish = !"zh-CN".Equals(value);
            }
        }

        /// <summary>
        /// Shows the window without blocking, over its owner.
        /// </summary>
        public void ShowProcessText(Form parentForm, string processText)
        {
            ForgetEarlierClose();
            ProcessText = processText;
            PlaceOver(parentForm);
            if (!Visible)
            {
                timer_process.Start();
                if (parentForm != null && !parentForm.IsDisposed)
                {
                    Show(parentForm);
                }
                else
                {
                    Show();
                }
            }
            Refresh();
        }

        /// <summary>
        /// Shows the window modal over its owner; it stays until Close or Hide.
        /// </summary>
        public void ShowProcessTextDialog(Form parentForm, string processText)
        {
            ForgetEarlierClose();
            ProcessText = processText;
            if (Visible)
            {
                Refresh();
                return;
            }
            PlaceOver(parentForm);
            timer_process.Start();
            _isInDialog = true;
            try
            {
                if (parentForm != null && !parentForm.IsDisposed)
                {
                    ShowDialog(parentForm);
                }
                else
                {
                    ShowDialog();
                }
            }
            finally
            {
                _isInDialog = false;
            }
            if (_isDisposeAsked)
            {
                Dispose();
            }
        }

        /// <summary>
        /// Disposed while it is shown modal, the window is disposed once its ShowDialog has
        /// returned: Mono's modal loop waits for ever on a window whose handle went before the loop
        /// saw it close (it is closed, and the loop shown over it has not ended yet).
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && _isInDialog)
            {
                _isDisposeAsked = true;
                return;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Changes the text of the shown window.
        /// </summary>
        public void RefreshText(Form parentForm, string processText)
        {
            ProcessText = processText;
            Refresh();
        }

        private void PlaceOver(Form parentForm)
        {
            if (parentForm == null || parentForm.IsDisposed)
            {
                StartPosition = FormStartPosition.CenterScreen;
                return;
            }
            StartPosition = FormStartPosition.Manual;
            Location = new Point(parentForm.Left + (parentForm.Width - Width) / 2 + LocationOff.X,
                                 parentForm.Top + (parentForm.Height - Height) / 2 + LocationOff.Y);
        }

        private void timer_process_Tick(object sender, EventArgs e)
        {
            // The bar stops one step short of the end: the job, not the clock, closes the window.
            if (progressBar_process.Value < progressBar_process.Maximum - 1)
            {
                progressBar_process.Value++;
            }
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            if (ExitEvent != null)
            {
                ExitEvent(this, EventArgs.Empty);
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            timer_process.Stop();
            base.OnFormClosed(e);
        }

        public new void Close()
        {
            if (IsHandleCreated || Thread.CurrentThread != _windowThread)
            {
                _isCloseAsked = true;
            }
            TakeEffect();
        }

        public new void Hide()
        {
            if (IsHandleCreated || Thread.CurrentThread != _windowThread)
            {
                _isHideAsked = true;
            }
            TakeEffect();
        }

        /// <summary>
        /// Done at once on the window's thread; from another thread it is posted there. Asked from
        /// another thread before the window exists, it waits for the window to show (on the window's
        /// own thread it is nothing then, as for any window).
        /// </summary>
        private void TakeEffect()
        {
            if (IsDisposed || !IsHandleCreated)
            {
                return;
            }
            if (Thread.CurrentThread != _windowThread)
            {
                BeginInvoke(new MethodInvoker(GoIfAsked));
                return;
            }
            GoIfAsked();
        }

        private void GoIfAsked()
        {
            if (IsDisposed || (!_isCloseAsked && !_isHideAsked))
            {
                return;
            }
            _isGone = true;
            timer_process.Stop();
            if (_isCloseAsked)
            {
                base.Close();
            }
            else
            {
                base.Hide();
            }
        }

        /// <summary>
        /// A new showing after the window went starts without the requests that made it go; a
        /// request that came before the window showed at all still counts.
        /// </summary>
        private void ForgetEarlierClose()
        {
            if (_isGone)
            {
                _isGone = false;
                _isCloseAsked = false;
                _isHideAsked = false;
            }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible && (_isCloseAsked || _isHideAsked))
            {
                BeginInvoke(new MethodInvoker(GoIfAsked));
            }
        }

        private void InitializeComponent()
        {
            this.label_processText = new Label();
            this.progressBar_process = new ProgressBar();
            this.button_cancel = new Button();
            this.timer_process = new Timer();
            this.SuspendLayout();
            this.label_processText.Location = new Point(12, 12);
            this.label_processText.Name = "label_processText";
            this.label_processText.Size = new Size(336, 36);
            this.progressBar_process.Location = new Point(12, 54);
            this.progressBar_process.Name = "progressBar_process";
            this.progressBar_process.Size = new Size(336, 18);
            this.progressBar_process.Style = ProgressBarStyle.Marquee;
            this.button_cancel.Location = new Point(273, 80);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new Size(75, 23);
            this.button_cancel.Text = "取消";
            this.button_cancel.Click += new EventHandler(this.button_cancel_Click);
            this.timer_process.Interval = 1000;
            this.ClientSize = new Size(360, 112);
            this.ControlBox = false;
            this.Controls.Add(this.label_processText);
            this.Controls.Add(this.progressBar_process);
            this.Controls.Add(this.button_cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "Form_Processing";
            this.ShowInTaskbar = false;
            this.Text = "";
            this.ResumeLayout(false);
        }
    }
}
