/*
 * Splits the screen's pixel area into sub-rectangles, draws them as a custom bitmap through
 * Form_Main.LCTCorrection, waits for the completion notification and then lists the areas in
 * cbxAreaID so the user can pick one. The isViewReset constructor argument chooses the mode. Reset
 * mode shows panel_Reset, where the user enters counts and presses vistaButton_reView. Number mode
 * divides at load from the SubCols and SubRows that were passed in. The fields _rectangle and
 * _manualWaitEvent are shared by the drawing paths and the notification handler, which Load
 * subscribes and FormClosing removes. After the form closes with OK, callers read SelectItem and
 * AreaRectangle.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Nova.Control.Correct;
using Nova.Correct.Application;
using Nova.Correct.Log;
using Nova.LCT.CorrectionProtocol;
using Nova.LCT.GigabitSystem.DataClass;
using Nova.Windows.Forms;
using BriraRia.Cabinet.ModuleCorrect;

namespace BriraRia.Cabinet
{
    public partial class frmAutoModule2 : Form
    {
        public frmAutoModule2()
        {
            InitializeComponent();
        }

        /// <summary>
        /// When isViewReset is true, Load shows panel_Reset and skips the initial division;
        /// otherwise panel_Number stays in front and DivideArea runs at load.
        /// </summary>
        public frmAutoModule2(bool isViewReset)
        {
            InitializeComponent();
            _isViewReset = isViewReset;
        }

        /// <summary>
        /// Reset before each display request and set by LCTCorrection_NotifyCustomBmpSettedEvent.
        /// The drawing paths block on it for up to 20000 ms.
        /// </summary>
        private ManualResetEvent _manualWaitEvent = new ManualResetEvent(false);

        /// <summary>
        /// Serializes DivideArea runs started on worker threads by checkBox_number_CheckedChanged,
        /// so two quick toggles never draw at the same time.
        /// </summary>
        private readonly object _divideLock = new object();

        /// <summary>
        /// Used with _moduleRows as the divisor in CheckColAndRow and SetText, and passed to
        /// SubArea by vistaButton_reView_Click.
        /// </summary>
        private int _moduleCols;

        //分割的行、列数
        private int _moduleRows;

        /// <summary>
        /// Load moves these into ncolMax/nrowMax and then zeroes them, so they must be set before
        /// the form is shown.
        /// </summary>
        private int _subCols;
        private int _subRows;

        /// <summary>
        /// One entry per divided area; cbxAreaID shows them as items 1 to Length.
        /// </summary>
        private Rectangle[] _rectangle;

        //当前选中的分割项
        private Rectangle _selectRectangle;

        /// <summary>
        /// Zero-based index of the chosen area, kept in step with cbxAreaID.SelectedIndex.
        /// </summary>
        private int _selectItem;


        private NetFreamResults _netFreamResults;

        //进度窗体
        private Form_Processing _frmProcessing;
        /// <summary>
        /// Replaced whenever UpdateFont runs.
        /// </summary>
        private Font _font = new Font("宋体", 9.0f);

        /// <summary>
        /// When non-null at load, its values replace the default prompt strings.
        /// </summary>
        private Hashtable _infoTable;

        /// <summary>
        /// While true, CheckColAndRow returns true at once and the checkbox handler does not
        /// redraw, so control values set during Load trigger no prompts and no drawing.
        /// </summary>
        private bool _isLoading;

        private bool _isViewReset;

        /// <summary>
        /// Sub-division counts that DivideArea passes to SubArea.
        /// </summary>
        private int ncolMax;
        private int nrowMax;

        public int ModuleCols
        {
            get
            {
                return _moduleCols;
            }
            set
            {
                _moduleCols = value;
            }
        }

        public int ModuleRows
        {
            get
            {
                return _moduleRows;
            }
            set
            {
                _moduleRows = value;
            }
        }

        public int SubCols
        {
            get
            {
                return _subCols;
            }
            set
            {
                _subCols = value;
            }
        }

        public int SubRows
        {
            get
            {
                return _subRows;
            }
            set
            {
                _subRows = value;
            }
        }

        /// <summary>
        /// 划分的区域范围
        /// </summary>
        public Rectangle[] AreaRectangle
        {
            get
            {
                return _rectangle;
            }
            set
            {
                _rectangle = value;
            }
        }

        /// <summary>
        /// 当前选中的区域可视范围
        /// </summary>
        public Rectangle SelectRectangle
        {
            get
            {
                return _selectRectangle;
            }
            set
            {
                _selectRectangle = value;
            }
        }

        /// <summary>
        /// 当前选中的选项
        /// </summary>
        public int SelectItem
        {
            get
            {
                return _selectItem;
            }
            set
            {
                _selectItem = value;
            }
        }

        #region  显示进度条

        /// <summary>
        /// 委托函数
        /// </summary>
        /// <param name="processText"></param>
        private delegate void ShowProcessTextDelegate(string processText, bool isShowCancelBtn);

        /// <summary>
        /// Off the UI thread it posts itself with BeginInvoke and returns without waiting. A
        /// progress form that is disposed or still visible is replaced, so every call shows a new
        /// dialog. Application.DoEvents lets it paint before the caller goes on to block.
        /// </summary>
        private void ShowProcessingTextDialog(string processText, bool isShowCancelBtn)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new ShowProcessTextDelegate(ShowProcessingTextDialog),
                                       new object[] { processText, isShowCancelBtn });

                return;
            }

            if ((_frmProcessing == null) || (_frmProcessing.IsDisposed))
            {
                _frmProcessing = new Form_Processing(50);
                _frmProcessing.ExitEvent += _frmProcessing_ExitEvent;
            }

            if (_frmProcessing.Visible)
            {
                _frmProcessing.Close();
                _frmProcessing = new Form_Processing(50);
                _frmProcessing.ExitEvent += _frmProcessing_ExitEvent;
            }

            _frmProcessing.IsShowCancelButton = isShowCancelBtn;
            ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>ShowProcessingTextDialog>>>>" + processText);
            _frmProcessing.ShowProcessText(this, processText);
            Application.DoEvents();
        }

        /// <summary>
        /// 委托原型
        /// </summary>
        private delegate void NoParasDelegate();

        /// <summary>
        /// 关闭进度条
        /// </summary>
        private void CloseProcessingText()
        {
            // Uses Invoke rather than BeginInvoke, so a worker thread waits here until the dialog
            // has been hidden and closed.
            if (InvokeRequired)
            {
                Invoke(new NoParasDelegate(CloseProcessingText), null);

                return;
            }

            if (_frmProcessing != null)
            {
                _frmProcessing.Hide();
                _frmProcessing.Close();
            }
        }
        #endregion

        #region 进度条窗口关闭
        private void _frmProcessing_ExitEvent(object sender, EventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// 自定义图像设置完成通知
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LCTCorrection_NotifyCustomBmpSettedEvent(object sender, LCT3Lib.NotifyCustomBmpSettedEventArgs e)
        {
            // Stores the device result before setting the event, so a waiter woken by Set can read
            // _netFreamResults.
            _netFreamResults = e.NetResult;
            _manualWaitEvent.Set();
        }

        /// <summary>
        /// 设置combox下列框
        /// </summary>
        /// <param name="cbxAreaID"></param>
        private delegate void SetTextCallback(ComboBox cbxAreaID);

        private event SetTextCallback SetTextEvent;

        //设置combox内容
        private void SetText(ComboBox cbxAreaID)
        {
            // Called from a worker thread by DivideArea, in which case it re-enters itself on the
            // UI thread through Invoke.
            if (this.cbxAreaID.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetText);
                this.Invoke(d, new object[] { cbxAreaID });
            }
            else
            {
                // Both branches give the truncated quotient; for example 1920 columns with
                // _moduleCols 64 gives 30, and the value is then capped at the control's Maximum.
                int NColMaxPixNum = Form_Main.ScreenPixCols % _moduleCols == 0 ? Form_Main.ScreenPixCols / _moduleCols : Form_Main.ScreenPixCols / _moduleCols;
                this.nudModuleCols.Value = (decimal)NColMaxPixNum > this.nudModuleCols.Maximum ? this.nudModuleCols.Maximum : NColMaxPixNum;
                NColMaxPixNum = Form_Main.ScreenPixRows % _moduleRows == 0 ? Form_Main.ScreenPixRows / _moduleRows : Form_Main.ScreenPixRows / _moduleRows;
                this.nudModuleRows.Value = (decimal)NColMaxPixNum > this.nudModuleRows.Maximum ? this.nudModuleRows.Maximum : NColMaxPixNum;
                // Clearing leaves SelectedIndex at -1, which cbxAreaID_SelectedIndexChanged
                // ignores until the first item is selected below.
                cbxAreaID.Items.Clear();
                for (int i = 0; i < _rectangle.Length; i++)
                {
                    cbxAreaID.Items.Add(i + 1);
                }

                // Selecting the first item raises SelectedIndexChanged, which resets _selectItem
                // to 0.
                cbxAreaID.SelectedIndex = 0;
                CloseProcessingText();
            }
        }

        /// <summary>
        /// 更新提示字符串
        /// </summary>
        /// <param name="_infoTable"></param>
        private void UpdateMessageString(Hashtable _infoTable)
        {
            // Each key is lowercased before lookup, so the table must hold lowercase keys. Any key
            // that is missing keeps the default text. The parameter hides the field of the same
            // name.
            if (_infoTable != null && _infoTable.Contains("str_SelectAreaID".ToLower()))
            {
                str_SelectAreaID = (string)_infoTable["str_SelectAreaID".ToLower()];
            }

            if (_infoTable != null && _infoTable.Contains("str_title".ToLower()))
            {
                str_title = (string)_infoTable["str_title".ToLower()];
            }

            if (_infoTable != null && _infoTable.Contains("str_dividingInfo".ToLower()))
            {
                str_dividingInfo = (string)_infoTable["str_dividingInfo".ToLower()];
            }

            if (_infoTable != null && _infoTable.Contains("str_ColsOver".ToLower()))
            {
                str_ColsOver = (string)_infoTable["str_ColsOver".ToLower()];
            }

            if (_infoTable != null && _infoTable.Contains("str_RowsOver".ToLower()))
            {
                str_RowsOver = (string)_infoTable["str_RowsOver".ToLower()];
            }

            if (_infoTable != null && _infoTable.Contains("str_ViewTimeOut".ToLower()))
            {
                str_ViewTimeOut = (string)_infoTable["str_ViewTimeOut".ToLower()];
            }
        }
        /// <summary>
        /// 设置combox内容
        /// </summary>
        private void AreaIDAddItem()
        {
            // Fills the list the same way as SetText but leaves the numeric controls and the
            // progress dialog untouched.
            cbxAreaID.Items.Clear();
            for (int i = 0; i < _rectangle.Length; i++)
            {
                cbxAreaID.Items.Add(i + 1);
            }
            cbxAreaID.SelectedIndex = 0;
        }

        #region Load

        private void frmAutoModule2_Load(object sender, EventArgs e)
        {
            // Matched by the removal in FormClosing.
            Form_Main.LCTCorrection.NotifyCustomBmpSettedEvent += LCTCorrection_NotifyCustomBmpSettedEvent;
            _isLoading = true;
            UpdateFont(_font);
            if (_infoTable != null)
                UpdateMessageString(_infoTable);
            _isLoading = false;
            // The initial value is the smaller of 16 and the control's Maximum.
            if (nudModuleCols.Maximum > 16)
            {
                nudModuleCols.Value = 16;
            }
            else
            {
                nudModuleCols.Value = nudModuleCols.Maximum;
            }
            if (nudModuleRows.Maximum > 16)
            {
                nudModuleRows.Value = 16;
            }
            else
            {
                nudModuleRows.Value = nudModuleRows.Maximum;
            }
            // Both panels sit at the same location. The designer leaves panel_Number visible and
            // panel_Reset hidden.
            if (_isViewReset)
            {
                panel_Reset.Visible = true;
            }
            else
            {
                panel_Number.Visible = true;
            }

            // Moves the caller's counts into ncolMax/nrowMax and zeroes the Sub fields. The
            // checkbox handler later moves them again only if they are non-zero.
            ncolMax = _subCols;
            nrowMax = _subRows;
            _subRows = 0;
            _subCols = 0;
            // Setting Checked raises CheckedChanged. The flag lets the handler update the shared
            // IsDrawNumber but stops it from starting a redraw thread.
            _isLoading = true;
            if (BriraRia.Cabinet.ModuleCorrect.ModuleCorrectCommon.IsDrawNumber)
            {
                checkBox_number.Checked = true;
            }
            else
            {
                checkBox_number.Checked = false;
            }
            _isLoading = false;

            // In reset mode nothing is drawn until the user presses vistaButton_reView.
            if (!_isViewReset)
            {
                DivideArea();
            }
        }

        public void UpdateFont(Font font)
        {
            _font = font;
            this.Font = font;
            label1.Font = font;
            vistaButton_next.Font = font;
            vistaButton_Cancel.Font = font;
        }
        #endregion

        /// <summary>
        /// Default prompt texts, which UpdateMessageString may replace from _infoTable.
        /// </summary>
        private string str_SelectAreaID = "请选择新灯板所在区域！";
        private string str_title = "提示";
        private string str_dividingInfo = "正在划分区域并显示...请稍等";
        private string str_ViewTimeOut = "显示划分区域图像超时！请重新划分！";
        private string str_ColsOver = "对不起，列数不能超过  ";
        private string str_RowsOver = "对不起，行数不能超过  ";
        #region

        /// <summary>
        /// Closes with OK only when the counts pass CheckColAndRow and an area is selected.
        /// </summary>
        private void vistaButton_next_Click(object sender, EventArgs e)
        {
            if (!CheckColAndRow())
            {
                return;
            }

            if (cbxAreaID.SelectedIndex == -1)
            {
                CustomMessageBox.ShowTopMostCustomMessageBox(this, str_SelectAreaID,
                    str_title, MessageBoxButtons.OK, MessageBoxIconType.Information);

                return;
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        private void vistaButton_Cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void frmAutoModule2_FormClosing(object sender, FormClosingEventArgs e)
        {
            Form_Main.LCTCorrection.NotifyCustomBmpSettedEvent -= LCTCorrection_NotifyCustomBmpSettedEvent;
        }

        /// <summary>
        /// Ignores the -1 index seen while the list is being cleared.
        /// </summary>
        private void cbxAreaID_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbxAreaID.SelectedIndex == -1)
            {
                return;
            }
            _selectItem = cbxAreaID.SelectedIndex;
        }
        #endregion

        #region 窗体控件事件处理
    
        //重新划分并显示当前区域分割界面
        private void vistaButton_reView_Click(object sender, EventArgs e)
        {
            // Divides using the module counts in the fields and the sub counts from the two
            // numeric controls. It runs on the UI thread, so the wait below blocks the form for up
            // to 20 s.
            if (!CheckColAndRow())
            {
                return;
            }
            ShowProcessingTextDialog(str_dividingInfo, false);

            int width;
            int height;

            _rectangle = ModuleCorrectCommon.SubArea(0, 0, Form_Main.ScreenPixCols, Form_Main.ScreenPixRows,
                _moduleCols, _moduleRows, (int)nudModuleCols.Value, (int)nudModuleRows.Value, out width, out height);

            string metric = ModuleCorrectCommon.CreateBitmap(0, 0, Form_Main.ScreenPixCols, Form_Main.ScreenPixRows,
                DisplayColorType.White, 30, _rectangle);

            // Resetting before the request stops an earlier Set from ending this wait at once.
            _manualWaitEvent.Reset();

            long resCode = Form_Main.LCTCorrection.LCT3_SetDisplayCustomBitmap(0, 0, Form_Main.ScreenPixCols - 1,
          Form_Main.ScreenPixRows - 1, 0, metric);
            // A non-zero code means the request was refused; the progress dialog closes and the
            // area list keeps its previous items.
            if (resCode != 0)
            {
                CloseProcessingText();
                return;
            }

            // On timeout the old area list is also left in place.
            if (!_manualWaitEvent.WaitOne(20000, false))
            {
                CloseProcessingText();
                CustomMessageBox.ShowTopMostCustomMessageBox(this, str_ViewTimeOut,
                     str_title, MessageBoxButtons.OK, MessageBoxIconType.Information);
                return;
            }

            NetFreamResults result = _netFreamResults;
            AreaIDAddItem();
            CloseProcessingText();
        }

        #endregion

        private void linkLabel_ResetArea_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }

        /// <summary>
        /// The result is not assigned to e.Cancel, so focus still moves on. The check only shows a
        /// message and lowers the value.
        /// </summary>
        private void nudModuleCols_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            CheckColAndRow();
        }

        private void nudModuleRows_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            CheckColAndRow();
        }

        /// <summary>
        /// Checks columns first, so a row overflow is reported only once the columns pass. On
        /// overflow it shows the limit, sets the control to it and returns false; for example 1080
        /// rows with _moduleRows 60 gives a limit of 18.
        /// </summary>
        private bool CheckColAndRow()
        {
            if (_isLoading)
            {
                return true;
            }
            int NColMaxPixNum = Form_Main.ScreenPixCols % _moduleCols == 0 ? Form_Main.ScreenPixCols / _moduleCols : Form_Main.ScreenPixCols / _moduleCols;
            if (nudModuleCols.Value > NColMaxPixNum)
            {
                CustomMessageBox.ShowTopMostCustomMessageBox(this, str_ColsOver + NColMaxPixNum + "!",
                str_title, MessageBoxButtons.OK, MessageBoxIconType.Information);
                this.nudModuleCols.Value = NColMaxPixNum;
                return false;
            }

            NColMaxPixNum = Form_Main.ScreenPixRows % _moduleRows == 0 ? Form_Main.ScreenPixRows / _moduleRows : Form_Main.ScreenPixRows / _moduleRows;
            if (nudModuleRows.Value > NColMaxPixNum)
            {
                CustomMessageBox.ShowTopMostCustomMessageBox(this, str_RowsOver + NColMaxPixNum + "!",
                str_title, MessageBoxButtons.OK, MessageBoxIconType.Information);
                this.nudModuleRows.Value = NColMaxPixNum;
                return false;
            }

            return true;
        }

        /// <summary>
        /// 区域划分
        /// </summary>
        private void DivideArea()
        {
            // Runs on the UI thread when called from Load and on a worker thread under _divideLock
            // when called from the checkbox handler. Unlike vistaButton_reView_Click, it takes the
            // module counts from Form_Main.ModuleCorrectConfig.
            ShowProcessingTextDialog(str_dividingInfo, false);
            int width;
            int height;

            _rectangle = ModuleCorrectCommon.SubArea(0, 0, Form_Main.ScreenPixCols, Form_Main.ScreenPixRows,
                Form_Main.ModuleCorrectConfig.LampCol, Form_Main.ModuleCorrectConfig.LampRow, ncolMax, nrowMax,
            out width, out height);

            string metric = ModuleCorrectCommon.CreateBitmap(0, 0, Form_Main.ScreenPixCols, Form_Main.ScreenPixRows,
                DisplayColorType.White, 30, _rectangle);

            _manualWaitEvent.Reset();
            long resCode = Form_Main.LCTCorrection.LCT3_SetDisplayCustomBitmap(0, 0, Form_Main.ScreenPixCols - 1,
          Form_Main.ScreenPixRows - 1, 0, metric);
            if (resCode != 0)
            {
                CloseProcessingText();
                return;
            }

            if (!_manualWaitEvent.WaitOne(20000, false))
            {
                CloseProcessingText();
                // Invoke is used because this path may be on a worker thread, and the message box
                // must belong to the UI thread.
                Invoke((MethodInvoker)delegate
                {
                    CustomMessageBox.ShowTopMostCustomMessageBox(this, str_ViewTimeOut,
                         str_title, MessageBoxButtons.OK, MessageBoxIconType.Information);
                });
                return;
            }

            NetFreamResults result = _netFreamResults;
            SetTextEvent += new SetTextCallback(SetText);
            // SetText moves itself onto the UI thread when needed, then refreshes the numeric
            // controls and list and closes the progress dialog.
            SetText(cbxAreaID);
        }


        /// <summary>
        /// The shared IsDrawNumber flag is updated before the _isLoading check, so the assignment
        /// in Load also sets it. Each later toggle redraws on a new thread that holds _divideLock
        /// for the whole DivideArea call.
        /// </summary>
        private void checkBox_number_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_number.Checked)
            {
                BriraRia.Cabinet.ModuleCorrect.ModuleCorrectCommon.IsDrawNumber = true;
            }
            else
            {
                BriraRia.Cabinet.ModuleCorrect.ModuleCorrectCommon.IsDrawNumber = false;
            }
            if (_isLoading)
            {
                return;
            }
            if (_subRows != 0 && _subCols != 0)
            {
                nrowMax = _subRows;
                ncolMax = _subCols;
                _subRows = 0;
                _subCols = 0;
            }
            System.Threading.Thread th = new System.Threading.Thread(() =>
            {
                lock (_divideLock)
                {
                    DivideArea();
                }
            });
            th.Start();
        }
    }
}
