/*
 * Runs one LED-board calibration from a Windows Forms tab. It checks the devices and the cabinet
 * ID, configures a CabModuleCorrectManager with zone, camera, gap, path and image settings, queues
 * a list of StepsType values and starts the manager. The manager reports back through events that
 * may be raised off the UI thread; the handlers marshal to the UI thread and update a column of
 * status icons and labels plus a modal progress dialog. Shared flags coordinate cancel, pause,
 * per-colour progress and the initial coefficient group: _isCancelCorrect,
 * _isAnalyseRed/Green/Blue, _isUploadBaseCoefOver and _DealLastCorrecting. InitModuleCorrect must
 * build ModuleCorrect before StartCorrectStep uses it.
 */
#region using...
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Nova.Control.ColorGamut;
using Nova.Correct.Application;
using Nova.Resource.Language;
using Nova.Correct.Base;
using Nova.Windows.Forms;

using Nova.Control.Panel;
using Nova.Correct.Log;
using Nova.Correct.ModuleCorrect;
using Nova.CameraCtrl;
using Nova.Correct.CameraInterface;
using Nova.Correct.AppCaptureImage;
using Nova.Database;
using Nova.Diagnostics;

using VistaButtonTest;
using BriraRia.Cabinet.Properties;

#endregion

namespace BriraRia.Cabinet
{
    /// <summary>
    /// 灯板级校正界面
    /// </summary>
    public partial class Tab_ModuleCorrect : UserControl
    {
        #region 私有字段

        /// <summary>
        /// Chooses between automatic and manual behaviour. It decides whether the end-of-step
        /// handler shows completion message boxes and whether CancelAdjustPBox updates any icons.
        /// The radio buttons set it, StartModuleCorrect sets it, and every single-step button
        /// (upload, save to flash, save to database) forces it to Manual.
        /// </summary>
        private CorrectMethodType _curMethod = CorrectMethodType.Auto;
        /// <summary>
        /// Supplied by the constructor and called with no arguments by the check-effect button. A
        /// null value makes that click throw.
        /// </summary>
        private CabImgCtrlDelegate _imageDelegate;
        /// <summary>
        /// Built on demand by InitModuleCorrect. Cancel paths and every automatic start dispose it
        /// and set it to null. Code that needs it must therefore call InitModuleCorrect first, as
        /// the button handlers and StartModuleCorrect do.
        /// </summary>
        private Nova.Correct.ModuleCorrect.CabModuleCorrectManager ModuleCorrect;
        /// <summary>
        /// The capture implementation passed to the manager's constructor. InitModuleCorrect
        /// chooses it from Form_Main.IsUseDigitalCamera and replaces it each time the manager is
        /// rebuilt.
        /// </summary>
        private ICalibrationCapture _calibrationCapture;
        /// <summary>
        /// Steps of the run in progress. StartModuleCorrect fills it, and each single-step button
        /// overwrites it. The cancel paths read it to decide which colour icons to mark as failed.
        /// </summary>
        private List<StepsType> _listStepTypes = new List<StepsType>();
        /// <summary>
        /// A second copy of the steps for the current run. The border restart branch in
        /// ModuleCorrect_SingleColorResultEvent adds these steps back to the manager after
        /// ClearAllSteps.
        /// </summary>
        private List<StepsType> _correctStepTypes = new List<StepsType>();
        private Font _font = new Font("宋体", 9);
        /// <summary>
        /// Lookups lower-case the key first. They fall back to the built-in Chinese text when the
        /// table is null or lacks the key.
        /// </summary>
        private Hashtable _infoTable = null;//用多语言资源存储的提示信息
        /// <summary>
        /// CancelWait resets this event on a worker thread and waits on it.
        /// ModuleCorrect_ProcessStepInfoEvent sets it once the manager reports progress while
        /// _isCancelCorrect is true, which tells the worker that the cancel was picked up.
        /// </summary>
        private ManualResetEvent _cancelWait = new ManualResetEvent(false);

        /// <summary>
        /// StartModuleCorrect sets this to false. The end-of-step handler sets it to true when
        /// SaveToFlash finishes while it is still false. Until then, InitCoef, UploadCoefs and
        /// SaveToFlash are shown on the base-coefficient row, not on their own rows.
        /// </summary>
        private bool _isUploadBaseCoefOver = false;//是否上传了基础校正系数
        /// <summary>
        /// Maps a capture cell index (row * PixelCol + col) to its 1-based display order.
        /// StartCorrectStep rebuilds it through GetCaptureOrder. RefreshRGBAnalyseEx reads it with
        /// the indexer, so an index missing from the map throws KeyNotFoundException.
        /// </summary>
        private Dictionary<int, int> _captureOrder = new Dictionary<int, int>(); //拍摄顺序
        //单色图像分析过程,多线程访问的，添加保护
        private object _singleColorResultObj = new object();

        private bool isTitleBorder = true;

        private CaptureParam _captureParam = new CaptureParam();
        private object _locationPointRectObj = new object();

        /// <summary>
        /// The modal progress dialog. It is created on demand by ShowProcessingTextDialog and by
        /// the three-argument RefreshProcessText, and CloseProcessingText sets it to null.
        /// ExitEvent is attached to each new instance.
        /// </summary>
        private Form_Processing _frmProcessing = null;
        #region 变量声明...
        /// <summary>
        /// Its ID names the per-cabinet image subfolder that InitModuleCorrect creates when
        /// IsSaveAllCr2File is set.
        /// </summary>
        private CabCoefObject _curCoefCabObject = new CabCoefObject();
        /// <summary>
        /// The cabinet ID confirmed by CheckInputCabName. InitModuleCorrect stamps it on the zone
        /// info, and SetNewModuleCoef stamps it on the coefficient zone. It is cleared when a run
        /// starts and when a SaveToDataBase step ends.
        /// </summary>
        private string LastID = "";
        private bool isSoftwareStart = false;                                           //是否是刚刚软件启动
        /// <summary>
        /// A single instance reused across clicks. btn_customSteps_Click copies the step list into
        /// it before showing it and copies the list back only on OK.
        /// </summary>
        private Form_selfDefineStepsModule _selfDefineFrom = new Form_selfDefineStepsModule();
        /// <summary>
        /// The user-facing choice of automatic steps. The constructor fills the default order, and
        /// InitViewState translates it into _autoStepList.
        /// </summary>
        private List<CorrectStepsType> _autoCorrectStepsList = new List<CorrectStepsType>();
        /// <summary>
        /// The StepsType list actually passed to automatic runs. The end-of-step handler compares
        /// finished steps with its last element to decide when to close the progress dialog.
        /// </summary>
        private List<StepsType> _autoStepList = new List<StepsType>();

        /// <summary>
        /// 得到流程进度文字
        /// </summary>
        private string str_InitCoefing = "正在初始化校正系数...";
        private string str_AnalyzingRLed = "正在采集红色Led图像...";
        private string str_AnalyzingGLed = "正在采集绿色Led图像...";
        private string str_AnalyzingBLed = "正在采集蓝色Led图像...";
        private string str_UploadingCoefs = "正在上传校正系数...";

        /// <summary>
        /// 得到得到完成提示信息的字符串
        /// </summary>
        private string str_UploadComplted = "上传系数完成！";
        private string str_SaveToFlashSucceed = "保存到硬件成功！";

        /// <summary>
        /// 得到完成文字信息...
        /// </summary>
        private string str_SavingData = "正在保存数据...";
        private string str_CreateCoefing = "正在生成校正系数...";
        private string str_SavingToFlash = "正在保存硬件...";

        /// <summary>
        /// 得到提示信息...
        /// </summary>
        private string str_TitleInfo = "提示";
        private string str_SaveDataSuccess = "保存成功";
        private string str_RedNow = "红色图像";
        private string str_GreenNow = "绿色图像";
        private string str_BlueNow = "蓝色图像";
        /// <summary>
        /// The default text in both error-mapping methods when an error type matches no case.
        /// </summary>
        private string str_ErrorLum = "分析亮度错误，将终止当前校正，请重新尝试！";
        private string str_TryAgain = "背景图像区域定位失败，请检查显示屏是否显示正常！";
        private string str_LocationError = "点定位失败，将终止当前校正，请重新尝试！";
        private string str_CaptureLongTime = "拍照超时或设置相机参数失败，将终止当前校正，请重新连接相机尝试！";
        private string str_ReadImageError = "读取校正图像失败，将终止当前校正，请重启软件或重新连接相机尝试！";
        private string str_LCT = "与LCT通信失败，请查看网络后重试！";
        private string str_ImageLength = "测量图像的大小与指定大小不匹配！";
        private string str_CameraNoConnect = "相机未连接！";
        private string str_CaptureFirst = "请先完成采集！";
        private string str_CreatCoefFirst = "请先生成校正系数！";

        private string str_CancelingWait = "正在取消，请稍侯...";
        private string str_Starting = "正在启动校正...";
        /// <summary>
        /// These three strings must keep their trailing "..." because RefreshRGBAnalyseEx replaces
        /// it with "(n/total)...". Without it, Replace leaves the text unchanged and no counter
        /// appears.
        /// </summary>
        private string str_AnalyzingRLedImage = "正在分析红色Led图像...";
        private string str_AnalyzingGLedImage = "正在分析绿色Led图像...";
        private string str_AnalyzingBLedImage = "正在分析蓝色Led图像...";
        private string str_LumAbnormal = "亮度异常。";
        /// <summary>
        /// Filled and returned by GetSingleColorResultErrtypeMessage.
        /// </summary>
        private string message = "";
        private string str_curve = "亮度修正或缝隙修正异常！";
        private string str_CaptureBackLed = "正在采集背景图像...";
        /// <summary>
        /// Shown by the pause handler each time a click pauses the manager.
        /// </summary>
        private string str_Pause = "已暂停当前校正！";
        private string str_PauseText = "暂停";
        private string str_StartText = "开始";

        private string str_DealLastCorrecvt = "正在清除上一次校正信息，请稍候...";
        private string str_RetryCorrect = "正在处理包边，请稍候...";
        private string str_Dbnormal = "输入参数异常!";
        private string str_SaveDataFailure = "保存失败";
        private string str_CoefsNull = "校正系数为空！";
        private string str_DbIsUse = "数据库正在使用，请稍等！";
        private string str_Title = "提示";
        /// <summary>
        /// Shown by btn_startCorrect_Click when the board's last row or column lies past the screen
        /// size.
        /// </summary>
        private string str_OverScreen = "灯板所在位置超出显示屏区域，请重新设置！";
        private string str_DiskFreeNotOk = "存储图像所在磁盘:";
        private string str_FreeNotOk = "空间不足，请先进行清理，然后进行校正！";
        private string str_LctNoConn = "LCT没有连接！";
        private string str_DBNoConn = "数据库没有打开！";
        private string str_FilterWheel = "滤片";
        private string str_CorrectAbnormal = "校正过程出现异常！";
        /// <summary>
        /// Used by GetFailedShowImage instead of str_CreatCoefFirst when a coefficient error
        /// arrives during the first step group (_isFirstStepsType).
        /// </summary>
        private string str_ReadCoefError = "从Lct得到平均校正系数失败，校正系数为空！";
        /// <summary>
        /// While true, the step-start, step-end and progress handlers return at once without
        /// touching the UI.
        /// </summary>
        private bool _DealLastCorrecting = false;//正在处理上一次校正操作
        #endregion
        /// <summary>
        /// While true, the cancel branch in ModuleCorrect_SingleColorResultEvent clears and re-adds
        /// the steps and restarts the manager instead of stopping.
        /// ModuleCorrect_ProcessStepInfoEvent ignores every event while it is set.
        /// StartModuleCorrect resets it.
        /// </summary>
        private bool _isBorderReCorrect;
        /// <summary>
        /// Set by the dialog's exit handler and by NullCancelAdjustPBox. The progress and
        /// single-colour handlers watch it and carry out the cancel the next time the manager
        /// raises one of their events.
        /// </summary>
        private bool _isCancelCorrect = false;

        /// <summary>
        /// Each flag is set when its colour step starts and cleared when that step ends. Cancel
        /// paths mark as failed only the colours whose flag is still set.
        /// </summary>
        private bool _isAnalyseRed;//正在分析红色图像
        private bool _isAnalyseGreen;//正在分析绿色图像
        private bool _isAnalyseBlue;//正在分析蓝色图像

        /// <summary>
        /// If exit is pressed while paused, the exit handler first restarts the manager with
        /// ReStartProcess(false, false) and clears this flag.
        /// </summary>
        private bool _isPause = false  ;//是否处于暂停状态

        /// <summary>
        /// The last 1-based capture order reported for each colour. A value of 0 means no capture
        /// has been reported, and the multi-colour progress lines then show the plain text without
        /// a counter.
        /// </summary>
        private int currentRed = 0;
        private int currentGreen = 0;
        private int currentBlue = 0;

        private bool _setBack = false;
        private bool _setBackOK = false;//设置成功与否
        private bool _isSetBack = false;
        private bool _bFrmProcessExited = false;//正在处理窗口退出操作
        /// <summary>
        /// Counts pause-button clicks. Odd counts pause and even counts resume.
        /// ShowProcessingTextDialog resets it to 0, so each new dialog starts with a pause.
        /// </summary>
        private int _pauseCount;

        #region 异常字符串
        /// <summary>
        /// Held while AddCabinetToCheckDic reads and extends Form_Main.DicAllCabinetName.
        /// </summary>
        private object _lockDicObj = new object();
        #endregion

        /// <summary>
        /// 校正处理结束后的操作是否完成
        /// </summary>
        private bool _DealLastCorrectOK = false;

        /// <summary>
        /// The worker thread that runs CancelWait. The exit handler starts a new one for each
        /// cancel.
        /// </summary>
        private Thread _thread;
        /// <summary>
        /// Set to true by SingleDeal when ErrSetParam arrives, just before the automatic run is
        /// restarted.
        /// </summary>
        private bool _isUseLowSpeed;
        /// <summary>
        /// Returned by CheckInputCabName, true when a cabinet record was freshly added.
        /// StartModuleCorrect copies it to the manager's IsNewDb.
        /// </summary>
        private bool _isNewDB;
        /// <summary>
        /// Set to true when an InitCoef step starts, and to false when a colour step starts and
        /// when the start button is clicked. GetFailedShowImage uses it to pick the
        /// coefficient-read error text.
        /// </summary>
        private bool _isFirstStepsType;
        #endregion

        #region 公有属性和方法实现

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="imageDelegate"></param>
        public Tab_ModuleCorrect(CabImgCtrlDelegate imageDelegate)
            : base()
        {
            // Must run before InitViewState, which writes to the labels and picture boxes it
            // creates.
            InitializeComponent();
           
            _imageDelegate = imageDelegate;

            // The default automatic order is: initialise coefficients, analyse red, green and
            // blue, create coefficients, upload, save to database, save to flash.
            _autoCorrectStepsList.Add(CorrectStepsType.InitCoef);

            _autoCorrectStepsList.Add(CorrectStepsType.AnalyseRLed);
            _autoCorrectStepsList.Add(CorrectStepsType.AnalyseGLed);
            _autoCorrectStepsList.Add(CorrectStepsType.AnalyseBLed);

            _autoCorrectStepsList.Add(CorrectStepsType.CreateCoefs);
            _autoCorrectStepsList.Add(CorrectStepsType.UpLoadCoefs);
            _autoCorrectStepsList.Add(CorrectStepsType.SaveToDataBase);
            _autoCorrectStepsList.Add(CorrectStepsType.SaveToFlash);

            // Translates the default list into _autoStepList and paints the waiting icons. Without
            // this call, an automatic start made before the custom-steps dialog was ever opened
            // would run an empty list.
            InitViewState();
        }


        #endregion

        #region 私有方法实现

        #region 按钮回调...

        /// <summary>
        /// 选择不同的校正方式
        /// </summary>
        private void radioButton_routineCorrect_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons share this handler, so a switch runs it twice. Each run reads
            // only the automatic button, so both runs give the same result.
            if (radioButton_autoCorrect.Checked)
            {
                _curMethod = CorrectMethodType.Auto;
            }
            else
            {
                _curMethod = CorrectMethodType.Manual;
            }
            // Colour choice applies only to manual runs, and custom steps only to automatic runs.
            // Each control is enabled only in its own mode.
            panel_correctColor.Enabled = !radioButton_autoCorrect.Checked;
            btn_customSteps.Enabled = radioButton_autoCorrect.Checked;
        }

        /// <summary>
        /// 启动灯板校正
        /// </summary>
        private void btn_startCorrect_Click(object sender, EventArgs e)
        {
            // Cleared so that an InitCoef from an earlier run cannot make later error messages use
            // the coefficient-read text.
            _isFirstStepsType = false;
            if (!CheckDeviceConn())
            {
                return;
            }

            // SubStopCol and SubStopRow are inclusive last indexes, so +1 gives the count measured
            // from zero. For example, with a 512-column screen, a SubStopCol of 511 passes and 512
            // is rejected.
            if (((Form_Main.ModuleCorrectConfig.ModuleAreaInfo.SubStopCol + 1) > Form_Main.ScreenPixCols) ||
                ((Form_Main.ModuleCorrectConfig.ModuleAreaInfo.SubStopRow + 1) > Form_Main.ScreenPixRows))
            {
                CustomMessageBox.ShowTopMostCustomMessageBox(
                    this.ParentForm, str_OverScreen, str_Title, MessageBoxButtons.OK);
                return;
            }
            // Starting with an empty ID makes CheckInputCabName always open the cabinet-name
            // dialog.
            LastID = "";
            string CabID;
            // Gives back the confirmed cabinet ID and whether a new database record was created. A
            // false result means the user cancelled or a database step failed, and nothing is
            // started.
            bool checkinput = CheckInputCabName(LastID, Form_Main.ModuleCorrectConfig, out CabID, out _isNewDB);
            if (!checkinput)
            {
                return;
            }
            LastID = CabID;

            // Shows the confirmed ID under the step list, so the user can see which cabinet the
            // coefficients will be stored under.
            label_currentCabID.Text = LastID;
            if (radioButton_autoCorrect.Checked)
            {
                // Automatic runs use _autoStepList, which InitViewState built from the current
                // custom step choice.
                StartModuleCorrect(_autoStepList, CorrectMethodType.Auto);
            }
            else
            {                
                // A manual run always carries InitCoef, UploadCoefs and SaveToFlash before the
                // chosen colour. For example, choosing green gives InitCoef, UploadCoefs,
                // SaveToFlash, GLed.
                List<StepsType> tmpSteps = new List<StepsType>();
                tmpSteps.Add(StepsType.InitCoef);
                tmpSteps.Add(StepsType.UploadCoefs);
                tmpSteps.Add(StepsType.SaveToFlash);
                if (radioButton_rLed.Checked)
                {
                    tmpSteps.Add(StepsType.RLed);
                }
                if (radioButton_gLed.Checked)
                {
                    tmpSteps.Add(StepsType.GLed);
                }
                if (radioButton_bLed.Checked)
                {
                    tmpSteps.Add(StepsType.BLed);
                }
                if (radioButton_rgbLed.Checked)
                {
                    // RGBLed is queued as a single step. StartModuleCorrect expands it into RLed,
                    // GLed and BLed in CaptureAnalyseConfig.
                    tmpSteps.Add(StepsType.RGBLed);
                }
                StartModuleCorrect(tmpSteps, CorrectMethodType.Manual);
            }
            
            // Opens the dialog with empty text and no cancel or pause button. The step-start
            // handler fills in the text as steps begin.
            ShowProcessingTextDialog("", false, false);
        }

        /// <summary>
        /// 系数上传
        /// </summary>
        private void btn_upLoadCoefs_Click(object sender, EventArgs e)
        {
            // Both branches call CheckDeviceConn, so the LCT and the database must both be
            // connected whether or not the config is offline.
            if (Form_Main.ModuleCorrectConfig.IsOffLine)
            {
                if (!CheckDeviceConn())
                {
                    return;
                }
            }
            else if (!CheckDeviceConn())
            {
                return;
            }
            // The manager exists only after an earlier run. A cancel disposes it and sets it to
            // null, so uploading after a cancel shows the empty-coefficient message.
            if (this.ModuleCorrect == null)
            {
                ShowMessage(str_CoefsNull);
                return;
            }
            // The dialog edits IsSteadyUpload on the first bound parameter set. InitModuleCorrect
            // later copies that value into ConfigInfo.IsUploadCoefSteady.
            Form_UploadType from = new Form_UploadType();
            from.setUploadType(((CabinetParasData)Form_Main.BindingParas.List[0]).IsSteadyUpload);
            from.StartPosition = FormStartPosition.CenterScreen;
            from.ShowDialog(btn_upLoadCoefs);
            ((CabinetParasData)Form_Main.BindingParas.List[0]).IsSteadyUpload = from.getUploadType();
            from = null;

            // The waiting icon is set only when the picture box is enabled. A disabled box keeps
            // its current image.
            if (pictureBox_upLoadCoefs.Enabled)
            {
                AdjustPicBoxLblImgColor(StepsType.UploadCoefs, ImagType.Wait);
            }

            // The manager is of the expected type here, so InitModuleCorrect refreshes its
            // settings without rebuilding it. The coefficients it holds are kept.
            InitModuleCorrect(Form_Main.ModuleCorrectConfig.GetFinallyAreaInfo(Form_Main.ScreenPixCols, Form_Main.ScreenPixRows));
            _listStepTypes.Clear();
            _listStepTypes.Add(StepsType.CreateCoefs);
            _listStepTypes.Add(StepsType.UploadCoefs);
            // Manual mode stops the end-of-step handler from showing the automatic-only completion
            // boxes for this upload.
            _curMethod = CorrectMethodType.Manual;
            StartCorrectStep();
            ShowProcessingTextDialog(str_UploadingCoefs, false, false);
        }

        /// <summary>
        /// 点击保存到LCT的硬件
        /// </summary>
        private void btn_saveToFlash_Click(object sender, EventArgs e)
        {
            if (Form_Main.ModuleCorrectConfig.IsOffLine)
            {
                if (!CheckDeviceConn())
                {
                    return;
                }
            }
            else if (!CheckDeviceConn())
            {
                return;
            }
            if (this.ModuleCorrect == null)
            {
                ShowMessage(str_CoefsNull);
                return;
            }
            // The coefficient array must be non-empty and carry a zone. SetNewModuleCoef fills it
            // after InitCoef, so the IsCreateCoef check below is what separates created
            // coefficients from that prefilled base.
            if (ModuleCorrect.LedZoneCoefficient.Coefficient == null ||
                ModuleCorrect.LedZoneCoefficient.Coefficient.Length == 0 ||
                ModuleCorrect.LedZoneCoefficient.LedZone == null)
            {
                ShowMessage(str_CoefsNull);
                return;
            }
            if (!ModuleCorrect.IsCreateCoef)
            {
                ShowMessage(str_CreatCoefFirst);
                return;
            }
            // As in the upload button, the waiting icon is set only when its picture box is
            // enabled.
            if (pictureBox_saveToFlash.Enabled)
            {
                AdjustPicBoxLblImgColor(StepsType.SaveToFlash, ImagType.Wait);
            }
            InitModuleCorrect(Form_Main.ModuleCorrectConfig.GetFinallyAreaInfo(Form_Main.ScreenPixCols, Form_Main.ScreenPixRows));
            _listStepTypes.Clear();
            _listStepTypes.Add(StepsType.SaveToFlash);
            _curMethod = CorrectMethodType.Manual;
            StartCorrectStep();
            ShowProcessingTextDialog(str_SavingToFlash, false, false);
        }

        /// <summary>
        /// 点击保存到数据库
        /// </summary>
        private void btn_saveToDatabase_Click(object sender, EventArgs e)
        {
            // Only database availability matters here, so neither the LCT connection nor the
            // offline flag is checked.
            if (Form_Main.DBOperation.IsDatabaseBusy)
            {
                CustomMessageBox.ShowTopMostCustomMessageBox(
                    this.ParentForm, str_DbIsUse, str_TitleInfo, MessageBoxButtons.OK);
                return;
            }
            if (this.ModuleCorrect == null)
            {
                ShowMessage(str_CoefsNull);
                return;
            }
            if (ModuleCorrect.LedZoneCoefficient.Coefficient == null ||
                ModuleCorrect.LedZoneCoefficient.Coefficient.Length == 0 ||
                ModuleCorrect.LedZoneCoefficient.LedZone == null)
            {
                ShowMessage(str_CoefsNull);
                return;
            }
            if (!ModuleCorrect.IsCreateCoef)
            {
                ShowMessage(str_CreatCoefFirst);
                return;
            }
            // Unlike the other step buttons, the icon is set without checking whether its picture
            // box is enabled. No progress dialog is opened here; the step-start handler opens one
            // through RefreshProcessText.
            AdjustPicBoxLblImgColor(StepsType.SaveToDataBase, ImagType.Wait);
            InitModuleCorrect(Form_Main.ModuleCorrectConfig.GetFinallyAreaInfo(Form_Main.ScreenPixCols, Form_Main.ScreenPixRows));
            _listStepTypes.Clear();
            _listStepTypes.Add(StepsType.SaveToDataBase);
            _curMethod = CorrectMethodType.Manual;
            StartCorrectStep();
        }

        /// <summary>
        /// 查看校正效果
        /// </summary>
        private void btn_checkEffect_Click(object sender, EventArgs e)
        {
            // Shows the effect view through the delegate given to the constructor.
            _imageDelegate();
        }

        /// <summary>
        /// 自定义校正流程
        /// </summary>
        private void btn_customSteps_Click(object sender, EventArgs e)
        {
            // The list is copied into the dialog rather than shared, so cancelling the dialog
            // leaves the current steps unchanged.
            _selfDefineFrom.AutoCorrectCmdList.Clear();
            for (int i = 0; i < _autoCorrectStepsList.Count; i++)
            {
                _selfDefineFrom.AutoCorrectCmdList.Add(_autoCorrectStepsList[i]);
            }
            //此处主要目的是为了使自定义校正方法窗口能够刚好盖在本类型校正的界面的上面
            _selfDefineFrom.DesktopLocation = new Point(ParentForm.DesktopLocation.X + (Width - _selfDefineFrom.Width) / 2,
                   ParentForm.DesktopLocation.Y + (Height - _selfDefineFrom.Height) / 2);
            // The steady-upload setting is passed in here and written back only when the dialog
            // returns OK.
            _selfDefineFrom.IsSteadyUpload = ((CabinetParasData)Form_Main.BindingParas.List[0]).IsSteadyUpload;
            if (_selfDefineFrom.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                _autoCorrectStepsList.Clear();
                for (int i = 0; i < _selfDefineFrom.AutoCorrectCmdList.Count; i++)
                {
                    _autoCorrectStepsList.Add(_selfDefineFrom.AutoCorrectCmdList[i]);
                }
                // Rebuilds _autoStepList and the waiting icons from the newly chosen steps.
                InitViewState();
                ((CabinetParasData)Form_Main.BindingParas.List[0]).IsSteadyUpload = _selfDefineFrom.IsSteadyUpload;
            }

        }

        /// <summary>
        /// 显示蓝色图像界面
        /// </summary>
        private void vistaButton_blue_Click(object sender, EventArgs e)
        {
            // Each coloured check button opens a modal image view for its colour through
            // ShowMeasImgForm.
            ShowMeasImgForm(LEDColorType.Blue);
        }

        /// <summary>
        /// 显示绿色图像界面
        /// </summary>
        private void vistaButton_green_Click(object sender, EventArgs e)
        {
            ShowMeasImgForm(LEDColorType.Green);
        }

        /// <summary>
        /// 显示红色图像界面
        /// </summary>
        private void vistaButton_red_Click(object sender, EventArgs e)
        {
            ShowMeasImgForm(LEDColorType.Red);
        }
        #endregion

        /// <summary>
        /// 初始化校正参数
        /// </summary>
        private void InitModuleCorrect(SubAreaInfo subAreaInfo)
        {
            // The manager is rebuilt when it is missing or its runtime type is not exactly
            // CabModuleCorrectManager. A derived type also triggers a rebuild. Otherwise the
            // existing manager, and the data it holds, is kept and only reconfigured.
            bool _isBuild = false;
            if (this.ModuleCorrect == null ||
                typeof(CabModuleCorrectManager) != (this.ModuleCorrect.GetType()))
            {
                if (this.ModuleCorrect != null)
                {
                    this.ModuleCorrect.Dispose();
                }
                this.ModuleCorrect = null;
                // Forces a collection after the old manager is dropped, before the next capture
                // object and manager are created.
                GC.Collect();
                _isBuild = true;
                // A digital camera uses CalibrationCapture; otherwise the QSI capture class is
                // used.
                if (Form_Main.IsUseDigitalCamera)
                {
                    _calibrationCapture = new CalibrationCapture();
                }
                else
                {
                    _calibrationCapture = new Nova.Correct.QSICaptureImage.QSICalibrationCapture();
                }

                this.ModuleCorrect = new CabModuleCorrectManager(_calibrationCapture);              
            }
            // Only a freshly built manager gets handlers. Detaching before attaching keeps each
            // handler attached once.
            if (_isBuild)
            {
                //取消事件绑定
                this.ModuleCorrect.CurrentStartStepEvent -= _ModuleCorrect_CurrentStartStepEvent;
                this.ModuleCorrect.CurrentEndStepEvent -= _ModuleCorrect_CurrentEndStepEvent;
                this.ModuleCorrect.WriteCoefsCompletedEvent -= _ModuleCorrect_WriteCoefsCompletedEvent;
                this.ModuleCorrect.SetDisplayNotOnLineEvent -= _ModuleCorrect_SetDisplayNotOnLineEvent;
                this.ModuleCorrect.GetAreaAvgCoefEvent -= _ModuleCorrect_GetAreaAvgCoefEvent;
                this.ModuleCorrect.SingleColorResultEvent -= ModuleCorrect_SingleColorResultEvent;
                this.ModuleCorrect.LocationPointRectEvent -= ModuleCorrect_LocationPointRectEvent;
                this.ModuleCorrect.ProcessStepInfoEvent -= ModuleCorrect_ProcessStepInfoEvent;
                this.ModuleCorrect.AreaLocateEvent -= ModuleCorrect_AreaLocateEvent;

                #region 事件挂接
                this.ModuleCorrect.CurrentStartStepEvent += _ModuleCorrect_CurrentStartStepEvent;
                this.ModuleCorrect.CurrentEndStepEvent += _ModuleCorrect_CurrentEndStepEvent;
                this.ModuleCorrect.WriteCoefsCompletedEvent += _ModuleCorrect_WriteCoefsCompletedEvent;
                this.ModuleCorrect.SetDisplayNotOnLineEvent += _ModuleCorrect_SetDisplayNotOnLineEvent;
                this.ModuleCorrect.GetAreaAvgCoefEvent += _ModuleCorrect_GetAreaAvgCoefEvent;
                this.ModuleCorrect.SingleColorResultEvent += ModuleCorrect_SingleColorResultEvent;
                this.ModuleCorrect.LocationPointRectEvent += ModuleCorrect_LocationPointRectEvent;
                this.ModuleCorrect.ProcessStepInfoEvent += ModuleCorrect_ProcessStepInfoEvent;
                this.ModuleCorrect.AreaLocateEvent += ModuleCorrect_AreaLocateEvent;

                #endregion
                // Copies the self-test flag only when the manager is built.
                this.ModuleCorrect.IsTest = Form_Main.IsSelfTest;
            }
            if (this.ModuleCorrect.ZoneCorrectInfo == null)
            {
                this.ModuleCorrect.ZoneCorrectInfo = new ZoneCorrectInfo();
            }

            #region 初始化基础数据
            // Reference and target CIE values for each colour. Each z is written as 1 − x − y
            // after floating-point rounding; for example, 1 − 0.69 − 0.30 gives
            // 0.010000000000000064.
            CIEValue tmp = new CIEValue();
            tmp.x = 0.69;
            tmp.y = 0.30;
            tmp.z = 0.010000000000000064;
            tmp.XYZ = 3000;
            this.ModuleCorrect.ZoneCorrectInfo.RLedCIEStan = tmp;
            CIEValue tmp1 = new CIEValue();
            tmp1.x = 0.17;
            tmp1.y = 0.74;
            tmp1.z = 0.08999999999999997;
            tmp1.XYZ = 2432;
            this.ModuleCorrect.ZoneCorrectInfo.GLedCIEStan = tmp1;
            CIEValue tmp2 = new CIEValue();
            tmp2.x = 0.13;
            tmp2.y = 0.08;
            tmp2.z = 0.79;
            tmp2.XYZ = 3750;
            this.ModuleCorrect.ZoneCorrectInfo.BLedCIEStan = tmp2;

            CIEValue tmp3 = new CIEValue();
            tmp3.x = 0.6874;
            tmp3.y = 0.3003;
            tmp3.z = 0.012299999999999978;
            tmp3.XYZ = 2742;
            this.ModuleCorrect.ZoneCorrectInfo.RLedCIEAim = tmp3;
            CIEValue tmp4 = new CIEValue();
            tmp4.x = 0.1726;
            tmp4.y = 0.7359;
            tmp4.z = 0.09150000000000003;
            tmp4.XYZ = 2243;
            this.ModuleCorrect.ZoneCorrectInfo.GLedCIEAim = tmp4;
            CIEValue tmp5 = new CIEValue();
            tmp5.x = 0.133;
            tmp5.y = 0.0825;
            tmp5.z = 0.7845;
            tmp5.XYZ = 3461;
            this.ModuleCorrect.ZoneCorrectInfo.BLedCIEAim = tmp5;

            // Max mode is set on ZoneCorrectInfo here and again near the end of this method. Each
            // channel is also set to Max in ConfigInfo.
            this.ModuleCorrect.ZoneCorrectInfo.CorrectModeType = CorrectModeType.Max;
            #endregion
            // CurrentLedZoneInfo is replaced only when the new zone differs from the stored one.
            // Only then is AreaID stamped with LastID, so an equal zone keeps its earlier AreaID.
            LedZoneInfo tmpZone = FactoryLedZoneInfo(subAreaInfo);
            if (this.ModuleCorrect.CurrentLedZoneInfo == null ||
                !this.ModuleCorrect.CurrentLedZoneInfo.Equals(tmpZone))
            {
                tmpZone.AreaID = LastID;
                this.ModuleCorrect.CurrentLedZoneInfo = tmpZone;
            }
            // The module zone comes from ModuleAreaInfo, the board itself. CurrentLedZoneInfo
            // above comes from the final area passed in by the caller.
            this.ModuleCorrect.CurrentModuleLedZoneInfo = FactoryLedZoneInfo(Form_Main.ModuleCorrectConfig.ModuleAreaInfo);
            this.ModuleCorrect.CabinetScreenAccessor = Form_Main.DBOperation;
            this.ModuleCorrect.CurrentModuleLedZoneInfo.AreaID = LastID;
            this.ModuleCorrect.LctCorrection = Form_Main.LCTCorrection;
            this.ModuleCorrect.ICameraController = Form_Main.CameraController;
            this.ModuleCorrect.CameraInfo = Form_Main.CameraInfo;
            // Capture runs as a single sub-area. The partition grid comes from the module config,
            // and the run starts at partition (0,0).
            this.ModuleCorrect.SubAreaCols = 1;
            this.ModuleCorrect.SubAreaRow = 1;
            this.ModuleCorrect.IsUseDigitalCamera = Form_Main.IsUseDigitalCamera;
            this.ModuleCorrect.PartitionCols = Form_Main.ModuleCorrectConfig.ModuleCorrectCols;
            this.ModuleCorrect.PartitionRows = Form_Main.ModuleCorrectConfig.ModuleCorrectRows;

            // Both sizes are inclusive spans. For example, SubStartCol 0 and SubStopCol 63 give a
            // width of 64.
            this.ModuleCorrect.LedMoudleWidth = Convert.ToInt32(
                Form_Main.ModuleCorrectConfig.ModuleAreaInfo.SubStopCol
                -
                Form_Main.ModuleCorrectConfig.ModuleAreaInfo.SubStartCol + 1);
            this.ModuleCorrect.LedMoudleHeight = Convert.ToInt32(
                Form_Main.ModuleCorrectConfig.ModuleAreaInfo.SubStopRow -
                Form_Main.ModuleCorrectConfig.ModuleAreaInfo.SubStartRow + 1);

            this.ModuleCorrect.CurrentPartCol = 0;
            this.ModuleCorrect.CurrentPartRow = 0;

            this.ModuleCorrect.VisualAngleInfo = Form_Main.VisualAngleInfo;
            //设置默认视角 
            if (this.ModuleCorrect.VisualAngleInfo == null)
            {
                this.ModuleCorrect.VisualAngleInfo = new VisualAngleInfo();
            }
            //大视角校正时，设置视角
            this.ModuleCorrect.VisualAngleInfo = Form_Main.VisualAngleInfo;



            // Camera settings for each colour come from the saturation table. Lum is parsed as a
            // byte, so a value outside 0–255 throws OverflowException, and a colour missing from
            // the table throws KeyNotFoundException. ISO is always set to "100".
            SerializableDictionary<LEDColorType, CameraSaturationBaseClass> cameraSaturationBaseInfos = ((CabinetParasData)Form_Main.BindingParas.List[0]).CameraSaturationBaseInfos;
            RGBCameraPro cameraProperty = new RGBCameraPro();
            cameraProperty.RLed.lum = byte.Parse(cameraSaturationBaseInfos[LEDColorType.Red].Lum.ToString());
            cameraProperty.RLed.Av = cameraSaturationBaseInfos[LEDColorType.Red].Aperture;
            cameraProperty.RLed.Tv = cameraSaturationBaseInfos[LEDColorType.Red].ExposureTime;
            cameraProperty.RLed.Iso = "100";
            cameraProperty.GLed.lum = byte.Parse(cameraSaturationBaseInfos[LEDColorType.Green].Lum.ToString());
            cameraProperty.GLed.Av = cameraSaturationBaseInfos[LEDColorType.Green].Aperture;
            cameraProperty.GLed.Tv = cameraSaturationBaseInfos[LEDColorType.Green].ExposureTime;
            cameraProperty.GLed.Iso = "100";
            cameraProperty.BLed.lum = byte.Parse(cameraSaturationBaseInfos[LEDColorType.Blue].Lum.ToString());
            cameraProperty.BLed.Av = cameraSaturationBaseInfos[LEDColorType.Blue].Aperture;
            cameraProperty.BLed.Tv = cameraSaturationBaseInfos[LEDColorType.Blue].ExposureTime;
            cameraProperty.BLed.Iso = "100";

            this.ModuleCorrect.CameraProperys = cameraProperty;
            // Writes the chosen Lum, TV and AV values for all three colours to the trace log.
            ErrMessageWrite.OutputTraceString(System.AppDomain.CurrentDomain.FriendlyName.ToString()+">>>>>>>灯板校正>>>>设置分区相机参数==：红：Lum" + cameraProperty.RLed.lum.ToString() + "TV：" + cameraProperty.RLed.Tv.ToString() + "AV：" + cameraProperty.RLed.Av.ToString() +
                                                                                    "绿：Lum"+cameraProperty.GLed.lum.ToString()+"TV："+cameraProperty.GLed.Tv.ToString()+"AV："+cameraProperty.GLed.Av.ToString()+
                                                                                    "蓝：Lum"+cameraProperty.BLed.lum.ToString()+"TV："+cameraProperty.BLed.Tv.ToString()+"AV："+cameraProperty.BLed.Av.ToString());
            GapInfo gapInfo = new GapInfo();
            if (this.ModuleCorrect.GapInfo == null)
            {
                this.ModuleCorrect.GapInfo = new GapInfo();
            }
            // A fresh GapInfo replaces whatever the manager held. Only IsEnableGap is set, from
            // the gap checkbox.
            gapInfo.IsEnableGap = cbxGap.Checked;
            this.ModuleCorrect.GapInfo = gapInfo;
            // Creates the ModuleCorrect folder under StrFileFloder. FileDirectory is then set to
            // the image save path further down.
            this.ModuleCorrect.FileDirectory = Path.Combine(Form_Main.StrFileFloder, "ModuleCorrect");
            if (!Directory.Exists(this.ModuleCorrect.FileDirectory))
            {
                System.IO.Directory.CreateDirectory(this.ModuleCorrect.FileDirectory);
            }
            // A new ConfigInfo is built on every call and replaces the manager's ConfigInfo. No
            // earlier setting carries over.
            ConfigInfo configInfo = new ConfigInfo();
            configInfo.CorrectmodeR = (int)CorrectModeType.Max;
            configInfo.CorrectmodeG = (int)CorrectModeType.Max;
            configInfo.CorrectmodeB = (int)CorrectModeType.Max;
            if (this.ModuleCorrect.ConfigInfo == null)
            {
                this.ModuleCorrect.ConfigInfo = new ConfigInfo();
            }
            // Direction is fixed to AutoDirection, so the test below always sets IsAutoDirection
            // to true.
            configInfo.Direction = LocateDirection.AutoDirection;
            configInfo.IsEnableDadLedRatio = false;
            configInfo.IsSubBackGround = false;
            configInfo.IsUploadCoefSteady = ((CabinetParasData)Form_Main.BindingParas.List[0]).IsSteadyUpload;
            if (configInfo.Direction == LocateDirection.AutoDirection)
            {
                configInfo.IsAutoDirection = true;
            }
            else
            {
                configInfo.IsAutoDirection = false;
            }
            this.ModuleCorrect.ConfigInfo = configInfo;
            // Inner and outer arcs both map to Square, Plane maps to Normal, and UnRect to UnRect.
            // Any other value keeps the Square default.
            CabinetType cabinetType = CabinetType.Square;
            switch (((CabinetParasData)Form_Main.BindingParas.List[0]).CabinetArc)
            {
                case CabArcType.InnerArc:
                    cabinetType = CabinetType.Square;
                    break;
                case CabArcType.OuterArc:
                    cabinetType = CabinetType.Square;
                    break;
                case CabArcType.Plane:
                    cabinetType = CabinetType.Normal;
                    break;
                case CabArcType.UnRect:
                    cabinetType = CabinetType.UnRect;
                    break;
            }
            LedImageInfo ledImageInfo = new LedImageInfo(20, //闪烁去除阈值
                    ((CabinetParasData)Form_Main.BindingParas.List[0]).ModWidthRatio,//模组倍率
                    ((CabinetParasData)Form_Main.BindingParas.List[0]).ModHeightRatio,
                    0,//角度
                    ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCountInPix,
                    ((CabinetParasData)Form_Main.BindingParas.List[0]).DeadLedRatio,
                    0,//单双色
                    ((CabinetParasData)Form_Main.BindingParas.List[0]).LedVirtualMode,
                    cabinetType);
            // LedImageInfo is attached to the same ConfigInfo object already handed to the
            // manager. The next line assigns that object again.
            configInfo.LedImageInfo = ledImageInfo;

            this.ModuleCorrect.ConfigInfo = configInfo;
            this.ModuleCorrect.IsConnOffLine = Form_Main.ModuleCorrectConfig.IsOffLine;
            this.ModuleCorrect.LctTypeVersion = Form_Main.StrLctVersion;
            this.ModuleCorrect.ZoneCorrectInfo.CorrectModeType = CorrectModeType.Max;
            // The save root is created if missing. With IsSaveAllCr2File, images go to a subfolder
            // named by _curCoefCabObject.ID; otherwise every run shares the CurrentImage
            // subfolder.
            string tmpFile = ((CabinetParasData)Form_Main.BindingParas.List[0]).Cr2FileSavePath;
            if (!Directory.Exists(((CabinetParasData)Form_Main.BindingParas.List[0]).Cr2FileSavePath))
            {
                Directory.CreateDirectory(tmpFile);
            }
            if (((CabinetParasData)Form_Main.BindingParas.List[0]).IsSaveAllCr2File)
            {
                tmpFile = Path.Combine(tmpFile, _curCoefCabObject.ID);
                if (!Directory.Exists(tmpFile))
                {
                    Directory.CreateDirectory(tmpFile);
                }
            }
            else
            {
                tmpFile = Path.Combine(tmpFile, "CurrentImage");

                if (!Directory.Exists(tmpFile))
                {
                    Directory.CreateDirectory(tmpFile);
                }
            }
            this.ModuleCorrect.FileDirectory = tmpFile;
            // These are static paths on FilePathCommon, so setting them affects every user of that
            // class in the process. All four are under ProjectDirectory.
            Nova.Correct.RGBAreaDataOper.FilePathCommon.MergeAreaPath = Path.Combine(Form_Main.ProjectDirectory, "ModuleArea");
            Nova.Correct.RGBAreaDataOper.FilePathCommon.MergeRGBPath = Path.Combine(Form_Main.ProjectDirectory, "ModuleLum");

            Nova.Correct.RGBAreaDataOper.FilePathCommon.TempSingleAreaPath = Path.Combine(Form_Main.ProjectDirectory, "TempArea");
            Nova.Correct.RGBAreaDataOper.FilePathCommon.TempSingleRGBPath = Path.Combine(Form_Main.ProjectDirectory, "TempLum");

            // Folder-creation errors are swallowed, so initialisation completes even when a folder
            // cannot be created.
            try
            {
                if (!Directory.Exists(Nova.Correct.RGBAreaDataOper.FilePathCommon.MergeAreaPath))
                {
                    Directory.CreateDirectory(Nova.Correct.RGBAreaDataOper.FilePathCommon.MergeAreaPath);
                }

                if (!Directory.Exists(Nova.Correct.RGBAreaDataOper.FilePathCommon.MergeRGBPath))
                {
                    Directory.CreateDirectory(Nova.Correct.RGBAreaDataOper.FilePathCommon.MergeRGBPath);
                }


                if (!Directory.Exists(Nova.Correct.RGBAreaDataOper.FilePathCommon.TempSingleAreaPath))
                {
                    Directory.CreateDirectory(Nova.Correct.RGBAreaDataOper.FilePathCommon.TempSingleAreaPath);
                }


                if (!Directory.Exists(Nova.Correct.RGBAreaDataOper.FilePathCommon.TempSingleRGBPath))
                {
                    Directory.CreateDirectory(Nova.Correct.RGBAreaDataOper.FilePathCommon.TempSingleRGBPath);
                }
            }
            catch (Exception)
            {
            }
        }

        #region 过程显示

        /// <summary>
        /// 把当前的文字加入进去
        /// </summary>
        /// <param name="red"></param>
        /// <param name="green"></param>
        /// <param name="blue"></param>
        private void RefreshRGBAnalyse(bool red, bool green, bool blue, bool bIsHasCancel)
        {
            // Builds one line for each colour still being analysed, in red, green, blue order;
            // with none, the text is empty. The pause button stays visible. bIsHasCancel controls
            // the cancel button.
            if (!red && !green && !blue)
            {
                RefreshProcessText("", bIsHasCancel, true);
            }
            if (red && !green && !blue)
            {
                RefreshProcessText(str_AnalyzingRLedImage, bIsHasCancel, true);
            }
            if (!red && green && !blue)
            {
                RefreshProcessText(str_AnalyzingGLedImage, bIsHasCancel, true);
            }
            if (!red && !green && blue)
            {
                RefreshProcessText(str_AnalyzingBLedImage, bIsHasCancel, true);
            }
            if (red && green && !blue)
            {
                RefreshProcessText(str_AnalyzingRLedImage + "\r\n" +
                                   str_AnalyzingGLedImage, bIsHasCancel, true);
            }
            if (red && !green && blue)
            {
                RefreshProcessText(str_AnalyzingRLedImage + "\r\n" +
                                   str_AnalyzingBLedImage, bIsHasCancel, true);
            }
            if (!red && green && blue)
            {
                RefreshProcessText(str_AnalyzingGLedImage + "\r\n" +
                                   str_AnalyzingBLedImage, bIsHasCancel, true);
            }
            if (red && green && blue)
            {
                RefreshProcessText(str_AnalyzingRLedImage + "\r\n" +
                                     str_AnalyzingGLedImage + "\r\n" +
                                     str_AnalyzingBLedImage, bIsHasCancel, true);
            }
        }
        private void RefreshRGBAnalyseEx(bool red, bool green, bool blue, ScreenViewInfo screenViewInfo,
            LEDColorType ledColorType, string currentIndex)
        {
            // For example, UintCol 2, UintRow 2, CurrentRow 1 and CurrentCol 0 give allCount 4 and
            // index 2 (1 * 2 + 0).
            int allCount = screenViewInfo.UintCol * screenViewInfo.UintRow;
            int index = screenViewInfo.CurrentRow * screenViewInfo.UintCol + screenViewInfo.CurrentCol;
            // A Null colour carries no progress, so nothing is shown.
            if (ledColorType == LEDColorType.Null)
            {
                return;
            }

            // "OK" marks a finished colour. The counters are left as they are and only the text is
            // redrawn.
            if (currentIndex != "OK")
            {
                // Converts the raw cell index into the order in which the cell is shot. With the
                // 2×2 order from GetCaptureOrder, index 2 shows as 4.
                int showindex = _captureOrder[index];
                switch (ledColorType)
                {
                    case LEDColorType.Null:
                        break;
                    case LEDColorType.Red:
                        currentRed = showindex;
                        break;
                    case LEDColorType.Green:
                        currentGreen = showindex;
                        break;
                    case LEDColorType.Blue:
                        currentBlue = showindex;
                        break;
                    default:
                        break;
                }
            }
            if (!red && !green && !blue)
            {
                RefreshProcessText("");
            }
            if (red && !green && !blue)
            {
                // With one colour active, the text is drawn only for an event of that colour. A
                // counter of 0 draws nothing.
                if (ledColorType == LEDColorType.Red)
                {
                    if (currentRed == 0)
                        return;
                    // For example, currentRed 3 and allCount 4 replace "..." with "(3/4)...".
                    string strTemp = "(" + currentRed.ToString() + "/" + allCount.ToString() + ")...";
                    string strRed = str_AnalyzingRLedImage.Replace("...", strTemp);
                    RefreshProcessText(strRed);
                }
            }
            if (!red && green && !blue)
            {
                if (ledColorType == LEDColorType.Green)
                {
                    if (currentGreen == 0)
                        return;
                    string strTemp = "(" + currentGreen.ToString() + "/" + allCount.ToString() + ")...";
                    string strGreen = str_AnalyzingGLedImage.Replace("...", strTemp);
                    RefreshProcessText(strGreen);
                }
            }
            if (!red && !green && blue)
            {
                if (ledColorType == LEDColorType.Blue)
                {
                    if (currentBlue == 0)
                        return;
                    string strTemp = "(" + currentBlue.ToString() + "/" + allCount.ToString() + ")...";
                    string strBlue = str_AnalyzingBLedImage.Replace("...", strTemp);
                    RefreshProcessText(strBlue);
                }
            }

            // With two or three colours active, every colour line is drawn whatever colour raised
            // the event. A colour whose counter is still 0 shows its plain text.
            string strRedText = "";
            string strGreenText = "";
            string strBlueText = "";

            if (red && green && !blue)
            {
                if (currentRed == 0)
                    strRedText = str_AnalyzingRLedImage;
                else
                    strRedText = str_AnalyzingRLedImage.Replace("...", "(" + currentRed.ToString() + "/" + allCount.ToString() + ")...");

                if (currentGreen == 0)
                    strGreenText = str_AnalyzingGLedImage;
                else
                    strGreenText = str_AnalyzingGLedImage.Replace("...", "(" + currentGreen.ToString() + "/" + allCount.ToString() + ")...");
                RefreshProcessText(strRedText + "\r\n" +
                                   strGreenText);
            }
            if (red && !green && blue)
            {
                if (currentRed == 0)
                    strRedText = str_AnalyzingRLedImage;
                else
                    strRedText = str_AnalyzingRLedImage.Replace("...", "(" + currentRed.ToString() + "/" + allCount.ToString() + ")...");

                if (currentBlue == 0)
                    strBlueText = str_AnalyzingBLedImage;
                else
                    strBlueText = str_AnalyzingBLedImage.Replace("...", "(" + currentBlue.ToString() + "/" + allCount.ToString() + ")...");
                RefreshProcessText(strRedText + "\r\n" +
                                   strBlueText);

            }
            if (!red && green && blue)
            {
                if (currentGreen == 0)
                    strGreenText = str_AnalyzingGLedImage;
                else
                    strGreenText = str_AnalyzingGLedImage.Replace("...", "(" + currentGreen.ToString() + "/" + allCount.ToString() + ")...");

                if (currentBlue == 0)
                    strBlueText = str_AnalyzingBLedImage;
                else
                    strBlueText = str_AnalyzingBLedImage.Replace("...", "(" + currentBlue.ToString() + "/" + allCount.ToString() + ")...");
                RefreshProcessText(strGreenText + "\r\n" +
                                   strBlueText);
            }
            if (red && green && blue)
            {
                if (currentRed == 0)
                    strRedText = str_AnalyzingRLedImage;
                else
                    strRedText = str_AnalyzingRLedImage.Replace("...", "(" + currentRed.ToString() + "/" + allCount.ToString() + ")...");

                if (currentGreen == 0)
                    strGreenText = str_AnalyzingGLedImage;
                else
                    strGreenText = str_AnalyzingGLedImage.Replace("...", "(" + currentGreen.ToString() + "/" + allCount.ToString() + ")...");

                if (currentBlue == 0)
                    strBlueText = str_AnalyzingBLedImage;
                else
                    strBlueText = str_AnalyzingBLedImage.Replace("...", "(" + currentBlue.ToString() + "/" + allCount.ToString() + ")...");
                RefreshProcessText(strRedText + "\r\n" +
                                     strGreenText + "\r\n" +
                                     strBlueText);
            }
        }
        #endregion

        #region 公共类或方法实现
        /// <summary>
        /// Turns a failed step's error type into a user message. The type is first mapped to a
        /// message, and then that message is shown as it is, prefixed with the colour of the failed
        /// step, or replaced by the generic abnormal text.
        /// </summary>
        private string GetFailedShowImage(CurrentStepEndEventArgs e)
        {
            string strResult = str_ErrorLum;
            string strText = "";
            switch ((CorrectErrorType)e.ErrType)
            {
                case CorrectErrorType.ErrDomain:
                case CorrectErrorType.ErrDomainMid:
                case CorrectErrorType.ErrDomainMin:
                case CorrectErrorType.ErrDomainUN:
                case CorrectErrorType.ErrDomainUND:
                case CorrectErrorType.ErrDomainName:
                case CorrectErrorType.ErrBlockSize:
                case CorrectErrorType.ErrBlockCol:
                case CorrectErrorType.ErrBlockRow:
                case CorrectErrorType.ErrPicSave:
                case CorrectErrorType.ErrDomainIllegal:
                case CorrectErrorType.ErrPicValueTooBig:
                    strResult = str_CaptureLongTime;
                    break;
                case CorrectErrorType.ErrCameraNULL:
                    strResult = str_CameraNoConnect;
                    break;
                case CorrectErrorType.ErrImageReadSize:
                    strResult = str_ImageLength;
                    break;
                case CorrectErrorType.ErrModuleCorrectArea:
                case CorrectErrorType.ErrLocationPoint:
                case CorrectErrorType.ErrAnalysisBackGroundImage:
                    strResult = str_LocationError;
                    break;
                case CorrectErrorType.ErrCaptureTimeout:
                case CorrectErrorType.ErrReadCorrectImage:
                case CorrectErrorType.ErrSetParam:
                case CorrectErrorType.ErrStructBorder:
                    strResult = str_ReadImageError;
                    break;
                case CorrectErrorType.ErrSpeedLctNoConnect:
                case CorrectErrorType.ErrSetNewLightCo:
                case CorrectErrorType.ErrSetSingleLed:
                case CorrectErrorType.ErrReadParam:
                case CorrectErrorType.ErrReadRefinePara:
                case CorrectErrorType.ErrWriteCoefs:
                case CorrectErrorType.ErrWriteNewCoefs:
                case CorrectErrorType.ErrWriteRefinePara:
                case CorrectErrorType.ErrReadLCTPort:
                case CorrectErrorType.ErrParam:
                case CorrectErrorType.ErrMoveResolution:
                case CorrectErrorType.ErrContorllor_None:
                case CorrectErrorType.ErrSetDispaly:
                case CorrectErrorType.ErrReadLCTVersion:
                    strResult = str_LCT;
                    // Every LCT-type error also sets the static pause flag on
                    // ModuleCorrectManager.
                    ModuleCorrectManager._isCameraErrorPause = true;
                    break;
                case CorrectErrorType.ErrCurve:
                    strResult = str_curve;
                    break;
                case CorrectErrorType.ErrNoCapture:
                case CorrectErrorType.ErrCaptureUnfinished:
                    strResult = str_CaptureFirst;
                    break;
                case CorrectErrorType.ErrCoefsNull:
                case CorrectErrorType.ErrCoefsInvalid:
                case CorrectErrorType.ErrReadAvgCoef:
                    // Coefficient errors during the first step group (InitCoef, UploadCoefs or
                    // SaveToFlash while _isFirstStepsType is set) mean the average coefficient
                    // could not be read. Any later one asks for coefficients to be created first.
                    if (_isFirstStepsType &&
                        (e.StepType == StepsType.InitCoef || e.StepType == StepsType.UploadCoefs || e.StepType == StepsType.SaveToFlash))
                    {
                        strResult = str_ReadCoefError;
                        break;
                    }
                    strResult = str_CreatCoefFirst;
                    break;
                default:
                    break;
            }
            // A full disk always gives the disk message, naming the root of StrFileFloder,
            // whatever was mapped above.
            if (e.ErrType == (uint)CorrectErrorType.ErrDiskNotFree)
            {
                strText = str_DiskFreeNotOk + Directory.GetDirectoryRoot(Form_Main.StrFileFloder) + str_FreeNotOk;
            }
            else if (e.ErrType == (uint)CorrectErrorType.ErrCameraNULL)
            {
                strText = str_CameraNoConnect;
            }
            else if (strResult == str_LCT || strResult == str_CaptureFirst || strResult == str_CreatCoefFirst || strResult == str_curve ||
                strResult == str_ReadCoefError)
            {
                strText = strResult;
            }
            else
            {
                switch (e.StepType)
                {
                    case StepsType.RLed:
                        strText = str_RedNow + strResult;
                        break;
                    case StepsType.GLed:
                        strText = str_GreenNow + strResult;
                        break;
                    case StepsType.BLed:
                        strText = str_BlueNow + strResult;
                        break;
                    default:
                        strText = str_CorrectAbnormal;
                        break;
                }
            }
            return strText;
        }

        /// <summary>
        /// 设置新的校正系数文件,成功从LCT读入当前的Flash里的系数后
        /// 每一灯板的校正系数预先设置为当前Flash里的校正系数
        /// 为了保持校正系数的稳定性、与基础校正文件的一致性
        /// </summary>
        /// <param name="avgBaseCoef"></param>
        private void SetNewModuleCoef(ushort[] avgBaseCoef)
        {
            // Builds a full-size coefficient set for the board, so later upload and save steps
            // have data even before CreateCoefs runs.
            LedZoneCoefficient coefs = new LedZoneCoefficient();
            coefs.LedZone = FactoryLedZoneInfo(Form_Main.ModuleCorrectConfig.ModuleAreaInfo);
            coefs.LedZone.AreaID = LastID;
            // Nine values per pixel. For example, a 64×32 board gives 64 * 32 * 9 = 18432 entries.
            int coefLen = coefs.LedZone.PixelColCount * coefs.LedZone.PixelRowCount * 9;
            ushort[] tmpCoefs = new ushort[coefLen];
            // Only positions 0, 4 and 8 of each nine-value block are copied from the average.
            // These are the diagonal if the block is read as a 3×3 row-major matrix; the other six
            // stay zero. avgBaseCoef must hold at least nine values.
            for (int i = 0; i < tmpCoefs.Length; i += 9)
            {
                tmpCoefs[i] = avgBaseCoef[0];
                tmpCoefs[i + 4] = avgBaseCoef[4];
                tmpCoefs[i + 8] = avgBaseCoef[8];
            }

            coefs.Coefficient = tmpCoefs;
            this.ModuleCorrect.LedZoneCoefficient = coefs;
        }

        /// <summary>
        /// 取消当前的操作,避免用户一直等待
        /// </summary>
        private void CancelWait()
        {
            // Runs on the worker thread started by the exit handler. It waits up to 6000 ms for
            // ModuleCorrect_ProcessStepInfoEvent to set the event.
            _cancelWait.Reset();
            if (!_cancelWait.WaitOne(6000, false))
            {
                // No acknowledgement arrived in time, so the cancel is forced here, and that path
                // also closes the dialog.
                CancelModuleCorrect();
            }
            else
            {
                // An RGBLed run may have all three colours in progress. Otherwise only colours
                // present in the step list are checked.
                if (_listStepTypes.Contains(StepsType.RGBLed))
                {
                    if (_isAnalyseRed)
                    {
                        AdjustPicBoxLblImgColor(StepsType.RLed, ImagType.Failed);
                    }
                    if (_isAnalyseGreen)
                    {
                        AdjustPicBoxLblImgColor(StepsType.GLed, ImagType.Failed);
                    }
                    if (_isAnalyseBlue)
                    {
                        AdjustPicBoxLblImgColor(StepsType.BLed, ImagType.Failed);
                    }
                }
                else
                {
                    if (_listStepTypes.Contains(StepsType.BLed))
                    {
                        if (_isAnalyseBlue)
                        {
                            AdjustPicBoxLblImgColor(StepsType.BLed, ImagType.Failed);
                        }
                    }
                    if (_listStepTypes.Contains(StepsType.GLed))
                    {
                        if (_isAnalyseGreen)
                        {
                            AdjustPicBoxLblImgColor(StepsType.GLed, ImagType.Failed);
                        }
                    }
                    if (_listStepTypes.Contains(StepsType.RLed))
                    {
                        if (_isAnalyseRed)
                        {
                            AdjustPicBoxLblImgColor(StepsType.RLed, ImagType.Failed);
                        }
                    }
                }

                // This runs on the worker thread. After the dispose, the manager is null, and the
                // next button press or start builds a new one. The dialog is not closed here; the
                // progress handler closes it when it acknowledges.
                if (ModuleCorrect != null)
                {
                    ModuleCorrect.Cancel();
                    ModuleCorrect.Dispose();
                    this.ModuleCorrect = null;
                    _isCancelCorrect = false;
                }
            }
        }

        /// <summary>
        /// 取消校正操作
        /// </summary>
        private void CancelModuleCorrect()
        {
            // Marks failed every colour still being analysed, using the same rules as the
            // acknowledged path in CancelWait. It then disposes the manager and closes the dialog.
            if (_listStepTypes.Contains(StepsType.RGBLed))
            {
                if (_isAnalyseRed)
                {
                    AdjustPicBoxLblImgColor(StepsType.RLed, ImagType.Failed);
                }
                if (_isAnalyseGreen)
                {
                    AdjustPicBoxLblImgColor(StepsType.GLed, ImagType.Failed);
                }
                if (_isAnalyseBlue)
                {
                    AdjustPicBoxLblImgColor(StepsType.BLed, ImagType.Failed);
                }
            }
            else
            {
                if (_listStepTypes.Contains(StepsType.BLed))
                {
                    if (_isAnalyseBlue)
                    {
                        AdjustPicBoxLblImgColor(StepsType.BLed, ImagType.Failed);
                    }
                }
                if (_listStepTypes.Contains(StepsType.GLed))
                {
                    if (_isAnalyseGreen)
                    {
                        AdjustPicBoxLblImgColor(StepsType.GLed, ImagType.Failed);
                    }
                }
                if (_listStepTypes.Contains(StepsType.RLed))
                {
                    if (_isAnalyseRed)
                    {
                        AdjustPicBoxLblImgColor(StepsType.RLed, ImagType.Failed);
                    }
                }
            }

            if (ModuleCorrect != null)
            {
                ModuleCorrect.Cancel();
                ModuleCorrect.Dispose();
                this.ModuleCorrect = null;
                _isCancelCorrect = false;
            }
            CloseProcessingText();
        }

        /// <summary>
        /// 检测LCT和数据库是否连接
        /// </summary>
        /// <returns></returns>
        private bool CheckDeviceConn()
        {
            // The LCT is checked first, so at most one warning appears. A database warning appears
            // only when the LCT is connected.
            if (Form_Main.IsLCTConnected == false)
            {
                CustomMessageBox.ShowTopMostCustomMessageBox(
                    this.ParentForm, str_LctNoConn, str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return false;
            }
            else if (Form_Main.DBOperation.DBConnectionState != ConnectionState.Open)
            {
                CustomMessageBox.ShowTopMostCustomMessageBox(
                    this.ParentForm, str_DBNoConn, str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 启动一次校正
        /// </summary>
        private void StartCorrectStep()
        {
            if (this.ModuleCorrect != null)
            {
                this.ModuleCorrect.ClearAllSteps();
            }
            //1.将要开始进行的步骤加入进去
            this.ModuleCorrect.AddSteps(_listStepTypes, new StepParamValue[] { });

            //2.开始执行Start方法启动
            this.ModuleCorrect.StartProcess();
            // The capture order is computed after StartProcess, from the zone and visual angle
            // that InitModuleCorrect and StartModuleCorrect set.
            _captureOrder = GetCaptureOrder();
        }

        /// <summary>
        /// 开始校正操作
        /// </summary>
        /// <param name="steps">要进行哪些步骤</param>
        /// <param name="method">采用何种方式进行校正</param>
        private void StartModuleCorrect(List<StepsType> steps, CorrectMethodType method)
        {
            _curMethod = method;
            _isCancelCorrect = false;
            // An automatic run always discards the current manager and clears the static pause
            // flag. A manual run keeps it, so colours collected earlier (IsHasRed, IsHasGreen,
            // IsHasBlue) are not lost.
            if (method == CorrectMethodType.Auto)
            {
                if (this.ModuleCorrect != null)
                {
                    this.ModuleCorrect.Dispose();
                    this.ModuleCorrect = null;
                    ModuleCorrectManager._isPause = false;
                    GC.Collect();
                }
            }
            AdjustPicBoxLblImgColor(StepsType.InitCoef, ImagType.Wait);
            if (this.ModuleCorrect != null)
            {
                // Only colours not yet collected are reset to waiting. If all three are collected,
                // all three are reset. For example, with only red collected, green and blue wait
                // and red keeps its icon.
                if (!this.ModuleCorrect.ZoneCorrectInfo.IsHasRed)
                {
                    AdjustPicBoxLblImgColor(StepsType.RLed, ImagType.Wait);
                }
                if (!this.ModuleCorrect.ZoneCorrectInfo.IsHasGreen)
                {
                    AdjustPicBoxLblImgColor(StepsType.GLed, ImagType.Wait);
                }
                if (!this.ModuleCorrect.ZoneCorrectInfo.IsHasBlue)
                {
                    AdjustPicBoxLblImgColor(StepsType.BLed, ImagType.Wait);
                }
                if (ModuleCorrect.ZoneCorrectInfo.IsHasRed &&
                     ModuleCorrect.ZoneCorrectInfo.IsHasGreen && ModuleCorrect.ZoneCorrectInfo.IsHasBlue)
                {
                    AdjustPicBoxLblImgColor(StepsType.RLed, ImagType.Wait);
                    AdjustPicBoxLblImgColor(StepsType.GLed, ImagType.Wait);
                    AdjustPicBoxLblImgColor(StepsType.BLed, ImagType.Wait);
                }

            }
            else
            {
                AdjustPicBoxLblImgColor(StepsType.RLed, ImagType.Wait);
                AdjustPicBoxLblImgColor(StepsType.GLed, ImagType.Wait);
                AdjustPicBoxLblImgColor(StepsType.BLed, ImagType.Wait);
            }

            AdjustPicBoxLblImgColor(StepsType.CreateCoefs, ImagType.Wait);
            AdjustPicBoxLblImgColor(StepsType.SaveToDataBase, ImagType.Wait);
            AdjustPicBoxLblImgColor(StepsType.UploadCoefs, ImagType.Wait);
            AdjustPicBoxLblImgColor(StepsType.SaveToFlash, ImagType.Wait);

            //用于退出处理暂停按钮
            _isPause = false;
            _isAnalyseRed = false;
            _isAnalyseGreen = false;
            _isAnalyseBlue = false;
            _isBorderReCorrect = false;
            _listStepTypes.Clear();
            _correctStepTypes.Clear();
            isTitleBorder = true;

            // The manager is initialised when it is missing or has collected no colour at all. A
            // manual run with some colours collected keeps its current configuration.
            if (this.ModuleCorrect != null)
            {
                if (!this.ModuleCorrect.ZoneCorrectInfo.IsHasGreen && !this.ModuleCorrect.ZoneCorrectInfo.IsHasRed &&
                    !this.ModuleCorrect.ZoneCorrectInfo.IsHasBlue)
                {
                    InitModuleCorrect(Form_Main.ModuleCorrectConfig.GetFinallyAreaInfo(
                        Form_Main.ScreenPixCols, Form_Main.ScreenPixRows));
                }
            }
            else
            {
                InitModuleCorrect(Form_Main.ModuleCorrectConfig.GetFinallyAreaInfo(
                                        Form_Main.ScreenPixCols, Form_Main.ScreenPixRows));
            }
            // The cabinet-record state from CheckInputCabName and the module-correction mode are
            // set after initialisation, because InitModuleCorrect may have built a new manager.
            this.ModuleCorrect.IsNewDb = _isNewDB;
            ((CabModuleCorrectManager)this.ModuleCorrect).IsCabinetCorrectModule = true;
            isTitleBorder = false;
            this.ModuleCorrect.ConfigInfo.IsSubBackGround = false;
            //先装填要进行的步骤
            for (int i = 0; i < steps.Count; i++)
            {
                _listStepTypes.Add(steps[i]);
                _correctStepTypes.Add(steps[i]);
            }
            // 如果不是大视角校正，一定要设置成视角一正常参数
            if (!Form_Main.VisualAngleInfo.IsBigVisualAngle)
            {
                // Outside big-visual-angle mode, the capture grid becomes 1×1 when the manager's
                // CurrentRow is at most 224 and CurrentCol at most 150, and 2×2 otherwise. This
                // writes to the same Form_Main.VisualAngleInfo object that InitModuleCorrect gave
                // the manager, so GetCaptureOrder sees it.
                if (this.ModuleCorrect.VisualAngleInfo.CurrentRow <= 224 && this.ModuleCorrect.VisualAngleInfo.CurrentCol <= 150)
                {
                    Form_Main.VisualAngleInfo.PixelCol = 1;
                    Form_Main.VisualAngleInfo.PixelRow = 1;
                }
                else
                {
                    Form_Main.VisualAngleInfo.PixelCol = 2;
                    Form_Main.VisualAngleInfo.PixelRow = 2;
                }
            }
            if (this.ModuleCorrect.CaptureAnalyseConfig == null)
            {
                this.ModuleCorrect.CaptureAnalyseConfig = new CaptureAnalyseConfig();
            }
            // The capture-analysis list is rebuilt on every start. An RGBLed step expands to RLed,
            // GLed and BLed, and single colours are added as they are.
            this.ModuleCorrect.CaptureAnalyseConfig.CaptureAnalyseStep = null;
            this.ModuleCorrect.CaptureAnalyseConfig.CaptureAnalyseStep = new List<StepsType>();
            if (_listStepTypes.Contains(StepsType.RGBLed))
            {
                this.ModuleCorrect.CaptureAnalyseConfig.CaptureAnalyseStep.Add(StepsType.RLed);
                this.ModuleCorrect.CaptureAnalyseConfig.CaptureAnalyseStep.Add(StepsType.GLed);
                this.ModuleCorrect.CaptureAnalyseConfig.CaptureAnalyseStep.Add(StepsType.BLed);
            }
            if (_listStepTypes.Contains(StepsType.RLed))
            {
                this.ModuleCorrect.CaptureAnalyseConfig.CaptureAnalyseStep.Add(StepsType.RLed);
            }
            if (_listStepTypes.Contains(StepsType.GLed))
            {
                this.ModuleCorrect.CaptureAnalyseConfig.CaptureAnalyseStep.Add(StepsType.GLed);
            }
            if (_listStepTypes.Contains(StepsType.BLed))
            {
                this.ModuleCorrect.CaptureAnalyseConfig.CaptureAnalyseStep.Add(StepsType.BLed);
            }
            // Both flags are reset just before the steps are queued, so the run begins in the
            // initial coefficient group with no pending cancel.
            _isCancelCorrect = false;
            _isUploadBaseCoefOver = false;
            StartCorrectStep();
        }

        /// <summary>
        /// 计算各拍摄分区的拍摄顺序，先拍首个分区和末尾分区，再依次拍摄其余分区
        /// </summary>
        /// <returns>分区索引与拍摄序号的对应关系</returns>
        private Dictionary<int, int> GetCaptureOrder()
        {
            Dictionary<int, int> captureOrder = new Dictionary<int, int>();
            LedZoneInfo zoneInfo = this.ModuleCorrect.CurrentLedZoneInfo;
            VisualAngleInfo angleInfo = this.ModuleCorrect.VisualAngleInfo;

            // Structural border pixels are excluded. For example, 64 columns with no border give
            // validCols 64.
            int validCols = zoneInfo.PixelColCount - zoneInfo.StructBorder.Left - zoneInfo.StructBorder.Right;
            int validRows = zoneInfo.PixelRowCount - zoneInfo.StructBorder.Top - zoneInfo.StructBorder.Bottom;

            // The last cell is the remainder minus one, wrapping to the last grid cell when the
            // remainder is zero. For example, validCols 64 with PixelCol 2 gives −1, so lastCol
            // becomes 1. A PixelCol or PixelRow of 0 throws DivideByZeroException.
            int lastCol = validCols % angleInfo.PixelCol - 1;
            if (lastCol < 0)
            {
                lastCol = angleInfo.PixelCol - 1;
            }
            int lastRow = validRows % angleInfo.PixelRow - 1;
            if (lastRow < 0)
            {
                lastRow = angleInfo.PixelRow - 1;
            }

            bool isFirstAdded = false;
            bool isLastAdded = false;
            int order = 0;
            for (int row = 0; row < angleInfo.PixelRow; row++)
            {
                for (int col = 0; col < angleInfo.PixelCol; col++)
                {
                    int index = row * angleInfo.PixelCol + col;
                    if (row == 0 && col == 0)
                    {
                        order++;
                        captureOrder.Add(index, order);
                        isFirstAdded = true;
                    }
                    // When the last cell is (0,0), it is the first cell, so it is only flagged as
                    // added and never added twice.
                    if (lastRow == 0 && lastCol == 0)
                    {
                        isLastAdded = true;
                    }
                    else if (row == lastRow && col == lastCol)
                    {
                        order++;
                        captureOrder.Add(index, order);
                        isLastAdded = true;
                    }
                }
            }

            // The second pass numbers every remaining cell in row-major order. For a 2×2 grid with
            // lastCol and lastRow 1, the result is {0:1, 3:2, 1:3, 2:4}; for a 1×1 grid it is
            // {0:1}.
            for (int row = 0; row < angleInfo.PixelRow; row++)
            {
                for (int col = 0; col < angleInfo.PixelCol; col++)
                {
                    int index = row * angleInfo.PixelCol + col;
                    bool isFirst = row == 0 && col == 0 && isFirstAdded;
                    bool isLast = row == lastRow && col == lastCol && isLastAdded;
                    if (isFirst || isLast)
                    {
                        continue;
                    }
                    order++;
                    captureOrder.Add(index, order);
                }
            }
            return captureOrder;
        }

        /// <summary>
        /// 初始化界面状态数据
        /// </summary>
        private void InitViewState()
        {
            // Every row is first greyed out, and then only the chosen steps are set to waiting.
            // Steps that are not chosen stay grey.
            TotalAdjustPic(ImagType.Unvalable);
            _autoStepList.Clear();
            for (int i = 0; i < _autoCorrectStepsList.Count; i++)
            {
                switch (_autoCorrectStepsList[i])
                {
                    case CorrectStepsType.PreWarm:
                        break;
                    case CorrectStepsType.LightGunMeasLum:
                        break;
                    // A chosen InitCoef adds InitCoef, UploadCoefs and SaveToFlash. The default
                    // choice therefore yields InitCoef, UploadCoefs, SaveToFlash, RLed, GLed,
                    // BLed, CreateCoefs, UploadCoefs, SaveToDataBase, SaveToFlash. The first three
                    // form the group tracked by _isUploadBaseCoefOver.
                    case CorrectStepsType.InitCoef:
                        {
                            _autoStepList.Add(StepsType.InitCoef);
                            _autoStepList.Add(StepsType.UploadCoefs);
                            _autoStepList.Add(StepsType.SaveToFlash);
                            AdjustPicBoxLblImgColor(StepsType.InitCoef, ImagType.Wait);
                        }
                        break;
                    case CorrectStepsType.AnalyseRLed:
                        {
                            _autoStepList.Add(StepsType.RLed);
                            AdjustPicBoxLblImgColor(StepsType.RLed, ImagType.Wait);
                        }
                        break;
                    case CorrectStepsType.AnalyseGLed:
                        {
                            _autoStepList.Add(StepsType.GLed);
                            AdjustPicBoxLblImgColor(StepsType.GLed, ImagType.Wait);
                        }
                        break;
                    case CorrectStepsType.AnalyseBLed:
                        {
                            _autoStepList.Add(StepsType.BLed);
                            AdjustPicBoxLblImgColor(StepsType.BLed, ImagType.Wait);
                        }
                        break;
                    case CorrectStepsType.CreateCoefs:
                        {
                            _autoStepList.Add(StepsType.CreateCoefs);
                            AdjustPicBoxLblImgColor(StepsType.CreateCoefs, ImagType.Wait);
                        }
                        break;
                    case CorrectStepsType.UpLoadCoefs:
                        {
                            _autoStepList.Add(StepsType.UploadCoefs);
                            AdjustPicBoxLblImgColor(StepsType.UploadCoefs, ImagType.Wait);
                        }
                        break;
                    case CorrectStepsType.SaveToDataBase:
                        {
                            _autoStepList.Add(StepsType.SaveToDataBase);
                            AdjustPicBoxLblImgColor(StepsType.SaveToDataBase, ImagType.Wait);
                        }
                        break;
                    case CorrectStepsType.SaveToFlash:
                        {
                            _autoStepList.Add(StepsType.SaveToFlash);
                            AdjustPicBoxLblImgColor(StepsType.SaveToFlash, ImagType.Wait);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// 界面上的颜色状态变化
        /// </summary>
        public delegate void AdjustPicBoxLblImgColorDelegate(StepsType CorrectStepsType, ImagType CorrectStateType);


        /// <summary>
        /// 显示特定颜色的图像
        /// </summary>
        /// <param name="ledColor"></param>
        private void ShowMeasImgForm(LEDColorType ledColor)
        {
            // Opens a modal view of the measured image for one colour. The view has no owner, and
            // the call returns only when it is closed.
            Form_MeasImg from = new Form_MeasImg();
            from.LedColor = ledColor;
            from.ShowDialog();
        }

        /// <summary>
        /// 检查输入箱体名称的合法性
        /// 不合法要求重新输入或返回
        /// </summary>
        /// <returns></returns>
        private bool CheckInputCabName(string InitialID, ModuleCorrect.ModuleCorrectConfig sai, out string CabID, out bool isNew)
        {
            // Returns true with CabID set when a usable cabinet record exists or was created. It
            // returns false when the user cancels or the database reports an error. Some outcomes
            // call this method again, either with an empty ID to reopen the name dialog or with
            // the same ID.
            string strFullExistedIsCover = "数据库中已存在该箱体编号的完整校正系数，是否覆盖灯板位置系数？";
            if (_infoTable != null && _infoTable.Contains("str_CabFullCoefsExistedIsCover".ToLower()))
            {
                strFullExistedIsCover = (string)_infoTable["str_CabFullCoefsExistedIsCover".ToLower()];
            }
            isNew = false;
            // Both spans are inclusive. For example, SubStartCol 0 and SubStopCol 63 give 64.
            long CabRow = sai.ModuleAreaInfo.SubStopCol - sai.ModuleAreaInfo.SubStartCol + 1;
            long CabCol = sai.ModuleAreaInfo.SubStopRow - sai.ModuleAreaInfo.SubStartRow + 1;
            CabID = InitialID;

            #region 无函数变量...
            DialogResult dlgReslut;
            bool isCoverFull = false;
            double dataRatio = 0;
            long newVersion = 0;
            long isSameType = 0;
            DateTime editDate;

            string CabName;
            CabinetDBOperateResType res;
            Form_CabinetName dlg;
            #endregion

            //1.生成当前系统时间
            DateTime dt = DateTime.Now;
            // The current time truncated to whole seconds.
            editDate = new DateTime(dt.Year, DateTime.Now.Month, DateTime.Now.Day,
                 DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);

            //2.判断是否示当前界面上的名称还是用户输入的名称
            dlg = new Form_CabinetName();
            dlg.CabinetID = InitialID;
            // The name dialog opens only for a blank ID. The start button always passes a blank
            // one.
            if (InitialID.Trim() == string.Empty)
            {
                if (dlg.ShowDialog(this) != DialogResult.OK)
                {
                    return false;
                }
                InitialID = dlg.CabinetID;
            }

            //3.根据用户名称来获得核实相应的参
            res = Form_Main.DBOperation.GetCabinetInfo(InitialID, out isCoverFull, out dataRatio, out newVersion,
                                                       out isSameType, out editDate, out CabName);

            // No record exists, so one is created. An add result not listed below asks for the ID
            // again.
            if (res == CabinetDBOperateResType.NoResult)//执行成功，但没有匹配的箱体名称
            {
                //a.说明没有该箱体编号，可以保存
                isNew = true;
                res = Form_Main.DBOperation.AddNewCabinetInfo(InitialID, CabRow, CabCol, editDate,
                    Application.ProductVersion.ToString(), out dataRatio);

                if (res == CabinetDBOperateResType.OK)
                {
                    CabID = InitialID;
                    return true;
                }
                else if (res == CabinetDBOperateResType.InvalidCabResolution)
                {
                    // An add rejected for invalid cabinet resolution ends the check with a warning
                    // instead of asking again.
                    string strParasValid = "箱体分辨率无效！";
                    if (_infoTable != null && _infoTable.Contains("str_CabParasInvalid".ToLower()))
                    {
                        strParasValid = (string)_infoTable["str_CabParasInvalid".ToLower()];
                    }
                    CustomMessageBox.ShowTopMostCustomMessageBox(
                         this.ParentForm, strParasValid, str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    return false;
                }
                else if (res == CabinetDBOperateResType.AddCabinetFailed)
                {
                    string strAddFailed = "添加箱体记录失败!";
                    if (_infoTable != null && _infoTable.Contains("str_AddCabRecordFailed".ToLower()))
                    {
                        strAddFailed = (string)_infoTable["str_AddCabRecordFailed".ToLower()];
                    }
                    CustomMessageBox.ShowTopMostCustomMessageBox(
                        this.ParentForm, strAddFailed, str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Warning);

                    return false;
                }
                else if (res == CabinetDBOperateResType.IdNameTooLongFailed)
                {
                    string strNameTooLong = "箱体名称太长!";
                    if (_infoTable != null && _infoTable.Contains("str_AddCabNameTooLongFailed".ToLower()))
                    {
                        strNameTooLong = (string)_infoTable["str_AddCabNameTooLongFailed".ToLower()];
                    }
                    CustomMessageBox.ShowTopMostCustomMessageBox(
                       this.ParentForm, strNameTooLong, str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    return false;
                }
                else
                    return CheckInputCabName("", sai, out CabID, out isNew);
            }
            else if (res == CabinetDBOperateResType.OK && isCoverFull == false && dataRatio == 0)// 说明是部分校正系数已经存在
            {
                // A record with no stored data (ratio 0) is deleted and re-added fresh, and counts
                // as new.
                isNew = true;
                if (Form_Main.DBOperation.DeleteCabinetInfo(InitialID) == CabinetDBOperateResType.OK)
                {
                    res = Form_Main.DBOperation.AddNewCabinetInfo(InitialID, CabRow, CabCol, editDate,
                        Application.ProductVersion.ToString(), out dataRatio);
                    if (res != CabinetDBOperateResType.OK)
                    {
                        string strAddFailed = "添加箱体记录失败!";
                        if (_infoTable != null && _infoTable.Contains("str_AddCabRecordFailed".ToLower()))
                        {
                            strAddFailed = (string)_infoTable["str_AddCabRecordFailed".ToLower()];
                        }
                        CustomMessageBox.ShowTopMostCustomMessageBox(
                            this.ParentForm, strAddFailed, str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Warning);
                        return false;
                    }
                    else
                    {
                        CabID = InitialID;
                        return true;
                    }
                }
                else
                {
                    string strDelCabRecordFailed = "删除箱体记录失败!";
                    if (_infoTable != null && _infoTable.Contains("str_DelCabRecordFailed".ToLower()))
                    {
                        strDelCabRecordFailed = (string)_infoTable["str_DelCabRecordFailed".ToLower()];
                    }
                    CustomMessageBox.ShowTopMostCustomMessageBox(
                        this.ParentForm, strDelCabRecordFailed, str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    return false;
                }

            }
            else if (res == CabinetDBOperateResType.OK)
            {
                //b.说明已经存在箱体编号，并且是完整的校正系数，询问是否要覆盖
                if (isCoverFull == true && dataRatio == 1)
                {
                    // Yes keeps the ID and leaves isNew false, so the manager treats the record as
                    // existing. No restarts the check with a blank ID, which reopens the name
                    // dialog.
                    dlgReslut = CustomMessageBox.ShowTopMostCustomMessageBox(
                        this.ParentForm, strFullExistedIsCover, str_TitleInfo, MessageBoxButtons.YesNo, MessageBoxIconType.Question);
                    if (dlgReslut == DialogResult.Yes)
                    {
                        CabID = InitialID;
                        return true;
                    }
                    else
                        return CheckInputCabName("", sai, out CabID, out isNew);
                }
            }

            //c.说明找到的是一个已经存在的残缺箱体校正系数备份记录
            if (res == CabinetDBOperateResType.OK && isCoverFull == false
                && dataRatio < 1 && dataRatio > 0)
            {
                // The question box shows the stored ratio and offers two choices: replace the
                // partial record under the same ID, or enter a different ID.
                Form_QuestionBox fromBox = new Form_QuestionBox(dataRatio);

                dlgReslut = fromBox.ShowDialog();
                if (dlgReslut == DialogResult.OK && fromBox.Res == PartFillQuestionResType.CreateNew)//新建一条箱体记录,不覆盖
                {
                    // If the delete fails, the check is repeated with the same ID, so the name
                    // dialog is not shown again.
                    if (Form_Main.DBOperation.DeleteCabinetInfo(InitialID) != CabinetDBOperateResType.OK)
                    {
                        return CheckInputCabName(InitialID, sai, out CabID, out isNew);
                    }
                    else
                    {
                        res = Form_Main.DBOperation.AddNewCabinetInfo(InitialID, CabRow, CabCol, editDate,
                            Application.ProductVersion.ToString(), out dataRatio);
                        if (res != CabinetDBOperateResType.OK)
                        {
                            string strAddFailed = "添加箱体记录失败!";
                            if (_infoTable != null && _infoTable.Contains("str_AddCabRecordFailed".ToLower()))
                            {
                                strAddFailed = (string)_infoTable["str_AddCabRecordFailed".ToLower()];
                            }
                            CustomMessageBox.ShowTopMostCustomMessageBox(
                                this.ParentForm, strAddFailed, str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Warning);
                            return false;
                        }
                        else
                        {
                            CabID = InitialID;
                            return true;
                        }
                    }

                }
                else if (dlgReslut == DialogResult.OK && fromBox.Res == PartFillQuestionResType.ReInput)//重新输入箱体记录
                {
                    // A re-entered name is added directly without GetCabinetInfo. If that add
                    // fails, the full check runs again with the new name.
                    dlg = new Form_CabinetName();
                    if (dlg.ShowDialog(this) != DialogResult.OK)
                    {
                        return false;
                    }
                    InitialID = dlg.CabinetID;
                    res = Form_Main.DBOperation.AddNewCabinetInfo(InitialID, CabRow, CabCol, editDate,
                        Application.ProductVersion.ToString(), out dataRatio);
                    if (res == CabinetDBOperateResType.OK)
                    {
                        CabID = InitialID;
                        return true;
                    }
                    else
                        return CheckInputCabName(InitialID, sai, out CabID, out isNew);
                }
                else
                {
                    return false;
                }
            }
            else
            {
                // Any other database result is handed to Form_Main.ErrDBManager, which reports it
                // against this control.
                Form_Main.ErrDBManager(res, this);
                return false;
            }
        }

        private void RefreshRGBAnalyseEx(bool red, bool green, bool blue, ScreenViewInfo screenViewInfo,
    LEDColorType ledColorType, string currentIndex, FilterWheelType filterWheelType)
        {
            // Same counter logic as the overload without a filter, with "-<filter>" plus
            // str_FilterWheel inserted before the counter. Here the single-colour branches draw
            // even when the counter is 0.
            int allCount = screenViewInfo.UintCol * screenViewInfo.UintRow;
            int index = screenViewInfo.CurrentRow * screenViewInfo.UintCol + screenViewInfo.CurrentCol;
            string filterType = "-" + filterWheelType.ToString() + str_FilterWheel;
            if (ledColorType == LEDColorType.Null)
            {
                return;
            }

            if (currentIndex != "OK")
            {
                int showIndex = _captureOrder[index];
                switch (ledColorType)
                {
                    case LEDColorType.Null:
                        break;
                    case LEDColorType.Red:
                        currentRed = showIndex;
                        break;
                    case LEDColorType.Green:
                        currentGreen = showIndex;
                        break;
                    case LEDColorType.Blue:
                        currentBlue = showIndex;
                        break;
                    default:
                        break;
                }
            }
            if (!red && !green && !blue)
            {
                RefreshProcessText("");
            }
            if (red && !green && !blue)
            {
                if (ledColorType == LEDColorType.Red)
                {
                    // For example, currentRed 2 and allCount 4 turn the trailing "..." into
                    // "-<filter>" + str_FilterWheel + "(2/4)...".
                    string strTemp = filterType + "(" + currentRed.ToString() + "/" + allCount.ToString() + ")...";
                    string strRed = str_AnalyzingRLedImage.Replace("...", strTemp);
                    RefreshProcessText(strRed);
                }
            }
            if (!red && green && !blue)
            {
                if (ledColorType == LEDColorType.Green)
                {
                    string strTemp = filterType + "(" + currentGreen.ToString() + "/" + allCount.ToString() + ")...";
                    string strGreen = str_AnalyzingGLedImage.Replace("...", strTemp);
                    RefreshProcessText(strGreen);
                }
            }
            if (!red && !green && blue)
            {
                if (ledColorType == LEDColorType.Blue)
                {
                    string strTemp = filterType + "(" + currentBlue.ToString() + "/" + allCount.ToString() + ")...";
                    string strBlue = str_AnalyzingBLedImage.Replace("...", strTemp);
                    RefreshProcessText(strBlue);
                }
            }

            string strRedText = "";
            string strGreenText = "";
            string strBlueText = "";

            if (red && green && !blue)
            {
                if (currentRed == 0)
                    strRedText = str_AnalyzingRLedImage;
                else
                    strRedText = str_AnalyzingRLedImage.Replace("...", filterType + "(" + currentRed.ToString() + "/" + allCount.ToString() + ")...");

                if (currentGreen == 0)
                    strGreenText = str_AnalyzingGLedImage;
                else
                    strGreenText = str_AnalyzingGLedImage.Replace("...", filterType + "(" + currentGreen.ToString() + "/" + allCount.ToString() + ")...");
                RefreshProcessText(strRedText + "\r\n" +
                                   strGreenText);
            }
            if (red && !green && blue)
            {
                if (currentRed == 0)
                    strRedText = str_AnalyzingRLedImage;
                else
                    strRedText = str_AnalyzingRLedImage.Replace("...", filterType + "(" + currentRed.ToString() + "/" + allCount.ToString() + ")...");

                if (currentBlue == 0)
                    strBlueText = str_AnalyzingBLedImage;
                else
                    strBlueText = str_AnalyzingBLedImage.Replace("...", filterType + "(" + currentBlue.ToString() + "/" + allCount.ToString() + ")...");
                RefreshProcessText(strRedText + "\r\n" +
                                   strBlueText);

            }
            if (!red && green && blue)
            {
                if (currentGreen == 0)
                    strGreenText = str_AnalyzingGLedImage;
                else
                    strGreenText = str_AnalyzingGLedImage.Replace("...", filterType + "(" + currentGreen.ToString() + "/" + allCount.ToString() + ")...");

                if (currentBlue == 0)
                    strBlueText = str_AnalyzingBLedImage;
                else
                    strBlueText = str_AnalyzingBLedImage.Replace("...", filterType + "(" + currentBlue.ToString() + "/" + allCount.ToString() + ")...");
                RefreshProcessText(strGreenText + "\r\n" +
                                   strBlueText);
            }
            if (red && green && blue)
            {
                if (currentRed == 0)
                    strRedText = str_AnalyzingRLedImage;
                else
                    strRedText = str_AnalyzingRLedImage.Replace("...", filterType + "(" + currentRed.ToString() + "/" + allCount.ToString() + ")...");

                if (currentGreen == 0)
                    strGreenText = str_AnalyzingGLedImage;
                else
                    strGreenText = str_AnalyzingGLedImage.Replace("...", filterType + "(" + currentGreen.ToString() + "/" + allCount.ToString() + ")...");

                if (currentBlue == 0)
                    strBlueText = str_AnalyzingBLedImage;
                else
                    strBlueText = str_AnalyzingBLedImage.Replace("...", filterType + "(" + currentBlue.ToString() + "/" + allCount.ToString() + ")...");
                RefreshProcessText(strRedText + "\r\n" +
                                     strGreenText + "\r\n" +
                                     strBlueText);
            }
        }

        /// <summary>
        /// 将当前的箱体记录插入到数据路径集合中去
        /// </summary>
        /// <param name="strCabinetName"></param>
        /// <param name="strDataBase"></param>
        private void AddCabinetToCheckDic(string strCabinetName, string strDataBase)
        {
            // Enter with a ref flag records whether the lock was actually taken, so the finally
            // block exits only a lock this call holds.
            bool isLock = false;
            object obj = _lockDicObj;
            List<string> tmpList;
            try
            {
                Monitor.Enter(obj, ref isLock);
                // Maps a database path to the cabinet names saved in it. A name already listed for
                // that path is not added twice.
                if (Form_Main.DicAllCabinetName.ContainsKey(strDataBase))
                {
                    if (!Form_Main.DicAllCabinetName[strDataBase].Contains(strCabinetName))
                    {
                        Form_Main.DicAllCabinetName[strDataBase].Add(strCabinetName);
                    }
                }
                else
                {
                    tmpList = new List<string>();
                    tmpList.Add(strCabinetName);
                    Form_Main.DicAllCabinetName.Add(strDataBase, tmpList);

                }
            }
            finally
            {
                if (isLock)
                {
                    Monitor.Exit(obj);
                }
            }
        }
        #region 过程文字总分析...

        /// <summary>
        /// Builds a zone from an inclusive area. For example, columns 0..63 give PixelColCount 64.
        /// Module size is fixed at 8×8 pixels, and screen size comes from Form_Main. Callers
        /// overwrite AreaID with LastID.
        /// </summary>
        public static LedZoneInfo FactoryLedZoneInfo(SubAreaInfo subAreaInfo)
        {
            LedZoneInfo ledZoneInfo = new LedZoneInfo();

            ledZoneInfo.AreaID = "0";//不能设置为NULL，否则计算重叠区域时会出现CStirng与Int类型的转换问题
            ledZoneInfo.CurrentState = LedState.NoDead;
            ledZoneInfo.PixelBegCol = (int)subAreaInfo.SubStartCol;
            ledZoneInfo.PixelBegRow = (int)subAreaInfo.SubStartRow;
            ledZoneInfo.PixelColCount = (int)subAreaInfo.SubStopCol - (int)subAreaInfo.SubStartCol + 1;
            ledZoneInfo.PixelRowCount = (int)subAreaInfo.SubStopRow - (int)subAreaInfo.SubStartRow + 1;
            ledZoneInfo.PixelColInMod = 8;
            ledZoneInfo.PixelRowInMod = 8;
            ledZoneInfo.ScreenColCount = Form_Main.ScreenPixCols;
            ledZoneInfo.ScreenRowCount = Form_Main.ScreenPixRows;

            return ledZoneInfo;
        }
        #endregion

        #endregion

        #region 事件实现

        #region 校正事件处理...
        private void _ModuleCorrect_WriteCoefsCompletedEvent(object sender, Nova.Database.WriteCompletedEventArgs e)
        {
            #region  数据库保存数据回调处理..
            // Invoke blocks the raising thread until the UI thread has handled the completion.
            if (this.InvokeRequired)
            {
                this.Invoke(new Nova.Database.WriteCoefsCompletedHandler(
                     _ModuleCorrect_WriteCoefsCompletedEvent), new Object[] { sender, e });
            }
            else
            {
                ErrMessageWrite.OutputTraceString(System.AppDomain.CurrentDomain.FriendlyName.ToString()+ "保存数据库错误类型："+e.WriteRes.ToString());
                // On success, the cabinet is recorded under the report's database path, and a
                // confirmation appears only in automatic mode. A failure message appears in either
                // mode. The dialog is closed in both cases.
                if (e.WriteRes == Nova.Database.DBOperationType.OK)
                {
                    AdjustPicBoxLblImgColor(StepsType.SaveToDataBase, ImagType.Succeed);

                    AddCabinetToCheckDic(LastID, Form_Main.DBOperation.CabinetReport.DataBasePath);
                    if (_curMethod == CorrectMethodType.Auto)
                    {
                        CustomMessageBox.ShowTopMostCustomMessageBox(
                            this.ParentForm, str_SaveDataSuccess, str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    }
                }
                else
                {
                    AdjustPicBoxLblImgColor(StepsType.SaveToDataBase, ImagType.Failed);
                    CustomMessageBox.ShowTopMostCustomMessageBox(
                            this.ParentForm, str_SaveDataFailure, str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Warning);
                }
                CloseProcessingText();
            }

            #endregion
        }

        private void _ModuleCorrect_CurrentEndStepEvent(object sender, CurrentStepEndEventArgs e)
        {
            #region 步骤结束回调处理..
            if (this.InvokeRequired)
            {
                this.Invoke(new CurrentStepEndEventHandler(
                    _ModuleCorrect_CurrentEndStepEvent), new Object[] { sender, e });
            }
            else
            {
                // While the previous calibration is being cleared, step results are ignored.
                if (_DealLastCorrecting)
                {
                    return;
                }
                // An unknown error closes the dialog and marks the raw step as failed. A failed
                // database save also clears LastID, so the next start asks for a cabinet name
                // again.
                if (e.ErrType == (uint)CorrectErrorType.CORRECT_ERRORTYPE_UNKNOW)//异常操作
                {
                    CloseProcessingText();
                    switch (e.StepType)
                    {
                        case StepsType.RLed:
                            AdjustPicBoxLblImgColor(StepsType.RLed, ImagType.Failed);
                            break;
                        case StepsType.GLed:
                            AdjustPicBoxLblImgColor(StepsType.GLed, ImagType.Failed);
                            break;
                        case StepsType.BLed:
                            AdjustPicBoxLblImgColor(StepsType.BLed, ImagType.Failed);
                            break;
                        case StepsType.SaveToDataBase:
                            AdjustPicBoxLblImgColor(StepsType.SaveToDataBase, ImagType.Failed);
                            LastID = "";
                            break;
                        case StepsType.InitCoef:
                            AdjustPicBoxLblImgColor(StepsType.InitCoef, ImagType.Failed);
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    #region 正常回调
                    // Icons use this converted step. The switch further down still uses the raw
                    // e.StepType.
                    StepsType ledCorrectStep = StepsConvert.ConvertFromFullScreenStepsType(e.StepType);

                    // A full disk marks the step as failed, closes the dialog and reports the disk
                    // root before anything else.
                    if (e.ErrType == (uint)CorrectErrorType.ErrDiskNotFree)
                    {
                        AdjustPicBoxLblImgColor(ledCorrectStep, ImagType.Failed);
                        CloseProcessingText();
                        ShowMessage(str_DiskFreeNotOk + Directory.GetDirectoryRoot(Form_Main.StrFileFloder) + str_FreeNotOk);
                        return;
                    }
                    else
                    {
                        if ((uint)CorrectErrorType.OperationOk != e.ErrType)//0为操作成功
                        {
                            AdjustPicBoxLblImgColor(ledCorrectStep, ImagType.Failed);

                            #region 初始化校正系数失败，上传失败
                            // During the initial group, a failed InitCoef or UploadCoefs marks the
                            // base-coefficient row as failed and closes the dialog.
                            if (!_isUploadBaseCoefOver)
                            {
                                if (ledCorrectStep == StepsType.InitCoef || ledCorrectStep == StepsType.UploadCoefs)
                                {
                                    AdjustPicBoxLblImgColor(StepsType.InitCoef, ImagType.Failed);

                                    CloseProcessingText();
                                }
                            }
                            // An illegal-parameter error from CreateCoefs only shows the
                            // background-location message and continues to the progress-text
                            // handling below. Every other failure shows its mapped message, closes
                            // the dialog and stops here.
                            if (e.ErrType == (uint)CorrectErrorType.ErrInParaIllegal && e.StepType == StepsType.CreateCoefs)
                            {
                                ShowMessage(str_TryAgain);
                            }
                            else
                            {
                                string strShowText = GetFailedShowImage(e);
                                ShowMessage(strShowText);
                                CloseProcessingText();
                                return;
                            }

                            #endregion
                        }
                        else
                        {
                            // After a successful InitCoef, the average base coefficient is copied
                            // out of the manager and used to prefill every pixel through
                            // SetNewModuleCoef.
                            if (ledCorrectStep == StepsType.InitCoef)
                            {
                                ushort[] avgBaseCoefs = new ushort[ModuleCorrect.AvgBaseCoef.Length];
                                for (int i = 0; i < ModuleCorrect.AvgBaseCoef.Length; i++)
                                {
                                    avgBaseCoefs[i] = (ushort)ModuleCorrect.AvgBaseCoef[i];
                                }

                                SetNewModuleCoef(avgBaseCoefs);
                                avgBaseCoefs = null;
                            }
                            // During the initial group, when the config is online, success is
                            // shown on the base-coefficient row (OpenCamera). Otherwise it is
                            // shown on the step's own row. Database steps are handled in the
                            // switch below.
                            if (ledCorrectStep != StepsType.SaveToDataBase)
                            {
                                if (!_isUploadBaseCoefOver && !Form_Main.ModuleCorrectConfig.IsOffLine)
                                {
                                    AdjustPicBoxLblImgColor(StepsType.OpenCamera, ImagType.Succeed);
                                }
                                else
                                {
                                    AdjustPicBoxLblImgColor(ledCorrectStep, ImagType.Succeed);
                                }
                            }
                            string CloseShow = "";
                            switch (e.StepType)
                            {
                                case StepsType.InitCoef:
                                    AdjustPicBoxLblImgColor(StepsType.InitCoef, ImagType.Succeed);
                                    break;
                                case StepsType.CreateCoefs:
                                    AdjustPicBoxLblImgColor(StepsType.CreateCoefs, ImagType.Succeed);
                                    break;
                                case StepsType.UploadCoefs:
                                    CloseShow = str_UploadComplted;
                                    // The upload message appears only after the initial group has
                                    // finished and only in automatic mode. The upload inside the
                                    // initial group stays silent.
                                    if (_isUploadBaseCoefOver)
                                    {
                                        if (_curMethod == CorrectMethodType.Auto)
                                        {
                                            AdjustPicBoxLblImgColor(StepsType.UploadCoefs, ImagType.Succeed);
                                            ShowMessage(CloseShow);
                                            CloseProcessingText();
                                        }
                                    }
                                    break;
                                case StepsType.SaveToFlash:
                                    {
                                        // The SaveToFlash that ends the initial group sets the
                                        // flag, then reconfigures the manager through
                                        // InitModuleCorrect. The return skips the progress-text
                                        // and dialog-closing logic below, so only the final
                                        // SaveToFlash reaches it.
                                        if (!_isUploadBaseCoefOver)
                                        {
                                            _isUploadBaseCoefOver = true;
                                            isSoftwareStart = true;
                                            InitModuleCorrect(Form_Main.ModuleCorrectConfig.GetFinallyAreaInfo(
                                                Form_Main.ScreenPixCols, Form_Main.ScreenPixRows));
                                            isSoftwareStart = false;
                                            return;
                                        }
                                        else
                                        {
                                            CloseShow = str_SaveToFlashSucceed;
                                            if (_isUploadBaseCoefOver)
                                            {
                                                AdjustPicBoxLblImgColor(StepsType.SaveToFlash, ImagType.Succeed);
                                            }
                                            if (_curMethod == CorrectMethodType.Auto)
                                            {
                                                ShowMessage(CloseShow);
                                                CloseProcessingText();
                                            }
                                            break;
                                        }
                                    }
                                // A completed database save clears LastID, so the next start asks
                                // for a cabinet name again.
                                case StepsType.SaveToDataBase:
                                    LastID = "";
                                    AdjustPicBoxLblImgColor(StepsType.SaveToDataBase, ImagType.Succeed);
                                    if (_curMethod == CorrectMethodType.Auto)
                                    {
                                        ShowMessage(CloseShow);
                                        CloseProcessingText();
                                    }
                                    break;
                                case StepsType.RLed:
                                    AdjustPicBoxLblImgColor(StepsType.RLed, ImagType.Succeed);
                                    break;
                                case StepsType.GLed:
                                    AdjustPicBoxLblImgColor(StepsType.GLed, ImagType.Succeed);
                                    break;
                                case StepsType.BLed:
                                    AdjustPicBoxLblImgColor(StepsType.BLed, ImagType.Succeed);
                                    break;
                                case StepsType.TestError:
                                    {
                                        break;
                                    }
                                case StepsType.TestLctError:
                                    {
                                        break;
                                    }
                                case StepsType.TestNetError:
                                    {
                                        break;
                                    }
                            }
                        }
                    }
                    #region 过程文字的处理
                    // When a colour step ends, its flag is cleared and the text is redrawn for the
                    // colours still running. When no colour is running, the dialog is closed.
                    if (ledCorrectStep == StepsType.RLed ||
                        ledCorrectStep == StepsType.GLed ||
                        ledCorrectStep == StepsType.BLed ||
                        ledCorrectStep == StepsType.RGBLed)
                    {

                        if (_isAnalyseBlue || _isAnalyseGreen || _isAnalyseRed)
                        {
                            if (ledCorrectStep == StepsType.RLed)
                            {
                                _isAnalyseRed = false;
                            }
                            if (ledCorrectStep == StepsType.GLed)
                            {
                                _isAnalyseGreen = false;
                            }
                            if (ledCorrectStep == StepsType.BLed)
                            {
                                _isAnalyseBlue = false;
                            }
                            if (!Form_Main.VisualAngleInfo.IsBigVisualAngle)
                            {
                                RefreshRGBAnalyse(_isAnalyseRed, _isAnalyseGreen, _isAnalyseBlue, true);
                            }
                            else
                            {
                                // In big-visual-angle mode, the "OK" index leaves the counters
                                // unchanged. The Blue colour passed here matters only in the
                                // single-colour branches, where a single remaining colour other
                                // than blue is not redrawn.
                                ScreenViewInfo screenViewInfo = new ScreenViewInfo();
                                screenViewInfo.CurrentCol = 0;
                                screenViewInfo.CurrentRow = 0;
                                screenViewInfo.UintCol = Form_Main.VisualAngleInfo.PixelCol;
                                screenViewInfo.UintRow = Form_Main.VisualAngleInfo.PixelRow;
                                RefreshRGBAnalyseEx(_isAnalyseRed, _isAnalyseGreen, _isAnalyseBlue, screenViewInfo, LEDColorType.Blue, "OK");
                            }
                        }
                        else
                        {
                            CloseProcessingText();
                        }
                        if (_curMethod == CorrectMethodType.Auto)
                        {
                            if (_isAnalyseRed == false && _isAnalyseGreen == false && _isAnalyseBlue == false)
                            {
                                CloseProcessingText();
                            }
                        }
                    }

                    #endregion
                    // The dialog closes when the finished step equals the last automatic step
                    // (SaveToFlash by default), unless that step is SaveToDataBase. This expects
                    // _autoStepList to be non-empty.
                    if (e.StepType != StepsType.SaveToDataBase && e.StepType == _autoStepList[_autoStepList.Count - 1])
                    {
                        CloseProcessingText();
                    }
                    #endregion
                }
            }
            #endregion
        }

        /// <summary>
        /// This handler is not marshalled as a whole. It writes the flags on the raising thread,
        /// and the icon and text helpers it calls marshal themselves.
        /// </summary>
        private void _ModuleCorrect_CurrentStartStepEvent(object sender, CurrentStepStartEventArgs e)
        {
            #region 步骤开始回调处理
            string strProcessText = "";
            bool isShowCancelBtn = true;//是否显示取消
            bool isCommonLabelStepShow = false;
            if (_DealLastCorrecting)
            {
                return;
            }
            switch (e.StepType)
            {
                // InitCoef shows no cancel button. It starts the first step group, which
                // GetFailedShowImage uses to choose its coefficient message.
                case StepsType.InitCoef://初始化校正系数
                    isCommonLabelStepShow = true;
                    strProcessText = "正在读取校正系数...";
                    isShowCancelBtn = false;
                    AdjustPicBoxLblImgColor(StepsType.InitCoef, ImagType.Doing);
                    _isFirstStepsType = true;
                    break;
                // The pre-coefficient upload step is drawn on the red measurement row, because
                // AdjustPicBoxLblImgColor maps UploadPreCoefs there.
                case StepsType.UploadPreCoefs://上传预校正系数
                    isCommonLabelStepShow = true;
                    AdjustPicBoxLblImgColor(StepsType.UploadPreCoefs, ImagType.Doing);
                    break;
                case StepsType.RLed:
                    isCommonLabelStepShow = true;
                    strProcessText = str_AnalyzingRLed;
                    _isAnalyseRed = true;
                    AdjustPicBoxLblImgColor(StepsType.RLed, ImagType.Doing);
                    _isFirstStepsType = false;
                    break;
                case StepsType.GLed:
                    isCommonLabelStepShow = true;
                    strProcessText = str_AnalyzingGLed;
                    _isAnalyseGreen = true;
                    AdjustPicBoxLblImgColor(StepsType.GLed, ImagType.Doing);
                    _isFirstStepsType = false;
                    break;
                case StepsType.BLed:
                    isCommonLabelStepShow = true;
                    strProcessText = str_AnalyzingBLed;
                    _isAnalyseBlue = true;
                    AdjustPicBoxLblImgColor(StepsType.BLed, ImagType.Doing);
                    _isFirstStepsType = false;
                    break;
                // A combined RGB step marks all three colours as in progress. Its icon maps to the
                // blue row.
                case StepsType.RGBLed:
                    isCommonLabelStepShow = true;
                    _isAnalyseBlue = true;
                    _isAnalyseGreen = true;
                    _isAnalyseRed = true;
                    AdjustPicBoxLblImgColor(StepsType.RGBLed, ImagType.Doing);
                    _isFirstStepsType = false;
                    break;
                case StepsType.CreateCoefs://生成校正系数
                    isCommonLabelStepShow = true;
                    strProcessText = str_CreateCoefing;
                    AdjustPicBoxLblImgColor(StepsType.CreateCoefs, ImagType.Doing);
                    isShowCancelBtn = false;
                    break;
                case StepsType.UploadCoefs://上传校正系数到LCT
                    isCommonLabelStepShow = true;
                    strProcessText = str_UploadingCoefs;
                    isShowCancelBtn = false;
                    break;
                case StepsType.SaveToFlash://保存到硬件(LCT的Flash中)
                    isCommonLabelStepShow = true;
                    strProcessText = str_SavingToFlash;
                    isShowCancelBtn = false;
                    break;

                case StepsType.SaveToDataBase://保存到数据库
                    strProcessText = str_SavingData;
                    isCommonLabelStepShow = true;
                    isShowCancelBtn = false;
                    AdjustPicBoxLblImgColor(StepsType.SaveToDataBase, ImagType.Doing);
                    break;
                case StepsType.TestSaveData:
                    strProcessText = str_SavingData;
                    isShowCancelBtn = false;
                    AdjustPicBoxLblImgColor(StepsType.SaveToDataBase, ImagType.Doing);
                    break;
                case StepsType.TestError:
                    break;
                case StepsType.TestLctError:

                    break;
                case StepsType.TestLight:

                    break;
                case StepsType.TestNetError:

                    break;
                default:
                    break;
            }
            StepsType ledStepType = StepsConvert.ConvertFromFullScreenStepsType(e.StepType);
            // An UploadCoefs inside the initial group always updates the UI, even when no case
            // above enabled it.
            if (!_isUploadBaseCoefOver && ledStepType == StepsType.UploadCoefs)
            {
                isCommonLabelStepShow = true;
            }

            if (isCommonLabelStepShow)
            {
                // During the initial group, InitCoef, UploadCoefs and SaveToFlash all show on the
                // base-coefficient row with the initialising text. After the group, each step uses
                // its own row.
                if (!_isUploadBaseCoefOver)
                {
                    if (ledStepType == StepsType.UploadCoefs ||
                        ledStepType == StepsType.SaveToFlash ||
                        ledStepType == StepsType.InitCoef)
                    {
                        AdjustPicBoxLblImgColor(StepsType.OpenCamera, ImagType.Doing);
                        strProcessText = str_InitCoefing;
                    }
                }
                else
                {
                    AdjustPicBoxLblImgColor(ledStepType, ImagType.Doing);
                }

                // Colour steps list every colour still running. Other steps show their single line
                // of text.
                if (e.StepType == StepsType.RLed ||
                    e.StepType == StepsType.GLed ||
                    e.StepType == StepsType.BLed ||
                    e.StepType == StepsType.RGBLed)
                {
                    RefreshRGBAnalyse(_isAnalyseRed, _isAnalyseGreen, _isAnalyseBlue, isShowCancelBtn);
                }
                else
                {
                    RefreshProcessText(strProcessText, isShowCancelBtn, false);
                }
            }
            #endregion
        }


        /// <summary>
        /// 请求大底卡值回调处理...
        /// </summary>
        private void _ModuleCorrect_GetAreaAvgCoefEvent(object sender, GetAreaAvgCoefEventArgs e)
        {
        }

        /// <summary>
        /// Subscribed to the manager's display-offline notice. The handler takes no action.
        /// </summary>
        private void _ModuleCorrect_SetDisplayNotOnLineEvent(object sender, SetDisplayNotOnLineEventArgs e)
        {
        }

        /// <summary>
        /// 显示进行哪一步骤的回调
        /// </summary>
        private void ModuleCorrect_ProcessStepInfoEvent(object sender, ProcessStepInfoEventArgs e)
        {
            // Invoke blocks the raising thread until the UI thread has run this handler. The
            // return stops the original call from running it a second time.
            if (this.InvokeRequired)
            {
                this.Invoke(new ProcessStepInfoHandler(
                   ModuleCorrect_ProcessStepInfoEvent), new Object[] { sender, e });
                return;
            }
            try
            {
                // A null event means location failed, so every measurement step is treated as
                // failed.
                if (e == null)
                {
                    NullCancelAdjustPBox();
                    return;
                }
                if (_DealLastCorrecting)
                {
                    return;
                }
                if (_isBorderReCorrect)
                {
                    return;
                }
                if (_isCancelCorrect)
                {
                    // Wakes CancelWait and detaches the three progress handlers, so later results
                    // from the cancelled run are ignored. The icons are marked and the manager is
                    // told to cancel.
                    _cancelWait.Set();

                    //取消事件绑定
                    this.ModuleCorrect.SingleColorResultEvent -= ModuleCorrect_SingleColorResultEvent;
                    this.ModuleCorrect.LocationPointRectEvent -= ModuleCorrect_LocationPointRectEvent;
                    this.ModuleCorrect.ProcessStepInfoEvent -= ModuleCorrect_ProcessStepInfoEvent;
                    ErrMessageWrite.OutputTraceString("ProcessStepInfoEvent取消ModuleCorrect，颜色：" + e.LedColorType.ToString() + "取消事件挂接");
                    CancelAdjustPBox(e.LedColorType);

                    this.ModuleCorrect.Cancel();

                    if (_isBorderReCorrect)
                    {
                        _isCancelCorrect = false;
                        _isAnalyseRed = false;
                        _isAnalyseGreen = false;
                        _isAnalyseBlue = false;
                        _isPause = false;
                        _isBorderReCorrect = false;
                        System.Threading.Thread.Sleep(50);
                        this.ModuleCorrect.ClearAllSteps();
                        this.ModuleCorrect.CurrentLedZoneInfo.StructBorder = new StructBorder();
                        this.ModuleCorrect.AddSteps(_correctStepTypes, new StepParamValue[] { });
                        ErrMessageWrite.OutputTraceString("ProcessStepInfoEvent包边后重启校正，挂接事件");
                        //绑定事件
                        this.ModuleCorrect.CurrentStartStepEvent -= new CurrentStepStartEventHandler(
                            _ModuleCorrect_CurrentStartStepEvent);
                        this.ModuleCorrect.CurrentEndStepEvent -= new CurrentStepEndEventHandler(
                            _ModuleCorrect_CurrentEndStepEvent);

                        this.ModuleCorrect.SingleColorResultEvent -= ModuleCorrect_SingleColorResultEvent;
                        this.ModuleCorrect.LocationPointRectEvent -= ModuleCorrect_LocationPointRectEvent;
                        this.ModuleCorrect.ProcessStepInfoEvent -= ModuleCorrect_ProcessStepInfoEvent;

                        this.ModuleCorrect.CurrentStartStepEvent += new CurrentStepStartEventHandler(
                            _ModuleCorrect_CurrentStartStepEvent);
                        this.ModuleCorrect.CurrentEndStepEvent += new CurrentStepEndEventHandler(
                            _ModuleCorrect_CurrentEndStepEvent);
                        this.ModuleCorrect.SingleColorResultEvent += ModuleCorrect_SingleColorResultEvent;
                        this.ModuleCorrect.LocationPointRectEvent += ModuleCorrect_LocationPointRectEvent;
                        this.ModuleCorrect.ProcessStepInfoEvent += ModuleCorrect_ProcessStepInfoEvent;

                        this.ModuleCorrect.StartProcess();
                        CloseProcessingText();

                        if (Form_Main.VisualAngleInfo.IsBigVisualAngle)
                        {
                            ShowProcessingTextDialog(str_Starting, true, true);
                        }
                        else
                        {
                            ShowProcessingTextDialog(str_Starting, true, false);
                        }
                    }
                    else
                    {
                        // After an acknowledged cancel, the dialog is closed here; CancelWait
                        // disposes the manager.
                        CloseProcessingText();
                    }
                    return;
                }
                // Capture counters update only in big-visual-angle mode while a capture is in
                // progress. A digital camera uses the overload without a filter, and any other
                // camera adds the filter-wheel position.
                if (Form_Main.VisualAngleInfo.IsBigVisualAngle &&
                    e.ProcessState == ProcessState.Doing &&
                    e.ProcessStep == ProcessStep.Capture)
                {
                    if (Form_Main.IsUseDigitalCamera)
                    {
                        RefreshRGBAnalyseEx(_isAnalyseRed, _isAnalyseGreen, _isAnalyseBlue, e.ScreenViewInfo, e.LedColorType, e.CurrentIndex);
                    }
                    else
                    {
                        RefreshRGBAnalyseEx(_isAnalyseRed, _isAnalyseGreen, _isAnalyseBlue, e.ScreenViewInfo, e.LedColorType, e.CurrentIndex, e.FilterWheelType);
                    }
                }

            }
            catch (Exception ex)
            {
                // Any exception is logged and swallowed, so the raising thread is not broken.
                ErrMessageWrite.OutputTraceString("单幅图像通知处理异常，异常信息--------------------" + ex.Message);
            }
        }
        /// <summary>
        /// 单幅图分析开始和结束通知
        /// </summary>
        void ModuleCorrect_SingleColorResultEvent(object sender, SingleColorResultEventArgs e)
        {
            #region 回调..
            // Runs on the raising thread. While the tab is hidden or the previous run is being
            // cleared, results are ignored.
            if (!this.Visible)
            {
                return;
            }
            if (_DealLastCorrecting)
            {
                return;
            }
            if (e == null || e.CaptureParam == null)
            {
                NullCancelAdjustPBox();
                return;
            }
            // Results for a colour that is no longer being analysed are dropped.
            DisplayColorType colorT = e.CaptureParam.ColorType;
            // Red, green and blue results are kept only while their colour is in progress. Other
            // colour types go through unchanged.
            switch (colorT)
            {
                case DisplayColorType.Blue:
                    {
                        if (!_isAnalyseBlue)
                        {
                            return;
                        }
                        break;
                    }
                case DisplayColorType.Green:
                    {
                        if (!_isAnalyseGreen)
                        {
                            return;
                        }
                        break;
                    }
                case DisplayColorType.Red:
                    {
                        if (!_isAnalyseRed)
                        {
                            return;
                        }
                        break;
                    }
            }
            #region 取消
            // Cancel and border restart share this path. Both detach the progress handlers, mark
            // the icons and cancel the manager. The border case then clears the steps, resets
            // StructBorder, re-adds the steps, re-attaches the handlers and restarts with a fresh
            // dialog; a plain cancel only closes the dialog.
            if (_isCancelCorrect || _isBorderReCorrect)
            {
                if (_isBorderReCorrect)
                {
                    _isCancelCorrect = false;
                }
                //取消事件绑定
                this.ModuleCorrect.SingleColorResultEvent -= ModuleCorrect_SingleColorResultEvent;
                this.ModuleCorrect.LocationPointRectEvent -= ModuleCorrect_LocationPointRectEvent;
                this.ModuleCorrect.ProcessStepInfoEvent -= ModuleCorrect_ProcessStepInfoEvent;
                string strCaptureIndex = "当前行：" + e.CaptureParam.ScreenViewInfo.CurrentRow + "当前列：" +
                    e.CaptureParam.ScreenViewInfo.CurrentCol;
                ErrMessageWrite.OutputTraceString("SingleColorResultEvent取消ModuleCorrect，颜色：" + strCaptureIndex);
                SingleCancel(e);
                if (this.ModuleCorrect != null)
                {
                    this.ModuleCorrect.Cancel();
                }
                if (_isBorderReCorrect)
                {
                    _isCancelCorrect = false;
                    _isAnalyseRed = false;
                    _isAnalyseGreen = false;
                    _isAnalyseBlue = false;
                    _isPause = false;
                    _isBorderReCorrect = false;
                    // Waits 50 ms after Cancel before clearing and re-adding the steps.
                    System.Threading.Thread.Sleep(50);
                    this.ModuleCorrect.ClearAllSteps();
                    this.ModuleCorrect.CurrentLedZoneInfo.StructBorder = new StructBorder();
                    this.ModuleCorrect.AddSteps(_correctStepTypes, new StepParamValue[] { });
                    ErrMessageWrite.OutputTraceString("SingleColorResultEvent包边后重新启动校正挂接事件");
                    //绑定事件
                    this.ModuleCorrect.CurrentStartStepEvent -= new CurrentStepStartEventHandler(
                        _ModuleCorrect_CurrentStartStepEvent);
                    this.ModuleCorrect.CurrentEndStepEvent -= new CurrentStepEndEventHandler(
                        _ModuleCorrect_CurrentEndStepEvent);

                    this.ModuleCorrect.SingleColorResultEvent -= ModuleCorrect_SingleColorResultEvent;
                    this.ModuleCorrect.LocationPointRectEvent -= ModuleCorrect_LocationPointRectEvent;
                    this.ModuleCorrect.ProcessStepInfoEvent -= ModuleCorrect_ProcessStepInfoEvent;

                    // Each handler is detached before being attached, so every handler ends up
                    // attached exactly once, including the three detached at the start of this
                    // branch.
                    this.ModuleCorrect.CurrentStartStepEvent += new CurrentStepStartEventHandler(
                        _ModuleCorrect_CurrentStartStepEvent);
                    this.ModuleCorrect.CurrentEndStepEvent += new CurrentStepEndEventHandler(
                        _ModuleCorrect_CurrentEndStepEvent);
                    this.ModuleCorrect.SingleColorResultEvent += ModuleCorrect_SingleColorResultEvent;
                    this.ModuleCorrect.LocationPointRectEvent += ModuleCorrect_LocationPointRectEvent;
                    this.ModuleCorrect.ProcessStepInfoEvent += ModuleCorrect_ProcessStepInfoEvent;
                    this.ModuleCorrect.StartProcess();
                    CloseProcessingText();

                    // The restarted dialog always shows a cancel button. The pause button appears
                    // only in big-visual-angle mode.
                    if (Form_Main.VisualAngleInfo.IsBigVisualAngle)
                    {
                        ShowProcessingTextDialog(str_Starting, true, true);
                    }
                    else
                    {
                        ShowProcessingTextDialog(str_Starting, true, false);
                    }

                }
                else
                {
                    CloseProcessingText();
                }
                return;
            }
            #endregion
            // This error type is dropped without any UI change.
            if (e.ErrType == (uint)CorrectErrorType.ErrCaptureAnalyseAsign)
            {
                return;
            }
            // The lock serialises failure handling when results for several colours arrive on
            // different threads at the same time.
            bool isLock = false;
            object obj = _singleColorResultObj;
            try
            {
                Monitor.Enter(obj, ref isLock);
                if ((uint)CorrectErrorType.OperationOk != e.ErrType)//0为操作成功
                {
                    string strCaptureIndex = "当前行：" + e.CaptureParam.ScreenViewInfo.CurrentRow + "当前列：" +
                        e.CaptureParam.ScreenViewInfo.CurrentCol + "错误代码：";
                    ErrMessageWrite.OutputTraceString("单色图像分析失败，原因========================================================" +
                        e.CaptureParam.ColorType + strCaptureIndex + e.ErrType.ToString());
                    // Failures during a border restart are logged but not reported.
                    if (_isBorderReCorrect)
                    {
                        return;
                    }
                    // Pauses the manager and reports the error, then fails the icons for this
                    // colour. Non-RGB colour types count as blue.
                    SingleDeal(e);
                    LEDColorType ledColor = LEDColorType.Blue;
                    switch (e.CaptureParam.ColorType)
                    {
                        case DisplayColorType.Blue:
                            ledColor = LEDColorType.Blue;
                            break;
                        case DisplayColorType.Green:
                            ledColor = LEDColorType.Green;
                            break;
                        case DisplayColorType.Red:
                            ledColor = LEDColorType.Red;
                            break;
                        case DisplayColorType.RGB:
                            break;
                        case DisplayColorType.Grey:
                            break;
                        case DisplayColorType.White:
                            break;
                        case DisplayColorType.Black:
                            break;
                        case DisplayColorType.Yellow:
                            break;
                        default:
                            break;
                    }
                    CancelAdjustPBox(ledColor);
                }
            }
            finally
            {
                if (isLock)
                {
                    Monitor.Exit(obj);
                }
            }
            #endregion
        }

        /// <summary>
        /// 寻找完点位后要定位点的采集矩形
        /// </summary>
        void ModuleCorrect_LocationPointRectEvent(object sender, LocationPointRectEventArgs e)
        {
        }
        /// <summary>
        /// 模组定位结束通知
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ModuleCorrect_AreaLocateEvent(object sender, RectPointEventArgs e)
        {
        }

        #endregion

        #region 显示过程框关闭按钮...
        /// <summary>
        /// 点击取消显示窗口关闭按钮
        /// </summary>
        void _frmProcessing_ExitEvent(object sender, EventArgs e)
        {
            // Cancel is started from the dialog's close button. The flags are set first, and a
            // paused manager is restarted so it can report the progress that acknowledges the
            // cancel. CancelWait then runs on a new worker thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(
                     _frmProcessing_ExitEvent), new Object[] { sender, e });
            }
            else
            {
                RefreshProcessText(str_CancelingWait);
                _bFrmProcessExited = true;
                _isCancelCorrect = true;
                if (_isPause == true)
                {
                    _isPause = false;
                    this.ModuleCorrect.ReStartProcess(false,false);
                }
                if (_thread != null)
                {
                    _thread = null;
                }
                _thread = new Thread(new ThreadStart(CancelWait));
                _thread.Start();
            }
        }

        void _frmProcessing_PauseEvent(object sender, EventArgs e)
        {
            // Odd clicks pause and even clicks resume. For example, the first click (count 1)
            // pauses and shows str_Pause; the second (count 2) waits 100 ms and calls
            // ReStartProcess(true, false).
            _pauseCount++;
            if (_pauseCount % 2 == 0)
            {
                Thread.Sleep(100);
                _isPause = false;
                this.ModuleCorrect.ReStartProcess(true,false);
            }
            else
            {
                _isPause = true;
                this.ModuleCorrect.Pause();
                ShowMessage(str_Pause);
            }
        }
        #endregion

        #region 控件UI状态改变方法...

        private void TotalAdjustPic(ImagType StateType)
        {
            // Walks the integer values 0 to count − 1 cast to StepsType, which assumes the enum
            // values run without gaps from 0. Values with no row in AdjustPicBoxLblImgColor are
            // ignored.
            int stepsLen = Enum.GetValues(typeof(StepsType)).Length;

            for (int i = 0; i < stepsLen; i++)
            {
                AdjustPicBoxLblImgColor((StepsType)i, StateType);
            }
        }

        private void AdjustPicBoxLblImgColor(StepsType CorrectStepsType, ImagType CorrectStateType)
        {
            // Invoke is synchronous, so when this returns from a worker thread the icon has
            // already been changed.
            if (this.InvokeRequired)
            {
                this.Invoke(new AdjustPicBoxLblImgColorDelegate(AdjustPicBoxLblImgColor),
                    new Object[] { CorrectStepsType, CorrectStateType });
            }
            else
            {
                // Each state maps to a label colour and a bitmap. A state not listed keeps the
                // grey Unavailable look.
                Color labelColor = Color.DarkGray;
                Bitmap picBitMap = Resources.Unavailable;

                switch (CorrectStateType)
                {
                    case ImagType.Unvalable:
                        labelColor = Color.DarkGray;
                        picBitMap = Resources.Unavailable;
                        break;
                    case ImagType.Wait:
                        labelColor = Color.Black;
                        picBitMap = Resources.Waiting;
                        break;
                    case ImagType.Doing:
                        labelColor = Color.Black;
                        picBitMap = Resources.Connecting;
                        break;
                    case ImagType.Succeed:
                        labelColor = Color.Black;
                        picBitMap = Resources.succeed;
                        break;
                    case ImagType.Failed:
                        labelColor = Color.Black;
                        picBitMap = Resources.Error;
                        break;
                }

                // Some steps share a row: UploadPreCoefs uses the red row, RGBLed the blue row,
                // and OpenCamera and InitCoef both use the base-coefficient row.
                switch (CorrectStepsType)
                {
                    case StepsType.UploadPreCoefs:
                        label_measureRLed.ForeColor = labelColor;
                        pictureBox_measureRLed.Image = picBitMap;
                        break;
                    case StepsType.RLed:
                        label_measureRLed.ForeColor = labelColor;
                        pictureBox_measureRLed.Image = picBitMap;
                        break;
                    case StepsType.GLed:
                        label_measureGLed.ForeColor = labelColor;
                        pictureBox_measureGLed.Image = picBitMap;
                        break;
                    case StepsType.BLed:
                        label_measureBLed.ForeColor = labelColor;
                        pictureBox_measureBLed.Image = picBitMap;
                        break;
                    case StepsType.RGBLed:
                        label_measureBLed.ForeColor = labelColor;
                        pictureBox_measureBLed.Image = picBitMap;
                        break;
                    case StepsType.CreateCoefs:
                        label_createCoefs.ForeColor = labelColor;
                        pictureBox_creatCoefs.Image = picBitMap;
                        break;
                    case StepsType.UploadCoefs:
                        label_uploadCoefs.ForeColor = labelColor;
                        pictureBox_upLoadCoefs.Image = picBitMap;
                        break;
                    case StepsType.SaveToFlash:
                        label_saveToFlash.ForeColor = labelColor;
                        pictureBox_saveToFlash.Image = picBitMap;
                        break;
                    case StepsType.SaveToDataBase:
                        label_saveToDatabase.ForeColor = labelColor;
                        pictureBox_saveToDB.Image = picBitMap;
                        break;
                    case StepsType.OpenCamera:
                        label_uploadBaseCoef.ForeColor = labelColor;
                        pictureBox_uploadBaseCoef.Image = picBitMap;
                        break;
                    case StepsType.InitCoef:
                        pictureBox_uploadBaseCoef.Image = picBitMap;
                        label_uploadBaseCoef.ForeColor = labelColor;
                        break;
                    case StepsType.AreaLocate:
                        break;
                    default:
                        break;
                }
            }
        }

        private delegate void NullCancelAdjustPBoxHandler();

        /// <summary>
        /// 定位失败，所有的校正步骤都失败
        /// </summary>
        private void NullCancelAdjustPBox()
        {
            // Marshals to the UI thread, then sets the cancel flag and shows the location-failure
            // message. It detaches the progress handlers and cancels the manager, swallowing any
            // exception, for example when the manager is null. It then marks as failed each single
            // colour in the step list and closes the dialog.
            if (this.InvokeRequired)
            {
                NullCancelAdjustPBoxHandler work = new NullCancelAdjustPBoxHandler(
                    NullCancelAdjustPBox);
                this.Invoke(work);
            }
            else
            {
                _isCancelCorrect = true;

                ShowMessage(str_TryAgain);

                RefreshProcessText(str_CancelingWait);
                try
                {

                    ErrMessageWrite.OutputTraceString("返回事件为空取消ModuleCorrect,取消事件挂接");
                    this.ModuleCorrect.SingleColorResultEvent -= ModuleCorrect_SingleColorResultEvent;
                    this.ModuleCorrect.LocationPointRectEvent -= ModuleCorrect_LocationPointRectEvent;
                    this.ModuleCorrect.ProcessStepInfoEvent -= ModuleCorrect_ProcessStepInfoEvent;
                    this.ModuleCorrect.Cancel();
                }
                catch
                {
                }

                if (_listStepTypes.Contains(StepsType.RLed))
                {
                    AdjustPicBoxLblImgColor(StepsType.RLed, ImagType.Failed);
                }
                if (_listStepTypes.Contains(StepsType.GLed))
                {
                    AdjustPicBoxLblImgColor(StepsType.GLed, ImagType.Failed);
                }
                if (_listStepTypes.Contains(StepsType.BLed))
                {
                    AdjustPicBoxLblImgColor(StepsType.BLed, ImagType.Failed);
                }
                CloseProcessingText();
            }
        }
        private delegate void CancelAdjustPBoxHandler(LEDColorType colorType);
        /// <summary>
        /// 取消当前的操作
        /// </summary>
        private void CancelAdjustPBox(LEDColorType colorType)
        {
            // Only automatic runs update icons here. The given colour fails. Each other colour
            // fails if still in progress, or is marked succeeded if its step is listed. For
            // example, Green with red finished and listed, and blue still running, gives red
            // succeeded, green failed, blue failed. Any colour other than red or green is handled
            // as blue.
            if (this.InvokeRequired)
            {
                CancelAdjustPBoxHandler work = new CancelAdjustPBoxHandler(
                    this.CancelAdjustPBox);
                this.Invoke(work, new Object[] { colorType });
            }
            else
            {
                if (_curMethod == CorrectMethodType.Auto)
                {
                    if (colorType == LEDColorType.Red)
                    {
                        AdjustPicBoxLblImgColor(StepsType.RLed, ImagType.Failed);
                        if (_isAnalyseGreen)
                        {
                            AdjustPicBoxLblImgColor(StepsType.GLed, ImagType.Failed);
                        }
                        else
                        {
                            if (_listStepTypes.Contains(StepsType.GLed))
                            {
                                AdjustPicBoxLblImgColor(StepsType.GLed, ImagType.Succeed);
                            }
                        }
                        if (_isAnalyseBlue)
                        {
                            AdjustPicBoxLblImgColor(StepsType.BLed, ImagType.Failed);
                        }
                        else
                        {
                            if (_listStepTypes.Contains(StepsType.BLed))
                            {
                                AdjustPicBoxLblImgColor(StepsType.BLed, ImagType.Succeed);
                            }
                        }
                    }
                    else if (colorType == LEDColorType.Green)
                    {
                        if (_isAnalyseRed)
                        {
                            AdjustPicBoxLblImgColor(StepsType.RLed, ImagType.Failed);
                        }
                        else
                        {
                            if (_listStepTypes.Contains(StepsType.RLed))
                            {
                                AdjustPicBoxLblImgColor(StepsType.RLed, ImagType.Succeed);
                            }
                        }
                        AdjustPicBoxLblImgColor(StepsType.GLed, ImagType.Failed);
                        if (_isAnalyseBlue)
                        {
                            AdjustPicBoxLblImgColor(StepsType.BLed, ImagType.Failed);
                        }
                        else
                        {
                            if (_listStepTypes.Contains(StepsType.BLed))
                            {
                                AdjustPicBoxLblImgColor(StepsType.BLed, ImagType.Succeed);
                            }
                        }
                    }
                    else
                    {
                        if (_isAnalyseRed)
                        {
                            AdjustPicBoxLblImgColor(StepsType.RLed, ImagType.Failed);
                        }
                        else
                        {
                            if (_listStepTypes.Contains(StepsType.RLed))
                            {
                                AdjustPicBoxLblImgColor(StepsType.RLed, ImagType.Succeed);
                            }
                        }
                        if (_isAnalyseGreen)
                        {
                            AdjustPicBoxLblImgColor(StepsType.GLed, ImagType.Failed);
                        }
                        else
                        {
                            if (_listStepTypes.Contains(StepsType.GLed))
                            {
                                AdjustPicBoxLblImgColor(StepsType.GLed, ImagType.Succeed);
                            }
                        }
                        AdjustPicBoxLblImgColor(StepsType.BLed, ImagType.Failed);
                    }
                }

                if (_curMethod == CorrectMethodType.Auto)
                {
                    // The same rules are applied again for an RGBLed run. Without RGBLed, only the
                    // given colour is marked as failed.
                    if (_listStepTypes.Contains(StepsType.RGBLed))
                    {
                        if (colorType == LEDColorType.Red)
                        {
                            AdjustPicBoxLblImgColor(StepsType.RLed, ImagType.Failed);
                            if (_isAnalyseGreen)
                            {
                                AdjustPicBoxLblImgColor(StepsType.GLed, ImagType.Failed);
                            }
                            else
                            {
                                if (_listStepTypes.Contains(StepsType.GLed))
                                {
                                    AdjustPicBoxLblImgColor(StepsType.GLed, ImagType.Succeed);
                                }
                            }
                            if (_isAnalyseBlue)
                            {
                                AdjustPicBoxLblImgColor(StepsType.BLed, ImagType.Failed);
                            }
                            else
                            {
                                if (_listStepTypes.Contains(StepsType.BLed))
                                {
                                    AdjustPicBoxLblImgColor(StepsType.BLed, ImagType.Succeed);
                                }
                            }
                        }
                        else if (colorType == LEDColorType.Green)
                        {
                            if (_isAnalyseRed)
                            {
                                AdjustPicBoxLblImgColor(StepsType.RLed, ImagType.Failed);
                            }
                            else
                            {
                                if (_listStepTypes.Contains(StepsType.RLed))
                                {
                                    AdjustPicBoxLblImgColor(StepsType.RLed, ImagType.Succeed);
                                }
                            }
                            AdjustPicBoxLblImgColor(StepsType.GLed, ImagType.Failed);
                            if (_isAnalyseBlue)
                            {
                                AdjustPicBoxLblImgColor(StepsType.BLed, ImagType.Failed);
                            }
                            else
                            {
                                if (_listStepTypes.Contains(StepsType.BLed))
                                {
                                    AdjustPicBoxLblImgColor(StepsType.BLed, ImagType.Succeed);
                                }
                            }
                        }
                        else
                        {
                            if (_isAnalyseRed)
                            {
                                AdjustPicBoxLblImgColor(StepsType.RLed, ImagType.Failed);
                            }
                            else
                            {
                                if (_listStepTypes.Contains(StepsType.RLed))
                                {
                                    AdjustPicBoxLblImgColor(StepsType.RLed, ImagType.Succeed);
                                }
                            }
                            if (_isAnalyseGreen)
                            {
                                AdjustPicBoxLblImgColor(StepsType.GLed, ImagType.Failed);
                            }
                            else
                            {
                                if (_listStepTypes.Contains(StepsType.GLed))
                                {
                                    AdjustPicBoxLblImgColor(StepsType.GLed, ImagType.Succeed);
                                }
                            }
                            AdjustPicBoxLblImgColor(StepsType.BLed, ImagType.Failed);
                        }
                    }
                    else
                    {
                        if (colorType == LEDColorType.Red)
                        {
                            AdjustPicBoxLblImgColor(StepsType.RLed, ImagType.Failed);
                        }
                        else if (colorType == LEDColorType.Green)
                        {
                            AdjustPicBoxLblImgColor(StepsType.GLed, ImagType.Failed);
                        }
                        else if (colorType == LEDColorType.Blue)
                        {
                            AdjustPicBoxLblImgColor(StepsType.BLed, ImagType.Failed);
                        }
                    }
                }
            }
        }

        private delegate void SingleCancelHandler(SingleColorResultEventArgs e);

        /// <summary>
        /// 单色图像分析开始后的取消事件
        /// </summary>
        /// <param name="e"></param>
        private void SingleCancel(SingleColorResultEventArgs e)
        {
            // Non-RGB colour types count as blue. The dialog stays open during a border restart,
            // because the caller reopens it.
            if (this.InvokeRequired)
            {
                SingleCancelHandler work = new SingleCancelHandler(
                    this.SingleCancel);
                this.Invoke(work, new Object[] { e });
            }
            else
            {
                LEDColorType ledColor = LEDColorType.Blue;
                switch (e.CaptureParam.ColorType)
                {
                    case DisplayColorType.Blue:
                        ledColor = LEDColorType.Blue;
                        break;
                    case DisplayColorType.Green:
                        ledColor = LEDColorType.Green;
                        break;
                    case DisplayColorType.Red:
                        ledColor = LEDColorType.Red;
                        break;
                    case DisplayColorType.RGB:
                        break;
                    case DisplayColorType.Grey:
                        break;
                    case DisplayColorType.White:
                        break;
                    case DisplayColorType.Black:
                        break;
                    case DisplayColorType.Yellow:
                        break;
                    default:
                        break;
                }
                CancelAdjustPBox(ledColor);
                if (!_isBorderReCorrect)
                {
                    CloseProcessingText();
                }
            }
        }
        #endregion

        private delegate void ShowProcessTextDelegate(string processText, bool isShowCancelBtn,
            bool isShowPauseButton);

        /// <summary>
        /// BeginInvoke returns at once, so from a worker thread the dialog appears later. A visible
        /// dialog is closed and replaced, so each call starts a fresh dialog with the pause count
        /// back at 0.
        /// </summary>
        private void ShowProcessingTextDialog(string processText, bool isShowCancelBtn, bool isShowPauseButton)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new ShowProcessTextDelegate(ShowProcessingTextDialog),
                    new Object[] { processText, isShowCancelBtn, isShowPauseButton });
            }
            else
            {
                if (_frmProcessing == null || _frmProcessing.IsDisposed)
                {
                    _frmProcessing = new Form_Processing(50);
                    _frmProcessing.ExitEvent += new EventHandler(_frmProcessing_ExitEvent);
                }
                if (_frmProcessing.Visible)
                {
                    _frmProcessing.Close();
                    _frmProcessing = new Form_Processing(50);
                    _frmProcessing.ExitEvent += new EventHandler(_frmProcessing_ExitEvent);
                }

                _frmProcessing.IsShowCancelButton = isShowCancelBtn;
                _bFrmProcessExited = false;
                ErrMessageWrite.OutputTraceString(System.AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>ShowProcessingTextDialog>>>>" + processText);
                if (!_bFrmProcessExited)
                {
                    _frmProcessing.ShowProcessTextDialog(this.ParentForm, processText);
                }
                _bFrmProcessExited = false;
                _pauseCount = 0;
            }
        }

        private delegate void RefreshProcessTextnNewDelegate(string processText, bool isShowCancelBtn,
            bool isShowPauseButton);
        /// <summary>
        /// 刷新文字和待显示的单选按钮
        /// </summary>
        /// <param name="processText"></param>
        /// <param name="isShowCancelBtn"></param>
        /// <param name="isShowPauseButton"></param>
        private void RefreshProcessText(string processText, bool isShowCancelBtn,
            bool isShowPauseButton)
        {
            // Unlike the one-argument overload, this creates a new dialog when none is visible.
            // The step-start handler relies on that to open a dialog for steps, such as the
            // database save, that are started without one.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new RefreshProcessTextnNewDelegate(RefreshProcessText),
                    new Object[] { processText, isShowCancelBtn, isShowPauseButton });
            }
            else
            {
                if (_frmProcessing == null || _frmProcessing.IsDisposed || !_frmProcessing.Visible)
                {
                    _frmProcessing = new Form_Processing(50);
                    _frmProcessing.ExitEvent += new EventHandler(_frmProcessing_ExitEvent);
                }
                _frmProcessing.IsShowCancelButton = isShowCancelBtn;
                ErrMessageWrite.OutputTraceString(System.AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>RefreshProcessText>>>>" + processText);
                _frmProcessing.RefreshText(this.ParentForm, processText);
            }
        }

        private delegate void SingleDealHandler(SingleColorResultEventArgs e);

        private void SingleDeal(SingleColorResultEventArgs e)
        {
            if (this.InvokeRequired)
            {
                SingleDealHandler work = new SingleDealHandler(SingleDeal);
                this.Invoke(work, new Object[] { e });
            }
            else
            {
                string strText = "";
                // ErrSetParam pauses the manager, closes the dialog and restarts the whole
                // automatic flow, posted to the UI thread. StartModuleCorrect disposes the current manager
                // there, so nothing after this call may rely on it.
                if (e.ErrType == (uint)CorrectErrorType.ErrSetParam)
                {
                    _isUseLowSpeed = true;
                    this.ModuleCorrect.Pause();
                    e.IsAddCapture = true;
                    CloseProcessingText();
                    this.BeginInvoke(new NoParasDelegate(ReStartLowSpeed));
                    return;
                }
                // A network error pauses the manager and passes the error to
                // Form_Main.ErrCorrectManager. Any other error pauses the manager and shows a
                // mapped message. IsAddCapture is set on the event in every branch.
                if (e.ErrType == (uint)CorrectErrorType.ErrNetworkInvalid)
                {
                    e.IsAddCapture = true;
                    this.ModuleCorrect.Pause();
                    Form_Main.ErrCorrectManager(e.ErrType, this);
                    CloseProcessingText();
                }
                else
                {
                    e.IsAddCapture = true;
                    this.ModuleCorrect.Pause();
                    strText = GetSingleColorResultErrtypeMessage(e);
                    ShowMessage(strText);
                    CloseProcessingText();
                }
            }
        }

        /// <summary>
        /// Reruns the full automatic list. It is posted with BeginInvoke, so it runs after
        /// SingleDeal has returned.
        /// </summary>
        private void ReStartLowSpeed()
        {
            StartModuleCorrect(_autoStepList, CorrectMethodType.Auto);
        }

        /// <summary>
        /// 采集图像结束的回调
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private string GetSingleColorResultErrtypeMessage(SingleColorResultEventArgs e)
        {
            // Differs from GetFailedShowImage: ErrCameraNULL and ErrCaptureTimeout give the
            // capture message, and ErrCaptureUnfinished gives the LCT message. A full disk always
            // wins. Other messages get the colour prefix; for example, ErrCaptureTimeout on blue
            // gives str_BlueNow + str_CaptureLongTime.
            string strResult = str_ErrorLum;
            switch ((uint)e.ErrType)
            {
                case (uint)CorrectErrorType.ErrDomain:
                case (uint)CorrectErrorType.ErrDomainMid:
                case (uint)CorrectErrorType.ErrDomainMin:
                case (uint)CorrectErrorType.ErrDomainUN:
                case (uint)CorrectErrorType.ErrCameraNULL:
                case (uint)CorrectErrorType.ErrDomainUND:
                case (uint)CorrectErrorType.ErrDomainName:
                case (uint)CorrectErrorType.ErrBlockSize:
                case (uint)CorrectErrorType.ErrBlockCol:
                case (uint)CorrectErrorType.ErrCaptureTimeout:
                case (uint)CorrectErrorType.ErrBlockRow:
                case (uint)CorrectErrorType.ErrPicSave:
                case (uint)CorrectErrorType.ErrDomainIllegal:
                case (uint)CorrectErrorType.ErrPicValueTooBig:
                    strResult = str_CaptureLongTime;
                    ModuleCorrectManager._isCameraErrorPause = true;
                    break;
                case (uint)CorrectErrorType.ErrLocationPoint:
                    strResult = str_LocationError;
                    break;
                case (uint)CorrectErrorType.ErrReadCorrectImage:
                case (uint)CorrectErrorType.ErrStructBorder:
                    strResult = str_ReadImageError;
                    break;
                case (uint)CorrectErrorType.ErrSpeedLctNoConnect:
                case (uint)CorrectErrorType.ErrSetNewLightCo:
                case (uint)CorrectErrorType.ErrSetSingleLed:
                case (uint)CorrectErrorType.ErrReadParam:
                case (uint)CorrectErrorType.ErrReadRefinePara:
                case (uint)CorrectErrorType.ErrWriteCoefs:
                case (uint)CorrectErrorType.ErrWriteNewCoefs:
                case (uint)CorrectErrorType.ErrWriteRefinePara:
                case (uint)CorrectErrorType.ErrReadLCTPort:
                case (uint)CorrectErrorType.ErrParam:
                case (uint)CorrectErrorType.ErrMoveResolution:
                case (uint)CorrectErrorType.ErrContorllor_None:
                case (uint)CorrectErrorType.ErrSetDispaly:
                case (uint)CorrectErrorType.ErrReadLCTVersion:
                case (uint)CorrectErrorType.ErrCaptureUnfinished:
                    strResult = str_LCT;
                    ModuleCorrectManager._isCameraErrorPause = true;
                    break;
                case (uint)CorrectErrorType.ErrCurve:
                    strResult = str_curve;
                    break;
                default:
                    break;
            }
            if (e.ErrType == (uint)CorrectErrorType.ErrDiskNotFree)
            {
                message = str_DiskFreeNotOk + Directory.GetDirectoryRoot(Form_Main.StrFileFloder) + str_FreeNotOk;
            }
            else
            {
                if (strResult == str_LCT)
                {
                    message = strResult;
                }
                else
                {
                    switch (e.CaptureParam.ColorType)
                    {
                        case DisplayColorType.Red:
                            message = str_RedNow + strResult;
                            break;
                        case DisplayColorType.Green:
                            message = str_GreenNow + strResult;
                            break;
                        case DisplayColorType.Blue:
                            message = str_BlueNow + strResult;
                            break;
                    }
                }
            }
            return message;
        }

        private delegate void NoParasDelegate();
        private void CloseProcessingText()
        {
            // Invoke blocks until the dialog is gone. Setting the field to null makes the next
            // show or refresh build a new dialog.
            if (this.InvokeRequired)
            {
                this.Invoke(new NoParasDelegate(CloseProcessingText), null);
            }
            else
            {
                if (_frmProcessing != null)
                {
                    _frmProcessing.Hide();
                    _frmProcessing.Close();
                    _frmProcessing = null;
                }
            }
        }

        private delegate void ShowMessageHandler(string message);

        private void ShowMessage(string message)
        {
            // Marshals through the parent form, so this control must be hosted in a form; a null
            // ParentForm throws.
            if (this.ParentForm.InvokeRequired)
            {
                ShowMessageHandler work = new ShowMessageHandler(ShowMessage);
                this.ParentForm.Invoke(work, new Object[] { message });
                return;
            }
            else
            {
                CustomMessageBox.ShowTopMostCustomMessageBox(
                    this.ParentForm, message, str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Warning);
            }
        }

        private delegate void RefreshProcessTextDelegate(string processText);
        /// <summary>
        /// 刷新过程窗口上的文字
        /// </summary>
        /// <param name="processText"></param>
        private void RefreshProcessText(string processText)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new RefreshProcessTextDelegate(RefreshProcessText),
                    new Object[] { processText });
            }
            else
            {
                // Unlike the three-argument overload, this never creates a dialog. Capture
                // counters are therefore shown only while a dialog is already open.
                if (_frmProcessing == null || _frmProcessing.IsDisposed || !_frmProcessing.Visible)
                {
                    return;
                }
                ErrMessageWrite.OutputTraceString(System.AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>RefreshProcessText>>>>" + processText);
                _frmProcessing.RefreshText(this.ParentForm, processText);
            }
        }
        #endregion
        #endregion
    }
}
