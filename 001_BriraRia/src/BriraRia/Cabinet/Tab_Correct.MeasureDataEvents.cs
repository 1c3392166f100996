/*
 * Handles the results that arrive during cabinet calibration and hands them back to the UI thread
 * and to the waiting correction flow. Per-pixel red, green and blue luminance is written to the
 * database. Colorimeter readings are collected for red, then green, then blue, tracked by
 * _curColorIndex, and the full triple is pushed to CorrectManager and MeasLvList. Coefficients
 * read back from the device are checked against the cabinet's own coefficients, and single-color
 * process errors are handled. Most handlers signal _manualWaitEvent and set _isAutoMeasusreOver or
 * _isMeasusreOver to release the flow that waits on each step.
 */
using System;
using System.Drawing;
using System.Timers;
using System.Windows.Forms;
using LCT3Lib;
using IPAddressControlLib;
using Nova.Control;
using Nova.Control.Correct;
using Nova.Control.Panel;
using Nova.Database;
using Nova.Correct.Base;
using Nova.Correct.Application;
using Nova.Correct.AuthorManage;
using Nova.Correct.ColorimeterManage;
using Nova.Correct.Log;
using Nova.Correct.QuickViewCorrect;
using Nova.Correct.QuickViewCorrect.CommunicationFile;
using Nova.LCT.CorrectionProtocol;
using Nova.Resource.Language;
using Nova.Windows.Forms;
using BriraRia.Correct.LCTScannerCommunicate;
using Nova.Cabinet.ProjectManage;

using System.Linq;

namespace BriraRia.Cabinet
{
    public partial class Tab_Correct : UserControl
    {
        #region WritePixelLum 写入各像素的亮度
        /// <summary>
        /// 写入各像素的亮度
        /// </summary>
        private void WritePixelLum(string str_DBWriteCoefsFailed)
        {
            // Shows the "overwriting luminance" status before the table is built and sent to the
            // database.
            toolStripStatusLabel_info.Text = str_CoefOverWrittingLum;

            // Three entries per pixel, interleaved as red, green, blue, so the table is sized from
            // RedLum's length times three.
            CIE_XYZ[] measArg = new CIE_XYZ[Form_Main.CorrectManager.RedLum.Length * 3];
            int n = 0;
            int f = 0;
            // Walks the pixels row by row. f rises by three per pixel, so f always equals n * 3.
            for (int di = 0; di < _curCoefCabObject.PixRows; di++)
            {
                for (int dj = 0; dj < _curCoefCabObject.PixCols; dj++)
                {
                    // Row-major pixel index. For example, with PixCols = 4, pixel di = 1, dj = 2
                    // gives n = 6, and its entries fill measArg[18], [19] and [20].
                    n = di * _curCoefCabObject.PixCols + dj;

                    measArg[f] = new CIE_XYZ();//红
                    measArg[f].Lum = Form_Main.CorrectManager.RedLum[n];
                    f++;
                    measArg[f].Lum = Form_Main.CorrectManager.GreenLum[n];
                    f++;
                    measArg[f].Lum = Form_Main.CorrectManager.BlueLum[n];
                    f++;
                }
            }

            // The write covers the whole cabinet, from corner (0,0) to the inclusive corner
            // (PixCols-1, PixRows-1). A 4 x 3 cabinet is written as (0,0) to (3,2).
            CabinetDBOperateResType res = Form_Main.DBOperation.WriteCabMeasures(_curCoefCabObject.ID, 0, 0, _curCoefCabObject.PixCols - 1, _curCoefCabObject.PixRows - 1, measArg);

            // Only a failed write is handled here. It re-enables the start buttons so the user can
            // retry, then reports the caller-supplied failure text.
            if (res != CabinetDBOperateResType.Succeed)
            {
                //按钮
                Enabled3PanelStartBtn(true, true);

                CustomMessageBox.ShowTopMostCustomMessageBox(ParentForm, str_DBWriteCoefsFailed, str_TitleInfo);
            }
        }
        #endregion

        #region DBOperation_WriteMeasuresCompletedEvent 完成写测量值到数据库
        private void DBOperation_WriteMeasuresCompletedEvent(object sender, CabinetDBWriteCompletedEventArgs Args)
        {
            // Database completion can arrive on a worker thread. The handler re-invokes itself
            // synchronously on the UI thread and returns, so the forwarding below runs once, on
            // the UI thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new CabinetDBWriteCompletedEventHandler(DBOperation_WriteMeasuresCompletedEvent), new object[] { sender, Args });
                return;
            }
            OnDBWriteCoefsEndedEvent(sender, Args);
        }
        #endregion

        #region 色度计调试
        /// <summary>
        /// 色度计调试  预测量事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="Args">事件数据</param>
        private void LightgunManager_PreMeasCompletedToAutoEvent(object sender, PreMeasureEventArgs Args)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new PreMeasureEventHandler(LightgunManager_PreMeasCompletedToAutoEvent), new object[] { sender, Args });
                    return;
                }
                // A successful pre-measure needs no action here. Only a failure marks the
                // light-gun step as failed and releases the waiting flow.
                if (Args.Res != LightGunErrType.Succeed)
                {
                    AdjustPicBoxLblImgColor(CorrectStepsType.LightGunMeasLum, MarkImagStateType.Failed);
                    if (_infoTable != null && _infoTable.Contains("str_LightGunMeasError".ToLower()))
                    {
                        string str_temp = (string)_infoTable["str_LightGunMeasError".ToLower()];
                    }

                    // The wait event is signalled before the error is reported, so the waiting
                    // correction flow is released first.
                    _manualWaitEvent.Set();

                    Form_Main.ErrLightGunManager(Args.Res, ParentForm);
                }
            }
            catch (Exception ex)
            {
                ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:Tab_Correct--LightgunManager_PreMeasCompletedToAutoEvent--ERROR!!" + ex.ToString());
            }
        }

        /// <summary>
        /// 色度计调试  接收数据事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="Args">事件数据</param>
        private void LightgunManager_ReciveMeasDataFromAutoEvent(object sender, ReciveMeasureDataEventArgs Args)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    // Same UI-thread marshalling as the other handlers. Every state change below
                    // happens on the UI thread.
                    this.Invoke(new Nova.Correct.ColorimeterManage.ReciveMeasureDataEventHandler(LightgunManager_ReciveMeasDataFromAutoEvent), new object[] { sender, Args });
                    return;
                }
                // The latest result is kept in a field, so code outside this handler can see
                // whether the last reading failed.
                _lightGunErrType = Args.Res;
                if (Args.Res == LightGunErrType.Succeed)//测量成功
                {
                    // _curColorIndex selects which primary this reading belongs to: 1 is red, 2 is
                    // green, 3 is blue. Any other value stores nothing, but the index still
                    // advances.
                    if (_curColorIndex == 1)
                    {
                        RLedxyz.x = Args.MeasData.Cx;
                        RLedxyz.y = Args.MeasData.Cy;
                        // Chromaticity coordinates sum to 1, so z is derived from the measured x
                        // and y.
                        RLedxyz.z = 1 - RLedxyz.x - RLedxyz.y;
                        // XYZ holds Lv divided by y, so Lum = y * XYZ later gives back the
                        // measured luminance. For example, Lv = 300 and y = 0.3 give XYZ = 1000,
                        // and 0.3 * 1000 = 300.
                        RLedxyz.XYZ = Convert.ToDouble(Args.MeasData.Lv) / RLedxyz.y;
                        ErrMessageWrite.OutputTraceString(string.Format("光枪测量值：红色 亮度：{0} Cx：{1} Cy：{2}", Args.MeasData.Lv, Args.MeasData.Cx, Args.MeasData.Cy));
                    }
                    else if (_curColorIndex == 2)
                    {
                        GLedxyz.x = Args.MeasData.Cx;
                        GLedxyz.y = Args.MeasData.Cy;
                        GLedxyz.z = 1 - GLedxyz.x - GLedxyz.y;
                        GLedxyz.XYZ = Convert.ToDouble(Args.MeasData.Lv) / GLedxyz.y;
                        ErrMessageWrite.OutputTraceString(string.Format("光枪测量值：绿色 亮度：{0} Cx：{1} Cy：{2}", Args.MeasData.Lv, Args.MeasData.Cx, Args.MeasData.Cy));
                    }
                    else if (_curColorIndex == 3)
                    {
                        BLedxyz.x = Args.MeasData.Cx;
                        BLedxyz.y = Args.MeasData.Cy;
                        BLedxyz.z = 1 - BLedxyz.x - BLedxyz.y;
                        BLedxyz.XYZ = Convert.ToDouble(Args.MeasData.Lv) / BLedxyz.y;
                        ErrMessageWrite.OutputTraceString(string.Format("光枪测量值：蓝色 亮度：{0} Cx：{1} Cy：{2}", Args.MeasData.Lv, Args.MeasData.Cx, Args.MeasData.Cy));
                    }

                    // The index advances after every successful reading. Reaching 4 means all
                    // three primaries have been measured.
                    _curColorIndex++;

                    // In full-auto mode this handler chains the next measurement itself. In manual
                    // mode, every successful reading finishes the step straight away.
                    if (_bFullAutoCorrecting)
                    {
                        // Only after blue (index 4) are the results published and the auto flow
                        // released.
                        if (_curColorIndex >= 4)
                        {
                            AdjustPicBoxLblImgColor(CorrectStepsType.LightGunMeasLum, MarkImagStateType.Succeed);
                            string str_temp = "色度计测量完成!";

                            if (_infoTable != null && _infoTable.Contains("str_LightGunMeasCompleted".ToLower()))
                            {
                                str_temp = (string)_infoTable["str_LightGunMeasCompleted".ToLower()];
                            }
                            // The text of the result value is appended to the completion message.
                            toolStripStatusLabel_info.Text = str_temp + Args.Res;

                            // All three primaries are handed to the correction manager together,
                            // in chroma measuring mode.
                            Form_Main.CorrectManager.SetLedCIE(RLedxyz, GLedxyz, BLedxyz, GunMeasureMode.Chroma);

                            // One CIE_XYZ variable is refilled and stored three times in
                            // MeasLvList, keyed by LED color. Each Lum is y * XYZ, which is the
                            // measured Lv.
                            CIE_XYZ measLvItems = new CIE_XYZ();
                            measLvItems.Cx = RLedxyz.x;
                            measLvItems.Cy = RLedxyz.y;
                            measLvItems.Lum = RLedxyz.y * RLedxyz.XYZ;
                            _curCoefCabObject.MeasLvList[LEDColorType.R] = measLvItems;

                            measLvItems.Cx = GLedxyz.x;
                            measLvItems.Cy = GLedxyz.y;
                            measLvItems.Lum = GLedxyz.y * GLedxyz.XYZ;
                            _curCoefCabObject.MeasLvList[LEDColorType.G] = measLvItems;

                            measLvItems.Cx = BLedxyz.x;
                            measLvItems.Cy = BLedxyz.y;
                            measLvItems.Lum = BLedxyz.y * BLedxyz.XYZ;
                            _curCoefCabObject.MeasLvList[LEDColorType.B] = measLvItems;

                            // The full-auto path sets _isAutoMeasusreOver, while the manual path
                            // sets _isMeasusreOver. The waiting flow reads these flags once the
                            // event is signalled.
                            _isAutoMeasusreOver = true;
                            _manualWaitEvent.Set();
                        }
                        else
                        {
                            // Starts the measurement for the next color (2 or 3). Its reading
                            // returns through this same handler, which advances the index again.
                            LightGunErrType _iErr = LightGunMeasLum(_curColorIndex);
                            if (_iErr != LightGunErrType.Succeed)
                            {
                                //处理错误消息提示
                                _isAutoMeasusreOver = true;
                                _manualWaitEvent.Set();
                                Form_Main.ErrLightGunManager(_iErr, ParentForm);
                            }
                        }
                    }
                    else
                    {
                        // In manual mode the current R, G and B values are published after one
                        // successful reading. Primaries not measured in this session keep whatever
                        // values they already held.
                        AdjustPicBoxLblImgColor(CorrectStepsType.LightGunMeasLum, MarkImagStateType.Succeed);
                        string str_temp = "色度计测量完成!";

                        if (_infoTable != null && _infoTable.Contains("str_LightGunMeasCompleted".ToLower()))
                        {
                            str_temp = (string)_infoTable["str_LightGunMeasCompleted".ToLower()];
                        }
                        toolStripStatusLabel_info.Text = str_temp + Args.Res;

                        Form_Main.CorrectManager.SetLedCIE(RLedxyz, GLedxyz, BLedxyz, GunMeasureMode.Chroma);

                        CIE_XYZ measLvItems = new CIE_XYZ();
                        measLvItems.Cx = RLedxyz.x;
                        measLvItems.Cy = RLedxyz.y;
                        measLvItems.Lum = RLedxyz.y * RLedxyz.XYZ;
                        _curCoefCabObject.MeasLvList[LEDColorType.R] = measLvItems;

                        measLvItems.Cx = GLedxyz.x;
                        measLvItems.Cy = GLedxyz.y;
                        measLvItems.Lum = GLedxyz.y * GLedxyz.XYZ;
                        _curCoefCabObject.MeasLvList[LEDColorType.G] = measLvItems;

                        measLvItems.Cx = BLedxyz.x;
                        measLvItems.Cy = BLedxyz.y;
                        measLvItems.Lum = BLedxyz.y * BLedxyz.XYZ;
                        _curCoefCabObject.MeasLvList[LEDColorType.B] = measLvItems;

                        _isMeasusreOver = true;
                        _manualWaitEvent.Set();
                    }

                }
                else
                {
                    AdjustPicBoxLblImgColor(CorrectStepsType.LightGunMeasLum, MarkImagStateType.Failed);
                    if (_infoTable != null && _infoTable.Contains("str_LightGunMeasError".ToLower()))
                    {
                        string str_temp = (string)_infoTable["str_LightGunMeasError".ToLower()];
                    }

                    // On failure, both flags are set, so the flow is released whether it was
                    // waiting in full-auto or manual mode.
                    _isAutoMeasusreOver = true;
                    _isMeasusreOver = true;
                    _manualWaitEvent.Set();

                    Form_Main.ErrLightGunManager(Args.Res, ParentForm);
                }
            }
            catch (Exception ex)
            {
                ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:Tab_Correct--LightgunManager_ReciveMeasDataFromAutoEvent---ERROR!!!" + ex.ToString());
            }
        }
        #endregion

        #region 对准协议
        /// <summary>
        /// Handles coefficient data read back from the LCT device for the correction check.
        /// </summary>
        private void LCTCorrection_GetDataEvent(object sender, OperationDataEventArgs e)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new OperationDataEventHandler(LCTCorrection_GetDataEvent), new object[] { sender, e });
                    return;
                }
                // Read-back data is acted on only during full-auto correction. Otherwise the
                // handler ignores it.
                if (!_bFullAutoCorrecting)
                {
                    return;
                }
                string strRes = "";
                // Starts at Wait, but every branch below replaces it with Succeed or Failed before
                // it is applied.
                MarkImagStateType res = MarkImagStateType.Wait;
                //接上次的校正核对的操作 
                if (e.Results == NetFreamResults.Sucess)
                {
                    CoefsPackageData coefsPD = new CoefsPackageData(); //校正系数解析包
                    int curCabID = 0;
                    System.Drawing.Rectangle checkRect = System.Drawing.Rectangle.Empty;

                    // Reads the cabinet ID and the rectangle to check from the packet's extra
                    // info. Only the rectangle is used afterwards.
                    Nova.LCT.CorrectionProtocol.CustomSerialDeserial.DeserialCoefsAddInfo(e.AddInfo, ref curCabID, ref checkRect);

                    // FromByte returning false is reported as a failure to decode (decompress) the
                    // received coefficients.
                    bool isSucceed = coefsPD.FromByte(e.Data);
                    if (isSucceed)
                    {
                        // The parsed per-pixel coefficient matrices must match
                        // _curCoefCabObject.Coefs within checkRect for the check to pass.
                        isSucceed = CompareCoefsEquals(coefsPD.PixelCoefsMatrixList, _curCoefCabObject.Coefs, checkRect);
                        if (isSucceed)
                        {
                            //核对正确
                            string str = "校正核对成功！";
                            if (_infoTable != null && _infoTable.Contains("str_CorrectCheckSucceed".ToLower()))
                            {
                                str = (string)_infoTable["str_CorrectCheckSucceed".ToLower()];
                            }
                            strRes = str;

                            res = MarkImagStateType.Succeed;

                            toolStripStatusLabel_info.Text = str;
                            AdjustPicBoxLblImgColor(CorrectStepsType.CorrectCheck, MarkImagStateType.Succeed);
                        }
                        else
                        {
                            //核对错误
                            string str = "校正核对结果：校正数据不一致！";
                            if (_infoTable != null && _infoTable.Contains("str_CorrectCheckWrongRes".ToLower()))
                            {
                                str = (string)_infoTable["str_CorrectCheckWrongRes".ToLower()];
                            }
                            strRes = str;

                            res = MarkImagStateType.Failed;
                        }
                    }
                    else
                    {
                        string str = "减压接收到的校正数据失败！";
                        if (_infoTable != null && _infoTable.Contains("str_deCodeFromByte".ToLower()))
                        {
                            str = (string)_infoTable["str_deCodeFromByte".ToLower()];
                        }
                        strRes = str;
                        res = MarkImagStateType.Failed;
                    }

                }
                else
                {
                    //接收到错误返回值
                    string str = "核对校正系数失败！";
                    if (_infoTable != null && _infoTable.Contains("str_CorrectCheckFailed".ToLower()))
                    {
                        str = (string)_infoTable["str_CorrectCheckFailed".ToLower()];
                    }
                    strRes = str;
                    res = MarkImagStateType.Failed;
                }
                // Whatever the outcome, the status text and the check-step image are updated from
                // strRes and res.
                toolStripStatusLabel_info.Text = strRes;
                AdjustPicBoxLblImgColor(CorrectStepsType.CorrectCheck, res);

                // In full-auto mode the result is handed back by signalling the wait event, not by
                // showing a dialog.
                if (_bFullAutoCorrecting)
                {
                    //无人值守
                    _manualWaitEvent.Set();
                }
                else
                {
                    AdjustPanelTimerProgress(true, false, toolStripProgressBar_correct.Maximum);
                    CustomMessageBox.ShowTopMostCustomMessageBox(ParentForm, strRes, str_TitleInfo);
                }
            }
            catch (Exception ex)
            {
                ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:Tab_Correct--LCTCorrection_GetDataEvent---ERROR!!!" + ex.ToString());
            }
        }

        #endregion

        /// <summary>
        /// Handles the result of one color's correction step from the correction process manager.
        /// </summary>
        private void _correctProcessManage_SingleColorResultEvent(object sender, SingleColorResultEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Nova.Correct.Application.SingleColorResultHandler(_correctProcessManage_SingleColorResultEvent), new object[] { sender, e });
                return;
            }

            // Once correction has been stopped, late results only close the processing text and
            // are otherwise ignored.
            if (_isStopCorrectProcess)
            {
                CloseProcessingText();
                return;
            }
            // IsAddCapture is cleared on every result that passes the stop check, before the error
            // code is examined.
            e.IsAddCapture = false;

            // ErrType values of 0 and 0x10000000 both pass through silently. Any other value is
            // handled as an error.
            if (e.ErrType != 0 && e.ErrType != 0x10000000)
            {
                // With auto equipment support, any error clears the list of scanned IDs.
                if (Form_Main.IsSuppotAutoEquipment && _lstScannedID != null && _lstScannedID.Count > 0)
                {
                    _lstScannedID.Clear();
                }

                // These three codes leave correction running. Only 0x701 shows a message, the
                // cabinet-module luminance notice, before returning.
                if (e.ErrType == 0x700 || e.ErrType == 0x701 || e.ErrType == 0x704)//出现某些情况，需继续
                {
                    if (e.ErrType == 0x701)
                    {
                        //箱体模组指标开启时色度计只能用于测量亮度无法调试  综合考虑采用此种
                        CustomMessageBox.ShowTopMostCustomMessageBox(ParentForm, str_CabinetModLumErr, str_TitleInfo, MessageBoxButtons.OK);
                    }
                    return;
                }
                ErrMessageWrite.OutputTraceString("调用线程终止111111111" + e.ErrType);
                // Every other error stops the correction before it is reported.
                StopCorrectEx(true);

                StepsType stepT = StepsType.R;
                // Maps the color that was being captured to its step for the error report. Red and
                // any unlisted color map to StepsType.R.
                switch (e.CaptureParam.ColorType)
                {
                    case DisplayColorType.Blue:
                        stepT = StepsType.B;
                        break;
                    case DisplayColorType.Green:
                        stepT = StepsType.G;
                        break;
                    case DisplayColorType.Red:
                    default:
                        stepT = StepsType.R;
                        break;
                }
                ErrMessage(stepT, e.ErrType, this);
            }
        }
    }

}
