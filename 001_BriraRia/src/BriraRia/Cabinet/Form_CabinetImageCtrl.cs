/*
 * Shows a small window for choosing a test colour and a brightness, and reports the choice to
 * subscribers through two events. Any change of radio button, a finished scroll-bar drag, or the
 * window loading raises CabinetImageCtrlEvent with a colour index and an intensity. The correction
 * check box raises EnableCorrectionEvent separately. Before each colour event, the colour index is
 * read back from the radio buttons, so the form's controls rather than its fields decide what is
 * sent.
 */
using System;
using System.Windows.Forms;

namespace BriraRia.Cabinet
{
    public partial class Form_CabinetImageCtrl : Form
    {
        /// <summary>
        /// Starts at 30, the scroll bar's designer value, and is kept in step only by the scroll
        /// handler.
        /// </summary>
        private int _intensity = 30;
        private int _colorIndex = 1;
        /// <summary>
        /// Starts false although the check box starts checked, and takes the box's state only once
        /// the box changes.
        /// </summary>
        private bool _bCorrecteChecked = false;

        public Form_CabinetImageCtrl()
        {
            InitializeComponent();
        }

       

        /// <summary>
        /// 设置和读取亮度值
        /// </summary>
        public int Intensity
        {
            get
            {
                return _intensity;
            }
            set
            {
                // Clamps to 0..100: 150 stores 100 and -5 stores 0. It moves neither the scroll
                // bar nor its label, and the events read the scroll bar.
                if (value < 0)
                {
                    _intensity = 0;
                }
                else if (value > 100)
                {
                    _intensity = 100;                   
                }
                else
                {
                    _intensity = value;
                }
            }
        }

        /// <summary>
        /// 设置和读取校正数据启用值
        /// </summary>
        public bool IsCorrecteChecked
        {
            get { return _bCorrecteChecked; }
            set { _bCorrecteChecked = value; }
        }

        /// <summary>
        /// 设置和读取颜色
        /// </summary>
        public int ColorIndex
        {
            get
            {
                return _colorIndex;
            }
            set
            {
                // Not checked; the next colour event replaces it with the index read from the
                // radio buttons.
                _colorIndex = value;
            }
        }

        #region 处理箱体画面控制类事件

        /// <summary>
        /// 事件委托：箱体画面控制类事件
        /// </summary>
        public delegate void CabinetImageCtrlEventHandler(object sender, CabinetImageInfoArgs e);
        public event CabinetImageCtrlEventHandler CabinetImageCtrlEvent;

        /// <summary>
        /// 处理箱体画面控制消息事件函数
        /// </summary>
        public void OnCabinetImageCtrlEvent()
        {
            // Refreshes _colorIndex from the radio buttons so the event carries what is on screen.
            GetCurColorIndex();
           
            if (CabinetImageCtrlEvent != null)
            {
                //形成状态信息事件参数
                if (radioButton_Black.Checked)
                {
                    // Black is sent as colour index 1 with intensity 0, whatever the scroll bar
                    // shows.
                    CabinetImageCtrlEvent(this, new CabinetImageInfoArgs(_colorIndex, 0));
                }
                else
                {
                    CabinetImageCtrlEvent(this, new CabinetImageInfoArgs(_colorIndex, hScrollBar_intensity.Value));
                }
                
            }
        }

        #endregion

        #region 处理校正开关事件

        /// <summary>
        /// 事件委托：EnableCorrectionEvent
        /// </summary>
        public delegate void EnableCorrectionEventHandler(object sender, bool e);
        public event EnableCorrectionEventHandler EnableCorrectionEvent;

        /// <summary>
        /// 处理是否校正数据开关的函数
        /// </summary>
        public void OnEnableCorrectEvent()
        {
            if (EnableCorrectionEvent != null)
            {
                EnableCorrectionEvent(this.checkBox_enableCorrect, checkBox_enableCorrect.Checked);
            }
        }

        #endregion


        /// <summary>
        /// 设置当前亮度和颜色
        /// </summary>
        public void SendCurrentSettings()
        {
            // Used at load to push the initial colour, intensity and correction state to
            // subscribers.
            OnCabinetImageCtrlEvent();        
            OnEnableCorrectEvent();
        }

        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires for the button being cleared as well as the one being set;
            // acting only on the checked one sends one event per switch.
            if (((RadioButton)sender).Checked )
            {
                OnCabinetImageCtrlEvent();
            }
        }

        private void checkBox_enableCorrection_CheckedChanged(object sender, EventArgs e)
        {
            _bCorrecteChecked = checkBox_enableCorrect.Checked;
            OnEnableCorrectEvent();
        }

        private void hScrollBar_intensity_Scroll(object sender, ScrollEventArgs e)
        {
            // Reacts only when a drag or click ends, so moving the thumb sends one event instead
            // of one per step.
            if (e.Type == ScrollEventType.EndScroll)
            {
                label_intensityRatio.Text = hScrollBar_intensity.Value.ToString() + "/100";
                _intensity = hScrollBar_intensity.Value;              
                OnCabinetImageCtrlEvent();

            }
        }

        private void btn_exit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void GetCurColorIndex()
        { 
            // Red 1, green 2, blue 3, white 4; black also gives 1, with its zero intensity set by
            // the caller. If no button is checked, the previous index stays.
            if(radioButton_red.Checked)
            {
                _colorIndex = 1;
            }
            else if (radioButton_green.Checked)
            {
                _colorIndex = 2;
            }
            else if (radioButton_blue.Checked)
            {
                _colorIndex = 3;
            }
            else if (radioButton_white.Checked)
            {
                _colorIndex = 4;
            }
            else if (radioButton_Black.Checked)
            {
                _colorIndex = 1;
            }
        }

        private void radioButton_Black_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
            {
                OnCabinetImageCtrlEvent();
            }
        }
            

        /// <summary>
        /// Loads the window's texts and messages from the language file.
        /// </summary>
        private void Form_cabinetImageCtrl_Load(object sender, EventArgs e)
        {
            Nova.Resource.Language.MultiLanguageUtils.UpdateLanguage(Form_Main.LangResFile, this);
            // Runs after the language update, so subscribers get the starting state as soon as the
            // window opens.
            SendCurrentSettings();
        }
    }

    /// <summary>
    /// 箱体画面控制事件参数类
    /// </summary>
    public class CabinetImageInfoArgs:EventArgs
    {
        private int _colorIndex;
        private int _intensity;

        /// <summary>
        /// 获取颜色
        /// </summary>
        public int ColorIndex
        {
            get { return _colorIndex; }            
        }

        /// <summary>
        /// 获取亮度
        /// </summary>
        public int Intensity
        {
            get { return _intensity; }           
        }

        public CabinetImageInfoArgs(int ColorIndex, int Intensity)
        {
            _colorIndex = ColorIndex;
            _intensity = Intensity;
        }
    }
}
