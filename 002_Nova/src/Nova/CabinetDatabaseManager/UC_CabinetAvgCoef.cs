/*
 * Reads the color-correction coefficients of every cabinet in one database file or a set of files,
 * averages each of the nine channel-pair coefficients per cabinet, and lists those averages with
 * each cabinet's correction time in the grid. A button click runs ReadData on a worker thread. It
 * first maps each cabinet name to its file and to its info (GetCabinetInfo), then reopens each
 * cabinet's file, reads its whole coefficient block and fills the shared result list
 * (ReadCoefAndComputeCoef). The worker reaches the grid, the message box and the progress form
 * only through Invoke or BeginInvoke. Cancelling from the progress form sets a flag that the
 * worker checks once per cabinet, and closing the progress form joins and aborts the worker.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Nova.Correct.Cabinet.EdgeManager;
using Nova.Correct.Log;
using Nova.Database;
using Nova.Windows.Forms;
using FileProperty = BriraRia.Cabinet.FileProperty;
using Form_Processing = BriraRia.Cabinet.Form_Processing;

namespace Nova.CabinetDatabaseManager
{
    public partial class UC_CabinetAvgCoef : UserControl
    {
        #region 成员变量
        /// <summary>
        /// Only copied onto the progress form each time one is shown.
        /// </summary>
        private bool _isEnglish = false;
        public bool IsEnglish
        {
            get { return _isEnglish; }
            set { _isEnglish = value; }
        }

        /// <summary>
        /// The single database opened when _dbType is not ".NCPro"; in that case _filePaths is
        /// ignored.
        /// </summary>
        private string _fileDBName;
        /// <summary>
        /// The files scanned one by one when _dbType is ".NCPro".
        /// </summary>
        private string[] _filePaths;
        private string _dbType;

        // 调用计算系数方法的线程
        private Thread _threadAvg;

        // 存储箱体名称-数据库名称
        private Dictionary<string, string> _dbCabinetNameDic = new Dictionary<string, string>();

        // 存储选中区域的箱体名称
        private Dictionary<string, AreaCoefInfo> _selectAreaInfoDic = new Dictionary<string, AreaCoefInfo>();

        // 存储加载数据库后的所有箱体的名称
        private Dictionary<string, Nova.Correct.Application.CainetCorrectInfo> _allCabinetNameDic = new Dictionary<string, Nova.Correct.Application.CainetCorrectInfo>();

        /// <summary>
        /// These four fields receive the out values of every LoadDatabase call, so each later load
        /// overwrites them.
        /// </summary>
        private string description;
        private long row;
        private long col;
        private AccessDatabaseType type;

        #endregion

        #region 进度条窗体
        /// <summary>
        /// Created on first use and replaced when disposed or already visible, so
        /// RefreshProcessText and CloseProcessingText always act on whichever instance is current.
        /// </summary>
        private Form_Processing _frmProcessing = null;
        /// <summary>
        /// Set by the progress form's cancel event and read by the worker between cabinets; the
        /// button click resets it before each run.
        /// </summary>
        private bool _isExit = false;
        #endregion

        #region 多语言
        /// <summary>
        /// Defaults that UpdateLanguage may replace; the last three are format strings whose single
        /// {0} takes a cabinet name or a database path.
        /// </summary>
        private string str_Canceling = "正在取消";
        private string str_HandleData = "正在处理数据，当前箱体: {0} ";
        private string str_LoadDBFailByPath = "加载数据库失败，数据库地址：{0}";
        private string str_ReadCoefFailByCabinetName = "读取校正系数失败，箱体名称：{0}";
        #endregion

        public UC_CabinetAvgCoef()
        {
            InitializeComponent();
        }

        #region 更新语言
        /// <summary>
        /// Keys are looked up in lower case, so the table must store them lower-cased. The four
        /// message strings keep their defaults when a key is absent.
        /// </summary>
        public void UpdateLanguage(Hashtable tempTable)
        {
            // str_Canceling
            if (tempTable.ContainsKey("str_Canceling".ToLower()))
            {
                str_Canceling = tempTable["str_Canceling".ToLower()].ToString();
            }
            // str_HandleData
            if (tempTable.ContainsKey("str_HandleData".ToLower()))
            {
                str_HandleData = tempTable["str_HandleData".ToLower()].ToString();
            }
            // str_LoadDBFailByPath
            if (tempTable.ContainsKey("str_LoadDBFailByPath".ToLower()))
            {
                str_LoadDBFailByPath = tempTable["str_LoadDBFailByPath".ToLower()].ToString();
            }
            // str_ReadCoefFailByCabinetName
            if (tempTable.ContainsKey("str_ReadCoefFailByCabinetName".ToLower()))
            {
                str_ReadCoefFailByCabinetName = tempTable["str_ReadCoefFailByCabinetName".ToLower()].ToString();
            }
            // These three header keys are read without a ContainsKey check: a missing key gives
            // null from the Hashtable and ToString then throws.
            dataGridViewAvgCoef.Columns["Column_Number"].HeaderText = tempTable["str_DgNumber".ToLower()].ToString();
            dataGridViewAvgCoef.Columns["Column_CabinetName"].HeaderText = tempTable["str_DgCabinetName".ToLower()].ToString();
            dataGridViewAvgCoef.Columns["Column_Time"].HeaderText = tempTable["str_DgCorrectTime".ToLower()].ToString();
        }
        #endregion
        /// <summary>
        /// Only stores the values; nothing is loaded until the read button starts the worker.
        /// </summary>
        public void SetDatabase(string fileDBName, string[] filePaths, string dbType)
        {
            _fileDBName = fileDBName;
            _filePaths = filePaths;
            _dbType = dbType;
        }

        /// <summary>
        /// Clears the grid and the cancel flag first, so a new run never shows rows or a cancel
        /// left over from the previous one.
        /// </summary>
        private void crystalButton_ReadData_Click(object sender, EventArgs e)
        {
            _isExit = false;
            dataGridViewAvgCoef.Rows.Clear();

            // A Thread can be started only once, so a new one is built unless the current object
            // has not yet been started.
            if (_threadAvg == null || _threadAvg.ThreadState != System.Threading.ThreadState.Unstarted)
            {
                _threadAvg = new Thread(new ThreadStart(ReadData));
            }
            _threadAvg.Start();
        }

        // 获取数据库信息
        private void GetCabinetInfo(string fileDBName, string[] filePaths, string dbType)
        {
            // All three maps are rebuilt on every run, so cabinets from files no longer configured
            // do not linger.
            _dbCabinetNameDic.Clear();
            _selectAreaInfoDic.Clear();
            _allCabinetNameDic.Clear();
            ICabinetScreenAccessor CurrentCabinetScreenDBOper;
            string passWord = "";
            // A type other than ".NCPro" means one database file; ".NCPro" means walking every
            // path in filePaths.
            if (_dbType != ".NCPro")
            {
                CurrentCabinetScreenDBOper = GetDBOper(fileDBName, out passWord);
                // A failed load skips straight to closing, leaving the maps empty, so the later
                // loop processes no cabinets.
                CabinetDBOperateResType operRes = CurrentCabinetScreenDBOper.LoadDatabase(fileDBName, passWord, out description, out col, out row, out type);
                if (operRes == CabinetDBOperateResType.Nova_DBOPERATE_RESULT_SUCCESS)
                {
                    //加载数据库之后所有箱体的名称
                    List<Nova.Correct.Application.CainetCorrectInfo> names;
                    // Each entry carries the cabinet name and its Cols and Rows, which
                    // ReadCoefAndComputeCoef later uses to request the full coefficient region.
                    CurrentCabinetScreenDBOper.GetAllCabinet(out names);

                    //对箱体按照数字顺序进行排序
                    if (names != null)
                    {
                        List<string> cabinets = new List<string>();
                        for (int kk = 0; kk < names.Count; kk++)
                        {
                            cabinets.Add(names[kk].CabinetName);
                        }
                        CabinetNameSort cabinetNameSort = new CabinetNameSort();
                        string[] cabinetsSort = cabinetNameSort.Sort(cabinets.ToArray());
                        for (int kk = 0; kk < names.Count; kk++)
                        {
                            // Dictionary.Add throws if the same cabinet name appears twice,
                            // including across two files in the multi-file branch.
                            _allCabinetNameDic.Add(names[kk].CabinetName, names[kk]);
                            _dbCabinetNameDic.Add(names[kk].CabinetName, fileDBName);
                        }
                    }

                    CurrentCabinetScreenDBOper.CloseDatabase();
                }
                else
                {
                    CurrentCabinetScreenDBOper.CloseDatabase();
                }
            }
            else
            {
                // Files that are missing, fail to load or hold no cabinets are skipped silently,
                // so only cabinets from usable files reach the maps.
                for (int n = 0; n < filePaths.Length; n++)
                {
                    string currentFileName = filePaths[n];
                    if (System.IO.File.Exists(currentFileName))
                    {
                        // 连接数据库
                        CurrentCabinetScreenDBOper = GetDBOper(currentFileName, out passWord);
                        // Each file gets its own accessor from GetDBOper, because files of one
                        // list may mix Access and SQLite formats.
                        CabinetDBOperateResType operRes = CurrentCabinetScreenDBOper.LoadDatabase(currentFileName, passWord, out description, out col, out row, out type);//加载数据库

                        if (operRes != CabinetDBOperateResType.Nova_DBOPERATE_RESULT_SUCCESS)
                        {
                            CurrentCabinetScreenDBOper.CloseDatabase();
                            continue;
                        }

                        //加载数据库之后所有箱体的名称
                        List<Nova.Correct.Application.CainetCorrectInfo> names;
                        CurrentCabinetScreenDBOper.GetAllCabinet(out names);
                        // Closing before continue keeps each opened file paired with one
                        // CloseDatabase.
                        if (names == null || names.Count == 0)
                        {
                            CurrentCabinetScreenDBOper.CloseDatabase();
                            continue;
                        }

                        //对箱体按照数字顺序进行排序
                        if (names != null)
                        {
                            List<string> cabinets = new List<string>();
                            for (int kk = 0; kk < names.Count; kk++)
                            {
                                cabinets.Add(names[kk].CabinetName);
                            }
                            CabinetNameSort cabinetNameSort = new CabinetNameSort();
                            string[] cabinetsSort = cabinetNameSort.Sort(cabinets.ToArray());
                            for (int kk = 0; kk < names.Count; kk++)
                            {
                                _allCabinetNameDic.Add(names[kk].CabinetName, names[kk]);
                                _dbCabinetNameDic.Add(names[kk].CabinetName, currentFileName);
                            }
                        }

                        // The file is closed here and reopened per cabinet in
                        // ReadCoefAndComputeCoef, which looks up the path in _dbCabinetNameDic.
                        CurrentCabinetScreenDBOper.CloseDatabase();
                    }
                }
            }
        }

        /// <summary>
        /// Worker-thread entry point: the maps must be built first because the coefficient pass
        /// reads _dbCabinetNameDic and _allCabinetNameDic.
        /// </summary>
        private void ReadData()
        {
            GetCabinetInfo(_fileDBName, _filePaths, _dbType);
            ReadCoefAndComputeCoef(_dbCabinetNameDic);
        }

        private void ReadCoefAndComputeCoef(Dictionary<string, string> dbCabinetNameDic)
        {
            // The shared result list is emptied at the start of each run, so the grid shows only
            // this run's cabinets.
            list.Clear();
            ICabinetScreenAccessor CurrentCabinetScreenDBOper;
            string passWord = "";

            // Queued with BeginInvoke, so the worker continues at once; later progress refreshes
            // are queued behind it and reach the shown form.
            ShowProcessingTextDialog("", true);

            string path;
            CabinetScreenAccessor.CabinetCoefsInfo coefsInfo = null;
            List<Point> tempInvalidPos = null;
            CabinetAvgCoef cav;
            int currentCount = 0;
            // Total used in the progress text, e.g. the third of ten cabinets shows "(3/10)".
            int cabinetCount = dbCabinetNameDic.Count;
            List<string> cabinetUnSortNames = new List<string>();
            cabinetUnSortNames.Clear();
            foreach (string name in dbCabinetNameDic.Keys)
            {
                cabinetUnSortNames.Add(name);
            }
            CabinetNameSort cabinetNameSort = new CabinetNameSort();
            // Row order in the grid follows this CabinetNameSort order, not the dictionary's
            // insertion order.
            string[] cabinetsSort = cabinetNameSort.Sort(cabinetUnSortNames.ToArray());
            foreach (string cabinetName in cabinetsSort)
            {
                // On cancel the rows gathered so far are shown and the form closed; after the
                // break the same refresh and close run again below the loop.
                if (_isExit)
                {
                    RefreshDataGridView(list);
                    CloseProcessingText();
                    break;
                }

                currentCount++;
                // With the default text and cabinet "A12" as the 3rd of 10 this gives
                // "正在处理数据，当前箱体: A12 (3/10)".
                RefreshProcessText(string.Format(str_HandleData, cabinetName) + "(" + currentCount + "/" + cabinetCount + ")");

                // Each cabinet reopens the file it came from, so one run can read cabinets spread
                // over several files.
                path = dbCabinetNameDic[cabinetName];
                // 连接数据库
                CurrentCabinetScreenDBOper = GetDBOper(path, out passWord);
                CabinetDBOperateResType operRes = CurrentCabinetScreenDBOper.LoadDatabase(path, passWord, out description, out col, out row, out type);//加载数据库

                if (operRes == CabinetDBOperateResType.Nova_DBOPERATE_RESULT_SUCCESS)
                {
                    // A second cancel check after the load, so a cancel during a slow load stops
                    // before the coefficient read and still closes the file.
                    if (_isExit)
                    {
                        CurrentCabinetScreenDBOper.CloseDatabase();
                        break;
                    }

                    // The region spans from (0,0) to (Cols-1, Rows-1), i.e. every point of the
                    // cabinet, e.g. a 64 by 32 cabinet requests columns 0 to 63 and rows 0 to 31.
                    operRes = CurrentCabinetScreenDBOper.ReadCoefficients(cabinetName,
                                                                      0,
                                                                      0,
                                                                      _allCabinetNameDic[cabinetName].Cols - 1,
                                                                      _allCabinetNameDic[cabinetName].Rows - 1,
                                                                      out coefsInfo,
                                                                      out tempInvalidPos);

                    if (operRes == CabinetDBOperateResType.Nova_DBOPERATE_RESULT_SUCCESS)
                    {
                        cav = new CabinetAvgCoef();
                        cav.CabinetName = cabinetName;



                        // Coefficients come in groups of nine per point, ordered by offset as RR,
                        // GR, BR, RG, GG, BG, RB, GB, BB; e.g. for the second point (i = 9) RG is
                        // element 12 and GB is element 16.
                        for (int i = 0; i < coefsInfo.Coefficients.Length; i = i + 9)
                        {
                            // rr
                            cav.AvgRR = cav.AvgRR + coefsInfo.Coefficients[i];

                            // rg
                            cav.AvgRG = cav.AvgRG + coefsInfo.Coefficients[i + 3];

                            // rb
                            cav.AvgRB = cav.AvgRB + coefsInfo.Coefficients[i + 6];

                            // g
                            cav.AvgGR = cav.AvgGR + coefsInfo.Coefficients[i + 1];
                            cav.AvgGG = cav.AvgGG + coefsInfo.Coefficients[i + 4];
                            cav.AvgGB = cav.AvgGB + coefsInfo.Coefficients[i + 7];

                            // b
                            cav.AvgBR = cav.AvgBR + coefsInfo.Coefficients[i + 2];
                            cav.AvgBG = cav.AvgBG + coefsInfo.Coefficients[i + 5];
                            cav.AvgBB = cav.AvgBB + coefsInfo.Coefficients[i + 8];
                        }
                        // The sums are divided by the number of nine-value groups, e.g. 18432
                        // values give n = 2048 points and each average is its sum divided by 2048.
                        int n = coefsInfo.Coefficients.Length / 9;
                        cav.AvgRR = cav.AvgRR / n;
                        cav.AvgRG = cav.AvgRG / n;
                        cav.AvgRB = cav.AvgRB / n;

                        cav.AvgGR = cav.AvgGR / n;
                        cav.AvgGG = cav.AvgGG / n;
                        cav.AvgGB = cav.AvgGB / n;

                        cav.AvgBR = cav.AvgBR / n;
                        cav.AvgBG = cav.AvgBG / n;
                        cav.AvgBB = cav.AvgBB / n;
                        // The correction time comes from the accessor's name-to-time dictionary
                        // filled while the database is open, so it is read before CloseDatabase.
                        cav.CorrectTime = CurrentCabinetScreenDBOper.CabNameTimeDictory[cabinetName];
                        list.Add(cav);
                    }
                    else
                    {
                        // A failed coefficient read closes the file, reports the cabinet name and
                        // stops the whole run; cabinets already averaged are still shown below.
                        CurrentCabinetScreenDBOper.CloseDatabase();
                        ShowMessage(string.Format(str_ReadCoefFailByCabinetName, cabinetName), "");
                        break;
                    }
                }
                else
                {
                    // A failed load reports the path and ends the run the same way.
                    CurrentCabinetScreenDBOper.CloseDatabase();
                    ShowMessage(string.Format(str_LoadDBFailByPath, path), "");
                    break;
                }
                // Reached only after a successful read, so each opened file is closed exactly once
                // per cabinet.
                CurrentCabinetScreenDBOper.CloseDatabase();
            }

            // Reached after a normal finish and after both failure breaks.
            RefreshDataGridView(list);

            CloseProcessingText();
        }

        private List<CabinetAvgCoef> list = new List<CabinetAvgCoef>();
        private delegate void RefreshDataGridViewDel(List<CabinetAvgCoef> list);
        /// <summary>
        /// Rebuilds the grid from scratch; invoked from the worker it marshals itself to the UI
        /// thread.
        /// </summary>
        private void RefreshDataGridView(List<CabinetAvgCoef> list)
        {
            if (this.InvokeRequired)
            {
                // Invoke waits for the UI thread, so the worker does not continue while the grid
                // is being filled.
                this.Invoke(new RefreshDataGridViewDel(RefreshDataGridView), new object[] { list });
            }
            else
            {
                // Rows are cleared first so repeated refreshes, such as the double one after a
                // cancel, do not duplicate entries.
                dataGridViewAvgCoef.Rows.Clear();
                int n = 0;
                for (int i = 0; i < list.Count; i++)
                {
                    dataGridViewAvgCoef.Rows.Add();

                    // The number column counts from 1 in the display order of the list, e.g. the
                    // third entry shows 3.
                    dataGridViewAvgCoef.Rows[n].Cells["Column_Number"].Value = n + 1;
                    dataGridViewAvgCoef.Rows[n].Cells["Column_CabinetName"].Value = list[i].CabinetName;
                    dataGridViewAvgCoef.Rows[n].Cells["Column_Time"].Value = list[i].CorrectTime;


                    dataGridViewAvgCoef.Rows[n].Cells["Column_RR"].Value = list[i].AvgRR;
                    dataGridViewAvgCoef.Rows[n].Cells["Column_RG"].Value = list[i].AvgRG;
                    dataGridViewAvgCoef.Rows[n].Cells["Column_RB"].Value = list[i].AvgRB;

                    dataGridViewAvgCoef.Rows[n].Cells["Column_GR"].Value = list[i].AvgGR;
                    dataGridViewAvgCoef.Rows[n].Cells["Column_GG"].Value = list[i].AvgGG;
                    dataGridViewAvgCoef.Rows[n].Cells["Column_GB"].Value = list[i].AvgGB;

                    dataGridViewAvgCoef.Rows[n].Cells["Column_BR"].Value = list[i].AvgBR;
                    dataGridViewAvgCoef.Rows[n].Cells["Column_BG"].Value = list[i].AvgBG;
                    dataGridViewAvgCoef.Rows[n].Cells["Column_BB"].Value = list[i].AvgBB;

                    n++;
                }
            }

        }


        private delegate void ShowMessageDELE(string message, string messageType);
        /// <summary>
        /// Shows a message over the parent form, marshalled with Invoke so the worker waits until
        /// the call on the UI thread returns.
        /// </summary>
        private void ShowMessage(string message, string messageType)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new ShowMessageDELE(ShowMessage), new object[] { message, messageType });
            }
            else
            {
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, message, messageType);
            }
        }
        // 获得操作的数据库类型
        private ICabinetScreenAccessor GetDBOper(string fileName, out string passWord)
        {
            // Logs every file name before an accessor is chosen for it.
            ErrMessageWrite.OutputTraceString("-=-----------------------" + fileName);
            // The file's extension decides which accessor class is used.
            EnumFileType fileType = FileProperty.IsAllowedExtension(fileName);
            string et = System.IO.Path.GetExtension(fileName);

            ICabinetScreenAccessor CurrentCabinetScreenDBOper = null;
            passWord = "<ACCESS_DB_PASSWORD>";
            // Access files get CabinetScreenAccessor; SQLite files and any other type fall back to
            // CabinetSqliteHandler with the SQLite password.
            switch (fileType)
            {
                case EnumFileType.AllowedAccess:
                    CurrentCabinetScreenDBOper = new CabinetScreenAccessor();
                    passWord = "<ACCESS_DB_PASSWORD>";
                    break;
                case EnumFileType.AllowedSqlite:
                    CurrentCabinetScreenDBOper = new CabinetSqliteHandler();
                    passWord = "<SQLITE_DB_PASSWORD>";
                    break;
                default:
                    CurrentCabinetScreenDBOper = new CabinetSqliteHandler();
                    passWord = "<SQLITE_DB_PASSWORD>";
                    break;
            }

            return CurrentCabinetScreenDBOper;
        }

        #region 进度条
        private delegate void ShowProcessTextDelegate(string processText, bool isShowCancelBtn);
        /// <summary>
        /// Shows the progress form with processText and optionally a cancel button; off the UI
        /// thread it posts itself with BeginInvoke.
        /// </summary>
        private void ShowProcessingTextDialog(string processText, bool isShowCancelBtn)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new ShowProcessTextDelegate(ShowProcessingTextDialog), new object[] { processText, isShowCancelBtn });
            }
            else
            {
                // A disposed form, e.g. one closed by an earlier run, is replaced and the exit
                // handler is attached to the new instance.
                if (_frmProcessing == null || _frmProcessing.IsDisposed)
                {
                    _frmProcessing = new Form_Processing();
                    _frmProcessing.ExitEvent += new EventHandler(_frmProcessing_ExitEvent);
                }

                // A form still visible from before is closed and replaced, so at most one progress
                // form is left open by this control.
                if (_frmProcessing.Visible)
                {
                    _frmProcessing.Close();
                    _frmProcessing = new Form_Processing();
                    _frmProcessing.ExitEvent += new EventHandler(_frmProcessing_ExitEvent);
                }

                // Language settings are copied before every show, so a change to IsEnglish applies
                // from the next run.
                _frmProcessing.Lan = FormMain.LanType;
                _frmProcessing.IsEnglish = _isEnglish;
                _frmProcessing.IsShowCancelButton = isShowCancelBtn;
                ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>ShowProcessingTextDialog>>>>" + processText);
                _frmProcessing.Font = new Font("宋体", 9);
                _frmProcessing.ShowProcessTextDialog(this.ParentForm, processText);

                // Allow main UI thread to properly display please wait form.
                System.Windows.Forms.Application.DoEvents();
            }
        }

        /// <summary>
        /// Same setup as ShowProcessingTextDialog but finishes with ShowProcessText; called off the
        /// UI thread it forwards to ShowProcessingTextDialog instead.
        /// </summary>
        private void ShowProcessingText(string processText, bool isShowCancelBtn)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new ShowProcessTextDelegate(ShowProcessingTextDialog), new object[] { processText, isShowCancelBtn });
            }
            else
            {
                if (_frmProcessing == null || _frmProcessing.IsDisposed)
                {
                    _frmProcessing = new Form_Processing();
                    _frmProcessing.ExitEvent += new EventHandler(_frmProcessing_ExitEvent);
                }

                if (_frmProcessing.Visible)
                {
                    _frmProcessing.Close();
                    _frmProcessing = new Form_Processing();
                    _frmProcessing.ExitEvent += new EventHandler(_frmProcessing_ExitEvent);
                }

                _frmProcessing.Lan = FormMain.LanType;
                _frmProcessing.IsEnglish = _isEnglish;
                _frmProcessing.IsShowCancelButton = isShowCancelBtn;
                ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>ShowProcessingTextDialog>>>>" + processText);
                _frmProcessing.Font = new Font("宋体", 9);
                _frmProcessing.ShowProcessText(this.ParentForm, processText);

                // Allow main UI thread to properly display please wait form.
                System.Windows.Forms.Application.DoEvents();
            }
        }


        /// <summary>
        /// Only raises the flag and changes the progress text; the worker stops at its next check,
        /// after finishing the current cabinet's load or read.
        /// </summary>
        void _frmProcessing_ExitEvent(object sender, EventArgs e)
        {
            _isExit = true;
            RefreshProcessText(str_Canceling + "...");
        }

        private delegate void RefreshProcessTextDelegate(string processText);
        /// <summary>
        /// Updates the progress text through BeginInvoke; text sent while no visible form exists is
        /// dropped.
        /// </summary>
        private void RefreshProcessText(string processText)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new RefreshProcessTextDelegate(RefreshProcessText), new object[] { processText });
            }
            else
            {
                if (_frmProcessing == null || _frmProcessing.IsDisposed)
                {
                    return;
                }

                if (!_frmProcessing.Visible)
                {
                    return;
                }
                ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>RefreshProcessText>>>>" + processText);
                _frmProcessing.RefreshText(this.ParentForm, processText);
            }
        }


        private delegate void NoParasDelegate();
        /// <summary>
        /// Closes the progress form and then ends the worker thread; called from the worker, Invoke
        /// makes it wait for this cleanup.
        /// </summary>
        private void CloseProcessingText()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new NoParasDelegate(CloseProcessingText), null);
            }
            else
            {
                if (_frmProcessing != null)
                {
                    // Hiding before Close makes the form disappear before its disposal runs.
                    _frmProcessing.Hide();
                    _frmProcessing.Close();
                }

                if (_threadAvg != null)
                {
                    // The join happens only if the worker is in the Running state, and it waits at
                    // most 3000 ms.
                    if (_threadAvg.ThreadState == System.Threading.ThreadState.Running)
                        _threadAvg.Join(3000);
                    try
                    {
                        // Abort follows unconditionally; any exception it raises is caught and
                        // ignored.
                        _threadAvg.Abort();
                    }
                    catch (Exception ex)
                    {
                        // 偶尔会出现会出现" AD 上的线程中止"异常
                    }
                }
            }
        }
        #endregion



        #region 排序功能
        private void dataGridViewAvgCoef_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {

        }

        private void dataGridViewAvgCoef_Sorted(object sender, EventArgs e)
        {

        }

        private ListSortDirection _currentListSortDirection = ListSortDirection.Ascending;
        /// <summary>
        /// Column index 1 is the cabinet-name column, which the designer marks not sortable, so
        /// clicking that header does not start the grid's own sort.
        /// </summary>
        private void dataGridViewAvgCoef_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex == 1)
            {
                _currentListSortDirection = ListSortDirection.Descending;
                switch (_currentListSortDirection)
                {
                    case ListSortDirection.Ascending:
                        break;
                    case ListSortDirection.Descending:
                        break;
                }
            }
        }
        #endregion


    }
}
