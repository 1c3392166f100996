/*
 * Starts and stops a cabinet correction run from a tab control, and computes the shared public
 * parameters from measured values. The start click handler runs a chain of guards: module size,
 * LCT connection, database, resolution, optional temperature compensation, colour gamut and the
 * error count. Any guard can end the click before StartCorrect is reached. The button's text
 * doubles as run state, so the same handler stops a running correction. Stopping asks for
 * confirmation, cancels the process manager, then marshals to the UI thread to reset progress,
 * step images and panels. CheckIsCorrectCount uses configuration flags to pick which staged group
 * of public parameters to compute, writes the results to the database and advances those flags.
 */
#region
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Nova.CameraCtrl;
using Nova.Control.Correct;
using Nova.Control.Panel;
using Nova.Correct;
using Nova.Correct.Algorithm.TCInterpolation;
using Nova.Correct.AppCaptureImage;
using Nova.Correct.Application;
using Nova.Correct.AuthorManage;
using Nova.Correct.AutoEquipmentMoudle;
using Nova.Correct.Base;
using Nova.Correct.Cabinet;
using Nova.Correct.CorrectProcess;
using Nova.Correct.Log;
using Nova.Correct.SingleColorHandle;
using Nova.Correct.WindowsMediaPlayer.Sound;
using Nova.Diagnostics;
using Nova.Resource.Language;
using Nova.FileBackUp;
using Nova.Windows.Forms;
#endregion
namespace BriraRia.Cabinet
{
    /// <summary>
    /// 箱体校正
    /// </summary>
    public partial  class Tab_Correct : UserControl
    {
        #region 启动校正
        #region 自动调用校正

        /// <summary>
        /// 自动调用校正
        /// </summary>
        public void ForceCorrect()
        {
            // Setting the button text to the start instruction makes the handler take its start
            // branch. The sender is the boxed integer 1 rather than a Button, so the handler
            // leaves _isBarcodeGun unchanged.
            btn_startCorrect.Text = str_CorrectInstruction[0];
            btn_StartCorrect_Click(1, new EventArgs());
        }
        #endregion

        /// <summary>
        /// Compares names case-insensitively after trimming both sides and returns on the first
        /// match. An empty list returns false.
        /// </summary>
        private bool CheckCabinetNameIsTrue(List<CainetCorrectInfo> target, string cabinetname)
        {
            for (int i = 0; i < target.Count; i++)
            {
                // ToLower on both trimmed strings makes "Cab01 " and "cab01" equal.
                if (target[i].CabinetName.Trim().ToLower() == cabinetname.Trim().ToLower())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Only applies when modules share one size. The cabinet's pixel counts must then be whole
        /// multiples of the module size. For example, 128 columns with a module width of 32 passes,
        /// while 100 columns gives a remainder of 4 and fails. When sizes differ, this always
        /// returns true.
        /// </summary>
        private bool CheckModuleSizeIsOk()
        {
            if (((CabinetParasData)(Form_Main.BindingParas.List[0])).IsMoudleSizeSame)
            {
                // A zero width or height is rejected before the modulo checks below, which would
                // otherwise throw DivideByZeroException.
                if (((CabinetParasData)(Form_Main.BindingParas.List[0])).LedMoudleWidth == 0 || ((CabinetParasData)(Form_Main.BindingParas.List[0])).LedMoubleHeight == 0)
                {
                    return false;
                }
                if (Form_Main.CurrentZone.PixelColCount % ((CabinetParasData)(Form_Main.BindingParas.List[0])).LedMoudleWidth != 0)
                {
                    return false;
                }
                if (Form_Main.CurrentZone.PixelRowCount % ((CabinetParasData)(Form_Main.BindingParas.List[0])).LedMoubleHeight != 0)
                {
                    return false;
                }
            }
            return true;
        }

        private void btn_StartCorrect_Click(object sender, EventArgs e)
        {
            if (_soundPlayer != null)
            {
                _soundPlayer.Stop();
            }
            // Any text other than the start instruction means a run is active, so this click stops
            // it instead of starting a new one.
            if (btn_startCorrect.Text != str_CorrectInstruction[0])
            {
                // Coefficient-related buttons are disabled around the stop sequence and re-enabled
                // afterwards, even when the user declines the stop confirmation.
                EnableCoefRelatedBtnFromAutoListFalse();
                StopCorrect();
                EnableCoefRelatedBtnFromAutoList();
                return;
            }
            // A non-numeric entry makes TryParse write 0 into _delayTime. That value is stored in
            // the parameters and persisted to the database config before any later check can
            // abort.
            int.TryParse(this.textBox_time.Text.Trim(), out _delayTime);
            ((CabinetParasData)(Form_Main.BindingParas.List[0])).DelayTime = _delayTime;
            Form_Main.DBOperation.InsertConfig("delayTime", _delayTime.ToString());
            // The module size check runs before the analysis flags below are reset, so a failure
            // here leaves them as they were.
            if (!CheckModuleSizeIsOk())
            {
                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, str_ModuleInfoError,
                                                             str_TitleInfo,
                                                             MessageBoxButtons.OK, MessageBoxIconType.Information);
                return;
            }
            try
            {
                // Any DeadLightCount.txt left in the application folder is deleted at each start.
                // Exceptions are swallowed, so a locked or missing file does not stop the run.
                string str = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DeadLightCount.txt");
                if (File.Exists(str))
                {
                    File.Delete(str);
                }
            }
            catch { }
            // Per-colour analysis flags and counters are reset on every start click, before any check
            // can return early.
            _isAnalyseRed = false;
            _isAnalyseGreen = false;
            _isAnalyseBlue = false;
            currentRed = 0;
            currentGreen = 0;
            currentBlue = 0;
            //#region lct没有连接则给出对应的消息对话框
            string lctNoConnInfo;
            // Each message in this handler uses the built-in text unless _infoTable holds a
            // localised string under the lower-cased key.
            if (!Form_Main.IsLCTConnected)
            {
                lctNoConnInfo = "LCT没有连接！";
                if (_infoTable != null && _infoTable.Contains("str_LctNoConn".ToLower()))
                {
                    lctNoConnInfo = (string)_infoTable["str_LctNoConn".ToLower()];
                }
                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, lctNoConnInfo, str_TitleInfo,
                                                             MessageBoxButtons.OK, MessageBoxIconType.Information);
                return;
            }

            //#endregion
            //#region 当拔下了设备或挔下了条码枪，如果不是按钮触发的外部tab切换则对按钮isbarcodeGun置为No 否则表示为条码枪触发的 isBarcodeGun置为Yes
            
            if (sender is Button)
            {
                // Only a real button press clears the barcode gun flag. Calls with another sender,
                // such as ForceCorrect, keep the current value.
                _isBarcodeGun = false;

            }
            //#endregion
            ErrMessageWrite.OutputTraceString("测试启动时间1");
            //#region 数据库没有打开则给出对应的消息对话框
            string dbNotOpenInfo;
            // The database must be open because later steps read cabinet pixels and write
            // configuration through DBOperation.
            if (Form_Main.DBOperation.DBConnectionState != ConnectionState.Open)
            {
                dbNotOpenInfo = "数据库没有打开！";
                if (_infoTable != null && _infoTable.Contains("str_DBNoConn".ToLower()))
                {
                    dbNotOpenInfo = (string)_infoTable["str_DBNoConn".ToLower()];
                }
                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, dbNotOpenInfo, str_TitleInfo,
                                                             MessageBoxButtons.OK, MessageBoxIconType.Information);
                return;
            }
            //#endregion
            ErrMessageWrite.OutputTraceString("测试启动时间2");
            // CheckResolution shows its own message when it fails, so this return is silent.
            if (!CheckResolution())
            {
                return;
            }
            ErrMessageWrite.OutputTraceString("测试启动时间3");
            
            #region 计算温度对应的补偿比例
            
            // Set in the branches below and read again just before StartCorrect, where the
            // measured and aim gamut triangles are compared.
            bool IsNeedCheckColGamut = false;
            // Temperature compensation applies only when both the parameters and the main form
            // enable it. The per-colour ratio is the curve's luminance at the target temperature
            // divided by its luminance at the entered temperature. For example, 1000 at the target
            // and 900 at the entered temperature gives a ratio of about 1.111.
            if ((((CabinetParasData)(Form_Main.BindingParas.List[0])).IsUseTemperatureLum)
                && Form_Main.IsSupportTemperatureLum)
            {
                #region 打开温度输入框
                // Without a loaded curve dictionary no ratios can be computed, so the start ends
                // here.
                if (!((CabinetParasData)(Form_Main.BindingParas.List[0])).TemperatureAndLumDic.IsHasDic)
                {
                    CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, "温度与亮度的关系曲线未载入，请在箱体参数界面载入！", str_TitleInfo,
                         MessageBoxButtons.OK, MessageBoxIconType.Information);
                    return;
                }
                Form_InputTemperature temperatureFrom = new Form_InputTemperature();
                temperatureFrom.StartPosition = FormStartPosition.CenterParent;
                // Cancelling the temperature dialog ends the click with nothing changed beyond the
                // earlier resets.
                if (temperatureFrom.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                double temperatureC = temperatureFrom.T1;
                #endregion
                #region 获取LED红灯的温度曲线
                // ToArray yields new arrays, so the ref processing below does not alter the stored
                // curve lists.
                double[] temperatureList = ((CabinetParasData)(Form_Main.BindingParas.List[0])).TemperatureAndLumDic.RedTemperatureLum.TemperatureList.ToArray();
                double[] lumList = ((CabinetParasData)(Form_Main.BindingParas.List[0])).TemperatureAndLumDic.RedTemperatureLum.LumList.ToArray();
                #endregion
                #region 处理温度与亮度曲线 将低的温度补足成指定间隔 保持斜率
                // The arrays are passed by ref, so the processed versions replace them before
                // interpolation.
                Interpolation.ProcessTAndL(1.5, ref temperatureList, ref lumList);
                #endregion
                #region 计算当前温度所对应的亮度值
                double curLum = Interpolation.LinearInterpolation(temperatureList, lumList, temperatureC);
                #endregion
                #region 计算指定温度对应的亮度值
                double TargetLum = Interpolation.LinearInterpolation(temperatureList, lumList, ((CabinetParasData)(Form_Main.BindingParas.List[0])).TargrtTemperature);
                #endregion
                #region 计算补偿比例
                // RRation, GRation and BRation are fields, so later correction steps can read the
                // ratio left by the latest start.
                RRation = TargetLum / curLum;
                #endregion
                #region 计算LED绿灯的温度曲线
                // The same two locals are reused for the green and then the blue curve, following
                // the same steps as red.
                temperatureList = null;
                lumList = null;
                temperatureList = ((CabinetParasData)(Form_Main.BindingParas.List[0])).TemperatureAndLumDic.GreenTemperatureLum.TemperatureList.ToArray();
                lumList = ((CabinetParasData)(Form_Main.BindingParas.List[0])).TemperatureAndLumDic.GreenTemperatureLum.LumList.ToArray();
                #endregion
                #region 处理温度与亮度曲线 将低的温度补足成指定间隔 保持斜率
                Interpolation.ProcessTAndL(1.5, ref temperatureList, ref lumList);
                #endregion
                #region 计算当前温度所对应的亮度值
                curLum = Interpolation.LinearInterpolation(temperatureList, lumList, temperatureC);
                #endregion
                #region 计算指定温度对应的亮度值
                TargetLum = Interpolation.LinearInterpolation(temperatureList, lumList, ((CabinetParasData)(Form_Main.BindingParas.List[0])).TargrtTemperature);
                #endregion
                #region 计算补偿比例
                GRation = TargetLum / curLum;
                #endregion
                #region 计算LED蓝灯的温度曲线
                temperatureList = null;
                lumList = null;
                temperatureList = ((CabinetParasData)(Form_Main.BindingParas.List[0])).TemperatureAndLumDic.BlueTemperatureLum.TemperatureList.ToArray();
                lumList = ((CabinetParasData)(Form_Main.BindingParas.List[0])).TemperatureAndLumDic.BlueTemperatureLum.LumList.ToArray();
                #endregion
                #region 处理温度与亮度曲线 将低的温度补足成指定间隔 保持斜率
                Interpolation.ProcessTAndL(1.5, ref temperatureList, ref lumList);
                #endregion
                #region 计算当前温度所对应的亮度值
                curLum = Interpolation.LinearInterpolation(temperatureList, lumList, temperatureC);
                #endregion
                #region 计算指定温度对应的亮度值
                TargetLum = Interpolation.LinearInterpolation(temperatureList, lumList, ((CabinetParasData)(Form_Main.BindingParas.List[0])).TargrtTemperature);
                #endregion
                #region 计算补偿比例
                BRation = TargetLum / curLum;
                #endregion
                temperatureList = null;
                lumList = null;

            }
            else
            {
                // Without temperature compensation, every colour ratio is 1, so luminance is left
                // unscaled.
                RRation = 1;
                GRation = 1;
                BRation = 1;
            }
            #endregion
            //默认需要进行色域检查，当导入地板校正系数文件和测试文件时不需要进行色域检查
            if ((((CabinetParasData)(Form_Main.BindingParas.List[0])).UseGaugeOnebyOne) && Form_Main.LightgunManager.IsLightGunConnected)
            {
                // Measuring one by one with a connected light gun skips both gamut checks.
                IsNeedCheckColGamut = false;
            }

            else if (((CabinetParasData)(Form_Main.BindingParas.List[0])).LCTImportInfo.IsImportFile &&
                     ((CabinetParasData)(Form_Main.BindingParas.List[0])).LCTImportInfo.IsImportMeasureFile)
            {
                // Importing both the LCT file and the measure file also skips the gamut checks.
                IsNeedCheckColGamut = false;
            }
            else
            {
                // Only this branch runs CheckColorGamutAndLum now and also enables the triangle
                // comparison later.
                IsNeedCheckColGamut = true;
                #region 检查色域和亮度是否满足要求
                ErrMessageWrite.OutputTraceString("测试启动时间4");
                if (!CheckColorGamutAndLum())
                {
                    return;
                }
                ErrMessageWrite.OutputTraceString("测试启动时间5");
                #endregion
            }

            #region 启动校正
            // Earlier returns already ensure the text equals the start instruction here, so this
            // branch is the one taken from the checks above.
            if (btn_startCorrect.Text == str_CorrectInstruction[0])
            {
                // Three or more recorded luminance errors require a choice in the exception
                // dialog. CreateDB raises NeedCreatNewDataBaseEvent and ends the click.
                // ClearExcetionStateNotCreateDB zeroes both error counters and continues. Any
                // other choice continues without a reset, and cancelling the dialog ends the
                // click.
                if (Form_Main.CabinetErrLogInfoNum.LumErr >= 3)
                {
                    frmConfirmExceptionOpertion  frmConfirm = new frmConfirmExceptionOpertion();
                    frmConfirm.StartPosition = FormStartPosition.CenterParent;
                    DialogResult dialogresult = frmConfirm.ShowDialog();
                    if (dialogresult == DialogResult.OK)
                    {
                        switch (frmConfirm.ExceptionOpertion)
                        {
                            case ExceptionOpertion.CreateDB:
                                if (NeedCreatNewDataBaseEvent != null)
                                {
                                    NeedCreatNewDataBaseEvent(null, null);
                                }
                                return;
                            case ExceptionOpertion.ClearExcetionStateNotCreateDB:
                                Form_Main.CabinetErrLogInfoNum.LumErr = 0;
                                Form_Main.CabinetErrLogInfoNum.DiffModuleErr = 0;
                                break;
                            default:
                                break;
                        }
                    }
                    else
                    {
                        return;
                    }
                }
                // Cleared before loading public parameters, so any earlier completed prewarm does
                // not carry over into this run.
                _bPreWarmCompleted = false;
                //#region 生成公共参数 箱体读取设备系数
                ErrMessageWrite.OutputTraceString("测试启动时间6");

                // A true result ends the click without starting correction.
                if (LoadPublicParamOrCompute(false))
                {
                    return;
                }
                ErrMessageWrite.OutputTraceString("测试启动时间7");

                //#endregion
                //#region 默认地板色域与目标色域进行比较
                ErrMessageWrite.OutputTraceString("测试启动时间8");
                // Each aim primary (LedCIEAim) must lie within the triangle formed by the three
                // LedCIE chromaticity points, tested with ChromaPointLocator.PointInFences.
                // Colours that fail are collected in listError.
                if (IsNeedCheckColGamut)
                {

                    //目标色域
                    PointF[] targetcolor = new PointF[3];
                    targetcolor[0] = new PointF((float)(((CabinetParasData)(Form_Main.BindingParas.List[0])).
                        LedCIE[LEDColorType.red].LedCx),
                                                (float)(((CabinetParasData)(Form_Main.BindingParas.List[0])).
                                                                          LedCIE[LEDColorType.red].LedCy));
                    targetcolor[1] = new PointF((float)(((CabinetParasData)(Form_Main.BindingParas.List[0])).
                        LedCIE[LEDColorType.green].LedCx),
                                                (float)(((CabinetParasData)(Form_Main.BindingParas.List[0])).
                                                                          LedCIE[LEDColorType.green].LedCy));
                    targetcolor[2] = new PointF((float)(((CabinetParasData)(Form_Main.BindingParas.List[0])).
                        LedCIE[LEDColorType.blue].LedCx),
                                                (float)(((CabinetParasData)(Form_Main.BindingParas.List[0])).
                                                                          LedCIE[LEDColorType.blue].LedCy));

                    //终端色域
                    PointF[] endcolor = new PointF[3];
                    endcolor[0] = new PointF((float)(((CabinetParasData)(Form_Main.BindingParas.List[0])).
                        LedCIEAim[LEDColorType.red].LedCx),
                                                (float)(((CabinetParasData)(Form_Main.BindingParas.List[0])).
                                                                          LedCIEAim[LEDColorType.red].LedCy));
                    endcolor[1] = new PointF((float)(((CabinetParasData)(Form_Main.BindingParas.List[0])).
                        LedCIEAim[LEDColorType.green].LedCx),
                                                (float)(((CabinetParasData)(Form_Main.BindingParas.List[0])).
                                                                          LedCIEAim[LEDColorType.green].LedCy));
                    endcolor[2] = new PointF((float)(((CabinetParasData)(Form_Main.BindingParas.List[0])).
                        LedCIEAim[LEDColorType.blue].LedCx),
                                                (float)(((CabinetParasData)(Form_Main.BindingParas.List[0])).
                                                                          LedCIEAim[LEDColorType.blue].LedCy));
                    List<LEDColorType> listError = new List<LEDColorType>();
                    if (!ChromaPointLocator.PointInFences(endcolor[0], targetcolor))
                    {
                        listError.Add(LEDColorType.red);
                    }
                    if (!ChromaPointLocator.PointInFences(endcolor[1], targetcolor))
                    {
                        listError.Add(LEDColorType.green);
                    }
                    if (!ChromaPointLocator.PointInFences(endcolor[2], targetcolor))
                    {
                        listError.Add(LEDColorType.blue);
                    }
                    if (listError.Count > 0)
                    {
                        string str = "";
                        // Failing colour names are joined with "  ;" between them. For example,
                        // red and blue failing gives "red  ;blue", which is appended to the hint
                        // text.
                        for (int i = 0; i < listError.Count; i++)
                        {
                            str += listError[i].ToString();
                            if (i != listError.Count - 1)
                            {
                                str += "  ;";
                            }
                        }
                        string hintStr = "目标色域范围大于测量色域范围，无法实现，请返回重新设置！\r\n无效颜色为：";
                        if (_infoTable != null && _infoTable.Contains("str_StdNotInMeasZone".ToLower()))
                        {
                            // A localised hint replaces the built-in prefix, and the colour list
                            // is still appended after it.
                            hintStr = (string)_infoTable["str_StdNotInMeasZone".ToLower()];
                        }
                        CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm,
                                                                     hintStr + str,
                                                                     str_TitleInfo, MessageBoxButtons.OK,
                                                                     MessageBoxIconType.Information);
                        return;
                    }
                }
                //#endregion
                //#region 开始校正
                StartCorrect();
                //#endregion
            }
                //#endregion
                //#region 终止校正
            else
            {
                // Matches the stop sequence at the top of the handler: disable the coefficient
                // buttons, stop, then re-enable them.
                EnableCoefRelatedBtnFromAutoListFalse();
                StopCorrect();
                EnableCoefRelatedBtnFromAutoList();

            }

            #endregion
          
        }
        #region 检查分辨率
        /// <summary>
        /// Refreshes CabinetCorrectInfo from the database when it is open, and clears
        /// Form_Main.IsReLoadDB on a successful read. A mismatch between the zone's pixel counts
        /// and the stored counts blocks the start only when the correction type is not
        /// Primary_Correct. A null CabinetCorrectInfo always passes.
        /// </summary>
        private bool CheckResolution()
        {
            if (Form_Main.DBOperation.DBConnectionState == ConnectionState.Open)
            {
                if (Form_Main.DBOperation.GetCabinetPixel(ref CabinetCorrectInfo) ==
                    Nova.Database.CabinetDBOperateResType.DBOperateSuccessful)
                {
                    Form_Main.IsReLoadDB = false;
                }
            }

            if (this.CabinetCorrectInfo != null)
            {
                if (Form_Main.CurrentZone.PixelColCount != this.CabinetCorrectInfo.Cols ||
                    Form_Main.CurrentZone.PixelRowCount != this.CabinetCorrectInfo.Rows)
                {
                    //如果不是初始校正 需要分辨率信息
                    if (((CabinetParasData)(Form_Main.BindingParas.List[0])).CorrectType !=
                        CorrectType.Primary_Correct)
                    {
                        string hintStr = "箱体分辨率和已校正箱体分辨率不一致，请修改！";
                        if (_infoTable != null && _infoTable.Contains("str_Resolution".ToLower()))
                        {
                            hintStr = (string)_infoTable["str_Resolution".ToLower()];
                        }
                        CustomMessageBox.ShowTopMostCustomMessageBox(ParentForm, hintStr,
                                                                     str_TitleInfo, MessageBoxButtons.OK,
                                                                     MessageBoxIconType.Information);
                        return false;
                    }
                }
            }
            return true;
        }

        #endregion
        #region 终止箱体校正
        private void StopCorrect()
        {
            // A timed-out run (_isOverTime) stops without asking. Otherwise, answering No returns
            // before any timer or process is touched.
            if (!_isOverTime)
            {
                string reCancelCorrectInfo = "确认要终止校正吗？";
                if (_infoTable != null && _infoTable.Contains("str_ReCancelCorrect".ToLower()))
                {
                    reCancelCorrectInfo = (string)_infoTable["str_ReCancelCorrect".ToLower()];
                }
                if (CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, reCancelCorrectInfo,
                                                                 str_TitleInfo, MessageBoxButtons.YesNo,
                                                                 MessageBoxIconType.Question) ==
                    DialogResult.Yes)
                {

                }
                else
                {
                    return;
                }
            }
            // The timeout timer is turned off first, so it cannot fire again during teardown.
            if (_timerOut.Enabled)
            {
                _timerOut.Enabled = false;
            }
            if (_correctProcessManage != null)
            {
                ErrMessageWrite.OutputTraceString("调用线程终止777777777777");
                _correctProcessManage.Cancel();
            }
            ErrMessageWrite.OutputTraceString("调用线程终止666666666666");
            // Passing true also resets every auto-correct step image to Wait in CorrectOver.
            StopCorrectEx(true);
        }

        private delegate void StopCorrectExDel(bool isDefault);

        /// <summary>
        /// Uses a synchronous Invoke, so a worker thread calling this waits until the UI has been
        /// reset. With isDefault true, the process manager is cancelled before the UI is restored.
        /// </summary>
        private void StopCorrectEx(bool isDefault)
        {
            if (InvokeRequired)
            {
                Invoke(new StopCorrectExDel(StopCorrectEx), isDefault);
                return;
            }
            if (isDefault && _correctProcessManage != null)
            {
                _correctProcessManage.Cancel();
            }
            CorrectOver(isDefault);
            CloseProcessingText();
        }

        /// <summary>
        /// Must run on the UI thread because it touches controls. Restoring the button text to the
        /// start instruction is what makes the next click start a run rather than stop one.
        /// </summary>
        private void CorrectOver(bool isDefault)
        {
            // Set before anything else, so code polling _isStopCorrectProcess sees the stop even
            // while the UI is still resetting.
            _isStopCorrectProcess = true;
            if (timer_preTimeCtrl.Enabled)
            {
                timer_preTimeCtrl.Enabled = false;
            }
            btn_startCorrect.Text = str_CorrectInstruction[0];
            int i;
            if (isDefault)
            {
                for (i = 0; i < _autoCorrectStepsList.Count; i++)
                {
                    AdjustPicBoxLblImgColor(_autoCorrectStepsList[i], MarkImagStateType.Wait);
                }
            }
            toolStripProgressBar_correct.Value = 0;
            toolStripProgressBar_correct.Visible = false;
            timer_progressCtrl.Stop();
            string correctStoppedInfo = "校正已终止！";
            if (_infoTable != null && _infoTable.Contains("str_CorrectStopped".ToLower()))
            {
                correctStoppedInfo = (string)_infoTable["str_CorrectStopped".ToLower()];
            }
            toolStripStatusLabel_info.Text = correctStoppedInfo;
            Enabled3PanelStartBtnKeepCheckEffect(true, true);
            panel_correctMode.Enabled = true;
            // In routine mode the colour panel becomes usable again. In the other mode the
            // coefficient buttons are re-enabled and the colour panel stays disabled.
            if (radioButton_routineCorrect.Checked)
            {
                panel_correctColor.Enabled = true;
            }
            else
            {
                EnableCoefRelatedBtnFromAutoList();
                panel_correctColor.Enabled = false;
            }
            // The main form is told about the stop last, after this tab's own state is reset.
            Form_Main.StopCorrect();
        }

        #endregion
        #endregion
        #region 显示处于进度状态信息条

        private delegate void ShowProcessDel(string text);

        /// <summary>
        /// 显示等待进度条
        /// </summary>
        /// <param name="text"></param>
        private void ShowProcess(string text)
        {
            // Uses BeginInvoke, so a caller on another thread returns at once without waiting for
            // the dialog. The existing _frmProcess is reused unless it is null or disposed.
            if (InvokeRequired)
            {
                BeginInvoke(new ShowProcessDel(ShowProcess), text);
                return;
            }
            if ((_frmProcess == null) || (_frmProcess.IsDisposed))
            {
                _frmProcess = new Form_Processing(50);
            }
            _frmProcess.ShowProcessTextDialog(((Form)this.ParentForm), text);
        }
        #region 进度界面输出日志

        public delegate void ShowProcessTextDelegate(string processText, bool isShowCancelBtn, bool isShowPauseButton);

        /// <summary>
        /// 开启进度界面输出日志
        /// </summary>
        /// <param name="processText"></param>
        /// <param name="isShowCancelBtn">是否显示取消按钮</param>
        /// <param name="isShowPauseButton">是否显示暂停按钮</param>
        private void ShowProcessingTextDialog(string processText, bool isShowCancelBtn, bool isShowPauseButton)
        {
            // Also asynchronous through BeginInvoke. All three arguments are packed into an object
            // array in the delegate's parameter order.
            if (InvokeRequired)
            {
                BeginInvoke(new ShowProcessTextDelegate(ShowProcessingTextDialog), new object[] { processText, isShowCancelBtn, isShowPauseButton });
                return;
            }


            // A new dialog gets the exit handler attached. A dialog that is still visible is
            // closed and replaced, so each call shows a fresh instance with exactly one
            // subscription.
            if (_frmProcessing == null || _frmProcessing.IsDisposed)
            {
                _frmProcessing = new Form_Processing(50);
                _frmProcessing.ExitEvent +=
                    new EventHandler(_frmProcessing_ExitEvent);
            }
            if (_frmProcessing.Visible)
            {
                _frmProcessing.Close();
                _frmProcessing = new Form_Processing(50);
                _frmProcessing.ExitEvent +=
                    new EventHandler(_frmProcessing_ExitEvent);
            }
            // The cancel button flag must be set before the dialog is shown.
            _frmProcessing.IsShowCancelButton = isShowCancelBtn;//是否显示关闭按钮
            ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>ShowProcessingTextDialog>>>>" + processText);
            _frmProcessing.ShowProcessTextDialog(ParentForm, processText);



        }

        #endregion

        /// <summary>
        /// Closing the processing dialog acts like a stop request. With auto equipment, the device
        /// wait is flagged for cancellation and the stored procedure queue is cleared before the
        /// usual stop sequence runs.
        /// </summary>
        private void _frmProcessing_ExitEvent(object sender, EventArgs e)
        {
            if (Form_Main.IsSuppotAutoEquipment)
            {
                m_bCancelWaitDeviceReady = true;
                m_ProcedureStore.Clear();
            }
            EnableCoefRelatedBtnFromAutoListFalse();
            StopCorrect();
            EnableCoefRelatedBtnFromAutoList();
        }

        /// <summary>
        /// 关闭进度界面
        /// </summary>
        private void CloseProcessingText(bool isSuccess)
        {
            // Uses a synchronous Invoke, unlike the show methods. Only _frmProcess is closed here,
            // not _frmProcessing.
            if (this.InvokeRequired)
            {
                this.Invoke(new NoParasDelegateEx(CloseProcessingText), new object[] { isSuccess });
                return;
            }
            // A failure is only logged. The dialog is closed either way.
            if (!isSuccess)
            {
                ErrMessageWrite.OutputTraceString("生成公共参数失败。");
            }
            if (_frmProcess != null )
            {
                _frmProcess.Close();
            }

        }

        #endregion


        #region 检查是否在之前有校正后的数据

        /// <summary>
        /// Computes one group of public parameters from the measured values of _curCoefCabObject.
        /// It then writes average luminance, module averages, thresholds, edge coefficients, curve
        /// coefficients and NMSE to the database, re-checks cabinet states and refreshes the
        /// display. If the computation fails, the dialog closes and nothing is written.
        /// </summary>
        private void CheckIsCorrectCount()
        {
            // The culture is set on the current thread and not restored, so the double.Parse and
            // ToString calls below, and later code on this thread, use the zh-CN number format.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("zh-CN");
            commonCompute.InModCols = Form_Main.CurrentZone.PixelColInMod;
            commonCompute.InModRows = Form_Main.CurrentZone.PixelRowInMod;
            commonCompute.PixelCols = Form_Main.CurrentZone.PixelColCount;
            commonCompute.PixelRows = Form_Main.CurrentZone.PixelRowCount;
            commonCompute.DicMeasValue = _curCoefCabObject.MeasLvList; //从数据库获取系数

            //判断是生成第几组共有参数
            #region 判断是生成第几组共有参数

            if (Form_Main.ConfigDic["IsOver1"] == "0")
            {
                // The first stage whose IsOver flag is still "0" sets the minimum count as its
                // CreatePublicParam value times CreatePubliParamMin, truncated by the int cast.
                // For example, 10 times 0.6 gives 6.
                commonCompute.MinPublicCount = (int)(int.Parse(Form_Main.ConfigDic["CreatePublicParam1"]) *
                                                     double.Parse(Form_Main.ConfigDic["CreatePubliParamMin"]));
                // Only stage one turns IsDelB off. Stages two and three turn it on.
                commonCompute.IsDelB = false;
            }
            else if (Form_Main.ConfigDic["IsOver2"] == "0")
            {
                commonCompute.MinPublicCount = (int)(int.Parse(Form_Main.ConfigDic["CreatePublicParam2"]) *
                                                     double.Parse(Form_Main.ConfigDic["CreatePubliParamMin"]));
                commonCompute.IsDelB = true;
            }

            else if (Form_Main.ConfigDic["IsOver3"] == "0")
            {
                commonCompute.MinPublicCount = (int)(int.Parse(Form_Main.ConfigDic["CreatePublicParam3"]) *
                                                     double.Parse(Form_Main.ConfigDic["CreatePubliParamMin"]));
                commonCompute.IsDelB = true;
            }
            else
            {
                // With all three stages done, the minimum is fixed at 3 and IsDelB keeps its
                // previous value.
                commonCompute.MinPublicCount = 3;
            }

            #endregion

            // Both bounds are parsed only when the min entry is non-empty. Otherwise the compute
            // object keeps its own bounds.
            if (!string.IsNullOrEmpty(Form_Main.ConfigDic["BdivisorMin"].ToString()))
                //如果设备的该最大最小值小于默认范围，则进行反极亮极暗点
            {
                commonCompute.BDivisorMin = double.Parse(Form_Main.ConfigDic["BdivisorMin"].ToString());
                commonCompute.BDivisorMax = double.Parse(Form_Main.ConfigDic["BdivisorMax"].ToString());
            }
            // Reset on every call, so a Constraint setting from an earlier call does not persist.
            commonCompute.IsConstraint = false;
            if (this._computePublicOperType == ComputePublicOperType.Constraint)
            {
                commonCompute.IsConstraint = true;
            }

            #region 仅仅可以生成一组公共参数并对状态和显示进行赋值
            // A failed computation closes the dialog with the failure log and returns before
            // anything is written to the database.
            if (!commonCompute.ComputePublicParam(Form_Main.CurrentZone.PixelColCount,
                                                  Form_Main.CurrentZone.PixelRowCount,
                                                  Form_Main.CurrentZone.PixelColInMod,
                                                  Form_Main.CurrentZone.PixelRowInMod))
            {
                CloseProcessingText(false);
                return;
            }
            Dictionary<string, double> avegeDic = new Dictionary<string, double>();
            avegeDic.Add("red", commonCompute.PublicRedLum);
            avegeDic.Add("green", commonCompute.PublicGreenLum);
            avegeDic.Add("blue", commonCompute.PubliBlueLum);
            Form_Main.DBOperation.WriteCabinetAvgLum("1", avegeDic, "1");//(修改配置表)
            //write cabinet mod avglum
            Dictionary<string, double[]> moudleAveLum = new Dictionary<string, double[]>();
            moudleAveLum.Add("red", commonCompute.PublicRedModAvgLum);
            moudleAveLum.Add("green", commonCompute.PublicGreenModAvgLum);
            moudleAveLum.Add("blue", commonCompute.PublicBlueModAvgLum);
            #endregion


            #region 箱体均亮阀值
            // The module grid size is the cabinet pixel count divided by pixels per module, using
            // integer division. For example, 256 columns with 32 per module gives 8 module
            // columns.
            Form_Main.DBOperation.WriteCabinetModAvgLum(_curCoefCabObject.PixCols / Form_Main.CurrentZone.PixelColInMod,
                                                        _curCoefCabObject.PixRows / Form_Main.CurrentZone.PixelRowInMod,
                                                        moudleAveLum);
            #endregion
            int intCreatePublicParam = 0;
            #region 均亮采样点误差比
            // Thresholds are written only when the computed minimum ratio is non-zero. A zero
            // leaves the stored BthresholdMin and BthresholdMax unchanged.
            if (commonCompute.DiffCabinetModLumRadioMin != 0)
            {
                Form_Main.DBOperation.UpdateConfig("BthresholdMin",
                                                   commonCompute.DiffCabinetModLumRadioMin.ToString());
                Form_Main.DBOperation.UpdateConfig("BthresholdMax",
                                                   commonCompute.DiffCabinetModLumRadioMax.ToString());
            }
            #endregion
            #region 写修改角点系数
            // Constraint mode marks all three stages done at once, writes edge coefficients and
            // takes its count from stage three.
            if (this._computePublicOperType == ComputePublicOperType.Constraint)//约束性
            {
                Form_Main.DBOperation.UpdateConfig("IsOver1", "1");

                Form_Main.DBOperation.UpdateConfig("IsOver2", "1");

                Form_Main.DBOperation.UpdateConfig("IsOver3", "1");
                // With EdgeRatioMode.Use, the user-entered edge strings are parsed with
                // double.Parse under the culture set above. Otherwise the computed
                // EdgeReviseDiviser values are written.
                if (((CabinetParasData)(Form_Main.BindingParas.List[0])).EdgeRatioMode == EdgeRatioMode.Use)
                {
                    Nova.Correct.Cabinet.EdgeManager.EdgeRatioInfo beretail = ((CabinetParasData)(Form_Main.BindingParas.List[0])).EdgeRatioInfo;
                    Nova.Database.EdgeCoeValue redvalues = new Nova.Database.EdgeCoeValue(double.Parse(beretail.RedTop), double.Parse(beretail.RedBottom), double.Parse(beretail.RedLeft),
                                                                                         double.Parse(beretail.RedRight));
                    Nova.Database.EdgeCoeValue greenvalues = new Nova.Database.EdgeCoeValue(double.Parse(beretail.GreenTop), double.Parse(beretail.GreenBottom),
                                                                                            double.Parse(beretail.GreenLeft),
                                                                                            double.Parse(beretail.GreenRight));
                    Nova.Database.EdgeCoeValue bluevalues = new Nova.Database.EdgeCoeValue(double.Parse(beretail.BlueTop), double.Parse(beretail.BlueBottom), double.Parse(beretail.BlueLeft),
                                                                                           double.Parse(beretail.BlueRight));
                    Form_Main.DBOperation.WriteCabinetCorrectEdge("1", true, redvalues, greenvalues, bluevalues);
                }
                else
                {
                    Form_Main.DBOperation.WriteCabinetCorrectEdge("1", true, commonCompute.EdgeReviseDiviser["red"],
                                                                  commonCompute.EdgeReviseDiviser["green"],
                                                                  commonCompute.EdgeReviseDiviser["blue"]);
                }
                intCreatePublicParam = int.Parse(Form_Main.ConfigDic["CreatePublicParam3"]);
            }
            else
            {
                // Outside constraint mode, stage one completes without writing edge coefficients.
                // Stages two and three write them. intCreatePublicParam ends as the count of the
                // last stage branch that ran.
                if (Form_Main.ConfigDic["IsOver1"] == "0")
                {
                    Form_Main.DBOperation.UpdateConfig("IsOver1", "1");
                    intCreatePublicParam = int.Parse(Form_Main.ConfigDic["CreatePublicParam1"]);
                }

                if (Form_Main.ConfigDic["IsOver1"] == "1" && Form_Main.ConfigDic["IsOver2"] == "0")
                {
                    Form_Main.DBOperation.UpdateConfig("IsOver2", "1");
                    if (((CabinetParasData)(Form_Main.BindingParas.List[0])).EdgeRatioMode == EdgeRatioMode.Use)
                    {
                        Nova.Correct.Cabinet.EdgeManager.EdgeRatioInfo beretail = ((CabinetParasData)(Form_Main.BindingParas.List[0])).EdgeRatioInfo;
                        Nova.Database.EdgeCoeValue redvalues = new Nova.Database.EdgeCoeValue(double.Parse(beretail.RedTop), double.Parse(beretail.RedBottom), double.Parse(beretail.RedLeft),
                                                                                             double.Parse(beretail.RedRight));
                        Nova.Database.EdgeCoeValue greenvalues = new Nova.Database.EdgeCoeValue(double.Parse(beretail.GreenTop), double.Parse(beretail.GreenBottom),
                                                                                                double.Parse(beretail.GreenLeft),
                                                                                                double.Parse(beretail.GreenRight));
                        Nova.Database.EdgeCoeValue bluevalues = new Nova.Database.EdgeCoeValue(double.Parse(beretail.BlueTop), double.Parse(beretail.BlueBottom), double.Parse(beretail.BlueLeft),
                                                                                               double.Parse(beretail.BlueRight));
                        Form_Main.DBOperation.WriteCabinetCorrectEdge("1", true, redvalues, greenvalues, bluevalues);
                    }
                    else
                    {
                        Form_Main.DBOperation.WriteCabinetCorrectEdge("1", true, commonCompute.EdgeReviseDiviser["red"],
                                                                      commonCompute.EdgeReviseDiviser["green"],
                                                                      commonCompute.EdgeReviseDiviser["blue"]);
                    }
                    
                    intCreatePublicParam = int.Parse(Form_Main.ConfigDic["CreatePublicParam2"]);
                }
                if (Form_Main.ConfigDic["IsOver2"] == "1" && Form_Main.ConfigDic["IsOver3"] == "0")
                {
                    Form_Main.DBOperation.UpdateConfig("IsOver3", "1");
                    if (((CabinetParasData)(Form_Main.BindingParas.List[0])).EdgeRatioMode == EdgeRatioMode.Use)
                    {
                        Nova.Correct.Cabinet.EdgeManager.EdgeRatioInfo beretail = ((CabinetParasData)(Form_Main.BindingParas.List[0])).EdgeRatioInfo;
                        Nova.Database.EdgeCoeValue redvalues = new Nova.Database.EdgeCoeValue(double.Parse(beretail.RedTop), double.Parse(beretail.RedBottom), double.Parse(beretail.RedLeft),
                                                                                             double.Parse(beretail.RedRight));
                        Nova.Database.EdgeCoeValue greenvalues = new Nova.Database.EdgeCoeValue(double.Parse(beretail.GreenTop), double.Parse(beretail.GreenBottom),
                                                                                                double.Parse(beretail.GreenLeft),
                                                                                                double.Parse(beretail.GreenRight));
                        Nova.Database.EdgeCoeValue bluevalues = new Nova.Database.EdgeCoeValue(double.Parse(beretail.BlueTop), double.Parse(beretail.BlueBottom), double.Parse(beretail.BlueLeft),
                                                                                               double.Parse(beretail.BlueRight));
                        Form_Main.DBOperation.WriteCabinetCorrectEdge("1", true, redvalues, greenvalues, bluevalues);
                    }
                    else
                    {
                        Form_Main.DBOperation.WriteCabinetCorrectEdge("1", true, commonCompute.EdgeReviseDiviser["red"],
                                                                      commonCompute.EdgeReviseDiviser["green"],
                                                                      commonCompute.EdgeReviseDiviser["blue"]);
                    }
                    
                    intCreatePublicParam = int.Parse(Form_Main.ConfigDic["CreatePublicParam3"]);
                }
            }
            #endregion
            #region 生成总亮度差异

            // The count from the stage branches is passed along with the curve coefficients. It
            // stays 0 if no branch matched.
            Form_Main.DBOperation.WriteCabinetCurveCoef("1", commonCompute.DicCurve["red"],
                                                        commonCompute.DicCurve["green"],
                                                        commonCompute.DicCurve["blue"], true,
                                                        intCreatePublicParam);


            #endregion
            #region 写入均亮误差
            Form_Main.DBOperation.WriteCabinetNMSE("CabinetPublic", commonCompute.DicCabinetNMSE["red"],
                                                   commonCompute.DicCabinetNMSE["green"],
                                                   commonCompute.DicCabinetNMSE["blue"], true);
            #endregion


            CheckCabinetState cs = new CheckCabinetState();
            // Measuring one by one turns off both the luminance and NMSE checks.
            cs.IsCheckLum = !((CabinetParasData)(Form_Main.BindingParas.List[0])).UseGaugeOnebyOne;
            cs.IsCheckNMSE = !((CabinetParasData)(Form_Main.BindingParas.List[0])).UseGaugeOnebyOne;
            cs.ApplyTargetCabinet = "";
            cs.CheckAllState();
            OnShowNeedRecorrectList();
		    // Public parameters and state are refreshed only after the state check and the
		    // re-correct list update, and the dialog is closed last.
		    SetPublicParam(); 
		    RefreshPublicState();           
            CloseProcessingText(true);
        }
        #endregion
    }
}
