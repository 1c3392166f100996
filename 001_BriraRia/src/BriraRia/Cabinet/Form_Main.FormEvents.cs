/*
 * Runs the main window's life cycle and its navigation between pages. On load it exits if another
 * instance is running, picks a backup folder, reads the settings, docks every page into
 * panel_container and shows the database page first. The Next and Previous buttons move through a
 * fixed order of pages by calling SetTabsVisible, and the order depends on CorrectType, the PLC
 * button, the LED temperature setting and IsSuppotAutoEquipment. Closing asks the user to confirm,
 * releases the camera, backup, database and barcode gun, and then ends the process. Other handlers
 * check the authorization dongle every two minutes and open hidden tools from key sequences.
 */
using Microsoft.Win32;
using Nova.Cabinet.ProjectManage;
using Nova.Correct;
using Nova.Correct.AuthorManage;
using Nova.Correct.CameraInterface;
using Nova.Correct.ColorimeterManage;
using Nova.Correct.CorrectProcess;
using Nova.Correct.Log;
using Nova.Correct.QuickViewCorrect.CommunicationFile;
using Nova.Correct.WindowsMediaPlayer;
using Nova.Database;
using Nova.Diagnostics;
using Nova.EncodeDog;
using Nova.Resource.Language;
using Nova.Runtime.Serialization;
using Nova.Windows.Forms;
using BriraRia.Correct;
using BriraRia.Correct.LCTScannerCommunicate;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;

namespace BriraRia.Cabinet
{
    public partial class Form_Main : System.Windows.Forms.Form
    {
        /// <summary>
        /// The order of steps matters: the single-instance check runs first, the backup folder is
        /// fixed before FileBackup is subscribed, and _isLoadOver stays false until the pages,
        /// language and camera are set up, so a close during loading skips the confirmation prompt.
        /// </summary>
        private void Form_main_Load(object sender, EventArgs e)
        {
            Process currentProcess = System.Diagnostics.Process.GetCurrentProcess();
            Process process = CheckProcessIsRuning(currentProcess);
            // CheckProcessIsRuning returns a process other than this one when the program is
            // already open, and null otherwise. A second instance waits one second and ends with
            // exit code 0 before any setup is done.
            if (process != null)
            {
                System.Diagnostics.Trace.WriteLine("程序已启动");
                Thread.Sleep(1000);
                Environment.Exit(0);
                return;
            }
            // The text file beside the executable holds the backup folder chosen on an earlier
            // start. Disk.ReadBackupDirectory reads the path back from it when the file is
            // present.
            string iniFilePath = Path.Combine(Application.StartupPath, "BriraRia-Backup.txt");
            if (File.Exists(iniFilePath))
            {
                string dirPath = "";
                // When the read succeeds, the stored path is used as it is. This branch does not
                // check that the folder still exists.
                if (Disk.ReadBackupDirectory(iniFilePath, out dirPath))
                {
                    BackupDirectory = dirPath;
                }
                else
                {
                    // Fallback when the stored path cannot be read: a "~$BriraRia-CabinetBackup"
                    // folder on the disk returned by Disk.GetComputerLastDisk. It is created if
                    // absent.
                    string strDisk = Disk.GetComputerLastDisk();
                    BackupDirectory = Path.Combine(strDisk, "~$BriraRia-CabinetBackup");
                    if (!Directory.Exists(BackupDirectory))
                        Directory.CreateDirectory(BackupDirectory);
                    // The chosen folder is written back into the same file so the next start
                    // reuses it. If the write fails, only an error is logged, and the next start
                    // goes through this same fallback again.
                    if (!Disk.WriteBackupDirectory(BackupDirectory, iniFilePath))
                        Nova.Correct.Log.ErrMessageWrite.OutputErrorString("~~~~~~失败未记录，下次启动程序重新找最大盘符建文件夹!");
                }

            }
            else
            {
                // With no file yet, the folder is chosen the same way as in the fallback above,
                // and the file is written for later starts.
                string strDisk = Disk.GetComputerLastDisk();
                BackupDirectory = Path.Combine(strDisk, "~$BriraRia-CabinetBackup");
                if (!Directory.Exists(BackupDirectory))
                    Directory.CreateDirectory(BackupDirectory);
                if (!Disk.WriteBackupDirectory(BackupDirectory, iniFilePath))
                    Nova.Correct.Log.ErrMessageWrite.OutputErrorString("~~~~~~失败未记录，下次启动程序重新找最大盘符建文件夹!");
            }
            // The low-disk-space handler is attached here, after BackupDirectory is set, and
            // before the rest of the load.
            FileBackup.FileBackupEvent += FileBackup_FileBackupEvent;  //备份硬盘盘空间满事件
            _isLoadOver = false;
            SetServiceState();

            // A null result from LoadInfo means no settings could be loaded. A fresh SysInfo is
            // then built with the language set to "zh-CN".
            SysData = (SysInfo)ConfigDataAccessor.LoadInfo();//初始化软件配置文件
            // Any exception raised while fixing defaults or applying the language is swallowed, so
            // loading continues with whatever SysData holds.
            try
            {
                if (SysData == null)
                {
                    SysData = new SysInfo();
                    SysData.language = "zh-CN";
                }
                // If the default path is empty or the folder has been removed, it is replaced by
                // the disk that Disk.GetComputerLastDisk returns.
                if (string.IsNullOrEmpty(SysData.StrDefaultPath) || !Directory.Exists(SysData.StrDefaultPath))
                {
                    SysData.StrDefaultPath = Disk.GetComputerLastDisk();
                }
                UpdateLang(SysData.language);
            }
            catch (Exception)
            {
            }

            // If the warning sound path is empty or the file is missing, it falls back to
            // WindowsWarning.wav in the startup folder. This line does not check that the fallback
            // file exists.
            if (string.IsNullOrEmpty(SysData.WariningFilePath) || !File.Exists(SysData.WariningFilePath))
            {
                SysData.WariningFilePath = Path.Combine(Application.StartupPath, "WindowsWarning.wav");
            }

            // Every page below gets the same treatment: it is hidden, placed in panel_container
            // and made to fill it. All pages then occupy the same area, and SetTabsVisible shows
            // one of them at a time.
            _tabCreatDB.Visible = false;
            _tabCreatDB.Parent = panel_container;
            _tabCreatDB.Dock = DockStyle.Fill;

            _tabControl.Visible = false;
            _tabControl.Parent = panel_container;
            _tabControl.Dock = DockStyle.Fill;

            _tabCamera.Visible = false;
            _tabCamera.Parent = panel_container;
            _tabCamera.Dock = DockStyle.Fill;

            _tab_Equipment.Visible = false;
            _tab_Equipment.Parent = panel_container;
            _tab_Equipment.Dock = DockStyle.Fill;

            _tabLightGun.Visible = false;
            _tabLightGun.Parent = panel_container;
            _tabLightGun.Dock = System.Windows.Forms.DockStyle.Fill;

            _tabCabinetParas.Visible = false;
            _tabCabinetParas.Parent = panel_container;
            _tabCabinetParas.Dock = DockStyle.Fill;

            _tabCorretParasSet.Visible = false;
            _tabCorretParasSet.Parent = panel_container;
            _tabCorretParasSet.Dock = DockStyle.Fill;

            _tabCorrect.Visible = false;
            _tabCorrect.Parent = panel_container;
            _tabCorrect.Dock = DockStyle.Fill;

            _tabReacordManage.Visible = false;
            _tabReacordManage.Parent = panel_container;
            _tabReacordManage.Dock = DockStyle.Fill;

            _tabDBSwitcher.Visible = false;
            _tabDBSwitcher.Parent = panel_container;
            _tabDBSwitcher.Dock = DockStyle.Fill;

            _tabMeaImg.Visible = false;
            _tabMeaImg.Parent = panel_container;
            _tabMeaImg.Dock = DockStyle.Fill;

            _tabHighSetting.Visible = false;
            _tabHighSetting.Parent = panel_container;
            _tabHighSetting.Dock = DockStyle.Fill;

            _tab_MeasureValue.Visible = false;
            _tab_MeasureValue.Parent = panel_container;
            _tab_MeasureValue.Dock = DockStyle.Fill;

            _tab_BarcodeGun.Visible = false;
            _tab_BarcodeGun.Parent = panel_container;
            _tab_BarcodeGun.Dock = DockStyle.Fill;

            _tab_MeasureTemprature.Visible = false;
            _tab_MeasureTemprature.Parent = panel_container;
            _tab_MeasureTemprature.Dock = DockStyle.Fill;

            _tab_Authorization.Visible = false;
            _tab_Authorization.Parent = panel_container;
            _tab_Authorization.Dock = DockStyle.Fill;

            _tabTargetSettingStep.Visible = false;
            _tabTargetSettingStep.Parent = panel_container;
            _tabTargetSettingStep.Dock = DockStyle.Fill;

            _tab_ClearDifference.Visible = false;
            _tab_ClearDifference.Parent = panel_container;
            _tab_ClearDifference.Dock = DockStyle.Fill;


            _tabModuleCorrect.Visible = false;
            _tabModuleCorrect.Parent = panel_container;
            _tabModuleCorrect.Dock = DockStyle.Fill;

            // Only the preparation panel starts unfolded, which matches the CreatDB page opened
            // just below.
            navigatePanel_correctPrepare.PanelFold = false;
            navigatePanel_measureDeviceSet.PanelFold = true;
            navigatePanel_parasSet.PanelFold = true;
            navigatePanel_correct.PanelFold = true;
            navigatePanel_language.PanelFold = true;
            // _isSetTablsVisible is true only for this first SetTabsVisible call and is reset
            // right after it, so every later page change runs with the flag false.
            _isSetTablsVisible = true;
            SetTabsVisible(UserControlTabType.CreatDB);
            _isSetTablsVisible = false;
            SetChildBtnSelected(UserControlTabType.CreatDB);
            SetNavipanelSelected(navigatePanel_correctPrepare);

            // The language is applied a second time now that the pages and navigation panels are
            // placed, so they also get its texts.
            UpdateLang(SysData.language);
            RefreshState();

            // CreatDB is the first page, so Previous starts disabled. The Previous handler also
            // does nothing for CreatDB.
            cainetPreOrNext.PreBottonEnable = false;
            cainetPreOrNext.PreClickEvent += new EventHandler(cainetPreOrNext_PreClickEvent);
            cainetPreOrNext.NextClickEvent += new EventHandler(cainetPreOrNext_NextClickEvent);

            // IsUseDigitalCamera chooses which controller class is created. Either one is stored
            // in CameraController and gets the same ShutDownEvent handler.
            if (IsUseDigitalCamera)
            {
                CameraController = new Nova.Correct.CameraInterface.CameraCtrl();
            }
            else
            {
                CameraController = new CameraCtrl.QSICameratrl();
            }

            CameraController.ShutDownEvent += new EventHandler(CameraController_ShutDownEvent);

            // The visual angle state starts at row 0, column 0, with a 1 by 1 pixel step and the
            // big-angle flag set.
            VisualAngleInfo.CurrentCol = 0;
            VisualAngleInfo.CurrentRow = 0;
            VisualAngleInfo.PixelCol = 1;
            VisualAngleInfo.PixelRow = 1;
            VisualAngleInfo.IsBigVisualAngle = true;
            _isLoadOver = true;  //窗体加载结束

            // The error and correction logs are opened only after _isLoadOver is set. The close
            // handler later disposes CorrectWrite.
            ErrWrite = new TextNormalSaver(ErrLogFilePath, true);       //打开错误日志
            CorrectWrite = new TextNormalSaver(CorrectLogFilePath, true);       //打开校正日志

            // The message window is shown without blocking and is owned by this form. When it
            // raises DeleteCabinetEvent, the cabinet list is reloaded.
            frmMessageReceived = new frmMessageReceived();
            frmMessageReceived.DeleteCabinetEvent += new EventHandler(frmMessageReceived_DeleteCabinetEvent);
            frmMessageReceived.Show(this);

            // The measure image and module correct buttons are taken out of the correct panel. In
            // cabinet mode the MeasImage page can still be reached through the Next button from
            // CabRecordManage.
            navigatePanel_correct.childBtnCollection.Remove(childButton_measImage);
            navigatePanel_correct.childBtnCollection.Remove(childButton_ModuleCorrect);

            // Only the interval and the handler are set here. This method never enables _timer, so
            // CorrectTime runs once the timer is started.
            _timer.Interval = 1000;
            _timer.Tick += new EventHandler(CorrectTime);
        }

        ///<summary>
        /// 每隔一秒修正时间
        /// </summary>
        private void CorrectTime(object sender, EventArgs e)
        {
            // Each tick adds one to _correctTimeCount, so the count equals the seconds the timer
            // has been running, and getTimeString formats it. After 75 ticks, getTimeString
            // receives 75. The label shows the translated prefix, or no prefix when _infoTable
            // lacks the key. Keys are always looked up in lower case in this file.
            _correctTimeCount = _correctTimeCount + 1;
            string str = string.Empty;
            if (_infoTable != null && _infoTable.Contains("str_NoCorrectCount".ToLower()))
            {
                str = (string)_infoTable["str_NoCorrectCount".ToLower()];
            }
            this.toolStripStatusLabel_NoCorrect.Text = str + getTimeString(_correctTimeCount);
        }

        private void frmMessageReceived_DeleteCabinetEvent(object sender, EventArgs e)
        {
            // With no database files loaded there is nothing to refresh. Otherwise the cabinet IDs
            // are reloaded with PassWord before GetRecorrectInfo and ShowRecorrect run, in that
            // order.
            if (DataBaseFiles == null || DataBaseFiles.Length == 0)
            {
                return;
            }
            this._tabCreatDB.LoadAllCabinetID(DataBaseFiles, PassWord);
            GetRecorrectInfo();
            ShowRecorrect();
        }

        /// <summary>
        /// 授权狗的检查定时器，2分钟检测一次
        /// </summary>
        public static void StartCheckAuthorization()
        {
            // This method is static and works through the static mainform. An interval of 120000
            // ms gives one timer1_Tick every two minutes, and IsHasDog is set to true once the
            // checks are enabled.
            Nova.Correct.Log.ErrMessageWrite.OutputTraceString("检测授权锁开始");
            mainform.timer1.Interval = 120000; //2分钟检测一次
            mainform.timer1.Enabled = true;
            IsHasDog = true;
        }

        private void FileBackup_FileBackupEvent(object sender, Nova.FileBackUp.FileBackUpEventArgs e)
        {
            // Cancel and Completion only stop the backup. BackUpFileOver also stops it and then
            // blocks on the low-disk-space dialog until the user closes it. Any other result is
            // ignored.
            switch (e.BackupResult)
            {
                case Nova.FileBackUp.BackUpResult.Cancel:
                    FileBackup.StopBackupFile();
                    break;
                case Nova.FileBackUp.BackUpResult.Completion:
                    FileBackup.StopBackupFile();
                    break;
                case Nova.FileBackUp.BackUpResult.BackUpFileOver:
                    FileBackup.StopBackupFile();
                    Form_DiskLowSpace lowSpace = new Form_DiskLowSpace();
                    lowSpace.StartPosition = FormStartPosition.CenterParent;
                    lowSpace.ShowDialog();
                    break;
            }
        }

        /// <summary>
        /// Cabinet order: CreatDB, CabControl, CabParas, CorrectParas, optional AutoDevice, Camera,
        /// LightGun, BarcodeGun, optional MeasureTemprature, TargetView, Correct, optional
        /// ModifyViewResult, CabRecordManage, MeasImage. CorrectStandard goes to Camera,
        /// HighSetting to Correct and Measure to CorrectParas. Pages not listed, such as MeasImage,
        /// stay where they are. _isCabinetPreOrNextSet is true only while this handler switches
        /// pages.
        /// </summary>
        private void cainetPreOrNext_NextClickEvent(object sender, EventArgs e)
        {
            _isCabinetPreOrNextSet = true;
            if (CorrectType == BriraRia.Cabinet.CorrectType.Cabinet)
            {
                switch (_currentUserControlTabType)
                {
                    case UserControlTabType.CreatDB:
                        SetTabsVisible(UserControlTabType.CabControl);
                        break;
                    case UserControlTabType.CabControl:
                        SetTabsVisible(UserControlTabType.CabParas);
                        break;
                    case UserControlTabType.Camera:
                        SetTabsVisible(UserControlTabType.LightGun);
                        break;
                    case UserControlTabType.LightGun:
                        SetTabsVisible(UserControlTabType.BarcodeGun);
                        break;
                    case UserControlTabType.CabParas:
                        SetTabsVisible(UserControlTabType.CorrectParas);
                        break;
                    case UserControlTabType.CorrectParas:
                        // AutoDevice is part of the sequence only while the PLC button is in the
                        // measure-device panel.
                        if (!navigatePanel_measureDeviceSet.childBtnCollection.Contains(childButton_PLC))
                        {
                            SetTabsVisible(UserControlTabType.Camera);
                        }
                        else
                        {
                            SetTabsVisible(UserControlTabType.AutoDevice);
                        }
                        break;
                    case UserControlTabType.AutoDevice:
                        SetTabsVisible(UserControlTabType.Camera);
                        break;
                    case UserControlTabType.CorrectStandard:
                        SetTabsVisible(UserControlTabType.Camera);
                        break;
                    case UserControlTabType.HighSetting:
                        SetTabsVisible(UserControlTabType.Correct);
                        break;
                    case UserControlTabType.Measure:
                        SetTabsVisible(UserControlTabType.CorrectParas);
                        break;
                    case UserControlTabType.BarcodeGun:
                        // The temperature page is added only when the IsShowLEDTempratureMenu app
                        // setting is exactly "1". Any other value goes straight to TargetView.
                        string strShowLEDTemprature = System.Configuration.ConfigurationManager.AppSettings["IsShowLEDTempratureMenu"].ToString();
                        if ("1".Equals(strShowLEDTemprature))
                        {
                            SetTabsVisible(UserControlTabType.MeasureTemprature);
                        }
                        else
                        {
                            SetTabsVisible(UserControlTabType.TargetView);
                        }
                        break;
                    case UserControlTabType.MeasureTemprature:
                        SetTabsVisible(UserControlTabType.TargetView);
                        break;
                    case UserControlTabType.Correct:
                        // ModifyViewResult comes between Correct and CabRecordManage only when
                        // IsSuppotAutoEquipment is true.
                        if (IsSuppotAutoEquipment)
                        {
                            SetTabsVisible(UserControlTabType.ModifyViewResult);
                        }
                        else
                        {
                            SetTabsVisible(UserControlTabType.CabRecordManage);
                        }
                        break;
                    case UserControlTabType.ModifyViewResult:
                        SetTabsVisible(UserControlTabType.CabRecordManage);
                        break;
                    case UserControlTabType.CabRecordManage:
                        SetTabsVisible(UserControlTabType.MeasImage);
                        break;
                    case UserControlTabType.TargetView:
                        SetTabsVisible(UserControlTabType.Correct);
                        break;
                    // In cabinet mode, ModuleCorrect has no next page, so the same page is shown
                    // again.
                    case UserControlTabType.ModuleCorrect:
                        SetTabsVisible(UserControlTabType.ModuleCorrect);
                        break;
                }
            }
            else if (CorrectType == BriraRia.Cabinet.CorrectType.Module)//模组校正

            {
                // Module order is shorter: CreatDB, CabControl, Camera, ModuleCorrect. Any other
                // page, including ModuleCorrect itself, stays where it is.
                switch (_currentUserControlTabType)
                {
                    case UserControlTabType.CreatDB:
                        SetTabsVisible(UserControlTabType.CabControl);
                        break;
                    case UserControlTabType.CabControl:
                        SetTabsVisible(UserControlTabType.Camera);
                        break;
                    case UserControlTabType.Camera:
                        SetTabsVisible(UserControlTabType.ModuleCorrect);
                        break;
                }
            }
            // The flag is lowered after the switch, so later page changes made from the navigation
            // buttons run with it false.
            _isCabinetPreOrNextSet = false;
        }

        /// <summary>
        /// Mostly walks the cabinet order backwards, with the same three optional pages: Camera
        /// goes back to AutoDevice or CorrectParas depending on the PLC button, TargetView depends
        /// on the temperature setting, and CabRecordManage depends on IsSuppotAutoEquipment. Some
        /// side pages return to a different page than Next leads to: HighSetting goes back to
        /// CorrectStandard, and Measure goes back to CabParas. Unlike Next, this handler never sets
        /// _isCabinetPreOrNextSet.
        /// </summary>
        private void cainetPreOrNext_PreClickEvent(object sender, EventArgs e)
        {
            if (CorrectType == BriraRia.Cabinet.CorrectType.Cabinet)
            {
                switch (_currentUserControlTabType)
                {
                    // CreatDB, CabLocation, DBSwitcher and Authorization are listed only so that
                    // Previous does nothing on them.
                    case UserControlTabType.CreatDB:
                        break;
                    case UserControlTabType.CabLocation:
                        break;
                    case UserControlTabType.CabControl:
                        SetTabsVisible(UserControlTabType.CreatDB);
                        break;
                    case UserControlTabType.AutoDevice:
                        SetTabsVisible(UserControlTabType.CorrectParas);
                        break;
                    case UserControlTabType.Camera:
                        if (!navigatePanel_measureDeviceSet.childBtnCollection.Contains(childButton_PLC))
                        {
                            SetTabsVisible(UserControlTabType.CorrectParas);
                        }
                        else
                        {
                            SetTabsVisible(UserControlTabType.AutoDevice);
                        }
                        break;
                    case UserControlTabType.LightGun:
                        SetTabsVisible(UserControlTabType.Camera);
                        break;
                    case UserControlTabType.CabParas:
                        SetTabsVisible(UserControlTabType.CabControl);
                        break;
                    case UserControlTabType.CorrectParas:
                        SetTabsVisible(UserControlTabType.CabParas);
                        break;
                    case UserControlTabType.CorrectStandard:
                        SetTabsVisible(UserControlTabType.CorrectParas);
                        break;
                    case UserControlTabType.Correct:
                        SetTabsVisible(UserControlTabType.TargetView);
                        break;
                    case UserControlTabType.HighSetting:
                        SetTabsVisible(UserControlTabType.CorrectStandard);
                        break;
                    case UserControlTabType.Measure:
                        SetTabsVisible(UserControlTabType.CabParas);
                        break;
                    case UserControlTabType.BarcodeGun:
                        SetTabsVisible(UserControlTabType.LightGun);
                        break;
                    case UserControlTabType.MeasureTemprature:
                        SetTabsVisible(UserControlTabType.BarcodeGun);
                        break;
                    case UserControlTabType.DBSwitcher:
                        break;
                    case UserControlTabType.ModifyViewResult:
                        SetTabsVisible(UserControlTabType.Correct);
                        break;
                    case UserControlTabType.CabRecordManage:
                        if (IsSuppotAutoEquipment)
                        {
                            SetTabsVisible(UserControlTabType.ModifyViewResult);
                        }
                        else
                        {
                            SetTabsVisible(UserControlTabType.Correct);
                        }
                        break;
                    case UserControlTabType.MeasImage:
                        SetTabsVisible(UserControlTabType.CabRecordManage);
                        break;
                    case UserControlTabType.TargetView:
                        string strShowLEDTemprature = System.Configuration.ConfigurationManager.AppSettings["IsShowLEDTempratureMenu"].ToString();
                        if ("1".Equals(strShowLEDTemprature))
                        {
                            SetTabsVisible(UserControlTabType.MeasureTemprature);
                        }
                        else
                        {
                            SetTabsVisible(UserControlTabType.BarcodeGun);
                        }
                        break;
                    case UserControlTabType.Authorization:
                        break;
                    case UserControlTabType.ModuleCorrect:
                        SetTabsVisible(UserControlTabType.ModuleCorrect);
                        break;
                }
            }
            else if (CorrectType == BriraRia.Cabinet.CorrectType.Module)//模组校正
            {
                // Module mode goes back along its short path: ModuleCorrect to Camera, Camera to
                // CabControl, CabControl to CreatDB. It stays put on CreatDB and CabLocation.
                switch (_currentUserControlTabType)
                {
                    case UserControlTabType.CreatDB:
                        break;
                    case UserControlTabType.CabLocation:
                        break;
                    case UserControlTabType.CabControl:
                        SetTabsVisible(UserControlTabType.CreatDB);
                        break;
                    case UserControlTabType.Camera:
                        SetTabsVisible(UserControlTabType.CabControl);
                        break;
                    case UserControlTabType.ModuleCorrect:
                        SetTabsVisible(UserControlTabType.Camera);
                        break;
                }
            }
        }

        /// <summary>
        /// 关闭窗体时询问是否退出
        /// </summary>
        private void Form_main_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The prompt appears only when the user closes the window after loading has finished.
            // Other close reasons, or a close during loading, skip straight to the shutdown steps.
            if (e.CloseReason == CloseReason.UserClosing && _isLoadOver)
            {
                if (_infoTable != null && _infoTable.Contains("str_TitleInfo".ToLower()))
                {
                    str_TitleInfo = (string)_infoTable["str_TitleInfo".ToLower()];
                }
                // The Chinese text is the fallback question when _infoTable has no translation for
                // str_IsOkCloseApp.
                string str_Close = "确认要关闭软件吗？";
                if (_infoTable != null && _infoTable.Contains("str_IsOkCloseApp".ToLower()))
                {
                    str_Close = (string)_infoTable["str_IsOkCloseApp".ToLower()];
                }
                // Answering No cancels the close and returns before anything is released, so the
                // program keeps running unchanged.
                if (CustomMessageBox.ShowTopMostCustomMessageBox(this, str_Close, str_TitleInfo, MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    e.Cancel = true;
                    return;
                }
            }

            // BClosingMainForm is set before any resource is released.
            BClosingMainForm = true;

            ErrMessageWrite.OutputTraceString("程序开始退出");
            // The camera and the LCT connection are closed, and the backup is stopped, before the
            // database is touched.
            CloseCameraLCT();
            ErrMessageWrite.OutputTraceString("程序退出1");
            FileBackup.StopBackupFile();
            // The password follows the handler type: SqlitePassword for the SQLite handler,
            // AccessPassword for the Access handler, and an empty string for any other type.
            if (DBOperation != null)
            {
                string _createTimeStr;
                long _cabinetWidth;
                long _cabinetHeight;
                AccessDatabaseType _accessDatabaseType;
                string strPass = "";
                if (DBOperation is CabinetSqliteHandler)
                {
                    strPass = SqlitePassword;
                }
                else if (DBOperation is CabinetScreenAccessor)
                {
                    strPass = AccessPassword;
                }
                // The database is loaded again only to confirm it opens. Only on Success is it
                // closed and its backup copy removed; on any other result the copy is kept.
                if (DBOperation.LoadDatabase(DbName, strPass, out _createTimeStr, out _cabinetWidth, out _cabinetHeight, out _accessDatabaseType) == CabinetDBOperateResType.Success)
                {
                    DBOperation.CloseDatabase();
                    try
                    {
                        // The backup copy's name is the database name with "-1" inserted before
                        // the extension, and GetExtension keeps the dot. For example, DbName
                        // "D:\\db\\1024.db" gives "1024-1.db" inside BackupDirectory.
                        string strNum = Path.GetFileNameWithoutExtension(DbName);
                        string strBkupDir = Path.GetExtension(DbName);
                        string strBkDBFile = strNum + "-1" + strBkupDir;
                        string strBkupFilePath = Path.Combine(BackupDirectory, strBkDBFile);
                        if (File.Exists(strBkupFilePath))
                        {
                            File.Delete(strBkupFilePath);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failed delete is only logged, so shutdown continues.
                        Nova.Correct.Log.ErrMessageWrite.OutputTraceString("关闭软件，删除文件异常，异常信息：" + ex.Message);
                    }
                }
            }
            this.ManualDisposeSomeObject();
            // The barcode gun is stopped only when it exists and is still open.
            if (!(IBarcodeGunControl == null) && IBarcodeGunControl.IsOpen)
            {
                IBarcodeGunControl.Stop();
            }
            Nova.Correct.Log.ErrMessageWrite.OutputTraceString("程序退出2");
            // Any exception from disposing the correction log is ignored so the process still
            // exits.
            try
            {
                CorrectWrite.Dispose();
            }
            catch
            {
            }
            Nova.Correct.Log.ErrMessageWrite.OutputTraceString("程序退出3");
            // Environment.Exit ends the whole process from inside this handler with the current
            // exit code.
            Environment.Exit(Environment.ExitCode);
            Nova.Correct.Log.ErrMessageWrite.OutputTraceString("程序退出完毕");
        }

        /// <summary>
        ///  监测键盘输入快速测试6的消息响应
        /// </summary>
        private void Form_Main_KeyDown(object sender, KeyEventArgs e)
        {
            // Three presses of key value 54 (the 6 key), each within 600 ms of the previous one
            // and while the record page is visible, toggle the HV revise check. Any key pressed
            // more than 600 ms after the last counted press clears the list. For example, presses
            // at 0, 400 and 900 ms trigger it, but a press at 0 and another at 700 ms restart the
            // count at one.
            if ((System.DateTime.Now - _lastEnterCodeTime).TotalMilliseconds > 600)
            {
                keyDownNum.Clear();
            }
            if (this._tabReacordManage.Visible && e.KeyValue == 54)
            {
                keyDownNum.Add(e.KeyValue);
                // The list is cleared on the third press, so a fourth press starts a new count.
                if (keyDownNum.Count == 3)
                {
                    keyDownNum.Clear();
                    this._tabReacordManage.HVReviseCheckVisible();
                }
                _lastEnterCodeTime = System.DateTime.Now;
            }
        }

        /// <summary>
        /// 2分钟检查授权锁
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Only AuthrizeRes.MemoryCheck counts as authorized. Any other result logs the reason
            // and the dongle file path, stops timer1, shows a stop message and disconnects LCT3.
            Nova.Correct.Log.ErrMessageWrite.OutputTraceString("检测授权锁开始");
            try
            {
                string strAppName = "BriraRia";
                AuthrizeRes res = DogAndDataMatcher.IsAuthrize(DataFilePath, true, strAppName);
                if (res != AuthrizeRes.MemoryCheck)
                {
                    Nova.Correct.Log.ErrMessageWrite.OutputErrorString("未检测到授权锁或登陆不上狗，原因：-----------------" + res.ToString());
                    Nova.Correct.Log.ErrMessageWrite.OutputErrorString("未检测到授权锁或登陆不上狗，狗文件地址" + DataFilePath);
                    // The timer is disabled before the modal message box, so no further ticks
                    // arrive and no further checks run after a failed check.
                    timer1.Enabled = false;
                    Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this, str_NoDog, str_Warning, MessageBoxButtons.OK, MessageBoxIconType.Stop);
                    LCTCorrection.LCT3_Disconnect();
                }
            }
            catch (Exception ex)
            {
                // When the check throws, the error is shown and LCT3 is disconnected, but timer1
                // stays enabled, so the check runs again on the next tick.
                Nova.Correct.Log.ErrMessageWrite.OutputErrorString("检测授权锁异常" + ex.Message);
                Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this, ex.ToString(), str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Stop);
                LCTCorrection.LCT3_Disconnect();
            }
            Nova.Correct.Log.ErrMessageWrite.OutputTraceString("检测授权锁结束");
        }

        #region 设置左侧自定义Panel子按钮点击事件
        /// <summary>
        /// Each navigation button in this region only asks SetTabsVisible for its own page.
        /// </summary>
        private void childButton_creatDB_Click(object sender, EventArgs e)
        {
            SetTabsVisible(UserControlTabType.CreatDB);
        }

        /// <summary>
        /// 设置箱体信息
        /// </summary>
        private void childButton_cabninetCtrl_Click(object sender, EventArgs e)
        {
            SetTabsVisible(UserControlTabType.CabControl);
        }

        private void childButton_camera_Click(object sender, EventArgs e)
        {
            SetTabsVisible(UserControlTabType.Camera);
        }

        /// <summary>
        /// 光枪相关
        /// </summary>
        private void childButton_lightGun_Click(object sender, EventArgs e)
        {
            SetTabsVisible(UserControlTabType.LightGun);
        }

        /// <summary>
        /// 条形卡扫描枪
        /// </summary>
        private void childButton_BarcodeGun_Click(object sender, EventArgs e)
        {
            SetTabsVisible(UserControlTabType.BarcodeGun);
        }
        /// <summary>
        /// _Click opens the AutoDevice page, which is the same page the PLC branch of the Next and
        /// Previous buttons leads to.
        /// </summary>
        private void _Click(object sender, EventArgs e)
        {
            SetTabsVisible(UserControlTabType.AutoDevice);
        }

        /// <summary>
        /// 箱体设置
        /// </summary>
        private void childButton_cabinetParas_Click(object sender, EventArgs e)
        {
            SetTabsVisible(UserControlTabType.CabParas);
        }

        /// <summary>
        /// 箱体校正参数设置
        /// </summary>
        private void childButton_correctParas_Click(object sender, EventArgs e)
        {
            SetTabsVisible(UserControlTabType.CorrectParas);
        }

        /// <summary>
        /// 测量参数设置
        /// </summary>
        private void childButton_Measure_Click(object sender, EventArgs e)
        {
            SetTabsVisible(UserControlTabType.Measure);
        }

        /// <summary>
        /// 参照参数参数设置
        /// </summary>
        private void childButton_standardSet_Click(object sender, EventArgs e)
        {
            SetTabsVisible(UserControlTabType.CorrectStandard);
        }

        /// <summary>
        /// 高级设置界面
        /// </summary>
        private void childButton_HighSetting_Click(object sender, EventArgs e)
        {
            SetTabsVisible(UserControlTabType.HighSetting);
        }

        private void childButton_correct_Click(object sender, EventArgs e)
        {
            SetTabsVisible(UserControlTabType.Correct);
        }

        /// <summary>
        /// 箱体记录管理
        /// </summary>
        private void childButton_cabinetRecord_Click(object sender, EventArgs e)
        {
            SetTabsVisible(UserControlTabType.CabRecordManage);
        }
        private void childButton_DBSwitcher_Click(object sender, EventArgs e)
        {
            SetTabsVisible(UserControlTabType.DBSwitcher);
        }

        private void childButton_measImage_Click(object sender, EventArgs e)
        {
            SetTabsVisible(UserControlTabType.MeasImage);
        }

        #endregion


        #region 右侧nav panel下面childbutton的点击事件

        private void childButton_chinese_Click(object sender, EventArgs e)
        {
            // Both language buttons pass their own sender to the same newCultureItem_Click.
            newCultureItem_Click(sender, e);
        }

        private void childButton_english_Click(object sender, EventArgs e)
        {
            newCultureItem_Click(sender, e);
        }

        /// <summary>
        /// 关于：软件名称与版本
        /// </summary>
        private void cbAbout_Click(object sender, EventArgs e)
        {
            // The title uses the translated text when one is present and otherwise keeps the
            // current value of str_TitleInfo.
            if (_infoTable != null && _infoTable.Contains("str_TitleInfo".ToLower()))
            {
                str_TitleInfo = (string)_infoTable["str_TitleInfo".ToLower()];
            }
            CustomMessageBox.ShowTopMostCustomMessageBox(this, _strNameVersion, str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Info);
        }

        /// <summary>
        /// When the mouse leaves a button, the button of the page shown stays the selected one.
        /// </summary>
        private void _OnOtherChildButtonClick(object sender, EventArgs e)
        {
            SetChildBtnSelected(_currentUserControlTabType);
        }

        /// <summary>
        /// The status bar's texts are refreshed when the mouse rests on it.
        /// </summary>
        private void statusLabel_TimeWaiting_MouseHover(object sender, EventArgs e)
        {
            RefreshState();
        }

        #endregion

        /// <summary>
        /// 批量修改参照色域
        /// </summary>
        private void childButton_PublicColorGamut_Click(object sender, EventArgs e)
        {
            // One batch color gamut window is reused. A new one is created only when none exists
            // or the last one was closed and disposed.
            if (this.frmBatchColorGamut == null || this.frmBatchColorGamut.IsDisposed)
            {
                this.frmBatchColorGamut = new frmBatchColorGamut();
            }
            // The batch mode is set every time, even when the window is already open. An open
            // window is not shown a second time.
            this.frmBatchColorGamut.SetBatchMode = Nova.ColourGamut.SetBatchMode.Batch;
            if (this.frmBatchColorGamut.Visible)
            {
                return;
            }
            this.frmBatchColorGamut.Show(this);
        }

        private void Form_Main_LocationChanged(object sender, EventArgs e)
        {
            // Moving the main window also moves the recorrect display that goes with it.
            SetNeedRecorrectLocationAndSize();
        }

        private void childButton_chinese_MouseDown(object sender, MouseEventArgs e)
        {
            // The button selected before the click is saved, so that the mouse-up handler can
            // restore it.
            GetCurSelectedChildbtn();
        }

        private void childButton_chinese_MouseUp(object sender, MouseEventArgs e)
        {
            // The language button never stays highlighted. The selection goes back to the saved
            // button, or to none when nothing was saved.
            childButton_chinese.IsSelect = false;
            if (null == _curSelectedChildBtn)
            {
                return;
            }
            _curSelectedChildBtn.IsSelect = true;
        }

        private void childButton_english_MouseDown(object sender, MouseEventArgs e)
        {
            GetCurSelectedChildbtn();
        }

        private void childButton_english_MouseUp(object sender, MouseEventArgs e)
        {
            childButton_english.IsSelect = false;
            if (null == _curSelectedChildBtn)
            {
                return;
            }
            _curSelectedChildBtn.IsSelect = true;
        }

        private void Form_Main_Deactivate(object sender, EventArgs e)
        {
            // _isShow is set to true each time the main window loses focus.
            _isShow = true;
        }

        #region 按键：BriraRia
        private void Form_Main_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Typed characters build up in _strParam and are only cleared when mouse capture
            // changes. The dialog opens only when the text equals exactly "briraria" and the
            // database connection is open.
            _strParam += e.KeyChar;
            ErrMessageWrite.OutputTraceString(_strParam);
            if (_strParam == "briraria" && DBOperation.DBConnectionState == ConnectionState.Open)
            {
                // The current ConfigDic is handed to the dialog. On OK, every key is written to
                // the database through UpdateConfig, then the correction page reloads its shared
                // parameters and the cabinet state is checked again.
                frmCorrectParams frm = new frmCorrectParams();
                frm.ConfigDic = ConfigDic;
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    foreach (var item in frm.ConfigDic.Keys)
                    {
                        DBOperation.UpdateConfig(item, frm.ConfigDic[item]);
                    }
                    _tabCorrect.SetPublicParam();
                    CheckCabinetState();
                }
            }
        }
        private void Form_Main_MouseCaptureChanged(object sender, EventArgs e)
        {
            // Any change of mouse capture, such as a click, clears the typed buffer, so "briraria"
            // has to be typed without clicking in between.
            _strParam = "";
        }
        #endregion
        /// <summary>
        /// 界面线程中抛出的异常
        /// </summary>
        public void UIExceptionEventHandler(object sender, System.Exception e, string sExceptionMsg)
        {
            // The error dialog is modal and is built with the alert flag set. The camera and the
            // LCT are closed only after the user dismisses it.
            Form_ErrorNotice errorNotifyWnd = null;
            InitErrorWindow(sExceptionMsg, true, out errorNotifyWnd);
            //对话框显示到界面上
            errorNotifyWnd.ShowDialog();

            CloseCameraLCT();
        }

        /// <summary>
        /// 非界面线程中抛出的异常
        /// </summary>
        public void NonUIExceptionEventHandler(object sender, System.Exception e, string sExceptionMsg)
        {
            // Works like the UI-thread handler but passes false for the alert flag. This handler
            // also blocks until the dialog closes before closing the camera and the LCT.
            Form_ErrorNotice errorNotifyWnd = null;
            InitErrorWindow(sExceptionMsg, false, out errorNotifyWnd);
            //对话框显示到界面上
            errorNotifyWnd.ShowDialog();
            CloseCameraLCT();
        }

        /// <summary>
        /// 初始化异常窗体
        /// </summary>
        private void InitErrorWindow(string ExceptionMsg, bool isAlert, out Form_ErrorNotice errorNotifyWnd)
        {
            // 设置显示的文本
            ErrorNoticeDlg.bAlert = isAlert;
            // The dialog is the shared ErrorNoticeDlg instance, not a new one, and it is returned
            // through the out parameter. The software name comes from the window title, and the
            // version comes from the executing assembly.
            ErrorNoticeDlg.ExceptionMsg = ExceptionMsg;
            ErrorNoticeDlg.SoftwareName = this.Text;
            // Recipients are added on each call to the list the shared dialog already holds.
            ErrorNoticeDlg.RecipientEmailList.Add("recipient.one@mail.example");//收件人的邮箱
            ErrorNoticeDlg.RecipientEmailList.Add("recipient.two@mail.example");//收件人的邮箱
            ErrorNoticeDlg.SoftVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            errorNotifyWnd = ErrorNoticeDlg;
        }
    }
}
