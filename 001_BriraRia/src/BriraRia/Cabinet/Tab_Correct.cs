/*
 * Holds the state and message texts of a Windows Forms tab that runs LED cabinet correction. It
 * keeps status and error strings, flags and synchronization objects for an automatic correction
 * run on a worker thread, per-color measurement values, coefficient and module-ID bookkeeping, and
 * the designer's control fields. The constructor that takes an image delegate builds the controls
 * and subscribes this instance to the correction, database and light-gun managers exposed by
 * Form_Main. It then fills _autoCorrectStepsList from CorrectStepsType, leaving out steps that the
 * light-gun connection or the configuration excludes, passes MarkImagStateType.Wait to
 * TotallyAdjustPicLblColor, selects automatic mode and tries to create a sound player. The class
 * also declares events for its owner, and raises two of them through small helpers that do nothing
 * when no handler is attached.
 */
using Nova.CameraCtrl;
using Nova.Correct;
using Nova.Correct.Application;
using Nova.Correct.AutoEquipmentMoudle;
using Nova.Correct.Base;
using Nova.Correct.CorrectProcess;
using Nova.Correct.ModuleCorrect;
using Nova.Correct.ColorimeterManage;
using Nova.Correct.CameraInterface;
using Nova.Database;
using Nova.LCT.GigabitSystem.DataClass;
using Nova.Resource.Language;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;
using IPAddressControlLib;
using Nova.Windows.Forms;
using Nova.Correct.Log;
using Nova.Correct.WindowsMediaPlayer.Sound;
using BriraRia.Correct.SaturationManager;
using System.Timers;
using System.Configuration;
using System.IO;


namespace BriraRia.Cabinet
{
    public partial class Tab_Correct : UserControl
    {
        #region 全局变量（常量）

        #region 常量

        #region 自动校正状态显示
        /// <summary>
        /// Two-entry caption lookups: index 0 holds the start text and index 1 the stop or cancel
        /// text, so code indexing them with a bool-derived 0 or 1 switches a button between its two
        /// states.
        /// </summary>
        string[] str_CorrectInstruction = { "启动校正", "终止校正" };
        string[] str_CorrectCheckOnOff = { "校正核对", "取消校正核对" };

        /// <summary>
        /// Index 0 is the hint shown when the cabinet edge correction factor is absent and
        /// pre-correction is advised; index 1 is the hint that the factor already exists and
        /// pre-correction may be skipped.
        /// </summary>
        string[] str_PreCorrectInfo = { 
                                          "提示：箱体边缘修正因子不存在，建议先进行“预校正”",
                                          "提示：箱体边缘修正因子已存在，可跳过“预校正”环节"
                                      };
        #endregion


        #region 状态栏进度条

        /// <summary>
        /// Status-bar and dialog texts for the correction run. They are ordinary non-readonly
        /// instance fields, unlike JOIN_TIME, so they can be reassigned at run time, for example to
        /// swap the display language.
        /// </summary>
        string str_CoefOverWrittingLum = "校正数据已写入完成，正在写入亮度数据...";
        string str_ComputePublicParam = "正在计算公共参数...";
        string str_ComputePublicParamFail = "计算公共参数失败！";
        string str_ModuleErr = "模块异常";
        string str_CabinetLoacation = "箱体摆歪";
        string str_NoPulicParam = "未生成";
        string str_HasPublicParam = "已生成";
        string str_StoppingCorrect = "正在终止校正...";
        string str_CheckingDataBaseSize = "正在检测数据库大小...";
        string str_CondesingDtaBase = "正在压缩数据库...";
        string str_CondeseCheckingDtaBase = "正在检测压缩后数据库大小...";
        string str_CreatingDataBase = "正在创建数据库...";
        string str_CopyingData = "正在复制数据...";
        /// <summary>
        /// Shown when the database has reached its storage limit; the text tells the user to create
        /// a new project before continuing correction.
        /// </summary>
        string str_DatabaseOver = "数据库已经达到极限存储，请新建项目继续校正！";
        string str_Red = "红";
        string str_Green = "绿";
        string str_blue = "蓝";
        string str_CaptureNotOver = "请先完成所有颜色的图像采集！";
        string str_DBOpened = "压缩数据库失败，请关闭其它打开数据库的程序，重新尝试！";
        string str_NoSetGunCirclePosition = "连接色度计进行逐箱标定时，必须设置色度计测量箱体的位置信息！请返回色度计界面进行设置。";
        string str_NotCom = "端口不存在！";
        string str_ModuleInfoError = "灯板信息错误，请在箱体控制页面更改！";
        string strWriteCoefToFlashHardFail = "写入系数到flash硬件失败";

        /// <summary>
        /// Header of the module-flash verification report; the reason strings that follow, together
        /// with the location and result labels, are the pieces that go after it.
        /// </summary>
        string strWriteModuleFlashBaseMessage = "灯板flash校验失败，失败位置如下：";
        string strNullReason = "未知原因";
        string strCheckFlashSumFail = "校验值失败";
        string strCheckFlashComunicationFail = "通讯失败";
        string strCheckFlashDataFail = "数据错误";
        string strCheckFlashHardwareFail = "硬件故障";
        string strCheckFlashNoCoefs = "无校正系数";
        string strCheckFlashSettingTopologyErr = "灯板flash拓扑图设置失败";
        string strCheckFlashLocation = "位置：";
        string strChcekFlashResult = "结果：";

        /// <summary>
        /// Shown while receiving-card parameters are being saved, a step separate from writing
        /// coefficients to flash.
        /// </summary>
        string str_SavingMrvConfig = "正在保存接收卡参数...";

        /// <summary>
        /// Per-step failure messages, one for each stage of the run: per-color analysis,
        /// coefficient creation, pre-warm, database save, flash writes, file sending, upload and
        /// camera setup.
        /// </summary>
        string str_AnalyseRedErr = "采集分析红色失败";
        string str_AnalyseGreenErr = "采集分析绿色失败";
        string str_AnalyseBlueErr = "采集分析蓝色失败";
        string str_CreateCoefErr = "生成校正系数失败";
        string str_PreHeatErr = "预热失败";
        string str_SaveToDataBaseErr = "保存数据库失败";
        /// <summary>
        /// Begins with a full-width comma and ends with a colon, so it reads as a joiner between
        /// one of the step failure messages above and a following reason text.
        /// </summary>
        string str_ErrReason = "，失败原因：";
        string str_SaveToFlashErr = "保存校正系数到接收卡失败";
        string str_SaveToModuleFlashErr = "保存校正系数到灯板失败";
        string str_SendParaFileErr = "发送接收卡配置文件失败";
        string str_UpLoadCoefsErr = "上传校正系数到箱体失败";
        string str_SetCameraParaErr = "设置相机参数失败";
        string str_SetCameraTvErr = "设置相机快门失败";
        string str_SetCameraAvErr = "设置相机光圈失败";
        string str_SetCameraIsoErr = "设置相机ISO失败";
        string str_CameraNoConncet = "相机未连接";
        string str_CameraCaptrueFail = "拍照命令失败";
        string str_CameraCaptrueTimeOut = "拍照超时";

        /// <summary>
        /// Camera capture and image-file failures; the CR2 and PGM wording separates a missing raw
        /// camera image from a missing decompressed image.
        /// </summary>
        string str_CameraSetMErr = "设置相机采集模式失败";
        string str_CameraNoCR2Photo = "相机图像不存在";
        string str_CameraNoPgmPhoto = "相机解压图像不存在";
        string str_CameraCaptruing = "正在进行图像采集";

        string str_CameraOFF = "相机已断开连接，请重新连接相机";
        string str_CameraSetRawErr = "设置相机图像格式失败";
        string str_CameraElectricity = "相机电量不足";

        /// <summary>
        /// Analysis failures: no image, wrong image size, wrong image color, and failures while
        /// locating LEDs, the correction rectangle or sub-pixel LED centers.
        /// </summary>
        string str_NoImage = "未获得相机测量图像";
        string str_ImageLength = "测量图像的大小和指定大小不匹配";
        string str_ImageColor = "测量图像的颜色和指定校正颜色不匹配";
        string str_PointLocate = "智能识别LED失败";
        string str_RectLocate = "智能搜索校正区域失败";
        string str_Curve = "数据处理中发生错误";
        string str_SubPixelCenterLocation = "定位灯点准确位置时发生错误";

        string str_RectLocateNull = "请检查相机是否对准显示屏点亮区域";
        string str_ScreenInfoErr = "屏体信息错误";

        /// <summary>
        /// Communication and LCT failures, covering file and data reception, network, hardware,
        /// parameter errors and the timeouts for writing coefficients and showing test patterns.
        /// </summary>
        string str_LctReciveFileErr = "LCT获取文件错误";
        string str_LctRecvDataErr = "LCT获取数据错误";
        string str_FileErr = "文件错误";
        string str_NetErr = "网络错误";
        string str_HardwareExcp = "硬件错误";
        string str_TimeOut = "LCT超时";
        string str_ParaErr = "参数错误";
        string str_WriteCoefTimeOut = "写入校正系数超时";
        string str_ViewScreenTimeOut = "LCT打屏超时";
        string str_LctDisConnect = "LCT已断开";
        string str_Exception = "软件在运算时发生异常错误";
        string ERR_IMAGE_EXCEPTION = "读取校正图像时发生异常错误";
        string ERR_MEASURE_EXCEPTION = "计算LED亮色度时发生异常错误";
        string ERR_DRAWIMAGE_EXCEPTION = "绘制测量图像时发生异常错误";
        string ERR_LOCATE_EXCEPTION = "智能识别LED时发生异常错误";
        string ERR_ZERO_EXCEPTION = "尝试除以零";
        string ERR_UNKNOWN_EXCEPTION = "尝试除以零";
        string ERR_DATA_HIATUS_EXCEPTION = "数据缺失";
        string ERR_DISK_FREESPACE = "磁盘空间不足";
        string str_CaptureFailed = "采集图像失败，请重试！";

        /// <summary>
        /// Analysis-pipeline error texts, followed by database error texts for invalid password,
        /// missing data, overflow, invalid parameters, no connection and a table in use.
        /// </summary>
        string ERR_CREATEBMP = "创建bmp失败";
        string ERR_INITEPARA = "输入参数异常";
        string ERR_AREAEXCEPTION = "亮暗线线异常";
        string ERR_ZONE = "分区不对，提示先校正";
        string ERR_FIRSTCREATECOEF = "未生成校正系数";
        string ERR_NOCAPTURE = "没有采集、先进行采集";
        string ERR_AREADATALACK = "分许数据异常";
        string ERR_CAPTURENOOVER = "采集未完成，请先采集";
        string ERR_UNZIPIMAGE = "解压图像失败";
        string ERR_EDGE = "边缘修正因子错误";
        string DB_INVALID_PASSWORD = "密码无效";
        string DB_NOFOUND_SPECIFIEDDATA = "没有找到指定数据";
        string DB_DATALACK = "数据缺失";
        string DB_OVERFLOW = "数据溢出";
        string DB_INVALID_PARAS = "参数无效";
        string DB_NOCONNECTION = "数据库没有连接";
        string DB_OCCUPY = "当前表格正在占用中";
        string DB_OTHERS = "位置错误";
        /// <summary>
        /// Limit shown to the user for a module ID typed or scanned in; _idLen further down is a
        /// byte length and a separate value.
        /// </summary>
        string str_CabIDNoTooLong = "灯板ID不能超过31个字！";
        string str_WriteModuleIDTimeOut = "写入灯板ID失败";
        string str_DealLastCorrecvt = "正在清除上一次校正信息，请稍候...";  
        #endregion

        #region 端口通信信息

        /// <summary>
        /// Results of writing coefficients to the module flash: checksum mismatch against the
        /// database, LCT communication failure, flash hardware fault, flash data error, and overall
        /// success or failure.
        /// </summary>
        string str_SaveToModuleFlashCheckSumErr = "灯板flash中与当前数据库中校正系数不一致，请重新进行写入！";
        string str_SaveToModuleFlashComunicationErr = "LCT与硬件通信失败！";
        /// <summary>
        /// The embedded \r\n sequences split this into a heading plus a numbered list of four
        /// possible causes when it is shown in a message box.
        /// </summary>
        string str_SaveToModuleFlashHardwareErr = "灯板flash硬件不正常，请检查！可能原因：\r\n1.灯板上不存在灯板flash；\r\n2.灯板Flash硬件焊接不正常；\r\n3.接收卡程序包不正确；\r\n4.灯板排线接触不良。";
        string str_SaveToModuleFlashDataError = "Flash数据错误，请检查灯板上是否存在flash硬件，若否，请在自定义步骤中取消‘写入灯板flash’步骤。";
        string str_SaveToModuleFlashFailed = "保存至灯板falsh失败！";
        string str_SaveToModuleFlashSucceed = "保存至灯板flash成功！";
        string str_SaveToFlashing = "正在保存硬件...";
        string str_SaveToFlashLctVerErr = "请检查LCT版本是否为：NovaLCT-Mars V3.2.2 CTM8.0.0.T5！";
        #endregion

        #region 校正完成后总结

        /// <summary>
        /// Summary texts shown after a cabinet finishes, for abnormal cabinet luminance data and
        /// abnormal luminance distribution.
        /// </summary>
        string str_CabinetModLumErr = "箱体亮度数据异常";
        string str_NMSELumErr = "亮度分布异常";

        #endregion

        #region 分析采集图像进度条

        /// <summary>
        /// The three color variants share one text, so this progress message does not name a color;
        /// the color-specific wording is in the execution-process group below.
        /// </summary>
        string str_AnalyzingGLed = "正在分析Led...";
        string str_AnalyzingRLed = "正在分析Led...";
        string str_AnalyzingBLed = "正在分析Led...";
        string str_WriteCoefsSucceed = "系数上传完成！";
        /// <summary>
        /// Ends with a colon so that a failure reason can be appended; the database variant below
        /// follows the same pattern.
        /// </summary>
        string str_WriteCoefsFailed = "系数上传失败：";
        string str_DBWriteCoefsSucceed = "校正系数写入数据库完成！";
        string str_DBWriteCoefsFailed = "校正系数写入数据库失败：";
        #endregion

        #region 按钮状态

        /// <summary>
        /// Button captions that match the entries of str_CorrectInstruction and
        /// str_CorrectCheckOnOff, except the cancel-check text, which differs from its array
        /// counterpart.
        /// </summary>
        string str_StartCalibration = "启动校正";
        string str_StopCalibration = "终止校正";
        string str_CheckCoefs = "校正核对";
        string str_CancelCheck = "终止核对";
        string str_SavingCoefsToFlash = "正在保存校正系数至硬件...";
        string str_SaveToModuleFlashing = "正在保存校正系数到灯板flash！";
        string str_UploadCoefsToFlash = "正在上传校正系数...";
        string str_UploadCoefsToFactory = "正在保存至工厂区...";
        /// <summary>
        /// A yes/no question: warns that the current cabinet name is still saving data and asks
        /// whether to continue, since continuing may make that save fail.
        /// </summary>
        string str_SavingDataErr = "当前箱体名称正在保存数据，若继续操作，可能正在保存操作会失败，是否继续操作？";
        #endregion

        #region 执行过程
        /// <summary>
        /// Per-color progress texts for analysis, followed by coefficient creation, config-file
        /// sending and database saving.
        /// </summary>
        string str_AnalyzingRLedImage = "正在分析红色Led图像...";
        string str_AnalyzingGLedImage = "正在分析绿色Led图像...";
        string str_AnalyzingBLedImage = "正在分析蓝色Led图像...";
        string str_CreatCoefing = "正生成校正系数...";
        string str_SendConfiging = "正在发送接收卡配置文件...";
        string str_SavingDataToDb = "正在保存数据到数据库...";
        string str_AvChange = "检测到相机焦距变化，请新建数据库，重新分析饱和度并继续后续箱体校正";
        #endregion

        #region 光圈修正
        string str_FilterWheel = "滤片";
        #endregion

        #region 单箱逐点校正

        /// <summary>
        /// Built once from the application's startup folder plus a fixed WAV file name; nothing
        /// here checks that the file exists.
        /// </summary>
        string _strPlayFileName = System.IO.Path.Combine(Application.StartupPath, "WindowsWarning.wav");
        #endregion

        #endregion


        #region 校正流程委托对象

        /// <summary>
        /// 单箱完整仿真与实际校正时的图像数据显示/计算结果的数据流的委托对象
        /// </summary>
        private CabImgCtrlDelegate _imageDelegate;

        #endregion

        #region 自动校正
        /// <summary>
        /// 自定义校正的类别和流程
        /// </summary>
        private Form_SelfDefineSteps _selfDefineFrom = new Form_SelfDefineSteps();

        /// <summary>
        /// 是否正在自动校正
        /// </summary>
        bool _bFullAutoCorrecting = false;

        /// <summary>
        /// 自动校正（含封装）的线程
        /// </summary>
        System.Threading.Thread _autoCorrectThread = null;

        private DeadPixPos _deadPixPos = default(DeadPixPos);
        /// <summary>
        /// 是否终止自动校正线程
        /// </summary>
        bool _bAutoCorrectThreadExit = false;

        /// <summary>
        /// 用于自动校正时记录当前执行的校正命令
        /// </summary>
        List<CorrectStepsType> _autoCorrectStepsList = new List<CorrectStepsType>();

        /// <summary>
        /// 自动校正流程中记录是否需要侧磨数据值
        /// </summary>
        List<CorrectStepsType> _curExeingAutoCmdList = new List<CorrectStepsType>();

        /// <summary>
        /// 自动校正是使用的线程锁对象
        /// </summary>
        private object _lockObject = new object();

        /// <summary>
        /// 使线程等待的设置对象
        /// </summary>
        ManualResetEvent _manualWaitEvent = new ManualResetEvent(false);

        /// <summary>
        /// 当前采集的颜色标记
        /// </summary>
        private int _curColorIndex = 0;

        /// <summary>
        /// 发送校正指令间隔等待时间(默认是300)
        /// </summary>
        private int _cmdWaitTime = 300;

        /// <summary>
        /// 预热是否完成
        /// </summary>
        private bool _bPreWarmCompleted = false;

        /// <summary>
        /// 预热间隔标记，因为自动校正流程没有转控件，
        /// </summary>
        private int _preWarmTikeCount = 0;

        /// <summary>
        /// 预热倒计时显示窗体
        /// </summary>
        private Form_PreWarmCountDown _frmPreWamingCount = null;

        /// <summary>
        /// 预校正是否完成
        /// </summary>
        private bool _bPreCorrectCompleted = false;

        /// <summary>
        /// 显示保存校正系数的工作进度
        /// </summary>
        private Form_Processing _frmProcess = null;

        readonly int JOIN_TIME = 1000;
        #endregion

        /// <summary>
        /// 当前执行的校正命令
        /// </summary>
        private CorrectStepsType _curCorrectCmd = CorrectStepsType.CorrectCheck;

        /// <summary>
        /// 异步线程指针
        /// </summary>
        private Thread _tStartPublic = null;

        /// <summary>
        /// 公共参数文件是否正在加载成功
        /// </summary>
        private bool _isLoadPublicParamOver = false;

        /// <summary>
        /// 判断公共参数数量是否在安全范围内，让校正通过
        /// </summary>
        private bool _isMeasusreOver = false;

        /// <summary>
        /// 是否是自动测量终止,请新建数据库继续操作！
        /// </summary>
        private bool _isAutoMeasusreOver = false;

        /// <summary>
        /// 设置校正市场成功标志
        /// </summary>
        private bool _bSetDisplayFailed = true;

        /// <summary>
        /// 色度计状态标志
        /// </summary>
        private Nova.Correct.ColorimeterManage.LightGunErrType _lightGunErrType;

        /// <summary>
        /// 色度计测量标志
        /// </summary>
        private bool _isMea = false;

        /// <summary>
        /// 校正标题中是否包含箱体名称的ID
        /// </summary>
        private bool _isTitleHasCabinetName = false;

        /// <summary>
        /// 扫码枪标识符
        /// </summary>
        private bool _isBarcodeGun = false;

        /// <summary>
        /// 写入中标志符
        /// </summary>
        private bool _isWaitWriteName = false;

        /// <summary>
        /// 保存当前箱体自定义的步骤
        /// </summary>
        private CabCoefObject _curCoefCabObject = new CabCoefObject();

        /// <summary>
        /// 计算公共参数类别标记
        /// </summary>
        private ComputePublicOperType _computePublicOperType;

        /// <summary>
        /// 公共参数计算总数
        /// </summary>
        private int _correctFiveCount = 0;

        /// <summary>
        /// 取消等待设备信息准备好的标记
        /// </summary>
        private bool m_bCancelWaitDeviceReady = false;

        /// <summary>
        /// 记录上次校正的灯板ID
        /// </summary>
        private string LastID = "";

        /// <summary>
        /// 扫描列表
        /// </summary>
        private List<string> lstLastID = new List<string>();

        /// <summary>
        /// 记录当前校正中的箱体号
        /// </summary>
        private int _currentCabinet = 0;

        /// <summary>
        /// 标识符号
        /// </summary>
        private string strFixation = "";

        /// <summary>
        /// 起始数
        /// </summary>
        private int intStartNumber = 1;

        private List<string> _lstScannedID = new List<string>();

        private List<CmdResult> m_ProcedureStore = new List<CmdResult>();

        /// <summary>
        /// 箱体校正过程管理类
        /// </summary>
        private CorrectProcessManage _correctProcessManage = null;

        /// <summary>
        /// 作为ICalibrationCapture指针，调用单箱图像采集方法的指针
        /// </summary>
        private ICalibrationCapture _calibrationCapture = null;

        /// <summary>
        /// 是否手动停止当前自动流程
        /// </summary>
        private bool _isStopCorrectProcess = false;

        private bool _isModifyTarget;

        private bool _bStoppingAnalyseLed;

        /// <summary>
        /// Fully qualified because both System.Threading and System.Timers are imported and each
        /// defines a Timer, so a bare Timer name would not compile. Callbacks of this timer run on
        /// thread-pool threads, not the UI thread, so they cannot touch controls directly.
        /// </summary>
        private System.Threading.Timer _timer;

        private int InvokeCount;

        /// <summary>
        /// Plain int fields that can be changed at run time; no unit is stated for the flash-save
        /// value, while the camera value is commented as the camera timeout.
        /// </summary>
        int _nSaveFlashTime = 14000;
        int _nCameraOverTime = 20; //相机超时时间
        /// <summary>
        /// 保存把需要再次运行手动测量校正系数步骤
        /// </summary>
        private StepsType _needMeasureBackStepsType = StepsType.MeasureBack;

        //检测丢失的数据
        private List<CorrectStepsType> m_CheckData = new List<CorrectStepsType>();
        /// <summary>
        /// 额外的校正步骤，主要是针对屏幕大小异常，人工修正可能的故障LED
        /// </summary>
        private SerializableDictionary<string,LEDColorType> _dicDeadLed = new SerializableDictionary<string,LEDColorType>();

        /// <summary>
        /// 箱体信息
        /// </summary>
        private List<CainetCorrectInfo> _cabinetInfoList = new List<CainetCorrectInfo>();

        /// <summary>
        /// 数据库辅助类
        /// </summary>
        CabinetScreenAccessor _accessHelper = new CabinetScreenAccessor();

        /// <summary>
        /// 采集配置
        /// </summary>
        private CaptureAnalyseConfig _captureAnalyseConfig = new CaptureAnalyseConfig();

        /// <summary>
        /// 软件配置信息
        /// </summary>
        private Nova.Correct.Application.ConfigInfo _configInfo = new ConfigInfo();

        /// <summary>
        /// 文件修正因子信息
        /// </summary>
        private GapInfo _gapInfo = new GapInfo();

        /// <summary>
        /// 中止校正过程超时时间
        /// </summary>
        private int StopCorrectTimeOut = 12;

        /// <summary>
        /// 异常处理超时时间
        /// </summary>
        private int StopAnalysLedTimeout = 8;

        /// <summary>
        /// 通用超时时间
        /// </summary>
        private int _overTime = 10;

        #region LED校正过程功能函数
        /// <summary>
        /// 自动校正用于检测lct向箱体发送数据时产生的超时
        /// </summary>
        private System.Timers.Timer _timerOut;
        /// <summary>
        /// LCT向箱体发送数据是处于运行状态下的计数器
        /// </summary>
        private int _stepTimeCounter = 0;

        /// <summary>
        /// LCT向箱体发送数据超时标志
        /// </summary>
        private bool _isOverTime;

        /// <summary>
        /// 声音播放器
        /// </summary>
        private IPlayer _soundPlayer; 

        /// <summary>
        /// 调干电流超时标识
        /// </summary>
        public bool _isUseLowSpeed = true;

        //需要保存数据库标志符
        private List<StepsType> _correctSteps = new List<StepsType>();
        #endregion

        private int _delayTime = 500;

        private string _fixedBitOne = "";

        private string _fixedBitTwo = "";

        private string _separator = "";

        /// <summary>
        /// 保存ID字典
        /// </summary>
        SerializableDictionary<string, ModuleIDInfo> _moduleIdDic = new SerializableDictionary<string, ModuleIDInfo>();

        /// <summary>
        /// 保存需要重新扫描灯板ID的列表
        /// </summary>
        Dictionary<string, List<string>> _moduleIdList = new Dictionary<string, List<string>>();

        /// <summary>
        /// 模块ID字节长度
        /// </summary>
        int _idLen = 240;

        /// <summary>
        /// 公共参数文件名
        /// </summary>
        private string _publicFileName = System.IO.Path.Combine(Application.StartupPath, "isUsePublic.txt");
        /// <summary>
        /// 拓扑图集合
        /// </summary>
        Dictionary<string, FlashTopology> _flashTopologyDic = new Dictionary<string, FlashTopology>();

        /// <summary>
        /// 亮度调节 30%，调节亮色度计的灵敏度
        /// </summary>
        private int _bright = 30;

        /// <summary>
        /// 锁对象
        /// </summary>
        object _lockDicObj = new object();

        private Dictionary<int, int> _captureOrder = new Dictionary<int, int>();

        //继续校正提示对象
        private System.Windows.Forms.DialogResult _manualInputMeasValueDiaRes = DialogResult.OK;

        ///<summary>
        ///红场测量xyz值
        ///</summary>
        CIEValue RLedxyz = default(CIEValue);

        ///<summary>
        ///绿场测量xyz值
        ///</summary>
        CIEValue GLedxyz = default(CIEValue);

        ///<summary>
        ///蓝场测量xyz值
        ///</summary>
        CIEValue BLedxyz = default(CIEValue);

        ///<summary>
        ///箱体亮色度指定
        ///</summary> 
        Dictionary<LEDColorType, MonoChroma> _manualLedCIEValues = new Dictionary<LEDColorType, MonoChroma>();


        ///<summary>
        ///单箱逐点校正显示目标色度值与目达色度值比例，仅仅供单箱调试使用
        ///暂时用labelTargetProportion标签
        ///</summary> 
        double RRation = 1;
        /// <summary>
        /// Together with RRation, these start at 1, meaning the target and reached chroma values
        /// are equal until a single-cabinet run changes them.
        /// </summary>
        double GRation = 1;
        double BRation = 1;

        /// <summary>
        /// 用于计算校正过程中需要计算的各种数据值
        /// </summary>
        CommonCompute commonCompute = new CommonCompute();

        /// <summary>
        /// A ManualResetEvent created unsignaled: WaitOne blocks until Set is called, and once set
        /// it stays signaled for every waiter until Reset is called, so it must be reset before
        /// being reused for another flash save.
        /// </summary>
        private ManualResetEvent _saveToMoudleFlash = new ManualResetEvent(false);

        #region 步骤添加区

        //校正核查是否完成
        private bool checkResult = false;
        private bool checkOver = false;

        /// <summary>
        /// 是否暂停
        /// </summary>
        bool _isPause = false;
 
        /// <summary>
        /// 是否分析完红色
        /// </summary>
        bool _isAnalyseRed = false;

        /// <summary>
        /// 是否分析绿色
        /// </summary>
        bool _isAnalyseGreen = false;

        /// <summary>
        /// 是否分析蓝色
        /// </summary>
        bool _isAnalyseBlue = false;

        /// <summary>
        /// 当前亮度分析进度条
        /// </summary>
        private Form_Processing _frmProcessing;

        /// <summary>
        /// 记录当前分析的红值百分比
        /// </summary>
        int currentRed = 0;

        /// <summary>
        /// 记录当前分析的绿值百分比
        /// </summary>
        int currentGreen = 0;

        /// <summary>
        /// 记录当前分析的蓝值百分比
        /// </summary>
        int currentBlue = 0;

        /// <summary>
        /// 上次箱体校正完成标志符
        /// </summary>
        private bool _DealLastCorrectOK = false;

        /// <summary>
        /// 上次箱体校正中标志符
        /// </summary>
        private bool _DealLastCorrecting = false;

        /// <summary>
        /// 当前逐箱校正的校正系数
        /// </summary>
        public LedZoneCoefficient LedZoneCoefficient
        {
            // Before a correction process manager exists, this returns an empty coefficient (no
            // zone, no coefficients) instead of throwing.
            get
            {
                if (_correctProcessManage!=null)
                {
                    return _correctProcessManage.LedZoneCoefficient;
                }

                return new LedZoneCoefficient();
            }
        }

        /// <summary>
        /// 主要用于流程传递信息使用
        /// </summary>
        private Nova.Correct.Application.CainetCorrectInfo CabinetCorrectInfo = new Nova.Correct.Application.CainetCorrectInfo();

        /// <summary>
        /// (和IO对抗)将位置信息写入IO时，保存当前状态
        /// </summary>
        private bool isSetCabinetAskew = false;

        /// <summary>
        /// 光通路改变，提示新建数据库
        /// </summary>
        private bool _isShowAvChangeMessage = false;


        #endregion

        #endregion

        #region 保存当前箱体、模块集合

        List<string> _currentSavingCabinet = new List<string>();
        #endregion

        #region 控件

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Designer-managed control fields. Only the constructor that takes a CabImgCtrlDelegate
        /// calls InitializeComponent, so after the parameterless constructor every one of these is
        /// null.
        /// </summary>
        private Nova.NVControl.CrystalButton btn_customSteps;
        private System.Windows.Forms.StatusStrip statusStrip_calibration;
        private Nova.NVControl.CrystalButton btn_checkEffect;
        private System.Windows.Forms.RadioButton radioButton_preCorrect;
        private System.Windows.Forms.RadioButton radioButton_autoCorrect;
        private System.Windows.Forms.RadioButton radioButton_routineCorrect;
        private System.Windows.Forms.RadioButton radioButton_rgbLed;
        private Nova.NVControl.CrystalButton btn_startCorrect;
        private System.Windows.Forms.RadioButton radioButton_bLed;
        private System.Windows.Forms.RadioButton radioButton_rLed;
        private System.Windows.Forms.RadioButton radioButton_gLed;
        private Nova.NVControl.CrystalButton btn_upLoadCoefs;
        private Nova.NVControl.CrystalButton btn_saveToFlash;
        private Nova.NVControl.CrystalButton btn_saveToDatabase;
        private System.Windows.Forms.Label label_uniformAfter;
        private System.Windows.Forms.Label label_uniformBefore;
        private System.Windows.Forms.Label label_afterUniformity;
        private System.Windows.Forms.Label label_beforeUniformity;
        private System.Windows.Forms.GroupBox groupBox_calibrationSteps;
        private System.Windows.Forms.Label label_saveToDatabase;
        private System.Windows.Forms.PictureBox pictureBox_saveToDatabase;
        private System.Windows.Forms.Label label_saveToFlash;
        private System.Windows.Forms.PictureBox pictureBox_saveToFlash;
        private System.Windows.Forms.Label label_upLoadCoefs;
        private System.Windows.Forms.PictureBox pictureBox_upLoadCoefs;
        private System.Windows.Forms.Label label_measureGLed;
        private System.Windows.Forms.PictureBox pictureBox_measureGLed;
        private System.Windows.Forms.PictureBox pictureBox_measureBLed;
        private System.Windows.Forms.Label label_measureBLed;
        private System.Windows.Forms.Label label_measureRLed;
        private System.Windows.Forms.PictureBox pictureBox_measureRLed;
        private System.Windows.Forms.Panel panel_correctMode;
        private System.Windows.Forms.Panel panel_correctColor;
        private System.Windows.Forms.Timer timer_progressCtrl;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar_correct;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_info;
        private System.Windows.Forms.Panel panel_flowDown;
        private System.Windows.Forms.Label label_deadLedNum;
        private System.Windows.Forms.Label label_strDeadLedNum;
        private System.Windows.Forms.Label label_preCorrectInfo;
        private System.Windows.Forms.Label label_currentCabID;
        private System.Windows.Forms.Label label_strCurCabID;
        private System.Windows.Forms.Label label_lightGunMeas;
        private System.Windows.Forms.PictureBox pictureBox_lightGunMeas;
        private System.Windows.Forms.Timer timer_preTimeCtrl;
        private System.Windows.Forms.Label lable_preWarm;
        private System.Windows.Forms.PictureBox pictureBox_preWarm;
        private Nova.Control.Panel.SeperatePanel seperatePanel_correctTrpe;
        private Nova.Control.Panel.SeperatePanel seperatePanel_calibrationProcess;
        private Nova.Control.Panel.SeperatePanel seperatePanel_xoefsManager;
        private Nova.Control.Panel.SeperatePanel seperatePanel_calibrationFeedback;
        private System.Windows.Forms.CheckBox cbxGap;
        private Nova.NVControl.CrystalButton cbComputePubliParam;
        private Nova.NVControl.CrystalButton cbtnExcelExport;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_errinfo;
        private System.Windows.Forms.Label label_sendPara;
        private System.Windows.Forms.PictureBox pictureBox_sendPara;
        private System.Windows.Forms.Timer timer_SendFile;
        private System.Windows.Forms.Label lblCreatePublicParam;
        private Nova.Control.Panel.SeperatePanel seperatePanel_PublicParam;
        private Nova.NVControl.CrystalButton crystalButton_SaveToFlash;
        private System.Windows.Forms.Label label_SaveToMudleFlash;
        private System.Windows.Forms.PictureBox pictureBox_SaveToModuleFlash;
        private System.Windows.Forms.Label lblCreatePublicParam2;
        private System.Windows.Forms.Label lblCreatePublicParam3;
        private System.Windows.Forms.PictureBox pictureBox_param1;
        private System.Windows.Forms.PictureBox pictureBox_param2;
        private System.Windows.Forms.PictureBox pictureBox_param3;
        private System.Windows.Forms.Label lblCreatePublicParamResult3;
        private System.Windows.Forms.Label lblCreatePublicParamResult2;
        private System.Windows.Forms.Label lblCreatePublicParamResult;
        private System.Windows.Forms.ComboBox comboBox_RGBDead;
        private System.Windows.Forms.Label label_createCoefs;
        private System.Windows.Forms.PictureBox pictureBox_createCoefs;
        private System.Windows.Forms.GroupBox groupBox_Empty;
        private System.Windows.Forms.Label labelTargetProportion;
        private System.Windows.Forms.Label labelTargetProportionValue;
        private System.Windows.Forms.Label label_SaveCabinetName;
        private System.Windows.Forms.PictureBox pictureBox_SaveCabinetName;
        private Nova.NVControl.CrystalButton crystalButton_ColorDistribution;
        private VistaButtonTest.VistaButton vistaButton_blue;
        private VistaButtonTest.VistaButton vistaButton_green;
        private VistaButtonTest.VistaButton vistaButton_red;
        private System.Windows.Forms.Label label_SaveMrcConfig;
        private System.Windows.Forms.PictureBox pictureBox_SaveMrvConfig;
        private System.Windows.Forms.Label label_SaveModuleID;
        private System.Windows.Forms.PictureBox pictureBox_SaveModuleID;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label_care;
        private System.Windows.Forms.Label label_ms;
        private System.Windows.Forms.TextBox textBox_time;
        private System.Windows.Forms.Label label_time;
        private System.Windows.Forms.Panel panel_Delay;
        private Nova.NVControl.CrystalButton crystalButton_SaveToFactory;
        private System.Windows.Forms.Label labelSaveToFactory;
        private System.Windows.Forms.PictureBox pictureBoxSaveToFactory;

        #endregion

        #region 构造函数

        /// <summary>
        /// Parameterless constructor: it runs the field initializers only. It builds no controls,
        /// subscribes to no manager events and leaves _imageDelegate, _autoCorrectStepsList
        /// contents and _timerOut unset.
        /// </summary>
        public Tab_Correct()
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="ImageDelegate">图像显示委托</param>
        public Tab_Correct(CabImgCtrlDelegate ImageDelegate)
        {
            // Must run first: the steps below touch controls such as radioButton_autoCorrect,
            // which stay null until the designer code creates them.
            InitializeComponent();

            // Subscribes this instance to manager objects reached through Form_Main. Those
            // managers then hold references to this control, and the handlers can be called
            // whenever the managers raise these events, possibly before later steps of this
            // constructor finish if an event fires during construction.
            Form_Main.CorrectManager.SetDisplaySection += new Nova.Correct.Cabinet.SetDisplaySectionEventHandler(SetRGBDisplay);
            Form_Main.CorrectManager.SetCurrentResult += new Nova.Correct.Cabinet.SetCurrentResultEventHandler(ChangeCurrentStation);
            Form_Main.DBOperation.WriteCoefsCompletedEvent += new CabinetDBWriteCompletedEventHandler(DBOperation_WriteCoefsCompletedEvent);
            Form_Main.DBOperation.WriteMeasuresCompletedEvent += new CabinetDBWriteCompletedEventHandler(DBOperation_WriteMeasuresCompletedEvent);
            Form_Main.LightgunManager.PreMeasCompletedToAutoEvent += new PreMeasureEventHandler(LightgunManager_PreMeasCompletedToAutoEvent);
            Form_Main.LightgunManager.ReciveMeasDataFromAutoEvent += new ReciveMeasureDataEventHandler(LightgunManager_ReciveMeasDataFromAutoEvent);

            _imageDelegate = ImageDelegate;

            //初始化自动校正步骤
            for (int i = 0; i < Enum.GetValues(typeof(CorrectStepsType)).Length - 2; i++)
            {
                // Builds each step from its integer value. The loop counts by value, not by
                // member, so it covers values 0 through Length-3; with members numbered
                // consecutively from zero, the two highest-valued members never enter the list.
                // For example, with 12 members, i runs from 0 to 9 and values 10 and 11 are
                // skipped.
                CorrectStepsType step = (CorrectStepsType)Enum.Parse(typeof(CorrectStepsType), i.ToString());

                // The light-gun luminance step is included only if the light gun is connected at
                // the moment this control is built; later connection changes do not affect this
                // loop.
                if (step == CorrectStepsType.LightGunMeasLum && !Form_Main.LightgunManager.IsLightGunConnected)
                {
                    continue;
                }

                // These three steps are never added to the automatic list here, whatever the
                // configuration or hardware state.
                if (step == CorrectStepsType.PreWarm
                    || step == CorrectStepsType.SaveToModuleFlash
                    || step == CorrectStepsType.SaveModuleID)
                {
                    continue;
                }

                // Read on every pass, before the step is checked, so the SaveToFactory key must be
                // present in the application settings even when no factory step is involved,
                // because its value is dereferenced directly. The comparison ignores case, so
                // "True" or "TRUE" both enable the step; any other value disables it.
                string saveToFactory = ConfigurationManager.AppSettings["SaveToFactory"].ToString();
                bool isSaveToFactory = saveToFactory.ToLower() == "true";

                if (step == CorrectStepsType.SaveToFactory && !isSaveToFactory)
                {
                    continue;
                }

                // Steps are appended in ascending enum value order, so the list keeps the enum's
                // ordering minus the skipped entries.
                _autoCorrectStepsList.Add(step);
            }

            // Called only after the step list is built; it receives MarkImagStateType.Wait for the
            // step picture and label indicators.
            TotallyAdjustPicLblColor(MarkImagStateType.Wait);

            // Created with default settings; this constructor sets no interval and attaches no
            // Elapsed handler. As a System.Timers.Timer, its Elapsed event is raised on a
            // thread-pool thread unless a SynchronizingObject is set.
            _timerOut = new System.Timers.Timer();

            // If this changes the Checked value, the radio button raises its CheckedChanged event,
            // so any attached handler runs here, after the step list is ready.
            radioButton_autoCorrect.Checked = true;

            // No initializer assigns _soundPlayer, so the check always passes at this point in the
            // constructor.
            if (_soundPlayer == null)
            {
                try
                {
                    // If creating the player throws, the message is only traced, _soundPlayer
                    // stays null and construction continues without sound.
                    _soundPlayer = new Sound();
                }
                catch (Exception ex)
                {
                    ErrMessageWrite.OutputTraceString(ex.Message);
                }
            }
        }

        #endregion

        #region 事件

        /// <summary>
        /// 保存软件参数事件
        /// </summary>
        public event EventHandler SaveSoftwareParas;

        /// <summary>
        /// Raises SaveSoftwareParas with a null sender and null EventArgs, so handlers must not
        /// rely on either argument; with no subscribers it does nothing.
        /// </summary>
        public void OnSaveSoftwareParas()
        {
            if (SaveSoftwareParas != null)
            {
                SaveSoftwareParas(null, null);
            }
        }

        /// <summary>
        /// 需要新建数据库事件
        /// </summary>
        public event EventHandler NeedCreatNewDataBaseEvent;

        /// <summary>
        /// 校正系数上传完成事件
        /// </summary>
        public event RecordCoefsUpLoadCompletedEventHandler RecordCoefsUpLoadCompletedEvent;

        /// <summary>
        /// Passes the given sender and arguments on unchanged to every
        /// RecordCoefsUpLoadCompletedEvent subscriber, and does nothing when none are attached.
        /// </summary>
        private void OnRecordCoefsUpLoadCompletedEvent(object sender, RecordCoefsUpLoadCompletedEventArgs Args)
        {
            if (RecordCoefsUpLoadCompletedEvent != null)
            {
                RecordCoefsUpLoadCompletedEvent(sender, Args);
            }
        }

        /// <summary>
        /// 校正系数写入数据库结束事件
        /// </summary>
        public event EventHandler DBWriteCoefsEndedEvent;

        #endregion
    }
}
