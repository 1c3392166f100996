/*
 * Handles the correction tab's reactions to PLC commands, builds module IDs for each module key,
 * runs colorimeter brightness measurement with polling loops on the UI thread, and checks a
 * cabinet ID against the database before correction. PLC_CmdOperation and the measurement methods
 * share state with the rest of the partial class through fields such as m_ProcedureStore,
 * _isMeasusreOver, _isAutoMeasusreOver and _lightGunErrType. The wait loops keep the window
 * responsive with Application.DoEvents until a completion flag is set or a tick limit is reached.
 * CheckInputCabName may show name-entry dialogs, then creates, replaces or keeps a database record
 * depending on how complete its stored coefficients are, and calls itself again when the user
 * declines or re-enters an ID. SetModuleID and the ReInput branch of CheckInputCabName both copy
 * the module ID rules into the first CabinetParasData in Form_Main.BindingParas.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using Nova.Cabinet;
using Nova.CameraCtrl;
using Nova.Control;
using Nova.Control.Correct;
using Nova.Control.Panel;
using Nova.Control.ToolBar;
using Nova.Correct;
using Nova.Correct.ColorimeterManage;
using Nova.Correct.Log;
using Nova.Database;
using Nova.Diagnostics;
using Nova.LCT.CorrectionProtocol;
using Nova.LCT.GigabitSystem.DataClass;
using Nova.Resource.Language;
using Nova.Windows.Forms;
using ProgressControls;
using BriraRia.Correct.LCTScannerCommunicate;
using Nova.Correct.AutoEquipmentMoudle;
using Nova.Correct.Application;

namespace BriraRia.Cabinet
{
	public partial class Tab_Correct : UserControl
	{
        #region 命令执行
        /// <summary>
        /// 响应PLC命名
        /// </summary>
        private void PLC_CmdOperation()
        {
            // One command is taken per call; GERBER, ACK, NAK, INIT, RESETCOMPLETE and
            // COMMUNICATING are accepted and do nothing here.
            CmdResult result = Form_Main.AutoDevice_PLC.GetDeviceCmd();
            switch (result)
            {
                case CmdResult.GERBER:
                    break;
                case CmdResult.CONFIRM:
                    // CONFIRM closes the processing text only when it is the first entry recorded
                    // for this procedure; later CONFIRMs are still recorded but leave the text
                    // alone.
                    if (m_ProcedureStore.Count == 0)
                    {
                        CloseProcessingText();
                    }
                    // Recording every CONFIRM lets the CANCEL and POSITION cases see that a
                    // confirmation already arrived.
                    m_ProcedureStore.Add(CmdResult.CONFIRM);
                    ErrMessageWrite.OutputErrorString("Confirm");
                    break;
                case CmdResult.CANCEL:
                    // CANCEL closes the text only when the store holds exactly one entry and that
                    // entry is CONFIRM, i.e. right after the first confirmation; the CANCEL is
                    // recorded either way.
                    if (m_ProcedureStore.Count == 1 && m_ProcedureStore.Contains(CmdResult.CONFIRM))
                    {
                        CloseProcessingText();
                    }
                    m_ProcedureStore.Add(CmdResult.CANCEL);
                    break;
                case CmdResult.POSITION:
                    ErrMessageWrite.OutputErrorString("Position");
                    // POSITION is acknowledged to the PLC with ACK before any local state is
                    // checked.
                    Form_Main.AutoDevice_PLC.SendCmd(CmdResult.ACK);
                    // With automation equipment, any recorded CONFIRM or CANCEL closes the
                    // processing text; without it, only a recorded CONFIRM does, and only while
                    // _frmProcessing exists.
                    if (Form_Main.IsSuppotAutoEquipment)
                    {
                        if (m_ProcedureStore.Contains(CmdResult.CANCEL) ||
                            m_ProcedureStore.Contains(CmdResult.CONFIRM))
                        {
                            CloseProcessingText();
                        }
                    }
                    else
                    {
                        if (m_ProcedureStore.Contains(CmdResult.CONFIRM) &&
                            (null != _frmProcessing))
                        {
                            CloseProcessingText();
                        }
                    }
                    break;
                case CmdResult.ACK:
                    break;
                case CmdResult.NAK:
                    break;
                case CmdResult.INIT:
                    break;
                case CmdResult.RESETCOMPLETE:
                    break;
                case CmdResult.COMMUNICATING:
                    break;
                // An exception reported by the automated acquisition only closes the processing
                // text; nothing else is handled here.
                case CmdResult.CORRECT_EXCEPTION://自动化命令系统自动采集出现状况
                    CloseProcessingText();
                    break;
                case CmdResult.CORRECT_COMPLETE:
                case CmdResult.CORRECT_STOP:
                    CloseProcessingText();
                    break;
                // The text is closed first, then the connection and database checks run; a failing
                // check returns and a passing one breaks, so in both cases the method ends after
                // this case.
                case CmdResult.CORRECT_PREPARED://自动化准备好了
                    CloseProcessingText();
                    if (!Form_Main.IsLCTConnected && !Form_Main.IsCameraConnected)
                    {
                        return;
                    }
                    if (Form_Main.DBOperation.DBConnectionState != ConnectionState.Open)
                    {
                        return;
                    }
                    break;
                default:
                    break;
            }
        }
        #endregion
        /// <summary>
        /// 设置模组ID
        /// </summary>
        /// <param name="cabinetID"></param>
        /// <returns></returns>
        private bool SetModuleID(string cabinetID)
        {
            // editedID is rebuilt for every module; in the first pass it only feeds the length
            // check below.
            string editedID = string.Empty;//校正过程中编辑后的ID
            // Nothing is built unless SaveModuleID is among the automatic correction steps;
            // otherwise the method returns true without touching any field.
            if(this._selfDefineFrom.AutoCorrectCmdList.Contains(CorrectStepsType.SaveModuleID))
            {
                #region 保存ID
                // The ID rules and the module dictionary are read from _selfDefineFrom on each
                // call, and _moduleIdList is emptied so keys from an earlier call do not survive.
                this._fixedBitOne = this._selfDefineFrom.FixedBitOne;
                this._fixedBitTwo = this._selfDefineFrom.FixedBitTwo;
                this._moduleIdDic = this._selfDefineFrom.ModuleIDInfo;
                this._separator = this._selfDefineFrom.Separator;

                this._moduleIdList.Clear();

                foreach (KeyValuePair<string, ModuleIDInfo> item in this._moduleIdDic)
                {
                    editedID = "";

                    // The lstLastID lookup applies only to a multi-cabinet layout (more than one
                    // row or column) whose lstLastID holds exactly one ID per sub-cabinet; e.g. 2
                    // rows by 3 columns needs 6 IDs.
                    if ((((CabinetParasData)Form_Main.BindingParas.List[0]).CabinetRow > 1 ||
                       ((CabinetParasData)Form_Main.BindingParas.List[0]).CabinetCol > 1) &&
                        lstLastID != null &&
                        lstLastID.Count == ((CabinetParasData)Form_Main.BindingParas.List[0]).CabinetCol * ((CabinetParasData)Form_Main.BindingParas.List[0]).CabinetRow)
                    {
                        int index = 0;
                        // For a Key containing dashes, its third dash-separated part is parsed as
                        // an index into lstLastID and the ID found there replaces cabinetID.
                        // Because the parameter itself is overwritten, later modules whose Key has
                        // no dash keep the last looked-up value.
                        if (item.Value.Key.Contains("-"))
                        {
                            string[] strIDs = item.Value.Key.Split('-');
                            if (index + 1 <= lstLastID.Count)
                            {
                                index = int.Parse(strIDs[2]);
                                cabinetID = lstLastID[index];
                            }
                        }
                        //固定位1和固定位2都不为空且连接符不为空
                        if (_fixedBitOne != "" && _fixedBitTwo != "" && _separator != "")
                        {
                            editedID = this._fixedBitOne + this._separator + cabinetID
                                + this._separator + this._fixedBitTwo + this._separator + item.Value.CabDBID;
                        }
                        //固定位1为空且固定位2不为空
                        else if (_fixedBitOne == "" && _fixedBitTwo != "")
                        {
                            // Without the first fixed part the same values give "C01_B_3".
                            editedID = cabinetID + this._separator + this._fixedBitTwo + this._separator + item.Value.CabDBID;
                        }
                        //固定位1不为空且固定位2为空
                        else if (_fixedBitTwo == "" && _fixedBitOne != "")
                        {
                            // Without the second fixed part the same values give "A_C01_3".
                            editedID = this._fixedBitOne + this._separator + cabinetID + this._separator + item.Value.CabDBID;
                        }
                        //固定位1和固定位2都为空
                        else if (_fixedBitTwo == "" && _fixedBitOne == "")
                        {
                            // With both fixed parts empty the result is "C01_3". When both fixed
                            // parts are set but the separator is empty, none of the four branches
                            // matches and editedID stays empty.
                            editedID = cabinetID + this._separator + item.Value.CabDBID;
                        }
                    }
                    else
                    {
                        //固定位1和固定位2都不为空且连接符不为空
                        if (_fixedBitOne != "" && _fixedBitTwo != "" && _separator != "")
                        {
                            // Single-cabinet layouts, or a lstLastID whose count does not match
                            // rows times columns, use the cabinetID argument as passed, with the
                            // same four formats.
                            editedID = this._fixedBitOne + this._separator + cabinetID
                               + this._separator + this._fixedBitTwo + this._separator + item.Value.CabDBID;
                        }
                        //固定位1为空且固定位2不为空
                        else if (_fixedBitOne == "" && _fixedBitTwo != "")
                        {
                            editedID = cabinetID + this._separator + this._fixedBitTwo + this._separator + item.Value.CabDBID;
                        }
                        //固定位1不为空且固定位2为空
                        else if (_fixedBitTwo == "" && _fixedBitOne != "")
                        {
                            editedID = this._fixedBitOne + this._separator + cabinetID + this._separator + item.Value.CabDBID;
                        }
                        //固定位1和固定位2都为空
                        else if (_fixedBitTwo == "" && _fixedBitOne == "")
                        {
                            editedID = cabinetID + this._separator + item.Value.CabDBID;
                        }
                    }

                    // A single module ID longer than _idLen aborts the whole build: both
                    // collections are cleared, a message is shown and false is returned, so no
                    // partial _moduleIdList remains.
                    if (editedID.Length > this._idLen)
                    {
                        this._moduleIdList.Clear();
                        this._moduleIdDic.Clear();
                        CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, str_CabIDNoTooLong, str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.INFORMATION);
                        return false;
                    }

                    // Collects the current module plus every other entry with the same Key but a
                    // different CabDBID; the current module is always added first, and the
                    // Contains check keeps any module from being added twice.
                    List<ModuleIDInfo> sameXYModuleList = new List<ModuleIDInfo>();//相同xy的小板信息集合
                    foreach (KeyValuePair<string, ModuleIDInfo> otherItem in this._moduleIdDic)//获取相同xy的小板集合
                    {
                        if (sameXYModuleList.Count == 0)
                        {
                            sameXYModuleList.Add(item.Value);
                        }
                        if (item.Value.Key == otherItem.Value.Key && item.Value.CabDBID != otherItem.Value.CabDBID && !sameXYModuleList.Contains(otherItem.Value))
                        {
                            sameXYModuleList.Add(otherItem.Value);
                        }
                    }
                    //对相同xy的模组集合排序,使得小板编排器端排出的Biz文件里小板集合的顺序是按x,y排序的
                    for (int i = 0; i < sameXYModuleList.Count; i++)
                    {
                        for (int j = i; j < sameXYModuleList.Count; j++)
                        {
                            // The first double loop is an exchange sort on StarPixelRows,
                            // ascending; e.g. (rows, cols) (16,0), (0,32), (0,0) become (0,32),
                            // (0,0), (16,0).
                            if (sameXYModuleList[i].StarPixelRows > sameXYModuleList[j].StarPixelRows)
                            {
                                ModuleIDInfo tempInfo = new ModuleIDInfo();//临时小板信息
                                tempInfo = sameXYModuleList[i];
                                sameXYModuleList[i] = sameXYModuleList[j];
                                sameXYModuleList[j] = tempInfo;
                            }
                        }
                    }

                    for (int i = 0; i < sameXYModuleList.Count; i++)
                    {
                        for (int j = i; j < sameXYModuleList.Count; j++)
                        {
                            // This pass swaps only modules with equal StarPixelRows, which are
                            // adjacent after the first pass, so each row group ends up ordered by
                            // StarPixelCols; the example becomes (0,0), (0,32), (16,0).
                            if (sameXYModuleList[i].StarPixelRows == sameXYModuleList[j].StarPixelRows && sameXYModuleList[i].StarPixelCols > sameXYModuleList[j].StarPixelCols)
                            {
                                ModuleIDInfo tempInfo = new ModuleIDInfo();//临时小板信息
                                tempInfo = sameXYModuleList[i];
                                sameXYModuleList[i] = sameXYModuleList[j];
                                sameXYModuleList[j] = tempInfo;
                            }
                        }
                    }

                    // The group's IDs are built with the same formats as above, one per sorted
                    // module, so each stored list follows the row-then-column order.
                    if (((CabinetParasData)Form_Main.BindingParas.List[0]).CabinetRow > 1 ||
                                               ((CabinetParasData)Form_Main.BindingParas.List[0]).CabinetCol > 1)
                    {
                        // The lstLastID lookup is repeated so cabinetID matches the value used in
                        // this module's length check.
                        if (lstLastID != null &&
                        lstLastID.Count == ((CabinetParasData)Form_Main.BindingParas.List[0]).CabinetCol * ((CabinetParasData)Form_Main.BindingParas.List[0]).CabinetRow)
                        {
                            int index = 0;
                            if (item.Value.Key.Contains("-"))
                            {
                                string[] strIDs = item.Value.Key.Split('-');
                                if (index + 1 <= lstLastID.Count)
                                {
                                    index = int.Parse(strIDs[2]);
                                    cabinetID = lstLastID[index];
                                }
                            }
                            // Holds one ID per module of the sorted group, in the same order.
                            List<string> moduleIdList = new List<string>();//相同xy的小板ID集合
                            for (int i = 0; i < sameXYModuleList.Count; i++)
                            {
                                editedID = "";
                                //固定位1和固定位2都不为空且连接符不为空
                                if (_fixedBitOne != "" && _fixedBitTwo != "" && _separator != "")
                                {
                                    editedID = this._fixedBitOne + this._separator + cabinetID
                                        + this._separator + this._fixedBitTwo + this._separator + sameXYModuleList[i].CabDBID;
                                }
                                //固定位1为空且固定位2不为空
                                else if (_fixedBitOne == "" && _fixedBitTwo != "")
                                {
                                    editedID = cabinetID + this._separator + this._fixedBitTwo + this._separator + sameXYModuleList[i].CabDBID;
                                }
                                //固定位1不为空且固定位2为空
                                else if (_fixedBitTwo == "" && _fixedBitOne != "")
                                {
                                    editedID = this._fixedBitOne + this._separator + cabinetID + this._separator + sameXYModuleList[i].CabDBID;
                                }
                                //固定位1和固定位2都为空
                                else if (_fixedBitTwo == "" && _fixedBitOne == "")
                                {
                                    editedID = cabinetID + this._separator + sameXYModuleList[i].CabDBID;
                                }
                                moduleIdList.Add(editedID);
                            }
                            // Each Key is stored once; a later module whose Key is already present
                            // is skipped and the first group built for that Key is kept.
                            if (_moduleIdList.ContainsKey(item.Value.Key))
                            {
                                continue;
                            }
                            this._moduleIdList.Add(item.Value.Key, moduleIdList);
                        }
                        else
                        {
                            // Multi-cabinet layout without a matching lstLastID: cabinetID stays
                            // as passed.
                            List<string> moduleIdList = new List<string>();//相同xy的小板ID集合
                            for (int i = 0; i < sameXYModuleList.Count; i++)
                            {
                                editedID = "";
                                //固定位1和固定位2都不为空且连接符不为空
                                if (_fixedBitOne != "" && _fixedBitTwo != "" && _separator != "")
                                {
                                    editedID = this._fixedBitOne + this._separator + cabinetID
                                        + this._separator + this._fixedBitTwo + this._separator + sameXYModuleList[i].CabDBID;
                                }
                                //固定位1为空且固定位2不为空
                                else if (_fixedBitOne == "" && _fixedBitTwo != "")
                                {
                                    editedID = cabinetID + this._separator + this._fixedBitTwo + this._separator + sameXYModuleList[i].CabDBID;
                                }
                                //固定位1不为空且固定位2为空
                                else if (_fixedBitTwo == "" && _fixedBitOne != "")
                                {
                                    editedID = this._fixedBitOne + this._separator + cabinetID + this._separator + sameXYModuleList[i].CabDBID;
                                }
                                //固定位1和固定位2都为空
                                else if (_fixedBitTwo == "" && _fixedBitOne == "")
                                {
                                    editedID = cabinetID + this._separator + sameXYModuleList[i].CabDBID;
                                }
                                moduleIdList.Add(editedID);
                            }
                            if (!_moduleIdList.ContainsKey(item.Value.Key))
                            {
                                this._moduleIdList.Add(item.Value.Key, moduleIdList);
                            }
                        }
                    }
                    else
                    {
                        // Single-cabinet layout: every group uses the cabinetID argument.
                        List<string> moduleIdList = new List<string>();//相同xy的小板ID集合
                        for (int i = 0; i < sameXYModuleList.Count; i++)
                        {
                            editedID = "";
                            //固定位1和固定位2都不为空且连接符不为空
                            if (_fixedBitOne != "" && _fixedBitTwo != "" && _separator != "")
                            {
                                editedID = this._fixedBitOne + this._separator + cabinetID
                                   + this._separator + this._fixedBitTwo + this._separator + sameXYModuleList[i].CabDBID;
                            }
                            //固定位1为空且固定位2不为空
                            else if (_fixedBitOne == "" && _fixedBitTwo != "")
                            {
                                editedID = cabinetID + this._separator + this._fixedBitTwo + this._separator + sameXYModuleList[i].CabDBID;
                            }
                            //固定位1不为空且固定位2为空
                            else if (_fixedBitTwo == "" && _fixedBitOne != "")
                            {
                                editedID = this._fixedBitOne + this._separator + cabinetID + this._separator + sameXYModuleList[i].CabDBID;
                            }
                            else if (_fixedBitTwo == "" && _fixedBitOne == "")
                            {
                                editedID = cabinetID + this._separator + sameXYModuleList[i].CabDBID;
                            }
                            moduleIdList.Add(editedID);
                        }
                        if (!_moduleIdList.ContainsKey(item.Value.Key))
                        {
                            this._moduleIdList.Add(item.Value.Key, moduleIdList);
                        }
                    }
                }

                ((CabinetParasData)Form_Main.BindingParas.List[0]).ModuleIdDic = this._moduleIdDic;
                ((CabinetParasData)Form_Main.BindingParas.List[0]).Separator = this._separator;
                ((CabinetParasData)Form_Main.BindingParas.List[0]).FixedBitTwo = this._fixedBitTwo;
                ((CabinetParasData)Form_Main.BindingParas.List[0]).FixedBitOne = this._fixedBitOne;
                #endregion
            }
            // Returns true both after a full build and when SaveModuleID is not requested; the
            // rules written back to CabinetParasData above are the ones read from _selfDefineFrom.
            return true;
        }
        #region 自动点亮测量
        /// <summary>
        /// 自动点亮测量
        /// </summary>
        /// <returns></returns>
        private bool AutoMeasLight()
        {
            // Colorimeter measurement runs only in one-by-one gauge mode; otherwise the method
            // goes straight to FactoryCorrectProcess and returns true.
            if (((CabinetParasData)Form_Main.BindingParas.List[0]).UseGaugeOnebyOne)
            {
                // _bFullAutoCorrecting records the state of the auto-correct radio button at the
                // moment measurement starts.
                _bFullAutoCorrecting = false;
                if (radioButton_autoCorrect.Checked)
                {
                    _bFullAutoCorrecting = true;
                }
                // The completion flag is reset before the worker starts, so a value left from an
                // earlier run cannot end the wait at once.
                _isAutoMeasusreOver = false;
                btn_startCorrect.Text = str_CorrectInstruction[1];
                EnabledUpLoadRelated5Btn(false, false, false, false,false);
                // StartMeasLight runs on its own thread while the loop below, on the UI thread,
                // polls the flag.
                Thread thread = new Thread(StartMeasLight);
                thread.Start();
                // Polls every 100 ms and pumps messages with DoEvents; the limit is checked before
                // each sleep, so 150 ticks give about 15 seconds before timeOver is set.
                int iCount = 0;
                bool timeOver = false;
                while (true)
                {
                    if (iCount == 150)
                    {
                        timeOver = true;
                        break;
                    }
                    Thread.Sleep(100);
                    Application.DoEvents();
                    if (_isAutoMeasusreOver)
                    {
                        break;
                    }
                    iCount++;
                }
                // Buttons are restored from the automatic step list whether the wait ended by the
                // flag or by timeout.
                EnableCoefRelatedBtnFromAutoList();
                // On timeout the error is reported through ErrLightGunManager; a non-success
                // _lightGunErrType below only marks the step image as failed and restores the
                // button text.
                if (timeOver)
                {
                    btn_startCorrect.Text = str_CorrectInstruction[0];
                    Form_Main.ErrLightGunManager(LightGunErrType.DevView_Lum_Unavailable, this.ParentForm);
                    AdjustPicBoxLblImgColor(CorrectStepsType.LightGunMeasLum, MarkImagStateType.Failed);
                    return false;
                }
                if (_lightGunErrType != LightGunErrType.SUCCESS)
                {
                    btn_startCorrect.Text = str_CorrectInstruction[0];
                    AdjustPicBoxLblImgColor(CorrectStepsType.LightGunMeasLum, MarkImagStateType.Failed);
                    return false;
                }
            }

            // Reached after a successful measurement or when gauge mode is off.
            this.FactoryCorrectProcess();

            return true;
        }
        /// <summary>
        /// Worker body for AutoMeasLight: when StartLightGunMeas returns false it raises the
        /// completion flag and records DevView_Lum_Unavailable; on success it sets neither field,
        /// so the polling loop waits until the flag is set or its limit is reached.
        /// </summary>
        private void StartMeasLight()
        {
            if (!StartLightGunMeas())
            {
                _isAutoMeasusreOver = true;
                _lightGunErrType = LightGunErrType.DevView_Lum_Unavailable;
            }
        }
         /// <summary>
        /// 小板集合排序触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _correctProcessManage_LocationPointRectEvent(object sender, LocationPointRectEventArgs e)
        {
            // Every location event is answered with the NTX point type, overwriting whatever the
            // event carried.
            e.PointType = CorrectSelfType.NTX;
        }

        /// <summary>
        /// 设置导出与检查校正效果使能
        /// </summary>
        /// <param name="enable">能否使能</param>
        private void SetExportAndCheckEffect(bool enable)
        {
            // Enables or disables the check-effect and Excel export buttons together.
            btn_checkEffect.Enabled = enable;
            cbtnExcelExport.Enabled = enable;
        }
        #endregion
		#region 逐个校正时色度计测量
        /// <summary>
        /// Measures cabinet brightness with the colorimeter for one LED color and returns the error
        /// type, which is also passed to ErrLightGunManager. Red maps to type 1, green to 2 and
        /// blue to 3; any other color keeps the default 1.
        /// </summary>
        private LightGunErrType ManualCorrectUseOnebyOne(LedColorType ledColor)
        {
            int iType = 1;
            switch (ledColor)
            {
                case LedColorType.BLUE:
                    iType = 3;
                    break;
                case LedColorType.GREEN:
                    iType = 2;
                    break;
                case LedColorType.RED:
                    iType = 1;
                    break;
                default:
                    break;
            }
            // The step is marked as in progress, and the panel timer display and both result
            // buttons are turned off while the color changes.
            AdjustPicBoxLblImgColor(CorrectStepsType.LightGunMeasLum, MarkImagStateType.Doing);
            //修改颜色时 停止显示
             AdjustPanelTimerProgress(false, true, 0);
             btn_checkEffect.Enabled = false;
               cbtnExcelExport.Enabled = false;
            // Starts as SUCCESS, so when gauge mode is off or the light gun is not connected the
            // method reports success without measuring.
            LightGunErrType tempError = LightGunErrType.SUCCESS;

            if (((CabinetParasData)Form_Main.BindingParas.List[0]).UseGaugeOnebyOne
                && Form_Main.LightgunManager.IsLightGunConnected)
            {
                // The status text comes from _infoTable under the lower-cased key, with the
                // built-in text as fallback; every message in this file is looked up the same way.
                string infoLightGunMeasing = "正在使用色度计测量箱体亮度...";
                if (_infoTable != null
                    && _infoTable.Contains("str_lightGunMeasing".ToLower()))
                {
                    infoLightGunMeasing = (string)_infoTable["str_lightGunMeasing".ToLower()];
                }
                toolStripStatusLabel_info.Text = infoLightGunMeasing;
                // The flag is cleared before LightGunMeasLum so the wait below cannot end on an
                // old value.
                _isMeasusreOver = false;
                tempError = LightGunMeasLum(iType);
                #region 等待校正线程结束
                // Polls every 10 ms with DoEvents; after 2001 ticks, about 20 seconds, the result
                // becomes DevView_Lum_Unavailable.
                int iCount = 0;
                while (!_isMeasusreOver)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                    iCount++;
                    if (iCount > 2000)
                    {
                        tempError = LightGunErrType.DevView_Lum_Unavailable;
                        break;
                    }
                }
                // Once the flag is set, _lightGunErrType replaces the value LightGunMeasLum
                // returned, so the stored result takes precedence.
                if (_isMeasusreOver)
                {
                    tempError = _lightGunErrType;
                }
                #endregion
            }

            // On failure the panel timer display and both buttons are restored; on success they
            // stay off.
            if (tempError != LightGunErrType.SUCCESS)
            {
                  AdjustPanelTimerProgress(true, false, 0);
                  btn_checkEffect.Enabled = true;
               cbtnExcelExport.Enabled = true;
            }
            // Called for every result, SUCCESS included.
            Form_Main.ErrLightGunManager(tempError, this.ParentForm);
            return tempError;
        }
        #endregion
		#region 手动测量亮色度
        /// <summary>
        /// 手动测量亮色度
        /// </summary>
        /// <returns></returns>
        private LightGunErrType ManaulMeasure()
        {
            // Manual alternative to the colorimeter: the user enters the luminance and
            // chromaticity values in a dialog, and the result kept in _manualInputMeasValueDiaRes
            // decides the outcome.
            LightGunErrType tempError;
            string infoMeasureLum = "亮色度测量...";
            if (_infoTable != null
                && _infoTable.Contains("str_MeasureLum".ToLower()))
            {
                infoMeasureLum = (string)_infoTable["str_MeasureLum".ToLower()];
            }
            toolStripStatusLabel_info.Text = infoMeasureLum;
            ShowManualInputMeasLvCxCy();//手动输入亮色度
            // OK marks the measuring step as succeeded; any other dialog result marks it failed
            // and returns DevView_Lum_Unavailable.
            if (_manualInputMeasValueDiaRes == DialogResult.OK)
            {
                tempError = LightGunErrType.SUCCESS;
                AdjustPicBoxLblImgColor(CorrectStepsType.LightGunMeasLum, MarkImagStateType.Succeed);
            }
            else
            {
                tempError = LightGunErrType.DevView_Lum_Unavailable;
                AdjustPicBoxLblImgColor(CorrectStepsType.LightGunMeasLum, MarkImagStateType.Failed);
            }
            return tempError;
        }
        #endregion
		#region 接收预热等待事件
        private void _frmPreWamingCount_IgnorePreWarmEvent()
        {
            // Skipping pre-warm stops the timer and marks pre-warm as done, after which
            // CheckInputCabName no longer forces the name dialog for a non-empty ID.
            timer_preTimeCtrl.Enabled = false;
            _bPreWarmCompleted = true;
        }
        #endregion
		#region 校验箱体编号
        /// <summary>
        /// Settles the cabinet ID and prepares its database record; returns true with CabID set
        /// when a usable record exists, and false when the user cancels or a database step fails.
        /// CabID starts as InitialID.
        /// </summary>
        private bool CheckInputCabName(string InitialID, out string CabID)
        {
            // The current zone's pixel counts become the new record's width and height.
            long width = Form_Main.CurrentZone.PixelColCount;
            long height = Form_Main.CurrentZone.PixelRowCount;
            CabID = InitialID;
            DialogResult res;
            bool existed = false;
            double complete = 0;
            long brightness = 0;
            long chroma = 0;
            DateTime time;
            DateTime readTime;
            string device;
            DateTime t = DateTime.Now;
            // The creation time keeps whole seconds only; fractions of a second are dropped.
            time = new DateTime(t.Year, System.DateTime.Now.Month, System.DateTime.Now.Day, System.DateTime.Now.Hour,
                               System.DateTime.Now.Minute, System.DateTime.Now.Second);
            // Name dialogs appear only when the ID does not come from a barcode gun.
            if (!_isBarcodeGun)
            {
                //多箱体和单箱体分开
                if (((CabinetParasData)Form_Main.BindingParas.List[0]).CabinetCol > 1
                    || ((CabinetParasData)Form_Main.BindingParas.List[0]).CabinetRow > 1)
                {
                    // Multi-cabinet layouts use the big-cabinet dialog, which also edits
                    // lstLastID, the per-sub-cabinet ID list that SetModuleID reads.
                    Form_BigCabinetName _frmBigCabNameInput = new Form_BigCabinetName();
                    _frmBigCabNameInput.BigCabinetID = InitialID;
                    _frmBigCabNameInput.LstSmallCabinetID = this.lstLastID;
                    _frmBigCabNameInput.iCabinetCol = ((CabinetParasData)Form_Main.BindingParas.List[0]).CabinetCol;
                    _frmBigCabNameInput.iCabinetRow = ((CabinetParasData)Form_Main.BindingParas.List[0]).CabinetRow;
                    //不等在正确的时间内输入箱体编号，将各预警退出，输入面板弹出 输入编号
                    //或是编号为空串
                    if (!_bPreWarmCompleted || InitialID.Trim() == string.Empty)
                    {
                        // The dialog appears only when pre-warm is not finished or the ID is
                        // blank; _isWaitWriteName is true only while it is open, and a cancel
                        // returns false.
                        _isWaitWriteName = true;
                        if (_frmBigCabNameInput.ShowDialog(this) != DialogResult.OK)
                        {
                            _isWaitWriteName = false;
                            return false;
                        }
                        _isWaitWriteName = false;
                        InitialID = _frmBigCabNameInput.BigCabinetID;
                        lstLastID = _frmBigCabNameInput.LstSmallCabinetID;
                    }
                }
                else
                {
                    // For a single cabinet, no dialog appears when automation equipment is in use,
                    // so the ID is taken as passed.
                    if (!Form_Main.IsSuppotAutoEquipment)
                    {
                        Form_CabinetName _frmCaninetNameInput = new Form_CabinetName();
                        _frmCaninetNameInput.CabinetID = InitialID;

                        //不等在正确的时间内输入箱体编号，将各预警退出，输入面板弹出 输入编号
                        //或是编号为空串
                        if (!_bPreWarmCompleted || InitialID.Trim() == string.Empty)
                        {
                            _isWaitWriteName = true;
                            if (_frmCaninetNameInput.ShowDialog(this) != DialogResult.OK)
                            {
                                _isWaitWriteName = false;
                                return false;
                            }
                            _isWaitWriteName = false;
                            InitialID = _frmCaninetNameInput.CabinetID;
                        }
                    }
                }
            }

            // The state of the stored record selects a branch: no record, an empty record, full
            // coefficients or partial coefficients; any other result goes to ErrDBManager.
            CabinetDBOperateResType res1 = Form_Main.DBOperation.GetCabinetInfo(InitialID, out existed, out complete, out brightness, out chroma, out readTime, out device);
            if (res1 == CabinetDBOperateResType.ERROR_NO_RECORD)
            {
                // With no record yet, a new one is added; three known failures show their own
                // message and return false.
                res1 = Form_Main.DBOperation.AddNewCabinetInfo(InitialID, width, height, time, Application.ProductVersion.ToString(), out complete);
                if (res1 == CabinetDBOperateResType.SUCCESS)
                {
                    CabID = InitialID;
                    return true;
                }
                else if (res1 == CabinetDBOperateResType.CABCOLCOUNT_OR_CABROWCOUNT_ILLEGAL)
                {
                    string infoCabParasInvalid = "箱体分辨率无效！";
                    if (_infoTable != null
                        && _infoTable.Contains("str_CabParasInvalid".ToLower()))
                    {
                        infoCabParasInvalid = (string)_infoTable["str_CabParasInvalid".ToLower()];
                    }
                    CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, infoCabParasInvalid, str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.INFORMATION);
                    return false;
                }
                else if (res1 == CabinetDBOperateResType.ERROR_NO_CABID)
                {
                    string infoAddCabRecordFailed = "添加箱体记录失败!";
                    if (_infoTable != null
                        && _infoTable.Contains("str_AddCabRecordFailed".ToLower()))
                    {
                        infoAddCabRecordFailed = (string)_infoTable["str_AddCabRecordFailed".ToLower()];
                    }
                    CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, infoAddCabRecordFailed, str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.INFORMATION);
                    return false;
                }
                else if (res1 == CabinetDBOperateResType.CABID_TOO_LONG)
                {
                    string infoAddCabNameTooLongFailed = "箱体名称太长!";
                    if (_infoTable != null
                        && _infoTable.Contains("str_AddCabNameTooLongFailed".ToLower()))
                    {
                        infoAddCabNameTooLongFailed = (string)_infoTable["str_AddCabNameTooLongFailed".ToLower()];
                    }
                    CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, infoAddCabNameTooLongFailed, str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.INFORMATION);
                    return false;
                }
                else
                {
                    // Any other add failure goes to the shared error handler and the check
                    // returns false.
                    Form_Main.ErrDBManager(res1, this);
                    return false;
                }
            }
            else if (res1 == CabinetDBOperateResType.SUCCESS
                    && existed == false
                    && complete == 0)
            {
                // A record with nothing stored (complete is 0) is deleted and recreated, so it
                // gets the current size, time and version.
                if (Form_Main.DBOperation.DeleteCabinetInfo(InitialID) == CabinetDBOperateResType.SUCCESS)
                {
                    res1 = Form_Main.DBOperation.AddNewCabinetInfo(InitialID, width, height, time, Application.ProductVersion.ToString(), out complete);
                    if (res1 != CabinetDBOperateResType.SUCCESS)
                    {
                        string infoAddCabRecordFailed = "添加箱体记录失败!";
                        if (_infoTable != null
                            && _infoTable.Contains("str_AddCabRecordFailed".ToLower()))
                        {
                            infoAddCabRecordFailed = (string)_infoTable["str_AddCabRecordFailed".ToLower()];
                        }
                        CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, infoAddCabRecordFailed, str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.INFORMATION);
                        return false;
                    }
                    CabID = InitialID;
                    return true;
                }
                // Reached only when the delete fails.
                string infoDelCabRecordFailed = "删除箱体记录失败!";
                if (_infoTable != null
                    && _infoTable.Contains("str_DelCabRecordFailed".ToLower()))
                {
                    infoDelCabRecordFailed = (string)_infoTable["str_DelCabRecordFailed".ToLower()];
                }
                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, infoDelCabRecordFailed, str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.INFORMATION);
                return false;
            }
            else if (res1 == CabinetDBOperateResType.SUCCESS
                    && existed == true
                    && complete == 1)
            {
                // Full coefficients (complete is 1) need two confirmations before the record is
                // replaced.
                string infoCabFullCoefsExistedIsCover = "数据库中已存在该箱体编号的完整校正系数，是否覆盖？";
                if (_infoTable != null
                    && _infoTable.Contains("str_CabFullCoefsExistedIsCover".ToLower()))
                {
                    infoCabFullCoefsExistedIsCover = (string)_infoTable["str_CabFullCoefsExistedIsCover".ToLower()];
                }
                _isTitleHasCabinetName = true;
                res = CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, infoCabFullCoefsExistedIsCover, str_TitleInfo, MessageBoxButtons.YesNo, MessageBoxIconType.QUESTION);
                if (res == DialogResult.Yes)
                {
                    string strInfo = "{0}的校正结果将被删除，请确认！";
                    if (_infoTable != null
                        && _infoTable.Contains("str_DeleteCorrectResult".ToLower()))
                    {
                        strInfo = (string)_infoTable["str_DeleteCorrectResult".ToLower()];
                    }
                    string infoWarning = "警告";
                    if (_infoTable != null
                        && _infoTable.Contains("str_Warning".ToLower()))
                    {
                        infoWarning = (string)_infoTable["str_Warning".ToLower()];
                    }
                    // The second question names the cabinet through string.Format; e.g. ID "C01"
                    // fills the {0} placeholder.
                    DialogResult resD = CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, string.Format(strInfo, InitialID), infoWarning, MessageBoxButtons.YesNo, MessageBoxIconType.QUESTION);
                    // Declining the second question restarts the check with the same ID, which
                    // queries the record again; a barcode-gun ID cannot be retyped, so the check
                    // simply fails.
                    if (resD != DialogResult.Yes)
                    {
                        //箱体编号不接受用户重输入，关闭校正窗口
                        if (_isBarcodeGun)
                        {
                            return false;
                        }
                        return CheckInputCabName(InitialID, out CabID);
                    }
                    // After a successful delete, the ID is also removed from the cached name list
                    // for the current database path before the record is recreated.
                    if (Form_Main.DBOperation.DeleteCabinetInfo(InitialID) == CabinetDBOperateResType.SUCCESS)
                    {
                        if (Form_Main.DicAllCabinetName.ContainsKey(Form_Main.DBOperation.CabinetReport.DataBasePath))
                        {
                            if (Form_Main.DicAllCabinetName[Form_Main.DBOperation.CabinetReport.DataBasePath].Contains(InitialID))
                            {
                                Form_Main.DicAllCabinetName[Form_Main.DBOperation.CabinetReport.DataBasePath].Remove(InitialID);
                            }
                        }
                        res1 = Form_Main.DBOperation.AddNewCabinetInfo(InitialID, width, height, time, Application.ProductVersion.ToString(), out complete);
                        if (res1 != CabinetDBOperateResType.SUCCESS)
                        {
                            string infoAddCabRecordFailed = "添加箱体记录失败!";
                            if (_infoTable != null
                                && _infoTable.Contains("str_AddCabRecordFailed".ToLower()))
                            {
                                infoAddCabRecordFailed = (string)_infoTable["str_AddCabRecordFailed".ToLower()];
                            }
                            CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, infoAddCabRecordFailed, str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.INFORMATION);
                            return false;
                        }
                        CabID = InitialID;
                        return true;
                    }
                    string infoDelCabRecordFailed = "删除箱体记录失败!";
                    if (_infoTable != null
                        && _infoTable.Contains("str_DelCabRecordFailed".ToLower()))
                    {
                        infoDelCabRecordFailed = (string)_infoTable["str_DelCabRecordFailed".ToLower()];
                    }
                    CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, infoDelCabRecordFailed, str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.INFORMATION);
                    return false;
                }
                else
                {
                    //箱体编号不接受用户重输入，关闭校正窗口
                    if (_isBarcodeGun)
                    {
                        return false;
                    }
                    // Declining the first question restarts with an empty ID, which makes the name
                    // dialog appear wherever the layout uses one.
                    return CheckInputCabName(string.Empty, out CabID);
                }
            }
            else if (res1 == CabinetDBOperateResType.SUCCESS
                    && existed == false
                    && complete > 0
                    && complete < 1)
            {
                // Partial coefficients (no existing flag, complete strictly between 0 and 1) let
                // the user discard them (Modify) or type another ID (ReInput); any other answer
                // returns false.
                Form_QuestionBox dlg = new Form_QuestionBox(complete);
                res = dlg.ShowDialog();
                if (res == DialogResult.OK && (int)dlg.Res == (int)PartFillQuestionResType.Modify)
                {
                    // Modify deletes and recreates the record; if the delete fails, the check
                    // starts over with the same ID.
                    if (Form_Main.DBOperation.DeleteCabinetInfo(InitialID) == CabinetDBOperateResType.SUCCESS)
                    {
                        res1 = Form_Main.DBOperation.AddNewCabinetInfo(InitialID, width, height, time, Application.ProductVersion.ToString(), out complete);
                        if (res1 != CabinetDBOperateResType.SUCCESS)
                        {
                            string infoAddCabRecordFailed = "添加箱体记录失败!";
                            if (_infoTable != null
                                && _infoTable.Contains("str_AddCabRecordFailed".ToLower()))
                            {
                                infoAddCabRecordFailed = (string)_infoTable["str_AddCabRecordFailed".ToLower()];
                            }
                            CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, infoAddCabRecordFailed, str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.INFORMATION);
                            return false;
                        }
                        CabID = InitialID;
                        return true;
                    }
                    else
                    {
                        return CheckInputCabName(InitialID, out CabID);
                    }
                }
                else if (res == DialogResult.OK && dlg.Res == PartFillQuestionResType.ReInput)
                {
                    // ReInput opens a fresh single-cabinet name dialog with no ID preset, whatever
                    // the layout.
                    Form_CabinetName _frmCaninetNameInput = new Form_CabinetName();
                    _isWaitWriteName = true;
                    if (_frmCaninetNameInput.ShowDialog(this) != DialogResult.OK)
                    {
                        _isWaitWriteName = false;
                        return false;
                    }
                    _isWaitWriteName = false;
                    //将选中的模组ID和生成模组ID规则信息保存至设计界面
                    ((CabinetParasData)Form_Main.BindingParas.List[0]).ModuleIdDic = this._moduleIdDic;
                    ((CabinetParasData)Form_Main.BindingParas.List[0]).Separator = this._separator;
                    ((CabinetParasData)Form_Main.BindingParas.List[0]).FixedBitTwo = this._fixedBitTwo;
                    ((CabinetParasData)Form_Main.BindingParas.List[0]).FixedBitOne = this._fixedBitOne;
                    InitialID = _frmCaninetNameInput.CabinetID;

                    // The typed ID is added directly; if that fails, the check restarts with the
                    // typed ID and the state of its stored record decides again.
                    res1 = Form_Main.DBOperation.AddNewCabinetInfo(InitialID, width, height, time, Application.ProductVersion.ToString(), out complete);
                    if (res1 == CabinetDBOperateResType.SUCCESS)
                    {
                        CabID = InitialID;
                        return true;
                    }
                    else
                    {
                        return CheckInputCabName(InitialID, out CabID);
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                // Covers a database error from the lookup and any SUCCESS state not matched above,
                // such as an existing record whose complete value is not 1.
                Form_Main.ErrDBManager(res1, this);
            }
            return false;
        }
        #endregion
	}
}
