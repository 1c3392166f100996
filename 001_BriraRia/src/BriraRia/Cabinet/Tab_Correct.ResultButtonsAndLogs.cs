/*
 * Handles the result buttons, logging helpers, mode radios and timers of the correction tab. Each
 * action button follows the same path: it clears the shared _correctSteps list, fills it with
 * StepsType values in run order, passes it to _correctProcessManage through AddCorrectStep, calls
 * StartProcess and shows a processing dialog. Every step button except the check button first
 * needs _correctProcessManage to exist. Settings come from the first entry of
 * Form_Main.BindingParas, cast to CabinetParasData. Measured results come from
 * Form_Main.CorrectManager and are written through Form_Main.DBOperation, to trace output, or to
 * text files named after the report database.
 */
#region 命名空间引用
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using Nova.Correct.CorrectProcess;
using Nova.Diagnostics;
using Nova.Correct.Log;
using System.IO;
using Nova.Correct.Base;
using Nova.Correct.WindowsMediaPlayer.Sound;
using Nova.Database;
using Nova.Correct.Application;
using Nova.Correct;
using Nova.LCT.GigabitSystem.DataClass;
using BriraRia.Correct.LCTScannerCommunicate;
using Nova.Windows.Forms;
#endregion

namespace BriraRia.Cabinet
{
    /// <summary>
    /// 校正选项卡
    /// </summary>
    public partial class Tab_Correct : UserControl
    {
        #region 校正界面
        /// <summary>
        /// 上传校正按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_upLoadCoefs_Click(object sender, EventArgs e)
        {
            // A null manager means no capture or correction run has produced one yet. The user is
            // told capture is not over, the three start buttons are re-enabled, and nothing is
            // queued.
            if (_correctProcessManage == null)
            {
                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, str_CaptureNotOver, str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Alert);
                Enabled3PanelStartBtn(true, true);
                return;
            }

            // The dialog opens with the current IsSteadyUpload value. After ShowDialog returns,
            // the user's choice is written back into the shared parameters, so later uploads keep
            // it.
            Form_UploadType ut = new Form_UploadType();
            ut.setUploadType(((CabinetParasData)Form_Main.BindingParas.List[0]).IsSteadyUpload);
            ut.StartPosition = FormStartPosition.CenterScreen;
            ut.ShowDialog(btn_upLoadCoefs);
            ((CabinetParasData)Form_Main.BindingParas.List[0]).IsSteadyUpload = ut.getUploadType();
            ut = null;

            //手动校正流程
            FactoryCorrectProcess();
            // _correctSteps is shared by every button, so it is cleared first. Otherwise steps
            // queued by an earlier press would be handed to the manager again.
            _correctSteps.Clear();

            // The steps run in list order: the colour blocks are uploaded before the correction
            // parameters.
            _correctSteps.Add(StepsType.CorrectBlockUpLoad);   //上传色块
            _correctSteps.Add(StepsType.CorrectParaUpLoad);

            // SetAmendPara runs before the steps are handed to the manager and the process is
            // started.
            SetAmendPara();
            _correctProcessManage.AddCorrectStep(_correctSteps);
            _correctProcessManage.StartProcess();
            // Empty text and two false flags; the dialog stays up while the queued steps run.
            ShowProcessingTextDialog("", false, false);
        }

        /// <summary>
        /// 烧写到模组按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_saveToFlash_Click(object sender, EventArgs e)
        {
            if (_correctProcessManage == null)
            {
                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, str_CaptureNotOver, str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Alert);
                Enabled3PanelStartBtn(true, true);
                return;
            }

            // Queued order is: save to flash, then ImpactCorrectDecode, then optionally ReadID.
            _correctSteps.Clear();
            _correctSteps.Add(StepsType.SaveToFlash);
            _correctSteps.Add(StepsType.ImpactCorrectDecode);

            // The manual flash button follows the auto-correct configuration. Module IDs are read
            // back only when the auto step list includes SaveModuleID.
            if (_autoCorrectStepsList.Contains(CorrectStepsType.SaveModuleID))
            {
                _correctSteps.Add(StepsType.ReadID);
            }

            _correctProcessManage.AddCorrectStep(_correctSteps);
            _correctProcessManage.StartProcess();
            ShowProcessingTextDialog("", false, false);
        }

        /// <summary>
        /// 校正核对按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_correctCheck_Click(object sender, EventArgs e)
        {
            // The check runs no process. Its only test is whether the current cabinet object holds
            // coefficients.
            if (_curCoefCabObject.Coefs == null)
            {
                string str_CorrectCheck = "当前箱体不存在校正系数！请先执行上传校正系数";
                // Localised text lookup, repeated throughout this file: keys are lower-cased
                // before lookup. The built-in Chinese text is kept when _infoTable is null or has
                // no such key.
                if (_infoTable != null && _infoTable.Contains("str_NoCoefsExisted".ToLower()))
                {
                    str_CorrectCheck = (string)_infoTable["str_NoCoefsExisted".ToLower()];
                }
                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, str_CorrectCheck, str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Alert);
                return;

            }
            // The step is marked waiting, recorded as the current command, then marked succeeded
            // straight away. The coefficient presence test above is the whole check.
            AdjustPicBoxLblImgColor(CorrectStepsType.CorrectCheck, MarkImagStateType.Wait);
            _curCorrectCmd = CorrectStepsType.CorrectCheck;
            AdjustPicBoxLblImgColor(CorrectStepsType.CorrectCheck, MarkImagStateType.Succeed);
            string strCorrectCheckSuceed = "校正核对成功！";
            if (_infoTable != null && _infoTable.Contains("str_CorrectCheckSucceed".ToLower()))
            {
                strCorrectCheckSuceed = (string)_infoTable["str_CorrectCheckSucceed".ToLower()];
            }
            this.toolStripStatusLabel_info.Text = strCorrectCheckSuceed;
            CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, strCorrectCheckSuceed, str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Alert);
            // Computing public parameters is only offered after a successful check.
            cbComputePubliParam.Enabled = true;

            LastID = "";//手动核对结束之后这个地方要清空让下次能查询公共系数
        }

        /// <summary>
        /// 写入数据库按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_saveToDatabase_Click(object sender, EventArgs e)
        {
            // This guard tests the manager, not the coefficients, yet shows the same "no
            // coefficients" text as the check button.
            if (_correctProcessManage == null)
            {
                string str_CorrectCheck = "当前箱体不存在校正系数！请先执行上传校正系数";
                if (_infoTable != null && _infoTable.Contains("str_NoCoefsExisted".ToLower()))
                {
                    str_CorrectCheck = (string)_infoTable["str_NoCoefsExisted".ToLower()];
                }
                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, str_CorrectCheck, str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Alert);
                return;

            }
            // Split database support is on only when CanbinetSplit equals exactly 1; any other
            // value turns it off.
            _correctProcessManage.IsSupportSplitDB = ((CabinetParasData)Form_Main.BindingParas.List[0]).CanbinetSplit == 1 ? true : false;
            if (_correctProcessManage.IsSupportSplitDB)
            {
                // Each press gives the manager a new CabinetSqliteHandler in place of any earlier
                // one.
                _correctProcessManage.CabinetSplit = null;
                _correctProcessManage.CabinetSplit = new CabinetSqliteHandler();
            }
            // A single WriteToDatabase step is queued.
            _correctSteps.Clear();
            _correctSteps.Add(StepsType.WriteToDatabase);
            _correctProcessManage.AddCorrectStep(_correctSteps);
            _correctProcessManage.StartProcess();
            ShowProcessingTextDialog("", false, false);
        }
        #endregion

        #region 临时对象
        /// <summary>
        /// 检查箱体状态集合，同时也进行存储
        /// </summary>
        /// <param name="cabinetName">箱体名称</param>
        private void CheckAndSaveCabinetState(string cabinetName)
        {
            // The checks run in order on one CheckCabinetState object. Its final SaveCabinetState
            // produces the CabinetState read further down.
            CheckCabinetState cs = new CheckCabinetState();
            // With one-by-one gauging, the luminance and non-linearity checks are skipped. The
            // edge and module-difference checks always run.
            if (!((CabinetParasData)Form_Main.BindingParas.List[0]).UseGaugeOnebyOne )
            {
                cs.CheckLum(cabinetName);  //检查箱体亮度
                cs.CheckNMSE(cabinetName); //检查箱体非线性度
            }
            cs.CheckEdge(cabinetName);
            cs.CheckModDiff(cabinetName);
            // Without a manager there are no CIE values to check against. The method then returns
            // before saving state or raising any alarm.
            if (_correctProcessManage == null)
            {
                return;
            }
            CIEValue redLedStan = _correctProcessManage.ZoneCorrectInfo.RLedCIEStan;
            CIEValue greenLedStan = _correctProcessManage.ZoneCorrectInfo.GLedCIEStan;
            CIEValue blueLedStan = _correctProcessManage.ZoneCorrectInfo.BLedCIEStan;

            CIEValue redLedAim = _correctProcessManage.ZoneCorrectInfo.RLedCIEAim;
            CIEValue greenLedAim = _correctProcessManage.ZoneCorrectInfo.GLedCIEAim;
            CIEValue blueLedAim = _correctProcessManage.ZoneCorrectInfo.BLedCIEAim;

            // Both arrays are indexed red = 0, green = 1, blue = 2 for CheckMeasureCIEValue.
            CIEValue[] cieStando = new CIEValue[3];
            CIEValue[] cieAim = new CIEValue[3];
            cieStando[0] = redLedStan;
            cieStando[1] = greenLedStan;
            cieStando[2] = blueLedStan;
            cieAim[0] = redLedAim;
            cieAim[1] = greenLedAim;
            cieAim[2] = blueLedAim;

            // Chroma mode is the default; luminance mode is used only when IsChromaMode is false.
            CorrectModeType _isProType = CorrectModeType.RGBChromaMode;
            if (((CabinetParasData)Form_Main.BindingParas.List[0]).IsChromaMode)
            {
                _isProType = CorrectModeType.RGBChromaMode;
            }
            else
            {
                _isProType = CorrectModeType.RGBLumMode;
            }
            //使用接收卡的目标值来进行校验
            if (!((CabinetParasData)Form_Main.BindingParas.List[0]).LCTImportInfo.IsImportFile)
            {
                cs.CheckMeasureCIEValue(cabinetName, cieStando, cieAim, _isProType);
            }
            //判断是否超出公差范围
            cs.IsCheckOverTarget = false;
            cs.ApplyTargetCabinet = "";
            cs.SaveCabinetState(cabinetName);
            // Any state other than Good sends the cabinet to the re-correct list with the current
            // time, and may sound an alarm.
            if (cs.CabinetState != CabinetStateType.Good)
            {
                // A one-element list is built because AddRecorrectCainet takes a list.
                List<CabinetReCorrectInfo> recorrectList = new List<CabinetReCorrectInfo>();
                CabinetReCorrectInfo recorrectInfo = new CabinetReCorrectInfo();
                recorrectInfo.CabinetName = cabinetName;
                recorrectInfo.CabinetCorrectTime = DateTime.Now;
                recorrectInfo.CabinetCorrectState = cs.CabinetState;
                recorrectList.Add(recorrectInfo);

                OnShowNeedRecorrectList();
                Form_Main.frmRecorrect.AddRecorrectCainet(recorrectList);
                //声音提示
                if (!string.IsNullOrEmpty(Form_Main.SysData.WariningFilePath))
                {
                    // A configured warning file becomes the sound to play.
                    _strPlayFileName = Form_Main.SysData.WariningFilePath;
                }
                else
                {
                    // With none configured, the default WindowsWarning.wav in the startup folder
                    // is stored into the system data.
                    Form_Main.SysData.WariningFilePath = Path.Combine(System.Windows.Forms.Application.StartupPath, "WindowsWarning.wav");
                }

                // Close plays nothing, Continue loops the sound and Once plays it a single time. A
                // null player skips playback in both playing cases.
                switch (((CabinetParasData)Form_Main.BindingParas.List[0]).SoundPlayType)
                {
                    case SoundPlayType.Close:
                        break;
                    case SoundPlayType.Continue:
                       
                        if (_soundPlayer != null)
                        {
                            _soundPlayer.IsLoop = true;
                            _soundPlayer.Play(_strPlayFileName);
                        }
                        break;
                    case SoundPlayType.Once:
                        if (_soundPlayer != null)
                        {
                            _soundPlayer.IsLoop = false;
                            _soundPlayer.Play(_strPlayFileName);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// 写入系数错误日志
        /// </summary>
        private void WriteCorrectLog()
        {
            // This format info is passed to every "N" formatting call below.
            NumberFormatInfo nfi = new NumberFormatInfo();
            nfi.CurrencyDecimalDigits = 3;

            string strLog;
            // A null or empty threshold dictionary means there is no threshold data; α and β
            // are logged as 0.
            if (Form_Main.CorrectManager.DicCurrentTresholdInfo == null || Form_Main.CorrectManager.DicCurrentTresholdInfo.Count == 0)
            {
                // With no thresholds, the log is written only when average luminance holds at
                // least three entries; otherwise nothing is logged.
                if (Form_Main.CorrectManager.CabinetAvgLum == null || Form_Main.CorrectManager.CabinetAvgLum.Count < 3)
                {
                    return;
                }
                // Placeholder 12, the cabinet ID, comes first in the text. 0–2 are α, 3–5 are β,
                // 6–8 say whether each colour uses the public curve, and 9–11 are average
                // luminance.
                strLog = string.Format("箱体编号：{12}\r\nα-红:{0} 绿:{1} 蓝:{2}\r\nβ-红:{3} 绿:{4} 蓝:{5}\r\n曲面:红-{6} 绿-{7} 蓝-{8}\r\n平均亮度：红: {9}绿: {10}蓝: {11}\r\n--------------------------------------------------------------------------------------\r\n\r\n\r\n\r\n",
                                             0, 0, 0,
                                             0, 0, 0,
                                             Form_Main.CorrectManager.CabinetCurveInfo.IsRedUsePublic.ToString(),
                                             Form_Main.CorrectManager.CabinetCurveInfo.IsGreenUsePublic.ToString(),
                                             Form_Main.CorrectManager.CabinetCurveInfo.IsBlueUsePublic.ToString(),
                                             Form_Main.CorrectManager.CabinetAvgLum.Count > 0 ? Form_Main.CorrectManager.CabinetAvgLum["red"].ToString("N", nfi) : "0",
                                             Form_Main.CorrectManager.CabinetAvgLum.Count > 0 ? Form_Main.CorrectManager.CabinetAvgLum["green"].ToString("N", nfi) : "0",
                                             Form_Main.CorrectManager.CabinetAvgLum.Count > 0 ? Form_Main.CorrectManager.CabinetAvgLum["blue"].ToString("N", nfi) : "0",
                                             _curCoefCabObject.ID
                                             );
            }
            else
            {
                // This branch reads the "red", "green" and "blue" keys of both dictionaries
                // directly. A missing key throws KeyNotFoundException, and CabinetAvgLum is not
                // count-checked here.
                strLog = string.Format("箱体编号：{12}\r\nα-红:{0} 绿:{1} 蓝:{2}\r\nβ-红:{3} 绿:{4} 蓝:{5}\r\n曲面:红-{6} 绿-{7} 蓝-{8}\r\n平均亮度：红: {9}绿: {10}蓝: {11}\r\n--------------------------------------------------------------------------------------\r\n\r\n\r\n\r\n",
                                              Form_Main.CorrectManager.DicCurrentTresholdInfo["red"].ThresholdA.ToString("N", nfi),
                                              Form_Main.CorrectManager.DicCurrentTresholdInfo["green"].ThresholdA.ToString("N", nfi),
                                              Form_Main.CorrectManager.DicCurrentTresholdInfo["blue"].ThresholdA.ToString("N", nfi),
                                              Form_Main.CorrectManager.DicCurrentTresholdInfo["red"].ThresholdB.ToString("N", nfi),
                                              Form_Main.CorrectManager.DicCurrentTresholdInfo["green"].ThresholdB.ToString("N", nfi),
                                              Form_Main.CorrectManager.DicCurrentTresholdInfo["blue"].ThresholdB.ToString("N", nfi),
                                              Form_Main.CorrectManager.CabinetCurveInfo.IsRedUsePublic.ToString(),
                                              Form_Main.CorrectManager.CabinetCurveInfo.IsGreenUsePublic.ToString(),
                                              Form_Main.CorrectManager.CabinetCurveInfo.IsBlueUsePublic.ToString(),
                                              Form_Main.CorrectManager.CabinetAvgLum["red"].ToString("N", nfi),
                                              Form_Main.CorrectManager.CabinetAvgLum["green"].ToString("N", nfi),
                                              Form_Main.CorrectManager.CabinetAvgLum["blue"].ToString("N", nfi),
                                              _curCoefCabObject.ID
                                              );
            }
            ErrMessageWrite.OutputTraceString(strLog);
        }

        /// <summary>
        /// 记录箱体摆歪状态到txt文件
        /// </summary>
        /// <param name="cabinetAskewInfo"></param>
        /// <param name="DicDiffCabinet"></param>
        private void WriteCabinetAsknewToTxt(CabinetAskewManage cabinetAskewInfo, Dictionary<string, double> DicDiffCabinet)
        {
            // The two builders use different tests. The old record marks a colour as skewed when
            // its difference value exceeds 1; the new record prints each colour's
            // SkewStatus.CheckStatus.
            StringBuilder sbOldStatus = new StringBuilder();
            StringBuilder sbNewStatus = new StringBuilder();
            try
            {

                // Old-style lines are written only when the difference dictionary has entries.
                // Example: a red value of 1.2 prints 是, while 1.0 prints 否.
                if (DicDiffCabinet.Count != 0)
                {
                    // Each line holds the cabinet ID, the colour name and the eight location
                    // values, printed as four bracketed pairs from indexes 0–7.
                    sbOldStatus.Append(string.Format("{0} {1} ({2},{3}) ({4},{5}) ({6},{7}) ({8},{9})  是否摆歪 {10}\r\n", _curCoefCabObject.ID, "红色",
                                                  cabinetAskewInfo.RedLocationPoint[0], cabinetAskewInfo.RedLocationPoint[1],
                                                  cabinetAskewInfo.RedLocationPoint[2], cabinetAskewInfo.RedLocationPoint[3],
                                                  cabinetAskewInfo.RedLocationPoint[4], cabinetAskewInfo.RedLocationPoint[5],
                                                  cabinetAskewInfo.RedLocationPoint[6], cabinetAskewInfo.RedLocationPoint[7],
                                                  DicDiffCabinet["red"] > 1 ? "是" : "否"));
                    sbOldStatus.Append(string.Format("{0} {1} ({2},{3}) ({4},{5}) ({6},{7}) ({8},{9})  是否摆歪{10} \r\n", _curCoefCabObject.ID, "绿色",
                                                   cabinetAskewInfo.GreenLocationPoint[0], cabinetAskewInfo.GreenLocationPoint[1],
                                                   cabinetAskewInfo.GreenLocationPoint[2], cabinetAskewInfo.GreenLocationPoint[3],
                                                   cabinetAskewInfo.GreenLocationPoint[4], cabinetAskewInfo.GreenLocationPoint[5],
                                                   cabinetAskewInfo.GreenLocationPoint[6], cabinetAskewInfo.GreenLocationPoint[7],
                                                   DicDiffCabinet["green"] > 1 ? "是" : "否"));
                    sbOldStatus.Append(string.Format("{0} {1} ({2},{3}) ({4},{5}) ({6},{7}) ({8},{9})  是否摆歪{10} \r\n", _curCoefCabObject.ID, "蓝色",
                                                  cabinetAskewInfo.BlueLocationPoint[0], cabinetAskewInfo.BlueLocationPoint[1],
                                                  cabinetAskewInfo.BlueLocationPoint[2], cabinetAskewInfo.BlueLocationPoint[3],
                                                  cabinetAskewInfo.BlueLocationPoint[4], cabinetAskewInfo.BlueLocationPoint[5],
                                                  cabinetAskewInfo.BlueLocationPoint[6], cabinetAskewInfo.BlueLocationPoint[7],
                                                  DicDiffCabinet["blue"] > 1 ? "是" : "否"));
                    // The name is the report database file name plus "old.txt". Example: a
                    // database path ending in Report.db gives Report.dbold.txt under the personal
                    // folder's CorrectData directory.
                    string fileOldPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "BriraRia-Cabinet 2012//CorrectData//" + Path.GetFileName(Form_Main.DBOperation.CabinetReport.DataBasePath) + "old.txt");
                    TextNormalSaver tsOLD = new TextNormalSaver(fileOldPath, true);
                    tsOLD.AddText("\r\n" + sbOldStatus.ToString());
                }
                // Only the red status is null-checked. A null red status ends the method after the
                // old file. Green and blue statuses are dereferenced directly below.
                if (cabinetAskewInfo.RedSkewStatus == null)
                {
                    return;
                }
                sbNewStatus.Append(string.Format("{0} {1} ({2},{3}) ({4},{5}) ({6},{7}) ({8},{9})  是否摆歪{10} \r\n", _curCoefCabObject.ID, "红色",
                                               cabinetAskewInfo.RedLocationPoint[0], cabinetAskewInfo.RedLocationPoint[1],
                                               cabinetAskewInfo.RedLocationPoint[2], cabinetAskewInfo.RedLocationPoint[3],
                                               cabinetAskewInfo.RedLocationPoint[4], cabinetAskewInfo.RedLocationPoint[5],
                                               cabinetAskewInfo.RedLocationPoint[6], cabinetAskewInfo.RedLocationPoint[7],
                                               (cabinetAskewInfo.RedSkewStatus.CheckStatus).ToString()));
                sbNewStatus.Append(string.Format("{0} {1} ({2},{3}) ({4},{5}) ({6},{7}) ({8},{9})  是否摆歪{10} \r\n", _curCoefCabObject.ID, "绿色",
                                                cabinetAskewInfo.GreenLocationPoint[0], cabinetAskewInfo.GreenLocationPoint[1],
                                                cabinetAskewInfo.GreenLocationPoint[2], cabinetAskewInfo.GreenLocationPoint[3],
                                                cabinetAskewInfo.GreenLocationPoint[4], cabinetAskewInfo.GreenLocationPoint[5],
                                                cabinetAskewInfo.GreenLocationPoint[6], cabinetAskewInfo.GreenLocationPoint[7],
                                                (cabinetAskewInfo.GreenSkewStatus.CheckStatus).ToString()));
                sbNewStatus.Append(string.Format("{0} {1} ({2},{3}) ({4},{5}) ({6},{7}) ({8},{9})  是否摆歪{10} \r\n", _curCoefCabObject.ID, "蓝色",
                                               cabinetAskewInfo.BlueLocationPoint[0], cabinetAskewInfo.BlueLocationPoint[1],
                                               cabinetAskewInfo.BlueLocationPoint[2], cabinetAskewInfo.BlueLocationPoint[3],
                                               cabinetAskewInfo.BlueLocationPoint[4], cabinetAskewInfo.BlueLocationPoint[5],
                                               cabinetAskewInfo.BlueLocationPoint[6], cabinetAskewInfo.BlueLocationPoint[7],
                                               (cabinetAskewInfo.BlueSkewStatus.CheckStatus).ToString()));

                // The name follows the same scheme with "new.txt" appended.
                string fileNewPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "BriraRia-Cabinet 2012//CorrectData//" + Path.GetFileName(Form_Main.DBOperation.CabinetReport.DataBasePath) + "new.txt");
                TextNormalSaver tsNEW = new TextNormalSaver(fileNewPath, true);
                tsNEW.AddText("\r\n" + sbNewStatus.ToString());
            }
            catch (Exception ex)
            {
                // Any exception is logged with its stack trace only and not rethrown. Lines
                // already written to the old file remain.
                ErrMessageWrite.OutputTraceString("记录箱体摆歪状态异常，异常：" + ex.StackTrace.ToString());
            }

        }

        /// <summary>
        /// 记录箱体摆歪状态到数据库
        /// </summary>
        private void WriteCabinetAskew()
        {
            // Only the cabinet name and the three location point sets are filled in before the
            // database write.
            CabinetAskewInfo askewInfo = new CabinetAskewInfo();
            askewInfo.CabinetName = _curCoefCabObject.ID;
            askewInfo.RedLocationPoint = Form_Main.CorrectManager.CabinetAskewInfo.RedLocationPoint;
            askewInfo.GreenLocationPoint = Form_Main.CorrectManager.CabinetAskewInfo.GreenLocationPoint;
            askewInfo.BlueLocationPoint = Form_Main.CorrectManager.CabinetAskewInfo.BlueLocationPoint;
            Form_Main.DBOperation.WriteCabinetAskew(askewInfo);

        }

        /// <summary>
        /// 记录校正边缘到数据库
        /// </summary>
        private void WriteCabinetCorrectEdge()
        {
            // The second argument is fixed to false. For each colour, the edge coefficients are
            // passed in the order top, bottom, left, right, read from the "red", "green" and
            // "blue" keys.
            Form_Main.DBOperation.WriteCabinetCorrectEdge(
                _curCoefCabObject.ID,
                false,
                new Nova.Database.EdgeCoeValue(Form_Main.CorrectManager.ResultEdgeCoefDic["red"].CoeTop, Form_Main.CorrectManager.ResultEdgeCoefDic["red"].CoeBottom, Form_Main.CorrectManager.ResultEdgeCoefDic["red"].CoeLeft, Form_Main.CorrectManager.ResultEdgeCoefDic["red"].CoeRight),
                new Nova.Database.EdgeCoeValue(Form_Main.CorrectManager.ResultEdgeCoefDic["green"].CoeTop, Form_Main.CorrectManager.ResultEdgeCoefDic["green"].CoeBottom, Form_Main.CorrectManager.ResultEdgeCoefDic["green"].CoeLeft, Form_Main.CorrectManager.ResultEdgeCoefDic["green"].CoeRight),
                new Nova.Database.EdgeCoeValue(Form_Main.CorrectManager.ResultEdgeCoefDic["blue"].CoeTop, Form_Main.CorrectManager.ResultEdgeCoefDic["blue"].CoeBottom, Form_Main.CorrectManager.ResultEdgeCoefDic["blue"].CoeLeft, Form_Main.CorrectManager.ResultEdgeCoefDic["blue"].CoeRight));
        }

        /// <summary>
        /// 写箱体亮度到数据库
        /// </summary>
        /// <param name="cabinetAvgLum"></param>
        private void WriteCabinetAvgLum(Dictionary<string, double> cabinetAvgLum)
        {
            //修改为写进厂亮度
            Form_Main.DBOperation.WriteCabinetAvgLum(_curCoefCabObject.ID, cabinetAvgLum,"0");
        }

        /// <summary>
        /// 计算并写修正增益
        /// </summary>
        public void WriteCabinetMeasureRatio()
        {
            // The ratio dictionary is keyed by LEDColorType values, not colour-name strings as the
            // other dictionaries here.
            Form_Main.DBOperation.WriteCabinetMeasureRatio(
                _curCoefCabObject.ID,
                Form_Main.CorrectManager.DicCabinetMesasureRatio[LEDColorType.red],
                Form_Main.CorrectManager.DicCabinetMesasureRatio[LEDColorType.green],
                Form_Main.CorrectManager.DicCabinetMesasureRatio[LEDColorType.blue]);
        }

        /// <summary>
        /// 存储非线性度
        /// </summary>
        /// <param name="dicCabinetNMSE">非线性度字典</param>
        /// <param name="isPublic">是否为公共系数</param>
        public void WriteCabinetNMSE(Dictionary<string, double> dicCabinetNMSE, bool isPublic)
        {
            // Exactly three entries are required; any other count writes nothing. With three
            // entries, the keys must still be "red", "green" and "blue".
            if (dicCabinetNMSE.Count != 3)
            {
                return;
            }
            Form_Main.DBOperation.WriteCabinetNMSE(_curCoefCabObject.ID, dicCabinetNMSE["red"], dicCabinetNMSE["green"], dicCabinetNMSE["blue"], isPublic);
        }
        #endregion

        #region 流程相关
        /// <summary>
        /// 进度条控制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer_progressCtrl_Tick(object sender, EventArgs e)
        {
            // The bar advances one step per tick. When it reaches Maximum it is reset to Minimum,
            // so it cycles for as long as the timer runs.
            toolStripProgressBar_correct.PerformStep();
            if (toolStripProgressBar_correct.Value >= toolStripProgressBar_correct.Maximum)
            {
                toolStripProgressBar_correct.Value = toolStripProgressBar_correct.Minimum;
            }

            // Lets pending window messages be handled before the tick returns.
            Application.DoEvents();
        }
        #endregion

        #region 校正方式选择
        /// <summary>
        /// 预校正Redio点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButton_preCorrect_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires for both the button being cleared and the one being set. So
            // only the checked branch changes the five upload buttons (all disabled here), while
            // the picture update runs on every change.
            if (radioButton_preCorrect.Checked)
            {
                EnabledUpLoadRelated5Btn(false, false, false, false, false);
            }

            CorrectModeAdjustRightPicShow();
        }

        /// <summary>
        /// 常规校正选择事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButton_routineCorrect_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_routineCorrect.Checked)
            {
                // Routine correction enables all five upload-related buttons.
                EnabledUpLoadRelated5Btn(true, true, true, true, true);
            }
            CorrectModeAdjustRightPicShow();
        }

        /// <summary>
        /// 自动校正选择事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButton_autoCorrect_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_autoCorrect.Checked)
            {
                //按钮跟随步骤集合进行设置--自动校正模式
                EnableCoefRelatedBtnFromAutoList();
            }
            CorrectModeAdjustRightPicShow();

            // The colour panel is disabled and the custom steps button enabled only while auto
            // mode is checked. Both are reset whenever this radio changes.
            panel_correctColor.Enabled = !radioButton_autoCorrect.Checked;
            btn_customSteps.Enabled = radioButton_autoCorrect.Checked;
        }

        private void radioButton_RDeadLed_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Shows the red dead-LED count. A failed lookup is logged, and the label keeps its
                // previous text.
                this.label_deadLedNum.Text = _curCoefCabObject.DeadLedList[LEDColorType.red].ToString();
            }
            catch (Exception ex)
            {
                ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:Tab_Correct--radioButton_RDeadLed_CheckedChanged" + ex.ToString());
            }
        }

        private void radioButton_GDeadLed_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The green dead-LED count, handled the same way as red.
                this.label_deadLedNum.Text = _curCoefCabObject.DeadLedList[LEDColorType.green].ToString();
            }
            catch (Exception ex)
            {
                ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:Tab_Correct--radioButton_GDeadLed_CheckedChanged" + ex.ToString());
            }
        }

        private void radioButton_BDeadLed_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The blue dead-LED count, handled the same way as red.
                this.label_deadLedNum.Text = _curCoefCabObject.DeadLedList[LEDColorType.blue].ToString();
            }
            catch (Exception ex)
            {
                ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:Tab_Correct--radioButton_BDeadLed_CheckedChanged" + ex.ToString());
            }
        }
        #endregion

        /// <summary>
        /// 预校正计时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer_preTimeCtrl_Tick(object sender, EventArgs e)
        {
            // The count grows by one per tick and is compared with PreWarmTime, so PreWarmTime is
            // in timer ticks. Example: with PreWarmTime 300, the 300th tick closes the countdown
            // form and stops the timer.
            _preWarmTikeCount++;
            string str = CalculateCurPreWarmTime(_preWarmTikeCount, ((CabinetParasData)Form_Main.BindingParas.List[0]).PreWarmTime);
            // The countdown form may be absent; the status bar still shows the countdown.
            if (_frmPreWamingCount != null)
            {
                _frmPreWamingCount.CountDown = str;
                _frmPreWamingCount.Refresh();
            }

            string str_StatusInfo = "预热倒计时：";
            if (_infoTable != null && _infoTable.Contains("str_PreWarmCountDown".ToLower()))
            {
                str_StatusInfo = (string)_infoTable["str_PreWarmCountDown".ToLower()];
            }
            toolStripStatusLabel_info.Text = str_StatusInfo + str;
            // Reaching the target disables the timer and sets _bPreWarmCompleted, which ends the
            // countdown.
            if (_preWarmTikeCount >= ((CabinetParasData)Form_Main.BindingParas.List[0]).PreWarmTime)
            {
                if (_frmPreWamingCount != null)
                {
                    _frmPreWamingCount.Close();
                }
                timer_preTimeCtrl.Enabled = false;
                _bPreWarmCompleted = true;
            }
        }

        /// <summary>
        /// 公共系数计算点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbComputePubliParam_Click(object sender, EventArgs e)
        {
            // Calls the shared load-or-compute routine with false.
            LoadPublicParamOrCompute(false);
        }

        /// <summary>
        /// 导出亮度到excel按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbtnExcelExport_Click(object sender, EventArgs e)
        {
            // Export needs a manager with zone correction info. Missing either shows the
            // "luminance empty" message.
            if (_correctProcessManage == null || _correctProcessManage.ZoneCorrectInfo == null)
            {
                string str_CorrectCheck = "亮度为空，请先校正！";
                if (_infoTable != null && _infoTable.Contains("str_LumEmpty".ToLower()))
                {
                    str_CorrectCheck = (string)_infoTable["str_LumEmpty".ToLower()];
                }
                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, str_CorrectCheck, str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Alert);
                return;
            }
            // Export is refused only when all three colour luminance sets are null. If any one
            // exists it proceeds, and the null ones are passed through as they are.
            if (_correctProcessManage.ZoneCorrectInfo.RgLum == null && _correctProcessManage.ZoneCorrectInfo.GLum == null && _correctProcessManage.ZoneCorrectInfo.BgLum == null)
            {
                string str_CorrectCheck = "亮度为空，请先校正！";
                if (_infoTable != null && _infoTable.Contains("str_LumEmpty".ToLower()))
                {
                    str_CorrectCheck = (string)_infoTable["str_LumEmpty".ToLower()];
                }
                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, str_CorrectCheck, str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Alert);
                return;
            }

            // The export dialog receives the three luminance sets together with the cabinet ID and
            // its pixel column and row counts.
            Form_LunExportToExcel formLumToExcel = new Form_LunExportToExcel();
            formLumToExcel.SetLumExportToExcel(_correctProcessManage.ZoneCorrectInfo.RgLum, _correctProcessManage.ZoneCorrectInfo.GLum,
                                        _correctProcessManage.ZoneCorrectInfo.BgLum, _curCoefCabObject.ID,
                                        _curCoefCabObject.PixCols,_curCoefCabObject.PixRows);
            formLumToExcel.ShowDialog();
        }

        private void crystalButton_SaveToFlash_Click(object sender, EventArgs e)
        {
            // Unlike the other step buttons, a missing manager returns silently with no message.
            if (_correctProcessManage == null)
            {
                return;
            }

            // A single WriteDeviceFlash step is queued, and the dialog shows the module-flash text
            // instead of empty text.
            _correctSteps.Clear();
            _correctSteps.Add(StepsType.WriteDeviceFlash);
            _correctProcessManage.AddCorrectStep(_correctSteps);
            _correctProcessManage.StartProcess();
            this.ShowProcessingTextDialog(this.str_SaveToModuleFlashing, false, false);
        }

    }
}
