/*
 * Validates the hardware and settings a cabinet correction run needs, settles the cabinet name and
 * per-cabinet state, then builds an ordered step list and starts _correctProcessManage. The checks
 * run in a fixed order: camera, light-gun circle and serial port, PLC link, cabinet size, and the
 * Access data check. A failed check returns early, mostly after a message box. The name and
 * cabinet setup is skipped once _bPreWarmCompleted is true. Auto mode turns the checked
 * _autoCorrectStepsList into step types, while manual mode adds one colour's analysis step. State
 * is shared through LastID, intStartNumber, _curCoefCabObject, _correctSteps, Form_Main's static
 * managers and the first CabinetParasData in Form_Main.BindingParas.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using Nova.Correct.Log;
using Nova.Windows.Forms;
using Nova.Database;

namespace BriraRia.Cabinet
{
    public partial class Tab_Correct : UserControl
    {
        /// <summary>
        /// Runs on the UI thread and returns as soon as any check fails or the user declines, so
        /// steps are queued only when every earlier gate passes. The order of the blocks matters:
        /// the PLC is told to deliver the cabinet before naming, the name and database record are
        /// settled before waiting for the cabinet to arrive, and the steps are queued only after
        /// module IDs are sent.
        /// </summary>
        private void StartCorrect()
        {
            //启动校正的代码及事件处理
            //检查是相机是否连接
            //检查色度计端口是否存在
            //检查箱体尺寸
            toolStripStatusLabel_info.Text = "";

            // Correction cannot start without the camera, so this is the first gate and nothing
            // else has been changed yet.
            if (!Form_Main.IsCameraConnected)
            {
                // Built-in text used when _infoTable is null or lacks the key; the same fallback
                // pattern is used for every message in this method.
                string strInfo = "相机没有连接！";
                // Keys are lowercased before lookup, so the table must hold lowercase keys for the
                // translated text to be found.
                if (_infoTable != null && _infoTable.Contains("str_CameraNoConn".ToLower()))
                {
                    strInfo = (string)_infoTable["str_CameraNoConn".ToLower()];
                }
                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, strInfo, str_TitleInfo, MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Error);
                return;
            }
            //获取校正方式
            bool bAutoCorrect = this.radioButton_autoCorrect.Checked;

            // The circle and COM-port checks apply only when point-by-point gauging is enabled and
            // the light gun reports itself connected; otherwise this whole block is skipped.
            if (((CabinetParasData)Form_Main.BindingParas.List[0]).UseGaugeOnebyOne && Form_Main.LightgunManager.IsLightGunConnected)
            {
                // Without a saved measuring circle the colorimeter area on the screen is
                // undefined, so the start is refused.
                if (!((CabinetParasData)Form_Main.BindingParas.List[0]).IsSetGunCirclePosition)
                {
                    CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, str_NoSetGunCirclePosition, str_TitleInfo, MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Error);
                    return;
                }
                // Passes the saved circle offset and radius together with the current zone's pixel
                // width and height, so the correction manager can place the measuring circle
                // inside the zone.
                Form_Main.CorrectManager.SetCIEMeasureCircle(
                    ((CabinetParasData)Form_Main.BindingParas.List[0]).GunCirclePosition.Xoff,
                    ((CabinetParasData)Form_Main.BindingParas.List[0]).GunCirclePosition.Yoff,
                    ((CabinetParasData)Form_Main.BindingParas.List[0]).GunCirclePosition.Radius,
                    Form_Main.CurrentZone.PixelColCount,
                    Form_Main.CurrentZone.PixelRowCount
                    );
                // For light-gun managers other than the type tested here, the configured COM name
                // must appear in the system's port list before measuring can begin.
                if (!(Form_Main.LightgunManager is Nova.Correct.CS150ColorimeterManage.CS150))
                {
                    // GetPortNames lists the serial ports present on this machine; an empty array
                    // leaves bHasCom false and the start is refused.
                    string[] strArrayComPort = SerialPort.GetPortNames();
                    bool bHasCom = false;
                    for (int i = 0; i < strArrayComPort.Length; i++)
                    {
                        // Case-insensitive match, so "com3" and "COM3" count as the same port; the
                        // loop keeps scanning after a hit, which does not change the outcome.
                        if (Form_Main.LightgunManager.ComName.ToLower() == strArrayComPort[i].ToLower())
                            bHasCom = true;
                    }
                    if (!bHasCom)
                    {
                        // The message starts with the lowercased port name followed by the
                        // localized not-found text.
                        CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, Form_Main.LightgunManager.ComName.ToLower() + str_NotCom, str_TitleInfo, MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Error);
                        return;
                    }
                }
            }
            // With automatic equipment enabled, a PLC object that exists but is not connected
            // stops the start; a null PLC object passes this check.
            if (Form_Main.IsSuppotAutoEquipment)
            {
                string strInfo = "PLC设备未连接！";
                if (Form_Main.AutoDevice_PLC != null)
                {
                    if (!Form_Main.AutoDevice_PLC.IsConnection)
                    {
                        // Closes any processing dialog that may be showing before the error box
                        // appears, so the box is not hidden behind it.
                        this.CloseProcessingText();
                        CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, strInfo, str_TitleInfo, MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Error);
                        return;
                    }
                }
            }
            //检查箱体尺寸
            if (!Form_Main.IsCabSizeSetted)
            {
                // Cabinet size must be set on the cabinet control page first; the pixel geometry
                // copied into _curCoefCabObject below depends on it.
                string strInfo = "请返回“箱体控制”页面设置校正箱体尺寸！";
                if (_infoTable != null && _infoTable.Contains("str_TitleInfo".ToLower()))
                {
                    str_TitleInfo = (string)_infoTable["str_TitleInfo".ToLower()];
                }
                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, strInfo, str_TitleInfo, MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Error);
                return;
            }
            // Numbered trace markers are written at each stage so the time between stages can be
            // read from the log.
            ErrMessageWrite.OutputTraceString("测试启动时间9");

            #region 单机检查
            // Only the Access storage type runs this local data check; other storage types skip
            // straight to the PLC step.
            if (Form_Main.EnumFileType == EnumFileType.Access)
            {
                // The start buttons are disabled for the duration of the check and re-enabled on
                // every exit from this block, whether it succeeds or fails.
                this.Enabled3PanelStartBtn(false, false);
                // When the size check reports the project database as over its limit, the database
                // is closed before the data check runs.
                if (ProjectDatabaseFileSizeManage.CheckSizeIsOver(Form_Main.DBOperation.CabinetReport.DataBasePath))
                {
                    Form_Main.DBOperation.CloseDatabase();
                }
                // CheckDataStart returning false means the check could not be started, so the
                // method returns at once without waiting.
                if (!CheckDataStart())
                {
                    this.Enabled3PanelStartBtn(true, true);
                    return;
                }
                // Polls checkOver every 10 ms while pumping the message loop, so the form keeps
                // painting and handling input; the loop ends only once checkOver becomes true.
                while (!checkOver)
                {
                    Thread.Sleep(10);
                    Application.DoEvents();
                }
                // checkResult is read only after checkOver is set, so it holds the final outcome
                // of the check.
                if (!checkResult)
                {
                    this.Enabled3PanelStartBtn(true, true);
                    return;
                }
                this.Enabled3PanelStartBtn(true, true);
            }
            #endregion

            ErrMessageWrite.OutputTraceString("测试启动时间10");
            // Asks the fixture to come and take the cabinet by running the confirm handler
            // directly with a null sender and a SendCompleted command.
            if (Form_Main.IsSuppotAutoEquipment)
            {
                if (Form_Main.AutoDevice_PLC != null)
                {
                    if (Form_Main.AutoDevice_PLC.IsConnection)
                    {
                        //通知夹具设备前来接机
                        Nova.Correct.AutoEquipmentMoudle.ReceiveEventArgs e = new Nova.Correct.AutoEquipmentMoudle.ReceiveEventArgs(1);
                        object sender = null;
                        e.CmdData = Nova.Correct.AutoEquipmentMoudle.CmdResult.SendCompleted;
                        // The handler reports through e.Result; -1 ends the start.
                        PLC_WaitRecieveEquapmentConfirmCmdEvent(sender, e);
                        if (e.Result == -1)
                            return;

                        // A fixed half-second pause after the fixture confirms, before naming
                        // begins.
                        Thread.Sleep(500);
                    }
                }
            }
            ErrMessageWrite.OutputTraceString("测试启动时间11");
            // Once pre-warm has completed, the naming, cabinet-object reset and duplicate-record
            // check are all skipped, and the existing LastID and _curCoefCabObject are kept.
            if (!_bPreWarmCompleted)
            {
                //日常自动校正提取红色编号、自动校正提取红色编号（箱体编号问题）
                if (radioButton_routineCorrect.Checked && radioButton_rgbLed.Checked || radioButton_autoCorrect.Checked || LastID.Trim() == string.Empty)
                {
                    string cabName = "";

                    // Reset here and read again at the duplicate-record check below, where a false
                    // value means an existing record is deleted without asking.
                    _isTitleHasCabinetName = false;
                    ErrMessageWrite.OutputTraceString("测试启动时间12");
                    // The fixed prefix is stored in the strFixation field, because the naming code
                    // below strips it from LastID again to recover the number.
                    strFixation = ((CabinetParasData)Form_Main.BindingParas.List[0]).AutoCabinetNameFixation;
                    // Automatic numbering is used only without automatic equipment, with auto
                    // naming switched on and without a barcode gun; otherwise the else branch runs
                    // and LastID may stay as entered.
                    if (!Form_Main.IsSuppotAutoEquipment && ((CabinetParasData)Form_Main.BindingParas.List[0]).IsAutoCabinetName && !_isBarcodeGun)
                    {
                        string strTAll = "";
                        string strTZero = "";
                        int cabinetNameNumeric = ((CabinetParasData)Form_Main.BindingParas.List[0]).AutoCabinetNameNumeric;
                        // The setting gives the zero-padding width as a count of '0' characters
                        // for the custom number format; 0 and any value outside 0 to 5 leave the
                        // format empty, which prints the plain number.
                        switch (cabinetNameNumeric)
                        {
                            case 0:
                                strTZero = "";
                                break;
                            case 1:
                                strTZero = "0";
                                break;
                            case 2:
                                strTZero = "00";
                                break;
                            case 3:
                                strTZero = "000";
                                break;
                            case 4:
                                strTZero = "0000";
                                break;
                            case 5:
                                strTZero = "00000";
                                break;
                        }
                        // The start number comes from the settings only on the first run; the flag
                        // is then set so later runs keep counting from the intStartNumber field.
                        if (!((CabinetParasData)Form_Main.BindingParas.List[0]).IsUseAutoStartAutoNumberic)
                        {
                            intStartNumber = ((CabinetParasData)Form_Main.BindingParas.List[0]).AutoCabinetNameStartNumberic;
                            ((CabinetParasData)Form_Main.BindingParas.List[0]).IsUseAutoStartAutoNumberic = true;
                        }

                        // Example: prefix "A", start 7 and width 2 give format "00" and the name
                        // "A07"; a number wider than the format, such as 123, prints in full as
                        // "A123".
                        strTAll = string.Format("{0}{1}", strFixation, intStartNumber.ToString(strTZero));
                        // A multi-cabinet layout gets one ID per cabinet, in row-times-column
                        // order.
                        if (((CabinetParasData)Form_Main.BindingParas.List[0]).CabinetRow > 1 || ((CabinetParasData)Form_Main.BindingParas.List[0]).CabinetCol > 1)
                        {
                            lstLastID.Clear();
                            // lstLastID keeps every full name, prefix included, while strTAll
                            // joins the later numbers with '&' without repeating the prefix.
                            lstLastID.Add(strTAll);
                            for (int i = 1; i < ((CabinetParasData)Form_Main.BindingParas.List[0]).CabinetRow * ((CabinetParasData)Form_Main.BindingParas.List[0]).CabinetCol; i++)
                            {
                                // Example: 2 rows by 2 columns, prefix "A", start 7 and format
                                // "00" give lstLastID A07, A08, A09, A10 and LastID
                                // "A07&08&09&10".
                                lstLastID.Add(string.Format("{0}{1}", strFixation, (intStartNumber + i).ToString(strTZero)));
                                strTAll = strTAll + "&" + (intStartNumber + i).ToString(strTZero);
                            }
                        }
                        LastID = strTAll;
                    }
                    else
                    {
                        if (Form_Main.IsSuppotAutoEquipment)
                        {
                            // A fixed scanner that is present, permanent and open supplies the
                            // name; otherwise a random test name is generated.
                            if (Form_Main.IBarcodeGunControl != null && Form_Main.IBarcodeGunControl.IsPermanent && Form_Main.IBarcodeGunControl.IsOpen)
                            {
                                System.Diagnostics.Debug.WriteLine("自动校正-固定式扫码枪编号处理");
                                // This local flag is captured by the lambda and is used only to
                                // end the polling loop once an ID is taken.
                                bool _isScanningResult = false;
                                // A background thread polls _lstScannedID once a second and takes
                                // the first scanned ID into LastID, then closes the processing
                                // dialog; it keeps running until an ID arrives.
                                Thread th = new Thread(() =>
                                {
                                    while (!_isScanningResult)
                                    {
                                        if (_lstScannedID.Count > 0)
                                        {
                                            LastID = _lstScannedID[0];
                                            _isScanningResult = true;
                                            CloseProcessingText();
                                            return;
                                        }
                                        string str_Info = "等待扫码信息中...";
                                        RefreshProcessText(str_Info, false);
                                        System.Threading.Thread.Sleep(1000);
                                    }
                                });
                                th.Start();
                                string strWaitInfo = "等待扫码信息中...";
                                // Shows the waiting dialog on the UI thread while the polling
                                // thread refreshes its text.
                                ShowProcessingTextDialog(strWaitInfo, false, false);
                                System.Threading.Thread.Sleep(500);
                            }
                            else
                            {
                                // The generated name is "Test" followed by 0 to 99, since
                                // Next(100) excludes 100.
                                Random ran = new Random();
                                LastID = "Test" + ran.Next(100).ToString();
                            }
                        }
                    }

                    string strInfo = "";
                    // CheckInputCabName validates LastID and returns the name to use in cabName;
                    // the run continues with cabName, not the raw LastID.
                    bool isOk = this.CheckInputCabName(this.LastID, out cabName);
                    ErrMessageWrite.OutputTraceString("测试启动时间13");
                    if (!isOk)
                    {
                        string strInfoByNoCabinet = "箱体名称检测失败";
                        if (_infoTable != null && _infoTable.Contains("str_cabNameCheckFailed".ToLower()))
                        {
                            strInfoByNoCabinet = (string)_infoTable["str_cabNameCheckFailed".ToLower()];
                        }
                        // A failed name check abandons the start before any cabinet state has been
                        // reset.
                        return;
                    }
                    else
                    {
                        this.LastID = cabName;
                        // Reads the number back out of the confirmed name, so the next automatic
                        // name continues from it.
                        if (((CabinetParasData)Form_Main.BindingParas.List[0]).IsAutoCabinetName && !_isBarcodeGun)
                        {
                            int numtemp = 0;
                            string strID = "";
                            if (!string.IsNullOrEmpty(strFixation))
                            {
                                // Removes the prefix to leave the number; for example "A07" with
                                // prefix "A" becomes "07" and parses as 7.
                                strID = LastID.Replace(strFixation, "");
                            }
                            else
                            {
                                strID = LastID;
                            }
                            // A joined multi-cabinet name such as "07&08&09&10" does not parse, so
                            // intStartNumber keeps its current value.
                            if (int.TryParse(strID, out numtemp))
                            {
                                intStartNumber = numtemp;
                            }
                            ((CabinetParasData)Form_Main.BindingParas.List[0]).AutoCabinetNameStartNumberic = intStartNumber;
                            numtemp = 0;
                        }
                    }

                    // The radio-button handlers are called with null arguments to reapply the
                    // state that belongs to the current mode after the name changes.
                    if (radioButton_routineCorrect.Checked)
                    {
                        radioButton_routineCorrect_CheckedChanged(null, null);
                    }
                    else
                    {
                        radioButton_autoCorrect_CheckedChanged(null, null);
                    }

                    // Points the coefficient cabinet object at the new name and at the current
                    // zone's pixel origin and size.
                    _curCoefCabObject.ID = cabName;
                    _curCoefCabObject.BeginPixCol = Form_Main.CurrentZone.PixelBegCol;
                    _curCoefCabObject.BeginPixRow = Form_Main.CurrentZone.PixelBegRow;
                    _curCoefCabObject.PixCols = Form_Main.CurrentZone.PixelColCount;
                    _curCoefCabObject.PixRows = Form_Main.CurrentZone.PixelRowCount;
                    //清空LED合格状态的位置
                    _curCoefCabObject.DeadLedList[Nova.Correct.Base.LEDColorType.RED] = 0;
                    _curCoefCabObject.DeadLedList[Nova.Correct.Base.LEDColorType.GREEN] = 0;
                    _curCoefCabObject.DeadLedList[Nova.Correct.Base.LEDColorType.BLUE] = 0;

                    // Clears earlier coefficients and luminance readings; MeasLvList must be
                    // empty, because the loop below adds one entry per colour.
                    _curCoefCabObject.Coefs = null;
                    _curCoefCabObject.MeasLvList.Clear();

                    // Filled from the theoretical LED colour values in the settings, one entry
                    // each for red, green and blue at indices 0 to 2.
                    Nova.Correct.Base.CIEValue[] ledCIE = new Nova.Correct.Base.CIEValue[3];
                    //使用箱体LED的理论色度坐标
                    for (int ledIndex = 0; ledIndex < 3; ledIndex++)
                    {
                        // The loop index is cast to the LED colour type, so red, green and blue
                        // are expected at values 0, 1 and 2.
                        MonoChroma led = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[(Nova.Correct.Base.LEDColorType)ledIndex];
                        Nova.Database.CIE_XYZ cie = new Nova.Database.CIE_XYZ(led.LedLum, led.LedCx, led.LedCy);
                        _curCoefCabObject.MeasLvList.Add((Nova.Correct.Base.LEDColorType)ledIndex, cie);
                        ledCIE[ledIndex].x = cie.Cx;
                        ledCIE[ledIndex].y = cie.Cy;
                        // Chromaticity coordinates sum to 1, so z = 1 - x - y; for example x =
                        // 0.64 and y = 0.33 give z = 0.03.
                        ledCIE[ledIndex].z = 1 - cie.Cx - cie.Cy;
                        // Holds X+Y+Z, which equals Y/y; for example a luminance of 100 at y =
                        // 0.33 gives about 303.03.
                        ledCIE[ledIndex].XYZ = cie.Lum / cie.Cy;
                    }
                    // Passes the three primaries in red, green, blue order, with single-colour
                    // measuring mode.
                    Form_Main.CorrectManager.SetLedCIE(ledCIE[0], ledCIE[1], ledCIE[2], Nova.Correct.Application.GunMeasureMode.MeaSingleColor);
                    Form_Main.CorrectManager.CabinetName = cabName;
                    // Each '&' is doubled because a WinForms label treats a single '&' as a
                    // mnemonic marker and would hide it.
                    label_currentCabID.Text = cabName.Replace("&", "&&");
                    string strInfoPath = "";

                    // Returns true when complete coefficients already exist for this ID, and gives
                    // through strInfoPath the database that holds them.
                    if (CheckCabinetIDIsHas(this.LastID, out strInfoPath))
                    {
                        strInfo = "数据库中已存在该箱体编号的完整校正系数，是否覆盖？";
                        if (_infoTable != null && _infoTable.Contains("str_CabFullCoefsExistedIsCover".ToLower()))
                        {
                            strInfo = (string)_infoTable["str_CabFullCoefsExistedIsCover".ToLower()];
                        }
                        // With no cabinet name in the title, the existing record is deleted
                        // without a prompt.
                        if (!_isTitleHasCabinetName)
                        {
                            this.DeleteCabientByNameAndDatabaseName(this.LastID, strInfoPath, Form_Main.GetPassWord());
                        }
                        else
                        {
                            DialogResult dia = CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, strInfo, str_TitleInfo, MessageBoxButtons.YesNo, Nova.Windows.Forms.MessageBoxIconType.Question);
                            // After a Yes, the record is deleted only when it sits in a database
                            // other than the current report database; a No abandons the start.
                            if (dia == System.Windows.Forms.DialogResult.Yes)
                            {
                                if (!strInfoPath.Equals(Form_Main.DBOperation.CabinetReport.DataBasePath))
                                {
                                    this.DeleteCabientByNameAndDatabaseName(this.LastID, strInfoPath, Form_Main.GetPassWord());
                                }
                            }
                            else
                            {
                                return;
                            }
                        }
                    }
                }
            }

            ErrMessageWrite.OutputTraceString("测试启动时间14");
            // Waits for the fixture to report the cabinet in position; the handler sets ex.Result
            // to -1 when the run must not continue.
            if (Form_Main.IsSuppotAutoEquipment)
            {
                if (Form_Main.AutoDevice_PLC != null)
                {
                    if (Form_Main.AutoDevice_PLC.IsConnection)
                    {
                        //等待夹具设备确认箱体到位
                        Nova.Correct.AutoEquipmentMoudle.ReceiveEventArgs ex = new Nova.Correct.AutoEquipmentMoudle.ReceiveEventArgs(1);
                        object objectTemp = null;
                        this.PLC_WaitRecieveCanbinetReachCmdEvent(objectTemp, ex);
                        if (ex.Result == -1)
                            return;
                    }
                }
            }

            // A fresh ThresholdInfo is always assigned; when ConfigDic is null, the correction
            // manager gets its default values.
            Nova.Correct.SingleColorHandle.ThresholdInfo thInfo = new Nova.Correct.SingleColorHandle.ThresholdInfo();
            if (Form_Main.ConfigDic != null)
            {
                // The six keys must all be present and must hold numbers that double.Parse accepts
                // under the current culture; otherwise the start ends in an exception here.
                thInfo.AThresholdMin = double.Parse(Form_Main.ConfigDic["AthresholdMin"]);
                thInfo.AThresholdMax = double.Parse(Form_Main.ConfigDic["AthresholdMax"]);
                thInfo.BThresholdMin = double.Parse(Form_Main.ConfigDic["BthresholdMin"]);
                thInfo.BThresholdMax = double.Parse(Form_Main.ConfigDic["BthresholdMax"]);
                thInfo.CabinetLumMin = double.Parse(Form_Main.ConfigDic["CabinetLumMin"]);
                thInfo.CabinetLumMax = double.Parse(Form_Main.ConfigDic["CabinetLumMax"]);
            }
            Form_Main.CorrectManager.ThresholdInfo = thInfo;
            ErrMessageWrite.OutputTraceString("测试启动时间15");
            //界面控件状态修改
            if (radioButton_rgbLed.Checked)
            {
                // In RGB mode any pending correction transactions are cancelled before new steps
                // are queued.
                Form_Main.CorrectManager.CancelAllCorrectTransact();
            }

            ErrMessageWrite.OutputTraceString("测试启动时间16");
            this.cbComputePubliParam.Enabled = false;
            toolStripStatusLabel_errinfo.Text = "";

            // Luminance and NMSE judging are switched off when point-by-point gauging is on and
            // switched on when it is off.
            Form_Main.CorrectManager.CabinetJudgingInformation.IsCheckLum = !(bool)((CabinetParasData)Form_Main.BindingParas.List[0]).UseGaugeOnebyOne;
            Form_Main.CorrectManager.CabinetJudgingInformation.IsCheckNMSE = !(bool)((CabinetParasData)Form_Main.BindingParas.List[0]).UseGaugeOnebyOne;

            ErrMessageWrite.OutputTraceString("测试启动时间17");
            FactoryCorrectProcess();
            ErrMessageWrite.OutputTraceString("测试启动时间18");
            //准备数据
            _correctSteps.Clear();
            // Clears the stop request, so a stop from an earlier run does not end this one.
            _isStopCorrectProcess = false;

            //传输修改补偿参数
            SetAmendPara();
            // Module IDs for the current LED zone must be set before any step is queued; a false
            // return ends the start.
            if (!SetModuleID(_correctProcessManage.CurrentLedZoneInfo.AreaID))
            {
                return;
            }
            //最后网格开关也修改进CorrectManager
            Form_Main.CorrectManager.Gap = this.cbxGap.Checked;////此参数最后会传入公共状态参数

            // Full automatic mode: it checks the configuration file, chooses which step measures
            // back first, and translates the selected step list.
            if (radioButton_autoCorrect.Checked)
            {
                btn_checkEffect.Enabled = false;
                // Auto runs switch the light gun to its delayed measuring type.
                Form_Main.LightgunManager.MeasType = Nova.Correct.ColorimeterManage.LightGunMeasType.delay500ms;
                _bFullAutoCorrecting = true;

                CorrectModeAdjustRightPicShow();
                // Default before the choice below; _isMea becomes true only when neither sending
                // nor pre-warm is queued and light is measured right away.
                _needMeasureBackStepsType = Nova.Correct.Application.StepsType.A_SendLctParaFile;
                _isMea = false;

                // The configuration file is checked only when sending it is among the steps and a
                // path is set; an empty path skips the check.
                if (_autoCorrectStepsList.Contains(CorrectStepsType.SendParaFile) && !string.IsNullOrEmpty(((CabinetParasData)Form_Main.BindingParas.List[0]).ConfigFile))
                {
                    if (!File.Exists(((CabinetParasData)Form_Main.BindingParas.List[0]).ConfigFile))
                    {
                        string strInfo = "配置文件不存在或者配置文件未设置!";
                        if (_infoTable != null && _infoTable.Contains("str_LctConfigFileNotExist".ToLower()))
                        {
                            strInfo = (string)_infoTable["str_LctConfigFileNotExist".ToLower()];
                        }
                        CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, strInfo + "\r\n\r\n" + ((CabinetParasData)Form_Main.BindingParas.List[0]).ConfigFile, str_TitleInfo, MessageBoxButtons.OK);
                        return;
                    }
                    else
                    {
                        // A false result from CheckFileOccuping is reported as the file being in
                        // use, and the start is stopped.
                        if (!FileProperty.CheckFileOccuping(((CabinetParasData)Form_Main.BindingParas.List[0]).ConfigFile))
                        {
                            string strInfo = "文件被占用！\r\n\r\n文件地址： ";
                            if (_infoTable != null && _infoTable.Contains("str_ConfigFileOccuping".ToLower()))
                            {
                                strInfo = (string)_infoTable["str_ConfigFileOccuping".ToLower()];
                            }
                            CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, strInfo + ((CabinetParasData)Form_Main.BindingParas.List[0]).ConfigFile, str_TitleInfo, MessageBoxButtons.OK);
                            return;
                        }
                    }
                }

                //发送LCT表格
                if (_autoCorrectStepsList.Contains(CorrectStepsType.SendParaFile) && !_autoCorrectStepsList.Contains(CorrectStepsType.PreWarm))
                {
                    _needMeasureBackStepsType = Nova.Correct.Application.StepsType.A_SendLctParaFile;
                }
                //预热空机
                else if (_autoCorrectStepsList.Contains(CorrectStepsType.PreWarm))
                {
                    _needMeasureBackStepsType = Nova.Correct.Application.StepsType.A_PreWarm;
                }
                else
                {
                    _isMea = true;

                    // With neither step queued, light is measured now, and a failed measurement
                    // ends the start.
                    if (!this.AutoMeasLight())
                    {
                        return;
                    }
                }

                // Exactly one camera type string selects the low-speed path; any other camera uses
                // the combined analysis step.
                if (Form_Main.CameraController.CameraType == "Canon EOS 80D")
                {
                    _isUseLowSpeed = true;
                }
                else
                {
                    _isUseLowSpeed = false;
                }

                // Both step lists are rebuilt inside the lock on _lockObject and handed to
                // _correctProcessManage before it is released.
                lock (_lockObject)
                {
                    // The low-speed path queues separate red, green and blue analysis steps, each
                    // at most once, in the order they first appear in _autoCorrectStepsList.
                    if (_isUseLowSpeed)
                    {
                        this._curExeingAutoCmdList.Clear();
                        for (int i = 0; i < _autoCorrectStepsList.Count; i++)
                        {
                            // Every selected step is marked as waiting on its status picture
                            // before being translated.
                            AdjustPicBoxLblImgColor(_autoCorrectStepsList[i], MarkImagStateType.Wait);
                            CorrectStepsType cmdTemp = _autoCorrectStepsList[i];
                            switch (cmdTemp)
                            {
                                case CorrectStepsType.SendParaFile:
                                    _correctSteps.Add(Nova.Correct.Application.StepsType.A_SendLctParaFile);
                                    break;
                                case CorrectStepsType.PreWarm:
                                    _correctSteps.Add(Nova.Correct.Application.StepsType.A_PreWarm);
                                    break;
                                case CorrectStepsType.AnalyseRLed:
                                    if (!_correctSteps.Contains(Nova.Correct.Application.StepsType.A_AnalyseRLed))
                                        _correctSteps.Add(Nova.Correct.Application.StepsType.A_AnalyseRLed);
                                    break;
                                case CorrectStepsType.AnalyseGLed:
                                    if (!_correctSteps.Contains(Nova.Correct.Application.StepsType.A_AnalyseGLed))
                                        _correctSteps.Add(Nova.Correct.Application.StepsType.A_AnalyseGLed);
                                    break;
                                case CorrectStepsType.AnalyseBLed:
                                    if (!_correctSteps.Contains(Nova.Correct.Application.StepsType.A_AnalyseBLed))
                                        _correctSteps.Add(Nova.Correct.Application.StepsType.A_AnalyseBLed);
                                    break;
                                case CorrectStepsType.CreateCoefs:
                                    _correctSteps.Add(Nova.Correct.Application.StepsType.A_CreateCoef);
                                    break;
                                case CorrectStepsType.UpLoadCoefs:
                                    _correctSteps.Add(Nova.Correct.Application.StepsType.A_UploadAndCorrect);
                                    if (_correctProcessManage.ClearDifferenceSetting.IsAutoProcess)
                                    {
                                        // When the clear-difference setting runs automatically,
                                        // the out-of-range dead-LED step is queued directly after
                                        // upload.
                                        _correctSteps.Add(Nova.Correct.Application.StepsType._DeadLedBeyondRange);
                                    }
                                    break;
                                case CorrectStepsType.SaveToFactory:
                                    _correctSteps.Add(Nova.Correct.Application.StepsType.A_SaveProductCoefWithoutCorrect);
                                    break;
                                case CorrectStepsType.SaveToDataBase:
                                    _correctSteps.Add(Nova.Correct.Application.StepsType.A_SaveCoefToSQL);
                                    break;
                                case CorrectStepsType.SaveToFlash:
                                    _correctSteps.Add(Nova.Correct.Application.StepsType.A_Save);
                                    break;
                                case CorrectStepsType.SaveToModuleFlash:
                                    _correctSteps.Add(Nova.Correct.Application.StepsType.A_SaveModuleCoefs);
                                    break;
                                case CorrectStepsType.SaveCainetNameToFlash:
                                    _correctSteps.Add(Nova.Correct.Application.StepsType.A_SaveCabinetInfo);
                                    break;
                                case CorrectStepsType.SaveMrvConfig:
                                    _correctSteps.Add(Nova.Correct.Application.StepsType.A_SaveMrvConfig);
                                    break;
                                case CorrectStepsType.SaveModuleID:
                                    _correctSteps.Add(Nova.Correct.Application.StepsType.A_SaveModuleID);
                                    break;
                            }
                        }

                        _correctProcessManage.AddCorrectStep(this._correctSteps);
                    }
                    else
                    {
                        // Other cameras use one combined analysis step: any of the three colour
                        // entries adds A_AnalyseRLed2, at most once. For example, [SendParaFile,
                        // AnalyseRLed, AnalyseGLed, AnalyseBLed, CreateCoefs] becomes
                        // A_SendLctParaFile, A_AnalyseRLed2, A_CreateCoef.
                        this._curExeingAutoCmdList.Clear();
                        for (int i = 0; i < _autoCorrectStepsList.Count; i++)
                        {
                            AdjustPicBoxLblImgColor(_autoCorrectStepsList[i], MarkImagStateType.Wait);
                            CorrectStepsType cmdTemp = _autoCorrectStepsList[i];
                            switch (cmdTemp)
                            {
                                case CorrectStepsType.SendParaFile:
                                    _correctSteps.Add(Nova.Correct.Application.StepsType.A_SendLctParaFile);
                                    break;
                                case CorrectStepsType.PreWarm:
                                    _correctSteps.Add(Nova.Correct.Application.StepsType.A_PreWarm);
                                    break;
                                case CorrectStepsType.AnalyseRLed:
                                    if (!_correctSteps.Contains(Nova.Correct.Application.StepsType.A_AnalyseRLed2))
                                    {
                                        _correctSteps.Add(Nova.Correct.Application.StepsType.A_AnalyseRLed2);
                                    }
                                    break;
                                case CorrectStepsType.AnalyseGLed:
                                    if (!_correctSteps.Contains(Nova.Correct.Application.StepsType.A_AnalyseRLed2))
                                    {
                                        _correctSteps.Add(Nova.Correct.Application.StepsType.A_AnalyseRLed2);
                                    }
                                    break;
                                case CorrectStepsType.AnalyseBLed:
                                    if (!_correctSteps.Contains(Nova.Correct.Application.StepsType.A_AnalyseRLed2))
                                    {
                                        _correctSteps.Add(Nova.Correct.Application.StepsType.A_AnalyseRLed2);
                                    }
                                    break;
                                case CorrectStepsType.CreateCoefs:
                                    _correctSteps.Add(Nova.Correct.Application.StepsType.A_CreateCoef);
                                    break;
                                case CorrectStepsType.UpLoadCoefs:
                                    _correctSteps.Add(Nova.Correct.Application.StepsType.A_UploadAndCorrect);
                                    if (_correctProcessManage.ClearDifferenceSetting.IsAutoProcess)
                                    {
                                        _correctSteps.Add(Nova.Correct.Application.StepsType._DeadLedBeyondRange);
                                    }
                                    break;
                                case CorrectStepsType.SaveToFactory:
                                    _correctSteps.Add(Nova.Correct.Application.StepsType.A_SaveProductCoefWithoutCorrect);
                                    break;
                                case CorrectStepsType.SaveToDataBase:
                                    _correctSteps.Add(Nova.Correct.Application.StepsType.A_SaveCoefToSQL);
                                    break;
                                case CorrectStepsType.SaveToFlash:
                                    _correctSteps.Add(Nova.Correct.Application.StepsType.A_Save);
                                    break;
                                case CorrectStepsType.SaveToModuleFlash:
                                    _correctSteps.Add(Nova.Correct.Application.StepsType.A_SaveModuleCoefs);
                                    break;
                                case CorrectStepsType.SaveCainetNameToFlash:
                                    _correctSteps.Add(Nova.Correct.Application.StepsType.A_SaveCabinetInfo);
                                    break;
                                case CorrectStepsType.SaveMrvConfig:
                                    _correctSteps.Add(Nova.Correct.Application.StepsType.A_SaveMrvConfig);
                                    break;
                                case CorrectStepsType.SaveModuleID:
                                    _correctSteps.Add(Nova.Correct.Application.StepsType.A_SaveModuleID);
                                    break;
                            }
                        }

                        _correctProcessManage.AddCorrectStep(this._correctSteps);
                    }
                }


                // Starts the progress timer display and sets the start buttons for an auto run.
                AdjustPanelTimerProgress(false, true);
                Enabled3PanelStartBtn(false, true);
            }
            else
            {
                // Manual mode queues the analysis for the selected colour only, after an optional
                // point-by-point measurement.
                _bFullAutoCorrecting = false;
                // Stays Success unless ManaulMeasure is called, so the check after the one-by-one
                // calls passes when the light gun did the measuring.
                Nova.Correct.ColorimeterManage.LightGunErrType bRet = Nova.Correct.ColorimeterManage.LightGunErrType.Success;
                if (radioButton_rLed.Checked)
                {
                    if (((CabinetParasData)Form_Main.BindingParas.List[0]).UseGaugeOnebyOne)
                    {
                        if (Form_Main.LightgunManager.IsLightGunConnected)
                        {
                            // The button shows the second instruction text during measuring and
                            // goes back to the first when a measurement fails.
                            btn_startCorrect.Text = str_CorrectInstruction[1];
                            if (this.ManualCorrectUseOnebyOne(Nova.Database.LedColorType.Red) != Nova.Correct.ColorimeterManage.LightGunErrType.Success)
                            {
                                btn_startCorrect.Text = str_CorrectInstruction[0];
                                return;
                            }
                        }
                        else
                        {
                            // Without a connected light gun, the measurement goes through
                            // ManaulMeasure, and its error code is shown by ErrLightGunManager.
                            bRet = this.ManaulMeasure();
                        }
                        if (bRet != Nova.Correct.ColorimeterManage.LightGunErrType.Success)
                        {
                            Form_Main.ErrLightGunManager(bRet, this.ParentForm);
                            return;
                        }
                    }

                    string str_info = "正在分析红色Led...";
                    if (_infoTable != null && _infoTable.Contains("str_AnalyzingRLed".ToLower()))
                    {
                        str_info = (string)_infoTable["str_AnalyzingRLed".ToLower()];
                    }
                    toolStripStatusLabel_info.Text = str_info;

                    _correctSteps.Add(Nova.Correct.Application.StepsType.A_AnalyseRLed);
                    _correctProcessManage.AddCorrectStep(_correctSteps);
                }
                else if (radioButton_gLed.Checked)
                {
                    if (((CabinetParasData)Form_Main.BindingParas.List[0]).UseGaugeOnebyOne)
                    {
                        if (Form_Main.LightgunManager.IsLightGunConnected)
                        {
                            btn_startCorrect.Text = str_CorrectInstruction[1];
                            if (this.ManualCorrectUseOnebyOne(Nova.Database.LedColorType.Green) != Nova.Correct.ColorimeterManage.LightGunErrType.Success)
                            {
                                btn_startCorrect.Text = str_CorrectInstruction[0];
                                return;
                            }
                        }
                        else
                        {
                            bRet = this.ManaulMeasure();
                        }

                        if (bRet != Nova.Correct.ColorimeterManage.LightGunErrType.Success)
                        {
                            Form_Main.ErrLightGunManager(bRet, this.ParentForm);
                            return;
                        }
                    }

                    string str_info = "正在分析绿色Led...";
                    if (_infoTable != null && _infoTable.Contains("str_AnalyzingGLed".ToLower()))
                    {
                        str_info = (string)_infoTable["str_AnalyzingGLed".ToLower()];
                    }
                    toolStripStatusLabel_info.Text = str_info;
                    // Marks the green status picture as in progress before the step is queued.
                    this.AdjustPicLblFromLedColor(Nova.Correct.Base.LEDColorType.GREEN, MarkImagStateType.Doing);
                    _correctSteps.Add(Nova.Correct.Application.StepsType.A_AnalyseGLed);
                    _correctProcessManage.AddCorrectStep(_correctSteps);
                }
                else if (radioButton_bLed.Checked)
                {
                    if ((bool)((CabinetParasData)Form_Main.BindingParas.List[0]).UseGaugeOnebyOne)
                    {
                        if (Form_Main.LightgunManager.IsLightGunConnected)
                        {
                            btn_startCorrect.Text = str_CorrectInstruction[1];
                            if (this.ManualCorrectUseOnebyOne(Nova.Database.LedColorType.Blue) != Nova.Correct.ColorimeterManage.LightGunErrType.Success)
                            {
                                btn_startCorrect.Text = str_CorrectInstruction[0];
                                return;
                            }
                        }
                        else
                        {
                            bRet = this.ManaulMeasure();
                        }
                        if (bRet != Nova.Correct.ColorimeterManage.LightGunErrType.Success)
                        {
                            Form_Main.ErrLightGunManager(bRet, this.ParentForm);
                            return;
                        }
                    }

                    string str_info = "正在分析蓝色Led...";
                    if (_infoTable != null && _infoTable.Contains("str_AnalyzingBLed".ToLower()))
                    {
                        str_info = (string)_infoTable["str_AnalyzingBLed".ToLower()];
                    }
                    toolStripStatusLabel_info.Text = str_info;
                    this.AdjustPicLblFromLedColor(Nova.Correct.Base.LEDColorType.BLUE, MarkImagStateType.Doing);
                    _correctSteps.Add(Nova.Correct.Application.StepsType.A_AnalyseBLed);
                    _correctProcessManage.AddCorrectStep(_correctSteps);
                }
                else if (radioButton_rgbLed.Checked)
                {
                    if (((CabinetParasData)Form_Main.BindingParas.List[0]).UseGaugeOnebyOne)
                    {
                        // RGB with point-by-point gauging measures red, green and blue in that
                        // order and stops at the first failure.
                        btn_startCorrect.Text = str_CorrectInstruction[1];
                        if (Form_Main.LightgunManager.IsLightGunConnected)
                        {
                            if (this.ManualCorrectUseOnebyOne(Nova.Database.LedColorType.Red) != Nova.Correct.ColorimeterManage.LightGunErrType.Success)
                            {
                                btn_startCorrect.Text = str_CorrectInstruction[0];
                                return;
                            }
                            if (this.ManualCorrectUseOnebyOne(Nova.Database.LedColorType.Green) != Nova.Correct.ColorimeterManage.LightGunErrType.Success)
                            {
                                btn_startCorrect.Text = str_CorrectInstruction[0];
                                return;
                            }
                            if (this.ManualCorrectUseOnebyOne(Nova.Database.LedColorType.Blue) != Nova.Correct.ColorimeterManage.LightGunErrType.Success)
                            {
                                btn_startCorrect.Text = str_CorrectInstruction[0];
                                return;
                            }
                        }
                        else
                        {
                            bRet = this.ManaulMeasure();
                        }
                        if (bRet != Nova.Correct.ColorimeterManage.LightGunErrType.Success)
                        {
                            btn_startCorrect.Text = str_CorrectInstruction[0];
                            Form_Main.ErrLightGunManager(bRet, this.ParentForm);
                            return;
                        }
                    }

                    string str_info = "正在分析红、绿、蓝三色Led...";
                    if (_infoTable != null && _infoTable.Contains("str_AnalyzingRGBLed".ToLower()))
                    {
                        str_info = (string)_infoTable["str_AnalyzingRGBLed".ToLower()];
                    }
                    toolStripStatusLabel_info.Text = str_info;
                    // FactoryCorrectProcess runs again here, after the three measurements and
                    // before the steps are queued.
                    FactoryCorrectProcess();
                    // _isUseLowSpeed is set only in the auto branch, so here it keeps its value
                    // from the last auto start, or false if none has run.
                    if (_isUseLowSpeed)
                    {
                        this._correctSteps.Add(Nova.Correct.Application.StepsType.A_AnalyseRLed);
                        this._correctSteps.Add(Nova.Correct.Application.StepsType.A_AnalyseGLed);
                        this._correctSteps.Add(Nova.Correct.Application.StepsType.A_AnalyseBLed);
                    }
                    else
                    {
                        this._correctSteps.Add(Nova.Correct.Application.StepsType.A_AnalyseRLed2);
                    }
                    _correctProcessManage.AddCorrectStep(_correctSteps);
                }

                Enabled3PanelStartBtn(false, true);
            }
            // Tells the main form whether this is an auto run before the process starts.
            Form_Main.StartCorrect(this.radioButton_autoCorrect.Checked);
            btn_startCorrect.Text = str_CorrectInstruction[1];
            // The capture order is fixed here, just before StartProcess, from the state set up
            // above.
            _captureOrder = GetCaptureOrder();
            // Absolute correction requires the setting to be on and no digital camera in use; for
            // example, setting true with a digital camera gives false.
            _correctProcessManage.IsAbsoluteCorrect = ((CabinetParasData)Form_Main.BindingParas.List[0]).BAbsoluteCorrect & !Form_Main.IsUseDigitalCamera;

            // The queued steps run only from this call; every earlier return leaves
            // _correctProcessManage not started.
            _correctProcessManage.StartProcess();
            ErrMessageWrite.OutputTraceString("启动命令发送完成");
            // Opens the processing dialog with empty text once the start command has been sent.
            ShowProcessingTextDialog("", true, false);
        }
    }
}
