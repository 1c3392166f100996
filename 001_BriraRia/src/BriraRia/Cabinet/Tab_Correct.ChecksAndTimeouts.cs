/*
 * Drives the checks and timing around an LED cabinet correction run in this user control. A
 * 1-second System.Timers.Timer counts the seconds of each step and aborts the correction once a
 * limit passes. Before a run, the target colour and luminance settings are validated and the
 * project database is checked for size on a worker thread. That check reports back only through
 * the checkResult and checkOver flags and UI-thread callbacks. Smaller helpers refresh the
 * public-parameter status icons, compute a coefficient checksum and a timeout, look up and delete
 * cabinets by name, and show dead-LED counts.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Nova.Windows.Forms;
using Nova.Correct;
using Nova.Correct.Base;
using Nova.Correct.Log;
using Nova.LCT.GigabitSystem.DataClass;
using Nova.Database;
using Nova.FileBackUp;
using System.Globalization;
using System.Threading;
using Nova.Correct.ComputeCommon;
using System.Timers;
using Nova.Correct.WindowsMediaPlayer;
using LEDColorType = Nova.Correct.Base.LEDColorType;


namespace BriraRia.Cabinet
{
    public partial class Tab_Correct : System.Windows.Forms.UserControl
    {

        #region 委托

        #endregion


        #region 界面函数
        /// <summary>
        /// Shows, for each of the three public-parameter slots, whether it has been created. A slot
        /// counts as done only when the database connection is open and its ConfigDic flag
        /// "IsOverN" equals the string "1". Any other case, including a missing key, shows the "not
        /// created" text and the warn image.
        /// </summary>
        public void RefreshPublicState()
        {
            // Can be called from non-UI threads, so it re-enters itself through Invoke before
            // touching any label or picture box.
            if (this.InvokeRequired)
            {
                this.Invoke(new RefreshPubliStateDel(RefreshPublicState));
                return;
            }
            // The localized texts replace the current field values only when the language table is
            // loaded and holds the lowercase key; otherwise the previous text stays.
            if (_infoTable != null && _infoTable.Contains("str_NoPulicParam".ToLower()))
            {
                this.str_NoPulicParam = (string)_infoTable["str_NoPulicParam".ToLower()];
            }
            if (_infoTable != null && _infoTable.Contains("str_HasPublicParam".ToLower()))
            {                
                this.str_HasPublicParam = (string)_infoTable["str_HasPublicParam".ToLower()];
            }
            // The same two resource bitmaps are shared by all three picture boxes: warn for
            // missing, succeed for present.
            Bitmap bk = global::BriraRia.Cabinet.Properties.Resources.warn;
            Bitmap bn = global::BriraRia.Cabinet.Properties.Resources.succeed;
            // Each slot is tested separately, so a closed connection marks all three as missing
            // even if ConfigDic says "1".
            if (Form_Main.DBOperation.DBConnectionState == System.Data.ConnectionState.Open
                && Form_Main.ConfigDic.ContainsKey("IsOver1")
                && Form_Main.ConfigDic["IsOver1"] == "1")
            {
                this.lblCreatePublicParamResult.Text = str_HasPublicParam;
                this.pictureBox_param1.Image = bn;
            }
            else
            {
                this.lblCreatePublicParamResult.Text = str_NoPulicParam;
                this.pictureBox_param1.Image = bk;
            }

            if (Form_Main.DBOperation.DBConnectionState == System.Data.ConnectionState.Open
                && Form_Main.ConfigDic.ContainsKey("IsOver2")
                && Form_Main.ConfigDic["IsOver2"] == "1")
            {
                this.lblCreatePublicParamResult2.Text = str_HasPublicParam;
                this.pictureBox_param2.Image = bn;
            }
            else
            {
                this.lblCreatePublicParamResult2.Text = str_NoPulicParam;
                this.pictureBox_param2.Image = bk;
            }

            if (Form_Main.DBOperation.DBConnectionState == System.Data.ConnectionState.Open
                && Form_Main.ConfigDic.ContainsKey("IsOver3")
                && Form_Main.ConfigDic["IsOver3"] == "1")
            {
                this.lblCreatePublicParamResult3.Text = str_HasPublicParam;
                this.pictureBox_param3.Image = bn;
            }
            else
            {
                // Only a missing third slot clears _isLoadPublicParamOver. Slots 1 and 2 do not
                // affect it, and nothing in this method sets it back to true.
                this._isLoadPublicParamOver = false;
                this.lblCreatePublicParamResult3.Text = str_NoPulicParam;
                this.pictureBox_param3.Image = bk;
            }
        }
        #endregion

        #region 公共函数

        #region 开始超时计时
        /// <summary>
        /// 开始超时计时，默认30秒
        /// </summary>
        private void TimeOutStart()
        {
            // Resets the tick count so each call starts a fresh 30-second window. With a 1000 ms
            // interval, the handler stops the step on the 31st tick, because it tests counter >
            // _overTime.
            _stepTimeCounter = 0;
            _overTime =30;
            _timerOut.Interval = 1000;
            // Removing the handler before adding it keeps exactly one subscription, so repeated
            // starts do not make each tick count twice.
            _timerOut.Elapsed -= new ElapsedEventHandler(timer_out_Elapsed);
            _timerOut.Elapsed += new ElapsedEventHandler(timer_out_Elapsed);
            // Enabled = true starts the timer; it keeps firing every second until the handler
            // disables it after the limit.
            _timerOut.Enabled = true;
            ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>超时计时：开始！！");
        }

        /// <summary>
        /// 开始超时计时，计时时间为传入参数overtime
        /// </summary>
        /// <param name="overTime">秒数</param>
        private void TimeOutStart(int overTime)
        {
            _stepTimeCounter = 0;
            _overTime = overTime;
            _timerOut.Interval = 1000;
            _timerOut.Elapsed -= new ElapsedEventHandler(timer_out_Elapsed);
            _timerOut.Elapsed += new ElapsedEventHandler(timer_out_Elapsed);
            _timerOut.Enabled = true;
            ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>超时计时：开始！！");
        }

        /// <summary>
        /// 到时间
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer_out_Elapsed(object sender, ElapsedEventArgs e)
        {
            // System.Timers.Timer raises Elapsed on a thread-pool thread, so the call is passed to
            // the UI thread before anything below runs.
            if (this.InvokeRequired)
            {
                this.Invoke(new ElapsedEventHandler(timer_out_Elapsed), new object[] { sender, e });
                return;
            }
            // One tick is one second of the current step, given the 1000 ms interval set by
            // TimeOutStart.
            _stepTimeCounter++;
            ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>超时计时中：" + _stepTimeCounter.ToString());
            // Strictly greater than: with _overTime = 30 the timeout fires on tick 31, not 30.
            if (_stepTimeCounter > _overTime)
            {
                // The timer is disabled first so no later tick re-enters this branch while the
                // step is being stopped.
                _timerOut.Enabled = false;
                _isOverTime = true;
                // _isOverTime is set before StopCorrect, so code run by StopCorrect can tell the
                // stop came from a timeout.
                StopCorrect();
                timer_progressCtrl.Stop();
                // The progress bar is forced to full so the stopped step does not look unfinished.
                this.toolStripProgressBar_correct.Value = this.toolStripProgressBar_correct.Maximum;
                string str = "超时！";
                if (_infoTable != null && _infoTable.Contains("str_OverTime".ToLower()))
                {
                    str = (string)_infoTable["str_OverTime".ToLower()];
                }

                // Re-enables the start buttons and marks the current step as failed, so the user
                // can restart.
                Enabled3PanelStartBtn(true, true);
                AdjustPicBoxLblImgColor(_curCorrectCmd, MarkImagStateType.Failed);
                // Cleared on every timeout so a text from an earlier save-to-flash timeout is not
                // reused.
                str_SaveToFlashLctVerErr = "";
                // Only a timeout while saving to module flash shows a message box, adding the
                // flash-specific hint to the timeout text; other steps only mark failure.
                if (_curCorrectCmd== CorrectStepsType.SaveToModuleFlash)
                {
                    if (_infoTable != null && _infoTable.Contains("str_SaveToFlashLctVerErr".ToLower()))
                    {
                        str_SaveToFlashLctVerErr = (string)_infoTable["str_SaveToFlashLctVerErr".ToLower()];
                    }
                    CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, str + "\r\n" + str_SaveToFlashLctVerErr, str_TitleInfo, MessageBoxButtons.OK,MessageBoxIconType.Warning);
                } 
            }

        }

        #endregion

        #region 复制到Face文件夹
        /// <summary>
        /// 复制.cr2 文件Face校正数据
        /// 说明：需要先获取正确的路径
        /// </summary>
        private void CopyFile()
        {
            try
            {
                // Default target root and source file. A config.txt beside the executable, if
                // present, replaces the root with its whole text content.
                string defaultPath = @"C:\";
                string defaultFile = @"TempCorrectData";
                string orginalfile = @"C:\mycorrectionfile\1.cr2";


                // 是否存在config.txt文件
                string filePath = System.IO.Path.Combine(Application.StartupPath, "config.txt");
                // The file's full text, not a parsed line, becomes the base path.
                if (System.IO.File.Exists(filePath))
                {
                    defaultPath = System.IO.File.ReadAllText(filePath);
                }

                // Destination folder is <root>\TempCorrectData\<DataBaseFileName>, one folder per
                // database file.
                string destFolder = System.IO.Path.Combine(defaultPath, defaultFile);
                // The copied file is named "<LastID>_<yyyy-MM-dd-HH-mm-ss>.cr2", so repeated runs
                // for the same ID keep separate copies per second.
                destFolder = System.IO.Path.Combine(destFolder, Form_Main.DataBaseFileName);

               // 复制 原始校正文件
                string destFile = System.IO.Path.Combine(destFolder, string.Format("{1}_{0}.cr2", System.DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss"), this.LastID));

                // 不存在复制目录 则创建

                if (!System.IO.Directory.Exists(destFolder))
                {
                    // CreateDirectory also creates any missing parent folders in the path.
                    System.IO.Directory.CreateDirectory(destFolder);
                }

                // 存在文件则复制
                if (System.IO.File.Exists(orginalfile))
                {
                    // Overwrite is true, so a copy made twice in the same second replaces the
                    // earlier one. Any exception in this method is caught and dropped, so the
                    // caller gets no sign of failure.
                    System.IO.File.Copy(orginalfile, destFile, true);
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region CheckColorGamutAndLum检测色域与亮度目标值是否合理
        /// <summary>
        /// CheckColorGamutAndLum检测色域与亮度目标值是否合理
        /// </summary>
        /// <returns></returns>
        bool CheckColorGamutAndLum()
        {
            // Each message starts with a built-in Chinese text and is replaced by the localized
            // one when the language table holds the key; {0} is filled with the colour name.
            string str_TargetValueErr = "校正目标值设置不合理，不合理颜色为：{0},请修改! \r\n修改地址：参数设置>校正目标";
            if (_infoTable != null && _infoTable.Contains("str_TargetValueErr".ToLower()))
            {
                str_TargetValueErr = (string)_infoTable["str_TargetValueErr".ToLower()];
            }
            string str_TargetLumErr = "校正目标亮度设置不合理，不合理颜色为：{0}，请修改！\r\n修改地址：参数设置>校正目标";
            if (_infoTable != null && _infoTable.Contains("str_TargetLumErr".ToLower()))
            {
                str_TargetLumErr = (string)_infoTable["str_TargetLumErr".ToLower()];
            }
            string str_TargetLumNoZeroErr = "校正目标亮度设置不合理,亮度值设置太小；不合理颜色为：{0}，请修改！\r\n修改地址：参数设置>校正目标";
            if (_infoTable != null && _infoTable.Contains("str_TargetLumErr".ToLower()))
            {
                str_TargetLumNoZeroErr = (string)_infoTable["str_TargetLumErr".ToLower()];
            }

            double RLum = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[LEDColorType.red].LedLum;

            double GLum = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[LEDColorType.green].LedLum;

            double BLum = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[LEDColorType.blue].LedLum;

            double RCy = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[LEDColorType.red].LedCy;

            double GCy = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[LEDColorType.green].LedCy;

            double BCy = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[LEDColorType.blue].LedCy;


            double RLum1 = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.red].LedLum;

            double GLum1 = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.green].LedLum;

            double BLum1 = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.blue].LedLum;

            double RCy1 = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.red].LedCy;

            double GCy1 = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.green].LedCy;

            double BCy1 = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.blue].LedCy;

            // First gate: every target (Aim) luminance must be at least 1. The first colour below
            // that, checked in the order red, green, blue, shows a message and ends the check.
            if (RLum1 < 1)
            {
                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, string.Format(str_TargetLumNoZeroErr, "red"), str_TitleInfo, MessageBoxButtons.OK);
                return false;
            }
            if (GLum1 < 1)
            {
                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, string.Format(str_TargetLumNoZeroErr, "green"), str_TitleInfo, MessageBoxButtons.OK);
                return false;
            }
            if (BLum1 < 1)
            {
                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, string.Format(str_TargetLumNoZeroErr, "blue"), str_TitleInfo, MessageBoxButtons.OK);
                return false;
            }

            // tInfo holds the measured LED primaries (LedCIE) and tAim the target values
            // (LedCIEAim), each converted from double to float for the library check.
            Nova.Control.Correct.AdjustmentTarget.TargetGamutInfo tInfo = new Nova.Control.Correct.AdjustmentTarget.TargetGamutInfo();
            Nova.Control.Correct.AdjustmentTarget.TargetGamutInfo tAim = new Nova.Control.Correct.AdjustmentTarget.TargetGamutInfo();

            #region 初始化数据
            tInfo.RLum = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[LEDColorType.red].LedLum;
            tInfo.RCx = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[LEDColorType.red].LedCx;
            tInfo.RCy = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[LEDColorType.red].LedCy;
            tInfo.GLum = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[LEDColorType.green].LedLum;
            tInfo.GCx = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[LEDColorType.green].LedCx;
            tInfo.GCy = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[LEDColorType.green].LedCy;
            tInfo.BLum = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[LEDColorType.blue].LedLum;
            tInfo.BCx = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[LEDColorType.blue].LedCx;
            tInfo.BCy = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[LEDColorType.blue].LedCy;
            tAim.RLum = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.red].LedLum;
            tAim.RCx = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.red].LedCx;
            tAim.RCy = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.red].LedCy;
            tAim.GLum = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.green].LedLum;
            tAim.GCx = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.green].LedCx;
            tAim.GCy = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.green].LedCy;
            tAim.BLum = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.blue].LedLum;
            tAim.BCx = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.blue].LedCx;
            tAim.BCy = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.blue].LedCy;
            #endregion

            Nova.Correct.ComputeCommon.LEDColorType ledColor = Nova.Correct.ComputeCommon.LEDColorType.None;
            // The library check fills ledColor with the offending colour. A None result still
            // returns false but shows no message.
            if (!Nova.Control.Correct.AdjustmentTarget.CheckTarget.CheckTargetIsOk(tInfo, tAim, ref ledColor))
            {
                switch (ledColor)
                {
                    case Nova.Correct.ComputeCommon.LEDColorType.blue:
                        CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, string.Format(str_TargetLumErr, "blue"), str_TitleInfo, MessageBoxButtons.OK);
                        break;
                    case Nova.Correct.ComputeCommon.LEDColorType.green:
                        CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, string.Format(str_TargetLumErr, "green"), str_TitleInfo, MessageBoxButtons.OK);
                        break;
                    case Nova.Correct.ComputeCommon.LEDColorType.red:
                        CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, string.Format(str_TargetLumErr, "red"), str_TitleInfo, MessageBoxButtons.OK);
                        break;
                    case Nova.Correct.ComputeCommon.LEDColorType.None:
                    default:
                        break;
                }
                return false;
            }

            // Triangle of measured red, green and blue chromaticity points (x, y); each target
            // colour must lie inside it.
            PointF[] pTri = new PointF[3];
            pTri[0] = new PointF((float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[LEDColorType.red].LedCx, (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[LEDColorType.red].LedCy);         //红顶点
            pTri[1] = new PointF((float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[LEDColorType.green].LedCx, (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[LEDColorType.green].LedCy);       //绿顶点
            pTri[2] = new PointF((float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[LEDColorType.blue].LedCx, (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[LEDColorType.blue].LedCy);        //蓝顶点

            // Third gate: each target chromaticity must fall inside the measured gamut triangle.
            // The checks run red, then green, then blue, and stop at the first failure with a
            // message naming that colour.
            if (!ChromaPointLocator.InTriangle(new PointF((float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.red].LedCx, (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.red].LedCy), pTri))
            {
                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, string.Format(str_TargetValueErr, "red"), str_TitleInfo, MessageBoxButtons.OK);
                return false;
            }
            if (!ChromaPointLocator.InTriangle(new PointF((float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.green].LedCx, (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.green].LedCy), pTri))
            {
                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, string.Format(str_TargetValueErr, "green"), str_TitleInfo, MessageBoxButtons.OK);
                return false;
            }
            if (!ChromaPointLocator.InTriangle(new PointF((float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.blue].LedCx, (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.blue].LedCy), pTri))
            {
                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, string.Format(str_TargetValueErr, "blue"), str_TitleInfo, MessageBoxButtons.OK);
                return false;
            }

            // True only when all three gates pass: every luminance is at least 1, the library
            // check accepts the targets, and all three target points lie in the triangle.
            return true;
        }
        #endregion

        #endregion

        #region Coef相关函数



        /// <summary>
        /// 根据校正系数计算CheckSum
        /// </summary>
        /// <param name="coef"></param>
        /// <returns></returns>
        private ushort ComputeCheckSum(ushort[] coef)
        {
            // The coefficients are read in groups of 9. For each value the high byte and low byte
            // are added together, and the first three of each group count twice.
            int sum = 0;

            // coef.Length must be a multiple of 9; otherwise the reads at i + 1 to i + 8 in the
            // last group go past the end and throw IndexOutOfRangeException.
            for (int i = 0; i < coef.Length; i = i + 9)
            {
                // Example: coef[i] = 0x1234 gives high byte 0x12 (18) plus low byte 0x34 (52) =
                // 70, doubled to 140 for positions 0 to 2.
                sum = sum + (2 * ((coef[i] >> 8) + (byte)coef[i]));
                sum = sum + (2 * ((coef[i + 1] >> 8) + (byte)coef[i + 1]));
                sum = sum + (2 * ((coef[i + 2] >> 8) + (byte)coef[i + 2]));
                // Positions 3 to 8 of each group add their byte sum once. For 0x1234 that is 70.
                sum = sum + ((coef[i + 3] >> 8) + (byte)coef[i + 3]);
                sum = sum + ((coef[i + 4] >> 8) + (byte)coef[i + 4]);
                sum = sum + ((coef[i + 5] >> 8) + (byte)coef[i + 5]);
                sum = sum + ((coef[i + 6] >> 8) + (byte)coef[i + 6]);
                sum = sum + ((coef[i + 7] >> 8) + (byte)coef[i + 7]);
                sum = sum + ((coef[i + 8] >> 8) + (byte)coef[i + 8]);
            }

            // A fixed offset of 21845 is added after all groups, so an empty array gives 21845.
            sum = sum + 21845;

            // The cast keeps only the low 16 bits. A sum of 70000 becomes 70000 - 65536 = 4464.
            ushort check = (ushort)sum;
            return check;
        }

        /// <summary>
        /// 适当考虑延长超时时间
        /// </summary>
        /// <param name="_cabCoefObject"></param>
        /// <returns></returns>
        private int ComputeOvertTime(CabCoefObject _cabCoefObject)
        {
            // Scales with pixel count: 1.25 per pixel, divided by 1024. For 64 x 64 pixels, 4096 *
            // 1.25 / 1024 = 5.0.
            double secTime = (_cabCoefObject.PixCols * _cabCoefObject.PixRows * 1.25) / 1024;
            // Doubles the estimate, rounds up and adds 15. The 64 x 64 example gives ceil(10.0) +
            // 15 = 25, and a 0-pixel cabinet still gets 15.
            int millSecTime = (int)Math.Ceiling(secTime * 2) + 15; 
            return millSecTime;
        }
        #endregion

        private void timer_SendFile_Tick(object sender, EventArgs e)
        {

        }

        #region 执行校正流程的相关函数

        /// <summary>
        /// Sets the light-gun luminance step marker to Wait when the first binding's
        /// UseGaugeOnebyOne is on, and to Unvalable when it is off.
        /// </summary>
        private void SetGunMeasLum()
        {
            // Reads List[0] of Form_Main.BindingParas, as the other methods here do; an empty list
            // throws.
            if (((CabinetParasData)Form_Main.BindingParas.List[0]).UseGaugeOnebyOne)
            {
                AdjustPicBoxLblImgColor(CorrectStepsType.LightGunMeasLum, MarkImagStateType.Wait);
            }
            else
            {
                AdjustPicBoxLblImgColor(CorrectStepsType.LightGunMeasLum, MarkImagStateType.Unvalable);
            }
        }

        #endregion

        #region 多进度条显示
        /// <summary>
        /// Looks for a cabinet name in every database's list, ignoring case. On the first match it
        /// returns true and outputs that database key; otherwise strDataBaseName stays empty.
        /// </summary>
        private bool CheckCabinetIDIsHas(string strCabinetName, out string strDataBaseName)
        {
            strDataBaseName = "";
            foreach (string strKey in Form_Main.DicAllCabinetName.Keys)
            {
                for (int i = 0; i < Form_Main.DicAllCabinetName[strKey].Count; i++)
                {
                    // Both sides are lowercased, so "Cab01" matches "cab01". Which database wins
                    // when a name appears in several depends on the dictionary's enumeration
                    // order.
                    if (Form_Main.DicAllCabinetName[strKey][i].ToLower() == strCabinetName.ToLower())
                    {
                        strDataBaseName = strKey;
                        return true;
                    }
                }
            }
            // Not found: returns false with strDataBaseName set to the empty string assigned at
            // the start.
            return false;
        }
        /// <summary>
        /// Asks the user to confirm, then opens the named database with the given password and
        /// deletes that cabinet's record. Returns false only when opening or deleting fails.
        /// </summary>
        private bool DeleteCabientByNameAndDatabaseName(string strCabinetName, string strDataBaseName, string strPassWord)
        {
            string str_DeleteCorrectResult = "{0}的校正结果将被删除，请确认！";
            if (_infoTable != null && _infoTable.Contains("str_DeleteCorrectResult".ToLower()))
            {
                str_DeleteCorrectResult = (string)_infoTable["str_DeleteCorrectResult".ToLower()];
            }
            string str_Warning = "警告";
            if (_infoTable != null && _infoTable.Contains("str_Warning".ToLower()))
            {
                str_Warning = (string)_infoTable["str_Warning".ToLower()];
            }

            // The confirmation uses the localized "will be deleted" text with the cabinet name
            // filled in, and a Yes/No warning box.
            System.Windows.Forms.DialogResult result = CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, string.Format(str_DeleteCorrectResult, strCabinetName), str_Warning, MessageBoxButtons.YesNo, MessageBoxIconType.Warning);
            // Anything but Yes cancels the delete and still returns true, so callers see a
            // declined delete as "no error".
            if (result != System.Windows.Forms.DialogResult.Yes)
            {
                return true;
            }
            string str_Msg;
            long longCommKey;
            long longRandomNum;
            AccessDatabaseType AccesstType;
            // The accessor is chosen per database name, and that database must be loaded before
            // DeleteCabinetInfo can act on it.
            ICabinetScreenAccessor iAccessor = Form_Main.GetAccessor(strDataBaseName);            
            // The message, keys and access type returned by LoadDatabase are not used here; only
            // the result code is checked.
            CabinetDBOperateResType res = iAccessor.LoadDatabase(strDataBaseName, strPassWord, out str_Msg, out longCommKey, out longRandomNum, out AccesstType);
            if (res != CabinetDBOperateResType.Successful)
            {
                return false;
            }
            // Any result other than Successful returns false; the method does not report which
            // step failed.
            res = iAccessor.DeleteCabinetInfo(strCabinetName);
            if (res != CabinetDBOperateResType.Successful)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Sets the status-bar text from any thread by re-invoking itself on the UI thread.
        /// </summary>
        private void SettoolStripStatusInfo(string strInfo)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new SettoolStripStatusInfoDel(SettoolStripStatusInfo), new object[] { strInfo });
                return;
            }
            this.toolStripStatusLabel_info.Text = strInfo;
            // DoEvents lets the label repaint at once, even while the UI thread is busy in the
            // same handler.
            Application.DoEvents();
        }
        /// <summary>
        /// Shows a top-most information box on the UI thread; the call blocks until the user closes
        /// it.
        /// </summary>
        private void ShowDialogMessage(string strMsg, string strTitle)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new ShowDialogMessageDel(ShowDialogMessage), new object[] { strMsg, strTitle });
                return;
            }
            CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, strMsg, strTitle, MessageBoxButtons.OK, MessageBoxIconType.Information);
            // The flag is cleared only after the modal box closes, so it stays set while the
            // message is on screen.
            _isShowAvChangeMessage = false;
        }
        /// <summary>
        /// Runs on the worker thread started by CheckDataStart. If the project database is too
        /// large, it condenses it. If it is still too large, it creates a new database for the
        /// project, copies the public parameters into it and registers it. Every exit ends in
        /// CheckOkOver or CheckFlaseOver.
        /// </summary>
        private void CheckDataBaseSize()
        {
            // Sets the culture of this worker thread only, so any culture-dependent formatting in
            // the steps below uses zh-CN.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("zh-CN");
            // The progress timer runs while the check is under way; CheckOkOver and CheckFlaseOver
            // stop it.
            this.timer_progressCtrl.Enabled = true;
            this.timer_progressCtrl.Start();
            long longCommKey = 0;
            long longRandomNum = 0;
            AccessDatabaseType AccesstType = AccessDatabaseType.SystemCabinetScreenAccessor;
            string str_Msg = "";
            SettoolStripStatusInfo(str_CheckingDataBaseSize);
            // Kept so that each failure path can reopen the database that was open before the
            // check.
            string strOldDataBaseName = Form_Main.DBOperation.CabinetReport.DataBasePath;
            // When the size is within the limit, nothing in this block runs and the check ends
            // with CheckOkOver.
            if (ProjectDatabaseFileSizeManage.CheckSizeIsOver(Form_Main.DBOperation.CabinetReport.DataBasePath))
            {
                string strDataBaseName = Form_Main.DBOperation.CabinetReport.DataBasePath;
                // The database is closed before condensing it.
                Form_Main.DBOperation.CloseDatabase();
                SettoolStripStatusInfo(str_CondesingDtaBase);
                ProjectDatabaseFileSizeManage mdbSizeManage = new ProjectDatabaseFileSizeManage();
                // If condensing fails, the old database is reopened, the user is told, and the
                // check ends as failed.
                if (!mdbSizeManage.CondenseDataBase(Form_Main.DBOperation.CabinetReport.DataBasePath, "<database-password>"))
                {
                    Form_Main.DBOperation.LoadDatabase(strOldDataBaseName, "<database-password>", out str_Msg, out longCommKey, out longRandomNum, out AccesstType);
                    ShowDialogMessage(str_DBOpened, str_TitleInfo);
                    CheckFlaseOver();
                    return;
                }
                SettoolStripStatusInfo(str_CondeseCheckingDtaBase);
                // Second size check after condensing. Only a still-oversized file leads to
                // creating a new database.
                if (ProjectDatabaseFileSizeManage.CheckSizeIsOver(Form_Main.DBOperation.CabinetReport.DataBasePath))
                {
                    // A new database needs a project name. Without one, the old database is
                    // reopened, the check fails and the "database full" message is shown.
                    if (!string.IsNullOrEmpty(Form_Main.StrProjectName))
                    {
                        SettoolStripStatusInfo(str_CreatingDataBase);
                        mdbSizeManage = new ProjectDatabaseFileSizeManage(Form_Main.StrProjectName);
                        string strNewFilePath;
                        // Failure to create the file reopens the old database and fails the check.
                        if (!mdbSizeManage.CreateNewDataBase(out strNewFilePath))
                        {
                            Form_Main.DBOperation.LoadDatabase(strOldDataBaseName, "<database-password>", out str_Msg, out longCommKey, out longRandomNum, out AccesstType);
                            CheckFlaseOver();
                            return;
                        }
                        // The database is reopened before CopyPublicParam copies the public
                        // parameters into the new file.
                        Form_Main.DBOperation.LoadDatabase(Form_Main.DBOperation.CabinetReport.DataBasePath, "<database-password>", out str_Msg, out longCommKey, out longRandomNum, out AccesstType);
                        SettoolStripStatusInfo(str_CopyingData);
                        // From here on, the failure paths do not reopen a database before
                        // CheckFlaseOver.
                        if (!mdbSizeManage.CopyPublicParam(strNewFilePath))
                        {
                            CheckFlaseOver();
                            return;
                        }
                        // The database is closed again before the project file is changed;
                        // strDataBaseName now points to the new file.
                        Form_Main.DBOperation.CloseDatabase();
                        strDataBaseName = strNewFilePath;
                        // The new path is first added to the project's database list and then set
                        // as the project's current database; either failure ends the check as
                        // failed.
                        if (Form_Main.ProjectFile.AddDataBasePath(strDataBaseName) != Nova.Cabinet.ProjectManage.OperationResult.Successful)
                        {
                            CheckFlaseOver();
                            return;
                        }
                        // ModifyValue on the ProjectFile element stores the new database path in
                        // the project file.
                        if (Form_Main.ProjectFile.ModifyValue(Nova.Cabinet.ProjectManage.ElementType.ProjectFile, strDataBaseName) != Nova.Cabinet.ProjectManage.OperationResult.Successful)
                        {
                            CheckFlaseOver();
                            return;
                        }
                    }
                    else
                    {
                        // Old database is reopened before reporting failure.
                        Form_Main.DBOperation.LoadDatabase(strOldDataBaseName, "<database-password>", out str_Msg, out longCommKey, out longRandomNum, out AccesstType);
                        CheckFlaseOver();
                        ShowDialogMessage(str_DatabaseOver, str_TitleInfo);
                        Enabled3PanelStartBtn(true, true);
                        return;
                    }
                }
                // Reopens strDataBaseName. That is the new file when one was created, or the
                // condensed original when condensing alone was enough.
                Form_Main.DBOperation.LoadDatabase(strDataBaseName, "<database-password>", out str_Msg, out longCommKey, out longRandomNum, out AccesstType);
            }
            // Reached only on success paths: either no size problem or a completed condense or
            // new-database change.
            CheckOkOver();
        }
        /// <summary>
        /// Ends a successful check on the UI thread: stops the progress timer, sets checkResult and
        /// checkOver to true, and re-enables the start buttons.
        /// </summary>
        private void CheckOkOver()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new CheckOkOverDel(CheckOkOver));
                return;
            }
            this.timer_progressCtrl.Stop();
            // checkOver marks the check as finished and checkResult holds its outcome;
            // CheckDataStart reports results only through these two fields.
            checkResult = true;
            checkOver = true;
            this.timer_progressCtrl.Enabled = false;
            Enabled3PanelStartBtn(true, true);
            // In automatic correction mode, the manual colour panel stays disabled after the
            // check.
            if (this.radioButton_autoCorrect.Checked)
            {
                this.panel_correctColor.Enabled = false;
            }
           
            SettoolStripStatusInfo("");
        }
        /// <summary>
        /// Like CheckOkOver, this marshals to the UI thread, because it is called from the
        /// worker thread in CheckDataBaseSize and touches controls.
        /// </summary>
        private void CheckFlaseOver()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new CheckOkOverDel(CheckFlaseOver));
                return;
            }
            this.timer_progressCtrl.Stop();
            checkResult = false;
            checkOver = true;
            this.timer_progressCtrl.Enabled = false;
            Enabled3PanelStartBtn(true, true);
            SettoolStripStatusInfo("");
        }
        /// <summary>
        /// Clears both flags, starts CheckDataBaseSize on a new thread and returns true at once.
        /// The real outcome appears later in checkResult once checkOver becomes true.
        /// </summary>
        private bool CheckDataStart()
        {
            checkResult = false;
            checkOver = false;
            // A plain Thread, so the UI stays responsive while the database file is checked and
            // condensed.
            System.Threading.ThreadStart ts = new System.Threading.ThreadStart(CheckDataBaseSize);
            System.Threading.Thread td = new System.Threading.Thread(ts);
            td.Start();
            return true;
        }
        /// <summary>
        /// Closes the shared project database on the UI thread, re-invoking itself when called from
        /// another thread.
        /// </summary>
        private void CloseDataBase()
        {
            if (this.InvokeRequired)
            {
                CloseDataBaseDel closeData = new CloseDataBaseDel(CloseDataBase);
                this.Invoke(closeData);
                return;
            }
            Form_Main.DBOperation.CloseDatabase();
            
        }
        /// <summary>
        /// Records a cabinet under its database in Form_Main.DicAllCabinetName, creating the list
        /// on first use, then refreshes the list shown to the user.
        /// </summary>
        private void AddCabinetToCheckDic(string strCabinetName, string strDataBase)
        {
            // _lockDicObj guards both the update and the list refresh, so concurrent adds do not
            // race on the shared dictionary.
            lock (_lockDicObj)
            {
                if (Form_Main.DicAllCabinetName.ContainsKey(strDataBase))
                {
                    // Duplicates are skipped, but List.Contains compares names case-sensitively,
                    // so "Cab01" and "cab01" are both stored.
                    if (!Form_Main.DicAllCabinetName[strDataBase].Contains(strCabinetName))
                    {
                        Form_Main.DicAllCabinetName[strDataBase].Add(strCabinetName);
                    }
                }
                else
                {
                    List<string> lstCabinetName = new List<string>();
                    lstCabinetName.Add(strCabinetName);
                    Form_Main.DicAllCabinetName.Add(strDataBase, lstCabinetName);
                }
                // Runs inside the lock, so the displayed list reflects the dictionary just after
                // this change.
                OnShowNeedRecorrectList();
            }
        }

        /// <summary>
        /// Shows, in label_deadLedNum, how many dead LEDs the current correction found for the
        /// chosen colour.
        /// </summary>
        private void BindDeadLed(LEDColorType ledColorType)
        {
            try
            {
                if (_correctProcessManage != null)
                {
                    // Only red, green and blue update the label; any other value leaves the
                    // previous count shown.
                    switch (ledColorType)
                    {
                        case LEDColorType.red:
                            label_deadLedNum.Text = _correctProcessManage.ZoneCorrectInfo.RdeadLedList.Count.ToString();
                            break;
                        case LEDColorType.green:
                            label_deadLedNum.Text = _correctProcessManage.ZoneCorrectInfo.GdeadLedList.Count.ToString();
                            break;
                        case LEDColorType.blue:
                            label_deadLedNum.Text = _correctProcessManage.ZoneCorrectInfo.BdeadLedList.Count.ToString();
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // On failure with auto equipment supported, the scanned ID list is emptied before
                // the error is logged.
                if (Form_Main.IsSuppotAutoEquipment)
                {
                    if (_lstScannedID != null && _lstScannedID.Count > 0)
                    {
                        _lstScannedID.Clear();
                    }
                }
                ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:Tab_Correct--radioButton_GDeadLed_CheckedChanged" + ex.ToString());
            }
        }


        #endregion
    }
}
