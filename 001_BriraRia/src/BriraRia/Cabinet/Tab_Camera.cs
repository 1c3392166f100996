/*
 * Drives the camera tab of the cabinet correction tool. The user picks a camera type, connects
 * (with license-dongle and camera-authorization checks), and runs per-colour saturation analysis:
 * one grid row each for red, green and blue, bound to the shared
 * CabinetParasData.CameraSaturationBaseInfos. Analysis runs through a SaturationManager that
 * InitSatuation rebuilds on every start. Its start, end, area-locate and result events arrive off
 * the UI thread and are marshalled back with Invoke or BeginInvoke. The result handler writes
 * values into both per-colour dictionaries and the grid, then raises SaveSoftwareParas. A
 * one-second thread timer enforces the analysis timeout, and _curCameraCfg keeps a snapshot of the
 * applied settings that IsTabParasChanged compares against.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using IPAddressControlLib;
using Nova.CameraCtrl;
using Nova.Control.Correct.ImagePointLocation;
using Nova.Correct.Application;
using Nova.Correct.AuthorManage;
using Nova.Correct.Base;
using Nova.Correct.CameraInterface;
using Nova.Correct.Cabinet;
using Nova.Correct.Log;
using Nova.Correct.Saturability;
using Nova.Correct.SingleColorHandle;
using  BriraRia.Cabinet.Properties;
using Nova.Diagnostics;
using Nova.EncodeDog;
using Nova.NVControl;
using Nova.Windows.Forms;
using ProgressControls;
using Nova.Database;
using System.Diagnostics;
using Nova.Control.Correct.AdjustmentTarget;
using Nova.Correct;
using BriraRia.Correct.SaturationManager;
using HintType = Nova.Correct.Saturability.SaturabilityAndImagingArea.HintType;
namespace BriraRia.Cabinet
{
    ///<summary>
    /// 相机控制。
    ///</summary>
    public partial class Tab_Camera : UserControl
    {
        /// <summary>
        /// Language table filled by RelaodLangMsg. Every lookup in this class checks for null and
        /// for a lower-cased key, and falls back to an inline Chinese default when the key is
        /// missing.
        /// </summary>
        private Hashtable _infoTable;
        private uint _cameraID;
        private CameraProperty _cameraProperty = new CameraProperty();
        //饱和度分析部分 
        private bool _bAnalysingSaturation;
        /// <summary>
        /// Wraps the Values of CameraSaturationBaseInfos. The grid binds through it by
        /// DataPropertyName, so after entries change, ResetBindings(false) is needed for the grid
        /// to show the new values. It is replaced several times (on connect, on visibility change
        /// and on restart).
        /// </summary>
        private BindingSource _bindingSource;
        /// <summary>
        /// One-second thread-pool timer that drives CountTimeOut. It is created on the first
        /// analysis click and reused after that. Change(-1, ...) gives an infinite due time, which
        /// stops further callbacks until the next Change(0, 1000).
        /// </summary>
        private System.Threading.Timer _timer;
        /// <summary>
        /// Number of timer ticks counted since the current analysis started. CountTimeOut compares
        /// it with SaturationTimeout, and CellContentClick resets it to 0.
        /// </summary>
        private int InvokeCount;
        /// <summary>
        /// Processing form created on connect when missing or disposed, and disposed in
        /// DisposeSomeObject. The dialogs shown in this class use _frmProcessing instead.
        /// </summary>
        private Form_Processing _synFrmProcessing;
        /// <summary>
        /// Written by CameraController_OpenSucceedEvent before it signals _manualWaitEvent, and
        /// read by the connect handler only after the wait succeeds.
        /// </summary>
        private bool _isConnectSuccess;
        private bool _isConnectOver;
        /// <summary>
        /// Receives a copy of the aperture list read from the camera in InitCameraAvISOAndDefault,
        /// taken before that list is trimmed.
        /// </summary>
        private string[] currentGetTvMode;
        /// <summary>
        /// Target points copied from the saturation manager at the end of each analysis step.
        /// </summary>
        private Point[] targetPoint;
        /// <summary>
        /// Default prompt texts. These fields are shown directly, while other prompts in this class
        /// are looked up in _infoTable with an inline default.
        /// </summary>
        private string str_SetExpoureFaile = "设置曝光时间失败!";
        private string str_ShrinkImagingArea = "灯点成像面积过大，调节相机微焦将灯点成像面积变小！";
        private string str_EnlargeImagingArea = "灯点成像面积过小，请调节相机微焦将灯点成像面积变大！";
        private string str_ProportionAndDotinterlace = "请调节图像在相机中的占比（五分之四为最佳比例）！";
        private string str_AdjustLEDinterlace = "请增大隔点数！";
        private string str_TitleInfo = "提示";
        private string str_NoDog = "没有找到授权锁，请插入授权锁，重新打开软件";
        private string str_CameraConnFailed = "相机连接失败！请检查：\r\n1.相机是否已打开（电池电源） \r\n2.相机是否连接至计算机\r\n3.相机是否休眠";
        private string str_CameraConnecting = "正在连接相机,耗时10-20s，请稍侯...";
        private string str_CameraConnFail = "连接失败！";
        private string str_QSICameraConnFail = "连接失败！请检查C1200指示灯是否为绿色！";
        private string str_CameraDisConn = "未连接！";
        private string str_CameraElectricity = "请检查相机电池电量！";
        private string str_AnalysingSat = "正在分析Led画面的饱和度，颜色为：";
        private string str_Canceling = "正在取消，请稍侯...";
        /// <summary>
        /// Labels for the three saturation classes (low, normal, high) that the grid shows in the
        /// form label(value).
        /// </summary>
        private string str_Camera_LowSat = "偏低";
        private string str_Camera_NormalSat = "正常";
        private string str_Camera_HighSat = "偏高";
        private string str_UinitSize_Change = "相机推荐的单元大小({0}*{1})与已设置的单元大小({2}*{3})不一致，确认使用相机推荐的单元大小吗？";
        private string str_OkConfirmGreenImageArea = "绿色成像大小不合适，校正完成之后可能会出现摩尔纹现象,确认使用当前相机参数吗？若选择‘是’，则继续操作，若选择‘否’，则终止确认操作，然后请进行调节相机的焦距或者对焦环并重新分析饱和度！";
        private string str_OkConfirmRedImageArea = "红色成像大小不合适，校正完成之后可能会出现摩尔纹现象,确认使用当前相机参数吗？若选择‘是’，则继续操作，若选择‘否’，则终止确认操作，然后请进行调节相机的焦距或者对焦环并重新分析饱和度！";
        private string str_OkConfirmBlueImageArea = "蓝色成像大小不合适，校正完成之后可能会出现摩尔纹现象,确认使用当前相机参数吗？若选择‘是’，则继续操作，若选择‘否’，则终止确认操作，然后请进行调节相机的焦距或者对焦环并重新分析饱和度！";
        private string str_ExceptionImageArea = "成像大小存在异常，是否继续当前操作？";
        private string str_AutoAnalyse = "自动分析";
        private string str_Analyse = "分析";
        private string str_ImageArea = "成像大小";
        private string str_MeasImg = "查看图像";
        private string str_SatuationFirst = "请先进行饱和度分析！";

        /// <summary>
        /// Labels for image-area classes: below _nMinImageArea, within range, and above
        /// _nMaxImageArea.
        /// </summary>
        private string str_AreaSmall = "偏小";
        private string str_AreaNormal = "合适";
        private string str_AreaLarge = "偏大";

        private string str_CameraConnectTitle = "请先调节相机和镜头到M档，并关闭镜头防抖功能！";
        private string str_SatuationParaNotHas = "当前数据库中饱和度的相机参数不在当前相机参数列表中，可能原因：相机焦距变化！";
        private string str_DBNotOpen = "请先新建或者载入数据库！";

        /// <summary>
        /// Snapshot of the applied per-colour settings, taken by BackUpCameraParas.
        /// IsTabParasChanged compares against it and ResetLastEffectiveParasCfg restores from it.
        /// DisposeSomeObject sets it to null.
        /// </summary>
        private Dictionary<LEDColorType, CameraSaturationBaseClass> _curCameraCfg = new Dictionary<LEDColorType, CameraSaturationBaseClass>();

        public bool IsTabParasChanged
        {
            // Reports whether the bound per-colour settings differ from the snapshot taken when
            // the configuration was last applied. When the camera is disconnected it clears the
            // snapshot and reports no change.
            get 
            {
                if (!Form_Main.IsCameraConnected)
                {
                    _curCameraCfg.Clear();
                    return false;
                }
                // Casts index i to LEDColorType, so it relies on the enum values 0..Count-1 being
                // the keys. This matches the rest of the class, which treats colour value i as
                // grid row i.
                for (int i = 0; i < ((CabinetParasData)Form_Main.BindingParas[0]).CameraSaturationBaseInfos.Count; i++)
                {
                    // An empty snapshot skips the comparison. For example, before any connect,
                    // _curCameraCfg.Count is 0, so the getter returns false even though the
                    // settings were edited.
                    if (_curCameraCfg.Count>0 && !CameraSaturationBaseClass.Equals(_curCameraCfg[(LEDColorType)i], (((CabinetParasData)Form_Main.BindingParas[0]).CameraSaturationBaseInfos)[(LEDColorType)i]))
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Passed as the timer state and compared with InvokeCount. With a 1000 ms period, an
        /// analysis times out after 50 ticks, roughly 50 seconds. It is also the value given to
        /// every Form_Processing constructor here.
        /// </summary>
        private int SaturationTimeout = 50;

        /// <summary>
        /// Reset before ConnectToCamera and set by the open-succeeded handler. The connect handler
        /// waits on it for up to 3000 ms.
        /// </summary>
        private ManualResetEvent _manualWaitEvent = new ManualResetEvent(false);
        /// <summary>
        /// Initial instance without any event handlers. InitSatuation disposes it and builds a new,
        /// fully wired manager on every StartSatuation.
        /// </summary>
        private SaturationManager _saturationManager = new SaturationManager();
        /// <summary>
        /// Shared analysis settings. StartSatuation sets BIsAuto and, in auto mode, AutoTimes = 6.
        /// InitSatuation hands the object to each new manager.
        /// </summary>
        private SatuationConfig _satuationConfig = new SatuationConfig();
        private RGBCameraPro _rgbCameraPro = new RGBCameraPro();
        //可选项参数如下
        private string[] _lum = new string[] { "5", "7", "9", "11", "14", "18", "20", "22", "24", "26", "28", "30", "35", "40", "45", "50", "55", "60", "65", "70", "75", "80", "85", "90", "95", "100" };
        //Tv
        private string[] _tvMode = new string[] { "80", "100", "160", "200", "300", "500", "600", "700", "800", "1000", "1300", "1600" };
        //Av
        private string[] _avMode = new string[] { "4.5", "5.0", "5.6", "6.3", "7.1", "8.0", "9.0", "10", "11", "13", "14", "16", "18", "20", "22", "25","29" };
        //Iso
        private string[] _isoMode = new string[] { "100", "200", "400", "800", "1600" };

        /// <summary>
        /// Recommended ranges, inclusive at both ends. Image area 50–150 is normal, and saturation
        /// 60–100 is normal. For example, saturation 100 is normal, 101 is high and 59 is low.
        /// InitColorView and CorrectManager_SetSaturationResult repeat 60 and 100 as literals, so
        /// keep them in step when changing these.
        /// </summary>
        private int _nMinImageArea = 50;
        private int _nMaxImageArea = 150;
        private int _nMinSaturation = 60;
        private int _nMaxSaturation = 100;
        /// <summary>
        /// True while the preview dialog owns the camera. The start-step handler, the area-locate
        /// handler and ShowProcessingForm return early so they show no dialogs of their own.
        /// </summary>
        private bool _isPreview = false;
        /// <summary>
        /// Set by OnRequestPreviewImage. When true, SaturationEvent keeps the grid's and the
        /// dictionaries' brightness and exposure, and OnChangeLum stops before relighting the
        /// screen.
        /// </summary>
        private bool _isRtAnalysis;

        /// <summary>
        /// Raised once at the end of a successful connect, after the grid and buttons have been set
        /// up.
        /// </summary>
        public event ConnectCameraSucesseed connectCameraSucesseed;

        /// <summary>
        /// Camera type used by this tab. The connect click reads it from radioButton_digitalCam and
        /// VisibleChanged copies it from Form_Main. It decides column visibility, button layout and
        /// whether area hints stop the analysis.
        /// </summary>
        private bool _isUseDigitalCamera = true;

        public bool IsUseDigitalCamera
        {
            get { return _isUseDigitalCamera; }
            set { _isUseDigitalCamera = value; }
        }

        /// <summary>
        /// Analysis steps still pending. StartSatuation refills it, and each end-step event removes
        /// its step. ReloadAvMode shows the focal-change warning when it is not empty.
        /// </summary>
        private List<StepsType> list = new List<StepsType>();

        /// <summary>
        /// Parameters of the last StartSatuation call, kept so that RefreshAvAndReStartSatuation
        /// can restart the same analysis after the aperture list changes.
        /// </summary>
        private StepsType _currentStepsType = StepsType.RedSaturation;
        private bool _currentIsAuto = false;
        private bool _currentIsRGBAuto = false;
        /// <summary>
        /// Set to false while the area-locate dialog is open, so CountTimeOut does not count the
        /// time the user spends choosing points.
        /// </summary>
        private bool IsInvokeCount = true;

        /// <summary>
        /// Combined per-colour camera settings copied from the manager at the end of each step.
        /// </summary>
        private RGBCameraPro totalRGBCameraPro = new RGBCameraPro();
        /// <summary>
        /// Preview dialog created by crystalButton_Saturation_Click. SaturationEvent pushes results
        /// to it only for the non-digital camera, which is the only case where that button is
        /// shown.
        /// </summary>
        Form_Preview frmPriview;

        /// <summary>
        /// Loads this page's texts and its message table from the language file.
        /// </summary>
        public void RelaodLangMsg()
        {
            // Relabels this control's texts first, then replaces _infoTable with the
            // "Tab_Camera_String" section. Its keys are matched in lower case by every lookup in
            // this class.
            Nova.Resource.Language.MultiLanguageUtils.UpdateLanguage(Form_Main.LangResFile, this);
            Nova.Resource.Language.MultiLanguageUtils.ReadLanguageResource(Form_Main.LangResFile, "Tab_Camera_String", out _infoTable);
        }

        public Tab_Camera()
        {
            // Designer controls are created first. AddColsRowsToDatagridView below then clears the
            // designer's grid columns and builds its own set.
            InitializeComponent();

            this.dataGridView_saturationAnalyse.EnableHeadersVisualStyles = false;
            this.dataGridView_saturationAnalyse.AutoSize = false;
            this.dataGridView_saturationAnalyse.AutoGenerateColumns = false;
            this.dataGridView_saturationAnalyse.AllowUserToResizeColumns = false;
            this.dataGridView_saturationAnalyse.AllowUserToResizeRows = false;
            this.dataGridView_saturationAnalyse.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView_saturationAnalyse.ColumnHeadersHeight = 25;
            this.dataGridView_saturationAnalyse.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // Columns are built before any binding source is attached, because the grid binds only
            // to existing columns.
            this.AddColsRowsToDatagridView();
            // The binding source is created but not attached here, so the grid stays empty until a
            // connect or visibility change assigns DataSource.
            this._bindingSource = new BindingSource((((CabinetParasData)Form_Main.BindingParas[0]).CameraSaturationBaseInfos).Values, null);
            // Saturation results from the correction manager update the grid through
            // CorrectManager_SetSaturationResult for the lifetime of the tab.
            Form_Main.CorrectManager.SetSaturationResult += new SetSaturationResultEventHandler(CorrectManager_SetSaturationResult);
           
            // Starting with an empty snapshot makes IsTabParasChanged report no change until a
            // configuration is applied.
            _curCameraCfg.Clear();
        }

        #region 获取是否参数发生修改

        /// <summary>
        /// 参数设置界面更换亮度或曝光时间
        /// </summary>
        public void InitColorView()
        {
            // Recomputes the result labels and text colours of every row from the raw ImageArea
            // and Saturation cells. It is used after each analysis step and after the preview
            // closes.
            if (dataGridView_saturationAnalyse.Rows.Count > 0)
            {
                // Labels take the form label(value). For example, an image area of 120 yields the
                // normal-area label followed by (120).
                string resultType = "{0}({1})";
                string resultValue = "正常";
                int imageArea = 0;
                int saturation = 0;
                for (int i = 0; i < dataGridView_saturationAnalyse.Rows.Count; i++)
                {
                    // A cell that does not parse as an integer, such as "N/A" or an empty string,
                    // leaves that row's area label unchanged.
                    if (int.TryParse(dataGridView_saturationAnalyse["ImageArea", i].Value.ToString(), out imageArea))
                    {
                        DataGridViewCellStyle cellStyle = dataGridView_saturationAnalyse["ImageAreaResult", i].Style;
                        // Classification with the defaults: 40 is small and shown in red, 151 is
                        // large and shown in red, and 50 to 150 is normal.
                        if (imageArea < _nMinImageArea)
                        {
                            resultValue = str_AreaSmall;
                            cellStyle.ForeColor = Color.Red;
                        }
                        else if (imageArea > _nMaxImageArea)
                        {
                            resultValue = str_AreaLarge;
                            cellStyle.ForeColor = Color.Red;
                        }
                        else
                        {
                            resultValue = str_AreaNormal;
                            cellStyle.ForeColor = dataGridView_saturationAnalyse["ImageAreaResult", i].Style.ForeColor;
                        }
                        dataGridView_saturationAnalyse["ImageArea", i].Value = imageArea;
                        // An area of exactly 0 shows "N/A" instead of a label.
                        if (imageArea == 0)
                        {
                            dataGridView_saturationAnalyse["ImageAreaResult", i].Value = "N/A";
                        }
                        else
                        {
                            dataGridView_saturationAnalyse["ImageAreaResult", i].Value = string.Format(resultType, resultValue, imageArea);
                        }
                        dataGridView_saturationAnalyse["ImageAreaResult", i].Style = cellStyle;
                    }

                    // Saturation bands: 0–59 low, 60–100 normal, above 100 high. A negative value
                    // matches no band, so the label keeps its initial text and the cell keeps its
                    // current colour.
                    if (int.TryParse(dataGridView_saturationAnalyse["Saturation", i].Value.ToString(), out saturation))
                    {
                        DataGridViewCellStyle cellStyle = dataGridView_saturationAnalyse["Result", i].Style;
                        string Satuvalue = "正常";
                        if (saturation >= 0 && saturation < 60)
                        {
                            Satuvalue = str_Camera_LowSat;
                            cellStyle.ForeColor = Color.Red;
                        }
                        if (saturation >= 60 && saturation <= 100)
                        {
                            Satuvalue = str_Camera_NormalSat;
                            cellStyle.ForeColor = dataGridView_saturationAnalyse["Result", i].Style.ForeColor;
                        }
                        if (saturation > 100)
                        {
                            Satuvalue = str_Camera_HighSat;
                            cellStyle.ForeColor = Color.Red;
                        }
                        dataGridView_saturationAnalyse["Saturation", i].Value = saturation;
                        dataGridView_saturationAnalyse["Result", i].Value = string.Format(resultType, Satuvalue, saturation);
                        dataGridView_saturationAnalyse["Result", i].Style = cellStyle;
                    }
                }
            }
        }

        /// <summary>
        /// Teardown: releases the binding source, the timer and the processing form, and sets the
        /// snapshot to null. The snapshot-based members (IsTabParasChanged with a connected camera,
        /// BackUpCameraParas, ResetLastEffectiveParasCfg) need it, so call this only when the tab
        /// is no longer used.
        /// </summary>
        public void DisposeSomeObject()
        {
            _curCameraCfg = null;
            _bindingSource.Dispose();
            if (_timer != null)
            {
                _timer.Dispose();
            }
            if (_synFrmProcessing != null)
            {
                _synFrmProcessing.Dispose();
            }

        }

        #endregion

        #region ------------ 饱和度分析结果事件 ---------------------

        /// <summary>
        /// Backing delegate for SaveSoftwareParas, exposed through explicit add and remove
        /// accessors.
        /// </summary>
        private event EventHandler _saveSoftwareParas;
        public event EventHandler SaveSoftwareParas
        {
            add { _saveSoftwareParas += value; }
            remove { _saveSoftwareParas -= value; }
        }

        /// <summary>
        /// Raised with a null sender and null arguments after every saturation result, so that
        /// subscribers can persist the updated parameters.
        /// </summary>
        public void OnSaveSoftwareParas()
        {
            if (_saveSoftwareParas != null)
            {
                _saveSoftwareParas(null, null);
            }
        }


        /// <summary>
        /// Handles saturation results from the correction manager. It may be called from a worker
        /// thread, so it re-enters itself on the UI thread through Invoke.
        /// </summary>
        private void CorrectManager_SetSaturationResult(object sender, SetSaturationEventArgs e)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    Invoke(new SetSaturationResultEventHandler(CorrectManager_SetSaturationResult), new object[] { sender, e });
                }
                else
                {
                    // Results are ignored while the grid has no rows, for example after a
                    // disconnect has unbound it.
                    if (dataGridView_saturationAnalyse.Rows.Count <= 0)
                    {
                        return;
                    }
                    // A result ends the analysis: the indicator stops, the busy flag clears, and
                    // the timeout timer is stopped.
                    progressIndicator_saturation.Stop();
                    progressIndicator_saturation.Visible = false;
                    _bAnalysingSaturation = false;
                    _timer.Change(-1, -1);
                    Nova.Correct.Log.ErrMessageWrite.OutputErrorString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:" + "TabCamera--CorrectManager_SetSaturationResult--分析饱和度超时：计时终止");
                    //简易版增加判断，采集的饱和度异常，告知用户
                    if (e.Saturation < 3)
                    {
                        e.Error = 514; //当前LED颜色设置不正确，导致本次校正无效
                    }

                    if (e.Error == 0)
                    {
                        string result = "{0}({1})";
                        string resultStr = "偏低"; //饱和度结果

                        // The result row is chosen by the colour's numeric value: red is row 0,
                        // green row 1, blue row 2.
                        dataGridView_saturationAnalyse.Rows[(int)e.CurrentColor].Cells["Saturation"].Value = e.Saturation.ToString();
                        string strLowSaturation = str_Camera_LowSat;
                        string strNormalSaturation = str_Camera_NormalSat;
                        string strHighSaturation = str_Camera_HighSat;
                        // Within each band, the label comes from the language table when the key
                        // is present and falls back to the Chinese default otherwise.
                        if (0 <= e.Saturation && e.Saturation < 60)
                        {
                            strLowSaturation = "偏低";
                            if (_infoTable != null && _infoTable.Contains("str_LowSaturation".ToLower()))
                            {
                                strLowSaturation = (string)_infoTable["str_LowSaturation".ToLower()];
                            }
                            resultStr = strLowSaturation;
                        }
                        else if (60 <= e.Saturation && e.Saturation <= 100)
                        {
                            strNormalSaturation = "正常";
                            if (_infoTable != null && _infoTable.Contains("str_NormalSaturation".ToLower()))
                            {
                                strNormalSaturation = (string)_infoTable["str_NormalSaturation".ToLower()];
                            }
                            resultStr = strNormalSaturation;
                        }
                        else if (e.Saturation > 100)
                        {
                            strHighSaturation = "偏高";
                            if (_infoTable != null && _infoTable.Contains("str_HighSaturation".ToLower()))
                            {
                                strHighSaturation = (string)_infoTable["str_HighSaturation".ToLower()];
                            }
                            resultStr = strHighSaturation;
                        }

                        dataGridView_saturationAnalyse.Rows[(int)e.CurrentColor].Cells["Result"].Value = string.Format(result, new object[] { e.Saturation.ToString(), resultStr });
                    }
                    else
                    {
                        // On an error, the saturation cell is blanked and the error code is handed
                        // to Form_Main for reporting.
                        dataGridView_saturationAnalyse.Rows[(int)e.CurrentColor].Cells["Saturation"].Value = "";
                        Form_Main.ErrCorrectManager(e.Error, this);
                    }
                    // Forces a repaint, because the cells were changed directly rather than
                    // through the binding source.
                    dataGridView_saturationAnalyse.Invalidate();
                }
            }
            catch (Exception ex)
            {
                Nova.Correct.Log.ErrMessageWrite.OutputErrorString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:" + "TabCamera---CorrectManager_SetSaturationResult---ERROR!!" + ex.ToString());
            }
        }

        #endregion

        #region -------------饱和度校正过程-------------

        #region --------------------开始分析饱和度--------------------

        private void _saturationManager_CurrentStartStepEvent(object sender, CurrentStepStartEventArgs e)
        {
            // In preview mode the preview dialog shows its own progress, so no processing dialog
            // is opened here.
            if (_isPreview)
            {
                return;
            }
            if (this.InvokeRequired)
            {
                // BeginInvoke does not block the manager's thread while the dialog is shown.
                this.BeginInvoke(new CurrentStepStartEventHandler(this._saturationManager_CurrentStartStepEvent), new object[] { sender, e });
            }
            else
            {
                // The sender carries the current attempt number and the attempt total, which are
                // shown as (current/total) after the colour name.
                CurrentSatuationInfo scSender = (CurrentSatuationInfo)sender;
                string strTipBase = str_AnalysingSat + "{0} ({1}/{2})";

                StepsType nCurStep = e.StepType;
                switch (nCurStep)
                {
                    case StepsType.RedSaturation:
                        strTipBase = string.Format(strTipBase, "red", scSender.CurrentTime, scSender.AutoTimes);
                        break;
                    case StepsType.GreenSaturation:
                        strTipBase = string.Format(strTipBase, "green", scSender.CurrentTime, scSender.AutoTimes);
                        break;
                    case StepsType.BlueSaturation:
                        strTipBase = string.Format(strTipBase, "blue", scSender.CurrentTime, scSender.AutoTimes);
                        break;
                    default:
                        break;
                }
                // Shows the message with a cancel button. Cancelling leads to
                // _frmProcessing_ExitEvent, which cancels the manager.
                ShowProcessingTextDialog(strTipBase, true);
            }
        }

        #endregion

        #region --------------------结束分析饱和度----------------------

        private void _saturationManager_CurrentEndStepEvent(object sender, CurrentStepEndEventArgs e)
        {
            if (this.InvokeRequired)
            {
                // Invoke, not BeginInvoke, so the manager's thread waits until the grid, the saved
                // image and the hint handling below have finished.
                Invoke(new CurrentStepEndEventHandler(this._saturationManager_CurrentEndStepEvent), new object[] { sender, e });
            }
            else
            {
                InitColorView();
                progressIndicator_saturation.Visible = false;
                progressIndicator_saturation.Stop();
                //显示图像 饱和度存图
                StepsType nCurStep = e.StepType;
                LEDColorType nCurColor = LEDColorType.RedLed;
                string fileName = "SaturationRed";
                // Maps the finished step to its LED colour and to the file name of the saved
                // image. Steps other than the three colours keep the red defaults.
                switch (nCurStep)
                {
                    case StepsType.BlueSaturation:
                        nCurColor = LEDColorType.BlueLed;
                        fileName = "SaturationBlue";
                        break;
                    case StepsType.GreenSaturation:
                        nCurColor = LEDColorType.GreenLed;
                        fileName = "SaturationGreen";
                        break;
                    case StepsType.RedSaturation:
                        nCurColor = LEDColorType.RedLed;
                        fileName = "SaturationRed";
                        break;
                    default:
                        break;
                }

                // Removing the finished step from the pending list is what ReloadAvMode later
                // checks to decide whether an analysis was interrupted.
                if (list.Contains(nCurStep))
                {
                    list.Remove(nCurStep);
                }

                if (_saturationManager.ImageDataInfo != null)
                {
                    // Saves the step's grey image with its cut rectangle as a JPEG in the shared
                    // image folder, overwriting the previous run's file for that colour.
                    DrawImage.DrawRectImage(Path.Combine(Form_Main.StrFileFloder, fileName + ".jpg"), _saturationManager.ImageDataInfo.GrayDataBuffer,
                       _saturationManager.ImageDataInfo.CutRect, Form_Main.CameraInfo.NImageWidth, Form_Main.CameraInfo.NImageHeight, nCurColor);
                }


                // Any error code other than 0 and 268435456 is reported (except in preview) and
                // clears the manager's remaining steps, which stops a multi-colour run.
                if (e.ErrType != 268435456 && e.ErrType != 0)
                {
                    if (!_isPreview)
                    {
                        Tab_Correct.ErrMessage(nCurStep, e.ErrType, this);
                    }
                    _saturationManager.ClearAllSteps();
                }

                targetPoint = _saturationManager.TargetPoint;
                totalRGBCameraPro = _saturationManager.TotalRGBCameraPro;
                _bAnalysingSaturation = false;
                if (_timer != null)
                {
                    // An infinite due time stops the timeout callbacks until the next analysis
                    // click restarts the timer.
                    _timer.Change(-1, 1000);
                }
                // Only the digital camera acts on image-area hints. Each hint closes the progress
                // dialog, stops dispatching the remaining steps, shows its advice and returns.
                if (_isUseDigitalCamera)
                {
                    if (_saturationManager.HintType == HintType.EnlargeImagingArea)
                    {
                        // The progress dialog is closed before the message box, so the modal
                        // prompt is not left behind it.
                        CloseProcessingText();
                        _saturationManager.StopDispatch();
                        ShowMessage(str_EnlargeImagingArea);
                        return;
                    }
                    if (_saturationManager.HintType == HintType.ShrinkImagingArea)
                    {
                        CloseProcessingText();
                        _saturationManager.StopDispatch();
                        ShowMessage(str_ShrinkImagingArea);
                        return;
                    }
                    if (_saturationManager.HintType == HintType.ProportionAndDotinterlace)
                    {
                        CloseProcessingText();
                        _saturationManager.StopDispatch();
                        ShowMessage(str_ProportionAndDotinterlace);
                        return;
                    }
                    if (_saturationManager.HintType == HintType.AdjustLedInterlace)
                    {
                        CloseProcessingText();
                        _saturationManager.StopDispatch();
                        ShowMessage(str_AdjustLEDinterlace);
                        return;
                    }
                }
                // The normal path closes the progress dialog once the step has been recorded.
                CloseProcessingText();
            }
        }
        #endregion

        #region--------------重新加载相机参数并重新分析---------------
        /// <summary>
        /// 重新加载相机参数，并在后台线程中重新开始当前的饱和度分析
        /// </summary>
        private void ThreadStart()
        {
            // Calling the cancel handler directly cancels the manager and pumps messages for about
            // 3 seconds before the rebuild starts.
            _frmProcessing_ExitEvent(this, null);
            // Rebuild order matters. The aperture and ISO lists are re-read and trimmed first, the
            // columns are rebuilt from them, then the stored apertures are reset, and only then is
            // the grid rebound.
            InitCameraAvISOAndDefault();
            this.AddColsRowsToDatagridView();
            ReInitializeCameraParas();
            this._bindingSource = new BindingSource((((CabinetParasData)Form_Main.BindingParas[0]).CameraSaturationBaseInfos).Values, null);
            dataGridView_saturationAnalyse.DataSource = null;
            dataGridView_saturationAnalyse.DataSource = _bindingSource;
            _bindingSource.ResetBindings(false);
            dataGridView_saturationAnalyse.EndEdit();
            
            seperatePanel_cameraOperation.Focus();
            RelaodLangMsg();
            _bAnalysingSaturation = false;
            progressIndicator_saturation.Visible = false;
            progressIndicator_saturation.Stop();
            // The new thread only Invokes back onto the UI thread. StartSatuation therefore runs
            // after the current UI handler returns, not inside it.
            Thread thread = new Thread(RefreshAvAndReStartSatuation);
            thread.Start();

        }

        private delegate void RefreshAvAndReStartSatuationDel();

        private void RefreshAvAndReStartSatuation()
        {
            if (this.InvokeRequired)
            {
                Invoke(new RefreshAvAndReStartSatuationDel(RefreshAvAndReStartSatuation));
            }
            else
            {
                // Restarts the analysis recorded by the last StartSatuation call, with the same
                // step type and the same auto flags.
                StartSatuation(_currentStepsType, _currentIsAuto, _currentIsRGBAuto);
            }
        }
        #endregion

        private void _saturationManager_SetDisplayNotOnLineEvent(object sender, SetDisplayNotOnLineEventArgs e)
        {

            return;

        }

        #endregion

        #region -------------相机关闭事件--------------

        /// <summary>
        /// Handles the camera closing. It is marshalled to the UI thread, then stops any analysis
        /// and returns the tab to its disconnected layout.
        /// </summary>
        private void CameraController_ShutDownEvent(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                Invoke(new EventHandler(CameraController_ShutDownEvent), new object[] { sender, e });
            }
            else
            {
                if (_saturationManager != null)
                {
                    // Steps are cleared before cancelling, so the manager does not go on to a
                    // following colour.
                    _saturationManager.ClearAllSteps();
                    _saturationManager.Cancel();

                }
                _isConnectSuccess = false;
                _bAnalysingSaturation = false;
                Nova.Correct.Log.ErrMessageWrite.OutputErrorString("相机已关闭");
                label_cameraState.Text = str_CameraDisConn;
                Form_Main.DeviceState.CameraConnect = false;
                // Unbinding empties the grid. A later connect or visibility change binds it again.
                dataGridView_saturationAnalyse.DataSource = null;
                btn_connectCamera.Enabled = true;
                btn_disconnectCamera.Enabled = false;
                cbtnAllAuto.Enabled = false;
                // The camera type can be changed again only while no cabinet has been corrected
                // yet.
                if (Form_Main.NeedRecorrect.CorrectedCount < 1)
                {
                    radioButton_QSI.Enabled = true;
                    radioButton_digitalCam.Enabled = true;
                }
                CloseProcessingText();
            }
        }

        #endregion

        #region -------------连接相机事件-------------

        private void CameraController_OpenSucceedEvent(object sender, ConnectCameraResultEventArgs e)
        {
            // Does not marshal to the UI thread. The flag is written before Set, so the connect
            // handler, which blocks the UI thread on WaitOne, reads the result only after this
            // signal.
            _isConnectSuccess = e.BConnectResult;
            _manualWaitEvent.Set();
        }

        #endregion

        #region------------确定饱和度分析的区域范围-----------

        private void _saturationManager_AreaLocateParamEvent(object sender, AreaLocateParamArgs args)
        {
            // In preview mode args is left unchanged and no dialog is shown.
            if (_isPreview)
            {
                return;
            }
            if (this.InvokeRequired)
            {
                // Runs synchronously on the UI thread because the manager reads args.RectPoint and
                // args.IsCancel after this handler returns.
                MethodInvoker methodInvokerDelegate = delegate
                {
                    _saturationManager_AreaLocateParamEvent(sender, args);
                };
                this.Invoke(methodInvokerDelegate);
            }
            else
            {
                // The progress dialog is closed so the modal point-selection dialog is not hidden
                // behind it.
                CloseProcessingText();
                // Pauses the timeout count while the user picks points. It is set back to true
                // once the dialog closes.
                IsInvokeCount = false;
                if (args == null || args.RectPoint == null || args.GrayDataBuffer == null)
                {
                    args.IsCancel = true;
                    return;
                }
                // Builds a brightened preview (each byte ×1.6, capped at 255) in the current LED
                // colour. DrawImageData changes args.GrayDataBuffer in place.
                Bitmap bitImage = DrawImageData(Form_Main.CameraInfo.NImageWidth, Form_Main.CameraInfo.NImageHeight,
                    args.ColorType, args.GrayDataBuffer, true);
                frmViewImg tempfrmViewImg = new frmViewImg();
                tempfrmViewImg.BitMapImage = bitImage;
                tempfrmViewImg.OriginalPoint = args.RectPoint;
                tempfrmViewImg.BIsDrawLine = true;
                tempfrmViewImg.StartPosition = FormStartPosition.CenterParent;
                // OK replaces the located rectangle points with the user's choice and lets the
                // analysis continue. Any other result cancels it.
                DialogResult ry = tempfrmViewImg.ShowDialog();
                if (ry == DialogResult.OK)
                {
                    args.RectPoint = (Point[])tempfrmViewImg.ScreenPointInfo;
                    args.IsCancel = false;
                }
                else
                {
                    args.IsCancel = true;
                }
                bitImage.Dispose();
                bitImage = null;
                IsInvokeCount = true;
            }
        }

        #endregion

        #region------------连接相机-------------

        private void btn_connectCamera_Click(object sender, EventArgs e)
        {
            // Connecting requires an open database, since the camera-type choice and the results
            // are stored there.
            if (Form_Main.DBOperation.DBConnectionState != System.Data.ConnectionState.Open)
            {
                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, this.str_DBNotOpen, this.str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Information);
                return;
            }
            if (_saturationManager != null)
            {
                // Any analysis still running on the old manager is cancelled before the camera is
                // replaced.
                _saturationManager.Cancel();
            }

            this._isUseDigitalCamera = radioButton_digitalCam.Checked;

            // Self-test path: it sets the camera-type limits, creates the camera objects, marks
            // the camera connected and binds the grid. It skips the dongle, authorization and wait
            // steps below and returns early.
            if (Form_Main.IsSelfTest)
            {
                if (_isUseDigitalCamera)
                {
                    // Per camera type, the area limits are four times the per-unit limits: 896/224
                    // = 600/150 = 4 for the digital camera, and 1024/256 = 768/192 = 4 for the
                    // other type.
                    AutoCompute._nAreaMaxPixelCols = 896;
                    AutoCompute._nAreaMaxPixelRows = 600;
                    AutoCompute._nMaxPixelCols = 224;
                    AutoCompute._nMaxPixelRows = 150;
                    Form_Main.CameraInfo = new CameraCtrl.XPRawData7D();
                    Form_Main.CameraController = new Nova.Correct.CameraInterface.CameraCtrl();
                    Form_Main.DBOperation.InsertConfig("IsUseDigitalCamera", "true");
                }
                else
                {
                    AutoCompute._nAreaMaxPixelCols = 1024;
                    AutoCompute._nAreaMaxPixelRows = 768;
                    AutoCompute._nMaxPixelCols = 256;
                    AutoCompute._nMaxPixelRows = 192;
                    Form_Main.CameraInfo = new CameraCtrl.QSI6120();
                    Form_Main.CameraController = new CameraCtrl.QSICameratrl();
                    Form_Main.DBOperation.InsertConfig("IsUseDigitalCamera", "false");
                }

                Form_Main.CameraController.IsConnect = true;
                Form_Main.DeviceState.CameraConnect = true;
                Form_Main.IsCameraConnected = true;
                Form_Main.IsUseDigitalCamera = _isUseDigitalCamera;
                this.AddColsRowsToDatagridView();
                if (this.ReInitializeCameraParas())
                {
                    dataGridView_saturationAnalyse.DataSource = _bindingSource;
                    _bindingSource.ResetBindings(false);
                }
                RelaodLangMsg();
                return;
            }

            // 如果连接了LCT则自动计算单元大小
            #region 自动计算单元大小
            try
            {
                // The second if has no braces, so the unit size is computed only when the LCT is
                // connected and saturation has not yet been analysed. Any exception in this block
                // is swallowed.
                if (Form_Main.LCTCorrection.IsConnect)
                    if (((CabinetParasData)Form_Main.BindingParas[0]).IsAnalyzeSaturation == false)
                    {
                        if (_isUseDigitalCamera)
                        {
                            AutoCompute._nAreaMaxPixelCols = 896;
                            AutoCompute._nAreaMaxPixelRows = 600;
                            AutoCompute._nMaxPixelCols = 224;
                            AutoCompute._nMaxPixelRows = 150;
                            Form_Main.CameraController = new Nova.Correct.CameraInterface.CameraCtrl();
                            Form_Main.DBOperation.InsertConfig("IsUseDigitalCamera", "true");
                        }
                        else
                        {
                            AutoCompute._nAreaMaxPixelCols = 1024;
                            AutoCompute._nAreaMaxPixelRows = 768;
                            AutoCompute._nMaxPixelCols = 256;
                            AutoCompute._nMaxPixelRows = 192;
                            Form_Main.CameraController = new CameraCtrl.QSICameratrl();
                            Form_Main.DBOperation.InsertConfig("IsUseDigitalCamera", "false");
                        }
                        int nUnitResolutionX, nUnitResolutionY, nAreaResolutionX, nAreaResolutionY;
                        AutoCompute.AutoComputeUintSizeAndAreaResolution(Form_Main.CurrentZone.PixelColCount, Form_Main.CurrentZone.PixelRowCount,
                            out nUnitResolutionX, out nUnitResolutionY, out nAreaResolutionX, out nAreaResolutionY);
                        // The larger area resolution becomes a square unit size. For example, X =
                        // 2 and Y = 3 give a 3×3 unit. A result below 1 keeps the existing unit
                        // size.
                        int orginalPix = Math.Max(nAreaResolutionX, nAreaResolutionY);
                        if (orginalPix >= 1)
                        {
                            Form_Main.VisualAngleInfo.PixelCol = orginalPix;
                            Form_Main.VisualAngleInfo.PixelRow = orginalPix;
                        }
                        (Form_Main.BindingParas[0] as CabinetParasData).PixelCol = Form_Main.VisualAngleInfo.PixelCol;
                        (Form_Main.BindingParas[0] as CabinetParasData).PixelRow = Form_Main.VisualAngleInfo.PixelRow;
                    }
            }
            catch
            {

            }
            #endregion

            // Lights the correction area green at 50% brightness before the camera is opened.
            this.DisplayCabinet(DisplayColorType.Green, 50);

            // Switching camera type discards the results. Both dictionaries are reset to defaults
            // (brightness "20", exposure "300", aperture "22", saturation and result "N/A") and
            // the tab is marked as not analysed.
            if (_isUseDigitalCamera != Form_Main.IsUseDigitalCamera)
            {
                (Form_Main.BindingParas[0] as CabinetParasData).IsAnalyzeSaturation = false;
                (Form_Main.BindingParas[0] as CabinetParasData).CameraSaturationBaseInfos.Clear();
                (Form_Main.BindingParas[0] as CabinetParasData).CameraSaturationBaseInfos.Add(
                    LEDColorType.RedLed, new CameraSaturationBaseClass("R", "20", "300", "22", "N/A", "分析", "N/A", "300", "300", "20", "20"));
                (Form_Main.BindingParas[0] as CabinetParasData).CameraSaturationBaseInfos.Add(
                    LEDColorType.GreenLed, new CameraSaturationBaseClass("G", "20", "300", "22", "N/A", "分析", "N/A", "300", "300", "20", "20"));
                (Form_Main.BindingParas[0] as CabinetParasData).CameraSaturationBaseInfos.Add(
                    LEDColorType.BlueLed, new CameraSaturationBaseClass("B", "20", "300", "22", "N/A", "分析", "N/A", "300", "300", "20", "20"));

                (Form_Main.BindingParas[0] as CabinetParasData).AnalyzeSaturationBaseInfos.Clear();
                (Form_Main.BindingParas[0] as CabinetParasData).AnalyzeSaturationBaseInfos.Add(
                    LEDColorType.RedLed, new CameraSaturationBaseClass("R", "20", "300", "22", "N/A", "分析", "N/A", "300", "300", "20", "20"));
                (Form_Main.BindingParas[0] as CabinetParasData).AnalyzeSaturationBaseInfos.Add(
                    LEDColorType.GreenLed, new CameraSaturationBaseClass("G", "20", "300", "22", "N/A", "分析", "N/A", "300", "300", "20", "20"));
                (Form_Main.BindingParas[0] as CabinetParasData).AnalyzeSaturationBaseInfos.Add(
                    LEDColorType.BlueLed, new CameraSaturationBaseClass("B", "20", "300", "22", "N/A", "分析", "N/A", "300", "300", "20", "20"));
            }
            // Stores the chosen type globally and on the parameters. The controller is created
            // again here, because the branches above run only in self-test or for unanalysed LCT
            // setups.
            Form_Main.IsUseDigitalCamera = _isUseDigitalCamera;
            ((CabinetParasData)Form_Main.BindingParas[0]).IsUseDigitalCamera = _isUseDigitalCamera;
            if (_isUseDigitalCamera)
            {
                Form_Main.DBOperation.InsertConfig("IsUseDigitalCamera", "true");
                Form_Main.CameraController = new Nova.Correct.CameraInterface.CameraCtrl();
            }
            else
            {
                Form_Main.DBOperation.InsertConfig("IsUseDigitalCamera", "false");
                Form_Main.CameraController = new CameraCtrl.QSICameratrl();
            }
            _bAnalysingSaturation = false;
            // The camera is marked disconnected until every check below has passed.
            Form_Main.DeviceState.CameraConnect = false;

            #region 授权
            string dataFilePath = "";
            // A successful dongle check sets the data file path and starts the authorization
            // check. IsHasDog below then decides whether connecting may continue.
            if (Form_Main.EncodeDogDataCheck.CheckEncodeDog(out dataFilePath))
            {
                Form_Main.DataFilePath = dataFilePath;
                Form_Main.StartCheckAuthorization();
            }
            if (!Form_Main.IsHasDog)
            {
                Nova.Correct.Log.ErrMessageWrite.OutputErrorString("没有找到授权锁");
                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, this.str_NoDog, this.str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Information);
                return;
            }
            #endregion

            // Drops any connection the new controller may already hold before the user is
            // prompted.
            if (Form_Main.CameraController != null)
            {
                Form_Main.DeviceState.CameraConnect = false;
                Form_Main.CameraController.DisconnectCamera();
            }

            // For the digital camera the user must confirm the shooting-mode prompt. Cancel aborts
            // before anything else is touched.
            if (_isUseDigitalCamera == true)
            {
                if (DialogResult.Cancel == CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, this.str_CameraConnectTitle, this.str_TitleInfo, MessageBoxButtons.OKCancel, MessageBoxIconType.Information))
                {
                    return;
                }
            }

            #region 初始化相机参数
            if (_synFrmProcessing == null || _synFrmProcessing.IsDisposed)
            {
                _synFrmProcessing = new Form_Processing(SaturationTimeout);
            }

            // Index of the camera to open: always the first one found.
            short iCameraNumber = 0;
            #endregion

            #region 注册连接相机事件
            // Unsubscribing before subscribing keeps repeated connect clicks from attaching the
            // handlers twice to the same controller.
            Form_Main.CameraController.OpenSucceedEvent -= this.CameraController_OpenSucceedEvent;
            Form_Main.CameraController.OpenSucceedEvent += this.CameraController_OpenSucceedEvent;
            Form_Main.CameraController.ShutDownEvent -= this.CameraController_ShutDownEvent;
            Form_Main.CameraController.ShutDownEvent += this.CameraController_ShutDownEvent;
            if (Form_Main.CameraController.IsConnect)
            {
                Form_Main.CameraController.DisconnectCamera();
            }
            #endregion

            // Shows a non-cancellable progress form during the 10–20 s connect. Later failure
            // paths close it with CloseProcessingText.
            ShowProcessingForm(this.ParentForm, this.str_CameraConnecting, new Point(0, 0));
            #region 判断相机是否已经连接
            short cameraCount = Form_Main.CameraController.GetCameraCount();
            if (cameraCount == 0)
            {
                CloseProcessingText();
                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, this.str_CameraConnFailed, this.str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Information);
                return;
            }

            // The event is reset before connecting, so a signal left from an earlier attempt
            // cannot satisfy the wait below.
            _manualWaitEvent.Reset();
            bool connectResult = Form_Main.CameraController.ConnectToCamera(iCameraNumber);

            if (connectResult == false)
            {
                label_cameraState.Text = str_CameraDisConn;
                Form_Main.CameraController.DisconnectCamera();
                CloseProcessingText();

                // Form_Main.IsUseDigitalCamera was set to this tab's choice above, so it selects
                // the matching failure message.
                if (Form_Main.IsUseDigitalCamera)
                {
                    CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, this.str_CameraConnFail, this.str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Information);
                }
                else
                {
                    CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, this.str_QSICameraConnFail, this.str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Information);

                }
                return;
            }

            // Waits at most 3 seconds for the open-succeeded event. A timeout is treated like a
            // refused connection.
            if (_manualWaitEvent.WaitOne(3000, false) == false)
            {
                label_cameraState.Text = str_CameraDisConn;
                Form_Main.CameraController.DisconnectCamera();
                CloseProcessingText();
                if (Form_Main.IsUseDigitalCamera)
                {
                    CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, this.str_CameraConnFail, this.str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Information);
                }
                else
                {
                    CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, this.str_QSICameraConnFail, this.str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Information);

                }
                return;
            }
            if (_isConnectSuccess == false)
            {
                label_cameraState.Text = str_CameraDisConn;
                Form_Main.CameraController.DisconnectCamera();
                CloseProcessingText();

                if (Form_Main.IsUseDigitalCamera)
                {
                    CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, this.str_CameraConnFail, this.str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Information);
                }
                else
                {
                    CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, this.str_QSICameraConnFail, this.str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Information);

                }
                return;
            }
            #endregion

            #region  检测相机是否授权
            string cameraID = Form_Main.CameraController.GetCameraID();
            Form_Main.CameraID = cameraID;

            // An empty camera ID skips authorization entirely and falls to the failure branch at
            // the end of the method.
            if (!string.IsNullOrEmpty(cameraID))
            {
                //检测相机授权
                Nova.Correct.Log.ErrMessageWrite.OutputErrorString("检测相机是否授权");
                // Candidates are the license files found at AuthorDogInfoPath plus the hardware
                // dongle's own entry, when it has one.
                List<Nova.Correct.AuthorManage.UC_AuthorManage.AuthorInfo> authorDogInfos = new List<Nova.Correct.AuthorManage.UC_AuthorManage.AuthorInfo>();
                Nova.EncodeDog.AuthrizeRes authrizeResult;

                Nova.Correct.AuthorManage.UC_AuthorManage authorManage = new Nova.Correct.AuthorManage.UC_AuthorManage();
                authorManage.AuthorType1 = Nova.Correct.AuthorManage.UC_AuthorManage.AuthorType.CORRECT_HARD;
                authorManage.GetAllAuthorDogInfo(Form_Main.AuthorDogInfoPath, ref authorDogInfos);
                Nova.Correct.Log.ErrMessageWrite.OutputTraceString("authorDogInfos总个数" + authorDogInfos.Count);
                Nova.Correct.AuthorManage.UC_AuthorManage.AuthorInfo hardAuthorDog;
                bool bHas = authorManage.GetAuthorDogInfo(Form_Main.EncodeDogData, out hardAuthorDog);
                if (bHas)
                {
                    authorDogInfos.Add(hardAuthorDog);
                }

                for (int i = 0; i < authorDogInfos.Count; i++)
                {
                    Nova.Correct.Log.ErrMessageWrite.OutputTraceString(authorDogInfos[i].FilePath);
                }

                Boolean isAuthorized = false;
                // The loop does not stop at the first match. The camera is authorized if any
                // candidate reports RealTime for this camera ID.
                for (int i = 0; i < authorDogInfos.Count; i++)
                {
                    authrizeResult = Nova.EncodeDog.DogAndDataMatcher.IsAuthrize(authorDogInfos[i].FilePath, true, cameraID);
                    if (authrizeResult == AuthrizeRes.RealTime)
                    {
                        Nova.Correct.Log.ErrMessageWrite.OutputTraceString("登陆狗文件成功");
                        isAuthorized = true;
                    }
                }
                // An unauthorized camera is disconnected before the warning is shown.
                if (isAuthorized == false)
                {
                    if (Form_Main.CameraController != null)
                    {
                        Form_Main.CameraController.DisconnectCamera();
                    }
                    string strWarning = "警告";
                    if (_infoTable != null && _infoTable.Contains("str_Warning".ToLower()))
                    {
                        strWarning = (string)_infoTable["str_Warning".ToLower()];
                    }
                    string strMessage = "未检测到与相机相匹配的授权狗！";
                    if (_infoTable != null && _infoTable.Contains("str_authorize_err".ToLower()))
                    {
                        strMessage = (string)_infoTable["str_authorize_err".ToLower()];
                    }
                    CloseProcessingText();
                    CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, strMessage, strWarning, MessageBoxButtons.OK, MessageBoxIconType.Information);
                    return;
                }

                Form_Main.IsCameraConnected = true;
                int nTime = 0;
                // Pumps messages for 20 × 20 ms, about 400 ms, before the camera is enumerated.
                do
                {
                    Thread.Sleep(20);
                    Application.DoEvents();
                    nTime++;
                }
                while (nTime != 20);

                string strCameraID = Form_Main.CameraController.EnumCamera(iCameraNumber);
                // Image dimensions and shooting ranges come from the camera's info object. Without
                // it the connection is abandoned.
                Form_Main.CameraInfo = Form_Main.CameraController.ICameraInfo;
                if (Form_Main.CameraInfo == null)
                {
                    if (Form_Main.CameraController != null)
                    {
                        Form_Main.CameraController.DisconnectCamera();
                    }
                    CloseProcessingText();
                    CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, this.str_CameraConnFail, this.str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Information);
                    return;
                }
                // For the non-digital camera, the known type codes "6120" and "683" replace the
                // enumerated name with fixed display labels.
                if (!_isUseDigitalCamera)
                {
                    if ("6120" == Form_Main.CameraController.CameraType)
                    {
                        strCameraID = "C1200";
                    }
                    else if ("683" == Form_Main.CameraController.CameraType)
                    {
                        strCameraID = "C Test";
                    }
                }
                label_cameraState.Text = strCameraID;
                ImagePointLocation.ImageHeight = Form_Main.CameraInfo.NImageHeight;
                ImagePointLocation.ImageWidth = Form_Main.CameraInfo.NImageWidth;
            #endregion
                #region 初始化相机等基本参数
                // Order matters here. The camera's ranges are loaded and trimmed first, the
                // columns are built from them, and then the stored values are checked against
                // them.
                this.InitCameraAvISOAndDefault();
                this.AddColsRowsToDatagridView();//添加相机控件数据讲数据绑定到控件
                // The return value is ignored. The check only warns the user when stored results
                // use values the camera no longer offers.
                this.CheckCameraParasAndTitle();//判断数据源中的参数相机是否能够支持并检查表头内容
                #endregion

                // Fails only when the aperture list is empty or an exception occurs. That case is
                // reported as a camera power problem.
                if (this.ReInitializeCameraParas())
                {
                    this._bindingSource = null;
                    dataGridView_saturationAnalyse.DataSource = null;
                    this._bindingSource = new BindingSource((((CabinetParasData)Form_Main.BindingParas[0]).CameraSaturationBaseInfos).Values, null);
                    dataGridView_saturationAnalyse.DataSource = _bindingSource;
                    _bindingSource.ResetBindings(false);
                    RelaodLangMsg();
                    string strCameraConnSucceed = "相机连接成功！";
                    if (_infoTable != null && _infoTable.Contains("str_CameraConnSucceed".ToLower()))
                    {
                        strCameraConnSucceed = (string)_infoTable["str_CameraConnSucceed".ToLower()];
                    }
                    Form_Main.DeviceState.CameraConnect = true;
                    // Button labels are set before the success message. SetCurCameraCfg(true) then
                    // rebinds, takes the snapshot and sets lens focus.
                    SetAnalyseView();
                    CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, strCameraConnSucceed, str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Information);
                    this.SetCurCameraCfg(true);
                    btn_connectCamera.Enabled = false;
                    btn_disconnectCamera.Enabled = true;
                }
                else
                {
                    #region 相机连接错误
                    string strCameraError = "相机错误(光圈值数组)，请检查相机电源！";
                    if (_infoTable != null && _infoTable.Contains("str_CameraError".ToLower()))
                    {
                        strCameraError = (string)_infoTable["str_CameraError".ToLower()];
                    }
                    CloseProcessingText();
                    CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, strCameraError, str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Information);
                    return;
                    #endregion

                }
            }
            else
            {
                CloseProcessingText();
                if (Form_Main.IsUseDigitalCamera)
                {
                    CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, this.str_CameraConnFail, this.str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Information);
                }
                else
                {
                    CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, this.str_QSICameraConnFail, this.str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Information);

                }

                return;
            }

            #region 连接相机之后的工作
            // Common post-connect work. It is reached only through the successful
            // ReInitializeCameraParas branch, because every other branch above returns.
            Form_Main.IsCameraConnected = true;
            ///窗口UI部分显示数据
            cbtnAllAuto.Enabled = true;
            Form_Main.DeviceState.CameraConnect = true;
            _isConnectOver = true;
            this.InitColorView();
            CloseProcessingText();
            // The ISO combo box is hidden but still receives the camera's ISO list.
            comboBox_iso.DataSource = Form_Main.CameraController.ISOSupport;
            Form_Main.RefreshState();
            if (connectCameraSucesseed != null)
            {
                connectCameraSucesseed();
            }
            _isRtAnalysis = false;
            // The digital camera gets the auto/manual radios and the all-auto button. The other
            // type gets the saturation button, which opens the preview dialog.
            if (_isUseDigitalCamera)
            {
                rbtnAuto.Visible = true;
                rbtnManual.Visible = true;
                cbtnAllAuto.Visible = true;
                crystalButton_Saturation.Visible = false;
            }
            else
            {
                rbtnAuto.Visible = false;
                rbtnManual.Visible = false;
                cbtnAllAuto.Visible = false;
                crystalButton_Saturation.Visible = true;
            }
            // The camera type cannot be changed while connected. Disconnect and shutdown enable it
            // again when no cabinet has been corrected.
            radioButton_digitalCam.Enabled = false;
            radioButton_QSI.Enabled = false;
            #endregion
        }

        private delegate void ReloadAvModeDel();

        private void CameraController_LensStatusChangeEvent(object sender, LensStatusChangeEventArgs e)
        {
            // Marshals to the UI thread, then starts a thread that Invokes back, so the reload
            // runs after this handler has returned.
            if (this.InvokeRequired)
            {
                Invoke(new LensStatusChangeEventHandler(CameraController_LensStatusChangeEvent), new object[] { sender, e });
            }
            else
            {
                new Thread(ReloadAvMode).Start();
            }

        }

        private void ReloadAvMode()
        {
            if (this.InvokeRequired)
            {
                Invoke(new ReloadAvModeDel(ReloadAvMode));
            }
            else
            {
                // Cancels any running analysis (with the 3-second message pump) before the
                // camera's aperture list is read again.
                _frmProcessing_ExitEvent(this, null);
                Form_Main.CameraController.GetCameraAvMode();
                Form_Main.CameraController.GetAvMode();
                this.InitCameraAvISOAndDefault();
                this.AddColsRowsToDatagridView();
                this.ReInitializeCameraParas();
                dataGridView_saturationAnalyse.DataSource = _bindingSource;
                _bindingSource.ResetBindings(false);
                // A lens change while steps are still pending shows the warning label asking for a
                // new saturation analysis.
                if (list.Count > 0)
                {
                    label_CameraAvChange.Visible = true;
                }
            }
        }

        /// <summary>
        /// 程序启动时检查设置的参数是否支持
        /// </summary>
        /// <returns></returns>
        public bool CheckCameraParasAndTitle()
        {
            //获取的相机参数未通过检测返回false
            if (!CheckCameraParas())
            {
                // The wording depends on context. With an open database and at least one corrected
                // cabinet, the message says the stored parameters are missing from the camera's
                // list. Otherwise it reuses the focal-change label text.
                if (Form_Main.DBOperation.DBConnectionState == System.Data.ConnectionState.Open && Form_Main.DBOperation.CorrectedCabNum >= 1)
                {
                    CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, this.str_SatuationParaNotHas, this.str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Information);
                }
                else
                {
                    CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, this.label_CameraAvChange.Text, this.str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Information);
                }
                return false;
            }
            return true;
        }
        #region--------------检查数据源中的参数相机是否能够支持----------------
        public bool CheckCameraParas()
        {
            // Only a connected digital camera with analysed results is checked. In every other
            // case the stored values are accepted.
            try
            {
                //相机未连接不早进行判断
                if (!Form_Main.CameraController.IsConnect)
                {
                    return true;
                }
                //数码相机和相机焦距变化才进行相机参数检测
                if (!Form_Main.IsUseDigitalCamera)
                {
                    return true;
                }
                //光圈队列长度判断0则返回false
                if (_avMode.Length == 0)
                {
                    return false;
                }
                //判断是否分析
                if (!(Form_Main.BindingParas[0] as CabinetParasData).IsAnalyzeSaturation)
                {
                    return true;
                }
                //判断分析结果的是否在相机的应用参数列表中
                int nIndex = Array.IndexOf(_avMode, (Form_Main.BindingParas[0] as CabinetParasData).CameraSaturationBaseInfos[LEDColorType.RedLed].Aperture);
                if (nIndex == -1)
                {
                    return false;
                }
                nIndex = Array.IndexOf(_avMode, (Form_Main.BindingParas[0] as CabinetParasData).CameraSaturationBaseInfos[LEDColorType.GreenLed].Aperture);
                if (nIndex == -1)
                {
                    return false;
                }
                nIndex = Array.IndexOf(_avMode, (Form_Main.BindingParas[0] as CabinetParasData).CameraSaturationBaseInfos[LEDColorType.BlueLed].Aperture);
                if (nIndex == -1)
                {
                    return false;
                }
                nIndex = Array.IndexOf(_tvMode, (Form_Main.BindingParas[0] as CabinetParasData).CameraSaturationBaseInfos[LEDColorType.RedLed].ExposureTime);
                if (nIndex == -1)
                {
                    return false;
                }
                nIndex = Array.IndexOf(_tvMode, (Form_Main.BindingParas[0] as CabinetParasData).CameraSaturationBaseInfos[LEDColorType.GreenLed].ExposureTime);
                if (nIndex == -1)
                {
                    return false;
                }
                nIndex = Array.IndexOf(_tvMode, (Form_Main.BindingParas[0] as CabinetParasData).CameraSaturationBaseInfos[LEDColorType.BlueLed].ExposureTime);
                if (nIndex == -1)
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any exception, for example a missing colour key, counts as a failed check.
                Nova.Correct.Log.ErrMessageWrite.OutputErrorString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:" + "Tab_Camera:ReInitializeCameraParas()---ERROR!!" + ex.ToString());
                return false;
            }

        }
        /// <summary>
        /// 重置饱和度分析参数
        /// </summary>
        /// <returns></returns>
        private bool ReInitializeCameraParas()
        {
            // Resets each colour's stored aperture to the last entry of _avMode when saturation
            // was never analysed or when the stored value is not in the list. Exposure and
            // brightness are left unchanged.
            try
            {
                if (_avMode.Length == 0)
                {
                    return false;
                }
                int nIndex = Array.IndexOf(_avMode, (Form_Main.BindingParas[0] as CabinetParasData).CameraSaturationBaseInfos[LEDColorType.RedLed].Aperture);
                // Forcing the index to -1 applies the reset even when the stored aperture is
                // valid, as long as no analysis has been done.
                if (!(Form_Main.BindingParas[0] as CabinetParasData).IsAnalyzeSaturation)
                {
                    Nova.Correct.Log.ErrMessageWrite.OutputErrorString("未分析饱和度");
                    nIndex = -1;
                }
                //光圈队列最大值
                if (nIndex == -1)
                {
                    (Form_Main.BindingParas[0] as CabinetParasData).CameraSaturationBaseInfos[LEDColorType.RedLed].Aperture = _avMode[_avMode.Length - 1];
                    Nova.Correct.Log.ErrMessageWrite.OutputTraceString("设置最大值");
                }
                nIndex = Array.IndexOf(_avMode, (Form_Main.BindingParas[0] as CabinetParasData).CameraSaturationBaseInfos[LEDColorType.GreenLed].Aperture);
                if (!(Form_Main.BindingParas[0] as CabinetParasData).IsAnalyzeSaturation)
                {
                    nIndex = -1;
                }
                if (nIndex == -1)
                {
                    (Form_Main.BindingParas[0] as CabinetParasData).CameraSaturationBaseInfos[LEDColorType.GreenLed].Aperture = _avMode[_avMode.Length - 1];
                }
                nIndex = Array.IndexOf(_avMode, (Form_Main.BindingParas[0] as CabinetParasData).CameraSaturationBaseInfos[LEDColorType.BlueLed].Aperture);
                if (!(Form_Main.BindingParas[0] as CabinetParasData).IsAnalyzeSaturation)
                {
                    nIndex = -1;
                }
                if (nIndex == -1)
                {
                    (Form_Main.BindingParas[0] as CabinetParasData).CameraSaturationBaseInfos[LEDColorType.BlueLed].Aperture = _avMode[_avMode.Length - 1];

                }
                return true;
            }
            catch (Exception ex)
            {
                Nova.Correct.Log.ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:" + "Tab_Camera:ReInitializeCameraParas()---ERROR!!" + ex.ToString());
                return false;
            }
        }
        #endregion

        #endregion

        #region------------断开相机连接-------------

        private void btn_disconnectCamera_Click(object sender, EventArgs e)
        {
            // Any running analysis is cancelled first, so no result arrives after the grid is
            // unbound.
            if (_saturationManager != null)
            {
                _saturationManager.Cancel();

            }
            _bAnalysingSaturation = false;
            label_cameraState.Text = this.str_CameraDisConn;
            // The camera is disconnected only if marked connected. The grid is unbound only when
            // DisconnectCamera succeeds, but the buttons below are always reset.
            if (Form_Main.IsCameraConnected)
            {
                Form_Main.DeviceState.CameraConnect = false;
                bool bResult = Form_Main.CameraController.DisconnectCamera();
                if (bResult)
                {
                    Form_Main.IsCameraConnected = false;
                    CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, this.str_CameraDisConn, str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Information);
                    dataGridView_saturationAnalyse.DataSource = null;
                    progressIndicator_saturation.Visible = false;
                    progressIndicator_saturation.Stop();
                }
                Form_Main.RefreshState();
            }
            btn_connectCamera.Enabled = true;
            btn_disconnectCamera.Enabled = false;
            cbtnAllAuto.Enabled = false;

            // Restores the digital-camera layout, which is the one shown while disconnected.
            rbtnAuto.Visible = true;
            rbtnManual.Visible = true;
            cbtnAllAuto.Visible = true;
            crystalButton_Saturation.Visible = false;
            if (Form_Main.NeedRecorrect.CorrectedCount < 1)
            {
                radioButton_QSI.Enabled = true;
                radioButton_digitalCam.Enabled = true;
            }
        }

        #endregion

        #region-------------保存当前相机配置参数上次连接的值之间的关系----------
        /// <summary>
        /// 按钮保存当前相机配置
        /// </summary>
        private void btn_SetCameraCfg_Click(object sender, EventArgs e)
        {
            SetResultValue();
        }

        public bool SetResultValue()
        {
            //加入异常成像大小的不允许应用的判断逻辑
            if (Form_Main.IsCameraConnected && dataGridView_saturationAnalyse.Rows.Count > 0)
            {
                int nRedImageArea = 0;
                bool isExceptionImageArea = false;
                // The first colour whose area is below _nMinImageArea asks once. Yes skips the
                // prompts for the other colours, No aborts. For example, red 40 asks, Yes, then
                // green 30 is accepted silently. An area of exactly 50 or a non-numeric "N/A" asks
                // nothing.
                if (int.TryParse(dataGridView_saturationAnalyse["ImageArea", 0].Value.ToString(), out nRedImageArea) && nRedImageArea < _nMinImageArea)
                {
                    DialogResult dr = CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, this.str_ExceptionImageArea,
                        this.str_TitleInfo, MessageBoxButtons.YesNo, MessageBoxIconType.Question);
                    if (dr == DialogResult.Yes)
                    {
                        isExceptionImageArea = true;
                    }
                    else
                    {
                        return false;
                    }
                }
                int nGreenImageArea = 0;
                if (int.TryParse(dataGridView_saturationAnalyse["ImageArea", 1].Value.ToString(), out nGreenImageArea)
                    && nGreenImageArea < _nMinImageArea && (!isExceptionImageArea))
                {
                    DialogResult dr = CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, this.str_ExceptionImageArea,
                        this.str_TitleInfo, MessageBoxButtons.YesNo, MessageBoxIconType.Question);
                    if (dr == DialogResult.Yes)
                    {
                        isExceptionImageArea = true;
                    }
                    else
                    {
                        return false;
                    }
                }
                int nBlueImageArea = 0;
                if (int.TryParse(dataGridView_saturationAnalyse["ImageArea", 2].Value.ToString(), out nBlueImageArea)
                    && nBlueImageArea < _nMinImageArea && (!isExceptionImageArea))
                {
                    DialogResult dr = CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, this.str_ExceptionImageArea,
                        this.str_TitleInfo, MessageBoxButtons.YesNo, MessageBoxIconType.Question);
                    if (dr == DialogResult.Yes)
                    {
                        isExceptionImageArea = true;
                    }
                    else
                    {
                        return false;
                    }
                }
                // Takes the snapshot and sets lens focus without rebinding the grid.
                SetCurCameraCfg(false);
            }
            else
            {
                string strNoConnectCamera = "相机没有连接！";
                if (_infoTable != null && _infoTable.Contains("str_CameraNoConn".ToLower()))
                {
                    strNoConnectCamera = (string)_infoTable["str_CameraNoConn".ToLower()];
                }
                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, strNoConnectCamera, str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Information);
                return false;
            }
            return true;
        }
        #endregion


         #region----------响应回调-------------

        /// <summary>
        /// 饱和度分析
        /// </summary>
        private void dataGridView_saturationAnalyse_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Every click leaves preview mode. This handler is also subscribed to the preview
            // form's AnalysisClick, which makes it the path for analysing from the preview as
            // well.
            _isPreview = false;
            try
            {
                // Column index 7 is the Analyse button column, because of the order in which
                // AddColsRowsToDatagridView adds columns. Header clicks, with row -1, are ignored.
                if (e.ColumnIndex == 7 && e.RowIndex != -1)
                {
                    if (!Form_Main.CameraController.IsConnect)
                    {
                        string strCameraNoConnect = "相机没有连接！";
                        if (_infoTable != null && this._infoTable.Contains("str_CameraNoConn".ToLower()))
                        {
                            strCameraNoConnect = (string)_infoTable["str_CameraNoConn".ToLower()];
                        }
                        CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, strCameraNoConnect, str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Information);
                        return;
                    }
                    if (!Form_Main.IsLCTConnected)
                    {
                        string strNoConLct = "LCT没有连接！";
                        if (_infoTable != null && _infoTable.Contains("str_LctNoConn".ToLower()))
                        {
                            strNoConLct = (string)_infoTable["str_LctNoConn".ToLower()];
                        }
                        CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, strNoConLct, str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Information);
                        return;
                    }
                    if (!Form_Main.IsCabSizeSetted)
                    {
                        string strCabSizeNoSet = "请返回“箱体控制”页面设置校正箱体尺寸！";
                        if (_infoTable != null && _infoTable.Contains("str_PleaseSetCabCoeSize".ToLower()))
                        {
                            strCabSizeNoSet = (string)_infoTable["str_PleaseSetCabCoeSize".ToLower()];
                        }
                        CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, strCabSizeNoSet, str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Information);
                        return;
                    }

                    // A click while an analysis runs is ignored silently. The guard is set only
                    // after StartSatuation returns.
                    if (_bAnalysingSaturation)
                    {
                        return;
                    }

                    _cameraProperty.lum = Convert.ToByte(dataGridView_saturationAnalyse[1, e.RowIndex].Value);
                    _cameraProperty.Tv = dataGridView_saturationAnalyse[2, e.RowIndex].Value.ToString();
                    _cameraProperty.Av = dataGridView_saturationAnalyse[3, e.RowIndex].Value.ToString();
                    _cameraProperty.Iso = Form_Main.ISO;
                    StepsType stype = StepsType.RedSaturation;
                    // Row 0 is red, row 1 green, row 2 blue. Any other row keeps the red step.
                    switch (e.RowIndex)
                    {
                        case 0:
                            stype = StepsType.RedSaturation;
                            break;
                        case 1:
                            stype = StepsType.GreenSaturation;
                            break;
                        case 2:
                            stype = StepsType.BlueSaturation;
                            break;
                    }
                    // Auto mode first sets the row's aperture to the last entry of _avMode, then
                    // lets the manager search. Manual mode analyses once with the row's values as
                    // they stand.
                    if (rbtnAuto.Checked)
                    {
                        dataGridView_saturationAnalyse["Av", e.RowIndex].Value = _avMode[_avMode.Length - 1];
                        StartSatuation(stype, true, false);
                    }
                    else
                    {
                        StartSatuation(stype, false, false);
                    }
                    _bAnalysingSaturation = true;
                    progressIndicator_saturation.Visible = true;
                    // Places the indicator 5 px right of the grid, level with the clicked row. For
                    // example, with a 25 px header, 23 px rows and row 2, it sits 25 + 46 + 1 = 72
                    // px below the grid top.
                    progressIndicator_saturation.Location = new Point(dataGridView_saturationAnalyse.Right + 5, dataGridView_saturationAnalyse.Top + dataGridView_saturationAnalyse.ColumnHeadersHeight
                     + dataGridView_saturationAnalyse.CurrentRow.Height * e.RowIndex + 1);
                    progressIndicator_saturation.Start();
                    InvokeCount = 0;
                    IsInvokeCount = true;
                    if (_timer == null)
                    {
                        // A due time of 0 fires the first tick immediately and then one every
                        // second. SaturationTimeout is passed as the callback state.
                        _timer = new System.Threading.Timer(new TimerCallback(CountTimeOut), SaturationTimeout, 0, 1000);
                    }
                    else
                    {
                        _timer.Change(0, 1000);
                        Nova.Correct.Log.ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:" + "Tab_Camera:" + "分析饱和度超时：计时开始!");
                    }
                }
                // The image column opens the measured-image viewer for the row's colour.
                if (e.ColumnIndex == dataGridView_saturationAnalyse.Columns["MeasImg"].Index && e.RowIndex != -1)
                {
                    Form_MeasImg meas = new Form_MeasImg();
                    if (e.RowIndex == 0)
                    {
                        meas.LedColor = LEDColorType.RedLed;
                    }
                    else if (e.RowIndex == 1)
                    {
                        meas.LedColor = LEDColorType.GreenLed;
                    }
                    else if (e.RowIndex == 2)
                    {
                        meas.LedColor = LEDColorType.BlueLed;
                    }
                    meas.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                // Any exception during the click stops the indicator and the timeout timer, logs
                // the exception and shows its text to the user.
                progressIndicator_saturation.Visible = false;
                if (_timer != null)
                {
                    _timer.Change(-1, -1);
                    Nova.Correct.Log.ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:" + "Tab_Camera:" + "分析饱和度超时：计时终止" + ex.ToString());
                }
                Nova.Correct.Log.ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:" + ex.ToString());
                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, ex.ToString(), str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Information);
            }
        }



        /// <summary>
        /// 表格数据错误时记录日志
        /// </summary>
        private void dataGridView_saturationAnalyse_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Handling DataError stops the grid's default error dialog. Values missing from a
            // combo column's list, such as an aperture the camera no longer offers, are only
            // logged.
            Nova.Correct.Log.ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:" + "Tab_Camera:" + "dataGridView_saturationAnalyse_DataError--ERROR" + e.Exception.ToString());

        }



        private void radioButton_digitalCam_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void radioButton_QSI_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 根据LedColorType 获得相机参数
        /// </summary>
        /// <param name="ledColor"></param>
        /// <returns></returns>
        private CameraProperty GetProperty(LEDColorType ledColor)
        {
            // Reads the colour's row (red 0, green 1, blue 2) by column name. byte.Parse throws on
            // a brightness that is empty, non-numeric or above 255.
            CameraProperty cameraProperty = new CameraProperty();
            switch (ledColor)
            {
                case LEDColorType.BlueLed:
                    cameraProperty.lum = byte.Parse(dataGridView_saturationAnalyse["Lum", 2].Value.ToString());
                    cameraProperty.Av = dataGridView_saturationAnalyse["Av", 2].Value.ToString();
                    cameraProperty.Tv = dataGridView_saturationAnalyse["Tv", 2].Value.ToString();
                    cameraProperty.Iso = dataGridView_saturationAnalyse["Iso", 2].Value.ToString();
                    break;
                case LEDColorType.RedLed:
                    cameraProperty.lum = byte.Parse(dataGridView_saturationAnalyse["Lum", 0].Value.ToString());
                    cameraProperty.Av = dataGridView_saturationAnalyse["Av", 0].Value.ToString();
                    cameraProperty.Tv = dataGridView_saturationAnalyse["Tv", 0].Value.ToString();
                    cameraProperty.Iso = dataGridView_saturationAnalyse["Iso", 0].Value.ToString();
                    break;
                case LEDColorType.GreenLed:
                    cameraProperty.lum = byte.Parse(dataGridView_saturationAnalyse["Lum", 1].Value.ToString());
                    cameraProperty.Av = dataGridView_saturationAnalyse["Av", 1].Value.ToString();
                    cameraProperty.Tv = dataGridView_saturationAnalyse["Tv", 1].Value.ToString();
                    cameraProperty.Iso = dataGridView_saturationAnalyse["Iso", 1].Value.ToString();
                    break;
                default:
                    break;
            }
            return cameraProperty;
        }

        /// <summary>
        /// 初始化饱和度
        /// </summary>
        /// <param name="subArea"></param>
        /// <param name="isAuto"></param>
        /// <param name="isRGBAuto"></param>
        private void InitSatuation(Nova.Correct.Application.LedZoneInfo subArea, bool isAuto, bool isRGBAuto)
        {

            // The old manager is unsubscribed before being disposed, so its late events cannot
            // reach this tab. Every start therefore uses a new manager.
            if (_saturationManager != null)
            {

                this._saturationManager.CurrentStartStepEvent -= new CurrentStepStartEventHandler(_saturationManager_CurrentStartStepEvent);
                this._saturationManager.CurrentEndStepEvent -= new CurrentStepEndEventHandler(_saturationManager_CurrentEndStepEvent);
                this._saturationManager.SaturationEvent -= new SaturationHandler(_saturationManager_SaturationEvent);
                _saturationManager.SetDisplayNotOnLineEvent -= new SetDisplayNotOnLineHandler(_saturationManager_SetDisplayNotOnLineEvent);
                _saturationManager.AreaLocateParamEvent -= new AreaLocateParamHandler(_saturationManager_AreaLocateParamEvent);
                _saturationManager.Dispose();
                _saturationManager = null;


            }
            _saturationManager = new SaturationManager();
            this._saturationManager.CurrentStartStepEvent += new CurrentStepStartEventHandler(_saturationManager_CurrentStartStepEvent);
            this._saturationManager.CurrentEndStepEvent += new CurrentStepEndEventHandler(_saturationManager_CurrentEndStepEvent);
            this._saturationManager.SaturationEvent += new SaturationHandler(_saturationManager_SaturationEvent);
            _saturationManager.SetDisplayNotOnLineEvent += new SetDisplayNotOnLineHandler(_saturationManager_SetDisplayNotOnLineEvent);
            _saturationManager.AreaLocateParamEvent += new AreaLocateParamHandler(_saturationManager_AreaLocateParamEvent);


            // Self-test mode is passed to the manager along with the other settings.
            _saturationManager.IsTest = Form_Main.IsSelfTest;
            string imagePath = (Form_Main.BindingParas[0] as CabinetParasData).Cr2FileSavePath;
            // Without an image save path the method returns here. The new manager then has its
            // handlers and IsTest set, but none of the camera, zone or mode settings below.
            if (string.IsNullOrEmpty((Form_Main.BindingParas[0] as CabinetParasData).Cr2FileSavePath))
            {
                return;
            }
            if (!Directory.Exists((Form_Main.BindingParas[0] as CabinetParasData).Cr2FileSavePath))
            {
                Directory.CreateDirectory(imagePath);
            }
            // Images go to a "CurrentImage" subfolder, which is set on the static
            // StepDispatcher.StrFileFloder and so is shared by every dispatcher.
            imagePath = Path.Combine(imagePath, "CurrentImage");
            if (!Directory.Exists(imagePath))
            {
                Directory.CreateDirectory(imagePath);
            }
            StepDispatcher.StrFileFloder = imagePath;

            
            
            _saturationManager.CameraInfo = Form_Main.CameraInfo;
            // Copies the sub-area's position and size, then takes screen and module dimensions
            // from the current zone. The zone starts in the red state.
            LedZoneInfo ledZone = new LedZoneInfo();
            ledZone.PixelBegCol = subArea.PixelBegCol;
            ledZone.PixelBegRow = subArea.PixelBegRow;
            ledZone.PixelColCount = subArea.PixelColCount;
            ledZone.PixelRowCount = subArea.PixelRowCount;
            ledZone.ScreenColCount = Form_Main.CurrentZone.PixelColCount;
            ledZone.ScreenRowCount = Form_Main.CurrentZone.PixelRowCount;
            ledZone.PixelColInMod = Form_Main.CurrentZone.PixelColInMod;
            ledZone.PixelRowInMod = Form_Main.CurrentZone.PixelRowInMod;
            ledZone.CurrentState = LedState.RedLed;
            ledZone.StructBorder = subArea.StructBorder;
            // A normal screen uses an empty border instead of the sub-area's structure border.
            if ((Form_Main.BindingParas[0] as CabinetParasData).IsUseNormalScreen)
            {
                ledZone.StructBorder = new StructBorder();
            }
            _saturationManager.CurrentLedZoneInfo = ledZone;
            _saturationManager.ICameraController = Form_Main.CameraController;
            _saturationManager.LctCorrection = Form_Main.LCTCorrection;
            _saturationManager.SatuationConfig = this._satuationConfig;
            // Per-colour settings are read from the grid rows as they are now, so unsaved edits in
            // the grid are used.
            this._rgbCameraPro.RLed = GetProperty(LEDColorType.RedLed);
            this._rgbCameraPro.GLed = GetProperty(LEDColorType.GreenLed);
            this._rgbCameraPro.BLed = GetProperty(LEDColorType.BlueLed);
            _saturationManager.CameraProperys = this._rgbCameraPro;
            _saturationManager.VisualAngleInfo = Form_Main.VisualAngleInfo;
            _saturationManager.TvMode = this._tvMode;
            // Auto modes offer only exposure times of 200 or more. With the default list this
            // leaves nine values, 200 to 1600. Entries that do not parse are dropped.
            if (isAuto || isRGBAuto)
            {
                List<string> list = new List<string>();
                double value;
                for (int i = 0; i < _tvMode.Length; i++)
                {
                    if (double.TryParse(_tvMode[i], out value) && value >= 200)
                    {
                        list.Add(_tvMode[i]);
                    }

                }
                _saturationManager.TvMode = list.ToArray();
            }
            _saturationManager.AvMode = _avMode;//光圈
            _saturationManager.IsoMode = _isoMode;
            _saturationManager.LumMode = _lum;
            _saturationManager.IsConnOffLine = false;
        }

        #region-----------------分析完成--------------

        private delegate void SetSatuationValue(object sender, SaturationEventArgs e);

        /// <summary>
        /// 饱和度响应回调
        /// </summary>
        private void _saturationManager_SaturationEvent(object sender, SaturationEventArgs e)
        {
            // Invoke blocks the manager's thread until the result has been written to the grid and
            // the dictionaries.
            if (this.InvokeRequired)
            {
                //在此做窗口更新操作
                Invoke(new SetSatuationValue(_saturationManager_SaturationEvent), new object[] { sender, e });
            }
            else
            {
                // Reads the camera's current aperture list again, because a lens zoom can change
                // it between steps.
                Form_Main.CameraController.GetCameraAvMode();
                string[] avSupport = Form_Main.CameraController.GetAvMode();
                bool isCharge = false;
                // _avMode must match the tail of avSupport element by element. For example,
                // _avMode {16,18,20,22,25} against a camera list ending 18,20,22,25,29 compares 16
                // with 18 first and flags a change. A camera list shorter than _avMode is also a
                // change.
                for (int i = 0; i < this._avMode.Length; i++)
                {
                    if (avSupport.Length < this._avMode.Length || !avSupport[avSupport.Length + i - this._avMode.Length].Equals(this._avMode[i]))
                    {
                        isCharge = true;
                    }
                }

                bool isClean = false;
                if (isCharge)
                {

                    // In auto mode the analysis is rebuilt and restarted through ThreadStart.
                    // isClean stays false, so this result is discarded.
                    if (_currentIsAuto)
                    {
                        ThreadStart();
                    }
                    else
                    {
                        this.InitCameraAvISOAndDefault();
                        this.AddColsRowsToDatagridView();
                        this.ReInitializeCameraParas();
                        this._bindingSource = new BindingSource((((CabinetParasData)Form_Main.BindingParas[0]).CameraSaturationBaseInfos).Values, null);
                        dataGridView_saturationAnalyse.DataSource = null;
                        dataGridView_saturationAnalyse.DataSource = _bindingSource;
                        _bindingSource.ResetBindings(false);
                        dataGridView_saturationAnalyse.EndEdit();

                        seperatePanel_cameraOperation.Focus();
                        RelaodLangMsg();
                        _bAnalysingSaturation = false;
                        progressIndicator_saturation.Visible = false;
                        progressIndicator_saturation.Stop();
                        // In manual mode with a 1×1 unit, the result is dropped and the warning is
                        // shown.
                        if (Form_Main.VisualAngleInfo.PixelCol == 1 && Form_Main.VisualAngleInfo.PixelRow == 1)
                        {
                            label_CameraAvChange.Visible = true;
                        }
                        else
                        {
                            string strAv = "";
                            bool IsLittle = false;
                            if (_currentStepsType == StepsType.RedSaturation)
                            {
                                strAv = dataGridView_saturationAnalyse["Av", 0].Value.ToString();
                            }
                            else if (_currentStepsType == StepsType.GreenSaturation)
                            {
                                strAv = dataGridView_saturationAnalyse["Av", 1].Value.ToString();
                            }
                            else if (_currentStepsType == StepsType.BlueSaturation)
                            {
                                strAv = dataGridView_saturationAnalyse["Av", 2].Value.ToString();
                            }
                            // With a larger unit, the result is kept if the analysed row's
                            // aperture still appears in the camera's list at any index above 0.
                            // Otherwise the warning is shown and the result is dropped.
                            for (int i = avSupport.Length - 1; i > 0; i--)
                            {
                                if (avSupport[i].Equals(strAv))
                                {
                                    IsLittle = true;
                                }
                            }
                            if (IsLittle)
                            {
                                isClean = true;
                            }
                            else
                            {
                                label_CameraAvChange.Visible = true;
                            }
                        }
                    }
                    if (!isClean)
                    {
                        CloseProcessingText();
                        return;
                    }
                }
                Nova.Correct.Log.ErrMessageWrite.OutputTraceString("分析饱和度事件回调开始");
                string strResultSatu = "正常";
                // Classifies the reading against the field ranges. For example, 59 is low, 60 to
                // 100 is normal, and 101 is high.
                if (e.SatuationPercent >= 0 && e.SatuationPercent < _nMinSaturation)
                {
                    strResultSatu = str_Camera_LowSat;
                }
                if (e.SatuationPercent >= _nMinSaturation && e.SatuationPercent <= _nMaxSaturation)
                {
                    strResultSatu = str_Camera_NormalSat;
                }
                if (e.SatuationPercent > _nMaxSaturation)
                {
                    strResultSatu = str_Camera_HighSat;
                }

                _bAnalysingSaturation = false;


                // Each branch below overwrites the initial text, so the area label is always the
                // small, normal or large label.
                string strResultAreaSize = "正常";
                if (e.ImageArea < _nMinImageArea)
                {
                    strResultAreaSize = str_AreaSmall;
                }
                else if (e.ImageArea > _nMaxImageArea)
                {
                    strResultAreaSize = str_AreaLarge;
                }
                else
                {
                    strResultAreaSize = str_AreaNormal;
                }
                // A real-time preview analysis keeps the user's grid values. Otherwise the
                // settings the manager settled on are copied into the grid.
                if (!this._isRtAnalysis)
                {
                    this.SetNewProperty(e.LedColorType, e.CameraProperty);
                }

                (Form_Main.BindingParas[0] as CabinetParasData).IsAnalyzeSaturation = true;//标识已经分析了饱和度
                (Form_Main.BindingParas[0] as CabinetParasData).AnalyzeSaturationUintCol = (Form_Main.BindingParas[0] as CabinetParasData).PixelCol;
                (Form_Main.BindingParas[0] as CabinetParasData).AnalyzeSaturationUintRow = (Form_Main.BindingParas[0] as CabinetParasData).PixelRow;
                // Besides marking the tab as analysed, the previous statements record the unit
                // size used. VisibleChanged shows N/A for all results if the unit size later
                // differs.
                if ((Form_Main.BindingParas[0] as CabinetParasData).CameraSaturationBaseInfos.ContainsKey(e.LedColorType))// 相机参数设置界面部分
                {

                    // Real-time analysis keeps the stored exposure and brightness. Aperture, ISO,
                    // the extra exposure and brightness values, and the results are always stored.
                    if (!this._isRtAnalysis)
                    {
                        (Form_Main.BindingParas[0] as CabinetParasData).CameraSaturationBaseInfos[e.LedColorType].ExposureTime = e.CameraProperty.Tv;
                        (Form_Main.BindingParas[0] as CabinetParasData).CameraSaturationBaseInfos[e.LedColorType].Lum = e.CameraProperty.lum.ToString();
                    }
                    (Form_Main.BindingParas[0] as CabinetParasData).CameraSaturationBaseInfos[e.LedColorType].Aperture = e.CameraProperty.Av;

                    (Form_Main.BindingParas[0] as CabinetParasData).CameraSaturationBaseInfos[e.LedColorType].ImageArea = e.ImageArea.ToString();
                    (Form_Main.BindingParas[0] as CabinetParasData).CameraSaturationBaseInfos[e.LedColorType].ImageAreaResult = strResultAreaSize;
                    (Form_Main.BindingParas[0] as CabinetParasData).CameraSaturationBaseInfos[e.LedColorType].Saturation = e.SatuationPercent.ToString();
                    (Form_Main.BindingParas[0] as CabinetParasData).CameraSaturationBaseInfos[e.LedColorType].Result = strResultSatu;
                    (Form_Main.BindingParas[0] as CabinetParasData).CameraSaturationBaseInfos[e.LedColorType].Iso = e.CameraProperty.Iso;
                    (Form_Main.BindingParas[0] as CabinetParasData).CameraSaturationBaseInfos[e.LedColorType].XExposureTime = e.CameraProperty.XTv;
                    (Form_Main.BindingParas[0] as CabinetParasData).CameraSaturationBaseInfos[e.LedColorType].ZExposureTime = e.CameraProperty.ZTv;
                    (Form_Main.BindingParas[0] as CabinetParasData).CameraSaturationBaseInfos[e.LedColorType].XLum = e.CameraProperty.XLum.ToString();
                    (Form_Main.BindingParas[0] as CabinetParasData).CameraSaturationBaseInfos[e.LedColorType].ZLum = e.CameraProperty.ZLum.ToString();
                }
                // The same values go into AnalyzeSaturationBaseInfos. VisibleChanged uses this
                // copy to restore the last analysed settings.
                if ((Form_Main.BindingParas[0] as CabinetParasData).AnalyzeSaturationBaseInfos.ContainsKey(e.LedColorType))//系统参数界面部分系统参数独有
                {

                    if (!this._isRtAnalysis)
                    {
                        (Form_Main.BindingParas[0] as CabinetParasData).AnalyzeSaturationBaseInfos[e.LedColorType].ExposureTime = e.CameraProperty.Tv;
                        (Form_Main.BindingParas[0] as CabinetParasData).AnalyzeSaturationBaseInfos[e.LedColorType].Lum = e.CameraProperty.lum.ToString();
                    }
                    (Form_Main.BindingParas[0] as CabinetParasData).AnalyzeSaturationBaseInfos[e.LedColorType].Aperture = e.CameraProperty.Av;
                    (Form_Main.BindingParas[0] as CabinetParasData).AnalyzeSaturationBaseInfos[e.LedColorType].ImageArea = e.ImageArea.ToString();
                    (Form_Main.BindingParas[0] as CabinetParasData).AnalyzeSaturationBaseInfos[e.LedColorType].ImageAreaResult = strResultAreaSize;
                    (Form_Main.BindingParas[0] as CabinetParasData).AnalyzeSaturationBaseInfos[e.LedColorType].Saturation = e.SatuationPercent.ToString();
                    (Form_Main.BindingParas[0] as CabinetParasData).AnalyzeSaturationBaseInfos[e.LedColorType].Result = strResultSatu;
                    (Form_Main.BindingParas[0] as CabinetParasData).AnalyzeSaturationBaseInfos[e.LedColorType].Iso = e.CameraProperty.Iso;
                    (Form_Main.BindingParas[0] as CabinetParasData).AnalyzeSaturationBaseInfos[e.LedColorType].XExposureTime = e.CameraProperty.XTv;
                    (Form_Main.BindingParas[0] as CabinetParasData).AnalyzeSaturationBaseInfos[e.LedColorType].ZExposureTime = e.CameraProperty.ZTv;
                    (Form_Main.BindingParas[0] as CabinetParasData).AnalyzeSaturationBaseInfos[e.LedColorType].XLum = e.CameraProperty.XLum.ToString();
                    (Form_Main.BindingParas[0] as CabinetParasData).AnalyzeSaturationBaseInfos[e.LedColorType].ZLum = e.CameraProperty.ZLum.ToString();
                }
                this.RefreshSaturation(e.LedColorType, e.SatuationPercent, e.ImageArea);
                // Only the non-digital layout opens the preview dialog, so only then is it
                // refreshed with the new grid data.
                if (!Form_Main.IsUseDigitalCamera)
                {
                    frmPriview.setDataSource(dataGridView_saturationAnalyse.DataSource as BindingSource);
                    frmPriview.setGridViewEnable();

                }

                // Subscribers are told to save after every single-colour result, not only at the
                // end of a three-colour run.
                this.OnSaveSoftwareParas();
            }
        }

        #endregion

        /// <summary>
        /// 饱和度分析完成后，设置相机参数到结果列表，不改变单元大小
        /// </summary>
        /// <param name="ledColor"></param>
        /// <param name="newProperty"></param>
        public void SetNewProperty(LEDColorType ledColor, CameraProperty newProperty)
        {
            // Writes brightness, aperture, exposure and ISO into the colour's row. A colour other
            // than the three leaves the index at 0, the red row.
            Nova.Correct.Log.ErrMessageWrite.OutputTraceString("设置自动校正时界面上的值");
            int resultIndex = 0;
            switch (ledColor)
            {
                case LEDColorType.BlueLed:
                    resultIndex = 2;
                    break;
                case LEDColorType.GreenLed:
                    resultIndex = 1;
                    break;
                case LEDColorType.RedLed:
                    resultIndex = 0;
                    break;
                default:
                    break;
            }
            try
            {
                dataGridView_saturationAnalyse["Lum", resultIndex].Value = newProperty.lum.ToString();
                dataGridView_saturationAnalyse["Av", resultIndex].Value = newProperty.Av.ToString();
                dataGridView_saturationAnalyse["Tv", resultIndex].Value = newProperty.Tv.ToString();
                dataGridView_saturationAnalyse["Iso", resultIndex].Value = newProperty.Iso.ToString();
            }
            catch (Exception ex)
            {
                // Failures, for example after a disconnect has unbound the grid, are logged and
                // otherwise ignored.
                Nova.Correct.Log.ErrMessageWrite.OutputTraceString("设置饱和度分析结果的相机参数异常，可能原因，相机已断开" + ex.Message);
            }
        }


        /// <summary>
        /// 设置显示饱和度分析结果
        /// </summary>
        /// <param name="lEDColorType"></param>
        /// <param name="saturation"></param>
        private void RefreshSaturation(LEDColorType lEDColorType, int saturation, int strImageArea)
        {
            Nova.Correct.Log.ErrMessageWrite.OutputTraceString("设置饱和度结果到界面");
            // Red, green and blue map to rows 0, 1 and 2.
            int resultIndex = 0;
            switch (lEDColorType)
            {
                case LEDColorType.BlueLed:
                    resultIndex = 2;
                    break;
                case LEDColorType.GreenLed:
                    resultIndex = 1;
                    break;
                case LEDColorType.RedLed:
                    resultIndex = 0;
                    break;
            }
            string strType = "{0}({1})";
            string resultValue = "正常";
            // The style is fetched from the cell, recoloured and assigned back below. Out-of-range
            // values are shown in red and normal ones in black.
            DataGridViewCellStyle imageAreaCellStyle = dataGridView_saturationAnalyse["ImageAreaResult", resultIndex].Style;
            if (strImageArea < _nMinImageArea)
            {
                resultValue = str_AreaSmall;
                imageAreaCellStyle.ForeColor = Color.Red;
            }
            else if (strImageArea > _nMaxImageArea)
            {
                resultValue = str_AreaLarge;
                imageAreaCellStyle.ForeColor = Color.Red;
            }
            else
            {
                resultValue = str_AreaNormal;
                imageAreaCellStyle.ForeColor = Color.Black;
            }
                         
            string strValue = "正常";
            DataGridViewCellStyle cellStyle = dataGridView_saturationAnalyse["Result", resultIndex].Style;
            // Saturation uses the field limits. For example, 105 is above 100, so the result shows
            // the high label followed by (105) in red.
            if (saturation < _nMinSaturation)
            {
                strValue = str_Camera_LowSat;
                cellStyle.ForeColor = Color.Red;
            }
            else if (saturation > _nMaxSaturation)
            {
                strValue = str_Camera_HighSat;
                cellStyle.ForeColor = Color.Red;
            }
            else
            {
                strValue = str_Camera_NormalSat;
                cellStyle.ForeColor = Color.Black;
            }

            // Cells are written only while the grid holds rows. An area of 0 shows "N/A" instead
            // of a label.
            if (dataGridView_saturationAnalyse.Rows.Count > 0)
            {
                try 
                {
                    dataGridView_saturationAnalyse["Saturation", resultIndex].Value = saturation;
                    dataGridView_saturationAnalyse["Result", resultIndex].Value = string.Format(strType, new object[] { strValue, saturation });
                    dataGridView_saturationAnalyse["ImageArea", resultIndex].Value = strImageArea;
                    if (strImageArea == 0)
                    {
                        dataGridView_saturationAnalyse["ImageAreaResult", resultIndex].Value = "N/A";
                    }
                    else
                    {
                        dataGridView_saturationAnalyse["ImageAreaResult", resultIndex].Value = string.Format(strType, resultValue, strImageArea);
                    }

                    dataGridView_saturationAnalyse["ImageAreaResult", resultIndex].Style = imageAreaCellStyle;
                    dataGridView_saturationAnalyse["Result", resultIndex].Style = cellStyle;
                }
		       catch (System.Exception ex)
                {
                    Nova.Correct.Log.ErrMessageWrite.OutputTraceString("设置饱和度分析结果异常，可能原因，相机已断开" + ex.Message);
                }
            }
        }



        /// <summary>
        /// 开始一个饱和度校正
        /// </summary>
        /// <param name="tempStepsType"></param>
        private void StartSatuation(StepsType tempStepsType, bool isAuto, bool isRGBAuto)
        {
            //判断相机连接状态
            if (Form_Main.CameraController != null)
            {
                // Empty aperture or exposure lists from the camera stop the start. The message
                // asks the digital-camera user to check the battery, and the other type to check
                // the connection.
                if (Form_Main.CameraController.GetAvMode().Length <= 0 || Form_Main.CameraController.GetTvMode().Length <= 0)
                {
                    if (Form_Main.IsUseDigitalCamera)
                    {
                        CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, this.str_CameraElectricity, str_TitleInfo, MessageBoxButtons.OK);
                        return;
                    }
                    else
                    {
                        CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, this.str_QSICameraConnFail, this.str_TitleInfo, MessageBoxButtons.OK);
                        return;
                    }

                }
                // Sets the camera's aperture to the fixed value "22" before each analysis is
                // built.
                Form_Main.CameraController.SetCameraAv("22");
            }
            label_CameraAvChange.Visible = false;
            // Records the start parameters so that a later aperture change can restart this same
            // analysis.
            _currentStepsType = tempStepsType;
            _currentIsAuto = isAuto;
            _currentIsRGBAuto = isRGBAuto;
            if (Form_Main.CorrectType == CorrectType.Module)
            {
                // Module correction takes the final sub-area with inclusive stop coordinates. For
                // example, columns 10 to 73 give a count of 73 − 10 + 1 = 64.
                SubAreaInfo Info = Form_Main.ModuleCorrectConfig.GetFinallyAreaInfo(Form_Main.ScreenPixCols, Form_Main.ScreenPixRows);
                LedZoneInfo subArea = new LedZoneInfo();
                subArea.PixelBegCol = (int)Info.SubStartCol;
                subArea.PixelBegRow = (int)Info.SubStartRow;
                subArea.PixelColCount = (int)(Info.SubStopCol - Info.SubStartCol + 1);
                subArea.PixelRowCount = (int)(Info.SubStopRow - Info.SubStartRow + 1);
                subArea.StructBorder = Info.StructBorder;
                InitSatuation(subArea, isAuto, isRGBAuto);
            }
            else if (Form_Main.CorrectType == CorrectType.Cabinet)
            {
                LedZoneInfo subArea = new LedZoneInfo();
                subArea.PixelBegCol = Form_Main.CurrentZone.PixelBegCol;
                subArea.PixelBegRow = Form_Main.CurrentZone.PixelBegRow;
                subArea.PixelColCount = Form_Main.CurrentZone.PixelColCount;
                subArea.PixelRowCount = Form_Main.CurrentZone.PixelRowCount;
                subArea.StructBorder = Form_Main.CurrentZone.StructBorder;
                // For a correction type other than Module or Cabinet, InitSatuation is not called
                // and the previous manager is reused.
                InitSatuation(subArea, isAuto, isRGBAuto);
            }
            if (isAuto)
            {
                _satuationConfig.BIsAuto = true;
                // Auto mode allows six attempts for each colour.
                _satuationConfig.AutoTimes = 6;
            }
            else
            {
                _satuationConfig.BIsAuto = false;

            }
            list.Clear();
            // The all-colour run queues red, green and blue in that order. The step-type argument
            // then only affects _currentStepsType.
            if (isRGBAuto)
            {
                list.Add(StepsType.RedSaturation);
                list.Add(StepsType.GreenSaturation);
                list.Add(StepsType.BlueSaturation);
            }
            else
            {
                list.Add(tempStepsType);
            }
            // Hands the pending list to the new manager. Progress then comes back through the
            // start-step, end-step, area-locate and result events.
            _saturationManager.AddSaturationStepStart(list);
        }

        /// <summary>
        /// 保存当前分析的相机配置
        /// </summary>
        public void SetCurCameraCfg(bool IsLoadFromBinding)
        {
            if (Form_Main.IsCameraConnected)
            {
                // Loading from binding rebinds the grid to _bindingSource first, so the grid shows
                // the stored values.
                if (IsLoadFromBinding)
                {
                    dataGridView_saturationAnalyse.DataSource = null;
                    dataGridView_saturationAnalyse.DataSource = _bindingSource;
                    _bindingSource.ResetBindings(false);
                }

                // byte.Parse of each colour's brightness throws on an empty, non-numeric or
                // over-255 value. In that case the method stops before the snapshot and lens-focus
                // steps.
                RGBCameraPro cameraPro = new RGBCameraPro();
                cameraPro.RLed = new CameraProperty
                {
                    lum = byte.Parse(((CabinetParasData)Form_Main.BindingParas[0]).CameraSaturationBaseInfos[LEDColorType.RedLed].Lum),
                    Tv = ((CabinetParasData)Form_Main.BindingParas[0]).CameraSaturationBaseInfos[LEDColorType.RedLed].ExposureTime,
                    Av = ((CabinetParasData)Form_Main.BindingParas[0]).CameraSaturationBaseInfos[LEDColorType.RedLed].Aperture,
                    Iso = ((CabinetParasData)Form_Main.BindingParas[0]).CameraSaturationBaseInfos[LEDColorType.RedLed].Iso,
                };
                cameraPro.GLed = new CameraProperty
                {
                    lum = byte.Parse(((CabinetParasData)Form_Main.BindingParas[0]).CameraSaturationBaseInfos[LEDColorType.GreenLed].Lum),
                    Tv = ((CabinetParasData)Form_Main.BindingParas[0]).CameraSaturationBaseInfos[LEDColorType.GreenLed].ExposureTime,
                    Av = ((CabinetParasData)Form_Main.BindingParas[0]).CameraSaturationBaseInfos[LEDColorType.GreenLed].Aperture,
                    Iso = ((CabinetParasData)Form_Main.BindingParas[0]).CameraSaturationBaseInfos[LEDColorType.GreenLed].Iso,
                };
                cameraPro.BLed = new CameraProperty
                {
                    lum = byte.Parse(((CabinetParasData)Form_Main.BindingParas[0]).CameraSaturationBaseInfos[LEDColorType.BlueLed].Lum),
                    Tv = ((CabinetParasData)Form_Main.BindingParas[0]).CameraSaturationBaseInfos[LEDColorType.BlueLed].ExposureTime,
                    Av = ((CabinetParasData)Form_Main.BindingParas[0]).CameraSaturationBaseInfos[LEDColorType.BlueLed].Aperture,
                    Iso = ((CabinetParasData)Form_Main.BindingParas[0]).CameraSaturationBaseInfos[LEDColorType.BlueLed].Iso,
                };
                // Snapshot first, then the lens focus setting on the connected camera; a nonzero
                // result is reported.
                this.BackUpCameraParas();
                Form_Main.CorrectManager.ICameraController = Form_Main.CameraController;
                uint result = (uint)Form_Main.CorrectManager.SetLensFocusCorrect(35);
                if (result != 0)
                {
                    Form_Main.ErrCorrectManager(result, this);
                }
            }
        }

        private void BackUpCameraParas()
        {
            // Builds new objects from string copies of the stored fields, so later edits to the
            // bound entries do not change the snapshot. ImageArea, ImageAreaResult and Iso are not
            // passed to the constructor.
            _curCameraCfg.Clear();
            string analyse = "分析";
            // The Analyse button text comes from the language table and falls back to the Chinese
            // default.
            if (_infoTable != null && _infoTable.Contains("str_Analyse".ToLower()))
            {
                analyse = (string)_infoTable["str_Analyse".ToLower()];
            }
            CameraSaturationBaseClass tempCameraSaturationBaseClass = ((CabinetParasData)Form_Main.BindingParas[0]).CameraSaturationBaseInfos[LEDColorType.RedLed];
            _curCameraCfg.Add(LEDColorType.RedLed, new CameraSaturationBaseClass(tempCameraSaturationBaseClass.Color.ToString(), tempCameraSaturationBaseClass.Lum.ToString(),
                tempCameraSaturationBaseClass.ExposureTime.ToString(), tempCameraSaturationBaseClass.Aperture.ToString(), tempCameraSaturationBaseClass.Saturation.ToString(), analyse,
                tempCameraSaturationBaseClass.Result.ToString(), tempCameraSaturationBaseClass.XExposureTime.ToString(), tempCameraSaturationBaseClass.ZExposureTime.ToString()
                , tempCameraSaturationBaseClass.XLum.ToString(), tempCameraSaturationBaseClass.ZLum.ToString()));
            tempCameraSaturationBaseClass = ((CabinetParasData)Form_Main.BindingParas[0]).CameraSaturationBaseInfos[LEDColorType.GreenLed];
            _curCameraCfg.Add(LEDColorType.GreenLed, new CameraSaturationBaseClass(tempCameraSaturationBaseClass.Color.ToString(), tempCameraSaturationBaseClass.Lum.ToString(),
                 tempCameraSaturationBaseClass.ExposureTime.ToString(), tempCameraSaturationBaseClass.Aperture.ToString(), tempCameraSaturationBaseClass.Saturation.ToString(), analyse,
                 tempCameraSaturationBaseClass.Result.ToString(), tempCameraSaturationBaseClass.XExposureTime.ToString(), tempCameraSaturationBaseClass.ZExposureTime.ToString()
                 , tempCameraSaturationBaseClass.XLum.ToString(), tempCameraSaturationBaseClass.ZLum.ToString()));
            tempCameraSaturationBaseClass = ((CabinetParasData)Form_Main.BindingParas[0]).CameraSaturationBaseInfos[LEDColorType.BlueLed];
            _curCameraCfg.Add(LEDColorType.BlueLed, new CameraSaturationBaseClass(tempCameraSaturationBaseClass.Color.ToString(), tempCameraSaturationBaseClass.Lum.ToString(),
                 tempCameraSaturationBaseClass.ExposureTime.ToString(), tempCameraSaturationBaseClass.Aperture.ToString(), tempCameraSaturationBaseClass.Saturation.ToString(), analyse,
                 tempCameraSaturationBaseClass.Result.ToString(), tempCameraSaturationBaseClass.XExposureTime.ToString(), tempCameraSaturationBaseClass.ZExposureTime.ToString()
                 , tempCameraSaturationBaseClass.XLum.ToString(), tempCameraSaturationBaseClass.ZLum.ToString()));
        }

        public void ResetLastEffectiveParasCfg()
        {
            // Copies brightness, exposure, aperture, saturation and result back from the snapshot
            // into the bound entries, then refreshes the grid. It needs a snapshot with all three
            // colours, because the dictionary indexer throws on a missing key.
            string analyse = "分析";
            if (_infoTable != null && _infoTable.Contains("str_Analyse".ToLower()))
            {
                analyse = (string)_infoTable["str_Analyse".ToLower()];
            }
            CameraSaturationBaseClass tempCameraSaturationBaseClass = ((CabinetParasData)Form_Main.BindingParas[0]).CameraSaturationBaseInfos[LEDColorType.RedLed];
            tempCameraSaturationBaseClass.Lum = _curCameraCfg[LEDColorType.RedLed].Lum.ToString();
            tempCameraSaturationBaseClass.ExposureTime = _curCameraCfg[LEDColorType.RedLed].ExposureTime.ToString();
            tempCameraSaturationBaseClass.Aperture = _curCameraCfg[LEDColorType.RedLed].Aperture.ToString();
            tempCameraSaturationBaseClass.Saturation = _curCameraCfg[LEDColorType.RedLed].Saturation.ToString();
            tempCameraSaturationBaseClass.Analyse = analyse;
            tempCameraSaturationBaseClass.Result = _curCameraCfg[LEDColorType.RedLed].Result.ToString();

            tempCameraSaturationBaseClass = ((CabinetParasData)Form_Main.BindingParas[0]).CameraSaturationBaseInfos[LEDColorType.GreenLed];
            tempCameraSaturationBaseClass.Lum = _curCameraCfg[LEDColorType.GreenLed].Lum.ToString();
            tempCameraSaturationBaseClass.ExposureTime = _curCameraCfg[LEDColorType.GreenLed].ExposureTime.ToString();
            tempCameraSaturationBaseClass.Aperture = _curCameraCfg[LEDColorType.GreenLed].Aperture.ToString();
            tempCameraSaturationBaseClass.Saturation = _curCameraCfg[LEDColorType.GreenLed].Saturation.ToString();
            tempCameraSaturationBaseClass.Analyse = analyse;
            tempCameraSaturationBaseClass.Result = _curCameraCfg[LEDColorType.GreenLed].Result.ToString();

            tempCameraSaturationBaseClass = ((CabinetParasData)Form_Main.BindingParas[0]).CameraSaturationBaseInfos[LEDColorType.BlueLed];
            tempCameraSaturationBaseClass.Lum = _curCameraCfg[LEDColorType.BlueLed].Lum.ToString();
            tempCameraSaturationBaseClass.ExposureTime = _curCameraCfg[LEDColorType.BlueLed].ExposureTime.ToString();
            tempCameraSaturationBaseClass.Aperture = _curCameraCfg[LEDColorType.BlueLed].Aperture.ToString();
            tempCameraSaturationBaseClass.Saturation = _curCameraCfg[LEDColorType.BlueLed].Saturation.ToString();
            tempCameraSaturationBaseClass.Analyse = analyse;
            tempCameraSaturationBaseClass.Result = _curCameraCfg[LEDColorType.BlueLed].Result.ToString();
            // The entries were changed directly, so the binding has to be reset for the grid to
            // show the restored values.
            this._bindingSource.ResetBindings(false);

        }


        #endregion


        /// <summary>
        /// 点亮缩放过的红绿蓝和白四张底片小视窗
        /// </summary>
        #region--------如何是多个箱体则判断是不是主定位箱体如果是点亮视窗不是则不点亮----------
        private bool SetCabinetRGBDisplay(long Intensity, long ColorIndex)
        {
            // Lights the whole current zone in one colour. End coordinates are inclusive, so
            // beginning at 0 with a count of 128 lights columns 0 to 127. Correction is then
            // disabled so the raw output is shown.
            try
            {
                //选span1的行列数显示单一颜色
                long result = Form_Main.LCTCorrection.LCT3_SetDisplaySection(
                    Form_Main.CurrentZone.PixelBegCol,
                    Form_Main.CurrentZone.PixelBegRow,
                    Form_Main.CurrentZone.PixelBegCol + Form_Main.CurrentZone.PixelColCount - 1,
                    Form_Main.CurrentZone.PixelBegRow + Form_Main.CurrentZone.PixelRowCount - 1,
                    Intensity,
                    ColorIndex,
                    0);
                // A non-zero LCT result is reported through Form_Main and returns false without
                // the correction being disabled.
                if (result != 0)
                {
                    Form_Main.ErrLCTManager(result, this);
                    return false;
                }
                result = Form_Main.LCTCorrection.LCT3_EnableCorrection(false);

                if (result != 0)
                {
                    Form_Main.ErrLCTManager(result, this);
                    return false;
                }
            }
            catch (Exception ex)
            {
                Nova.Correct.Log.ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:" + "Tab_Camera:SetCabinetRGBDisplay---ERROR!!" + ex.ToString());
                return false;
            }
            return true;
        }
        private bool SetCabinetRGBDisplayByBitMap(long Intensity, LedColorType ColorIndex, VisualAngleInfo visualAngleInfo)
        {
            try
            {
                // Maps the LED colour to the display colour. An unmatched value keeps red.
                DisplayColorType currentColor = DisplayColorType.Red;

                switch (ColorIndex)
                {

                    case LedColorType.blue:
                        currentColor = DisplayColorType.Blue;
                        break;
                    case LedColorType.green:
                        currentColor = DisplayColorType.Green;
                        break;
                    case LedColorType.red:
                        currentColor = DisplayColorType.Red;
                        break;
                    case LedColorType.white:
                        currentColor = DisplayColorType.White;
                        break;
                    default:
                        break;
                }
                long result;
                // With a wide viewing angle and a unit larger than 1×1, a unit-sized pattern is
                // sent. Otherwise the whole zone is lit in a solid colour.
                if (visualAngleInfo.IsBigVisualAngle)
                {
                    if (visualAngleInfo.PixelCol != 1 || visualAngleInfo.PixelRow != 1)
                    {
                        int nLeft = 0;
                        int nTop = 0;
                        int nBottom = 0;
                        int nRigth = 0;
                        // Unit sizes below 1 are raised to 1 before the pattern is built.
                        if (visualAngleInfo.PixelCol < 1)
                        {
                            visualAngleInfo.PixelCol = 1;
                        }
                        if (visualAngleInfo.PixelRow < 1)
                        {
                            visualAngleInfo.PixelRow = 1;
                        }
                        // Unless the screen is normal, the lit region is shrunk by the zone's
                        // structure border on each side, with inclusive end coordinates.
                        if (!((Form_Main.BindingParas[0] as CabinetParasData).IsUseNormalScreen))
                        {
                            nLeft = Form_Main.CurrentZone.StructBorder.Left ;
                            nTop = Form_Main.CurrentZone.StructBorder.Top;
                            nBottom =  Form_Main.CurrentZone.StructBorder.Bottom;
                            nRigth = Form_Main.CurrentZone.StructBorder.Right;
                        }
                        int nPixBegCol = Form_Main.CurrentZone.PixelBegCol + nLeft;
                        int nPixBegRow = Form_Main.CurrentZone.PixelBegRow + nTop;
                        int nPixEndCol = Form_Main.CurrentZone.PixelBegCol + Form_Main.CurrentZone.PixelColCount - 1 - nRigth;
                        int nPixEndrow = Form_Main.CurrentZone.PixelBegRow + Form_Main.CurrentZone.PixelRowCount - 1 - nBottom;

                        // The pattern lights one pixel at the unit's centre (col/2, row/2). For
                        // example, both a 3×3 unit and a 2×2 unit light pixel (1,1).
                        string strImagePath = CreateBitmap(visualAngleInfo.PixelCol, visualAngleInfo.PixelRow, currentColor, (int)Intensity, visualAngleInfo.PixelCol / 2, visualAngleInfo.PixelRow / 2);
                        result = Form_Main.LCTCorrection.LCT3_SetDisplayCustomBitmap(nPixBegCol, nPixBegRow, nPixEndCol, nPixEndrow, 0, strImagePath);
                    }
                    else
                    {
                        result = Form_Main.LCTCorrection.LCT3_SetDisplaySection(
                         Form_Main.CurrentZone.PixelBegCol,
                         Form_Main.CurrentZone.PixelBegRow,
                         Form_Main.CurrentZone.PixelBegCol + Form_Main.CurrentZone.PixelColCount - 1,
                         Form_Main.CurrentZone.PixelBegRow + Form_Main.CurrentZone.PixelRowCount - 1,
                         Intensity,
                         (long)currentColor,
                         0);
                    }
                }
                else
                {
                    result = Form_Main.LCTCorrection.LCT3_SetDisplaySection(
                         Form_Main.CurrentZone.PixelBegCol,
                         Form_Main.CurrentZone.PixelBegRow,
                         Form_Main.CurrentZone.PixelBegCol + Form_Main.CurrentZone.PixelColCount - 1,
                         Form_Main.CurrentZone.PixelBegRow + Form_Main.CurrentZone.PixelRowCount - 1,
                         Intensity,
                         (long)currentColor,
                         0);
                }

                if (result != 0)
                {
                    Form_Main.ErrLCTManager(result, this);
                    return false;
                }

                // Correction is disabled after either kind of display, so the camera sees the
                // uncorrected output.
                result = Form_Main.LCTCorrection.LCT3_EnableCorrection(false);

                if (result != 0)
                {
                    Form_Main.ErrLCTManager(result, this);
                    return false;
                }
            }
            catch (Exception ex)
            {
                Nova.Correct.Log.ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:" + "Tab_Camera:" + "SetCabinetRGBDisplay---ERROR!!" + ex.ToString());
                return false;
            }
            return true;
        }

        private string CreateBitmap(int width, int height, DisplayColorType displayColor, int bright, int currentCol, int currentRow)
        {
            // A width or height below 1 returns an empty path without touching the file.
            if (width < 1 || height < 1)
            {
                ErrMessageWrite.OutputTraceString("--------数据异常" + width.ToString() + "   " + height.ToString());
                return string.Empty;
            }
            ErrMessageWrite.OutputTraceString("Start create bmp!");

            Color currentColor = new Color();
            // Every call overwrites the same dot.bmp in the application folder.
            string savePath = Path.Combine(Application.StartupPath, "dot.bmp");

            Bitmap modelBmp = new Bitmap(width, height);
            // Converts a percentage to an 8-bit level with integer division. For example, 50 gives
            // 50 × 255 / 100 = 127. A value above 100 makes FromArgb throw, and the catch then
            // returns an empty path.
            int finalBright = bright * 255 / 100;
            try
            {
                switch (displayColor)
                {
                    case DisplayColorType.Red:
                        currentColor = System.Drawing.Color.FromArgb(finalBright, 0, 0);
                        break;
                    case DisplayColorType.Green:
                        currentColor = System.Drawing.Color.FromArgb(0, finalBright, 0);
                        break;
                    case DisplayColorType.Blue:
                        currentColor = System.Drawing.Color.FromArgb(0, 0, finalBright);
                        break;
                    case DisplayColorType.White:
                        currentColor = System.Drawing.Color.FromArgb(finalBright, finalBright, finalBright);
                        break;
                    default:
                        break;
                }
                // Only the pixel at (currentCol, currentRow) is set. The rest of the new bitmap
                // keeps its default value.
                modelBmp.SetPixel(currentCol, currentRow, currentColor);
                modelBmp.Save(savePath, ImageFormat.Bmp);
                modelBmp.Dispose();
            }
            catch (Exception ex)
            {
                ErrMessageWrite.OutputTraceString("Create bmp Err!" + ex.Message);
                savePath = "";
                modelBmp.Dispose();
            }
            ErrMessageWrite.OutputTraceString("Create bmp Ok!");
            return savePath;
        }
        #endregion

        /// <summary>
        /// 向饱和度分析表格添加列
        /// </summary>
        private void AddColsRowsToDatagridView()
        {
            // Rebuilds all 13 columns in a fixed order. Other code depends on that order by index:
            // 1 is Lum, 2 is Tv, 7 is Analyse, and 3/4 and 5/6/12 control visibility. It also
            // looks columns up by name: Lum, Tv, Av, ISO, Analyse, Saturation, Result, ImageArea,
            // ImageAreaResult and MeasImg.
            try
            {
                // Clearing removes the designer's columns as well as any built earlier.
                this.dataGridView_saturationAnalyse.Columns.Clear();

                #region 第一列颜色

                DataGridViewTextBoxColumn column_Color = new DataGridViewTextBoxColumn();
                column_Color.DataPropertyName = "Color";
                column_Color.ReadOnly = true;
                column_Color.Name = "Color";
                string strColor = "颜色";
                if (_infoTable != null && this._infoTable.Contains("str_color".ToLower()))
                {
                    strColor = (string)this._infoTable["str_color".ToLower()];
                }
                column_Color.HeaderText = strColor;
                column_Color.DisplayIndex = 0;
                column_Color.FillWeight = 70;

                this.dataGridView_saturationAnalyse.Columns.Add(column_Color);

                #endregion

                #region 第二列 亮度

                DataGridViewComboBoxColumn column_lum = new DataGridViewComboBoxColumn();
                // The combo cells accept only these brightness strings. A bound value outside the
                // list triggers the grid's DataError event.
                column_lum.Items.AddRange(this._lum);
                column_lum.DataPropertyName = "Lum";
                column_lum.Name = "Lum";
                string strLum = "校正亮度";
                if (_infoTable != null && this._infoTable.Contains("str_correctLim".ToLower()))
                {
                    strLum = (string)this._infoTable["str_correctLim".ToLower()];
                }
                column_lum.HeaderText = strLum;
                column_lum.DisplayIndex = 1;
                column_lum.Resizable = DataGridViewTriState.False;
                column_lum.FillWeight = 135;
                this.dataGridView_saturationAnalyse.Columns.Add(column_lum);

                #endregion

                #region 第三列 曝光时间

                DataGridViewComboBoxColumn column_exposure = new DataGridViewComboBoxColumn();
                // With a connected camera, the camera's exposure list replaces _tvMode, and the
                // list is then used by StartSatuation and the preview dialog too.
                if (Form_Main.CameraController != null && Form_Main.CameraController.IsConnect)
                {
                    _tvMode = Form_Main.CameraController.TVSupport;
                }
                column_exposure.Items.AddRange(this._tvMode);
                column_exposure.DataPropertyName = "ExposureTime";
                column_exposure.Name = "Tv";
                column_exposure.FillWeight = 100;
                string strExpoureTime = "曝光时间";
                if (_infoTable != null && this._infoTable.Contains("str_ExposureTime".ToLower()))
                {
                    strExpoureTime = (string)_infoTable["str_ExposureTime".ToLower()];
                }
                column_exposure.HeaderText = strExpoureTime;
                column_exposure.DisplayIndex = 2;
                column_exposure.Resizable = DataGridViewTriState.False;
                this.dataGridView_saturationAnalyse.Columns.Add(column_exposure);

                #endregion

                #region 第三列 亮度

                // Read-only copies of brightness and exposure, bound to the same properties. They
                // are shown instead of the editable combos for the non-digital camera.
                DataGridViewTextBoxColumn column_lumDisply = new DataGridViewTextBoxColumn();
                column_lumDisply.DataPropertyName = "Lum";
                column_lumDisply.Name = "DisplayLum";
                column_lumDisply.HeaderText = strLum;
                column_lumDisply.DisplayIndex = 3;
                column_lumDisply.ReadOnly = true;
                column_lumDisply.Visible = false;
                this.dataGridView_saturationAnalyse.Columns.Add(column_lumDisply);

                #endregion

                #region 第四列 曝光时间

                DataGridViewTextBoxColumn column_exposureTime = new DataGridViewTextBoxColumn();
                column_exposureTime.DataPropertyName = "ExposureTime";
                column_exposureTime.Name = "DisplayTv";
                column_exposureTime.ReadOnly = true;
                column_exposureTime.HeaderText = strExpoureTime;
                column_exposureTime.DisplayIndex = 4;
                column_exposureTime.FillWeight = 120;
                this.dataGridView_saturationAnalyse.Columns.Add(column_exposureTime);

                #endregion

                #region 第五列 光圈

                DataGridViewComboBoxColumn column_Aperture = new DataGridViewComboBoxColumn();

                // Uses the aperture list as trimmed by InitCameraAvISOAndDefault, so callers must
                // refresh that list before rebuilding.
                column_Aperture.Items.AddRange(this._avMode);
                column_Aperture.DataPropertyName = "Aperture";
                column_Aperture.Name = "Av";
                column_Aperture.FillWeight = 100;
                string strAperture = "光圈大小";
                if (_infoTable != null && this._infoTable.Contains("str_Aperture".ToLower()))
                {
                    strAperture = (string)_infoTable["str_Aperture".ToLower()];
                }
                column_Aperture.HeaderText = strAperture;
                column_Aperture.DisplayIndex = 5;
                column_Aperture.Resizable = DataGridViewTriState.False;
                column_Aperture.Visible = true;
                this.dataGridView_saturationAnalyse.Columns.Add(column_Aperture);

                #endregion

                #region 第六列 ISO

                DataGridViewComboBoxColumn column_ISO = new DataGridViewComboBoxColumn();

                column_ISO.Items.AddRange(this._isoMode);
                column_ISO.DataPropertyName = "Iso";
                column_ISO.Name = "ISO";
                column_ISO.FillWeight = 75;
                string strISO = "ISO";
                column_ISO.HeaderText = strISO;
                column_ISO.DisplayIndex = 6;
                column_ISO.Resizable = DataGridViewTriState.False;
                column_ISO.Visible = true;
                this.dataGridView_saturationAnalyse.Columns.Add(column_ISO);

                #endregion

                #region 第七列 分析

                DataGridViewButtonColumn action = new DataGridViewButtonColumn();

                action.DataPropertyName = "Analyse";
                action.Name = "Analyse";
                action.HeaderText = this.str_Analyse;
                action.DisplayIndex = 7;
                action.FlatStyle = FlatStyle.Standard;
                action.ValueType = typeof(string);
                // The button text comes from the bound Analyse value. SetAnalyseView later
                // overwrites it with the auto or manual label.
                action.UseColumnTextForButtonValue = false;
                action.FillWeight = 100;
                this.dataGridView_saturationAnalyse.Columns.Add(action);
                #endregion

                #region 第八列 饱和度
                DataGridViewTextBoxColumn column_Sat = new DataGridViewTextBoxColumn();

                column_Sat.DataPropertyName = "Saturation";
                column_Sat.Name = "Saturation";
                string strSaturation = "饱和度";
                if (_infoTable != null && this._infoTable.Contains("str_Saturatrion".ToLower()))
                {
                    strSaturation = (string)this._infoTable["str_Saturatrion".ToLower()];
                }
                column_Sat.HeaderText = strSaturation;
                column_Sat.DisplayIndex = 8;
                column_Sat.ReadOnly = true;
                column_Sat.Visible = false;
                // Raw saturation and raw image area are hidden. The visible Result and
                // ImageAreaResult columns show them in label(value) form.
                this.dataGridView_saturationAnalyse.Columns.Add(column_Sat);

                #endregion

                #region 第九列 饱和度结果
                DataGridViewTextBoxColumn column_result = new DataGridViewTextBoxColumn();

                column_result.DataPropertyName = "Result";
                column_result.Name = "Result";

                column_result.ReadOnly = true;
                string strResult = "结果";
                if (_infoTable != null && this._infoTable.Contains("str_Result".ToLower()))
                {
                    strResult = (string)this._infoTable["str_Result".ToLower()];
                }
                column_result.HeaderText = strResult;
                column_result.DisplayIndex = 9;
                column_result.FillWeight = 120;
                this.dataGridView_saturationAnalyse.Columns.Add(column_result);

                #endregion

                #region 第十列 成像大小
                DataGridViewTextBoxColumn column_ImageArea = new DataGridViewTextBoxColumn();
                column_ImageArea.DataPropertyName = "ImageArea";
                column_ImageArea.Name = "ImageArea";

                column_ImageArea.HeaderText = str_ImageArea;
                column_ImageArea.DisplayIndex = 10;
                column_ImageArea.ReadOnly = true;
                column_ImageArea.FillWeight = 100;
                column_ImageArea.Visible = false;
                this.dataGridView_saturationAnalyse.Columns.Add(column_ImageArea);

                #endregion

                #region 第十一列 成像大小结果
                DataGridViewTextBoxColumn column_ImageAreaResult = new DataGridViewTextBoxColumn();
                column_ImageAreaResult.DataPropertyName = "ImageAreaResult";
                column_ImageAreaResult.Name = "ImageAreaResult";

                column_ImageAreaResult.HeaderText = str_ImageArea;
                column_ImageAreaResult.DisplayIndex = 11;
                column_ImageAreaResult.ReadOnly = true;
                column_ImageAreaResult.FillWeight = 100;
                column_ImageAreaResult.Visible = true;
                column_ImageAreaResult.DataPropertyName = "ImageAreaResult";
                this.dataGridView_saturationAnalyse.Columns.Add(column_ImageAreaResult);
                #endregion

                DataGridViewImageColumn columnMeasImg = new DataGridViewImageColumn();
                columnMeasImg.DataPropertyName = "MeasImg";
                columnMeasImg.Name = "MeasImg";
                columnMeasImg.HeaderText = str_MeasImg;
                columnMeasImg.DisplayIndex = 12;
                columnMeasImg.ValueType = typeof(Image);
                columnMeasImg.Visible = true;
                columnMeasImg.Image = Resources.check_70_24;
                columnMeasImg.ImageLayout = DataGridViewImageCellLayout.Zoom;
                columnMeasImg.FillWeight = 100;
                this.dataGridView_saturationAnalyse.Columns.Add(columnMeasImg);
                // Leaves the grid unbound, so every caller must assign DataSource again
                // afterwards.
                this.dataGridView_saturationAnalyse.DataSource = null;
                // For the digital camera, the editable brightness (1), exposure (2), aperture (5)
                // and ISO (6) combos, the Analyse button (7) and the image column (12) are shown.
                // Otherwise the read-only brightness and exposure copies (3, 4) are shown.
                this.dataGridView_saturationAnalyse.Columns[5].Visible = _isUseDigitalCamera;
                this.dataGridView_saturationAnalyse.Columns[6].Visible = _isUseDigitalCamera;
                this.dataGridView_saturationAnalyse.Columns[1].Visible = _isUseDigitalCamera;
                this.dataGridView_saturationAnalyse.Columns[2].Visible = _isUseDigitalCamera;
                this.dataGridView_saturationAnalyse.Columns[7].Visible = _isUseDigitalCamera;
                this.dataGridView_saturationAnalyse.Columns[12].Visible = _isUseDigitalCamera;
                this.dataGridView_saturationAnalyse.Columns[3].Visible = !_isUseDigitalCamera;
                this.dataGridView_saturationAnalyse.Columns[4].Visible = !_isUseDigitalCamera;

                foreach (DataGridViewColumn column in dataGridView_saturationAnalyse.Columns)
                {
                    column.SortMode = DataGridViewColumnSortMode.NotSortable;
                }


            }
            catch (Exception ex)
            {
                // On failure the grid keeps whatever columns were added before the exception.
                Nova.Correct.Log.ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:" + "Tab_Camera--AddColsRowsToDatagridView--ERROR!!" + ex.ToString());
            }

        }


        /// <summary>
        ///  清除饱和度校正结果
        /// </summary>
        private void ClearSatuationResult()
        {
            // Clears saturation and result for colour values 0 to 2 in the bound entries, then
            // repaints the grid.
            for (int i = 0; i < 3; i++)
            {
                (Form_Main.BindingParas[0] as CabinetParasData).CameraSaturationBaseInfos[(LEDColorType)i].Saturation = "";
                (Form_Main.BindingParas[0] as CabinetParasData).CameraSaturationBaseInfos[(LEDColorType)i].Result = "";

            }
            this.dataGridView_saturationAnalyse.Invalidate();
        }

        /// <summary>
        /// 分析饱和度超时提示
        /// </summary>
        /// <param name="SaturationTimeout"></param>
        #region--------------饱和度超时---------------
        private void CountTimeOut(object SaturationTimeout)
        {
            // Runs on a thread-pool thread every second and is marshalled to the UI thread, where
            // all the state below is read.
            if (this.InvokeRequired)
            {
                Invoke(new TimerCallback(CountTimeOut), new object[] { SaturationTimeout });

            }
            else
            {
                // Ticks are ignored while the area-locate dialog is open.
                if (!IsInvokeCount)
                {
                    return;
                }
                InvokeCount++;
                // Fires once, when the count equals the timeout exactly. With the first tick at 0
                // s, the 50th arrives at about 49 s. If the analysis is not running at that tick,
                // the timeout does not fire for this run.
                if (InvokeCount == (int)SaturationTimeout && _bAnalysingSaturation)
                {
                    progressIndicator_saturation.Stop();
                    progressIndicator_saturation.Visible = false;
                    _bAnalysingSaturation = false;
                    _timer.Change(-1, -1);
                    Nova.Correct.Log.ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:" + "Tab_Camera:分析饱和度超时：计时终止!");
                    string strTip = "分析饱和度超时！";
                    if (_infoTable != null && _infoTable.Contains("str_ResponseCameraTimeOut".ToLower()))
                    {
                        strTip = (string)_infoTable["str_ResponseCameraTimeOut".ToLower()];
                    }
                    if (_saturationManager != null)
                    {
                        // Clears the steps before cancelling, so a multi-colour run does not
                        // continue with the next colour.
                        _saturationManager.ClearAllSteps();
                        _saturationManager.Cancel();
                    }
                    CloseProcessingText();
                    CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, strTip, str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Information);
                }
            }
        }
        #endregion
        #region---------------------------Process form----------------------

        private delegate void ShowMessageHandler(string message);
        //消息提示
        private void ShowMessage(string message)
        {
            // Marshals through the parent form, so the message box is owned by the UI thread.
            if (this.ParentForm.InvokeRequired)
            {
                ShowMessageHandler showMessageDelegate = new ShowMessageHandler(ShowMessage);
                this.ParentForm.Invoke(showMessageDelegate, new object[] { message });
            }
            else
            {
                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, message, str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Information);
            }
        }

        unsafe private Bitmap DrawImageData(int nImageWidth, int nImageHeight, LEDColorType nCurrentLedColor, byte[] PlayDataBuffer, bool improveBrightness)
        {
            // Edits PlayDataBuffer in place, so the caller's buffer is changed. A null buffer
            // returns null.
            if (PlayDataBuffer == null)
            {
                return null;
            }
            //提高一下绘制方式
            if (improveBrightness)
            {
                // Brightening multiplies each byte by 1.6 and caps the result. For example, 100
                // becomes 160 and 200 becomes 320, which is capped to 255.
                for (int i = 0; i < PlayDataBuffer.Length; i++)
                {
                    double dPix = PlayDataBuffer[i] * 1.6;
                    if (dPix > 255d)
                    {
                        PlayDataBuffer[i] = 255;
                    }
                    else
                    {
                        PlayDataBuffer[i] = (byte)dPix;
                    }
                }
            }
            else
            {
                // Otherwise the buffer is stretched so its maximum becomes 255. For example, with
                // a maximum of 128, a value of 64 becomes 64 × 255 / 128 = 127.
                int nMax = 0;
                for (int i = 0; i < PlayDataBuffer.Length; i++)
                {
                    if (PlayDataBuffer[i] > nMax)
                    {
                        nMax = PlayDataBuffer[i];
                    }
                }
                for (int i = 0; i < PlayDataBuffer.Length; i++)
                {
                    PlayDataBuffer[i] = (byte)(PlayDataBuffer[i] * 255 / nMax / 1d);
                }
            }
            int Width = nImageWidth;
            // Rounds the bitmap width up to a multiple of 4. For example, 5473 becomes 5476.
            if (Width % 4 != 0)
                Width = ((Width / 4) + 1) * 4;

            int Height = nImageHeight;
            //新建图片
            Bitmap ImageNew = new Bitmap(Width, nImageHeight, PixelFormat.Format8bppIndexed);
            Rectangle ImageRect = new Rectangle(0, 0, Width, Height);
            BitmapData ImageData = ImageNew.LockBits(ImageRect, ImageLockMode.ReadWrite, PixelFormat.Format8bppIndexed);

            int bR = 0, bG = 0, bB = 0;
            switch (nCurrentLedColor)
            {
                case LEDColorType.BlueLed:
                    bB = 1;
                    break;
                case LEDColorType.GreenLed:
                    bG = 1;
                    break;
                case LEDColorType.RedLed:
                    bR = 1;
                    break;
                default:
                    break;
            }
            //设置颜色
            ColorPalette palette = ImageNew.Palette;
            // An 8-bit palette maps each level i to (i,0,0), (0,i,0) or (0,0,i) for the current
            // colour. Any other colour yields an all-black palette.
            for (int i = 0; i < 256; ++i)
                palette.Entries[i] = Color.FromArgb(i * bR, i * bG, i * bB);

            ImageNew.Palette = palette;

            byte* p8bppPixels = (byte*)(void*)ImageData.Scan0;


            // Copies the row-major buffer (index i × width + j) one row at a time, then skips the
            // rest of each padded stride. The buffer must hold at least width × height bytes.
            for (int i = 0; i < nImageHeight; i++)
            {
                for (int j = 0; j < nImageWidth; j++)
                {
                    //拷贝数据
                    *p8bppPixels = PlayDataBuffer[i * nImageWidth + j];
                    p8bppPixels++;
                }
                p8bppPixels += ImageData.Stride - nImageWidth;

            }

            ImageNew.UnlockBits(ImageData);

            return ImageNew;
        }
        #endregion

        /// <summary>
        /// 界面显示时同步相机类型、连接状态及饱和度分析结果
        /// </summary>
        public void Tab_Camera_VisibleChanged(object sender, EventArgs e)
        {
            // The camera-type radios are enabled first and disabled again below when connected or
            // after a correction. Hiding the tab returns early.
            crystalButton_PrePic.Visible = false;
            radioButton_QSI.Enabled = true;
            radioButton_digitalCam.Enabled = true;
            if (!this.Visible)
            {
                return;
            }
            if (!Form_Main.IsCameraConnected)
            {
                label_cameraState.Text = str_CameraDisConn;
            }
            else
            {
                radioButton_QSI.Enabled = false;
                radioButton_digitalCam.Enabled = false;
            }
            // The tab's camera type follows the global one, and the radios are set to match.
            _isUseDigitalCamera = Form_Main.IsUseDigitalCamera;
            if (Form_Main.IsUseDigitalCamera)
            {
                radioButton_QSI.Checked = false;
                radioButton_digitalCam.Checked = true;
            }
            else
            {
                if (!Form_Main.CameraController.IsConnect)
                {
                    btn_connectCamera.Enabled = true;
                    btn_disconnectCamera.Enabled = false;
                }
                radioButton_QSI.Checked = true;
                radioButton_digitalCam.Checked = false;
            }
            if (Form_Main.NeedRecorrect.CorrectedCount >= 1)
            {
                radioButton_QSI.Enabled = false;
                radioButton_digitalCam.Enabled = false;
            }
            // Each time the tab is shown, the correction area is lit green at 50%.
            this.DisplayCabinet(DisplayColorType.Green, 50);
            // With a real connected camera, the ranges are re-read, the columns rebuilt, the
            // apertures validated and the grid rebound.
            if (Form_Main.IsCameraConnected && !Form_Main.IsSelfTest)
            {
                this.InitCameraAvISOAndDefault();
                this.AddColsRowsToDatagridView();
                if (this.ReInitializeCameraParas())
                {
                    this._bindingSource = new BindingSource((((CabinetParasData)Form_Main.BindingParas[0]).CameraSaturationBaseInfos).Values, null);
                    dataGridView_saturationAnalyse.DataSource = null;
                    dataGridView_saturationAnalyse.DataSource = _bindingSource;
                    _bindingSource.ResetBindings(false);
                    RelaodLangMsg();
                }
            }

            CabinetParasData cabinetParas = (CabinetParasData)Form_Main.BindingParas[0];
            //单元大小与分析饱和度时不一致，分析结果无效
            if (cabinetParas.IsAnalyzeSaturation
                && (cabinetParas.PixelCol != cabinetParas.AnalyzeSaturationUintCol || cabinetParas.PixelRow != cabinetParas.AnalyzeSaturationUintRow))
            {
                for (int i = 0; i < dataGridView_saturationAnalyse.Rows.Count; i++)
                {
                    dataGridView_saturationAnalyse.Rows[i].Cells["Saturation"].Value = "N/A";
                    dataGridView_saturationAnalyse.Rows[i].Cells["Saturation"].Style.ForeColor = Color.Black;
                    dataGridView_saturationAnalyse.Rows[i].Cells["Result"].Value = "N/A";
                    dataGridView_saturationAnalyse.Rows[i].Cells["Result"].Style.ForeColor = Color.Black;
                    dataGridView_saturationAnalyse.Rows[i].Cells["ImageArea"].Value = "N/A";
                    dataGridView_saturationAnalyse.Rows[i].Cells["ImageArea"].Style.ForeColor = Color.Black;
                    dataGridView_saturationAnalyse.Rows[i].Cells["ImageAreaResult"].Value = "N/A";
                    dataGridView_saturationAnalyse.Rows[i].Cells["ImageAreaResult"].Style.ForeColor = Color.Black;
                }
                return;
            }

            // Restores the last analysed settings over the current entries by cloning, which
            // discards unanalysed grid edits. When no analysed copy exists yet, it is seeded from
            // the current entries.
            if (cabinetParas.AnalyzeSaturationBaseInfos.Count > 0)
            {
                foreach (LEDColorType color in cabinetParas.AnalyzeSaturationBaseInfos.Keys)
                {
                    if (cabinetParas.CameraSaturationBaseInfos.ContainsKey(color))
                    {
                        cabinetParas.CameraSaturationBaseInfos[color] = cabinetParas.AnalyzeSaturationBaseInfos[color].Clone();
                    }
                }
            }
            else
            {
                cabinetParas.AnalyzeSaturationBaseInfos.Clear();
                foreach (LEDColorType color in cabinetParas.CameraSaturationBaseInfos.Keys)
                {
                    cabinetParas.AnalyzeSaturationBaseInfos.Add(color, cabinetParas.CameraSaturationBaseInfos[color].Clone());
                }
            }

            // Writes the restored values straight into up to three rows. The new binding source
            // below is not attached to the grid here.
            for (int i = 0; i < 3; i++)
            {
                if (dataGridView_saturationAnalyse.Rows.Count > i)
                {
                    CameraSaturationBaseClass saturationInfo = cabinetParas.CameraSaturationBaseInfos[(LEDColorType)i];
                    dataGridView_saturationAnalyse.Rows[i].Cells["Av"].Value = saturationInfo.Aperture;
                    dataGridView_saturationAnalyse.Rows[i].Cells["Tv"].Value = saturationInfo.ExposureTime;
                    dataGridView_saturationAnalyse.Rows[i].Cells["ISO"].Value = saturationInfo.Iso;
                    dataGridView_saturationAnalyse.Rows[i].Cells["Saturation"].Value = saturationInfo.Saturation;
                    dataGridView_saturationAnalyse.Rows[i].Cells["Result"].Value = saturationInfo.Result;
                    dataGridView_saturationAnalyse.Rows[i].Cells["ImageArea"].Value = saturationInfo.ImageArea;
                    dataGridView_saturationAnalyse.Rows[i].Cells["ImageAreaResult"].Value = saturationInfo.ImageAreaResult;
                }
            }

            if (cabinetParas.CameraSaturationBaseInfos != null && cabinetParas.CameraSaturationBaseInfos.Count > 0)
            {
                this._bindingSource = new BindingSource(cabinetParas.CameraSaturationBaseInfos.Values, null);
            }

            // "N/A" cells are shown in black instead of the red used for out-of-range results.
            if (cabinetParas.IsAnalyzeSaturation)
            {
                for (int i = 0; i < dataGridView_saturationAnalyse.Rows.Count; i++)
                {
                    if (dataGridView_saturationAnalyse.Rows[i].Cells["Saturation"].Value.Equals("N/A"))
                    {
                        dataGridView_saturationAnalyse.Rows[i].Cells["Saturation"].Style.ForeColor = Color.Black;
                    }
                    if (dataGridView_saturationAnalyse.Rows[i].Cells["Result"].Value.Equals("N/A"))
                    {
                        dataGridView_saturationAnalyse.Rows[i].Cells["Result"].Style.ForeColor = Color.Black;
                    }
                    if (dataGridView_saturationAnalyse.Rows[i].Cells["ImageArea"].Value.Equals("N/A"))
                    {
                        dataGridView_saturationAnalyse.Rows[i].Cells["ImageArea"].Style.ForeColor = Color.Black;
                    }
                    if (dataGridView_saturationAnalyse.Rows[i].Cells["ImageAreaResult"].Value.Equals("N/A"))
                    {
                        dataGridView_saturationAnalyse.Rows[i].Cells["ImageAreaResult"].Style.ForeColor = Color.Black;
                    }
                }
            }
            RelaodLangMsg();
        }

        /// <summary>
        /// 以指定颜色和亮度点亮当前校正区域
        /// </summary>
        /// <param name="color"></param>
        /// <param name="iLum"></param>
        private void DisplayCabinet(DisplayColorType color, int iLum)
        {
            // Needs a connected LCT. Correction is disabled before the area is lit.
            if (!Form_Main.LCTCorrection.IsConnect)
            {
                return;
            }
            Form_Main.LCTCorrection.LCT3_EnableCorrection(false);
            if (Form_Main.CorrectType == CorrectType.Module)
            {
                SubAreaInfo Info = Form_Main.ModuleCorrectConfig.GetFinallyAreaInfo(Form_Main.ScreenPixCols, Form_Main.ScreenPixRows);
                // A module area wider than 224 or at least 150 tall uses a 2×2 unit. Smaller areas
                // use 1×1. For example, 224×149 gives 1×1, while 225×100 or 100×150 give 2×2.
                if (Info.SubStopCol - Info.SubStartCol + 1 > 224 || Info.SubStopRow - Info.SubStartRow + 1 >= 150)
                {
                    Form_Main.VisualAngleInfo.PixelCol = 2;
                    Form_Main.VisualAngleInfo.PixelRow = 2;
                    Form_Main.SelectSubArea = Info;
                    LCT3Lib.DisplayInfo display = new LCT3Lib.DisplayInfo();
                    display.UintCol = Form_Main.VisualAngleInfo.PixelCol;
                    display.UintRow = Form_Main.VisualAngleInfo.PixelRow;
                    display.CurrentCol = 0;
                    display.CurrentRow = 0;
                    Form_Main.LCTCorrection.LCT3_SetDisplaySection(Info.SubStartCol, Info.SubStartRow, Info.SubStopCol, Info.SubStopRow, (long)iLum, (long)color, display);
                }
                else
                {
                    Form_Main.VisualAngleInfo.PixelCol = 1;
                    Form_Main.VisualAngleInfo.PixelRow = 1;
                    Form_Main.LCTCorrection.LCT3_SetDisplaySection(Info.SubStartCol, Info.SubStartRow, Info.SubStopCol, Info.SubStopRow, (long)iLum, (long)color, 0);
                }
            }
            else if (Form_Main.CorrectType == CorrectType.Cabinet)
            {
                // Maps the display colour to the LED colour enum, defaulting to green, and lights
                // the cabinet through the bitmap path.
                LedColorType ledColorType = LedColorType.green;
                if (color == DisplayColorType.Red)
                {
                    ledColorType = LedColorType.red;
                }
                else if (color == DisplayColorType.Blue)
                {
                    ledColorType = LedColorType.blue;
                }
                else if (color == DisplayColorType.White)
                {
                    ledColorType = LedColorType.white;
                }
                SetCabinetRGBDisplayByBitMap(iLum, ledColorType, Form_Main.VisualAngleInfo);
            }
        }

        /// <summary>
        /// 根据相机支持的参数初始化光圈、ISO列表，未分析饱和度时设置默认亮度和曝光时间
        /// </summary>
        private void InitCameraAvISOAndDefault()
        {
            // With a connected camera, the aperture and ISO lists come from the camera. Otherwise
            // the previous, possibly trimmed, lists are kept.
            if (Form_Main.CameraController != null && Form_Main.CameraController.IsConnect)
            {
                _avMode = Form_Main.CameraController.AVSupport;
                currentGetTvMode = new string[_avMode.Length];
                _avMode.CopyTo(currentGetTvMode, 0);
            }
            if (Form_Main.CameraController != null && Form_Main.CameraController.IsConnect)
            {
                _isoMode = Form_Main.CameraController.ISOSupport;
            }
            CabinetParasData cabinetParas = (CabinetParasData)Form_Main.BindingParas[0];
            bool isNotAnalysed = false;
            // The tab counts as not analysed when all three colours have an empty saturation
            // value.
            if (string.IsNullOrEmpty(cabinetParas.CameraSaturationBaseInfos[LEDColorType.RedLed].Saturation)
                && string.IsNullOrEmpty(cabinetParas.CameraSaturationBaseInfos[LEDColorType.GreenLed].Saturation)
                && string.IsNullOrEmpty(cabinetParas.CameraSaturationBaseInfos[LEDColorType.BlueLed].Saturation))
            {
                isNotAnalysed = true;
            }
            // A 1×1 unit allows only ISO "100" and only the last aperture in the list.
            if (Form_Main.VisualAngleInfo.PixelCol == 1 && Form_Main.VisualAngleInfo.PixelRow == 1)
            {
                _isoMode = new string[] { "100" };
                if (_avMode.Length > 0)
                {
                    _avMode = new string[] { _avMode[_avMode.Length - 1] };
                }
            }
            else
            {
                //取最大的5个光圈值
                if (_avMode.Length >= 5)
                {
                    string[] avMode = new string[5];
                    for (int i = _avMode.Length - 5; i < _avMode.Length; i++)
                    {
                        avMode[i - (_avMode.Length - 5)] = _avMode[i];
                    }
                    _avMode = avMode;
                }
                List<string> isoMode = new List<string>();
                double iso = 0;
                for (int i = 0; i < _isoMode.Length; i++)
                {
                    // Keeps ISO values from 100 to 400 inclusive. With the default list these are
                    // 100, 200 and 400.
                    if (double.TryParse(_isoMode[i], out iso) && iso <= 400 && iso >= 100)
                    {
                        isoMode.Add(_isoMode[i]);
                    }
                }
                _isoMode = isoMode.ToArray();
            }
            // Unanalysed settings start from brightness "50" and exposure "300" for every colour.
            if (isNotAnalysed)
            {
                cabinetParas.CameraSaturationBaseInfos[LEDColorType.RedLed].Lum = "50";
                cabinetParas.CameraSaturationBaseInfos[LEDColorType.GreenLed].Lum = "50";
                cabinetParas.CameraSaturationBaseInfos[LEDColorType.BlueLed].Lum = "50";
                cabinetParas.CameraSaturationBaseInfos[LEDColorType.RedLed].ExposureTime = "300";
                cabinetParas.CameraSaturationBaseInfos[LEDColorType.GreenLed].ExposureTime = "300";
                cabinetParas.CameraSaturationBaseInfos[LEDColorType.BlueLed].ExposureTime = "300";
            }
        }

        private void cbtnAllAuto_Click(object sender, EventArgs e)
        {
            // Every row starts the all-colour run at the last aperture in the list.
            if (dataGridView_saturationAnalyse.Rows.Count > 0 && _avMode.Length > 0)
            {
                for (int i = 0; i < this.dataGridView_saturationAnalyse.Rows.Count; i++)
                {
                    dataGridView_saturationAnalyse["Av", i].Value = _avMode[_avMode.Length - 1];
                }
            }
            // With the all-colour flag set, the three colours run in order. The step-type argument
            // is only recorded as _currentStepsType.
            StartSatuation(StepsType.BlueSaturation, true, true);
        }
        /// <summary>
        /// 显示进度窗体界面的构造
        /// </summary>
        /// <param name="parentFrom"></param>
        /// <param name="processText"></param>
        /// <param name="locationOff"></param>

        private void ShowProcessingForm(Form parentFrom, string processText, Point locationOff)
        {
            if (_isPreview)
            {
                return;
            }
            // Reuses the shared form when it is still alive, otherwise creates one without a
            // cancel button. This form is not subscribed to ExitEvent.
            if (_frmProcessing == null || _frmProcessing.IsDisposed)
            {
                _frmProcessing = new Form_Processing(SaturationTimeout);
                _frmProcessing.IsShowCancelButton = false;
            }
            _frmProcessing.LocationOff = locationOff;
            _frmProcessing.ShowProcessText(parentFrom, processText);
            // Forces an immediate repaint of the progress text.
            _frmProcessing.Refresh();
        }

        /// <summary>
        /// Shared by ShowProcessingForm and ShowProcessingTextDialog. CloseProcessingText disposes
        /// it but leaves the field set, which is why every user checks IsDisposed.
        /// </summary>
        private Form_Processing _frmProcessing;

        private delegate void ShowProcessTextDelegate(string processText, bool isShowCancelBtn);

        private void ShowProcessingTextDialog(string processText, bool isShowCancelBtn)
        {
            if (this.InvokeRequired)
            {
                // BeginInvoke lets the calling thread continue without waiting for the dialog.
                this.BeginInvoke(new ShowProcessTextDelegate(ShowProcessingTextDialog), new object[] { processText, isShowCancelBtn });
            }
            else
            {
                if (_frmProcessing == null || _frmProcessing.IsDisposed)
                {
                    _frmProcessing = new Form_Processing(SaturationTimeout);
                    _frmProcessing.Location = new Point(_frmProcessing.Location.X, _frmProcessing.Location.Y + _frmProcessing.Height);
                    _frmProcessing.ExitEvent += new EventHandler(_frmProcessing_ExitEvent);
                }
                // A visible form is closed and replaced, so each step shows a new dialog wired to
                // the cancel handler.
                if (_frmProcessing.Visible)
                {
                    _frmProcessing.Close();
                    _frmProcessing = new Form_Processing(SaturationTimeout);
                    _frmProcessing.ExitEvent += new EventHandler(this._frmProcessing_ExitEvent);
                }
                _frmProcessing.IsShowCancelButton = isShowCancelBtn;
                Nova.Correct.Log.ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>ShowProcessingTextDialog>>>>" + processText);
                _frmProcessing.ShowProcessTextDialog(this.ParentForm, processText);
            }
        }

        private void _frmProcessing_ExitEvent(object sender, EventArgs e)
        {
            // Cancelling shows the cancelling text, cancels the manager, stops the timeout timer
            // and clears the busy flag.
            this.RefreshProcessText(str_Canceling);

            if (_saturationManager != null)
            {
                _saturationManager.Cancel();
            }
            if (_timer != null)
            {
                _timer.Change(-1, 1000);
            }
            _bAnalysingSaturation = false;
            // Pumps messages for 300 × 10 ms, about 3 seconds, to give the cancellation time to
            // settle. ThreadStart and ReloadAvMode call this handler directly, so they include the
            // same delay.
            for (int i = 0; i < 300; i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            if (_frmProcessing != null && !_frmProcessing.IsDisposed && _frmProcessing.Visible)
            {
                this.CloseProcessingText();
            }
        }
        private delegate void RefreshProcessTextDelegate(string processText);
        private void RefreshProcessText(string processText)
        {
            if (this.InvokeRequired)
            {
                // The text changes only while the form is alive and visible.
                this.BeginInvoke(new RefreshProcessTextDelegate(RefreshProcessText), new object[] { processText });
            }
            else
            {
                if (_frmProcessing != null && !_frmProcessing.IsDisposed && _frmProcessing.Visible)
                {
                    Nova.Correct.Log.ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>RefreshProcessText>>>>" + processText);
                    _frmProcessing.RefreshText(this.ParentForm, processText);
                }
            }
        }
        private delegate void NoParasDelegate();
        private void CloseProcessingText()
        {
            if (this.InvokeRequired)
            {
                // Invoke blocks the caller until the form has been closed on the UI thread.
                this.Invoke(new NoParasDelegate(CloseProcessingText), null);
            }
            else
            {
                if (_frmProcessing != null)
                {
                    // The handler is detached before closing, so closing does not trigger the
                    // cancel path.
                    _frmProcessing.ExitEvent -= new EventHandler(_frmProcessing_ExitEvent);
                    _frmProcessing.Close();
                    _frmProcessing.Dispose();
                }
            }

        }
        /// <summary>
        /// 切换自动调节和手动调节
        /// </summary>

        private void rbtnAuto_CheckedChanged(object sender, EventArgs e)
        {
            // Checking either radio changes rbtnAuto.Checked, so this runs for both auto and
            // manual selections.
            SetAnalyseView();

        }
        /// <summary>
        /// 根据调节方式设置自动分析和分析按钮
        /// </summary>
        private void SetAnalyseView()
        {
            // The all-auto button is shown only in auto mode and only for the digital camera. Each
            // row's Analyse button gets the auto or manual label.
            if (_isUseDigitalCamera)
            {
                cbtnAllAuto.Visible = rbtnAuto.Checked;
            }
            if (rbtnAuto.Checked)
            {
                for (int i = 0; i < dataGridView_saturationAnalyse.Rows.Count; i++)
                {
                    dataGridView_saturationAnalyse["Analyse", i].Value = str_AutoAnalyse;
                }
            }
            else
            {
                for (int i = 0; i < dataGridView_saturationAnalyse.Rows.Count; i++)
                {
                    dataGridView_saturationAnalyse["Analyse", i].Value = str_Analyse;
                }
            }

        }

        private void comboBox_iso_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void vistaButton_CheckMor_Click(object sender, EventArgs e)
        {

        }

        private void crystalButton_PrePic_Click(object sender, EventArgs e)
        {
            // Needs a connected controller. The area is lit green before the image form opens.
            if (Form_Main.CameraController == null|| !Form_Main.CameraController.IsConnect)
            {
                return;
            }
            this.DisplayCabinet(DisplayColorType.Green, 50);
            Form_GetQSIImage form_PrePicQSI = new Form_GetQSIImage();
            form_PrePicQSI.StartPosition = FormStartPosition.CenterParent;
            form_PrePicQSI.setCameraInfo(Form_Main.CameraController.ICameraInfo);
            form_PrePicQSI.ShowDialog();
        }

        private void crystalButton_Saturation_Click(object sender, EventArgs e)
        {
            // A new preview dialog is created on every click and wired to the camera's capture
            // event and to this tab's callbacks.
            frmPriview = new Form_Preview(_tvMode, Form_Main.LangResFile, Form_Main.CameraController.ICameraInfo, 
                true);
            frmPriview.SetAutoAnalysisState(this.rbtnAuto.Checked);
            frmPriview.setImagePath(Form_Main.StrFileFloder,(Form_Main.BindingParas[0] as CabinetParasData).Cr2FileSavePath);
            frmPriview.setDataSource(dataGridView_saturationAnalyse.DataSource as BindingSource);
            Form_Main.CameraController.SendCaptureDataEvent +=new SendCaptureData(frmPriview.SendCaptureDataEvent);
            frmPriview.AnalysisClick +=new DataGridViewCellEventHandler(dataGridView_saturationAnalyse_CellContentClick);
            frmPriview.OnButtonClick = new Form_Preview.buttonClick(this.OnButtonClick);
            frmPriview.OnChangeLum = new Form_Preview.ChangeLum(this.OnChangeLum);
            frmPriview.OnChangeExposureTime = new Form_Preview.ChangeExposureTime(OnChangeExposureTime);
            frmPriview.OnAnalysisModeChanged = new Form_Preview.AnalysisModeChanged(OnAnalysisModeChanged);
            frmPriview.OnRequestPreviewImage = new Form_Preview.RequestPreviewImage(OnRequestPreviewImage);
            int nCabinetWidthPix = Form_Main.CurrentZone.PixelColCount;
            int nCabinetHeightPix = Form_Main.CurrentZone.PixelRowCount;
            int nTempCol = 0;
            int nTempRow = 0;
            // Computes LEDs per side by rounding up the zone size divided by the unit size. For
            // example, 130 columns with a 4-pixel unit give 33.
            if (nCabinetWidthPix % Form_Main.VisualAngleInfo.PixelCol == 0)
            {
                nTempCol = nCabinetWidthPix / Form_Main.VisualAngleInfo.PixelCol;
            }
            else
            {
                nTempCol = nCabinetWidthPix / Form_Main .VisualAngleInfo.PixelCol + 1;
            }
            if (nCabinetHeightPix % Form_Main.VisualAngleInfo.PixelRow == 0)
            {
                nTempRow = nCabinetHeightPix / Form_Main.VisualAngleInfo.PixelRow;
            }
            else
            {
                nTempRow = nCabinetHeightPix / Form_Main.VisualAngleInfo.PixelRow + 1;
            }
            frmPriview.setLedSquare(nTempCol, nTempRow);
            frmPriview.SetCameraController(Form_Main.CameraController);
            // Preview mode stops this tab's own progress and area dialogs while the preview owns
            // the camera.
            _isPreview = true;
            int lum = 50;
            // Lights the area green at the green row's brightness (row 1, column 1), falling back
            // to 50 when the cell does not parse.
            if (int.TryParse(dataGridView_saturationAnalyse.Rows[1].Cells[1].Value.ToString(), out lum))
            {
                this.DisplayCabinet(DisplayColorType.Green, lum);
            }
            else
            {
                this.DisplayCabinet(DisplayColorType.Green, 50);
            }
            frmPriview.ShowDialog();
            // Removing a new delegate for the same target and method detaches the handler attached
            // above.
            Form_Main.CameraController.SendCaptureDataEvent -= new SendCaptureData(frmPriview.SendCaptureDataEvent);
            if (_saturationManager != null)
            {
                _saturationManager.Cancel();
            }
            // After the preview closes, the manager is cancelled, the labels are recomputed from
            // the grid, and preview mode ends.
            InitColorView();
            _isPreview = false;
        }
        /// <summary>
        ///  预览界面预览一张图像
        /// </summary>
        /// <param name="color">分析的颜色</param>
        /// <param name="isRtAnalysis">是不是实时分析默认是实时分析</param>
        public void OnRequestPreviewImage(LEDColorType color,bool isRtAnalysis)
        {
            // Ignored while no manager exists or while steps are still queued.
            if (_saturationManager == null || _saturationManager.getStepCount() > 0)
            {
                return;
            }
            this._isRtAnalysis = isRtAnalysis;
            if (!isRtAnalysis)
            {
                // A non-real-time request only triggers one capture when none is running. The
                // image reaches the preview through the capture event.
                if (!Form_Main.CameraController.IsCapturing)
                {
                    Form_Main.CameraController.Capture("");
                }
                return;
            }
            {
                // A real-time request maps the colour to its step, with green as the default. It
                // waits 1 second on the calling thread, then starts one manual single-colour
                // analysis in preview mode.
                StepsType type = StepsType.GreenSaturation;
                if (color == LEDColorType.BlueLed)
                {
                    type = StepsType.BlueSaturation;
                }
                else if (color == LEDColorType.RedLed)
                {
                    type = StepsType.RedSaturation;
                }
                System.Threading.Thread.Sleep(1000);

                _isPreview = true;
                StartSatuation(type, false, false);
            }

        }
        private void OnAnalysisModeChanged(bool isAuto )
        {
            // Setting the radios raises rbtnAuto_CheckedChanged, which relabels the Analyse
            // buttons.
            this.rbtnAuto.Checked = isAuto;
            this.rbtnManual.Checked = !isAuto;
        }
        /// <summary>
        /// 预览界面的一键自动分析按钮回调
        /// </summary>
        private void OnButtonClick()
        {
            // Leaving preview mode first lets the start-step and area-locate dialogs appear during
            // the all-colour run.
            _isPreview = false;
            cbtnAllAuto_Click(null, null);
        }
        /// <summary>
        /// 预览界面滑动显示LED亮度回调
        /// </summary>
        /// <param name="color"></param>
        /// <param name="iLum"></param>
        private void OnChangeLum(LEDColorType color, int iLum)
        {
            // Writes the brightness into the colour's row (column 1) and refreshes the preview's
            // data. An unmatched colour changes no row.
            LedColorType ledColorType = LedColorType.white;
            switch (color)
            {
                case LEDColorType.RedLed:
                    ledColorType = LedColorType.red;
                    dataGridView_saturationAnalyse.Rows[0].Cells[1].Value = iLum.ToString();
                    break;
                case LEDColorType.GreenLed:
                    ledColorType = LedColorType.green;
                    dataGridView_saturationAnalyse.Rows[1].Cells[1].Value = iLum.ToString();
                    break;
                case LEDColorType.BlueLed:
                    ledColorType = LedColorType.blue;
                    dataGridView_saturationAnalyse.Rows[2].Cells[1].Value = iLum.ToString();
                    break;
                default:
                    break;
            }
            if (frmPriview != null)
            {
                frmPriview.setDataSource(dataGridView_saturationAnalyse.DataSource as BindingSource);
            }
            // Real-time analysis controls the screen itself, so the area is not relit here.
            if (_isRtAnalysis)
            {
                return;
            }
            if (Form_Main.CorrectType == CorrectType.Module)
            {
                SubAreaInfo Info = Form_Main.ModuleCorrectConfig.GetFinallyAreaInfo(Form_Main.ScreenPixCols, Form_Main.ScreenPixRows);
                // Uses the same module unit rule as DisplayCabinet: wider than 224 or at least 150
                // tall gives 2×2, otherwise 1×1.
                if (Info.SubStopCol - Info.SubStartCol + 1 > 224 || Info.SubStopRow - Info.SubStartRow + 1 >= 150)
                {
                    Form_Main.VisualAngleInfo.PixelCol = 2;
                    Form_Main.VisualAngleInfo.PixelRow = 2;
                    Form_Main.SelectSubArea = Info;
                    LCT3Lib.DisplayInfo display = new LCT3Lib.DisplayInfo();
                    display.UintCol = Form_Main.VisualAngleInfo.PixelCol;
                    display.UintRow = Form_Main.VisualAngleInfo.PixelRow;
                    display.CurrentCol = 0;
                    display.CurrentRow = 0;
                    Form_Main.LCTCorrection.LCT3_SetDisplaySection(Info.SubStartCol, Info.SubStartRow, Info.SubStopCol, Info.SubStopRow, (long)iLum, (long)ledColorType, display);
                }
                else
                {
                    Form_Main.VisualAngleInfo.PixelCol = 1;
                    Form_Main.VisualAngleInfo.PixelRow = 1;
                    Form_Main.LCTCorrection.LCT3_SetDisplaySection(Info.SubStartCol, Info.SubStartRow, Info.SubStopCol, Info.SubStopRow, (long)iLum, (long)ledColorType, new LCT3Lib.DisplayInfo());
                }
            }
            else if (Form_Main.CorrectType == CorrectType.Cabinet)
            {
                SetCabinetRGBDisplayByBitMap(iLum, ledColorType, Form_Main.VisualAngleInfo);
            }
        }
        private void OnChangeExposureTime(LEDColorType color, string strExposureTime)
        {
            // The preview's value is multiplied by 1000 before it goes into the exposure column.
            // For example, "0.3" becomes 300. A string that does not parse throws FormatException.
            switch (color)
            {
                case LEDColorType.RedLed:
                    dataGridView_saturationAnalyse.Rows[0].Cells[2].Value = double.Parse(strExposureTime)*1000d;
                    break;
                case LEDColorType.GreenLed:
                    dataGridView_saturationAnalyse.Rows[1].Cells[2].Value = double.Parse(strExposureTime)*1000d;
                    break;
                case LEDColorType.BlueLed:
                    dataGridView_saturationAnalyse.Rows[2].Cells[2].Value = double.Parse(strExposureTime)*1000d;
                    break;
                default:
                    break;
            }
            if (frmPriview != null)
            {
                frmPriview.setDataSource(dataGridView_saturationAnalyse.DataSource as BindingSource);
            }
        }
    }
}
