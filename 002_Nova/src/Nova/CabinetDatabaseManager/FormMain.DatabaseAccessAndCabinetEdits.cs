/*
 * Handles the main form's work on cabinet correction database files. GetDBOper or StaticGetDBOper
 * first picks an accessor and password from the file type. Callers then run LoadDatabase, read or
 * write, and CloseDatabase on both the success and failure paths. Preview events from the simulate
 * control are routed to the curve, edge or whole-cabinet adjustment tabs, and the edge grid can be
 * toggled between two sets of coefficients. Renaming a cabinet changes its name in one database or
 * in each sub-database, then renames the matching text files in the Area and Lum folders. Form
 * fields pass state between handlers: _isModify and _isSimulate link a rename to a re-run of the
 * simulation, and the per-mode TargetGamutInfo fields hold the correction targets.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using static Nova.CabinetDatabaseManager.CommonDataType;
using System.IO;
using Nova.Correct.Application;
using static Nova.CabinetDatabaseManager.Common;
using Nova.ColourGamut;
using Nova.Resource.Language;
using System.Resources;
using Nova.Database;
using Nova.Control.Correct.AdjustmentTarget;
using Nova.Correct.SingleColorHandle;
using Nova.Correct.ComputeCommon;
using Nova.Correct.ComputePublicParam;
using FileProperty = BriraRia.Cabinet.FileProperty;

namespace Nova.CabinetDatabaseManager
{
    public partial class FormMain : Form
    {
        #region listview选择工程文件

        /// <summary>
        /// Shows the read-only warning itself and returns the same flag, so a caller only needs to
        /// check the result before writing to the file.
        /// </summary>
        private bool JudgeIsReadOnly(string fileName)
        {
            FileInfo file = new FileInfo(fileName);
            if (file.IsReadOnly)
            {
                ShowMessage(str_ReadOnlyTip, str_Tips);
            }
            return file.IsReadOnly;
        }
        /// <summary>
        /// 获取数据库操作对象，
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private ICabinetScreenAccessor GetDBOper(string fileName,out string passWord)
        {
            // Picks the accessor class and its password from the file type that
            // FileProperty.IsAllowedExtension reports, after writing the path to the trace log.
            // The returned object is not loaded yet: the caller passes the path and the password
            // to LoadDatabase and must call CloseDatabase when it is done.
            Nova.Correct.Log.ErrMessageWrite.OutputTraceString("-=-----------------------" + fileName);
            EnumFileType type = FileProperty.IsAllowedExtension(fileName);
            string extension = Path.GetExtension(fileName);
            ICabinetScreenAccessor coefAccess = null;
            passWord = "<ACCESS_DB_PASSWORD>";
            // The out password is assigned before the switch, and every branch assigns it again so
            // it matches the accessor that branch creates.
            switch (type)
            {
                case EnumFileType.NCPro:
                    coefAccess = new CabinetScreenAccessor();
                    passWord = "<ACCESS_DB_PASSWORD>";
                    break;
                case EnumFileType.Nova:
                    coefAccess = new CabinetSqliteHandler();
                    passWord = "<SQLITE_DB_PASSWORD>";
                    break;
                // Any type other than NCPro, including types the extension check does not
                // recognise, is opened with the SQLite handler.
                default:
                    coefAccess = new CabinetSqliteHandler();
                    passWord = "<SQLITE_DB_PASSWORD>";
                    break;
            }

            return coefAccess;
        }

        /// <summary>
        /// 静态函數，獲取數據庫操作對象。
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static ICabinetScreenAccessor StaticGetDBOper(string fileName, out string passWord)
        {
            // Chooses the accessor and password the same way as GetDBOper, but writes no trace
            // log. Because it is static, it can be called without a form instance.
            EnumFileType type = FileProperty.IsAllowedExtension(fileName);
            string extension = Path.GetExtension(fileName);
            ICabinetScreenAccessor coefAccess = null;
            passWord = "<ACCESS_DB_PASSWORD>";
            switch (type)
            {
                case EnumFileType.NCPro:
                    coefAccess = new CabinetScreenAccessor();
                    passWord = "<ACCESS_DB_PASSWORD>";
                    break;
                case EnumFileType.Nova:
                    coefAccess = new CabinetSqliteHandler();
                    passWord = "<SQLITE_DB_PASSWORD>";
                    break;
                default:
                    coefAccess = new CabinetSqliteHandler();
                    passWord = "<SQLITE_DB_PASSWORD>";
                    break;
            }

            return coefAccess;
        }


        private void TargetAccesser_WriteMeasuresCompletedEvent(object sender, CabinetDBWriteCompletedEventArgs Args)
        {
            // isCabMeas marks that the measurement write has finished. isCabMeasOK holds its
            // outcome and is true only for Success; any other result type sets it to false.
            isCabMeas = true;
            if (Args.WriteRes == CabinetDBOperateResType.Success)
            {
                isCabMeasOK = true;
            }
            else
            {
                isCabMeasOK = false;
            }
        }
        #endregion

        #region 模拟预览

        private void uC_Simulate1_TestEvent(object sender, UC_Simulate.TestEventArgs e)
        {
            // Works only when exactly one database entry is selected, because that entry's DBInfo
            // tag supplies the cabinet-to-path map used below.
            if (listView_DatabaseInfo.SelectedItems == null || listView_DatabaseInfo.SelectedItems.Count == 0 || listView_DatabaseInfo.SelectedItems.Count != 1)
            {
                return;
            }
            DBInfo tagTemp = (DBInfo)listView_DatabaseInfo.SelectedItems[0].Tag;
            // Full and None entries allow all three operations. NoPublic and the remaining states
            // each restrict some of them in the branches further down.
            if (tagTemp.isFull == IsFull.Full || tagTemp.isFull == IsFull.None)
            {
                ////不同的操作枚举，执行的操作
                switch (e.Operation)
                {
                    case UC_Simulate.Operation.Curve:
                        // Tab index 2 is the curve page, 3 the edge page and 4 the whole-cabinet
                        // page. Only the combo box for the chosen page keeps the cabinet name; the
                        // other two are blanked.
                        this.tabControl_CoefAdjust.SelectedIndex = 2;
                        this.comboBox_CurveCabinet.Text = e.CabinetName;
                        this.comboBox_EdgeCabinet.Text = "";
                        this.comboBox_TotalCabinet.Text = "";
                        //////////////////////////////判断是否存在公共项。
                        string cabinetNameSelChange = this.comboBox_CurveCabinet.Text.Trim();
                        DBInfo tag = (DBInfo)(this.listView_DatabaseInfo.SelectedItems[0].Tag);
                        string passWordTemp = "";
                        // Opens the database file that belongs to the clicked cabinet, looked up
                        // by its name in the selected entry's path map.
                        ICabinetScreenAccessor coefAccess = GetDBOper(tag.cabinetsVSPath[e.CabinetName], out passWordTemp);

                        string description; long col, row; AccessDatabaseType dataBaseType;
                        CabinetDBOperateResType res = coefAccess.LoadDatabase(tag.cabinetsVSPath[e.CabinetName], passWordTemp, out description, out row, out col, out dataBaseType);
                        if (res != CabinetDBOperateResType.Success)
                        {
                            ShowMessage(str_LoadFailed, str_Tips);
                            coefAccess.CloseDatabase();
                            return;
                        }
                        // Calls GetCurve with an empty cabinet name and true, filling the
                        // redCurvePublic, greenCurvePublic and blueCurvePublic fields. The
                        // database is closed straight away because the zero scan below only needs
                        // these arrays.
                        res = coefAccess.GetCurve("", true, out redCurvePublic, out greenCurvePublic, out blueCurvePublic);
                        coefAccess.CloseDatabase();
                        int redZeroCount = 0;
                        int greenZeroCount = 0;
                        int blueZeroCount = 0;
                        // Only the first 30 points of each curve are scanned, so each array must
                        // hold at least 30. A channel whose 30 points are all zero counts as
                        // having no shared curve. For example, 30 zeros in red gives redZeroCount ==
                        // 30.
                        for (int i = 0; i < Correct.Base.Curve.CoefLength; i++)
                        {
                            if (redCurvePublic[i] == 0)
                            {
                                redZeroCount++;
                            }
                            if (greenCurvePublic[i] == 0)
                            {
                                greenZeroCount++;
                            }
                            if (blueCurvePublic[i] == 0)
                            {
                                blueZeroCount++;
                            }
                        }
                        //判断是否有公共项。
                        if (radioButton_CurveRed.Checked && redZeroCount == Correct.Base.Curve.CoefLength)
                        {
                            ShowMessage(str_NoPublicPara, str_Tips);
                            this.tabControl_CoefAdjust.TabPages[2].Enabled = false;//不允许回到曲线调整页面。
                            return;
                        }
                        if (this.radioButton_CurveGreen.Checked && greenZeroCount == Correct.Base.Curve.CoefLength)
                        {
                            ShowMessage(str_NoPublicPara, str_Tips);
                            this.tabControl_CoefAdjust.TabPages[2].Enabled = false;//不允许回到曲线调整页面。
                            return;
                        }
                        if (this.radioButton_CurveBlue.Checked && blueZeroCount == Correct.Base.Curve.CoefLength)
                        {
                            ShowMessage(str_NoPublicPara, str_Tips);
                            this.tabControl_CoefAdjust.TabPages[2].Enabled = false;//不允许回到曲线调整页面。
                            return;
                        }

                        cabinetNameSelChange = this.comboBox_CurveCabinet.Text.Trim();
                        SimulateCabinet tempCabinetTemp = new SimulateCabinet();
                        // Loads the adjustment data for the cabinet into the curve page. The out
                        // cabinet value is not used after this call.
                        this.UpdateAdjustCabinetInfo(cabinetNameSelChange, out tempCabinetTemp);

                        return;
                    case UC_Simulate.Operation.Edge:
                        // The edge page is opened in per-cabinet mode, and its cabinet combo box
                        // is made visible so the clicked name shows.
                        this.tabControl_CoefAdjust.SelectedIndex = 3;
                        this.radioButton_EdgeSelf.Checked = true;
                        this.comboBox_EdgeCabinet.Visible = true;
                        this.comboBox_EdgeCabinet.Text = e.CabinetName;
                        this.comboBox_CurveCabinet.Text = "";
                        this.comboBox_TotalCabinet.Text = "";

                        return;
                    case UC_Simulate.Operation.totalAdjust:
                        this.tabControl_CoefAdjust.SelectedIndex = 4;
                        this.comboBox_TotalCabinet.Text = e.CabinetName;
                        this.comboBox_CurveCabinet.Text = "";
                        this.comboBox_EdgeCabinet.Text = "";

                        return;
                    default: return;
                }
            }
            else if (tagTemp.isFull == IsFull.NoPublic)
            {
                if (e.Operation == UC_Simulate.Operation.Curve || e.Operation == UC_Simulate.Operation.Edge)
                {
                    ShowMessage(str_CoefOnlyRight, str_Tips);

                    this.uC_Simulate1.RefreshAll();
                    return;
                }
                // Any other operation on a NoPublic entry, including ones not handled by name,
                // opens the whole-cabinet page.
                this.tabControl_CoefAdjust.SelectedIndex = 4;
                this.comboBox_TotalCabinet.Text = e.CabinetName;
                this.comboBox_CurveCabinet.Text = "";
                this.comboBox_EdgeCabinet.Text = "";
            }
            else
            {
                // For any other isFull state, curve is refused, while edge and whole-cabinet open
                // their pages. Other operations do nothing.
                if (e.Operation == UC_Simulate.Operation.Curve)
                {
                    ShowMessage(str_NoPublicPara, str_Tips);
                    return;
                }
                if (e.Operation == UC_Simulate.Operation.Edge)
                {
                    this.tabControl_CoefAdjust.SelectedIndex = 3;
                    this.comboBox_TotalCabinet.Text = "";
                    this.comboBox_CurveCabinet.Text = "";
                    this.radioButton_EdgeSelf.Checked = true;
                    this.comboBox_EdgeCabinet.Text = e.CabinetName;
                }
                if (e.Operation == UC_Simulate.Operation.totalAdjust)
                {
                    this.tabControl_CoefAdjust.SelectedIndex = 4;
                    this.comboBox_TotalCabinet.Text = e.CabinetName;
                    this.comboBox_CurveCabinet.Text = "";
                    this.comboBox_EdgeCabinet.Text = "";
                }
            }
        }
        #endregion

        #region UI线程异常处理

        /// <summary>
        /// UI线程异常处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <param name="ExceptionText"></param>
        private void OnUIException(object sender, Exception e, string ExceptionText)
        {
            // Shows the error notice for exceptions raised on the UI thread, with the alert flag
            // set and the form as owner.
            Nova.Diagnostics.Form_ErrorNotice dlg = new Nova.Diagnostics.Form_ErrorNotice();
            dlg.SoftwareName = "BriraRia-CabSolver";
            dlg.SoftVersion = "V1.0";
            dlg.RecipientEmailList.Clear();
            dlg.RecipientEmailList.Add("error-report@mail.example");
            dlg.bAlert = true;
            dlg.ExceptionMsg = ExceptionText;
            dlg.LoadLanguageResource(_exceptFormLangHash);
            // Closing the dialog with Abort ends the whole application; any other result returns
            // and the program continues.
            if (dlg.ShowDialog(this) == System.Windows.Forms.DialogResult.Abort)
            {
                Application.Exit();
            }
        }

        /// <summary>
        /// 非UI线程异常处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <param name="ExceptionText"></param>
        private void OnNonUIException(object sender, Exception e, string ExceptionText)
        {
            // Shows the error notice for exceptions from other threads, with the alert flag
            // cleared.
            Nova.Diagnostics.Form_ErrorNotice dlg = new Nova.Diagnostics.Form_ErrorNotice();
            dlg.SoftwareName = "BriraRia-CabSolver";
            dlg.SoftVersion = "V1.0";
            dlg.RecipientEmailList.Clear();
            dlg.RecipientEmailList.Add("error-report@mail.example");
            dlg.bAlert = false;
            dlg.ExceptionMsg = ExceptionText;
            dlg.LoadLanguageResource(_exceptFormLangHash);
            // The dialog result is ignored here, so no choice in this dialog exits the
            // application.
            dlg.ShowDialog(this);
        }
        #endregion
        #region 更改点的颜色/亮度矫正系数
        private void TargetAccesser_WriteCoefsCompletedEvent(object sender, CabinetDBWriteCompletedEventArgs Args)
        {
            // Set on every write completion, whatever Args.WriteRes reports, so it only signals
            // that the write finished.
            _isWriteOK = true;
        }
        #endregion
        #region 四角校正

        /// <summary>
        /// + 换号
        /// + 无公共系数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_SwapEdge_Click(object sender, EventArgs e)
        {
            // Fills the three-row edge grid with the top, bottom, left and right coefficients for
            // red, green and blue. The three values start as fresh EdgeCoeValue objects; if
            // per-cabinet mode is off, those default values are what the grid shows.
            EdgeCoeValue coefValueR = new EdgeCoeValue(), coefValueG = new EdgeCoeValue(), coefValueB = new EdgeCoeValue();
            // Nothing is shown when no entry is selected.
            if (this.listView_DatabaseInfo.SelectedItems.Count == 0)
            {
                return;
            }
            DBInfo tag = (DBInfo)(this.listView_DatabaseInfo.SelectedItems[0].Tag);
            //////判断单柜点击的是否有公共四角校正系数，有公共系数，则显示公共四角校正系数，选择的互动卡更不显示。
            if (this.radioButton_EdgeSelf.Checked)
            {
                // In per-cabinet mode a cabinet must be chosen; with an empty combo box the grid
                // is left unchanged.
                if (this.comboBox_EdgeCabinet.Text == "")
                {
                    return;
                }
                string cabinetNameTemp = this.comboBox_EdgeCabinet.Text.Trim();
                bool isAddPub = false;
                // The two labels flip on each click, and isAddPub records which way they flipped.
                // If label_EdgeSelf was showing, label_EdgePublic is shown and the read below
                // passes true. Otherwise label_EdgeSelf is shown and the read passes false.
                if (this.label_EdgeSelf.Visible == true)
                {
                    isAddPub = false;
                    label_EdgeSelf.Visible = false;
                    label_EdgePublic.Visible = true;
                }
                else
                {
                    isAddPub = true;
                    label_EdgeSelf.Visible = true;
                    label_EdgePublic.Visible = false;
                }
                string passWordTemp = "";
                ICabinetScreenAccessor coefAccess = GetDBOper(tag.cabinetsVSPath[cabinetNameTemp], out passWordTemp);
                CabinetDBOperateResType res;
                string description; long col, row; AccessDatabaseType dataBaseType;
                res = coefAccess.LoadDatabase(tag.cabinetsVSPath[cabinetNameTemp], passWordTemp, out description, out row, out col, out dataBaseType);
                if (res != CabinetDBOperateResType.Success)
                {
                    coefAccess.CloseDatabase();
                    ShowMessage(str_LoadFailed, str_Tips);
                    return;
                }
                if (isAddPub)
                {
                    res = coefAccess.GetCabinetCorrectEdge(cabinetNameTemp, false, out coefValueR, out coefValueG, out coefValueB);
                    // When that read reports NoPublicCoef, all four coefficients of each channel
                    // are set to 1, so the grid shows a neutral value instead of whatever came
                    // back.
                    if (res == CabinetDBOperateResType.NoPublicCoef)
                    {
                        coefValueR.CoeTop1 = 1;
                        coefValueR.CoeBottom1 = 1;
                        coefValueR.CoeLeft1 = 1;
                        coefValueR.CoeRight1 = 1;
                        coefValueG.CoeTop1 = 1;
                        coefValueG.CoeBottom1 = 1;
                        coefValueG.CoeLeft1 = 1;
                        coefValueG.CoeRight1 = 1;
                        coefValueB.CoeTop1 = 1;
                        coefValueB.CoeBottom1 = 1;
                        coefValueB.CoeLeft1 = 1;
                        coefValueB.CoeRight1 = 1;
                    }
                }
                else
                {
                    res = coefAccess.GetCabinetCorrectEdge(cabinetNameTemp, true, out coefValueR, out coefValueG, out coefValueB);
                }
                // The database is closed before the grid is filled, because the grid needs only
                // the three value objects.
                coefAccess.CloseDatabase();
            }

            // The grid is rebuilt from scratch each time: rows 0, 1 and 2 are red, green and blue.
            this.dataGridView_EdgeAdjust.Rows.Clear();
            this.dataGridView_EdgeAdjust.Rows.Add(3);

            ////红色
            this.dataGridView_EdgeAdjust.Rows[0].Cells["Color1"].Value = str_redColor;
            // "f6" shows six decimals; for example, a coefficient of 1 is shown as "1.000000".
            this.dataGridView_EdgeAdjust.Rows[0].Cells["Top1"].Value = coefValueR.CoeTop1.ToString("f6");
            this.dataGridView_EdgeAdjust.Rows[0].Cells["Bottom1"].Value = coefValueR.CoeBottom1.ToString("f6");
            this.dataGridView_EdgeAdjust.Rows[0].Cells["Left1"].Value = coefValueR.CoeLeft1.ToString("f6");
            this.dataGridView_EdgeAdjust.Rows[0].Cells["Right1"].Value = coefValueR.CoeRight1.ToString("f6");

            ////绿色
            this.dataGridView_EdgeAdjust.Rows[1].Cells["Color1"].Value = str_greenColor;
            this.dataGridView_EdgeAdjust.Rows[1].Cells["Top1"].Value = coefValueG.CoeTop1.ToString("f6");
            this.dataGridView_EdgeAdjust.Rows[1].Cells["Bottom1"].Value = coefValueG.CoeBottom1.ToString("f6");
            this.dataGridView_EdgeAdjust.Rows[1].Cells["Left1"].Value = coefValueG.CoeLeft1.ToString("f6");
            this.dataGridView_EdgeAdjust.Rows[1].Cells["Right1"].Value = coefValueG.CoeRight1.ToString("f6");

            ////蓝色
            this.dataGridView_EdgeAdjust.Rows[2].Cells["Color1"].Value = str_blueColoe;
            this.dataGridView_EdgeAdjust.Rows[2].Cells["Top1"].Value = coefValueB.CoeTop1.ToString("f6");
            this.dataGridView_EdgeAdjust.Rows[2].Cells["Bottom1"].Value = coefValueB.CoeBottom1.ToString("f6");
            this.dataGridView_EdgeAdjust.Rows[2].Cells["Left1"].Value = coefValueB.CoeLeft1.ToString("f6");
            this.dataGridView_EdgeAdjust.Rows[2].Cells["Right1"].Value = coefValueB.CoeRight1.ToString("f6");
        }
        #endregion
        #region 修改柜体文件名
        /// <summary>
        /// Renames the text files that belong to the old cabinet name in the Area and Lum folders
        /// of each folder beside the database. It returns false if any step throws, and files
        /// renamed before the failure keep their new names.
        /// </summary>
        private bool RenameFileName()
        {
            try
            {
                // The data folders sit next to the database file. For example, "D:\Proj\cab.db"
                // gives "D:\Proj".
                string cbdFolderPath = Path.GetDirectoryName(listDbinfo.path);
                DirectoryInfo folder = new DirectoryInfo(cbdFolderPath);
                //获取Data文件夹下Area和Lum下的txt文件重命名
                DirectoryInfo[] folders = folder.GetDirectories();
                // Only the direct subfolders of the database folder are searched, and only their
                // Area and Lum folders.
                foreach (DirectoryInfo folderData in folders)
                {
                    string dataFloder = folderData.FullName;
                    string areaFloder = Path.Combine(dataFloder, "Area");
                    DirectoryInfo areaFiles = new DirectoryInfo(areaFloder);
                    //获取Data文件夹下Area下的txt文件重命名
                    FileInfo[] areaFilesSub = areaFiles.Exists ? areaFiles.GetFiles("*.txt") : new FileInfo[0];
                    // A missing Area folder yields an empty array instead of a GetFiles exception.
                    // Names with no "_" give an empty prefix through Math.Max, and an empty prefix
                    // never matches the non-empty name the caller checked.
                    foreach (FileInfo file in areaFilesSub)
                    {
                        // The files are named cabinet_colour.txt and no colour holds a "_", so the
                        // name before the last "_" is the whole cabinet name: renaming "A1" to "B1"
                        // leaves "A10_Red.txt" alone.
                        if (file.Name.Substring(0, Math.Max(0, file.Name.LastIndexOf('_'))) == txtOrgName.Text.Trim())
                        {
                            string oldname = file.Name;
                            Microsoft.VisualBasic.Devices.Computer c = new Microsoft.VisualBasic.Devices.Computer();
                            // RenameFile takes only the new file name and keeps the folder. For
                            // example, "A1_Red.txt" with target "B1" becomes "B1_Red.txt", keeping
                            // everything from the last "_".
                            c.FileSystem.RenameFile(file.FullName, txtTargetName.Text.Trim() + oldname.Substring(oldname.LastIndexOf('_')));
                        }
                    }
                    string lumFloder = Path.Combine(dataFloder, "Lum");
                    DirectoryInfo lumFiles = new DirectoryInfo(lumFloder);
                    //获取Data文件夹下Lum下的txt文件重命名
                    FileInfo[] lumFilesSub = lumFiles.Exists ? lumFiles.GetFiles("*.txt") : new FileInfo[0];
                    foreach (FileInfo file in lumFilesSub)
                    {
                        // The Lum files follow the same match and rename rule as the Area files.
                        if (file.Name.Substring(0, Math.Max(0, file.Name.LastIndexOf('_'))) == txtOrgName.Text.Trim())
                        {
                            string oldname = file.Name;
                            Microsoft.VisualBasic.Devices.Computer c = new Microsoft.VisualBasic.Devices.Computer();
                            c.FileSystem.RenameFile(file.FullName, txtTargetName.Text.Trim() + oldname.Substring(oldname.LastIndexOf('_')));
                        }
                    }
                }
                // Reached only when every matching file in every folder was renamed without an
                // exception.
                return true;
            }
            catch { return false; }

        }
        /// <summary>
        /// Renames a cabinet in the database and then in the data files. The original name must
        /// exist and the new one must not, checked against the cabinet list of each database. After
        /// a finished attempt, the entry is reloaded and _isModify is set so the preview is re-run
        /// later.
        /// </summary>
        private void crystalButton_Modify_Click(object sender, EventArgs e)
        {
            // Both names are trimmed before every use, so names that are only spaces count as
            // empty.
            if (string.IsNullOrEmpty(this.txtOrgName.Text.Trim()) || string.IsNullOrEmpty(this.txtTargetName.Text.Trim()))
            {
                Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this, str_CabinetNameEmpty, str_Tips, MessageBoxButtons.OK);
                return;
            }
            string passWordTemp = "";
            ICabinetScreenAccessor coefAccess = null;
            // Files that are not .NCPro are edited as a single database at listDbinfo.path. NCPro
            // projects are edited through each path in subFilePath.
            if (listDbinfo.DBType != ".NCPro")
            {
                string path = listDbinfo.path;
                label_ModifyCabinetNameFilePath.Text = path;
                coefAccess = GetDBOper(path, out passWordTemp);
                // If the load fails, no message is shown; the database is closed and the list
                // refresh below still runs.
                CabinetDBOperateResType res = coefAccess.LoadDatabase(path, passWordTemp, out description, out col, out row, out type);
                if (res == CabinetDBOperateResType.Success)
                {
                    List<CainetCorrectInfo> cabinetNames;
                    res = coefAccess.GetAllCabinet(out cabinetNames);
                    if (res != CabinetDBOperateResType.Success)
                    {
                        Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this, str_ReadCabinetNameErr, str_Tips, MessageBoxButtons.OK);
                        coefAccess.CloseDatabase();
                        return;
                    }
                    // The checks run in order: the list can be read, the old name exists, and the
                    // new name is not taken yet. Each failure shows its own message, closes the
                    // database and returns, skipping the refresh and _isModify.
                    if (!CheckCabinetNameIsHas(this.txtOrgName.Text.Trim(), cabinetNames))
                    {
                        Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this, str_ReadCabinetNameNotFound, str_Tips, MessageBoxButtons.OK);
                        coefAccess.CloseDatabase();
                        return;
                    }
                    if (CheckCabinetNameIsHas(this.txtTargetName.Text.Trim(), cabinetNames))
                    {
                        Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this, str_ReadCabinetNameIsHas, str_Tips, MessageBoxButtons.OK);
                        coefAccess.CloseDatabase();
                        return;
                    }

                    res = coefAccess.ModifyCabinetName(this.txtOrgName.Text.Trim(), this.txtTargetName.Text.Trim());
                    if (res == CabinetDBOperateResType.Success)
                    {
                        // After the database rename succeeds, the result of the file rename
                        // decides between the success and failure messages.
                        Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this, RenameFileName() ? str_ModifyCabinetNameOk : str_ModifyCabinetNameFail, str_Tips, MessageBoxButtons.OK);
                    }
                    else
                    {
                        Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this, str_ModifyCabinetNameFail, str_Tips, MessageBoxButtons.OK);
                    }
                }
                coefAccess.CloseDatabase();
            }
            else
            {
                label_ModifyCabinetNameFilePath.Text = listDbinfo.path;
                CabinetDBOperateResType res;
                bool blnRes = true;
                List<CainetCorrectInfo> cabinetNames;
                // Each sub-database is checked and renamed in turn. A name check that fails on a
                // later file returns after earlier files were already changed.
                for (int i = 0; i < listDbinfo.subFilePath.Count; i++)
                {
                    string path = listDbinfo.subFilePath[i];
                    // Sub-paths whose files do not exist are skipped. If none exist, blnRes stays
                    // true and only the file rename runs.
                    if (File.Exists(path))
                    {
                        coefAccess = GetDBOper(path, out passWordTemp);
                        res = coefAccess.LoadDatabase(path, passWordTemp, out description, out col, out row, out type);
                        // A failed cabinet-list read stops the loop with blnRes false, so the
                        // failure message follows.
                        res = coefAccess.GetAllCabinet(out cabinetNames);
                        if (res != CabinetDBOperateResType.Success)
                        {
                            blnRes = false;
                            Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this, str_ReadCabinetNameErr, str_Tips, MessageBoxButtons.OK);
                            coefAccess.CloseDatabase();
                            break;
                        }
                        if (!CheckCabinetNameIsHas(this.txtOrgName.Text.Trim(), cabinetNames))
                        {
                            Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this, str_ReadCabinetNameNotFound, str_Tips, MessageBoxButtons.OK);
                            coefAccess.CloseDatabase();
                            return;
                        }
                        if (CheckCabinetNameIsHas(this.txtTargetName.Text.Trim(), cabinetNames))
                        {
                            Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this, str_ReadCabinetNameIsHas, str_Tips, MessageBoxButtons.OK);
                            coefAccess.CloseDatabase();
                            return;
                        }
                        res = coefAccess.ModifyCabinetName(this.txtOrgName.Text.Trim(), this.txtTargetName.Text.Trim());
                        // blnRes is overwritten for each file, so it ends up holding the result of
                        // the last file processed. For example, a failure on file 1 and a success
                        // on file 2 gives true.
                        if (res == CabinetDBOperateResType.Success)
                        {
                            blnRes = true;
                        }
                        else
                        {
                            blnRes = false;
                        }
                        coefAccess.CloseDatabase();
                    }
                }
                if (!blnRes)
                {
                    Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this, str_ModifyCabinetNameFail, str_Tips, MessageBoxButtons.OK);
                }
                else
                {
                    Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this, RenameFileName() ? str_ModifyCabinetNameOk : str_ModifyCabinetNameFail, str_Tips, MessageBoxButtons.OK);
                }
            }
            // Reloads the selected entry so the list shows the new name, and marks the data as
            // changed for tabControl_OperateInfo_SelectedIndexChanged.
            listView_DatabaseInfo_SelectedIndexChanged(sender, e);
            _isModify = true;
        }
        /// <summary>
        /// 判断柜体名称是否存在
        /// </summary>
        /// <param name="cabinetName">目标柜体名称</param>
        /// <param name="cabinetNames">当前数据库中所有柜体名称</param>
        /// <returns></returns>
        private bool CheckCabinetNameIsHas(string cabinetName, List<CainetCorrectInfo> cabinetNames)
        {
            // Compares trimmed names with an exact, case-sensitive match and returns at the first
            // hit. An empty list gives false.
            for (int i = 0; i < cabinetNames.Count; i++)
            {
                if (cabinetNames[i].CabinetName.Trim() == cabinetName.Trim())
                {
                    return true;
                }
            }
            return false;
        }
        #endregion
        #region 整柜调整

        /// <summary>
        /// Picks the target set for the checked correction mode: brightness, bin colour or normal
        /// colour. The blue-ratio button and blue xy checkbox are shown only in bin-colour mode.
        /// </summary>
        private void radioButton_BinColor_Click(object sender, EventArgs e)
        {
            this.crystalButton_BlueRatiodvanceSetting.Visible = false;
            this.checkBox_isChangeBlueXy.Visible = false;
            if (radioButton_Lum.Checked)
            {
                ucAdjustmentTarget1.TargetGamutInfo = targetGamutInfo_Lum;
            }
            else if (radioButton_BinColor.Checked)
            {
                ucAdjustmentTarget1.TargetGamutInfo = targetGamutInfo_BinColor;
                this.crystalButton_BlueRatiodvanceSetting.Visible = true;
                this.checkBox_isChangeBlueXy.Visible = true;
            }
            else
            {
                ucAdjustmentTarget1.TargetGamutInfo = targetGamutInfo_NormalColor;
            }
            // Chromaticity targets are settable in every mode except brightness.
            ucAdjustmentTarget1.IsSetChrama = !radioButton_Lum.Checked;
            // Any mode change invalidates the computed public parameters, so they must be computed
            // again before use.
            _isComputePublicParam = false;
            _computePublicResult = false;

        }
        /// <summary>
        /// 外部設置目標值到內部使用的目標值結果集合中。
        /// </summary>
        /// <param name="srcTarget"></param>
        void setTargetValueByCorrectMode(TargetGamutInfo srcTarget)
        {
            // Makes all three mode fields refer to the object of the current mode, so after this
            // call every mode shares one target set. It then copies the twelve values from
            // srcTarget into it.
            TargetGamutInfo targetInfo;
            if (radioButton_Lum.Checked)
            {
                targetInfo = targetGamutInfo_Lum;
                targetGamutInfo_NormalColor = targetInfo;
                targetGamutInfo_BinColor = targetInfo;
            }
            else if (radioButton_BinColor.Checked)
            {
                targetInfo = targetGamutInfo_BinColor;
                targetGamutInfo_NormalColor = targetInfo;
                targetGamutInfo_Lum = targetInfo;
            }
            else
            {
                targetInfo = targetGamutInfo_NormalColor;
                targetGamutInfo_BinColor = targetInfo;
                targetGamutInfo_Lum = targetInfo;
            }


            // Copies the x, y and brightness values for blue, green, red and white, one field at a
            // time.
            targetInfo.BCx = srcTarget.BCx;
            targetInfo.BCy = srcTarget.BCy;
            targetInfo.BLum = srcTarget.BLum;

            targetInfo.GCx = srcTarget.GCx;
            targetInfo.GCy = srcTarget.GCy;
            targetInfo.GLum = srcTarget.GLum;

            targetInfo.RCx = srcTarget.RCx;
            targetInfo.RCy = srcTarget.RCy;
            targetInfo.RLum = srcTarget.RLum;

            targetInfo.WCx = srcTarget.WCx;
            targetInfo.WCy = srcTarget.WCy;
            targetInfo.WLum = srcTarget.WLum;
        }
        /// <summary>
        /// 獲取當前校正模式下需要設定的目標值。
        /// </summary>
        TargetGamutInfo getTargetValueByCorrectMode()
        {
            // Returns the stored object itself rather than a copy, so changes the caller makes go
            // straight into the current mode's targets.
            TargetGamutInfo targetInfo;
            if (radioButton_Lum.Checked)
            {
                targetInfo = targetGamutInfo_Lum;
            }
            else if (radioButton_BinColor.Checked)
            {
                targetInfo = targetGamutInfo_BinColor;
            }
            else
            {
                targetInfo = targetGamutInfo_NormalColor;
            }
            return targetInfo;
        }

        /// <summary>
        /// 根据亮度校正和颜色校正，结合局部变量的数据，填充目标值。
        /// </summary>
        void getTargetValueByCorrectMode(TargetGamutInfo destTarget)
        {
            // Copies the current mode's twelve target values into the object the caller passed in,
            // leaving the stored targets unchanged.
            TargetGamutInfo targetInfo;
            if (radioButton_Lum.Checked)
            {
                targetInfo = targetGamutInfo_Lum;
            }
            else if (radioButton_BinColor.Checked)
            {
                targetInfo = targetGamutInfo_BinColor;
            }
            else
            {
                targetInfo = targetGamutInfo_NormalColor;
            }
            // The new object is assigned only to the local parameter, so a null argument gets the
            // copy inside this method only.
            if (destTarget == null)
            {
                destTarget = new TargetGamutInfo();
            }
            destTarget.BCx = targetInfo.BCx;
            destTarget.BCy = targetInfo.BCy;
            destTarget.BLum = targetInfo.BLum;

            destTarget.GCx = targetInfo.GCx;
            destTarget.GCy = targetInfo.GCy;
            destTarget.GLum = targetInfo.GLum;

            destTarget.RCx = targetInfo.RCx;
            destTarget.RCy = targetInfo.RCy;
            destTarget.RLum = targetInfo.RLum;

            destTarget.WCx = targetInfo.WCx;
            destTarget.WCy = targetInfo.WCy;
            destTarget.WLum = targetInfo.WLum;
        }

        private void label_CabTotalNum_TextChanged(object sender, EventArgs e)
        {
            int totalNum = 0;
            // Text that is not a whole number leaves the limit as it was; for example, "12" sets
            // the maximum count to 12. NumericUpDown lowers its Value when the new Maximum is
            // below it.
            if (int.TryParse(this.label_CabTotalNum.Text.Trim(), out totalNum))
            {
                this.numericUpDown_ComputeCount.Maximum = totalNum;
            }
        }

        private void checkBox_RecomputePublicParam_Click(object sender, EventArgs e)
        {
            // The public-parameter settings can be edited only while recompute is checked.
            panel_ComputePublicParam.Enabled = checkBox_RecomputePublicParam.Checked;
        }
        #endregion
        #region 切换整柜调整与模拟预览，如果更新了系数，则重新运算
        private void tabControl_OperateInfo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Acts only when tab 2 is opened after a cabinet rename. Both flags are cleared before
            // the simulation is re-run, so each change triggers at most one re-run.
            if (this.tabControl_OperateInfo.SelectedIndex == 2&&_isModify)
            {
                _isModify = false;
                if (_isSimulate)
                {
                    _isSimulate = false;
                    this.button_Simulate_Click(sender, e);
                }
            }
        }
        #endregion

        private void uC_BrightDeadLedHandler_Load(object sender, EventArgs e)
        {

        }

        private void button_BrowseProjectAPath_Click(object sender, EventArgs e)
        {
            // The chosen folder replaces the project A path. If the dialog is cancelled, the text
            // stays as it was.
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            folderBrowserDialog.Description = "请选择工程文件夹";
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                this.textBox_SourceFileAPath.Text = folderBrowserDialog.SelectedPath;
            }
        }

        private void button_BrowseProjectBPath_Click(object sender, EventArgs e)
        {
            // The chosen folder replaces the project B path. If the dialog is cancelled, the text
            // stays as it was.
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            folderBrowserDialog.Description = "请选择工程文件夹";
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                this.textBox_SourceFileBPath.Text = folderBrowserDialog.SelectedPath;
            }
        }

        private void button_BrowseCombineProjectPath_Click(object sender, EventArgs e)
        {
            // The chosen folder becomes the combined project path. If the dialog is cancelled, the
            // text stays as it was.
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            folderBrowserDialog.Description = "请选择文件夹";
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                this.textBox_CombineProjectPath.Text = folderBrowserDialog.SelectedPath;
            }
        }
    }
}
