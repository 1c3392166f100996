namespace BriraRia.Cabinet
{
    partial class frmNoColorGunColorGamut
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Nova.Control.ColorGamut.ColorGamut colorGamut;
        private System.Windows.Forms.GroupBox groupBox_RelativeViewOrg;
        private System.Windows.Forms.Label label_OrgGreenCy;
        private System.Windows.Forms.Label label_OrgBlueCy;
        private System.Windows.Forms.Label label_OrgRedCy;
        private System.Windows.Forms.Label label_OrgGreenCx;
        private System.Windows.Forms.Label label_OrgBlueCx;
        private System.Windows.Forms.Label label_OrgRedCx;
        private System.Windows.Forms.Label label_ViewOrgGreen;
        private System.Windows.Forms.Label label_ViewOrgBlue;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label_ViewOrgRed; 
        private System.Windows.Forms.Label label_standardRed;
        private System.Windows.Forms.Label label_standardBlue;
        private System.Windows.Forms.Label label_standardGreen;
        private System.Windows.Forms.Label lable_standardCy;
        private System.Windows.Forms.Label lable_standardCx;
        private FloatTextBoxFiveDecimal textBox_gCy;
        private FloatTextBoxFiveDecimal textBox_bCy;
        private FloatTextBoxFiveDecimal textBox_rCy;
        private FloatTextBoxFiveDecimal textBox_rCx;
        private FloatTextBoxFiveDecimal textBox_bCx;
        private FloatTextBoxFiveDecimal textBox_gCx;
        private System.Windows.Forms.GroupBox groupBox1;   
        private Nova.NVControl.CrystalButton crystalButton_Cancel;
        private Nova.NVControl.CrystalButton crystalButton_OK;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.colorGamut = new Nova.Control.ColorGamut.ColorGamut();
            this.groupBox_RelativeViewOrg = new System.Windows.Forms.GroupBox();
            this.label_OrgGreenCy = new System.Windows.Forms.Label();
            this.label_OrgBlueCy = new System.Windows.Forms.Label();
            this.label_OrgRedCy = new System.Windows.Forms.Label();
            this.label_OrgGreenCx = new System.Windows.Forms.Label();
            this.label_OrgBlueCx = new System.Windows.Forms.Label();
            this.label_OrgRedCx = new System.Windows.Forms.Label();
            this.label_ViewOrgGreen = new System.Windows.Forms.Label();
            this.label_ViewOrgBlue = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label_ViewOrgRed = new System.Windows.Forms.Label();
            this.label_standardRed = new System.Windows.Forms.Label();
            this.label_standardBlue = new System.Windows.Forms.Label();
            this.label_standardGreen = new System.Windows.Forms.Label();
            this.lable_standardCy = new System.Windows.Forms.Label();
            this.lable_standardCx = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.textBox_gCx = new FloatTextBoxFiveDecimal();
            this.textBox_bCx = new FloatTextBoxFiveDecimal();
            this.textBox_rCx = new FloatTextBoxFiveDecimal();
            this.textBox_rCy = new FloatTextBoxFiveDecimal();
            this.textBox_bCy = new FloatTextBoxFiveDecimal();
            this.textBox_gCy = new FloatTextBoxFiveDecimal();
            this.crystalButton_Cancel = new Nova.NVControl.CrystalButton();
            this.crystalButton_OK = new Nova.NVControl.CrystalButton();
            this.groupBox_RelativeViewOrg.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // colorGamut
            // 
            this.colorGamut.BigCircle = 12F;
            this.colorGamut.ChromaDistributionFiltrate = 2F;
            this.colorGamut.CommonColorT = new int[0];
            this.colorGamut.DragType = Nova.Control.ColorGamut.ColorGamut.ControlDragType.none;
            this.colorGamut.IsDrawBlackBodyLine = true;
            this.colorGamut.IsDrawColorTempertureValue = false;
            this.colorGamut.IsDrawRectCoordinateSystem = true;
            this.colorGamut.IsDrawWavelength = true;
            this.colorGamut.IsMouseOper = true;
            this.colorGamut.IsMoveWhite = true;
            this.colorGamut.ListLxy = null;
            this.colorGamut.Location = new System.Drawing.Point(5, 6);
            this.colorGamut.MagnificationTimes = 1F;
            this.colorGamut.MaxMultiple = 1.5F;
            this.colorGamut.MixMultiple = 0.5F;
            this.colorGamut.MouserHoverColor = System.Drawing.Color.White;
            this.colorGamut.MultiplyingPower = 0.1F;
            this.colorGamut.Name = "colorGamut";
            this.colorGamut.SetFunctionKey = Nova.Control.ColorGamut.ColorGamut.FunctionKeyShortcuts.none;
            this.colorGamut.Size = new System.Drawing.Size(526, 516);
            this.colorGamut.SmallCircle = 6F;
            this.colorGamut.TabIndex = 10017;
            this.colorGamut.XIndex = 0;
            this.colorGamut.YIndex = 0;
            // 
            // groupBox_RelativeViewOrg
            // 
            this.groupBox_RelativeViewOrg.Controls.Add(this.label_OrgGreenCy);
            this.groupBox_RelativeViewOrg.Controls.Add(this.label_OrgBlueCy);
            this.groupBox_RelativeViewOrg.Controls.Add(this.label_OrgRedCy);
            this.groupBox_RelativeViewOrg.Controls.Add(this.label_OrgGreenCx);
            this.groupBox_RelativeViewOrg.Controls.Add(this.label_OrgBlueCx);
            this.groupBox_RelativeViewOrg.Controls.Add(this.label_OrgRedCx);
            this.groupBox_RelativeViewOrg.Controls.Add(this.label_ViewOrgGreen);
            this.groupBox_RelativeViewOrg.Controls.Add(this.label_ViewOrgBlue);
            this.groupBox_RelativeViewOrg.Controls.Add(this.label6);
            this.groupBox_RelativeViewOrg.Controls.Add(this.label5);
            this.groupBox_RelativeViewOrg.Controls.Add(this.label_ViewOrgRed);
            this.groupBox_RelativeViewOrg.Location = new System.Drawing.Point(538, 6);
            this.groupBox_RelativeViewOrg.Name = "groupBox_RelativeViewOrg";
            this.groupBox_RelativeViewOrg.Size = new System.Drawing.Size(181, 197);
            this.groupBox_RelativeViewOrg.TabIndex = 10018;
            this.groupBox_RelativeViewOrg.TabStop = false;
            this.groupBox_RelativeViewOrg.Text = "相对原始色域";
            // 
            // label_OrgGreenCy
            // 
            this.label_OrgGreenCy.AutoSize = true;
            this.label_OrgGreenCy.Location = new System.Drawing.Point(125, 101);
            this.label_OrgGreenCy.Name = "label_OrgGreenCy";
            this.label_OrgGreenCy.Size = new System.Drawing.Size(23, 12);
            this.label_OrgGreenCy.TabIndex = 16;
            this.label_OrgGreenCy.Text = "900";
            // 
            // label_OrgBlueCy
            // 
            this.label_OrgBlueCy.AutoSize = true;
            this.label_OrgBlueCy.Location = new System.Drawing.Point(125, 148);
            this.label_OrgBlueCy.Name = "label_OrgBlueCy";
            this.label_OrgBlueCy.Size = new System.Drawing.Size(23, 12);
            this.label_OrgBlueCy.TabIndex = 15;
            this.label_OrgBlueCy.Text = "900";
            // 
            // label_OrgRedCy
            // 
            this.label_OrgRedCy.AutoSize = true;
            this.label_OrgRedCy.Location = new System.Drawing.Point(125, 57);
            this.label_OrgRedCy.Name = "label_OrgRedCy";
            this.label_OrgRedCy.Size = new System.Drawing.Size(23, 12);
            this.label_OrgRedCy.TabIndex = 14;
            this.label_OrgRedCy.Text = "900";
            // 
            // label_OrgGreenCx
            // 
            this.label_OrgGreenCx.AutoSize = true;
            this.label_OrgGreenCx.Location = new System.Drawing.Point(59, 103);
            this.label_OrgGreenCx.Name = "label_OrgGreenCx";
            this.label_OrgGreenCx.Size = new System.Drawing.Size(23, 12);
            this.label_OrgGreenCx.TabIndex = 13;
            this.label_OrgGreenCx.Text = "900";
            // 
            // label_OrgBlueCx
            // 
            this.label_OrgBlueCx.AutoSize = true;
            this.label_OrgBlueCx.Location = new System.Drawing.Point(59, 150);
            this.label_OrgBlueCx.Name = "label_OrgBlueCx";
            this.label_OrgBlueCx.Size = new System.Drawing.Size(23, 12);
            this.label_OrgBlueCx.TabIndex = 12;
            this.label_OrgBlueCx.Text = "900";
            // 
            // label_OrgRedCx
            // 
            this.label_OrgRedCx.AutoSize = true;
            this.label_OrgRedCx.Location = new System.Drawing.Point(59, 57);
            this.label_OrgRedCx.Name = "label_OrgRedCx";
            this.label_OrgRedCx.Size = new System.Drawing.Size(23, 12);
            this.label_OrgRedCx.TabIndex = 11;
            this.label_OrgRedCx.Text = "900";
            // 
            // label_ViewOrgGreen
            // 
            this.label_ViewOrgGreen.AutoSize = true;
            this.label_ViewOrgGreen.Location = new System.Drawing.Point(15, 103);
            this.label_ViewOrgGreen.Name = "label_ViewOrgGreen";
            this.label_ViewOrgGreen.Size = new System.Drawing.Size(29, 12);
            this.label_ViewOrgGreen.TabIndex = 7;
            this.label_ViewOrgGreen.Text = "绿：";
            // 
            // label_ViewOrgBlue
            // 
            this.label_ViewOrgBlue.AutoSize = true;
            this.label_ViewOrgBlue.Location = new System.Drawing.Point(15, 150);
            this.label_ViewOrgBlue.Name = "label_ViewOrgBlue";
            this.label_ViewOrgBlue.Size = new System.Drawing.Size(29, 12);
            this.label_ViewOrgBlue.TabIndex = 6;
            this.label_ViewOrgBlue.Text = "蓝：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(128, 26);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(17, 12);
            this.label6.TabIndex = 5;
            this.label6.Text = "Cy";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(62, 26);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(17, 12);
            this.label5.TabIndex = 4;
            this.label5.Text = "Cx";
            // 
            // label_ViewOrgRed
            // 
            this.label_ViewOrgRed.AutoSize = true;
            this.label_ViewOrgRed.Location = new System.Drawing.Point(15, 59);
            this.label_ViewOrgRed.Name = "label_ViewOrgRed";
            this.label_ViewOrgRed.Size = new System.Drawing.Size(29, 12);
            this.label_ViewOrgRed.TabIndex = 2;
            this.label_ViewOrgRed.Text = "红：";
            // 
            // label_standardRed
            // 
            this.label_standardRed.AutoSize = true;
            this.label_standardRed.Location = new System.Drawing.Point(15, 65);
            this.label_standardRed.Name = "label_standardRed";
            this.label_standardRed.Size = new System.Drawing.Size(17, 12);
            this.label_standardRed.TabIndex = 111;
            this.label_standardRed.Text = "红";
            // 
            // label_standardBlue
            // 
            this.label_standardBlue.AutoSize = true;
            this.label_standardBlue.Location = new System.Drawing.Point(15, 177);
            this.label_standardBlue.Name = "label_standardBlue";
            this.label_standardBlue.Size = new System.Drawing.Size(17, 12);
            this.label_standardBlue.TabIndex = 113;
            this.label_standardBlue.Text = "蓝";
            // 
            // label_standardGreen
            // 
            this.label_standardGreen.AutoSize = true;
            this.label_standardGreen.Location = new System.Drawing.Point(15, 119);
            this.label_standardGreen.Name = "label_standardGreen";
            this.label_standardGreen.Size = new System.Drawing.Size(17, 12);
            this.label_standardGreen.TabIndex = 114;
            this.label_standardGreen.Text = "绿";
            // 
            // lable_standardCy
            // 
            this.lable_standardCy.AutoSize = true;
            this.lable_standardCy.Location = new System.Drawing.Point(128, 32);
            this.lable_standardCy.Name = "lable_standardCy";
            this.lable_standardCy.Size = new System.Drawing.Size(17, 12);
            this.lable_standardCy.TabIndex = 115;
            this.lable_standardCy.Text = "Cy";
            // 
            // lable_standardCx
            // 
            this.lable_standardCx.AutoSize = true;
            this.lable_standardCx.Location = new System.Drawing.Point(62, 32);
            this.lable_standardCx.Name = "lable_standardCx";
            this.lable_standardCx.Size = new System.Drawing.Size(17, 12);
            this.lable_standardCx.TabIndex = 116;
            this.lable_standardCx.Text = "Cx";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label_standardRed);
            this.groupBox1.Controls.Add(this.textBox_gCx);
            this.groupBox1.Controls.Add(this.label_standardBlue);
            this.groupBox1.Controls.Add(this.textBox_bCx);
            this.groupBox1.Controls.Add(this.label_standardGreen);
            this.groupBox1.Controls.Add(this.lable_standardCy);
            this.groupBox1.Controls.Add(this.textBox_rCx);
            this.groupBox1.Controls.Add(this.lable_standardCx);
            this.groupBox1.Controls.Add(this.textBox_rCy);
            this.groupBox1.Controls.Add(this.textBox_bCy);
            this.groupBox1.Controls.Add(this.textBox_gCy);
            this.groupBox1.Location = new System.Drawing.Point(538, 209);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(181, 217);
            this.groupBox1.TabIndex = 10020;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "相对目标色域";
            // 
            // textBox_gCx
            // 
            this.textBox_gCx.DecimalDigitCapacity = -1;
            this.textBox_gCx.Location = new System.Drawing.Point(46, 115);
            this.textBox_gCx.MaxLength = 6;
            this.textBox_gCx.Name = "textBox_gCx";
            this.textBox_gCx.Size = new System.Drawing.Size(43, 21);
            this.textBox_gCx.TabIndex = 124;
            this.textBox_gCx.Text = "0.170";
            this.textBox_gCx.Validated += new System.EventHandler(this.textBox_rCy_Validated);
            this.textBox_gCx.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_gCx_Validating);
            // 
            // textBox_bCx
            // 
            this.textBox_bCx.DecimalDigitCapacity = -1;
            this.textBox_bCx.Location = new System.Drawing.Point(46, 172);
            this.textBox_bCx.MaxLength = 6;
            this.textBox_bCx.Name = "textBox_bCx";
            this.textBox_bCx.Size = new System.Drawing.Size(43, 21);
            this.textBox_bCx.TabIndex = 123;
            this.textBox_bCx.Text = "0.130";
            this.textBox_bCx.Validated += new System.EventHandler(this.textBox_rCy_Validated);
            this.textBox_bCx.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_gCx_Validating);
            // 
            // textBox_rCx
            // 
            this.textBox_rCx.DecimalDigitCapacity = -1;
            this.textBox_rCx.Location = new System.Drawing.Point(46, 60);
            this.textBox_rCx.MaxLength = 6;
            this.textBox_rCx.Name = "textBox_rCx";
            this.textBox_rCx.Size = new System.Drawing.Size(43, 21);
            this.textBox_rCx.TabIndex = 122;
            this.textBox_rCx.Text = "0.690";
            this.textBox_rCx.Validated += new System.EventHandler(this.textBox_rCy_Validated);
            this.textBox_rCx.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_gCx_Validating);
            // 
            // textBox_rCy
            // 
            this.textBox_rCy.DecimalDigitCapacity = -1;
            this.textBox_rCy.Location = new System.Drawing.Point(114, 60);
            this.textBox_rCy.MaxLength = 6;
            this.textBox_rCy.Name = "textBox_rCy";
            this.textBox_rCy.Size = new System.Drawing.Size(43, 21);
            this.textBox_rCy.TabIndex = 126;
            this.textBox_rCy.Text = "0.300";
            this.textBox_rCy.Validated += new System.EventHandler(this.textBox_rCy_Validated);
            this.textBox_rCy.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_gCx_Validating);
            // 
            // textBox_bCy
            // 
            this.textBox_bCy.DecimalDigitCapacity = -1;
            this.textBox_bCy.Location = new System.Drawing.Point(114, 172);
            this.textBox_bCy.MaxLength = 6;
            this.textBox_bCy.Name = "textBox_bCy";
            this.textBox_bCy.Size = new System.Drawing.Size(43, 21);
            this.textBox_bCy.TabIndex = 127;
            this.textBox_bCy.Text = "0.080";
            this.textBox_bCy.Validated += new System.EventHandler(this.textBox_rCy_Validated);
            this.textBox_bCy.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_gCx_Validating);
            // 
            // textBox_gCy
            // 
            this.textBox_gCy.DecimalDigitCapacity = -1;
            this.textBox_gCy.Location = new System.Drawing.Point(114, 115);
            this.textBox_gCy.MaxLength = 6;
            this.textBox_gCy.Name = "textBox_gCy";
            this.textBox_gCy.Size = new System.Drawing.Size(43, 21);
            this.textBox_gCy.TabIndex = 128;
            this.textBox_gCy.Text = "0.740";
            this.textBox_gCy.Validated += new System.EventHandler(this.textBox_rCy_Validated);
            this.textBox_gCy.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_gCx_Validating);
            // 
            // crystalButton_Cancel
            // 
            this.crystalButton_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_Cancel.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Cancel.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_Cancel.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_Cancel.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_Cancel.ButtonCornorRadius = 3;
            this.crystalButton_Cancel.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_Cancel.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Cancel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_Cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Cancel.IsButtonFoucs = false;
            this.crystalButton_Cancel.Location = new System.Drawing.Point(655, 489);
            this.crystalButton_Cancel.Name = "crystalButton_Cancel";
            this.crystalButton_Cancel.Size = new System.Drawing.Size(64, 28);
            this.crystalButton_Cancel.TabIndex = 10022;
            this.crystalButton_Cancel.Text = "取消";
            this.crystalButton_Cancel.UseVisualStyleBackColor = false;
            this.crystalButton_Cancel.Click += new System.EventHandler(this.crystalButton_Cancel_Click);
            // 
            // crystalButton_OK
            // 
            this.crystalButton_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_OK.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_OK.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_OK.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_OK.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_OK.ButtonCornorRadius = 3;
            this.crystalButton_OK.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_OK.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_OK.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_OK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_OK.IsButtonFoucs = false;
            this.crystalButton_OK.Location = new System.Drawing.Point(586, 489);
            this.crystalButton_OK.Name = "crystalButton_OK";
            this.crystalButton_OK.Size = new System.Drawing.Size(63, 28);
            this.crystalButton_OK.TabIndex = 10021;
            this.crystalButton_OK.Text = "确认";
            this.crystalButton_OK.UseVisualStyleBackColor = false;
            this.crystalButton_OK.Click += new System.EventHandler(this.crystalButton_OK_Click);
            // 
            // frmNoColorGunColorGamut
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(726, 529);
            this.Controls.Add(this.crystalButton_Cancel);
            this.Controls.Add(this.crystalButton_OK);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox_RelativeViewOrg);
            this.Controls.Add(this.colorGamut);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmNoColorGunColorGamut";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "相对色度调节";
            this.Load += new System.EventHandler(this.frmNoColorGunColorGamut_Load);
            this.groupBox_RelativeViewOrg.ResumeLayout(false);
            this.groupBox_RelativeViewOrg.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion


    }
}
