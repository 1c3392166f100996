/*
 * Turns the correction process manager's step start and step end notifications, plus camera
 * shutdown and capture notifications, into changes on this tab. Each handler first re-invokes
 * itself on the UI thread when needed, so every control change below runs on that thread. The
 * start handler marks a step as in progress, sets status text, disables buttons and runs the
 * pre-warm countdown dialog. The end handler takes one of two paths. On error it stops the run,
 * shows a message and, with auto equipment, reports Fail and restarts. On success it copies
 * results into the first CabinetParasData of Form_Main.BindingParas, decides whether the run goes
 * on, and ends it after the last step of _autoCorrectStepsList. The handlers share
 * _isModifyTarget, the _isAnalyseRed/_isAnalyseGreen/_isAnalyseBlue flags and m_CheckData.
 */
#region namespace...

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

using LCT3Lib;

using Nova.Control;
using Nova.Control.Correct;
using Nova.Correct;
using Nova.Correct.Application;
using Nova.Correct.Base;
using Nova.Correct.CameraInterface;
using Nova.Correct.CorrectProcess;
using Nova.Correct.Log;
using Nova.LCT.CorrectionProtocol;
using Nova.LCT.GigabitSystem.DataClass;
using Nova.Resource.Language;
using Nova.Windows.Forms;

#endregion

namespace BriraRia.Cabinet
{
    public partial class Tab_Correct : System.Windows.Forms.UserControl
    {
        #region correctProcessManager event...

        /// <summary>
        /// Handles the end of one correction step; e.StepType says which step finished and a
        /// nonzero e.ErrType means it failed. The type of sender varies by step: it can be the
        /// per-module flash result, the database write result or the cabinet process manager, so
        /// several branches test it before use.
        /// </summary>
        private void _correctProcessManage_CurrentEndStepEvent(object sender, CurrentStepEndEventArgs e)
        {
            // Events can come from a worker thread; the handler re-enters itself through Invoke
            // with the same arguments and the UI-thread call does the real work.
            if (this.InvokeRequired)
            {
                this.Invoke(new CurrentStepEndEventHandler(_correctProcessManage_CurrentEndStepEvent), sender, e);
                return;
            }

            // While a forced target adjustment is running, only the end of SaveToDataBase is
            // handled; every other step end is ignored, whether it succeeded or failed.
            if (_isModifyTarget&&e.StepType!=StepsType.SaveToDataBase)
            {
                return;
            }

            // Starts as Succeed and is passed to AdjustPicBoxLblImgColor on the success path; the
            // error branches pass Failed explicitly.
            MarkImagStateType markImagStateType = MarkImagStateType.Succeed;
            if (e.ErrType != (uint)StepsErrType.None)  //出错
            {
                // Because of the early return above, only a SaveToDataBase step can reach this
                // block with _isModifyTarget set, so it always marks the database image as failed
                // and closes the processing text.
                if (_isModifyTarget)
                {//强制目标调节，发生任何错误都直接退出调节
                    if (e.StepType!=StepsType.SaveToDataBase)
                    {
                        return;
                    }

                    if (e.StepType == StepsType.SaveToDataBase)
                        AdjustPicBoxLblImgColor(CorrectStepsType.SaveToDataBase, MarkImagStateType.Failed);
                    CloseProcessingText();
                }

                ErrMessageWrite.OutputTraceString("调用线程终止222222222222");
                // An error always stops the correction (argument true) and re-enables the
                // coefficient-related buttons before any message is shown.
                StopCorrectEx(true);
                EnableCoefRelatedBtnFromAutoList();
                markImagStateType = MarkImagStateType.Failed;
                // A failed write to module flash gets a detailed message that lists every failing
                // module, when the result object is available as sender.
                if (e.StepType == StepsType.SaveToModuleFlash)
                {
                    if (sender is NotifySpecifyModuleFlashResExEventArgs)
                    {
                        NotifySpecifyModuleFlashResExEventArgs notifyResExEventArgs = sender as NotifySpecifyModuleFlashResExEventArgs;

                        // The tip begins with the base message; one line per failing module is
                        // appended after a CRLF.
                        string strTip = strWriteModuleFlashBaseMessage;
                        List<ErrorModuleFlashInfo> errInfoList = notifyResExEventArgs.NotifyParams.AllErrorInfo;
                        // strReason is set once, before the loop. A Result that matches no case
                        // keeps the reason of the previous entry, or strNullReason for the first
                        // entry.
                        string strReason = strNullReason;
                        for (int i = 0; i < errInfoList.Count; i++)
                        {
                            switch (errInfoList[i].Result)
                            {
                                case ModuleFlashOperationRes.CheckSumFail:
                                    strReason = strCheckFlashSumFail;
                                    break;
                                case ModuleFlashOperationRes.ComunicationFail:
                                    strReason = strCheckFlashComunicationFail;
                                    break;
                                case ModuleFlashOperationRes.DataFail:
                                    strReason = strCheckFlashDataFail;
                                    break;
                                case ModuleFlashOperationRes.HardwareFail:
                                    strReason = strCheckFlashHardwareFail;
                                    break;
                                case ModuleFlashOperationRes.NoCoefs:
                                    strReason = strCheckFlashNoCoefs;
                                    break;
                                case ModuleFlashOperationRes.SettingTopologyErr:
                                    strReason = strCheckFlashSettingTopologyErr;
                                    break;
                                default:
                                    break;
                            }

                            // Builds a format string with five placeholders: the four module
                            // rectangle values in screen coordinates, then the reason text.
                            string pStr = strCheckFlashLocation +
                                "X：{0},Y：{1},W：{2}，H：{3};" + strChcekFlashResult + " {4}";

                            // Example: a module at X=64, Y=0 with size 64x32 and a CheckSumFail
                            // result gives "…X：64,Y：0,W：64，H：32;… " followed by
                            // strCheckFlashSumFail.
                            string resStr = string.Format(pStr, errInfoList[i].ModuleRectInScreen.X, errInfoList[i].ModuleRectInScreen.Y,
                                errInfoList[i].ModuleRectInScreen.Width, errInfoList[i].ModuleRectInScreen.Height, strReason);

                            strTip = strTip + "\r\n" + resStr;
                        }

                        // The message box is owned by the control two levels up, cast to Form, and
                        // is shown topmost with only an OK button.
                        CustomMessageBox.ShowTopMostCustomMessageBox((Form)this.Parent.Parent, strTip, str_TitleInfo, MessageBoxButtons.OK);
                    }
                    else
                    {
                        // Without the per-module result object, the generic step or error message
                        // is shown instead.
                        ErrMessage(e.StepType, e.ErrType, this);
                    }
                    // The module flash image is marked failed in both the detailed and the generic
                    // case.
                    AdjustPicBoxLblImgColor(CorrectStepsType.SaveToModuleFlash, MarkImagStateType.Failed);
                }
                else if (e.StepType == StepsType.SaveCoefsToFlashHard)
                {
                    CustomMessageBox.ShowTopMostCustomMessageBox((Form)this.Parent.Parent,
                   strWriteCoefToFlashHardFail, str_TitleInfo, MessageBoxButtons.OK);
                }
                else if (e.StepType == StepsType.WriteLedModuleID) //写入Module ID出错
                {
                    CustomMessageBox.ShowTopMostCustomMessageBox((Form)this.Parent.Parent,
                        str_WriteModuleIDTimeOut, str_TitleInfo, MessageBoxButtons.OK);
                }
                else
                {
                    // Any other failed step gets the generic message chosen from its step type and
                    // error code.
                    ErrMessage(e.StepType, e.ErrType, this);
                }

                CloseProcessingText();
                // In auto-equipment mode a failure drops all scanned IDs, reports Fail, clears
                // m_ProcedureStore and starts the next correction automatically.
                if (Form_Main.IsSuppotAutoEquipment)
                {
                    if (_lstScannedID != null && _lstScannedID.Count > 0)
                    {
                        _lstScannedID.Clear();
                    }

                    //通讯
                    SendCorrectResult((int)RateOfResult.Fail);
                    m_ProcedureStore.Clear();

                    // The restart runs on a background thread that invokes back onto the UI
                    // thread. Because this handler is itself on the UI thread, the click handler
                    // runs only after this handler has returned.
                    new Thread(() =>
                    {
                        this.Invoke(new EventHandler((obj, args) =>
                        {
                            btn_StartCorrect_Click(null, null);
                        }));
                    })
                    { IsBackground = true }.Start();

                    return;
                }
            }
            else
            {
                // In auto-correct mode showProcessing starts true, meaning further steps are
                // expected. It is recomputed below from _correctSteps before it is used.
                bool showProcessing = false;
                if (radioButton_autoCorrect.Checked)
                    showProcessing = true;

                // Steps with no case in the switch below, such as Analyse_NO_LED and
                // ModifyDifference, keep this default value. That value matters for the
                // end-of-list comparisons further down.
                CorrectStepsType correctStepsType = CorrectStepsType.AnalyseRLed;

                switch (e.StepType)
                {
                    case StepsType.Analyse_B_LED:
                        AdjustPicBoxLblImgColor(CorrectStepsType.AnalyseBLed, markImagStateType);
                        correctStepsType = CorrectStepsType.AnalyseBLed;
                        // Excel export becomes available once any colour analysis has finished.
                        cbtnExcelExport.Enabled = true;
                        // In manual mode the start button text goes back to the first instruction
                        // after blue analysis, even in RGB mode. The red and green cases below
                        // skip this reset in RGB mode.
                        if (!showProcessing)
                            btn_startCorrect.Text = str_CorrectInstruction[0];
                        break;
                    case StepsType.Analyse_G_LED:
                        AdjustPicBoxLblImgColor(CorrectStepsType.AnalyseGLed, markImagStateType);
                        correctStepsType = CorrectStepsType.AnalyseGLed;
                        cbtnExcelExport.Enabled = true;
                        if (!showProcessing && !radioButton_rgbLed.Checked)
                            btn_startCorrect.Text = str_CorrectInstruction[0];
                        break;
                    case StepsType.Analyse_R_LED:
                        AdjustPicBoxLblImgColor(CorrectStepsType.AnalyseRLed, markImagStateType);
                        correctStepsType = CorrectStepsType.AnalyseRLed;
                        cbtnExcelExport.Enabled = true;
                        if (!showProcessing && !radioButton_rgbLed.Checked)
                            btn_startCorrect.Text = str_CorrectInstruction[0];
                        break;
                    // The mean blue x and y proportions computed by the manager are stored in the
                    // shared cabinet parameters.
                    case StepsType.CreateCoefs:
                        ((CabinetParasData)(Form_Main.BindingParas.List[0])).FMeanBluexProp = _correctProcessManage.FMeanBluexProp;
                        ((CabinetParasData)(Form_Main.BindingParas.List[0])).FMeanBlueyProp = _correctProcessManage.FMeanBlueyProp;

                        // Forcing true here only feeds into the recomputation below, which can
                        // still turn it off.
                        showProcessing = true;
                        AdjustPicBoxLblImgColor(CorrectStepsType.CreateCoefs, markImagStateType);
                        correctStepsType = CorrectStepsType.CreateCoefs;
                        AnalyseLuminance analyseLuminance = new AnalyseLuminance();
                        var zone = _correctProcessManage.LedZoneCoefficient.LedZone;
                        var coef = _correctProcessManage.LedZoneCoefficient.Coefficient;
                        // The target proportion compares the zone's coefficients with
                        // CoefficientCreator.One over the zone's column and row count.
                        double computeTargetProp = ComputeTargetProportion(zone.PixelColCount, zone.PixelRowCount, coef, CoefficientCreator.One);
                        // The proportion is shown as a percentage to two decimals; for example,
                        // 0.87654 is shown as 87.65%.
                        labelTargetProportionValue.Text = Math.Round(computeTargetProp * 100, 2) + "%";
                        crystalButton_ColorDistribution.Enabled = true;

                        //Coef 新坛子数据存储
                        if (sender is Nova.Correct.CorrectProcess.CabCorrectProcessManage)
                        {
                            // Module counts use integer division of pixels by pixels per module;
                            // for example, 256 columns with 64 per module gives 4 modules across.
                            Form_Main.PublicParamData.AddCabinetParamData(_curCoefCabObject.ID, _correctProcessManage.ZoneCorrectInfo.CabinetAvgLum, _correctProcessManage.ZoneCorrectInfo.CabinetModAvgLum,
                                Form_Main.CurrentZone.PixelColCount /
                                Form_Main.CurrentZone.PixelColInMod,
                                Form_Main.CurrentZone.PixelRowCount /
                                Form_Main.CurrentZone.PixelRowInMod,
                                _correctProcessManage.ZoneCorrectInfo.RedCurveCoef, _correctProcessManage.ZoneCorrectInfo.GreenCurveCoef, _correctProcessManage.ZoneCorrectInfo.BlueCurveCoef,
                                _correctProcessManage.LedZoneCoefficient.Coefficient, _correctProcessManage.ZoneCorrectInfo.OldRedOrgLum, _correctProcessManage.ZoneCorrectInfo.OldGreenOrgLum, _correctProcessManage.ZoneCorrectInfo.OldBlueOrgLum, _correctProcessManage.ZoneCorrectInfo.ResultEdgeCoefDic);
                        }

                        // Dead LEDs are rebound for the colour selected in the combo box; its
                        // index is cast straight to LEDColorType.
                        BindDeadLed(((LEDColorType)this.comboBox_RGBDead.SelectedIndex));
                        break;
                    case StepsType.PreWarm:
                        AdjustPicBoxLblImgColor(CorrectStepsType.PreWarm, markImagStateType);
                        correctStepsType = CorrectStepsType.PreWarm;
                        // When measurement is configured to follow pre-warm, two points are
                        // measured automatically. A failed measurement stops the run and skips all
                        // remaining end-of-step logic.
                        if (_needMeasureBackStepsType == StepsType.PreWarm) //预热结束后要测量
                        {
                            _isMea = true;
                            if (!AutoMeasLight())//自动测量两点
                            {
                                ErrMessageWrite.OutputTraceString("调用线程终止3333333333");
                                StopCorrectEx(true);
                                markImagStateType = MarkImagStateType.Failed;
                                return;
                            }
                        }
                        break;
                    case StepsType.SaveToDataBase:
                        ErrMessageWrite.OutputTraceString("保存数据库完成......");
                        AdjustPicBoxLblImgColor(CorrectStepsType.SaveToDataBase, markImagStateType);
                        correctStepsType = CorrectStepsType.SaveToDataBase;

                        // The write-completed details are taken from sender. Its cabinet name
                        // drives the state check and the entry added to the check dictionary.
                        Nova.Database.CabinetDBWriteCompletedEventArgs cbtnCompleted = null;
                        if (sender is Nova.Database.CabinetDBWriteCompletedEventArgs)
                        {
                            cbtnCompleted = sender as Nova.Database.CabinetDBWriteCompletedEventArgs;
                        }

                        CheckAndSaveCabinetState(cbtnCompleted.WriteZoneInfo.CabinetName);
                        AddCabinetToCheckDic(cbtnCompleted.WriteZoneInfo.CabinetName, Form_Main.DBOperation.CabinetReport.DataBasePath);
                        // With the naming interval equal to 1, the start number advances by rows ×
                        // cols for a cabinet grid (2×3 gives +6) or by the interval for a single
                        // cabinet. The start number is then written back to the parameters in
                        // every case.
                        if (((CabinetParasData)(Form_Main.BindingParas.List[0])).AutoCabinetNameInternal == 1)
                        {
                            if (((CabinetParasData)(Form_Main.BindingParas.List[0])).CabinetRow > 1 || ((CabinetParasData)(Form_Main.BindingParas.List[0])).CabinetCol > 1)
                                intStartNumber = intStartNumber + ((CabinetParasData)(Form_Main.BindingParas.List[0])).CabinetRow * ((CabinetParasData)(Form_Main.BindingParas.List[0])).CabinetCol;
                            else
                                intStartNumber = intStartNumber + ((CabinetParasData)(Form_Main.BindingParas.List[0])).AutoCabinetNameInternal;
                        }
                        ((CabinetParasData)(Form_Main.BindingParas.List[0])).AutoCabinetNameStartNumberic = intStartNumber;

                        // The coefficient write-ended and success-check events are raised only
                        // after the naming counter has been updated.
                        OnDBWriteCoefsEndedEvent(sender, e);

                        OnCheckCorrectIsSuccess(sender, e);

                        break;
                    case StepsType.SaveToFlash:

                        AdjustPicBoxLblImgColor(CorrectStepsType.SaveToFlash, markImagStateType);
                        // Export and check-effect become available after a flash save, unless
                        // module flash is also in the auto list and auto mode is on; in that case
                        // the module flash step enables them.
                        if (!_autoCorrectStepsList.Contains(CorrectStepsType.SaveToModuleFlash) || !showProcessing)
                        {
                            SetExportAndCheckEffect(true);
                        }
                        correctStepsType = CorrectStepsType.SaveToFlash;
                        btn_startCorrect.Enabled = true;
                        break;
                    case StepsType.SaveToModuleFlash:
                        AdjustPicBoxLblImgColor(CorrectStepsType.SaveToModuleFlash, markImagStateType);
                        SetExportAndCheckEffect(true);
                        correctStepsType = CorrectStepsType.SaveToModuleFlash;
                        break;
                    case StepsType.SendParaFile:
                        AdjustPicBoxLblImgColor(CorrectStepsType.SendParaFile, markImagStateType);
                        correctStepsType = CorrectStepsType.SendParaFile;
                        if (_needMeasureBackStepsType == StepsType.SendParaFile)//预上电校正结束后要测量
                        {
                            _isMea = true;
                            if (!AutoMeasLight())//自动测量两点
                            {
                                ErrMessageWrite.OutputTraceString("调用线程终止4444444444");
                                StopCorrectEx(true);
                                markImagStateType = MarkImagStateType.Failed;
                                return;
                            }
                        }
                        break;
                    case StepsType.UpLoadCoefs:
                        AdjustPicBoxLblImgColor(CorrectStepsType.UpLoadCoefs, markImagStateType);
                        correctStepsType = CorrectStepsType.UpLoadCoefs;
                        btn_startCorrect.Enabled = true;
                        // After the coefficients are uploaded, the corrected zone is displayed
                        // through the connected LCT3 device. This happens only when a correction
                        // link exists and reports connected.
                        if (Form_Main.LCTCorrection != null && Form_Main.LCTCorrection.IsConnect)
                        {
                            Color cc = ((CabinetParasData)(Form_Main.BindingParas.List[0])).CorrectedColor;

                            // The end coordinates are inclusive: a zone starting at column 0 with
                            // 128 columns ends at column 127. The last three arguments depend on
                            // whether the corrected colour is black.
                            if (cc == Color.Black)
                                Form_Main.LCTCorrection.LCT3_SetDisplaySection((long)_correctProcessManage.CurrentLedZoneInfo.PixelBegCol, (long)_correctProcessManage.CurrentLedZoneInfo.PixelBegRow, (long)_correctProcessManage.CurrentLedZoneInfo.PixelBegCol + _correctProcessManage.CurrentLedZoneInfo.PixelColCount - 1, (long)_correctProcessManage.CurrentLedZoneInfo.PixelBegRow + _correctProcessManage.CurrentLedZoneInfo.PixelRowCount - 1, 0, 0, 0);
                            else
                                Form_Main.LCTCorrection.LCT3_SetDisplaySection((long)_correctProcessManage.CurrentLedZoneInfo.PixelBegCol, (long)_correctProcessManage.CurrentLedZoneInfo.PixelBegRow, (long)_correctProcessManage.CurrentLedZoneInfo.PixelBegCol + _correctProcessManage.CurrentLedZoneInfo.PixelColCount - 1, (long)_correctProcessManage.CurrentLedZoneInfo.PixelBegRow + _correctProcessManage.CurrentLedZoneInfo.PixelRowCount - 1, 30, 4, 0);
                        }

                        break;
                    case StepsType.SaveCainetNameToFlash:
                        AdjustPicBoxLblImgColor(CorrectStepsType.SaveCainetNameToFlash, markImagStateType);
                        correctStepsType = CorrectStepsType.SaveCainetNameToFlash;
                        btn_startCorrect.Enabled = true;
                        break;
                    case StepsType.SaveMrvConfig:
                        AdjustPicBoxLblImgColor(CorrectStepsType.SaveMrvConfig, markImagStateType);
                        correctStepsType = CorrectStepsType.SaveMrvConfig;
                        btn_startCorrect.Enabled = true;
                        break;
                    // The nine values of the manager's difference matrix are copied into a new
                    // array, and the software parameters are saved only when that matrix exists.
                    case StepsType.ModifyDifference:
                        if (_correctProcessManage.ClearDifferenceSetting.ResultDifferenceMatrix != null)
                        {
                            ((CabinetParasData)(Form_Main.BindingParas.List[0])).ResultDifferenceMatrix = new double[9];
                            ((CabinetParasData)(Form_Main.BindingParas.List[0])).ResultDifferenceMatrix[0] = _correctProcessManage.ClearDifferenceSetting.ResultDifferenceMatrix[0];
                            ((CabinetParasData)(Form_Main.BindingParas.List[0])).ResultDifferenceMatrix[1] = _correctProcessManage.ClearDifferenceSetting.ResultDifferenceMatrix[1];
                            ((CabinetParasData)(Form_Main.BindingParas.List[0])).ResultDifferenceMatrix[2] = _correctProcessManage.ClearDifferenceSetting.ResultDifferenceMatrix[2];
                            ((CabinetParasData)(Form_Main.BindingParas.List[0])).ResultDifferenceMatrix[3] = _correctProcessManage.ClearDifferenceSetting.ResultDifferenceMatrix[3];
                            ((CabinetParasData)(Form_Main.BindingParas.List[0])).ResultDifferenceMatrix[4] = _correctProcessManage.ClearDifferenceSetting.ResultDifferenceMatrix[4];
                            ((CabinetParasData)(Form_Main.BindingParas.List[0])).ResultDifferenceMatrix[5] = _correctProcessManage.ClearDifferenceSetting.ResultDifferenceMatrix[5];
                            ((CabinetParasData)(Form_Main.BindingParas.List[0])).ResultDifferenceMatrix[6] = _correctProcessManage.ClearDifferenceSetting.ResultDifferenceMatrix[6];
                            ((CabinetParasData)(Form_Main.BindingParas.List[0])).ResultDifferenceMatrix[7] = _correctProcessManage.ClearDifferenceSetting.ResultDifferenceMatrix[7];
                            ((CabinetParasData)(Form_Main.BindingParas.List[0])).ResultDifferenceMatrix[8] = _correctProcessManage.ClearDifferenceSetting.ResultDifferenceMatrix[8];
                            OnSaveSoftwareParas();
                        }
                        break;
                    case StepsType.WriteLedModuleID://写入-更新LED ModuleID（在线下载）
                        AdjustPicBoxLblImgColor(CorrectStepsType.SaveModuleID, markImagStateType);
                        correctStepsType = CorrectStepsType.SaveModuleID;
                        btn_startCorrect.Enabled = true;
                        break;
                    case StepsType.SaveCoefsToFactory:
                        AdjustPicBoxLblImgColor(CorrectStepsType.SaveToFactory, markImagStateType);
                        correctStepsType = CorrectStepsType.SaveToFactory;
                        btn_startCorrect.Enabled = true;
                        break;
                }

                // Each analysis step clears its own flag, so the display only shows colours whose
                // analysis is still running.
                if (e.StepType == StepsType.Analyse_R_LED || e.StepType == StepsType.Analyse_G_LED || e.StepType == StepsType.Analyse_B_LED || e.StepType == StepsType.Analyse_NO_LED)
                {
                    if (e.StepType == StepsType.Analyse_R_LED)
                        _isAnalyseRed = false;
                    if (e.StepType == StepsType.Analyse_G_LED)
                        _isAnalyseGreen = false;
                    if (e.StepType == StepsType.Analyse_B_LED)
                        _isAnalyseBlue = false;

                    if (Form_Main.VisualAngleInfo.IsBigVisualAngle == false)
                    {
                        RefreshRGBAnalyse(_isAnalyseRed, _isAnalyseGreen, _isAnalyseBlue);
                    }
                    else
                    {
                        // At a big visual angle the refresh uses a view anchored at column 0, row
                        // 0, with the visual-angle pixel size as its unit size.
                        Nova.Correct.Application.ScreenViewInfo pSreViewInfo = new ScreenViewInfo();
                        pSreViewInfo.CurrentCol = 0;
                        pSreViewInfo.CurrentRow = 0;
                        pSreViewInfo.UintCol = Form_Main.VisualAngleInfo.PixelCol;
                        pSreViewInfo.UintRow = Form_Main.VisualAngleInfo.PixelRow;

                        RefreshRGBAnalyseEx(_isAnalyseRed, _isAnalyseGreen, _isAnalyseBlue, pSreViewInfo, LEDColorType.White, "OK");
                    }

                    // In routine mode the processing text closes once no colour analysis remains.
                    if (radioButton_routineCorrect.Checked && !_isAnalyseRed && !_isAnalyseGreen && !_isAnalyseBlue)
                    {//只有一次调节亮度时调节完分析后需关闭进度条，否则保存程序按钮显示进度条
                        CloseProcessingText();
                    }
                }

                // Processing continues only when the planned steps include an analysis step and
                // showProcessing is still true at this point; otherwise it is turned off.
                if ((_correctSteps.Contains(StepsType.Analyse_R_LED) || _correctSteps.Contains(StepsType.Analyse_G_LED) ||
                    _correctSteps.Contains(StepsType.Analyse_B_LED) || _correctSteps.Contains(StepsType.Analyse_NO_LED)) && showProcessing)
                {
                    showProcessing = true;
                }
                else
                {
                    showProcessing = false;
                }

                // Special cases by step count. A lone Analyse_NO_LED step keeps processing on. For
                // the pair CreateCoefs and UpLoadCoefs, processing stays on after CreateCoefs and
                // ends after UpLoadCoefs. Any other single step ends processing.
                if (_correctSteps.Count == 1 && _correctSteps.Contains(StepsType.Analyse_NO_LED))
                {
                    showProcessing = true;
                }
                else if (_correctSteps.Count == 2 && _correctSteps.Contains(StepsType.CreateCoefs) && _correctSteps.Contains(StepsType.UpLoadCoefs) && e.StepType == StepsType.UpLoadCoefs)
                {
                    showProcessing = false;
                }
                else if (_correctSteps.Count == 2 && _correctSteps.Contains(StepsType.CreateCoefs) && _correctSteps.Contains(StepsType.UpLoadCoefs) && e.StepType == StepsType.CreateCoefs)
                {
                    showProcessing = true;
                }
                else if (_correctSteps.Count == 1)
                {
                    showProcessing = false;
                }

                // When processing ends, or a lone Analyse_NO_LED run reaches the last configured
                // capture step, the run stops without the error flag and the start buttons come
                // back.
                if (!showProcessing || (_correctSteps.Count == 1 && _correctSteps.Contains(StepsType.Analyse_NO_LED) && _captureAnalyseConfig.CaptureAnalyseStep[_captureAnalyseConfig.CaptureAnalyseStep.Count - 1] == e.StepType))
                {
                    // After a database save only the save-to-database button is re-enabled; other
                    // steps re-enable the panel start buttons and the coefficient buttons.
                    if (e.StepType != StepsType.SaveToDataBase)
                    {
                        Enabled3PanelStartBtn(true, true);

                        EnableCoefRelatedBtnFromAutoList();
                    }
                    else
                    {
                        btn_saveToDatabase.Enabled = true;
                    }
                    btn_checkEffect.Enabled = true;
                    ErrMessageWrite.OutputTraceString("调用线程终止5555555555");
                    StopCorrectEx(false);
                }

                // When the auto list ends with CorrectCheck and the finished step is the one just
                // before it, the correction is finished here.
                if (_autoCorrectStepsList[_autoCorrectStepsList.Count - 1] == CorrectStepsType.CorrectCheck && _autoCorrectStepsList[_autoCorrectStepsList.Count - 2] == correctStepsType)
                {
                    CorrectOver(false);
                    CloseProcessingText();
                }

                // Reaching the last step of the auto list finishes the run only when m_CheckData
                // is empty. If it already holds an entry, it is cleared instead.
                if (_autoCorrectStepsList[_autoCorrectStepsList.Count - 1] == correctStepsType)
                {
                    if (m_CheckData.Count == 0)
                    {
                        CorrectOver(false);
                        CloseProcessingText();
                        if (Form_Main.IsSuppotAutoEquipment)
                        {
                            m_ProcedureStore.Clear();
                            if (_lstScannedID != null && _lstScannedID.Count > 0)
                            {
                                // Only the first scanned ID is dropped on success, so the next
                                // restart works on the following entry.
                                _lstScannedID.RemoveAt(0);
                            }

                            //通讯
                            SendCorrectResult((int)RateOfResult.Pass);

                            // The UI thread pauses for 500 ms after sending Pass, then the
                            // automatic restart is scheduled in the same way as on failure.
                            Thread.Sleep(500);
                            new Thread(() => {
                                                this.Invoke(new EventHandler((obj, args) =>
                                                {
                                                    btn_StartCorrect_Click(null, null);
                                                }));
                             })
                            { IsBackground = true }.Start();

                            // The finished step is recorded before returning, so the next time
                            // this last step ends, m_CheckData is cleared instead of finishing
                            // again.
                            m_CheckData.Add(correctStepsType);
                            return;
                        }
                    }
                    else
                    {
                        correctStepsType = CorrectStepsType.AnalyseRLed;
                        m_CheckData.Clear();
                    }
                }
            }
        }

        /// <summary>
        /// Handles the start of a correction step: marks its image as in progress, updates the
        /// status text and locks the buttons that must not be used during the step.
        /// </summary>
        private void _correctProcessManage_CurrentStartStepEvent(object sender, CurrentStepStartEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new CurrentStepStartEventHandler(_correctProcessManage_CurrentStartStepEvent), sender, e);
                return;
            }

            // Forced target adjustment ignores every step start, so the progress bar and buttons
            // stay unchanged.
            if (_isModifyTarget)
            {
                return;
            }

            // The progress bar restarts from zero for every step and timer_progressCtrl drives it
            // from here on.
            toolStripProgressBar_correct.Value = 0;
            toolStripProgressBar_correct.Visible = true;
            timer_progressCtrl.Start();

            bool showProcessing = false;
            if (radioButton_autoCorrect.Checked)
                showProcessing = true;

            // btn_checkEffect ends up enabled only for a database save started in routine mode;
            // every other step start disables it.
            bool showCancelBtn = false;
            switch (e.StepType)
            {
                case StepsType.Analyse_B_LED:
                    // These flags are set when an analysis starts and cleared when it ends;
                    // together they drive the RGB analysis display.
                    _isAnalyseBlue = true;
                    AdjustPicBoxLblImgColor(CorrectStepsType.AnalyseBLed, MarkImagStateType.Doing);
                    toolStripStatusLabel_info.Text = str_AnalyzingBLed;
                    SetExportAndCheckEffect(false);
                    break;
                case StepsType.Analyse_G_LED:
                    _isAnalyseGreen = true;
                    AdjustPicBoxLblImgColor(CorrectStepsType.AnalyseGLed, MarkImagStateType.Doing);
                    toolStripStatusLabel_info.Text = str_AnalyzingGLed;
                    SetExportAndCheckEffect(false);
                    break;
                case StepsType.Analyse_R_LED:
                    _isAnalyseRed = true;
                    AdjustPicBoxLblImgColor(CorrectStepsType.AnalyseRLed, MarkImagStateType.Doing);
                    toolStripStatusLabel_info.Text = str_AnalyzingRLed;
                    SetExportAndCheckEffect(false);
                    break;
                case StepsType.CreateCoefs:
                    RefreshProcessText(str_CreatCoefing, false);
                    AdjustPicBoxLblImgColor(CorrectStepsType.CreateCoefs, MarkImagStateType.Doing);
                    break;
                case StepsType.PreWarm:
                    AdjustPicBoxLblImgColor(CorrectStepsType.PreWarm, MarkImagStateType.Doing);
                    // Pre-warm restarts from zero elapsed ticks with a one-second timer interval.
                    _bPreWarmCompleted = false;
                    _preWarmTikeCount = 0;
                    timer_preTimeCtrl.Interval = 1000;
                    // The countdown dialog is created once and reused. It is centred on the parent
                    // form and raised 10 px; for example, a parent at X=100 and 800 wide with a
                    // 300-wide dialog gives X=350.
                    if (_frmPreWamingCount == null)
                    {
                        _frmPreWamingCount = new Form_PreWarmCountDown();
                        _frmPreWamingCount.DesktopLocation = new Point(this.ParentForm.DesktopLocation.X + (this.ParentForm.Width - _frmPreWamingCount.Width) / 2,
                        this.ParentForm.DesktopLocation.Y - 10 + (this.ParentForm.Height - _frmPreWamingCount.Height) / 2);
                        _frmPreWamingCount.CountDown = CalculateCurPreWarmTime(_preWarmTikeCount, ((CabinetParasData)(Form_Main.BindingParas.List[0])).PreWarmTime);
                        _frmPreWamingCount.IgnorePreWarmEvent += new IgnorePreWarmEventHandler(_frmPreWamingCount_IgnorePreWarmEvent);
                    }
                    // The timer is enabled before the dialog is shown, because ShowDialog is modal
                    // and does not return from this handler until the dialog closes.
                    timer_preTimeCtrl.Enabled = true;
                    _frmPreWamingCount.ShowDialog();
                    break;
                case StepsType.SaveToDataBase:
                    RefreshProcessText(str_SavingDataToDb, false);
                    AdjustPicBoxLblImgColor(CorrectStepsType.SaveToDataBase, MarkImagStateType.Doing);
                    if (radioButton_routineCorrect.Checked) showCancelBtn = true;
                    btn_saveToDatabase.Enabled = false;
                    // A database save keeps the panel start buttons enabled by forcing
                    // showProcessing on.
                    showProcessing = true;
                    break;
                case StepsType.SaveToFlash:
                    RefreshProcessText(str_SaveToFlashing, false);
                    AdjustPicBoxLblImgColor(CorrectStepsType.SaveToFlash, MarkImagStateType.Doing);
                    toolStripStatusLabel_info.Text = str_SaveToFlashing;
                    btn_startCorrect.Enabled = false; //校正时设置为false
                    Enabled3PanelStartBtn(false, true); //校正时设置为false
                    break;
                case StepsType.SaveToModuleFlash:
                    RefreshProcessText(str_SaveToModuleFlashing, false);
                    AdjustPicBoxLblImgColor(CorrectStepsType.SaveToModuleFlash, MarkImagStateType.Doing);
                    toolStripStatusLabel_info.Text = str_SaveToModuleFlashing;
                    Enabled3PanelStartBtn(false, true);
                    break;
                case StepsType.SendParaFile:
                    // Only this step passes true as the second argument to RefreshProcessText.
                    RefreshProcessText(str_SendConfiging, true);
                    AdjustPicBoxLblImgColor(CorrectStepsType.SendParaFile, MarkImagStateType.Doing);
                    break;
                case StepsType.UpLoadCoefs:
                    RefreshProcessText(str_UploadCoefsToFlash, false);
                    AdjustPicBoxLblImgColor(CorrectStepsType.UpLoadCoefs, MarkImagStateType.Doing);
                    toolStripStatusLabel_info.Text = str_UploadCoefsToFlash;
                    Enabled3PanelStartBtn(false, true);
                    btn_startCorrect.Enabled = false; //校正时设置为false
                    break;
                case StepsType.SaveCainetNameToFlash:
                    AdjustPicBoxLblImgColor(CorrectStepsType.SaveCainetNameToFlash, MarkImagStateType.Doing);
                    btn_startCorrect.Enabled = false; //校正时设置为false
                    break;
                case StepsType.SaveMrvConfig:
                    RefreshProcessText(str_SavingMrvConfig, false);
                    AdjustPicBoxLblImgColor(CorrectStepsType.SaveMrvConfig, MarkImagStateType.Doing);
                    btn_startCorrect.Enabled = false; //校正时设置为false
                    break;
                case StepsType.WriteLedModuleID: //（在线下载） 写入 LED ModuleID
                    AdjustPicBoxLblImgColor(CorrectStepsType.SaveModuleID, MarkImagStateType.Doing);
                    btn_startCorrect.Enabled = false; //校正时设置为false
                    break;
                case StepsType.SaveCoefsToFactory: //保存系数到LED灯板
                    RefreshProcessText(str_UploadCoefsToFactory, false);
                    AdjustPicBoxLblImgColor(CorrectStepsType.SaveToFactory, MarkImagStateType.Doing);
                    btn_startCorrect.Enabled = false;
                    toolStripStatusLabel_info.Text = str_UploadCoefsToFactory;
                    break;
            }

            if (e.StepType == StepsType.Analyse_R_LED || e.StepType == StepsType.Analyse_G_LED || e.StepType == StepsType.Analyse_B_LED)
            {
                RefreshRGBAnalyse(_isAnalyseRed, _isAnalyseGreen, _isAnalyseBlue);
            }

            // Outside auto-correct mode, and when the step is not a database save, the panel start
            // buttons are disabled for the duration of the step.
            if (!showProcessing)
            {
                Enabled3PanelStartBtn(false, true);
            }
            btn_checkEffect.Enabled = showCancelBtn;



        }

        #endregion

        #region camera

        /// <summary>
        /// Runs when the camera shuts down: in auto-equipment mode all scanned IDs are dropped, the
        /// camera is marked disconnected, and a camera-disconnect error is shown against the
        /// Analyse_NO_LED step.
        /// </summary>
        private void CameraController_ShutDownEvent(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(CameraController_ShutDownEvent), sender, e);
                return;
            }

            if (Form_Main.IsSuppotAutoEquipment)
            {
                if (_lstScannedID != null && _lstScannedID.Count > 0)
                {
                    _lstScannedID.Clear();
                }
            }

            Form_Main.IsCameraConnected = false;
            ErrMessage(StepsType.Analyse_NO_LED, (uint)StepsErrType.CameraDisConSud, this);
        }

        /// <summary>
        /// Only writes a trace line and touches no controls, so it does not marshal to the UI
        /// thread.
        /// </summary>
        private void CameraController_CaptureImageEvent(object sender, CaptureEventArgs e)
        {
            ErrMessageWrite.OutputTraceString("Tab_Correct 采图完成");
        }

        #endregion
    }
}
