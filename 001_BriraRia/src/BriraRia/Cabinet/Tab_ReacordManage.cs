/*
 * A Windows Forms user control that browses cabinet correction records in the database held by
 * Form_Main.DBOperation and sends a chosen record's coefficients to the LCT controller. The left
 * grid lists cabinet names under a completion filter. Picking a name runs RefreshSheetsInfo, which
 * fills the coefficient, dead-LED, uniformity, target and measured-value views and keeps the
 * coefficient block in cofZoneInfo. Uploading needs that block: it checks the connection and zone
 * size, moves the region onto Form_Main.CurrentZone and starts the write. It then waits for the
 * LCTUploadCoefficientsResult event while a one-second timer counts toward the timeout. Either
 * outcome passes through CloseUploadingForm, and flashing is accepted only while _bUploadedCoefs
 * is still set afterwards.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Threading;
using System.Timers;

using Nova.LCT.CorrectionProtocol;
using Nova.Database;
using Nova.Correct.Log;
using Nova.Correct.Cabinet;
using Nova.Resource.Language;
using System.Collections.Generic;
using Nova.Windows.Forms;


namespace BriraRia.Cabinet
{
    /// <summary>
    /// 数据库管理类
    /// </summary>
    public class Tab_ReacordManage : System.Windows.Forms.UserControl
    {
        #region 成员定义
        /// <summary>
        /// Fallback title and timeout text. Every message box in this control uses str_TitleInfo as
        /// its caption, and the timer handler shows the timeout text.
        /// </summary>
        String str_TitleInfo = "提示";
        String str_UploadCoefTimeOut = "上传校正系数超时！";
        /// <summary>
        /// Filter options bound to comboBox_cabFilter in the constructor. The key becomes
        /// SelectedValue, which GetSelecteItemdRecords casts back to CabFilterType to choose which
        /// names to list.
        /// </summary>
        System.Collections.Generic.Dictionary<CabFilterType, string> _cabFilter = new Dictionary<CabFilterType, string>();
        /// <summary>
        /// Replacement UI texts, keyed by the lowercase form of each string variable's name. Every
        /// lookup checks for null and for the key, so the hard-coded Chinese text is used whenever
        /// either is absent.
        /// </summary>
        private Hashtable _infoTable;   //信息表
        /// <summary>
        /// One list group per colour. RefreshSheetsInfo puts dead-LED items into these groups and
        /// checks their item counts to decide on placeholder rows.
        /// </summary>
        ListViewGroup _redGroup = new ListViewGroup("Red");
        ListViewGroup _greenGroup = new ListViewGroup("Green");
        ListViewGroup _blueGroup = new ListViewGroup("Blue");
        /// <summary>
        /// Backing table for dataGridView_coefs. The constructor creates its columns under the same
        /// names as the grid's DataPropertyName values, and RefreshSheetsInfo fills it with one row
        /// per pixel.
        /// </summary>
        DataTable dt = new DataTable();
        /// <summary>
        /// Name of the cabinet whose details are on screen. It is set by a double click in the name
        /// grid or by the read button, and it is used by every database read in RefreshSheetsInfo
        /// and by the empty-point dialog.
        /// </summary>
        String _cabName = "";

        /// <summary>
        /// Callback supplied by the owner. The check-effect button calls it as it is, and this
        /// control makes no other use of it.
        /// </summary>
        CabImgCtrlDelegate _imageDelegate;
        /// <summary>
        /// Pixel positions returned by ReadCoefficients for the loaded cabinet. The value is null
        /// until a coefficient read has run.
        /// </summary>
        List<Point> _emptyList;   //空点列表
        /// <summary>
        /// Per-cabinet red, green and blue differences. The revise-check button rebuilds them on
        /// every click and passes them to the difference dialog.
        /// </summary>
        Dictionary<string, CabRGBHVDiff> _cabDiff = new Dictionary<string, CabRGBHVDiff>();      //箱体差值
        /// <summary>
        /// Coefficient block of the loaded cabinet as read from the database. The upload handler
        /// overwrites its region bounds with the current zone and may scale its values, and the
        /// flash handler reuses those bounds. While it is null, the upload refuses to start.
        /// </summary>
        Nova.Database.CabinetScreenAccessor.CabinetCoefsInfo cofZoneInfo = null;

        /// <summary>
        /// Progress window shown during an upload. It is reused while it is still open and created
        /// again after it has been disposed.
        /// </summary>
        private Form_Processing _fromProcessing; //“处理进行中”显示框
        /// <summary>
        /// Set by CloseUploadingForm, and cleared by an upload failure, a timeout and a successful
        /// flash write. btn_saveToHardware_Click refuses to flash while it is false.
        /// </summary>
        private bool _bUploadedCoefs;            //标志已经上传过
        /// <summary>
        /// Records that cofZoneInfo.Coefficients has already been multiplied for the Nepture
        /// controller, so a second upload of the same read does not multiply it again.
        /// RefreshSheetsInfo clears it after each new read.
        /// </summary>
        private bool _bCoefsScaled;              //系数已按控制器要求扩大

        /// <summary>
        /// Number of timer ticks allowed before an upload counts as timed out. With the one-second
        /// interval the timeout fires on the 46th tick, because the test is greater-than.
        /// </summary>
        int _timeOut = 45;              //上传校正系数超时
        /// <summary>
        /// Ticks once per second while an upload waits for its result event. Only
        /// btn_recordUpLoadCoefs_Click enables it; the result handler, CloseUploadingForm or the
        /// timeout stops it.
        /// </summary>
        private System.Timers.Timer _timer;
        /// <summary>
        /// Ticks counted since the current upload started. It is reset to zero just before the
        /// timer is enabled.
        /// </summary>
        int _timeOutCount;
        /// <summary>
        /// Keys copied during the last unfiltered listing. The column-header sort rebuilds the name
        /// grid from this list, and only the None filter refills it.
        /// </summary>
        List<string> cabinetNameList = new List<string>();

        /// <summary>
        /// True when the name grid was last shown in ascending order. The header click reads it to
        /// choose the opposite order, and the unfiltered listing sets it back to true.
        /// </summary>
        private bool _isSortAsc; //用来设置箱体筛选列表排序
        #endregion

        #region 窗体
        /// <summary>
        /// Builds the grid columns in code instead of using the designer columns, binds the filter
        /// combo box and creates the upload timeout timer. The delegate is stored for the
        /// check-effect button.
        /// </summary>
        public Tab_ReacordManage(CabImgCtrlDelegate ImageDelegate)
        {
            InitializeComponent();

            _imageDelegate = ImageDelegate;

            // The combo box shows each dictionary value and returns the matching key as
            // SelectedValue. Binding it can raise SelectedIndexChanged, which
            // GetSelecteItemdRecords ignores while the database is closed or no value is selected.
            _cabFilter.Add(CabFilterType.None, "无");
            _cabFilter.Add(CabFilterType.CorrectCompleted, "校正已完成");
            _cabFilter.Add(CabFilterType.CorrectNoCompleted, "校正未完成");
            comboBox_cabFilter.DisplayMember = "Value";
            comboBox_cabFilter.ValueMember = "Key";
            comboBox_cabFilter.DataSource = new BindingSource(_cabFilter, null);

            dataGridView_cabNames.AutoGenerateColumns = false;
            dataGridView_cabNames.MultiSelect = false;
            dataGridView_cabNames.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView_cabNames.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // Clearing removes the designer columns Column4 to Column14, so only the eleven
            // columns added below remain. AutoGenerateColumns is off, so binding dt adds no
            // further columns.
            dataGridView_coefs.Columns.Clear();
            dataGridView_coefs.AutoGenerateColumns = false;
            dataGridView_coefs.AutoSize = false;

            DataGridViewColumn ColumnX1;

            //列号
            ColumnX1 = new DataGridViewTextBoxColumn();
            // Each grid column's DataPropertyName and Name match the dt column added right after
            // it. RefreshSheetsInfo writes into dt by these same names, so renaming either side
            // breaks the binding.
            ColumnX1.DataPropertyName = "PixelCol";
            ColumnX1.Name = "PixelCol";
            dataGridView_coefs.Columns.Add(ColumnX1);
            dt.Columns.Add(new DataColumn("PixelCol"));

            //行号
            ColumnX1 = new DataGridViewTextBoxColumn();
            ColumnX1.DataPropertyName = "PixelRow";
            ColumnX1.Name = "PixelRow";
            dataGridView_coefs.Columns.Add(ColumnX1);
            dt.Columns.Add(new DataColumn("PixelRow"));

            //校正系数
            ColumnX1 = new DataGridViewTextBoxColumn();
            ColumnX1.DataPropertyName = "x1";
            ColumnX1.Name = "x1";
            dataGridView_coefs.Columns.Add(ColumnX1);
            dt.Columns.Add(new DataColumn("x1"));

            ColumnX1 = new DataGridViewTextBoxColumn();
            ColumnX1.DataPropertyName = "x2";
            ColumnX1.Name = "x2";
            dataGridView_coefs.Columns.Add(ColumnX1);
            dt.Columns.Add(new DataColumn("x2"));

            ColumnX1 = new DataGridViewTextBoxColumn();
            ColumnX1.DataPropertyName = "x4";
            ColumnX1.Name = "x4";
            dataGridView_coefs.Columns.Add(ColumnX1);
            dt.Columns.Add(new DataColumn("x4"));

            ColumnX1 = new DataGridViewTextBoxColumn();
            ColumnX1.DataPropertyName = "x5";
            ColumnX1.Name = "x5";
            dataGridView_coefs.Columns.Add(ColumnX1);
            dt.Columns.Add(new DataColumn("x5"));

            ColumnX1 = new DataGridViewTextBoxColumn();
            ColumnX1.DataPropertyName = "x6";
            ColumnX1.Name = "x6";
            dataGridView_coefs.Columns.Add(ColumnX1);
            dt.Columns.Add(new DataColumn("x6"));

            ColumnX1 = new DataGridViewTextBoxColumn();
            ColumnX1.DataPropertyName = "x7";
            ColumnX1.Name = "x7";
            dataGridView_coefs.Columns.Add(ColumnX1);
            dt.Columns.Add(new DataColumn("x7"));

            ColumnX1 = new DataGridViewTextBoxColumn();
            ColumnX1.DataPropertyName = "x9";
            ColumnX1.Name = "x9";
            dataGridView_coefs.Columns.Add(ColumnX1);
            dt.Columns.Add(new DataColumn("x9"));

            ColumnX1 = new DataGridViewTextBoxColumn();
            ColumnX1.DataPropertyName = "x10";
            ColumnX1.Name = "x10";
            dataGridView_coefs.Columns.Add(ColumnX1);
            dt.Columns.Add(new DataColumn("x10"));

            ColumnX1 = new DataGridViewTextBoxColumn();
            ColumnX1.DataPropertyName = "x11";
            ColumnX1.Name = "x11";
            dataGridView_coefs.Columns.Add(ColumnX1);
            dt.Columns.Add(new DataColumn("x11"));

            // With visual styles off, the header cell styles set in the designer are drawn instead
            // of the system theme.
            dataGridView_coefs.EnableHeadersVisualStyles = false;

            // DisplayIndex fixes the on-screen order to pixel column, pixel row, then the nine
            // coefficient columns, whatever order they were added in.
            dataGridView_coefs.Columns["PixelCol"].DisplayIndex = 0;
            dataGridView_coefs.Columns["PixelRow"].DisplayIndex = 1;
            dataGridView_coefs.Columns["x1"].DisplayIndex = 2;
            dataGridView_coefs.Columns["x2"].DisplayIndex = 3;
            dataGridView_coefs.Columns["x4"].DisplayIndex = 4;
            dataGridView_coefs.Columns["x5"].DisplayIndex = 5;
            dataGridView_coefs.Columns["x6"].DisplayIndex = 6;
            dataGridView_coefs.Columns["x7"].DisplayIndex = 7;
            dataGridView_coefs.Columns["x9"].DisplayIndex = 8;
            dataGridView_coefs.Columns["x10"].DisplayIndex = 9;
            dataGridView_coefs.Columns["x11"].DisplayIndex = 10;

            //定义属性
            ColumnHeader header_0 = new ColumnHeader();
            header_0.DisplayIndex = 0;
            String str_Num = "序号";
            // The three header texts use the _infoTable override pattern, with the Chinese words
            // as defaults.
            if (_infoTable != null && _infoTable.Contains("str_Num".ToLower()))
                str_Num = (string)_infoTable["str_Num".ToLower()];
            header_0.Text = str_Num;
            header_0.Width = 80;
            ColumnHeader header_1 = new ColumnHeader();
            header_1.DisplayIndex = 1;
            String str_CloNum = "列号";
            if (_infoTable != null && _infoTable.Contains("str_CloNum".ToLower()))
                str_CloNum = (string)_infoTable["str_CloNum".ToLower()];
            header_1.Text = str_CloNum;
            header_1.Width = 100;
            ColumnHeader header_2 = new ColumnHeader();
            header_2.DisplayIndex = 2;
            String str_RowNum = "行号";
            if (_infoTable != null && _infoTable.Contains("str_RowNum".ToLower()))
                str_RowNum = (string)_infoTable["str_RowNum".ToLower()];
            header_2.Text = str_RowNum;
            header_2.Width = 100;
            // The three columns hold a per-colour sequence number, a pixel column and a pixel row.
            // These match the three strings RefreshSheetsInfo builds for each item.
            listView_deadLed.Columns.AddRange(new ColumnHeader[] { header_0, header_1, header_2 });
            //增加属性项		
            listView_deadLed.Groups.AddRange(new ListViewGroup[] { _redGroup, _greenGroup, _blueGroup });
            // The groups are registered before any item refers to them, and Details view shows the
            // three columns.
            listView_deadLed.FullRowSelect = true;
            listView_deadLed.View = View.Details;

            // The targets and measured-value grids get the same four named columns: Color, Lv, Cx
            // and Cy. RefreshSheetsInfo adds rows by count and fills cells by these names instead
            // of binding data, so AutoGenerateColumns stays off.
            dataGridView_targets.Columns.Clear();
            dataGridView_targets.AutoGenerateColumns = false;
            dataGridView_targets.AutoSize = false;
            dataGridView_targets.MultiSelect = false;
            dataGridView_targets.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
            dataGridView_targets.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            DataGridViewColumn columnX;
            columnX = new DataGridViewTextBoxColumn();
            columnX.DataPropertyName = "Color";
            columnX.Name = "Color";
            columnX.Width = 100;
            dataGridView_targets.Columns.Add(columnX);
            columnX = new DataGridViewTextBoxColumn();
            columnX.DataPropertyName = "Lv";
            columnX.Name = "Lv";
            columnX.Width = 80;
            dataGridView_targets.Columns.Add(columnX);
            columnX = new DataGridViewTextBoxColumn();
            columnX.DataPropertyName = "Cx";
            columnX.Name = "Cx";
            columnX.Width = 80;
            dataGridView_targets.Columns.Add(columnX);
            columnX = new DataGridViewTextBoxColumn();
            columnX.DataPropertyName = "Cy";
            columnX.Name = "Cy";
            columnX.Width = 80;
            dataGridView_targets.Columns.Add(columnX);

            dataGridView_targets.Columns["Color"].DisplayIndex = 0;
            dataGridView_targets.Columns["Lv"].DisplayIndex = 1;
            dataGridView_targets.Columns["Cx"].DisplayIndex = 2;
            dataGridView_targets.Columns["Cy"].DisplayIndex = 3;

            // Same layout as the targets grid. The measured-value section of RefreshSheetsInfo
            // writes three rows into it.
            dataGridView_measValues.Columns.Clear();
            dataGridView_measValues.AutoGenerateColumns = false;
            dataGridView_measValues.AutoSize = false;
            dataGridView_measValues.MultiSelect = false;
            dataGridView_measValues.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
            dataGridView_measValues.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            columnX = new DataGridViewTextBoxColumn();
            columnX.DataPropertyName = "Color";
            columnX.Name = "Color";
            columnX.Width = 100;
            dataGridView_measValues.Columns.Add(columnX);
            columnX = new DataGridViewTextBoxColumn();
            columnX.DataPropertyName = "Lv";
            columnX.Name = "Lv";
            columnX.Width = 80;
            dataGridView_measValues.Columns.Add(columnX);
            columnX = new DataGridViewTextBoxColumn();
            columnX.DataPropertyName = "Cx";
            columnX.Name = "Cx";
            columnX.Width = 80;
            dataGridView_measValues.Columns.Add(columnX);
            columnX = new DataGridViewTextBoxColumn();
            columnX.DataPropertyName = "Cy";
            columnX.Name = "Cy";
            columnX.Width = 80;
            dataGridView_measValues.Columns.Add(columnX);

            dataGridView_measValues.Columns["Color"].DisplayIndex = 0;
            dataGridView_measValues.Columns["Lv"].DisplayIndex = 1;
            dataGridView_measValues.Columns["Cx"].DisplayIndex = 2;
            dataGridView_measValues.Columns["Cy"].DisplayIndex = 3;

            //用来计算上传校正系数的超时时间
            _timer = new System.Timers.Timer(1000);
            // No SynchronizingObject is set, so Elapsed runs on a thread-pool thread. The handler
            // therefore does its UI work through CloseUploadingForm and ShowDialogMessage, and
            // both of them marshal to the UI thread.
            _timer.Elapsed += new ElapsedEventHandler(_timer_Elapsed);
            _timer.Enabled = false;
        }

        /// <summary>
        /// Counts the seconds of an upload in progress. Once the count passes _timeOut, it stops
        /// the timer, closes the progress form and reports the timeout.
        /// </summary>
        void _timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            _timeOutCount++;
            if (_timeOutCount > _timeOut)
            {
                _timer.Enabled = false;
                CloseUploadingForm();
                // CloseUploadingForm has just set _bUploadedCoefs. Invoke waits for the UI thread,
                // so that assignment is finished and this line clears it, which keeps a timed-out
                // upload from allowing a flash write.
                _bUploadedCoefs = false;
                ShowDialogMessage(str_UploadCoefTimeOut, str_TitleInfo);
            }
        }

        /// <summary>
        /// 当上传完系数后处理的委托函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void LCTCorrection_LCTUploadCoefficientsResult(object sender, LCT3Lib.UpLoadCoefficientEventArgs e)
        {
            // The handler detaches itself first, so each upload gets at most one result;
            // btn_recordUpLoadCoefs_Click attaches it again before the next write. When the call
            // is replayed on the UI thread, removing a handler that is no longer attached has no
            // effect.
            Form_Main.LCTCorrection.LCTUploadCoefficientsResult -= this.LCTCorrection_LCTUploadCoefficientsResult;
            try
            {
                // The event can arrive off the UI thread. In that case the call is replayed on the
                // UI thread with the same arguments, and this invocation returns.
                if (this.InvokeRequired)
                {
                    this.Invoke(new LCT3Lib.UpLoadCoefficientsEventHandler(LCTCorrection_LCTUploadCoefficientsResult), new object[] { sender, e });
                    return;
                }

                // The result has arrived, so the timeout count stops before any dialog is shown.
                if (_timer.Enabled)
                {
                    _timer.Enabled = false;
                }

                // Only results for an upload started by this control are handled. The flag is set
                // just before the progress form opens and is cleared at the end of this block.
                if (Form_Main.IsRecordUploadCoefs)
                {
                    // On success, CloseUploadingForm leaves _bUploadedCoefs set, which is what
                    // lets btn_saveToHardware_Click flash.
                    if (e.Results == NetFreamResults._WriteCoefs_Succeed)
                    {
                        CloseUploadingForm();

                        String str_WriteCoefsSucceed = "系数上传完成！";
                        if (_infoTable != null && _infoTable.Contains("str_WriteCoefsSucceed".ToLower()))
                            str_WriteCoefsSucceed = (string)_infoTable["str_WriteCoefsSucceed".ToLower()];
                        Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, str_WriteCoefsSucceed, str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Message);

                    }
                    else
                    {
                        // Closing the form sets the flash flag, so it is cleared right after on
                        // failure. The message ends with the enum name of the result code.
                        CloseUploadingForm();
                        _bUploadedCoefs = false;
                        String str_WriteCoefsFailed = "系数上传失败：";
                        if (_infoTable != null && _infoTable.Contains("str_WriteCoefsFailed".ToLower()))
                            str_WriteCoefsFailed = (string)_infoTable["str_WriteCoefsFailed".ToLower()];
                        Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, str_WriteCoefsFailed + e.Results.ToString(), str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Message);
                    }

                    Form_Main.IsRecordUploadCoefs = false;
                }

            }
            catch (Exception ex)
            {
                // Errors are written only to the trace output; the user sees nothing.
                ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:Tab_Correct--LCTCorrection_LCTUploadCoefficientsResult---ERROR!!!" + ex.ToString());
            }
        }

        /// <summary>
        /// 提示对话框
        /// </summary>
        /// <param name="strMsg"></param>
        /// <param name="strTitle"></param>
        private delegate void ShowDialogMessageDel(string strMsg, string strTitle);
        /// <summary>
        /// Shows an error-icon message box over the parent form. It can be called from any thread
        /// because it re-invokes itself on the UI thread.
        /// </summary>
        private void ShowDialogMessage(string strMsg, string strTitle)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new ShowDialogMessageDel(ShowDialogMessage), new object[] { strMsg, strTitle });
                return;
            }
            Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, strMsg, strTitle, MessageBoxButtons.OK, MessageBoxIconType.Error);
        }
        //==============================================================================================
        /// <summary>
        ///  对外接口：清除无效的箱体信息
        /// </summary>
        public void ClearClosedDBInfo()
        {
            // Empties the lists and disables the browsing area. Nothing can be selected until the
            // database view is opened again through the link label.
            this.ClearOverdueData();
            splitContainer_record.Enabled = false;
        }

        /// <summary>
        /// 释放用到的对象
        /// </summary>
        public void DisposeSomeObject()
        {
            // Releases dt and drops the three dead-LED groups. RefreshSheetsInfo uses all of them,
            // so this call belongs after the control has stopped showing records.
            dt.Dispose();
            _redGroup = null;
            _greenGroup = null;
            _blueGroup = null;
        }

        /// <summary>
        /// 显示回退值按钮
        /// </summary>
        public void HVReviseCheckVisible()
        {
            // Shows the revise-check and hide buttons, which the designer leaves hidden.
            // btn_hideMeasRevise_Click hides both again.
            btn_CheckCabHVRevise.Visible = true;
            btn_hideMeasRevise.Visible = true;

        }

        /// <summary>
        /// 关闭正在处理小窗体
        /// </summary>
        public delegate void CloseUploadingFormDelegate();
        /// <summary>
        /// Ends the wait for an upload from any thread. It closes the progress form, re-enables the
        /// browsing area that was disabled during the upload, sets the flash flag and stops the
        /// timer. The result handler calls it on both outcomes, and the timeout calls it too.
        /// </summary>
        public void CloseUploadingForm()
        {
            try
            {

                // Invoke blocks until the UI-thread call has finished, so a caller that changes
                // _bUploadedCoefs afterwards acts on the state this method leaves.
                if (this.InvokeRequired)
                {
                    this.Invoke(new CloseUploadingFormDelegate(CloseUploadingForm));
                    return;
                }

                // The progress form may never have been created, or it may already be disposed;
                // both cases are skipped.
                if (_fromProcessing != null && !_fromProcessing.IsDisposed)
                {
                    _fromProcessing.Close();
                }

                // Undoes the disable done when the upload started.
                splitContainer_record.Enabled = true;

                // Any path that closes the progress form sets this flag. A failure result and the
                // timeout clear it again right afterwards. btn_saveToHardware_Click checks only
                // this flag before flashing.
                _bUploadedCoefs = true;
                _timer.Enabled = false;
            }
            catch (Exception ex)
            {
                ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:Tab_recordManage--CloseUploadingForm--ERROR!!" + ex.ToString());
                return;
            }
        }
        //==============================================================================================
        #endregion


        /// <summary>
        /// 窗体显示事件：读取记录页面初始化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tab_dbManage_Load(object sender, EventArgs e)
        {
            // Clears the four status labels, so the designer placeholder texts do not show before
            // a cabinet is read.
            label_coefsInfoState.Text = "";
            label_deadNum.Text = "";
            label_targetsInfoState.Text = "";
            label_measValuesState.Text = "";
            // Without an open database connection, the lists are emptied and the browsing area
            // stays disabled. The link label is the way to enable it later.
            if (Form_Main.DBOperation.DBConnectionState != ConnectionState.Open)
            {
                //数据程序没有连接
                ClearOverdueData();
                splitContainer_record.Enabled = false;
            }
        }

        /// <summary>
        /// “查看目录”点击，查看数据库中存储的箱体信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linkLabel_readFromDB_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Shows a message and leaves the browsing area as it is when the database connection
            // is not open.
            if (Form_Main.DBOperation.DBConnectionState != ConnectionState.Open)
            {
                //数据程序没有连接
                String str_DBNoConn = "数据库没有打开！";
                if (_infoTable != null && _infoTable.Contains("str_DBNoConn".ToLower()))
                    str_DBNoConn = (string)_infoTable["str_DBNoConn".ToLower()];
                Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, str_DBNoConn, str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Message);

                return;
            }

            // Enables the name list and the details area, then fills the list under the current
            // filter.
            splitContainer_record.Enabled = true;

            //根据筛选条件获取箱体目录
            GetSelecteItemdRecords();
        }

        /// <summary>
        /// 目录表的过滤方式修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_cabFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Relists the names whenever the filter changes. GetSelecteItemdRecords returns
            // without changes while no value is selected or the database is closed.
            GetSelecteItemdRecords();
        }

        /// <summary>
        /// 箱体名称的查看
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView_cabNames_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells report -1 for the row or the column, and those clicks are ignored.
            if (e.ColumnIndex == -1 || e.RowIndex == -1)
            {
                return;
            }

            // Cell 0 is Column_cabName in the designer's column order. The names were already
            // trimmed when the grid was filled.
            _cabName = ((DataGridView)sender).Rows[e.RowIndex].Cells[0].Value.ToString();
            textBox_cabName.Text = _cabName;
            RefreshSheetsInfo();
        }

        /// <summary>
        /// 查看箱体信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_readCabInfo_Click(object sender, EventArgs e)
        {
            // Only an empty box stops here. Text made only of spaces continues and is then
            // compared after trimming.
            if (textBox_cabName.Text == "")
            {
                //箱体名称为空
                String str_CabNameNull = "箱体名称为空！";
                if (_infoTable != null && _infoTable.Contains("str_CabNameNull".ToLower()))
                    str_CabNameNull = (string)_infoTable["str_CabNameNull".ToLower()];
                Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, str_CabNameNull, str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Message);

                return;
            }

            try
            {
                //获取箱体列表
                GetSelecteItemdRecords();

                // The list is reloaded under the current filter first, so a name that exists but
                // is filtered out is reported as not found.
                bool isExisted = false;
                int index = 0;
                //寻找箱体名称是否在箱体列表中
                for (int i = 0; i < dataGridView_cabNames.Rows.Count; ++i)
                {
                    // Both sides are trimmed and compared case-sensitively; the first matching row
                    // wins.
                    if (dataGridView_cabNames.Rows[i].Cells["Column_cabName"].Value.ToString().Trim() == textBox_cabName.Text.Trim())
                    {
                        isExisted = true;
                        index = i;
                        break;
                    }
                }

                //没有找到对应的箱体名称
                if (!isExisted)
                {
                    String str_CabNameNoExisted = "数据库中没有该箱体名称的记录！";
                    if (_infoTable != null && _infoTable.Contains("str_CabNameNoExisted".ToLower()))
                        str_CabNameNoExisted = (string)_infoTable["str_CabNameNoExisted".ToLower()];
                    Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, str_CabNameNoExisted, str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Message);

                    return;
                }

                //找到的目录需要高亮
                dataGridView_cabNames.ClearSelection();
                // Only the matching row is selected, which highlights it.
                dataGridView_cabNames.Rows[index].Selected = true;

                // The text as typed becomes _cabName for the database reads in RefreshSheetsInfo.
                _cabName = textBox_cabName.Text;
                RefreshSheetsInfo();
            }
            catch (Exception ex)
            {
                ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:Tab_recordManage--btn_readCabInfo_Click--ERROR!! " + ex.ToString());
            }
        }

        /// <summary>
        /// 察看空点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_lookUpEmptyPnt_Click(object sender, EventArgs e)
        {
            try
            {
                // The click does nothing when no cabinet is loaded or no coefficient read has
                // completed.
                if (_cabName == "" || _emptyList == null)
                {
                    return;
                }

                // An empty list means the read found no empty points, so the user gets a message
                // instead of the dialog.
                if (_emptyList.Count == 0)
                {
                    //没有空点！
                    String str_NoEmptyPnt = "没有空点！";
                    if (_infoTable != null && _infoTable.Contains("str_NoEmptyPnt".ToLower()))
                        str_NoEmptyPnt = (string)_infoTable["str_NoEmptyPnt".ToLower()];
                    Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, str_NoEmptyPnt, str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Message);

                    return;
                }

                // The modal dialog gets the cabinet name and the list produced by the last
                // coefficient read.
                Form_EmptyPoint form_empty = new Form_EmptyPoint(_cabName, _emptyList);
                form_empty.ShowDialog();
            }
            catch (Exception ex)
            {
                ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:Tab_recordManage--btn_lookUpEmptyPnt_Click" + ex.ToString());
                return;
            }
        }

        /// <summary>
        /// 选择箱体表名称的单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView_cabNames_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A single click only copies a non-blank name into the text box. Loading the cabinet
            // takes a double click or the read button.
            if (e.RowIndex == -1) return;
            DataGridView dgv = (DataGridView)sender;
            String strCabinetName = dgv["Column_cabName", e.RowIndex].Value.ToString();
            if (strCabinetName.Trim() != string.Empty)
            {
                textBox_cabName.Text = strCabinetName;
            }
        }

        /// <summary>
        /// 读取校正系数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_recordUpLoadCoefs_Click(object sender, EventArgs e)
        {
            try
            {

                // The checks run in this order: coefficients loaded, controller connected, cabinet
                // size set, then the region size matching the current zone. The first check that
                // fails shows its message and stops the upload.
                if (cofZoneInfo == null || cofZoneInfo.Coefficients == null)
                {
                    //请先读取校正系数，然后在上传！
                    String str_PleaseReadCoefsFirst = "请先读取校正系数，然后在上传！";
                    if (_infoTable != null && _infoTable.Contains("str_PleaseReadCoefsFirst".ToLower()))
                        str_PleaseReadCoefsFirst = (string)_infoTable["str_PleaseReadCoefsFirst".ToLower()];
                    Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, str_PleaseReadCoefsFirst, str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Message);

                    return;
                }

                //判断当前LCT是否连接
                if (!Form_Main.IsLCTConnected)
                {
                    //LCT没有连接
                    String str_LctNoConn = "LCT没有连接！";
                    if (_infoTable != null && _infoTable.Contains("str_LctNoConn".ToLower()))
                        str_LctNoConn = (string)_infoTable["str_LctNoConn".ToLower()];
                    Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, str_LctNoConn, str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Message);

                    return;
                }

                //其次检查箱体是否已经设置
                if (!Form_Main.IsCabSizeSetted)
                {
                    //未设置箱体尺寸，请返回“控制”页面设置校正箱体尺寸
                    String str_PleaseSetCabCoeSize = "请返回“箱体控制”页面设置校正箱体尺寸！";
                    if (_infoTable != null && _infoTable.Contains("str_PleaseSetCabCoeSize".ToLower()))
                        str_PleaseSetCabCoeSize = (string)_infoTable["str_PleaseSetCabCoeSize".ToLower()];
                    Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, str_PleaseSetCabCoeSize, str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Message);

                    return;
                }

                //检查当前区域是否越界
                if ((cofZoneInfo.EndPixCol - cofZoneInfo.BegPixCol + 1 != Form_Main.CurrentZone.PixelColCount) ||
                    (cofZoneInfo.EndPixRow - cofZoneInfo.BegPixRow + 1 != Form_Main.CurrentZone.PixelRowCount))
                {
                    //当前所设置区域与当前箱体分辨率不匹配，无法上传
                    String str_CoefsZoneOverFlowCurZone = "当前所设置区域与当前箱体分辨率不匹配，无法上传！";
                    if (_infoTable != null && _infoTable.Contains("str_CoefsZoneOverFlowCurZone".ToLower()))
                        str_CoefsZoneOverFlowCurZone = (string)_infoTable["str_CoefsZoneOverFlowCurZone".ToLower()];
                    Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, str_CoefsZoneOverFlowCurZone, str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Message);

                    return;
                }

                // The size check has passed, so only the origin moves: the record read at 0,0 is
                // placed at the current zone. For example, a 128-column record and a zone starting
                // at column 256 with 128 columns give BegPixCol 256 and EndPixCol 383. The flash
                // write later uses these same bounds.
                cofZoneInfo.BegPixCol = Form_Main.CurrentZone.PixelBegCol;
                cofZoneInfo.BegPixRow = Form_Main.CurrentZone.PixelBegRow;
                cofZoneInfo.EndPixCol = Form_Main.CurrentZone.PixelColCount + Form_Main.CurrentZone.PixelBegCol - 1;
                cofZoneInfo.EndPixRow = Form_Main.CurrentZone.PixelRowCount + Form_Main.CurrentZone.PixelBegRow - 1;

                //设置校正分辨率
                long lReturn = Form_Main.LCTCorrection.LCT3_SetDisplaySection(Form_Main.CurrentZone.PixelBegCol,
                    Form_Main.CurrentZone.PixelBegRow, Form_Main.CurrentZone.PixelBegCol + Form_Main.CurrentZone.PixelColCount - 1,
                    Form_Main.CurrentZone.PixelBegRow + Form_Main.CurrentZone.PixelRowCount - 1, 30, 4/*_Brightness_Level*/, 0);

                // Each controller call returns a code. Anything other than the expected success
                // code goes to Form_Main.ErrLCTManager and ends the upload before any flag or the
                // timer changes.
                if (lReturn != (long)NetFreamResults._SetDisplaySection_Succeed)
                {
                    Form_Main.ErrLCTManager(lReturn, this);
                    return;
                }

                // Correction is enabled on the controller before the coefficients are written.
                lReturn = Form_Main.LCTCorrection.LCT3_EnableCorrection(true);
                if (lReturn != (long)NetFreamResults._EnableCoeff_Succeed)
                {
                    Form_Main.ErrLCTManager(lReturn, this);
                    return;
                }

                //初七需要把系数扩大           
                if (Form_Main.LCTVer == LCTVerType.Nepture && !_bCoefsScaled)
                {
                    // Only the Nepture controller type gets the ×32 scaling, and only once per
                    // read. For example, a stored 100 is sent as 3200.
                    for (int idx = 0; idx < cofZoneInfo.Coefficients.Length; idx++)
                    {
                        // The scaling works on the array held in cofZoneInfo itself. The values
                        // stay multiplied until RefreshSheetsInfo reads the cabinet from the
                        // database again. A product fits in a ushort only for values below 2048;
                        // larger products are held at the limit.
                        cofZoneInfo.Coefficients[idx] = (ushort)Math.Min(cofZoneInfo.Coefficients[idx] * 32, ushort.MaxValue);
                    }
                    // Set after the loop, so a later click on the same read skips the
                    // multiplication. Without it, a second click would multiply every value by 32
                    // again.
                    _bCoefsScaled = true;
                }

                //开启上传校正系数的事件处理函数
                Form_Main.LCTCorrection.LCTUploadCoefficientsResult -= this.LCTCorrection_LCTUploadCoefficientsResult;
                // Removing the handler first keeps at most one subscription, even after repeated
                // clicks. The handler removes itself again when the result arrives.
                Form_Main.LCTCorrection.LCTUploadCoefficientsResult += new LCT3Lib.UpLoadCoefficientsEventHandler(LCTCorrection_LCTUploadCoefficientsResult);

                //系数上传处理
                int nMaxWriteLen = 2;
                // The first row of Form_Main.BindingParas chooses the write mode. The wait
                // estimate below uses 84 for mode 1 and 2 for mode 0.
                if (((CabinetParasData)Form_Main.BindingParas.List[0]).IsSteadyUpload)
                {
                    Form_Main.LCTCorrection.LCT3_SetUploadCoefsMode(1);
                    nMaxWriteLen = 84;
                }
                else
                {
                    Form_Main.LCTCorrection.LCT3_SetUploadCoefsMode(0);
                    nMaxWriteLen = 2;
                }

                // Wait estimate for the progress form, computed from the coefficient count and the
                // mode factor and truncated to an integer. Example: 294912 coefficients in mode 1
                // give 294912 / 147456 = 2, × 84 = 168, / 60 = 2.8, so 2. In mode 0 the same count
                // gives 2 × 2 / 60 ≈ 0.07, which truncates to 0 and is raised to 1 below.
                int _WaitTime = (int)(cofZoneInfo.Coefficients.Length / 147456.0 * nMaxWriteLen / 60.0);
                // Short uploads truncate to zero, so the estimate is never allowed below 1.
                if (_WaitTime < 1)
                {
                    _WaitTime = 1;
                }

                // This call only starts the transfer; completion is reported later through
                // LCTUploadCoefficientsResult.
                lReturn = Form_Main.LCTCorrection.LCT3_WriteCoefficients(cofZoneInfo.BegPixCol, cofZoneInfo.BegPixRow,
                    cofZoneInfo.EndPixCol, cofZoneInfo.EndPixRow, cofZoneInfo.Coefficients);
                if (lReturn != (long)NetFreamResults._WriteCoefs_Succeed)
                {
                    Form_Main.ErrLCTManager(lReturn, this);
                    return;
                }

                // The timeout count starts only after the write has been accepted. The shared flag
                // marks the next result as belonging to this control.
                _timeOutCount = 0;
                _timer.Enabled = true;
                Form_Main.IsRecordUploadCoefs = true;

                // The browsing area is disabled so another cabinet cannot be loaded during the
                // upload; CloseUploadingForm enables it again.
                splitContainer_record.Enabled = false;
                // A progress form that is still open is reused with the wait value it was created
                // with. Only a missing or disposed form is created again with the new estimate.
                if (_fromProcessing == null || _fromProcessing.IsDisposed)
                    _fromProcessing = new Form_Processing(_WaitTime);

                String str_RecordUploadingCoefs = "正在上传校正系数，请稍侯...";
                if (_infoTable != null && _infoTable.Contains("str_RecordUploadingCoefs".ToLower()))
                    str_RecordUploadingCoefs = (string)_infoTable["str_RecordUploadingCoefs".ToLower()];
                // Shows the progress text over the parent form. The click handler then returns
                // while the upload continues.
                _fromProcessing.ShowProcessText(this.ParentForm, str_RecordUploadingCoefs);

            }
            catch (Exception ex)
            {
                ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:Tab_recordManage--recordUpLoadCoefs_Click--error!!!" + ex.ToString());
            }
        }

        /// <summary>
        /// 检验效果
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_checkEffect_Click(object sender, EventArgs e)
        {
            //调用委托读取图片，并开始检验
            this._imageDelegate();
        }

        /// <summary>
        /// 查看修正值评估
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_CheckCabHVRevise_Click(object sender, EventArgs e)
        {
            // Nothing is compared while the database lists no cabinets.
            if (Form_Main.DBOperation.CabNameTimeDictory.Count == 0)
            {
                return;
            }
            this._cabDiff.Clear();
            CabinetDBOperateResType res;
            long width, height;
            MeasReviseValue measHV_Red, measHV_Green, measHV_Blue;
            MeasReviseValue globleHV_Red, globleHV_Green, globleHV_Blue;
            double Diff = 0;
            CabRGBHVDiff diff = new CabRGBHVDiff();
            // For each listed cabinet, the measured revise values are read, then the global revise
            // values for the same width and height. A cabinet enters _cabDiff only when both reads
            // succeed.
            foreach (KeyValuePair<string, DateTime> pair in Form_Main.DBOperation.CabNameTimeDictory)
            {
                #region HV取色回退差异
                res = Form_Main.DBOperation.ReadCabMeasReviseHV(pair.Key.Trim(), out width, out height, out measHV_Red, out measHV_Green, out measHV_Blue);
                if (res == CabinetDBOperateResType.Succeed)
                {
                    res = Form_Main.DBOperation.ReadGlobleReviseValue(width, height, out globleHV_Red, out globleHV_Green, out globleHV_Blue);
                    if (res == CabinetDBOperateResType.Succeed)
                    {
                        // Each colour is compared separately with 8×8 patterns in both directions,
                        // using the three horizontal and three vertical terms of each value. The
                        // result comes back through Diff and is stored as that colour's
                        // difference.
                        Form_Main.CorrectManager.CompareHVDifference((int)width, (int)height, LedCalculationPat.PatSize8x8, LedCalculationPat.PatSize8x8,
                            new MeasReviseCoef(measHV_Red.Hx1, measHV_Red.Hx2, measHV_Red.Hx3, measHV_Red.Vx1, measHV_Red.Vx2, measHV_Red.Vx3),
                            new MeasReviseCoef(globleHV_Red.Hx1, globleHV_Red.Hx2, globleHV_Red.Hx3, globleHV_Red.Vx1, globleHV_Red.Vx2, globleHV_Red.Vx3),
                            ref Diff);
                        diff.RedDiff = Diff;

                        Form_Main.CorrectManager.CompareHVDifference((int)width, (int)height, LedCalculationPat.PatSize8x8, LedCalculationPat.PatSize8x8,
                            new MeasReviseCoef(measHV_Green.Hx1, measHV_Green.Hx2, measHV_Green.Hx3, measHV_Green.Vx1, measHV_Green.Vx2, measHV_Green.Vx3),
                            new MeasReviseCoef(globleHV_Green.Hx1, globleHV_Green.Hx2, globleHV_Green.Hx3, globleHV_Green.Vx1, globleHV_Green.Vx2, globleHV_Green.Vx3),
                            ref Diff);
                        diff.GreenDiff = Diff;

                        Form_Main.CorrectManager.CompareHVDifference((int)width, (int)height, LedCalculationPat.PatSize8x8, LedCalculationPat.PatSize8x8,
                            new MeasReviseCoef(measHV_Blue.Hx1, measHV_Blue.Hx2, measHV_Blue.Hx3, measHV_Blue.Vx1, measHV_Blue.Vx2, measHV_Blue.Vx3),
                            new MeasReviseCoef(globleHV_Blue.Hx1, globleHV_Blue.Hx2, globleHV_Blue.Hx3, globleHV_Blue.Vx1, globleHV_Blue.Vx2, globleHV_Blue.Vx3),
                            ref Diff);
                        diff.BlueDiff = Diff;

                        this._cabDiff.Add(pair.Key.ToString(), diff);
                    }
                }
                #endregion
            }

            // The modal dialog receives both the differences and the full name-to-time dictionary.
            Form_CabRGBDifferenceList dlg = new Form_CabRGBDifferenceList(_cabDiff, Form_Main.DBOperation.CabNameTimeDictory);
            dlg.ShowDialog();
        }

        /// <summary>
        /// Writes the uploaded coefficients to controller flash for the region set by the last
        /// upload. A successful write clears the flag, so each flash needs a completed upload
        /// before it.
        /// </summary>
        private void btn_saveToHardware_Click(object sender, EventArgs e)
        {
            // Flashing is allowed only after an upload has completed successfully, which is what
            // leaves _bUploadedCoefs set.
            if (!_bUploadedCoefs)
            {
                //请先上传校正系数，然后再保存至硬件
                String str_PlaeaseUploadCoefsFirst = "请先上传校正系数，然后再保存至硬件!";
                if (_infoTable != null && _infoTable.Contains("str_PlaeaseUploadCoefsFirst".ToLower()))
                    str_PlaeaseUploadCoefsFirst = (string)_infoTable["str_PlaeaseUploadCoefsFirst".ToLower()];
                Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, str_PlaeaseUploadCoefsFirst, str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Message);

                return;
            }
            long lReturn;

            // These bounds are the ones btn_recordUpLoadCoefs_Click moved onto the current zone,
            // not the record's own origin.
            lReturn = Form_Main.LCTCorrection.LCT3_WriteFlash(cofZoneInfo.BegPixCol, cofZoneInfo.BegPixRow,
                    cofZoneInfo.EndPixCol, cofZoneInfo.EndPixRow);
            if (lReturn != (long)NetFreamResults._SaveFlash_Succeed)
            {
                Form_Main.ErrLCTManager(lReturn, this);
                return;
            }

            // The flag is cleared only on success. After a failed flash write it stays set, so the
            // write can be tried again without another upload.
            _bUploadedCoefs = false;

            String str_SaveToFlashSucceed = "保存校正系数至硬件完成！";
            if (_infoTable != null && _infoTable.Contains("str_SaveToFlashSucceed".ToLower()))
                str_SaveToFlashSucceed = (string)_infoTable["str_SaveToFlashSucceed".ToLower()];
            Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, str_SaveToFlashSucceed, str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Message);

        }

        //隐藏回退值按钮
        private void btn_hideMeasRevise_Click(object sender, EventArgs e)
        {
            btn_CheckCabHVRevise.Visible = false;
            btn_hideMeasRevise.Visible = false;
        }


        /// <summary>
        /// 清除过期的数据！
        /// </summary>
        private void ClearOverdueData()
        {
            // Empties the name grid, unbinds the coefficient grid, and clears the dead LEDs and
            // the targets. The measured-value grid and the status labels keep their content, and
            // the upload and empty-point buttons are enabled.
            dataGridView_cabNames.Rows.Clear();

            dataGridView_coefs.DataSource = null;
            btn_recordUpLoadCoefs.Enabled = true;
            btn_lookUpEmptyPnt.Enabled = true;
            listView_deadLed.Items.Clear();
            dataGridView_targets.Rows.Clear();
        }

       
        /// <summary>
        /// 根据是否打开数据库和过滤条件来显示箱体名称信息
        /// </summary>
        private void GetSelecteItemdRecords()
        {
            // Lists cabinet names from Form_Main.DBOperation in the name grid according to the
            // filter. The grid stays unchanged while the database is closed or no filter is
            // selected.
            if (Form_Main.DBOperation.DBConnectionState != ConnectionState.Open)
                return;

            if (comboBox_cabFilter.SelectedValue == null)
                return;

            int count = 0;
            int row = 0;

            try
            {
                // Rows are cleared before the count check, so a filter with no matches leaves an
                // empty grid.
                dataGridView_cabNames.Rows.Clear();
                
                // SelectedValue is the CabFilterType key of the bound dictionary entry.
                if ((CabFilterType)comboBox_cabFilter.SelectedValue == CabFilterType.None)
                {
                    count = Form_Main.DBOperation.CabNameTimeDictory.Count;

                    if (count == 0)
                        return;

                    // Rows are created up front for the whole count and then filled by index. The
                    // count has to equal the number of names written; otherwise rows stay blank or
                    // the loop runs past the last row.
                    dataGridView_cabNames.Rows.Add(count);
                    cabinetNameList.Clear();

                    //先把记录按从小到大的排序
                    foreach (String str in Form_Main.DBOperation.CabNameTimeDictory.Keys)
                    {
                        cabinetNameList.Add(str);
                    }

                    // Names are sorted by CabinetNameSort and copied with their times into a new
                    // dictionary in that order, which the loop below writes out. cabinetNameList
                    // keeps the unsorted keys for the header sort.
                    CabinetNameSort sortNum = new CabinetNameSort();
                    string[] sortedCabNames = sortNum.Sort(cabinetNameList.ToArray());
                    Dictionary<string, DateTime> dict = new Dictionary<string, DateTime>();

                    for (int index = 0; index < sortedCabNames.Length; index++)
                    {
                        dict.Add(sortedCabNames[index], Form_Main.DBOperation.CabNameTimeDictory[sortedCabNames[index]]);
                    }

                    // The grid now shows ascending order, so the next header click shows
                    // descending.
                    _isSortAsc = true;
                    foreach (KeyValuePair<string, DateTime> pair in dict)
                    {
                        dataGridView_cabNames.Rows[row].Cells["Column_cabName"].Value = pair.Key.Trim();
                        dataGridView_cabNames.Rows[row].Cells["Column_cabTime"].Value = pair.Value.ToString();
                        row++;
                    }
                }
                else if ((CabFilterType)comboBox_cabFilter.SelectedValue == CabFilterType.CorrectCompleted)
                {
                    // Completed filter: rows come from walking all names and keeping those in
                    // CompletedCabinetNameList. The order is the dictionary's own, not sorted.
                    count = Form_Main.DBOperation.CompletedCabinetNameList.Count;
                    if (count == 0)
                        return;

                    dataGridView_cabNames.Rows.Add(count);

                    foreach (KeyValuePair<String, DateTime> pair in Form_Main.DBOperation.CabNameTimeDictory)
                    {
                        if (Form_Main.DBOperation.CompletedCabinetNameList.Contains(pair.Key))
                        {
                            dataGridView_cabNames.Rows[row].Cells["Column_cabName"].Value = pair.Key.Trim();
                            dataGridView_cabNames.Rows[row].Cells["Column_cabTime"].Value = pair.Value.ToString();
                            row++;
                        }

                    }
                }
                else
                {
                    // The not-completed count is the total minus the completed count; for example,
                    // 10 cabinets with 4 completed give 6 rows. This matches the names written
                    // only when every completed name is also a key of CabNameTimeDictory.
                    count = Form_Main.DBOperation.CabNameTimeDictory.Count - Form_Main.DBOperation.CompletedCabinetNameList.Count;
                    if (count == 0)
                        return;

                    dataGridView_cabNames.Rows.Add(count);
                    foreach (KeyValuePair<String, DateTime> pair in Form_Main.DBOperation.CabNameTimeDictory)
                    {
                        if (!Form_Main.DBOperation.CompletedCabinetNameList.Contains(pair.Key))
                        {
                            dataGridView_cabNames.Rows[row].Cells["Column_cabName"].Value = pair.Key.Trim();
                            dataGridView_cabNames.Rows[row].Cells["Column_cabTime"].Value = pair.Value.ToString();
                            row++;
                        }
                    }
                }
                //设置行号
                for (int i = 0; i < dataGridView_cabNames.Rows.Count; i++)
                {
                    // Row headers are numbered from 1 in grid order.
                    dataGridView_cabNames.Rows[i].HeaderCell.Value = (i + 1).ToString();
                }
            }
            catch (Exception e)
            {
                // Any exception is shown to the user as full text in a message box and is not
                // traced.
                Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, e.ToString(), str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Message);
                return;
            }
        }

        /// <summary>
        /// 读取目录中的箱体信息
        /// </summary>
        private void RefreshSheetsInfo()
        {
            // Loads every detail of _cabName into the tabs. After the localised texts, the
            // selected tab shows a reading note and the coefficient grid is unbound. The record is
            // then read in this order: general info, coefficients, dead LEDs, uniformity, targets
            // and measured values.
            try
            {
                // Each text below follows the _infoTable override pattern and is used by one of
                // the sections further down.
                String str_CoefsReadFailed = "校正系数读取失败！";
                if (_infoTable != null && _infoTable.Contains("str_CoefsReadFailed".ToLower()))
                    str_CoefsReadFailed = (string)_infoTable["str_CoefsReadFailed".ToLower()];

                String str_uniformityReadSucceed = "均匀性读取成功！";
                if (_infoTable != null && _infoTable.Contains("str_uniformityReadSucceed".ToLower()))
                    str_uniformityReadSucceed = (string)_infoTable["str_uniformityReadSucceed".ToLower()];

                String str_UniformityDatalack = "部分均匀性数据缺失！";
                if (_infoTable != null && _infoTable.Contains("str_UniformityDatalack".ToLower()))
                    str_UniformityDatalack = (string)_infoTable["str_UniformityDatalack".ToLower()];

                String str_uniformityReadFailed = "均匀性读取失败！";
                if (_infoTable != null && _infoTable.Contains("str_uniformityReadFailed".ToLower()))
                    str_uniformityReadFailed = (string)_infoTable["str_uniformityReadFailed".ToLower()];

                String str_TargetsReadSucceed = "校正目标值读取成功！";
                if (_infoTable != null && _infoTable.Contains("str_TargetsReadSucceed".ToLower()))
                    str_TargetsReadSucceed = (string)_infoTable["str_TargetsReadSucceed".ToLower()];

                String str_TargetsReadFailed = "校正目标值读取失败！";
                if (_infoTable != null && _infoTable.Contains("str_TargetsReadFailed".ToLower()))
                    str_TargetsReadFailed = (string)_infoTable["str_TargetsReadFailed".ToLower()];

                String str_TargetsNoExisted = "校正目标值记录不存在！";
                if (_infoTable != null && _infoTable.Contains("str_TargetsNoExisted".ToLower()))
                    str_TargetsNoExisted = (string)_infoTable["str_TargetsNoExisted".ToLower()];

                String str_MeasValuesReadSucceed = "亮色度测量值读取成功！";
                if (_infoTable != null && _infoTable.Contains("str_MeasValuesReadSucceed".ToLower()))
                    str_MeasValuesReadSucceed = (string)_infoTable["str_MeasValuesReadSucceed".ToLower()];

                String str_TargetsDatalack = "校正目标值部分缺失！";
                if (_infoTable != null && _infoTable.Contains("str_TargetsDatalack".ToLower()))
                    str_TargetsDatalack = (string)_infoTable["str_TargetsDatalack".ToLower()];

                String str_MeasValuesReadFailed = "亮色度测量值读取失败！";
                if (_infoTable != null && _infoTable.Contains("str_MeasValuesReadFailed".ToLower()))
                    str_MeasValuesReadFailed = (string)_infoTable["str_MeasValuesReadFailed".ToLower()];

                String str_MeasValuesNoExisted = "亮色度测量值记录不存在！";
                if (_infoTable != null && _infoTable.Contains("str_MeasValuesNoExisted".ToLower()))
                    str_MeasValuesNoExisted = (string)_infoTable["str_MeasValuesNoExisted".ToLower()];

                String str_MeasValuesDatalack = "亮色度测量值部分缺失！";
                if (_infoTable != null && _infoTable.Contains("str_MeasValuesDatalack".ToLower()))
                    str_MeasValuesDatalack = (string)_infoTable["str_MeasValuesDatalack".ToLower()];

                String str_OnReading = "正在读取...";
                if (_infoTable != null && _infoTable.Contains("str_OnReading".ToLower()))
                    str_OnReading = (string)_infoTable["str_OnReading".ToLower()];

                String str_readUniformRes = "亮度校正均匀性";
                if (_infoTable != null && _infoTable.Contains("str_readUniformRes".ToLower()))
                    str_readUniformRes = (string)_infoTable["str_readUniformRes".ToLower()];

                String str_beforeUniform = "校正前最大偏差";
                if (_infoTable != null && _infoTable.Contains("str_beforeUniform".ToLower()))
                    str_beforeUniform = (string)_infoTable["str_beforeUniform".ToLower()];

                String str_afterUniform = "校正后最大偏差";
                if (_infoTable != null && _infoTable.Contains("str_afterUniform".ToLower()))
                    str_afterUniform = (string)_infoTable["str_afterUniform".ToLower()];

                String str_NoRecored = "没有记录";
                if (_infoTable != null && _infoTable.Contains("str_NoRecored".ToLower()))
                    str_NoRecored = (string)_infoTable["str_NoRecored".ToLower()];

                // Only the label of the selected tab gets the reading note. The other labels keep
                // their old text until their section runs.
                if (tabControl_cabInfo.SelectedTab == tabControl_cabInfo.TabPages["tabPage_coefs"])
                {
                    label_coefsInfoState.Text = str_OnReading;
                }
                else if (tabControl_cabInfo.SelectedTab == tabControl_cabInfo.TabPages["tabPage_deadLed"])
                {
                    label_deadNum.Text = str_OnReading;
                }
                else if (tabControl_cabInfo.SelectedTab == tabControl_cabInfo.TabPages["tabPage_targets"])
                {
                    label_targetsInfoState.Text = str_OnReading;
                }
                else if (tabControl_cabInfo.SelectedTab == tabControl_cabInfo.TabPages["tabPage_measValues"])
                {
                    label_measValuesState.Text = str_OnReading;
                }

                // The reads below run on the UI thread. The tab control is repainted and the
                // thread sleeps 100 ms so the reading note is on screen before the work starts.
                tabControl_cabInfo.Refresh();
                //等待100ms，以使显示提示生效
                Thread.Sleep(100);

                //暂时不能装数据，否则datagridview起不来
                dt.Rows.Clear();
                // The old table is emptied and unbound before reading. It is bound again only
                // after the coefficient section has refilled it.
                dataGridView_coefs.DataSource = null;
                dataGridView_coefs.Refresh();

                #region 常规信息
                bool isComplete;
                double finishRatio;
                long width;
                long height;
                DateTime checkDate;
                string strRemarks;
                CabinetDBOperateResType res;

                // GetCabinetInfo supplies the width and height that size the coefficient read and
                // the table. Its out values go to the labels even when the call fails.
                res = Form_Main.DBOperation.GetCabinetInfo(_cabName, out isComplete, out finishRatio, out width, out height, out checkDate, out strRemarks);
                label_cabWidth.Text = width.ToString();
                label_cabHeight.Text = height.ToString();

                // The completion ratio is multiplied by 100 and followed by a percent sign, with
                // no rounding; for example, 0.5 shows as 50%.
                label_finishRatio.Text = (finishRatio * 100) + "%";

                #endregion

                #region 箱体系数
                if (res == CabinetDBOperateResType.Succeed)
                {

                    // The whole cabinet, columns 0 to width−1 and rows 0 to height−1, is read into
                    // cofZoneInfo together with its empty-point list.
                    res = Form_Main.DBOperation.ReadCoefficients(_cabName, 0, 0,
                        width - 1, height - 1, out cofZoneInfo, out _emptyList);
                    // A new read holds unscaled values, so the next upload may scale once again.
                    _bCoefsScaled = false;

                    //有系数或者系数不完整，都可以读取
                    if (res == CabinetDBOperateResType.Succeed || res == CabinetDBOperateResType.Datalack)
                    {
                        // Succeed and Datalack both fill the table and enable the upload panel.
                        String str_CoefReadSucceed = "校正系数读取成功！";
                        if (_infoTable != null && _infoTable.Contains("str_CoefReadSucceed".ToLower()))
                            str_CoefReadSucceed = (string)_infoTable["str_CoefReadSucceed".ToLower()];
                        label_coefsInfoState.Text = str_CoefReadSucceed;

                        // The empty-point button is enabled only when the read reported empty
                        // points.
                        if (_emptyList.Count > 0)
                        {
                            btn_lookUpEmptyPnt.Enabled = true;
                        }
                        else
                        {
                            btn_lookUpEmptyPnt.Enabled = false;
                        }

                        dt.Rows.Clear();
                        int j = 0;
                        for (int i = 0; i < height; i++)
                        {
                            for (int k = 0; k < width; k++)
                            {
                                // Each pixel has nine consecutive coefficients starting at (row ×
                                // width + column) × 9. Example: width 4, row 1, column 2 give j =
                                // (4 + 2) × 9 = 54, so that pixel uses Coefficients[54] to [62].
                                j = (int)(i * width + k) * 9;

                                DataRow dr = dt.NewRow();
                                // Pixel coordinates are offset by the block's BegPixCol and
                                // BegPixRow as returned by the read.
                                dr["PixelCol"] = k + cofZoneInfo.BegPixCol;
                                dr["PixelRow"] = i + cofZoneInfo.BegPixRow;
                                // Offsets map to columns as 0→x1, 1→x5, 2→x9, 3→x2, 4→x6, 5→x10,
                                // 6→x4, 7→x7 and 8→x11. With j = 54, x5 reads index 55 and x2
                                // reads index 57.
                                dr["x1"] = cofZoneInfo.Coefficients[j];
                                dr["x2"] = cofZoneInfo.Coefficients[j + 3];
                                dr["x4"] = cofZoneInfo.Coefficients[j + 6];
                                dr["x5"] = cofZoneInfo.Coefficients[j + 1];
                                dr["x6"] = cofZoneInfo.Coefficients[j + 4];
                                dr["x7"] = cofZoneInfo.Coefficients[j + 7];
                                dr["x9"] = cofZoneInfo.Coefficients[j + 2];
                                dr["x10"] = cofZoneInfo.Coefficients[j + 5];
                                dr["x11"] = cofZoneInfo.Coefficients[j + 8];
                                dt.Rows.Add(dr);
                            }
                        }

                        panel_uploadCoefs.Enabled = true;
                    }
                    else if (res == CabinetDBOperateResType.NoExist)
                    {
                        String str_CoefsnoExisted = "校正系数不存在！";
                        if (_infoTable != null && _infoTable.Contains("str_CoefsnoExisted".ToLower()))
                            str_CoefsnoExisted = (string)_infoTable["str_CoefsnoExisted".ToLower()];
                        label_coefsInfoState.Text = str_CoefsnoExisted;

                        panel_uploadCoefs.Enabled = false;
                    }
                    else if (res == CabinetDBOperateResType.Occupy)
                    {
                        String str_CoefsOccupy = "校正系数表正在占用,请稍后读取！";
                        if (_infoTable != null && _infoTable.Contains("str_CoefsOccupy".ToLower()))
                            str_CoefsOccupy = (string)_infoTable["str_CoefsOccupy".ToLower()];
                        // When the table is busy, the upload panel keeps its previous enabled
                        // state.
                        label_coefsInfoState.Text = str_CoefsOccupy;
                    }
                    else
                    {
                        label_coefsInfoState.Text = str_CoefsReadFailed;
                        panel_uploadCoefs.Enabled = false;
                    }

                    // dt is bound again in every branch. In branches without data it was emptied
                    // earlier, so the grid shows no rows.
                    dataGridView_coefs.DataSource = dt;
                    dataGridView_coefs.Refresh();
                }
                else
                {
                    // When the cabinet record itself cannot be read, all lists are cleared and
                    // the previous coefficients are dropped.
                    ClearOverdueData();
                    cofZoneInfo = null;
                    panel_uploadCoefs.Enabled = false;
                    label_coefsInfoState.Text = str_CoefsReadFailed;
                    label_deadNum.Text = 0.ToString();
                }
                #endregion

                #region 死灯表
                // The dead-LED list is rebuilt from scratch for each cabinet, and the count label
                // starts from 0.
                listView_deadLed.Items.Clear();
                label_deadNum.Text = "0";
                DeadPixPos[] pos;
                long num;
                //暂时不检测返回结果，只要返回成功或是不存在就显示
                res = Form_Main.DBOperation.ReadCabDeadLed(_cabName, out num, out pos);
                // Any other result leaves the list empty and the count label at 0.
                if (res == CabinetDBOperateResType.Succeed || res == CabinetDBOperateResType.NoExist)
                {
                    label_deadNum.Text = num.ToString();
                    //序号
                    int numRed = 0;
                    // Each colour numbers its own rows from 1. Example: entries Red, Green, Red
                    // give Red rows 1 and 2 and Green row 1.
                    int numGreen = 0;
                    int numBlue = 0;

                    ListViewItem item;
                    // The loop runs up to num, so pos must hold at least num entries.
                    for (int i = 0; i < num; i++)
                    {
                        switch (pos[i].Color)
                        {
                            case LedColorType.Red:
                                numRed++;
                                item = new ListViewItem(
                                    new string[] { (numRed).ToString(), pos[i].PixCol.ToString(), pos[i].PixRow.ToString() },
                                    _redGroup);
                                break;
                            case LedColorType.Green:
                                numGreen++;
                                item = new ListViewItem(
                                    new string[] { (numGreen).ToString(), pos[i].PixCol.ToString(), pos[i].PixRow.ToString() },
                                    _greenGroup);
                                break;
                            case LedColorType.Blue:
                                numBlue++;
                                item = new ListViewItem(
                                    new string[] { (numBlue).ToString(), pos[i].PixCol.ToString(), pos[i].PixRow.ToString() },
                                    _blueGroup);
                                break;
                            // Entries of any other colour are counted in label_deadNum but get no
                            // row.
                            default: //RGB，则不添加
                                item = null;
                                break;
                        }

                        if (item != null)
                        {
                            this.listView_deadLed.Items.Add(item);
                        }
                    }

                    #region 如果没有死灯信息，添加空行
                    // A colour with no rows gets one placeholder row holding the no-record text,
                    // so each group has at least one row.
                    if (_redGroup.Items.Count == 0)
                    {
                        item = new ListViewItem(new string[] { str_NoRecored, "", "" }, _redGroup);
                        listView_deadLed.Items.Add(item);
                    }

                    if (_greenGroup.Items.Count == 0)
                    {
                        item = new ListViewItem(new string[] { str_NoRecored, "", "" }, _greenGroup);
                        listView_deadLed.Items.Add(item);
                    }

                    if (_blueGroup.Items.Count == 0)
                    {
                        item = new ListViewItem(new string[] { str_NoRecored, "", "" }, _blueGroup);
                        listView_deadLed.Items.Add(item);
                    }
                    #endregion
                }
                #endregion

                #region 均匀性
                // Uniformity: the lumPrec values of the three colours are summed. Pixel precision
                // gives the before figure, and coefficient precision then gives the after figure.
                double lumPrec = 0;
                double cxPrec = 0;
                double lumUniformity = 0;
                double precision = 0;
                CorrectModeType mode = default(CorrectModeType);
                // EndFlag means the loop ended without a break, which happens only when all three
                // reads succeed. NoExist sets Datalack, any other result sets Exception, and both
                // stop the loop.
                ReadUniformErrType readUniformErrType = ReadUniformErrType.EndFlag;

                for (int i = 0; i < 3; i++)
                {
                    // Indexes 0 to 2 are cast to LedColorType, the same index-to-colour cast that
                    // the target and measured-value sections use for their row names.
                    res = Form_Main.DBOperation.ReadCabPixelPrecision(_cabName, (LedColorType)i, out lumUniformity, out cxPrec, out lumPrec, out mode);

                    if (res == CabinetDBOperateResType.Succeed)
                    {
                        precision += lumPrec;

                        continue;
                    }
                    else if (res == CabinetDBOperateResType.NoExist)
                    {
                        readUniformErrType = ReadUniformErrType.Datalack;

                        break;
                    }
                    else
                    {
                        readUniformErrType = ReadUniformErrType.Exception;

                        break;
                    }
                }

                if (readUniformErrType == ReadUniformErrType.EndFlag)
                {
                    //有且完整记录 
                    precision = precision / 3 * 100;
                    // The average of the three values is shown as a percentage with four decimals.
                    // Example: 0.02, 0.03 and 0.04 sum to 0.09, divided by 3 give 0.03, and times
                    // 100 show as 3.0000%.
                    label_beforeLumUniform_W.Text = precision.ToString("0.0000") + "%";
                }
                else
                {
                    // If any colour is missing or fails, 0.0% is shown instead of a partial
                    // average.
                    label_beforeLumUniform_W.Text = "0.0%";
                }

                // The sum and the state are reset so the after-correction figure starts from zero.
                precision = 0;
                readUniformErrType = ReadUniformErrType.EndFlag;
                for (int i = 0; i < 3; i++)
                {
                    res = Form_Main.DBOperation.ReadCabCofPrecision(_cabName, (LedColorType)i, out lumUniformity, out cxPrec, out lumPrec, out mode);

                    if (res == CabinetDBOperateResType.Succeed)
                    {
                        precision += lumPrec;

                        continue;
                    }
                    else if (res == CabinetDBOperateResType.NoExist)
                    {
                        readUniformErrType = ReadUniformErrType.Datalack;

                        break;
                    }
                    else
                    {
                        readUniformErrType = ReadUniformErrType.Exception;

                        break;
                    }
                }
                if (readUniformErrType == ReadUniformErrType.EndFlag)
                {
                    //有且完整记录 
                    precision = precision / 3 * 100;
                    label_afterLumUniform_W.Text = precision.ToString("0.0000") + "%";
                }
                else
                {
                    label_afterLumUniform_W.Text = "0.0%";
                }
                #endregion

                #region 目标值
                dataGridView_targets.Rows.Clear();

                // Four targets are read. Indexes 0 to 2 are labelled with the LedColorType name,
                // and index 3 is labelled White.
                CIE_XYZ[] targets = new CIE_XYZ[4];
                res = Form_Main.DBOperation.ReadCabTargets(_cabName, out targets[0], out targets[1], out targets[2], out targets[3],
                    out mode);

                // Rows are added only on full success. Datalack, NoExist and other results leave
                // the grid empty and set only the label.
                if (res == CabinetDBOperateResType.Succeed)
                {
                    label_targetsInfoState.Text = str_TargetsReadSucceed;

                    dataGridView_targets.Rows.Add(targets.Length);
                    for (int i = 0; i < targets.Length; i++)
                    {
                        if (i == 3)
                        {
                            dataGridView_targets.Rows[i].Cells["Color"].Value = "White";
                        }
                        else
                        {
                            dataGridView_targets.Rows[i].Cells["Color"].Value = ((LedColorType)i).ToString();
                        }

                        // Target values are shown with four decimals.
                        dataGridView_targets.Rows[i].Cells["Lv"].Value = targets[i].Lum.ToString("0.0000");
                        dataGridView_targets.Rows[i].Cells["Cx"].Value = targets[i].Cx.ToString("0.0000");
                        dataGridView_targets.Rows[i].Cells["Cy"].Value = targets[i].Cy.ToString("0.0000");
                    }

                }
                else if (res == CabinetDBOperateResType.Datalack)
                {
                    label_targetsInfoState.Text = str_TargetsDatalack;
                }
                else if (res == CabinetDBOperateResType.NoExist)
                {
                    label_targetsInfoState.Text = str_TargetsNoExisted;
                }
                else
                {
                    label_targetsInfoState.Text = str_TargetsReadFailed;
                }
                #endregion

                #region 亮色度测量值
                dataGridView_measValues.Rows.Clear();

                // Three measured values, one per colour; unlike the targets, there is no white
                // row.
                CIE_XYZ[] measValues = new CIE_XYZ[3];
                res = Form_Main.DBOperation.ReadCabMeasValues(_cabName, out measValues[0], out measValues[1], out measValues[2],
                    out mode);

                if (res == CabinetDBOperateResType.Succeed)
                {
                    label_measValuesState.Text = str_MeasValuesReadSucceed;

                    dataGridView_measValues.Rows.Add(measValues.Length);
                    for (int i = 0; i < measValues.Length; i++)
                    {
                        dataGridView_measValues.Rows[i].Cells["Color"].Value = ((LedColorType)i).ToString();
                        // Measured values are stored as doubles, so the grid shows them in its
                        // default cell format rather than with four decimals.
                        dataGridView_measValues.Rows[i].Cells["Lv"].Value = measValues[i].Lum;
                        dataGridView_measValues.Rows[i].Cells["Cx"].Value = measValues[i].Cx;
                        dataGridView_measValues.Rows[i].Cells["Cy"].Value = measValues[i].Cy;
                    }
                }
                else if (res == CabinetDBOperateResType.Datalack)
                {
                    label_measValuesState.Text = str_MeasValuesDatalack;
                }
                else if (res == CabinetDBOperateResType.NoExist)
                {
                    label_measValuesState.Text = str_MeasValuesNoExisted;
                }
                else
                {
                    label_measValuesState.Text = str_MeasValuesReadFailed;
                }
                #endregion
            }
            catch (Exception ex)
            {
                // An exception stops the refresh at the section where it happened, and sections
                // already finished keep their new content. The user sees a general message, and
                // the details go to the trace output.
                String Format = "读取箱体信息出错！";

                if (_infoTable != null && _infoTable.Contains("str_RefreshCabInfoFailed".ToLower()))
                    Format = (string)_infoTable["str_RefreshCabInfoFailed".ToLower()];

                Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, Format,
                    str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Message);

                ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ":>>>>>> RefreshSheetsInfo---ERROR!!" + ex.ToString());
                return;
            }
        }
        /// <summary>
        /// Outcome of a uniformity read loop; only EndFlag leads to a displayed average.
        /// </summary>
        enum ReadUniformErrType
        {
            Datalack,
            Exception,
            /// <summary>
            /// The initial value before each loop, and it remains only when no break occurred.
            /// </summary>
            EndFlag
        }

        /// <summary>
        /// 箱体目录的升序或者降序的鼠标点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView_cabNames_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Sorting responds only to the name column, and only after an unfiltered listing has
            // filled cabinetNameList; other header clicks do nothing here.
            if (e.ColumnIndex == 0 && cabinetNameList.Count > 0)
            {
                // The grid is rebuilt from cabinetNameList and the times in CabNameTimeDictory, so
                // it shows every name from the last unfiltered listing, whatever the current
                // filter.
                dataGridView_cabNames.Rows.Clear();

                CabinetNameSort sortNum = new CabinetNameSort();
                string[] sortedCabNames = sortNum.Sort(cabinetNameList.ToArray());
                dataGridView_cabNames.Rows.Add(cabinetNameList.Count);
                Dictionary<string, DateTime> dict = new Dictionary<string, DateTime>();
                int index;
                //降序
                if (_isSortAsc)
                {
                    // When the grid is currently ascending, names are copied from the end of the
                    // sorted array to show descending order; otherwise they are copied from the
                    // start. The flag is then flipped to match.
                    for (index = sortedCabNames.Length - 1; index >= 0; index--)
                    {
                        dict.Add(sortedCabNames[index], Form_Main.DBOperation.CabNameTimeDictory[sortedCabNames[index]]);
                    }
                    _isSortAsc = false;
                }
                else
                {
                    for (index = 0; index < sortedCabNames.Length; index++)
                    {
                        dict.Add(sortedCabNames[index], Form_Main.DBOperation.CabNameTimeDictory[sortedCabNames[index]]);
                    }
                    _isSortAsc = true;
                }
                // Rows were created up front for the full list, so each name and time is written
                // by index in the chosen order.
                int row = 0;
                foreach (KeyValuePair<string, DateTime> pair in dict)
                {
                    dataGridView_cabNames.Rows[row].Cells["Column_cabName"].Value = pair.Key.Trim();
                    dataGridView_cabNames.Rows[row].Cells["Column_cabTime"].Value = pair.Value.ToString();
                    row++;
                }
            }
        }

        private void Tab_ReacordManage_VisibleChanged(object sender, EventArgs e)
        {
        }

        #region 组件设计器生成的代码
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; dt is released through
            // DisposeSomeObject.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            this.linkLabel_readFromDB = new System.Windows.Forms.LinkLabel();
            this.btn_readCab = new Nova.NVControl.CrystalButton();
            this.label_cabID = new System.Windows.Forms.Label();
            this.textBox_cabName = new System.Windows.Forms.TextBox();
            this.label_strCabHeight = new System.Windows.Forms.Label();
            this.tabControl_cabInfo = new System.Windows.Forms.TabControl();
            this.tabPage_coefs = new System.Windows.Forms.TabPage();
            this.panel_uploadCoefs = new System.Windows.Forms.Panel();
            this.btn_saveToHardware = new Nova.NVControl.CrystalButton();
            this.btn_lookUpEmptyPnt = new Nova.NVControl.CrystalButton();
            this.btn_checkEffect = new Nova.NVControl.CrystalButton();
            this.btn_recordUpLoadCoefs = new Nova.NVControl.CrystalButton();
            this.label_coefsInfoState = new System.Windows.Forms.Label();
            this.dataGridView_coefs = new System.Windows.Forms.DataGridView();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage_deadLed = new System.Windows.Forms.TabPage();
            this.label_deadNum = new System.Windows.Forms.Label();
            this.label_deadLedNum = new System.Windows.Forms.Label();
            this.listView_deadLed = new System.Windows.Forms.ListView();
            this.tabPage_targets = new System.Windows.Forms.TabPage();
            this.label_targetsInfoState = new System.Windows.Forms.Label();
            this.dataGridView_targets = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage_measValues = new System.Windows.Forms.TabPage();
            this.label_measValuesState = new System.Windows.Forms.Label();
            this.dataGridView_measValues = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btn_CheckCabHVRevise = new Nova.NVControl.CrystalButton();
            this.label_strCabWidth = new System.Windows.Forms.Label();
            this.comboBox_cabFilter = new System.Windows.Forms.ComboBox();
            this.label_filters = new System.Windows.Forms.Label();
            this.splitContainer_record = new System.Windows.Forms.SplitContainer();
            this.groupBox_cabinfo = new System.Windows.Forms.GroupBox();
            this.dataGridView_cabNames = new System.Windows.Forms.DataGridView();
            this.Column_cabName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_cabTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox_cabDetaileInfo = new System.Windows.Forms.GroupBox();
            this.btn_hideMeasRevise = new Nova.NVControl.CrystalButton();
            this.label_finishRatio = new System.Windows.Forms.Label();
            this.label_cabHeight = new System.Windows.Forms.Label();
            this.label_cabWidth = new System.Windows.Forms.Label();
            this.label_strFinishRatio = new System.Windows.Forms.Label();
            this.seperatePanel_NoText = new Nova.Control.Panel.SeperatePanel();
            this.label_uniform_after = new System.Windows.Forms.Label();
            this.label_afterLumUniform_W = new System.Windows.Forms.Label();
            this.label_beforeLumUniform_W = new System.Windows.Forms.Label();
            this.groupBox_formula_R = new System.Windows.Forms.GroupBox();
            this.pictureBox_uniformity = new System.Windows.Forms.PictureBox();
            this.label_uniform_before = new System.Windows.Forms.Label();
            this.label_TipsSquareDeviation = new System.Windows.Forms.Label();
            this.tabControl_cabInfo.SuspendLayout();
            this.tabPage_coefs.SuspendLayout();
            this.panel_uploadCoefs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_coefs)).BeginInit();
            this.tabPage_deadLed.SuspendLayout();
            this.tabPage_targets.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_targets)).BeginInit();
            this.tabPage_measValues.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_measValues)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_record)).BeginInit();
            this.splitContainer_record.Panel1.SuspendLayout();
            this.splitContainer_record.Panel2.SuspendLayout();
            this.splitContainer_record.SuspendLayout();
            this.groupBox_cabinfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_cabNames)).BeginInit();
            this.groupBox_cabDetaileInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_uniformity)).BeginInit();
            this.SuspendLayout();
            // 
            // linkLabel_readFromDB
            // 
            this.linkLabel_readFromDB.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.linkLabel_readFromDB.Location = new System.Drawing.Point(17, 16);
            this.linkLabel_readFromDB.Name = "linkLabel_readFromDB";
            this.linkLabel_readFromDB.Size = new System.Drawing.Size(267, 16);
            this.linkLabel_readFromDB.TabIndex = 2;
            this.linkLabel_readFromDB.TabStop = true;
            this.linkLabel_readFromDB.Text = "查看数据库";
            this.linkLabel_readFromDB.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_readFromDB_LinkClicked);
            // 
            // btn_readCab
            // 
            this.btn_readCab.BackColor = System.Drawing.Color.DodgerBlue;
            this.btn_readCab.BottonActivatedColor = System.Drawing.Color.DodgerBlue;
            this.btn_readCab.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.btn_readCab.ButtonClickColor = System.Drawing.Color.LightSkyBlue;
            this.btn_readCab.ButtonCornorRadius = 3;
            this.btn_readCab.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.btn_readCab.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.btn_readCab.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btn_readCab.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_readCab.IsButtonFoucs = false;
            this.btn_readCab.Location = new System.Drawing.Point(156, 24);
            this.btn_readCab.Name = "btn_readCab";
            this.btn_readCab.Size = new System.Drawing.Size(53, 32);
            this.btn_readCab.TabIndex = 4;
            this.btn_readCab.Text = "查看";
            this.btn_readCab.UseVisualStyleBackColor = false;
            this.btn_readCab.Click += new System.EventHandler(this.btn_readCabInfo_Click);
            // 
            // label_cabID
            // 
            this.label_cabID.AutoSize = true;
            this.label_cabID.Location = new System.Drawing.Point(12, 37);
            this.label_cabID.Name = "label_cabID";
            this.label_cabID.Size = new System.Drawing.Size(41, 12);
            this.label_cabID.TabIndex = 3;
            this.label_cabID.Text = "编号：";
            // 
            // textBox_cabName
            // 
            this.textBox_cabName.Location = new System.Drawing.Point(59, 31);
            this.textBox_cabName.Name = "textBox_cabName";
            this.textBox_cabName.Size = new System.Drawing.Size(72, 21);
            this.textBox_cabName.TabIndex = 0;
            // 
            // label_strCabHeight
            // 
            this.label_strCabHeight.Location = new System.Drawing.Point(118, 68);
            this.label_strCabHeight.Name = "label_strCabHeight";
            this.label_strCabHeight.Size = new System.Drawing.Size(65, 12);
            this.label_strCabHeight.TabIndex = 2;
            this.label_strCabHeight.Text = "箱体高度：";
            // 
            // tabControl_cabInfo
            // 
            this.tabControl_cabInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tabControl_cabInfo.Controls.Add(this.tabPage_coefs);
            this.tabControl_cabInfo.Controls.Add(this.tabPage_deadLed);
            this.tabControl_cabInfo.Controls.Add(this.tabPage_targets);
            this.tabControl_cabInfo.Controls.Add(this.tabPage_measValues);
            this.tabControl_cabInfo.Location = new System.Drawing.Point(8, 96);
            this.tabControl_cabInfo.Name = "tabControl_cabInfo";
            this.tabControl_cabInfo.SelectedIndex = 0;
            this.tabControl_cabInfo.Size = new System.Drawing.Size(349, 358);
            this.tabControl_cabInfo.TabIndex = 0;
            // 
            // tabPage_coefs
            // 
            this.tabPage_coefs.Controls.Add(this.panel_uploadCoefs);
            this.tabPage_coefs.Controls.Add(this.label_coefsInfoState);
            this.tabPage_coefs.Controls.Add(this.dataGridView_coefs);
            this.tabPage_coefs.Location = new System.Drawing.Point(4, 22);
            this.tabPage_coefs.Name = "tabPage_coefs";
            this.tabPage_coefs.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_coefs.Size = new System.Drawing.Size(341, 332);
            this.tabPage_coefs.TabIndex = 3;
            this.tabPage_coefs.Text = "校正系数表";
            this.tabPage_coefs.UseVisualStyleBackColor = true;
            // 
            // panel_uploadCoefs
            // 
            this.panel_uploadCoefs.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.panel_uploadCoefs.Controls.Add(this.btn_saveToHardware);
            this.panel_uploadCoefs.Controls.Add(this.btn_lookUpEmptyPnt);
            this.panel_uploadCoefs.Controls.Add(this.btn_checkEffect);
            this.panel_uploadCoefs.Controls.Add(this.btn_recordUpLoadCoefs);
            this.panel_uploadCoefs.Enabled = false;
            this.panel_uploadCoefs.Location = new System.Drawing.Point(5, 264);
            this.panel_uploadCoefs.Margin = new System.Windows.Forms.Padding(2);
            this.panel_uploadCoefs.Name = "panel_uploadCoefs";
            this.panel_uploadCoefs.Size = new System.Drawing.Size(345, 62);
            this.panel_uploadCoefs.TabIndex = 114;
            // 
            // btn_saveToHardware
            // 
            this.btn_saveToHardware.BackColor = System.Drawing.Color.DodgerBlue;
            this.btn_saveToHardware.BottonActivatedColor = System.Drawing.Color.DodgerBlue;
            this.btn_saveToHardware.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.btn_saveToHardware.ButtonClickColor = System.Drawing.Color.LightSkyBlue;
            this.btn_saveToHardware.ButtonCornorRadius = 3;
            this.btn_saveToHardware.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.btn_saveToHardware.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.btn_saveToHardware.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btn_saveToHardware.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_saveToHardware.IsButtonFoucs = false;
            this.btn_saveToHardware.Location = new System.Drawing.Point(88, 19);
            this.btn_saveToHardware.Name = "btn_saveToHardware";
            this.btn_saveToHardware.Size = new System.Drawing.Size(78, 32);
            this.btn_saveToHardware.TabIndex = 114;
            this.btn_saveToHardware.Text = "保存到硬件";
            this.btn_saveToHardware.UseVisualStyleBackColor = false;
            this.btn_saveToHardware.Click += new System.EventHandler(this.btn_saveToHardware_Click);
            // 
            // btn_lookUpEmptyPnt
            // 
            this.btn_lookUpEmptyPnt.BackColor = System.Drawing.Color.DodgerBlue;
            this.btn_lookUpEmptyPnt.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_lookUpEmptyPnt.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_lookUpEmptyPnt.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_lookUpEmptyPnt.ButtonCornorRadius = 3;
            this.btn_lookUpEmptyPnt.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.btn_lookUpEmptyPnt.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.btn_lookUpEmptyPnt.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btn_lookUpEmptyPnt.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_lookUpEmptyPnt.IsButtonFoucs = false;
            this.btn_lookUpEmptyPnt.Location = new System.Drawing.Point(250, 19);
            this.btn_lookUpEmptyPnt.Name = "btn_lookUpEmptyPnt";
            this.btn_lookUpEmptyPnt.Size = new System.Drawing.Size(78, 32);
            this.btn_lookUpEmptyPnt.TabIndex = 9;
            this.btn_lookUpEmptyPnt.Text = "查看空点";
            this.btn_lookUpEmptyPnt.UseVisualStyleBackColor = false;
            this.btn_lookUpEmptyPnt.Visible = false;
            this.btn_lookUpEmptyPnt.Click += new System.EventHandler(this.btn_lookUpEmptyPnt_Click);
            // 
            // btn_checkEffect
            // 
            this.btn_checkEffect.BackColor = System.Drawing.Color.DodgerBlue;
            this.btn_checkEffect.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_checkEffect.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_checkEffect.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_checkEffect.ButtonCornorRadius = 3;
            this.btn_checkEffect.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.btn_checkEffect.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.btn_checkEffect.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btn_checkEffect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_checkEffect.IsButtonFoucs = false;
            this.btn_checkEffect.Location = new System.Drawing.Point(169, 19);
            this.btn_checkEffect.Name = "btn_checkEffect";
            this.btn_checkEffect.Size = new System.Drawing.Size(78, 32);
            this.btn_checkEffect.TabIndex = 113;
            this.btn_checkEffect.Text = "查看效果";
            this.btn_checkEffect.UseVisualStyleBackColor = false;
            this.btn_checkEffect.Click += new System.EventHandler(this.btn_checkEffect_Click);
            // 
            // btn_recordUpLoadCoefs
            // 
            this.btn_recordUpLoadCoefs.BackColor = System.Drawing.Color.DodgerBlue;
            this.btn_recordUpLoadCoefs.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_recordUpLoadCoefs.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_recordUpLoadCoefs.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_recordUpLoadCoefs.ButtonCornorRadius = 3;
            this.btn_recordUpLoadCoefs.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.btn_recordUpLoadCoefs.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.btn_recordUpLoadCoefs.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btn_recordUpLoadCoefs.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_recordUpLoadCoefs.IsButtonFoucs = false;
            this.btn_recordUpLoadCoefs.Location = new System.Drawing.Point(7, 19);
            this.btn_recordUpLoadCoefs.Name = "btn_recordUpLoadCoefs";
            this.btn_recordUpLoadCoefs.Size = new System.Drawing.Size(78, 32);
            this.btn_recordUpLoadCoefs.TabIndex = 7;
            this.btn_recordUpLoadCoefs.Text = "上传系数";
            this.btn_recordUpLoadCoefs.UseVisualStyleBackColor = false;
            this.btn_recordUpLoadCoefs.Click += new System.EventHandler(this.btn_recordUpLoadCoefs_Click);
            // 
            // label_coefsInfoState
            // 
            this.label_coefsInfoState.Location = new System.Drawing.Point(12, 14);
            this.label_coefsInfoState.Name = "label_coefsInfoState";
            this.label_coefsInfoState.Size = new System.Drawing.Size(316, 12);
            this.label_coefsInfoState.TabIndex = 10;
            this.label_coefsInfoState.Text = "校正系数读取提示";
            // 
            // dataGridView_coefs
            // 
            this.dataGridView_coefs.AllowUserToAddRows = false;
            this.dataGridView_coefs.AllowUserToResizeColumns = false;
            this.dataGridView_coefs.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            this.dataGridView_coefs.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_coefs.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView_coefs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_coefs.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column7,
            this.Column8,
            this.Column9,
            this.Column10,
            this.Column11,
            this.Column12,
            this.Column13,
            this.Column14});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView_coefs.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView_coefs.Location = new System.Drawing.Point(7, 35);
            this.dataGridView_coefs.Name = "dataGridView_coefs";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_coefs.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridView_coefs.RowHeadersVisible = false;
            this.dataGridView_coefs.RowHeadersWidth = 40;
            this.dataGridView_coefs.RowTemplate.Height = 23;
            this.dataGridView_coefs.Size = new System.Drawing.Size(321, 224);
            this.dataGridView_coefs.TabIndex = 8;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "列号";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 80;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "行号";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Width = 80;
            // 
            // Column6
            // 
            this.Column6.HeaderText = "x1";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.Width = 50;
            // 
            // Column7
            // 
            this.Column7.HeaderText = "x2";
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            this.Column7.Width = 50;
            // 
            // Column8
            // 
            this.Column8.HeaderText = "x3";
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            this.Column8.Width = 50;
            // 
            // Column9
            // 
            this.Column9.HeaderText = "x4";
            this.Column9.Name = "Column9";
            this.Column9.ReadOnly = true;
            this.Column9.Width = 50;
            // 
            // Column10
            // 
            this.Column10.HeaderText = "x5";
            this.Column10.Name = "Column10";
            this.Column10.ReadOnly = true;
            this.Column10.Width = 50;
            // 
            // Column11
            // 
            this.Column11.HeaderText = "x6";
            this.Column11.Name = "Column11";
            this.Column11.ReadOnly = true;
            this.Column11.Width = 50;
            // 
            // Column12
            // 
            this.Column12.HeaderText = "x7";
            this.Column12.Name = "Column12";
            this.Column12.ReadOnly = true;
            this.Column12.Width = 50;
            // 
            // Column13
            // 
            this.Column13.HeaderText = "x8";
            this.Column13.Name = "Column13";
            this.Column13.ReadOnly = true;
            this.Column13.Width = 50;
            // 
            // Column14
            // 
            this.Column14.HeaderText = "x9";
            this.Column14.Name = "Column14";
            this.Column14.ReadOnly = true;
            this.Column14.Width = 50;
            // 
            // tabPage_deadLed
            // 
            this.tabPage_deadLed.Controls.Add(this.label_deadNum);
            this.tabPage_deadLed.Controls.Add(this.label_deadLedNum);
            this.tabPage_deadLed.Controls.Add(this.listView_deadLed);
            this.tabPage_deadLed.Location = new System.Drawing.Point(4, 22);
            this.tabPage_deadLed.Name = "tabPage_deadLed";
            this.tabPage_deadLed.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_deadLed.Size = new System.Drawing.Size(341, 332);
            this.tabPage_deadLed.TabIndex = 5;
            this.tabPage_deadLed.Text = "死灯表";
            this.tabPage_deadLed.UseVisualStyleBackColor = true;
            // 
            // label_deadNum
            // 
            this.label_deadNum.Location = new System.Drawing.Point(116, 10);
            this.label_deadNum.Name = "label_deadNum";
            this.label_deadNum.Size = new System.Drawing.Size(171, 12);
            this.label_deadNum.TabIndex = 11;
            this.label_deadNum.Text = "0";
            // 
            // label_deadLedNum
            // 
            this.label_deadLedNum.Location = new System.Drawing.Point(17, 10);
            this.label_deadLedNum.Name = "label_deadLedNum";
            this.label_deadLedNum.Size = new System.Drawing.Size(78, 12);
            this.label_deadLedNum.TabIndex = 10;
            this.label_deadLedNum.Text = "死灯总数：";
            // 
            // listView_deadLed
            // 
            this.listView_deadLed.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listView_deadLed.BackColor = System.Drawing.SystemColors.Window;
            this.listView_deadLed.FullRowSelect = true;
            this.listView_deadLed.GridLines = true;
            this.listView_deadLed.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listView_deadLed.Location = new System.Drawing.Point(8, 32);
            this.listView_deadLed.Name = "listView_deadLed";
            this.listView_deadLed.Size = new System.Drawing.Size(322, 282);
            this.listView_deadLed.TabIndex = 12;
            this.listView_deadLed.UseCompatibleStateImageBehavior = false;
            this.listView_deadLed.View = System.Windows.Forms.View.Details;
            // 
            // tabPage_targets
            // 
            this.tabPage_targets.Controls.Add(this.label_targetsInfoState);
            this.tabPage_targets.Controls.Add(this.dataGridView_targets);
            this.tabPage_targets.Location = new System.Drawing.Point(4, 22);
            this.tabPage_targets.Name = "tabPage_targets";
            this.tabPage_targets.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_targets.Size = new System.Drawing.Size(341, 332);
            this.tabPage_targets.TabIndex = 1;
            this.tabPage_targets.Text = "校正目标值";
            this.tabPage_targets.UseVisualStyleBackColor = true;
            // 
            // label_targetsInfoState
            // 
            this.label_targetsInfoState.Location = new System.Drawing.Point(11, 16);
            this.label_targetsInfoState.Name = "label_targetsInfoState";
            this.label_targetsInfoState.Size = new System.Drawing.Size(218, 12);
            this.label_targetsInfoState.TabIndex = 14;
            this.label_targetsInfoState.Text = "提示！";
            // 
            // dataGridView_targets
            // 
            this.dataGridView_targets.AllowUserToAddRows = false;
            this.dataGridView_targets.AllowUserToResizeColumns = false;
            this.dataGridView_targets.AllowUserToResizeRows = false;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            this.dataGridView_targets.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridView_targets.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_targets.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridView_targets.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_targets.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn5,
            this.dataGridViewTextBoxColumn8,
            this.dataGridViewTextBoxColumn6,
            this.dataGridViewTextBoxColumn7});
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView_targets.DefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridView_targets.Location = new System.Drawing.Point(7, 44);
            this.dataGridView_targets.Name = "dataGridView_targets";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_targets.RowHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.dataGridView_targets.RowHeadersVisible = false;
            this.dataGridView_targets.RowTemplate.Height = 23;
            this.dataGridView_targets.Size = new System.Drawing.Size(326, 156);
            this.dataGridView_targets.TabIndex = 11;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.HeaderText = "Color";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            this.dataGridViewTextBoxColumn5.Width = 80;
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.HeaderText = "Lv";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.ReadOnly = true;
            this.dataGridViewTextBoxColumn8.Width = 80;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.HeaderText = "Cx";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            this.dataGridViewTextBoxColumn6.Width = 80;
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.HeaderText = "Cy";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.ReadOnly = true;
            this.dataGridViewTextBoxColumn7.Width = 80;
            // 
            // tabPage_measValues
            // 
            this.tabPage_measValues.Controls.Add(this.label_measValuesState);
            this.tabPage_measValues.Controls.Add(this.dataGridView_measValues);
            this.tabPage_measValues.Location = new System.Drawing.Point(4, 22);
            this.tabPage_measValues.Margin = new System.Windows.Forms.Padding(2);
            this.tabPage_measValues.Name = "tabPage_measValues";
            this.tabPage_measValues.Padding = new System.Windows.Forms.Padding(2);
            this.tabPage_measValues.Size = new System.Drawing.Size(341, 332);
            this.tabPage_measValues.TabIndex = 6;
            this.tabPage_measValues.Text = "亮色度测量值";
            this.tabPage_measValues.UseVisualStyleBackColor = true;
            // 
            // label_measValuesState
            // 
            this.label_measValuesState.Location = new System.Drawing.Point(15, 22);
            this.label_measValuesState.Name = "label_measValuesState";
            this.label_measValuesState.Size = new System.Drawing.Size(218, 12);
            this.label_measValuesState.TabIndex = 16;
            this.label_measValuesState.Text = "提示！";
            // 
            // dataGridView_measValues
            // 
            this.dataGridView_measValues.AllowUserToAddRows = false;
            this.dataGridView_measValues.AllowUserToResizeColumns = false;
            this.dataGridView_measValues.AllowUserToResizeRows = false;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Control;
            this.dataGridView_measValues.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle9;
            this.dataGridView_measValues.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_measValues.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle10;
            this.dataGridView_measValues.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_measValues.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn4,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3});
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle11.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView_measValues.DefaultCellStyle = dataGridViewCellStyle11;
            this.dataGridView_measValues.Location = new System.Drawing.Point(5, 48);
            this.dataGridView_measValues.Name = "dataGridView_measValues";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle12.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_measValues.RowHeadersDefaultCellStyle = dataGridViewCellStyle12;
            this.dataGridView_measValues.RowHeadersVisible = false;
            this.dataGridView_measValues.RowTemplate.Height = 23;
            this.dataGridView_measValues.Size = new System.Drawing.Size(323, 146);
            this.dataGridView_measValues.TabIndex = 15;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Color";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 80;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.HeaderText = "Lv";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.Width = 80;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "Cx";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Width = 80;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "Cy";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Width = 80;
            // 
            // btn_CheckCabHVRevise
            // 
            this.btn_CheckCabHVRevise.BackColor = System.Drawing.Color.DodgerBlue;
            this.btn_CheckCabHVRevise.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_CheckCabHVRevise.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_CheckCabHVRevise.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_CheckCabHVRevise.ButtonCornorRadius = 3;
            this.btn_CheckCabHVRevise.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.btn_CheckCabHVRevise.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.btn_CheckCabHVRevise.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btn_CheckCabHVRevise.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_CheckCabHVRevise.IsButtonFoucs = false;
            this.btn_CheckCabHVRevise.Location = new System.Drawing.Point(213, 24);
            this.btn_CheckCabHVRevise.Name = "btn_CheckCabHVRevise";
            this.btn_CheckCabHVRevise.Size = new System.Drawing.Size(75, 32);
            this.btn_CheckCabHVRevise.TabIndex = 114;
            this.btn_CheckCabHVRevise.Text = "修正值评估";
            this.btn_CheckCabHVRevise.UseVisualStyleBackColor = false;
            this.btn_CheckCabHVRevise.Visible = false;
            this.btn_CheckCabHVRevise.Click += new System.EventHandler(this.btn_CheckCabHVRevise_Click);
            // 
            // label_strCabWidth
            // 
            this.label_strCabWidth.Location = new System.Drawing.Point(12, 68);
            this.label_strCabWidth.Name = "label_strCabWidth";
            this.label_strCabWidth.Size = new System.Drawing.Size(65, 12);
            this.label_strCabWidth.TabIndex = 1;
            this.label_strCabWidth.Text = "箱体宽度：";
            // 
            // comboBox_cabFilter
            // 
            this.comboBox_cabFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBox_cabFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_cabFilter.FormattingEnabled = true;
            this.comboBox_cabFilter.Items.AddRange(new object[] {
            "无",
            "已完成",
            "未完成"});
            this.comboBox_cabFilter.Location = new System.Drawing.Point(78, 22);
            this.comboBox_cabFilter.Name = "comboBox_cabFilter";
            this.comboBox_cabFilter.Size = new System.Drawing.Size(98, 20);
            this.comboBox_cabFilter.TabIndex = 10;
            this.comboBox_cabFilter.SelectedIndexChanged += new System.EventHandler(this.comboBox_cabFilter_SelectedIndexChanged);
            // 
            // label_filters
            // 
            this.label_filters.AutoSize = true;
            this.label_filters.Location = new System.Drawing.Point(7, 28);
            this.label_filters.Name = "label_filters";
            this.label_filters.Size = new System.Drawing.Size(65, 12);
            this.label_filters.TabIndex = 9;
            this.label_filters.Text = "筛选条件：";
            // 
            // splitContainer_record
            // 
            this.splitContainer_record.BackColor = System.Drawing.Color.AliceBlue;
            this.splitContainer_record.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer_record.Enabled = false;
            this.splitContainer_record.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer_record.ForeColor = System.Drawing.SystemColors.ControlText;
            this.splitContainer_record.Location = new System.Drawing.Point(15, 58);
            this.splitContainer_record.Name = "splitContainer_record";
            // 
            // splitContainer_record.Panel1
            // 
            this.splitContainer_record.Panel1.Controls.Add(this.groupBox_cabinfo);
            // 
            // splitContainer_record.Panel2
            // 
            this.splitContainer_record.Panel2.Controls.Add(this.groupBox_cabDetaileInfo);
            this.splitContainer_record.Size = new System.Drawing.Size(559, 478);
            this.splitContainer_record.SplitterDistance = 190;
            this.splitContainer_record.SplitterWidth = 2;
            this.splitContainer_record.TabIndex = 0;
            // 
            // groupBox_cabinfo
            // 
            this.groupBox_cabinfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_cabinfo.Controls.Add(this.dataGridView_cabNames);
            this.groupBox_cabinfo.Controls.Add(this.label_filters);
            this.groupBox_cabinfo.Controls.Add(this.comboBox_cabFilter);
            this.groupBox_cabinfo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox_cabinfo.Location = new System.Drawing.Point(3, 7);
            this.groupBox_cabinfo.Name = "groupBox_cabinfo";
            this.groupBox_cabinfo.Size = new System.Drawing.Size(182, 466);
            this.groupBox_cabinfo.TabIndex = 12;
            this.groupBox_cabinfo.TabStop = false;
            this.groupBox_cabinfo.Text = "箱体目录列表";
            // 
            // dataGridView_cabNames
            // 
            this.dataGridView_cabNames.AllowUserToAddRows = false;
            this.dataGridView_cabNames.AllowUserToOrderColumns = true;
            dataGridViewCellStyle13.BackColor = System.Drawing.SystemColors.Window;
            this.dataGridView_cabNames.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle13;
            this.dataGridView_cabNames.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle14.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_cabNames.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle14;
            this.dataGridView_cabNames.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_cabNames.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_cabName,
            this.Column_cabTime});
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle15.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle15.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView_cabNames.DefaultCellStyle = dataGridViewCellStyle15;
            this.dataGridView_cabNames.Location = new System.Drawing.Point(7, 60);
            this.dataGridView_cabNames.Name = "dataGridView_cabNames";
            this.dataGridView_cabNames.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle16.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle16.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle16.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle16.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle16.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle16.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_cabNames.RowHeadersDefaultCellStyle = dataGridViewCellStyle16;
            this.dataGridView_cabNames.RowHeadersWidth = 40;
            this.dataGridView_cabNames.RowTemplate.Height = 23;
            this.dataGridView_cabNames.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridView_cabNames.ShowEditingIcon = false;
            this.dataGridView_cabNames.Size = new System.Drawing.Size(169, 395);
            this.dataGridView_cabNames.TabIndex = 8;
            this.dataGridView_cabNames.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_cabNames_CellClick);
            this.dataGridView_cabNames.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_cabNames_CellDoubleClick);
            this.dataGridView_cabNames.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_cabNames_ColumnHeaderMouseClick);
            // 
            // Column_cabName
            // 
            this.Column_cabName.DataPropertyName = "Column_cabName";
            this.Column_cabName.HeaderText = "编号";
            this.Column_cabName.Name = "Column_cabName";
            this.Column_cabName.ReadOnly = true;
            this.Column_cabName.Width = 60;
            // 
            // Column_cabTime
            // 
            this.Column_cabTime.DataPropertyName = "Column_cabTime";
            this.Column_cabTime.HeaderText = "校正时间";
            this.Column_cabTime.Name = "Column_cabTime";
            this.Column_cabTime.ReadOnly = true;
            this.Column_cabTime.Width = 130;
            // 
            // groupBox_cabDetaileInfo
            // 
            this.groupBox_cabDetaileInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_cabDetaileInfo.Controls.Add(this.btn_hideMeasRevise);
            this.groupBox_cabDetaileInfo.Controls.Add(this.label_finishRatio);
            this.groupBox_cabDetaileInfo.Controls.Add(this.tabControl_cabInfo);
            this.groupBox_cabDetaileInfo.Controls.Add(this.btn_CheckCabHVRevise);
            this.groupBox_cabDetaileInfo.Controls.Add(this.btn_readCab);
            this.groupBox_cabDetaileInfo.Controls.Add(this.label_cabHeight);
            this.groupBox_cabDetaileInfo.Controls.Add(this.textBox_cabName);
            this.groupBox_cabDetaileInfo.Controls.Add(this.label_strCabWidth);
            this.groupBox_cabDetaileInfo.Controls.Add(this.label_cabWidth);
            this.groupBox_cabDetaileInfo.Controls.Add(this.label_cabID);
            this.groupBox_cabDetaileInfo.Controls.Add(this.label_strCabHeight);
            this.groupBox_cabDetaileInfo.Controls.Add(this.label_strFinishRatio);
            this.groupBox_cabDetaileInfo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox_cabDetaileInfo.Location = new System.Drawing.Point(3, 7);
            this.groupBox_cabDetaileInfo.Name = "groupBox_cabDetaileInfo";
            this.groupBox_cabDetaileInfo.Size = new System.Drawing.Size(361, 464);
            this.groupBox_cabDetaileInfo.TabIndex = 8;
            this.groupBox_cabDetaileInfo.TabStop = false;
            this.groupBox_cabDetaileInfo.Text = "箱体详细信息";
            
            // 
            // btn_hideMeasRevise
            // 
            this.btn_hideMeasRevise.BackColor = System.Drawing.Color.DodgerBlue;
            this.btn_hideMeasRevise.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_hideMeasRevise.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_hideMeasRevise.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_hideMeasRevise.ButtonCornorRadius = 3;
            this.btn_hideMeasRevise.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.btn_hideMeasRevise.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.btn_hideMeasRevise.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btn_hideMeasRevise.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_hideMeasRevise.IsButtonFoucs = false;
            this.btn_hideMeasRevise.Location = new System.Drawing.Point(295, 24);
            this.btn_hideMeasRevise.Name = "btn_hideMeasRevise";
            this.btn_hideMeasRevise.Size = new System.Drawing.Size(54, 32);
            this.btn_hideMeasRevise.TabIndex = 115;
            this.btn_hideMeasRevise.Text = "隐藏";
            this.btn_hideMeasRevise.UseVisualStyleBackColor = false;
            this.btn_hideMeasRevise.Visible = false;
            this.btn_hideMeasRevise.Click += new System.EventHandler(this.btn_hideMeasRevise_Click);
            // 
            // label_finishRatio
            // 
            this.label_finishRatio.AutoSize = true;
            this.label_finishRatio.Location = new System.Drawing.Point(306, 68);
            this.label_finishRatio.Name = "label_finishRatio";
            this.label_finishRatio.Size = new System.Drawing.Size(11, 12);
            this.label_finishRatio.TabIndex = 6;
            this.label_finishRatio.Text = "0";
            // 
            // label_cabHeight
            // 
            this.label_cabHeight.AutoSize = true;
            this.label_cabHeight.Location = new System.Drawing.Point(189, 68);
            this.label_cabHeight.Name = "label_cabHeight";
            this.label_cabHeight.Size = new System.Drawing.Size(11, 12);
            this.label_cabHeight.TabIndex = 5;
            this.label_cabHeight.Text = "0";
            // 
            // label_cabWidth
            // 
            this.label_cabWidth.AutoSize = true;
            this.label_cabWidth.Location = new System.Drawing.Point(83, 68);
            this.label_cabWidth.Name = "label_cabWidth";
            this.label_cabWidth.Size = new System.Drawing.Size(11, 12);
            this.label_cabWidth.TabIndex = 4;
            this.label_cabWidth.Text = "0";
            // 
            // label_strFinishRatio
            // 
            this.label_strFinishRatio.Location = new System.Drawing.Point(223, 68);
            this.label_strFinishRatio.Name = "label_strFinishRatio";
            this.label_strFinishRatio.Size = new System.Drawing.Size(77, 12);
            this.label_strFinishRatio.TabIndex = 3;
            this.label_strFinishRatio.Text = "完成度：";
            // 
            // seperatePanel_NoText
            // 
            this.seperatePanel_NoText.ColorGradualType = Nova.Control.Panel.GradualColorPanel.GradualType.LeftToRight;
            this.seperatePanel_NoText.GradualStartColor = System.Drawing.Color.RoyalBlue;
            this.seperatePanel_NoText.GradualStopColor = System.Drawing.Color.White;
            this.seperatePanel_NoText.Location = new System.Drawing.Point(5, 33);
            this.seperatePanel_NoText.Name = "seperatePanel_NoText";
            this.seperatePanel_NoText.SeperateLineHeight = 2;
            this.seperatePanel_NoText.Size = new System.Drawing.Size(582, 19);
            this.seperatePanel_NoText.TabIndex = 211;
            this.seperatePanel_NoText.Text = "Seperate Panel";
            // 
            // label_uniform_after
            // 
            this.label_uniform_after.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_uniform_after.Location = new System.Drawing.Point(18, 38);
            this.label_uniform_after.Name = "label_uniform_after";
            this.label_uniform_after.Size = new System.Drawing.Size(193, 19);
            this.label_uniform_after.TabIndex = 8;
            // 
            // label_afterLumUniform_W
            // 
            this.label_afterLumUniform_W.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_afterLumUniform_W.Location = new System.Drawing.Point(231, 38);
            this.label_afterLumUniform_W.Name = "label_afterLumUniform_W";
            this.label_afterLumUniform_W.Size = new System.Drawing.Size(64, 19);
            this.label_afterLumUniform_W.TabIndex = 9;
            // 
            // label_beforeLumUniform_W
            // 
            this.label_beforeLumUniform_W.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_beforeLumUniform_W.Location = new System.Drawing.Point(231, 10);
            this.label_beforeLumUniform_W.Name = "label_beforeLumUniform_W";
            this.label_beforeLumUniform_W.Size = new System.Drawing.Size(64, 19);
            this.label_beforeLumUniform_W.TabIndex = 7;
            // 
            // groupBox_formula_R
            // 
            this.groupBox_formula_R.Location = new System.Drawing.Point(19, 68);
            this.groupBox_formula_R.Name = "groupBox_formula_R";
            this.groupBox_formula_R.Size = new System.Drawing.Size(286, 133);
            this.groupBox_formula_R.TabIndex = 10;
            this.groupBox_formula_R.TabStop = false;
            // 
            // pictureBox_uniformity
            // 
            this.pictureBox_uniformity.BackColor = System.Drawing.Color.AliceBlue;
            this.pictureBox_uniformity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox_uniformity.Image = global::BriraRia.Cabinet.Properties.Resources.均匀性;
            this.pictureBox_uniformity.Location = new System.Drawing.Point(3, 17);
            this.pictureBox_uniformity.Name = "pictureBox_uniformity";
            this.pictureBox_uniformity.Size = new System.Drawing.Size(280, 113);
            this.pictureBox_uniformity.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_uniformity.TabIndex = 6;
            this.pictureBox_uniformity.TabStop = false;
            // 
            // label_uniform_before
            // 
            this.label_uniform_before.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_uniform_before.Location = new System.Drawing.Point(18, 10);
            this.label_uniform_before.Name = "label_uniform_before";
            this.label_uniform_before.Size = new System.Drawing.Size(193, 19);
            this.label_uniform_before.TabIndex = 6;
            // 
            // label_TipsSquareDeviation
            // 
            this.label_TipsSquareDeviation.Location = new System.Drawing.Point(3, 205);
            this.label_TipsSquareDeviation.Name = "label_TipsSquareDeviation";
            this.label_TipsSquareDeviation.Size = new System.Drawing.Size(313, 31);
            this.label_TipsSquareDeviation.TabIndex = 11;
            // 
            // Tab_ReacordManage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.seperatePanel_NoText);
            this.Controls.Add(this.splitContainer_record);
            this.Controls.Add(this.linkLabel_readFromDB);
            this.Name = "Tab_ReacordManage";
            this.Size = new System.Drawing.Size(590, 559);
            this.Load += new System.EventHandler(this.tab_dbManage_Load);
            this.VisibleChanged += new System.EventHandler(this.Tab_ReacordManage_VisibleChanged);
            this.tabControl_cabInfo.ResumeLayout(false);
            this.tabPage_coefs.ResumeLayout(false);
            this.panel_uploadCoefs.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_coefs)).EndInit();
            this.tabPage_deadLed.ResumeLayout(false);
            this.tabPage_deadLed.Parent = null;
            this.tabPage_targets.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_targets)).EndInit();
            this.tabPage_measValues.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_measValues)).EndInit();
            this.splitContainer_record.Panel1.ResumeLayout(false);
            this.splitContainer_record.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_record)).EndInit();
            this.splitContainer_record.ResumeLayout(false);
            this.groupBox_cabinfo.ResumeLayout(false);
            this.groupBox_cabinfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_cabNames)).EndInit();
            this.groupBox_cabDetaileInfo.ResumeLayout(false);
            this.groupBox_cabDetaileInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_uniformity)).EndInit();
            this.ResumeLayout(false);

        }
        
        /// <summary>
        /// Designer container that Dispose releases; the controls below are created in
        /// InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Holds the cabinet name for the read button; a single click in the name grid also writes
        /// to it.
        /// </summary>
        private System.Windows.Forms.TextBox textBox_cabName;
        private System.Windows.Forms.LinkLabel linkLabel_readFromDB;
        private System.Windows.Forms.Label label_cabID;
        private Nova.NVControl.CrystalButton btn_readCab;
        private System.Windows.Forms.Label label_strCabHeight;
        private System.Windows.Forms.TabControl tabControl_cabInfo;
        private System.Windows.Forms.TabPage tabPage_coefs;
        /// <summary>
        /// Shows dt; the constructor replaces its designer columns.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridView_coefs;
        private Nova.NVControl.CrystalButton btn_recordUpLoadCoefs;
        private System.Windows.Forms.TabPage tabPage_deadLed;
        private System.Windows.Forms.TabPage tabPage_targets;
        private System.Windows.Forms.Label label_strCabWidth;
        private System.Windows.Forms.ComboBox comboBox_cabFilter;
        private System.Windows.Forms.Label label_filters;
        private System.Windows.Forms.DataGridView dataGridView_targets;
        /// <summary>
        /// Its Enabled state controls the whole browsing area: off while the database is closed and
        /// during an upload.
        /// </summary>
        private System.Windows.Forms.SplitContainer splitContainer_record;
        private System.Windows.Forms.Label label_strFinishRatio;
        private System.Windows.Forms.Label label_deadLedNum;
        private System.Windows.Forms.Label label_deadNum;
        private System.Windows.Forms.ListView listView_deadLed;
        private System.Windows.Forms.Label label_cabHeight;
        private System.Windows.Forms.Label label_cabWidth;
        private System.Windows.Forms.Label label_finishRatio;
        private Nova.NVControl.CrystalButton btn_lookUpEmptyPnt;
        private System.Windows.Forms.Label label_coefsInfoState;
        private System.Windows.Forms.Label label_targetsInfoState;
        private System.Windows.Forms.GroupBox groupBox_cabinfo;
        private System.Windows.Forms.GroupBox groupBox_cabDetaileInfo;
        private Nova.NVControl.CrystalButton btn_checkEffect;
        /// <summary>
        /// Holds the upload, flash, check-effect and empty-point buttons. RefreshSheetsInfo enables
        /// it after a usable coefficient read and disables it after NoExist, other failures, or a
        /// failed cabinet read.
        /// </summary>
        private System.Windows.Forms.Panel panel_uploadCoefs;
        private Nova.NVControl.CrystalButton btn_CheckCabHVRevise;
        private Nova.NVControl.CrystalButton btn_saveToHardware;
        private System.Windows.Forms.TabPage tabPage_measValues;
        private System.Windows.Forms.Label label_measValuesState;
        private System.Windows.Forms.DataGridView dataGridView_measValues;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private Nova.NVControl.CrystalButton btn_hideMeasRevise;
        /// <summary>
        /// Lists cabinet names with their times; the filling and sorting code addresses
        /// Column_cabName and Column_cabTime by name.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridView_cabNames;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column11;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column12;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column13;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column14;
        private Nova.Control.Panel.SeperatePanel seperatePanel_NoText;
        private System.Windows.Forms.Label label_uniform_after;
        private System.Windows.Forms.Label label_afterLumUniform_W;
        /// <summary>
        /// Shows the before-correction average; label_afterLumUniform_W shows the after-correction
        /// one.
        /// </summary>
        private System.Windows.Forms.Label label_beforeLumUniform_W;
        private System.Windows.Forms.GroupBox groupBox_formula_R;
        private System.Windows.Forms.PictureBox pictureBox_uniformity;
        private System.Windows.Forms.Label label_uniform_before;
        private System.Windows.Forms.Label label_TipsSquareDeviation;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_cabName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_cabTime;
        #endregion
    }
}
