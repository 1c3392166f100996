/*
 * Handles the correction tab's device wiring and several of its buttons. When the tab becomes
 * visible it attaches handlers to the barcode gun, camera, PLC and LCT link. When it is hidden it
 * detaches only the LCT upload handler. PLC bytes arriving off the UI thread are moved onto it and
 * split into 6-byte frames. Each frame is passed to the PLC object and then to PLC_CmdOperation.
 * The PLC wait handlers show or update one shared processing dialog, and they report failure or
 * user cancel as Result -1. Parameter handlers read and write the CabinetParasData at
 * BindingParas.List[0], and SetAmendPara copies those settings into Curve.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Windows.Forms;
using System.Threading;
using BriraRia.Screen;
using Nova.Runtime.Serialization;
using Nova.Correct.Base;
using Nova.Correct.CameraInterface;
using Nova.Correct.AppCaptureImage;
using Nova.Correct.ModuleCorrect;
using Nova.Control;
using BriraRia;
using Nova.Control.Correct;
using Nova.Correct.BarcodeManage;
using Nova.Correct.AuthorManage;
using Nova.Correct.Log;
using Nova.LCT.CorrectionProtocol;
using Nova.Correct.CorrectProcess;
using Nova.Correct.Application;
using Nova.Cabinet.ProjectManage;
using Nova.Correct.RedThermometricInstrumentManage;
using Nova.Correct.ColorimeterManage;

using Nova.Windows.Forms;
using Nova.Correct.WindowsMediaPlayer.Sound;
using Nova.Correct.SingleColorHandle;
using LCT3Lib;
using Nova.Correct.Cabinet;
using Nova.Correct.QuickViewCorrect;
using Nova.Correct.QuickViewCorrect.CommunicationFile;
using Nova.Correct.QuickViewCorrectCommon;
using System.Net.Sockets;
using System.Runtime.InteropServices.ComTypes;
using System.Diagnostics.Eventing.Reader;
using System.Collections.Concurrent;
using Nova.Correct.ComputeCommon;
using BriraRia.Correct;
using Nova.Correct.AutoEquipmentMoudle;
using static Nova.Correct.QuickViewCorrectCommon.QuickViewConsts.PC_Clients;
using System.Runtime.CompilerServices;
using Nova.Correct.ColorGamutInfo;
using LEDColorType = Nova.Correct.Base.LEDColorType;

namespace BriraRia.Cabinet
{
    /// <summary>
    /// 系数采集主界面
    /// </summary>
    public partial class Tab_Correct : UserControl
    {
        /// <summary>
        /// Runs on both show and hide. On show, each handler is removed before it is added, so
        /// showing the tab again still leaves exactly one subscription. Without the removal, every
        /// show would add another copy and the handler would fire several times per event.
        /// </summary>
        private void Tab_Correct_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                SetPublicParam();

                RefreshPublicState();

                SetGunMeasLum();
                // The scan handler is attached only if the gun's port is already open at the
                // moment the tab is shown.
                if (Form_Main.IBarcodeGunControl != null && Form_Main.IBarcodeGunControl.IsOpen)
                {
                    Form_Main.IBarcodeGunControl.DataReceivedEvent -= new ComDataReceivedHandler(IBarcodeGunControl_DataReceivedEvent);
                    Form_Main.IBarcodeGunControl.DataReceivedEvent += new ComDataReceivedHandler(IBarcodeGunControl_DataReceivedEvent);
                }

                if (Form_Main.CameraController != null)
                {
                    Form_Main.CameraController.ShutDownEvent -= new EventHandler(CameraController_ShutDownEvent);
                    Form_Main.CameraController.ShutDownEvent += new EventHandler(CameraController_ShutDownEvent);

                    Form_Main.CameraController.CaptureImageEvent -= new Nova.Correct.CameraInterface.CaptureEventHandler(CameraController_CaptureImageEvent);
                    Form_Main.CameraController.CaptureImageEvent += new Nova.Correct.CameraInterface.CaptureEventHandler(CameraController_CaptureImageEvent);
                }

                // PLC frames are subscribed only when auto-equipment support is on and the PLC
                // reports a live connection.
                if (Form_Main.IsSuppotAutoEquipment && Form_Main.AutoDevice_PLC != null && Form_Main.AutoDevice_PLC.IsConnection)
                {
                    Form_Main.AutoDevice_PLC.DataReceivedEvent -= new PCLProcessHandler.ComDataReceivedHandler(PLC_ServerRecvRequestEvent);
                    Form_Main.AutoDevice_PLC.DataReceivedEvent += new PCLProcessHandler.ComDataReceivedHandler(PLC_ServerRecvRequestEvent);
                }

                // The upload-result handler is attached only while the LCT link is connected. The
                // hide branch detaches it again, so upload results reach this tab only while it is
                // visible.
                if (Form_Main.LCTCorrection.IsConnect)
                {
                    Form_Main.LCTCorrection.LCTUploadCoefficientsResult -= LCTCorrection_LCTUploadCoefficientsResult;
                    Form_Main.LCTCorrection.LCTUploadCoefficientsResult += LCTCorrection_LCTUploadCoefficientsResult;
                }

                // The CompanyID setting decides whether the delay panel appears. Only "FFEC" shows
                // it and fills the box from the stored DelayTime. Any other ID hides the panel and
                // sets _delayTime to 0.
                String strCompanyID = ConfigurationManager.AppSettings["CompanyID"].ToString();

                if (strCompanyID.CompareTo("FFEC") == 0)
                {
                    this.panel_Delay.Visible = true;
                    this.textBox_time.Text = ((CabinetParasData)Form_Main.BindingParas.List[0]).DelayTime.ToString();
                }
                else
                {
                    this.panel_Delay.Visible = false;
                    _delayTime = 0;
                }
            }
            else
            {
                // Hiding removes only the LCT upload handler; the barcode, camera and PLC handlers
                // stay attached.
                if (Form_Main.LCTCorrection != null)
                {
                    Form_Main.LCTCorrection.LCTUploadCoefficientsResult -= LCTCorrection_LCTUploadCoefficientsResult;
                }
            }
        }

        public void PLC_ServerRecvRequestEvent(object sender, ComDataReceivedAgrs args)
        {
            // Invoke runs this same method synchronously on the UI thread. The return then stops
            // the background-thread call from parsing the data a second time.
            if (this.InvokeRequired)
            {
                this.Invoke(new PCLProcessHandler.ComDataReceivedHandler(PLC_ServerRecvRequestEvent), new object[] { sender, args });
                return;
            }

            // Only the first DataLength bytes of args.Data are copied, so Data may be longer than
            // the valid payload.
            byte[] readBuffer = new byte[args.DataLength];

            Array.Copy(args.Data, readBuffer, args.DataLength);

            if (readBuffer.Length > 0)
            {
                // The parser is local to this call; after the loop it goes out of scope together
                // with any bytes that did not form a frame.
                DataParse dataQueue = new DataParse();
                dataQueue.Enqueue(readBuffer);
                while (dataQueue.FindEx())
                {
                    byte[] data = new byte[6];
                    // Each frame found spans Begin through End inclusive and is copied into a
                    // 6-byte buffer. The last byte of that buffer is the command code compared
                    // against CmdResult.
                    dataQueue.Dequeue(data, dataQueue.Begin, dataQueue.End - dataQueue.Begin + 1);

                    if (data[data.Length - 1] == (byte)CmdResult.cmd_Request || data[data.Length - 1] == (byte)CmdResult.cmd_Report)
                    {
                        lock (_lockObject)
                        {
                        }
                    }

                    //设置PLC接收标识
                    Form_Main.AutoDevice_PLC.SetDeviceCmd(data);

                    //因为这个是在接收过程中自动检测的到的PLC响应信号（箱体到位，条码信息），
                    //所以要够用一个函数进行处理
                    PLC_CmdOperation();
                }
            }
        }

        /// <summary>
        /// Called while the PLC side waits for the equipment confirm command. It shows progress
        /// text and reports problems through args.Result.
        /// </summary>
        public void PLC_WaitRecieveEquapmentConfirmCmdEvent(object sender, ReceiveEventArgs args)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new PCLProcessHandler.WaitRecieveEquapmentConfirmCmdHandler(PLC_WaitRecieveEquapmentConfirmCmdEvent), new object[] { sender, args });
                return;
            }
            String strWaitInfo;
            try
            {
                strWaitInfo = "等待接收设备确认命令中...";

                // Blocks the UI thread for 100 ms before the dialog is touched. Only this wait
                // handler does so.
                Thread.Sleep(100);
                // The first wait opens the processing dialog, and later waits only replace its
                // text, so one dialog serves every PLC wait step.
                if (_frmProcessing == null)
                {
                    //打开处理界面并一直处理等待计算
                    ShowProcessingTextDialog(strWaitInfo, true, false);
                }
                else
                {
                    RefreshProcessText(strWaitInfo, true);
                }
            }
            catch
            {
                // Any failure while showing the dialog is reported as -1, and the dialog is
                // closed.
                args.Result = -1;
                CloseProcessingText();
            }

            // The cancel flag is consumed here, so one cancel ends only one wait. It is reported
            // with the same -1 used for failure.
            if (m_bCancelWaitDeviceReady)
            {
                m_bCancelWaitDeviceReady = false;
                args.Result = -1;
            }
        }

        /// <summary>
        /// Same pattern as the confirm wait but for barcode data, without the 100 ms pause.
        /// </summary>
        public void PLC_WaitRecieveScanningCodeCmdEvent(object sender, ReceiveEventArgs args)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new PCLProcessHandler.WaitRecieveScanningCodeCmdHandler(PLC_WaitRecieveScanningCodeCmdEvent), new object[] { sender, args });
                return;
            }

            String strWaitInfo;
            try
            {
                strWaitInfo = "等待接收条码信息中...";

                if (_frmProcessing == null)
                {
                    //打开处理界面并一直处理等待计算
                    ShowProcessingTextDialog(strWaitInfo, false, false);
                }
                else
                {
                    RefreshProcessText(strWaitInfo, false);
                }
            }
            catch
            {

                args.Result = -1;
                CloseProcessingText();
            }

            if (m_bCancelWaitDeviceReady)
            {
                m_bCancelWaitDeviceReady = false;
                args.Result = -1;
            }
        }

        /// <summary>
        /// Same pattern again for the cabinet-in-position wait.
        /// </summary>
        public void PLC_WaitRecieveCanbinetReachCmdEvent(object sender, ReceiveEventArgs args)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new PCLProcessHandler.WaitRecieveCanbinetReachCmdHandler(PLC_WaitRecieveCanbinetReachCmdEvent), new object[] { sender, args });
                return;
            }

            String strWaitInfo;
            try
            {
                strWaitInfo = "等待接收箱体到位命令中...";

                if (_frmProcessing == null)
                {
                    //打开处理界面并一直处理等待计算
                    ShowProcessingTextDialog(strWaitInfo, false, false);
                }
                else
                {
                    RefreshProcessText(strWaitInfo, false);
                }
            }
            catch
            {
                args.Result = -1;
                CloseProcessingText();
            }

            if (m_bCancelWaitDeviceReady)
            {
                m_bCancelWaitDeviceReady = false;
                args.Result = -1;
            }
        }

        /// <summary>
        /// 给设备发送相关命令
        /// </summary>
        /// <param name="flag"></param>
        private void SendCorrectResult(int flag)
        {
            // 0 sends CorrectOK and 1 sends CorrectError; any other flag sends nothing.
            switch (flag)
            {
                case 0: //校正完成
                    Form_Main.AutoDevice_PLC.SendCmd(CmdResult.cmd_CorrectOK);
                    break;
                case 1: //校正失败
                    Form_Main.AutoDevice_PLC.SendCmd(CmdResult.cmd_CorrectError);
                    break;
            }
        }

        /// <summary>
        /// Reacts to a lens status change reported by the camera, marshalling onto the UI thread
        /// first.
        /// </summary>
        private void CameraController_LensStatusChangeEvent(object sender, LensStatusChangeEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new LensStatusChangeEventHandler(CameraController_LensStatusChangeEvent), new object[] { sender, e });
                return;
            }

            // Once the message has been raised, later lens changes return here; the flag is set
            // below and is not cleared in this method.
            if (_isShowAvChangeMessage)
            {
                return;
            }

            // Marks the run as timed out and routes through the processing dialog's exit handler
            // before warning the user.
            _isOverTime = true;
            _frmProcessing_ExitEvent(sender, e);

            _isShowAvChangeMessage = true;

            // The message box runs on its own thread, so this UI-thread handler returns without
            // waiting for the user.
            new System.Threading.Thread(() =>
            {
                ShowDialogMessage(str_AvChange, str_TitleInfo);
            }).Start();

        }

        #region 色彩分布

        //屏体各个颜色像素点死点
        private void comboBox_RGBDead_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected index is cast straight to LEDColorType, so the combo items must be in
            // the same order as the enum values.
            BindDeadLed((LEDColorType)comboBox_RGBDead.SelectedIndex);
        }

        //绘制色彩分布图
        private void crystalButton_ColorDistribution_Click(object sender, EventArgs e)
        {
            FrmChromaDistribution frmChroma = new FrmChromaDistribution();
            frmChroma.ShowDialog(this);
        }
        #endregion       

        #region 参数设置

        /// <summary>
        /// Stores the checkbox state in the shared parameters and saves it at once.
        /// </summary>
        private void cbxGap_Click(object sender, EventArgs e)
        {
            ((CabinetParasData)Form_Main.BindingParas.List[0]).IsGap = cbxGap.Checked;
            OnSaveSoftwareParas();
        }

        #endregion 参数设置

        #region 采集图像

        private void vistaButton_red_Click(object sender, EventArgs e)
        {
            ShowMeasImgForm(LEDColorType.RED);
        }

        private void vistaButton_green_Click(object sender, EventArgs e)
        {
            ShowMeasImgForm(LEDColorType.GREEN);
        }

        private void vistaButton_blue_Click(object sender, EventArgs e)
        {
            ShowMeasImgForm(LEDColorType.BLUE);
        }
        #endregion

        #region 修正相关

        /// <summary>
        /// Loads five amend settings into the dialog. Only OK writes them back, and unlike cbxGap
        /// this handler does not call OnSaveSoftwareParas.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            Form_CurveEnable frm = new Form_CurveEnable();

            frm.BAmend = ((CabinetParasData)Form_Main.BindingParas.List[0]).BAmendLum;
            frm.BAbsoluteCorrect = ((CabinetParasData)Form_Main.BindingParas.List[0]).BAbsoluteCorrect;
            frm.BAmenfModule = ((CabinetParasData)Form_Main.BindingParas.List[0]).BAmendModuleDifference;
            frm.ModuleCol = ((CabinetParasData)Form_Main.BindingParas.List[0]).AmendModuleCol;
            frm.ModuleRow = ((CabinetParasData)Form_Main.BindingParas.List[0]).AmendMoudleRow;


            frm.StartPosition = FormStartPosition.CenterParent;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                ((CabinetParasData)Form_Main.BindingParas.List[0]).BAmendLum = frm.BAmend;
                ((CabinetParasData)Form_Main.BindingParas.List[0]).BAbsoluteCorrect = frm.BAbsoluteCorrect;
                ((CabinetParasData)Form_Main.BindingParas.List[0]).BAmendModuleDifference = frm.BAmenfModule;
                ((CabinetParasData)Form_Main.BindingParas.List[0]).AmendModuleCol = frm.ModuleCol;
                ((CabinetParasData)Form_Main.BindingParas.List[0]).AmendMoudleRow = frm.ModuleRow;
            }
        }

        /// <summary>
        /// Copies the amend settings into Curve ahead of computation. The module start position
        /// comes from the current LED zone.
        /// </summary>
        private void SetAmendPara()
        {
            //未采图片，获取箱体信息用为箱体片间修正提供（片间修正需要箱体信息）箱体信息应该在进入调试页面或读取配置文件时获取
            Curve.BAmendModuleDifference = ((CabinetParasData)Form_Main.BindingParas.List[0]).BAmendModuleDifference;
            // Module size and start are set only when module-difference amend is on and a zone
            // exists. Otherwise Curve keeps whatever values it held before.
            if (((CabinetParasData)Form_Main.BindingParas.List[0]).BAmendModuleDifference)
            {
                if (_correctProcessManage != null && _correctProcessManage.CurrentLedZoneInfo != null)
                {
                    Curve.NModuleCol = ((CabinetParasData)Form_Main.BindingParas.List[0]).AmendModuleCol;
                    Curve.NModuleRow = ((CabinetParasData)Form_Main.BindingParas.List[0]).AmendMoudleRow;
                    //增加16位模式的采集修正，要根据区域的起始坐标和编边情况
                    if (_correctProcessManage.CurrentLedZoneInfo.StructBorder.IsEmpty)
                    {
                        Curve.NStartCol = _correctProcessManage.CurrentLedZoneInfo.PixelBegCol;
                        Curve.NStartRow = _correctProcessManage.CurrentLedZoneInfo.PixelBegRow;
                    }
                    else
                    {
                        // A non-empty border shifts the start inward. For example, PixelBegCol 32
                        // with Left 2 gives NStartCol 34.
                        Curve.NStartCol = _correctProcessManage.CurrentLedZoneInfo.PixelBegCol + _correctProcessManage.CurrentLedZoneInfo.StructBorder.Left;
                        Curve.NStartRow = _correctProcessManage.CurrentLedZoneInfo.PixelBegRow + _correctProcessManage.CurrentLedZoneInfo.StructBorder.Top;
                    }
                }
            }
            // Luminance amend is copied whether or not module amend is on.
            Curve.BAmendLum = ((CabinetParasData)Form_Main.BindingParas.List[0]).BAmendLum;
        }

        #endregion

        #region
        /// <summary>
        /// 采图&运算出系数之后判断相同背景下的色度区域比列
        /// </summary>
        /// <returns></returns>
        private double ComputeTargetProportion(int col, int row, ushort[] coef, int unitCoefficient)
        {
            int nCount = 0;

            // Each pixel owns 9 consecutive values, and entries 0, 4 and 8 of each block are
            // tested. coef must therefore hold at least col*row*9 values, or indexing throws.
            for (int m = 0; m < col * row; m++)
            {
                // The threshold is 1.2 times unitCoefficient, truncated to ushort, e.g. 4096 gives
                // 4915; 1.2 times unitCoefficient must stay below 65536 for the cast to hold.
                if (coef[m * 9] >= (ushort)(unitCoefficient * 1.2))
                {
                    nCount++;
                }
                if (coef[m * 9 + 4] >= (ushort)(unitCoefficient * 1.2))
                {
                    nCount++;
                }
                if (coef[m * 9 + 8] >= (ushort)(unitCoefficient * 1.2))
                {
                    nCount++;
                }
            }
            // Returns the share of tested entries below the threshold. For example, col 2 and row
            // 2 give 12 tests; with 3 over the threshold the result is 1 - 3/12 = 0.75. The 3.0
            // forces floating division, and col*row of 0 yields NaN.
            return 1 - nCount / (col * row * 3.0);
        }
        private void crystalButtonSaveToFactory_Click(object sender, EventArgs e)
        {
            // A null process manager means nothing has been captured yet. The user is told so and
            // the start buttons are re-enabled.
            if (_correctProcessManage == null)
            {
                CustomMessageBox.ShowTopMostCustomMessageBox(ParentForm, str_CaptureNotOver, str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Information);
                Enabled3PanelStartBtn(true, true);
                return;
            }

            // The step list is cleared first, so only the save-to-factory step is queued. The
            // progress dialog opens after StartProcess has been called.
            _correctSteps.Clear();
            _correctSteps.Add(StepsType.SaveResultToFactory);
            _correctProcessManage.AddCorrectStep(_correctSteps);
            _correctProcessManage.StartProcess();
            //打开处理界面并一直处理等待计算
            ShowProcessingTextDialog(CustomCommon.Progress_Label, false, false);
        }
        #endregion

        private void saveFileDialog_FileOk(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// Standard designer dispose that releases the components container when disposing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
