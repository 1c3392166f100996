/*
 * Runs single steps of a cabinet LED correction job from a WinForms tab and keeps each step's
 * label, icon and related buttons in line with its progress. ExecuteCorrectCmd handles one step:
 * it measures luminance by colorimeter or by manual entry, starts red, green or blue camera
 * analysis, computes and uploads coefficients, or saves them to controller flash, module flash or
 * the database. It then passes the first nonzero result code to the matching Form_Main error
 * handler. The analysis, upload and module-flash steps only start work and arm TimeOutStart, so
 * they finish later, outside these methods. StopCameraAnalyseLed and StopFullAutoCorrect cancel
 * all transactions and either arm a one-second stop timer or restore the controls directly. Shared
 * state includes _curCorrectCmd, _bFullAutoCorrecting, _curExeingAutoCmdList (guarded by
 * _lockObject), _manualWaitEvent and _curCoefCabObject.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Nova.Control;
using Nova.Control.Correct;
using Nova.Control.Panel;
using Nova.Control.ToolBar;
using Nova.Control.Utils;
using Nova.Correct.Cabinet;
using Nova.Correct.WindowsMediaPlayer;
using Nova.Correct.WindowsMediaPlayer.Sound;
using Nova.Cabinet.ProjectManage;
using Nova.Correct.Application;
using Nova.Correct.Base;
using Nova.Correct.ColorimeterManage;
using Nova.Correct.Log;
using Nova.Database;
using Nova.Diagnostics;
using Nova.LCT.GigabitSystem.DataClass;
using Nova.NVControl;
using Nova.Runtime.Serialization;
using Nova.Resource.Language;
using Nova.Windows.Forms;
using Nova.LCT.CorrectionProtocol;

namespace BriraRia.Cabinet
{
    public partial class Tab_Correct : UserControl
    {
        /// <summary>
        /// Runs one correction step and returns true only if every result holder still reports
        /// success. A false result comes from an early return (missing curves, disk error) or from
        /// the error checks at the end. For steps that start asynchronous work, true means the work
        /// was started, not that it finished.
        /// </summary>
        private bool ExecuteCorrectCmd(CorrectStepsType Cmd)
        {
            // Filled by reference by CountLedCoefficientByChroma or CountLedCoefficientByRatio in
            // the upload step; its zone and coefficients are then copied into _curCoefCabObject.
            LedZoneCoefficient lCoef = new LedZoneCoefficient();
            // The four result holders start at success, and each case sets only the ones for the
            // calls it makes. The checks after the switch look at them in a fixed order, so only
            // the first failure is reported.
            uint dwRet = 0;
            long lRet = 0;
            CabinetDBOperateResType retCabinetDb = CabinetDBOperateResType.CabinetDBOperateSucceed;
            LightGunErrType retLightGun = LightGunErrType.LightGunSucceed;
            // Text for the status bar. It is shown only when the step succeeds; on failure the
            // error handlers report instead.
            string info = "";

            switch (Cmd)
            {

                case CorrectStepsType.LightGunMeasLum:
                    {
                        // The step is marked Doing before the measurement so the indicator shows
                        // activity during the call.
                        AdjustPicBoxLblImgColor(CorrectStepsType.LightGunMeasLum, MarkImagStateType.Doing);
                        // With a connected colorimeter the luminance is measured automatically.
                        // Without one the user types the values into a dialog.
                        if (Form_Main.LightgunManager.IsLightGunConnected)
                        {
                            string str_lightGunMeasing = "正在使用色度计测量箱体亮度...";
                            // Localized text lookup: keys are lowercased before Contains and the
                            // indexer. If the table is null or has no entry, the built-in default
                            // string is kept. The same pattern repeats for every message below.
                            if (_infoTable != null)
                            {
                                if (_infoTable.Contains("str_lightGunMeasing".ToLower()))
                                {
                                    str_lightGunMeasing = (string)_infoTable["str_lightGunMeasing".ToLower()];
                                }
                            }
                            info = str_lightGunMeasing;
                            // The colour index is stored in the shared field before it is passed,
                            // so the value is set on this instance as well as in the call.
                            _curColorIndex = 1;
                            // On this path the indicator is left at Doing by this method; only the
                            // manual path below sets Succeed or Failed here.
                            retLightGun = LightGunMeasLum(_curColorIndex);
                        }
                        else
                        {
                            //亮色度测量            
                            string str_MeasureLum = "亮色度测量...";
                            if (_infoTable != null)
                            {
                                if (_infoTable.Contains("str_MeasureLum".ToLower()))
                                {
                                    str_MeasureLum = (string)_infoTable["str_MeasureLum".ToLower()];
                                }
                            }
                            info = str_MeasureLum;
                            // The status text is written before the dialog is shown, so it is
                            // visible while the values are entered.
                            toolStripStatusLabel_info.Text = info;
                            ShowManualInputMeasLvCxCy();

                            // ShowManualInputMeasLvCxCy leaves its outcome in
                            // _manualInputMeasValueDiaRes. Any result other than OK counts as a
                            // failed measurement. Because no colorimeter is connected, the error
                            // check at the end then returns false without showing an error box.
                            if (_manualInputMeasValueDiaRes == DialogResult.OK)
                            {
                                retLightGun = LightGunErrType.LightGunSucceed;
                                AdjustPicBoxLblImgColor(CorrectStepsType.LightGunMeasLum, MarkImagStateType.Succeed);
                            }
                            else
                            {
                                retLightGun = LightGunErrType.LightGunMeasFailed;
                                AdjustPicBoxLblImgColor(CorrectStepsType.LightGunMeasLum, MarkImagStateType.Failed);
                            }
                        }
                    }
                    break;

                case CorrectStepsType.AnalyseRLed:
                    {
                        AdjustPicBoxLblImgColor(CorrectStepsType.AnalyseRLed, MarkImagStateType.Doing);

                        //分析红色
                        string str_analysR = "正在分析红色Led...";
                        if (_infoTable != null)
                        {
                            if (_infoTable.Contains("str_AnalyzingRLed".ToLower()))
                            {
                                str_analysR = (string)_infoTable["str_AnalyzingRLed".ToLower()];
                            }
                        }
                        info = str_analysR;
                        // Starts red analysis with argument false. A nonzero return is not handled
                        // here; it falls through to ErrCorrectManager after the switch.
                        dwRet = Form_Main.CorrectManager.CorrectTransactR(false);

                        //启动计数事件
                        TimeOutStart(_nCameraOverTime);
                        // Check-effect and Excel export stay disabled while analysis runs. The
                        // database step turns them back on after new coefficients are saved.
                        btn_checkEffect.Enabled = false;
                        cbtnExcelExport.Enabled = false;
                    }
                    break;

                case CorrectStepsType.AnalyseGLed:
                    {
                        AdjustPicBoxLblImgColor(CorrectStepsType.AnalyseGLed, MarkImagStateType.Doing);

                        //分析绿色
                        string str_analysG = "正在分析绿色Led...";
                        if (_infoTable != null)
                        {
                            if (_infoTable.Contains("str_AnalyzingGLed".ToLower()))
                            {
                                str_analysG = (string)_infoTable["str_AnalyzingGLed".ToLower()];
                            }
                        }
                        info = str_analysG;
                        // Same sequence as the red step, using the green transaction.
                        dwRet = Form_Main.CorrectManager.CorrectTransactG(false);

                        //启动计数事件
                        TimeOutStart(_nCameraOverTime);
                        btn_checkEffect.Enabled = false;
                        cbtnExcelExport.Enabled = false;
                    }
                    break;

                case CorrectStepsType.AnalyseBLed:
                    {
                        AdjustPicBoxLblImgColor(CorrectStepsType.AnalyseBLed, MarkImagStateType.Doing);

                        //分析蓝色
                        string str_analysB = "正在分析蓝色Led...";
                        if (_infoTable != null)
                        {
                            if (_infoTable.Contains("str_AnalyzingBLed".ToLower()))
                            {
                                str_analysB = (string)_infoTable["str_AnalyzingBLed".ToLower()];
                            }
                        }
                        info = str_analysB;
                        // Same sequence as the red step, using the blue transaction.
                        dwRet = Form_Main.CorrectManager.CorrectTransactB(false);

                        //启动计数事件
                        TimeOutStart(_nCameraOverTime);
                        btn_checkEffect.Enabled = false;
                        cbtnExcelExport.Enabled = false;
                    }
                    break;

                case CorrectStepsType.UpLoadCoefs:
                    {
                        
                        // Coefficients can only be computed once all three colour curves exist,
                        // that is, after red, green and blue analysis have produced results. If
                        // one is missing, the method shows a message and returns false at once,
                        // before the indicator is set to Doing and without going through the error
                        // handlers below.
                        if (Form_Main.CorrectManager.CabinetCurveInfo.RedCurve == null
                            || Form_Main.CorrectManager.CabinetCurveInfo.GreenCurve == null
                            || Form_Main.CorrectManager.CabinetCurveInfo.BlueCurve == null)
                        {
                            CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, str_CaptureNotOver,
                                str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Error);
                            return false;
                        }
                        
                        AdjustPicBoxLblImgColor(CorrectStepsType.UpLoadCoefs, MarkImagStateType.Doing);

                        //上传校正参数
                        string str_loadingCoefs = "正在上传校正系数...";
                        if (_infoTable != null)
                        {
                            if (_infoTable.Contains("str_UploadCoefsToFlash".ToLower()))
                            {
                                str_loadingCoefs = (string)_infoTable["str_UploadCoefsToFlash".ToLower()];
                            }
                        }
                        info = str_loadingCoefs;

                        if (dwRet == 0)
                        {
                            // Chroma mode and ratio mode use different coefficient calculations.
                            // Both fill lCoef and return a nonzero code on failure.
                            if (((CabinetParasData)Form_Main.BindingParas.List[0]).IsChromaMode)//色品校正模式
                            {
                                dwRet = Form_Main.CorrectManager.CountLedCoefficientByChroma(ref lCoef);
                                if (dwRet != 0)
                                {
                                    // The break leaves the switch with dwRet nonzero, so
                                    // ErrCorrectManager reports the error. The indicator is left
                                    // at Doing.
                                    break;
                                }
                            }
                            else
                            {
                                // Each ratio is the target luminance divided by the measured
                                // luminance for that colour. For example, a target of 500 and a
                                // measured 400 give 1.25, which asks the calculation to raise that
                                // colour.
                                LedRGBRatio sCurRGBRatio = new LedRGBRatio();
                                sCurRGBRatio.RStandardRatio = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[0].LedLum / this._curCoefCabObject.MeasLvList[LEDColorType.LED_R].Lum;
                                sCurRGBRatio.GStandardRatio = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.LED_G].LedLum / this._curCoefCabObject.MeasLvList[LEDColorType.LED_G].Lum;
                                sCurRGBRatio.BStandardRatio = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.LED_B].LedLum / this._curCoefCabObject.MeasLvList[LEDColorType.LED_B].Lum;
                                dwRet = Form_Main.CorrectManager.CountLedCoefficientByRatio(sCurRGBRatio, ref lCoef);
                                if (dwRet != 0)
                                {
                                    break;
                                }
                            }

                            // The computed zone and coefficient array are stored on the current
                            // cabinet object. The flash, module-flash and database steps read
                            // their pixel range and coefficients from here, so this step must run
                            // before them.
                            _curCoefCabObject.BeginPixCol = lCoef.LedZone.PixelBegCol;
                            _curCoefCabObject.BeginPixRow = lCoef.LedZone.PixelBegRow;
                            _curCoefCabObject.PixCols = lCoef.LedZone.PixelColCount;
                            _curCoefCabObject.PixRows = lCoef.LedZone.PixelRowCount;
                            _curCoefCabObject.Coefs = lCoef.Coefficient;
                            //新添 不均匀度分析
                            AnalyseUniform();

                            SetCabinetRGBDisplay(30, 4, true);

                            // ForceCorrect is cleared before every upload, so a true value left
                            // from an earlier aborted run cannot affect this one.
                            Form_Main.CorrectManager.ForceCorrect = false; // 为防上次异常遗留下来

                            int iExpedWriteTime = 0;
                            // Steady upload selects upload mode 1 and a factor of 84, normal
                            // upload selects mode 0 and a factor of 2. The factor feeds the
                            // timeout calculation below.
                            if (_selfDefineFrom.IsSteadyUpload)
                            {
                                Form_Main.LCTCorrection.LCT3_SetUploadCoefsMode(1);
                                iExpedWriteTime = 84;
                            }
                            else
                            {
                                Form_Main.LCTCorrection.LCT3_SetUploadCoefsMode(0);
                                iExpedWriteTime = 2;
                            }

                            // Timeout = coefficient count / 147456 * factor / 60, truncated to
                            // int. For example, 294912 coefficients in steady mode give 2 * 84 /
                            // 60 = 2.8, which becomes 2. In normal mode they give 0.066, which
                            // becomes 0 and is then raised to 1, so the timeout is never below 1.
                            int nMinCorTime = (int)(_curCoefCabObject.Coefs.Length / 147456d * iExpedWriteTime / 60);
                            if (nMinCorTime < 1) nMinCorTime = 1;

                            // Starts writing the coefficients for the cabinet's pixel range. A
                            // nonzero return is reported later by ErrLCTManager, but the start
                            // button is disabled and the timeout armed in either case.
                            lRet = Form_Main.LCTCorrection.LCT3_WriteCoefficients(_curCoefCabObject.BeginPixCol, _curCoefCabObject.BeginPixRow,
                                                        _curCoefCabObject.EndPixCol, _curCoefCabObject.EndPixRow, _curCoefCabObject.Coefs);
                            btn_startCorrect.Enabled = false;
                            TimeOutStart(nMinCorTime);
                        }
                    }
                    break;

                case CorrectStepsType.SaveToFlash:
                    {
                        AdjustPicBoxLblImgColor(CorrectStepsType.SaveToFlash, MarkImagStateType.Doing);
                        //保存至Flash
                        string str_StackingCoefsToFlash = "正在保存校正系数至硬件...";
                        if (_infoTable != null)
                        {
                            if (_infoTable.Contains("str_SavingCoefsToFlash".ToLower()))
                            {
                                str_StackingCoefsToFlash = (string)_infoTable["str_SavingCoefsToFlash".ToLower()];
                            }
                        }
                        info = str_StackingCoefsToFlash;
                        // Asks the controller to save the zone's coefficients to flash. The return
                        // value is traced to the log before it is checked.
                        lRet = Form_Main.LCTCorrection.LCT3_WriteFlash(_curCoefCabObject.BeginPixCol, _curCoefCabObject.BeginPixRow,
                                                                   _curCoefCabObject.EndPixCol, _curCoefCabObject.EndPixRow);                    
                        ErrMessageWrite.OutputTraceString(string.Format("启动保存硬件返回值：{0}", lRet.ToString()));
                        if (lRet == 0)
                        {
                            // On success the method blocks for _nSaveFlashTime while pumping
                            // events, then marks the step Succeed. It then sets _manualWaitEvent,
                            // which releases anything waiting on that event. StopFullAutoCorrect
                            // resets the event.
                            WaitForTime.WaitDoEvent(_nSaveFlashTime);
                            AdjustPicBoxLblImgColor(CorrectStepsType.SaveToFlash, MarkImagStateType.Succeed);
                            _manualWaitEvent.Set();
                        }
                        else
                        {
                            AdjustPicBoxLblImgColor(CorrectStepsType.SaveToFlash, MarkImagStateType.Failed);
                        }
                    }
                    break;

                case CorrectStepsType.SaveToDataBase:
                    // Only IOException is caught, and it is treated as a full disk: a message box
                    // is shown and the method returns false. Any other exception thrown by the
                    // writes leaves this method.
                    try
                    {
                        AdjustPicBoxLblImgColor(CorrectStepsType.SaveToDataBase, MarkImagStateType.Doing);
                        //写系数校正日志
                        this.WriteCorrectLog();

                        this.CabinetCorrectState();

                        //保存实测亮度值到DB
                        this.WriteMeasLvIntoDB();
                        this.WriteCabinetAvgLum(Form_Main.CorrectManager.CabinetAvgLum);

                        this.WriteCabinetNMSE(Form_Main.CorrectManager.DicCabinetNMSE,false);

                        this.WriteCabinetMeasureRatio();

                        //保存校正目标值到DB
                        this.WriteCorrectTargetsIntoDB();

                        this.WriteModLumsInToDB(_curCoefCabObject.PixCols, _curCoefCabObject.PixRows, Form_Main.CurrentZone.PixelColInMod, Form_Main.CurrentZone.PixelRowInMod, Form_Main.CorrectManager.CabinetModAvgLum);
                        this.WriteCabModReviseIntoDB();
                        this.WriteCabReviseHVIntoDB();
                        this.WriteCabinetAreaInfo();

                        WriteCabinetAsknewToTxt(Form_Main.CorrectManager.CabinetAskewInfo, Form_Main.CorrectManager.DicDiffCabinet);
                        // The difference dictionary is cleared only after it has been written to
                        // the text file, so the next cabinet starts with an empty dictionary.
                        Form_Main.CorrectManager.DicDiffCabinet.Clear();

                        string str_StackingCoefsToDB = "正在保存校正系数到数据库...";
                        if (_infoTable != null)
                        {
                            if (_infoTable.Contains("str_WritingCoefsToDB".ToLower()))
                            {
                                str_StackingCoefsToDB = (string)_infoTable["str_WritingCoefsToDB".ToLower()];
                            }
                        }
                        info = str_StackingCoefsToDB;

                        // The coefficient format depends on the LCT version. For any version other
                        // than these two, no coefficients are written and retCabinetDb stays
                        // successful.
                        if (Form_Main.LCTVer == LCTVerType.Sirus)
                        {
                            // The range is inclusive, from (0,0) to (PixCols-1, PixRows-1). For
                            // example, a 128 x 64 cabinet is written as columns 0..127 and rows
                            // 0..63.
                            retCabinetDb = Form_Main.DBOperation.WriteCabCoefficients(this._curCoefCabObject.ID, 0, 0, this._curCoefCabObject.PixCols - 1, this._curCoefCabObject.PixRows - 1, this._curCoefCabObject.Coefs);
                        }
                        else if (Form_Main.LCTVer == LCTVerType.Nepture)
                        {
                            // For this version each coefficient is divided by 32 and cast to
                            // ushort before saving. For example, 4096 is stored as 128.
                            ushort[] usCoefs = new ushort[_curCoefCabObject.Coefs.Length];
                            for (int i = 0; i < _curCoefCabObject.Coefs.Length; i++)
                                usCoefs[i] = (ushort)(_curCoefCabObject.Coefs[i] / 32);                         
                                retCabinetDb = Form_Main.DBOperation.WriteCabCoefficients(this._curCoefCabObject.ID, 0, 0, this._curCoefCabObject.PixCols - 1, this._curCoefCabObject.PixRows - 1, usCoefs);
                        }
                        // Turns back on the buttons that the analysis steps disabled, now that
                        // coefficients for this cabinet are stored.
                        btn_checkEffect.Enabled = true;
                        cbtnExcelExport.Enabled = true;
                    }
                    catch (IOException ex)
                    {
                        ErrMessageWrite.OutputTraceString(ex.Message);
                        //磁盘空间不足
                        string str_DiskOver = "磁盘空间不足！";
                        if (_infoTable != null)
                        {
                            if (_infoTable.Contains("str_DiskOver".ToLower()))
                            {
                                str_DiskOver = (string)_infoTable["str_DiskOver".ToLower()];
                            }
                        }

                        CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, str_DiskOver,
                               str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Error);
                        return false;
                    }
                    //检查该箱体状态
                    CheckAndSaveCabinetState(_curCoefCabObject.ID);
                    break;


                case CorrectStepsType.CorrectCheck:
                    {
                        // This step makes no hardware or database call. It only updates the status
                        // text and marks the step Succeed.
                        string str_correctChecking = "正在核对校正系数...";
                        if (_infoTable != null)
                        {
                            if (_infoTable.Contains("str_correctChecking".ToLower()))
                            {
                                str_correctChecking = (string)_infoTable["str_correctChecking".ToLower()];
                            }
                        }
                        info = str_correctChecking;

                        //此步骤暂时不用
                        AdjustPicBoxLblImgColor(CorrectStepsType.CorrectCheck, MarkImagStateType.Succeed);
                    }
                    break;
                case CorrectStepsType.SaveToModuleFlash:
                    {
                        AdjustPicBoxLblImgColor(CorrectStepsType.SaveToModuleFlash, MarkImagStateType.Doing);

                        string str_SaveToModuleFlashing = "正在保存校正系数到灯板flash！";
                        if (_infoTable != null)
                        {
                            if (_infoTable.Contains("str_SaveToModuleFlashing".ToLower()))
                            {
                                str_SaveToModuleFlashing = (string)_infoTable["str_SaveToModuleFlashing".ToLower()];
                            }
                        }
                        info = str_SaveToModuleFlashing;
                        toolStripStatusLabel_info.Text = info;

                        // The checksum of the current coefficients is sent with the module flash
                        // command.
                        ushort CheckSum = this.ComputeCheckSum(_curCoefCabObject.Coefs);
                        // Erase is the default. Only Recover_Write selects the backup operation;
                        // any other mode keeps erase.
                        ModuleFlashOperation flash_mod=ModuleFlashOperation.ET_OPERATION_ERASE;
                        if (((CabinetParasData)Form_Main.BindingParas.List[0]).SaveModuleFlashMode == SaveModuleFlashMode.Erase_SaveAll)
                            flash_mod = ModuleFlashOperation.ET_OPERATION_ERASE;
                        else if (((CabinetParasData)Form_Main.BindingParas.List[0]).SaveModuleFlashMode == SaveModuleFlashMode.Recover_Write) 
                            flash_mod = ModuleFlashOperation.ET_OPERATION_BACKUP;

                        lRet = Form_Main.LCTCorrection.LCT3_SetModuleFlashOperation(_curCoefCabObject.BeginPixCol, _curCoefCabObject.BeginPixRow,
                                        _curCoefCabObject.EndPixCol, _curCoefCabObject.EndPixRow, flash_mod, CheckSum);

                        ErrMessageWrite.OutputTraceString(string.Format("保存校正系数到灯板flash返回值：{0}", lRet.ToString()));
                        // A failure marks the step Failed, and ErrLCTManager reports lRet after
                        // the switch. The timeout below is still armed in either case.
                        if (lRet != 0)
                        {
                            AdjustPicBoxLblImgColor(CorrectStepsType.SaveToModuleFlash, MarkImagStateType.Failed);
                        }
                        // The timeout is computed from the current cabinet object, so it uses the
                        // zone and coefficients stored by the upload step.
                        int OverTime = ComputeOvertTime(_curCoefCabObject);
                        TimeOutStart(OverTime);
                    }
                    break;
                default:
                    break;
            }

            // Errors are checked in this order: correction manager, LCT, database, then light gun.
            // Only the first nonzero result is reported.
            if (dwRet != 0)
            {
                Form_Main.ErrCorrectManager(dwRet, this);
                return false;
            }
            else if (lRet != 0)
            {
                Form_Main.ErrLCTManager(lRet, this);
                return false;
            }
            else if (retCabinetDb != CabinetDBOperateResType.CabinetDBOperateSucceed)
            {
                Form_Main.ErrDBManager(retCabinetDb, this);
                return false;
            }
            else if (retLightGun != LightGunErrType.LightGunSucceed)
            {
                // A light gun error is shown only when a gun is connected. A cancelled manual
                // entry returns false without a message.
                if (Form_Main.LightgunManager.IsLightGunConnected)
                {
                    Form_Main.ErrLightGunManager(retLightGun, this.ParentForm as Form);
                }
                return false;
            }
            else
            {
                // The step's status text replaces whatever was shown only after a successful step.
                toolStripStatusLabel_info.Text = info;
                return true;
            }
        }
       
        private void CabinetCorrectState()
        {
        }       

        /// <summary>
        /// Cancels all correction transactions and shows the stopping message. If an LED analysis
        /// step is current, it arms a timer that keeps waiting for the stop, so the stopped text is
        /// not shown yet. For any other step, the stopped state is shown at once.
        /// </summary>
        private void StopCameraAnalyseLed()
        {
            Form_Main.CorrectManager.CancelAllCorrectTransact();//取消所有校正过程
            string str_StoppingCorrect = "正在终止校正...";
            if (_infoTable != null)
            {
                if (_infoTable.Contains("str_StoppingCorrect".ToLower()))
                {
                    str_StoppingCorrect = (string)_infoTable["str_StoppingCorrect".ToLower()];
                }
            }
            toolStripStatusLabel_info.Text = str_StoppingCorrect;
            if (_curCorrectCmd == CorrectStepsType.AnalyseRLed
             || _curCorrectCmd == CorrectStepsType.AnalyseGLed
             || _curCorrectCmd == CorrectStepsType.AnalyseBLed)
            {
                // The counter and flag are set before the timer is started or restarted, so the
                // first callback sees a fresh count and the stopping state.
                InvokeCount = 0;   
                _bStoppingAnalyseLed = true;
                if (_timer == null)
                {
                    // The timer is created only once and later restarted with Change. It fires
                    // CountTimeOut at once and then every 1000 ms, on a thread-pool thread, with
                    // StopAnalysLedTimeout as its state.
                    _timer = new System.Threading.Timer(CountTimeOut, StopAnalysLedTimeout, 0, 1000);
                }
                else
                {
                    _timer.Change(0, 1000);
                }               
                ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString()+ ">>>>>>:Tab_Correct--StopCameraAnalyseLed()--终止校正：超时计时开始！");
            }
            else
            {
                string str_CorrectStoped = "校正已终止！";
                if (_infoTable != null)
                {
                    if (_infoTable.Contains("str_CorrectStopped".ToLower()))
                    {
                        str_CorrectStoped = (string)_infoTable["str_CorrectStopped".ToLower()];
                    }
                }
                // When the controller is disconnected, either the record-upload completion handler
                // runs with null arguments, or the progress bar is set to its maximum.
                if (Form_Main.IsLCTConnected == false)
                {
                    if (Form_Main.IsRecordUploadCoefs)
                    {
                        OnRecordCoefsUpLoadCompletedEvent(null, null);
                    }
                    else
                    {
                        AdjustPanelTimerProgress(true, false, toolStripProgressBar_correct.Maximum);
                        toolStripStatusLabel_info.Text = str_CorrectStoped;
                    }
                }
                // The stopped text is written here in every case, after any text set by the branch
                // above.
                toolStripStatusLabel_info.Text = str_CorrectStoped;
                // The start button goes back to the first instruction text.
                this.btn_startCorrect.Text = btn_startCorrect.Text = str_CorrectInstruction[0];
            }
        }

        /// <summary>
        /// Ends a correction run with the given reason. If called from another thread, it re-enters
        /// itself on the UI thread through Invoke. In most cases it restores the progress bar,
        /// status text, message box, mode panel and buttons. When a full-auto run is stopped during
        /// LED analysis, it arms the stop timer instead and leaves the controls as they are. In all
        /// cases it then clears the auto step list and flag.
        /// </summary>
        private void StopFullAutoCorrect(string StoppedReason)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new StopFulAutoCorrectDel(this.StopFullAutoCorrect), new object[] { StoppedReason });
            }
            else
            {
                toolStripStatusLabel_info.Text = StoppedReason;
                toolStripStatusLabel_errinfo.Text = "";
                Form_Main.CorrectManager.CancelAllCorrectTransact();//取消所有校正过程
                this.cbComputePubliParam.Enabled = true;
     
                string str_FullAutoFinished = "本次全自动校正完成！";
                if (_infoTable != null)
                {
                    if (_infoTable.Contains("str_FullAutoFinished".ToLower()))
                    {
                        str_FullAutoFinished = (string)_infoTable["str_FullAutoFinished".ToLower()];
                    }
                }
                #region
                // A full-auto run may be stopped during an analysis step. Non-auto runs always
                // take the direct restore path below.
                if (_bFullAutoCorrecting)
                {                   
                    if (_curCorrectCmd == CorrectStepsType.AnalyseRLed
                        || _curCorrectCmd == CorrectStepsType.AnalyseGLed
                        || _curCorrectCmd == CorrectStepsType.AnalyseBLed)
                    {
                        //主动停止不置失败状态
                        if (!_bSetDisplayFailed && StoppedReason != str_FullAutoFinished)
                        {
                            InvokeCount = 0; 
                            _bStoppingAnalyseLed = true;
                            if (_timer == null)
                            {
                                _timer = new System.Threading.Timer(CountTimeOut, StopAnalysLedTimeout, 0, 1000);
                            }
                            else
                            {
                                _timer.Change(0, 1000);
                            }
                            ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:Tab_Correct--终止校正：超时计时开始！");
                        }
                        else
                        {
                            AdjustPanelTimerProgress(false, false, toolStripProgressBar_correct.Maximum);
                            if (StoppedReason != str_FullAutoFinished)
                            {
                                string str_CorretStopped = "校正已终止！";
                                if (_infoTable != null)
                                {
                                    if (_infoTable.Contains("str_CorrectStopped".ToLower()))
                                    {
                                        str_CorretStopped = (string)_infoTable["str_CorrectStopped".ToLower()];
                                    }
                                }
                                toolStripStatusLabel_info.Text = str_CorretStopped;
                            }
                            // No message box is shown for a normal finish or for the stopping text
                            // itself. Any other reason, such as an error text, is shown to the
                            // user.
                            if (StoppedReason != str_FullAutoFinished
                                && StoppedReason != this.str_StoppingCorrect)
                            {
                                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, StoppedReason,
                                    str_TitleInfo, MessageBoxButtons.OK);
                            }
                           this.panel_correctMode.Enabled = true;
                            // After the mode panel is turned back on, the coefficient buttons are
                            // turned back on only for steps in the auto list.
                            EnableCoefRelatedBtnFromAutoList();//此函数里会从新检查自动校正列表
                        }
                    }
                    else
                    {
                        AdjustPanelTimerProgress(false, false, toolStripProgressBar_correct.Maximum);
                        if (StoppedReason != str_FullAutoFinished)
                        {
                            string str_CorretStopped = "校正已终止！";
                            if (_infoTable != null)
                            {
                                if (_infoTable.Contains("str_CorrectStopped".ToLower()))
                                {
                                    str_CorretStopped = (string)_infoTable["str_CorrectStopped".ToLower()];
                                }
                            }
                            toolStripStatusLabel_info.Text = str_CorretStopped;
                        }
                        if (StoppedReason != str_FullAutoFinished
                            && StoppedReason != this.str_StoppingCorrect)
                        {
                            CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, StoppedReason,
                                str_TitleInfo, MessageBoxButtons.OK);                    
                        }
                        this.panel_correctMode.Enabled = true;
                        EnableCoefRelatedBtnFromAutoList();//此函数里会从新检查自动校正列表
                    }
                }
                else
                {
                    AdjustPanelTimerProgress(false, false, toolStripProgressBar_correct.Maximum);
                    if (StoppedReason != str_FullAutoFinished)
                    {
                        string str_CorretStopped = "校正已终止！";
                        if (_infoTable != null)
                        {
                            if (_infoTable.Contains("str_CorrectStopped".ToLower()))
                            {
                                str_CorretStopped = (string)_infoTable["str_CorrectStopped".ToLower()];
                            }
                        }
                        toolStripStatusLabel_info.Text = str_CorretStopped;
                    }
                    if (StoppedReason != str_FullAutoFinished
                        && StoppedReason != this.str_StoppingCorrect)
                    {
                        CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, StoppedReason,
                            str_TitleInfo, MessageBoxButtons.OK);                       
                    }
                    this.panel_correctMode.Enabled = true;
                    EnableCoefRelatedBtnFromAutoList();//此函数里会从新检查自动校正列表
                }
                #endregion
                // The list and the flag are changed together under _lockObject, so code reading
                // them under the same lock never sees the list cleared while the flag is still
                // true.
                lock (_lockObject)
                {
                    _curExeingAutoCmdList.Clear();
                    _bFullAutoCorrecting = false;
                }
                // Resetting the event makes waiters block again until a later SaveToFlash success
                // sets it.
                _manualWaitEvent.Reset();//停止手动校正
            }
        }

        /// <summary>
        /// First disables the upload, flash and database buttons (check-effect stays enabled). It
        /// then turns back on only the buttons whose steps are in _autoCorrectStepsList. For
        /// example, a list holding UpLoadCoefs and SaveToDataBase turns on those two buttons and
        /// leaves both flash buttons disabled.
        /// </summary>
        private void EnableCoefRelatedBtnFromAutoList()
        {           
            EnabledUpLoadRelated5Btn(false, false, false, false,true);
            if (_autoCorrectStepsList.Contains(CorrectStepsType.UpLoadCoefs))
                btn_upLoadCoefs.Enabled = true;
            if (_autoCorrectStepsList.Contains(CorrectStepsType.SaveToFlash))
                btn_saveToFlash.Enabled = true;
            if (_autoCorrectStepsList.Contains(CorrectStepsType.SaveToModuleFlash))
                crystalButton_SaveToFlash.Enabled = true;
            else
                this.crystalButton_SaveToFlash.Enabled = false;
            if (_autoCorrectStepsList.Contains(CorrectStepsType.SaveToDataBase))
                btn_saveToDatabase.Enabled = true;
        }

        /// <summary>
        /// Disables every coefficient-related button, including check-effect, whatever the auto
        /// list holds.
        /// </summary>
        private void EnableCoefRelatedBtnFromAutoListFalse()
        {
            EnabledUpLoadRelated5Btn(false, false, false, false, false);
            btn_upLoadCoefs.Enabled = false;
            btn_saveToFlash.Enabled = false;
            crystalButton_SaveToFlash.Enabled = false;
            btn_saveToDatabase.Enabled = false;
        }


        /// <summary>
        /// Maps a displayed colour to its analysis step so the matching indicator is updated.
        /// Colours other than red, green and blue change nothing.
        /// </summary>
        private void ChangePicLblFromLedColor(DisplayColorType DisLedColor, MarkImagStateType StateType)
        {
            switch (DisLedColor)
            {
                case DisplayColorType.DIS_RED:
                    AdjustPicBoxLblImgColor(CorrectStepsType.AnalyseRLed, StateType); ;
                    break;
                case DisplayColorType.DIS_GREEN:
                    AdjustPicBoxLblImgColor(CorrectStepsType.AnalyseGLed, StateType); ;
                    break;
                case DisplayColorType.DIS_BLUE:
                    AdjustPicBoxLblImgColor(CorrectStepsType.AnalyseBLed, StateType); ;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Same mapping as ChangePicLblFromLedColor, but keyed by LED colour instead of display
        /// colour.
        /// </summary>
        private void AdjustPicLblFromLedColor(LEDColorType LedColor, MarkImagStateType StateType)
        {
            switch (LedColor)
            {
                case LEDColorType.LED_R:
                    AdjustPicBoxLblImgColor(CorrectStepsType.AnalyseRLed, StateType); ;
                    break;
                case LEDColorType.LED_G:
                    AdjustPicBoxLblImgColor(CorrectStepsType.AnalyseGLed, StateType); ;
                    break;
                case LEDColorType.LED_B:
                    AdjustPicBoxLblImgColor(CorrectStepsType.AnalyseBLed, StateType); ;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Sets every step indicator to one state. It relies on CorrectStepsType values running
        /// from 0 to the member count minus 1, because each index is cast back to the enum.
        /// </summary>
        private void TotallyAdjustPicLblColor(MarkImagStateType StateType)
        {
            int CorrectStepNum = Enum.GetValues(typeof(CorrectStepsType)).Length;  //枚举数目(为了扩展性考虑)
            for (int i = 0; i < CorrectStepNum; i++)
            {
                // The light gun step is greyed when no gun is connected, and pre-warm is always
                // greyed, whatever state was asked for.
                if ((i == (int)CorrectStepsType.LightGunMeasLum && (!Form_Main.LightgunManager.IsLightGunConnected))
                    || i == (int)CorrectStepsType.PreWarm)
                {
                    AdjustPicBoxLblImgColor((CorrectStepsType)i, MarkImagStateType.Unvalable);
                }
                else
                {
                    AdjustPicBoxLblImgColor((CorrectStepsType)i, StateType);
                }
            }
        }

        /// <summary>
        /// Sets the upload, flash, database and check-effect buttons. The module-flash button
        /// follows the upload flag.
        /// </summary>
        private void EnabledUpLoadRelated5Btn(bool btnUpLoadCoefs, bool btnSaveToFlash, bool btnSaveToDatabase, bool btnCorrectCheck, bool btnCheckEffect)
        {
            this.btn_upLoadCoefs.Enabled = btnUpLoadCoefs;
            this.btn_saveToFlash.Enabled = btnSaveToFlash;
            this.btn_saveToDatabase.Enabled = btnSaveToDatabase;
            this.btn_checkEffect.Enabled = btnCheckEffect;
            this.crystalButton_SaveToFlash.Enabled = btnUpLoadCoefs;
        }

        /// <summary>
        /// Both panels and the coefficient buttons follow PanelsEnabled. Check-effect is always
        /// turned on, and the start button is set on its own.
        /// </summary>
        private void Enabled3PanelStartBtn(bool PanelsEnabled, bool StartBtnEnabled)
        {
            panel_correctMode.Enabled = PanelsEnabled;
            panel_correctColor.Enabled = PanelsEnabled;
            EnabledUpLoadRelated5Btn(PanelsEnabled, PanelsEnabled, PanelsEnabled, PanelsEnabled, true);
            btn_startCorrect.Enabled = StartBtnEnabled;
        }

        /// <summary>
        /// Same as Enabled3PanelStartBtn, except that btn_checkEffect keeps its current state.
        /// </summary>
        private void Enabled3PanelStartBtnKeepCheckEffect(bool PanelsEnabled, bool StartBtnEnabled)
        {
            panel_correctMode.Enabled = PanelsEnabled;
            panel_correctColor.Enabled = PanelsEnabled;
            EnabledUpLoadRelated5BtnKeepCheckEffect(PanelsEnabled, PanelsEnabled, PanelsEnabled, PanelsEnabled);
            btn_startCorrect.Enabled = StartBtnEnabled;
        }

        /// <summary>
        /// Like EnabledUpLoadRelated5Btn, but it does not touch btn_checkEffect. The module-flash
        /// button again follows the upload flag.
        /// </summary>
        private void EnabledUpLoadRelated5BtnKeepCheckEffect(bool btnUpLoadCoefs, bool btnSaveToFlash, bool btnSaveToDatabase, bool btnCorrectCheck)
        {
            this.btn_upLoadCoefs.Enabled = btnUpLoadCoefs;
            this.btn_saveToFlash.Enabled = btnSaveToFlash;
            this.btn_saveToDatabase.Enabled = btnSaveToDatabase;
            crystalButton_SaveToFlash.Enabled = btnUpLoadCoefs;
        }

         /// <summary>
         /// The first switch turns the state into a text colour and an icon, and the second applies
         /// them to the label and picture box of the given step. For example, Failed on UpLoadCoefs
         /// gives a black label and the error icon.
         /// </summary>
         private void AdjustPicBoxLblImgColor(CorrectStepsType CorrectStepsType, MarkImagStateType CorrectStateType)
        {
            // Defaults to grey text and the Unavailable icon, which are used for any state not
            // listed below.
            System.Drawing.Color TxtLblForeColor = System.Drawing.Color.DarkGray;
            System.Drawing.Image TxtLblTipPicture = BriraRia.Cabinet.Properties.Resources.Unavailable;  //灰色不可用

            switch (CorrectStateType)
            {
                case MarkImagStateType.Unvalable:
                    {
                        TxtLblForeColor = System.Drawing.Color.DarkGray;
                        TxtLblTipPicture = BriraRia.Cabinet.Properties.Resources.Unavailable;
                    }
                    break;
                case MarkImagStateType.Wait:
                    {
                        TxtLblForeColor = System.Drawing.Color.Black;
                        TxtLblTipPicture = BriraRia.Cabinet.Properties.Resources.Waiting;
                    }
                    break;
                case MarkImagStateType.Succeed:
                    {
                        TxtLblForeColor = System.Drawing.Color.Black;
                        TxtLblTipPicture = BriraRia.Cabinet.Properties.Resources.succeed;
                    }
                    break;
                case MarkImagStateType.Failed:
                    {
                        TxtLblForeColor = System.Drawing.Color.Black;
                        TxtLblTipPicture = BriraRia.Cabinet.Properties.Resources.Error;
                    }
                    break;
                case MarkImagStateType.Doing:
                    {
                        TxtLblForeColor = System.Drawing.Color.Black;
                        TxtLblTipPicture = BriraRia.Cabinet.Properties.Resources.Connecting;
                    }
                    break;
            }

            switch (CorrectStepsType)
            {

                case CorrectStepsType.SendParaFile:
                    {
                        this.label_sendPara.ForeColor = TxtLblForeColor;
                        this.pictureBox_sendPara.Image = TxtLblTipPicture;
                        break;
                    }
                case CorrectStepsType.PreWarm:
                    {
                        this.lable_preWarm.ForeColor = TxtLblForeColor;
                        this.pictureBox_preWarm.Image = TxtLblTipPicture;
                        break;
                    }
                case CorrectStepsType.LightGunMeasLum:
                    {
                        this.label_lightGunMeas.ForeColor = TxtLblForeColor;
                        this.pictureBox_lightGunMeas.Image = TxtLblTipPicture;
                        break;
                    }
                case CorrectStepsType.AnalyseRLed:
                    {
                        this.label_measureRLed.ForeColor = TxtLblForeColor;
                        this.pictureBox_measureRLed.Image = TxtLblTipPicture;
                        break;
                    }
                case CorrectStepsType.AnalyseGLed:
                    {
                        this.label_measureGLed.ForeColor = TxtLblForeColor;
                        this.pictureBox_measureGLed.Image = TxtLblTipPicture;
                        break;
                    }
                case CorrectStepsType.AnalyseBLed:
                    {
                        this.label_measureBLed.ForeColor = TxtLblForeColor;
                        this.pictureBox_measureBLed.Image = TxtLblTipPicture;
                        break;
                    }
                case CorrectStepsType.UpLoadCoefs:
                    {
                        this.label_upLoadCoefs.ForeColor = TxtLblForeColor;
                        this.pictureBox_upLoadCoefs.Image = TxtLblTipPicture;
                        break;
                    }
                case CorrectStepsType.SaveToFlash:
                    {
                        this.label_saveToFlash.ForeColor = TxtLblForeColor;
                        this.pictureBox_saveToFlash.Image = TxtLblTipPicture;
                        break;
                    }
                case CorrectStepsType.SaveToDataBase:
                    {
                        this.label_saveToDatabase.ForeColor = TxtLblForeColor;
                        this.pictureBox_saveToDatabase.Image = TxtLblTipPicture;
                        break;
                    }
                case CorrectStepsType.SaveToModuleFlash:
                    {
                        this.label_SaveToMudleFlash.ForeColor = TxtLblForeColor;
                        this.pictureBox_SaveToModuleFlash.Image = TxtLblTipPicture;
                        break;

                    }
                case CorrectStepsType.CreateCoefs:
                    {
                        this.label_createCoefs.ForeColor = TxtLblForeColor;
                        this.pictureBox_createCoefs.Image = TxtLblTipPicture;
                        break;
                    }
                case CorrectStepsType.SaveCainetNameToFlash:
                    {
                        this.label_SaveCabinetName.ForeColor = TxtLblForeColor;
                        this.pictureBox_SaveCabinetName.Image = TxtLblTipPicture;
                        break;
                    }
                case CorrectStepsType.SaveMrvConfig:
                    {
                        this.label_SaveMrcConfig.ForeColor = TxtLblForeColor;
                        this.pictureBox_SaveMrvConfig.Image = TxtLblTipPicture;
                        break; 
                    }
                case CorrectStepsType.SaveModuleID:
                    {
                        this.label_SaveModuleID.ForeColor = TxtLblForeColor;
                        this.pictureBox_SaveModuleID.Image = TxtLblTipPicture;
                        break;
                    }
                case CorrectStepsType.SaveToFactory:
                    {
                        this.labelSaveToFactory.ForeColor = TxtLblForeColor;
                        this.pictureBoxSaveToFactory.Image = TxtLblTipPicture;
                        break;
                    }
                // This step has no label or picture box here, so its state is never shown.
                case CorrectStepsType.CorrectCheck:
                    {
                        break;
                    }
                default:
                    break;
            }
        }

    }
}
