/*
 * Creates, opens and copies the SQLite cabinet calibration database behind the correction screen,
 * with an optional project file (.NCPro) that lists one or more databases. Almost all state lives
 * in static members of Form_Main, such as the database handler, config dictionary, cabinet-name
 * map, project file and the parameter object in BindingParas.List[0]; this control reads and
 * replaces them. New goes through the project dialog, creates the database next to the project,
 * loads it back, fills in missing config and resets the image parameters. Open resolves a project
 * or bare database, falls back to the backup copy, checks the type and completeness, and gathers
 * the cabinet names. Both paths end by raising events that tell the host which database is now
 * current.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

using Nova.Database;
using Nova.Control;
using Nova.Control.Panel;
using Nova.Control.Correct;
using Nova.Windows.Forms;
using Nova.Resource.Language;
using Nova.Correct.Base;
using Nova.Correct.Application;
using Nova.Correct.Cabinet;
using Nova.Cabinet.ProjectManage;

namespace BriraRia.Cabinet
{
    public partial class Tab_CreatDB : UserControl
    {
        /// <summary>
        /// Fallback message texts; the other messages in this class are looked up in _infoTable
        /// first and fall back to inline literals instead.
        /// </summary>
        private string str_TitleInfo = "提示";
        /// <summary>
        /// Shown when the loaded database's isFull state is neither IsFull nor CabinetHeight0.
        /// </summary>
        private string str_DatabaseNotFull = "请检查当前数据库是否为完整的箱体数据库！";
        private string str_OpenProjectFileFail = "项目文件打开失败，请检查项目文件是否正确！";
        private string str_ProjectFileLastNotExist = "项目文件中最后一次打开的数据库不存在！";
        private string str_DataBaseNotExist = "数据库文件不存在，请检查是否已删除数据库：";
        private string str_ProjectFileException = "项目文件错误！";
        private string str_LoadCabinetIDFail = "加载箱体名称失败！";
        private string str_DBTypeError = "数据库被占用或非箱体数据库！";
        private string str_DBNeedConvert = "数据库需要转换，是否转换？";
        /// <summary>
        /// Asked after the chosen database fails to load but its "-1" backup copy loads; Yes
        /// overwrites the broken file with the backup.
        /// </summary>
        private string str_OpenBackup = "当前数据库已损坏，是否恢复至备份数据库？";
        private string str_OpenBackupFail = "恢复失败，很抱歉！";
        private string str_FileBroken = "数据库文件已损坏，请新建数据库！";
        /// <summary>
        /// Text of the "why back up" link; it only explains the option and does not change
        /// _isBackup.
        /// </summary>
        private string str_BackupTip = "启用备份数据库可以有效预防软件异常关闭或计算机突然断电时导致数据库文件损坏！";
        private string str_OpenBackupFile = "正在恢复数据库，请稍候...";
        private string str_LoadingDbInfo = "正在加载数据库......";
        private string str_LoadingDbErr = "加载数据时发生错误。";
        private string str_CameraDisConn = "相机断开连接！";

        #region 成员变量

        /// <summary>
        /// Pixel size written into a newly created database. btn_newScreenFile_Click passes these
        /// constants, not the hidden pixel text boxes.
        /// </summary>
        private const long DefaultScreenPixCols = 1024;					//数据库内默认点距
        private const long DefaultScreenPixRows = 768;					//数据库内默认点距
        /// <summary>
        /// Set from the description box when a database is created and reused to refill that box
        /// afterwards.
        /// </summary>
        private string DefaultDiscription = "";							//数据库内默认描述
        /// <summary>
        /// Holds the cabinet count parsed from the cabinet-count box at creation time; the
        /// constructor value of 64 is replaced before each create.
        /// </summary>
        private long DefaultScreenCabNum = 64;
        /// <summary>
        /// Localized message table. Every lookup lowercases its key and keeps the inline fallback
        /// text when the table is null or lacks the key.
        /// </summary>
        private System.Collections.Hashtable _infoTable;
        /// <summary>
        /// Filled by GetReCorrectCabinet in RefreshCorrectProgressInfo. The same list object is
        /// also handed to Form_Main.RecorrectCabTimeDic, so the two share it until the next
        /// refresh.
        /// </summary>
        private List<Nova.Database.CabinetReCorrectInfo> _needRecorrectCabIDs;

        /// <summary>
        /// Set when the public parameter load reports completion; nothing in this class reads it.
        /// </summary>
        private bool _isLoadPublicParamDataOver = false;            // 是否加载公共数据完成
        /// <summary>
        /// Outcome of the last public parameter load. btn_openDatabase_Click checks it right after
        /// starting that load and aborts the open when it is false.
        /// </summary>
        private bool _loadParamDataResult = false;                  // 加载公共数据的结果
        /// <summary>
        /// Chooses the accessor type in LoadAllCabinetID ("sqlite" or "access"); both new and open
        /// set it to "sqlite" before use.
        /// </summary>
        private string _cabinetType = "sqlite";                //箱体数据库类型
        /// <summary>
        /// Mirrors the backup checkbox. New and open only restart the periodic backup when this is
        /// true; clearing it leaves a running backup alone.
        /// </summary>
        private bool _isBackup = true;
        /// <summary>
        /// Set only after a full, successful open. When false, opening another database skips the
        /// "close current one?" prompt.
        /// </summary>
        private bool isRightDB;
        /// <summary>
        /// The single progress window shared by the show, refresh and close helpers; it is
        /// recreated whenever it is null or disposed.
        /// </summary>
        private Form_Processing _frmProcessing;
        #endregion


        /// <summary>
        /// 校正模式改变事件
        /// </summary>
        public event CorrectModeChangedEventHandler CorrectModeChangedEvent;
        /// <summary>
        /// Raised by radioButton_ModuleCorrect_Click with the mode matching whichever radio button
        /// is checked.
        /// </summary>
        private void OnCorrectModeChanged(object sender, CorrectModeChangedEventArgs args)
        {
            // Copying nothing: raising is simply skipped when no handler is attached.
            if (this.CorrectModeChangedEvent != null)
            {
                this.CorrectModeChangedEvent(sender, args);
            }
        }

        /// <summary>
        /// 新建数据库事件
        /// </summary>
        public event DatabaseFileChangedHandler NewDBFileEvent;
        /// <summary>
        /// Packs the new database and project names into DataFileEventArgs and raises
        /// NewDBFileEvent with the database name as the sender.
        /// </summary>
        private void OnNewDBFileEvent(string databaseFileName, string strProjectName, LoadFileMode fileMode)
        {
            if (this.NewDBFileEvent != null)
            {
                DataFileEventArgs dataFileEventArgs = new DataFileEventArgs();
                dataFileEventArgs.DatabaseName = databaseFileName;
                dataFileEventArgs.ProjectName = strProjectName;
                dataFileEventArgs.LoadFileMode = fileMode;
                this.NewDBFileEvent(databaseFileName, dataFileEventArgs);
            }
        }

        /// <summary>
        ///  打开数据库事件
        /// </summary>
        public event DatabaseFileChangedHandler OpenDBFileEvent;
        /// <summary>
        /// Public so the host can raise the same notification. isLoadParam tells listeners whether
        /// a full load happened; OnOpenDbFileFalse passes false with empty names to report a failed
        /// open.
        /// </summary>
        public void OnOpenDBFileEvent(string databaseFileName, string strProjectName, LoadFileMode fileMode, bool isLoadParam)
        {
            if (this.OpenDBFileEvent != null)
            {
                DataFileEventArgs dataFileEventArgs = new DataFileEventArgs();
                dataFileEventArgs.DatabaseName = databaseFileName;
                dataFileEventArgs.ProjectName = strProjectName;
                dataFileEventArgs.LoadFileMode = fileMode;
                dataFileEventArgs.IsLoadParam = isLoadParam;
                this.OpenDBFileEvent(databaseFileName, dataFileEventArgs);
            }
        }

        /// <summary>
        /// 保存软件参数配置
        /// </summary>
        public event EventHandler SaveSoftwareParas;
        /// <summary>
        /// Passes null for both sender and arguments, so handlers must not rely on them.
        /// </summary>
        public void OnSaveSoftwareParas()
        {
            if (this.SaveSoftwareParas != null)
            {
                this.SaveSoftwareParas(null, null);
            }
        }
        /// <summary>
        /// 显示需重新校正的箱体列表
        /// </summary>
        public event EventHandler ShowNeedRecorrectList;
        /// <summary>
        /// Raised after every progress refresh and by the recheck link, so listeners redraw the
        /// recorrection list from Form_Main.RecorrectCabTimeDic.
        /// </summary>
        public void OnShowNeedRecorrectList()
        {
            if (this.ShowNeedRecorrectList != null)
            {
                this.ShowNeedRecorrectList(null, null);
            }
        }

        #region 构造函数
        public Tab_CreatDB()
        {
            InitializeComponent();
            // Listens to the shared public parameter loader so the open path can learn its result
            // and the progress window gets closed when loading ends.
            Form_Main.PublicParamData.LoadPublicParamDataEvent += new LoadPublicParamDataEventHandler(PublicParamData_LoadPublicParamDataEvent);
        }

        private void PublicParamData_LoadPublicParamDataEvent(object sender, LoadPublicParamDataEventArgs e)
        {
            // Record the completion flag and result before closing the progress window, so the
            // open code sees the result once the dialog goes away.
            this._isLoadPublicParamDataOver = true;
            _loadParamDataResult = e.IsOk;
            CloseProcessingText();
        }
        #endregion

        /// <summary>
        /// 刷新校正进度信息
        /// </summary>
        public void RefreshCorrectProgressInfo()//校正进度
        {
            // Only works against an open connection; with no database the labels keep their
            // previous text.
            if (Form_Main.DBOperation.DBConnectionState != ConnectionState.Open)
            {
                return;
            }

            // Corrected count comes from Form_Main.GetCabinetCount, while the "to correct" label
            // below uses the handler's CorrectedCabNum; Math.Max keeps it from going negative,
            // e.g. 64 cabinets with 70 corrected shows 0.
            label_correctedNum.Text = Form_Main.GetCabinetCount().ToString();
            label_needCorrectNum.Text = Math.Max((Form_Main.DBOperation.CabinetNum - Form_Main.DBOperation.CorrectedCabNum), 0).ToString();
            // Snapshot published to Form_Main.NeedRecorrect for other screens: remaining =
            // max(CabinetNum − corrected, 0), e.g. 64 − 10 gives 54.
            NeedRecorrect recorrectInfo = new NeedRecorrect();
            recorrectInfo.CorrectCount = (int)Math.Max(Form_Main.DBOperation.CabinetNum - Form_Main.GetCabinetCount(), 0);
            recorrectInfo.CorrectedCount = Form_Main.GetCabinetCount();
            // Replaces _needRecorrectCabIDs with a fresh list from the database; its Count feeds
            // the recorrection label below.
            Form_Main.DBOperation.GetReCorrectCabinet(out _needRecorrectCabIDs);
            Form_Main.NeedRecorrect = recorrectInfo;
            Form_Main.RecorrectCabTimeDic = _needRecorrectCabIDs;
            label_needRecorrectNum.Text = _needRecorrectCabIDs.Count.ToString();
            // Notify listeners last, after Form_Main.RecorrectCabTimeDic has been updated.
            this.OnShowNeedRecorrectList();

        }

        /// <summary>
        /// 保存屏体信息到数据库中
        /// </summary>
        public void SaveScreenInfo(bool isTitle)
        {
            // Writes description, cabinet count and pixel columns/rows from the text boxes.
            // Convert.ToInt64 throws on text that is not a whole number, and nothing here catches
            // it.
            Nova.Database.CabinetDBOperateResType dbResult = Form_Main.DBOperation.ModifyDatabase(
                    this.textBox_ScreenDescription.Text.Trim(),
                    Convert.ToInt64(textBox_ScreenCabinetNum.Text.Trim()),
                    Convert.ToInt64(textBox_ScreenPixelCol.Text.Trim()),
                    Convert.ToInt64(textBox_ScreenpixelRow.Text.Trim()),
                    AccessDatabaseType.Cabinet);

            // Only a successful write refreshes the boxes, which also re-runs
            // RefreshCorrectProgressInfo.
            if (dbResult == CabinetDBOperateResType.OperateOK)
            {
                //写数据库成功后再重新读数据库参数
                RefreshCabInfoShow(
                        Int64.Parse(textBox_ScreenPixelCol.Text.Trim()),
                        Int64.Parse(textBox_ScreenpixelRow.Text.Trim()),
                        Int64.Parse(textBox_ScreenCabinetNum.Text.Trim()),
                        textBox_ScreenDescription.Text.Trim());
                // isTitle controls all user feedback: with false, both success and failure stay
                // silent.
                if (isTitle)
                {
                    string infoStr = "修改成功！";
                    if ((_infoTable != null) && _infoTable.Contains("str_ModifyDBInfoSucc".ToLower()))
                    {
                        infoStr = _infoTable["str_ModifyDBInfoSucc".ToLower()] as string;
                    }
                    CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm,
                                infoStr, this.str_TitleInfo, MessageBoxButtons.OK);
                }
            }
            else
            {
                if (isTitle)
                {
                    Form_Main.ErrDBManager(dbResult, this);
                }
            }
        }

        private void btn_newScreenFile_Click(object sender, EventArgs e)
        {
            // New databases are always SQLite, and LoadAllCabinetID picks its accessor from this
            // value.
            this._cabinetType = "sqlite";
            frmCreateProjectFile createProjectFile = new frmCreateProjectFile();
            // Nothing happens unless the project dialog returns OK; its StrProjectFileName
            // supplies the target path.
            if (createProjectFile.ShowDialog() == DialogResult.OK)
            {
                //新建或打开数据库之前首先判断是否已经有一个数据库打开,提示关闭
                string projectFile = createProjectFile.StrProjectFileName;

                // The database sits beside the project, named after it: "D:\p\Hall.NCPro" becomes
                // "D:\p\Hall-1.db". Replace is case-sensitive, so "Hall.ncpro" is left unchanged
                // and the extension check below turns it into "Hall.ncpro.db".
                string dataBase = projectFile.Replace(".NCPro", "-1.db");

                // When a database is already open, refuse while it is busy, otherwise ask before
                // replacing it; No keeps the current database untouched.
                if (Form_Main.DBOperation.DBConnectionState == ConnectionState.Open)
                {
                    if (Form_Main.DBOperation.IsDatabaseBusy)
                    {
                        // "数据库正在使用，请稍后重试！";
                        string infoStr = "数据库正在使用，请稍后重试！";
                        if ((_infoTable != null) && _infoTable.Contains("str_DBDatabaseBusy".ToLower()))
                        {
                            infoStr = _infoTable["str_DBDatabaseBusy".ToLower()] as string;
                        }
                        CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm,
                                infoStr, this.str_TitleInfo,
                                MessageBoxButtons.OK, MessageBoxIconType.Error);
                        return;
                    }
                    //"数据库已打开，是否关闭并新建另一个？"
                    string str = "数据库已打开，是否关闭并新建另一个？";
                    if ((_infoTable != null) && _infoTable.Contains("str_DBConnExistedIsNew".ToLower()))
                    {
                        str = _infoTable["str_DBConnExistedIsNew".ToLower()] as string;
                    }
                    DialogResult iResult = CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm,
                                str, this.str_TitleInfo, MessageBoxButtons.YesNo, MessageBoxIconType.Question);
                    if (iResult == DialogResult.No)
                    {
                        return;
                    }
                }
                // Cabinet names from the old database must not survive into the new one.
                Form_Main.DicAllCabinetName.Clear();
                if (Path.GetExtension(dataBase) != ".db")
                {
                    dataBase = dataBase + ".db";
                }

                // Close the current connection, then swap in a fresh handler so no state carries
                // over from the previous database.
                Form_Main.DBOperation.CloseDatabase();
                Form_Main.DBOperation = null;
                Form_Main.DBOperation = new CabinetSqliteHandler();

                //create database 
                DefaultScreenCabNum = int.Parse(this.textBox_ScreenCabinetNum.Text.Trim());
                // The description is taken untrimmed here, unlike SaveScreenInfo which trims it.
                DefaultDiscription = this.textBox_ScreenDescription.Text;

                // Creates the file with the default 1024×768 pixel size, the parsed cabinet count
                // and the shared SQLite password.
                CabinetDBOperateResType resCreat = Form_Main.DBOperation.CreatDatabase(dataBase, Form_Main.SqlitePassword, DefaultDiscription, DefaultScreenPixCols, DefaultScreenPixRows, DefaultScreenCabNum, AccessDatabaseType.Cabinet);
                
                if (resCreat == CabinetDBOperateResType.OperateOK)
                {
                    // The info label shows the project path, not the database path; save-as later
                    // compares against this label.
                    this.label_infoFileName.Text = projectFile;
                    long PixelCols = 0;	
                    long PixelRows = 0;
                    AccessDatabaseType AccDbType = AccessDatabaseType.Cabinet;
                    string strCorrectProtocol = "";
                    
                    // Reload the file just created so the handler's TotalPixelCols, TotalPixelRows
                    // and CabinetNum are populated before the UI is refreshed.
                    resCreat = Form_Main.DBOperation.LoadDatabase(dataBase,Form_Main.SqlitePassword, out strCorrectProtocol, out PixelCols, out PixelRows, out AccDbType);
                    if (resCreat == CabinetDBOperateResType.OperateOK)
                    {
                        // Passes DefaultDiscription rather than a value read back from the
                        // database.
                        RefreshCabInfoShow(Form_Main.DBOperation.TotalPixelCols, Form_Main.DBOperation.TotalPixelRows, Form_Main.DBOperation.CabinetNum, DefaultDiscription);//载入数据库需要显示的参数

                        Dictionary<string, string> configDic;
                        resCreat = Form_Main.DBOperation.ReadConfig(out configDic);
                        if (resCreat == CabinetDBOperateResType.OperateOK)
                        {
                            // A new database gets an IsUseDigitalCamera entry copied from the
                            // current global flag, stored as "true" or "false", the strings the
                            // open path compares against.
                            if (!configDic.ContainsKey("IsUseDigitalCamera"))
                            {
                                if (Form_Main.IsUseDigitalCamera)
                                {
                                    Form_Main.DBOperation.InsertConfig("IsUseDigitalCamera", "true");
                                    configDic.Add("IsUseDigitalCamera", "true");
                                }
                                else
                                {
                                    Form_Main.DBOperation.InsertConfig("IsUseDigitalCamera", "false");
                                    configDic.Add("IsUseDigitalCamera", "false");
                                }
                            }
                            // The config dictionary, including any key just added, becomes the
                            // global config.
                            Form_Main.ConfigDic = configDic;
                        }
                        else
                        {
                            // A config read failure returns here, before the project file, backup
                            // and image settings below are touched.
                            Form_Main.ErrDBManager(resCreat, this);
                            return;
                        }

                        // Starts the correction tab's public parameter load or computation for the
                        // new database.
                        Form_Main._tabCorrect.LoadPublicParamOrCompute(true);
                        
                        // "创建数据库成功！";
                        string str = "创建数据库成功！";
                        if ((_infoTable != null) && _infoTable.Contains("str_CreatDBSuccess".ToLower()))
                        {
                            str = _infoTable["str_CreatDBSuccess".ToLower()] as string;
                        }
                        // Clear the correction manager's measurement, edge coefficients and
                        // average coefficient so values from the previous database are not reused.
                        Form_Main.CorrectManager.AnalyseMeasure = null;
                        Form_Main.CorrectManager.EdgeCoefDic = new Dictionary<string, EdgeCoeValueEx>();
                        Form_Main.CorrectManager.AvgCoef = null;
                        Form_Main.DicAllCabinetName.Clear();
                        CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm,
                                        str, this.str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Error);
                    }
                    else
                    {
                        // Load-back failure: report it and blank the file label; execution still
                        // continues to the project and backup steps below.
                        Form_Main.ErrDBManager(resCreat, this);
                        this.label_infoFileName.Text = "";
                    }
                }
                else
                {
                    Form_Main.ErrDBManager(resCreat, this);
                    this.label_infoFileName.Text = "";
                }

                // These steps run after creation whether it succeeded or not, unless the config
                // read returned early. Only the file name and extension are sent, e.g.
                // "Hall-1.db".
                string strFileName = Path.GetFileNameWithoutExtension(dataBase);
                string strExtension = Path.GetExtension(dataBase);
                OnNewDBFileEvent(strFileName + strExtension, projectFile, LoadFileMode.ProjectFile);

                //创建数据库成功后把本数据库添加到项目文件并设置当前打开项目为本数据库
                Form_Main.ProjectFile.AddDataBasePath(dataBase);
                // Record the new database in the project file and mark it as the last one opened,
                // so reopening the project picks it.
                Form_Main.ProjectFile.ModifyValue(Nova.Cabinet.ProjectManage.ElementType.LastDataBase, dataBase);
                Form_Main.DbName = dataBase;
                // Restart periodic backup on the new file into Form_Main.BackupDirectory, using an
                // interval argument of 3.
                if (this._isBackup)
                {
                    Form_Main.FileBackup.StopBackupFile();
                    int backupTimer = 3;
                    Form_Main.FileBackup.StartBackupFile(dataBase, Form_Main.BackupDirectory, backupTimer);
                }

                //加载Cr2文件保存地址
                ((CabinetParasData)Form_Main.BindingParas.List[0]).Cr2FileSavePath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "BriraRia-Cabinet\\CorrectFile");
                // Reset the image save folder to Documents\…\CorrectFile and show it; a new
                // database starts with per-cabinet image saving switched off.
                this.label_ImageDirectory.Text = ((CabinetParasData)Form_Main.BindingParas.List[0]).Cr2FileSavePath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "BriraRia-Cabinet\\CorrectFile");
                ((CabinetParasData)Form_Main.BindingParas.List[0]).Cr2FileSavePath = this.label_ImageDirectory.Text;
                this.checkBox_IsSaveAllCabinetCR2.Checked = false;
                ((CabinetParasData)Form_Main.BindingParas.List[0]).IsSaveAllCr2File = false;
                ((CabinetParasData)Form_Main.BindingParas.List[0]).IsSaveToProjectPath = false;
                ((CabinetParasData)Form_Main.BindingParas.List[0]).FMeanBluexProp = 0;
                ((CabinetParasData)Form_Main.BindingParas.List[0]).FMeanBlueyProp = 0;
                // Saturation results are reset to "N/A" only when saturation analysis is on, and
                // only for colours present in both the analysis and camera dictionaries.
                if (((CabinetParasData)Form_Main.BindingParas.List[0]).IsAnalyzeSaturation)
                {
                    foreach (Nova.Correct.Base.LEDColorType key in ((CabinetParasData)Form_Main.BindingParas.List[0]).AnalyzeSaturationBaseInfos.Keys)
                    {
                        if (((CabinetParasData)Form_Main.BindingParas.List[0]).CameraSaturationBaseInfos.ContainsKey(key))
                        {
                            ((CabinetParasData)Form_Main.BindingParas.List[0]).AnalyzeSaturationBaseInfos[key].Saturation = "N/A";
                            ((CabinetParasData)Form_Main.BindingParas.List[0]).AnalyzeSaturationBaseInfos[key].Result = "N/A";
                            ((CabinetParasData)Form_Main.BindingParas.List[0]).AnalyzeSaturationBaseInfos[key].ImageArea = "N/A";
                            ((CabinetParasData)Form_Main.BindingParas.List[0]).AnalyzeSaturationBaseInfos[key].ImageAreaResult = "N/A";

                            ((CabinetParasData)Form_Main.BindingParas.List[0]).CameraSaturationBaseInfos[key].Saturation = "N/A";
                            ((CabinetParasData)Form_Main.BindingParas.List[0]).CameraSaturationBaseInfos[key].Result = "N/A";
                            ((CabinetParasData)Form_Main.BindingParas.List[0]).CameraSaturationBaseInfos[key].ImageArea = "N/A";
                            ((CabinetParasData)Form_Main.BindingParas.List[0]).CameraSaturationBaseInfos[key].ImageAreaResult = "N/A";
                        }
                    }
                }


                // Visibility comes from Form_Main._BigCabinetCorrect in Tab_CreatDB_Load; when
                // hidden, CanbinetSplit keeps its old value.
                if (this.chkIsSupportSplitDB.Visible)
                {
                    if (this.chkIsSupportSplitDB.Checked)
                    {
                        ((CabinetParasData)Form_Main.BindingParas.List[0]).CanbinetSplit = 1;
                    }
                    else
                    {
                        ((CabinetParasData)Form_Main.BindingParas.List[0]).CanbinetSplit = 0;
                    }
                }
                this.Refresh();
            }
        }

        private void btn_openDatabase_Click(object sender, EventArgs e)
        {

            // The "close and load another?" prompt appears only after a previous open fully
            // succeeded (isRightDB); after a new-database create or a failed open it is skipped.
            if ((Form_Main.DBOperation.DBConnectionState == ConnectionState.Open) && this.isRightDB)
            {
                if (Form_Main.DBOperation.IsDatabaseBusy)
                {
                    // "数据库正在使用，请稍后重试！";
                    string infoStr = "数据库正在使用，请稍后重试！";
                    if ((_infoTable != null) && _infoTable.Contains("str_DBDatabaseBusy".ToLower()))
                    {
                        infoStr = _infoTable["str_DBDatabaseBusy".ToLower()] as string;
                    }
                    CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm,
                                infoStr, this.str_TitleInfo,
                                MessageBoxButtons.OK, MessageBoxIconType.Error);
                    return;
                }

                //"数据库已打开，是否关闭并载入另一个？"
                string str = "数据库已打开，是否关闭并载入另一个？";
                if ((_infoTable != null) && _infoTable.Contains("str_DBConnExistedIsLoadOth".ToLower()))
                {
                    str = _infoTable["str_DBConnExistedIsLoadOth".ToLower()] as string;
                }
                DialogResult iResult = CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm,
                            str, this.str_TitleInfo, MessageBoxButtons.YesNo, MessageBoxIconType.Question);
                if (iResult == DialogResult.No)
                {
                    return;
                }
            }


            string strProjectFile;
            ProjectInfo projectInfo = new ProjectInfo();
            // Overwritten below: a bare .db with no project naming it switches to DataBaseFile
            // mode.
            LoadFileMode loadFileMode = LoadFileMode.ProjectFile;

            OpenFileDialog opendlg = new OpenFileDialog();
            opendlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            // One filter accepts both project and database files; anything else typed into the
            // dialog is rejected further down.
            opendlg.Filter = "(*.NCPro,*.db)|*.NCPro;*.db";
            // "打开";
            string title = "打开";
            if ((_infoTable != null) && _infoTable.Contains("str_OpenDBFile".ToLower()))
            {
                title = _infoTable["str_OpenDBFile".ToLower()] as string;
            }
            opendlg.Title = title;
            opendlg.CheckPathExists = true;
            if (opendlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            long PixelCols = 0;
            long PixelRows = 0;
            AccessDatabaseType AccDbType = AccessDatabaseType.Cabinet;
            string strCurCorrectProtocol = "";

            string dataBaseFile;
            string fileExtension = Path.GetExtension(opendlg.FileName);
            // For a .db, look for a project in the same folder that lists this exact path. If
            // found, the project's last database is opened instead, which may differ from the file
            // chosen.
            if (fileExtension.ToLower() == ".db")
            {
                dataBaseFile = opendlg.FileName;
                if (!FindProjectNameByDatabaseName(dataBaseFile, ".ncpro", out strProjectFile))
                {
                    loadFileMode = LoadFileMode.DataBaseFile;
                }
                else
                {
                    // LoadProjectFile has already shown its own message when it returns null, so
                    // this just stops.
                    projectInfo = LoadProjectFile(strProjectFile);
                    if (projectInfo == null)
                    {
                        return;
                    }
                    dataBaseFile = projectInfo.LastDataBaseFile;
                    loadFileMode = LoadFileMode.ProjectFile;
                }
            }
            else if (fileExtension.ToLower() == ".ncpro")
            {
                // For a project, open its last database; LoadProjectFile has checked that the file
                // exists.
                projectInfo = LoadProjectFile(opendlg.FileName);
                if (projectInfo == null)
                {
                    return;
                }
                dataBaseFile = projectInfo.LastDataBaseFile;
                loadFileMode = LoadFileMode.ProjectFile;
                strProjectFile = opendlg.FileName;
            }
            else
            {
                // Clear the label and tell listeners the open failed before showing the error.
                this.OnOpenDbFileFalse();
                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm,
                                    this.str_ProjectFileException, this.str_TitleInfo, MessageBoxButtons.OK,
                                    MessageBoxIconType.Error);
                Nova.Correct.Log.ErrMessageWrite.OutputTraceString("载入时选择文件异常");
                return;
            }

            // The current database is closed before the new one is validated, so a rejected file
            // still leaves no database open.
            if (Form_Main.DBOperation != null)
            {
                Form_Main.DBOperation.CloseDatabase();
            }

            //根据数据库文件的后缀区分出不同类型的数据库并进行打开操作
            EnumFileType fileType = FileProperty.IsAllowedExtension(dataBaseFile);
            if (fileType != EnumFileType.CabinetSqliteFile)
            {
                this.OnOpenDbFileFalse();
                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm,
                                   this.str_DBTypeError, this.str_TitleInfo, MessageBoxButtons.OK,
                                   MessageBoxIconType.Error);
                return;
            }

            this._cabinetType = "sqlite";
            string passWord = Form_Main.SqlitePassword;
            // A fresh handler is installed and the file type and password are published globally
            // for other screens.
            Form_Main.DBOperation = new CabinetSqliteHandler();
            Form_Main.EnumFileType = fileType;
            Form_Main.PassWord = passWord;

            // 存在则打开数据库
            CabinetDBOperateResType resOpen = Form_Main.DBOperation.LoadDatabase(dataBaseFile, passWord, out strCurCorrectProtocol, out PixelCols, out PixelRows, out AccDbType);

            // On a failed load, try the backup copy "<name>-1<ext>" in Form_Main.BackupDirectory;
            // for "Hall-1.db" that is "Hall-1-1.db".
            if (resOpen != CabinetDBOperateResType.OperateOK)
            {
                Form_Main.DBOperation.CloseDatabase();
                string fileName = Path.GetFileNameWithoutExtension(dataBaseFile);
                string extension = Path.GetExtension(dataBaseFile);
                string bakFileName = fileName + "-1" + extension;
                string backupName = Path.Combine(Form_Main.BackupDirectory, bakFileName);
                if (File.Exists(backupName))
                {
                    // The backup is opened only as a test and closed right away; the real load
                    // happens again below.
                    resOpen = Form_Main.DBOperation.LoadDatabase(backupName, passWord, out strCurCorrectProtocol, out PixelCols, out PixelRows, out AccDbType);
                    Form_Main.DBOperation.CloseDatabase();
                    if (resOpen == CabinetDBOperateResType.OperateOK)
                    {
                        if (CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm,
                                   this.str_OpenBackup, this.str_TitleInfo, MessageBoxButtons.YesNo, MessageBoxIconType.Question) == DialogResult.Yes)
                        {
                            // The broken file is deleted first, then the backup is copied over its
                            // path. The progress window shown here is closed at the end of the
                            // method or on a failure.
                            if (File.Exists(dataBaseFile))
                            {
                                File.Delete(dataBaseFile);
                            }
                            try
                            {
                                this.ShowProcessingForm(this.ParentForm, str_OpenBackupFile, new Point(0, 0));
                                File.Copy(backupName, dataBaseFile, true);
                                Form_Main.DbName = dataBaseFile;
                            }
                            catch (Exception ex)
                            {
                                // A copy failure leaves the original deleted; DbName is cleared
                                // and the error is logged with the exception text.
                                this.CloseProcessingText();
                                Form_Main.DbName = "";
                                this.OnOpenDbFileFalse();
                                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm,
                                        this.str_OpenBackupFail, this.str_TitleInfo, MessageBoxButtons.OK);
                                Nova.Correct.Log.ErrMessageWrite.OutputTraceString("-----------复制备份文件至当前位置失败！-----------" + ex.ToString());
                                return;
                            }
                        }
                        else
                        {
                            // Declining recovery ends the open with no database loaded.
                            Form_Main.DbName = "";
                            this.OnOpenDbFileFalse();
                            return;
                        }
                    }
                    else
                    {
                        // Both the file and its backup fail to load.
                        CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm,
                                this.str_FileBroken, this.str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Error);
                        this.OnOpenDbFileFalse();
                        Form_Main.DbName = "";
                        return;
                    }
                }
                else
                {
                    //  提示数据库类型可能错误
                    // "请检查数据库是否为箱体数据库！";
                    string str = "请检查数据库是否为箱体数据库！";
                    if ((_infoTable != null) && _infoTable.Contains("str_DBtypeErr".ToLower()))
                    {
                        str = _infoTable["str_DBtypeErr".ToLower()] as string;
                    }
                    this.OnOpenDbFileFalse();
                    CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm,
                                    str, this.str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Error);
                    Form_Main.DbName = "";
                    return;
                }
            }
            else
            {
                Form_Main.DbName = dataBaseFile;
            }

            // Load again, now possibly from the restored copy; this result decides the main
            // success branch below.
            CabinetDBOperateResType resROpen = Form_Main.DBOperation.LoadDatabase(dataBaseFile, passWord, out strCurCorrectProtocol, out PixelCols, out PixelRows, out AccDbType);
            // Compares the type name as text; anything but "cabinet" closes the database and
            // stops.
            if (AccDbType.ToString().Trim().ToLower() != "cabinet")// 检查数据库是否为箱体数据库
            {
                // "请检查数据库是否为箱体数据库！";
                string str = "请检查数据库是否为箱体数据库！";
                if ((_infoTable != null) && _infoTable.Contains("str_DBtypeErr".ToLower()))
                {
                    str = _infoTable["str_DBtypeErr".ToLower()] as string;
                }
                this.label_infoFileName.Text = "";
                Form_Main.DBOperation.CloseDatabase();
                this.CloseProcessingText();
                this.OnOpenDbFileFalse();
                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm,
                                str, this.str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Question);

                return;
            }
            // Only complete databases, or the CabinetHeight0 state, may be used for correction.
            if (Form_Main.DBOperation.isFull != IsFull.IsFull && Form_Main.DBOperation.isFull != IsFull.CabinetHeight0)
            {
                Form_Main.DBOperation.CloseDatabase();
                this.CloseProcessingText();
                this.OnOpenDbFileFalse();

                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm,
                                str_DatabaseNotFull, this.str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Question);

                return;
            }

            //加载一次数据库信息
            if (resROpen == CabinetDBOperateResType.OperateOK)
            {
                Dictionary<string, string> configDic;
                // A config read failure aborts the open with the handler's error message.
                resROpen = Form_Main.DBOperation.ReadConfig(out configDic);
                if (resROpen == CabinetDBOperateResType.OperateOK)
                {
                    Form_Main.ConfigDic = configDic;
                }
                else
                {
                    this.CloseProcessingText();
                    this.OnOpenDbFileFalse();
                    Form_Main.ErrDBManager(resROpen, this);
                    return;
                }

                // isOver3 is true when "IsOver3" is "0", or when that key is absent and "IsOver2"
                // is "0"; e.g. {IsOver2:"0"} gives true, {IsOver3:"1", IsOver2:"0"} gives false.
                bool isOver3 = false;
                if (configDic.ContainsKey("IsOver3"))
                {
                    //1:True   0:False   //Over3
                    if (configDic["IsOver3"] == "0")
                        isOver3 = true;
                }
                else
                {
                    //1:True   0:False   //Over2
                    if (configDic.ContainsKey("IsOver2"))
                    {
                        if (configDic["IsOver2"] == "0")
                            isOver3 = true;
                    }
                }

                // Only the exact string "true" enables the digital camera; a missing key also
                // enables it.
                if (configDic.ContainsKey("IsUseDigitalCamera"))
                {
                    if (configDic["IsUseDigitalCamera"] == "true")
                        Form_Main.IsUseDigitalCamera = true;
                    else
                        Form_Main.IsUseDigitalCamera = false;
                }
                else
                {
                    Form_Main.IsUseDigitalCamera = true;
                }
                // Pixel size from the database goes to the shared loader as int.
                Form_Main.PublicParamData.PixelCols = (int)PixelCols;
                Form_Main.PublicParamData.PixelRows = (int)PixelRows;

                // Whole-screen parameters are loaded only for cabinet mode with isOver3 set. The
                // result is read from _loadParamDataResult, which the load-completed handler fills
                // in.
                if (isOver3 && ((CabinetParasData)Form_Main.BindingParas.List[0]).CorrectType == CorrectType.Cabinet)
                {
                    //全屏参数加载
                    Form_Main.PublicParamData.StartLoadInitParamData();
                    this.ShowProcessingTextDialog(this.str_LoadingDbInfo, false);
                    if (!_loadParamDataResult)
                    {
                        Form_Main.DBOperation.CloseDatabase();
                        this.CloseProcessingText();
                        this.OnOpenDbFileFalse();
                        CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm,
                            str_LoadingDbErr, this.str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Question);
                        return;
                    }
                }
                //加载屏体校正系数协议类型
                if (loadFileMode == LoadFileMode.DataBaseFile)
                {
                    // Database mode scans just the chosen file; project mode scans every database
                    // the project lists, filling Form_Main.DicAllCabinetName per file.
                    Form_Main.DataBaseFiles = (new string[] { dataBaseFile });
                    if (!this.LoadAllCabinetID((new string[] { dataBaseFile }), passWord))
                    {
                        this.CloseProcessingText();
                        this.OnOpenDbFileFalse();
                        CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm,
                                            str_LoadCabinetIDFail, this.str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Error);
                        return;
                    }
                }
                else
                {
                    Form_Main.DataBaseFiles = projectInfo.DataBaseFiles;
                    if (projectInfo != null)
                    {
                        if (!this.LoadAllCabinetID(projectInfo.DataBaseFiles, passWord))
                        {
                            this.CloseProcessingText();
                            this.OnOpenDbFileFalse();
                            CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm,
                                                str_LoadCabinetIDFail, this.str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Error);
                            return;
                        }
                    }
                }

                // The correction protocol string returned by LoadDatabase is what fills the
                // description box here.
                RefreshCabInfoShow(PixelCols, PixelRows, Form_Main.DBOperation.CabinetNum, strCurCorrectProtocol);//载入数据库需要显示的参数
                // The file label shows whichever file the user effectively opened: the database in
                // database mode, the project in project mode.
                switch (loadFileMode)
                {
                    case LoadFileMode.DataBaseFile:
                        this.label_infoFileName.Text = dataBaseFile;
                        break;
                    case LoadFileMode.ProjectFile:
                        this.label_infoFileName.Text = strProjectFile;
                        break;
                }

                // Mark the load as complete, which also turns on the replace-prompt for the next
                // open.
                Form_Main.HadLoadDB = true;
                this.isRightDB = true;

                // Same cache reset as on creation, so coefficients from the previous database are
                // not reused.
                Form_Main.CorrectManager.AnalyseMeasure = null;
                Form_Main.CorrectManager.EdgeCoefDic = new Dictionary<string, EdgeCoeValueEx>();
                Form_Main.CorrectManager.AvgCoef = null;

                string strFileName = Path.GetFileNameWithoutExtension(dataBaseFile);
                string strExtension = Path.GetExtension(dataBaseFile);
                //载入数据库成功后把本数据库设置为当前打开数据库
                if (this._isBackup)
                {
                    Form_Main.FileBackup.StopBackupFile();
                    int backupTimer = 3;
                    Form_Main.FileBackup.StartBackupFile(dataBaseFile, Form_Main.BackupDirectory, backupTimer);
                }
                Form_Main.DbName = dataBaseFile;

                // isLoadParam true tells listeners a full load finished; strProjectFile is empty
                // in database mode.
                OnOpenDBFileEvent(strFileName + strExtension, strProjectFile, loadFileMode, true);
            }
            else
            {
                // The main load failed after the backup stage; report it and notify listeners of
                // the failure.
                this.label_infoFileName.Text = "";
                Form_Main.ErrDBManager(resROpen, this);
                this.OnOpenDbFileFalse();
            }

            // This runs after both success and failure of the load. An empty image folder falls
            // back to Documents plus "BriraRia-Cabinet\CorrectFile".
            if (string.IsNullOrEmpty(((CabinetParasData)Form_Main.BindingParas.List[0]).Cr2FileSavePath))
            {
                Form_Main.StrFileFloder = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "BriraRia-Cabinet\\CorrectFile");
                this.label_ImageDirectory.Text = Form_Main.StrFileFloder;
                ((CabinetParasData)Form_Main.BindingParas.List[0]).Cr2FileSavePath = Form_Main.StrFileFloder;
            }
            // From here on the controls are synced from the shared parameters, after success or
            // failure alike.
            this.label_ImageDirectory.Text = ((CabinetParasData)Form_Main.BindingParas.List[0]).Cr2FileSavePath;
            this.checkBox_IsSaveAllCabinetCR2.Checked = ((CabinetParasData)Form_Main.BindingParas.List[0]).IsSaveAllCr2File;
            // Check the radio button matching the stored correction type; other values leave both
            // as they are.
            switch (((CabinetParasData)Form_Main.BindingParas.List[0]).CorrectType)
            {
                case CorrectType.Module:
                    this.radioButton_ModuleCorrect.Checked = true;
                    break;
                case CorrectType.Cabinet:
                    this.radioButton_CabinetCorrect.Checked = true;
                    break;
            }
            // Invoke the mode handler directly so CorrectModeChangedEvent fires for the restored
            // mode, since setting Checked in code does not raise Click.
            this.radioButton_ModuleCorrect_Click(sender, e);
            if (this.chkIsSupportSplitDB.Visible)
            {
                // Detach the handler while setting the checkbox from CanbinetSplit, so the value
                // is not written straight back; reattach it afterwards.
                this.chkIsSupportSplitDB.CheckedChanged -= new EventHandler(chkIsSupportSplitDB_CheckedChanged);
                if (((CabinetParasData)Form_Main.BindingParas.List[0]).CanbinetSplit == 1)
                {
                    this.chkIsSupportSplitDB.Checked = true;
                }
                else
                {
                    this.chkIsSupportSplitDB.Checked = false;
                }
                this.chkIsSupportSplitDB.CheckedChanged += new EventHandler(chkIsSupportSplitDB_CheckedChanged);
            }
            // Close any progress window left from backup recovery or the parameter load.
            this.CloseProcessingText();
        }

        private void OnOpenDbFileFalse()
        {
            // Blank the file label and send an empty, non-loading open notification so listeners
            // drop the previous database.
            this.label_infoFileName.Text = "";
            OnOpenDBFileEvent("", "", LoadFileMode.DataBaseFile, false);
        }

        private void btn_modifyDB_Click(object sender, EventArgs e)
        {
            // Needs an open connection; a closed one is reported through ErrDBManager with
            // OpenCanotClose.
            if (Form_Main.DBOperation.DBConnectionState == ConnectionState.Closed)
            {
                Form_Main.ErrDBManager(CabinetDBOperateResType.OpenCanotClose, this);
                return;
            }

            // The edit dialog starts with the current box values; Convert.ToInt64 throws on boxes
            // that are not whole numbers.
            Form_ScreenInfo form_ScreenInfo = new Form_ScreenInfo(
                Convert.ToInt64(this.textBox_ScreenPixelCol.Text.Trim()),
                                                                Convert.ToInt64(this.textBox_ScreenpixelRow.Text.Trim()),
                                                                 Convert.ToInt64(this.textBox_ScreenCabinetNum.Text.Trim()),
                                                                 this.textBox_ScreenDescription.Text.Trim());
            // label_correctedNum holds the count written by RefreshCorrectProgressInfo.
            form_ScreenInfo.CorrectNum = Convert.ToInt32(this.label_correctedNum.Text.Trim());
            DialogResult iRes = form_ScreenInfo.ShowDialog();
            if (iRes != DialogResult.OK)
                return;

            // The cabinet count cannot drop below the number already corrected, e.g. 60 entered
            // with 64 corrected is rejected with no write.
            if (Convert.ToInt64(form_ScreenInfo.CabinetsNum) < Convert.ToInt64(label_correctedNum.Text.Trim()))
            {
                string str = "箱体个数异常，请仔细查看！";
                if ((_infoTable != null) && _infoTable.Contains("str_CabinetNumErr".ToLower()))
                {
                    str = _infoTable["str_CabinetNumErr".ToLower()] as string;
                }
                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm,
                        str, this.str_TitleInfo, MessageBoxButtons.OK);
                return;
            }
            CabinetDBOperateResType dbResult = Form_Main.DBOperation.ModifyDatabase(form_ScreenInfo.ScreenDescription,
                                                                form_ScreenInfo.CabinetsNum,
                                                                 form_ScreenInfo.PixelCols,
                                                                 form_ScreenInfo.PixelRows,
                                                                 AccessDatabaseType.Cabinet);

            // On success the boxes are refreshed from the dialog's values, which also re-runs the
            // progress refresh.
            if (dbResult == CabinetDBOperateResType.OperateOK)
            {
                RefreshCabInfoShow(form_ScreenInfo.PixelCols,
                                    form_ScreenInfo.PixelRows, 
                                    form_ScreenInfo.CabinetsNum, 
                                    form_ScreenInfo.ScreenDescription); 

                //修改成功！
                string str = "修改成功！";
                if ((_infoTable != null) && _infoTable.Contains("str_ModifyDBInfoSucc".ToLower()))
                {
                    str = _infoTable["str_ModifyDBInfoSucc".ToLower()] as string;
                }
                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm,
                        str, this.str_TitleInfo, MessageBoxButtons.OK);
            }
            else
            {
                Form_Main.ErrDBManager(dbResult, this);
            }
        }

        private void btn_saveAsDB_Click(object sender, EventArgs e)
        {
            try
            {
                // Requires an open connection; the whole method is wrapped so any exception is
                // logged and shown.
                if (Form_Main.DBOperation.DBConnectionState != ConnectionState.Open)
                {
                    // "请先打开数据库！";
                    string str = "请先打开数据库！";
                    if ((_infoTable != null) && _infoTable.Contains("str_SaveAsNoDBFile".ToLower()))
                    {
                        str = _infoTable["str_SaveAsNoDBFile".ToLower()] as string;
                    }
                    CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm,
                                    str, this.str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Error);
                    return;
                }

                // With a project name set, the project and all of its databases are copied;
                // without one, only the file in the label is copied.
                if (!string.IsNullOrEmpty(Form_Main.StrProjectName))
                {
                    SaveFileDialog saveFileDialog = new SaveFileDialog();
                    saveFileDialog.Filter = "(*.NCPro)|*.NCPro";
                    saveFileDialog.AddExtension = true;
                    saveFileDialog.CheckPathExists = true;
                    saveFileDialog.RestoreDirectory = false;
                    saveFileDialog.OverwritePrompt = true;
                    saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                    string str = "-(副本)";
                    if ((_infoTable != null) && _infoTable.Contains("str_CopyOne".ToLower()))
                    {
                        str = _infoTable["str_CopyOne".ToLower()] as string;
                    }
                    // Suggest the current name plus the localized copy suffix, e.g. "Hall" plus
                    // "-(副本)".
                    saveFileDialog.FileName = Path.GetFileNameWithoutExtension(this.label_infoFileName.Text) + str;
                    if (saveFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        // Refuse to save over the file shown in the label; the comparison is exact
                        // text after trimming.
                        if (label_infoFileName.Text.Trim() == saveFileDialog.FileName.Trim())
                        {
                            //对不起,不能覆盖当前数据库！
                            str = "对不起,不能覆盖当前数据库！";
                            if ((_infoTable != null) && _infoTable.Contains("str_SaveAsDbRepeat".ToLower()))
                            {
                                str = _infoTable["str_SaveAsDbRepeat".ToLower()] as string;
                            }
                            CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm,
                                        str, this.str_TitleInfo, MessageBoxButtons.OK);
                            return;
                        }
                        ProjectInfo tempProjectInfo = new ProjectInfo();
                        // Read the current project fresh, then rewrite its paths below to point at
                        // the copies.
                        tempProjectInfo = LoadProjectFile(Form_Main.StrProjectName);
                        // Each listed database is copied next to the new project and renamed to
                        // the new project's base name, keeping its own extension, with "-1", "-2"
                        // and so on added when several are listed. For example,
                        // "D:\p\Hall-1.db" saved as "E:\q\Copy.NCPro" becomes "E:\q\Copy.db".
                        // LastDataBaseFile ends up as the last copy made.
                        for (int i = 0; i < tempProjectInfo.DataBaseFiles.Length; i++)
                        {
                            string temp = tempProjectInfo.DataBaseFiles[i];
                            string suffix = tempProjectInfo.DataBaseFiles.Length > 1 ? "-" + (i + 1) : "";
                            tempProjectInfo.DataBaseFiles[i] = Path.Combine(Path.GetDirectoryName(saveFileDialog.FileName), Path.GetFileNameWithoutExtension(saveFileDialog.FileName) + suffix + Path.GetExtension(tempProjectInfo.DataBaseFiles[i]));
                            File.Copy(temp, tempProjectInfo.DataBaseFiles[i], true);
                            tempProjectInfo.LastDataBaseFile = tempProjectInfo.DataBaseFiles[i];
                        }
                        // DataBasePath becomes just the drive root of the target, e.g. "E:\" for
                        // "E:\q\Copy.NCPro".
                        tempProjectInfo.DataBasePath = Path.GetPathRoot(saveFileDialog.FileName);
                        ProjectFile tempProjectFile = new ProjectFile();
                        // The new project file is written only after every database copy has
                        // succeeded; only an OK result shows the success message.
                        OperationResult res = tempProjectFile.CreateProjectFile(saveFileDialog.FileName, tempProjectInfo);
                        if (res == OperationResult.OperationOk)
                        {
                            //数据库文件另存为成功！另存为路径为：
                            str = "数据库文件另存为成功！另存为路径为：";
                            if ((_infoTable != null) && _infoTable.Contains("str_SaveAsDBFileSucc".ToLower()))
                            {
                                str = _infoTable["str_SaveAsDBFileSucc".ToLower()] as string;
                            }
                            CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm,
                                        str + Environment.NewLine + saveFileDialog.FileName, this.str_TitleInfo, MessageBoxButtons.OK);
                        }
                    }
                }
                else
                {
                    SaveFileDialog saveFileDialog = new SaveFileDialog();
                    saveFileDialog.Filter = "(*.db)|*.db";
                    saveFileDialog.AddExtension = true;
                    saveFileDialog.CheckPathExists = true;
                    saveFileDialog.RestoreDirectory = false;
                    saveFileDialog.OverwritePrompt = true;
                    saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                    string str = "-(副本)";
                    if ((_infoTable != null) && _infoTable.Contains("str_CopyOne".ToLower()))
                    {
                        str = _infoTable["str_CopyOne".ToLower()] as string;
                    }
                    saveFileDialog.FileName = Path.GetFileNameWithoutExtension(this.label_infoFileName.Text) + str;
                    if (saveFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        if (label_infoFileName.Text.Trim() == saveFileDialog.FileName.Trim())
                        {
                            //对不起,不能覆盖当前数据库！
                            str = "对不起,不能覆盖当前数据库！";
                            if ((_infoTable != null) && _infoTable.Contains("str_SaveAsDbRepeat".ToLower()))
                            {
                                str = _infoTable["str_SaveAsDbRepeat".ToLower()] as string;
                            }
                            CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm,
                                        str, this.str_TitleInfo, MessageBoxButtons.OK);
                            return;
                        }
                        // Copies the database file named in the label straight to the chosen path,
                        // overwriting any existing file there.
                        File.Copy(this.label_infoFileName.Text.Trim(), saveFileDialog.FileName, true);
                        //数据库文件另存为成功！另存为路径为：
                        str = "数据库文件另存为成功！另存为路径为：";
                        if ((_infoTable != null) && _infoTable.Contains("str_SaveAsDBFileSucc".ToLower()))
                        {
                            str = _infoTable["str_SaveAsDBFileSucc".ToLower()] as string;
                        }
                        CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm,
                                    str + Environment.NewLine + saveFileDialog.FileName, this.str_TitleInfo, MessageBoxButtons.OK);
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the dialogs, the copies or project creation are logged with the
                // application name and shown in full to the user.
                Nova.Correct.Log.ErrMessageWrite.OutputTraceString(System.AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>>>>btn_saveAsDB_Click" + ex.ToString());
                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm,
                                ex.ToString(), this.str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Error);
            }
        }

        private void btn_checkIDS_Click(object sender, EventArgs e)
        {
            // Same closed-connection guard as the modify and save-parameter handlers before
            // raising the list event.
            if (Form_Main.DBOperation.DBConnectionState == ConnectionState.Closed)
            {
                Form_Main.ErrDBManager(CabinetDBOperateResType.OpenCanotClose, this);
                return;

            }
            this.OnShowNeedRecorrectList();
        }

        private void btn_saveSoftwareParas_Click(object sender, EventArgs e)
        {
            // Asks the host to save software parameters, but only while a database is open.
            if (Form_Main.DBOperation.DBConnectionState == ConnectionState.Closed)
            {
                Form_Main.ErrDBManager(CabinetDBOperateResType.OpenCanotClose, this);
                return;
            }
            this.OnSaveSoftwareParas();

        }

        private void Tab_CreatDB_Load(object sender, EventArgs e)
        {
            // The split-database checkbox appears only in big-cabinet correction mode; the new and
            // open paths use this visibility to decide whether to touch CanbinetSplit.
            this.chkIsSupportSplitDB.Visible = Form_Main._BigCabinetCorrect;
        }
        #region 辅助函数
        /// <summary>
        /// 刷新箱体数据库信息控件
        /// </summary>
        /// <param name="PixelCols">单箱体横向点数</param>
        /// <param name="PixelRows">单箱体纵向点数</param>
        /// <param name="CabinetNum">总箱体数</param>
        /// <param name="ScreenDescription">屏体描述信息</param>
        private void RefreshCabInfoShow(long PixelCols, long PixelRows, long CabinetNum, string ScreenDescription)
        {
            // Pushes the values into the boxes, trims trailing spaces from the description, then
            // recounts progress, which also raises ShowNeedRecorrectList.
            this.textBox_ScreenPixelCol.Text = PixelCols.ToString();
            this.textBox_ScreenpixelRow.Text = PixelRows.ToString();
            this.textBox_ScreenCabinetNum.Text = CabinetNum.ToString();
            this.textBox_ScreenDescription.Text = ScreenDescription.TrimEnd(' ');
            RefreshCorrectProgressInfo();

        }


        /// <summary>
        /// 计算重校箱体名称
        /// </summary>
        /// <param name="NeedRecorrectCabIDs"></param>
        private void CalculateCabsHVDiffs(out Dictionary<string, DateTime> NeedRecorrectCabIDs)
        {
            // The result always starts empty and stays empty when there are no cabinet times or no
            // completed cabinets.
            NeedRecorrectCabIDs = new Dictionary<string, DateTime>();
            if (Form_Main.DBOperation.CabNameTimeDictory.Count == 0)
            {
                return;
            }
            Nova.Database.CabinetDBOperateResType iResInfo;

            #region 获取某一箱体的校正系数与全局系数做比较，大于0.005则记录箱体信息
            long CurrentPixelCols = 0, CurrentPixelRows = 0;
            Nova.Database.MeasReviseValue curRedMeasReviseValue, curGreenMeasReviseValue, curBlueMeasReviseValue;
            double diffValue = 0;
            CabRGBHVDiff DiffValue = new CabRGBHVDiff();
            
            #endregion

            #region 获取校正时间最小的那一个，让它排在最前边
            // The earliest-time search is seeded from the first completed cabinet, whose time is
            // looked up in CabNameTimeDictory.
            if (Form_Main.DBOperation.CompletedCabinetNameList.Count == 0)
            {
                return;
            }
            string MinTimeCabinetName = Form_Main.DBOperation.CompletedCabinetNameList[0];
            DateTime firstTime = Form_Main.DBOperation.CabNameTimeDictory[MinTimeCabinetName];
            #endregion

            bool needRecorrect;

            // One pass both finds the earliest correction time and tests each cabinet against the
            // global coefficients.
            foreach (KeyValuePair<string, DateTime> DicItem in Form_Main.DBOperation.CabNameTimeDictory)
            {
                if (DicItem.Value < firstTime)
                {
                    MinTimeCabinetName = DicItem.Key;
                    firstTime = DicItem.Value;
                }

                // Cabinets whose own or global revise values cannot be read are skipped without
                // being flagged.
                iResInfo = Form_Main.DBOperation.ReadCabMeasReviseHV(DicItem.Key.Trim(), out CurrentPixelCols, out CurrentPixelRows, out curRedMeasReviseValue, out curGreenMeasReviseValue, out curBlueMeasReviseValue);
                if (iResInfo == CabinetDBOperateResType.OperateOK)
                {
                    Nova.Database.MeasReviseValue globalRedMeasReviseValue;
                    Nova.Database.MeasReviseValue globalGreenMeasReviseValue;
                    Nova.Database.MeasReviseValue globalBlueMeasReviseValue;
                    iResInfo = Form_Main.DBOperation.ReadGlobleReviseValue(CurrentPixelCols, CurrentPixelRows,
                             out globalRedMeasReviseValue,
                             out globalGreenMeasReviseValue,
                             out globalBlueMeasReviseValue);
                    if (iResInfo == CabinetDBOperateResType.OperateOK)
                    {
                        needRecorrect = false;
                        // Red, green and blue are compared in turn with arguments 8, 8; any
                        // channel whose difference reaches Form_Main.ErrTolerance flags the
                        // cabinet, e.g. a difference of 0.006 against a tolerance of 0.005.
                        Form_Main.CorrectManager.CompareHVDifference((int)CurrentPixelCols,
                                                                    (int)CurrentPixelRows, 8, 8,
                                                                    new MeasReviseCoef(curRedMeasReviseValue.Hx1, curRedMeasReviseValue.Hx2,
                                                                    curRedMeasReviseValue.Hx3, curRedMeasReviseValue.Vx1, curRedMeasReviseValue.Vx2, curRedMeasReviseValue.Vx3),
                                                                    new MeasReviseCoef(globalRedMeasReviseValue.Hx1, globalRedMeasReviseValue.Hx2, globalRedMeasReviseValue.Hx3,
                                                                    globalRedMeasReviseValue.Vx1, globalRedMeasReviseValue.Vx2, globalRedMeasReviseValue.Vx3), out diffValue);

                        DiffValue.RedDiff = diffValue;
                        if (diffValue >= Form_Main.ErrTolerance)
                        {
                            needRecorrect = true;
                        }
                        Form_Main.CorrectManager.CompareHVDifference((int)CurrentPixelCols,
                                                                    (int)CurrentPixelRows, 8, 8,
                                                                     new MeasReviseCoef(curGreenMeasReviseValue.Hx1, curGreenMeasReviseValue.Hx2,
                                                                     curGreenMeasReviseValue.Hx3, curGreenMeasReviseValue.Vx1, curGreenMeasReviseValue.Vx2, curGreenMeasReviseValue.Vx3),
                                                                      new MeasReviseCoef(globalGreenMeasReviseValue.Hx1, globalGreenMeasReviseValue.Hx2, globalGreenMeasReviseValue.Hx3,
                                                                      globalGreenMeasReviseValue.Vx1, globalGreenMeasReviseValue.Vx2, globalGreenMeasReviseValue.Vx3), out diffValue);

                        DiffValue.GreenDiff = diffValue;
                        if (diffValue >= Form_Main.ErrTolerance)
                        {
                            needRecorrect = true;
                        }
                        Form_Main.CorrectManager.CompareHVDifference((int)CurrentPixelCols,
                                                                    (int)CurrentPixelRows, 8, 8,
                                                                    new MeasReviseCoef(curBlueMeasReviseValue.Hx1, curBlueMeasReviseValue.Hx2,
                                                                    curBlueMeasReviseValue.Hx3, curBlueMeasReviseValue.Vx1, curBlueMeasReviseValue.Vx2, curBlueMeasReviseValue.Vx3),
                                                                    new MeasReviseCoef(globalBlueMeasReviseValue.Hx1, globalBlueMeasReviseValue.Hx2, globalBlueMeasReviseValue.Hx3,
                                                                    globalBlueMeasReviseValue.Vx1, globalBlueMeasReviseValue.Vx2, globalBlueMeasReviseValue.Vx3), out diffValue);

                        DiffValue.BlueDiff = diffValue;
                        if (diffValue >= Form_Main.ErrTolerance)
                        {
                            needRecorrect = true;
                        }
                        if (needRecorrect)
                        {
                            // Flagged names are stored trimmed, with their correction time.
                            NeedRecorrectCabIDs.Add(DicItem.Key.ToString().Trim(), DicItem.Value);
                        }
                    }
                }
            }
            //加入校正时间最早的那一个
            if (!NeedRecorrectCabIDs.ContainsKey(MinTimeCabinetName.Trim()))
            {
                NeedRecorrectCabIDs.Add(MinTimeCabinetName.Trim(), firstTime);
            }
        }

        /// <summary>
        /// 根据项目文件获取该项目下所有箱体校正系数协议类型
        /// </summary>
        /// <param name="strProjectFile"></param>
        /// <returns></returns>
        private ProjectInfo LoadProjectFile(string strProjectFile)
        {
            // Opens the project through the shared project file object and checks three things in
            // order: it parsed, it names a last database, and that file exists. Each failure shows
            // its own message, logs, and returns null.
            ProjectInfo projectInfo = Form_Main.ProjectFile.OpenProjectFile(strProjectFile);

            if (projectInfo == null)
            {
                //项目文件打开失败，请检查项目文件是否正确！
                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm,
                        this.str_OpenProjectFileFail, this.str_TitleInfo,
                        MessageBoxButtons.OK, MessageBoxIconType.Error);

                Nova.Correct.Log.ErrMessageWrite.OutputTraceString("项目文件打开失败");
                return projectInfo;

            }
            if (string.IsNullOrEmpty(projectInfo.LastDataBaseFile))
            {
                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm,
                        this.str_ProjectFileException, this.str_TitleInfo, MessageBoxButtons.OK,
                            MessageBoxIconType.Error);
                Nova.Correct.Log.ErrMessageWrite.OutputTraceString("项目文件错误！");
                projectInfo = null;
                return projectInfo;
            }
            if (!File.Exists(projectInfo.LastDataBaseFile))
            {
                //项目文件中最后一次打开的数据库不存在！
                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm,
                       str_DataBaseNotExist + projectInfo.LastDataBaseFile ,
                        this.str_TitleInfo,
                        MessageBoxButtons.OK, MessageBoxIconType.Error);
                Nova.Correct.Log.ErrMessageWrite.OutputTraceString("项目文件中最后一次打开的数据库已被删除！");
                projectInfo = null;

                return projectInfo;
            }
            return projectInfo;
        }

        /// <summary>
        /// 加载所有箱体名称,用于普通模式下
        /// </summary>
        /// <param name="dataBases"></param>
        /// <returns></returns>
        public bool LoadAllCabinetID(string[] dataBases, string strPassWord)
        {
            // Rebuilds Form_Main.DicAllCabinetName from scratch: keys are database paths, values
            // are cabinet names in the order GetAllCabinet returns them.
            Form_Main.DicAllCabinetName.Clear();
            string strCorrectProtocol;
            long dbPixelcols, dbPixelrows;
            AccessDatabaseType accType;
            ICabinetScreenAccessor accessor = null;
            // The accessor type follows _cabinetType; any value other than "sqlite" or "access"
            // returns false with the dictionary already cleared.
            if (this._cabinetType == "sqlite")
            {
                accessor = new CabinetSqliteHandler();
            }
            else if (this._cabinetType == "access")
            {
                accessor = new CabinetScreenAccessor();
            }
            else
            {
                return false;
            }

            List<CainetCorrectInfo> cainetCorrentInfo = new List<CainetCorrectInfo>();
            // Any load failure, non-cabinet type or name read failure returns false at once; names
            // from earlier databases stay in the dictionary.
            for (int i = 0; i < dataBases.Length; i++)
            {
                CabinetDBOperateResType res = accessor.LoadDatabase(dataBases[i],strPassWord, out strCorrectProtocol, out dbPixelcols, out dbPixelrows, out accType);
                if (res != CabinetDBOperateResType.OperateOK)
                {
                    Nova.Correct.Log.ErrMessageWrite.OutputTraceString("打开数据库失败，数据库地址：" + dataBases[i]);
                    return false;
                }
                if (accType != AccessDatabaseType.Cabinet)
                {
                    Nova.Correct.Log.ErrMessageWrite.OutputTraceString("打开数据库失败，数据库类型：" + accType.ToString());
                    return false;
                }
                res = accessor.GetAllCabinet(out cainetCorrentInfo);
                if (res != CabinetDBOperateResType.OperateOK)
                {
                    Nova.Correct.Log.ErrMessageWrite.OutputTraceString("读取数据库中箱体ID失败，数据库地址：" + dataBases[i]);
                    return false;
                }
                for (int k = 0; k < cainetCorrentInfo.Count; k++)
                {
                    // A database with no cabinets gets no entry at all.
                    if (Form_Main.DicAllCabinetName.ContainsKey(dataBases[i]))
                    {
                        Form_Main.DicAllCabinetName[dataBases[i]].Add(cainetCorrentInfo[k].CabinetName);
                    }
                    else
                    {
                        List<string> lstCab = new List<string>();
                        lstCab.Add(cainetCorrentInfo[k].CabinetName);
                        Form_Main.DicAllCabinetName.Add(dataBases[i], lstCab);
                    }
                }
                // Each database is closed before the next is opened, so the single accessor is
                // reused.
                accessor.CloseDatabase();
            }
            return true;
        }

        /// <summary>
        /// 通过数据库名字，获取它所在的工程文件的名字
        /// </summary>
        /// <param name="strDataBaseName"></param>
        /// <param name="strExtension"></param>
        /// <param name="strProjectName"></param>
        /// <returns></returns>
        private bool FindProjectNameByDatabaseName(string strDataBaseName, string strExtension, out string strProjectName)
        {
            // Scans only the database's own folder, matching the extension case-insensitively.
            // Unreadable projects are skipped, and the first project listing the exact path,
            // compared case-sensitively, wins.
            string[] allFiles = Directory.GetFiles(Path.GetDirectoryName(strDataBaseName));
            // Empty when no project is found; the caller then switches to database-only mode.
            strProjectName = "";
            foreach (string strfile in allFiles)
            {
                if (Path.GetExtension(strfile).ToLower() == strExtension.ToLower())
                {
                    ProjectFile projectFile = new ProjectFile();
                    ProjectInfo tempProject = projectFile.OpenProjectFile(strfile);
                    if (tempProject == null)
                    {
                        continue;
                    }
                    for (int i = 0; i < tempProject.DataBaseFiles.Length; i++)
                    {
                        if (tempProject.DataBaseFiles[i].Equals(strDataBaseName))
                        {
                            strProjectName = strfile;
                            return true;
                        }
                    }
                }
            }
            return false;
        }
        #endregion

        private delegate void ShowProcessTextDelegate(string processText, bool isShowCancelBtn);
        private void ShowProcessingTextDialog(string processText, bool isShowCancelBtn)
        {
            // Calls from other threads are posted to the UI thread with BeginInvoke, so they
            // return before the window is shown.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new ShowProcessTextDelegate(ShowProcessingTextDialog), new object[] { processText, isShowCancelBtn });
            }
            else
            {
                // A new window is moved down by its own height; a window that was visible is
                // closed and replaced by one that is not moved.
                if ((this._frmProcessing == null) || this._frmProcessing.IsDisposed)
                {
                    this._frmProcessing = new Form_Processing(50);
                    this._frmProcessing.Location = new Point(this._frmProcessing.Location.X, this._frmProcessing.Location.Y + this._frmProcessing.Height);
                }
                if (this._frmProcessing.Visible)
                {
                    this._frmProcessing.Close();
                    this._frmProcessing = new Form_Processing(50);
                }
                this._frmProcessing.IsShowCancelButton = isShowCancelBtn;
                Nova.Correct.Log.ErrMessageWrite.OutputTraceString("" + AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>ShowProcessingTextDialog>>>>" + processText);
                this._frmProcessing.ShowProcessTextDialog(this.ParentForm, processText);
            }
        }

        public static bool _hasProcessingForm = false;
        private void ShowProcessingForm(Form parentFrom, string processText, Point locationOff)
        {
            // Unlike the other helpers this one has no thread check and must run on the UI thread;
            // it is used during backup recovery.
            if ((this._frmProcessing == null) || this._frmProcessing.IsDisposed)
            {
                this._frmProcessing = new Form_Processing(50);
                this._frmProcessing.IsShowCancelButton = false;
            }
            this._frmProcessing.LocationOff = locationOff;
            this._frmProcessing.ShowProcessText(parentFrom, processText);
            this._frmProcessing.Refresh();
            // Static flag shared by all instances; it is set here and not cleared in this class.
            _hasProcessingForm = true;
        }

        private delegate void RefreshProcessTextDelegate(string processText);
        private void RefreshProcessText(string processText)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new RefreshProcessTextDelegate(RefreshProcessText), new object[] { processText });
            }
            else
            {
                // Text updates are dropped when no progress window is showing.
                if (this._frmProcessing == null || this._frmProcessing.IsDisposed || !this._frmProcessing.Visible)
                {
                    return;
                }
                Nova.Correct.Log.ErrMessageWrite.OutputTraceString("" + AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>RefreshProcessText>>>>" + processText);
                this._frmProcessing.RefreshText(this.ParentForm, processText);
            }
        }

        private delegate void NoParasDelegate();
        private void CloseProcessingText()
        {
            if (this.InvokeRequired)
            {
                // Uses Invoke rather than BeginInvoke, so the caller waits until the window is
                // closed.
                this.Invoke(new NoParasDelegate(CloseProcessingText), null);
            }
            else
            {
                if (this._frmProcessing != null)
                {
                    // The reference is kept after Dispose; the show helpers recreate the window
                    // because they test IsDisposed.
                    this._frmProcessing.Close();
                    this._frmProcessing.Dispose();
                }
            }
        }

        private void textBox_ScreenPixelCol_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Shared by all three numeric boxes: a typed '.' is swallowed so only whole numbers
            // can be entered.
            if (e.KeyChar == '.') e.Handled = true;
        }

        private void checkbox_backup_CheckedChanged(object sender, EventArgs e)
        {
            // Takes effect the next time a database is created or opened, which is when the backup
            // is restarted.
            if (this.checkbox_backup.Checked)
            {
                this._isBackup = true;
            }
            else
            {
                this._isBackup = false;
            }
        }

        private void linkLabel_backupTip_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm,
                        this.str_BackupTip, this.str_TitleInfo, MessageBoxButtons.OK);
        }

        private void checkBox_IsSaveAllCabinetCR2_Click(object sender, EventArgs e)
        {
            ((CabinetParasData)Form_Main.BindingParas.List[0]).IsSaveAllCr2File = this.checkBox_IsSaveAllCabinetCR2.Checked;
        }

        private void crystalButton_SelectPath_Click(object sender, EventArgs e)
        {
            // Cancelling the folder dialog leaves both the label and Cr2FileSavePath unchanged.
            if (this.folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                this.label_ImageDirectory.Text = this.folderBrowserDialog.SelectedPath;
                ((CabinetParasData)Form_Main.BindingParas.List[0]).Cr2FileSavePath = this.label_ImageDirectory.Text;
            }
        }

        private void radioButton_UseProjectPath_Click(object sender, EventArgs e)
        {
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The recheck link uses the same guard as btn_checkIDS_Click.
            if (Form_Main.DBOperation.DBConnectionState == ConnectionState.Closed)
            {
                Form_Main.ErrDBManager(CabinetDBOperateResType.OpenCanotClose, this);
                return;
            }

            this.OnShowNeedRecorrectList();
        }

        /// <summary>
        /// When set, the correction-mode handler does nothing.
        /// </summary>
        private bool _isLoadDb;

        /// <summary>
        /// Shared Click handler for both mode radio buttons and also called directly after an open.
        /// </summary>
        private void radioButton_ModuleCorrect_Click(object sender, EventArgs e)
        {
            if (this._isLoadDb)
            {
                return;
            }
            // Cabinet mode shows the recheck link and module mode hides it; each raises
            // CorrectModeChangedEvent with the matching CorrectType.
            if (this.radioButton_CabinetCorrect.Checked)
            {
                this.linkLabel_checkIDS.Visible = true;
                this.OnCorrectModeChanged(sender, new CorrectModeChangedEventArgs(CorrectType.Cabinet));
                return;
            }
            if (this.radioButton_ModuleCorrect.Checked)
            {
                this.linkLabel_checkIDS.Visible = false;
                this.OnCorrectModeChanged(sender, new CorrectModeChangedEventArgs(CorrectType.Module));
            }
        }

        private void chkIsSupportSplitDB_CheckedChanged(object sender, EventArgs e)
        {
            // Stores 1 for checked and 0 for unchecked, and only while the checkbox is visible.
            if (this.chkIsSupportSplitDB.Visible)
            {
                ((CabinetParasData)Form_Main.BindingParas.List[0]).CanbinetSplit = this.chkIsSupportSplitDB.Checked ? 1 : 0;
            }
        }
    }
}
