/*
 * Event handlers for the correction tab. They take results from the LCT correction library, the
 * barcode gun and the database, and each handler first re-enters itself on the UI thread through
 * Invoke. Most handlers then update the status strip, the progress bar and the step marker images.
 * After that they do one of two things: release the full-auto sequence by setting
 * _manualWaitEvent, or stop it through StopFullAutoCorrect. In manual mode they instead re-enable
 * the start buttons and show a top-most message box. _bFullAutoCorrecting chooses between those
 * two endings. Display texts come from _infoTable under lowercased keys, and a built-in default or
 * the previous value is kept when a key is missing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Nova.Correct.Log;
using System.Threading;
using Nova.Correct.Application;
using Nova.Correct.Cabinet;
using Nova.Database;
using Nova.LCT.CorrectionProtocol;
using Nova.Resource.Language;
using Nova.Windows.Forms;
using Nova.Correct.QuickViewCorrect.CommunicationFile;
using Nova.Correct.Base;
using LCT3Lib;

namespace BriraRia.Cabinet
{
    public partial class Tab_Correct
    {
        /// <summary>
        /// Raised in two ways: after a save, with the original sender and args, and by
        /// OnShowNeedRecorrectList with both set to null. Subscribers must not dereference either.
        /// </summary>
        public event System.EventHandler ShowNeedRecorrectList;

        /// <summary>
        /// After a cabinet's coefficients are saved, the main window refreshes its list of
        /// cabinets that need recorrecting.
        /// </summary>
        private void OnCheckCorrectIsSuccess(object sender, EventArgs e)
        {
            // A field-like event with no subscribers is null, and invoking it would throw
            // NullReferenceException, so raising is skipped in that case.
            if (ShowNeedRecorrectList != null)
            {
                ShowNeedRecorrectList(sender, e);
            }
        }
        /// <summary>
        /// Passes the database write-completed notification on to DBWriteCoefsEndedEvent
        /// subscribers. DBOperation_WriteCoefsCompletedEvent calls it only after marshalling onto
        /// the UI thread.
        /// </summary>
        private void OnDBWriteCoefsEndedEvent(object sender, EventArgs Args)
        {
            if (DBWriteCoefsEndedEvent != null)
            {
                DBWriteCoefsEndedEvent(sender, Args);
            }
        }

        /// <summary>
        /// Stores fresh counts and the recorrect list on Form_Main before raising
        /// ShowNeedRecorrectList, so a handler that reads Form_Main sees the new values.
        /// </summary>
        public void OnShowNeedRecorrectList()
        {
            NeedRecorrect needRecorrect = new NeedRecorrect();
            // Cabinets still to correct, clamped at zero. With CabinetNum 10 and GetCabinetCount 4
            // it gives 6; with 10 and 12 the difference is -2 and Math.Max makes it 0.
            needRecorrect.CorrectCount = (int)Math.Max(Form_Main.DBOperation.CabinetNum - Form_Main.GetCabinetCount(), 0);
            needRecorrect.CorrectedCount = Form_Main.GetCabinetCount();

            List<CabinetReCorrectInfo> lstCabInfo = new List<CabinetReCorrectInfo>();
            // The out parameter replaces the list created just above, so lstCabInfo holds whatever
            // GetReCorrectCabinet returns.
            Form_Main.DBOperation.GetReCorrectCabinet(out lstCabInfo);
            Form_Main.NeedRecorrect = needRecorrect;
            Form_Main.RecorrectCabTimeDic = lstCabInfo;

            // Raised with null sender and args because no triggering object applies here. The data
            // travels through Form_Main.NeedRecorrect and RecorrectCabTimeDic instead.
            if (ShowNeedRecorrectList != null)
                ShowNeedRecorrectList(null, null);

        }
        public event SetUserControlTabVisbleDel SetUserControlTabVisbleEvent;
        /// <summary>
        /// Passes a request about a tab type on to the owner of SetUserControlTabVisbleEvent.
        /// Nothing is raised when there are no subscribers.
        /// </summary>
        private void OnSetUserControlTabVisble(object sender, UserControlTabType userControlTabType)
        {

            if (SetUserControlTabVisbleEvent != null)
            {
                SetUserControlTabVisbleEvent(sender, userControlTabType);
            }
        }

        /// <summary>
        /// Handles a scanned barcode, which may arrive off the UI thread. The Invoke call runs the
        /// same method on the UI thread, and the return keeps the body from running a second time
        /// on the caller's thread.
        /// </summary>
        private void IBarcodeGunControl_DataReceivedEvent(object sender, Nova.Correct.BarcodeManage.ComDataReceivedAgrs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new DataReceivedEventDel(IBarcodeGunControl_DataReceivedEvent), new object[] { sender, e });
                return;
            }

            ErrMessageWrite.OutputTraceString("aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa:++++++++++++扫码枪结果：" + e.StrData + ",有效位数" + e.DataLength.ToString());
            // With auto equipment and a permanent scanner, scans are only queued in _lstScannedID
            // and no correction starts here. A repeated ID is ignored, so each barcode is queued
            // once.
            if(Form_Main.IsSuppotAutoEquipment&&Form_Main.IBarcodeGunControl.IsPermanent)
            {
                if (!_lstScannedID.Contains(e.StrData))
                {
                    _isBarcodeGun = true;
                    _lstScannedID.Add(e.StrData);
                }
                return;
            }

            // Otherwise a scan starts a correction only when all of these hold: the tab is
            // visible, the start button shows its first instruction text, no name write is
            // pending, and no barcode-started run is already in progress. _isBarcodeGun blocks
            // further scans until StartCorrectFromBarcode clears it.
            if (this.Visible && btn_startCorrect.Text == str_CorrectInstruction[0] && !_isWaitWriteName && !_isBarcodeGun)
            {
              
                // LastID is set before the run starts so the start logic can read the scanned ID.
                LastID = e.StrData;
                _isBarcodeGun = true;
                // The start runs on a new thread that immediately invokes back onto the UI thread.
                // This handler therefore returns without waiting for the start-button logic to
                // finish.
                Thread td = new Thread(new ThreadStart(this.StartCorrectFromBarcode));
                td.Start();

            }
        }

        /// <summary>
        /// Runs on the worker thread created by the barcode handler and marshals onto the UI
        /// thread. There it calls the start-button click handler with null sender and args, as if
        /// the button were pressed.
        /// </summary>
        private void StartCorrectFromBarcode()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new StartCorrectFromBarcodeDEL(StartCorrectFromBarcode), new object[] { });
                return;
            }
            btn_StartCorrect_Click(null, null);
            // _isBarcodeGun is cleared only after the click handler returns, so a scan that
            // arrives meanwhile cannot start a second run.
            _isBarcodeGun = false;

        }

        /// <summary>
        /// Handles the result of saving to a specified module's flash. It ends the save step, and
        /// in full-auto mode it either continues the sequence or stops it.
        /// </summary>
        private void LCTCorrection_NotifySpeModuleFlshResEvent(object sender, NotifySpecifyModuleFlashResEventArgs args)
        {
            #region
            if (this.InvokeRequired)
            {
                this.Invoke(new NotifySpecifyModuleFlashResEventHandler(LCTCorrection_NotifySpeModuleFlshResEvent), new object[] { sender, args });
                return;
            }
            // The timeout timer is disabled once a result arrives, so it does not fire for a step
            // that has already finished.
            if (_timerOut.Enabled)
            {
                _timerOut.Enabled = false;
            }

            // Each message field is refreshed from _infoTable when the key exists. Otherwise it
            // keeps whatever value it already held.
            if (_infoTable != null && _infoTable.Contains(("str_SaveToModuleFlashCheckSumErr").ToLower()))
            {
                str_SaveToModuleFlashCheckSumErr = (String)_infoTable[("str_SaveToModuleFlashCheckSumErr").ToLower()];
            }
            if (_infoTable != null && _infoTable.Contains(("str_SaveToModuleFlashComunicationErr").ToLower()))
            {
                str_SaveToModuleFlashComunicationErr = (String)_infoTable[("str_SaveToModuleFlashComunicationErr").ToLower()];
            }
            if (_infoTable != null && _infoTable.Contains(("str_SaveToModuleFlashHardwareErr").ToLower()))
            {
                str_SaveToModuleFlashHardwareErr = (String)_infoTable[("str_SaveToModuleFlashHardwareErr").ToLower()];
            }
            if (_infoTable != null && _infoTable.Contains(("str_SaveToModuleFlashDataError").ToLower()))
            {
                str_SaveToModuleFlashDataError = (String)_infoTable[("str_SaveToModuleFlashDataError").ToLower()];
            }
            if (_infoTable != null && _infoTable.Contains(("str_SaveToModuleFlashFailed").ToLower()))
            {
                str_SaveToModuleFlashFailed = (String)_infoTable[("str_SaveToModuleFlashFailed").ToLower()];
            }
            if (_infoTable != null && _infoTable.Contains(("str_SaveToModuleFlashSucceed").ToLower()))
            {
                str_SaveToModuleFlashSucceed = (String)_infoTable[("str_SaveToModuleFlashSucceed").ToLower()];
            }

            // The progress timer stops and the bar is set to full whatever the outcome, marking
            // the step as finished.
            timer_progressCtrl.Stop();
            this.toolStripProgressBar_correct.Value = this.toolStripProgressBar_correct.Maximum;

            string str = "";
            ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName + "--保存灯板flash结果：" + args.NotifyParams.Result);
            // On failure, str gets the specific message for the result code, while the status
            // label shows the general failed text. A code not listed in the switch leaves str
            // empty.
            if (args.NotifyParams.Result != ModuleFlashOperationRes.MACS_MODULE_FLASH_OK)
            {
                switch (args.NotifyParams.Result)
                {
                    case ModuleFlashOperationRes.MACS_MODULE_FLASH_CHECKSUM_ERR:
                        str = str_SaveToModuleFlashCheckSumErr;
                        break;
                    case ModuleFlashOperationRes.MACS_MODULE_FLASH_COMIN_ERR:
                        str = str_SaveToModuleFlashComunicationErr;
                        break;
                    case ModuleFlashOperationRes.MACS_MODULE_FLASH_DATA_ERR:
                        str = str_SaveToModuleFlashDataError;
                        break;
                    case ModuleFlashOperationRes.MACS_MODULE_FLASH_HW_ERR:
                        str = str_SaveToModuleFlashHardwareErr;
                        break;
                    case ModuleFlashOperationRes.MACS_MODULE_FLASH_OK:
                        str = str_SaveToModuleFlashSucceed;
                        break;
                }
                this.toolStripStatusLabel_info.Text = str_SaveToModuleFlashFailed;
                AdjustPicBoxLblImgColor(CorrectStepsType.SaveToModuleFlash, MarkImagStateType.Failed);
            }
            else
            {
                str = str_SaveToModuleFlashSucceed;
                this.toolStripStatusLabel_info.Text = str_SaveToModuleFlashSucceed;
                AdjustPicBoxLblImgColor(CorrectStepsType.SaveToModuleFlash, MarkImagStateType.Succeed);
            }

            // In full-auto mode a successful save sets _manualWaitEvent so the waiting sequence
            // goes on to its next step. Any other result stops the sequence, using str as the
            // reason.
            if (_bFullAutoCorrecting)
            {
                if (args.NotifyParams.Result == ModuleFlashOperationRes.MACS_MODULE_FLASH_OK)
                {
                    _manualWaitEvent.Set();
                }
                else
                {
                    StopFullAutoCorrect(str);
                }
            }
            else
            {
                // In manual mode the start buttons are re-enabled before the message box appears.
                // The user can therefore act again once the box is dismissed.
                this.Enabled3PanelStartBtn(true, true);
                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, str, str_TitleInfo);
            }
            #endregion
        }

        /// <summary>
        /// Handles the result of saving to module flash when the result comes as a NetFreamResults
        /// code. It uses local default texts that _infoTable entries override when present.
        /// </summary>
        void LCTCorrection_NotifyModuleFlashResEvent(object sender, NotifyModuleFlashResEventArgs args)
        {
            #region
            if (this.InvokeRequired)
            {
                this.Invoke(new NotifyModuleFlashResEventHandler(LCTCorrection_NotifyModuleFlashResEvent), new object[] { sender, args });
                return;
            }
            if (_timerOut.Enabled)
            {
                _timerOut.Enabled = false;
            }
            // These defaults apply when _infoTable is null or lacks the key.
            string strSaveToModuleFlashFailed = "保存至灯板falsh失败！";
            if (_infoTable != null && _infoTable.Contains(("str_SaveToModuleFlashFailed").ToLower()))
            {
                strSaveToModuleFlashFailed = (String)_infoTable[("str_SaveToModuleFlashFailed").ToLower()];
            }
            string strSaveToModuleFlashSucceed = "保存至灯板flash成功！";
            if (_infoTable != null && _infoTable.Contains(("str_SaveToModuleFlashSucceed").ToLower()))
            {
                strSaveToModuleFlashSucceed = (String)_infoTable[("str_SaveToModuleFlashSucceed").ToLower()];
            }

            timer_progressCtrl.Stop();
            this.toolStripProgressBar_correct.Value = this.toolStripProgressBar_correct.Maximum;

            if (args.Results == NetFreamResults.MACS_COMMAND_OK)
            {
                this.toolStripStatusLabel_info.Text = strSaveToModuleFlashSucceed;
                AdjustPicBoxLblImgColor(CorrectStepsType.SaveToModuleFlash, MarkImagStateType.Succeed);
            }
            else
            {
                // The failure text has the enum's ToString output appended: the member name, or
                // the number when the value has no name. The same string is reused for the stop
                // reason and the message box.
                this.toolStripStatusLabel_info.Text = strSaveToModuleFlashFailed + args.Results.ToString();
                AdjustPicBoxLblImgColor(CorrectStepsType.SaveToModuleFlash, MarkImagStateType.Failed);
            }

            // Follows the same pattern as the other result handlers: in full-auto mode, success
            // releases _manualWaitEvent and failure stops the sequence; in manual mode, the
            // buttons are re-enabled and a message is shown.
            if (_bFullAutoCorrecting)
            {
                if (args.Results == NetFreamResults.MACS_COMMAND_OK)
                {
                    _manualWaitEvent.Set();
                }
                else
                {
                    StopFullAutoCorrect(strSaveToModuleFlashFailed + args.Results.ToString());
                }
            }
            else
            {
                this.Enabled3PanelStartBtn(true, true);

                if (args.Results == NetFreamResults.MACS_COMMAND_OK)
                {
                    CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, strSaveToModuleFlashSucceed, str_TitleInfo);
                }
                else
                {
                    CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, strSaveToModuleFlashFailed + args.Results.ToString(), str_TitleInfo);
                }
            }
            #endregion
        }

        private void LCTCorrection_SendFileEvent(object sender, OperationFileEventArgs e)
        {
        }

        /// <summary>
        /// Handles the result of uploading coefficients to the hardware. It has three paths: a
        /// record-upload path, a full-auto path and a manual path.
        /// </summary>
        private void LCTCorrection_LCTUploadCoefficientsResult(object sender, UpLoadCoefficientEventArgs e)
        {
            #region
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new UpLoadCoefficientsEventHandler(LCTCorrection_LCTUploadCoefficientsResult), new object[] { sender, e });
                    return;
                }
                // While a target value is being modified, the result is ignored completely. The
                // method returns before the timeout timer or any UI element is touched.
                if (this._isModifyTarget)
                {//"修改目标值过程不做流程处理"
                    return;
                }
                if (_timerOut.Enabled)
                {
                    _timerOut.Enabled = false;
                }

                // Called for every other result before the paths split, so it runs whether the
                // upload succeeded or not.
                SetCabinetRGBDisplay(0, 4, true);

                // Record-upload mode tells OnRecordCoefsUpLoadCompletedEvent the result and shows
                // a message. It then clears the flag so the next upload takes the normal path, and
                // returns before the step marker, full-auto or progress handling.
                if (Form_Main.IsRecordUploadCoefs)
                {
                    OnRecordCoefsUpLoadCompletedEvent(sender, new RecordCoefsUpLoadCompletedEventArgs(e.Results));

                    if (e.Results == NetFreamResults.MACS_COMMAND_OK)
                    {
                        string strInfo = "系数上传完成！";
                        if (_infoTable != null && _infoTable.Contains(("str_WriteCoefsSucceed").ToLower()))
                        {
                            strInfo = (String)_infoTable[("str_WriteCoefsSucceed").ToLower()];
                        }
                        CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, strInfo, str_TitleInfo);
                    }
                    else
                    {
                        string strInfo = "系数上传失败：";
                        if (_infoTable != null && _infoTable.Contains(("str_WriteCoefsFailed").ToLower()))
                        {
                            strInfo = (String)_infoTable[("str_WriteCoefsFailed").ToLower()];
                        }
                        CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, strInfo + e.Results.ToString(), str_TitleInfo);
                    }
                    Form_Main.IsRecordUploadCoefs = false;
                    return;
                }

                // On the normal path the status label and the UpLoadCoefs step marker are updated
                // first, for both full-auto and manual mode.
                if (e.Results == NetFreamResults.MACS_COMMAND_OK)
                {
                    string strInfo = "系数上传完成！";
                    if (_infoTable != null && _infoTable.Contains(("str_WriteCoefsSucceed").ToLower()))
                    {
                        strInfo = (String)_infoTable[("str_WriteCoefsSucceed").ToLower()];
                    }
                    this.toolStripStatusLabel_info.Text = strInfo;
                    AdjustPicBoxLblImgColor(CorrectStepsType.UpLoadCoefs, MarkImagStateType.Succeed);
                }
                else
                {
                    string strInfo = "系数上传失败：";
                    if (_infoTable != null && _infoTable.Contains(("str_WriteCoefsFailed").ToLower()))
                    {
                        strInfo = (String)_infoTable[("str_WriteCoefsFailed").ToLower()];
                    }
                    this.toolStripStatusLabel_info.Text = strInfo + e.Results.ToString();
                    AdjustPicBoxLblImgColor(CorrectStepsType.UpLoadCoefs, MarkImagStateType.Failed);
                }
                // In full-auto mode a success sets _manualWaitEvent so the sequence moves on. A
                // failure stops it with the failed text plus the result code.
                if (_bFullAutoCorrecting)
                {
                    if (e.Results == NetFreamResults.MACS_COMMAND_OK)
                    {
                        _manualWaitEvent.Set();
                    }
                    else
                    {
                        string strInfo = "系数上传失败：";
                        if (_infoTable != null && _infoTable.Contains(("str_WriteCoefsFailed").ToLower()))
                        {
                            strInfo = (String)_infoTable[("str_WriteCoefsFailed").ToLower()];
                        }
                        StopFullAutoCorrect(strInfo + e.Results.ToString());
                    }
                }
                else
                {
                    // In manual mode the progress timer stops and the bar is filled before the
                    // message box appears. The start buttons are re-enabled after the box returns.
                    this.timer_progressCtrl.Stop();

                    this.toolStripProgressBar_correct.Value = this.toolStripProgressBar_correct.Maximum;
                    if (e.Results == NetFreamResults.MACS_COMMAND_OK)
                    {
                        string strInfo = "系数上传完成！";
                        if (_infoTable != null && _infoTable.Contains(("str_WriteCoefsSucceed").ToLower()))
                        {
                            strInfo = (String)_infoTable[("str_WriteCoefsSucceed").ToLower()];
                        }
                        CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, strInfo, str_TitleInfo);
                    }
                    else
                    {
                        string strInfo = "系数上传失败：";
                        if (_infoTable != null && _infoTable.Contains(("str_WriteCoefsFailed").ToLower()))
                        {
                            strInfo = (String)_infoTable[("str_WriteCoefsFailed").ToLower()];
                        }
                        CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, strInfo + e.Results.ToString(), str_TitleInfo);
                    }
                    this.Enabled3PanelStartBtn(true, true);
                }
            }
            catch (Exception Ex)
            {
                // Any exception in the handler is only written to the trace output. The UI stays
                // in whatever state it had reached when the exception occurred.
                ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:Tab_Correct--LCTCorrection_LCTUploadCoefficientsResult---ERROR!!!" + Ex.ToString());
            }
            #endregion
        }

        /// <summary>
        /// Programs the display region, colour, intensity and pattern shown to the camera, and
        /// switches correction output on or off. Any failure stops the current analysis.
        /// </summary>
        private void SetRGBDisplay(object sender, SetDisplaySectionEventArgs e)
        {
            try
            {
                #region
                if (this.InvokeRequired)
                {
                    this.Invoke(new SetDisplaySectionEventHandler(SetRGBDisplay), new object[] { sender, e });
                    return;
                }
                _bSetDisplayFailed = false;

                // End column and row are inclusive, computed as begin + count - 1. For example,
                // PixelBegCol 16 with PixelColCount 32 gives end column 47. The colour and pattern
                // enums are cast through int to long for the library call.
                long result = Form_Main.LCTCorrection.LCT3_SetDisplaySection((long)e.DisplayZone.PixelBegCol, (long)e.DisplayZone.PixelBegRow, (long)(e.DisplayZone.PixelColCount + e.DisplayZone.PixelBegCol - 1), (long)(e.DisplayZone.PixelRowCount + e.DisplayZone.PixelBegRow - 1), (long)e.Intensity, (long)(int)e.DisplayColor, (long)(int)e.Pattern);
                // Correction is set according to e.bCorrection even when the section call has
                // already failed. Both return codes are then checked together.
                long resultCorrection = Form_Main.LCTCorrection.LCT3_EnableCorrection(e.bCorrection);
                // A nonzero code from either call counts as failure.
                if (result != 0 || resultCorrection != 0)
                {
                    // In full-auto mode _bSetDisplayFailed is set so the sequence can see the
                    // failure, and the stop reason is prefixed with the display colour. In manual
                    // mode the camera analysis is stopped instead.
                    if (_bFullAutoCorrecting)
                    {
                        _bSetDisplayFailed = true;
                        string strInfo = "分析亮度值失败！错误码：";
                        if (_infoTable != null && _infoTable.Contains(("str_AnalyseLumFailed").ToLower()))
                        {
                            strInfo = (String)_infoTable[("str_AnalyseLumFailed").ToLower()];
                        }

                        StopFullAutoCorrect(e.DisplayColor.ToString() + ": " + strInfo);

                    }
                    else
                    {
                        StopCameraAnalyseLed();

                    }

                    ChangePicLblFromLedColor(e.DisplayColor, MarkImagStateType.Failed);
                    // Each nonzero code is reported through ErrLCTManager separately, so a double
                    // failure gives two reports.
                    if (result != 0)
                    {
                        Form_Main.ErrLCTManager(result, this);
                    }
                    if (resultCorrection != 0)
                    {
                        Form_Main.ErrLCTManager(resultCorrection, this);
                    }


                }
                else
                {
                    _bSetDisplayFailed = false;
                }
                #endregion
            }
            catch (Exception Ex)
            {
                ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:Tab_Correct--SetRGBDisplay---ERROR!!!" + Ex.ToString());
            }
        }

        /// <summary>
        /// Handles progress and results of LED brightness analysis for one colour. Errors end the
        /// analysis and restore the panels for the selected mode. A successful end records dead
        /// LEDs, and in pre-correct mode it stores edge coefficients.
        /// </summary>
        private void ChangeCurrentStation(object sender, SetCurrentResultEventArgs e)
        {
            try
            {
                #region
                if (this.InvokeRequired)
                {
                    this.Invoke(new SetCurrentResultEventHandler(ChangeCurrentStation), new object[] { sender, e });
                    return;
                }
                if (_timerOut.Enabled)
                {
                    _timerOut.Enabled = false;
                }


                string strSuccessAnalysis = "分析亮度值完毕！";
                if (_infoTable != null && _infoTable.Contains(("str_AnalyseLumFinished").ToLower()))
                {
                    strSuccessAnalysis = (String)_infoTable[("str_AnalyseLumFinished").ToLower()];
                }

                // Chooses the step marker to mark. For LEDW or any other colour the AnalyseRLed
                // default remains.
                CorrectStepsType imgType = CorrectStepsType.AnalyseRLed;
                switch (e.CurrentColor)
                {
                    case LEDColorType.LEDR:
                        imgType = CorrectStepsType.AnalyseRLed;
                        break;
                    case LEDColorType.LEDG:
                        imgType = CorrectStepsType.AnalyseGLed;
                        break;
                    case LEDColorType.LEDB:
                        imgType = CorrectStepsType.AnalyseBLed;
                        break;
                }


                // On a camera error the timer is stopped: Change(-1, -1) is Timeout.Infinite for
                // both due time and period. The panels are restored according to the mode radio
                // button.
                if (e.Correctevent == CorrectEventType.CameraError)
                {
                    _bStoppingAnalyseLed = false;
                    if (_timer != null)
                    {
                        _timer.Change(-1, -1);
                    }
                    ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:Tab_Correct--ChangeCurrentStation校正：超时计时终止！");
                    string str_CorrectionStopped = "校正已终止！";
                    if (_infoTable != null && _infoTable.Contains(("str_CorrectStopped").ToLower()))
                    {
                        str_CorrectionStopped = (String)_infoTable[("str_CorrectStopped").ToLower()];
                    }
                    this.toolStripStatusLabel_info.Text = str_CorrectionStopped;
                    if (radioButton_preCorrect.Checked)
                    {
                        // Pre-correct and auto modes re-enable the mode panel. Pre-correct also
                        // re-enables the colour panel, and auto re-enables the coefficient
                        // buttons. Any other mode passes true as the first argument of
                        // AdjustPanelTimerProgress.
                        AdjustPanelTimerProgress(false, false, this.toolStripProgressBar_correct.Maximum);
                        panel_correctMode.Enabled = true;
                        panel_correctColor.Enabled = true;
                    }
                    else if (radioButton_autoCorrect.Checked)
                    {
                        AdjustPanelTimerProgress(false, false, this.toolStripProgressBar_correct.Maximum);
                        panel_correctMode.Enabled = true;
                        EnableCoefRelatedBtnFromAutoList();
                    }
                    else
                    {
                        AdjustPanelTimerProgress(true, false, this.toolStripProgressBar_correct.Maximum);
                    }
                    AdjustPicBoxLblImgColor(imgType, MarkImagStateType.Failed);

                    // This return skips CopyFile and the _manualWaitEvent signal below.
                    return;
                }
                else if (e.Error != 0)
                {
                    _bStoppingAnalyseLed = false;
                    if (_timer != null)
                    {
                        _timer.Change(-1, -1);
                    }
                    ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:Tab_Correct--ChangeCurrentStatio校正：超时计时终止！");
                    AdjustPicLblFromLedColor(e.CurrentColor, MarkImagStateType.Failed);
                    string strAnalyseLumFailed = "分析亮度值失败！错误码：";
                    if (_infoTable != null && _infoTable.Contains(("str_AnalyseLumFailed").ToLower()))
                    {
                        strAnalyseLumFailed = (String)_infoTable[("str_AnalyseLumFailed").ToLower()];
                    }
                    this.toolStripStatusLabel_info.Text = strAnalyseLumFailed + e.Error.ToString();


                    string str_CorrectionStopped = "校正已终止！";
                    if (_infoTable != null && _infoTable.Contains(("str_CorrectStopped").ToLower()))
                    {
                        str_CorrectionStopped = (String)_infoTable[("str_CorrectStopped").ToLower()];
                    }
                    // This overwrites the failed-with-code text set a few lines above, so the
                    // label ends up showing the stopped text.
                    this.toolStripStatusLabel_info.Text = str_CorrectionStopped;

                    this.toolStripStatusLabel_errinfo.Text = "";
                    AdjustPicBoxLblImgColor(imgType, MarkImagStateType.Failed);
                    Form_Main.ErrCorrectManager(e.Error, this);
                    if (radioButton_preCorrect.Checked)
                    {
                        AdjustPanelTimerProgress(false, false, this.toolStripProgressBar_correct.Maximum);
                        panel_correctMode.Enabled = true;
                        panel_correctColor.Enabled = true;
                    }
                    else if (radioButton_autoCorrect.Checked)
                    {
                        AdjustPanelTimerProgress(false, false, this.toolStripProgressBar_correct.Maximum);
                        panel_correctMode.Enabled = true;
                        EnableCoefRelatedBtnFromAutoList();
                    }
                    else
                    {
                        AdjustPanelTimerProgress(true, false, this.toolStripProgressBar_correct.Maximum);
                    }

                    return;
                }

                // The second-collection event only reports progress on the status label.
                if (e.Correctevent == CorrectEventType.SecondColloct)
                {
                    string str_firstCollectComplete = "第一次采图完毕，正在进行第二次采图...";
                    if (_infoTable != null && _infoTable.Contains(("str_FirstCollectImgFinished").ToLower()))
                    {
                        str_firstCollectComplete = (String)_infoTable[("str_FirstCollectImgFinished").ToLower()];
                    }
                    this.toolStripStatusLabel_info.Text = e.CurrentColor + ": " + str_firstCollectComplete;
                }
                else if (e.Correctevent == CorrectEventType.CorrectSuccessEnd)
                {
                    this.toolStripStatusLabel_info.Text = e.CurrentColor + ": " + strSuccessAnalysis;

                    // A module error found during the computation is shown on the error label,
                    // prefixed with the colour.
                    if (e.ErrComputeJudge == ErrComputeJudge.CorrectModuleErr)
                    {
                        this.toolStripStatusLabel_errinfo.Text = e.CurrentColor + "-" + str_ModuleErr;
                    }
                    AdjustPicLblFromLedColor(e.CurrentColor, MarkImagStateType.Succeed);


                    List<Point> deadLedList = new List<Point>();
                    // The dead LEDs found for this colour are counted into DeadLedList under the
                    // colour. Each one is then stored against the current cabinet's ID.
                    Form_Main.CorrectManager.AnalyseDeadLed(e.CurrentColor, ref deadLedList);

                    _curCoefCabObject.DeadLedList[e.CurrentColor] = deadLedList.Count;

                    for (int i = 0; i < deadLedList.Count; i++)
                    {
                        // The single _deadPixPos object is filled in again for each LED before
                        // each AddCabDeadLed call.
                        _deadPixPos.Color = (LedColorType)e.CurrentColor;
                        _deadPixPos.PixCol = deadLedList[i].X;
                        _deadPixPos.PixRow = deadLedList[i].Y;
                        Form_Main.DBOperation.AddCabDeadLed(_curCoefCabObject.ID, _deadPixPos);
                    }

                    // The dead-LED label is updated only when the colour selected in the combo box
                    // equals the colour just analysed, for red, green or blue.
                    if ((((LEDColorType)comboBox_RGBDead.SelectedValue) == LEDColorType.LEDR && e.CurrentColor == LEDColorType.LEDR)
                         || (((LEDColorType)comboBox_RGBDead.SelectedValue) == LEDColorType.LEDG && e.CurrentColor == LEDColorType.LEDG)
                         || (((LEDColorType)comboBox_RGBDead.SelectedValue) == LEDColorType.LEDB && e.CurrentColor == LEDColorType.LEDB))
                    {
                        label_deadLedNum.Text = deadLedList.Count.ToString();
                    }

                    // Routine correction finishes when the last colour arrives: blue in RGB mode,
                    // or the single colour otherwise. Earlier colours in RGB mode leave the panels
                    // as they are.
                    if (radioButton_routineCorrect.Checked)
                    {
                        if ((radioButton_rgbLed.Checked && e.CurrentColor == LEDColorType.LEDB) || !radioButton_rgbLed.Checked)
                        {
                            AdjustPanelTimerProgress(true, false, this.toolStripProgressBar_correct.Maximum);
                            if (radioButton_rgbLed.Checked && e.CurrentColor == LEDColorType.LEDB)
                            {
                                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, strSuccessAnalysis, str_TitleInfo);
                            }
                            else
                            {
                                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, e.CurrentColor + ": " + strSuccessAnalysis, str_TitleInfo);
                            }
                        }
                    }
                    else if (radioButton_preCorrect.Checked)
                    {
                        // Pre-correct mode stores the edge coefficients for the analysed colour.
                        // White writes nothing.
                        EdgeCoe cabEdge;
                        switch (e.CurrentColor)
                        {
                            case LEDColorType.LEDR:
                                cabEdge = Form_Main.CorrectManager.RLedEdgeCoe;
                                Form_Main.DBOperation.WritePreCorrectEdge(true, LedColorType.Red,
                                    new EdgeCoeValue(cabEdge.cabincoeTop, cabEdge.cabincoeBottom, cabEdge.cabincoeLeft, cabEdge.cabincoeRight));

                                break;
                            case LEDColorType.LEDG:
                                cabEdge = Form_Main.CorrectManager.GLedEdgeCoe;
                                Form_Main.DBOperation.WritePreCorrectEdge(true, LedColorType.Green,
                                    new EdgeCoeValue(cabEdge.cabincoeTop, cabEdge.cabincoeBottom, cabEdge.cabincoeLeft, cabEdge.cabincoeRight));

                                break;
                            case LEDColorType.LEDB:
                                cabEdge = Form_Main.CorrectManager.BLedEdgeCoe;
                                Form_Main.DBOperation.WritePreCorrectEdge(true, LedColorType.Blue,
                                    new EdgeCoeValue(cabEdge.cabincoeTop, cabEdge.cabincoeBottom, cabEdge.cabincoeLeft, cabEdge.cabincoeRight));

                                break;
                            case LEDColorType.LEDW:
                                break;
                        }
                        if ((radioButton_rgbLed.Checked && e.CurrentColor == LEDColorType.LEDB) || !radioButton_rgbLed.Checked)
                        {
                            AdjustPanelTimerProgress(false, false, this.toolStripProgressBar_correct.Maximum);
                            panel_correctMode.Enabled = true;
                            panel_correctColor.Enabled = true;

                            string strPreCorrectFinished = "预校正完成！";
                            if (_infoTable != null && _infoTable.Contains(("str_PreCorrectFinished").ToLower()))
                            {
                                strPreCorrectFinished = (String)_infoTable[("str_PreCorrectFinished").ToLower()];
                            }
                            if (radioButton_rgbLed.Checked && e.CurrentColor == LEDColorType.LEDB)
                            {
                                // _bPreCorrectCompleted is set only when an RGB pre-correction
                                // finishes with blue. A single-colour pre-correction shows its
                                // message without setting it.
                                _bPreCorrectCompleted = true;
                                AdjustLablePreCorrectInfo();
                                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, strPreCorrectFinished, str_TitleInfo);
                            }
                            else
                            {
                                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, e.CurrentColor + ": " + strPreCorrectFinished, str_TitleInfo);
                            }

                        }
                    }
                }
                // Runs for every event that gets past the error checks, including second
                // collection and events other than success end.
                CopyFile();


                // Only a successful end releases the full-auto sequence. Second-collection events
                // leave it waiting.
                if (e.Correctevent == CorrectEventType.CorrectSuccessEnd)
                {
                    if (_bFullAutoCorrecting)
                    {
                        _manualWaitEvent.Set();
                    }


                }
                #endregion
            }
            catch (Exception Ex)
            {
                ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:Tab_Correct--ChangeCurrentStation---ERROR!!" + Ex.ToString());
            }
        }

        /// <summary>
        /// The database can report a completed coefficient write off the UI thread. The report is
        /// marshalled onto the UI thread and forwarded through OnDBWriteCoefsEndedEvent, and
        /// exceptions are only written to the trace output.
        /// </summary>
        void DBOperation_WriteCoefsCompletedEvent(object sender, CabinetDBWriteCompletedEventArgs Args)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new CabinetDBWriteCompletedEventHandler(DBOperation_WriteCoefsCompletedEvent), new object[] { sender, Args });
                    return;
                }
                OnDBWriteCoefsEndedEvent(sender, Args);
            }
            catch (Exception Ex)
            {
                ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:Tab_Correct--DBOperation_WriteCoefsCompletedEvent---ERROR!!" + Ex.ToString());
            }
        }

    }
}
