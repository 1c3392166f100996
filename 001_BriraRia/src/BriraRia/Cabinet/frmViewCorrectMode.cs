/*
 * Lets an operator view and adjust a cabinet's correction targets against its measured red, green
 * and blue chromaticities, preview the resulting coefficients on the screen, and apply them.
 * Targets live in the shared parameter object Form_Main.BindingParas.List[0]. On load the form
 * copies them into _ledCIE and the ratio dictionaries, so Restore or a discard on close can put
 * them back. Preview runs on worker threads: CreateCoef queues a create step on the
 * CorrectProcessManage and waits on _createCoefReset, SaveCoef sends the coefficients as a
 * quick-view file and waits on _manualWaitEvent, and SaveAndViewCoef sends gamma and view files.
 * The core's step events and the controller's file callback set those ManualResetEvents, so each
 * sender resets its event just before sending, and the handlers stay attached until CancelEvent
 * runs on close. Apply writes the edited targets into the parameters, checks them, then runs the
 * create, upload, flash and database steps.
 */
using Nova.Control.ColorGamut;
using Nova.Control.Correct.AdjustmentTarget;
using Nova.Correct.Application;
using Nova.Correct.Base;
using Nova.Correct.ColorGamutInfo;
using Nova.Correct.ComputeCommon;
using Nova.Correct.CorrectProcess;
using Nova.Correct.Log;
using Nova.Correct.QuickViewCorrect;
using Nova.Correct.QuickViewCorrect.CommunicationFile;
using Nova.Correct.QuickViewCorrectCommon;
using Nova.LCT.CorrectionProtocol;
using Nova.Resource.Language;
using Nova.Windows.Forms;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using LEDColorType = Nova.Correct.Base.LEDColorType;
using TargetGamutInfo = Nova.Control.Correct.AdjustmentTarget.TargetGamutInfo;
using XmlNodeList = System.Xml.XmlNodeList;

namespace BriraRia.Cabinet
{
    public partial class frmViewCorrectMode : Form
    {
        #region 字段属性

        #region 私有字段
        /// <summary>
        /// Core coefficient manager, injected through CabCorrectProcessManage. When it is null,
        /// Preview only asks for a capture and Apply closes the form instead of queuing steps.
        /// </summary>
        private CorrectProcessManage _correctProcessManage;

        /// <summary>
        /// Language strings loaded in Load, keyed by lower-cased names. It stays null until then,
        /// and every lookup checks for null so the built-in defaults stand.
        /// </summary>
        private Hashtable _infoTable;
        /// <summary>
        /// Set by the file callback when the controller returns a result (FileResultType 1) for a
        /// sent quick-view file. Each sender calls Reset right before LCT3_SendFile so that a
        /// signal left from an earlier send cannot end the new wait.
        /// </summary>
        private readonly ManualResetEvent _manualWaitEvent = new ManualResetEvent(false);
        //data
        private ushort[] _currentCoef;
        /// <summary>
        /// Set to ProcessSucceeded by the file callback each time it reads a result file; the gamma
        /// senders check it after their wait.
        /// </summary>
        private NetFreamResults _netFreamResultsSetBmp;
        //错误类型
        private uint _errType;
        //线程
        private Thread _createCoefThread;

        /// <summary>
        /// Correction mode copied on load. It presets the editor's mode and is written back to the
        /// parameters on restore.
        /// </summary>
        private CorrectTargetMode _correctTargetMode;
        /// <summary>
        /// Selects the quick-view route (coefficients, gamma and view sent as files through
        /// LCTCorrection) over the core upload step and the direct display commands.
        /// </summary>
        private bool _isQuickView = true;
        //与服务端通信文件工厂物联。
        private readonly CommunicationFileFactory _communicationFileFactory = new CommunicationFileFactory();
        /// <summary>
        /// Worker running SaveAndViewCoef. It is replaced on every display change once a preview
        /// exists, because a Thread that has been started cannot be started again.
        /// </summary>
        private Thread _threadQuickView;
        /// <summary>
        /// Released when the create-coefficient step ends, whether it succeeded or failed, or when
        /// the progress dialog is cancelled. CreateCoef resets it before queuing the step.
        /// </summary>
        private readonly ManualResetEvent _createCoefReset = new ManualResetEvent(false);
        //标记是否大的
        private bool _isLargeView;

        /// <summary>
        /// Becomes true once SaveAndViewCoef has sent the 2.2 gamma file and got its result. It
        /// stops later resends and tells FormClosing to send a gamma of 1.0 on the way out.
        /// </summary>
        private bool _isSetGamma;
        /// <summary>
        /// Chosen by the caller. OnlyViewMode hides Preview and closes on Apply without core steps,
        /// and it is the only mode in which SetColorGamut loads the measured point list into the
        /// chart.
        /// </summary>
        private ViewMode _viewMode;
        /// <summary>
        /// Copy of the parameter aim values taken on load, keyed by color. Restore and
        /// discard-on-close rebuild the targets from it, and it holds White only if the parameters
        /// did at load.
        /// </summary>
        private readonly SerializableDictionary<LEDColorType, MonoChroma> _ledCIE = new SerializableDictionary<LEDColorType, MonoChroma>();
        /// <summary>
        /// Ratio copies taken on load alongside _ledCIE. SetTargetToControl hands the editor
        /// duplicates of them, and ResetTargetValue writes them back to the parameters.
        /// </summary>
        private readonly SerializableDictionary<LEDColorType, double> _targetLumRatio = new SerializableDictionary<LEDColorType, double>();
        private readonly SerializableDictionary<LEDColorType, double> _targetColorRatio = new SerializableDictionary<LEDColorType, double>();
        //关闭手动
        private bool _closeManual;
        //是否已经预览过一次？
        private bool _isPriview;
        //窗体进度条
        private Form_Processing _frmProcessing;
        //上传系数信号量
        private readonly ManualResetEvent _uploadCoefReset = new ManualResetEvent(false);
        /// <summary>
        /// Set by the file callback when a type 1 result names the Gamma operation. The next two
        /// fields follow the same rule for View and Coef results.
        /// </summary>
        private readonly ManualResetEvent _gammaReset = new ManualResetEvent(false);
        private readonly ManualResetEvent _viewResultReset = new ManualResetEvent(false);
        private readonly ManualResetEvent _saveCoefReset = new ManualResetEvent(false);
        /// <summary>
        /// Set for a Server result of type 1 and also for a Server acknowledgment of type 0.
        /// </summary>
        private readonly ManualResetEvent _checkCompatibilityReset = new ManualResetEvent(false);
        //锁对象防止重复发文件
        readonly object _sendFileLock = new object();
        /// <summary>
        /// Two fixed quick-view output paths that GetQuickViewFile uses in turn, so consecutive
        /// sends write to different files.
        /// </summary>
        private readonly string _firstFileName = Path.Combine(Application.StartupPath, @"QuickView\quickView.xml");
        private readonly string _secondFileName = Path.Combine(Application.StartupPath, @"QuickView\quickView1.xml");
        /// <summary>
        /// Last output path handed out. It is empty before the first send, which therefore picks
        /// _firstFileName.
        /// </summary>
        private string _currentFileName = "";
        private CainetCorrectInfo CabinetCorrectInfo;
        /// <summary>
        /// Set by the progress dialog's cancel handler so that CreateCoef returns after its wait
        /// instead of sending coefficients. Preview clears it before each run.
        /// </summary>
        private bool _isExitCreateCoef;
        #endregion 私有字段

        #region 字符串

        /// <summary>
        /// Built-in texts. RelaodLangMsg replaces each one whose lower-cased name is present in the
        /// language table.
        /// </summary>
        private string str_UploadingCoef = "正在上传系数...";//0819
        private string str_SaveFlashCoef = "正在固化系数...";//0819
        private string str_SavingCoef = "正在保存系数到数据库...";//0819
        private string str_SetDisFailed = "发送显示区域命令失败";//0819
        private string str_CreateCoefFail = "生成校正系数失败";//0819
        private string str_UploadCoefFail = "上传校正系数失败";//0819
        private string str_SaveFlashCoefFail = "固化系数失败";//0819
        private string str_SaveToDataBaseFail = "保存系数失败";//0819
        private string str_TitleInfo = "提示";//0819
        private string str_openCorrectFailed = "校正开启失败！";//0819
        private string str_InitCoefing = "正在初始化系数...";//0819
        private string str_SendSaveCoefFail = "发送系数文件失败";//0819
        private string str_SendSaveCoefTimeOut = "发送系数文件超时";//0819
        private string str_SendGammaFail = "发送系数文件时失败";//0819
        private string str_SendGammaTimeOut = "发送系数文件时超时";//0819
        private string str_viewing = "正在显示...";//0819
        private string str_ViewCmdFail = "显示命令调用失败";//0819
        private string str_ViewCmdTimeOut = "显示命令调用超时";//0819
        private string str_CreateCoefTimeOut = "生成系数超时";//0819
        private string str_FirstCapture = "请先采集图像";//0819
        private string str_Canceling = "正在取消...";//0819
        private string str_FirstPriView = "请先进行预览操作";//0819
        private string str_ConfirmGiveUpModify = "确认要放弃当前修改的目标值吗？";//0819
        private string str_LctNoConn = "LCT没有连接！";//0819
        private string str_NoCapture = "请重新采集图像，未采集X,Z滤片图像，不能生成校正系数！";//0823
        /// <summary>
        /// Target and mode editor placed by InitializeComponent. Its TargetGamutInfo is what Apply,
        /// SetNewTarget and CheckTargetIsChange read.
        /// </summary>
        private UCAdjustmentTargetAndMode ucAdjustmentTargetAndMode;

        #endregion 字符串
        #endregion 字段属性

        #region 构造函数
        /// <summary>
        /// Main constructor. Unlike the parameterless one, it wires the editor's target event, and
        /// it records the view mode that decides the layout and what Apply does.
        /// </summary>
        public frmViewCorrectMode(ViewMode viewMode, int bright = 30)
        {
            InitializeComponent();
            _viewMode = viewMode;
            // Each target change in the editor redraws the chart through this handler.
            this.ucAdjustmentTargetAndMode.TargetColorGamutEvent += new Nova.Control.Correct.AdjustmentTarget.TargetColorGamutHandler(this.ucAdjustmentTargetAndMode_TargetColorGamutEvent);
            // The designer leaves the bar at Minimum 0 and Maximum 100, so a bright value outside
            // that range makes the Value setter throw ArgumentOutOfRangeException.
            this.hScrollBar_intensity.Value = bright;
            // Keeps the ratio label in step with the bar; for example, a bright of 45 shows
            // 45/100.
            this.label_intensityRatio.Text = this.hScrollBar_intensity.Value.ToString() + "/100";
        }
        #endregion 构造函数
        /// <summary>
        /// 获取当前亮度的值
        /// </summary>
        /// <returns></returns>
        public int getBright()
        {
            // Returns the bar value, which lies between 0 and 100 with the designer's range.
            return this.hScrollBar_intensity.Value;
        }
        /// <summary>
        /// Redraws both chart triangles from the measured values and the editor's new target, turns
        /// IsMoveWhite off as every chart redraw here does, then refreshes the area so the new
        /// triangles appear.
        /// </summary>
        private void ucAdjustmentTargetAndMode_TargetColorGamutEvent(object sender, Nova.Control.Correct.AdjustmentTarget.TargetColorGamutEventArgs args)
        {
            this.colorGamut.ChromaList =(List<Nova.Correct.ComputeCommon.ColorTriangleObject>)this.GetMeasTargetsTriList(GetOrgInfo(), args.TargetGamutInfo);
            this.colorGamut.IsMoveWhite = false;
            this.colorGamut.RefreshArea();
        }
        #region 属性
        //修正系数管理
        public CorrectProcessManage CabCorrectProcessManage
        {
            get
            {
                return _correctProcessManage;
            }
            set
            {
                _correctProcessManage = value;
                // Subscribing in the setter ties the step events to whichever manager is assigned.
                // CancelEvent removes them from the current manager on close.
                if (_correctProcessManage != null)
                {
                    //校正系数成功事件
                    _correctProcessManage.CurrentStartStepEvent += _correctProcessManage_CurrentStartStepEvent;
                    _correctProcessManage.CurrentEndStepEvent += _correctProcessManage_CurrentEndStepEvent;
                }
            }
        }
        #endregion

        /// <summary>
        /// Opens a progress dialog that names the step the core has just started, with cancel
        /// hidden. ShowProcessingTextDialog marshals to the UI thread itself, so this handler can
        /// run on the core's thread.
        /// </summary>
        private void _correctProcessManage_CurrentStartStepEvent(object sender, CurrentStepStartEventArgs e)
        {
            switch (e.StepType)
            {
                case StepsType.CreateCoefStep:
                    ShowProcessingTextDialog(str_InitCoefing, false);
                    break;

                case StepsType.UploadCoefStep:
                    ShowProcessingTextDialog(str_UploadingCoef, false);
                    break;

                case StepsType.SaveCoefToFlashStep:
                    ShowProcessingTextDialog(str_SaveFlashCoef, false);
                    break;

                case StepsType.SaveCoefToDataBaseStep:
                    ShowProcessingTextDialog(str_SavingCoef, false);
                    break;
            }
        }

        /// <summary>
        /// 响应内核发送来的消息，校正系数处理（生成系数，上传系数）结束
        /// </summary>
        private void _correctProcessManage_CurrentEndStepEvent(object sender, CurrentStepEndEventArgs e)
        {
            // Invoke runs the handler synchronously on the UI thread, so the fields and controls
            // below are touched only there, and the raising thread waits until it finishes.
            if (InvokeRequired)
            {
                Invoke(new CurrentStepEndEventHandler(_correctProcessManage_CurrentEndStepEvent), sender, e);
                return;
            }
            // Stored before any event is set, so a worker woken by _createCoefReset or
            // _uploadCoefReset reads this step's error code.
            _errType = e.ErrType;
            if (e.ErrType != 0)//出错处理
            {
                // On failure only the create and upload steps release a waiting worker; the flash
                // and database steps have no waiter and just report the error.
                switch (e.StepType)
                {
                    case StepsType.CreateCoefStep:
                        _createCoefReset.Set();
                        ShowMessage(str_CreateCoefFail, str_TitleInfo);
                        break;

                    case StepsType.UploadCoefStep:
                        _uploadCoefReset.Set();
                        ShowMessage(str_UploadCoefFail, str_TitleInfo);
                        break;

                    case StepsType.SaveCoefToFlashStep:
                        ShowMessage(str_SaveFlashCoefFail, str_TitleInfo);
                        break;

                    case StepsType.SaveCoefToDataBaseStep:
                        ShowMessage(str_SaveToDataBaseFail, str_TitleInfo);
                        break;
                }
                // A failing step closes the progress dialog and returns here, so the success
                // branch below never runs for it.
                CloseProcessingText();
                return;
            }
            // 不存在错误
            switch (e.StepType)
            {
                case StepsType.CreateCoefStep:
                    // Wakes CreateCoef. The progress dialog stays open until SaveCoef replaces it
                    // with its own text.
                    _createCoefReset.Set();
                    break;

                case StepsType.UploadCoefStep:
                    // After a successful upload the screen controls return to a known state:
                    // correction on, white, brightness 30. Setting these properties in code raises
                    // no Click or Scroll handler, so no display command is sent from here.
                    _uploadCoefReset.Set();
                    CloseProcessingText();
                    checkBox_enableCorrect.Checked = true;
                    this.radioButton_white.Checked = true;
                    hScrollBar_intensity.Value = 30;
                    label_intensityRatio.Text = "30/100";
                    // Records the uploaded targets as the new base before comparing; the
                    // comparison result is not used here.
                    CheckTargetIsChange(true);
                    break;

                case StepsType.SaveCoefToFlashStep:
                    CloseProcessingText();
                    break;

                case StepsType.SaveCoefToDataBaseStep:
                    CloseProcessingText();
                    break;
            }
        }

        /// <summary>
        /// Handles the controller's file answers. Only group 1, command 3 is processed. The result
        /// XML is read from e.FilePath and then either logged (FileResultType 0) or routed to the
        /// waiting operation (FileResultType 1).
        /// </summary>
        private void LCTCorrection_SendFileRequestEvent(object sender, OperateFileEventArgs e)
        {
            // The lock serialises callbacks, so event signalling and updates of
            // _netFreamResultsSetBmp from two answers cannot interleave.
            lock (_sendFileLock)
            {
                Nova.Correct.Log.ErrMessageWrite.OutputTraceString("发文件回调。。。。。" + e.Cmd.ToString());
                if (e.Group == 1 && e.Cmd != 2 && e.Cmd == 3)
                {
                    QuickViewCorrectResultXMLFile quickViewCorrectResultXMLFile = new QuickViewCorrectResultXMLFile();
                    // ReadAllBytes throws for a missing or locked file, and the exception
                    // propagates to whoever raised the event.
                    byte[] bytesFile = File.ReadAllBytes(e.FilePath);
                    quickViewCorrectResultXMLFile = quickViewCorrectResultXMLFile.DeSerilizeQuickViewCorrectResultXMLFile(bytesFile);
                    // Any result file that can be read marks success for the gamma checks,
                    // whatever operation result it carries.
                    _netFreamResultsSetBmp = NetFreamResults.ProcessSucceeded;
                    //暂时认为只有返回结果的时候，发送命令才算成功。
                    if (quickViewCorrectResultXMLFile.FileResultType == 0)
                    {
                        ErrMessageWrite.OutputTraceString("发文件回调。。。。。文件接收完成");
                        // A non-success result inside an acknowledgment is only logged; no waiter
                        // is released for it.
                        if (quickViewCorrectResultXMLFile.CommunicationFileFileOperResult !=
                          CommunicationFileFileOperResult.FileOperSucceeded)
                        {
                            Nova.Correct.Log.ErrMessageWrite.OutputErrorString(quickViewCorrectResultXMLFile.QuickViewCorrectOperType.ToString() + "发送快速查看校正效果文件失败" + quickViewCorrectResultXMLFile.CommunicationFileFileOperResult.ToString());
                        }
                        // A Server acknowledgment on its own already releases the compatibility
                        // event.
                        if (quickViewCorrectResultXMLFile.QuickViewCorrectOperType ==
                           QuickViewCorrectOperType.Server)
                        {
                            _checkCompatibilityReset.Set();
                        }
                        // Type 0 returns before _manualWaitEvent is set, so senders keep waiting
                        // for the type 1 result.
                        return;
                    }

                    // Type 1 carries the operation's outcome. The matching per-operation event is
                    // set, and _manualWaitEvent is set for every operation type, including types
                    // not listed in the switch.
                    if (quickViewCorrectResultXMLFile.FileResultType == 1)
                    {
                        switch (quickViewCorrectResultXMLFile.QuickViewCorrectOperType)
                        {
                            case QuickViewCorrectOperType.Server:
                                _checkCompatibilityReset.Set();
                                break;

                            case QuickViewCorrectOperType.Coef:
                                _saveCoefReset.Set();
                                break;

                            case QuickViewCorrectOperType.Gamma:
                                _gammaReset.Set();
                                break;

                            case QuickViewCorrectOperType.View:
                                // A View answer saying no applicable coefficient file was found
                                // means nothing has been previewed, so the operator is told to
                                // preview first. ShowMessage marshals the box and blocks this
                                // callback until the operator dismisses it.
                                if (quickViewCorrectResultXMLFile.CommunicationFileFileOperResult ==
                                    CommunicationFileFileOperResult.NoApplicableCorrectcoeFileFound)
                                {
                                    ShowMessage(str_FirstPriView, str_TitleInfo);
                                }
                                _viewResultReset.Set();
                                break;
                        }
                        _manualWaitEvent.Set();
                    }
                }
            }
        }

        /// <summary>
        /// Parameterless constructor. _viewMode keeps its default value and the editor's target
        /// event is not wired, so editor changes do not redraw the chart on a form built this way.
        /// </summary>
        public frmViewCorrectMode()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Toggles between a compact window that shows only the top group and an expanded one that
        /// adds the target editor and the buttons. Example: in OnlyViewMode the expanded size is
        /// 1153 by 630, wide enough for the chart at x 578; other modes expand to 584 by 630, which
        /// cuts the chart off.
        /// </summary>
        private void LinkLabel_ModifyTargetMouseClick(object sender, LinkLabelLinkClickedEventArgs e)
        {
            int size = 0;
            if (_viewMode == ViewMode.OnlyViewMode)
            {
                size = 1153;
            }
            else
            {
                size = 584;
            }

            if (!_isLargeView)
            {
                _isLargeView = true;
                this.Size = new Size(size,630);
                if (_viewMode == ViewMode.OnlyViewMode)
                {
                    this.VistaButton_PreView.Visible = false;
                }
                else
                {
                    // Preview is offered only outside OnlyViewMode; Apply is offered in every mode
                    // once the window is expanded.
                    this.VistaButton_PreView.Visible = true;
                }
                this.VistaButton_Apply.Visible = true;
            }
            else
            {
                _isLargeView = false;
                // A height of 174 leaves room for groupBox1 only (top 12, height 127). Both
                // buttons are hidden, so neither can be pressed while the window is collapsed.
                this.Size = new Size(584, 174);
                this.VistaButton_PreView.Visible = false;
                this.VistaButton_Apply.Visible = false;
            }
        }

        private void VistaButton_Restore_Click(object sender, EventArgs e)
        {
            // Restore puts the opening targets back into the editor, the chart and the parameters
            // in one step.
            SetTargetToControl(true);
        }

        /// <summary>
        /// 设置目标值到窗体控件；
        /// </summary>
        /// <param name="isRestoreTarget">是否还原系统初始值？</param>
        private void SetTargetToControl(bool isRestoreTarget)
        {
            // Loads the measured and target values into the control and the chart. With
            // isRestoreTarget, the target comes from _ledCIE (the targets the window opened with)
            // and is also written back to the parameters by ResetTargetValue. Otherwise it comes from the parameter aim values.
            TargetGamutInfo orgInfo = GetOrgInfo();
            TargetGamutInfo targetInfo = GetTargetInfo(isRestoreTarget);
            ucAdjustmentTargetAndMode.MeasureGamutInfo = orgInfo;
            ucAdjustmentTargetAndMode.TargetGamutInfo = targetInfo;
            // Tells the editor whether the cabinet carries a colorimeter, read from the same
            // parameter object.
            ucAdjustmentTargetAndMode.IsHasColorimeter = ((CabinetParasData)Form_Main.BindingParas.List[0]).IsCarryColorimeter;
            // The chart is drawn from the same measured and target sources as the editor, so both
            // show the same triangles.
            this.colorGamut.ChromaList =(List<Nova.Correct.ComputeCommon.ColorTriangleObject>)this.GetMeasTargetsTriList(GetOrgInfo(), this.GetTargetInfo(isRestoreTarget));
            this.colorGamut.IsMoveWhite = false;
            this.colorGamut.RefreshArea();
            // Maps the mode copied on load to the editor's enum. A value outside the three cases
            // leaves the editor's current mode.
            switch (_correctTargetMode)
            {
                case CorrectTargetMode.Lum:
                    ucAdjustmentTargetAndMode.AdjustmentTargetAndModeCorrectMode = AdjustmentTargetAndModeCorrectMode.Lum;
                    break;

                case CorrectTargetMode.NormalChroma:
                    ucAdjustmentTargetAndMode.AdjustmentTargetAndModeCorrectMode = AdjustmentTargetAndModeCorrectMode.NormalColor;
                    break;

                case CorrectTargetMode.BinChroma:
                    ucAdjustmentTargetAndMode.AdjustmentTargetAndModeCorrectMode = AdjustmentTargetAndModeCorrectMode.BinColor;
                    break;
            }
            //用于控制目标值调整变化；
            var targetColorRatio = new SerializableDictionary<LEDColorType, double>();
            var targetLumRatio = new SerializableDictionary<LEDColorType, double>();

            // The editor gets fresh dictionaries, so anything it writes into them leaves the
            // copies that Restore relies on unchanged.
            foreach (LEDColorType controlCorrectType in _targetColorRatio.Keys)
            {
                targetColorRatio.Add(controlCorrectType, _targetColorRatio[controlCorrectType]);
            }

            foreach (LEDColorType controlCorrectType in _targetLumRatio.Keys)
            {
                targetLumRatio.Add(controlCorrectType, _targetLumRatio[controlCorrectType]);
            }

            ucAdjustmentTargetAndMode.TargetColorRatio = targetColorRatio;
            ucAdjustmentTargetAndMode.TargetLumRatio = targetLumRatio;
            // Relative chroma is read from the parameters rather than from a load-time copy, so
            // Restore does not change it.
            ucAdjustmentTargetAndMode.IsRelativeChroma = ((CabinetParasData)Form_Main.BindingParas.List[0]).IsRelativeChroma;

            //如果还原系统目标值，则将得到的目标值赋值到参数项；
            if (isRestoreTarget)
            {
                // Only Restore writes the load-time copy back into the parameters; the load and
                // chart-drag callers pass false and leave the parameters as they are.
                ResetTargetValue();
            }
        }

        /// <summary>
        /// 是否还原目标值
        /// </summary>
        /// <param name="isRestoreTarget">是否3相机固有目标值；</param>
        /// <returns>目标值</returns>
        private TargetGamutInfo GetTargetInfo(bool isRestoreTarget)
        {
            // Builds the editor's target either from the load-time copy or from the current
            // parameter aims. White is filled only when that source has a White entry; otherwise
            // those fields keep TargetGamutInfo's defaults.
            TargetGamutInfo targetInfo = new TargetGamutInfo();
            if (isRestoreTarget)
            {
                targetInfo.RLum = (float)_ledCIE[LEDColorType.RED].LedLum;
                targetInfo.RCx = (float)_ledCIE[LEDColorType.RED].LedCx;
                targetInfo.RCy = (float)_ledCIE[LEDColorType.RED].LedCy;
                targetInfo.GLum = (float)_ledCIE[LEDColorType.GREEN].LedLum;
                targetInfo.GCx = (float)_ledCIE[LEDColorType.GREEN].LedCx;
                targetInfo.GCy = (float)_ledCIE[LEDColorType.GREEN].LedCy;
                targetInfo.BLum = (float)_ledCIE[LEDColorType.BLUE].LedLum;
                targetInfo.BCx = (float)_ledCIE[LEDColorType.BLUE].LedCx;
                targetInfo.BCy = (float)_ledCIE[LEDColorType.BLUE].LedCy;
                if (_ledCIE.ContainsKey(LEDColorType.White))
                {
                    targetInfo.WLum = (float)_ledCIE[LEDColorType.White].LedLum;
                    targetInfo.WCx = (float)_ledCIE[LEDColorType.White].LedCx;
                    targetInfo.WCy = (float)_ledCIE[LEDColorType.White].LedCy;
                }
            }
            else
            {
                // Reads the live aims, which Apply and chart drags may have changed since load.
                targetInfo.RLum = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.RED].LedLum;
                targetInfo.RCx = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.RED].LedCx;
                targetInfo.RCy = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.RED].LedCy;
                targetInfo.GLum = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.GREEN].LedLum;
                targetInfo.GCx = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.GREEN].LedCx;
                targetInfo.GCy = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.GREEN].LedCy;
                targetInfo.BLum = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.BLUE].LedLum;
                targetInfo.BCx = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.BLUE].LedCx;
                targetInfo.BCy = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.BLUE].LedCy;
                if (((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim.ContainsKey(LEDColorType.White))
                {
                    targetInfo.WLum = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.White].LedLum;
                    targetInfo.WCx = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.White].LedCx;
                    targetInfo.WCy = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.White].LedCy;
                }
            }
            return targetInfo;
        }

        /// <summary>
        /// Measured primaries from LedCIE, packed as a TargetGamutInfo. White is not filled, so
        /// those fields keep their defaults.
        /// </summary>
        private static TargetGamutInfo GetOrgInfo()
        {
            TargetGamutInfo orgInfo = new TargetGamutInfo();
            orgInfo.RLum = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[LEDColorType.RED].LedLum;
            orgInfo.RCx = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[LEDColorType.RED].LedCx;
            orgInfo.RCy = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[LEDColorType.RED].LedCy;
            orgInfo.GLum = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[LEDColorType.GREEN].LedLum;
            orgInfo.GCx = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[LEDColorType.GREEN].LedCx;
            orgInfo.GCy = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[LEDColorType.GREEN].LedCy;
            orgInfo.BLum = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[LEDColorType.BLUE].LedLum;
            orgInfo.BCx = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[LEDColorType.BLUE].LedCx;
            orgInfo.BCy = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[LEDColorType.BLUE].LedCy;
            return orgInfo;
        }

        /// <summary>
        /// 还原目标值。
        /// </summary>
        private void ResetTargetValue()
        {
            //目标值
            ((CabinetParasData)Form_Main.BindingParas.List[0]).TargetColorRatio = _targetColorRatio;
            ((CabinetParasData)Form_Main.BindingParas.List[0]).TargetLumRatio = _targetLumRatio;
            ((CabinetParasData)Form_Main.BindingParas.List[0]).CorrectTargetMode = _correctTargetMode;

            ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.RED].LedLum = (float)_ledCIE[LEDColorType.RED].LedLum;
            ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.RED].LedCx = (float)_ledCIE[LEDColorType.RED].LedCx;
            ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.RED].LedCy = (float)_ledCIE[LEDColorType.RED].LedCy;
            ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.GREEN].LedLum = (float)_ledCIE[LEDColorType.GREEN].LedLum;
            ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.GREEN].LedCx = (float)_ledCIE[LEDColorType.GREEN].LedCx;
            ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.GREEN].LedCy = (float)_ledCIE[LEDColorType.GREEN].LedCy;
            ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.BLUE].LedLum = (float)_ledCIE[LEDColorType.BLUE].LedLum;
            ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.BLUE].LedCx = (float)_ledCIE[LEDColorType.BLUE].LedCx;
            ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.BLUE].LedCy = (float)_ledCIE[LEDColorType.BLUE].LedCy;
            // White aims are written back only when the load-time copy has White, which is the
            // case whenever the parameters held White at load.
            if (_ledCIE.ContainsKey(LEDColorType.White))
            {
                ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.White].LedLum = (float)_ledCIE[LEDColorType.White].LedLum;
                ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.White].LedCx = (float)_ledCIE[LEDColorType.White].LedCx;
                ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.White].LedCy = (float)_ledCIE[LEDColorType.White].LedCy;
            }
        }

        /// <summary>
        /// Shows a processing form without a cancel button, offset by locationOff. The current
        /// instance is reused unless it is missing or disposed.
        /// </summary>
        private void ShowProcessingForm(Form parentFrom, string processText, Point locationOff)
        {
            if ((_frmProcessing == null) || _frmProcessing.IsDisposed)
            {
                _frmProcessing = new Form_Processing(50) { IsShowCancelButton = false };
            }
            _frmProcessing.LocationOff = locationOff;
            _frmProcessing.ShowProcessText(parentFrom, processText);
            _frmProcessing.Refresh();
        }

        /// <summary>
        /// 带关闭按钮，调用进度条。
        /// </summary>
        /// <param name="processText"></param>
        /// <param name="isShowCancelBtn">是否显示关闭按钮</param>
        private void ShowProcessingTextDialog(string processText, bool isShowCancelBtn)
        {
            // BeginInvoke queues the call on the UI thread and returns at once, so a worker such
            // as CreateCoef keeps running while the dialog opens.
            if (InvokeRequired)
            {
                BeginInvoke(new ShowProcessTextDelegate(ShowProcessingTextDialog), processText, isShowCancelBtn);
                return;
            }
            // A new dialog is created when none exists or the last one was disposed by
            // CloseProcessingText. It is moved down by its own height and its cancel event is
            // wired.
            if ((_frmProcessing == null) || _frmProcessing.IsDisposed)
            {
                _frmProcessing = new Form_Processing(50);
                _frmProcessing.Location = new Point(_frmProcessing.Location.X, _frmProcessing.Location.Y + _frmProcessing.Height);
                _frmProcessing.ExitEvent += _frmProcessing_ExitEvent;
            }
            // A visible dialog is closed and replaced, so only one progress dialog is open and
            // each new text gets a new window; the replacement is not moved down.
            if (_frmProcessing.Visible)
            {
                _frmProcessing.Close();
                _frmProcessing = new Form_Processing(50);
                _frmProcessing.ExitEvent += _frmProcessing_ExitEvent;
            }


            // Whether cancel is offered is decided per call: the start-step dialogs pass false and
            // the view step in SaveAndViewCoef passes true.
            _frmProcessing.IsShowCancelButton = isShowCancelBtn;
            ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + @">>>ShowProcessingTextDialog>>>>" + processText);
            _frmProcessing.ShowProcessTextDialog(this, processText);
        }

        /// <summary>
        /// Cancel from the progress dialog stops the core's dispatch. If a create-coefficient
        /// thread exists, it also raises the exit flag and releases that thread's wait, so
        /// CreateCoef returns at once instead of timing out after 10 seconds.
        /// </summary>
        private void _frmProcessing_ExitEvent(object sender, EventArgs e)
        {
            ShowProcessingTextDialog(str_Canceling, false);
            if (_correctProcessManage != null)
            {
                _correctProcessManage.StopDispatch();
            }
            if (_createCoefThread != null)
            {
                _isExitCreateCoef = true;
                _createCoefReset.Set();
            }
        }

        /// <summary>
        /// Changes the text of the open dialog without reopening it. Calls made while no dialog is
        /// visible are ignored.
        /// </summary>
        private void RefreshProcessText(string processText)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new RefreshProcessTextDelegate(RefreshProcessText), processText);
                return;
            }
            if ((_frmProcessing == null) || _frmProcessing.IsDisposed || (!_frmProcessing.Visible))
            {
                return;
            }
            ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + @">>>RefreshProcessText>>>>" + processText);
            _frmProcessing.RefreshText(this, processText);
        }

        /// <summary>
        /// Invoke, not BeginInvoke, so the dialog is gone before a worker caller goes on to its
        /// next send. The field keeps the disposed instance, which the IsDisposed checks elsewhere
        /// treat as absent.
        /// </summary>
        private void CloseProcessingText()
        {
            if (InvokeRequired)
            {
                Invoke(new NoParasDelegate(CloseProcessingText));
                return;
            }
            if (_frmProcessing != null)
            {
                _frmProcessing.Close();
                _frmProcessing.Dispose();
            }
        }

        private void hScrollBar_intensity_ValueChanged(object sender, EventArgs e)
        {
        }

        private void hScrollBar_intensity_TextChanged(object sender, EventArgs e)
        {
        }

        private void hScrollBar_intensity_MouseUp(object sender, MouseEventArgs e)
        {
        }
        /// <summary>
        /// 设置色域图颜色
        /// </summary>
        private void SetColorGamut()
        {
            // Only OnlyViewMode gets the measured point list. XIndex and YIndex are set to 1 and 2
            // before ListLxy is taken from the main form's manager, and the triangles come from
            // the current parameter aims.
            if (_viewMode == ViewMode.OnlyViewMode)
            {
                if (Form_Main.CorrectProcessManage != null)
                {
                    colorGamut.XIndex = 1;
                    colorGamut.YIndex = 2;
                    colorGamut.ListLxy = Form_Main.CorrectProcessManage.ListLxy;
                }

                this.colorGamut.ChromaList = (List<Nova.Correct.ComputeCommon.ColorTriangleObject>)this.GetMeasTargetsTriList(GetOrgInfo(), this.GetTargetInfo(false));
                this.colorGamut.IsMoveWhite = false;
                this.colorGamut.RefreshArea();
            }

        }
        /// <summary>
        /// 创建控制铁三角形
        /// </summary>
        /// <param name="_measureGamutInfo">测量的目标值</param>
        /// <param name="targetGamutInfo">控制的目标值</param>
        /// <returns></returns>
        private List<Nova.Correct.ComputeCommon.ColorTriangleObject> GetMeasTargetsTriList(
            TargetGamutInfo _measureGamutInfo, TargetGamutInfo targetGamutInfo)
        {
            // Returns two triangles in drawing order: the measured primaries in white at width 2,
            // then the targets in black at width 1. White points in the inputs are ignored.
            // Example: a measured red at (0.69, 0.30) and a target red at (0.68, 0.31) become the
            // first vertices of the two triangles.
            List<Nova.Correct.ComputeCommon.ColorTriangleObject> targetColorGamut = new List<Nova.Correct.ComputeCommon.ColorTriangleObject>();
            // 获得当前实际颜色空间三角形
            Nova.Correct.ComputeCommon.ColorTriangleObject triangle = new Nova.Correct.ComputeCommon.ColorTriangleObject();
            triangle.Triangle=new Nova.Correct.ComputeCommon.TrianglePoint(
                new PointF(_measureGamutInfo.RCx, _measureGamutInfo.RCy),
                new PointF(_measureGamutInfo.GCx, _measureGamutInfo.GCy),
                new PointF(_measureGamutInfo.BCx, _measureGamutInfo.BCy));
            triangle.ForeColor = Color.White;
            triangle.TrigleLineWidth = 2;
            targetColorGamut.Add(triangle);

            // 获得目标颜色空间三角形
            triangle = new Nova.Correct.ComputeCommon.ColorTriangleObject();
            triangle.Triangle=new Nova.Correct.ComputeCommon.TrianglePoint(
                new PointF(targetGamutInfo.RCx, targetGamutInfo.RCy),
                new PointF(targetGamutInfo.GCx, targetGamutInfo.GCy),
                new PointF(targetGamutInfo.BCx, targetGamutInfo.BCy));
            triangle.ForeColor = Color.Black;
            triangle.TrigleLineWidth = 1;
            targetColorGamut.Add(triangle);
            return targetColorGamut;
        }

        /// <summary>
        /// The designer wires all four color radios to this handler, so any color change resends
        /// the display.
        /// </summary>
        private void RadioButtonRedClick(object sender, EventArgs e)
        {
            LCT3LibSetDisplay();
        }

        /// <summary>
        /// Toggling correction resends the display, and that resend also applies the checkbox
        /// state.
        /// </summary>
        private void CheckBoxEnableCorrectClick(object sender, EventArgs e)
        {
            LCT3LibSetDisplay();
        }

        private void hScrollBar_intensity_Scroll(object sender, ScrollEventArgs e)
        {

            this.label_intensityRatio.Text = this.hScrollBar_intensity.Value.ToString() + "/100";
            // The label follows every scroll step, but the display command is sent only on
            // EndScroll, so a drag sends one command when the bar is released rather than one per
            // step.
            if ((e != null) && (e.Type == ScrollEventType.EndScroll))
            {
                LCT3LibSetDisplay();
            }
        }

        /// <summary>
        /// 预览
        /// </summary>

        private void VistaButton_PreView_Click(object sender, EventArgs e)
        {
            // Preview needs the controller link; without it the operator is told and nothing
            // starts.
            if (!Form_Main.IsLCTConnected)
            {
                CustomMessageBox.ShowTopMostCustomMessageBox(
                    ParentForm, str_LctNoConn, str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Information);
                return;
            }

            //分辨率检查
            if (!CheckResolution())
                return;
            //色域及亮度检查
            if (!CheckColorGamutAndLum())
                return;
            // A manager means images were captured. Coefficients are then built on a worker, so
            // the UI stays responsive while CreateCoef waits on the core.
            if (_correctProcessManage != null)
            {
                // A previous preview thread is aborted and dropped, because a Thread object cannot
                // be started twice; errors from the abort are only logged.
                if (_createCoefThread != null)
                {
                    try
                    {
                        _createCoefThread.Abort();
                    }
                    catch (Exception exp)
                    {
                        ErrMessageWrite.OutputErrorString(@"终止生成系数线程异常" + exp.Message);
                    }
                    _createCoefThread = null;
                }
                // Cleared before the start, so a cancel from an earlier run cannot end this one at
                // once.
                _isExitCreateCoef = false;
                if (_createCoefThread == null)
                {
                    _createCoefThread = new Thread(CreateCoef);
                }
                _createCoefThread.Start();
            }
            else
            {
                // Without a manager nothing was captured, so the operator is asked to capture
                // first.
                ShowMessage(str_FirstCapture, str_TitleInfo);
            }
        }
        private void VistaButton_Apply_Click(object sender, EventArgs e)
        {
            // Apply is refused when the cabinet's resolution does not match the stored one.
            if (!CheckResolution())
                return;

            //保存旧设置
            double Bred_x = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.RED].LedCx;
            // The current aims, White included, are kept in locals so they can be put back if the
            // edited targets fail the check below.
            double Bred_y = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.RED].LedCy;
            double Bred_Lum = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.RED].LedLum;
            double Bgreen_x = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.GREEN].LedCx;
            double Bgreen_y = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.GREEN].LedCy;
            double Bgreen_Lum = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.GREEN].LedLum;
            double Bblue_x = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.BLUE].LedCx;
            double Bblue_y = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.BLUE].LedCy;
            double Bblue_Lum = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.BLUE].LedLum;
            double Bwther_x = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.White].LedCx;
            double Bwther_y = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.White].LedCy;
            double Bwther_Lum = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.White].LedLum;

            ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.RED].LedCx = this.ucAdjustmentTargetAndMode.TargetGamutInfo.RCx;
            ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.RED].LedCy = this.ucAdjustmentTargetAndMode.TargetGamutInfo.RCy;
            ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.RED].LedLum = this.ucAdjustmentTargetAndMode.TargetGamutInfo.RLum;
            ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.GREEN].LedCx = this.ucAdjustmentTargetAndMode.TargetGamutInfo.GCx;
            ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.GREEN].LedCy = this.ucAdjustmentTargetAndMode.TargetGamutInfo.GCy;
            ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.GREEN].LedLum = this.ucAdjustmentTargetAndMode.TargetGamutInfo.GLum;
            ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.BLUE].LedCx = this.ucAdjustmentTargetAndMode.TargetGamutInfo.BCx;
            ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.BLUE].LedCy = this.ucAdjustmentTargetAndMode.TargetGamutInfo.BCy;
            ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.BLUE].LedLum = this.ucAdjustmentTargetAndMode.TargetGamutInfo.BLum;
            ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.White].LedCx = this.ucAdjustmentTargetAndMode.TargetGamutInfo.WCx;
            ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.White].LedCy = this.ucAdjustmentTargetAndMode.TargetGamutInfo.WCy;
            ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.White].LedLum = this.ucAdjustmentTargetAndMode.TargetGamutInfo.WLum;
            // The check reads LedCIEAim, which is why the editor's values were copied into the
            // parameters just above.
            if (CheckColorGamutAndLum())//检查颜色是否合格
            {
                // Maps the editor's mode back to the parameter enum.
                switch (ucAdjustmentTargetAndMode.AdjustmentTargetAndModeCorrectMode)
                {
                    case AdjustmentTargetAndModeCorrectMode.Lum:
                        ((CabinetParasData)Form_Main.BindingParas.List[0]).CorrectTargetMode = CorrectTargetMode.Lum;
                        break;

                    case AdjustmentTargetAndModeCorrectMode.NormalColor:
                        ((CabinetParasData)Form_Main.BindingParas.List[0]).CorrectTargetMode = CorrectTargetMode.NormalChroma;
                        break;

                    case AdjustmentTargetAndModeCorrectMode.BinColor:
                        ((CabinetParasData)Form_Main.BindingParas.List[0]).CorrectTargetMode = CorrectTargetMode.BinChroma;
                        break;
                }
                ((CabinetParasData)Form_Main.BindingParas.List[0]).TargetLumRatio = ucAdjustmentTargetAndMode.TargetLumRatio;
                ((CabinetParasData)Form_Main.BindingParas.List[0]).TargetColorRatio = ucAdjustmentTargetAndMode.TargetColorRatio;
                ((CabinetParasData)Form_Main.BindingParas.List[0]).IsRelativeChroma = ucAdjustmentTargetAndMode.IsRelativeChroma;
                //设置请求目标
                SetNewTarget();
                // In OnlyViewMode applying only stores the targets. _closeManual skips the discard
                // prompt in FormClosing, and the form closes with OK.
                if (_viewMode == ViewMode.OnlyViewMode)
                {
                    _closeManual = true;
                    DialogResult = DialogResult.OK;
                    Close();
                    return;
                }
                // Queues the full chain: create, upload, flash, database. Progress dialogs and
                // errors arrive through the step events, and a successful upload resets the screen
                // controls and records the new base targets; the form stays open.
                if (_correctProcessManage != null)
                {
                    List<StepsType> stepsType = new List<StepsType>();
                    // None of the steps takes parameters here, so an empty array is passed.
                    StepParamValue[] stepParamValue = new StepParamValue[0];

                    stepsType.Add(StepsType.CreateCoefStep); //开始初始化系数
                    stepsType.Add(StepsType.UploadCoefStep); //校正
                    stepsType.Add(StepsType.SaveCoefToFlashStep); //固化系数
                    stepsType.Add(StepsType.SaveCoefToDataBaseStep); //保存到数据库
                    _correctProcessManage.AddCorrectStep(stepsType, stepParamValue); //添加入栈。
                    _correctProcessManage.StartProcess(); //启动调用核心线程
                }
                else
                {
                    // Without a manager there are no coefficients to process, so the stored
                    // targets are the result and the form closes with OK.
                    _closeManual = true;
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
            else
            {
                //还原旧设置
                ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.RED].LedCx = Bred_x;
                ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.RED].LedCy = Bred_y;
                ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.RED].LedLum = Bred_Lum;
                ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.GREEN].LedCx = Bgreen_x;
                ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.GREEN].LedCy = Bgreen_y;
                ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.GREEN].LedLum = Bgreen_Lum;
                ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.BLUE].LedCx = Bblue_x;
                ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.BLUE].LedCy = Bblue_y;
                ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.BLUE].LedLum = Bblue_Lum;
                ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.White].LedCx = Bwther_x;
                ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.White].LedCy = Bwther_y;
                ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.White].LedLum = Bwther_Lum;
            }
        }

        /// <summary>
        /// Closing without Apply compares the aim values with the control. If they differ, the
        /// operator may keep the form open (Cancel) or discard. Discarding restores the targets the
        /// window opened with (_ledCIE) to both the core and the parameters.
        /// </summary>
        private void frmViewCorrectMode_FormClosing(object sender, FormClosingEventArgs e)
        {
            // _closeManual is true only after Apply closed the form, so any other close checks for
            // edits first.
            if (!_closeManual)
            {
                if (CheckTargetIsChange(false))
                {
                    if (CustomMessageBox.ShowTopMostCustomMessageBox(this, str_ConfirmGiveUpModify,
                                                                    str_TitleInfo,
                                                                    MessageBoxButtons.OKCancel, MessageBoxIconType.Question)
                        == DialogResult.Cancel)
                    {
                        // Cancel returns before any handler is detached, so the form keeps working
                        // as before.
                        e.Cancel = true;
                        return;
                    }
                    // Discarding restores the load-time targets in the core, when there is a
                    // manager, and in the parameters.
                    ResetTarget();
                }
            }
            // Only when SaveAndViewCoef changed the gamma does closing send a gamma file with 1.0,
            // wait up to 10 seconds for the result, and then set correction to the checkbox state.
            if (_isSetGamma && _isQuickView)
            {
                if ((Form_Main.LCTCorrection != null) && Form_Main.LCTCorrection.IsConnect)
                {
                    string fileName = GetQuickViewGammaFile(QuickViewCorrectOperType.Gamma, 1.0f);
                    // Reset right before sending, so a result left from an earlier send cannot end
                    // this wait.
                    _manualWaitEvent.Reset();
                    long hr = Form_Main.LCTCorrection.LCT3_SendFile((byte)1, (byte)2, "", fileName);
                    // A send failure, a timeout or a failed result still detaches the handlers
                    // before returning; e.Cancel is not set, so the form closes anyway.
                    if (hr != 0)
                    {
                        CancelEvent();
                        ShowMessage(str_SendGammaFail, str_TitleInfo);
                        CloseProcessingText();
                        return;
                    }

                    if (!_manualWaitEvent.WaitOne(10000, false))
                    {
                        CancelEvent();
                        ShowMessage(str_SendGammaTimeOut, str_TitleInfo);
                        CloseProcessingText();
                        return;
                    }
                    // Correction is set from the checkbox before the result flag is checked.
                    Form_Main.LCTCorrection.LCT3_EnableCorrection(checkBox_enableCorrect.Checked);
                    if (_netFreamResultsSetBmp != NetFreamResults.ProcessSucceeded)
                    {
                        CancelEvent();
                        ShowMessage(str_SendGammaFail, str_TitleInfo);
                        return;
                    }
                }
            }
            // Every path that lets the form close reaches CancelEvent, so the callback and the
            // step handlers are detached from the form.
            CancelEvent();
        }

        /// <summary>
        /// Reports whether the editor's targets differ from the parameter aims, the editor's mode
        /// from the base mode, or the blue XY settings from their base values.
        /// </summary>
        private bool CheckTargetIsChange(bool isLoadBase)
        {
            // Only the upload-success handler passes true. It records the aims just applied, the
            // blue XY settings and the target mode as the base, which makes the blue tests below
            // pass.
            if (isLoadBase)
            {
                ((CabinetParasData)Form_Main.BindingParas.List[0]).LedBaseCIEAim[LEDColorType.RED] = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.RED].CopyMonoChrama();
                ((CabinetParasData)Form_Main.BindingParas.List[0]).LedBaseCIEAim[LEDColorType.GREEN] = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.GREEN].CopyMonoChrama();
                ((CabinetParasData)Form_Main.BindingParas.List[0]).LedBaseCIEAim[LEDColorType.BLUE] = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.BLUE].CopyMonoChrama();

                ((CabinetParasData)Form_Main.BindingParas.List[0]).LedBaseCIEAim[LEDColorType.White] = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.White].CopyMonoChrama();
              

                ((CabinetParasData)Form_Main.BindingParas.List[0]).BlueBaseIsXyChange = ((CabinetParasData)Form_Main.BindingParas.List[0]).BlueIsXyChange;
                ((CabinetParasData)Form_Main.BindingParas.List[0]).BlueBaseXyCxRatio = ((CabinetParasData)Form_Main.BindingParas.List[0]).BlueXyCxRatio;
                ((CabinetParasData)Form_Main.BindingParas.List[0]).BlueBaseXyCyRatio = ((CabinetParasData)Form_Main.BindingParas.List[0]).BlueXyCyRatio;
                ((CabinetParasData)Form_Main.BindingParas.List[0]).CorrectBaseCabinetMode = ((CabinetParasData)Form_Main.BindingParas.List[0]).CorrectBaseCabinetMode;
                ((CabinetParasData)Form_Main.BindingParas.List[0]).CorrectBaseTargetMode = ((CabinetParasData)Form_Main.BindingParas.List[0]).CorrectTargetMode;
            }

            //红色
            if (!equalsDoubleAndFloat(((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.RED].LedLum, ucAdjustmentTargetAndMode.TargetGamutInfo.RLum, 2))
            {
                // Luminance is compared at 2 decimals and chromaticity at 4, and the first
                // difference returns true. White is not compared.
                return true;
            }
            if (!equalsDoubleAndFloat(((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.RED].LedCx, ucAdjustmentTargetAndMode.TargetGamutInfo.RCx, 4))
            {
                return true;
            }
            if (!equalsDoubleAndFloat(((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.RED].LedCy, ucAdjustmentTargetAndMode.TargetGamutInfo.RCy, 4))
            {
                return true;
            }
            //绿色
            if (!equalsDoubleAndFloat(((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.GREEN].LedLum, ucAdjustmentTargetAndMode.TargetGamutInfo.GLum, 2))
            {
                return true;
            }
            if (!equalsDoubleAndFloat(((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.GREEN].LedCx, ucAdjustmentTargetAndMode.TargetGamutInfo.GCx, 4))
            {
                return true;
            }
            if (!equalsDoubleAndFloat(((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.GREEN].LedCy, ucAdjustmentTargetAndMode.TargetGamutInfo.GCy, 4))
            {
                return true;
            }
            //蓝色
            if (!equalsDoubleAndFloat(((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.BLUE].LedLum, ucAdjustmentTargetAndMode.TargetGamutInfo.BLum, 2))
            {
                return true;
            }
            if (!equalsDoubleAndFloat(((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.BLUE].LedCx, ucAdjustmentTargetAndMode.TargetGamutInfo.BCx, 4))
            {
                return true;
            }
            if (!equalsDoubleAndFloat(((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.BLUE].LedCy, ucAdjustmentTargetAndMode.TargetGamutInfo.BCy, 4))
            {
                return true;
            }
            // The mode is checked against the base mode, not the current parameter mode. A base
            // value outside the three cases is never reported as a change.
            switch (((CabinetParasData)Form_Main.BindingParas.List[0]).CorrectBaseTargetMode)
            {
                case CorrectTargetMode.Lum:
                    if (ucAdjustmentTargetAndMode.AdjustmentTargetAndModeCorrectMode !=
                        AdjustmentTargetAndModeCorrectMode.Lum)
                    {
                        return true;
                    }
                    break;

                case CorrectTargetMode.NormalChroma:
                    if (ucAdjustmentTargetAndMode.AdjustmentTargetAndModeCorrectMode !=
                        AdjustmentTargetAndModeCorrectMode.NormalColor)
                    {
                        return true;
                    }
                    break;

                case CorrectTargetMode.BinChroma:
                    if (ucAdjustmentTargetAndMode.AdjustmentTargetAndModeCorrectMode !=
                        AdjustmentTargetAndModeCorrectMode.BinColor)
                    {
                        return true;
                    }
                    break;
            }
            //蓝色
            if (((CabinetParasData)Form_Main.BindingParas.List[0]).BlueBaseIsXyChange != ((CabinetParasData)Form_Main.BindingParas.List[0]).BlueIsXyChange)
            {
                return true;
            }
            //X坐标比
            if (((CabinetParasData)Form_Main.BindingParas.List[0]).BlueBaseXyCxRatio !=
                ((CabinetParasData)Form_Main.BindingParas.List[0]).BlueXyCxRatio)
            {
                return true;
            }

            //Y坐标比
            if (((CabinetParasData)Form_Main.BindingParas.List[0]).BlueBaseXyCyRatio != ((CabinetParasData)Form_Main.BindingParas.List[0]).BlueXyCyRatio)
            {
                return true;
            }
            // The primaries, the mode and the blue XY settings all match.
            return false;
        }

        /// <summary>
        /// Rounds both values to the given decimals and treats them as equal when the rounded
        /// difference is below one unit of that decimal. Example with 4: the float 0.69 is stored
        /// as about 0.6899999976 and rounds to 0.6900, matching a double 0.69. With 2, luminances
        /// 900.02 and 900.00 differ by 0.02, which is not below 0.01, so they count as different.
        /// </summary>
        private bool equalsDoubleAndFloat(double dValue, float fValue, int decimals)
        {
            // One unit of the last kept decimal: 0.01 for 2 decimals and 0.0001 for 4.
            double precise = 1f / Math.Round(Math.Pow(10f, decimals));
            if (Math.Abs(Math.Round(dValue, decimals) - Math.Round(fValue, decimals)) < precise)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Detaches the form from the controller's file callback and from the current manager's
        /// step events. Removing a handler that is not attached does nothing, so a second call has
        /// no effect.
        /// </summary>
        private void CancelEvent()
        {
            if (Form_Main.LCTCorrection != null)
            {
                Form_Main.LCTCorrection.SendFileRequestEvent -= LCTCorrection_SendFileRequestEvent;
            }
            if (_correctProcessManage != null)
            {
                _correctProcessManage.CurrentStartStepEvent -= _correctProcessManage_CurrentStartStepEvent;
                _correctProcessManage.CurrentEndStepEvent -= _correctProcessManage_CurrentEndStepEvent;
            }
        }

        /// <summary>
        /// 刷新界面信息
        /// </summary>
        public void RelaodLangMsg()
        {
            // Each text is replaced only when the table was loaded and holds its lower-cased key;
            // for example, str_UploadingCoef is looked up as str_uploadingcoef. Missing keys keep
            // the built-in text.
            if (_infoTable != null)
            {
                if (_infoTable.Contains("str_UploadingCoef".ToLower()))
                {
                    str_UploadingCoef = (String)this._infoTable["str_UploadingCoef".ToLower()];
                }
            }
            if (_infoTable != null)
            {
                if (_infoTable.Contains("str_SaveFlashCoef".ToLower()))
                {
                    str_SaveFlashCoef = (String)this._infoTable["str_SaveFlashCoef".ToLower()];
                }
            }
            if (_infoTable != null)
            {
                if (_infoTable.Contains("str_SavingCoef".ToLower()))
                {
                    str_SavingCoef = (String)this._infoTable["str_SavingCoef".ToLower()];
                }
            }
            if (_infoTable != null)
            {
                if (_infoTable.Contains("str_SetDisFailed".ToLower()))
                {
                    str_SetDisFailed = (String)this._infoTable["str_SetDisFailed".ToLower()];
                }
            }
            if (_infoTable != null)
            {
                if (_infoTable.Contains("str_CreateCoefFail".ToLower()))
                {
                    str_CreateCoefFail = (String)this._infoTable["str_CreateCoefFail".ToLower()];
                }
            }
            if (_infoTable != null)
            {
                if (_infoTable.Contains("str_UploadCoefFail".ToLower()))
                {
                    str_UploadCoefFail = (String)this._infoTable["str_UploadCoefFail".ToLower()];
                }
            }
            if (_infoTable != null)
            {
                if (_infoTable.Contains("str_SaveFlashCoefFail".ToLower()))
                {
                    str_SaveFlashCoefFail = (String)this._infoTable["str_SaveFlashCoefFail".ToLower()];
                }
            }
            if (_infoTable != null)
            {
                if (_infoTable.Contains("str_SaveToDataBaseFail".ToLower()))
                {
                    str_SaveToDataBaseFail = (String)this._infoTable["str_SaveToDataBaseFail".ToLower()];
                }
            }
            if (_infoTable != null)
            {
                if (_infoTable.Contains("str_TitleInfo".ToLower()))
                {
                    str_TitleInfo = (String)this._infoTable["str_TitleInfo".ToLower()];
                }
            }
            if (_infoTable != null)
            {
                if (_infoTable.Contains("str_openCorrectFailed".ToLower()))
                {
                    str_openCorrectFailed = (String)this._infoTable["str_openCorrectFailed".ToLower()];
                }
            }
            if (_infoTable != null)
            {
                if (_infoTable.Contains("str_InitCoefing".ToLower()))
                {
                    str_InitCoefing = (String)this._infoTable["str_InitCoefing".ToLower()];
                }
            }
            if (_infoTable != null)
            {
                if (_infoTable.Contains("str_SendSaveCoefFail".ToLower()))
                {
                    str_SendSaveCoefFail = (String)this._infoTable["str_SendSaveCoefFail".ToLower()];
                }
            }
            if (_infoTable != null)
            {
                if (_infoTable.Contains("str_SendSaveCoefTimeOut".ToLower()))
                {
                    str_SendSaveCoefTimeOut = (String)this._infoTable["str_SendSaveCoefTimeOut".ToLower()];
                }
            }
            if (_infoTable != null)
            {
                if (_infoTable.Contains("str_SendGammaFail".ToLower()))
                {
                    str_SendGammaFail = (String)this._infoTable["str_SendGammaFail".ToLower()];
                }
            }
            if (_infoTable != null)
            {
                if (_infoTable.Contains("str_SendGammaTimeOut".ToLower()))
                {
                    str_SendGammaTimeOut = (String)this._infoTable["str_SendGammaTimeOut".ToLower()];
                }
            }
            if (_infoTable != null)
            {
                if (_infoTable.Contains("str_viewing".ToLower()))
                {
                    str_viewing = (String)this._infoTable["str_viewing".ToLower()];
                }
            }
            if (_infoTable != null)
            {
                if (_infoTable.Contains("str_ViewCmdFail".ToLower()))
                {
                    str_ViewCmdFail = (String)this._infoTable["str_ViewCmdFail".ToLower()];
                }
            }
            if (_infoTable != null)
            {
                if (_infoTable.Contains("str_ViewCmdTimeOut".ToLower()))
                {
                    str_ViewCmdTimeOut = (String)this._infoTable["str_ViewCmdTimeOut".ToLower()];
                }
            }
            if (_infoTable != null)
            {
                if (_infoTable.Contains("str_CreateCoefTimeOut".ToLower()))
                {
                    str_CreateCoefTimeOut = (String)this._infoTable["str_CreateCoefTimeOut".ToLower()];
                }
            }

            if (_infoTable != null)
            {
                if (_infoTable.Contains("str_FirstCapture".ToLower()))
                {
                    str_FirstCapture = (String)this._infoTable["str_FirstCapture".ToLower()];
                }
            }
            if (_infoTable != null)
            {
                if (_infoTable.Contains("str_Canceling".ToLower()))
                {
                    str_Canceling = (String)this._infoTable["str_Canceling".ToLower()];
                }
            }
            if (_infoTable != null)
            {
                if (_infoTable.Contains("str_FirstPriView".ToLower()))
                {
                    str_FirstPriView = (String)this._infoTable["str_FirstPriView".ToLower()];
                }
            }
            if (_infoTable != null)
            {
                if (_infoTable.Contains("str_ConfirmGiveUpModify".ToLower()))
                {
                    str_ConfirmGiveUpModify = (String)this._infoTable["str_ConfirmGiveUpModify".ToLower()];
                }
            }
            if (_infoTable != null)
            {
                if (_infoTable.Contains("str_LctNoConn".ToLower()))
                {
                    str_LctNoConn = (String)this._infoTable["str_LctNoConn".ToLower()];
                }
            }
            if (_infoTable != null)
            {
                if (_infoTable.Contains("str_NoCapture".ToLower()))
                {
                    str_NoCapture = (String)this._infoTable["str_NoCapture".ToLower()];
                }
            }
        }

        /// <summary>
        /// Lights the current zone's pixel rectangle with the given brightness and color index. The
        /// end coordinates are inclusive: a zone that starts at column 10 with 64 columns ends at
        /// 10 + 64 - 1 = 73.
        /// </summary>
        private bool LCT3LibSetDisplay(long bright, long color)
        {
            // Nothing is sent until the cabinet size has been set; in that case this returns false
            // without a message.
            if (!Form_Main.IsCabSizeSetted)
            {
                return false;
            }

            long hr = 0;
            hr = Form_Main.LCTCorrection.LCT3_SetDisplaySection(
                 (long)Form_Main.CurrentZone.PixelBegCol,
                 (long)Form_Main.CurrentZone.PixelBegRow,
                 (long)Form_Main.CurrentZone.PixelBegCol + Form_Main.CurrentZone.PixelColCount - 1,
                 (long)Form_Main.CurrentZone.PixelBegRow + Form_Main.CurrentZone.PixelRowCount - 1,
                 bright,
                 color, 0);
            if (hr != 0)
            {
                // The title and error text are read again from the table before the box is shown,
                // the same lookup RelaodLangMsg does.
                if (this._infoTable != null)
                {
                    if (this._infoTable.Contains("str_TitleInfo".ToLower()))
                    {
                        str_TitleInfo = (String)this._infoTable["str_TitleInfo".ToLower()];
                    }
                }
                if (this._infoTable != null)
                {
                    if (this._infoTable.Contains("str_SetDisFailed".ToLower()))
                    {
                        str_SetDisFailed = (String)this._infoTable["str_SetDisFailed".ToLower()];
                    }
                }
                CustomMessageBox.ShowTopMostCustomMessageBox(this, str_SetDisFailed, str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Information);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Turns correction on or off on the controller and shows a message when the result is
        /// non-zero.
        /// </summary>
        private bool LCT3LibSetEnable(bool enableCorrect)
        {
            long hr = 0;
            hr = Form_Main.LCTCorrection.LCT3_EnableCorrection(enableCorrect);
            if (hr != 0)
            {
                if (this._infoTable != null)
                {
                    if (this._infoTable.Contains("str_TitleInfo".ToLower()))
                    {
                        str_TitleInfo = (String)this._infoTable["str_TitleInfo".ToLower()];
                    }
                }
                if (this._infoTable != null)
                {
                    if (this._infoTable.Contains("str_openCorrectFailed".ToLower()))
                    {
                        str_openCorrectFailed = (String)this._infoTable["str_openCorrectFailed".ToLower()];
                    }
                }
                CustomMessageBox.ShowTopMostCustomMessageBox(this, str_openCorrectFailed, str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Information);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 设置发送命令
        /// </summary>
        private void LCT3LibSetDisplay()
        {
            // Resends the display for the current color and brightness. After a preview in
            // quick-view mode with a live connection it does so by starting SaveAndViewCoef on a
            // new thread; otherwise it uses the direct display and enable commands.
            long hr = 0;
            // Brightness from the bar, for example 30. It goes in as SetDisplayOld's second
            // argument, which is that method's bright parameter.
            long color = (long)hScrollBar_intensity.Value;
            // hr now holds the color index 1 to 4, or 0 if no radio is checked.
            hr = GetColorIndex(hr);
            if (_isPriview && _isQuickView)
            {
                if ((Form_Main.LCTCorrection != null) && Form_Main.LCTCorrection.IsConnect)
                {
                    // Any running view thread is aborted first, so only the newest color and
                    // brightness are shown. A new Thread is needed because a started one cannot be
                    // restarted.
                    if (_threadQuickView != null)
                    {
                        try
                        {
                            _threadQuickView.Abort();
                        }
                        catch (Exception)
                        {
                        }
                        _threadQuickView = null;
                    }
                    if (_threadQuickView == null)
                    {
                        _threadQuickView = new Thread(SaveAndViewCoef);
                    }
                    _threadQuickView.Start();
                    return;
                }
            }
            // Example: red at brightness 30 calls SetDisplayOld(1, 30), which calls
            // LCT3LibSetDisplay(30, 1).
            SetDisplayOld(hr, color);
        }

        /// <summary>
        /// Correction is switched only after the display command succeeds.
        /// </summary>
        private void SetDisplayOld(long color, long bright)
        {
            if (LCT3LibSetDisplay(bright, color))
            {
                LCT3LibSetEnable(checkBox_enableCorrect.Checked);
            }
        }

        /// <summary>
        /// Makes the previewed coefficients active. With quick view and a connection, it copies the
        /// manager's coefficients, sends them as a Coef file and waits 10 seconds for the result.
        /// Otherwise it queues an upload step, waits up to 50 seconds on _uploadCoefReset and
        /// checks _errType. Every failure shows a message and returns false.
        /// </summary>
        private bool SaveCoef()
        {
            if (_isQuickView)
            {
                if ((Form_Main.LCTCorrection != null) && Form_Main.LCTCorrection.IsConnect)
                {
                    ShowProcessingTextDialog(str_InitCoefing, false);
                    Application.DoEvents();
                    // A private copy is taken, so the file built next encodes this run's
                    // coefficients rather than whatever the manager holds later.
                    _currentCoef = new ushort[_correctProcessManage.LedZoneCoefficient.Coefficient.Length];
                    _correctProcessManage.LedZoneCoefficient.Coefficient.CopyTo(_currentCoef, 0);
                    string fileName = GetQuickViewFile(QuickViewCorrectOperType.Coef);
                    _manualWaitEvent.Reset();
                    // The answer comes back through LCTCorrection_SendFileRequestEvent; every file
                    // send in this form passes the same 1 and 2 arguments.
                    long hr = Form_Main.LCTCorrection.LCT3_SendFile((byte)1, (byte)2, "", fileName);
                    if (hr != 0)
                    {
                        ShowMessage(str_SendSaveCoefFail, str_TitleInfo);
                        CloseProcessingText();
                        return false;
                    }

                    // Only a type 1 result signals this event; an acknowledgment alone does not
                    // end the wait.
                    if (!_manualWaitEvent.WaitOne(10000, false))
                    {
                        ShowMessage(str_SendSaveCoefTimeOut, str_TitleInfo);
                        CloseProcessingText();
                        return false;
                    }
                    CloseProcessingText();
                    return true;
                }
            }

            // Without quick view or a connection, the core uploads the coefficients itself.
            if (_correctProcessManage != null)
            {
                List<StepsType> stepsType = new List<StepsType>();
                stepsType.Add(StepsType.UploadCoefStep);
                _correctProcessManage.AddCorrectStep(stepsType, new StepParamValue[0]);
                // Reset after AddCorrectStep but before StartProcess, so the end event of this run
                // is the one that releases the wait.
                _uploadCoefReset.Reset();
                _correctProcessManage.StartProcess();
                if (!_uploadCoefReset.WaitOne(50000, false))
                {
                    ShowMessage(str_UploadCoefFail, str_TitleInfo);
                    return false;
                }
                // The end-step handler wrote _errType before it set the event.
                if (_errType != 0)
                {
                    ShowMessage(str_UploadCoefFail, str_TitleInfo);
                    return false;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Runs on its own thread after a preview. The first time it sends a 2.2 gamma file and
        /// waits up to 10 seconds. It then turns correction off on the controller and sends a View
        /// file for the chosen color and brightness, waiting up to 20 seconds with a cancellable
        /// progress dialog.
        /// </summary>
        private void SaveAndViewCoef()
        {
            ShowProcessingTextDialog(str_InitCoefing, false);
            long hr = 0;
            if (!_isSetGamma)
            {
                string fileName = GetQuickViewFile(QuickViewCorrectOperType.Gamma);
                _manualWaitEvent.Reset();
                hr = Form_Main.LCTCorrection.LCT3_SendFile((byte)1, (byte)2, "", fileName);
                if (hr != 0)
                {
                    ShowMessage(str_SendGammaFail, str_TitleInfo);
                    CloseProcessingText();
                    return;
                }

                if (!_manualWaitEvent.WaitOne(10000, false))
                {
                    ShowMessage(str_SendGammaTimeOut, str_TitleInfo);
                    CloseProcessingText();
                    return;
                }
                // The flag is set only when the callback has read a result file.
                if (_netFreamResultsSetBmp != NetFreamResults.ProcessSucceeded)
                {
                    ShowMessage(str_SendGammaFail, str_TitleInfo);
                    CloseProcessingText();
                    return;
                }
                // Recorded only after the gamma result arrived, so a failed send is tried again on
                // the next display change.
                _isSetGamma = true;
            }
            // Correction is turned off on the controller directly, while the View file carries
            // IsEnableCorrect from the checkbox.
            Form_Main.LCTCorrection.LCT3_EnableCorrection(false);
            ShowProcessingTextDialog(str_viewing, true);
            string fileName1 = GetQuickViewFile(QuickViewCorrectOperType.View);
            _manualWaitEvent.Reset();
            hr = Form_Main.LCTCorrection.LCT3_SendFile((byte)1, (byte)2, "", fileName1);
            if (hr != 0)
            {
                ShowMessage(str_ViewCmdFail, str_TitleInfo);
                CloseProcessingText();
                return;
            }

            if (!_manualWaitEvent.WaitOne(20000, false))
            {
                ShowMessage(str_ViewCmdTimeOut, str_TitleInfo);
                CloseProcessingText();
                return;
            }
            CloseProcessingText();
        }

        /// <summary>
        /// 获取颜色
        /// </summary>
        /// <param name="color"></param>
        /// <returns></returns>
        private long GetColorIndex(long color)
        {
            // Maps the checked radio to a color index: red 1, green 2, blue 3, white 4. With no
            // radio checked the argument comes back unchanged, and every caller passes 0.
            if (radioButton_red.Checked)
            {
                color = 1;
            }
            else if (radioButton_green.Checked)
            {
                color = 2;
            }
            else if (radioButton_blue.Checked)
            {
                color = 3;
            }
            else if (radioButton_white.Checked)
            {
                color = 4;
            }
            return color;
        }

        /// <summary>
        /// Preview worker. It pushes the editor's targets to the core, runs the create step and
        /// waits 10 seconds for its end event. A cancel or a reported error returns quietly, since
        /// the cancel handler or the end-step handler has already shown its text, while a timeout
        /// shows a message. On success it sends the coefficients, marks the preview as done and
        /// refreshes the display.
        /// </summary>
        private void CreateCoef()
        {
            #region -------------生成系数文件----------
            SetNewTarget();
            List<StepsType> stepTypes = new List<StepsType>();
            stepTypes.Add(StepsType.CreateCoefStep);
            // Reset before the step is queued, so only this run's end event or a cancel releases
            // the wait.
            _createCoefReset.Reset();

            _correctProcessManage.AddCorrectStep(stepTypes, new StepParamValue[0]);
            _correctProcessManage.StartProcess(); //启动调用核心线程

            if (_createCoefReset.WaitOne(10000, false))
            {
                if (_isExitCreateCoef)
                {
                    return;
                }
                if (_errType != 0)
                {
                    return;
                }
            }
            else
            {
                ShowMessage(str_CreateCoefTimeOut, str_TitleInfo);
                CloseProcessingText();
                return;
            }

            if (!SaveCoef())
            {
                return;
            }
            // Set before LCT3LibSetDisplay so that call takes the quick-view route and starts
            // SaveAndViewCoef.
            _isPriview = true;
            LCT3LibSetDisplay();
            #endregion
        }

        /// <summary>
        /// Converts the editor's targets into CIE values for the core: x and y as given, z = 1 - x
        /// - y, and XYZ = Lum / y, which is X + Y + Z because Y = y(X + Y + Z). Example: red with x
        /// 0.69, y 0.30 and Lum 900 gives z 0.01 and XYZ 3000.
        /// </summary>
        private void SetNewTarget()
        {
            //准备目标值
            CIEValue ledRedCIEAim = new CIEValue();
            ledRedCIEAim.x = ucAdjustmentTargetAndMode.TargetGamutInfo.RCx;
            ledRedCIEAim.y = ucAdjustmentTargetAndMode.TargetGamutInfo.RCy;
            ledRedCIEAim.z = 1 - ledRedCIEAim.x - ledRedCIEAim.y;
            // The division is done in float, so a y of 0 gives infinity rather than an exception.
            ledRedCIEAim.XYZ = ucAdjustmentTargetAndMode.TargetGamutInfo.RLum / ucAdjustmentTargetAndMode.TargetGamutInfo.RCy;
            ErrMessageWrite.OutputTraceString("-----------红色亮度" + ucAdjustmentTargetAndMode.TargetGamutInfo.RLum);
            CIEValue ledGreenCIEAim = new CIEValue();
            ledGreenCIEAim.x = ucAdjustmentTargetAndMode.TargetGamutInfo.GCx;
            ledGreenCIEAim.y = ucAdjustmentTargetAndMode.TargetGamutInfo.GCy;
            ledGreenCIEAim.z = 1 - ledGreenCIEAim.x - ledGreenCIEAim.y;
            ledGreenCIEAim.XYZ = ucAdjustmentTargetAndMode.TargetGamutInfo.GLum / ucAdjustmentTargetAndMode.TargetGamutInfo.GCy;

            CIEValue ledBlueCIEAim = new CIEValue();
            ledBlueCIEAim.x = ucAdjustmentTargetAndMode.TargetGamutInfo.BCx;
            ledBlueCIEAim.y = ucAdjustmentTargetAndMode.TargetGamutInfo.BCy;
            ledBlueCIEAim.z = 1 - ledBlueCIEAim.x - ledBlueCIEAim.y;
            ledBlueCIEAim.XYZ = ucAdjustmentTargetAndMode.TargetGamutInfo.BLum / ucAdjustmentTargetAndMode.TargetGamutInfo.BCy;

            // Without a manager there is nothing to configure and the call has no effect.
            if (_correctProcessManage != null)
            {
                _correctProcessManage.ZoneCorrectInfo.RLedCIEAim = ledRedCIEAim;
                _correctProcessManage.ZoneCorrectInfo.GLedCIEAim = ledGreenCIEAim;
                _correctProcessManage.ZoneCorrectInfo.BLedCIEAim = ledBlueCIEAim;
                // The blue XY settings come from the parameters, not from the editor.
                _correctProcessManage.ZoneCorrectInfo.BlueIsXyChange = ((CabinetParasData)Form_Main.BindingParas.List[0]).BlueIsXyChange;
                _correctProcessManage.ZoneCorrectInfo.BlueXyCxRatio = ((CabinetParasData)Form_Main.BindingParas.List[0]).BlueXyCxRatio;
                _correctProcessManage.ZoneCorrectInfo.BlueXyCyRatio = ((CabinetParasData)Form_Main.BindingParas.List[0]).BlueXyCyRatio;

                // The editor's mode decides the core's CorrectModeType.
                switch (ucAdjustmentTargetAndMode.AdjustmentTargetAndModeCorrectMode)
                {
                    case AdjustmentTargetAndModeCorrectMode.Lum:
                        _correctProcessManage.ZoneCorrectInfo.CorrectModeType = Nova.Database.CorrectModeType.Lum;
                        break;

                    case AdjustmentTargetAndModeCorrectMode.NormalColor:
                        _correctProcessManage.ZoneCorrectInfo.CorrectModeType = Nova.Database.CorrectModeType.NormalChroma;
                        break;

                    case AdjustmentTargetAndModeCorrectMode.BinColor:
                        _correctProcessManage.ZoneCorrectInfo.CorrectModeType = Nova.Database.CorrectModeType.BinChroma;
                        break;
                }
            }
        }
        /// <summary>
        /// 还原控制目标值
        /// </summary>
        private void ResetTarget()
        {
            // Restores the opening targets from _ledCIE as the core's targets, using the same
            // conversion as SetNewTarget. The parameter aim values are reset even when there is no
            // core manager.
            if (_correctProcessManage != null)
            {
                //准备目标值
                CIEValue ledRedCIEAim = new CIEValue();
                // Same conversion as SetNewTarget, but from the load-time copy; Lum is widened to
                // double before the division.
                ledRedCIEAim.x = _ledCIE[LEDColorType.RED].LedCx;
                ledRedCIEAim.y = _ledCIE[LEDColorType.RED].LedCy;
                ledRedCIEAim.z = 1 - ledRedCIEAim.x - ledRedCIEAim.y;
                ledRedCIEAim.XYZ = (double)_ledCIE[LEDColorType.RED].LedLum / _ledCIE[LEDColorType.RED].LedCy;

                CIEValue ledGreenCIEAim = new CIEValue();
                ledGreenCIEAim.x = _ledCIE[LEDColorType.GREEN].LedCx;
                ledGreenCIEAim.y = _ledCIE[LEDColorType.GREEN].LedCy;
                ledGreenCIEAim.z = 1 - ledGreenCIEAim.x - ledGreenCIEAim.y;
                ledGreenCIEAim.XYZ = (double)_ledCIE[LEDColorType.GREEN].LedLum / _ledCIE[LEDColorType.GREEN].LedCy;

                CIEValue ledBlueCIEAim = new CIEValue();
                ledBlueCIEAim.x = _ledCIE[LEDColorType.BLUE].LedCx;
                ledBlueCIEAim.y = _ledCIE[LEDColorType.BLUE].LedCy;
                ledBlueCIEAim.z = 1 - ledBlueCIEAim.x - ledBlueCIEAim.y;
                ledBlueCIEAim.XYZ = (double)_ledCIE[LEDColorType.BLUE].LedLum / _ledCIE[LEDColorType.BLUE].LedCy;

                _correctProcessManage.ZoneCorrectInfo.RLedCIEAim = ledRedCIEAim;
                _correctProcessManage.ZoneCorrectInfo.GLedCIEAim = ledGreenCIEAim;
                _correctProcessManage.ZoneCorrectInfo.BLedCIEAim = ledBlueCIEAim;
            }
            // The parameter aims are restored whether or not a manager exists.
            ResetTargetValue();
        }
        /// <summary>
        /// 快速显示效果
        /// </summary>
        private void QuickView(QuickViewCorrectOperType quickViewCorrectOperType)
        {
            // Sends a quick-view file of the given type without resetting or waiting on any event;
            // the result arrives later through the callback.
            string fileName = GetQuickViewFile(quickViewCorrectOperType);
            Form_Main.LCTCorrection.LCT3_SendFile((byte)1, (byte)2, "", fileName);
        }
        delegate void ShowMessageDel(string message, string title);
        /// <summary>
        /// Invoke blocks the calling worker until the operator closes the box, so the worker cannot
        /// go on to close the dialog or send the next file before then.
        /// </summary>
        private void ShowMessage(string message, string title)
        {
            if (InvokeRequired)
            {
                Invoke(new ShowMessageDel(ShowMessage), new object[] { message, title });
                return;
            }
            CustomMessageBox.ShowTopMostCustomMessageBox(this, message, title, MessageBoxButtons.OK, MessageBoxIconType.Information);
        }
        #region 快速查看

        /// <summary>
        /// Builds the gamma file used on close. It works like GetQuickViewFile, but records the
        /// given gamma for every type, builds the gamma table from that value for Gamma, and
        /// overwrites fixed temp and output paths each time.
        /// </summary>
        private string GetQuickViewGammaFile(QuickViewCorrectOperType quickViewCorrectOperType, float gamma)
        {
            QuickViewCorrectXMLFile quickViewCorrectXMLFile = new QuickViewCorrectXMLFile();

            long hr = 0;

            int bright = hScrollBar_intensity.Value;

            // hr is reused to carry the color index, 1 to 4.
            hr = GetColorIndex(hr);
            quickViewCorrectXMLFile.ColorType = (int)hr;
            quickViewCorrectXMLFile.ViewBright = bright;
            quickViewCorrectXMLFile.StartCol = Form_Main.CurrentZone.PixelBegCol;
            quickViewCorrectXMLFile.StartRow = Form_Main.CurrentZone.PixelBegRow;
            quickViewCorrectXMLFile.EndCol = Form_Main.CurrentZone.PixelBegCol + Form_Main.CurrentZone.PixelColCount - 1;
            quickViewCorrectXMLFile.EndRow = Form_Main.CurrentZone.PixelBegRow + Form_Main.CurrentZone.PixelRowCount - 1;
            quickViewCorrectXMLFile.GammaValue = gamma;
            quickViewCorrectXMLFile.StartScreenCol = 0;
            quickViewCorrectXMLFile.StartScreenRow = 0;
            quickViewCorrectXMLFile.EndScreenCol = Form_Main.CurrentZone.ScreenColCount - 1;
            quickViewCorrectXMLFile.EndScreenRow = Form_Main.CurrentZone.ScreenRowCount - 1;
            quickViewCorrectXMLFile.IsEnableCorrect = checkBox_enableCorrect.Checked;

            byte[] coefToBytes = null;

            switch (quickViewCorrectOperType)
            {
                case QuickViewCorrectOperType.Coef:
                    quickViewCorrectXMLFile.QuickViewCorrectOperType = QuickViewCorrectOperType.Coef;
                    coefToBytes = SetCoefToByte(quickViewCorrectXMLFile, _currentCoef);
                    break;

                case QuickViewCorrectOperType.Compatibility:
                    quickViewCorrectXMLFile.QuickViewCorrectOperType = QuickViewCorrectOperType.Compatibility;
                    coefToBytes = SetCoefToByte(quickViewCorrectXMLFile, _currentCoef);
                    break;

                case QuickViewCorrectOperType.View:
                    quickViewCorrectXMLFile.QuickViewCorrectOperType = QuickViewCorrectOperType.View;
                    break;

                case QuickViewCorrectOperType.ViewGrayGamma:
                    quickViewCorrectXMLFile.QuickViewCorrectOperType = QuickViewCorrectOperType.ViewGrayGamma;
                    quickViewCorrectXMLFile.AreaID = -1;
                    break;

                case QuickViewCorrectOperType.Gamma:
                    quickViewCorrectXMLFile.QuickViewCorrectOperType = QuickViewCorrectOperType.Gamma;
                    // The table comes from the gamma parameter, which is 1.0 when FormClosing
                    // calls this.
                    quickViewCorrectXMLFile.GammaTableDic = GammaTable.GetGamma(gamma, 255, 65535); //修改灰阶值
                    break;
            }
            string fileInputPath = Path.Combine(
                Application.StartupPath, @"QuickView\quickGammaTemp.xml");
            if (!Directory.Exists(Path.GetDirectoryName(fileInputPath)))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(fileInputPath));
            }

            // Every file is produced with Server as the factory's operation type; the actual
            // operation travels inside quickViewCorrectXMLFile.
            _communicationFileFactory.FactoryQuickViewCorrectFile(fileInputPath, QuickViewCorrectOperType.Server,
                                                                quickViewCorrectXMLFile, coefToBytes, out var quickViewFile);

            string quickViewInfoFile = Path.Combine(
                 Application.StartupPath, @"QuickView\quickGammaView.xml");
            File.WriteAllBytes(quickViewInfoFile, quickViewFile);
            return quickViewInfoFile;
        }

        /// <summary>
        /// Builds a quick-view request file for the controller. It fills in the color, brightness,
        /// zone and screen bounds and the correction state, and adds coefficient bytes for Coef and
        /// Compatibility or a 2.2 gamma table for Gamma. It then writes the factory's output to one
        /// of two alternating paths and returns that path, or an empty string if the factory fails.
        /// </summary>
        private string GetQuickViewFile(QuickViewCorrectOperType quickViewCorrectOperType)
        {
            QuickViewCorrectXMLFile quickViewCorrectXMLFile = new QuickViewCorrectXMLFile();
            long hr = 0;

            int bright = hScrollBar_intensity.Value;

            hr = GetColorIndex(hr);
            quickViewCorrectXMLFile.ColorType = (int)hr;
            quickViewCorrectXMLFile.ViewBright = bright;
            quickViewCorrectXMLFile.StartCol = Form_Main.CurrentZone.PixelBegCol;
            quickViewCorrectXMLFile.StartRow = Form_Main.CurrentZone.PixelBegRow;
            // End bounds are inclusive: a zone starting at column 0 with 128 columns ends at 127.
            // Screen bounds likewise run from 0 to the screen count minus one.
            quickViewCorrectXMLFile.EndCol = Form_Main.CurrentZone.PixelBegCol + Form_Main.CurrentZone.PixelColCount - 1;
            quickViewCorrectXMLFile.EndRow = Form_Main.CurrentZone.PixelBegRow + Form_Main.CurrentZone.PixelRowCount - 1;
            quickViewCorrectXMLFile.StartScreenCol = 0;
            quickViewCorrectXMLFile.StartScreenRow = 0;
            quickViewCorrectXMLFile.EndScreenCol = Form_Main.CurrentZone.ScreenColCount - 1;
            quickViewCorrectXMLFile.EndScreenRow = Form_Main.CurrentZone.ScreenRowCount - 1;
            quickViewCorrectXMLFile.IsEnableCorrect = checkBox_enableCorrect.Checked;

            byte[] coefToBytes = null;

            switch (quickViewCorrectOperType)
            {
                case QuickViewCorrectOperType.Coef:
                    quickViewCorrectXMLFile.QuickViewCorrectOperType = QuickViewCorrectOperType.Coef;
                    coefToBytes = SetCoefToByte(quickViewCorrectXMLFile, _currentCoef);
                    break;

                case QuickViewCorrectOperType.Compatibility:
                    quickViewCorrectXMLFile.QuickViewCorrectOperType = QuickViewCorrectOperType.Compatibility;
                    coefToBytes = SetCoefToByte(quickViewCorrectXMLFile, _currentCoef);
                    break;

                case QuickViewCorrectOperType.View:
                    quickViewCorrectXMLFile.QuickViewCorrectOperType = QuickViewCorrectOperType.View;
                    break;

                case QuickViewCorrectOperType.ViewGrayGamma:
                    quickViewCorrectXMLFile.QuickViewCorrectOperType = QuickViewCorrectOperType.ViewGrayGamma;
                    // AreaID -1 is set only for ViewGrayGamma.
                    quickViewCorrectXMLFile.AreaID = -1;
                    break;

                case QuickViewCorrectOperType.Gamma:
                    quickViewCorrectXMLFile.QuickViewCorrectOperType = QuickViewCorrectOperType.Gamma;
                    quickViewCorrectXMLFile.GammaValue = 2.2f;
                    quickViewCorrectXMLFile.GammaTableDic = GammaTable.GetGamma(2.2f, 255, 65535); //修改灰阶值
                    break;

                case QuickViewCorrectOperType.Server:
                    quickViewCorrectXMLFile.QuickViewCorrectOperType = QuickViewCorrectOperType.Server;
                    break;
            }
            string tempFileInputPath;
            {
                // 文件上传目录
                tempFileInputPath = Path.Combine(
                    Application.StartupPath, @"QuickView\quickTemp");
                // Only the QuickView directory is created here; quickTemp itself is the file path
                // given to the factory.
                if (!Directory.Exists(Path.GetDirectoryName(tempFileInputPath)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(tempFileInputPath));
                }
                // Deletes a leftover temp file; File.Delete does nothing when the file is absent.
                // A locked file raises IOException, and the attempt number is appended before the
                // next try, up to five tries. Example: if quickTemp and quickTemp0 are locked but
                // quickTemp01 is not, quickTemp01 is used.
                for (int i = 0; i < 5; i++)
                {
                    try
                    {
                        File.Delete(tempFileInputPath);
                    }
                    catch (IOException)
                    {
                        tempFileInputPath += i.ToString();
                        continue;
                    }
                    break;
                }
            }

            CommunicationFileFileOperResult result = _communicationFileFactory.FactoryQuickViewCorrectFile(tempFileInputPath, QuickViewCorrectOperType.Server,
                                                                quickViewCorrectXMLFile, coefToBytes, out var quickViewFile);
            // When the factory fails, the caller receives an empty path.
            if (result != CommunicationFileFileOperResult.FileOperSucceeded)
            {
                ErrMessageWrite.OutputErrorString("生成文件错误");
                return "";
            }
            // Alternates between the two output files: quickView.xml first, then quickView1.xml,
            // then back. A suffixed name from the delete loop below is not stored, so the
            // alternation carries on from the base names.
            if (String.IsNullOrEmpty(_currentFileName))
            {
                _currentFileName = _firstFileName;
            }
            else
            {
                if (_currentFileName == _firstFileName)
                {
                    _currentFileName = _secondFileName;
                }
                else if (_currentFileName == _secondFileName)
                {
                    _currentFileName = _firstFileName;
                }
            }

            string quickViewInfoFile = _currentFileName;
            // Same delete-and-retry loop as for the temp file, applied to the output path.
            for (int i = 0; i < 5; i++)
            {
                try
                {
                    File.Delete(quickViewInfoFile);
                }
                catch (IOException)
                {
                    quickViewInfoFile += i.ToString();
                    continue;
                }
                break;
            }
            File.WriteAllBytes(quickViewInfoFile, quickViewFile);
            return quickViewInfoFile;
        }

        /// <summary>
        /// Packs each 16-bit coefficient into two bytes with BitConverter, which follows the
        /// machine's byte order; on a little-endian machine 0x1234 becomes 0x34, 0x12. An empty
        /// array gives an empty result.
        /// </summary>
        private byte[] SetCoefToByte(QuickViewCorrectXMLFile quickViewCorrectXMLFile, ushort[] coef)
        {
            // 8bit,16bit转换
            byte[] coefToBytes = new byte[coef.Length * 2];
            for (int i = 0; i < coef.Length; i++)
            {
                byte[] bytes = BitConverter.GetBytes(coef[i]);
                coefToBytes[2 * i] = bytes[0];
                coefToBytes[2 * i + 1] = bytes[1];
            }
            return coefToBytes;
        }

        #endregion

        /// <summary>
        /// 检查颜色色域
        /// </summary>
        private bool CheckColorGamutAndLum()
        {
            // Each default text is replaced from the language table when present, and {0} is
            // filled with the English color name.
            string messageTargeetValueErrText =
                "校正目标值设置不合理，不合理颜色为：{0},请修改! \r\n修改地址：参数设置>校正目标";
            if (_infoTable != null)
            {
                if (_infoTable.Contains("str_TargetValueErr".ToLower()))
                {
                    messageTargeetValueErrText = (String)_infoTable["str_TargetValueErr".ToLower()];
                }
            }
            string messageTargetLumErrText = "校正目标亮度设置不合理，不合理颜色为：{0}，请修改！\r\n修改地址：参数设置>校正目标";
            if (_infoTable != null)
            {
                if (_infoTable.Contains("str_TargetLumErr".ToLower()))
                {
                    messageTargetLumErrText = (String)_infoTable["str_TargetLumErr".ToLower()];
                }
            }
            string str_TargetValueZeroErr = "校正目标亮度设置不合理,亮度值设置太小；不合理颜色为：{0}，请修改！\r\n修改地址：参数设置>校正目标";
            if (_infoTable != null)
            {
                if (_infoTable.Contains("str_TargetLumErr".ToLower()))
                {
                    str_TargetValueZeroErr = (String)_infoTable["str_TargetLumErr".ToLower()];
                }
            }
            MonoChroma red =
                ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[LEDColorType.RED];
            MonoChroma green =
                ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[LEDColorType.GREEN];
            MonoChroma blue =
                ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[LEDColorType.BLUE];
            //亮度
            double redLum = red.LedLum;
            double greenLum = green.LedLum;
            double blueLum = blue.LedLum;
            //色度
            double redCy = red.LedCy;
            double greenCy = green.LedCy;
            double blueCy = blue.LedCy;

            double aimRedLum =
                ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.RED].LedLum;
            double aimGreenLum =
                ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.GREEN].LedLum;
            double aimBlueLum =
                ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.BLUE].LedLum;
            //色度
            double aimRedCy =
                ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.RED].LedCy;
            double aimGreenCy =
                ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.GREEN].LedCy;
            double aimBlueCy =
               ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.BLUE].LedCy;
            // Each aim luminance must be at least 1. For example, a red aim of 0.5 stops here with
            // the red message, and no other check runs.
            if (aimRedLum < 1)
            {
                CustomMessageBox.ShowTopMostCustomMessageBox(ParentForm, String.Format(str_TargetValueZeroErr, "red"),
                                                             str_TitleInfo, MessageBoxButtons.OK);
                return false;
            }
            if (aimGreenLum < 1)
            {
                CustomMessageBox.ShowTopMostCustomMessageBox(ParentForm, String.Format(str_TargetValueZeroErr, "green"),
                                                             str_TitleInfo, MessageBoxButtons.OK);
                return false;
            }
            if (aimBlueLum < 1)
            {
                CustomMessageBox.ShowTopMostCustomMessageBox(ParentForm, String.Format(str_TargetValueZeroErr, "blue"),
                                                             str_TitleInfo, MessageBoxButtons.OK);
                return false;
            }
            //创建一个坐标值
            Nova.Control.Correct.AdjustmentTarget.TargetGamutInfo cabinetColorGamutAimValue = new TargetGamutInfo();
            //将目标值赋值给坐标值 用于计算坐标控制是否合理
            Nova.Control.Correct.AdjustmentTarget.TargetGamutInfo aimColorGamutAim = new TargetGamutInfo();
            cabinetColorGamutAimValue.RLum = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[LEDColorType.RED].LedLum;
            cabinetColorGamutAimValue.RCx = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[LEDColorType.RED].LedCx;
            cabinetColorGamutAimValue.RCy = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[LEDColorType.RED].LedCy;
            cabinetColorGamutAimValue.GLum = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[LEDColorType.GREEN].LedLum;
            cabinetColorGamutAimValue.GCx = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[LEDColorType.GREEN].LedCx;
            cabinetColorGamutAimValue.GCy = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[LEDColorType.GREEN].LedCy;
            cabinetColorGamutAimValue.BLum = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[LEDColorType.BLUE].LedLum;
            cabinetColorGamutAimValue.BCx = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[LEDColorType.BLUE].LedCx;
            cabinetColorGamutAimValue.BCy = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[LEDColorType.BLUE].LedCy;
            aimColorGamutAim.RLum = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.RED].LedLum;
            aimColorGamutAim.RCx = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.RED].LedCx;
            aimColorGamutAim.RCy = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.RED].LedCy;
            aimColorGamutAim.GLum = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.GREEN].LedLum;
            aimColorGamutAim.GCx = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.GREEN].LedCx;
            aimColorGamutAim.GCy = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.GREEN].LedCy;
            aimColorGamutAim.BLum = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.BLUE].LedLum;
            aimColorGamutAim.BCx = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.BLUE].LedCx;
            aimColorGamutAim.BCy = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.BLUE].LedCy;
            //放在枚举中 是说对应亮度还是Xy
            Nova.Correct.ComputeCommon.LEDColorType errorLedColor = Nova.Correct.ComputeCommon.LEDColorType.RED;
            // CheckTargetIsOk compares the measured and aim values and names the failing color
            // through errorLedColor, which starts as RED. Each listed color shows the luminance
            // message and fails; any other reported color goes on to the chromaticity checks.
            if (!CheckTarget.CheckTargetIsOk(cabinetColorGamutAimValue, aimColorGamutAim, ref errorLedColor))
            {
                switch (errorLedColor)
                {
                    case Nova.Correct.ComputeCommon.LEDColorType.BLUE:
                        CustomMessageBox.ShowTopMostCustomMessageBox(ParentForm, String.Format(messageTargetLumErrText, "blue"), str_TitleInfo, MessageBoxButtons.OK);
                        return false;
                    case Nova.Correct.ComputeCommon.LEDColorType.GREEN:
                        CustomMessageBox.ShowTopMostCustomMessageBox(ParentForm, String.Format(messageTargetLumErrText, "green"), str_TitleInfo, MessageBoxButtons.OK);
                        return false;
                    case Nova.Correct.ComputeCommon.LEDColorType.RED:
                        CustomMessageBox.ShowTopMostCustomMessageBox(ParentForm, String.Format(messageTargetLumErrText, "red"), str_TitleInfo, MessageBoxButtons.OK);
                        return false;
                }
            }

            //判断目标点是否合理
            //三角形的三个点
            PointF[] tripoint = new PointF[3];
            // The measured red, green and blue chromaticities form the triangle that each aim
            // point must lie in. Example: with measured red at (0.69, 0.30), a red aim at (0.70,
            // 0.30) lies beyond the triangle's largest x and fails with the red message.
            tripoint[0] = new PointF(
                (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[LEDColorType.RED].LedCx,
                (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[LEDColorType.RED].LedCy);
            tripoint[1] = new PointF(
                (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[LEDColorType.GREEN].LedCx,
                (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[LEDColorType.GREEN].LedCy);
            tripoint[2] = new PointF(
                (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[LEDColorType.BLUE].LedCx,
                (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[LEDColorType.BLUE].LedCy);
            if (
                !ChromaPointLocator.InTriangle(
                    new PointF(
                        (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.RED].LedCx,
                        (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.RED].LedCy), tripoint))
            {
                CustomMessageBox.ShowTopMostCustomMessageBox(ParentForm, String.Format(messageTargeetValueErrText, "red"), str_TitleInfo,
                                                             MessageBoxButtons.OK);
                return false;
            }
            if (
                !ChromaPointLocator.InTriangle(
                    new PointF(
                        (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.GREEN].LedCx,
                        (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.GREEN].LedCy), tripoint))
            {
                CustomMessageBox.ShowTopMostCustomMessageBox(ParentForm, String.Format(messageTargeetValueErrText, "green"), str_TitleInfo,
                                                             MessageBoxButtons.OK);
                return false;
            }
            if (
                !ChromaPointLocator.InTriangle(
                    new PointF(
                        (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.BLUE].LedCx,
                        (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.BLUE].LedCy), tripoint))
            {
                CustomMessageBox.ShowTopMostCustomMessageBox(ParentForm, String.Format(messageTargeetValueErrText, "blue"), str_TitleInfo,
                                                             MessageBoxButtons.OK);
                return false;
            }
            return true;
        }

        /// <summary>
        /// A point dragged on the chart is written into the parameter aim for its color; any other
        /// color changes nothing. The editor and chart are then reloaded from the parameter aims,
        /// so the editor follows the chart.
        /// </summary>
        private void ColorGamut_AddCxCyPointEvent(object sender, Nova.Control.ColorGamut.AddCxCyPointEventArgs Args)
        {
            switch (Args.LedColor)
            {
                case Nova.Correct.ComputeCommon.LEDColorType.BLUE:
                    ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.BLUE].LedCx = Args.LedCx;
                    ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.BLUE].LedCy = Args.LedCy;
                    break;
                case Nova.Correct.ComputeCommon.LEDColorType.GREEN:
                    ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.GREEN].LedCx = Args.LedCx;
                    ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.GREEN].LedCy = Args.LedCy;
                    break;
                case Nova.Correct.ComputeCommon.LEDColorType.RED:
                    ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.RED].LedCx = Args.LedCx;
                    ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.RED].LedCy = Args.LedCy;
                    break;
                default:
                    break;
            }
            SetTargetToControl(false);
        }

        /// <summary>
        /// Loads the window's texts and messages from the language file.
        /// </summary>
        private void frmViewCorrectMode_Load(object sender, EventArgs e)
        {
            // The controls' texts come from the language file before the message table is read and
            // applied.
            Nova.Resource.Language.MultiLanguageUtils.UpdateLanguage(Form_Main.LangResFile, this);
            Nova.Resource.Language.MultiLanguageUtils.ReadLanguageResource(Form_Main.LangResFile, "frmViewCorrectMode_String", out _infoTable);
            RelaodLangMsg();
            // SetColorGamut runs before the copies are taken and reads the current parameter aims,
            // which hold the same values at this point.
            SetColorGamut();
            // Restoring goes back to the targets the window opened with; the editor shows them
            // beside the measured values.
            CabinetParasData paras = (CabinetParasData)Form_Main.BindingParas.List[0];
            foreach (LEDColorType color in paras.LedCIEAim.Keys)
            {
                _ledCIE[color] = paras.LedCIEAim[color].CopyMonoChrama();
            }
            foreach (LEDColorType color in paras.TargetLumRatio.Keys)
            {
                _targetLumRatio[color] = paras.TargetLumRatio[color];
            }
            foreach (LEDColorType color in paras.TargetColorRatio.Keys)
            {
                _targetColorRatio[color] = paras.TargetColorRatio[color];
            }
            _correctTargetMode = paras.CorrectTargetMode;
            // Loads the editor and the chart from the parameter aims without writing to them,
            // since false skips ResetTargetValue.
            SetTargetToControl(false);
            // The controller answers the quick-view files by this event; CancelEvent detaches it.
            if (Form_Main.LCTCorrection != null)
            {
                Form_Main.LCTCorrection.SendFileRequestEvent += LCTCorrection_SendFileRequestEvent;
            }
        }
        /// <summary>
        /// The same check as Tab_Correct's before a target is applied: unless this is a primary
        /// correction, the cabinet's resolution must match the one the project database holds.
        /// </summary>
        private bool CheckResolution()
        {
            // A closed database or a failed pixel query passes the check, so Preview and Apply
            // still go ahead.
            CainetCorrectInfo cabinetInfo = new CainetCorrectInfo();
            if (Form_Main.DBOperation.DBConnectionState != System.Data.ConnectionState.Open ||
                Form_Main.DBOperation.GetCabinetPixel(ref cabinetInfo) != Nova.Database.CabinetDBOperateResType.DBOperateSuccessful)
            {
                return true;
            }
            // Example: a zone of 128 by 64 against a stored 128 by 128 fails unless the correction
            // type is Primary_Correct.
            if ((Form_Main.CurrentZone.PixelColCount != cabinetInfo.Cols || Form_Main.CurrentZone.PixelRowCount != cabinetInfo.Rows) &&
                ((CabinetParasData)(Form_Main.BindingParas.List[0])).CorrectType != CorrectType.Primary_Correct)
            {
                // Default hint, replaced by the table's str_resolution entry when present.
                string hintStr = "箱体分辨率和已校正箱体分辨率不一致，请修改！";
                if (_infoTable != null && _infoTable.Contains("str_Resolution".ToLower()))
                {
                    hintStr = (string)_infoTable["str_Resolution".ToLower()];
                }
                CustomMessageBox.ShowTopMostCustomMessageBox(this, hintStr, str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Information);
                return false;
            }
            return true;
        }
    }
}
