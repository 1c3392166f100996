namespace BriraRia.Cabinet
{
    partial class frmCabinetNameAdvanceSetting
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
            this.groupBox_SetCabinetName = new System.Windows.Forms.GroupBox();
            this.panel_Auto = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.label_CabinetNameExampleResult = new System.Windows.Forms.Label();
            this.label_CabinetNameExample = new System.Windows.Forms.Label();
            this.floatNumberTextbox_StartNumber = new Nova.Control.FloatNumberTextbox();
            this.label_NumericStartValue = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.textBox_Fixation = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBox_Numeric = new System.Windows.Forms.ComboBox();
            this.radioButton_Manual = new System.Windows.Forms.RadioButton();
            this.radioButton_Auto = new System.Windows.Forms.RadioButton();
            this.vistaButton_ok = new Nova.NVControl.CrystalButton();
            this.vistaButton_cancel = new Nova.NVControl.CrystalButton();
            this.groupBox_SetCabinetName.SuspendLayout();
            this.panel_Auto.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox_SetCabinetName
            // 
            this.groupBox_SetCabinetName.Controls.Add(this.panel_Auto);
            this.groupBox_SetCabinetName.Controls.Add(this.radioButton_Manual);
            this.groupBox_SetCabinetName.Controls.Add(this.radioButton_Auto);
            this.groupBox_SetCabinetName.Location = new System.Drawing.Point(12, 12);
            this.groupBox_SetCabinetName.Name = "groupBox_SetCabinetName";
            this.groupBox_SetCabinetName.Size = new System.Drawing.Size(199, 244);
            this.groupBox_SetCabinetName.TabIndex = 32;
            this.groupBox_SetCabinetName.TabStop = false;
            this.groupBox_SetCabinetName.Text = "编号方式";
            // 
            // panel_Auto
            // 
            this.panel_Auto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_Auto.Controls.Add(this.label1);
            this.panel_Auto.Controls.Add(this.numericUpDown1);
            this.panel_Auto.Controls.Add(this.label_CabinetNameExampleResult);
            this.panel_Auto.Controls.Add(this.label_CabinetNameExample);
            this.panel_Auto.Controls.Add(this.floatNumberTextbox_StartNumber);
            this.panel_Auto.Controls.Add(this.label_NumericStartValue);
            this.panel_Auto.Controls.Add(this.label9);
            this.panel_Auto.Controls.Add(this.textBox_Fixation);
            this.panel_Auto.Controls.Add(this.label3);
            this.panel_Auto.Controls.Add(this.comboBox_Numeric);
            this.panel_Auto.Enabled = false;
            this.panel_Auto.Location = new System.Drawing.Point(7, 47);
            this.panel_Auto.Name = "panel_Auto";
            this.panel_Auto.Size = new System.Drawing.Size(181, 191);
            this.panel_Auto.TabIndex = 24;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 113);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 25;
            this.label1.Text = "间隔：";
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Location = new System.Drawing.Point(97, 111);
            this.numericUpDown1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(59, 21);
            this.numericUpDown1.TabIndex = 28;
            this.numericUpDown1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_CabinetNameExampleResult
            // 
            this.label_CabinetNameExampleResult.Location = new System.Drawing.Point(95, 135);
            this.label_CabinetNameExampleResult.Name = "label_CabinetNameExampleResult";
            this.label_CabinetNameExampleResult.Size = new System.Drawing.Size(65, 27);
            this.label_CabinetNameExampleResult.TabIndex = 27;
            this.label_CabinetNameExampleResult.Text = "A-1";
            this.label_CabinetNameExampleResult.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_CabinetNameExample
            // 
            this.label_CabinetNameExample.Location = new System.Drawing.Point(6, 135);
            this.label_CabinetNameExample.Name = "label_CabinetNameExample";
            this.label_CabinetNameExample.Size = new System.Drawing.Size(65, 27);
            this.label_CabinetNameExample.TabIndex = 26;
            this.label_CabinetNameExample.Text = "示例：";
            this.label_CabinetNameExample.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // floatNumberTextbox_StartNumber
            // 
            this.floatNumberTextbox_StartNumber.DecimalDigitCapacity = -1;
            this.floatNumberTextbox_StartNumber.Location = new System.Drawing.Point(97, 77);
            this.floatNumberTextbox_StartNumber.Name = "floatNumberTextbox_StartNumber";
            this.floatNumberTextbox_StartNumber.Size = new System.Drawing.Size(59, 21);
            this.floatNumberTextbox_StartNumber.TabIndex = 25;
            this.floatNumberTextbox_StartNumber.Text = "1";
            this.floatNumberTextbox_StartNumber.TextChanged += new System.EventHandler(this.floatNumberTextbox_StartNumber_TextChanged);
            // 
            // label_NumericStartValue
            // 
            this.label_NumericStartValue.Location = new System.Drawing.Point(5, 74);
            this.label_NumericStartValue.Name = "label_NumericStartValue";
            this.label_NumericStartValue.Size = new System.Drawing.Size(65, 27);
            this.label_NumericStartValue.TabIndex = 24;
            this.label_NumericStartValue.Text = "开始值：";
            this.label_NumericStartValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(6, 42);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(65, 27);
            this.label9.TabIndex = 21;
            this.label9.Text = "数字位数：";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_Fixation
            // 
            this.textBox_Fixation.Location = new System.Drawing.Point(97, 16);
            this.textBox_Fixation.MaxLength = 15;
            this.textBox_Fixation.Name = "textBox_Fixation";
            this.textBox_Fixation.Size = new System.Drawing.Size(59, 21);
            this.textBox_Fixation.TabIndex = 17;
            this.textBox_Fixation.Text = "A-";
            this.textBox_Fixation.TextChanged += new System.EventHandler(this.textBox_Fixation_TextChanged);
            this.textBox_Fixation.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_Fixation_KeyPress);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(5, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 27);
            this.label3.TabIndex = 19;
            this.label3.Text = "固定位：";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_Numeric
            // 
            this.comboBox_Numeric.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Numeric.FormattingEnabled = true;
            this.comboBox_Numeric.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5"});
            this.comboBox_Numeric.Location = new System.Drawing.Point(97, 46);
            this.comboBox_Numeric.Name = "comboBox_Numeric";
            this.comboBox_Numeric.Size = new System.Drawing.Size(59, 20);
            this.comboBox_Numeric.TabIndex = 18;
            this.comboBox_Numeric.SelectedIndexChanged += new System.EventHandler(this.comboBox_Numeric_SelectedIndexChanged);
            // 
            // radioButton_Manual
            // 
            this.radioButton_Manual.AutoSize = true;
            this.radioButton_Manual.Checked = true;
            this.radioButton_Manual.Location = new System.Drawing.Point(20, 20);
            this.radioButton_Manual.Name = "radioButton_Manual";
            this.radioButton_Manual.Size = new System.Drawing.Size(47, 16);
            this.radioButton_Manual.TabIndex = 1;
            this.radioButton_Manual.TabStop = true;
            this.radioButton_Manual.Text = "手动";
            this.radioButton_Manual.UseVisualStyleBackColor = true;
            this.radioButton_Manual.Click += new System.EventHandler(this.radioButton_Auto_Click);
            // 
            // radioButton_Auto
            // 
            this.radioButton_Auto.AutoSize = true;
            this.radioButton_Auto.Location = new System.Drawing.Point(109, 20);
            this.radioButton_Auto.Name = "radioButton_Auto";
            this.radioButton_Auto.Size = new System.Drawing.Size(47, 16);
            this.radioButton_Auto.TabIndex = 0;
            this.radioButton_Auto.Text = "自动";
            this.radioButton_Auto.UseVisualStyleBackColor = true;
            this.radioButton_Auto.Click += new System.EventHandler(this.radioButton_Auto_Click);
            // 
            // vistaButton_ok
            // 
            this.vistaButton_ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.vistaButton_ok.BackColor = System.Drawing.Color.DodgerBlue;
            this.vistaButton_ok.BottonActivatedColor = System.Drawing.Color.RoyalBlue;
            this.vistaButton_ok.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.vistaButton_ok.ButtonClickColor = System.Drawing.Color.LightSkyBlue;
            this.vistaButton_ok.ButtonCornorRadius = 3;
            this.vistaButton_ok.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.vistaButton_ok.ButtonSelectedColor = System.Drawing.Color.LightSkyBlue;
            this.vistaButton_ok.ForeColor = System.Drawing.Color.MidnightBlue;
            this.vistaButton_ok.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.vistaButton_ok.IsButtonFoucs = false;
            this.vistaButton_ok.Location = new System.Drawing.Point(28, 262);
            this.vistaButton_ok.Name = "vistaButton_ok";
            this.vistaButton_ok.Size = new System.Drawing.Size(65, 32);
            this.vistaButton_ok.TabIndex = 235;
            this.vistaButton_ok.Text = "确定";
            this.vistaButton_ok.UseVisualStyleBackColor = false;
            this.vistaButton_ok.Click += new System.EventHandler(this.vistaButton_ok_Click);
            // 
            // vistaButton_cancel
            // 
            this.vistaButton_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.vistaButton_cancel.BackColor = System.Drawing.Color.DodgerBlue;
            this.vistaButton_cancel.BottonActivatedColor = System.Drawing.Color.RoyalBlue;
            this.vistaButton_cancel.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.vistaButton_cancel.ButtonClickColor = System.Drawing.Color.LightSkyBlue;
            this.vistaButton_cancel.ButtonCornorRadius = 3;
            this.vistaButton_cancel.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.vistaButton_cancel.ButtonSelectedColor = System.Drawing.Color.LightSkyBlue;
            this.vistaButton_cancel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.vistaButton_cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.vistaButton_cancel.IsButtonFoucs = false;
            this.vistaButton_cancel.Location = new System.Drawing.Point(130, 262);
            this.vistaButton_cancel.Name = "vistaButton_cancel";
            this.vistaButton_cancel.Size = new System.Drawing.Size(65, 32);
            this.vistaButton_cancel.TabIndex = 234;
            this.vistaButton_cancel.Text = "取消";
            this.vistaButton_cancel.UseVisualStyleBackColor = false;
            this.vistaButton_cancel.Click += new System.EventHandler(this.vistaButton_cancel_Click);
            // 
            // frmCabinetNameAdvanceSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(217, 306);
            this.Controls.Add(this.vistaButton_ok);
            this.Controls.Add(this.vistaButton_cancel);
            this.Controls.Add(this.groupBox_SetCabinetName);
            this.MaximizeBox = false;
            this.Name = "frmCabinetNameAdvanceSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "箱体编号设置";
            this.Load += new System.EventHandler(this.frmCabinetNameAdvanceSetting_Load);
            this.groupBox_SetCabinetName.ResumeLayout(false);
            this.groupBox_SetCabinetName.PerformLayout();
            this.panel_Auto.ResumeLayout(false);
            this.panel_Auto.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox_SetCabinetName;
        private System.Windows.Forms.Panel panel_Auto;
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_StartNumber;
        private System.Windows.Forms.Label label_NumericStartValue;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox textBox_Fixation;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboBox_Numeric;
        private System.Windows.Forms.RadioButton radioButton_Manual;
        private System.Windows.Forms.RadioButton radioButton_Auto;
        private Nova.NVControl.CrystalButton vistaButton_ok;
        private Nova.NVControl.CrystalButton vistaButton_cancel;
        private System.Windows.Forms.Label label_CabinetNameExample;
        private System.Windows.Forms.Label label_CabinetNameExampleResult;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
    }
}
