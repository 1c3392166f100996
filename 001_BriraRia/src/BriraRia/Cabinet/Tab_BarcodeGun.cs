/*
 * Lets the user pick a serial port, a baud rate and, when the main form supports automatic
 * equipment, a fixed or handheld scanner type, then connects or disconnects a barcode gun. The gun
 * object is created by reflection from the assembly and class named in the app settings. It is
 * stored in the shared Form_Main.IBarcodeGunControl, so the rest of the program works with that
 * same instance. The connection result goes into Form_Main.DeviceState, and Form_Main.RefreshState
 * is called once a change has gone through. The Load handler fills the port list and sets the
 * starting button state. The two click handlers toggle the buttons so that only one is enabled
 * after each successful change.
 */
#region Using directives

using System;
using System.IO.Ports;
using System.Configuration;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using Microsoft.Win32;
using Nova;
using Nova.Control.Panel;
using Nova.Control.Correct;
using Nova.Correct.Application;
using Nova.Correct.BarcodeManage;
using Nova.Correct.Log;
using Nova.Resource.Language;
using Nova.Windows.Forms;


using Nova.LCT.GigabitSystem.DataClass;

#endregion

namespace BriraRia.Cabinet
{
	/// <summary>
	/// Description of Tab_BarcodeGun.
	/// </summary>
	public class Tab_BarcodeGun : System.Windows.Forms.UserControl
	{
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label_portName;
        private System.Windows.Forms.ComboBox comboBox_portNames;
        private System.Windows.Forms.ComboBox comboBox_Baud;
        private System.Windows.Forms.Label label_Baud;        
        private Nova.NVControl.CrystalButton btn_disConnectLightGun;
        private Nova.NVControl.CrystalButton btn_connectLightGun;
        private Label lblBordGun;
        private ComboBox cboBordGun;

        //多语言
        private string str_TitleInfo = "提示";
        private string str_NoSelectCom = "请先选择串口";
        private string str_ConnectSuccess = "连接成功！";
        private string str_ConnectFailed = "连接失败！";
        private string str_Disconnect = "条码枪已断开！";

        public Tab_BarcodeGun()
		{
            InitializeComponent();           
		}

        private void Tab_BarcodeGun_Load(object sender, EventArgs e)
        {
            // Index 6 of the baud list built in InitializeComponent is "9600", so that rate is
            // preselected.
            this.comboBox_Baud.SelectedIndex = 6;
           
            // The items added in InitializeComponent are cleared and replaced by the ports the
            // system reports. With no ports the list is empty, and connecting then stops at the
            // "select a port" message.
            string[] ports = SerialPort.GetPortNames();
            this.comboBox_portNames.Items.Clear();           
            this.comboBox_portNames.Items.AddRange(ports);

            this.btn_connectLightGun.Enabled = true;
            this.btn_disConnectLightGun.Enabled = false;

            // The scanner type row is shown only with automatic equipment support. A
            // BarcodeGunType setting of Permanent selects index 0 and HandHeld selects index 1,
            // each mirrored into DeviceState. Any other value leaves the combo unselected.
            if (Form_Main.IsSuppotAutoEquipment)
            {
                this.lblBordGun.Visible = true;
                this.cboBordGun.Visible = true;
                string strType = ConfigurationManager.AppSettings["BarcodeGunType"].ToString();

                if (FixedMethod.Permanent.ToString().Equals(strType))
                {
                    this.cboBordGun.SelectedIndex = 0;
                    Form_Main.DeviceState.BarcodeGunType = FixedMethod.Permanent;
                }
                else if (FixedMethod.HandHeld.ToString().Equals(strType))
                {
                    this.cboBordGun.SelectedIndex = 1;
                    Form_Main.DeviceState.BarcodeGunType = FixedMethod.HandHeld;
                }


            }
            else
            {
                this.lblBordGun.Visible = false;
                this.cboBordGun.Visible = false;
            }

        }

        private void btn_connectLightGun_Click(object sender, System.EventArgs e)
        {
            // The flag is cleared before any check, so an aborted or failed attempt leaves the gun
            // marked as disconnected.
            Form_Main.DeviceState.BarcodeGunConnect = false;
            /****************************************************************
             * 
             * 1、通过COM口连接条码枪
             * 
             ***************************************************************/

            if (this.comboBox_portNames.SelectedIndex == -1)
            {
                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, this.str_NoSelectCom, this.str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Ok);
                return;
            }
            // An open earlier instance is stopped before it is replaced, so its port is released
            // before the new instance tries to open it.
            if (Form_Main.IBarcodeGunControl != null && Form_Main.IBarcodeGunControl.IsOpen)
            {
                Form_Main.IBarcodeGunControl.Stop();
            }

            // The "NameSpace" setting names the assembly to load and "Class" the type to create.
            // That type must implement IBarcodeGunControl, or the cast fails.
            Form_Main.IBarcodeGunControl = (IBarcodeGunControl)Assembly.Load(ConfigurationManager.AppSettings["NameSpace"]).CreateInstance(ConfigurationManager.AppSettings["Class"]);
            Form_Main.IBarcodeGunControl.ComName = this.comboBox_portNames.SelectedItem.ToString();
            Form_Main.IBarcodeGunControl.Baud = int.Parse(this.comboBox_Baud.SelectedItem.ToString());
            // When the type row is hidden or unselected, SelectedIndex is -1, so IsPermanent
            // becomes false just as for handheld.
            Form_Main.IBarcodeGunControl.IsPermanent = this.cboBordGun.SelectedIndex == 0;
            // The boolean returned by Start alone decides whether the state is marked connected
            // and which button stays enabled.
            if (Form_Main.IBarcodeGunControl.Start())
            {
                //标记光枪已经连接
                Form_Main.DeviceState.BarcodeGunComName = this.comboBox_portNames.SelectedItem.ToString();
                Form_Main.DeviceState.BarcodeGunConnect = true;
                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, this.str_ConnectSuccess, this.str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Ok);
                this.btn_connectLightGun.Enabled = false;
                this.btn_disConnectLightGun.Enabled = true;
            }
            else
            {
                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, this.str_ConnectFailed, this.str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Ok);
                this.btn_connectLightGun.Enabled = true;
                this.btn_disConnectLightGun.Enabled = false;
            }
            // This runs after both success and failure, so other views always see the reset or
            // updated connection flag.
            Form_Main.RefreshState();
        }

        private void btn_disConnectLightGun_Click(object sender, System.EventArgs e)
        {
            // Nothing happens without an open gun. If Stop returns false, the state, message and
            // buttons stay as they were.
            if (Form_Main.IBarcodeGunControl != null && Form_Main.IBarcodeGunControl.IsOpen)
            {
                if (Form_Main.IBarcodeGunControl.Stop())
                {
                    Form_Main.DeviceState.BarcodeGunConnect = false;
                    Form_Main.RefreshState();
                    CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, this.str_Disconnect, this.str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Ok);
                    this.btn_connectLightGun.Enabled = true;
                    this.btn_disConnectLightGun.Enabled = false;                    
                }              
            }            
        }
        #region 测试
        private void button1_Click(object sender, EventArgs e)
        {
        }
        #endregion
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }                
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label_portName = new System.Windows.Forms.Label();
            this.comboBox_portNames = new System.Windows.Forms.ComboBox();
            this.comboBox_Baud = new System.Windows.Forms.ComboBox();
            this.label_Baud = new System.Windows.Forms.Label();
            this.btn_disConnectLightGun = new Nova.NVControl.CrystalButton();
            this.btn_connectLightGun = new Nova.NVControl.CrystalButton();
            this.lblBordGun = new System.Windows.Forms.Label();
            this.cboBordGun = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // label_portName
            // 
            this.label_portName.AutoSize = true;
            this.label_portName.Location = new System.Drawing.Point(20, 64);
            this.label_portName.Name = "label_portName";
            this.label_portName.Size = new System.Drawing.Size(35, 12);
            this.label_portName.TabIndex = 93;
            this.label_portName.Text = "COM：";
            // 
            // comboBox_portNames
            // 
            this.comboBox_portNames.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_portNames.FormattingEnabled = true;
            this.comboBox_portNames.Items.AddRange(new object[] {
            "2009",
            "2010",
            "2011"});
            this.comboBox_portNames.Location = new System.Drawing.Point(90, 60);
            this.comboBox_portNames.Name = "comboBox_portNames";
            this.comboBox_portNames.Size = new System.Drawing.Size(111, 20);
            this.comboBox_portNames.TabIndex = 92;
            // 
            // comboBox_Baud
            // 
            this.comboBox_Baud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Baud.FormattingEnabled = true;
            this.comboBox_Baud.Items.AddRange(new object[] {
            "110",
            "300",
            "600",
            "1200",
            "2400",
            "4800",
            "9600",
            "14400",
            "19200",
            "38400",
            "56000",
            "57600",
            "115200",
            "128000",
            "256000"});
            this.comboBox_Baud.Location = new System.Drawing.Point(285, 61);
            this.comboBox_Baud.Name = "comboBox_Baud";
            this.comboBox_Baud.Size = new System.Drawing.Size(94, 20);
            this.comboBox_Baud.TabIndex = 95;
            // 
            // label_Baud
            // 
            this.label_Baud.AutoSize = true;
            this.label_Baud.Location = new System.Drawing.Point(226, 63);
            this.label_Baud.Name = "label_Baud";
            this.label_Baud.Size = new System.Drawing.Size(53, 12);
            this.label_Baud.TabIndex = 94;
            this.label_Baud.Text = "波特率：";
            // 
            // btn_disConnectLightGun
            // 
            this.btn_disConnectLightGun.BackColor = System.Drawing.Color.DodgerBlue;
            this.btn_disConnectLightGun.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_disConnectLightGun.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_disConnectLightGun.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_disConnectLightGun.ButtonCornorRadius = 3;
            this.btn_disConnectLightGun.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.btn_disConnectLightGun.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.btn_disConnectLightGun.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btn_disConnectLightGun.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_disConnectLightGun.IsButtonFoucs = false;
            this.btn_disConnectLightGun.Location = new System.Drawing.Point(495, 61);
            this.btn_disConnectLightGun.Name = "btn_disConnectLightGun";
            this.btn_disConnectLightGun.Size = new System.Drawing.Size(77, 26);
            this.btn_disConnectLightGun.TabIndex = 97;
            this.btn_disConnectLightGun.Text = "断开";
            this.btn_disConnectLightGun.UseVisualStyleBackColor = false;
            this.btn_disConnectLightGun.Click += new System.EventHandler(this.btn_disConnectLightGun_Click);
            // 
            // btn_connectLightGun
            // 
            this.btn_connectLightGun.BackColor = System.Drawing.Color.DodgerBlue;
            this.btn_connectLightGun.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_connectLightGun.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_connectLightGun.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_connectLightGun.ButtonCornorRadius = 3;
            this.btn_connectLightGun.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.btn_connectLightGun.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.btn_connectLightGun.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btn_connectLightGun.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_connectLightGun.IsButtonFoucs = false;
            this.btn_connectLightGun.Location = new System.Drawing.Point(402, 60);
            this.btn_connectLightGun.Name = "btn_connectLightGun";
            this.btn_connectLightGun.Size = new System.Drawing.Size(77, 26);
            this.btn_connectLightGun.TabIndex = 96;
            this.btn_connectLightGun.Text = "连接";
            this.btn_connectLightGun.UseVisualStyleBackColor = false;
            this.btn_connectLightGun.Click += new System.EventHandler(this.btn_connectLightGun_Click);
            // 
            // lblBordGun
            // 
            this.lblBordGun.AutoSize = true;
            this.lblBordGun.Location = new System.Drawing.Point(16, 29);
            this.lblBordGun.Name = "lblBordGun";
            this.lblBordGun.Size = new System.Drawing.Size(77, 12);
            this.lblBordGun.TabIndex = 98;
            this.lblBordGun.Text = "扫码枪类型：";
            // 
            // cboBordGun
            // 
            this.cboBordGun.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBordGun.FormattingEnabled = true;
            this.cboBordGun.Items.AddRange(new object[] {
            "固定式",
            "手持式"});
            this.cboBordGun.Location = new System.Drawing.Point(90, 26);
            this.cboBordGun.Name = "cboBordGun";
            this.cboBordGun.Size = new System.Drawing.Size(111, 20);
            this.cboBordGun.TabIndex = 99;
            // 
            // Tab_BarcodeGun
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.cboBordGun);
            this.Controls.Add(this.lblBordGun);
            this.Controls.Add(this.comboBox_portNames);
            this.Controls.Add(this.btn_disConnectLightGun);
            this.Controls.Add(this.btn_connectLightGun);
            this.Controls.Add(this.comboBox_Baud);
            this.Controls.Add(this.label_Baud);
            this.Controls.Add(this.label_portName);
            this.Name = "Tab_BarcodeGun";
            this.Size = new System.Drawing.Size(588, 559);
            this.Load += new System.EventHandler(this.Tab_BarcodeGun_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
