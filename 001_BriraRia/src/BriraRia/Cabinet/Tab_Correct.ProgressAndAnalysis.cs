/*
 * Drives the operator-facing side of a cabinet correction run: it measures brightness, shows
 * progress, works out tile order and runs the target and step dialogs. Brightness comes from a
 * connected colorimeter or from values typed into a dialog. Capture order is a 1-based sequence
 * number for each screen tile, kept in row-major order. While LED images are analysed, step events
 * from the correction process manager update per-colour counters (currentRed, currentGreen,
 * currentBlue). Those counters are turned into progress text that RefreshProcessText marshals to
 * the UI thread and writes into the shared _frmProcessing window. The remaining handlers run modal
 * dialogs that change the shared CabinetParasData at Form_Main.BindingParas.List[0] and then save
 * the software parameters.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Data.OleDb;
using Nova.Correct.BarcodeManage;
using Nova.Correct.Application;
using Nova.Control;
using Nova.Control.Correct;
using System.Collections.Generic;
using BriraRia.Cabinet;
using Nova.Diagnostics;
using Nova.Correct.QuickViewCorrect.CommunicationFile;
using Nova.LCT.CorrectionProtocol;

using BriraRia.Correct.SaturationManager;

using Nova.Resource;

using Nova.Windows.Forms;
using Nova.LCT.GigabitSystem.DataClass;

namespace BriraRia.Cabinet
{
    public partial class Tab_Correct : System.Windows.Forms.UserControl
    {

        /// <summary>
        /// Handles step notifications from the correction process manager, which may arrive off the
        /// UI thread. Only the start of an LED-image analysis step in big-visual-angle mode updates
        /// the progress text.
        /// </summary>
        private void _correctProcessManage_ProcessStepInfoEvent(object sender, Nova.Correct.Application.ProcessStepInfoEventArgs e)
        {
            // All three conditions must hold; any other state or step, or normal visual-angle
            // mode, leaves the progress text as it is.
            if (Form_Main.VisualAngleInfo.IsBigVisualAngle && e.ProcessState == Nova.Correct.Application.ProcessState.Start && e.ProcessStep == Nova.Correct.Application.ProcessStep.AnalyzingLedImage)
            {
                if (Form_Main.IsUseDigitalCamera)
                {
                    // With a digital camera, the progress text has no filter-wheel label.
                    RefreshRGBAnalyseEx(_isAnalyseRed, _isAnalyseGreen, _isAnalyseBlue, e.ScreenViewInfo, e.LedColorType, e.CurrentIndex);
                }
                else
                {
                    // Without a digital camera, this overload puts the reported filter-wheel type
                    // into each counter label.
                    RefreshRGBAnalyseEx(_isAnalyseRed, _isAnalyseGreen, _isAnalyseBlue, e.ScreenViewInfo, e.LedColorType, e.CurrentIndex, e.FilterWheelType);
                }
            }
        }



        #region Tab_Correct函数
        /// <summary>
        /// 开始色度计测量
        /// </summary>
        /// <returns>成功:true；不成功:false</returns>
        private bool StartLightGunMeas()
        {
            // Marks the measurement step as in progress before either path runs, so the step
            // indicator shows activity even while the manual-entry dialog is open.
            AdjustPicBoxLblImgColor(CorrectStepsType.LightGunMeasLum, MarkImagStateType.Doing);
            // Starts at NoError so that only a failed branch below can make the method return
            // false.
            Nova.Correct.ColorimeterManage.LightGunErrType lightgunErr = Nova.Correct.ColorimeterManage.LightGunErrType.NoError;
            string InfoContent = "";
            // A connected colorimeter measures automatically; otherwise the operator types the
            // values in.
            if (Form_Main.LightgunManager.IsLightGunConnected)
            {
                string Information = "正在使用色度计测量箱体亮度...";
                // Localized text is looked up by lower-cased key; the built-in default text stays
                // when the table is null or lacks the key.
                if (_infoTable != null && _infoTable.Contains(("str_lightGunMeasing").ToLower()))
                {
                    Information = (string)_infoTable[("str_lightGunMeasing").ToLower()];
                }
                InfoContent = Information;
                // Index 1 selects green, so only the green channel is measured on this path.
                _curColorIndex = 1;       // 绿色
                // LightGunMeasLum returns the device error code, which decides below whether the
                // error is reported.
                lightgunErr = LightGunMeasLum(_curColorIndex);
            }
            else
            {

                string Information = "亮色度测量...";
                if (_infoTable != null && _infoTable.Contains(("str_MeasureLum").ToLower()))
                {
                    Information = (string)_infoTable[("str_MeasureLum").ToLower()];
                }
                InfoContent = Information;
                // Shows the status text before the modal dialog opens, so it is visible while the
                // operator enters values.
                toolStripStatusLabel_info.Text = InfoContent;
                // Opens the manual-entry dialog for luminance and chromaticity; its result is read
                // back from _manualInputMeasValueDiaRes, not from a return value.
                ShowManualInputMeasLvCxCy();
                // Only OK counts as success; closing or cancelling the dialog marks the step
                // failed.
                if (_manualInputMeasValueDiaRes == System.Windows.Forms.DialogResult.OK)
                {
                    lightgunErr = Nova.Correct.ColorimeterManage.LightGunErrType.NoError;
                    AdjustPicBoxLblImgColor(CorrectStepsType.LightGunMeasLum, MarkImagStateType.Succeed);
                }
                else
                {
                    // A cancelled manual entry is reported through this existing error code, so it
                    // goes through the same error handling as a device failure.
                    lightgunErr = Nova.Correct.ColorimeterManage.LightGunErrType.CrlfDataLen;
                    AdjustPicBoxLblImgColor(CorrectStepsType.LightGunMeasLum, MarkImagStateType.Failed);
                }
                if (lightgunErr == Nova.Correct.ColorimeterManage.LightGunErrType.NoError)
                {
                    // Signals _manualWaitEvent only after a successful manual entry, so code
                    // waiting on this event for the measured values is released only when values
                    // exist.
                    _manualWaitEvent.Set();
                }
            }

            // Any error code from either path is reported against the parent form, and the caller
            // receives false.
            if (lightgunErr != Nova.Correct.ColorimeterManage.LightGunErrType.NoError)
            {
                Form_Main.ErrLightGunManager(lightgunErr, this.ParentForm);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 刷新校正进度显示
        /// </summary>
        /// <param name="processText"></param>
        /// <param name="isShowCancelButton"></param>
        private void RefreshProcessText(string processText, bool isShowCancelButton)
        {
            // Can be called from worker threads, for example from the step event above, so the
            // call is re-posted to the UI thread.
            if (this.InvokeRequired)
            {
                // BeginInvoke queues the call and returns at once, so a worker thread does not
                // wait for the text to be drawn, and several updates can be queued in order.
                this.BeginInvoke(new RefreshProcessTextDelegate(RefreshProcessText), processText, isShowCancelButton);
                return;
            }
            // Does nothing when no progress window exists, or when it is disposed or hidden; this
            // lets analysis events arrive before the window is shown or after it is closed.
            if (_frmProcessing == null || _frmProcessing.IsDisposed || !_frmProcessing.Visible) return;

            // Each displayed text is also written to the trace output with the application domain
            // name, which helps when following a run in the logs.
            Nova.Correct.Log.ErrMessageWrite.OutputTraceString(System.AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>RefreshProcessText>>>>" + processText);
            // The cancel-button flag is set before the text is refreshed, so both changes show in
            // the same redraw.
            _frmProcessing.IsShowCancelButton = isShowCancelButton;
            _frmProcessing.RefreshText(this.ParentForm, processText);
        }

        /// <summary>
        /// 关闭进度显示
        /// </summary>
        private void CloseProcessingText()
        {
            // Unlike RefreshProcessText, this uses the blocking Invoke, so a worker thread only
            // continues once the window is really closed and the field cleared.
            if (this.InvokeRequired)
            {
                this.Invoke(new NoParasDelegate(CloseProcessingText));
                return;
            }

            // Safe to call repeatedly; once the field is null, later calls do nothing.
            if (_frmProcessing != null)
            {
                // The window is hidden, closed and disposed, and the field is cleared so that
                // RefreshProcessText's null check stops any later updates.
                _frmProcessing.Hide();
                _frmProcessing.Close();
                _frmProcessing.Dispose();
                _frmProcessing = null;
            }
        }

       
        
        

        /// <summary>
        /// 获取采集顺序信息
        /// </summary>
        private Dictionary<int, int> GetCaptureOrder()
        {
            // Maps each tile's row-major index (r * PixelCol + c) to its 1-based capture number.
            // Tile (0,0) is always first; the tile holding the leftover partial slice comes second
            // unless no slice is left over; every other tile follows in row-major order.
            Dictionary<int, int> captureOrder = new Dictionary<int, int>();
            int TilingColumn0 = 0;
            int TilingRow0 = 0;
            bool begin = false;
            bool end = false;
            int lastRemainColumn = 0;
            int lastRemainRow = 0;

            #region 单元格的切割算法
            // Usable pixel counts exclude the structural border on both sides of each axis.
            int pixelColCount = _correctProcessManage.CurrentLedZoneInfo.PixelColCount - _correctProcessManage.CurrentLedZoneInfo.StructBorder.Left - _correctProcessManage.CurrentLedZoneInfo.StructBorder.Right;
            int pixelRowCount = _correctProcessManage.CurrentLedZoneInfo.PixelRowCount - _correctProcessManage.CurrentLedZoneInfo.StructBorder.Top - _correctProcessManage.CurrentLedZoneInfo.StructBorder.Bottom;
            // The remainder of pixels over the tile count, minus one, gives the column of the
            // leftover slice. PixelCol must be non-zero or the modulo throws.
            lastRemainColumn = pixelColCount % _correctProcessManage.VisualAngleInfo.PixelCol;
            lastRemainColumn--;
            // A zero remainder gives -1 and wraps to the last tile column. Example: 100 pixels
            // over 3 tile columns leaves 1, giving column 0; 99 pixels leaves 0, giving column 2.
            if (lastRemainColumn < 0) lastRemainColumn = _correctProcessManage.VisualAngleInfo.PixelCol - 1;
            lastRemainRow = pixelRowCount % _correctProcessManage.VisualAngleInfo.PixelRow;
            lastRemainRow--;
            // Same rule for rows. Example: 50 pixels over 2 tile rows leaves 0, giving row 1;
            // together with the column example, the leftover tile is (row 1, column 0).
            if (lastRemainRow < 0) lastRemainRow = _correctProcessManage.VisualAngleInfo.PixelRow - 1;

            // One counter numbers both passes, so the first pass's numbers stay ahead of the
            // second pass's.
            int receiverindex = 0;
            // First pass: claims the first numbers for the special tiles only.
            for (int r = TilingRow0; r < _correctProcessManage.VisualAngleInfo.PixelRow; r++)
            {
                for (int c = TilingColumn0; c < _correctProcessManage.VisualAngleInfo.PixelCol; c++)
                {
                    // Row-major key; RefreshRGBAnalyseEx looks tiles up in this same layout.
                    int index = r * _correctProcessManage.VisualAngleInfo.PixelCol + c;

                    // 开始测并要切割的就是第一个
                    if (r == 0 && c == 0)
                    {
                        // Tile (0,0) always receives number 1.
                        receiverindex++;
                        captureOrder.Add(index, receiverindex);
                        begin = true;
                    }
                    // 最后测并且不要切割就是最后一个
                    if (lastRemainRow == 0 && lastRemainColumn == 0)
                    {
                        // When the leftover position works out to (0,0), that tile was already
                        // numbered above. Only the flag is set here, which keeps it from being
                        // added twice.
                        end = true;
                    }
                    // 最后测并且要切割就是最后一个
                    else if (r == lastRemainRow && c == lastRemainColumn)
                    {
                        // The leftover tile takes the next number, which is 2 because (0,0) always
                        // comes first.
                        receiverindex++;
                        captureOrder.Add(index, receiverindex);
                        end = true;
                    }
                }
            }

            // Second pass: numbers every remaining tile in row-major order after the special
            // tiles. Example with 3 columns and 2 rows and leftover tile (1,0): index 0→1, 3→2,
            // 1→3, 2→4, 4→5, 5→6.
            for (int r = TilingRow0; r < _correctProcessManage.VisualAngleInfo.PixelRow; r++)
            {
                for (int c = TilingColumn0; c < _correctProcessManage.VisualAngleInfo.PixelCol; c++)
                {
                    int index = r * _correctProcessManage.VisualAngleInfo.PixelCol + c;
                    // Skipping the tiles numbered in the first pass keeps each key unique, so
                    // Dictionary.Add never sees a duplicate.
                    if (r == 0 && c == 0 && begin) continue;
                    if (r == lastRemainRow && c == lastRemainColumn && end) continue;

                    receiverindex++;
                    captureOrder.Add(index, receiverindex);
                }
            }

            // Holds exactly PixelCol × PixelRow entries, numbered 1 to that count without gaps.
            return captureOrder;

            #endregion
        }

        /// <summary>
        /// 刷新测试图显示（大屏幕模式）
        /// </summary>  
        /// <param name="red">红色标记</param>
        /// <param name="green">绿色标记</param>
        /// <param name="blue">蓝色标记</param>
        private void RefreshRGBAnalyse(bool red, bool green, bool blue)
        {
            //default
            if (red == false && green == false && blue == false) RefreshProcessText("", true);

            //单色
            if (red == true && green == false && blue == false) RefreshProcessText(str_AnalyzingRLedImage, true);
            // RefreshRGBAnalyse has no counters. Each of the eight flag combinations matches
            // exactly one branch, so exactly one text is sent: empty for none, or the analysing
            // lines for the chosen colours joined by line breaks in red, green, blue order.
            if (red == false)
            {
                if (green == true && blue == false) RefreshProcessText(str_AnalyzingGLedImage, true);
            }
            if (red == false && green == false)
            {
                if (blue == true) RefreshProcessText(str_AnalyzingBLedImage, true);
            }
            //双色
            if (red == true)
            {
                if (green == true && blue == false) RefreshProcessText(str_AnalyzingRLedImage + "\r\n" + str_AnalyzingGLedImage, true);
            }
            if (red == true && green == false)
            {
                if (blue == true) RefreshProcessText(str_AnalyzingRLedImage + "\r\n" + str_AnalyzingBLedImage, true);
            }
            if (red == false)
            {
                if (green == true)
                {
                    if (blue == true) RefreshProcessText(str_AnalyzingGLedImage + "\r\n" + str_AnalyzingBLedImage, true);
                }
            }
            //三色
            if (red == true)
            {
                if (green == true)
                {
                    if (blue == true) RefreshProcessText(str_AnalyzingRLedImage + "\r\n" + str_AnalyzingGLedImage + "\r\n" + str_AnalyzingBLedImage, true);
                }
            }
        }

        /// <summary>
        /// Builds per-colour progress text such as "text(2/6)...". The running tile number comes
        /// from _captureOrder and the total from the unit grid. Counters persist in fields between
        /// calls, so text for one colour keeps showing the last number reached by the other
        /// selected colours.
        /// </summary>
        private void RefreshRGBAnalyseEx(bool red, bool green, bool blue, Nova.Correct.Application.ScreenViewInfo screenViewInfo, Nova.Correct.Base.LEDColorType ledColorType, string currentIndex)
        {
            // Total tile count shown as the denominator; for example, 3 × 2 units gives "/6".
            int uintCount = screenViewInfo.UintCol * screenViewInfo.UintRow;
            // Row-major index of the tile being analysed, matching the keys built by
            // GetCaptureOrder.
            int currentIndexInt32 = screenViewInfo.CurrentRow * screenViewInfo.UintCol + screenViewInfo.CurrentCol;

            // White images never change the progress text, not even the empty default.
            if (ledColorType == Nova.Correct.Base.LEDColorType.White) return;

            // "OK" marks a report without a tile position; the counters keep their previous values
            // and only the text is rebuilt.
            if (currentIndex == "OK")
            {
                // do nothing
            }
            else
            {
                // The dictionary indexer throws if this index was not numbered, so _captureOrder
                // must cover every tile reported by the analysis.
                int currentIndexInt = _captureOrder[currentIndexInt32];
                switch (ledColorType)
                {
                    case Nova.Correct.Base.LEDColorType.White:
                        break;
                    case Nova.Correct.Base.LEDColorType.Red:
                        currentRed = currentIndexInt;
                        break;
                    case Nova.Correct.Base.LEDColorType.Green:
                        currentGreen = currentIndexInt;
                        break;
                    case Nova.Correct.Base.LEDColorType.Blue:
                        currentBlue = currentIndexInt;
                        break;
                    default:
                        break;
                }
            }

            //default
            if (red == false && green == false && blue == false) RefreshProcessText("", true);

            //单色
            if (red == true && green == false && blue == false && ledColorType == Nova.Correct.Base.LEDColorType.Red)
            {
                // Single-colour text is shown only when the event's colour matches the selected
                // colour. The count replaces the "..." in the localized string, even when the
                // counter is still 0.
                string countStr = "(" + currentRed.ToString() + "/" + uintCount.ToString() + ")...";
                string str = str_AnalyzingRLedImage.Replace("...", countStr);

                RefreshProcessText(str, true);
            }
            if (red == false)
            {
                if (green == true && blue == false && ledColorType == Nova.Correct.Base.LEDColorType.Green)
                {
                    string countStr = "(" + currentGreen.ToString() + "/" + uintCount.ToString() + ")...";
                    string str = str_AnalyzingGLedImage.Replace("...", countStr);

                    RefreshProcessText(str, true);
                }
            }
            if (red == false && green == false)
            {
                if (blue == true && ledColorType == Nova.Correct.Base.LEDColorType.Blue)
                {
                    string countStr = "(" + currentBlue.ToString() + "/" + uintCount.ToString() + ")...";
                    string str = string.Empty;
                    // For blue alone, a zero counter shows the plain text without "(0/n)"; the
                    // single red and green branches above have no such check.
                    if (currentBlue == 0)
                    {
                        str = str_AnalyzingBLedImage;
                    }
                    else
                    {
                        str = str_AnalyzingBLedImage.Replace("...", countStr);
                    }
                    RefreshProcessText(str, true);
                }
            }

            // Multi-colour branches below ignore the event's colour and always show every selected
            // colour. A colour whose counter is still 0 shows its plain text.
            string redStr = "";
            string greenStr = "";
            string blueStr = "";
            //双色
            if (red == true)
            {
                if (green == true && blue == false)
                {
                    // Example: currentRed 2 and currentGreen 0 with 6 tiles gives the red line
                    // with "(2/6)..." and the plain green line.
                    if (currentRed == 0)
                    {
                        redStr = str_AnalyzingRLedImage;
                    }
                    else
                    {
                        redStr = str_AnalyzingRLedImage.Replace("...", "(" + currentRed.ToString() + "/" + uintCount.ToString() + ")...");
                    }
                    if (currentGreen == 0)
                    {
                        greenStr = str_AnalyzingGLedImage;
                    }
                    else
                    {
                        greenStr = str_AnalyzingGLedImage.Replace("...", "(" + currentGreen.ToString() + "/" + uintCount.ToString() + ")...");
                    }
                    RefreshProcessText(redStr + "\r\n" + greenStr, true);
                }
            }
            if (red == true && green == false)
            {
                if (blue == true)
                {
                    if (currentRed == 0)
                    {
                        redStr = str_AnalyzingRLedImage;
                    }
                    else
                    {
                        redStr = str_AnalyzingRLedImage.Replace("...", "(" + currentRed.ToString() + "/" + uintCount.ToString() + ")...");
                    }
                    if (currentBlue == 0)
                    {
                        blueStr = str_AnalyzingBLedImage;
                    }
                    else
                    {
                        blueStr = str_AnalyzingBLedImage.Replace("...", "(" + currentBlue.ToString() + "/" + uintCount.ToString() + ")...");
                    }
                    RefreshProcessText(redStr + "\r\n" + blueStr, true);
                }
            }
            if (red == false)
            {
                if (green == true)
                {
                    if (blue == true)
                    {
                        if (currentGreen == 0)
                        {
                            greenStr = str_AnalyzingGLedImage;
                        }
                        else
                        {
                            greenStr = str_AnalyzingGLedImage.Replace("...", "(" + currentGreen.ToString() + "/" + uintCount.ToString() + ")...");
                        }
                        if (currentBlue == 0)
                        {
                            blueStr = str_AnalyzingBLedImage;
                        }
                        else
                        {
                            blueStr = str_AnalyzingBLedImage.Replace("...", "(" + currentBlue.ToString() + "/" + uintCount.ToString() + ")...");
                        }
                        RefreshProcessText(greenStr + "\r\n" + blueStr, true);
                    }
                }
            }
            //三色
            if (red == true)
            {
                if (green == true)
                {
                    if (blue == true)
                    {
                        if (currentRed == 0)
                        {
                            redStr = str_AnalyzingRLedImage;
                        }
                        else
                        {
                            redStr = str_AnalyzingRLedImage.Replace("...", "(" + currentRed.ToString() + "/" + uintCount.ToString() + ")...");
                        }
                        if (currentGreen == 0)
                        {
                            greenStr = str_AnalyzingGLedImage;
                        }
                        else
                        {
                            greenStr = str_AnalyzingGLedImage.Replace("...", "(" + currentGreen.ToString() + "/" + uintCount.ToString() + ")...");
                        }
                        if (currentBlue == 0)
                        {
                            blueStr = str_AnalyzingBLedImage;
                        }
                        else
                        {
                            blueStr = str_AnalyzingBLedImage.Replace("...", "(" + currentBlue.ToString() + "/" + uintCount.ToString() + ")...");
                        }
                        RefreshProcessText(redStr + "\r\n" + greenStr + "\r\n" + blueStr, true);
                    }
                }
            }
        }

        /// <summary>
        /// Same text building as the overload above, except each count is labelled with the
        /// filter-wheel type. The single-colour blue branch here always shows the count, even at 0.
        /// </summary>
        private void RefreshRGBAnalyseEx(bool red, bool green, bool blue, Nova.Correct.Application.ScreenViewInfo screenViewInfo, Nova.Correct.Base.LEDColorType ledColorType, string currentIndex, Nova.Correct.Application.FilterWheelType filterWheelType)
        {
            int uintCount = screenViewInfo.UintCol * screenViewInfo.UintRow;
            int currentIndexInt32 = screenViewInfo.CurrentRow * screenViewInfo.UintCol + screenViewInfo.CurrentCol;

            // Built once per call and placed right before the "(n/total)" part. Example: "text..."
            // becomes "text-" + type name + str_FilterWheel + "(3/6)...".
            string FilterWheelTypeStr = "-" + filterWheelType.ToString() + str_FilterWheel;

            // White images are ignored here too, before the capture-order lookup can throw.
            if (ledColorType == Nova.Correct.Base.LEDColorType.White) return;

            if (currentIndex == "OK")
            {
                // do nothing
            }
            else
            {
                // Same lookup and the same condition that the tile must be present in
                // _captureOrder.
                int currentIndexInt = _captureOrder[currentIndexInt32];
                switch (ledColorType)
                {
                    case Nova.Correct.Base.LEDColorType.White:
                        break;
                    case Nova.Correct.Base.LEDColorType.Red:
                        currentRed = currentIndexInt;
                        break;
                    case Nova.Correct.Base.LEDColorType.Green:
                        currentGreen = currentIndexInt;
                        break;
                    case Nova.Correct.Base.LEDColorType.Blue:
                        currentBlue = currentIndexInt;
                        break;
                    default:
                        break;
                }
            }

            //default
            if (red == false && green == false && blue == false) RefreshProcessText("", true);

            //单色
            if (red == true && green == false && blue == false && ledColorType == Nova.Correct.Base.LEDColorType.Red)
            {
                // Unlike the multi-colour branches, the single-colour branches add the
                // filter-wheel label even while the counter is 0.
                string countStr = FilterWheelTypeStr + "(" + currentRed.ToString() + "/" + uintCount.ToString() + ")...";
                string str = str_AnalyzingRLedImage.Replace("...", countStr);

                RefreshProcessText(str, true);
            }
            if (red == false)
            {
                if (green == true && blue == false && ledColorType == Nova.Correct.Base.LEDColorType.Green)
                {
                    string countStr = FilterWheelTypeStr + "(" + currentGreen.ToString() + "/" + uintCount.ToString() + ")...";
                    string str = str_AnalyzingGLedImage.Replace("...", countStr);

                    RefreshProcessText(str, true);
                }
            }
            if (red == false && green == false)
            {
                if (blue == true && ledColorType == Nova.Correct.Base.LEDColorType.Blue)
                {
                    // No zero check here, so the blue text reads "(0/n)" until the first blue tile
                    // is reported.
                    string countStr = FilterWheelTypeStr + "(" + currentBlue.ToString() + "/" + uintCount.ToString() + ")...";
                    string str = str_AnalyzingBLedImage.Replace("...", countStr);

                    RefreshProcessText(str, true);
                }
            }

            string redStr = "";
            string greenStr = "";
            string blueStr = "";
            //双色
            if (red == true)
            {
                if (green == true && blue == false)
                {
                    // A zero counter drops both the filter-wheel label and the count, leaving the
                    // plain localized line.
                    if (currentRed == 0)
                    {
                        redStr = str_AnalyzingRLedImage;
                    }
                    else
                    {
                        redStr = str_AnalyzingRLedImage.Replace("...", FilterWheelTypeStr + "(" + currentRed.ToString() + "/" + uintCount.ToString() + ")...");
                    }
                    if (currentGreen == 0)
                    {
                        greenStr = str_AnalyzingGLedImage;
                    }
                    else
                    {
                        greenStr = str_AnalyzingGLedImage.Replace("...", FilterWheelTypeStr + "(" + currentGreen.ToString() + "/" + uintCount.ToString() + ")...");
                    }
                    RefreshProcessText(redStr + "\r\n" + greenStr, true);
                }
            }
            if (red == true && green == false)
            {
                if (blue == true)
                {
                    if (currentRed == 0)
                    {
                        redStr = str_AnalyzingRLedImage;
                    }
                    else
                    {
                        redStr = str_AnalyzingRLedImage.Replace("...", FilterWheelTypeStr + "(" + currentRed.ToString() + "/" + uintCount.ToString() + ")...");
                    }
                    if (currentBlue == 0)
                    {
                        blueStr = str_AnalyzingBLedImage;
                    }
                    else
                    {
                        blueStr = str_AnalyzingBLedImage.Replace("...", FilterWheelTypeStr + "(" + currentBlue.ToString() + "/" + uintCount.ToString() + ")...");
                    }
                    RefreshProcessText(redStr + "\r\n" + blueStr, true);
                }
            }
            if (red == false)
            {
                if (green == true)
                {
                    if (blue == true)
                    {
                        if (currentGreen == 0)
                        {
                            greenStr = str_AnalyzingGLedImage;
                        }
                        else
                        {
                            greenStr = str_AnalyzingGLedImage.Replace("...", FilterWheelTypeStr + "(" + currentGreen.ToString() + "/" + uintCount.ToString() + ")...");
                        }
                        if (currentBlue == 0)
                        {
                            blueStr = str_AnalyzingBLedImage;
                        }
                        else
                        {
                            blueStr = str_AnalyzingBLedImage.Replace("...", FilterWheelTypeStr + "(" + currentBlue.ToString() + "/" + uintCount.ToString() + ")...");
                        }
                        RefreshProcessText(greenStr + "\r\n" + blueStr, true);
                    }
                }
            }
            //三色
            if (red == true)
            {
                if (green == true)
                {
                    if (blue == true)
                    {
                        if (currentRed == 0)
                        {
                            redStr = str_AnalyzingRLedImage;
                        }
                        else
                        {
                            redStr = str_AnalyzingRLedImage.Replace("...", FilterWheelTypeStr + "(" + currentRed.ToString() + "/" + uintCount.ToString() + ")...");
                        }
                        if (currentGreen == 0)
                        {
                            greenStr = str_AnalyzingGLedImage;
                        }
                        else
                        {
                            greenStr = str_AnalyzingGLedImage.Replace("...", FilterWheelTypeStr + "(" + currentGreen.ToString() + "/" + uintCount.ToString() + ")...");
                        }
                        if (currentBlue == 0)
                        {
                            blueStr = str_AnalyzingBLedImage;
                        }
                        else
                        {
                            blueStr = str_AnalyzingBLedImage.Replace("...", FilterWheelTypeStr + "(" + currentBlue.ToString() + "/" + uintCount.ToString() + ")...");
                        }
                        RefreshProcessText(redStr + "\r\n" + greenStr + "\r\n" + blueStr, true);
                    }
                }
            }
        }

        /// <summary>
        /// Shows the measurement image window modally, so the calling thread waits until the
        /// operator closes it.
        /// </summary>
        private void ShowMeasImgForm(Nova.Correct.Base.LEDColorType ledColor)
        {
            // The window receives the camera mode and the LED colour, which it needs to pick what
            // to display.
            Form frmShow = new Form_MeasImg() { IsUseDigitalCamera = Form_Main.IsUseDigitalCamera, LedColor = ledColor };
            frmShow.ShowDialog();
        }

        /// <summary>
        /// 处理上一次校正
        /// </summary>
        private void DealLastCorrect()
        {
            // Restarts the interrupted process so it can then be cancelled in an orderly way; the
            // trace lines before and after bracket the restart in the logs.
            Nova.Correct.Log.ErrMessageWrite.OutputTraceString("暂停后启动流程");
            _correctProcessManage.ReStartProcess(false, false, false);
            Nova.Correct.Log.ErrMessageWrite.OutputTraceString("暂停后启动流程完毕");
            // Waits half a second after the restart before cancelling, so the restart has a short
            // time to take effect first.
            Thread.Sleep(500);
            // Cancels only while a manager is still assigned.
            if (_correctProcessManage != null)
                _correctProcessManage.Cancel();

            // These two flags tell the rest of the control that handling of the earlier run has
            // finished and is no longer in progress.
            _DealLastCorrectOK = true;
            _DealLastCorrecting = false;
            // Closes the progress window last and waits for the UI thread, so the flags are
            // already set when the window disappears.
            CloseProcessingText();
        }


        #endregion
        #region 事件处理函数
        /// <summary>
        /// Runs on first load: it sets the status text, loads the stored cabinet correction
        /// information without showing results, and then updates the button and UI state from it.
        /// </summary>
        private void Tab_Correct_Load(object sender, EventArgs e)
        {
            string infotext = "校正";
            // Same lower-cased key lookup with a built-in default as used elsewhere in this
            // control.
            if (_infoTable != null && _infoTable.Contains(("str_Correct").ToLower()))
            {
                infotext = (string)_infoTable[("str_Correct").ToLower()];
            }
            toolStripStatusLabel_info.Text = infotext;
            
            //加载箱体校正信息，但不生成校正结果显示在UI上
            LoadPublicParamOrCompute(false);
            //刷新UI状态
            RefreshPublicState();
        }
        
        /// <summary>
        /// 调整箱体目标值
        /// </summary>
        private void btn_CheckCorrectEffect_Click(object sender, EventArgs e)
        {
            // The flag stays true while the target dialog is open and is cleared after it closes,
            // whatever the result.
            _isModifyTarget = true;

            // The dialog opens in target-editing mode with the current brightness and works on the
            // shared process manager.
            frmViewCorrectMode frmCorrectMode = new frmViewCorrectMode(ViewMode.SetOrModifyTarget, _bright);
            frmCorrectMode.CabCorrectProcessManage = _correctProcessManage;

            // All saving and state checks run only when the operator confirms with OK.
            if (frmCorrectMode.ShowDialog(this) == DialogResult.OK)
            {
                // Saves the software parameters first, so the edited targets are stored before
                // state checks run on them.
                OnSaveSoftwareParas();
                //更新系统保存的亮度和色坐标值
                CheckCabinetState checkState = new CheckCabinetState();
                // Luminance and uniformity checks are switched on only when per-cabinet gauging
                // (UseGaugeOnebyOne) is off.
                checkState.IsCheckLum = !((CabinetParasData)Form_Main.BindingParas.List[0]).UseGaugeOnebyOne;
                checkState.IsCheckNMSE = !((CabinetParasData)Form_Main.BindingParas.List[0]).UseGaugeOnebyOne;
                // The comparison must run before the base snapshot below is overwritten with the
                // current targets; after the copy, the two sets match field by field and no change
                // would be found.
                checkState.Target = CheckTargetIsChange();
                if (_correctProcessManage != null)
                {
                    // Without a process manager, ApplyTargetCabinet keeps its default value.
                    checkState.ApplyTargetCabinet = _correctProcessManage.CurrentLedZoneInfo.AreaID;
                }
                // Runs the checks configured above; OnShowNeedRecorrectList then shows the
                // cabinets that need correcting again.
                checkState.CheckAllState();

                OnShowNeedRecorrectList();

                ((CabinetParasData)Form_Main.BindingParas.List[0]).LedBaseCIEAim[Nova.Correct.Base.LEDColorType.Red] = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[Nova.Correct.Base.LEDColorType.Red].CopyMonoChrama();
                ((CabinetParasData)Form_Main.BindingParas.List[0]).LedBaseCIEAim[Nova.Correct.Base.LEDColorType.Green] = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[Nova.Correct.Base.LEDColorType.Green].CopyMonoChrama();
                ((CabinetParasData)Form_Main.BindingParas.List[0]).LedBaseCIEAim[Nova.Correct.Base.LEDColorType.Blue] = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[Nova.Correct.Base.LEDColorType.Blue].CopyMonoChrama();
                ((CabinetParasData)Form_Main.BindingParas.List[0]).LedBaseCIEAim[Nova.Correct.Base.LEDColorType.White] = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[Nova.Correct.Base.LEDColorType.White].CopyMonoChrama();
                ((CabinetParasData)Form_Main.BindingParas.List[0]).BlueBaseIsXyChange = ((CabinetParasData)Form_Main.BindingParas.List[0]).BlueIsXyChange;
                ((CabinetParasData)Form_Main.BindingParas.List[0]).BlueBaseXyCxRatio = ((CabinetParasData)Form_Main.BindingParas.List[0]).BlueXyCxRatio;
                ((CabinetParasData)Form_Main.BindingParas.List[0]).BlueBaseXyCyRatio = ((CabinetParasData)Form_Main.BindingParas.List[0]).BlueXyCyRatio;
                ((CabinetParasData)Form_Main.BindingParas.List[0]).CorrectBaseCabinetMode = ((CabinetParasData)Form_Main.BindingParas.List[0]).CorrectCabinetMode;
                ((CabinetParasData)Form_Main.BindingParas.List[0]).CorrectBaseTargetMode = ((CabinetParasData)Form_Main.BindingParas.List[0]).CorrectTargetMode;
                // The base snapshot now matches the saved targets, so the next dialog compares
                // against these values. The manager is taken back from the dialog only if one
                // existed before it opened.
                if (_correctProcessManage != null)
                {
                    _correctProcessManage = frmCorrectMode.CabCorrectProcessManage;
                }
            }
            _isModifyTarget = false;
            // Brightness is read back even after cancel, so a value the dialog holds on cancel is
            // kept too.
            _bright = frmCorrectMode.getBright();
        }

        /// <summary>
        /// Returns true if any target field differs from its base snapshot: luminance and x/y
        /// chromaticity for red, green and blue, the two correction modes, and the three blue
        /// xy-change fields. White's aim is copied into the snapshot but never compared.
        /// </summary>
        private bool CheckTargetIsChange()
        {
            // With no snapshot yet, the current values are copied in first, so the comparisons
            // below are made against those copied values.
            if (((CabinetParasData)Form_Main.BindingParas.List[0]).LedBaseCIEAim.Count == 0)
            {
                ((CabinetParasData)Form_Main.BindingParas.List[0]).LedBaseCIEAim[Nova.Correct.Base.LEDColorType.Red] = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[Nova.Correct.Base.LEDColorType.Red].CopyMonoChrama();
                ((CabinetParasData)Form_Main.BindingParas.List[0]).LedBaseCIEAim[Nova.Correct.Base.LEDColorType.Green] = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[Nova.Correct.Base.LEDColorType.Green].CopyMonoChrama();
                ((CabinetParasData)Form_Main.BindingParas.List[0]).LedBaseCIEAim[Nova.Correct.Base.LEDColorType.Blue] = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[Nova.Correct.Base.LEDColorType.Blue].CopyMonoChrama();
                ((CabinetParasData)Form_Main.BindingParas.List[0]).LedBaseCIEAim[Nova.Correct.Base.LEDColorType.White] = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[Nova.Correct.Base.LEDColorType.White].CopyMonoChrama();
                ((CabinetParasData)Form_Main.BindingParas.List[0]).BlueBaseIsXyChange = ((CabinetParasData)Form_Main.BindingParas.List[0]).BlueIsXyChange;
                ((CabinetParasData)Form_Main.BindingParas.List[0]).BlueBaseXyCxRatio = ((CabinetParasData)Form_Main.BindingParas.List[0]).BlueXyCxRatio;
                ((CabinetParasData)Form_Main.BindingParas.List[0]).BlueBaseXyCyRatio = ((CabinetParasData)Form_Main.BindingParas.List[0]).BlueXyCyRatio;
                ((CabinetParasData)Form_Main.BindingParas.List[0]).CorrectBaseCabinetMode = ((CabinetParasData)Form_Main.BindingParas.List[0]).CorrectCabinetMode;
                ((CabinetParasData)Form_Main.BindingParas.List[0]).CorrectBaseTargetMode = ((CabinetParasData)Form_Main.BindingParas.List[0]).CorrectTargetMode;
            }
            // Checks stop at the first difference; the order of checks does not change the result.
            if (((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[Nova.Correct.Base.LEDColorType.Red].LedLum != ((CabinetParasData)Form_Main.BindingParas.List[0]).LedBaseCIEAim[Nova.Correct.Base.LEDColorType.Red].LedLum)
            {
                return true;
            }
            if (((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[Nova.Correct.Base.LEDColorType.Red].LedCx != ((CabinetParasData)Form_Main.BindingParas.List[0]).LedBaseCIEAim[Nova.Correct.Base.LEDColorType.Red].LedCx)
            {
                return true;
            }
            if (((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[Nova.Correct.Base.LEDColorType.Red].LedCy != ((CabinetParasData)Form_Main.BindingParas.List[0]).LedBaseCIEAim[Nova.Correct.Base.LEDColorType.Red].LedCy)
            {
                return true;
            }
            if (((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[Nova.Correct.Base.LEDColorType.Green].LedLum != ((CabinetParasData)Form_Main.BindingParas.List[0]).LedBaseCIEAim[Nova.Correct.Base.LEDColorType.Green].LedLum)
            {
                return true;
            }
            if (((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[Nova.Correct.Base.LEDColorType.Green].LedCx != ((CabinetParasData)Form_Main.BindingParas.List[0]).LedBaseCIEAim[Nova.Correct.Base.LEDColorType.Green].LedCx)
            {
                return true;
            }
            if (((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[Nova.Correct.Base.LEDColorType.Green].LedCy != ((CabinetParasData)Form_Main.BindingParas.List[0]).LedBaseCIEAim[Nova.Correct.Base.LEDColorType.Green].LedCy)
            {
                return true;
            }
            if (((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[Nova.Correct.Base.LEDColorType.Blue].LedLum != ((CabinetParasData)Form_Main.BindingParas.List[0]).LedBaseCIEAim[Nova.Correct.Base.LEDColorType.Blue].LedLum)
            {
                return true;
            }
            if (((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[Nova.Correct.Base.LEDColorType.Blue].LedCx != ((CabinetParasData)Form_Main.BindingParas.List[0]).LedBaseCIEAim[Nova.Correct.Base.LEDColorType.Blue].LedCx)
            {
                return true;
            }
            if (((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[Nova.Correct.Base.LEDColorType.Blue].LedCy != ((CabinetParasData)Form_Main.BindingParas.List[0]).LedBaseCIEAim[Nova.Correct.Base.LEDColorType.Blue].LedCy)
            {
                return true;
            }
            // Mode changes alone count as a target change, even when every colour target is the
            // same.
            if (((CabinetParasData)Form_Main.BindingParas.List[0]).CorrectBaseCabinetMode != ((CabinetParasData)Form_Main.BindingParas.List[0]).CorrectCabinetMode)
            {
                return true;
            }
            if (((CabinetParasData)Form_Main.BindingParas.List[0]).CorrectBaseTargetMode != ((CabinetParasData)Form_Main.BindingParas.List[0]).CorrectTargetMode)
            {
                return true;
            }
            if (((CabinetParasData)Form_Main.BindingParas.List[0]).BlueBaseIsXyChange != ((CabinetParasData)Form_Main.BindingParas.List[0]).BlueIsXyChange)
            {
                return true;
            }
            if (((CabinetParasData)Form_Main.BindingParas.List[0]).BlueBaseXyCxRatio != ((CabinetParasData)Form_Main.BindingParas.List[0]).BlueXyCxRatio)
            {
                return true;
            }
            if (((CabinetParasData)Form_Main.BindingParas.List[0]).BlueBaseXyCyRatio != ((CabinetParasData)Form_Main.BindingParas.List[0]).BlueXyCyRatio)
            {
                return true;
            }
            // Reached only when every compared field matches.
            return false;
        }


        /// <summary>
        /// 自定义脚本
        /// </summary>
        private void btn_defineSteps_Click(object sender, EventArgs e)
        {
            // Opens the custom-steps dialog filled with the current step list and parameters. On
            // OK, it replaces the stored step list and the step indicators with the dialog's list.
            Nova.Correct.Log.ErrMessageWrite.OutputTraceString("暂停后启动流程");
            Nova.Correct.Log.ErrMessageWrite.OutputErrorString("-------------");
            // The dialog's list is cleared and filled again on each open, so the dialog always
            // starts from the current steps rather than from a previous edit.
            _selfDefineFrom.AutoCorrectCmdList.Clear();
            for (int i = 0; i < _autoCorrectStepsList.Count; i++)  //把_autoCorrectStepsList传入_selfDefineFrom中
            {
                _selfDefineFrom.AutoCorrectCmdList.Add(_autoCorrectStepsList[i]);
            }

            // Pre-warm and steady-upload settings come from the shared cabinet parameters; the
            // barcode-related fields and module ID map come from this control.
            _selfDefineFrom.PreWarmIntensity = ((CabinetParasData)Form_Main.BindingParas.List[0]).PreWarmIntensity;
            _selfDefineFrom.PreWarmTime = ((CabinetParasData)Form_Main.BindingParas.List[0]).PreWarmTime;
            _selfDefineFrom.IsSteadyUpload = ((CabinetParasData)Form_Main.BindingParas.List[0]).IsSteadyUpload;
            _selfDefineFrom.FixedBitOne = _fixedBitOne;
            _selfDefineFrom.FixedBitTwo = _fixedBitTwo;
            _selfDefineFrom.Separator = _separator;
            _selfDefineFrom.ModuleIDInfo = _moduleIdDic;
            // Centres the dialog over this control: the parent form's position is offset by half
            // the size difference between this control and the dialog.
            _selfDefineFrom.DesktopLocation = new Point(this.ParentForm.DesktopLocation.X + (this.Width - _selfDefineFrom.Width) / 2, this.ParentForm.DesktopLocation.Y + (this.Height - _selfDefineFrom.Height) / 2);
            // Must run after all properties are set so the dialog shows the values given above.
            _selfDefineFrom.refreshData();  //刷新窗体的数据            
            // On cancel, none of the dialog's values are copied back.
            if (_selfDefineFrom.ShowDialog() == DialogResult.OK)
            {
                // The module ID map and flash topology map are taken as the dialog returns them.
                _fixedBitOne = _selfDefineFrom.FixedBitOne;
                _fixedBitTwo = _selfDefineFrom.FixedBitTwo;
                _separator = _selfDefineFrom.Separator;
                _moduleIdDic = _selfDefineFrom.ModuleIDInfo;
                ((CabinetParasData)Form_Main.BindingParas.List[0]).PreWarmIntensity = _selfDefineFrom.PreWarmIntensity;
                ((CabinetParasData)Form_Main.BindingParas.List[0]).PreWarmTime = _selfDefineFrom.PreWarmTime;
                ((CabinetParasData)Form_Main.BindingParas.List[0]).IsSteadyUpload = _selfDefineFrom.IsSteadyUpload;
                _flashTopologyDic = _selfDefineFrom.FlashTopologyDic;
                // The step list is rebuilt from scratch, so steps removed in the dialog disappear.
                _autoCorrectStepsList.Clear();
                // Every step indicator is reset to unavailable first, so only the steps chosen in
                // the dialog end up shown as waiting.
                TotallyAdjustPicLblColor(MarkImagStateType.Unvalable);
                ((CabinetParasData)Form_Main.BindingParas.List[0]).AutoCorrectCmdList.Clear();
                // Keeps three copies in the same order: the local list, the indicator states and
                // the stored parameter list, where each step is both key and value.
                for (int i = 0; i < _selfDefineFrom.AutoCorrectCmdList.Count; i++)
                {
                    _autoCorrectStepsList.Add(_selfDefineFrom.AutoCorrectCmdList[i]);
                    AdjustPicBoxLblImgColor(_selfDefineFrom.AutoCorrectCmdList[i], MarkImagStateType.Wait);
                    ((CabinetParasData)Form_Main.BindingParas.List[0]).AutoCorrectCmdList.Add(_selfDefineFrom.AutoCorrectCmdList[i], _selfDefineFrom.AutoCorrectCmdList[i]);
                }
                // Runs after the new list is in place, so the measurement setting and button
                // states follow the chosen steps.
                SetGunMeasLum();
                EnableCoefRelatedBtnFromAutoList();
            }
            // Runs whether or not the dialog was confirmed, so the software parameters are saved
            // after every close.
            OnSaveSoftwareParas();
        }



        #endregion


    }
}
