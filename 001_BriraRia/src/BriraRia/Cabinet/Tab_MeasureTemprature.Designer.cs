namespace BriraRia.Cabinet
{
    partial class Tab_MeasureTemprature
    {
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
            this.label_portName = new System.Windows.Forms.Label();
            this.comboBox_portNamesTemp = new System.Windows.Forms.ComboBox();
            this.comboBox_BaudTemp = new System.Windows.Forms.ComboBox();
            this.label_Baud = new System.Windows.Forms.Label();
            this.btn_disConnectLightGun = new Nova.NVControl.CrystalButton();
            this.btn_connectLightGun = new Nova.NVControl.CrystalButton();
            this.lblTempratureValue = new System.Windows.Forms.Label();
            this.numericUpDown_Temprature = new System.Windows.Forms.NumericUpDown();
            this.lblDiff = new System.Windows.Forms.Label();
            this.numericUpDown_Diff = new System.Windows.Forms.NumericUpDown();
            this.lblCurrentTemprature = new System.Windows.Forms.Label();
            this.lblNoReachTime = new System.Windows.Forms.Label();
            this.numericUpDown_NoReachTime = new System.Windows.Forms.NumericUpDown();
            this.lblMinutes = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Temprature)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Diff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_NoReachTime)).BeginInit();
            this.SuspendLayout();
            // 
            // label_portName
            // 
            this.label_portName.AutoSize = true;
            this.label_portName.Location = new System.Drawing.Point(19, 64);
            this.label_portName.Name = "label_portName";
            this.label_portName.Size = new System.Drawing.Size(71, 12);
            this.label_portName.TabIndex = 93;
            this.label_portName.Text = "COM端口号：";
            // 
            // comboBox_portNamesTemp
            // 
            this.comboBox_portNamesTemp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_portNamesTemp.FormattingEnabled = true;
            this.comboBox_portNamesTemp.Items.AddRange(new object[] {
            "2009",
            "2010",
            "2011"});
            this.comboBox_portNamesTemp.Location = new System.Drawing.Point(102, 60);
            this.comboBox_portNamesTemp.Name = "comboBox_portNamesTemp";
            this.comboBox_portNamesTemp.Size = new System.Drawing.Size(111, 20);
            this.comboBox_portNamesTemp.TabIndex = 92;
            // 
            // comboBox_BaudTemp
            // 
            this.comboBox_BaudTemp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BaudTemp.FormattingEnabled = true;
            this.comboBox_BaudTemp.Items.AddRange(new object[] {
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
            this.comboBox_BaudTemp.Location = new System.Drawing.Point(303, 60);
            this.comboBox_BaudTemp.Name = "comboBox_BaudTemp";
            this.comboBox_BaudTemp.Size = new System.Drawing.Size(94, 20);
            this.comboBox_BaudTemp.TabIndex = 95;
            // 
            // label_Baud
            // 
            this.label_Baud.AutoSize = true;
            this.label_Baud.Location = new System.Drawing.Point(234, 63);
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
            this.btn_disConnectLightGun.Location = new System.Drawing.Point(503, 53);
            this.btn_disConnectLightGun.Name = "btn_disConnectLightGun";
            this.btn_disConnectLightGun.Size = new System.Drawing.Size(77, 32);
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
            this.btn_connectLightGun.Location = new System.Drawing.Point(420, 54);
            this.btn_connectLightGun.Name = "btn_connectLightGun";
            this.btn_connectLightGun.Size = new System.Drawing.Size(77, 32);
            this.btn_connectLightGun.TabIndex = 96;
            this.btn_connectLightGun.Text = "连接";
            this.btn_connectLightGun.UseVisualStyleBackColor = false;
            this.btn_connectLightGun.Click += new System.EventHandler(this.btn_connectLightGun_Click);
            // 
            // lblTempratureValue
            // 
            this.lblTempratureValue.AutoSize = true;
            this.lblTempratureValue.Location = new System.Drawing.Point(19, 110);
            this.lblTempratureValue.Name = "lblTempratureValue";
            this.lblTempratureValue.Size = new System.Drawing.Size(65, 12);
            this.lblTempratureValue.TabIndex = 98;
            this.lblTempratureValue.Text = "校正温度：";
            // 
            // numericUpDown_Temprature
            // 
            this.numericUpDown_Temprature.Location = new System.Drawing.Point(102, 105);
            this.numericUpDown_Temprature.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.numericUpDown_Temprature.Minimum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numericUpDown_Temprature.Name = "numericUpDown_Temprature";
            this.numericUpDown_Temprature.Size = new System.Drawing.Size(111, 21);
            this.numericUpDown_Temprature.TabIndex = 99;
            this.numericUpDown_Temprature.Value = new decimal(new int[] {
            45,
            0,
            0,
            0});
            this.numericUpDown_Temprature.ValueChanged += new System.EventHandler(this.numericUpDown_Temprature_ValueChanged);
            // 
            // lblDiff
            // 
            this.lblDiff.AutoSize = true;
            this.lblDiff.Location = new System.Drawing.Point(222, 109);
            this.lblDiff.Name = "lblDiff";
            this.lblDiff.Size = new System.Drawing.Size(65, 12);
            this.lblDiff.TabIndex = 100;
            this.lblDiff.Text = "误差范围：";
            // 
            // numericUpDown_Diff
            // 
            this.numericUpDown_Diff.DecimalPlaces = 1;
            this.numericUpDown_Diff.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDown_Diff.Location = new System.Drawing.Point(303, 105);
            this.numericUpDown_Diff.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDown_Diff.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDown_Diff.Name = "numericUpDown_Diff";
            this.numericUpDown_Diff.Size = new System.Drawing.Size(93, 21);
            this.numericUpDown_Diff.TabIndex = 101;
            this.numericUpDown_Diff.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_Diff.ValueChanged += new System.EventHandler(this.numericUpDown_Diff_ValueChanged);
            // 
            // lblCurrentTemprature
            // 
            this.lblCurrentTemprature.AutoSize = true;
            this.lblCurrentTemprature.Location = new System.Drawing.Point(418, 110);
            this.lblCurrentTemprature.Name = "lblCurrentTemprature";
            this.lblCurrentTemprature.Size = new System.Drawing.Size(83, 12);
            this.lblCurrentTemprature.TabIndex = 102;
            this.lblCurrentTemprature.Text = "当前温度：0℃";
            // 
            // lblNoReachTime
            // 
            this.lblNoReachTime.AutoSize = true;
            this.lblNoReachTime.Location = new System.Drawing.Point(19, 155);
            this.lblNoReachTime.Name = "lblNoReachTime";
            this.lblNoReachTime.Size = new System.Drawing.Size(137, 12);
            this.lblNoReachTime.TabIndex = 103;
            this.lblNoReachTime.Text = "无法达到温度停止时间：";
            // 
            // numericUpDown_NoReachTime
            // 
            this.numericUpDown_NoReachTime.Location = new System.Drawing.Point(236, 146);
            this.numericUpDown_NoReachTime.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.numericUpDown_NoReachTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_NoReachTime.Name = "numericUpDown_NoReachTime";
            this.numericUpDown_NoReachTime.Size = new System.Drawing.Size(44, 21);
            this.numericUpDown_NoReachTime.TabIndex = 104;
            this.numericUpDown_NoReachTime.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numericUpDown_NoReachTime.ValueChanged += new System.EventHandler(this.numericUpDown_NoReachTime_ValueChanged);
            // 
            // lblMinutes
            // 
            this.lblMinutes.AutoSize = true;
            this.lblMinutes.Location = new System.Drawing.Point(301, 155);
            this.lblMinutes.Name = "lblMinutes";
            this.lblMinutes.Size = new System.Drawing.Size(29, 12);
            this.lblMinutes.TabIndex = 105;
            this.lblMinutes.Text = "分钟";
            // 
            // Tab_MeasureTemprature
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.lblMinutes);
            this.Controls.Add(this.numericUpDown_NoReachTime);
            this.Controls.Add(this.lblNoReachTime);
            this.Controls.Add(this.lblCurrentTemprature);
            this.Controls.Add(this.numericUpDown_Diff);
            this.Controls.Add(this.lblDiff);
            this.Controls.Add(this.numericUpDown_Temprature);
            this.Controls.Add(this.lblTempratureValue);
            this.Controls.Add(this.comboBox_portNamesTemp);
            this.Controls.Add(this.btn_disConnectLightGun);
            this.Controls.Add(this.btn_connectLightGun);
            this.Controls.Add(this.comboBox_BaudTemp);
            this.Controls.Add(this.label_Baud);
            this.Controls.Add(this.label_portName);
            this.Name = "Tab_MeasureTemprature";
            this.Size = new System.Drawing.Size(588, 559);
            this.Load += new System.EventHandler(this.Tab_MeasureTemprature_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Temprature)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Diff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_NoReachTime)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label_portName;
        private System.Windows.Forms.ComboBox comboBox_portNamesTemp;
        private System.Windows.Forms.ComboBox comboBox_BaudTemp;
        private System.Windows.Forms.Label label_Baud;
        private Nova.NVControl.CrystalButton btn_disConnectLightGun;
        private Nova.NVControl.CrystalButton btn_connectLightGun;
        private System.Windows.Forms.Label lblTempratureValue;
        private System.Windows.Forms.NumericUpDown numericUpDown_Temprature;
        private System.Windows.Forms.Label lblDiff;
        private System.Windows.Forms.NumericUpDown numericUpDown_Diff;
        private System.Windows.Forms.Label lblCurrentTemprature;
        private System.Windows.Forms.Label lblNoReachTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_NoReachTime;
        private System.Windows.Forms.Label lblMinutes;
    }
}
