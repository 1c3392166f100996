using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace BriraRia.Cabinet
{
    public class Tab_Net:System.Windows.Forms.UserControl 
    {
        [System.Runtime.InteropServices.DllImport("kernel32", EntryPoint = "WritePrivateProfileString")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);
        [System.Runtime.InteropServices.DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        private static extern int GetPrivateProfileString(string section, string key, string def, System.Text.StringBuilder retVal, int size, string filePath);

        private System.Collections.Hashtable _infoTable;
        private CabImgCtrlDelegate _imageDelegate;
        private int _screenWidth;
        private int _screenHeight;
        private Nova.LCT.CorrectionProtocol.NetFreamResults _mrvConfigNetFreamResults;
        private bool _isCheckBoxSetting;
        private bool _loadDataInfo;
        private DialogResult _dialogResult;
        private Form_Processing _frmProcessing;
        private bool _bFrmProcessExited;

        private string Dir = Application.StartupPath + "\\CabinetConfigFiles";
        private string str_TitleInfo = "提示";
        private string str_CabNetDircription = "1. 每种规格的第一个箱体，请先在控制软件LCT上配置好屏体信息并确保显示正常，方可启用  LCT的联机校正功能。\r\n2. 在本页面设置LCT的IP地址并进行连接，确保箱体分辨率正确、测试画面显示正常。如果有误，请在LCT上重新配置屏体信息。\r\n3. 点击“保存配置文件”，可以将箱体配置信息在软件中保存，后续同规格的箱体可直接发送配置信息进行点屏。\r\n4. 当校正箱体的规格不同时，需要重复以上步骤。";
        private string str_NoDog = "没有找到授权锁，请插入授权锁，重新打开软件";
        private string strSendingConfigFile = "正在发送配置文件...";
        private string strGetConfigFile = "正在获取配置文件...";
        private string str_cofigError = "载入的配置文件格式有误！";
        private Nova.IO.FileWatcher watcher = new Nova.IO.FileWatcher();
        private string _strMrvConfigBaseName = "";
        private BriraRia.Correct.LCTScannerCommunicate.LCTScannerComNew lctScannerCom = new BriraRia.Correct.LCTScannerCommunicate.LCTScannerComNew();
        private string _comPort = "";
        protected ManualResetEvent _sendFileResetEvent = new ManualResetEvent(false);
        private string currentAddInfo = "";
        private SerializableDictionary<string, string> _mrvConfigFile = new SerializableDictionary<string, string>();
        protected ManualResetEvent _getFileResetEvent = new ManualResetEvent(false);
        private int _getMrvConfigTime = 10000;
        private frmAutoModule1 _frmModule1 = new frmAutoModule1();
        private frmAutoModule2 _frmModule2 = new frmAutoModule2();
        private frmAutoModule3 _frmModule3 = new frmAutoModule3();
        private bool _bIsShowMessage = true;
        private bool _bModuleOverScreen = true;
        private bool _isTitileEmptyInfo = true;
        private string str_Title = "提示";
        private string str_ModuleSizeError = "灯板大小不能为0，请确认！";
        private string str_CaptureAreaInfo = "待采集区域：开始坐标：({0},{1});显示大小:({2},{3})";
        private string str_ModuleSize = "请重新输入灯板大小，灯板大小不能大于显示屏大小！";
        private string str_ModuleOverScreen = "灯板开始坐标不能超过位置({0},{1})！";
        private string str_moduleSizeOver = "灯板大小超出最大范围，请重新设置！";
        private string str_InDataNotEmpty = "输入有误，不能为空！";
        private string str_OverScreen = "灯板所在位置超出显示屏区域，请重新设置！";
        private string str_configDirError = "该路径为软件的关键目录，不可选用！";

        public Tab_Net(CabImgCtrlDelegate ImageDelegate)
        {
            InitializeComponent();
            _imageDelegate = ImageDelegate;
            ipAddressControl_LCT.DataBindings.Add("Text", Form_Main.BindingParas, "ControlIp", true, DataSourceUpdateMode.OnPropertyChanged);
            textBox_controlPort.DataBindings.Add("Text", Form_Main.BindingParas, "ControlPort", true, DataSourceUpdateMode.Never);
            Form_Main.LCTCorrection.GetDisplayCount += new LCT3Lib.GetDisplayCountEventHandler(LctCorrection_GetDisplayCount);
            Form_Main.LCTCorrection.GetDisplayInfo += new LCT3Lib.GetDisplayInfoEventHandler(LctCorrection_GetDisplayInfo);
            Form_Main.LCTCorrection.GetFileEvent += new LCT3Lib.OperationFileEventHandler(LCTCorrection_GetFileEvent);
            Form_Main.LCTCorrection.GetControllerVersionEvent += new LCT3Lib.GetControllerVersionEventHandler(LCTCorrection_GetControllerVersionEvent);
            Form_Main.LCTCorrection.GetDisplayComPortEvent += new LCT3Lib.GetDisplayComPortEventHandler(LCTCorrection_GetDisplayComPort);
            LoadLocalIPList();
            if (!Directory.Exists(Dir))
            {
                Directory.CreateDirectory(Dir);
            }
            RefreshCabCfgFileListShow();
        }

        #region LCT事件
        private void LCTCorrection_NotifyScanBdPropConfigSendResultEvent(object sender, LCT3Lib.ScanBdPropConfigSendResultEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new LCT3Lib.NotifyScanBdPropConfigSendResultEventHandler(LCTCorrection_NotifyScanBdPropConfigSendResultEvent), sender, e);
                return;
            }
            if (Form_Main.LCTConfig.Has_NotifyScanBdPropConfigSendResultEvent)
            {
                _mrvConfigNetFreamResults = (Nova.LCT.CorrectionProtocol.NetFreamResults)e.Result;
                _sendFileResetEvent.Set();
            }
        }

        private void LCTCorrection_SendFileEvent(object sender, LCT3Lib.OperationFileEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new LCT3Lib.OperationFileEventHandler(LCTCorrection_SendFileEvent), sender, e);
                return;
            }
            if (!Form_Main.LCTConfig.Has_NotifyScanBdPropConfigSendResultEvent)
            {
                _mrvConfigNetFreamResults = e.Results;
                _sendFileResetEvent.Set();
            }
        }

        private void LCTCorrection_GetFileEvent(object sender, LCT3Lib.OperationFileEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new LCT3Lib.OperationFileEventHandler(LCTCorrection_GetFileEvent), sender, e);
                return;
            }
            _mrvConfigNetFreamResults = e.Results;
            _getFileResetEvent.Set();
        }

        private void LctCorrection_GetDisplayCount(object sender, LCT3Lib.GetDisplayCountEventArgs e)
        {
            if (e.DisplayCount <= 0)
            {
                return;
            }
            long err = Form_Main.LCTCorrection.LCT3_GetDisplayComPort(0);
            if (err != 0)
            {
                Form_Main.ErrLCTManager(err, this);
            }
            err = Form_Main.LCTCorrection.LCT3_GetDisplayInfo(0);
            if (err != 0)
            {
                Form_Main.ErrLCTManager(err, this);
            }
        }

        private void LctCorrection_GetDisplayInfo(object sender, LCT3Lib.GetDisplayInfoEventArgs e)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new LCT3Lib.GetDisplayInfoEventHandler(LctCorrection_GetDisplayInfo), sender, e);
                    return;
                }
                Form_Main.GetDisplayInfo = e;
                if (e.DisplayInfo.MrvInfoList != null)
                {
                    for (int i = 0; i < e.DisplayInfo.MrvInfoList.Count; i++)
                    {
                        System.Diagnostics.Trace.WriteLine(string.Format("DBG---22222--{0},{1},{2}", e.DisplayInfo.MrvInfoList[i].SenderIndex,
                            e.DisplayInfo.MrvInfoList[i].PortIndex, e.DisplayInfo.MrvInfoList[i].ConnectIndex));
                    }
                }
                Form_Main.ScreenPixCols = e.DisplayInfo.ScreenWidth;
                Form_Main.ScreenPixRows = e.DisplayInfo.ScreenHeight;
                _screenWidth = Form_Main.ScreenPixCols;
                _screenHeight = Form_Main.ScreenPixRows;

                CabinetParasData cabinetParas = (CabinetParasData)Form_Main.BindingParas.List[0];
                if (cabinetParas.CurrentZone != null)
                {
                    cabinetParas.CurrentZone.PixelColCount = _screenWidth;
                    cabinetParas.CurrentZone.PixelRowCount = _screenHeight;
                }
                label_screenWidth.Text = _screenWidth.ToString();
                label_screenHeight.Text = _screenHeight.ToString();
                Nova.Correct.Log.ErrMessageWrite.OutputTraceString("LctCorrection_GetDisplayInfo-- 屏幕分辨率" + Form_Main.CurrentZone.PixelColCount +
                    "*" + Form_Main.CurrentZone.PixelRowCount);

                panel_cabInfo.Enabled = true;
                crystalButton_CabinetAdvanceSetting.Enabled = true;
                numericUpDown_cabCoeStartCol.Maximum = 1000000;
                numericUpDown_cabCoeStartRow.Maximum = 1000000;
                numericUpDown_cabcoefCols.Maximum = 1000000;
                numericUpDown_cabCoeRows.Maximum = 1000000;
                panel_cabInfo.Enabled = true;
                crystalButton_CabinetAdvanceSetting.Enabled = true;
                numericUpDown_cabCoeStartCol.Maximum = Form_Main.ScreenPixCols;
                numericUpDown_cabCoeStartRow.Maximum = Form_Main.ScreenPixRows;
                numericUpDown_cabcoefCols.Maximum = Form_Main.ScreenPixCols;
                numericUpDown_cabCoeRows.Maximum = Form_Main.ScreenPixRows;
                numericUpDown_cabCoeStartCol.Value = 1;
                numericUpDown_cabCoeStartRow.Value = 1;
                numericUpDown_cabcoefCols.Value = numericUpDown_cabcoefCols.Maximum;
                numericUpDown_cabCoeRows.Value = numericUpDown_cabCoeRows.Maximum;
                numericUpDown_cabCoeStartCol.Tag = 1;
                numericUpDown_cabCoeStartRow.Tag = 1;
                numericUpDown_cabcoefCols.Tag = numericUpDown_cabcoefCols.Maximum;
                numericUpDown_cabCoeRows.Tag = numericUpDown_cabCoeRows.Maximum;
                SetZoneSizeFromLCTToCoefZone();

                if (cabinetParas.CurrentZone != null)
                {
                    if (cabinetParas.CurrentZone.PixelColCount != 0)
                    {
                        numericUpDown_cabcoefCols.Value = cabinetParas.CurrentZone.PixelColCount;
                    }
                    if (cabinetParas.CurrentZone.PixelRowCount != 0)
                    {
                        numericUpDown_cabCoeRows.Value = cabinetParas.CurrentZone.PixelRowCount;
                    }
                    if (cabinetParas.CurrentZone.PixelBegCol != 0)
                    {
                        numericUpDown_cabCoeStartCol.Value = cabinetParas.CurrentZone.PixelBegCol + 1;
                    }
                    if (cabinetParas.CurrentZone.PixelBegRow != 0)
                    {
                        numericUpDown_cabCoeStartRow.Value = cabinetParas.CurrentZone.PixelBegRow + 1;
                    }
                }
                Form_Main.CurrentZone = cabinetParas.CurrentZone;

                bool screenSizeChanged = false;
                if (Form_Main.ScreenPixCols != Form_Main.CurrentZone.ScreenColCount || Form_Main.ScreenPixRows != Form_Main.CurrentZone.ScreenRowCount)
                {
                    screenSizeChanged = true;
                }
                Form_Main.CurrentZone.ScreenColCount = Form_Main.ScreenPixCols;
                Form_Main.CurrentZone.ScreenRowCount = Form_Main.ScreenPixRows;
                radioButton_MLCT_CheckedChanged(null, null);
                btn_imgTest.Enabled = true;

                if (screenSizeChanged || cabinetParas.PixelCol == -1 && cabinetParas.PixelRow == -1)
                {
                    if (Form_Main.IsUseDigitalCamera)
                    {
                        AutoCompute._nAreaMaxPixelCols = 896;
                        AutoCompute._nAreaMaxPixelRows = 600;
                        AutoCompute._nMaxPixelCols = 224;
                        AutoCompute._nMaxPixelRows = 150;
                    }
                    else
                    {
                        AutoCompute._nAreaMaxPixelCols = 1024;
                        AutoCompute._nAreaMaxPixelRows = 768;
                        AutoCompute._nMaxPixelCols = 256;
                        AutoCompute._nMaxPixelRows = 192;
                    }
                    if (Form_Main.CameraController.IsConnect)
                    {
                        int unitCols;
                        int unitRows;
                        int areaCols;
                        int areaRows;
                        AutoCompute.AutoComputeUintSizeAndAreaResolution(Form_Main.CurrentZone.PixelColCount, Form_Main.CurrentZone.PixelRowCount,
                            out unitCols, out unitRows, out areaCols, out areaRows);
                        int pixelSize = Math.Max(areaCols, areaRows);
                        Form_Main.VisualAngleInfo.PixelCol = pixelSize;
                        Form_Main.VisualAngleInfo.PixelRow = pixelSize;
                        cabinetParas.PixelCol = Form_Main.VisualAngleInfo.PixelCol;
                        cabinetParas.PixelRow = Form_Main.VisualAngleInfo.PixelRow;
                    }
                }
                else
                {
                    Form_Main.VisualAngleInfo.PixelCol = cabinetParas.PixelCol;
                    Form_Main.VisualAngleInfo.PixelRow = cabinetParas.PixelRow;
                }

                panel_moduleInfo.Enabled = true;
                numericUpDownEx_MoudleCol.Maximum = Form_Main.ScreenPixCols;
                numericUpDownEx_MoudleRow.Maximum = Form_Main.ScreenPixRows;
                if (Form_Main.ScreenPixCols > 1024)
                {
                    numericUpDownEx_MoudleCol.Maximum = 1024;
                }
                if (Form_Main.ScreenPixRows > 1024)
                {
                    numericUpDownEx_MoudleRow.Maximum = 1024;
                }

                if (cabinetParas.LedMoubleHeight == 0 || cabinetParas.LedMoudleWidth == 0)
                {
                    Nova.Correct.Log.ErrMessageWrite.OutputTraceString("获取灯板大小");
                    checkBox_SameModuleSize.Checked = cabinetParas.IsMoudleSizeSame;
                    if (e.DisplayInfo.MoudelHeight == 0 || e.DisplayInfo.MoudelWidth == 0 || !checkBox_SameModuleSize.Checked)
                    {
                        Nova.Correct.Log.ErrMessageWrite.OutputTraceString("灯板大小e.DisplayInfo:" + e.DisplayInfo.MoudelHeight + "," + e.DisplayInfo.MoudelWidth);
                        numericUpDownEx_MoudleCol.Minimum = 0;
                        numericUpDownEx_MoudleRow.Minimum = 0;
                        numericUpDownEx_MoudleCol.Value = cabinetParas.LedMoudleWidth;
                        numericUpDownEx_MoudleRow.Value = cabinetParas.LedMoubleHeight;
                        cabinetParas.LedMoudleWidth = (int)numericUpDownEx_MoudleCol.Value;
                        cabinetParas.LedMoubleHeight = (int)numericUpDownEx_MoudleRow.Value;
                    }
                    else
                    {
                        Nova.Correct.Log.ErrMessageWrite.OutputTraceString("灯板大小:" + e.DisplayInfo.MoudelHeight + "," + e.DisplayInfo.MoudelWidth);
                        cabinetParas.LedMoubleHeight = e.DisplayInfo.MoudelHeight;
                        cabinetParas.LedMoudleWidth = e.DisplayInfo.MoudelWidth;
                        numericUpDownEx_MoudleCol.Value = cabinetParas.LedMoudleWidth >= 6 ? cabinetParas.LedMoudleWidth : 6;
                        numericUpDownEx_MoudleRow.Value = cabinetParas.LedMoubleHeight >= 6 ? cabinetParas.LedMoubleHeight : 6;
                        cabinetParas.LedMoudleWidth = (int)numericUpDownEx_MoudleCol.Value;
                        cabinetParas.LedMoubleHeight = (int)numericUpDownEx_MoudleRow.Value;
                    }
                }
                else
                {
                    checkBox_SameModuleSize.Checked = cabinetParas.IsMoudleSizeSame;
                    numericUpDownEx_MoudleCol.Value = cabinetParas.LedMoudleWidth;
                    numericUpDownEx_MoudleRow.Value = cabinetParas.LedMoubleHeight;
                    checkBox_SameModuleSize_Click(sender, null);
                }

                Form_Main.LCTCorrection.LCT3_GetControllerVersion();
                bool isSupportModuleID = false;
                if (_comPort != null && _comPort != "")
                {
                    BriraRia.Correct.LCTScannerCommunicate.LCTScannerComErr comErr = lctScannerCom.GetScanBoardSupportMoudleID(Form_Main.LCTCorrection, _comPort,
                        e.DisplayInfo.MrvInfoList, out isSupportModuleID);
                    if (comErr != BriraRia.Correct.LCTScannerCommunicate.LCTScannerComErr.Success)
                    {
                        return;
                    }
                    Form_Main.isSupportModuleID = isSupportModuleID;
                }
                Form_Main.isSupportModuleID = isSupportModuleID;
                Form_Main.GetDisplayInfo.DisplayInfo.CommPort = _comPort;
            }
            catch (Exception ex)
            {
                Nova.Correct.Log.ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ":>>>>>>:LctCorrection_GetDisplayInfo---ERROR!!" + ex.ToString());
            }
        }

        private void LCTCorrection_GetControllerVersionEvent(object sender, LCT3Lib.GetControllerVersionEventArgs args)
        {
            Nova.Correct.Log.ErrMessageWrite.OutputTraceString("LCT Version " + args.ControllerVersion);
            Form_Main.StrLctVersion = args.ControllerVersion;
        }

        private void LCTCorrection_GetDisplayComPort(object sender, LCT3Lib.GetDisplayComPortEventArgs args)
        {
            if (args.ComPort != null && args.ComPort != "")
            {
                _comPort = args.ComPort;
            }
        }
        #endregion

        /// <summary>
        /// LCT断开时设置控件状态
        /// </summary>
        public void SetCtrlsEnabledWhenLCTDisconn()
        {
            panel_cabInfo.Enabled = false;
            panel_cfgFileList.Enabled = false;
            btn_imgTest.Enabled = false;
            crystalButton_CabinetAdvanceSetting.Enabled = false;
            Form_Main.IsCabSizeSetted = false;
            panel_moduleInfo.Enabled = false;
            btn_connect.Enabled = true;
            btn_disConnect.Enabled = false;
        }

        public void SetLCTFormDBInfo()
        {
            radioButton_M3LCT.Checked = true;
            radioButton_N200LCT.Checked = false;
            radioButton_MLCT_CheckedChanged(null, null);
        }

        public void DisposeSomeObject()
        {
            _imageDelegate = null;
        }

        public void IniWriteValue(string Section, string Key, string Value, string inipath)
        {
            WritePrivateProfileString(Section, Key, Value, inipath);
        }

        public string IniReadValue(string Section, string Key, string inipath)
        {
            System.Text.StringBuilder temp = new System.Text.StringBuilder(500);
            GetPrivateProfileString(Section, Key, "", temp, 500, inipath);
            return temp.ToString();
        }

        #region Set mrv config file
        public void SendMrvConfig()
        {
            string sendSuccessString = "发送文件成功！";
            if (_infoTable != null && _infoTable.Contains("str_SendFileSucceed".ToLower()))
            {
                sendSuccessString = (string)_infoTable["str_SendFileSucceed".ToLower()];
            }
            string sendFailedString = "发送文件失败！";
            if (_infoTable != null && _infoTable.Contains("str_SendFileFailed".ToLower()))
            {
                sendFailedString = (string)_infoTable["str_SendFileFailed".ToLower()];
            }
            
            long errRes;
            if (SendMrvConfig(((CabinetParasData)Form_Main.BindingParas.List[0]).MrvConfigFile, out errRes))
            {
                MessageBoxShow(sendSuccessString, str_TitleInfo);
            }
            else
            {
                MessageBoxShow(sendFailedString, str_TitleInfo);
            }

            CloseProcessingText();
            if (!Form_Main.LCTConfig.Has_NotifyScanBdPropConfigSendResultEvent)
            {
                Form_Main.LCTCorrection.SendFileEvent -= new LCT3Lib.OperationFileEventHandler(LCTCorrection_SendFileEvent);
            }
            if (Form_Main.LCTConfig.Has_NotifyScanBdPropConfigSendResultEvent)
            {
                Form_Main.LCTCorrection.NotifyScanBdPropConfigSendResultEvent -= new LCT3Lib.NotifyScanBdPropConfigSendResultEventHandler(LCTCorrection_NotifyScanBdPropConfigSendResultEvent);
            }
        }

        /// <summary>
        /// 发送单个箱体的配置文件
        /// </summary>
        /// <param name="mrvConfigFile"></param>
        /// <param name="res"></param>
        /// <returns></returns>
        public bool SendMrvConfig(Dictionary<string, string> mrvConfigFile, out long res)
        {
            bool ret = true;
            res = 0;
            string mrvConfigFileToSend = "";
            if (mrvConfigFile == null || mrvConfigFile.Count == 0)
            {
                return false;
            }
            List<string> lstFile = new List<string>();
            foreach (string key in mrvConfigFile.Keys)
            {
                lstFile.Add(mrvConfigFile[key]);
            }
            string firstFile = lstFile[0];
            
            for (int i = 1; i < lstFile.Count; i++)
            {
                if (!isValidFileContent(firstFile, lstFile[i]))
                {
                    ret = false;
                    break;
                }
            }
            mrvConfigFileToSend = firstFile;

            bool ifIrRegular = true;
            BriraRia.Correct.LCTScannerCommunicate.MrvFilesOperation.GetCabinetIsIrRegular(mrvConfigFileToSend, out ifIrRegular);
            if (ifIrRegular)
            {
                _getMrvConfigTime = Form_Main.MyTimeData.IrregulerTime;
            }
            else
            {
                _getMrvConfigTime = Form_Main.MyTimeData.RegulerTime;
            }

            if (!string.IsNullOrEmpty(Form_Main._CompanyID))
            {
                int nCompanyID =0;
                if (nCompanyID == int.Parse(Form_Main._CompanyID.ToString()))
                {
                    ret = true;
                }
            }
            if (ret)
            {
                res = Form_Main.LCTCorrection.LCT3_SendFile(1, 1, "", mrvConfigFileToSend);
                if (res != 0)
                {
                    return false;
                }
                _sendFileResetEvent.Reset();
                if (_sendFileResetEvent.WaitOne(_getMrvConfigTime, false))
                {
                    if (_mrvConfigNetFreamResults != Nova.LCT.CorrectionProtocol.NetFreamResults.Success)
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
                if (!Form_Main.LCTConfig.Has_NotifyScanBdPropConfigSendResultEvent)
                {
                    BriraRia.Correct.LCTScannerCommunicate.MrvFilesOperation.GetCabinetIsIrRegular(mrvConfigFileToSend, out ifIrRegular);
                    if (ifIrRegular)
                    {
                        System.Threading.Thread.Sleep(12 * 1000);
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(6 * 1000);
                    }
                }
            }
            else
            { 
               foreach (string key in mrvConfigFile.Keys)
               {
                    if ( _bFrmProcessExited)
                    {
                        return true;
                    }
                    res = Form_Main.LCTCorrection.LCT3_SendFile(1, 1, key, mrvConfigFile[key]);
                    if (res != 0)
                    {
                        return false;
                    }
                    _sendFileResetEvent.Reset();
                    if (_sendFileResetEvent.WaitOne(_getMrvConfigTime, false))
                    {
                        if (_mrvConfigNetFreamResults != Nova.LCT.CorrectionProtocol.NetFreamResults.Success)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                    if (ifIrRegular)
                    {
                        BriraRia.Correct.LCTScannerCommunicate.MrvFilesOperation.GetCabinetIsIrRegular(mrvConfigFile[key], out ifIrRegular);
                    }
               }
               if (!Form_Main.LCTConfig.Has_NotifyScanBdPropConfigSendResultEvent)
               {
                    if (ifIrRegular)
                    {
                        System.Threading.Thread.Sleep(12 * 1000);
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(6 * 1000);
                    }    
               }
            }
            return true;
        }
        /// <summary>
        /// 判断发送的两文件内容是否相同
        /// </summary>
        /// <param name="filePath1"></param>
        /// <param name="filePath2"></param>
        /// <returns></returns>
        public bool isValidFileContent(string filePath1, string filePath2)
        {
            using (System.Security.Cryptography.HashAlgorithm MD5CSP = System.Security.Cryptography.HashAlgorithm.Create())
            {
                System.IO.FileStream fs1 = new System.IO.FileStream(filePath1, System.IO.FileMode.Open);

                byte[] result1 = MD5CSP.ComputeHash(fs1);

                string str1 = System.BitConverter.ToString(result1);
                fs1.Close();

                System.IO.FileStream fs2 = new System.IO.FileStream(filePath2, System.IO.FileMode.Open);

                byte[] result2 = MD5CSP.ComputeHash(fs2);

                string str2 = System.BitConverter.ToString(result2);
                fs2.Close();

                return str1 == str2;
            }
        }

        /// <summary>
        /// 获取箱体配置文件
        /// </summary>
        private void GetMrvConfig()
        {
            string cfgFilePath = System.IO.Path.Combine(Dir, _strMrvConfigBaseName);
            GetMrvConfig(Form_Main.GetDisplayInfo, cfgFilePath);
            CloseProcessingText();
        }

        /// <summary>
        /// 获取箱体配置文件
        /// </summary>
        private void GetMrvConfig(LCT3Lib.GetDisplayInfoEventArgs displayInfo, string fileNameFirst)
        {
            string getFileFailedString = "获取文件失败!";
            if (_infoTable != null && _infoTable.Contains("str_GetFileFailed".ToLower()))
            {
                getFileFailedString = (string)_infoTable["str_GetFileFailed".ToLower()];
            }
            string getFileSucceedString = "获取文件成功！";
            if (_infoTable != null && _infoTable.Contains("str_GetFileSucceed".ToLower()))
            {
                getFileSucceedString = (string)_infoTable["str_GetFileSucceed".ToLower()];
            }
            _mrvConfigFile.Clear();
            long err = 0;
            string fileName = fileNameFirst;
            if (displayInfo != null && displayInfo.DisplayInfo != null && displayInfo.DisplayInfo.MrvInfoList != null)
            {
                for (int i = 0; i < displayInfo.DisplayInfo.MrvInfoList.Count; i++)
                {
                    if ( _bFrmProcessExited)
                    {
                        return;
                    }
                    currentAddInfo = string.Format("{0}-{1}-{2}", displayInfo.DisplayInfo.MrvInfoList[i].SenderIndex,
                        displayInfo.DisplayInfo.MrvInfoList[i].PortIndex, displayInfo.DisplayInfo.MrvInfoList[i].ConnectIndex);

                    System.Diagnostics.Trace.WriteLine("DBG-- displayInfo.DisplayInfo.MrvInfoList"+ currentAddInfo);

                    fileName = fileNameFirst + "(" + currentAddInfo + ").rcfg";
                    _getFileResetEvent.Reset();
                    err = Form_Main.LCTCorrection.LCT3_GetFile(1, 0, currentAddInfo, fileName);
                    if (err != 0)
                    {
                        MessageBoxShow(getFileFailedString, str_TitleInfo);
                        return;
                    }

                     int iloop = _getMrvConfigTime / 10;
                    int j = 0;
                    while (!_getFileResetEvent.WaitOne(10, true))
                    {
                        j++;
                        if (j > iloop)
                        {
                            break;
                        }
                    }
                    if (_mrvConfigNetFreamResults == Nova.LCT.CorrectionProtocol.NetFreamResults.Success)
                    {
                        if (System.IO.File.Exists(fileName))
                        {
                            System.Diagnostics.Trace.WriteLine("DBG--_mrvConfigFile add" + currentAddInfo);
                            _mrvConfigFile.Add(currentAddInfo, fileName);
                        }
                        else
                        {
                            MessageBoxShow(getFileFailedString, str_TitleInfo);
                            return;
                        }
                    }
                    else
                    {
                        MessageBoxShow(getFileFailedString, str_TitleInfo);
                        return;
                    }
                }
                MessageBoxShow(getFileSucceedString, str_TitleInfo);
            }
            else
            {
                fileName = fileNameFirst + "(0-0-0).rcfg";
                _getFileResetEvent.Reset();
                err = Form_Main.LCTCorrection.LCT3_GetFile(1, 0, "", fileName);
                if (err != 0)
                {
                    Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, getFileFailedString, str_TitleInfo, MessageBoxButtons.OK);
                    return;
                }
                int i = _getMrvConfigTime / 10;
                int j = 0;
                while (!_getFileResetEvent.WaitOne(10, false))
                {
                    j++;
                    if (j > i)
                    {
                        break;
                    }
                }
                if (_mrvConfigNetFreamResults == Nova.LCT.CorrectionProtocol.NetFreamResults.Success)
                {
                    if (System.IO.File.Exists(fileName))
                    {
                        System.Diagnostics.Trace.WriteLine("DBG--1_mrvConfigFile add" + currentAddInfo);
                        _mrvConfigFile.Add(currentAddInfo, fileName);
                        MessageBoxShow(getFileSucceedString, str_TitleInfo);
                    }
                    else
                    {
                        MessageBoxShow(getFileFailedString, str_TitleInfo);
                        return;
                    }
                }
                else
                {
                    MessageBoxShow(getFileFailedString, str_TitleInfo);
                    return;
                }
            }
            ((CabinetParasData)Form_Main.BindingParas.List[0]).MrvConfigFile = _mrvConfigFile;
            if (!CopyToBaseConfigFile(_mrvConfigFile, ((CabinetParasData)Form_Main.BindingParas.List[0]).MrvBaseConfigFile))
            {
                MessageBoxShow(getFileFailedString, str_TitleInfo);
                return;
            }

            if (!ChangeGamamInfo(_mrvConfigFile))
            {
                MessageBoxShow(getFileFailedString, str_TitleInfo);
                return;
            }
            System.Diagnostics.Trace.WriteLine("DBG--BindMrvDataInfo");
            BindMrvDataInfo(_mrvConfigFile);
        }

        private delegate bool BindMrvDataInfoDel(Dictionary<string, string> mrvConfigFile);
        /// <summary>
        /// 把箱体配置文件绑定到显示控件
        /// </summary>
        /// <param name="mrvConfigFile"></param>
        /// <returns></returns>
        private bool BindMrvDataInfo(Dictionary<string, string> mrvConfigFile)
        {
            if (this.InvokeRequired)
            {
                return (bool)this.Invoke(new BindMrvDataInfoDel(   BindMrvDataInfo), mrvConfigFile);
            }
            try
            {
                dataGridView_mrvConfig.Rows.Clear();
                foreach (string key in mrvConfigFile.Keys)
                {
                    if (string.IsNullOrEmpty(key))
                    {
                        dataGridView_mrvConfig.Rows.Add();
                        dataGridView_mrvConfig.Rows[dataGridView_mrvConfig.Rows.Count - 1].Cells["Column_Sender"].Value = 0;
                        dataGridView_mrvConfig.Rows[dataGridView_mrvConfig.Rows.Count - 1].Cells["Column_Port"].Value = 0;
                        dataGridView_mrvConfig.Rows[dataGridView_mrvConfig.Rows.Count - 1].Cells["Column_MrvIndex"].Value = 0;
                        dataGridView_mrvConfig.Rows[dataGridView_mrvConfig.Rows.Count - 1].Cells["Column_MrvConfig"].Value = Path.GetFileName(mrvConfigFile[key]);
                    }
                    else
                    {
                        string[] strs = key.Split('-');
                        dataGridView_mrvConfig.Rows.Add();
                        dataGridView_mrvConfig.Rows[dataGridView_mrvConfig.Rows.Count - 1].Cells["Column_Sender"].Value = strs[0];
                        dataGridView_mrvConfig.Rows[dataGridView_mrvConfig.Rows.Count - 1].Cells["Column_Port"].Value = strs[1];
                        dataGridView_mrvConfig.Rows[dataGridView_mrvConfig.Rows.Count - 1].Cells["Column_MrvIndex"].Value = strs[2];
                        dataGridView_mrvConfig.Rows[dataGridView_mrvConfig.Rows.Count - 1].Cells["Column_MrvConfig"].Value = Path.GetFileName(mrvConfigFile[key]);
                    }
                    dataGridView_mrvConfig.Rows[dataGridView_mrvConfig.Rows.Count - 1].Cells["Column_Import"].Value = "...";
                }
            }
            catch
            {
                Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm,
                   "请检查配置文件是否被占用！");
                return false;
            }
            
            return true;
        }
        /// <summary>
        /// 拷贝到箱体配置基础文件
        /// </summary>
        /// <param name="mrvConfigFile"></param>
        /// <param name="mrvBaseConfigFile"></param>
        /// <returns></returns>
        private bool CopyToBaseConfigFile(Dictionary<string, string> mrvConfigFile, Dictionary<string, string> mrvBaseConfigFile)
        {
            try
            {
                mrvBaseConfigFile.Clear();
                foreach (string key in mrvConfigFile.Keys)
                {
                    string newfilename = mrvConfigFile[key] + "base";
                    System.IO.File.Copy(mrvConfigFile[key], newfilename,true);
                    mrvBaseConfigFile.Add(key, newfilename);
                }
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }
        private bool ChangeGamamInfo(Dictionary<string, string> mrvConfigFile)
        {
            foreach(string key in mrvConfigFile.Keys)
            {
                if (!ChangeGammaInfo(mrvConfigFile[key]))
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// 修改箱体配置文件中的Gamma信息
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        private bool ChangeGammaInfo(string filePath)
        {
            try
            {
                bool result = false;
                Nova.Xml.XmlFile mrvFile = new Nova.Xml.XmlFile(filePath, Nova.Xml.XmlFile.XmlFileFlag.ReadWrite, "ScanBoardProperty", ref result);
                if (!result)
                {
                    Nova.Correct.Log.ErrMessageWrite.OutputTraceString("Change file fail");
                    return false;
                }
                mrvFile.ModifyXmlScaleSpecElement(0, new int[] { 3 }, "GammaValue", "10");
                mrvFile.ModifyXmlScaleSpecElement(0, new int[] { 3 }, "RedGammaTable", "AAAAAQACAAMABAAFAAYABwAIAAkACgALAAwADQAOAA8QEBAREBIQExAUEBUQFhAXEBgQGRAaEBsQHBAdEB4QHyAgICEgIiAjICQgJSAmICcgKCApICogKyAsIC0gLiAvMDAwMTAyMDMwNDA1MDYwNzA4MDkwOjA7MDwwPTA+MD9AQEBBQEJAQ0BEQEVARkBHQEhASUBKQEtATEBNQE5AT1BQUFFQUlBTUFRQVVBWUFdQWFBZUFpQW1BcUF1QXlBfYGBgYWBiYGNgZGBlYGZgZ2BoYGlgamBrYGxgbWBuYG9wcHBxcHJwc3B0cHVwdnB3cHhweXB6cHtwfHB9cH5wf4CAgIGAgoCDgISAhYCGgIeAiICJgIqAi4CMgI2AjoCPkJCQkZCSkJOQlJCVkJaQl5CYkJmQmpCbkJyQnZCekJ+goKChoKKgo6CkoKWgpqCnoKigqaCqoKugrKCtoK6gr7CwsLGwsrCzsLSwtbC2sLewuLC5sLqwu7C8sL2wvrC/wMDAwcDCwMPAxMDFwMbAx8DIwMnAysDLwMzAzcDOwM/Q0NDR0NLQ09DU0NXQ1tDX0NjQ2dDa0NvQ3NDd0N7Q3+Dg4OHg4uDj4OTg5eDm4Ofg6ODp4Org6+Ds4O3g7uDv8PDw8fDy8PPw9PD18Pbw9/D48Pnw+vD78Pzw/fD+8P8=");
                mrvFile.ModifyXmlScaleSpecElement(0, new int[] { 3 }, "IsEnableCalibration", "false");
                mrvFile.SaveXmlFile();
            }
            catch (Exception ex)
            {
                Nova.Correct.Log.ErrMessageWrite.OutputTraceString("ChangeGammaInfo(string filePath) Exception,Message: " +ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 获取本地ip集合，并绑定到IP下来框
        /// </summary>
        private void LoadLocalIPList()
        {
            
            List<string> ipList;
            GetLocalIP(out ipList);
            if (ipList.Count > 0)
            {
                
                ((CabinetParasData)Form_Main.BindingParas.List[0]).ControlIP = ipList[0];
                ipAddressControl_LCT.Text = ipList[0].ToString();
            }
        }
        /// <summary>
        /// 获取本机的ip地址
        /// </summary>
        /// <param name="ipArray"></param>
        private void GetLocalIP(out List<string> ipArray)
        {
            ipArray = new List<string>();
            //获取本机的IP地址数组
            System.Net.IPAddress[] addressList = System.Net.Dns.GetHostAddresses(System.Net.Dns.GetHostName());

            foreach (System.Net.IPAddress ip in addressList)
            {
                string ipStr = ip.ToString();
                //判断是不是ipv4的地址
                string[] ips = ipStr.Split('.');
                int ipItem;
                if (ips.Length == 4 && int.TryParse(ips[0], out ipItem)
                    && int.TryParse(ips[1], out ipItem) && int.TryParse(ips[2], out ipItem)
                    && int.TryParse(ips[3], out ipItem))
                {
                    ipArray.Add(ipStr);
                }

            }
        }

        /// <summary>
        /// 把界面上的坐标信息设置给图象校正模块 
        /// </summary>
        private bool SetZoneSizeFromLCTToCoefZone()
        {
            int startCol = (int)numericUpDown_cabCoeStartCol.Value - 1;
            int startRow = (int)numericUpDown_cabCoeStartRow.Value - 1;
            int pixelCol = (int)numericUpDown_cabcoefCols.Value;
            int pixelRow = (int)numericUpDown_cabCoeRows.Value;

            if (string.IsNullOrEmpty(numericUpDown_cabcoefCols.Text))
            {
                string errorString = "箱体分辨率列数不能为空，请重新设置！";
                if (_infoTable != null && _infoTable.Contains("str_CabCoefCols".ToLower()))
                {
                    errorString = (string)_infoTable["str_CabCoefCols".ToLower()];
                }
                Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm,
                    errorString, str_TitleInfo,
                    MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Info);
                return false;
            }

            if (string.IsNullOrEmpty(numericUpDown_cabCoeRows.Text))
            {
                string errorString = "箱体分辨率行数不能为空，请重新设置！";
                if (_infoTable != null && _infoTable.Contains("str_CabCoefRows".ToLower()))
                {
                    errorString = (string)_infoTable["str_CabCoefRows".ToLower()];
                }
                Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm,
                    errorString, str_TitleInfo,
                    MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Info);
                return false;
            }

            if (string.IsNullOrEmpty(numericUpDown_cabCoeStartCol.Text))
            {
                string errorString = "开始列数不能为空，请重新设置！";
                if (_infoTable != null && _infoTable.Contains("str_StartCols".ToLower()))
                {
                    errorString = (string)_infoTable["str_StartCols".ToLower()];
                }
                Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm,
                    errorString, str_TitleInfo,
                    MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Info);
                return false;
            }

            if (string.IsNullOrEmpty(numericUpDown_cabCoeStartRow.Text))
            {
                string errorString = "开始行数不能为空，请重新设置！";
                if (_infoTable != null && _infoTable.Contains("str_StartRows".ToLower()))
                {
                    errorString = (string)_infoTable["str_StartRows".ToLower()];
                }
                Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm,
                    errorString, str_TitleInfo,
                    MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Info);
                return false;
            }

            if (startCol + pixelCol > Form_Main.ScreenPixCols || startRow + pixelRow > Form_Main.ScreenPixRows)
            {
                string errorString = "校正区域设置超出了LCT带载区域，无法进行校正，请重新设置!";
                if (_infoTable != null && _infoTable.Contains("str_SetCoefOutRange".ToLower()))
                {
                    errorString = (string)_infoTable["str_SetCoefOutRange".ToLower()];
                }
                Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm,
                    errorString, str_TitleInfo,
                    MessageBoxButtons.OK,Nova.Windows.Forms.MessageBoxIconType.Info);
                return false;
            }
            Form_Main.IsCabSizeSetted = true;
            if (Form_Main.CurrentZone == null)
            {
                Form_Main.CurrentZone = new Nova.Correct.Application.LedZoneInfo();
            }
            Form_Main.CurrentZone.CurrentState = Nova.Correct.Application.LedState.Open;
            Form_Main.CurrentZone.PixelBegCol = startCol;
            Form_Main.CurrentZone.PixelBegRow = startRow;
            Form_Main.CurrentZone.PixelColCount = pixelCol;
            Form_Main.CurrentZone.PixelRowCount = pixelRow;
            Form_Main.CurrentZone.PixelColInMod = 8;
            Form_Main.CurrentZone.PixelRowInMod = 8;
            for (int i = 8; i < 16; i++)
            {
                if (pixelCol % i == 0)
                {
                    Form_Main.CurrentZone.PixelColInMod = i;
                    break;
                }
            }
            for (int i = 8; i < 16; i++)
            {
                if (pixelRow % i == 0)
                {
                    Form_Main.CurrentZone.PixelRowInMod = i;
                    break;
                }
            }

            ((CabinetParasData)Form_Main.BindingParas.List[0]).CurrentZone = Form_Main.CurrentZone;

            if (((CabinetParasData)Form_Main.BindingParas.List[0]).IsSetGunCirclePosition)
            {
                Nova.Correct.Application.GunCirclePosition gunCirclePosition = ((CabinetParasData)Form_Main.BindingParas.List[0]).GunCirclePosition;
                Form_Main.LightGunLocateCircleCenter = new Point(gunCirclePosition.Xoff, gunCirclePosition.Yoff);
                Form_Main.LightGunLocateCircleRadius = gunCirclePosition.Radius;
            }
            else
            {
                Form_Main.LightGunLocateCircleCenter = new Point(Form_Main.CurrentZone.PixelColCount / 2, Form_Main.CurrentZone.PixelRowCount / 2);
                Form_Main.LightGunLocateCircleRadius = Math.Max(Math.Min(Form_Main.CurrentZone.PixelColCount, Form_Main.CurrentZone.PixelRowCount) / 8, 0);
                Form_Main.CorrectManager.SetCIEMeasureCircle(Form_Main.LightGunLocateCircleCenter.X, Form_Main.LightGunLocateCircleCenter.Y, Form_Main.LightGunLocateCircleRadius, Form_Main.CurrentZone.PixelColCount, Form_Main.CurrentZone.PixelRowCount);
            }

            return true;
        }
        #endregion

        private delegate void RefreshCabCfgFileListShowDel();
        /// <summary>
        /// 刷新显示箱体配置文件列表
        /// </summary>
        private void RefreshCabCfgFileListShow()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new RefreshCabCfgFileListShowDel(RefreshCabCfgFileListShow));
                return;
            }
            if (!Directory.Exists(Dir) || Directory.GetFiles(Dir).Length == 0)
            {
                comboBox_cabCfgFileList.Items.Clear();
                comboBox_cabCfgFileList.Enabled = false;
                btn_sendCabCfgFileToLCT.Enabled = false;
                dataGridView_mrvConfig.Rows.Clear();
                return;
            }
            comboBox_cabCfgFileList.Items.Clear();
            System.IO.Directory.GetFiles(Dir);
             System.IO.FileInfo[] FileList = GetFiles(Dir);
            for (int i = FileList.Length - 1; i >= 0; i--)
            {
                comboBox_cabCfgFileList.Items.Add(FileList[i].Name);
            }
            comboBox_cabCfgFileList.Enabled = true;

            if (comboBox_cabCfgFileList.Items.Count > 0)
            {
                comboBox_cabCfgFileList.SelectedIndex = 0;
            }
            btn_sendCabCfgFileToLCT.Enabled = ((CabinetParasData)Form_Main.BindingParas.List[0]).MrvConfigFile.Count > 0;
        }

        public FileInfo[] GetFiles(string path)
        {
            DirectoryInfo diri = new DirectoryInfo(path);
            FileInfo[] finfo = diri.GetFiles();
            System.Collections.IComparer myReverserClass = new FileComparer();
            Array.Sort(finfo, myReverserClass);
            return finfo;
        }

        private void btn_connect_Click(object sender, EventArgs e)
        {
            if (!Form_Main.IsSelfTest&&BeginAuthorCheckEvent!=null )
            {
                BeginAuthorCheckEventaArgs beginAuthorCheckEventaArgs = new BeginAuthorCheckEventaArgs();
                OnBeginAuthorCheck(sender, beginAuthorCheckEventaArgs);
                if (!beginAuthorCheckEventaArgs.IsCheckOK)
                {
                   return;
                }
            }

            int iPort;
            if (!int.TryParse(textBox_controlPort.Text, out iPort) || iPort <= 1024 || iPort >=49151)
            {
                string portErrString = "端口号必须输入1024-49151之间的整数，请重新输入!";
                if (_infoTable != null && _infoTable.Contains("str_PortMustBeNum".ToLower()))
                {
                    portErrString = (string)_infoTable["str_PortMustBeNum".ToLower()];
                }
                Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm,
                    portErrString, str_TitleInfo, MessageBoxButtons.OK,
                    Nova.Windows.Forms.MessageBoxIconType.Info);
                return;
            }

            Form_Main.BClosingMainForm = true; //关闭组网
            long err = Form_Main.LCTCorrection.LCT3_Connect(ipAddressControl_LCT.Text, int.Parse(textBox_controlPort.Text));
            if (err != 0)
            {
                Form_Main.ErrLCTManager(err, this);
                return;
            }
            Form_Main.LCTCorrection.LCT3_GetCorrectionConfig(GetFunconfig);
            
            string myTimeFile = Path.Combine(Application.StartupPath, "MyConfigTime.ini");
            if (File.Exists(myTimeFile))
            {
                Form_Main.MyTimeData.RegulerTime = int.Parse(IniReadValue("Time", "RegulerTime", myTimeFile)); //是指单空箱体的读取时间(接收卡数量少，时间短)
                Form_Main.MyTimeData.IrregulerTime = int.Parse(IniReadValue("Time", "IrregulerTime", myTimeFile)); //是指非单空箱体读取的时间(接收卡数量多，复杂时间长)
            }

            string conString = "连接成功！";
            if (_infoTable != null && _infoTable.Contains("str_ConnectLctSucceed".ToLower()))
            {
                conString = (string)_infoTable["str_ConnectLctSucceed".ToLower()];
            }
            Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm,
                conString, str_TitleInfo,
                MessageBoxButtons.OK,Nova.Windows.Forms.MessageBoxIconType.Info);
            Form_Main.IsLCTConnected = true;
            panel_cfgFileList.Enabled = true;
            btn_sendCabCfgFileToLCT.Enabled = ((CabinetParasData)Form_Main.BindingParas.List[0]).MrvConfigFile.Count > 0;
            err = Form_Main.LCTCorrection.LCT3_GetDisplayCount();
            if (err != 0)
            {
                Form_Main.ErrLCTManager(err, this);
            }
            btn_connect.Enabled = false;
            btn_disConnect.Enabled = true;
        }
        private void GetFunconfig(Nova.LCT.CorrectionProtocol.CorrectionFunctionConfig config)
        {
            Form_Main.LCTConfig = config;
            if (string.IsNullOrEmpty(Form_Main.LCTConfig.Version))
            {
               Form_Main.LCTConfig.Has_NotifyScanBdPropConfigSendResultEvent = false; //旧版本
            }
        }
        private void btn_disConnect_Click(object sender, EventArgs e)
        {
            Form_Main.BClosingMainForm = false;//关闭窗体开启组网
            Form_Main.LCTCorrection.LCT3_Disconnect();
            btn_connect.Enabled = true;
            btn_disConnect.Enabled = false;
            _comPort = null;
        }

        private void btn_imgTest_Click(object sender, EventArgs e)
        {
            _imageDelegate();
        }

        private void btn_saveCabinetCfg_Click(object sender, EventArgs e)
        {
            if (!Form_Main.IsLCTConnected)
            {
                string LctNoConnString = "LCT没有连接！";
                if (_infoTable != null && _infoTable.Contains("str_LctNoConn".ToLower()))
                {
                    LctNoConnString = (string)_infoTable["str_LctNoConn".ToLower()];
                }
                Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm,
                    LctNoConnString, str_TitleInfo, MessageBoxButtons.OK);
                return;
            }

            Form_FileName frm = new Form_FileName();
            frm.StartPosition = FormStartPosition.CenterParent;
            string labelInfo = "请输入箱体配置文件名称：";
            if (_infoTable != null && _infoTable.Contains("str_PleaseInputCfgFileName".ToLower()))
            {
                labelInfo = (string)_infoTable["str_PleaseInputCfgFileName".ToLower()];
            }
            frm.LabelInfo = labelInfo;
            frm.BackUpFileName = DateTime.Now.Year.ToString() + "-" + DateTime.Now.Month.ToString() + "-" + DateTime.Now.Day.ToString() + "-CabinetConfig";
            DialogResult dr = frm.ShowDialog(this);
            _strMrvConfigBaseName = frm.BackUpFileName;

            //获取当前的箱体配置文件
            if (dr != DialogResult.OK)
            {
                return;
            }
            _bFrmProcessExited = false;
            Form_Main.IsClearModuleIDList = true; ;
            Thread thread = new Thread(GetMrvConfig);
            thread.Start();
            ShowProcessingTextDialog(strGetConfigFile, true, false);
        }

        #region btn_SendCabinetCfgToLCT_Click

        private void btn_sendCabinetCfgToLCT_Click(object sender, EventArgs e)
        {
            if (!Form_Main.IsLCTConnected)
            {
                string LctNoConnString = "LCT没有连接！";
                if (_infoTable != null && _infoTable.Contains("str_LctNoConn".ToLower()))
                {
                    LctNoConnString = (string)_infoTable["str_LctNoConn".ToLower()];
                }
                Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm,
                    LctNoConnString, str_TitleInfo, MessageBoxButtons.OK);
                return;
            }
            Form_Main.LCTCorrection.SendFileEvent -= new LCT3Lib.OperationFileEventHandler(LCTCorrection_SendFileEvent);
            Form_Main.LCTCorrection.SendFileEvent += new LCT3Lib.OperationFileEventHandler(LCTCorrection_SendFileEvent);
            if (Form_Main.LCTConfig.Has_NotifyScanBdPropConfigSendResultEvent)
            {
                Form_Main.LCTCorrection.NotifyScanBdPropConfigSendResultEvent -= new LCT3Lib.NotifyScanBdPropConfigSendResultEventHandler(LCTCorrection_NotifyScanBdPropConfigSendResultEvent);
                Form_Main.LCTCorrection.NotifyScanBdPropConfigSendResultEvent += new LCT3Lib.NotifyScanBdPropConfigSendResultEventHandler(LCTCorrection_NotifyScanBdPropConfigSendResultEvent);
            }
            _bFrmProcessExited = false;
            Thread thread = new Thread(SendMrvConfig);
            thread.Start();
            ShowProcessingTextDialog(strSendingConfigFile, true, false);
        }
        #endregion
        private void btn_setCabCoeSize_Click(object sender, EventArgs e)
        {
            bool isOK = SetZoneSizeFromLCTToCoefZone();
            if (isOK)
            {
                numericUpDown_cabcoefCols.Tag = numericUpDown_cabcoefCols.Value;
                numericUpDown_cabCoeRows.Tag = numericUpDown_cabCoeRows.Value;
                numericUpDown_cabCoeStartCol.Tag = numericUpDown_cabCoeStartCol.Value;
                numericUpDown_cabCoeStartRow.Tag = numericUpDown_cabCoeStartRow.Value;
                if (!Form_Main.IsCabSizeSetted)
                {
                    return;
                }
                Form_Main.LCTCorrection.LCT3_SetDisplaySection(Form_Main.CurrentZone.PixelBegCol,
                    Form_Main.CurrentZone.PixelBegRow, 
                    Form_Main.CurrentZone.PixelBegCol + Form_Main.CurrentZone.PixelColCount - 1, 
                    Form_Main.CurrentZone.PixelBegRow + Form_Main.CurrentZone.PixelRowCount - 1, 
                    30, 1, 0);
                
                string settedString = "设置成功！";
                if (_infoTable != null && _infoTable.Contains("str_SetSucceed".ToLower()))
                {
                    settedString = (string)_infoTable["str_SetSucceed".ToLower()];
                }
                Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm,
                    settedString
                    , str_TitleInfo,
                    MessageBoxButtons.OK);
            }
            else
            {
                numericUpDown_cabcoefCols.Value = decimal.Parse(numericUpDown_cabcoefCols.Tag.ToString());
                numericUpDown_cabCoeRows.Value = decimal.Parse(numericUpDown_cabCoeRows.Tag.ToString());
                numericUpDown_cabCoeStartCol.Value = decimal.Parse(numericUpDown_cabCoeStartCol.Tag.ToString());
                numericUpDown_cabCoeStartRow.Value = decimal.Parse(numericUpDown_cabCoeStartRow.Tag.ToString());
            }
        }

        private void btn_clear_Click(object sender, EventArgs e)
        {
            string sureDel = "\r\n确定要清除该目录下的所有文件吗？";
            if (_infoTable != null && _infoTable.Contains("str_SureToDelete".ToLower()))
            {
                sureDel = (string)_infoTable["str_SureToDelete".ToLower()];
            }
            string fileDirInfo = "文件目录:\r\n";
            if (_infoTable != null && _infoTable.Contains("str_FileDir".ToLower()))
            {
                fileDirInfo = (string)_infoTable["str_FileDir".ToLower()];
            }
            System.Windows.Forms.DialogResult dr = Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm,
                fileDirInfo+"\r\n"+ Dir+"\r\n"+sureDel, str_TitleInfo, MessageBoxButtons.YesNo,
                Nova.Windows.Forms.MessageBoxIconType.Question);
            if (dr == System.Windows.Forms.DialogResult.No)
            {
                return;
            }
            if (Directory.Exists(Dir) && Directory.GetFiles(Dir).Length > 0)
            {
                foreach (string filePath in Directory.GetFiles(Dir))
                {
                    System.IO.File.Delete(filePath);
                }
            }
            ((CabinetParasData)Form_Main.BindingParas.List[0]).MrvConfigFile.Clear();
            RefreshCabCfgFileListShow();
        }

        private void radioButton_MLCT_CheckedChanged(object sender, EventArgs e)
        {
            Form_Main.CorrectManager.SetCoefficientTypeForLCT(Nova.Correct.Application.LCTVersion.Mars);
            Form_Main.LCTVer = LCTVerType.Mars;
            ((CabinetParasData)Form_Main.BindingParas.List[0]).LCTVer = LCTVerType.Mars;
            if (Form_Main.IsLCTConnected)
            {
                panel_cfgFileList.Enabled = true;
                btn_imgTest.Enabled = true;
            }
        }

        private void radioButton_NLCT_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_N200LCT.Checked)
            {
                Form_Main.CorrectManager.SetCoefficientTypeForLCT(Nova.Correct.Application.LCTVersion.Nepture);
                Form_Main.LCTVer = LCTVerType.Nepture;
                ((CabinetParasData)Form_Main.BindingParas.List[0]).LCTVer = LCTVerType.Nepture;
                if (Form_Main.IsLCTConnected)
                {
                    panel_cfgFileList.Enabled = false;
                    btn_imgTest.Enabled = true;
                }
            }
        }

        private void linkLabel_NetDescription_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (Form_Main.ChmLangPath!=null)
            {

                System.Windows.Forms.Help.ShowHelp(this.ParentForm, Form_Main.ChmLangPath, HelpNavigator.Topic, Form_Main.GetHelpLikIndex(HelpLinkType.CabControlInfo) + ".html");
            }
            toolTip_cabNetDescription.SetToolTip(this.linkLabel_NetDescription, str_CabNetDircription);
        }

        private void linkLabel_NetDescription_MouseEnter(object sender, EventArgs e)
        {
            toolTip_cabNetDescription.SetToolTip(this.linkLabel_NetDescription, str_CabNetDircription);
        }

        private void linkLabel_NetDescription_MouseLeave(object sender, EventArgs e)
        {
            toolTip_cabNetDescription.SetToolTip(this.linkLabel_NetDescription, "");
        }



        private void comboBox_cabCfgFileList_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void Tab_Net_Load(object sender, EventArgs e)
        {
            watcher.FilePath = Dir;
            watcher.Start(Dir);
            watcher.FloderFileChangeEvent += new Nova.IO.FileWatcher.FloderFileChangeHandle(watcher_FloderFileChangeEvent);
        }

        private void watcher_FloderFileChangeEvent(object sender, FileSystemEventArgs arg)
        {
            RefreshCabCfgFileListShow();
        }

        #region 箱体高级设置
        private void crystalButton_CabinetAdvanceSetting_Click(object sender, EventArgs e)
        {
            frmCabinetAdvanceSetting frm = new frmCabinetAdvanceSetting(_imageDelegate);
            frm.ShowDialog(this);
            _screenWidth = Form_Main.CurrentZone.PixelColCount;
            _screenHeight = Form_Main.CurrentZone.PixelRowCount;
            label_screenWidth.Text = _screenWidth.ToString();
            label_screenHeight.Text = _screenHeight.ToString();


            
            Nova.Correct.Log.ErrMessageWrite.OutputTraceString("crystalButton_CabinetAdvanceSetting_Click-- 屏幕分辨率" + Form_Main.CurrentZone.PixelColCount +
                "*" + Form_Main.CurrentZone.PixelRowCount);
            if (frm.IsAnalyzeSaturation)
            {
                OnReAnalyzeSaturation();
            }
        }
        #endregion

        #region 模组宽度高度

        private void checkBox_SameModuleSize_Click(object sender, EventArgs e)
        {
            _isCheckBoxSetting = true;
            ((CabinetParasData)Form_Main.BindingParas.List[0]).IsMoudleSizeSame = checkBox_SameModuleSize.Checked;

            if (!((CabinetParasData)Form_Main.BindingParas.List[0]).IsMoudleSizeSame)
            {
                numericUpDownEx_MoudleCol.Minimum = 0;
                numericUpDownEx_MoudleRow.Minimum = 0;
                numericUpDownEx_MoudleCol.Value = 0;
                numericUpDownEx_MoudleRow.Value = 0;
                numericUpDownEx_MoudleCol.Enabled = false;
                numericUpDownEx_MoudleRow.Enabled = false;
            }
            else
            {
                numericUpDownEx_MoudleCol.Minimum = 6;
                numericUpDownEx_MoudleRow.Minimum = 6;
                numericUpDownEx_MoudleCol.Value = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedMoudleWidth >= 6 ? ((CabinetParasData)Form_Main.BindingParas.List[0]).LedMoudleWidth : 6;
                numericUpDownEx_MoudleRow.Value = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedMoubleHeight >= 6 ? ((CabinetParasData)Form_Main.BindingParas.List[0]).LedMoubleHeight : 6;
                ((CabinetParasData)Form_Main.BindingParas.List[0]).LedMoudleWidth = (int)numericUpDownEx_MoudleCol.Value;
                ((CabinetParasData)Form_Main.BindingParas.List[0]).LedMoubleHeight = (int)numericUpDownEx_MoudleRow.Value;
                numericUpDownEx_MoudleCol.Enabled = true;
                numericUpDownEx_MoudleRow.Enabled = true;
            }

            _isCheckBoxSetting = false;
        }

        private void numericUpDownEx_MoudleCol_ValueChanged(object sender, EventArgs e)
        {
            if ((int)numericUpDownEx_MoudleCol.Value == 0)
            {
                numericUpDownEx_MoudleCol.ForeColor = Color.Red;
            }
            else
            {
                numericUpDownEx_MoudleCol.ForeColor = Color.Black;
            }

            if (_isCheckBoxSetting)
            {
                return;
            }
            ((CabinetParasData)Form_Main.BindingParas.List[0]).LedMoudleWidth = (int)numericUpDownEx_MoudleCol.Value;
        }

        private void numericUpDownEx_MoudleRow_ValueChanged(object sender, EventArgs e)
        {
            if ((int)numericUpDownEx_MoudleRow.Value == 0)
            {
                numericUpDownEx_MoudleRow.ForeColor = Color.Red;
            }
            else
            {
                numericUpDownEx_MoudleRow.ForeColor = Color.Black;
            }

            if (_isCheckBoxSetting)
            {
                return;
            }
            ((CabinetParasData)Form_Main.BindingParas.List[0]).LedMoubleHeight = (int)numericUpDownEx_MoudleRow.Value;
        }

        private delegate void MessageBoxShowDel(string message, string title);
        public void MessageBoxShow(string message, string title)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MessageBoxShowDel(MessageBoxShow), message, title);
                return;
            }
            Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, message, title, MessageBoxButtons.OK);
        }
        #endregion

        private void Tab_Net_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                _loadDataInfo = true;
                if (Form_Main.CorrectType==CorrectType.Module )
                {
                    
                    Form_Main.ModuleCorrectConfig.ModuleAreaInfo.SubStartCol = ((CabinetParasData)Form_Main.BindingParas.List[0]).ModuleAreaInfo.SubStartCol;
                    Form_Main.ModuleCorrectConfig.ModuleAreaInfo.SubStartRow = ((CabinetParasData)Form_Main.BindingParas.List[0]).ModuleAreaInfo.SubStartRow;
                    Form_Main.ModuleCorrectConfig.ModuleAreaInfo.SubStopCol = ((CabinetParasData)Form_Main.BindingParas.List[0]).ModuleAreaInfo.SubStopCol;
                    Form_Main.ModuleCorrectConfig.ModuleAreaInfo.SubStopRow = ((CabinetParasData)Form_Main.BindingParas.List[0]).ModuleAreaInfo.SubStopRow;
                    panel_moduleInfo.Visible = false;
                    panel_ModuleLocation.Visible = true;
                    crystalButton_CabinetAdvanceSetting.Visible = false;
                    numericUpDown_StartCol.Value = Form_Main.ModuleCorrectConfig.ModuleAreaInfo.SubStartCol;
                    numericUpDown_StartRow.Value = Form_Main.ModuleCorrectConfig.ModuleAreaInfo.SubStartRow;
                    nudModuleCols.Value = Form_Main.ModuleCorrectConfig.ModuleAreaInfo.SubStopCol -
                                          Form_Main.ModuleCorrectConfig.ModuleAreaInfo.SubStartCol + 1;
                    nudModuleRows.Value = Form_Main.ModuleCorrectConfig.ModuleAreaInfo.SubStopRow -
                                          Form_Main.ModuleCorrectConfig.ModuleAreaInfo.SubStartRow + 1;
                    _loadDataInfo = false;
                    nudModuleRows_Validating(sender, null);
                   
                }
                else if (Form_Main.CorrectType == CorrectType.Cabinet)
                {
                    panel_moduleInfo.Visible = true;
                    panel_ModuleLocation.Visible = false;
                    crystalButton_CabinetAdvanceSetting.Visible = true;
                }
                _mrvConfigFile = ((CabinetParasData)Form_Main.BindingParas.List[0]).MrvConfigFile;
                if (!string.IsNullOrEmpty(((CabinetParasData)Form_Main.BindingParas.List[0]).ConfigFile) && ((CabinetParasData)Form_Main.BindingParas.List[0]).MrvConfigFile.Count == 0)
                {
                    ((CabinetParasData)Form_Main.BindingParas.List[0]).MrvConfigFile.Clear();
                    ((CabinetParasData)Form_Main.BindingParas.List[0]).MrvConfigFile.Add("", ((CabinetParasData)Form_Main.BindingParas.List[0]).ConfigFile);
                }
                    BindMrvDataInfo(((CabinetParasData)Form_Main.BindingParas.List[0]).MrvConfigFile);

                if (Form_Main.CurrentZone.PixelColCount > 0 && Form_Main.CurrentZone.PixelRowCount > 0)
                {
                    _screenWidth = Form_Main.CurrentZone.PixelColCount;
                    _screenHeight = Form_Main.CurrentZone.PixelRowCount;
                    label_screenWidth.Text = _screenWidth.ToString();
                    label_screenHeight.Text = _screenHeight.ToString();
                }

                Nova.Correct.Log.ErrMessageWrite.OutputTraceString("Tab_Net_VisibleChanged-- 屏幕分辨率" + Form_Main.CurrentZone.PixelColCount +
                    "*" + Form_Main.CurrentZone.PixelRowCount);
                //模组宽高一致性
                checkBox_SameModuleSize.Checked = ((CabinetParasData)Form_Main.BindingParas.List[0]).IsMoudleSizeSame;
                if (!((CabinetParasData)Form_Main.BindingParas.List[0]).IsMoudleSizeSame)
                {
                    numericUpDownEx_MoudleCol.Minimum = 0;
                    numericUpDownEx_MoudleRow.Minimum = 0;
                    numericUpDownEx_MoudleCol.Value = 0;
                    numericUpDownEx_MoudleRow.Value = 0;
                    numericUpDownEx_MoudleCol.Enabled = false;
                    numericUpDownEx_MoudleRow.Enabled = false;
                }
                else
                {
                    if (((CabinetParasData)Form_Main.BindingParas.List[0]).LedMoudleWidth > 0 && ((CabinetParasData)Form_Main.BindingParas.List[0]).LedMoubleHeight > 0)
                    {
                        numericUpDownEx_MoudleCol.Minimum = 6;
                        numericUpDownEx_MoudleRow.Minimum = 6;
                        numericUpDownEx_MoudleCol.Value = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedMoudleWidth >= 6 ? ((CabinetParasData)Form_Main.BindingParas.List[0]).LedMoudleWidth : 6;
                        numericUpDownEx_MoudleRow.Value = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedMoubleHeight >= 6 ? ((CabinetParasData)Form_Main.BindingParas.List[0]).LedMoubleHeight : 6;
                        ((CabinetParasData)Form_Main.BindingParas.List[0]).LedMoudleWidth = (int)numericUpDownEx_MoudleCol.Value;
                        ((CabinetParasData)Form_Main.BindingParas.List[0]).LedMoubleHeight = (int)numericUpDownEx_MoudleRow.Value;
                        numericUpDownEx_MoudleCol.Enabled = true;
                        numericUpDownEx_MoudleRow.Enabled = true;
                    }
                }

            }
            else
            {
                ((CabinetParasData)Form_Main.BindingParas.List[0]).ModuleAreaInfo.SubStartCol = Form_Main.ModuleCorrectConfig.ModuleAreaInfo.SubStartCol;
                ((CabinetParasData)Form_Main.BindingParas.List[0]).ModuleAreaInfo.SubStartRow = Form_Main.ModuleCorrectConfig.ModuleAreaInfo.SubStartRow;
                ((CabinetParasData)Form_Main.BindingParas.List[0]).ModuleAreaInfo.SubStopCol = Form_Main.ModuleCorrectConfig.ModuleAreaInfo.SubStopCol;
                ((CabinetParasData)Form_Main.BindingParas.List[0]).ModuleAreaInfo.SubStopRow = Form_Main.ModuleCorrectConfig.ModuleAreaInfo.SubStopRow;
            }
        }

        private void dataGridView_mrvConfig_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == dataGridView_mrvConfig.Columns["Column_Import"].Index)
            {
                string Dir = System.IO.Path.Combine(Form_Main.StrFileFloder, "ConfigTemp");
                this.openFileDialog.FileName = "";
                this.openFileDialog.Multiselect = false;
                this.openFileDialog.Filter = "(*.rcfg,*.rcfgx)|*.rcfg;*.rcfgx";
                this.openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                if (this.openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    if (Path.GetDirectoryName(openFileDialog.FileName) == this.Dir)
                    {
                        Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm
                            , str_configDirError, str_Title, MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Info);
                        return;
                    }

                    
                    string desPath = openFileDialog.FileName;
                    string ex = Path.GetExtension(desPath);
                    if (ex == ".rcfgx")
                    {
                        if (!UnZipConfig(desPath, Dir))
                        {
                            Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, str_cofigError, str_Title, MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Info);
                            return; 
                        }
                        bool isSelectOK = false;
                        string[] files = Directory.GetFiles(Dir);
                        if (files != null && files.Length != 0)
                        {
                            for (int i = 0; i < files.Length; i++)
                            {
                                if (Path.GetExtension(files[i]) == ".xml")
                                {
                                    string filet = files[i];
                                    desPath = Path.GetFileNameWithoutExtension(openFileDialog.FileName) + ".rcfgx";
                                    desPath = Path.Combine(Path.GetDirectoryName(filet),desPath);
                                    File.Copy(filet, desPath,true);
                                    isSelectOK = true;
                                    break;
                                }
                            }
                        }
                        if (!isSelectOK)
                        {
                            Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, str_cofigError, str_Title, MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Info);
                            return; 
                        }
                    }
                    if (!ChangeGammaInfo(desPath))
                    {
                        Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, str_cofigError, str_Title, MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Info);
                        return;
                    }
                    string key = string.Format("{0}-{1}-{2}", dataGridView_mrvConfig.Rows[e.RowIndex].Cells["Column_Sender"].Value.ToString(),
                            dataGridView_mrvConfig.Rows[e.RowIndex].Cells["Column_Port"].Value.ToString(),dataGridView_mrvConfig.Rows[e.RowIndex].Cells["Column_MrvIndex"].Value.ToString());
                    if (key == "0-0-0" && !((CabinetParasData)Form_Main.BindingParas.List[0]).MrvConfigFile.ContainsKey(key))
                    {
                        key = "";
                    }
                    
                    ((CabinetParasData)Form_Main.BindingParas.List[0]).MrvConfigFile[key] = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(((CabinetParasData)Form_Main.BindingParas.List[0]).MrvConfigFile[key]), System.IO.Path.GetFileName(desPath));

                    try
                    {
                        File.Copy(desPath, ((CabinetParasData)Form_Main.BindingParas.List[0]).MrvConfigFile[key], true);
                    }
                    catch
                    {
                        Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, str_cofigError, str_Title, MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Info);
                        return;
                    }
                    BindMrvDataInfo(((CabinetParasData)Form_Main.BindingParas.List[0]).MrvConfigFile); 
                    CopyToBaseConfigFile(_mrvConfigFile, ((CabinetParasData)Form_Main.BindingParas.List[0]).MrvBaseConfigFile);
                    if (Directory.Exists(Dir))
                    {
                         Directory.Delete(Dir, true);
                    }
                  
                }
            }
            
        }

        private void crystalButton1_Click(object sender, EventArgs e)
        {
            Form_Main.LCTCorrection.LCT3_GetFirstCabinetID();
        }
        
        /// <summary>
        /// 辅助识别
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Auto_Click(object sender, EventArgs e)
        {
            _frmModule1.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            _frmModule2.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            _frmModule3.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            _dialogResult = _frmModule1.ShowDialog();
            if (_dialogResult == DialogResult.OK)
            {
                _frmModule2.AreaRectangle = _frmModule1.AreaRectangle;
                _frmModule2.ModuleCols = _frmModule1.ModuleCols;
                _frmModule2.ModuleRows = _frmModule1.ModuleRows;
                _dialogResult = _frmModule2.ShowDialog();
            }
            else
            {
                return;
            }
           
            if (_dialogResult == DialogResult.OK)
            {
                _frmModule3.SubCols = _frmModule2.SubCols;
                _frmModule3.SubRows = _frmModule2.SubRows;
                _frmModule3.ModuleCols = _frmModule1.ModuleCols;
                _frmModule3.ModuleRows = _frmModule1.ModuleRows;
                _frmModule3.SelectRectangle = _frmModule2.SelectRectangle;
                _frmModule3.AreaRectangle = _frmModule2.AreaRectangle;
                _frmModule3.SelectItem = _frmModule2.SelectItem;
                _dialogResult = _frmModule3.ShowDialog();
            }
            else
            {
                return;
            }
            if (_dialogResult == DialogResult.OK)
            {
                _moduleAreaInfo = _frmModule3.ModuleAreaInfo;
                //当屏幕的大小大于LCT带载的宽度及高度时，设置屏幕大小为LCT带载的大小
                if (_moduleAreaInfo.SubStopCol + 1 >= Form_Main.ScreenPixCols)
                {
                    _moduleAreaInfo.SubStopCol = Form_Main.ScreenPixCols - 1;
                }
                if (_moduleAreaInfo.SubStopRow + 1 >= Form_Main.ScreenPixRows)
                {
                    _moduleAreaInfo.SubStopRow = Form_Main.ScreenPixRows - 1;
                }
                _bIsShowMessage = false;
                if (_moduleAreaInfo.SubStartCol >= numericUpDown_StartCol.Minimum && _moduleAreaInfo.SubStartCol <= numericUpDown_StartCol.Maximum)
                {
                    numericUpDown_StartCol.Value = _moduleAreaInfo.SubStartCol;
                }
                else
                {
                    numericUpDown_StartCol.ForeColor = System.Drawing.Color.Red;
                    Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, string.Format(str_ModuleOverScreen, numericUpDown_StartCol.Maximum, numericUpDown_StartRow.Maximum), str_Title,
                           MessageBoxButtons.OK);
                    return;
                }
                if (_moduleAreaInfo.SubStartRow >= numericUpDown_StartRow.Minimum && _moduleAreaInfo.SubStartRow <= numericUpDown_StartRow.Maximum)
                {
                    numericUpDown_StartRow.Value = _moduleAreaInfo.SubStartRow;
                }
                else
                {
                    numericUpDown_StartRow.ForeColor = System.Drawing.Color.Red;
                    Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, string.Format(str_ModuleOverScreen, numericUpDown_StartCol.Maximum, numericUpDown_StartRow.Maximum), str_Title,
                           MessageBoxButtons.OK);
                    return;
                }
                nudModuleCols.Value = _moduleAreaInfo.SubStopCol - _moduleAreaInfo.SubStartCol + 1;
                nudModuleRows.Value = _moduleAreaInfo.SubStopRow - _moduleAreaInfo.SubStartRow + 1;
                _bIsShowMessage = true;

                Form_Main.ModuleCorrectConfig.ModuleAreaInfo = _moduleAreaInfo;
                if (GetModuleInfo())
                {
                    Nova.Correct.Application.SubAreaInfo subAreaInfo = Form_Main.ModuleCorrectConfig.GetFinallyAreaInfo(Form_Main.ScreenPixCols, Form_Main.ScreenPixRows);
                    lblCaptureAreaInfo.Text = string.Format(str_CaptureAreaInfo, subAreaInfo.SubStartCol, subAreaInfo.SubStartRow, subAreaInfo.SubStopCol - subAreaInfo.SubStartCol + 1, subAreaInfo.SubStopRow - subAreaInfo.SubStartRow + 1);

                }
            }
        }

        private bool UnZipConfig(string fileToUnZip, string unZipDestination)
        {

            try
            {
                string destinationRoot = Path.GetFullPath(unZipDestination);
                if (!destinationRoot.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    destinationRoot += Path.DirectorySeparatorChar;
                }
                ICSharpCode.SharpZipLib.Zip.ZipInputStream z = new ICSharpCode.SharpZipLib.Zip.ZipInputStream(File.OpenRead(fileToUnZip));
                ICSharpCode.SharpZipLib.Zip.ZipEntry theEntry;
                while ((theEntry = z.GetNextEntry())!=null)
                {
                    unZipDestination += "/";
                    string directoryName = string.Empty;
                    string fileName = Path.GetFileName(theEntry.Name);
                    //create directory 
                    directoryName = Path.GetDirectoryName(unZipDestination + theEntry.Name) + "/";
                    string fullDirectory = Path.GetFullPath(directoryName);
                    if (!fullDirectory.StartsWith(destinationRoot, StringComparison.OrdinalIgnoreCase))
                    {
                        z.Close();
                        throw new IOException("Zip entry is outside the destination folder: " + theEntry.Name);
                    }
                    Directory.CreateDirectory(directoryName);
                    if (fileName != string.Empty)
                    {
                        FileStream streamWriter = File.Create(directoryName + fileName);

                        int size = 2048;
                        byte[] data = new byte[2048];
                        while (true)
                        {
                            size = z.Read(data, 0, data.Length);
                            if (size > 0)
                            {
                                streamWriter.Write(data, 0, size);
                            }
                            else
                            {
                                break;
                            }
                        }
                        streamWriter.Close();
                    }
                }
                z.Close();
            }
            catch (Exception ex)
            {
                Nova.Correct.Log.ErrMessageWrite.OutputTraceString("UnZipConfig Exception ,Message:" + ex.Message);
                return false;
            }
            return true;
        }

        
        /// <summary>
        /// 切换手动设置灯板位置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbxManual_Click(object sender, EventArgs e)
        {
            groupBox_Manual.Enabled = cbxManual.Checked;
            btn_Auto.Enabled = !cbxManual.Checked;
        }

        /// <summary>
        /// 判断手动是否设置正确
        /// </summary>
        /// <returns></returns>
        public bool GetModuleInfo()
        {
            if (nudModuleRows.Value == 0 || nudModuleCols.Value == 0)
            {
                Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm,
                    str_ModuleSizeError, str_Title, MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Info);
                return false;
            }

            _moduleAreaInfo = new Nova.Correct.Application.SubAreaInfo();
            _moduleAreaInfo.SubID = "1";
            _moduleAreaInfo.IsCorrected = false;
            _moduleAreaInfo.SubStartCol = (int)numericUpDown_StartCol.Value;
            _moduleAreaInfo.SubStartRow = (int)numericUpDown_StartRow.Value;
            _moduleAreaInfo.SubStopCol = (int)(numericUpDown_StartCol.Value + nudModuleCols.Value - 1);
            _moduleAreaInfo.SubStopRow = (int)(numericUpDown_StartRow.Value + nudModuleRows.Value - 1);

            Form_Main.ModuleCorrectConfig.ModuleAreaInfo = _moduleAreaInfo;
            Form_Main.SelectSubArea = Form_Main.ModuleCorrectConfig.GetFinallyAreaInfo(Form_Main.ScreenPixCols,
                                                                                       Form_Main.ScreenPixRows);

            if (!CheckModuleSize())
            {

                return false;
            }

            return true;
        }

        /// <summary>
        /// 检查灯板大小是否符合要求
        /// </summary>
        /// <returns></returns>
        private bool CheckModuleSize()
        {

            if (!_bIsShowMessage)
            {
                return true;
            }
            if (_isTitileEmptyInfo)
            {
                if (string.IsNullOrEmpty(numericUpDown_StartCol.Text.Trim()) || string.IsNullOrEmpty(numericUpDown_StartRow.Text.Trim()) || string.IsNullOrEmpty(nudModuleCols.Text.Trim()) || string.IsNullOrEmpty(nudModuleRows.Text.Trim()))
                {
                    Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, str_InDataNotEmpty, str_Title, MessageBoxButtons.OK);
                    return false;
                }
            }

            if (Form_Main.ModuleCorrectConfig.ModuleAreaInfo.SubStopCol - Form_Main.ModuleCorrectConfig.ModuleAreaInfo.SubStartCol + 1 > Form_Main.ScreenPixCols)
            {
                Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, str_ModuleSize, str_Title, MessageBoxButtons.OK);
                nudModuleCols.ForeColor = System.Drawing.Color.Red;
                return false;
            }
            if (Form_Main.ModuleCorrectConfig.ModuleAreaInfo.SubStopRow - Form_Main.ModuleCorrectConfig.ModuleAreaInfo.SubStartRow + 1 > Form_Main.ScreenPixRows)
            {
                nudModuleRows.ForeColor = System.Drawing.Color.Red;
                Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, str_ModuleSize, str_Title, MessageBoxButtons.OK);
                return false;
            }
            int nCol = (int)(Form_Main.ScreenPixCols - (Form_Main.ModuleCorrectConfig.ModuleAreaInfo.SubStopCol - Form_Main.ModuleCorrectConfig.ModuleAreaInfo.SubStartCol + 1));
            int nRow = (int)(Form_Main.ScreenPixRows - (Form_Main.ModuleCorrectConfig.ModuleAreaInfo.SubStopRow - Form_Main.ModuleCorrectConfig.ModuleAreaInfo.SubStartRow + 1));
            if (numericUpDown_StartCol.Value > nCol && numericUpDown_StartCol.Value != 0)
            {
                numericUpDown_StartCol.ForeColor = System.Drawing.Color.Red;
                _bModuleOverScreen = true;
                _isTitileEmptyInfo = true;
                if (nCol < 0)
                {
                    nCol = 0;
                    numericUpDown_StartCol.ForeColor = System.Drawing.Color.Black;
                }
                Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, string.Format(str_ModuleOverScreen, nCol, nRow), str_Title, MessageBoxButtons.OK);
                return false;
            }
            if (numericUpDown_StartRow.Value > nRow && numericUpDown_StartRow.Value != 0)
            {
                numericUpDown_StartRow.ForeColor = System.Drawing.Color.Red;
                _bModuleOverScreen = true;
                _isTitileEmptyInfo = true;
                if (nRow < 0)
                {
                    nRow = 0;
                    numericUpDown_StartRow.ForeColor = System.Drawing.Color.Black;
                }
                Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, string.Format(str_ModuleOverScreen, nCol, nRow), str_Title, MessageBoxButtons.OK);
                return false;
            }
            if (_bModuleOverScreen)
            {
                nCol = (int)(Form_Main.ScreenPixCols - (Form_Main.ModuleCorrectConfig.ModuleAreaInfo.SubStopCol - Form_Main.ModuleCorrectConfig.ModuleAreaInfo.SubStartCol + 1));
                nRow = (int)(Form_Main.ScreenPixRows - (Form_Main.ModuleCorrectConfig.ModuleAreaInfo.SubStopRow - Form_Main.ModuleCorrectConfig.ModuleAreaInfo.SubStartRow + 1));
                if (Form_Main.ModuleCorrectConfig.ModuleAreaInfo.SubStopCol >= Form_Main.ScreenPixCols)
                {
                    numericUpDown_StartCol.ForeColor = System.Drawing.Color.Red;
                    Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, string.Format(str_ModuleOverScreen, nCol, nRow), str_Title, MessageBoxButtons.OK);
                    return false;
                }
                if (Form_Main.ModuleCorrectConfig.ModuleAreaInfo.SubStopRow >= Form_Main.ScreenPixRows)
                {
                    numericUpDown_StartRow.ForeColor = System.Drawing.Color.Red;
                    Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, string.Format(str_ModuleOverScreen, nCol, nRow), str_Title, MessageBoxButtons.OK);
                    return false;
                }
            }

            FactoryLedZoneInfo(Form_Main.ModuleCorrectConfig.GetFinallyAreaInfo(Form_Main.ScreenPixCols, Form_Main.ScreenPixRows));
            FactoryLedZoneInfo(Form_Main.ModuleCorrectConfig.ModuleAreaInfo);
            numericUpDown_StartRow.ForeColor = System.Drawing.Color.Black;
            numericUpDown_StartCol.ForeColor = System.Drawing.Color.Black;
            nudModuleCols.ForeColor = System.Drawing.Color.Black;
            nudModuleRows.ForeColor = System.Drawing.Color.Black;
            return true;
        }


        /// <summary>
        /// 生成区边缘情况
        /// </summary>
        /// <param name="subAreaInfo"></param>
        /// <returns></returns>
        public static Nova.Correct.Application.LedZoneInfo FactoryLedZoneInfo(Nova.Correct.Application.SubAreaInfo subAreaInfo)
        {
            Nova.Correct.Application.LedZoneInfo zoneInfo = new Nova.Correct.Application.LedZoneInfo()
            {
                AreaID = "0",
                CurrentState = Nova.Correct.Application.LedState.Open,
                PixelBegCol = (int)subAreaInfo.SubStartCol,
                PixelBegRow = (int)subAreaInfo.SubStartRow,
                PixelColCount = (int)subAreaInfo.SubStopCol - (int)subAreaInfo.SubStartCol + 1,
                PixelRowCount = (int)subAreaInfo.SubStopRow - (int)subAreaInfo.SubStartRow + 1,
                PixelColInMod = 8,
                PixelRowInMod = 8,
                ScreenColCount = Form_Main.ScreenPixCols,
                ScreenRowCount = Form_Main.ScreenPixRows
            };
            return zoneInfo;

        }

        private void nudModuleRows_ValueChanged(object sender, EventArgs e)
        {
            if (_loadDataInfo)
            {
                return;
            }
            Form_Main.ModuleCorrectConfig.ModuleAreaInfo.SubStartCol = (int)numericUpDown_StartCol.Value;
            Form_Main.ModuleCorrectConfig.ModuleAreaInfo.SubStartRow = (int)numericUpDown_StartRow.Value;
            Form_Main.ModuleCorrectConfig.ModuleAreaInfo.SubStopCol = (int)(numericUpDown_StartCol.Value + nudModuleCols.Value - 1);
            Form_Main.ModuleCorrectConfig.ModuleAreaInfo.SubStopRow = (int)(numericUpDown_StartRow.Value + nudModuleRows.Value - 1);

           

        }

        private void nudModuleRows_Validating(object sender, CancelEventArgs e)
        {
            if (_loadDataInfo)
            {
                return;
            }

            _bModuleOverScreen = false;
            _isTitileEmptyInfo = false;
            if (GetModuleInfo())
            {
                Nova.Correct.Application.SubAreaInfo subAreaInfo = Form_Main.ModuleCorrectConfig.GetFinallyAreaInfo(Form_Main.ScreenPixCols, Form_Main.ScreenPixRows);
                lblCaptureAreaInfo.Text = string.Format(str_CaptureAreaInfo, subAreaInfo.SubStartCol, subAreaInfo.SubStartRow, subAreaInfo.SubStopCol - subAreaInfo.SubStartCol + 1, subAreaInfo.SubStopRow - subAreaInfo.SubStartRow + 1);
            }

            _isTitileEmptyInfo = true;
            _bModuleOverScreen = true;
        }
        #region 处理进度提示
        private delegate void ShowProcessTextDelegate(string processText, bool isShowCancelBtn, bool isShowPauseButton);

        #region  Show ProcessTextDialog
        /// <summary>
        /// 显示处理提示
        /// </summary>
        /// <param name="processText">显示信息</param>
        /// <param name="isShowCancelBtn">是否显示取消按钮</param>
        /// <param name="isShowPauseButton">是否显示暂停按键</param>
        private void ShowProcessingTextDialog(string processText, bool isShowCancelBtn, bool isShowPauseButton)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new ShowProcessTextDelegate(ShowProcessingTextDialog), processText, isShowCancelBtn, isShowPauseButton);
                return;
            }

            if (_frmProcessing == null || _frmProcessing.IsDisposed)
            {
                _frmProcessing = new Form_Processing(50);
                _frmProcessing.ExitEvent += new EventHandler(_frmProcessing_ExitEvent);
            }
            if (_frmProcessing.Visible)
            {
                _frmProcessing.Close();
                _frmProcessing = new Form_Processing(50);
                _frmProcessing.ExitEvent += new EventHandler(_frmProcessing_ExitEvent);

            }
            _frmProcessing.IsShowCancelButton = isShowCancelBtn;
            _bFrmProcessExited = false;
            Nova.Correct.Log.ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>ShowProcessingTextDialog>>>>" + processText);
            if (_bFrmProcessExited)
            {
                return;
            }
            _frmProcessing.ShowProcessTextDialog(this.ParentForm, processText);
        }
        #endregion 

        private delegate void RefreshProcessTextnNewDelegate(string processText, bool isShowCancelBtn, bool isShowPauseButton);
        private void RefreshProcessText(string processText, bool isShowCancelBtn, bool isShowPauseButton)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new RefreshProcessTextnNewDelegate(RefreshProcessText), processText, isShowCancelBtn, isShowPauseButton);
                return;
            }
            if (_frmProcessing == null || _frmProcessing.IsDisposed || !_frmProcessing.Visible)
            {
                _frmProcessing = new Form_Processing(50);
                _frmProcessing.ExitEvent += new EventHandler(_frmProcessing_ExitEvent);
            }
            _frmProcessing.IsShowCancelButton = isShowCancelBtn;
            Nova.Correct.Log.ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>RefreshProcessText>>>>" + processText);
            _frmProcessing.RefreshText(this.ParentForm, processText);
        }

        private delegate void NoParasDelegate();
        /// <summary>
        /// 关闭显示文字提示
        /// </summary>
        private void CloseProcessingText()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new NoParasDelegate(CloseProcessingText));
                return;
            }
            if (_frmProcessing != null)
            {
                _frmProcessing.Hide();
                _frmProcessing.Close();
                _frmProcessing = null;
            }
        }

        private delegate void RefreshProcessTextDelegate(string processText);
        /// <summary>
        /// 刷新显示处理的文字信息
        /// </summary>
        private void RefreshProcessText(string processText)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new RefreshProcessTextDelegate(RefreshProcessText), processText);
                return;
            }
            if (_frmProcessing == null || _frmProcessing.IsDisposed || !_frmProcessing.Visible)
            {
                return;
            }
            Nova.Correct.Log.ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>RefreshProcessText>>>>" + processText);
            _frmProcessing.RefreshText(this.ParentForm, processText);
        }



        private void _frmProcessing_ExitEvent(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(_frmProcessing_ExitEvent), sender, e);
                return;
            }
            _bFrmProcessExited = true;
        }
        private void _frmProcessing_PauseEvent(object sender, EventArgs e)
        {

        }
        #endregion

        #region 属性
        /// <summary>
        /// 发送异步分析饱和度事件(避免提交饱和度过程中用户修改箱体大小)
        /// </summary>
        public event EventHandler ReAnalyzeSaturationEvent;
        private void OnReAnalyzeSaturation()
        {
            if (ReAnalyzeSaturationEvent != null)
            {
                ReAnalyzeSaturationEvent(this, null);
            }
        }
        
        private Nova.Correct.Application.SubAreaInfo _moduleAreaInfo;

        /// <summary>
        /// 位置信息获得
        /// </summary>
        public Nova.Correct.Application.SubAreaInfo ModuleAreaInfo
        {
            get  { return _moduleAreaInfo; }
            
        }
        #endregion
        #region 事件
        public delegate void BeginAuthorCheckDEL(object  sender, BeginAuthorCheckEventaArgs e);
        /// <summary>
        /// 开始校验权限代理
        /// </summary>
        public event BeginAuthorCheckDEL BeginAuthorCheckEvent;

        /// <summary>
        /// 开始校验权限
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnBeginAuthorCheck(object sender, BeginAuthorCheckEventaArgs e)
        {
            if (BeginAuthorCheckEvent!=null)
            {
                BeginAuthorCheckEvent(sender, e);
            }
        }
        #endregion

        #region Component Designer generated code
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btn_disConnect = new Nova.NVControl.CrystalButton();
            this.textBox_controlPort = new Nova.Control.NumberTextBox();
            this.label_Port = new System.Windows.Forms.Label();
            this.label_IP = new System.Windows.Forms.Label();
            this.btn_connect = new Nova.NVControl.CrystalButton();
            this.label_LCTLoadSquare = new System.Windows.Forms.Label();
            this.btn_sendCabCfgFileToLCT = new Nova.NVControl.CrystalButton();
            this.btn_saveCabinetCfgFile = new Nova.NVControl.CrystalButton();
            this.label_screenWidth = new System.Windows.Forms.Label();
            this.label_screenHeight = new System.Windows.Forms.Label();
            this.label_LCTLoadPixRows = new System.Windows.Forms.Label();
            this.label_LCTLoadPixCols = new System.Windows.Forms.Label();
            this.panel_cfgFileList = new System.Windows.Forms.Panel();
            this.crystalButton1 = new Nova.NVControl.CrystalButton();
            this.dataGridView_mrvConfig = new System.Windows.Forms.DataGridView();
            this.Column_Sender = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Port = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_MrvIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_MrvConfig = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Import = new System.Windows.Forms.DataGridViewButtonColumn();
            this.btn_clear = new Nova.NVControl.CrystalButton();
            this.panel_LCTVer = new System.Windows.Forms.Panel();
            this.radioButton_N200LCT = new System.Windows.Forms.RadioButton();
            this.radioButton_M3LCT = new System.Windows.Forms.RadioButton();
            this.label_LCTVer = new System.Windows.Forms.Label();
            this.seperatePanel_onlineCalibration = new Nova.Control.Panel.SeperatePanel();
            this.seperatePanel_LCTCfgFile = new Nova.Control.Panel.SeperatePanel();
            this.linkLabel_NetDescription = new System.Windows.Forms.LinkLabel();
            this.toolTip_cabNetDescription = new System.Windows.Forms.ToolTip(this.components);
            this.ipAddressControl_LCT = new IPAddressControlLib.IPAddressControl();
            this.crystalButton_CabinetAdvanceSetting = new Nova.NVControl.CrystalButton();
            this.seperatePanel_ModuleInfo = new Nova.Control.Panel.SeperatePanel();
            this.label_MoudleCol = new System.Windows.Forms.Label();
            this.label_MoudleRow = new System.Windows.Forms.Label();
            this.panel_moduleInfo = new System.Windows.Forms.Panel();
            this.checkBox_SameModuleSize = new System.Windows.Forms.CheckBox();
            this.numericUpDownEx_MoudleRow = new System.Windows.Forms.NumericUpDownEx();
            this.numericUpDownEx_MoudleCol = new System.Windows.Forms.NumericUpDownEx();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.panel_ModuleLocation = new System.Windows.Forms.Panel();
            this.groupBox_Manual = new System.Windows.Forms.GroupBox();
            this.lblModuleLocation = new System.Windows.Forms.Label();
            this.lblModuleSize = new System.Windows.Forms.Label();
            this.nudModuleCols = new Nova.Control.NumericUpDownWithoutNull();
            this.labelX = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.nudModuleRows = new Nova.Control.NumericUpDownWithoutNull();
            this.numericUpDown_StartRow = new Nova.Control.NumericUpDownWithoutNull();
            this.numericUpDown_StartCol = new Nova.Control.NumericUpDownWithoutNull();
            this.label2 = new System.Windows.Forms.Label();
            this.lblCaptureAreaInfo = new System.Windows.Forms.Label();
            this.btn_Auto = new VistaButtonTest.VistaButton();
            this.cbxManual = new System.Windows.Forms.CheckBox();
            this.label_TLRow = new System.Windows.Forms.Label();
            this.label_TLCol = new System.Windows.Forms.Label();
            this.label_cabPixCols = new System.Windows.Forms.Label();
            this.label_TLColRow = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label_cabPixRows = new System.Windows.Forms.Label();
            this.comboBox_cabCfgFileList = new System.Windows.Forms.ComboBox();
            this.btn_imgTest = new Nova.NVControl.CrystalButton();
            this.btn_setCabCoeSize = new Nova.NVControl.CrystalButton();
            this.label_cabResolution = new System.Windows.Forms.Label();
            this.label_figure = new System.Windows.Forms.Label();
            this.label_SelectMrvConfig = new System.Windows.Forms.Label();
            this.seperatePanel_cabSettings = new Nova.Control.Panel.SeperatePanel();
            this.panel_cabInfo = new System.Windows.Forms.Panel();
            this.numericUpDown_cabcoefCols = new System.Windows.Forms.NumericUpDownEx();
            this.numericUpDown_cabCoeStartRow = new System.Windows.Forms.NumericUpDownEx();
            this.numericUpDown_cabCoeRows = new System.Windows.Forms.NumericUpDownEx();
            this.numericUpDown_cabCoeStartCol = new System.Windows.Forms.NumericUpDownEx();
            this.panel_cfgFileList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_mrvConfig)).BeginInit();
            this.panel_LCTVer.SuspendLayout();
            this.panel_moduleInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEx_MoudleRow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEx_MoudleCol)).BeginInit();
            this.panel_ModuleLocation.SuspendLayout();
            this.groupBox_Manual.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudModuleCols)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudModuleRows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartRow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartCol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel_cabInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_cabcoefCols)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_cabCoeStartRow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_cabCoeRows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_cabCoeStartCol)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_disConnect
            // 
            this.btn_disConnect.BackColor = System.Drawing.Color.DodgerBlue;
            this.btn_disConnect.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_disConnect.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_disConnect.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_disConnect.ButtonCornorRadius = 3;
            this.btn_disConnect.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.btn_disConnect.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.btn_disConnect.Enabled = false;
            this.btn_disConnect.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btn_disConnect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_disConnect.IsButtonFoucs = false;
            this.btn_disConnect.Location = new System.Drawing.Point(472, 77);
            this.btn_disConnect.Name = "btn_disConnect";
            this.btn_disConnect.Size = new System.Drawing.Size(77, 32);
            this.btn_disConnect.TabIndex = 18;
            this.btn_disConnect.Text = "断开";
            this.btn_disConnect.UseVisualStyleBackColor = false;
            this.btn_disConnect.Click += new System.EventHandler(this.btn_disConnect_Click);
            // 
            // textBox_controlPort
            // 
            this.textBox_controlPort.Location = new System.Drawing.Point(282, 84);
            this.textBox_controlPort.Name = "textBox_controlPort";
            this.textBox_controlPort.Size = new System.Drawing.Size(43, 21);
            this.textBox_controlPort.TabIndex = 4;
            this.textBox_controlPort.Text = "8080";
            // 
            // label_Port
            // 
            this.label_Port.AutoSize = true;
            this.label_Port.Location = new System.Drawing.Point(235, 87);
            this.label_Port.Name = "label_Port";
            this.label_Port.Size = new System.Drawing.Size(35, 12);
            this.label_Port.TabIndex = 3;
            this.label_Port.Text = "端口:";
            // 
            // label_IP
            // 
            this.label_IP.AutoSize = true;
            this.label_IP.Location = new System.Drawing.Point(35, 89);
            this.label_IP.Name = "label_IP";
            this.label_IP.Size = new System.Drawing.Size(71, 12);
            this.label_IP.TabIndex = 1;
            this.label_IP.Text = "NovaLCT IP:";
            // 
            // btn_connect
            // 
            this.btn_connect.BackColor = System.Drawing.Color.DodgerBlue;
            this.btn_connect.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_connect.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_connect.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_connect.ButtonCornorRadius = 3;
            this.btn_connect.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.btn_connect.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.btn_connect.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btn_connect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_connect.IsButtonFoucs = false;
            this.btn_connect.Location = new System.Drawing.Point(380, 77);
            this.btn_connect.Name = "btn_connect";
            this.btn_connect.Size = new System.Drawing.Size(77, 32);
            this.btn_connect.TabIndex = 17;
            this.btn_connect.Text = "连接";
            this.btn_connect.UseVisualStyleBackColor = false;
            this.btn_connect.Click += new System.EventHandler(this.btn_connect_Click);
            // 
            // label_LCTLoadSquare
            // 
            this.label_LCTLoadSquare.Location = new System.Drawing.Point(35, 145);
            this.label_LCTLoadSquare.Name = "label_LCTLoadSquare";
            this.label_LCTLoadSquare.Size = new System.Drawing.Size(112, 12);
            this.label_LCTLoadSquare.TabIndex = 74;
            this.label_LCTLoadSquare.Text = "LCT带载区域面积：";
            // 
            // btn_sendCabCfgFileToLCT
            // 
            this.btn_sendCabCfgFileToLCT.BackColor = System.Drawing.Color.DodgerBlue;
            this.btn_sendCabCfgFileToLCT.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_sendCabCfgFileToLCT.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_sendCabCfgFileToLCT.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_sendCabCfgFileToLCT.ButtonCornorRadius = 3;
            this.btn_sendCabCfgFileToLCT.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.btn_sendCabCfgFileToLCT.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.btn_sendCabCfgFileToLCT.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btn_sendCabCfgFileToLCT.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_sendCabCfgFileToLCT.IsButtonFoucs = false;
            this.btn_sendCabCfgFileToLCT.Location = new System.Drawing.Point(346, 113);
            this.btn_sendCabCfgFileToLCT.Name = "btn_sendCabCfgFileToLCT";
            this.btn_sendCabCfgFileToLCT.Size = new System.Drawing.Size(114, 32);
            this.btn_sendCabCfgFileToLCT.TabIndex = 76;
            this.btn_sendCabCfgFileToLCT.Text = "发送文件至接收卡";
            this.btn_sendCabCfgFileToLCT.UseVisualStyleBackColor = false;
            this.btn_sendCabCfgFileToLCT.Click += new System.EventHandler(this.btn_sendCabinetCfgToLCT_Click);
            // 
            // btn_saveCabinetCfgFile
            // 
            this.btn_saveCabinetCfgFile.BackColor = System.Drawing.Color.DodgerBlue;
            this.btn_saveCabinetCfgFile.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_saveCabinetCfgFile.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_saveCabinetCfgFile.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_saveCabinetCfgFile.ButtonCornorRadius = 3;
            this.btn_saveCabinetCfgFile.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.btn_saveCabinetCfgFile.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.btn_saveCabinetCfgFile.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btn_saveCabinetCfgFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_saveCabinetCfgFile.IsButtonFoucs = false;
            this.btn_saveCabinetCfgFile.Location = new System.Drawing.Point(10, 113);
            this.btn_saveCabinetCfgFile.Name = "btn_saveCabinetCfgFile";
            this.btn_saveCabinetCfgFile.Size = new System.Drawing.Size(127, 32);
            this.btn_saveCabinetCfgFile.TabIndex = 77;
            this.btn_saveCabinetCfgFile.Text = "获取接收卡参数文件";
            this.btn_saveCabinetCfgFile.UseVisualStyleBackColor = false;
            this.btn_saveCabinetCfgFile.Click += new System.EventHandler(this.btn_saveCabinetCfg_Click);
            // 
            // label_screenWidth
            // 
            this.label_screenWidth.AutoSize = true;
            this.label_screenWidth.Location = new System.Drawing.Point(255, 145);
            this.label_screenWidth.Name = "label_screenWidth";
            this.label_screenWidth.Size = new System.Drawing.Size(23, 12);
            this.label_screenWidth.TabIndex = 110;
            this.label_screenWidth.Text = "128";
            // 
            // label_screenHeight
            // 
            this.label_screenHeight.AutoSize = true;
            this.label_screenHeight.Location = new System.Drawing.Point(391, 144);
            this.label_screenHeight.Name = "label_screenHeight";
            this.label_screenHeight.Size = new System.Drawing.Size(17, 12);
            this.label_screenHeight.TabIndex = 111;
            this.label_screenHeight.Text = "96";
            // 
            // label_LCTLoadPixRows
            // 
            this.label_LCTLoadPixRows.AutoSize = true;
            this.label_LCTLoadPixRows.Location = new System.Drawing.Point(327, 145);
            this.label_LCTLoadPixRows.Name = "label_LCTLoadPixRows";
            this.label_LCTLoadPixRows.Size = new System.Drawing.Size(35, 12);
            this.label_LCTLoadPixRows.TabIndex = 113;
            this.label_LCTLoadPixRows.Text = "行数:";
            // 
            // label_LCTLoadPixCols
            // 
            this.label_LCTLoadPixCols.AutoSize = true;
            this.label_LCTLoadPixCols.Location = new System.Drawing.Point(196, 145);
            this.label_LCTLoadPixCols.Name = "label_LCTLoadPixCols";
            this.label_LCTLoadPixCols.Size = new System.Drawing.Size(35, 12);
            this.label_LCTLoadPixCols.TabIndex = 111;
            this.label_LCTLoadPixCols.Text = "列数:";
            // 
            // panel_cfgFileList
            // 
            this.panel_cfgFileList.Controls.Add(this.crystalButton1);
            this.panel_cfgFileList.Controls.Add(this.dataGridView_mrvConfig);
            this.panel_cfgFileList.Controls.Add(this.btn_saveCabinetCfgFile);
            this.panel_cfgFileList.Controls.Add(this.btn_clear);
            this.panel_cfgFileList.Controls.Add(this.btn_sendCabCfgFileToLCT);
            this.panel_cfgFileList.Enabled = false;
            this.panel_cfgFileList.Location = new System.Drawing.Point(13, 200);
            this.panel_cfgFileList.Margin = new System.Windows.Forms.Padding(2);
            this.panel_cfgFileList.Name = "panel_cfgFileList";
            this.panel_cfgFileList.Size = new System.Drawing.Size(550, 158);
            this.panel_cfgFileList.TabIndex = 110;
            // 
            // crystalButton1
            // 
            this.crystalButton1.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton1.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton1.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton1.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton1.ButtonCornorRadius = 3;
            this.crystalButton1.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton1.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton1.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton1.IsButtonFoucs = false;
            this.crystalButton1.Location = new System.Drawing.Point(217, 113);
            this.crystalButton1.Name = "crystalButton1";
            this.crystalButton1.Size = new System.Drawing.Size(77, 32);
            this.crystalButton1.TabIndex = 119;
            this.crystalButton1.Text = "清空";
            this.crystalButton1.UseVisualStyleBackColor = false;
            this.crystalButton1.Visible = false;
            this.crystalButton1.Click += new System.EventHandler(this.crystalButton1_Click);
            // 
            // dataGridView_mrvConfig
            // 
            this.dataGridView_mrvConfig.AllowUserToAddRows = false;
            this.dataGridView_mrvConfig.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_mrvConfig.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_Sender,
            this.Column_Port,
            this.Column_MrvIndex,
            this.Column_MrvConfig,
            this.Column_Import});
            this.dataGridView_mrvConfig.Location = new System.Drawing.Point(10, 12);
            this.dataGridView_mrvConfig.Name = "dataGridView_mrvConfig";
            this.dataGridView_mrvConfig.ReadOnly = true;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridView_mrvConfig.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView_mrvConfig.RowTemplate.Height = 23;
            this.dataGridView_mrvConfig.Size = new System.Drawing.Size(526, 89);
            this.dataGridView_mrvConfig.TabIndex = 118;
            this.dataGridView_mrvConfig.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_mrvConfig_CellClick);
            // 
            // Column_Sender
            // 
            this.Column_Sender.HeaderText = "发送卡";
            this.Column_Sender.Name = "Column_Sender";
            this.Column_Sender.ReadOnly = true;
            this.Column_Sender.Width = 70;
            // 
            // Column_Port
            // 
            this.Column_Port.HeaderText = "网口";
            this.Column_Port.Name = "Column_Port";
            this.Column_Port.ReadOnly = true;
            this.Column_Port.Width = 60;
            // 
            // Column_MrvIndex
            // 
            this.Column_MrvIndex.HeaderText = "接收卡";
            this.Column_MrvIndex.Name = "Column_MrvIndex";
            this.Column_MrvIndex.ReadOnly = true;
            this.Column_MrvIndex.Width = 70;
            // 
            // Column_MrvConfig
            // 
            this.Column_MrvConfig.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column_MrvConfig.HeaderText = "文件";
            this.Column_MrvConfig.Name = "Column_MrvConfig";
            this.Column_MrvConfig.ReadOnly = true;
            this.Column_MrvConfig.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // Column_Import
            // 
            this.Column_Import.HeaderText = "修改";
            this.Column_Import.Name = "Column_Import";
            this.Column_Import.ReadOnly = true;
            this.Column_Import.Width = 50;
            // 
            // btn_clear
            // 
            this.btn_clear.BackColor = System.Drawing.Color.DodgerBlue;
            this.btn_clear.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_clear.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_clear.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_clear.ButtonCornorRadius = 3;
            this.btn_clear.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.btn_clear.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.btn_clear.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btn_clear.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_clear.IsButtonFoucs = false;
            this.btn_clear.Location = new System.Drawing.Point(466, 113);
            this.btn_clear.Name = "btn_clear";
            this.btn_clear.Size = new System.Drawing.Size(77, 32);
            this.btn_clear.TabIndex = 80;
            this.btn_clear.Text = "清空";
            this.btn_clear.UseVisualStyleBackColor = false;
            this.btn_clear.Click += new System.EventHandler(this.btn_clear_Click);
            // 
            // panel_LCTVer
            // 
            this.panel_LCTVer.Controls.Add(this.radioButton_N200LCT);
            this.panel_LCTVer.Controls.Add(this.radioButton_M3LCT);
            this.panel_LCTVer.Controls.Add(this.label_LCTVer);
            this.panel_LCTVer.Location = new System.Drawing.Point(13, 2);
            this.panel_LCTVer.Margin = new System.Windows.Forms.Padding(2);
            this.panel_LCTVer.Name = "panel_LCTVer";
            this.panel_LCTVer.Size = new System.Drawing.Size(550, 31);
            this.panel_LCTVer.TabIndex = 111;
            this.panel_LCTVer.Visible = false;
            // 
            // radioButton_N200LCT
            // 
            this.radioButton_N200LCT.AutoSize = true;
            this.radioButton_N200LCT.Location = new System.Drawing.Point(378, 10);
            this.radioButton_N200LCT.Margin = new System.Windows.Forms.Padding(2);
            this.radioButton_N200LCT.Name = "radioButton_N200LCT";
            this.radioButton_N200LCT.Size = new System.Drawing.Size(119, 16);
            this.radioButton_N200LCT.TabIndex = 2;
            this.radioButton_N200LCT.Text = "N200系列（二代）";
            this.radioButton_N200LCT.UseVisualStyleBackColor = true;
            this.radioButton_N200LCT.CheckedChanged += new System.EventHandler(this.radioButton_NLCT_CheckedChanged);
            // 
            // radioButton_M3LCT
            // 
            this.radioButton_M3LCT.AutoSize = true;
            this.radioButton_M3LCT.Checked = true;
            this.radioButton_M3LCT.Location = new System.Drawing.Point(228, 10);
            this.radioButton_M3LCT.Margin = new System.Windows.Forms.Padding(2);
            this.radioButton_M3LCT.Name = "radioButton_M3LCT";
            this.radioButton_M3LCT.Size = new System.Drawing.Size(107, 16);
            this.radioButton_M3LCT.TabIndex = 1;
            this.radioButton_M3LCT.TabStop = true;
            this.radioButton_M3LCT.Text = "M3系列（三代）";
            this.radioButton_M3LCT.UseVisualStyleBackColor = true;
            this.radioButton_M3LCT.CheckedChanged += new System.EventHandler(this.radioButton_MLCT_CheckedChanged);
            // 
            // label_LCTVer
            // 
            this.label_LCTVer.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_LCTVer.Location = new System.Drawing.Point(26, 12);
            this.label_LCTVer.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_LCTVer.Name = "label_LCTVer";
            this.label_LCTVer.Size = new System.Drawing.Size(196, 12);
            this.label_LCTVer.TabIndex = 0;
            this.label_LCTVer.Text = "NovaLCT控制系统型号：";
            // 
            // seperatePanel_onlineCalibration
            // 
            this.seperatePanel_onlineCalibration.ColorGradualType = Nova.Control.Panel.GradualColorPanel.GradualType.Horizontal;
            this.seperatePanel_onlineCalibration.GradualStartColor = System.Drawing.Color.RoyalBlue;
            this.seperatePanel_onlineCalibration.GradualStopColor = System.Drawing.Color.White;
            this.seperatePanel_onlineCalibration.Location = new System.Drawing.Point(23, 49);
            this.seperatePanel_onlineCalibration.Name = "seperatePanel_onlineCalibration";
            this.seperatePanel_onlineCalibration.SeperateLineHeight = 2;
            this.seperatePanel_onlineCalibration.Size = new System.Drawing.Size(524, 19);
            this.seperatePanel_onlineCalibration.TabIndex = 112;
            this.seperatePanel_onlineCalibration.Text = "联机校正";
            // 
            // seperatePanel_LCTCfgFile
            // 
            this.seperatePanel_LCTCfgFile.ColorGradualType = Nova.Control.Panel.GradualColorPanel.GradualType.Horizontal;
            this.seperatePanel_LCTCfgFile.GradualStartColor = System.Drawing.Color.RoyalBlue;
            this.seperatePanel_LCTCfgFile.GradualStopColor = System.Drawing.Color.White;
            this.seperatePanel_LCTCfgFile.Location = new System.Drawing.Point(23, 176);
            this.seperatePanel_LCTCfgFile.Name = "seperatePanel_LCTCfgFile";
            this.seperatePanel_LCTCfgFile.SeperateLineHeight = 2;
            this.seperatePanel_LCTCfgFile.Size = new System.Drawing.Size(533, 19);
            this.seperatePanel_LCTCfgFile.TabIndex = 114;
            this.seperatePanel_LCTCfgFile.Text = "接收卡参数文件";
            // 
            // linkLabel_NetDescription
            // 
            this.linkLabel_NetDescription.Location = new System.Drawing.Point(428, 505);
            this.linkLabel_NetDescription.Name = "linkLabel_NetDescription";
            this.linkLabel_NetDescription.Size = new System.Drawing.Size(139, 34);
            this.linkLabel_NetDescription.TabIndex = 115;
            this.linkLabel_NetDescription.TabStop = true;
            this.linkLabel_NetDescription.Text = "箱体控制说明";
            this.linkLabel_NetDescription.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.linkLabel_NetDescription.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_NetDescription_LinkClicked);
            this.linkLabel_NetDescription.MouseEnter += new System.EventHandler(this.linkLabel_NetDescription_MouseEnter);
            this.linkLabel_NetDescription.MouseLeave += new System.EventHandler(this.linkLabel_NetDescription_MouseLeave);
            // 
            // ipAddressControl_LCT
            // 
            this.ipAddressControl_LCT.AllowInternalTab = false;
            this.ipAddressControl_LCT.AutoHeight = true;
            this.ipAddressControl_LCT.BackColor = System.Drawing.SystemColors.Window;
            this.ipAddressControl_LCT.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipAddressControl_LCT.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ipAddressControl_LCT.Location = new System.Drawing.Point(113, 84);
            this.ipAddressControl_LCT.MinimumSize = new System.Drawing.Size(96, 21);
            this.ipAddressControl_LCT.Name = "ipAddressControl_LCT";
            this.ipAddressControl_LCT.ReadOnly = false;
            this.ipAddressControl_LCT.Size = new System.Drawing.Size(116, 21);
            this.ipAddressControl_LCT.TabIndex = 116;
            this.ipAddressControl_LCT.Text = "...";
            // 
            // crystalButton_CabinetAdvanceSetting
            // 
            this.crystalButton_CabinetAdvanceSetting.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_CabinetAdvanceSetting.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_CabinetAdvanceSetting.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_CabinetAdvanceSetting.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_CabinetAdvanceSetting.ButtonCornorRadius = 3;
            this.crystalButton_CabinetAdvanceSetting.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_CabinetAdvanceSetting.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_CabinetAdvanceSetting.Enabled = false;
            this.crystalButton_CabinetAdvanceSetting.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_CabinetAdvanceSetting.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_CabinetAdvanceSetting.IsButtonFoucs = false;
            this.crystalButton_CabinetAdvanceSetting.Location = new System.Drawing.Point(472, 135);
            this.crystalButton_CabinetAdvanceSetting.Name = "crystalButton_CabinetAdvanceSetting";
            this.crystalButton_CabinetAdvanceSetting.Size = new System.Drawing.Size(77, 32);
            this.crystalButton_CabinetAdvanceSetting.TabIndex = 81;
            this.crystalButton_CabinetAdvanceSetting.Text = "高级设置";
            this.crystalButton_CabinetAdvanceSetting.UseVisualStyleBackColor = false;
            this.crystalButton_CabinetAdvanceSetting.Click += new System.EventHandler(this.crystalButton_CabinetAdvanceSetting_Click);
            // 
            // seperatePanel_ModuleInfo
            // 
            this.seperatePanel_ModuleInfo.ColorGradualType = Nova.Control.Panel.GradualColorPanel.GradualType.Horizontal;
            this.seperatePanel_ModuleInfo.GradualStartColor = System.Drawing.Color.RoyalBlue;
            this.seperatePanel_ModuleInfo.GradualStopColor = System.Drawing.Color.White;
            this.seperatePanel_ModuleInfo.Location = new System.Drawing.Point(7, 3);
            this.seperatePanel_ModuleInfo.Name = "seperatePanel_ModuleInfo";
            this.seperatePanel_ModuleInfo.SeperateLineHeight = 2;
            this.seperatePanel_ModuleInfo.Size = new System.Drawing.Size(533, 19);
            this.seperatePanel_ModuleInfo.TabIndex = 117;
            this.seperatePanel_ModuleInfo.Text = "灯板信息";
            // 
            // label_MoudleCol
            // 
            this.label_MoudleCol.Location = new System.Drawing.Point(22, 37);
            this.label_MoudleCol.Name = "label_MoudleCol";
            this.label_MoudleCol.Size = new System.Drawing.Size(112, 12);
            this.label_MoudleCol.TabIndex = 118;
            this.label_MoudleCol.Text = "灯板列数：";
            // 
            // label_MoudleRow
            // 
            this.label_MoudleRow.Location = new System.Drawing.Point(283, 37);
            this.label_MoudleRow.Name = "label_MoudleRow";
            this.label_MoudleRow.Size = new System.Drawing.Size(112, 12);
            this.label_MoudleRow.TabIndex = 119;
            this.label_MoudleRow.Text = "灯板行数：";
            // 
            // panel_moduleInfo
            // 
            this.panel_moduleInfo.Controls.Add(this.checkBox_SameModuleSize);
            this.panel_moduleInfo.Controls.Add(this.label_MoudleCol);
            this.panel_moduleInfo.Controls.Add(this.seperatePanel_ModuleInfo);
            this.panel_moduleInfo.Controls.Add(this.numericUpDownEx_MoudleRow);
            this.panel_moduleInfo.Controls.Add(this.label_MoudleRow);
            this.panel_moduleInfo.Controls.Add(this.numericUpDownEx_MoudleCol);
            this.panel_moduleInfo.Enabled = false;
            this.panel_moduleInfo.Location = new System.Drawing.Point(13, 363);
            this.panel_moduleInfo.Name = "panel_moduleInfo";
            this.panel_moduleInfo.Size = new System.Drawing.Size(543, 100);
            this.panel_moduleInfo.TabIndex = 121;
            // 
            // checkBox_SameModuleSize
            // 
            this.checkBox_SameModuleSize.AutoSize = true;
            this.checkBox_SameModuleSize.Checked = true;
            this.checkBox_SameModuleSize.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_SameModuleSize.Location = new System.Drawing.Point(21, 67);
            this.checkBox_SameModuleSize.Name = "checkBox_SameModuleSize";
            this.checkBox_SameModuleSize.Size = new System.Drawing.Size(96, 16);
            this.checkBox_SameModuleSize.TabIndex = 121;
            this.checkBox_SameModuleSize.Text = "灯板大小一致";
            this.checkBox_SameModuleSize.UseVisualStyleBackColor = true;
            this.checkBox_SameModuleSize.Click += new System.EventHandler(this.checkBox_SameModuleSize_Click);
            // 
            // numericUpDownEx_MoudleRow
            // 
            this.numericUpDownEx_MoudleRow.Location = new System.Drawing.Point(413, 33);
            this.numericUpDownEx_MoudleRow.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numericUpDownEx_MoudleRow.Minimum = new decimal(new int[] { 6, 0, 0, 0 });
            this.numericUpDownEx_MoudleRow.Name = "numericUpDownEx_MoudleRow";
            this.numericUpDownEx_MoudleRow.Size = new System.Drawing.Size(44, 21);
            this.numericUpDownEx_MoudleRow.TabIndex = 120;
            this.numericUpDownEx_MoudleRow.Tag = "128";
            this.numericUpDownEx_MoudleRow.Value = new decimal(new int[] { 128, 0, 0, 0 });
            this.numericUpDownEx_MoudleRow.ValueChanged += new System.EventHandler(this.numericUpDownEx_MoudleRow_ValueChanged);
            // 
            // numericUpDownEx_MoudleCol
            // 
            this.numericUpDownEx_MoudleCol.Location = new System.Drawing.Point(147, 33);
            this.numericUpDownEx_MoudleCol.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numericUpDownEx_MoudleCol.Minimum = new decimal(new int[] { 6, 0, 0, 0 });
            this.numericUpDownEx_MoudleCol.Name = "numericUpDownEx_MoudleCol";
            this.numericUpDownEx_MoudleCol.Size = new System.Drawing.Size(44, 21);
            this.numericUpDownEx_MoudleCol.TabIndex = 114;
            this.numericUpDownEx_MoudleCol.Tag = "128";
            this.numericUpDownEx_MoudleCol.Value = new decimal(new int[] { 128, 0, 0, 0 });
            this.numericUpDownEx_MoudleCol.ValueChanged += new System.EventHandler(this.numericUpDownEx_MoudleCol_ValueChanged);
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "openFileDialog1";
            // 
            // panel_ModuleLocation
            // 
            this.panel_ModuleLocation.Controls.Add(this.groupBox_Manual);
            this.panel_ModuleLocation.Controls.Add(this.lblCaptureAreaInfo);
            this.panel_ModuleLocation.Controls.Add(this.btn_Auto);
            this.panel_ModuleLocation.Controls.Add(this.cbxManual);
            this.panel_ModuleLocation.Location = new System.Drawing.Point(13, 363);
            this.panel_ModuleLocation.Name = "panel_ModuleLocation";
            this.panel_ModuleLocation.Size = new System.Drawing.Size(550, 191);
            this.panel_ModuleLocation.TabIndex = 122;
            this.panel_ModuleLocation.Visible = false;
            // 
            // groupBox_Manual
            // 
            this.groupBox_Manual.Controls.Add(this.lblModuleLocation);
            this.groupBox_Manual.Controls.Add(this.lblModuleSize);
            this.groupBox_Manual.Controls.Add(this.nudModuleCols);
            this.groupBox_Manual.Controls.Add(this.labelX);
            this.groupBox_Manual.Controls.Add(this.label3);
            this.groupBox_Manual.Controls.Add(this.nudModuleRows);
            this.groupBox_Manual.Controls.Add(this.numericUpDown_StartRow);
            this.groupBox_Manual.Controls.Add(this.numericUpDown_StartCol);
            this.groupBox_Manual.Controls.Add(this.label2);
            this.groupBox_Manual.Enabled = false;
            this.groupBox_Manual.Location = new System.Drawing.Point(14, 49);
            this.groupBox_Manual.Name = "groupBox_Manual";
            this.groupBox_Manual.Size = new System.Drawing.Size(240, 96);
            this.groupBox_Manual.TabIndex = 157;
            this.groupBox_Manual.TabStop = false;
            // 
            // lblModuleLocation
            // 
            this.lblModuleLocation.AutoEllipsis = true;
            this.lblModuleLocation.Location = new System.Drawing.Point(6, 14);
            this.lblModuleLocation.Name = "lblModuleLocation";
            this.lblModuleLocation.Size = new System.Drawing.Size(70, 18);
            this.lblModuleLocation.TabIndex = 1;
            this.lblModuleLocation.Text = "开始坐标：";
            this.lblModuleLocation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblModuleSize
            // 
            this.lblModuleSize.AutoEllipsis = true;
            this.lblModuleSize.Location = new System.Drawing.Point(6, 62);
            this.lblModuleSize.Name = "lblModuleSize";
            this.lblModuleSize.Size = new System.Drawing.Size(70, 18);
            this.lblModuleSize.TabIndex = 2;
            this.lblModuleSize.Text = "灯板大小：";
            this.lblModuleSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudModuleCols
            // 
            this.nudModuleCols.Location = new System.Drawing.Point(107, 62);
            this.nudModuleCols.Maximum = new decimal(new int[] { 128, 0, 0, 0 });
            this.nudModuleCols.Name = "nudModuleCols";
            this.nudModuleCols.Size = new System.Drawing.Size(48, 21);
            this.nudModuleCols.TabIndex = 3;
            this.nudModuleCols.Value = new decimal(new int[] { 16, 0, 0, 0 });
            this.nudModuleCols.ValueChanged += new System.EventHandler(this.nudModuleRows_ValueChanged);
            this.nudModuleCols.Validating += new System.ComponentModel.CancelEventHandler(this.nudModuleRows_Validating);
            // 
            // labelX
            // 
            this.labelX.AutoSize = true;
            this.labelX.Location = new System.Drawing.Point(161, 67);
            this.labelX.Name = "labelX";
            this.labelX.Size = new System.Drawing.Size(11, 12);
            this.labelX.TabIndex = 4;
            this.labelX.Text = "X";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(83, 17);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 12);
            this.label3.TabIndex = 9;
            this.label3.Text = "X:";
            // 
            // nudModuleRows
            // 
            this.nudModuleRows.Location = new System.Drawing.Point(178, 62);
            this.nudModuleRows.Maximum = new decimal(new int[] { 128, 0, 0, 0 });
            this.nudModuleRows.Name = "nudModuleRows";
            this.nudModuleRows.Size = new System.Drawing.Size(48, 21);
            this.nudModuleRows.TabIndex = 5;
            this.nudModuleRows.Value = new decimal(new int[] { 16, 0, 0, 0 });
            this.nudModuleRows.ValueChanged += new System.EventHandler(this.nudModuleRows_ValueChanged);
            this.nudModuleRows.Validating += new System.ComponentModel.CancelEventHandler(this.nudModuleRows_Validating);
            // 
            // numericUpDown_StartRow
            // 
            this.numericUpDown_StartRow.Location = new System.Drawing.Point(177, 12);
            this.numericUpDown_StartRow.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericUpDown_StartRow.Name = "numericUpDown_StartRow";
            this.numericUpDown_StartRow.Size = new System.Drawing.Size(48, 21);
            this.numericUpDown_StartRow.TabIndex = 8;
            this.numericUpDown_StartRow.ValueChanged += new System.EventHandler(this.nudModuleRows_ValueChanged);
            this.numericUpDown_StartRow.Validating += new System.ComponentModel.CancelEventHandler(this.nudModuleRows_Validating);
            // 
            // numericUpDown_StartCol
            // 
            this.numericUpDown_StartCol.Location = new System.Drawing.Point(106, 12);
            this.numericUpDown_StartCol.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericUpDown_StartCol.Name = "numericUpDown_StartCol";
            this.numericUpDown_StartCol.Size = new System.Drawing.Size(48, 21);
            this.numericUpDown_StartCol.TabIndex = 6;
            this.numericUpDown_StartCol.ValueChanged += new System.EventHandler(this.nudModuleRows_ValueChanged);
            this.numericUpDown_StartCol.Validating += new System.ComponentModel.CancelEventHandler(this.nudModuleRows_Validating);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(160, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 7;
            this.label2.Text = "Y:";
            // 
            // lblCaptureAreaInfo
            // 
            this.lblCaptureAreaInfo.AutoEllipsis = true;
            this.lblCaptureAreaInfo.Location = new System.Drawing.Point(13, 153);
            this.lblCaptureAreaInfo.Name = "lblCaptureAreaInfo";
            this.lblCaptureAreaInfo.Size = new System.Drawing.Size(382, 29);
            this.lblCaptureAreaInfo.TabIndex = 156;
            this.lblCaptureAreaInfo.Text = "待采集区域：开始坐标：（0,0）显示大小:(32,32)";
            // 
            // btn_Auto
            // 
            this.btn_Auto.BackColor = System.Drawing.Color.Transparent;
            this.btn_Auto.Location = new System.Drawing.Point(260, 80);
            this.btn_Auto.Name = "btn_Auto";
            this.btn_Auto.Size = new System.Drawing.Size(115, 40);
            this.btn_Auto.TabIndex = 155;
            this.btn_Auto.Text = "辅助识别";
            this.btn_Auto.Click += new System.EventHandler(this.btn_Auto_Click);
            // 
            // cbxManual
            // 
            this.cbxManual.AutoSize = true;
            this.cbxManual.Location = new System.Drawing.Point(15, 16);
            this.cbxManual.Name = "cbxManual";
            this.cbxManual.Size = new System.Drawing.Size(120, 16);
            this.cbxManual.TabIndex = 154;
            this.cbxManual.Text = "手动设置灯板位置";
            this.cbxManual.UseVisualStyleBackColor = true;
            this.cbxManual.Click += new System.EventHandler(this.cbxManual_Click);
            // 
            // label_TLRow
            // 
            this.label_TLRow.AutoSize = true;
            this.label_TLRow.Location = new System.Drawing.Point(260, 112);
            this.label_TLRow.Name = "label_TLRow";
            this.label_TLRow.Size = new System.Drawing.Size(35, 12);
            this.label_TLRow.TabIndex = 94;
            this.label_TLRow.Text = "行号:";
            // 
            // label_TLCol
            // 
            this.label_TLCol.AutoSize = true;
            this.label_TLCol.Location = new System.Drawing.Point(146, 111);
            this.label_TLCol.Name = "label_TLCol";
            this.label_TLCol.Size = new System.Drawing.Size(35, 12);
            this.label_TLCol.TabIndex = 92;
            this.label_TLCol.Text = "列号:";
            // 
            // label_cabPixCols
            // 
            this.label_cabPixCols.AutoSize = true;
            this.label_cabPixCols.Location = new System.Drawing.Point(145, 49);
            this.label_cabPixCols.Name = "label_cabPixCols";
            this.label_cabPixCols.Size = new System.Drawing.Size(35, 12);
            this.label_cabPixCols.TabIndex = 96;
            this.label_cabPixCols.Text = "列数:";
            // 
            // label_TLColRow
            // 
            this.label_TLColRow.AutoSize = true;
            this.label_TLColRow.Location = new System.Drawing.Point(25, 109);
            this.label_TLColRow.Name = "label_TLColRow";
            this.label_TLColRow.Size = new System.Drawing.Size(101, 12);
            this.label_TLColRow.TabIndex = 104;
            this.label_TLColRow.Text = "左上角起始行列：";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Enabled = false;
            this.pictureBox1.Image = global::BriraRia.Cabinet.Properties.Resources.C_1坐标;
            this.pictureBox1.Location = new System.Drawing.Point(463, 26);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(55, 49);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 110;
            this.pictureBox1.TabStop = false;
            // 
            // label_cabPixRows
            // 
            this.label_cabPixRows.AutoSize = true;
            this.label_cabPixRows.Location = new System.Drawing.Point(259, 49);
            this.label_cabPixRows.Name = "label_cabPixRows";
            this.label_cabPixRows.Size = new System.Drawing.Size(35, 12);
            this.label_cabPixRows.TabIndex = 98;
            this.label_cabPixRows.Text = "行数:";
            // 
            // comboBox_cabCfgFileList
            // 
            this.comboBox_cabCfgFileList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_cabCfgFileList.FormattingEnabled = true;
            this.comboBox_cabCfgFileList.Location = new System.Drawing.Point(232, 22);
            this.comboBox_cabCfgFileList.Name = "comboBox_cabCfgFileList";
            this.comboBox_cabCfgFileList.Size = new System.Drawing.Size(163, 20);
            this.comboBox_cabCfgFileList.TabIndex = 79;
            this.comboBox_cabCfgFileList.Visible = false;
            this.comboBox_cabCfgFileList.SelectedIndexChanged += new System.EventHandler(this.comboBox_cabCfgFileList_SelectedIndexChanged);
            // 
            // btn_imgTest
            // 
            this.btn_imgTest.BackColor = System.Drawing.Color.DodgerBlue;
            this.btn_imgTest.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_imgTest.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_imgTest.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_imgTest.ButtonCornorRadius = 3;
            this.btn_imgTest.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.btn_imgTest.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.btn_imgTest.Enabled = false;
            this.btn_imgTest.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btn_imgTest.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_imgTest.IsButtonFoucs = false;
            this.btn_imgTest.Location = new System.Drawing.Point(459, 100);
            this.btn_imgTest.Name = "btn_imgTest";
            this.btn_imgTest.Size = new System.Drawing.Size(77, 32);
            this.btn_imgTest.TabIndex = 75;
            this.btn_imgTest.Text = "画面测试";
            this.btn_imgTest.UseVisualStyleBackColor = false;
            this.btn_imgTest.Click += new System.EventHandler(this.btn_imgTest_Click);
            // 
            // btn_setCabCoeSize
            // 
            this.btn_setCabCoeSize.BackColor = System.Drawing.Color.DodgerBlue;
            this.btn_setCabCoeSize.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_setCabCoeSize.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_setCabCoeSize.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_setCabCoeSize.ButtonCornorRadius = 3;
            this.btn_setCabCoeSize.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.btn_setCabCoeSize.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.btn_setCabCoeSize.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btn_setCabCoeSize.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_setCabCoeSize.IsButtonFoucs = false;
            this.btn_setCabCoeSize.Location = new System.Drawing.Point(367, 100);
            this.btn_setCabCoeSize.Name = "btn_setCabCoeSize";
            this.btn_setCabCoeSize.Size = new System.Drawing.Size(77, 32);
            this.btn_setCabCoeSize.TabIndex = 100;
            this.btn_setCabCoeSize.Text = "设置";
            this.btn_setCabCoeSize.UseVisualStyleBackColor = false;
            this.btn_setCabCoeSize.Click += new System.EventHandler(this.btn_setCabCoeSize_Click);
            // 
            // label_cabResolution
            // 
            this.label_cabResolution.AutoSize = true;
            this.label_cabResolution.Location = new System.Drawing.Point(22, 49);
            this.label_cabResolution.Name = "label_cabResolution";
            this.label_cabResolution.Size = new System.Drawing.Size(47, 12);
            this.label_cabResolution.TabIndex = 102;
            this.label_cabResolution.Text = "分辨率:";
            // 
            // label_figure
            // 
            this.label_figure.Location = new System.Drawing.Point(380, 31);
            this.label_figure.Name = "label_figure";
            this.label_figure.Size = new System.Drawing.Size(77, 37);
            this.label_figure.TabIndex = 110;
            this.label_figure.Text = "坐标示意图：";
            this.label_figure.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_SelectMrvConfig
            // 
            this.label_SelectMrvConfig.Location = new System.Drawing.Point(84, 13);
            this.label_SelectMrvConfig.Name = "label_SelectMrvConfig";
            this.label_SelectMrvConfig.Size = new System.Drawing.Size(138, 36);
            this.label_SelectMrvConfig.TabIndex = 117;
            this.label_SelectMrvConfig.Text = "选择接收卡参数文件：";
            this.label_SelectMrvConfig.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_SelectMrvConfig.Visible = false;
            // 
            // seperatePanel_cabSettings
            // 
            this.seperatePanel_cabSettings.ColorGradualType = Nova.Control.Panel.GradualColorPanel.GradualType.Horizontal;
            this.seperatePanel_cabSettings.GradualStartColor = System.Drawing.Color.RoyalBlue;
            this.seperatePanel_cabSettings.GradualStopColor = System.Drawing.Color.White;
            this.seperatePanel_cabSettings.Location = new System.Drawing.Point(10, 9);
            this.seperatePanel_cabSettings.Name = "seperatePanel_cabSettings";
            this.seperatePanel_cabSettings.SeperateLineHeight = 2;
            this.seperatePanel_cabSettings.Size = new System.Drawing.Size(533, 19);
            this.seperatePanel_cabSettings.TabIndex = 113;
            this.seperatePanel_cabSettings.Text = "校正箱体配置";
            // 
            // panel_cabInfo
            // 
            this.panel_cabInfo.Controls.Add(this.seperatePanel_cabSettings);
            this.panel_cabInfo.Controls.Add(this.label_SelectMrvConfig);
            this.panel_cabInfo.Controls.Add(this.label_figure);
            this.panel_cabInfo.Controls.Add(this.label_cabResolution);
            this.panel_cabInfo.Controls.Add(this.btn_setCabCoeSize);
            this.panel_cabInfo.Controls.Add(this.btn_imgTest);
            this.panel_cabInfo.Controls.Add(this.comboBox_cabCfgFileList);
            this.panel_cabInfo.Controls.Add(this.label_cabPixRows);
            this.panel_cabInfo.Controls.Add(this.numericUpDown_cabcoefCols);
            this.panel_cabInfo.Controls.Add(this.pictureBox1);
            this.panel_cabInfo.Controls.Add(this.numericUpDown_cabCoeStartRow);
            this.panel_cabInfo.Controls.Add(this.numericUpDown_cabCoeRows);
            this.panel_cabInfo.Controls.Add(this.label_TLColRow);
            this.panel_cabInfo.Controls.Add(this.label_cabPixCols);
            this.panel_cabInfo.Controls.Add(this.label_TLCol);
            this.panel_cabInfo.Controls.Add(this.numericUpDown_cabCoeStartCol);
            this.panel_cabInfo.Controls.Add(this.label_TLRow);
            this.panel_cabInfo.Enabled = false;
            this.panel_cabInfo.Location = new System.Drawing.Point(606, 430);
            this.panel_cabInfo.Name = "panel_cabInfo";
            this.panel_cabInfo.Size = new System.Drawing.Size(550, 146);
            this.panel_cabInfo.TabIndex = 107;
            this.panel_cabInfo.Visible = false;
            // 
            // numericUpDown_cabcoefCols
            // 
            this.numericUpDown_cabcoefCols.Location = new System.Drawing.Point(186, 45);
            this.numericUpDown_cabcoefCols.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numericUpDown_cabcoefCols.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_cabcoefCols.Name = "numericUpDown_cabcoefCols";
            this.numericUpDown_cabcoefCols.Size = new System.Drawing.Size(44, 21);
            this.numericUpDown_cabcoefCols.TabIndex = 97;
            this.numericUpDown_cabcoefCols.Tag = "128";
            this.numericUpDown_cabcoefCols.Value = new decimal(new int[] { 128, 0, 0, 0 });
            // 
            // numericUpDown_cabCoeStartRow
            // 
            this.numericUpDown_cabCoeStartRow.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.numericUpDown_cabCoeStartRow.Location = new System.Drawing.Point(303, 107);
            this.numericUpDown_cabCoeStartRow.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_cabCoeStartRow.Name = "numericUpDown_cabCoeStartRow";
            this.numericUpDown_cabCoeStartRow.Size = new System.Drawing.Size(44, 21);
            this.numericUpDown_cabCoeStartRow.TabIndex = 95;
            this.numericUpDown_cabCoeStartRow.Tag = "1";
            this.numericUpDown_cabCoeStartRow.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_cabCoeRows
            // 
            this.numericUpDown_cabCoeRows.Location = new System.Drawing.Point(302, 45);
            this.numericUpDown_cabCoeRows.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numericUpDown_cabCoeRows.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_cabCoeRows.Name = "numericUpDown_cabCoeRows";
            this.numericUpDown_cabCoeRows.Size = new System.Drawing.Size(44, 21);
            this.numericUpDown_cabCoeRows.TabIndex = 99;
            this.numericUpDown_cabCoeRows.Tag = "96";
            this.numericUpDown_cabCoeRows.Value = new decimal(new int[] { 96, 0, 0, 0 });
            // 
            // numericUpDown_cabCoeStartCol
            // 
            this.numericUpDown_cabCoeStartCol.Location = new System.Drawing.Point(187, 106);
            this.numericUpDown_cabCoeStartCol.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_cabCoeStartCol.Name = "numericUpDown_cabCoeStartCol";
            this.numericUpDown_cabCoeStartCol.Size = new System.Drawing.Size(44, 21);
            this.numericUpDown_cabCoeStartCol.TabIndex = 93;
            this.numericUpDown_cabCoeStartCol.Tag = "1";
            this.numericUpDown_cabCoeStartCol.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // Tab_Net
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.crystalButton_CabinetAdvanceSetting);
            this.Controls.Add(this.ipAddressControl_LCT);
            this.Controls.Add(this.seperatePanel_LCTCfgFile);
            this.Controls.Add(this.label_screenWidth);
            this.Controls.Add(this.seperatePanel_onlineCalibration);
            this.Controls.Add(this.panel_LCTVer);
            this.Controls.Add(this.panel_cfgFileList);
            this.Controls.Add(this.panel_cabInfo);
            this.Controls.Add(this.label_screenHeight);
            this.Controls.Add(this.btn_disConnect);
            this.Controls.Add(this.label_LCTLoadPixRows);
            this.Controls.Add(this.textBox_controlPort);
            this.Controls.Add(this.label_LCTLoadPixCols);
            this.Controls.Add(this.label_Port);
            this.Controls.Add(this.label_IP);
            this.Controls.Add(this.btn_connect);
            this.Controls.Add(this.label_LCTLoadSquare);
            this.Controls.Add(this.linkLabel_NetDescription);
            this.Controls.Add(this.panel_moduleInfo);
            this.Controls.Add(this.panel_ModuleLocation);
            this.Name = "Tab_Net";
            this.Size = new System.Drawing.Size(588, 559);
            this.Load += new System.EventHandler(this.Tab_Net_Load);
            this.VisibleChanged += new System.EventHandler(this.Tab_Net_VisibleChanged);
            this.panel_cfgFileList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_mrvConfig)).EndInit();
            this.panel_LCTVer.ResumeLayout(false);
            this.panel_LCTVer.PerformLayout();
            this.panel_moduleInfo.ResumeLayout(false);
            this.panel_moduleInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEx_MoudleRow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEx_MoudleCol)).EndInit();
            this.panel_ModuleLocation.ResumeLayout(false);
            this.panel_ModuleLocation.PerformLayout();
            this.groupBox_Manual.ResumeLayout(false);
            this.groupBox_Manual.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudModuleCols)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudModuleRows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartRow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartCol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel_cabInfo.ResumeLayout(false);
            this.panel_cabInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_cabcoefCols)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_cabCoeStartRow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_cabCoeRows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_cabCoeStartCol)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Nova.NVControl.CrystalButton btn_disConnect;
        private Nova.Control.NumberTextBox textBox_controlPort;
        private System.Windows.Forms.Label label_Port;
        private System.Windows.Forms.Label label_IP;
        private Nova.NVControl.CrystalButton btn_connect;
        private System.Windows.Forms.Label label_LCTLoadSquare;
        private Nova.NVControl.CrystalButton btn_sendCabCfgFileToLCT;
        private Nova.NVControl.CrystalButton btn_saveCabinetCfgFile;
        private System.Windows.Forms.Label label_LCTLoadPixRows;
        private System.Windows.Forms.Label label_LCTLoadPixCols;
        private System.Windows.Forms.Label label_screenWidth;
        private System.Windows.Forms.Label label_screenHeight;
        private System.Windows.Forms.Panel panel_cfgFileList;
        private Nova.NVControl.CrystalButton btn_clear;
        private System.Windows.Forms.Panel panel_LCTVer;
        private System.Windows.Forms.Label label_LCTVer;
        private System.Windows.Forms.RadioButton radioButton_N200LCT;
        private System.Windows.Forms.RadioButton radioButton_M3LCT;
        private Nova.Control.Panel.SeperatePanel seperatePanel_onlineCalibration;
        private Nova.Control.Panel.SeperatePanel seperatePanel_LCTCfgFile;
        private System.Windows.Forms.LinkLabel linkLabel_NetDescription;
        private System.Windows.Forms.ToolTip toolTip_cabNetDescription;
        private IPAddressControlLib.IPAddressControl ipAddressControl_LCT;
        private Nova.NVControl.CrystalButton crystalButton_CabinetAdvanceSetting;
        private Nova.Control.Panel.SeperatePanel seperatePanel_ModuleInfo;
        private System.Windows.Forms.Label label_MoudleCol;
        private System.Windows.Forms.Label label_MoudleRow;
        private System.Windows.Forms.NumericUpDownEx numericUpDownEx_MoudleCol;
        private System.Windows.Forms.NumericUpDownEx numericUpDownEx_MoudleRow;
        private System.Windows.Forms.Panel panel_moduleInfo;
        private System.Windows.Forms.CheckBox checkBox_SameModuleSize;
        private System.Windows.Forms.DataGridView dataGridView_mrvConfig;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private Nova.NVControl.CrystalButton crystalButton1;
        private System.Windows.Forms.Panel panel_ModuleLocation;
        private System.Windows.Forms.GroupBox groupBox_Manual;
        private System.Windows.Forms.Label lblModuleLocation;
        private System.Windows.Forms.Label lblModuleSize;
        private Nova.Control.NumericUpDownWithoutNull nudModuleCols;
        private System.Windows.Forms.Label labelX;
        private System.Windows.Forms.Label label3;
        private Nova.Control.NumericUpDownWithoutNull nudModuleRows;
        private Nova.Control.NumericUpDownWithoutNull numericUpDown_StartRow;
        private Nova.Control.NumericUpDownWithoutNull numericUpDown_StartCol;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblCaptureAreaInfo;
        private VistaButtonTest.VistaButton btn_Auto;
        private System.Windows.Forms.CheckBox cbxManual;
        private System.Windows.Forms.Label label_TLRow;
        private System.Windows.Forms.NumericUpDownEx numericUpDown_cabCoeStartCol;
        private System.Windows.Forms.Label label_TLCol;
        private System.Windows.Forms.Label label_cabPixCols;
        private System.Windows.Forms.Label label_TLColRow;
        private System.Windows.Forms.NumericUpDownEx numericUpDown_cabCoeRows;
        private System.Windows.Forms.NumericUpDownEx numericUpDown_cabCoeStartRow;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.NumericUpDownEx numericUpDown_cabcoefCols;
        private System.Windows.Forms.Label label_cabPixRows;
        private System.Windows.Forms.ComboBox comboBox_cabCfgFileList;
        private Nova.NVControl.CrystalButton btn_imgTest;
        private Nova.NVControl.CrystalButton btn_setCabCoeSize;
        private System.Windows.Forms.Label label_cabResolution;
        private System.Windows.Forms.Label label_figure;
        private System.Windows.Forms.Label label_SelectMrvConfig;
        private Nova.Control.Panel.SeperatePanel seperatePanel_cabSettings;
        private System.Windows.Forms.Panel panel_cabInfo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Sender;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Port;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_MrvIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_MrvConfig;
        private System.Windows.Forms.DataGridViewButtonColumn Column_Import;
        #endregion
    }

}
