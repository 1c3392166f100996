/*
 * Prepares the correction manager for calibrating the current cabinet and publishes it as
 * Form_Main.CorrectProcessManage. A capture object matching the camera kind and the _configInfo
 * settings are built first; then a paused run is finished and disposed, and the manager is created
 * when absent or when the camera kind changed, with its event handlers attached. Every call then
 * reapplies paths, small and split cabinet databases, the cabinet's pixel window, CIE standards
 * and targets, capture steps, gamma, analysis and clear-difference settings, all read from the
 * first CabinetParasData entry. _curCoefCabObject supplies the folder name, pixel window and
 * measured values, so it must be set before the call.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.IO.Ports;

using Nova.Control.Correct.ImagePointLocation;
using Nova.Control.ToolBar;
using Nova.Cabinet.ProjectManage;
using Nova.Correct.Log;

// project
using Nova.Correct.CorrectProcess;
using Nova.Correct.Application;
using Nova.Correct.SingleColorHandle;
using Nova.Correct.ModuleCorrect;
using Nova.LCT.GigabitSystem.DataClass;
using Nova.Correct.AppCaptureImage;
using Nova.Database;
using Nova.LCT.CorrectionProtocol;
using Nova.Resource.Language;
using Nova.Runtime.Serialization;
using Nova.Correct.Base;
using Nova.CameraCtrl;
using Nova.Correct.QSICaptureImage;
using LCT3Lib;
using Nova.Control;
using System.Threading;
using Nova.Windows.Forms;
using Nova.Correct.QuickViewCorrect.CommunicationFile;

namespace BriraRia.Cabinet
{
    public partial class Tab_Correct : UserControl
    {
        #region FactoryCorrectProcess
        /// <summary>
        /// It reads the cbxGap control and pumps window messages with Application.DoEvents, so it
        /// belongs on the form's UI thread. Every setting comes from the first entry of
        /// Form_Main.BindingParas.List cast to CabinetParasData, so that entry must be of that
        /// type.
        /// </summary>
        private void FactoryCorrectProcess()
        {
            // The capture object is rebuilt on every call: CalibrationCapture for a digital
            // camera, QSICalibrationCapture otherwise. Only a manager constructed further down
            // receives this new object; a manager kept from an earlier call is not handed it here.
            if (Form_Main.IsUseDigitalCamera)
            {
                _calibrationCapture = new CalibrationCapture();
            }
            else
            {
                _calibrationCapture = new QSICalibrationCapture();
            }
            _calibrationCapture.LctCorrection = Form_Main.LCTCorrection;
            // The same camera controller is given to the capture and to Form_Main.CorrectManager,
            // so both work through one controller.
            _calibrationCapture.ICameraController = Form_Main.CameraController;
            Form_Main.CorrectManager.ICameraController = Form_Main.CameraController;
            // The capture gets its own result of GetRGBCameraPro; the manager receives the result
            // of a second call further down.
            _calibrationCapture.CameraProperys = GetRGBCameraPro();
            _calibrationCapture.DelayTime = _delayTime;
            
            // Red, green and blue correction modes are all reset to 1 on each call, whatever they
            // held before.
            _configInfo.CorrectmodeR = 1;
            _configInfo.CorrectmodeG = 1;
            _configInfo.CorrectmodeB = 1;

            // Maps the cabinet's locate direction onto the correction library's enum case by case.
            // A value outside these four cases leaves _configInfo.Direction as it was after a
            // previous call.
            switch (((CabinetParasData)Form_Main.BindingParas.List[0]).LocateDirection)
            {
                  case LocateDirectionType.ULToBR:
                    _configInfo.Direction = LocateDirection.ULToBR;
                    break;
                case LocateDirectionType.URToBL:
                    _configInfo.Direction = LocateDirection.URToBL;
                    break;
                case LocateDirectionType.BLToUR:
                    _configInfo.Direction = LocateDirection.BLToUR;
                    break;
                case LocateDirectionType.BRToUL:
                    _configInfo.Direction = LocateDirection.BRToUL;
                    break;
            }
            // The gun circle position is passed through unchanged from the cabinet settings.
            _configInfo.GunCirPos = ((CabinetParasData)Form_Main.BindingParas.List[0]).GunCirclePosition;
            // Gauge mode starts as Cabinet when cabinets are gauged one by one and as Module
            // otherwise; the check below may still override it.
            if (((CabinetParasData)Form_Main.BindingParas.List[0]).UseGaugeOnebyOne)
            {
                _configInfo.GunMeaMode = GunMeasureMode.Cabinet;
            }
            else 
            {
                _configInfo.GunMeaMode = GunMeasureMode.Module;
            }


            // Module is forced whenever no colorimeter is carried or the small-cabinet correction
            // mode is chosen, regardless of the one-by-one setting. Example: UseGaugeOnebyOne true
            // with IsCarryColorimeter false ends as Module.
            if(!((CabinetParasData)Form_Main.BindingParas.List[0]).IsCarryColorimeter 
                || ((CabinetParasData)Form_Main.BindingParas.List[0]).CorrectCabinetMode == CorrectCabinetMode.CorrectCabinetModeSmall)
            {
                _configInfo.GunMeaMode = GunMeasureMode.Module;//采集相机时不用色彩计,替换之为模组更准确，前面有if把色温强制置为使用相机，所以无影响
            }
            // These four flags are fixed for the factory process rather than read from settings:
            // no area merge, automatic direction, no dead-LED ratio and no background subtraction.
            _configInfo.IsAreaMerge = false;
            _configInfo.IsAutoDirection = true;
            _configInfo.IsEnableDadLedRatio = false;
            _configInfo.IsSubBackGround = false;
            // Steady coefficient upload and the cabinet correction mode come from settings; the
            // same mode also took part in the gauge choice above.
            _configInfo.IsUploadCoefSteady = ((CabinetParasData)Form_Main.BindingParas.List[0]).IsSteadyUpload;
            _configInfo.CorrectCabinetMode = ((CabinetParasData)Form_Main.BindingParas.List[0]).CorrectCabinetMode;

            // Plane is the starting value and stays when CabinetArc matches no case; UnRect is
            // treated the same as OuterArc.
            Nova.Correct.Application.CabinetType cabinetType = Nova.Correct.Application.CabinetType.Plane;
            switch (((CabinetParasData)Form_Main.BindingParas.List[0]).CabinetArc)
            {
                case CabArcType.InnerArc:
                    cabinetType = Nova.Correct.Application.CabinetType.InnerArc;
                    break;
                case CabArcType.OuterArc:
                    cabinetType = Nova.Correct.Application.CabinetType.OuterArc;
                    break;
                case CabArcType.Plane:
                    cabinetType = Nova.Correct.Application.CabinetType.Plane;
                    break;
                case CabArcType.UnRect:
                    cabinetType = Nova.Correct.Application.CabinetType.OuterArc;
                    break;
            }

            // DeadLedRatio is divided by 1000d, so a setting of 5 reaches LedImageInfo as 0.005.
            // The seventh argument is always 0, and the cabinet type chosen above is passed last.
            _configInfo.LedImageInfo = new LedImageInfo((int)((CabinetParasData)Form_Main.BindingParas.List[0]).LedInterval,
                                                        ((CabinetParasData)Form_Main.BindingParas.List[0]).ModWidthRatio,
                                                        ((CabinetParasData)Form_Main.BindingParas.List[0]).ModHeightRatio,
                                                        ((CabinetParasData)Form_Main.BindingParas.List[0]).LedDownAngle,
                                                        ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCountInPix,
                                                        ((CabinetParasData)Form_Main.BindingParas.List[0]).DeadLedRatio / 1000d,//-改边灭干扰-20200525
                                                        0,
                                                        ((CabinetParasData)Form_Main.BindingParas.List[0]).LedVirtualMode,
                                                        cabinetType);

            switch (((CabinetParasData)Form_Main.BindingParas.List[0]).SaveModuleFlashMode)
            {
                case SaveModuleFlashMode.SaveModeOne:
                    _configInfo.ModuleFlashOperation = ModuleFlashOperation.SaveModeOne;
                    break;
                case SaveModuleFlashMode.SaveModeAll:
                    _configInfo.ModuleFlashOperation = ModuleFlashOperation.SaveAll;
                    break;
                default:
                    break;
            }
            _configInfo.ModuleFlashOperation = ModuleFlashOperation.SaveAll;
            // Gap handling follows the state of the cbxGap checkbox at the moment of the call.
            _gapInfo.IsEnableGap = cbxGap.Checked;
            // A paused run is detected through the static CorrectProcessManage._isPause flag
            // together with an existing manager. The old manager is then allowed to finish its
            // last correction, disposed and dropped, so that the null check below builds a fresh
            // one.
            if (_correctProcessManage != null && CorrectProcessManage._isPause)
            {
                _isPause = false;
                _DealLastCorrectOK = false;
                _DealLastCorrecting = true;
                // DealLastCorrect runs on its own thread while this thread shows a processing
                // dialog and waits for it.
                Thread thrDealLastCorrect = new Thread(DealLastCorrect);
                thrDealLastCorrect.Start();
                ShowProcessingTextDialog(str_DealLastCorrecvt, false, false);
                // Busy-waits while pumping window messages through Application.DoEvents so the
                // form keeps responding. Nothing in this method sets _DealLastCorrectOK, so the
                // loop ends only when other code sets it to true.
                while (!_DealLastCorrectOK)
                {
                    Thread.SpinWait(100);
                    Application.DoEvents();
                }
                // Disposal happens only after the wait above, and the static pause flag is cleared
                // afterwards so the next call does not enter this branch again.
                _correctProcessManage.Dispose();
                ErrMessageWrite.OutputTraceString("FactoryCorrectProcess() Dispose");
                CorrectProcessManage._isPause = false;//强行转换
                #region 离开清空事件
                // Handlers are detached before the reference is cleared so the disposed manager no
                // longer raises events into this control.
                _correctProcessManage.CurrentStartStepEvent -= new CurrentStepStartEventHandler(_correctProcessManage_CurrentStartStepEvent);
                _correctProcessManage.CurrentEndStepEvent -= new CurrentStepEndEventHandler(_correctProcessManage_CurrentEndStepEvent);
                _correctProcessManage.SingleColorResultEvent -= new SingleColorResultHandler(_correctProcessManage_SingleColorResultEvent);
                _correctProcessManage.LocationPointRectEvent -= new LocationPointRectHandler(_correctProcessManage_LocationPointRectEvent);
                _correctProcessManage.SetTargetEvent -= new CorrectProcessManage.SetTargetEventHandler(_correctProcessManage_SetTargetEvent);
                _correctProcessManage.ProcessStepInfoEvent -= new ProcessStepInfoHandler(_correctProcessManage_ProcessStepInfoEvent);
                #endregion
                _correctProcessManage = null;
            }

            //---2809所有的LCTScanner都统一生成
            if (_correctProcessManage == null)
            {
                // Reached on the first call or right after a paused run was cleared above; the new
                // manager is built around the capture object chosen at the top of this method.
                _correctProcessManage = new CabCorrectProcessManage(_calibrationCapture);
                _correctProcessManage.IsUseDigitalCamera = Form_Main.IsUseDigitalCamera;
                _correctProcessManage.CameraInfo = Form_Main.CameraInfo;
                _correctProcessManage.ConfigInfo = _configInfo;
                _correctProcessManage.GapInfo = _gapInfo;
                _correctProcessManage.ICameraController = Form_Main.CameraController;
                _correctProcessManage.ImageDataInfo = new ImageDataInfo();
                // A new manager starts with an empty ImageDataInfo and no rectangle points.
                _correctProcessManage.IsHasRectPoint = false;
                _correctProcessManage.LctCorrection = Form_Main.LCTCorrection;
                _correctProcessManage.LCTConfig = Form_Main.LCTConfig;
                _correctProcessManage.MyTimeData = Form_Main.MyTimeData;
                _correctProcessManage.LctTypeVersion = Form_Main.StrLctVersion;
                _correctProcessManage.IsUseDigitalCamera = Form_Main.IsUseDigitalCamera;
                
                // ZoneCorrectInfo starts empty here; the CIE standards, targets and correction
                // mode are filled in further down on every call.
                _correctProcessManage.ZoneCorrectInfo = new ZoneCorrectInfo();
                _correctProcessManage.IsTest = Form_Main.IsSelfTest;

                #region 离开清空事件
                // Removing each handler before adding it keeps every handler attached exactly once
                // on this manager.
                _correctProcessManage.CurrentStartStepEvent -= new CurrentStepStartEventHandler(_correctProcessManage_CurrentStartStepEvent);
                _correctProcessManage.CurrentEndStepEvent -= new CurrentStepEndEventHandler(_correctProcessManage_CurrentEndStepEvent);
                _correctProcessManage.SingleColorResultEvent -= new SingleColorResultHandler(_correctProcessManage_SingleColorResultEvent);
                _correctProcessManage.LocationPointRectEvent -= new LocationPointRectHandler(_correctProcessManage_LocationPointRectEvent);
                _correctProcessManage.SetTargetEvent -= new CorrectProcessManage.SetTargetEventHandler(_correctProcessManage_SetTargetEvent);
                _correctProcessManage.ProcessStepInfoEvent -= new ProcessStepInfoHandler(_correctProcessManage_ProcessStepInfoEvent);
                #endregion

                _correctProcessManage.CurrentStartStepEvent += new CurrentStepStartEventHandler(_correctProcessManage_CurrentStartStepEvent);
                _correctProcessManage.CurrentEndStepEvent += new CurrentStepEndEventHandler(_correctProcessManage_CurrentEndStepEvent);
                _correctProcessManage.SingleColorResultEvent += new SingleColorResultHandler(_correctProcessManage_SingleColorResultEvent);
                _correctProcessManage.LocationPointRectEvent += new LocationPointRectHandler(_correctProcessManage_LocationPointRectEvent);
                _correctProcessManage.SetTargetEvent += new CorrectProcessManage.SetTargetEventHandler(_correctProcessManage_SetTargetEvent);
                _correctProcessManage.ProcessStepInfoEvent += new ProcessStepInfoHandler(_correctProcessManage_ProcessStepInfoEvent);
                // The database accessor and the module ID map are set only when a manager is
                // built; the accessor is checked again after the folder setup below.
                _correctProcessManage.CabinetScreenAccessor = Form_Main.DBOperation;
                _correctProcessManage.ModuleIdDic = _moduleIdList;
            }
            else if (Form_Main.IsUseDigitalCamera != _correctProcessManage.IsUseDigitalCamera)
            {
                // An existing manager built for the other camera kind is replaced by one built the
                // same way, because the capture object it needs depends on IsUseDigitalCamera.
                _correctProcessManage = new CabCorrectProcessManage(_calibrationCapture);
                _correctProcessManage.IsUseDigitalCamera = Form_Main.IsUseDigitalCamera;
                _correctProcessManage.CameraInfo = Form_Main.CameraInfo;
                _correctProcessManage.ConfigInfo = _configInfo;
                _correctProcessManage.GapInfo = _gapInfo;
                _correctProcessManage.ICameraController = Form_Main.CameraController;
                _correctProcessManage.ImageDataInfo = new ImageDataInfo();
                _correctProcessManage.IsHasRectPoint = false;
                _correctProcessManage.LctCorrection = Form_Main.LCTCorrection;
                _correctProcessManage.LCTConfig = Form_Main.LCTConfig;
                _correctProcessManage.MyTimeData = Form_Main.MyTimeData;
                _correctProcessManage.LctTypeVersion=Form_Main.StrLctVersion;
                _correctProcessManage.IsUseDigitalCamera = Form_Main.IsUseDigitalCamera;
                
                _correctProcessManage.ZoneCorrectInfo = new ZoneCorrectInfo();
                _correctProcessManage.IsTest = Form_Main.IsSelfTest;

                #region 离开清空事件
                _correctProcessManage.CurrentStartStepEvent -= new CurrentStepStartEventHandler(_correctProcessManage_CurrentStartStepEvent);
                _correctProcessManage.CurrentEndStepEvent -= new CurrentStepEndEventHandler(_correctProcessManage_CurrentEndStepEvent);
                _correctProcessManage.SingleColorResultEvent -= new SingleColorResultHandler(_correctProcessManage_SingleColorResultEvent);
                _correctProcessManage.LocationPointRectEvent -= new LocationPointRectHandler(_correctProcessManage_LocationPointRectEvent);
                _correctProcessManage.SetTargetEvent -= new CorrectProcessManage.SetTargetEventHandler(_correctProcessManage_SetTargetEvent);
                _correctProcessManage.ProcessStepInfoEvent -= new ProcessStepInfoHandler(_correctProcessManage_ProcessStepInfoEvent);
                #endregion

                _correctProcessManage.CurrentStartStepEvent += new CurrentStepStartEventHandler(_correctProcessManage_CurrentStartStepEvent);
                _correctProcessManage.CurrentEndStepEvent += new CurrentStepEndEventHandler(_correctProcessManage_CurrentEndStepEvent);
                _correctProcessManage.SingleColorResultEvent += new SingleColorResultHandler(_correctProcessManage_SingleColorResultEvent);
                _correctProcessManage.LocationPointRectEvent += new LocationPointRectHandler(_correctProcessManage_LocationPointRectEvent);
                _correctProcessManage.SetTargetEvent += new CorrectProcessManage.SetTargetEventHandler(_correctProcessManage_SetTargetEvent);
                _correctProcessManage.ProcessStepInfoEvent += new ProcessStepInfoHandler(_correctProcessManage_ProcessStepInfoEvent);
                _correctProcessManage.CabinetScreenAccessor = Form_Main.DBOperation;
                _correctProcessManage.ModuleIdDic = _moduleIdList;
            }

            // These values are reapplied on every call, so a manager kept from an earlier call
            // picks up the current camera, LCT objects, timing data, flash topology and blue-mean
            // ratios.
            _correctProcessManage.CameraInfo = Form_Main.CameraInfo;
            _correctProcessManage.ICameraController = Form_Main.CameraController;
            _correctProcessManage.LctCorrection = Form_Main.LCTCorrection;
            _correctProcessManage.LCTConfig = Form_Main.LCTConfig;
            _correctProcessManage.MyTimeData = Form_Main.MyTimeData;
            _correctProcessManage.FlashTopologyDic = _flashTopologyDic;
            // The delay is also written through the manager's CalibrationCaptureRef, not only on
            // _calibrationCapture at the top.
            _correctProcessManage.CalibrationCaptureRef.DelayTime = _delayTime;
            _correctProcessManage.FMeanBluexProp = ((CabinetParasData)Form_Main.BindingParas.List[0]).FMeanBluexProp;
            _correctProcessManage.FMeanBlueyProp = ((CabinetParasData)Form_Main.BindingParas.List[0]).FMeanBlueyProp;
            
            // Image files go under Cr2FileSavePath, which is created first if it does not exist.
            var fileDir = ((CabinetParasData)Form_Main.BindingParas.List[0]).Cr2FileSavePath;
            if (!Directory.Exists(((CabinetParasData)Form_Main.BindingParas.List[0]).Cr2FileSavePath))
            {
                Directory.CreateDirectory(fileDir);
            }
            // With IsSaveAllCr2File each cabinet gets its own subfolder named by
            // _curCoefCabObject.ID; otherwise every cabinet shares one CurrentImage subfolder.
            // Example: an ID of C01 gives the folder C01 inside the save path.
            if (((CabinetParasData)Form_Main.BindingParas.List[0]).IsSaveAllCr2File)
            {
                fileDir = Path.Combine(fileDir,_curCoefCabObject.ID);
                if (!Directory.Exists(fileDir))
                {
                    Directory.CreateDirectory(fileDir);
                }
            }else{
                fileDir =    Path.Combine(fileDir,"CurrentImage");
                if (!Directory.Exists(fileDir))
                {
                    Directory.CreateDirectory(fileDir);
                }
            }
            // The chosen folder becomes the manager's file directory for this cabinet.
            _correctProcessManage.FileDirectory = fileDir;
            // The manager is published as Form_Main.CorrectProcessManage here, before the rest of
            // its setup below is applied.
            Form_Main.CorrectProcessManage = _correctProcessManage;
            _correctProcessManage.ProjectPath = Form_Main.ProjectDirectory;
            // The merge and temporary area and luminance folders are static fields of
            // FilePathCommon, so they apply process-wide and are re-pointed at the current project
            // directory on each call.
            Nova.Correct.RGBAreaDataOper.FilePathCommon.MergeAreaPath = Path.Combine(Form_Main.ProjectDirectory, "Area");
            Nova.Correct.RGBAreaDataOper.FilePathCommon.MergeRGBPath = Path.Combine(Form_Main.ProjectDirectory, "Lum");
            Nova.Correct.RGBAreaDataOper.FilePathCommon.TempSingleAreaPath = Path.Combine(Form_Main.ProjectDirectory, "TempArea");
            Nova.Correct.RGBAreaDataOper.FilePathCommon.TempSingleRGBPath = Path.Combine(Form_Main.ProjectDirectory, "TempLum");
            // Folder creation errors are swallowed, so the method carries on even when one of
            // these folders could not be made.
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
   
            }catch(Exception){}
            // Re-syncs the accessor when it is set but is not equal to Form_Main.DBOperation; a
            // null accessor is left null.
            if (_correctProcessManage.CabinetScreenAccessor != null 
                && !Form_Main.DBOperation.Equals(_correctProcessManage.CabinetScreenAccessor))
            {
                _correctProcessManage.CabinetScreenAccessor = Form_Main.DBOperation;
            }
            //初始化小箱体数据库
            if (((CabinetParasData)Form_Main.BindingParas.List[0]).CabinetCol > 1 ||
                ((CabinetParasData)Form_Main.BindingParas.List[0]).CabinetRow > 1)
            {
                // More than one cabinet row or column uses a shared small-cabinet database file in
                // the project directory.
                string strSmallDbPath = Path.Combine(Form_Main.ProjectDirectory, "smallCabniet.db");
                CabinetDBOperateResType operatRes = CabinetDBOperateResType.Success;
                // A handler left from a previous call is closed before being replaced by a new
                // one.
                if (_correctProcessManage.CabinetSmall != null)
                {
                    _correctProcessManage.CabinetSmall.CloseDatabase();
                }
                _correctProcessManage.CabinetSmall = new CabinetSqliteHandler();
                // The database is created and its screen info written only when the file is
                // missing; an existing file is loaded as it is. operatRes keeps only the
                // WriteScreenInfo result, since that assignment overwrites the CreatDatabase
                // result.
                if (!File.Exists(strSmallDbPath))
                {
                    operatRes = _correctProcessManage.CabinetSmall.CreatDatabase(strSmallDbPath,
                                                               Form_Main.SqlitePassword,
                                                               "小箱体数据库",
                                                               1024,
                                                               768,
                                                               64,
                                                               AccessDatabaseType.OwnConnection);
                    // WriteScreenInfo takes rows before columns, the reverse of the CreatDatabase
                    // call above.
                    operatRes = _correctProcessManage.CabinetSmall.WriteScreenInfo("小箱体数据库",
                                                               64,
                                                               768,
                                                               1024,
                                                               Nova.Database.IsFull.true_);
                }

                // Loading runs when creation succeeded or was skipped; the progress text, LED
                // counts and connection type it returns are not used afterwards.
                if (operatRes == CabinetDBOperateResType.Success)
                {
                    long lngCurrent = 0;
                    long lngTotalLedCount = 0;
                    AccessDatabaseType conn = AccessDatabaseType.OwnConnection;
                    string strProgressInfo = "";
                    operatRes = _correctProcessManage.CabinetSmall.LoadDatabase(strSmallDbPath,
                        Form_Main.SqlitePassword,
                        out strProgressInfo,
                        out lngCurrent,
                        out lngTotalLedCount,
                        out conn);
                }

                // A failure in create, write or load leaves CabinetSmall null.
                if (operatRes != CabinetDBOperateResType.Success)
                {
                    _correctProcessManage.CabinetSmall = null;
                }
                // In the multi-cabinet case the split handler is only constructed when
                // CanbinetSplit is above zero; no file is created or loaded for it here.
                _correctProcessManage.IsSupportSplitDB = false;
                //初始化分箱体数据库

                if (((CabinetParasData)Form_Main.BindingParas.List[0]).CanbinetSplit > 0)
                {
                    _correctProcessManage.IsSupportSplitDB = true;
                    if (_correctProcessManage.CabinetSplit != null)
                    {
                        _correctProcessManage.CabinetSplit.CloseDatabase();
                        _correctProcessManage.CabinetSplit = null;
                    }
                    _correctProcessManage.CabinetSplit = new CabinetSqliteHandler();
                    

                }
            }
            else
            {
                // IsSupportSplitDB stays false unless the block below runs and succeeds.
                _correctProcessManage.IsSupportSplitDB = false;
                //初始化分箱体数据库

                if (((CabinetParasData)Form_Main.BindingParas.List[0]).CanbinetSplit > 0)
                {
                    // For a single cabinet, the split database is copied fresh from the template
                    // beside the executable, named after LastID, and is overwritten on each run.
                    // Any exception turns the split feature off.
                    try
                    {
                        CabinetDBOperateResType operatRes = CabinetDBOperateResType.Success;
                        // The split database lives in a SplitDB folder of the project directory,
                        // created when missing.
                        string strDBPath = Path.Combine(Form_Main.ProjectDirectory, "SplitDB");
                        if (!Directory.Exists(strDBPath))
                        {
                            Directory.CreateDirectory(strDBPath);
                        }
                        strDBPath = Path.Combine(strDBPath, LastID + ".db");
                        _correctProcessManage.IsSupportSplitDB = true;

                        if (!File.Exists(strDBPath))
                        {
                            File.Delete(strDBPath);
                        }

                        // The copy comes from pCabinetSqlite.db in the application's startup
                        // folder and overwrites any existing file for this ID; if the template is
                        // missing, File.Copy throws and the catch below switches the split feature
                        // off.
                        File.Copy(Path.Combine(Application.StartupPath, "pCabinetSqlite.db"), strDBPath, true);

                        if (_correctProcessManage.CabinetSplit != null)
                        {
                            _correctProcessManage.CabinetSplit.CloseDatabase();
                        }

                        _correctProcessManage.CabinetSplit = new CabinetSqliteHandler();
                        // The split database is sized from the pixel column and row counts of
                        // CurrentZone in the cabinet settings.
                        int iCol = ((CabinetParasData)Form_Main.BindingParas.List[0]).CurrentZone.PixelColCount;
                        int iRow = ((CabinetParasData)Form_Main.BindingParas.List[0]).CurrentZone.PixelRowCount;

                        // CreatDatabase takes columns then rows, while WriteScreenInfo below takes
                        // rows then columns, the same order as the small-database calls.
                        operatRes = _correctProcessManage.CabinetSplit.CreatDatabase(strDBPath,
                                                                   Form_Main.SqlitePassword,
                                                                   "单个箱体数据库",
                                                                   iCol,
                                                                   iRow,
                                                                   64,
                                                                   AccessDatabaseType.OwnConnection);
                        operatRes = _correctProcessManage.CabinetSplit.WriteScreenInfo("单个箱体数据库",
                                                                   64,
                                                                   iRow,
                                                                   iCol,
                                                                   Nova.Database.IsFull.true_);

                        // Loading runs only when WriteScreenInfo succeeded; the CreatDatabase
                        // result was overwritten by that call.
                        if (operatRes == CabinetDBOperateResType.Success)
                        {
                            long lngCurrent = 0;
                            long lngTotalLedCount = 0;
                            AccessDatabaseType conn = AccessDatabaseType.OwnConnection;
                            string strProgressInfo = "";
                            operatRes = _correctProcessManage.CabinetSplit.LoadDatabase(
                                strDBPath,
                                Form_Main.SqlitePassword,
                                out strProgressInfo,
                                out lngCurrent,
                                out lngTotalLedCount,
                                out conn);
                        }

                        // On failure the handler is closed and dropped and the split feature is
                        // switched off.
                        if (operatRes != CabinetDBOperateResType.Success)
                        {
                            _correctProcessManage.CabinetSplit.CloseDatabase();
                            _correctProcessManage.CabinetSplit = null;
                            _correctProcessManage.IsSupportSplitDB = false;
                        }
                    }
                    catch(System.Exception)
                    {
                        // IsSupportSplitDB may already be true at this point, so it is reset;
                        // CabinetSplit is left as it was.
                        _correctProcessManage.IsSupportSplitDB = false;
                    }
                   
                }
            }

            if (_correctProcessManage.CurrentLedZoneInfo == null)
            {
                _correctProcessManage.CurrentLedZoneInfo = new LedZoneInfo();
            }
            // The zone is taken from Form_Main.CurrentZone.Clone() and then narrowed to the
            // current cabinet's pixel window below.
            _correctProcessManage.CurrentLedZoneInfo = Form_Main.CurrentZone.Clone();
            // With IsUseNormalScreen the structural border is replaced by a new, empty
            // StructBorder.
            if (((CabinetParasData)Form_Main.BindingParas.List[0]).IsUseNormalScreen)
            {
                _correctProcessManage.CurrentLedZoneInfo.StructBorder = new StructBorder();
            }
            // Pixel bounds are inclusive, hence the +1 in the counts: BeginPixCol 0 and EndPixCol
            // 127 give 128 columns.
            _correctProcessManage.CurrentLedZoneInfo.PixelBegCol = _curCoefCabObject.BeginPixCol;
            _correctProcessManage.CurrentLedZoneInfo.PixelBegRow = _curCoefCabObject.BeginPixRow;
            _correctProcessManage.CurrentLedZoneInfo.PixelColCount = _curCoefCabObject.EndPixCol - _curCoefCabObject.BeginPixCol + 1;
            _correctProcessManage.CurrentLedZoneInfo.PixelRowCount = _curCoefCabObject.EndPixRow - _curCoefCabObject.BeginPixRow + 1;
            // A fresh camera property set is fetched for the manager, separate from the one given
            // to the capture at the top.
            CameraProperys SocCameraProperys = GetRGBCameraPro();
            _correctProcessManage.CameraProperys = SocCameraProperys;

            // Coefficients whose zone belongs to a different cabinet ID are replaced with an empty
            // set; those for the same ID, or with no zone yet, are kept.
            if (_correctProcessManage.LedZoneCoefficient.LedZone != null)
            {
                if (_curCoefCabObject.ID != _correctProcessManage.LedZoneCoefficient.LedZone.AreaID)
                {
                    _correctProcessManage.LedZoneCoefficient = new LedZoneCoefficient();
                }
            }

            //区域细信息
            _correctProcessManage.CurrentLedZoneInfo.AreaID = _curCoefCabObject.ID;
            // Cabinet names from lstLastID and the cabinet grid size from settings are attached to
            // the zone.
            _correctProcessManage.CurrentLedZoneInfo.lstCabNames = lstLastID;
            _correctProcessManage.CurrentLedZoneInfo.cabCol = ((CabinetParasData)Form_Main.BindingParas.List[0]).CabinetCol;
            _correctProcessManage.CurrentLedZoneInfo.cabRow = ((CabinetParasData)Form_Main.BindingParas.List[0]).CabinetRow;

            // The bin ratio is read only when it is currently null, and it is kept otherwise.
            // An empty database still counts as a valid read.
            if (_correctProcessManage.XYZBinRatio == null)
            {
                // EmptyDB and Success both store fltBin; any other result leaves XYZBinRatio null,
                // so the read is tried again on the next call.
                float[] fltBin;
                CabinetDBOperateResType ResBin = Form_Main.DBOperation.ReadFirstXYZRatio(out fltBin);
                if (ResBin == CabinetDBOperateResType.EmptyDB || ResBin == CabinetDBOperateResType.Success)
                {
                    _correctProcessManage.XYZBinRatio = fltBin;
                }
                else
                {
                    _correctProcessManage.XYZBinRatio = null;
                }
            }

            // Standard values per primary: x and y chromaticity, z as 1 - x - y, and XYZ as
            // luminance divided by y, which in CIE xyY terms is X+Y+Z. Example: x 0.30, y 0.60 and
            // luminance 300 give z 0.10 and XYZ 500.
            Nova.Correct.Base.CIEValue RLedCIEStan = new Nova.Correct.Base.CIEValue();
            Nova.Correct.Base.CIEValue GLedCIEStan = new Nova.Correct.Base.CIEValue();
            Nova.Correct.Base.CIEValue BLedCIEStan = new Nova.Correct.Base.CIEValue();


            //获取标准值
            if (((CabinetParasData)Form_Main.BindingParas.List[0]).UseGaugeOnebyOne)
            {
                // In one-by-one gauging each colour separately prefers this cabinet's measured
                // values from MeasLvList and falls back to the configured LedCIE, so red may come
                // from measurement while green comes from settings.
                if (_curCoefCabObject.MeasLvList.ContainsKey(Nova.Correct.Base.LEDColorType.Red))
                {
                    RLedCIEStan.x = _curCoefCabObject.MeasLvList[Nova.Correct.Base.LEDColorType.Red].Cx;
                    RLedCIEStan.y = _curCoefCabObject.MeasLvList[Nova.Correct.Base.LEDColorType.Red].Cy;
                    RLedCIEStan.z = 1 - RLedCIEStan.x - RLedCIEStan.y;
                    RLedCIEStan.XYZ = _curCoefCabObject.MeasLvList[Nova.Correct.Base.LEDColorType.Red].Lum
                                / _curCoefCabObject.MeasLvList[Nova.Correct.Base.LEDColorType.Red].Cy;
                }
                else
                {
                    RLedCIEStan.x = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[Nova.Correct.Base.LEDColorType.Red].LedCx;
                    RLedCIEStan.y = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[Nova.Correct.Base.LEDColorType.Red].LedCy;
                    RLedCIEStan.z = 1 - RLedCIEStan.x - RLedCIEStan.y;
                    RLedCIEStan.XYZ = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[Nova.Correct.Base.LEDColorType.Red].LedLum
                                / ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[Nova.Correct.Base.LEDColorType.Red].LedCy;
                }
                if (_curCoefCabObject.MeasLvList.ContainsKey(Nova.Correct.Base.LEDColorType.Green))
                {
                    GLedCIEStan.x = _curCoefCabObject.MeasLvList[Nova.Correct.Base.LEDColorType.Green].Cx;
                    GLedCIEStan.y = _curCoefCabObject.MeasLvList[Nova.Correct.Base.LEDColorType.Green].Cy;
                    GLedCIEStan.z = 1 - GLedCIEStan.x - GLedCIEStan.y;
                    GLedCIEStan.XYZ = _curCoefCabObject.MeasLvList[Nova.Correct.Base.LEDColorType.Green].Lum
                                / _curCoefCabObject.MeasLvList[Nova.Correct.Base.LEDColorType.Green].Cy;
                }
                else
                {
                    GLedCIEStan.x = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[Nova.Correct.Base.LEDColorType.Green].LedCx;
                    GLedCIEStan.y = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[Nova.Correct.Base.LEDColorType.Green].LedCy;
                    GLedCIEStan.z = 1 - GLedCIEStan.x - GLedCIEStan.y;
                    GLedCIEStan.XYZ = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[Nova.Correct.Base.LEDColorType.Green].LedLum
                                / ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[Nova.Correct.Base.LEDColorType.Green].LedCy;
                }
                if (_curCoefCabObject.MeasLvList.ContainsKey(Nova.Correct.Base.LEDColorType.Blue))
                {
                    BLedCIEStan.x = _curCoefCabObject.MeasLvList[Nova.Correct.Base.LEDColorType.Blue].Cx;
                    BLedCIEStan.y = _curCoefCabObject.MeasLvList[Nova.Correct.Base.LEDColorType.Blue].Cy;
                    BLedCIEStan.z = 1 - BLedCIEStan.x - BLedCIEStan.y;
                    BLedCIEStan.XYZ = _curCoefCabObject.MeasLvList[Nova.Correct.Base.LEDColorType.Blue].Lum
                                / _curCoefCabObject.MeasLvList[Nova.Correct.Base.LEDColorType.Blue].Cy;
                }
                else
                {
                    BLedCIEStan.x = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[Nova.Correct.Base.LEDColorType.Blue].LedCx;
                    BLedCIEStan.y = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[Nova.Correct.Base.LEDColorType.Blue].LedCy;
                    BLedCIEStan.z = 1 - BLedCIEStan.x - BLedCIEStan.y;
                    BLedCIEStan.XYZ = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[Nova.Correct.Base.LEDColorType.Blue].LedLum
                                / ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[Nova.Correct.Base.LEDColorType.Blue].LedCy;
                }
            }
            else//不使用按箱体逐点
            {
                // Without one-by-one gauging every cabinet uses the configured LedCIE values,
                // computed the same way as above.
                RLedCIEStan.x = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[Nova.Correct.Base.LEDColorType.Red].LedCx;
                RLedCIEStan.y = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[Nova.Correct.Base.LEDColorType.Red].LedCy;
                RLedCIEStan.z = 1 - RLedCIEStan.x - RLedCIEStan.y;
                RLedCIEStan.XYZ = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[Nova.Correct.Base.LEDColorType.Red].LedLum
                            / ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[Nova.Correct.Base.LEDColorType.Red].LedCy;

                GLedCIEStan.x = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[Nova.Correct.Base.LEDColorType.Green].LedCx;
                GLedCIEStan.y = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[Nova.Correct.Base.LEDColorType.Green].LedCy;
                GLedCIEStan.z = 1 - GLedCIEStan.x - GLedCIEStan.y;
                GLedCIEStan.XYZ = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[Nova.Correct.Base.LEDColorType.Green].LedLum
                            / ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[Nova.Correct.Base.LEDColorType.Green].LedCy;

                BLedCIEStan.x = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[Nova.Correct.Base.LEDColorType.Blue].LedCx;
                BLedCIEStan.y = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[Nova.Correct.Base.LEDColorType.Blue].LedCy;
                BLedCIEStan.z = 1 - BLedCIEStan.x - BLedCIEStan.y;
                BLedCIEStan.XYZ = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[Nova.Correct.Base.LEDColorType.Blue].LedLum
                            / ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[Nova.Correct.Base.LEDColorType.Blue].LedCy;
            }

            // All three standards are overwritten on each call, including on a ZoneCorrectInfo
            // kept by a reused manager.
            _correctProcessManage.ZoneCorrectInfo.RLedCIEStan = RLedCIEStan;
            _correctProcessManage.ZoneCorrectInfo.GLedCIEStan = GLedCIEStan;
            _correctProcessManage.ZoneCorrectInfo.BLedCIEStan = BLedCIEStan;

            //标准值
            Nova.Correct.Base.CIEValue RLEDCIEAim = new Nova.Correct.Base.CIEValue();
            // Target values always come from LedCIEAim, computed the same way as the standards,
            // and include white, which has no standard counterpart above.
            RLEDCIEAim.x = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[Nova.Correct.Base.LEDColorType.Red].LedCx;
            RLEDCIEAim.y = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[Nova.Correct.Base.LEDColorType.Red].LedCy;
            RLEDCIEAim.z = 1 - RLEDCIEAim.x - RLEDCIEAim.y;
            RLEDCIEAim.XYZ = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[Nova.Correct.Base.LEDColorType.Red].LedLum
                            / ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[Nova.Correct.Base.LEDColorType.Red].LedCy;

            Nova.Correct.Base.CIEValue GLEDCIEAim = new Nova.Correct.Base.CIEValue();
            GLEDCIEAim.x = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[Nova.Correct.Base.LEDColorType.Green].LedCx;
            GLEDCIEAim.y = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[Nova.Correct.Base.LEDColorType.Green].LedCy;
            GLEDCIEAim.z = 1 - GLEDCIEAim.x - GLEDCIEAim.y;
            GLEDCIEAim.XYZ = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[Nova.Correct.Base.LEDColorType.Green].LedLum
                            / ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[Nova.Correct.Base.LEDColorType.Green].LedCy;

            Nova.Correct.Base.CIEValue BLEDCIEAim = new Nova.Correct.Base.CIEValue();
            BLEDCIEAim.x = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[Nova.Correct.Base.LEDColorType.Blue].LedCx;
            BLEDCIEAim.y = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[Nova.Correct.Base.LEDColorType.Blue].LedCy;
            BLEDCIEAim.z = 1 - BLEDCIEAim.x - BLEDCIEAim.y;
            BLEDCIEAim.XYZ = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[Nova.Correct.Base.LEDColorType.Blue].LedLum
                            / ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[Nova.Correct.Base.LEDColorType.Blue].LedCy;

            Nova.Correct.Base.CIEValue WLEDCIEAim = new Nova.Correct.Base.CIEValue();
            WLEDCIEAim.x = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[Nova.Correct.Base.LEDColorType.White].LedCx;
            WLEDCIEAim.y = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[Nova.Correct.Base.LEDColorType.White].LedCy;
            WLEDCIEAim.z = 1 - WLEDCIEAim.x - WLEDCIEAim.y;
            WLEDCIEAim.XYZ = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[Nova.Correct.Base.LEDColorType.White].LedLum
                            / ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[Nova.Correct.Base.LEDColorType.White].LedCy;

            _correctProcessManage.ZoneCorrectInfo.RLedCIEAim = RLEDCIEAim;
            _correctProcessManage.ZoneCorrectInfo.GLedCIEAim = GLEDCIEAim;
            _correctProcessManage.ZoneCorrectInfo.BLedCIEAim = BLEDCIEAim;
            _correctProcessManage.ZoneCorrectInfo.WLedCIEAim = WLEDCIEAim;

            // The target mode is mapped onto the database enum; any other value leaves
            // CorrectModeType as it was.
            switch (((CabinetParasData)Form_Main.BindingParas.List[0]).CorrectTargetMode)
            {
                case CorrectTargetMode.Lum:
                    _correctProcessManage.ZoneCorrectInfo.CorrectModeType = Nova.Database.CorrectModeType.Lum;
                    break;
                case CorrectTargetMode.NormalChroma:
                    _correctProcessManage.ZoneCorrectInfo.CorrectModeType = Nova.Database.CorrectModeType.NormalChroma;
                    break;
                case CorrectTargetMode.BinChroma:
                    _correctProcessManage.ZoneCorrectInfo.CorrectModeType = Nova.Database.CorrectModeType.BinChroma;
                    break;
            }

            // Blue base chromaticity change settings are passed straight through to
            // ZoneCorrectInfo.
            _correctProcessManage.ZoneCorrectInfo.BlueIsXyChange = ((CabinetParasData)Form_Main.BindingParas.List[0]).BlueBaseIsXyChange;
            _correctProcessManage.ZoneCorrectInfo.BlueXyCxRatio = ((CabinetParasData)Form_Main.BindingParas.List[0]).BlueBaseXyCxRatio;
            _correctProcessManage.ZoneCorrectInfo.BlueXyCyRatio = ((CabinetParasData)Form_Main.BindingParas.List[0]).BlueBaseXyCyRatio;
            #region 检查设置采集图配置
            // The capture-analysis step list is created when null, cleared and rebuilt on every
            // call in red, green, blue order from _autoCorrectStepsList, with iAnaLedColor
            // counting the entries. Example: AnalyseRLed and AnalyseBLed alone give [Red, Blue]
            // and a count of 2.
            int iAnaLedColor = 0;
            _correctProcessManage.CaptureAnalyseConfig = _captureAnalyseConfig;
            if(_captureAnalyseConfig.CaptureAnalyseStep == null)
            {
                _captureAnalyseConfig.CaptureAnalyseStep = new List<StepsType>();
            }
            _captureAnalyseConfig.CaptureAnalyseStep.Clear();
            if (_autoCorrectStepsList.Contains(CorrectStepsType.AnalyseRLed))
            {
                _captureAnalyseConfig.CaptureAnalyseStep.Add(Nova.Correct.Application.StepsType.Red);
                iAnaLedColor++;
            }

            if (_autoCorrectStepsList.Contains(CorrectStepsType.AnalyseGLed))
            {
                _captureAnalyseConfig.CaptureAnalyseStep.Add(Nova.Correct.Application.StepsType.Green);
                iAnaLedColor++;
            }

            if (_autoCorrectStepsList.Contains(CorrectStepsType.AnalyseBLed))
            {
                _captureAnalyseConfig.CaptureAnalyseStep.Add(Nova.Correct.Application.StepsType.Blue);
                iAnaLedColor++;
            }
            #endregion

            // Warm-up brightness and duration for the white preheat come from PreWarmIntensity and
            // PreWarmTime.
            _correctProcessManage.PreheatWLedLight = ((CabinetParasData)Form_Main.BindingParas.List[0]).PreWarmIntensity;
            _correctProcessManage.ReheatWLedTime = ((CabinetParasData)Form_Main.BindingParas.List[0]).PreWarmTime;
            _correctProcessManage.VisualAngleInfo = Form_Main.VisualAngleInfo;

            // IsHasGammaInfo is reset to false here and turned on only when a base config file is
            // present.
            _correctProcessManage.MrvLCTConfigFilePath = ((CabinetParasData)Form_Main.BindingParas.List[0]).ConfigFile;
            _correctProcessManage.MrvLCTConfigFilePathList = ((CabinetParasData)Form_Main.BindingParas.List[0]).MrvConfigFile;
            _correctProcessManage.IsHasGammaInfo = false;
            try
            {
                if (((CabinetParasData)Form_Main.BindingParas.List[0]).MrvBaseConfigFile != null
                && ((CabinetParasData)Form_Main.BindingParas.List[0]).MrvBaseConfigFile.Count > 0)
                {
                    // Only the first key the dictionary enumerates is used, because the loop
                    // breaks after it. IsHasGammaInfo is set before GetGammaInfo runs, so if that
                    // call throws, the exception is swallowed, the flag stays true and GammaInfo
                    // keeps its previous value.
                    foreach (string strlocationKey in ((CabinetParasData)Form_Main.BindingParas.List[0]).MrvBaseConfigFile.Keys)
                    {
                        _correctProcessManage.IsHasGammaInfo = true;
                        _correctProcessManage.GammaInfo = (new GammaInfoFactory()).GetGammaInfo(((CabinetParasData)Form_Main.BindingParas.List[0]).MrvBaseConfigFile[strlocationKey]);
                        break;
                    }
                }
            }
            catch (System.Exception)
            {
                
            }
            
           

            // Display info and the analysis object are taken from Form_Main on each call.
            _correctProcessManage.DisplayScreenInfo = Form_Main.GetDisplayInfo.DisplayInfo;
            _correctProcessManage.AnalyseMeasure = Form_Main.CorrectManager.AnalyseMeasure;
            if (_correctProcessManage.AnalyseMeasure != null)
            {
                // A new judging object replaces the previous one on each call. Lum and NMSE checks
                // are off when cabinets are gauged one by one, and the pixel and in-module sizes
                // come from the narrowed zone set above, so this block must follow the zone setup.
                _correctProcessManage.AnalyseMeasure.CabinetJudgingInformation = new CabinetJudgingInformation();
                _correctProcessManage.AnalyseMeasure.CabinetJudgingInformation.IsCheckLum = !((CabinetParasData)Form_Main.BindingParas.List[0]).UseGaugeOnebyOne;
                _correctProcessManage.AnalyseMeasure.CabinetJudgingInformation.IsCheckNMSE = !((CabinetParasData)Form_Main.BindingParas.List[0]).UseGaugeOnebyOne;
                _correctProcessManage.AnalyseMeasure.CabinetJudgingInformation.IsCheckCurveUsePublic = true;
                _correctProcessManage.AnalyseMeasure.PixelCols = _correctProcessManage.CurrentLedZoneInfo.PixelColCount;
                _correctProcessManage.AnalyseMeasure.PixelRows = _correctProcessManage.CurrentLedZoneInfo.PixelRowCount;
                _correctProcessManage.AnalyseMeasure.InModCols = _correctProcessManage.CurrentLedZoneInfo.PixelColInMod;
                _correctProcessManage.AnalyseMeasure.InModRows = _correctProcessManage.CurrentLedZoneInfo.PixelRowInMod;
            }
            // The same settings are applied again to the object read directly from
            // Form_Main.CorrectManager, which is also the one the data check receives below.
            Nova.Correct.SingleColorHandle.AnalyseMeasure analyseMea = Form_Main.CorrectManager.AnalyseMeasure;
            if (analyseMea != null)
            {
                analyseMea.CabinetJudgingInformation = new CabinetJudgingInformation();
                analyseMea.CabinetJudgingInformation.IsCheckLum = !((CabinetParasData)Form_Main.BindingParas.List[0]).UseGaugeOnebyOne;
                analyseMea.CabinetJudgingInformation.IsCheckNMSE = !((CabinetParasData)Form_Main.BindingParas.List[0]).UseGaugeOnebyOne;
                analyseMea.CabinetJudgingInformation.IsCheckCurveUsePublic = true;
                analyseMea.PixelCols = _correctProcessManage.CurrentLedZoneInfo.PixelColCount;
                analyseMea.PixelRows = _correctProcessManage.CurrentLedZoneInfo.PixelRowCount;
                analyseMea.InModCols = _correctProcessManage.CurrentLedZoneInfo.PixelColInMod;
                analyseMea.InModRows = _correctProcessManage.CurrentLedZoneInfo.PixelRowInMod;
            }

            // The data check is created once and kept; its NeedDataInfo is refreshed on each call
            // and is null when no AnalyseMeasure exists.
            if (_correctProcessManage.IDataCheck == null)
            {
                _correctProcessManage.IDataCheck = new CabinetDataCheck();
            }
            _correctProcessManage.IDataCheck.NeedDataInfo = analyseMea;

            // Module height, width and the same-size flag pass through unchanged from settings.
            _correctProcessManage.LedMoubleHeight = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedMoubleHeight;
            _correctProcessManage.LedMoudleWidth = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedMoudleWidth;
            _correctProcessManage.IsMoudleSizeSame = ((CabinetParasData)Form_Main.BindingParas.List[0]).IsMoudleSizeSame;

            // Clear-difference settings copy the result matrix, the coefficient switch, the
            // automatic clear count and flags, then the luminance, Cx and Cy ratios for each of
            // red, green and blue.
            _correctProcessManage.ClearDifferenceSetting.ResultDifferenceMatrix = ((CabinetParasData)Form_Main.BindingParas.List[0]).ResultDifferenceMatrix;
            _correctProcessManage.ClearDifferenceSetting.IsUseDifferenceCoef = ((CabinetParasData)Form_Main.BindingParas.List[0]).IsUseDifferenceCoef;
            _correctProcessManage.ClearDifferenceSetting.AutoClearTimes = ((CabinetParasData)Form_Main.BindingParas.List[0]).ClearDifferenceConfig.AutoClearTimes;
            _correctProcessManage.ClearDifferenceSetting.IsAutoCheckResult = ((CabinetParasData)Form_Main.BindingParas.List[0]).ClearDifferenceConfig.IsAutoCheckResult;
            _correctProcessManage.ClearDifferenceSetting.IsAutoProcess = ((CabinetParasData)Form_Main.BindingParas.List[0]).ClearDifferenceConfig.IsAutoProcess;

            _correctProcessManage.ClearDifferenceSetting.RedLumRatio = ((CabinetParasData)Form_Main.BindingParas.List[0]).ClearDifferenceConfig.RedLumRatio;
            _correctProcessManage.ClearDifferenceSetting.RedCxRatio = ((CabinetParasData)Form_Main.BindingParas.List[0]).ClearDifferenceConfig.RedCxRatio;
            _correctProcessManage.ClearDifferenceSetting.RedCyRatio = ((CabinetParasData)Form_Main.BindingParas.List[0]).ClearDifferenceConfig.RedCyRatio;

            _correctProcessManage.ClearDifferenceSetting.GreenLumRatio = ((CabinetParasData)Form_Main.BindingParas.List[0]).ClearDifferenceConfig.GreenLumRatio;
            _correctProcessManage.ClearDifferenceSetting.GreenCxRatio = ((CabinetParasData)Form_Main.BindingParas.List[0]).ClearDifferenceConfig.GreenCxRatio;
            _correctProcessManage.ClearDifferenceSetting.GreenCyRatio = ((CabinetParasData)Form_Main.BindingParas.List[0]).ClearDifferenceConfig.GreenCyRatio;

            _correctProcessManage.ClearDifferenceSetting.BlueLumRatio = ((CabinetParasData)Form_Main.BindingParas.List[0]).ClearDifferenceConfig.BlueLumRatio;
            _correctProcessManage.ClearDifferenceSetting.BlueCxRatio = ((CabinetParasData)Form_Main.BindingParas.List[0]).ClearDifferenceConfig.BlueCxRatio;
            _correctProcessManage.ClearDifferenceSetting.BlueCyRatio = ((CabinetParasData)Form_Main.BindingParas.List[0]).ClearDifferenceConfig.BlueCyRatio;

            if (_correctProcessManage != null)
            {
                // The company ID from Form_Main is attached to the manager on each call.
                _correctProcessManage.CompanyID = Form_Main._CompanyID;
            }

            // Runs last, once the manager, zone, databases and settings above are in place.
            SetEdgeRatioInfo();
        }
        #endregion
    }
}
