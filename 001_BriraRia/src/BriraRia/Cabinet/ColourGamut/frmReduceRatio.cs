/*
 * Lets the user pick red, green and blue reduction ratios with three scroll bars. Each bar
 * position (1 to 9) is divided by 1000, giving 0.001 to 0.009. The result is shown in the label
 * beside the bar and stored in a backing field that the RedRatio, GreenRatio and BlueRatio
 * properties expose. When the sync checkbox is checked, which it is by default, moving any bar
 * sets all three through UniformAdjustLum. OK and Cancel only set DialogResult, so callers read
 * the ratios after ShowDialog returns.
 */
using System;
using System.Windows.Forms;
using Nova.Control.Correct;
using Nova.Correct.QuickViewCorrect;
using Nova.Resource.Language;
namespace BriraRia.Cabinet.ColourGamut
{
    public partial class frmReduceRatio : Form
    {
        #region  构造函数
        public frmReduceRatio()
        {
            InitializeComponent();
        }
        #endregion

        #region 属性

        /// <summary>
        /// 红色比率
        /// </summary>
        private double _redRatio = 0.003;

        /// <summary>
        /// Setting this changes only the field; the scroll bar and its label keep their current
        /// position and text.
        /// </summary>
        public double RedRatio
        {
            get { return _redRatio; }
            set { _redRatio = value; }
        }
       
        /// <summary>
        /// 绿色比率
        /// </summary>
        private double _greenRatio = 0.003;

        public double GreenRatio
        {
            get { return _greenRatio; }
            set { _greenRatio = value; }
        }


        private double _blueRatio = 0.003;

        public double BlueRatio
        {
            get { return _blueRatio; }
            set { _blueRatio = value; }
        }

        #endregion

        #region 事件

        /// <summary>
        /// Each of the three bar handlers has the same shape; only the colour of the controls and
        /// field differs.
        /// </summary>
        private void hScrollBar_blueAttennuation_Scroll(
            object sender,ScrollEventArgs e)
        {
            if (checkBox_syn.Checked)
            {
                // Synced mode passes e.NewValue so the other two bars follow this one.
                UniformAdjustLum(e.NewValue);
            }
            else
            {
                // Unsynced mode converts this bar's Value on its own, for example 5 becomes 0.005,
                // and leaves the other two channels untouched.
                this.label_blueAttennuation.Text =
                    (double.Parse(hScrollBar_blueAttennuation.Value.ToString()) / 1000)
                        .ToString();
                this._blueRatio =
                    (double.Parse(hScrollBar_blueAttennuation.Value.ToString()) / 1000);
            }
        }

        private void hScrollBar_greenAttennuation_Scroll(
            object sender,ScrollEventArgs e)
        {
            if (checkBox_syn.Checked)
            {
                UniformAdjustLum(e.NewValue);
            }
            else
            {
                this.label_greenAttennuation.Text =
                    (double.Parse(hScrollBar_greenAttennuation.Value.ToString()) / 1000)
                        .ToString();
                this._greenRatio =
                    (double.Parse(hScrollBar_greenAttennuation.Value.ToString()) / 1000);
            }
        }

        private void hScrollBar_redAttennuation_Scroll(
            object sender,ScrollEventArgs e)
        {
            if (checkBox_syn.Checked)
            {
                UniformAdjustLum(e.NewValue);
            }
            else
            {
                this.label_redAttennuation.Text = (
                                                      double.Parse(
                                                          hScrollBar_redAttennuation.Value.ToString())/1000).ToString
                    ();
                this._redRatio = (double.Parse(
                    hScrollBar_redAttennuation.Value.ToString())/1000);
            }
        }

        /// <summary>
        /// Setting Value in code does not raise Scroll, so this does not re-enter the handlers.
        /// IntensityValue comes from a bar with the same 1 to 9 range, so it fits all three. For
        /// example, 7 sets every bar to 7 and every ratio and label to 0.007.
        /// </summary>
        private void UniformAdjustLum(int IntensityValue)
        {
            hScrollBar_redAttennuation.Value = IntensityValue;
            hScrollBar_greenAttennuation.Value = IntensityValue;
            hScrollBar_blueAttennuation.Value = IntensityValue;
            label_redAttennuation.Text =
                (double.Parse(hScrollBar_redAttennuation.Value.ToString())/1000)
                    .ToString();
            this._redRatio =
                (double.Parse(hScrollBar_redAttennuation.Value.ToString())/1000);
            label_greenAttennuation.Text =
                (double.Parse(hScrollBar_greenAttennuation.Value.ToString())/1000)
                    .ToString();
            this._greenRatio =
                (double.Parse(hScrollBar_greenAttennuation.Value.ToString())/1000);
            label_blueAttennuation.Text =
                (double.Parse(hScrollBar_blueAttennuation.Value.ToString())/1000)
                    .ToString();
            this._blueRatio =
                (double.Parse(hScrollBar_blueAttennuation.Value.ToString())/1000);
        }

        /// <summary>
        /// Setting DialogResult closes the modal form; the ratio fields stay readable afterwards.
        /// </summary>
        private void vistaButton_ok_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void vistaButton_cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void frmReduceRatio_Load(object sender, EventArgs e)
        {
            MultiLanguageUtils.UpdateLanguage(Form_Main.LangResFile, this);
        }

        /// <summary>
        /// Language text is applied again each time the form is shown or hidden, not only on first
        /// load.
        /// </summary>
        private void frmReduceRatio_VisibleChanged(object sender, EventArgs e)
        {
            MultiLanguageUtils.UpdateLanguage(Form_Main.LangResFile, this);
        }

        #endregion
    }
}
