namespace BriraRia.Cabinet
{
    partial class Tab_CorrectParas
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label_Locate_Led_Directin = new System.Windows.Forms.Label();
            this.comboBox_locateDirection = new System.Windows.Forms.ComboBox();
            this.label_dead_Led_ratio = new System.Windows.Forms.Label();
            this.label_template_width_ratio = new System.Windows.Forms.Label();
            this.label_template_height_ratio = new System.Windows.Forms.Label();
            this.label_widthRatio = new System.Windows.Forms.Label();
            this.label_heightRatio = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.radioButton_B_mode3 = new System.Windows.Forms.RadioButton();
            this.label_spectrumBlue = new System.Windows.Forms.Label();
            this.radioButton_B_mode2 = new System.Windows.Forms.RadioButton();
            this.radioButton_B_mode1 = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radioButton_R_mode3 = new System.Windows.Forms.RadioButton();
            this.radioButton_R_mode2 = new System.Windows.Forms.RadioButton();
            this.radioButton_R_mode1 = new System.Windows.Forms.RadioButton();
            this.label_spectrumRed = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.radioButton_G_mode3 = new System.Windows.Forms.RadioButton();
            this.radioButton_G_mode1 = new System.Windows.Forms.RadioButton();
            this.label_spectrumGreen = new System.Windows.Forms.Label();
            this.radioButton_G_mode2 = new System.Windows.Forms.RadioButton();
            this.comboBox_backValue = new System.Windows.Forms.ComboBox();
            this.label_backgroundLight = new System.Windows.Forms.Label();
            this.label_1000percent = new System.Windows.Forms.Label();
            this.seperatePanel_locateLedParas = new Nova.Control.Panel.SeperatePanel();
            this.seperatePanel_spectrolMode = new Nova.Control.Panel.SeperatePanel();
            this.linkLabel_deadLedRatio = new System.Windows.Forms.LinkLabel();
            this.toolTip_deadLedRatio = new System.Windows.Forms.ToolTip(this.components);
            this.numericUpDown_deadLedRatio = new System.Windows.Forms.NumericUpDown();
            this.label_SaveModuleFlash = new System.Windows.Forms.Label();
            this.radioButton_CheckFlashFast = new System.Windows.Forms.RadioButton();
            this.radioButton_CheckFlashNormal = new System.Windows.Forms.RadioButton();
            this.radioButton_EdgeManual = new System.Windows.Forms.RadioButton();
            this.radioButton_EdgeAuto = new System.Windows.Forms.RadioButton();
            this.crystalButton_Modify = new Nova.NVControl.CrystalButton();
            this.dataGridView_Edge = new System.Windows.Forms.DataGridView();
            this.select = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.EdgeRatioName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RedTop = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RedBottom = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RedLeft = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RedRight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GreenTop = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GreenBottom = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GreenLeft = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GreenRight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BlueTop = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BlueBottom = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BlueLeft = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BlueRight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.crystalButton_Del = new Nova.NVControl.CrystalButton();
            this.crystalButton_Add = new Nova.NVControl.CrystalButton();
            this.label_edge = new System.Windows.Forms.Label();
            this.seperatePanel_edge = new Nova.Control.Panel.SeperatePanel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel_edge = new System.Windows.Forms.Panel();
            this.panel_edgeManage = new System.Windows.Forms.Panel();
            this.seperatePanel_ModuleFlash = new Nova.Control.Panel.SeperatePanel();
            this.crystalButton_LedParaAdvanceSetting = new Nova.NVControl.CrystalButton();
            this.seperatePanel_CabinetName = new Nova.Control.Panel.SeperatePanel();
            this.crystalButton_CabinetNamedvanceSetting = new Nova.NVControl.CrystalButton();
            this.label_CabinetNameInfo = new System.Windows.Forms.Label();
            this.seperatePanel_CorrectedColor = new Nova.Control.Panel.SeperatePanel();
            this.radioButton_white = new System.Windows.Forms.RadioButton();
            this.radioButton_black = new System.Windows.Forms.RadioButton();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label_CorrectedColor = new System.Windows.Forms.Label();
            this.seperatePanelSoundParam = new Nova.Control.Panel.SeperatePanel();
            this.labelSoundTitile = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.radioButtonSoundClose = new System.Windows.Forms.RadioButton();
            this.radioButtonSoundOnce = new System.Windows.Forms.RadioButton();
            this.radioButtonSoundContinue = new System.Windows.Forms.RadioButton();
            this.labelSoundFilePath = new System.Windows.Forms.Label();
            this.textBoxSoundFilePath = new System.Windows.Forms.TextBox();
            this.crystalButtonChange = new Nova.NVControl.CrystalButton();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.label_UploadCoefMode = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.radioButton_DVIUpload = new System.Windows.Forms.RadioButton();
            this.radioButton_ComUpload = new System.Windows.Forms.RadioButton();
            this.seperatePanel_LumAmend = new Nova.Control.Panel.SeperatePanel();
            this.crystalButton_AmendSet = new Nova.NVControl.CrystalButton();
            this.textBox_modWidthRatio = new DoubleNumberTextBox();
            this.textBox_modHeightRatio = new DoubleNumberTextBox();
            this.label_AutoDirect = new System.Windows.Forms.Label();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_deadLedRatio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Edge)).BeginInit();
            this.panel5.SuspendLayout();
            this.panel_edge.SuspendLayout();
            this.panel_edgeManage.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel7.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_Locate_Led_Directin
            // 
            this.label_Locate_Led_Directin.Location = new System.Drawing.Point(41, 163);
            this.label_Locate_Led_Directin.Name = "label_Locate_Led_Directin";
            this.label_Locate_Led_Directin.Size = new System.Drawing.Size(181, 12);
            this.label_Locate_Led_Directin.TabIndex = 80;
            this.label_Locate_Led_Directin.Text = "逐点识别的方向:";
            // 
            // comboBox_locateDirection
            // 
            this.comboBox_locateDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_locateDirection.FormattingEnabled = true;
            this.comboBox_locateDirection.Items.AddRange(new object[] {
            "FromLefTop",
            "FromRigBot",
            "FromRigTop",
            "FromLefBot"});
            this.comboBox_locateDirection.Location = new System.Drawing.Point(407, 270);
            this.comboBox_locateDirection.Name = "comboBox_locateDirection";
            this.comboBox_locateDirection.Size = new System.Drawing.Size(165, 20);
            this.comboBox_locateDirection.TabIndex = 81;
            this.comboBox_locateDirection.Visible = false;
            // 
            // label_dead_Led_ratio
            // 
            this.label_dead_Led_ratio.Location = new System.Drawing.Point(41, 132);
            this.label_dead_Led_ratio.Name = "label_dead_Led_ratio";
            this.label_dead_Led_ratio.Size = new System.Drawing.Size(181, 12);
            this.label_dead_Led_ratio.TabIndex = 78;
            this.label_dead_Led_ratio.Text = "允许的死点比例:";
            // 
            // label_template_width_ratio
            // 
            this.label_template_width_ratio.Location = new System.Drawing.Point(22, 660);
            this.label_template_width_ratio.Name = "label_template_width_ratio";
            this.label_template_width_ratio.Size = new System.Drawing.Size(181, 12);
            this.label_template_width_ratio.TabIndex = 73;
            this.label_template_width_ratio.Text = "识别模板的宽度比例:";
            this.label_template_width_ratio.Visible = false;
            // 
            // label_template_height_ratio
            // 
            this.label_template_height_ratio.Location = new System.Drawing.Point(22, 691);
            this.label_template_height_ratio.Name = "label_template_height_ratio";
            this.label_template_height_ratio.Size = new System.Drawing.Size(181, 12);
            this.label_template_height_ratio.TabIndex = 75;
            this.label_template_height_ratio.Text = "识别模板的高度比例:";
            this.label_template_height_ratio.Visible = false;
            // 
            // label_widthRatio
            // 
            this.label_widthRatio.AutoSize = true;
            this.label_widthRatio.Location = new System.Drawing.Point(289, 663);
            this.label_widthRatio.Name = "label_widthRatio";
            this.label_widthRatio.Size = new System.Drawing.Size(47, 12);
            this.label_widthRatio.TabIndex = 76;
            this.label_widthRatio.Text = "(0-1.5)";
            this.label_widthRatio.Visible = false;
            // 
            // label_heightRatio
            // 
            this.label_heightRatio.AutoSize = true;
            this.label_heightRatio.Location = new System.Drawing.Point(289, 692);
            this.label_heightRatio.Name = "label_heightRatio";
            this.label_heightRatio.Size = new System.Drawing.Size(47, 12);
            this.label_heightRatio.TabIndex = 77;
            this.label_heightRatio.Text = "(0-1.5)";
            this.label_heightRatio.Visible = false;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.radioButton_B_mode3);
            this.panel3.Controls.Add(this.label_spectrumBlue);
            this.panel3.Controls.Add(this.radioButton_B_mode2);
            this.panel3.Controls.Add(this.radioButton_B_mode1);
            this.panel3.Location = new System.Drawing.Point(25, 770);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(344, 24);
            this.panel3.TabIndex = 90;
            // 
            // radioButton_B_mode3
            // 
            this.radioButton_B_mode3.AutoSize = true;
            this.radioButton_B_mode3.Location = new System.Drawing.Point(241, 5);
            this.radioButton_B_mode3.Name = "radioButton_B_mode3";
            this.radioButton_B_mode3.Size = new System.Drawing.Size(53, 16);
            this.radioButton_B_mode3.TabIndex = 11;
            this.radioButton_B_mode3.TabStop = true;
            this.radioButton_B_mode3.Text = "模式3";
            this.radioButton_B_mode3.UseVisualStyleBackColor = true;
            // 
            // label_spectrumBlue
            // 
            this.label_spectrumBlue.AutoSize = true;
            this.label_spectrumBlue.Location = new System.Drawing.Point(13, 6);
            this.label_spectrumBlue.Name = "label_spectrumBlue";
            this.label_spectrumBlue.Size = new System.Drawing.Size(29, 12);
            this.label_spectrumBlue.TabIndex = 2;
            this.label_spectrumBlue.Text = "蓝：";
            // 
            // radioButton_B_mode2
            // 
            this.radioButton_B_mode2.AutoSize = true;
            this.radioButton_B_mode2.Location = new System.Drawing.Point(153, 4);
            this.radioButton_B_mode2.Name = "radioButton_B_mode2";
            this.radioButton_B_mode2.Size = new System.Drawing.Size(53, 16);
            this.radioButton_B_mode2.TabIndex = 10;
            this.radioButton_B_mode2.TabStop = true;
            this.radioButton_B_mode2.Text = "模式2";
            this.radioButton_B_mode2.UseVisualStyleBackColor = true;
            // 
            // radioButton_B_mode1
            // 
            this.radioButton_B_mode1.AutoSize = true;
            this.radioButton_B_mode1.Checked = true;
            this.radioButton_B_mode1.Location = new System.Drawing.Point(74, 7);
            this.radioButton_B_mode1.Name = "radioButton_B_mode1";
            this.radioButton_B_mode1.Size = new System.Drawing.Size(53, 16);
            this.radioButton_B_mode1.TabIndex = 9;
            this.radioButton_B_mode1.TabStop = true;
            this.radioButton_B_mode1.Text = "模式1";
            this.radioButton_B_mode1.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.radioButton_R_mode3);
            this.panel1.Controls.Add(this.radioButton_R_mode2);
            this.panel1.Controls.Add(this.radioButton_R_mode1);
            this.panel1.Controls.Add(this.label_spectrumRed);
            this.panel1.Location = new System.Drawing.Point(25, 689);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(344, 26);
            this.panel1.TabIndex = 88;
            // 
            // radioButton_R_mode3
            // 
            this.radioButton_R_mode3.AutoSize = true;
            this.radioButton_R_mode3.Location = new System.Drawing.Point(241, 5);
            this.radioButton_R_mode3.Name = "radioButton_R_mode3";
            this.radioButton_R_mode3.Size = new System.Drawing.Size(53, 16);
            this.radioButton_R_mode3.TabIndex = 5;
            this.radioButton_R_mode3.Text = "模式3";
            this.radioButton_R_mode3.UseVisualStyleBackColor = true;
            // 
            // radioButton_R_mode2
            // 
            this.radioButton_R_mode2.AutoSize = true;
            this.radioButton_R_mode2.Location = new System.Drawing.Point(153, 4);
            this.radioButton_R_mode2.Name = "radioButton_R_mode2";
            this.radioButton_R_mode2.Size = new System.Drawing.Size(53, 16);
            this.radioButton_R_mode2.TabIndex = 4;
            this.radioButton_R_mode2.Text = "模式2";
            this.radioButton_R_mode2.UseVisualStyleBackColor = true;
            // 
            // radioButton_R_mode1
            // 
            this.radioButton_R_mode1.AutoSize = true;
            this.radioButton_R_mode1.Checked = true;
            this.radioButton_R_mode1.Location = new System.Drawing.Point(74, 5);
            this.radioButton_R_mode1.Name = "radioButton_R_mode1";
            this.radioButton_R_mode1.Size = new System.Drawing.Size(53, 16);
            this.radioButton_R_mode1.TabIndex = 3;
            this.radioButton_R_mode1.TabStop = true;
            this.radioButton_R_mode1.Text = "模式1";
            this.radioButton_R_mode1.UseVisualStyleBackColor = true;
            // 
            // label_spectrumRed
            // 
            this.label_spectrumRed.AutoSize = true;
            this.label_spectrumRed.Location = new System.Drawing.Point(12, 8);
            this.label_spectrumRed.Name = "label_spectrumRed";
            this.label_spectrumRed.Size = new System.Drawing.Size(29, 12);
            this.label_spectrumRed.TabIndex = 0;
            this.label_spectrumRed.Text = "红：";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.radioButton_G_mode3);
            this.panel2.Controls.Add(this.radioButton_G_mode1);
            this.panel2.Controls.Add(this.label_spectrumGreen);
            this.panel2.Controls.Add(this.radioButton_G_mode2);
            this.panel2.Location = new System.Drawing.Point(25, 729);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(344, 26);
            this.panel2.TabIndex = 89;
            // 
            // radioButton_G_mode3
            // 
            this.radioButton_G_mode3.AutoSize = true;
            this.radioButton_G_mode3.Location = new System.Drawing.Point(241, 4);
            this.radioButton_G_mode3.Name = "radioButton_G_mode3";
            this.radioButton_G_mode3.Size = new System.Drawing.Size(53, 16);
            this.radioButton_G_mode3.TabIndex = 8;
            this.radioButton_G_mode3.TabStop = true;
            this.radioButton_G_mode3.Text = "模式3";
            this.radioButton_G_mode3.UseVisualStyleBackColor = true;
            // 
            // radioButton_G_mode1
            // 
            this.radioButton_G_mode1.AutoSize = true;
            this.radioButton_G_mode1.Checked = true;
            this.radioButton_G_mode1.Location = new System.Drawing.Point(74, 5);
            this.radioButton_G_mode1.Name = "radioButton_G_mode1";
            this.radioButton_G_mode1.Size = new System.Drawing.Size(53, 16);
            this.radioButton_G_mode1.TabIndex = 6;
            this.radioButton_G_mode1.TabStop = true;
            this.radioButton_G_mode1.Text = "模式1";
            this.radioButton_G_mode1.UseVisualStyleBackColor = true;
            // 
            // label_spectrumGreen
            // 
            this.label_spectrumGreen.AutoSize = true;
            this.label_spectrumGreen.Location = new System.Drawing.Point(13, 8);
            this.label_spectrumGreen.Name = "label_spectrumGreen";
            this.label_spectrumGreen.Size = new System.Drawing.Size(29, 12);
            this.label_spectrumGreen.TabIndex = 1;
            this.label_spectrumGreen.Text = "绿：";
            // 
            // radioButton_G_mode2
            // 
            this.radioButton_G_mode2.AutoSize = true;
            this.radioButton_G_mode2.Location = new System.Drawing.Point(153, 5);
            this.radioButton_G_mode2.Name = "radioButton_G_mode2";
            this.radioButton_G_mode2.Size = new System.Drawing.Size(53, 16);
            this.radioButton_G_mode2.TabIndex = 7;
            this.radioButton_G_mode2.TabStop = true;
            this.radioButton_G_mode2.Text = "模式2";
            this.radioButton_G_mode2.UseVisualStyleBackColor = true;
            // 
            // comboBox_backValue
            // 
            this.comboBox_backValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_backValue.FormattingEnabled = true;
            this.comboBox_backValue.Items.AddRange(new object[] {
            "Low",
            "Middle",
            "High"});
            this.comboBox_backValue.Location = new System.Drawing.Point(355, 655);
            this.comboBox_backValue.Name = "comboBox_backValue";
            this.comboBox_backValue.Size = new System.Drawing.Size(92, 20);
            this.comboBox_backValue.TabIndex = 99;
            this.comboBox_backValue.Visible = false;
            // 
            // label_backgroundLight
            // 
            this.label_backgroundLight.Location = new System.Drawing.Point(38, 653);
            this.label_backgroundLight.Name = "label_backgroundLight";
            this.label_backgroundLight.Size = new System.Drawing.Size(181, 12);
            this.label_backgroundLight.TabIndex = 98;
            this.label_backgroundLight.Text = "校正环境背景光亮度：";
            this.label_backgroundLight.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_backgroundLight.Visible = false;
            // 
            // label_1000percent
            // 
            this.label_1000percent.AutoSize = true;
            this.label_1000percent.Location = new System.Drawing.Point(318, 133);
            this.label_1000percent.Name = "label_1000percent";
            this.label_1000percent.Size = new System.Drawing.Size(17, 12);
            this.label_1000percent.TabIndex = 140;
            this.label_1000percent.Text = "‰";
            // 
            // seperatePanel_locateLedParas
            // 
            this.seperatePanel_locateLedParas.ColorGradualType = Nova.Control.Panel.GradualColorPanel.GradualType.Vertical;
            this.seperatePanel_locateLedParas.GradualStartColor = System.Drawing.Color.RoyalBlue;
            this.seperatePanel_locateLedParas.GradualStopColor = System.Drawing.Color.White;
            this.seperatePanel_locateLedParas.Location = new System.Drawing.Point(26, 100);
            this.seperatePanel_locateLedParas.Name = "seperatePanel_locateLedParas";
            this.seperatePanel_locateLedParas.SeperateLineHeight = 2;
            this.seperatePanel_locateLedParas.Size = new System.Drawing.Size(524, 19);
            this.seperatePanel_locateLedParas.TabIndex = 141;
            this.seperatePanel_locateLedParas.Text = "LED逐点识别参数";
            // 
            // seperatePanel_spectrolMode
            // 
            this.seperatePanel_spectrolMode.ColorGradualType = Nova.Control.Panel.GradualColorPanel.GradualType.Vertical;
            this.seperatePanel_spectrolMode.GradualStartColor = System.Drawing.Color.RoyalBlue;
            this.seperatePanel_spectrolMode.GradualStopColor = System.Drawing.Color.White;
            this.seperatePanel_spectrolMode.Location = new System.Drawing.Point(8, 717);
            this.seperatePanel_spectrolMode.Name = "seperatePanel_spectrolMode";
            this.seperatePanel_spectrolMode.SeperateLineHeight = 2;
            this.seperatePanel_spectrolMode.Size = new System.Drawing.Size(524, 19);
            this.seperatePanel_spectrolMode.TabIndex = 142;
            this.seperatePanel_spectrolMode.Text = "光谱修正模式(推荐模式1)";
            this.seperatePanel_spectrolMode.Visible = false;
            // 
            // linkLabel_deadLedRatio
            // 
            this.linkLabel_deadLedRatio.AutoSize = true;
            this.linkLabel_deadLedRatio.Location = new System.Drawing.Point(350, 133);
            this.linkLabel_deadLedRatio.Name = "linkLabel_deadLedRatio";
            this.linkLabel_deadLedRatio.Size = new System.Drawing.Size(29, 12);
            this.linkLabel_deadLedRatio.TabIndex = 144;
            this.linkLabel_deadLedRatio.TabStop = true;
            this.linkLabel_deadLedRatio.Text = "注意";
            this.linkLabel_deadLedRatio.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_deadLedRatio_LinkClicked);
            this.linkLabel_deadLedRatio.MouseEnter += new System.EventHandler(this.linkLabel_deadLedRatio_MouseEnter);
            this.linkLabel_deadLedRatio.MouseLeave += new System.EventHandler(this.linkLabel_deadLedRatio_MouseLeave);
            // 
            // numericUpDown_deadLedRatio
            // 
            this.numericUpDown_deadLedRatio.Location = new System.Drawing.Point(243, 130);
            this.numericUpDown_deadLedRatio.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.numericUpDown_deadLedRatio.Name = "numericUpDown_deadLedRatio";
            this.numericUpDown_deadLedRatio.Size = new System.Drawing.Size(59, 21);
            this.numericUpDown_deadLedRatio.TabIndex = 145;
            this.numericUpDown_deadLedRatio.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_deadLedRatio.Validating += new System.ComponentModel.CancelEventHandler(this.numericUpDown_deadLedRatio_Validating);
            // 
            // label_SaveModuleFlash
            // 
            this.label_SaveModuleFlash.Location = new System.Drawing.Point(32, 719);
            this.label_SaveModuleFlash.Name = "label_SaveModuleFlash";
            this.label_SaveModuleFlash.Size = new System.Drawing.Size(181, 12);
            this.label_SaveModuleFlash.TabIndex = 146;
            this.label_SaveModuleFlash.Text = "校验灯板flash模式：";
            this.label_SaveModuleFlash.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_SaveModuleFlash.Visible = false;
            // 
            // radioButton_CheckFlashFast
            // 
            this.radioButton_CheckFlashFast.AutoSize = true;
            this.radioButton_CheckFlashFast.Location = new System.Drawing.Point(13, 3);
            this.radioButton_CheckFlashFast.Name = "radioButton_CheckFlashFast";
            this.radioButton_CheckFlashFast.Size = new System.Drawing.Size(47, 16);
            this.radioButton_CheckFlashFast.TabIndex = 147;
            this.radioButton_CheckFlashFast.TabStop = true;
            this.radioButton_CheckFlashFast.Text = "快速";
            this.radioButton_CheckFlashFast.UseVisualStyleBackColor = true;
            // 
            // radioButton_CheckFlashNormal
            // 
            this.radioButton_CheckFlashNormal.AutoSize = true;
            this.radioButton_CheckFlashNormal.Checked = true;
            this.radioButton_CheckFlashNormal.Location = new System.Drawing.Point(78, 2);
            this.radioButton_CheckFlashNormal.Name = "radioButton_CheckFlashNormal";
            this.radioButton_CheckFlashNormal.Size = new System.Drawing.Size(47, 16);
            this.radioButton_CheckFlashNormal.TabIndex = 148;
            this.radioButton_CheckFlashNormal.TabStop = true;
            this.radioButton_CheckFlashNormal.Text = "标准";
            this.radioButton_CheckFlashNormal.UseVisualStyleBackColor = true;
            // 
            // radioButton_EdgeManual
            // 
            this.radioButton_EdgeManual.Location = new System.Drawing.Point(285, 3);
            this.radioButton_EdgeManual.Name = "radioButton_EdgeManual";
            this.radioButton_EdgeManual.Size = new System.Drawing.Size(140, 30);
            this.radioButton_EdgeManual.TabIndex = 166;
            this.radioButton_EdgeManual.TabStop = true;
            this.radioButton_EdgeManual.Text = "选择指定配置";
            this.radioButton_EdgeManual.UseVisualStyleBackColor = true;
            this.radioButton_EdgeManual.Click += new System.EventHandler(this.radioButton_EdgeManual_Click);
            // 
            // radioButton_EdgeAuto
            // 
            this.radioButton_EdgeAuto.Checked = true;
            this.radioButton_EdgeAuto.Location = new System.Drawing.Point(148, 5);
            this.radioButton_EdgeAuto.Name = "radioButton_EdgeAuto";
            this.radioButton_EdgeAuto.Size = new System.Drawing.Size(131, 28);
            this.radioButton_EdgeAuto.TabIndex = 165;
            this.radioButton_EdgeAuto.TabStop = true;
            this.radioButton_EdgeAuto.Text = "自动生成";
            this.radioButton_EdgeAuto.UseVisualStyleBackColor = true;
            this.radioButton_EdgeAuto.Click += new System.EventHandler(this.radioButton_EdgeAuto_Click);
            // 
            // crystalButton_Modify
            // 
            this.crystalButton_Modify.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Modify.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_Modify.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_Modify.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_Modify.ButtonCornorRadius = 3;
            this.crystalButton_Modify.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_Modify.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Modify.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_Modify.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Modify.IsButtonFoucs = false;
            this.crystalButton_Modify.Location = new System.Drawing.Point(444, 36);
            this.crystalButton_Modify.Name = "crystalButton_Modify";
            this.crystalButton_Modify.Size = new System.Drawing.Size(63, 28);
            this.crystalButton_Modify.TabIndex = 164;
            this.crystalButton_Modify.Text = "修改";
            this.crystalButton_Modify.UseVisualStyleBackColor = false;
            this.crystalButton_Modify.Click += new System.EventHandler(this.crystalButton_Modify_Click);
            // 
            // dataGridView_Edge
            // 
            this.dataGridView_Edge.AllowUserToAddRows = false;
            this.dataGridView_Edge.AllowUserToResizeRows = false;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_Edge.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView_Edge.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.select,
            this.EdgeRatioName,
            this.RedTop,
            this.RedBottom,
            this.RedLeft,
            this.RedRight,
            this.GreenTop,
            this.GreenBottom,
            this.GreenLeft,
            this.GreenRight,
            this.BlueTop,
            this.BlueBottom,
            this.BlueLeft,
            this.BlueRight});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView_Edge.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView_Edge.Location = new System.Drawing.Point(19, 3);
            this.dataGridView_Edge.MultiSelect = false;
            this.dataGridView_Edge.Name = "dataGridView_Edge";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_Edge.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridView_Edge.RowHeadersVisible = false;
            this.dataGridView_Edge.RowTemplate.Height = 23;
            this.dataGridView_Edge.Size = new System.Drawing.Size(404, 134);
            this.dataGridView_Edge.TabIndex = 163;
            this.dataGridView_Edge.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_Edge_CellContentClick);
            this.dataGridView_Edge.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_Edge_CellMouseEnter);
            this.dataGridView_Edge.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_Edge_CellMouseLeave);
            // 
            // select
            // 
            this.select.HeaderText = "";
            this.select.Name = "select";
            this.select.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.select.Width = 20;
            // 
            // EdgeRatioName
            // 
            this.EdgeRatioName.DataPropertyName = "EdgeRatioName";
            this.EdgeRatioName.HeaderText = "名称";
            this.EdgeRatioName.Name = "EdgeRatioName";
            this.EdgeRatioName.ReadOnly = true;
            // 
            // RedTop
            // 
            this.RedTop.DataPropertyName = "RedTop";
            this.RedTop.HeaderText = "红色(上)";
            this.RedTop.Name = "RedTop";
            this.RedTop.ReadOnly = true;
            this.RedTop.Width = 80;
            // 
            // RedBottom
            // 
            this.RedBottom.DataPropertyName = "RedBottom";
            this.RedBottom.HeaderText = "红色(下)";
            this.RedBottom.Name = "RedBottom";
            this.RedBottom.ReadOnly = true;
            this.RedBottom.Width = 80;
            // 
            // RedLeft
            // 
            this.RedLeft.DataPropertyName = "RedLeft";
            this.RedLeft.HeaderText = "红色(左)";
            this.RedLeft.Name = "RedLeft";
            this.RedLeft.ReadOnly = true;
            this.RedLeft.Width = 80;
            // 
            // RedRight
            // 
            this.RedRight.DataPropertyName = "RedRight";
            this.RedRight.HeaderText = "红色(右)";
            this.RedRight.Name = "RedRight";
            this.RedRight.ReadOnly = true;
            this.RedRight.Width = 80;
            // 
            // GreenTop
            // 
            this.GreenTop.DataPropertyName = "GreenTop";
            this.GreenTop.HeaderText = "绿色(上)";
            this.GreenTop.Name = "GreenTop";
            this.GreenTop.ReadOnly = true;
            this.GreenTop.Width = 80;
            // 
            // GreenBottom
            // 
            this.GreenBottom.DataPropertyName = "GreenBottom";
            this.GreenBottom.HeaderText = "绿色(下)";
            this.GreenBottom.Name = "GreenBottom";
            this.GreenBottom.ReadOnly = true;
            this.GreenBottom.Width = 80;
            // 
            // GreenLeft
            // 
            this.GreenLeft.DataPropertyName = "GreenLeft";
            this.GreenLeft.HeaderText = "绿色(左)";
            this.GreenLeft.Name = "GreenLeft";
            this.GreenLeft.ReadOnly = true;
            this.GreenLeft.Width = 80;
            // 
            // GreenRight
            // 
            this.GreenRight.DataPropertyName = "GreenRight";
            this.GreenRight.HeaderText = "绿色(右)";
            this.GreenRight.Name = "GreenRight";
            this.GreenRight.ReadOnly = true;
            this.GreenRight.Width = 80;
            // 
            // BlueTop
            // 
            this.BlueTop.DataPropertyName = "BlueTop";
            this.BlueTop.HeaderText = "蓝色(上)";
            this.BlueTop.Name = "BlueTop";
            this.BlueTop.ReadOnly = true;
            this.BlueTop.Width = 80;
            // 
            // BlueBottom
            // 
            this.BlueBottom.DataPropertyName = "BlueBottom";
            this.BlueBottom.HeaderText = "蓝色(下)";
            this.BlueBottom.Name = "BlueBottom";
            this.BlueBottom.ReadOnly = true;
            this.BlueBottom.Width = 80;
            // 
            // BlueLeft
            // 
            this.BlueLeft.DataPropertyName = "BlueLeft";
            this.BlueLeft.HeaderText = "蓝色(左)";
            this.BlueLeft.Name = "BlueLeft";
            this.BlueLeft.ReadOnly = true;
            this.BlueLeft.Width = 80;
            // 
            // BlueRight
            // 
            this.BlueRight.DataPropertyName = "BlueRight";
            this.BlueRight.HeaderText = "蓝色(右)";
            this.BlueRight.Name = "BlueRight";
            this.BlueRight.ReadOnly = true;
            this.BlueRight.Width = 80;
            // 
            // crystalButton_Del
            // 
            this.crystalButton_Del.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Del.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_Del.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_Del.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_Del.ButtonCornorRadius = 3;
            this.crystalButton_Del.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_Del.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Del.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_Del.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Del.IsButtonFoucs = false;
            this.crystalButton_Del.Location = new System.Drawing.Point(443, 70);
            this.crystalButton_Del.Name = "crystalButton_Del";
            this.crystalButton_Del.Size = new System.Drawing.Size(64, 28);
            this.crystalButton_Del.TabIndex = 162;
            this.crystalButton_Del.Text = "删除";
            this.crystalButton_Del.UseVisualStyleBackColor = false;
            this.crystalButton_Del.Click += new System.EventHandler(this.crystalButton_Del_Click);
            // 
            // crystalButton_Add
            // 
            this.crystalButton_Add.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Add.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_Add.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_Add.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_Add.ButtonCornorRadius = 3;
            this.crystalButton_Add.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_Add.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Add.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_Add.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Add.IsButtonFoucs = false;
            this.crystalButton_Add.Location = new System.Drawing.Point(444, 3);
            this.crystalButton_Add.Name = "crystalButton_Add";
            this.crystalButton_Add.Size = new System.Drawing.Size(63, 28);
            this.crystalButton_Add.TabIndex = 161;
            this.crystalButton_Add.Text = "增加";
            this.crystalButton_Add.UseVisualStyleBackColor = false;
            this.crystalButton_Add.Click += new System.EventHandler(this.crystalButton_Add_Click);
            // 
            // label_edge
            // 
            this.label_edge.Location = new System.Drawing.Point(19, 14);
            this.label_edge.Name = "label_edge";
            this.label_edge.Size = new System.Drawing.Size(123, 12);
            this.label_edge.TabIndex = 160;
            this.label_edge.Text = "边缘修正参数：";
            // 
            // seperatePanel_edge
            // 
            this.seperatePanel_edge.ColorGradualType = Nova.Control.Panel.GradualColorPanel.GradualType.Vertical;
            this.seperatePanel_edge.GradualStartColor = System.Drawing.Color.RoyalBlue;
            this.seperatePanel_edge.GradualStopColor = System.Drawing.Color.White;
            this.seperatePanel_edge.Location = new System.Drawing.Point(24, 351);
            this.seperatePanel_edge.Name = "seperatePanel_edge";
            this.seperatePanel_edge.SeperateLineHeight = 2;
            this.seperatePanel_edge.Size = new System.Drawing.Size(524, 19);
            this.seperatePanel_edge.TabIndex = 159;
            this.seperatePanel_edge.Text = "边缘修正参数";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.radioButton_CheckFlashFast);
            this.panel5.Controls.Add(this.radioButton_CheckFlashNormal);
            this.panel5.Location = new System.Drawing.Point(222, 711);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(160, 25);
            this.panel5.TabIndex = 157;
            this.panel5.Visible = false;
            // 
            // panel_edge
            // 
            this.panel_edge.Controls.Add(this.crystalButton_Add);
            this.panel_edge.Controls.Add(this.crystalButton_Del);
            this.panel_edge.Controls.Add(this.crystalButton_Modify);
            this.panel_edge.Controls.Add(this.dataGridView_Edge);
            this.panel_edge.Location = new System.Drawing.Point(2, 36);
            this.panel_edge.Name = "panel_edge";
            this.panel_edge.Size = new System.Drawing.Size(514, 144);
            this.panel_edge.TabIndex = 169;
            this.panel_edge.Visible = false;
            // 
            // panel_edgeManage
            // 
            this.panel_edgeManage.Controls.Add(this.panel_edge);
            this.panel_edgeManage.Controls.Add(this.radioButton_EdgeAuto);
            this.panel_edgeManage.Controls.Add(this.radioButton_EdgeManual);
            this.panel_edgeManage.Controls.Add(this.label_edge);
            this.panel_edgeManage.Location = new System.Drawing.Point(24, 369);
            this.panel_edgeManage.Name = "panel_edgeManage";
            this.panel_edgeManage.Size = new System.Drawing.Size(523, 180);
            this.panel_edgeManage.TabIndex = 170;
            // 
            // seperatePanel_ModuleFlash
            // 
            this.seperatePanel_ModuleFlash.ColorGradualType = Nova.Control.Panel.GradualColorPanel.GradualType.Vertical;
            this.seperatePanel_ModuleFlash.GradualStartColor = System.Drawing.Color.RoyalBlue;
            this.seperatePanel_ModuleFlash.GradualStopColor = System.Drawing.Color.White;
            this.seperatePanel_ModuleFlash.Location = new System.Drawing.Point(17, 686);
            this.seperatePanel_ModuleFlash.Name = "seperatePanel_ModuleFlash";
            this.seperatePanel_ModuleFlash.SeperateLineHeight = 2;
            this.seperatePanel_ModuleFlash.Size = new System.Drawing.Size(524, 19);
            this.seperatePanel_ModuleFlash.TabIndex = 171;
            this.seperatePanel_ModuleFlash.Text = "灯板flash操作";
            this.seperatePanel_ModuleFlash.Visible = false;
            // 
            // crystalButton_LedParaAdvanceSetting
            // 
            this.crystalButton_LedParaAdvanceSetting.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_LedParaAdvanceSetting.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_LedParaAdvanceSetting.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_LedParaAdvanceSetting.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_LedParaAdvanceSetting.ButtonCornorRadius = 3;
            this.crystalButton_LedParaAdvanceSetting.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_LedParaAdvanceSetting.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_LedParaAdvanceSetting.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_LedParaAdvanceSetting.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_LedParaAdvanceSetting.IsButtonFoucs = false;
            this.crystalButton_LedParaAdvanceSetting.Location = new System.Drawing.Point(469, 133);
            this.crystalButton_LedParaAdvanceSetting.Name = "crystalButton_LedParaAdvanceSetting";
            this.crystalButton_LedParaAdvanceSetting.Size = new System.Drawing.Size(64, 42);
            this.crystalButton_LedParaAdvanceSetting.TabIndex = 165;
            this.crystalButton_LedParaAdvanceSetting.Text = "高级设置";
            this.crystalButton_LedParaAdvanceSetting.UseVisualStyleBackColor = false;
            this.crystalButton_LedParaAdvanceSetting.Click += new System.EventHandler(this.crystalButton_LedParaAdvanceSetting_Click);
            // 
            // seperatePanel_CabinetName
            // 
            this.seperatePanel_CabinetName.ColorGradualType = Nova.Control.Panel.GradualColorPanel.GradualType.Vertical;
            this.seperatePanel_CabinetName.GradualStartColor = System.Drawing.Color.RoyalBlue;
            this.seperatePanel_CabinetName.GradualStopColor = System.Drawing.Color.White;
            this.seperatePanel_CabinetName.Location = new System.Drawing.Point(26, 185);
            this.seperatePanel_CabinetName.Name = "seperatePanel_CabinetName";
            this.seperatePanel_CabinetName.SeperateLineHeight = 2;
            this.seperatePanel_CabinetName.Size = new System.Drawing.Size(524, 19);
            this.seperatePanel_CabinetName.TabIndex = 172;
            this.seperatePanel_CabinetName.Text = "箱体编号";
            // 
            // crystalButton_CabinetNamedvanceSetting
            // 
            this.crystalButton_CabinetNamedvanceSetting.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_CabinetNamedvanceSetting.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_CabinetNamedvanceSetting.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_CabinetNamedvanceSetting.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_CabinetNamedvanceSetting.ButtonCornorRadius = 3;
            this.crystalButton_CabinetNamedvanceSetting.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_CabinetNamedvanceSetting.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_CabinetNamedvanceSetting.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_CabinetNamedvanceSetting.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_CabinetNamedvanceSetting.IsButtonFoucs = false;
            this.crystalButton_CabinetNamedvanceSetting.Location = new System.Drawing.Point(470, 200);
            this.crystalButton_CabinetNamedvanceSetting.Name = "crystalButton_CabinetNamedvanceSetting";
            this.crystalButton_CabinetNamedvanceSetting.Size = new System.Drawing.Size(64, 42);
            this.crystalButton_CabinetNamedvanceSetting.TabIndex = 173;
            this.crystalButton_CabinetNamedvanceSetting.Text = "高级设置";
            this.crystalButton_CabinetNamedvanceSetting.UseVisualStyleBackColor = false;
            this.crystalButton_CabinetNamedvanceSetting.Click += new System.EventHandler(this.crystalButton_CabinetNamedvanceSetting_Click);
            // 
            // label_CabinetNameInfo
            // 
            this.label_CabinetNameInfo.Location = new System.Drawing.Point(41, 205);
            this.label_CabinetNameInfo.Name = "label_CabinetNameInfo";
            this.label_CabinetNameInfo.Size = new System.Drawing.Size(423, 33);
            this.label_CabinetNameInfo.TabIndex = 174;
            this.label_CabinetNameInfo.Text = "设置是否启用自动箱体编号，以及启用状态下的编号规则";
            this.label_CabinetNameInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // seperatePanel_CorrectedColor
            // 
            this.seperatePanel_CorrectedColor.ColorGradualType = Nova.Control.Panel.GradualColorPanel.GradualType.Vertical;
            this.seperatePanel_CorrectedColor.GradualStartColor = System.Drawing.Color.RoyalBlue;
            this.seperatePanel_CorrectedColor.GradualStopColor = System.Drawing.Color.White;
            this.seperatePanel_CorrectedColor.Location = new System.Drawing.Point(26, 248);
            this.seperatePanel_CorrectedColor.Name = "seperatePanel_CorrectedColor";
            this.seperatePanel_CorrectedColor.SeperateLineHeight = 2;
            this.seperatePanel_CorrectedColor.Size = new System.Drawing.Size(524, 19);
            this.seperatePanel_CorrectedColor.TabIndex = 175;
            this.seperatePanel_CorrectedColor.Text = "校正之后箱体显示颜色";
            // 
            // radioButton_white
            // 
            this.radioButton_white.AutoSize = true;
            this.radioButton_white.Checked = true;
            this.radioButton_white.Location = new System.Drawing.Point(13, 6);
            this.radioButton_white.Name = "radioButton_white";
            this.radioButton_white.Size = new System.Drawing.Size(35, 16);
            this.radioButton_white.TabIndex = 179;
            this.radioButton_white.TabStop = true;
            this.radioButton_white.Text = "白";
            this.radioButton_white.UseVisualStyleBackColor = true;
            this.radioButton_white.Click += new System.EventHandler(this.radioButton_white_Click);
            // 
            // radioButton_black
            // 
            this.radioButton_black.AutoSize = true;
            this.radioButton_black.Location = new System.Drawing.Point(78, 6);
            this.radioButton_black.Name = "radioButton_black";
            this.radioButton_black.Size = new System.Drawing.Size(35, 16);
            this.radioButton_black.TabIndex = 180;
            this.radioButton_black.Text = "黑";
            this.radioButton_black.UseVisualStyleBackColor = true;
            this.radioButton_black.Click += new System.EventHandler(this.radioButton_white_Click);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.radioButton_white);
            this.panel4.Controls.Add(this.radioButton_black);
            this.panel4.Location = new System.Drawing.Point(231, 266);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(146, 31);
            this.panel4.TabIndex = 181;
            // 
            // label_CorrectedColor
            // 
            this.label_CorrectedColor.Location = new System.Drawing.Point(41, 266);
            this.label_CorrectedColor.Name = "label_CorrectedColor";
            this.label_CorrectedColor.Size = new System.Drawing.Size(181, 30);
            this.label_CorrectedColor.TabIndex = 182;
            this.label_CorrectedColor.Text = "显示屏颜色：";
            this.label_CorrectedColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // seperatePanelSoundParam
            // 
            this.seperatePanelSoundParam.ColorGradualType = Nova.Control.Panel.GradualColorPanel.GradualType.Vertical;
            this.seperatePanelSoundParam.GradualStartColor = System.Drawing.Color.RoyalBlue;
            this.seperatePanelSoundParam.GradualStopColor = System.Drawing.Color.White;
            this.seperatePanelSoundParam.Location = new System.Drawing.Point(26, 16);
            this.seperatePanelSoundParam.Name = "seperatePanelSoundParam";
            this.seperatePanelSoundParam.SeperateLineHeight = 2;
            this.seperatePanelSoundParam.Size = new System.Drawing.Size(524, 19);
            this.seperatePanelSoundParam.TabIndex = 183;
            this.seperatePanelSoundParam.Text = "声音提示参数";
            // 
            // labelSoundTitile
            // 
            this.labelSoundTitile.Location = new System.Drawing.Point(39, 38);
            this.labelSoundTitile.Name = "labelSoundTitile";
            this.labelSoundTitile.Size = new System.Drawing.Size(102, 27);
            this.labelSoundTitile.TabIndex = 184;
            this.labelSoundTitile.Text = "声音提示：";
            this.labelSoundTitile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.radioButtonSoundClose);
            this.panel6.Controls.Add(this.radioButtonSoundOnce);
            this.panel6.Controls.Add(this.radioButtonSoundContinue);
            this.panel6.Location = new System.Drawing.Point(152, 33);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(342, 33);
            this.panel6.TabIndex = 185;
            // 
            // radioButtonSoundClose
            // 
            this.radioButtonSoundClose.AutoSize = true;
            this.radioButtonSoundClose.Location = new System.Drawing.Point(221, 10);
            this.radioButtonSoundClose.Name = "radioButtonSoundClose";
            this.radioButtonSoundClose.Size = new System.Drawing.Size(47, 16);
            this.radioButtonSoundClose.TabIndex = 183;
            this.radioButtonSoundClose.Text = "关闭";
            this.radioButtonSoundClose.UseVisualStyleBackColor = true;
            this.radioButtonSoundClose.CheckedChanged += new System.EventHandler(this.radioButtonSoundClose_CheckedChanged);
            // 
            // radioButtonSoundOnce
            // 
            this.radioButtonSoundOnce.AutoSize = true;
            this.radioButtonSoundOnce.Location = new System.Drawing.Point(116, 10);
            this.radioButtonSoundOnce.Name = "radioButtonSoundOnce";
            this.radioButtonSoundOnce.Size = new System.Drawing.Size(47, 16);
            this.radioButtonSoundOnce.TabIndex = 182;
            this.radioButtonSoundOnce.Text = "一次";
            this.radioButtonSoundOnce.UseVisualStyleBackColor = true;
            this.radioButtonSoundOnce.CheckedChanged += new System.EventHandler(this.radioButtonSoundOnce_CheckedChanged);
            // 
            // radioButtonSoundContinue
            // 
            this.radioButtonSoundContinue.AutoSize = true;
            this.radioButtonSoundContinue.Checked = true;
            this.radioButtonSoundContinue.Location = new System.Drawing.Point(20, 10);
            this.radioButtonSoundContinue.Name = "radioButtonSoundContinue";
            this.radioButtonSoundContinue.Size = new System.Drawing.Size(47, 16);
            this.radioButtonSoundContinue.TabIndex = 181;
            this.radioButtonSoundContinue.TabStop = true;
            this.radioButtonSoundContinue.Text = "连续";
            this.radioButtonSoundContinue.UseVisualStyleBackColor = true;
            this.radioButtonSoundContinue.CheckedChanged += new System.EventHandler(this.radioButtonSoundContinue_CheckedChanged);
            // 
            // labelSoundFilePath
            // 
            this.labelSoundFilePath.Location = new System.Drawing.Point(39, 72);
            this.labelSoundFilePath.Name = "labelSoundFilePath";
            this.labelSoundFilePath.Size = new System.Drawing.Size(102, 27);
            this.labelSoundFilePath.TabIndex = 186;
            this.labelSoundFilePath.Text = "声音文件：";
            this.labelSoundFilePath.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxSoundFilePath
            // 
            this.textBoxSoundFilePath.Location = new System.Drawing.Point(152, 75);
            this.textBoxSoundFilePath.Name = "textBoxSoundFilePath";
            this.textBoxSoundFilePath.ReadOnly = true;
            this.textBoxSoundFilePath.Size = new System.Drawing.Size(297, 21);
            this.textBoxSoundFilePath.TabIndex = 187;
            // 
            // crystalButtonChange
            // 
            this.crystalButtonChange.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButtonChange.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButtonChange.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButtonChange.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButtonChange.ButtonCornorRadius = 3;
            this.crystalButtonChange.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButtonChange.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.crystalButtonChange.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButtonChange.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButtonChange.IsButtonFoucs = false;
            this.crystalButtonChange.Location = new System.Drawing.Point(469, 74);
            this.crystalButtonChange.Name = "crystalButtonChange";
            this.crystalButtonChange.Size = new System.Drawing.Size(64, 24);
            this.crystalButtonChange.TabIndex = 188;
            this.crystalButtonChange.Text = "选择";
            this.crystalButtonChange.UseVisualStyleBackColor = false;
            this.crystalButtonChange.Click += new System.EventHandler(this.crystalButtonChange_Click);
            // 
            // label_UploadCoefMode
            // 
            this.label_UploadCoefMode.Location = new System.Drawing.Point(639, 102);
            this.label_UploadCoefMode.Name = "label_UploadCoefMode";
            this.label_UploadCoefMode.Size = new System.Drawing.Size(128, 33);
            this.label_UploadCoefMode.TabIndex = 190;
            this.label_UploadCoefMode.Text = "系数上传模式：";
            this.label_UploadCoefMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.radioButton_DVIUpload);
            this.panel7.Controls.Add(this.radioButton_ComUpload);
            this.panel7.Location = new System.Drawing.Point(784, 104);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(381, 31);
            this.panel7.TabIndex = 182;
            // 
            // radioButton_DVIUpload
            // 
            this.radioButton_DVIUpload.AutoSize = true;
            this.radioButton_DVIUpload.Checked = true;
            this.radioButton_DVIUpload.Location = new System.Drawing.Point(13, 6);
            this.radioButton_DVIUpload.Name = "radioButton_DVIUpload";
            this.radioButton_DVIUpload.Size = new System.Drawing.Size(71, 16);
            this.radioButton_DVIUpload.TabIndex = 179;
            this.radioButton_DVIUpload.TabStop = true;
            this.radioButton_DVIUpload.Text = "快速上传";
            this.radioButton_DVIUpload.UseVisualStyleBackColor = true;
            // 
            // radioButton_ComUpload
            // 
            this.radioButton_ComUpload.AutoSize = true;
            this.radioButton_ComUpload.Location = new System.Drawing.Point(160, 6);
            this.radioButton_ComUpload.Name = "radioButton_ComUpload";
            this.radioButton_ComUpload.Size = new System.Drawing.Size(71, 16);
            this.radioButton_ComUpload.TabIndex = 180;
            this.radioButton_ComUpload.Text = "稳定上传";
            this.radioButton_ComUpload.UseVisualStyleBackColor = true;
            // 
            // seperatePanel_LumAmend
            // 
            this.seperatePanel_LumAmend.ColorGradualType = Nova.Control.Panel.GradualColorPanel.GradualType.Vertical;
            this.seperatePanel_LumAmend.GradualStartColor = System.Drawing.Color.RoyalBlue;
            this.seperatePanel_LumAmend.GradualStopColor = System.Drawing.Color.White;
            this.seperatePanel_LumAmend.Location = new System.Drawing.Point(26, 296);
            this.seperatePanel_LumAmend.Name = "seperatePanel_LumAmend";
            this.seperatePanel_LumAmend.SeperateLineHeight = 2;
            this.seperatePanel_LumAmend.Size = new System.Drawing.Size(524, 19);
            this.seperatePanel_LumAmend.TabIndex = 175;
            this.seperatePanel_LumAmend.Text = "亮度数据修正";
            // 
            // crystalButton_AmendSet
            // 
            this.crystalButton_AmendSet.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_AmendSet.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_AmendSet.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_AmendSet.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_AmendSet.ButtonCornorRadius = 3;
            this.crystalButton_AmendSet.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_AmendSet.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_AmendSet.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_AmendSet.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_AmendSet.IsButtonFoucs = false;
            this.crystalButton_AmendSet.Location = new System.Drawing.Point(469, 321);
            this.crystalButton_AmendSet.Name = "crystalButton_AmendSet";
            this.crystalButton_AmendSet.Size = new System.Drawing.Size(63, 28);
            this.crystalButton_AmendSet.TabIndex = 161;
            this.crystalButton_AmendSet.Text = "设置";
            this.crystalButton_AmendSet.UseVisualStyleBackColor = false;
            this.crystalButton_AmendSet.Click += new System.EventHandler(this.crystalButton_AmendSet_Click);
            // 
            // textBox_modWidthRatio
            // 
            this.textBox_modWidthRatio.AcceptsReturn = true;
            this.textBox_modWidthRatio.Location = new System.Drawing.Point(22, 658);
            this.textBox_modWidthRatio.MaxLength = 3;
            this.textBox_modWidthRatio.Name = "textBox_modWidthRatio";
            this.textBox_modWidthRatio.Size = new System.Drawing.Size(59, 21);
            this.textBox_modWidthRatio.TabIndex = 72;
            this.textBox_modWidthRatio.Text = "0.8";
            // 
            // textBox_modHeightRatio
            // 
            this.textBox_modHeightRatio.Location = new System.Drawing.Point(224, 688);
            this.textBox_modHeightRatio.MaxLength = 3;
            this.textBox_modHeightRatio.Name = "textBox_modHeightRatio";
            this.textBox_modHeightRatio.Size = new System.Drawing.Size(59, 21);
            this.textBox_modHeightRatio.TabIndex = 74;
            this.textBox_modHeightRatio.Text = "0.8";
            this.textBox_modHeightRatio.Visible = false;
            // 
            // label_AutoDirect
            // 
            this.label_AutoDirect.Location = new System.Drawing.Point(240, 163);
            this.label_AutoDirect.Name = "label_AutoDirect";
            this.label_AutoDirect.Size = new System.Drawing.Size(107, 12);
            this.label_AutoDirect.TabIndex = 80;
            this.label_AutoDirect.Text = "自动";
            // 
            // Tab_CorrectParas
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.crystalButton_AmendSet);
            this.Controls.Add(this.panel7);
            this.Controls.Add(this.label_UploadCoefMode);
            this.Controls.Add(this.crystalButtonChange);
            this.Controls.Add(this.textBoxSoundFilePath);
            this.Controls.Add(this.labelSoundFilePath);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.labelSoundTitile);
            this.Controls.Add(this.seperatePanelSoundParam);
            this.Controls.Add(this.label_CorrectedColor);
            this.Controls.Add(this.panel4);            
            this.Controls.Add(this.seperatePanel_LumAmend);
            this.Controls.Add(this.seperatePanel_CorrectedColor);
            this.Controls.Add(this.label_CabinetNameInfo);
            this.Controls.Add(this.crystalButton_CabinetNamedvanceSetting);
            this.Controls.Add(this.seperatePanel_CabinetName);
            this.Controls.Add(this.crystalButton_LedParaAdvanceSetting);
            this.Controls.Add(this.seperatePanel_ModuleFlash);
            this.Controls.Add(this.panel_edgeManage);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.seperatePanel_edge);
            this.Controls.Add(this.label_SaveModuleFlash);
            this.Controls.Add(this.numericUpDown_deadLedRatio);
            this.Controls.Add(this.linkLabel_deadLedRatio);
            this.Controls.Add(this.seperatePanel_spectrolMode);
            this.Controls.Add(this.seperatePanel_locateLedParas);
            this.Controls.Add(this.label_1000percent);
            this.Controls.Add(this.comboBox_backValue);
            this.Controls.Add(this.label_backgroundLight);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.label_AutoDirect);
            this.Controls.Add(this.label_Locate_Led_Directin);
            this.Controls.Add(this.comboBox_locateDirection);
            this.Controls.Add(this.label_dead_Led_ratio);
            this.Controls.Add(this.label_template_width_ratio);
            this.Controls.Add(this.textBox_modWidthRatio);
            this.Controls.Add(this.textBox_modHeightRatio);
            this.Controls.Add(this.label_template_height_ratio);
            this.Controls.Add(this.label_widthRatio);
            this.Controls.Add(this.label_heightRatio);
            this.Name = "Tab_CorrectParas";
            this.Size = new System.Drawing.Size(588, 559);
            this.Load += new System.EventHandler(this.Tab_CorrectParas_Load);
            this.VisibleChanged += new System.EventHandler(this.Tab_CorrectParas_VisibleChanged);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_deadLedRatio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Edge)).EndInit();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel_edge.ResumeLayout(false);
            this.panel_edgeManage.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion

        private System.Windows.Forms.Label label_Locate_Led_Directin;
        private System.Windows.Forms.ComboBox comboBox_locateDirection;
        private System.Windows.Forms.Label label_dead_Led_ratio;
        private System.Windows.Forms.Label label_template_width_ratio;
        private DoubleNumberTextBox textBox_modWidthRatio;
        private DoubleNumberTextBox textBox_modHeightRatio;
        private System.Windows.Forms.Label label_template_height_ratio;
        private System.Windows.Forms.Label label_widthRatio;
        private System.Windows.Forms.Label label_heightRatio;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.RadioButton radioButton_B_mode3;
        private System.Windows.Forms.Label label_spectrumBlue;
        private System.Windows.Forms.RadioButton radioButton_B_mode2;
        private System.Windows.Forms.RadioButton radioButton_B_mode1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton radioButton_R_mode3;
        private System.Windows.Forms.RadioButton radioButton_R_mode2;
        private System.Windows.Forms.RadioButton radioButton_R_mode1;
        private System.Windows.Forms.Label label_spectrumRed;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton radioButton_G_mode3;
        private System.Windows.Forms.Label label_spectrumGreen;
        private System.Windows.Forms.RadioButton radioButton_G_mode2;
        private System.Windows.Forms.ComboBox comboBox_backValue;
        private System.Windows.Forms.Label label_backgroundLight;
        private System.Windows.Forms.Label label_1000percent;
        private Nova.Control.Panel.SeperatePanel seperatePanel_locateLedParas;
        private Nova.Control.Panel.SeperatePanel seperatePanel_spectrolMode;
        private System.Windows.Forms.LinkLabel linkLabel_deadLedRatio;
        private System.Windows.Forms.ToolTip toolTip_deadLedRatio;
        private System.Windows.Forms.NumericUpDown numericUpDown_deadLedRatio;
        private System.Windows.Forms.Label label_SaveModuleFlash;
        private System.Windows.Forms.RadioButton radioButton_CheckFlashFast;
        private System.Windows.Forms.RadioButton radioButton_CheckFlashNormal;
        private System.Windows.Forms.RadioButton radioButton_EdgeManual;
        private System.Windows.Forms.RadioButton radioButton_EdgeAuto;
        private Nova.NVControl.CrystalButton crystalButton_Modify;
        private System.Windows.Forms.DataGridView dataGridView_Edge;
        private Nova.NVControl.CrystalButton crystalButton_Del;
        private Nova.NVControl.CrystalButton crystalButton_Add;
        private System.Windows.Forms.Label label_edge;
        private Nova.Control.Panel.SeperatePanel seperatePanel_edge;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel_edge;
        private System.Windows.Forms.DataGridViewCheckBoxColumn select;
        private System.Windows.Forms.DataGridViewTextBoxColumn EdgeRatioName;
        private System.Windows.Forms.DataGridViewTextBoxColumn RedTop;
        private System.Windows.Forms.DataGridViewTextBoxColumn RedBottom;
        private System.Windows.Forms.DataGridViewTextBoxColumn RedLeft;
        private System.Windows.Forms.DataGridViewTextBoxColumn RedRight;
        private System.Windows.Forms.DataGridViewTextBoxColumn GreenTop;
        private System.Windows.Forms.DataGridViewTextBoxColumn GreenBottom;
        private System.Windows.Forms.DataGridViewTextBoxColumn GreenLeft;
        private System.Windows.Forms.DataGridViewTextBoxColumn GreenRight;
        private System.Windows.Forms.DataGridViewTextBoxColumn BlueTop;
        private System.Windows.Forms.DataGridViewTextBoxColumn BlueBottom;
        private System.Windows.Forms.DataGridViewTextBoxColumn BlueLeft;
        private System.Windows.Forms.DataGridViewTextBoxColumn BlueRight;
        private System.Windows.Forms.Panel panel_edgeManage;
        private Nova.Control.Panel.SeperatePanel seperatePanel_ModuleFlash;
        private Nova.NVControl.CrystalButton crystalButton_LedParaAdvanceSetting;
        private Nova.Control.Panel.SeperatePanel seperatePanel_CabinetName;
        private Nova.NVControl.CrystalButton crystalButton_CabinetNamedvanceSetting;
        private System.Windows.Forms.Label label_CabinetNameInfo;
        private Nova.Control.Panel.SeperatePanel seperatePanel_CorrectedColor;
        private System.Windows.Forms.RadioButton radioButton_white;
        private System.Windows.Forms.RadioButton radioButton_black;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label_CorrectedColor;
        private Nova.Control.Panel.SeperatePanel seperatePanelSoundParam;
        private System.Windows.Forms.Label labelSoundTitile;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.RadioButton radioButtonSoundClose;
        private System.Windows.Forms.RadioButton radioButtonSoundOnce;
        private System.Windows.Forms.RadioButton radioButtonSoundContinue;
        private System.Windows.Forms.Label labelSoundFilePath;
        private System.Windows.Forms.TextBox textBoxSoundFilePath;
        private Nova.NVControl.CrystalButton crystalButtonChange;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.RadioButton radioButton_G_mode1;
        private System.Windows.Forms.Label label_UploadCoefMode;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.RadioButton radioButton_DVIUpload;
        private System.Windows.Forms.RadioButton radioButton_ComUpload;
        private Nova.Control.Panel.SeperatePanel seperatePanel_LumAmend;
        private Nova.NVControl.CrystalButton crystalButton_AmendSet;
        private System.Windows.Forms.Label label_AutoDirect;
    }
}
