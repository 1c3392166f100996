/*
 * Connects the shared infrared thermometer object held on Form_Main through a serial port and baud
 * rate chosen from combo boxes, and edits its correction settings. On load the port list is
 * refilled and the three settings are read from the first CabinetParasData binding item.
 * Connecting stops an already open instrument, applies port and baud, calls Start and, on success,
 * pushes temperature, tolerance and stop time before SendData and stores them back in the binding
 * item. Each spinner change writes its value both to the instrument object and to the binding
 * item, so the two stay in step.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using Nova.CameraCtrl;
using Nova.LCT.GigabitSystem.DataClass;
using Nova.Windows.Forms;

namespace BriraRia.Cabinet
{
    public partial class Tab_MeasureTemprature : UserControl
    {
        #region declaration

        private byte[] data;
        private string str_TitleInfo = "提示";
        private string str_NoSelectCom = "请先选择串口";
        private string str_ConnectSuccess = "连接成功！";
        private string str_ConnectFailed = "连接失败！";
        private string str_RedTempDisconnect = "红外测温仪已断开！";
        /// <summary>
        /// Format for the current-temperature label; {0} is filled from CurrentTmpreture after a
        /// successful connect.
        /// </summary>
        private string str_lbl_CurTemprature = "当前温度：{0} ℃";
        #endregion

        public Tab_MeasureTemprature()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 窗口加载时，初始化相关数据
        /// </summary>
        private void Tab_MeasureTemprature_Load(object sender, EventArgs e)
        {
            // Index 5 of the designer's baud list selects 4800.
            this.comboBox_BaudTemp.SelectedIndex = 5;
            this.btn_disConnectLightGun.Enabled = false;
            this.btn_connectLightGun.Enabled = true;

            // The designer's placeholder items are replaced by the ports actually present; with
            // none found SelectedIndex stays -1, which the connect handler refuses.
            string[] SeriPorts = SerialPort.GetPortNames();
            this.comboBox_portNamesTemp.Items.Clear();
            this.comboBox_portNamesTemp.Items.AddRange(SeriPorts);
            if (this.comboBox_portNamesTemp.Items.Count > 0)
            {
                this.comboBox_portNamesTemp.SelectedIndex = 0;
            }

            // 从绑定对象中加载变量初值;
            this.LoadFromBidingsObject();
        }
    
        /// <summary>
        /// 从绑定对象中加载变量初值
        /// </summary>
        private void LoadFromBidingsObject()
        {
            // The first binding list item holds the cabinet settings, the same object
            // Tab_MeasureImage reads its save folder from.
            CabinetParasData projectData = (CabinetParasData)Form_Main.BindingParas.List[0];
            // 校正温度;
            if (projectData.CorrectTemprature <= this.numericUpDown_Temprature.Maximum &&
                projectData.CorrectTemprature >= this.numericUpDown_Temprature.Minimum)
            {
                // NumericUpDown.Value throws outside Minimum..Maximum, hence the range checks; an
                // out-of-range saved value leaves the designer default (45, 1 or 30). Setting
                // Value also raises ValueChanged, so the value is written back to the instrument
                // and binding item.
                this.numericUpDown_Temprature.Value = projectData.CorrectTemprature;
            }
            // 误差范围
            if (projectData.CorrectTempratureFiff <= this.numericUpDown_Diff.Maximum &&
                projectData.CorrectTempratureFiff >= this.numericUpDown_Diff.Minimum)
            {
                this.numericUpDown_Diff.Value = projectData.CorrectTempratureFiff;
            }
            // 无法达到温度停止时间
            if (projectData.OutOfReachTimeCout <= this.numericUpDown_NoReachTime.Maximum &&
                projectData.OutOfReachTimeCout >= this.numericUpDown_NoReachTime.Minimum)
            {
                this.numericUpDown_NoReachTime.Value = projectData.OutOfReachTimeCout;
            }
        }
        
        private void btn_connectLightGun_Click(object sender, EventArgs e)
        {
            if (this.comboBox_portNamesTemp.SelectedIndex == -1)
            {
                CustomMessageBox.ShowTopMostCustomMessageBox
                    (this.ParentForm, this.str_NoSelectCom, this.str_TitleInfo);
                return;
            }

            // 如果打开了，则先关闭;
            if (Form_Main.IRedThermometricInstrumentObj != null && 
                Form_Main.IRedThermometricInstrumentObj.IsOpen == true)
            {
                // An open instrument is stopped first so the new port and baud take effect on the
                // following Start.
                Form_Main.IRedThermometricInstrumentObj.Stop();
            }            

            // 如果没打开，则继续打开
            Form_Main.IRedThermometricInstrumentObj.ComName = this.comboBox_portNamesTemp.SelectedItem.ToString();
            // The baud list holds plain numbers, so "4800" parses to 4800.
            Form_Main.IRedThermometricInstrumentObj.Baud = int.Parse(this.comboBox_BaudTemp.SelectedItem.ToString());

            bool isStart = Form_Main.IRedThermometricInstrumentObj.Start();
            if (isStart == true)
            {                
                Form_Main.IRedThermometricInstrumentObj.ComName = this.comboBox_portNamesTemp.SelectedItem.ToString();                
                Form_Main.IsRedThermometricInstrumentConnected = true;

                // The correction settings are set on the instrument before SendData is called.
                Form_Main.IRedThermometricInstrumentObj.CorrectTmpreture = this.numericUpDown_Temprature.Value;
                Form_Main.IRedThermometricInstrumentObj.CorrectTmpretureDiff = this.numericUpDown_Diff.Value;
                // The spinner allows whole minutes only, so 30 converts to 30.
                Form_Main.IRedThermometricInstrumentObj.StopTimeCount = Convert.ToInt16(this.numericUpDown_NoReachTime.Value);

                Form_Main.IRedThermometricInstrumentObj.SendData();

                CustomMessageBox.ShowTopMostCustomMessageBox
                    (this.ParentForm, this.str_ConnectSuccess, this.str_TitleInfo);
                // An empty reading shows as 0, giving "当前温度：0 ℃".
                this.lblCurrentTemprature.Text = string.Format(
                    this.str_lbl_CurTemprature, 
                    (!string.IsNullOrEmpty(Form_Main.IRedThermometricInstrumentObj.CurrentTmpreture)) ? 
                    Form_Main.IRedThermometricInstrumentObj.CurrentTmpreture : "0");

                // Only the button for the opposite action stays enabled once connected.
                this.btn_connectLightGun.Enabled = false;
                this.btn_disConnectLightGun.Enabled = true;
                //*----------temporature--------------*//
                ((CabinetParasData)Form_Main.BindingParas.List[0]).CorrectTemprature = this.numericUpDown_Temprature.Value;
                ((CabinetParasData)Form_Main.BindingParas.List[0]).CorrectTempratureFiff = this.numericUpDown_Diff.Value;
                ((CabinetParasData)Form_Main.BindingParas.List[0]).OutOfReachTimeCout = this.numericUpDown_NoReachTime.Value;
                //*------------------------------------*//
            }
            else
            {
                CustomMessageBox.ShowTopMostCustomMessageBox
                    (this.ParentForm, this.str_ConnectFailed, this.str_TitleInfo);
                this.btn_connectLightGun.Enabled = true;
            }
            // Runs after both success and failure so the main form reflects the outcome.
            Form_Main.RefreshState();
        }

        private void btn_disConnectLightGun_Click(object sender, EventArgs e)
        {
            if (Form_Main.IRedThermometricInstrumentObj != null &&
                Form_Main.IRedThermometricInstrumentObj.IsOpen == true)
            {
                // Buttons flip as soon as an open instrument is found; the connected flag, state
                // refresh and message follow only when Stop reports success.
                this.btn_connectLightGun.Enabled = true;
                this.btn_disConnectLightGun.Enabled = false;
                if (Form_Main.IRedThermometricInstrumentObj.Stop() == true)
                {
                    Form_Main.IsRedThermometricInstrumentConnected = false;
                    Form_Main.RefreshState();
                    CustomMessageBox.ShowTopMostCustomMessageBox
                        (this.ParentForm, this.str_RedTempDisconnect, this.str_TitleInfo);
                }
            }
        }
        /// <summary>
        /// Also runs when LoadFromBidingsObject sets the value, pushing the loaded temperature to
        /// the instrument.
        /// </summary>
        private void numericUpDown_Temprature_ValueChanged(object sender, EventArgs e)
        {
            Form_Main.IRedThermometricInstrumentObj.CorrectTmpreture = ((NumericUpDown)sender).Value;
            //*----------temporature--------------*//
            ((CabinetParasData)Form_Main.BindingParas.List[0]).CorrectTemprature = ((NumericUpDown)sender).Value;
            //*------------------------------------*//
        }

        /// <summary>
        /// Tolerance moves in 0.1 steps between 0.1 and 2, and is mirrored to the instrument and
        /// binding item.
        /// </summary>
        private void numericUpDown_Diff_ValueChanged(object sender, EventArgs e)
        {
            Form_Main.IRedThermometricInstrumentObj.CorrectTmpretureDiff = ((NumericUpDown)sender).Value;
            //*----------temporature--------------*//
            ((CabinetParasData)Form_Main.BindingParas.List[0]).CorrectTempratureFiff = ((NumericUpDown)sender).Value;
            //*------------------------------------*//
        }

        private void numericUpDown_NoReachTime_ValueChanged(object sender, EventArgs e)
        {
            // The spinner has no decimal places, so a value of 30 prints as "30" and parses to 30;
            // the binding item stores that whole number back as decimal.
            Form_Main.IRedThermometricInstrumentObj.StopTimeCount = int.Parse(((NumericUpDown)sender).Value.ToString());

            //*----------temporature--------------*//
            ((CabinetParasData)Form_Main.BindingParas.List[0]).OutOfReachTimeCout = (decimal)int.Parse(((NumericUpDown)sender).Value.ToString());
            //*------------------------------------*//
        }
    }
}
