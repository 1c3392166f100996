namespace BriraRia.Cabinet
{
    partial class Tab_Correct
    {
        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要 
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btn_customSteps = new Nova.NVControl.CrystalButton();
            this.statusStrip_calibration = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel_info = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_errinfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar_correct = new System.Windows.Forms.ToolStripProgressBar();
            this.btn_checkEffect = new Nova.NVControl.CrystalButton();
            this.radioButton_preCorrect = new System.Windows.Forms.RadioButton();
            this.radioButton_autoCorrect = new System.Windows.Forms.RadioButton();
            this.radioButton_routineCorrect = new System.Windows.Forms.RadioButton();
            this.radioButton_rgbLed = new System.Windows.Forms.RadioButton();
            this.btn_startCorrect = new Nova.NVControl.CrystalButton();
            this.radioButton_bLed = new System.Windows.Forms.RadioButton();
            this.radioButton_rLed = new System.Windows.Forms.RadioButton();
            this.radioButton_gLed = new System.Windows.Forms.RadioButton();
            this.btn_upLoadCoefs = new Nova.NVControl.CrystalButton();
            this.btn_saveToFlash = new Nova.NVControl.CrystalButton();
            this.btn_saveToDatabase = new Nova.NVControl.CrystalButton();
            this.label_uniformAfter = new System.Windows.Forms.Label();
            this.label_uniformBefore = new System.Windows.Forms.Label();
            this.label_afterUniformity = new System.Windows.Forms.Label();
            this.label_beforeUniformity = new System.Windows.Forms.Label();
            this.groupBox_calibrationSteps = new System.Windows.Forms.GroupBox();
            this.labelSaveToFactory = new System.Windows.Forms.Label();
            this.pictureBoxSaveToFactory = new System.Windows.Forms.PictureBox();
            this.label_SaveModuleID = new System.Windows.Forms.Label();
            this.pictureBox_SaveModuleID = new System.Windows.Forms.PictureBox();
            this.label_SaveMrcConfig = new System.Windows.Forms.Label();
            this.pictureBox_SaveMrvConfig = new System.Windows.Forms.PictureBox();
            this.vistaButton_blue = new VistaButtonTest.VistaButton();
            this.label_SaveCabinetName = new System.Windows.Forms.Label();
            this.vistaButton_green = new VistaButtonTest.VistaButton();
            this.pictureBox_SaveCabinetName = new System.Windows.Forms.PictureBox();
            this.vistaButton_red = new VistaButtonTest.VistaButton();
            this.label_createCoefs = new System.Windows.Forms.Label();
            this.pictureBox_createCoefs = new System.Windows.Forms.PictureBox();
            this.label_SaveToMudleFlash = new System.Windows.Forms.Label();
            this.pictureBox_SaveToModuleFlash = new System.Windows.Forms.PictureBox();
            this.label_sendPara = new System.Windows.Forms.Label();
            this.pictureBox_sendPara = new System.Windows.Forms.PictureBox();
            this.lable_preWarm = new System.Windows.Forms.Label();
            this.pictureBox_preWarm = new System.Windows.Forms.PictureBox();
            this.label_lightGunMeas = new System.Windows.Forms.Label();
            this.pictureBox_lightGunMeas = new System.Windows.Forms.PictureBox();
            this.label_currentCabID = new System.Windows.Forms.Label();
            this.label_strCurCabID = new System.Windows.Forms.Label();
            this.label_saveToDatabase = new System.Windows.Forms.Label();
            this.pictureBox_saveToDatabase = new System.Windows.Forms.PictureBox();
            this.label_saveToFlash = new System.Windows.Forms.Label();
            this.pictureBox_saveToFlash = new System.Windows.Forms.PictureBox();
            this.label_upLoadCoefs = new System.Windows.Forms.Label();
            this.pictureBox_upLoadCoefs = new System.Windows.Forms.PictureBox();
            this.label_measureGLed = new System.Windows.Forms.Label();
            this.pictureBox_measureGLed = new System.Windows.Forms.PictureBox();
            this.pictureBox_measureBLed = new System.Windows.Forms.PictureBox();
            this.label_measureBLed = new System.Windows.Forms.Label();
            this.label_measureRLed = new System.Windows.Forms.Label();
            this.pictureBox_measureRLed = new System.Windows.Forms.PictureBox();
            this.panel_correctMode = new System.Windows.Forms.Panel();
            this.panel_correctColor = new System.Windows.Forms.Panel();
            this.timer_progressCtrl = new System.Windows.Forms.Timer(this.components);
            this.panel_flowDown = new System.Windows.Forms.Panel();
            this.cbComputePubliParam = new Nova.NVControl.CrystalButton();
            this.cbxGap = new System.Windows.Forms.CheckBox();
            this.panel_Delay = new System.Windows.Forms.Panel();
            this.label_care = new System.Windows.Forms.Label();
            this.label_ms = new System.Windows.Forms.Label();
            this.label_time = new System.Windows.Forms.Label();
            this.textBox_time = new System.Windows.Forms.TextBox();
            this.label_deadLedNum = new System.Windows.Forms.Label();
            this.label_strDeadLedNum = new System.Windows.Forms.Label();
            this.label_preCorrectInfo = new System.Windows.Forms.Label();
            this.timer_preTimeCtrl = new System.Windows.Forms.Timer(this.components);
            this.seperatePanel_correctTrpe = new Nova.Control.Panel.SeperatePanel();
            this.seperatePanel_calibrationProcess = new Nova.Control.Panel.SeperatePanel();
            this.seperatePanel_xoefsManager = new Nova.Control.Panel.SeperatePanel();
            this.seperatePanel_calibrationFeedback = new Nova.Control.Panel.SeperatePanel();
            this.cbtnExcelExport = new Nova.NVControl.CrystalButton();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.timer_SendFile = new System.Windows.Forms.Timer(this.components);
            this.lblCreatePublicParam = new System.Windows.Forms.Label();
            this.seperatePanel_PublicParam = new Nova.Control.Panel.SeperatePanel();
            this.crystalButton_SaveToFlash = new Nova.NVControl.CrystalButton();
            this.lblCreatePublicParam2 = new System.Windows.Forms.Label();
            this.lblCreatePublicParam3 = new System.Windows.Forms.Label();
            this.lblCreatePublicParamResult3 = new System.Windows.Forms.Label();
            this.lblCreatePublicParamResult2 = new System.Windows.Forms.Label();
            this.lblCreatePublicParamResult = new System.Windows.Forms.Label();
            this.comboBox_RGBDead = new System.Windows.Forms.ComboBox();
            this.groupBox_Empty = new System.Windows.Forms.GroupBox();
            this.labelTargetProportion = new System.Windows.Forms.Label();
            this.labelTargetProportionValue = new System.Windows.Forms.Label();
            this.crystalButton_ColorDistribution = new Nova.NVControl.CrystalButton();
            this.pictureBox_param3 = new System.Windows.Forms.PictureBox();
            this.pictureBox_param2 = new System.Windows.Forms.PictureBox();
            this.pictureBox_param1 = new System.Windows.Forms.PictureBox();
            this.button1 = new System.Windows.Forms.Button();
            this.crystalButton_SaveToFactory = new Nova.NVControl.CrystalButton();
            this.statusStrip_calibration.SuspendLayout();
            this.groupBox_calibrationSteps.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSaveToFactory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_SaveModuleID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_SaveMrvConfig)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_SaveCabinetName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_createCoefs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_SaveToModuleFlash)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_sendPara)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_preWarm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_lightGunMeas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_saveToDatabase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_saveToFlash)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_upLoadCoefs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_measureGLed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_measureBLed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_measureRLed)).BeginInit();
            this.panel_correctMode.SuspendLayout();
            this.panel_correctColor.SuspendLayout();
            this.panel_flowDown.SuspendLayout();
            this.panel_Delay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_param3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_param2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_param1)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_customSteps
            // 
            this.btn_customSteps.BackColor = System.Drawing.Color.DodgerBlue;
            this.btn_customSteps.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_customSteps.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_customSteps.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_customSteps.ButtonCornorRadius = 3;
            this.btn_customSteps.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.btn_customSteps.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.btn_customSteps.Enabled = false;
            this.btn_customSteps.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btn_customSteps.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_customSteps.IsButtonFoucs = false;
            this.btn_customSteps.Location = new System.Drawing.Point(281, 10);
            this.btn_customSteps.Margin = new System.Windows.Forms.Padding(4);
            this.btn_customSteps.Name = "btn_customSteps";
            this.btn_customSteps.Size = new System.Drawing.Size(99, 32);
            this.btn_customSteps.TabIndex = 3;
            this.btn_customSteps.Text = "自定义流程";
            this.btn_customSteps.UseVisualStyleBackColor = false;
            this.btn_customSteps.Click += new System.EventHandler(this.btn_defineSteps_Click);
            // 
            // statusStrip_calibration
            // 
            this.statusStrip_calibration.AutoSize = false;
            this.statusStrip_calibration.Dock = System.Windows.Forms.DockStyle.None;
            this.statusStrip_calibration.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel_info,
            this.toolStripStatusLabel_errinfo,
            this.toolStripProgressBar_correct});
            this.statusStrip_calibration.Location = new System.Drawing.Point(16, 10);
            this.statusStrip_calibration.Name = "statusStrip_calibration";
            this.statusStrip_calibration.Size = new System.Drawing.Size(588, 21);
            this.statusStrip_calibration.TabIndex = 110;
            this.statusStrip_calibration.Text = "statusStrip1";
            this.statusStrip_calibration.Visible = false;
            // 
            // toolStripStatusLabel_info
            // 
            this.toolStripStatusLabel_info.Name = "toolStripStatusLabel_info";
            this.toolStripStatusLabel_info.Size = new System.Drawing.Size(321, 16);
            this.toolStripStatusLabel_info.Spring = true;
            this.toolStripStatusLabel_info.Text = "信息：";
            // 
            // toolStripStatusLabel_errinfo
            // 
            this.toolStripStatusLabel_errinfo.AutoSize = false;
            this.toolStripStatusLabel_errinfo.Name = "toolStripStatusLabel_errinfo";
            this.toolStripStatusLabel_errinfo.Size = new System.Drawing.Size(150, 16);
            // 
            // toolStripProgressBar_correct
            // 
            this.toolStripProgressBar_correct.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripProgressBar_correct.ForeColor = System.Drawing.Color.Lime;
            this.toolStripProgressBar_correct.Name = "toolStripProgressBar_correct";
            this.toolStripProgressBar_correct.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.toolStripProgressBar_correct.RightToLeftLayout = true;
            this.toolStripProgressBar_correct.Size = new System.Drawing.Size(100, 15);
            this.toolStripProgressBar_correct.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.toolStripProgressBar_correct.ToolTipText = "进度 ";
            // 
            // btn_checkEffect
            // 
            this.btn_checkEffect.BackColor = System.Drawing.Color.DodgerBlue;
            this.btn_checkEffect.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_checkEffect.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_checkEffect.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_checkEffect.ButtonCornorRadius = 3;
            this.btn_checkEffect.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.btn_checkEffect.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.btn_checkEffect.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btn_checkEffect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_checkEffect.IsButtonFoucs = false;
            this.btn_checkEffect.Location = new System.Drawing.Point(166, 341);
            this.btn_checkEffect.Name = "btn_checkEffect";
            this.btn_checkEffect.Size = new System.Drawing.Size(100, 32);
            this.btn_checkEffect.TabIndex = 112;
            this.btn_checkEffect.Text = "查看校正效果";
            this.btn_checkEffect.UseVisualStyleBackColor = false;
            this.btn_checkEffect.Click += new System.EventHandler(this.btn_CheckCorrectEffect_Click);
            // 
            // radioButton_preCorrect
            // 
            this.radioButton_preCorrect.AutoSize = true;
            this.radioButton_preCorrect.Location = new System.Drawing.Point(6, 32);
            this.radioButton_preCorrect.Name = "radioButton_preCorrect";
            this.radioButton_preCorrect.Size = new System.Drawing.Size(59, 16);
            this.radioButton_preCorrect.TabIndex = 152;
            this.radioButton_preCorrect.Text = "预校正";
            this.radioButton_preCorrect.UseVisualStyleBackColor = true;
            this.radioButton_preCorrect.Visible = false;
            this.radioButton_preCorrect.CheckedChanged += new System.EventHandler(this.radioButton_preCorrect_CheckedChanged);
            // 
            // radioButton_autoCorrect
            // 
            this.radioButton_autoCorrect.AutoSize = true;
            this.radioButton_autoCorrect.Location = new System.Drawing.Point(179, 19);
            this.radioButton_autoCorrect.Name = "radioButton_autoCorrect";
            this.radioButton_autoCorrect.Size = new System.Drawing.Size(83, 16);
            this.radioButton_autoCorrect.TabIndex = 153;
            this.radioButton_autoCorrect.Text = "全自动校正";
            this.radioButton_autoCorrect.UseVisualStyleBackColor = true;
            this.radioButton_autoCorrect.CheckedChanged += new System.EventHandler(this.radioButton_autoCorrect_CheckedChanged);
            // 
            // radioButton_routineCorrect
            // 
            this.radioButton_routineCorrect.AutoSize = true;
            this.radioButton_routineCorrect.Checked = true;
            this.radioButton_routineCorrect.Location = new System.Drawing.Point(53, 19);
            this.radioButton_routineCorrect.Name = "radioButton_routineCorrect";
            this.radioButton_routineCorrect.Size = new System.Drawing.Size(71, 16);
            this.radioButton_routineCorrect.TabIndex = 154;
            this.radioButton_routineCorrect.TabStop = true;
            this.radioButton_routineCorrect.Text = "常规校正";
            this.radioButton_routineCorrect.UseVisualStyleBackColor = true;
            this.radioButton_routineCorrect.CheckedChanged += new System.EventHandler(this.radioButton_routineCorrect_CheckedChanged);
            // 
            // radioButton_rgbLed
            // 
            this.radioButton_rgbLed.AutoSize = true;
            this.radioButton_rgbLed.BackColor = System.Drawing.Color.AliceBlue;
            this.radioButton_rgbLed.Checked = true;
            this.radioButton_rgbLed.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radioButton_rgbLed.ForeColor = System.Drawing.SystemColors.ControlText;
            this.radioButton_rgbLed.Location = new System.Drawing.Point(247, 6);
            this.radioButton_rgbLed.Name = "radioButton_rgbLed";
            this.radioButton_rgbLed.Size = new System.Drawing.Size(88, 16);
            this.radioButton_rgbLed.TabIndex = 159;
            this.radioButton_rgbLed.TabStop = true;
            this.radioButton_rgbLed.Text = "红、绿、蓝";
            this.radioButton_rgbLed.UseVisualStyleBackColor = false;
            // 
            // btn_startCorrect
            // 
            this.btn_startCorrect.BackColor = System.Drawing.Color.DodgerBlue;
            this.btn_startCorrect.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_startCorrect.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_startCorrect.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_startCorrect.ButtonCornorRadius = 3;
            this.btn_startCorrect.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.btn_startCorrect.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.btn_startCorrect.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btn_startCorrect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_startCorrect.IsButtonFoucs = false;
            this.btn_startCorrect.Location = new System.Drawing.Point(279, 72);
            this.btn_startCorrect.Name = "btn_startCorrect";
            this.btn_startCorrect.Size = new System.Drawing.Size(110, 32);
            this.btn_startCorrect.TabIndex = 158;
            this.btn_startCorrect.Text = "启动校正";
            this.btn_startCorrect.UseVisualStyleBackColor = false;
            this.btn_startCorrect.Click += new System.EventHandler(this.btn_StartCorrect_Click);
            // 
            // radioButton_bLed
            // 
            this.radioButton_bLed.AutoSize = true;
            this.radioButton_bLed.BackColor = System.Drawing.Color.Transparent;
            this.radioButton_bLed.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radioButton_bLed.ForeColor = System.Drawing.Color.Blue;
            this.radioButton_bLed.Location = new System.Drawing.Point(164, 6);
            this.radioButton_bLed.Name = "radioButton_bLed";
            this.radioButton_bLed.Size = new System.Drawing.Size(36, 16);
            this.radioButton_bLed.TabIndex = 157;
            this.radioButton_bLed.Text = "蓝";
            this.radioButton_bLed.UseVisualStyleBackColor = false;
            // 
            // radioButton_rLed
            // 
            this.radioButton_rLed.AutoSize = true;
            this.radioButton_rLed.BackColor = System.Drawing.Color.Transparent;
            this.radioButton_rLed.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radioButton_rLed.ForeColor = System.Drawing.Color.Red;
            this.radioButton_rLed.Location = new System.Drawing.Point(13, 6);
            this.radioButton_rLed.Name = "radioButton_rLed";
            this.radioButton_rLed.Size = new System.Drawing.Size(36, 16);
            this.radioButton_rLed.TabIndex = 155;
            this.radioButton_rLed.Text = "红";
            this.radioButton_rLed.UseVisualStyleBackColor = false;
            // 
            // radioButton_gLed
            // 
            this.radioButton_gLed.AllowDrop = true;
            this.radioButton_gLed.AutoSize = true;
            this.radioButton_gLed.BackColor = System.Drawing.Color.Transparent;
            this.radioButton_gLed.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radioButton_gLed.ForeColor = System.Drawing.Color.Green;
            this.radioButton_gLed.Location = new System.Drawing.Point(86, 6);
            this.radioButton_gLed.Name = "radioButton_gLed";
            this.radioButton_gLed.Size = new System.Drawing.Size(36, 16);
            this.radioButton_gLed.TabIndex = 156;
            this.radioButton_gLed.Text = "绿";
            this.radioButton_gLed.UseVisualStyleBackColor = false;
            // 
            // btn_upLoadCoefs
            // 
            this.btn_upLoadCoefs.BackColor = System.Drawing.Color.DodgerBlue;
            this.btn_upLoadCoefs.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_upLoadCoefs.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_upLoadCoefs.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_upLoadCoefs.ButtonCornorRadius = 3;
            this.btn_upLoadCoefs.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.btn_upLoadCoefs.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.btn_upLoadCoefs.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btn_upLoadCoefs.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_upLoadCoefs.IsButtonFoucs = false;
            this.btn_upLoadCoefs.Location = new System.Drawing.Point(35, 289);
            this.btn_upLoadCoefs.Name = "btn_upLoadCoefs";
            this.btn_upLoadCoefs.Size = new System.Drawing.Size(105, 32);
            this.btn_upLoadCoefs.TabIndex = 164;
            this.btn_upLoadCoefs.Text = "系数上传";
            this.btn_upLoadCoefs.UseVisualStyleBackColor = false;
            this.btn_upLoadCoefs.Click += new System.EventHandler(this.btn_upLoadCoefs_Click);
            // 
            // btn_saveToFlash
            // 
            this.btn_saveToFlash.BackColor = System.Drawing.Color.DodgerBlue;
            this.btn_saveToFlash.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_saveToFlash.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_saveToFlash.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_saveToFlash.ButtonCornorRadius = 3;
            this.btn_saveToFlash.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.btn_saveToFlash.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.btn_saveToFlash.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btn_saveToFlash.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_saveToFlash.IsButtonFoucs = false;
            this.btn_saveToFlash.Location = new System.Drawing.Point(166, 289);
            this.btn_saveToFlash.Name = "btn_saveToFlash";
            this.btn_saveToFlash.Size = new System.Drawing.Size(100, 32);
            this.btn_saveToFlash.TabIndex = 163;
            this.btn_saveToFlash.Text = "保存到硬件";
            this.btn_saveToFlash.UseVisualStyleBackColor = false;
            this.btn_saveToFlash.Click += new System.EventHandler(this.btn_saveToFlash_Click);
            // 
            // btn_saveToDatabase
            // 
            this.btn_saveToDatabase.BackColor = System.Drawing.Color.DodgerBlue;
            this.btn_saveToDatabase.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_saveToDatabase.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_saveToDatabase.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_saveToDatabase.ButtonCornorRadius = 3;
            this.btn_saveToDatabase.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.btn_saveToDatabase.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.btn_saveToDatabase.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btn_saveToDatabase.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_saveToDatabase.IsButtonFoucs = false;
            this.btn_saveToDatabase.Location = new System.Drawing.Point(295, 289);
            this.btn_saveToDatabase.Name = "btn_saveToDatabase";
            this.btn_saveToDatabase.Size = new System.Drawing.Size(110, 32);
            this.btn_saveToDatabase.TabIndex = 162;
            this.btn_saveToDatabase.Text = "保存到数据库";
            this.btn_saveToDatabase.UseVisualStyleBackColor = false;
            this.btn_saveToDatabase.Click += new System.EventHandler(this.btn_saveToDatabase_Click);
            // 
            // label_uniformAfter
            // 
            this.label_uniformAfter.AutoSize = true;
            this.label_uniformAfter.Location = new System.Drawing.Point(373, 376);
            this.label_uniformAfter.Name = "label_uniformAfter";
            this.label_uniformAfter.Size = new System.Drawing.Size(23, 12);
            this.label_uniformAfter.TabIndex = 171;
            this.label_uniformAfter.Text = "50%";
            this.label_uniformAfter.Visible = false;
            // 
            // label_uniformBefore
            // 
            this.label_uniformBefore.AutoSize = true;
            this.label_uniformBefore.Location = new System.Drawing.Point(373, 362);
            this.label_uniformBefore.Name = "label_uniformBefore";
            this.label_uniformBefore.Size = new System.Drawing.Size(23, 12);
            this.label_uniformBefore.TabIndex = 170;
            this.label_uniformBefore.Text = "50%";
            this.label_uniformBefore.Visible = false;
            // 
            // label_afterUniformity
            // 
            this.label_afterUniformity.AutoSize = true;
            this.label_afterUniformity.Location = new System.Drawing.Point(242, 376);
            this.label_afterUniformity.Name = "label_afterUniformity";
            this.label_afterUniformity.Size = new System.Drawing.Size(101, 12);
            this.label_afterUniformity.TabIndex = 169;
            this.label_afterUniformity.Text = "校正后不一致性：";
            this.label_afterUniformity.Visible = false;
            // 
            // label_beforeUniformity
            // 
            this.label_beforeUniformity.AutoSize = true;
            this.label_beforeUniformity.Location = new System.Drawing.Point(242, 354);
            this.label_beforeUniformity.Name = "label_beforeUniformity";
            this.label_beforeUniformity.Size = new System.Drawing.Size(101, 12);
            this.label_beforeUniformity.TabIndex = 168;
            this.label_beforeUniformity.Text = "校正前不一致性：";
            this.label_beforeUniformity.Visible = false;
            // 
            // groupBox_calibrationSteps
            // 
            this.groupBox_calibrationSteps.Controls.Add(this.labelSaveToFactory);
            this.groupBox_calibrationSteps.Controls.Add(this.pictureBoxSaveToFactory);
            this.groupBox_calibrationSteps.Controls.Add(this.label_SaveModuleID);
            this.groupBox_calibrationSteps.Controls.Add(this.pictureBox_SaveModuleID);
            this.groupBox_calibrationSteps.Controls.Add(this.label_SaveMrcConfig);
            this.groupBox_calibrationSteps.Controls.Add(this.pictureBox_SaveMrvConfig);
            this.groupBox_calibrationSteps.Controls.Add(this.vistaButton_blue);
            this.groupBox_calibrationSteps.Controls.Add(this.label_SaveCabinetName);
            this.groupBox_calibrationSteps.Controls.Add(this.vistaButton_green);
            this.groupBox_calibrationSteps.Controls.Add(this.pictureBox_SaveCabinetName);
            this.groupBox_calibrationSteps.Controls.Add(this.vistaButton_red);
            this.groupBox_calibrationSteps.Controls.Add(this.label_createCoefs);
            this.groupBox_calibrationSteps.Controls.Add(this.pictureBox_createCoefs);
            this.groupBox_calibrationSteps.Controls.Add(this.label_SaveToMudleFlash);
            this.groupBox_calibrationSteps.Controls.Add(this.pictureBox_SaveToModuleFlash);
            this.groupBox_calibrationSteps.Controls.Add(this.label_sendPara);
            this.groupBox_calibrationSteps.Controls.Add(this.pictureBox_sendPara);
            this.groupBox_calibrationSteps.Controls.Add(this.lable_preWarm);
            this.groupBox_calibrationSteps.Controls.Add(this.pictureBox_preWarm);
            this.groupBox_calibrationSteps.Controls.Add(this.label_lightGunMeas);
            this.groupBox_calibrationSteps.Controls.Add(this.pictureBox_lightGunMeas);
            this.groupBox_calibrationSteps.Controls.Add(this.label_currentCabID);
            this.groupBox_calibrationSteps.Controls.Add(this.label_strCurCabID);
            this.groupBox_calibrationSteps.Controls.Add(this.label_saveToDatabase);
            this.groupBox_calibrationSteps.Controls.Add(this.pictureBox_saveToDatabase);
            this.groupBox_calibrationSteps.Controls.Add(this.label_saveToFlash);
            this.groupBox_calibrationSteps.Controls.Add(this.pictureBox_saveToFlash);
            this.groupBox_calibrationSteps.Controls.Add(this.label_upLoadCoefs);
            this.groupBox_calibrationSteps.Controls.Add(this.pictureBox_upLoadCoefs);
            this.groupBox_calibrationSteps.Controls.Add(this.label_measureGLed);
            this.groupBox_calibrationSteps.Controls.Add(this.pictureBox_measureGLed);
            this.groupBox_calibrationSteps.Controls.Add(this.pictureBox_measureBLed);
            this.groupBox_calibrationSteps.Controls.Add(this.label_measureBLed);
            this.groupBox_calibrationSteps.Controls.Add(this.label_measureRLed);
            this.groupBox_calibrationSteps.Controls.Add(this.pictureBox_measureRLed);
            this.groupBox_calibrationSteps.Location = new System.Drawing.Point(413, 0);
            this.groupBox_calibrationSteps.Name = "groupBox_calibrationSteps";
            this.groupBox_calibrationSteps.Size = new System.Drawing.Size(171, 556);
            this.groupBox_calibrationSteps.TabIndex = 172;
            this.groupBox_calibrationSteps.TabStop = false;
            // 
            // labelSaveToFactory
            // 
            this.labelSaveToFactory.AutoSize = true;
            this.labelSaveToFactory.ForeColor = System.Drawing.Color.DarkGray;
            this.labelSaveToFactory.Location = new System.Drawing.Point(45, 407);
            this.labelSaveToFactory.Name = "labelSaveToFactory";
            this.labelSaveToFactory.Size = new System.Drawing.Size(77, 12);
            this.labelSaveToFactory.TabIndex = 237;
            this.labelSaveToFactory.Text = "保存至工厂区";
            // 
            // pictureBoxSaveToFactory
            // 
            this.pictureBoxSaveToFactory.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBoxSaveToFactory.Image = global::BriraRia.Cabinet.Properties.Resources.Unavailable;
            this.pictureBoxSaveToFactory.Location = new System.Drawing.Point(15, 405);
            this.pictureBoxSaveToFactory.Name = "pictureBoxSaveToFactory";
            this.pictureBoxSaveToFactory.Size = new System.Drawing.Size(19, 17);
            this.pictureBoxSaveToFactory.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxSaveToFactory.TabIndex = 236;
            this.pictureBoxSaveToFactory.TabStop = false;
            // 
            // label_SaveModuleID
            // 
            this.label_SaveModuleID.ForeColor = System.Drawing.Color.DarkGray;
            this.label_SaveModuleID.Location = new System.Drawing.Point(45, 328);
            this.label_SaveModuleID.Name = "label_SaveModuleID";
            this.label_SaveModuleID.Size = new System.Drawing.Size(95, 35);
            this.label_SaveModuleID.TabIndex = 235;
            this.label_SaveModuleID.Text = "写入灯板ID";
            this.label_SaveModuleID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox_SaveModuleID
            // 
            this.pictureBox_SaveModuleID.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox_SaveModuleID.Image = global::BriraRia.Cabinet.Properties.Resources.Unavailable;
            this.pictureBox_SaveModuleID.Location = new System.Drawing.Point(15, 335);
            this.pictureBox_SaveModuleID.Name = "pictureBox_SaveModuleID";
            this.pictureBox_SaveModuleID.Size = new System.Drawing.Size(19, 17);
            this.pictureBox_SaveModuleID.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_SaveModuleID.TabIndex = 234;
            this.pictureBox_SaveModuleID.TabStop = false;
            // 
            // label_SaveMrcConfig
            // 
            this.label_SaveMrcConfig.ForeColor = System.Drawing.Color.DarkGray;
            this.label_SaveMrcConfig.Location = new System.Drawing.Point(45, 465);
            this.label_SaveMrcConfig.Name = "label_SaveMrcConfig";
            this.label_SaveMrcConfig.Size = new System.Drawing.Size(108, 35);
            this.label_SaveMrcConfig.TabIndex = 233;
            this.label_SaveMrcConfig.Text = "保存接收卡参数";
            this.label_SaveMrcConfig.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox_SaveMrvConfig
            // 
            this.pictureBox_SaveMrvConfig.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox_SaveMrvConfig.Image = global::BriraRia.Cabinet.Properties.Resources.Unavailable;
            this.pictureBox_SaveMrvConfig.Location = new System.Drawing.Point(15, 475);
            this.pictureBox_SaveMrvConfig.Name = "pictureBox_SaveMrvConfig";
            this.pictureBox_SaveMrvConfig.Size = new System.Drawing.Size(19, 17);
            this.pictureBox_SaveMrvConfig.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_SaveMrvConfig.TabIndex = 232;
            this.pictureBox_SaveMrvConfig.TabStop = false;
            // 
            // vistaButton_blue
            // 
            this.vistaButton_blue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.vistaButton_blue.BackColor = System.Drawing.Color.Transparent;
            this.vistaButton_blue.BackgroundImage = global::BriraRia.Cabinet.Properties.Resources.check3;
            this.vistaButton_blue.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.vistaButton_blue.BaseColor = System.Drawing.Color.Transparent;
            this.vistaButton_blue.ButtonColor = System.Drawing.Color.Transparent;
            this.vistaButton_blue.ButtonStyle = VistaButtonTest.VistaButton.Style.Flat;
            this.vistaButton_blue.CornerRadius = 0;
            this.vistaButton_blue.Location = new System.Drawing.Point(142, 186);
            this.vistaButton_blue.Name = "vistaButton_blue";
            this.vistaButton_blue.Size = new System.Drawing.Size(24, 22);
            this.vistaButton_blue.TabIndex = 231;
            this.vistaButton_blue.Click += new System.EventHandler(this.vistaButton_blue_Click);
            // 
            // label_SaveCabinetName
            // 
            this.label_SaveCabinetName.ForeColor = System.Drawing.Color.DarkGray;
            this.label_SaveCabinetName.Location = new System.Drawing.Point(45, 299);
            this.label_SaveCabinetName.Name = "label_SaveCabinetName";
            this.label_SaveCabinetName.Size = new System.Drawing.Size(95, 35);
            this.label_SaveCabinetName.TabIndex = 190;
            this.label_SaveCabinetName.Text = "写入箱体ID";
            this.label_SaveCabinetName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // vistaButton_green
            // 
            this.vistaButton_green.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.vistaButton_green.BackColor = System.Drawing.Color.Transparent;
            this.vistaButton_green.BackgroundImage = global::BriraRia.Cabinet.Properties.Resources.check3;
            this.vistaButton_green.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.vistaButton_green.BaseColor = System.Drawing.Color.Transparent;
            this.vistaButton_green.ButtonColor = System.Drawing.Color.Transparent;
            this.vistaButton_green.ButtonStyle = VistaButtonTest.VistaButton.Style.Flat;
            this.vistaButton_green.CornerRadius = 0;
            this.vistaButton_green.Location = new System.Drawing.Point(142, 151);
            this.vistaButton_green.Name = "vistaButton_green";
            this.vistaButton_green.Size = new System.Drawing.Size(24, 22);
            this.vistaButton_green.TabIndex = 230;
            this.vistaButton_green.Click += new System.EventHandler(this.vistaButton_green_Click);
            // 
            // pictureBox_SaveCabinetName
            // 
            this.pictureBox_SaveCabinetName.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox_SaveCabinetName.Image = global::BriraRia.Cabinet.Properties.Resources.Unavailable;
            this.pictureBox_SaveCabinetName.Location = new System.Drawing.Point(15, 304);
            this.pictureBox_SaveCabinetName.Name = "pictureBox_SaveCabinetName";
            this.pictureBox_SaveCabinetName.Size = new System.Drawing.Size(19, 17);
            this.pictureBox_SaveCabinetName.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_SaveCabinetName.TabIndex = 189;
            this.pictureBox_SaveCabinetName.TabStop = false;
            // 
            // vistaButton_red
            // 
            this.vistaButton_red.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.vistaButton_red.BackColor = System.Drawing.Color.Transparent;
            this.vistaButton_red.BackgroundImage = global::BriraRia.Cabinet.Properties.Resources.check3;
            this.vistaButton_red.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.vistaButton_red.BaseColor = System.Drawing.Color.Transparent;
            this.vistaButton_red.ButtonColor = System.Drawing.Color.Transparent;
            this.vistaButton_red.ButtonStyle = VistaButtonTest.VistaButton.Style.Flat;
            this.vistaButton_red.CornerRadius = 0;
            this.vistaButton_red.Location = new System.Drawing.Point(142, 116);
            this.vistaButton_red.Name = "vistaButton_red";
            this.vistaButton_red.Size = new System.Drawing.Size(24, 22);
            this.vistaButton_red.TabIndex = 229;
            this.vistaButton_red.Click += new System.EventHandler(this.vistaButton_red_Click);
            // 
            // label_createCoefs
            // 
            this.label_createCoefs.AutoSize = true;
            this.label_createCoefs.ForeColor = System.Drawing.Color.DarkGray;
            this.label_createCoefs.Location = new System.Drawing.Point(45, 221);
            this.label_createCoefs.Name = "label_createCoefs";
            this.label_createCoefs.Size = new System.Drawing.Size(53, 12);
            this.label_createCoefs.TabIndex = 188;
            this.label_createCoefs.Text = "系数生成";
            // 
            // pictureBox_createCoefs
            // 
            this.pictureBox_createCoefs.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox_createCoefs.Image = global::BriraRia.Cabinet.Properties.Resources.Unavailable;
            this.pictureBox_createCoefs.Location = new System.Drawing.Point(15, 216);
            this.pictureBox_createCoefs.Name = "pictureBox_createCoefs";
            this.pictureBox_createCoefs.Size = new System.Drawing.Size(19, 17);
            this.pictureBox_createCoefs.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_createCoefs.TabIndex = 187;
            this.pictureBox_createCoefs.TabStop = false;
            // 
            // label_SaveToMudleFlash
            // 
            this.label_SaveToMudleFlash.ForeColor = System.Drawing.Color.DarkGray;
            this.label_SaveToMudleFlash.Location = new System.Drawing.Point(45, 433);
            this.label_SaveToMudleFlash.Name = "label_SaveToMudleFlash";
            this.label_SaveToMudleFlash.Size = new System.Drawing.Size(95, 35);
            this.label_SaveToMudleFlash.TabIndex = 186;
            this.label_SaveToMudleFlash.Text = "写入灯板flash";
            this.label_SaveToMudleFlash.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox_SaveToModuleFlash
            // 
            this.pictureBox_SaveToModuleFlash.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox_SaveToModuleFlash.Image = global::BriraRia.Cabinet.Properties.Resources.Unavailable;
            this.pictureBox_SaveToModuleFlash.Location = new System.Drawing.Point(15, 443);
            this.pictureBox_SaveToModuleFlash.Name = "pictureBox_SaveToModuleFlash";
            this.pictureBox_SaveToModuleFlash.Size = new System.Drawing.Size(19, 17);
            this.pictureBox_SaveToModuleFlash.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_SaveToModuleFlash.TabIndex = 185;
            this.pictureBox_SaveToModuleFlash.TabStop = false;
            // 
            // label_sendPara
            // 
            this.label_sendPara.ForeColor = System.Drawing.Color.DarkGray;
            this.label_sendPara.Location = new System.Drawing.Point(45, 15);
            this.label_sendPara.Name = "label_sendPara";
            this.label_sendPara.Size = new System.Drawing.Size(111, 35);
            this.label_sendPara.TabIndex = 183;
            this.label_sendPara.Text = "发送箱体参数";
            this.label_sendPara.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox_sendPara
            // 
            this.pictureBox_sendPara.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox_sendPara.Image = global::BriraRia.Cabinet.Properties.Resources.Unavailable;
            this.pictureBox_sendPara.Location = new System.Drawing.Point(15, 20);
            this.pictureBox_sendPara.Name = "pictureBox_sendPara";
            this.pictureBox_sendPara.Size = new System.Drawing.Size(19, 17);
            this.pictureBox_sendPara.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_sendPara.TabIndex = 184;
            this.pictureBox_sendPara.TabStop = false;
            // 
            // lable_preWarm
            // 
            this.lable_preWarm.AutoSize = true;
            this.lable_preWarm.ForeColor = System.Drawing.Color.DarkGray;
            this.lable_preWarm.Location = new System.Drawing.Point(45, 56);
            this.lable_preWarm.Name = "lable_preWarm";
            this.lable_preWarm.Size = new System.Drawing.Size(29, 12);
            this.lable_preWarm.TabIndex = 181;
            this.lable_preWarm.Text = "预热";
            this.lable_preWarm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox_preWarm
            // 
            this.pictureBox_preWarm.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox_preWarm.Image = global::BriraRia.Cabinet.Properties.Resources.Unavailable;
            this.pictureBox_preWarm.Location = new System.Drawing.Point(15, 51);
            this.pictureBox_preWarm.Name = "pictureBox_preWarm";
            this.pictureBox_preWarm.Size = new System.Drawing.Size(19, 17);
            this.pictureBox_preWarm.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_preWarm.TabIndex = 182;
            this.pictureBox_preWarm.TabStop = false;
            // 
            // label_lightGunMeas
            // 
            this.label_lightGunMeas.AutoSize = true;
            this.label_lightGunMeas.ForeColor = System.Drawing.Color.DarkGray;
            this.label_lightGunMeas.Location = new System.Drawing.Point(45, 90);
            this.label_lightGunMeas.Name = "label_lightGunMeas";
            this.label_lightGunMeas.Size = new System.Drawing.Size(53, 12);
            this.label_lightGunMeas.TabIndex = 179;
            this.label_lightGunMeas.Text = "逐箱标定";
            // 
            // pictureBox_lightGunMeas
            // 
            this.pictureBox_lightGunMeas.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox_lightGunMeas.Image = global::BriraRia.Cabinet.Properties.Resources.Unavailable;
            this.pictureBox_lightGunMeas.Location = new System.Drawing.Point(15, 85);
            this.pictureBox_lightGunMeas.Name = "pictureBox_lightGunMeas";
            this.pictureBox_lightGunMeas.Size = new System.Drawing.Size(19, 17);
            this.pictureBox_lightGunMeas.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_lightGunMeas.TabIndex = 180;
            this.pictureBox_lightGunMeas.TabStop = false;
            // 
            // label_currentCabID
            // 
            this.label_currentCabID.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_currentCabID.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_currentCabID.Location = new System.Drawing.Point(13, 525);
            this.label_currentCabID.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_currentCabID.Name = "label_currentCabID";
            this.label_currentCabID.Size = new System.Drawing.Size(138, 24);
            this.label_currentCabID.TabIndex = 178;
            // 
            // label_strCurCabID
            // 
            this.label_strCurCabID.Font = new System.Drawing.Font("宋体", 9F);
            this.label_strCurCabID.Location = new System.Drawing.Point(13, 501);
            this.label_strCurCabID.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_strCurCabID.Name = "label_strCurCabID";
            this.label_strCurCabID.Size = new System.Drawing.Size(127, 19);
            this.label_strCurCabID.TabIndex = 177;
            this.label_strCurCabID.Text = "校正中箱体编号：";
            // 
            // label_saveToDatabase
            // 
            this.label_saveToDatabase.ForeColor = System.Drawing.Color.DarkGray;
            this.label_saveToDatabase.Location = new System.Drawing.Point(45, 270);
            this.label_saveToDatabase.Name = "label_saveToDatabase";
            this.label_saveToDatabase.Size = new System.Drawing.Size(109, 35);
            this.label_saveToDatabase.TabIndex = 33;
            this.label_saveToDatabase.Text = "保存到数据库";
            this.label_saveToDatabase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox_saveToDatabase
            // 
            this.pictureBox_saveToDatabase.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox_saveToDatabase.Image = global::BriraRia.Cabinet.Properties.Resources.Unavailable;
            this.pictureBox_saveToDatabase.Location = new System.Drawing.Point(15, 275);
            this.pictureBox_saveToDatabase.Name = "pictureBox_saveToDatabase";
            this.pictureBox_saveToDatabase.Size = new System.Drawing.Size(19, 17);
            this.pictureBox_saveToDatabase.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_saveToDatabase.TabIndex = 32;
            this.pictureBox_saveToDatabase.TabStop = false;
            // 
            // label_saveToFlash
            // 
            this.label_saveToFlash.AutoSize = true;
            this.label_saveToFlash.ForeColor = System.Drawing.Color.DarkGray;
            this.label_saveToFlash.Location = new System.Drawing.Point(45, 375);
            this.label_saveToFlash.Name = "label_saveToFlash";
            this.label_saveToFlash.Size = new System.Drawing.Size(65, 12);
            this.label_saveToFlash.TabIndex = 31;
            this.label_saveToFlash.Text = "保存到硬件";
            // 
            // pictureBox_saveToFlash
            // 
            this.pictureBox_saveToFlash.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox_saveToFlash.Image = global::BriraRia.Cabinet.Properties.Resources.Unavailable;
            this.pictureBox_saveToFlash.Location = new System.Drawing.Point(15, 370);
            this.pictureBox_saveToFlash.Name = "pictureBox_saveToFlash";
            this.pictureBox_saveToFlash.Size = new System.Drawing.Size(19, 17);
            this.pictureBox_saveToFlash.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_saveToFlash.TabIndex = 30;
            this.pictureBox_saveToFlash.TabStop = false;
            // 
            // label_upLoadCoefs
            // 
            this.label_upLoadCoefs.AutoSize = true;
            this.label_upLoadCoefs.ForeColor = System.Drawing.Color.DarkGray;
            this.label_upLoadCoefs.Location = new System.Drawing.Point(45, 253);
            this.label_upLoadCoefs.Name = "label_upLoadCoefs";
            this.label_upLoadCoefs.Size = new System.Drawing.Size(53, 12);
            this.label_upLoadCoefs.TabIndex = 29;
            this.label_upLoadCoefs.Text = "系数上传";
            // 
            // pictureBox_upLoadCoefs
            // 
            this.pictureBox_upLoadCoefs.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox_upLoadCoefs.Image = global::BriraRia.Cabinet.Properties.Resources.Unavailable;
            this.pictureBox_upLoadCoefs.Location = new System.Drawing.Point(15, 248);
            this.pictureBox_upLoadCoefs.Name = "pictureBox_upLoadCoefs";
            this.pictureBox_upLoadCoefs.Size = new System.Drawing.Size(19, 17);
            this.pictureBox_upLoadCoefs.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_upLoadCoefs.TabIndex = 28;
            this.pictureBox_upLoadCoefs.TabStop = false;
            // 
            // label_measureGLed
            // 
            this.label_measureGLed.ForeColor = System.Drawing.Color.DarkGray;
            this.label_measureGLed.Location = new System.Drawing.Point(45, 146);
            this.label_measureGLed.Name = "label_measureGLed";
            this.label_measureGLed.Size = new System.Drawing.Size(96, 35);
            this.label_measureGLed.TabIndex = 24;
            this.label_measureGLed.Text = "测量绿色LED";
            this.label_measureGLed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox_measureGLed
            // 
            this.pictureBox_measureGLed.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox_measureGLed.Image = global::BriraRia.Cabinet.Properties.Resources.Unavailable;
            this.pictureBox_measureGLed.Location = new System.Drawing.Point(15, 151);
            this.pictureBox_measureGLed.Name = "pictureBox_measureGLed";
            this.pictureBox_measureGLed.Size = new System.Drawing.Size(19, 17);
            this.pictureBox_measureGLed.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_measureGLed.TabIndex = 25;
            this.pictureBox_measureGLed.TabStop = false;
            // 
            // pictureBox_measureBLed
            // 
            this.pictureBox_measureBLed.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox_measureBLed.Image = global::BriraRia.Cabinet.Properties.Resources.Unavailable;
            this.pictureBox_measureBLed.Location = new System.Drawing.Point(15, 186);
            this.pictureBox_measureBLed.Name = "pictureBox_measureBLed";
            this.pictureBox_measureBLed.Size = new System.Drawing.Size(19, 17);
            this.pictureBox_measureBLed.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_measureBLed.TabIndex = 22;
            this.pictureBox_measureBLed.TabStop = false;
            // 
            // label_measureBLed
            // 
            this.label_measureBLed.ForeColor = System.Drawing.Color.DarkGray;
            this.label_measureBLed.Location = new System.Drawing.Point(45, 181);
            this.label_measureBLed.Name = "label_measureBLed";
            this.label_measureBLed.Size = new System.Drawing.Size(96, 35);
            this.label_measureBLed.TabIndex = 20;
            this.label_measureBLed.Text = "测量蓝色LED";
            this.label_measureBLed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_measureRLed
            // 
            this.label_measureRLed.ForeColor = System.Drawing.Color.DarkGray;
            this.label_measureRLed.Location = new System.Drawing.Point(45, 121);
            this.label_measureRLed.Name = "label_measureRLed";
            this.label_measureRLed.Size = new System.Drawing.Size(96, 12);
            this.label_measureRLed.TabIndex = 2;
            this.label_measureRLed.Text = "测量红色LED";
            this.label_measureRLed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox_measureRLed
            // 
            this.pictureBox_measureRLed.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox_measureRLed.Image = global::BriraRia.Cabinet.Properties.Resources.Unavailable;
            this.pictureBox_measureRLed.Location = new System.Drawing.Point(15, 116);
            this.pictureBox_measureRLed.Name = "pictureBox_measureRLed";
            this.pictureBox_measureRLed.Size = new System.Drawing.Size(19, 17);
            this.pictureBox_measureRLed.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_measureRLed.TabIndex = 17;
            this.pictureBox_measureRLed.TabStop = false;
            // 
            // panel_correctMode
            // 
            this.panel_correctMode.Controls.Add(this.radioButton_preCorrect);
            this.panel_correctMode.Controls.Add(this.radioButton_autoCorrect);
            this.panel_correctMode.Controls.Add(this.radioButton_routineCorrect);
            this.panel_correctMode.Controls.Add(this.btn_customSteps);
            this.panel_correctMode.Location = new System.Drawing.Point(16, 41);
            this.panel_correctMode.Name = "panel_correctMode";
            this.panel_correctMode.Size = new System.Drawing.Size(393, 51);
            this.panel_correctMode.TabIndex = 173;
            // 
            // panel_correctColor
            // 
            this.panel_correctColor.Controls.Add(this.radioButton_gLed);
            this.panel_correctColor.Controls.Add(this.radioButton_rLed);
            this.panel_correctColor.Controls.Add(this.radioButton_bLed);
            this.panel_correctColor.Controls.Add(this.radioButton_rgbLed);
            this.panel_correctColor.Location = new System.Drawing.Point(9, 5);
            this.panel_correctColor.Name = "panel_correctColor";
            this.panel_correctColor.Size = new System.Drawing.Size(375, 36);
            this.panel_correctColor.TabIndex = 174;
            // 
            // timer_progressCtrl
            // 
            this.timer_progressCtrl.Interval = 20;
            this.timer_progressCtrl.Tick += new System.EventHandler(this.timer_progressCtrl_Tick);
            // 
            // panel_flowDown
            // 
            this.panel_flowDown.Controls.Add(this.cbComputePubliParam);
            this.panel_flowDown.Controls.Add(this.cbxGap);
            this.panel_flowDown.Controls.Add(this.btn_startCorrect);
            this.panel_flowDown.Controls.Add(this.panel_correctColor);
            this.panel_flowDown.Controls.Add(this.panel_Delay);
            this.panel_flowDown.Location = new System.Drawing.Point(16, 141);
            this.panel_flowDown.Name = "panel_flowDown";
            this.panel_flowDown.Size = new System.Drawing.Size(393, 106);
            this.panel_flowDown.TabIndex = 176;
            // 
            // cbComputePubliParam
            // 
            this.cbComputePubliParam.BackColor = System.Drawing.Color.DodgerBlue;
            this.cbComputePubliParam.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.cbComputePubliParam.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.cbComputePubliParam.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.cbComputePubliParam.ButtonCornorRadius = 3;
            this.cbComputePubliParam.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.cbComputePubliParam.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.cbComputePubliParam.ForeColor = System.Drawing.Color.MidnightBlue;
            this.cbComputePubliParam.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbComputePubliParam.IsButtonFoucs = false;
            this.cbComputePubliParam.Location = new System.Drawing.Point(190, 72);
            this.cbComputePubliParam.Name = "cbComputePubliParam";
            this.cbComputePubliParam.Size = new System.Drawing.Size(79, 32);
            this.cbComputePubliParam.TabIndex = 176;
            this.cbComputePubliParam.Text = "生成公共参数";
            this.cbComputePubliParam.UseVisualStyleBackColor = false;
            this.cbComputePubliParam.Visible = false;
            this.cbComputePubliParam.Click += new System.EventHandler(this.cbComputePubliParam_Click);
            // 
            // cbxGap
            // 
            this.cbxGap.AutoSize = true;
            this.cbxGap.Checked = true;
            this.cbxGap.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxGap.Location = new System.Drawing.Point(19, 81);
            this.cbxGap.Name = "cbxGap";
            this.cbxGap.Size = new System.Drawing.Size(72, 16);
            this.cbxGap.TabIndex = 175;
            this.cbxGap.Text = "启用缝隙";
            this.cbxGap.UseVisualStyleBackColor = true;
            this.cbxGap.Click += new System.EventHandler(this.cbxGap_Click);
            // 
            // panel_Delay
            // 
            this.panel_Delay.Controls.Add(this.label_care);
            this.panel_Delay.Controls.Add(this.label_ms);
            this.panel_Delay.Controls.Add(this.label_time);
            this.panel_Delay.Controls.Add(this.textBox_time);
            this.panel_Delay.Location = new System.Drawing.Point(9, 44);
            this.panel_Delay.Name = "panel_Delay";
            this.panel_Delay.Size = new System.Drawing.Size(376, 27);
            this.panel_Delay.TabIndex = 248;
            // 
            // label_care
            // 
            this.label_care.AutoSize = true;
            this.label_care.Location = new System.Drawing.Point(245, 7);
            this.label_care.Name = "label_care";
            this.label_care.Size = new System.Drawing.Size(89, 12);
            this.label_care.TabIndex = 247;
            this.label_care.Text = "注：请输入整数";
            // 
            // label_ms
            // 
            this.label_ms.AutoSize = true;
            this.label_ms.Location = new System.Drawing.Point(161, 6);
            this.label_ms.Name = "label_ms";
            this.label_ms.Size = new System.Drawing.Size(41, 12);
            this.label_ms.TabIndex = 246;
            this.label_ms.Text = "(ms)  ";
            // 
            // label_time
            // 
            this.label_time.AutoSize = true;
            this.label_time.Location = new System.Drawing.Point(14, 7);
            this.label_time.Name = "label_time";
            this.label_time.Size = new System.Drawing.Size(65, 12);
            this.label_time.TabIndex = 244;
            this.label_time.Text = "延迟时间：";
            // 
            // textBox_time
            // 
            this.textBox_time.Location = new System.Drawing.Point(76, 3);
            this.textBox_time.Name = "textBox_time";
            this.textBox_time.Size = new System.Drawing.Size(85, 21);
            this.textBox_time.TabIndex = 245;
            this.textBox_time.Text = "500";
            this.textBox_time.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label_deadLedNum
            // 
            this.label_deadLedNum.AutoSize = true;
            this.label_deadLedNum.Location = new System.Drawing.Point(174, 433);
            this.label_deadLedNum.Name = "label_deadLedNum";
            this.label_deadLedNum.Size = new System.Drawing.Size(11, 12);
            this.label_deadLedNum.TabIndex = 179;
            this.label_deadLedNum.Text = "0";
            // 
            // label_strDeadLedNum
            // 
            this.label_strDeadLedNum.AutoSize = true;
            this.label_strDeadLedNum.Location = new System.Drawing.Point(33, 433);
            this.label_strDeadLedNum.Name = "label_strDeadLedNum";
            this.label_strDeadLedNum.Size = new System.Drawing.Size(53, 12);
            this.label_strDeadLedNum.TabIndex = 178;
            this.label_strDeadLedNum.Text = "死灯数：";
            // 
            // label_preCorrectInfo
            // 
            this.label_preCorrectInfo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_preCorrectInfo.ForeColor = System.Drawing.Color.Red;
            this.label_preCorrectInfo.Location = new System.Drawing.Point(33, 102);
            this.label_preCorrectInfo.Name = "label_preCorrectInfo";
            this.label_preCorrectInfo.Size = new System.Drawing.Size(376, 33);
            this.label_preCorrectInfo.TabIndex = 188;
            this.label_preCorrectInfo.Text = "提示：箱体边缘修正因子不存在，建议首先进行预校正";
            this.label_preCorrectInfo.Visible = false;
            // 
            // timer_preTimeCtrl
            // 
            this.timer_preTimeCtrl.Interval = 1000;
            this.timer_preTimeCtrl.Tick += new System.EventHandler(this.timer_preTimeCtrl_Tick);
            // 
            // seperatePanel_correctTrpe
            // 
            this.seperatePanel_correctTrpe.ColorGradualType = Nova.Control.Panel.GradualColorPanel.GradualType.FromLeftToRight;
            this.seperatePanel_correctTrpe.GradualStartColor = System.Drawing.Color.RoyalBlue;
            this.seperatePanel_correctTrpe.GradualStopColor = System.Drawing.Color.White;
            this.seperatePanel_correctTrpe.Location = new System.Drawing.Point(16, 21);
            this.seperatePanel_correctTrpe.Name = "seperatePanel_correctTrpe";
            this.seperatePanel_correctTrpe.SeperateLineHeight = 2;
            this.seperatePanel_correctTrpe.Size = new System.Drawing.Size(385, 19);
            this.seperatePanel_correctTrpe.TabIndex = 209;
            this.seperatePanel_correctTrpe.Text = "校正方式";
            // 
            // seperatePanel_calibrationProcess
            // 
            this.seperatePanel_calibrationProcess.ColorGradualType = Nova.Control.Panel.GradualColorPanel.GradualType.FromLeftToRight;
            this.seperatePanel_calibrationProcess.GradualStartColor = System.Drawing.Color.RoyalBlue;
            this.seperatePanel_calibrationProcess.GradualStopColor = System.Drawing.Color.White;
            this.seperatePanel_calibrationProcess.Location = new System.Drawing.Point(16, 116);
            this.seperatePanel_calibrationProcess.Name = "seperatePanel_calibrationProcess";
            this.seperatePanel_calibrationProcess.SeperateLineHeight = 2;
            this.seperatePanel_calibrationProcess.Size = new System.Drawing.Size(390, 19);
            this.seperatePanel_calibrationProcess.TabIndex = 210;
            this.seperatePanel_calibrationProcess.Text = "校正流程";
            // 
            // seperatePanel_xoefsManager
            // 
            this.seperatePanel_xoefsManager.ColorGradualType = Nova.Control.Panel.GradualColorPanel.GradualType.FromLeftToRight;
            this.seperatePanel_xoefsManager.GradualStartColor = System.Drawing.Color.RoyalBlue;
            this.seperatePanel_xoefsManager.GradualStopColor = System.Drawing.Color.White;
            this.seperatePanel_xoefsManager.Location = new System.Drawing.Point(16, 258);
            this.seperatePanel_xoefsManager.Name = "seperatePanel_xoefsManager";
            this.seperatePanel_xoefsManager.SeperateLineHeight = 2;
            this.seperatePanel_xoefsManager.Size = new System.Drawing.Size(393, 19);
            this.seperatePanel_xoefsManager.TabIndex = 211;
            this.seperatePanel_xoefsManager.Text = "系数上传";
            // 
            // seperatePanel_calibrationFeedback
            // 
            this.seperatePanel_calibrationFeedback.ColorGradualType = Nova.Control.Panel.GradualColorPanel.GradualType.FromLeftToRight;
            this.seperatePanel_calibrationFeedback.GradualStartColor = System.Drawing.Color.RoyalBlue;
            this.seperatePanel_calibrationFeedback.GradualStopColor = System.Drawing.Color.White;
            this.seperatePanel_calibrationFeedback.Location = new System.Drawing.Point(17, 398);
            this.seperatePanel_calibrationFeedback.Name = "seperatePanel_calibrationFeedback";
            this.seperatePanel_calibrationFeedback.SeperateLineHeight = 2;
            this.seperatePanel_calibrationFeedback.Size = new System.Drawing.Size(393, 19);
            this.seperatePanel_calibrationFeedback.TabIndex = 212;
            this.seperatePanel_calibrationFeedback.Text = "校正信息反馈";
            // 
            // cbtnExcelExport
            // 
            this.cbtnExcelExport.BackColor = System.Drawing.Color.DodgerBlue;
            this.cbtnExcelExport.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.cbtnExcelExport.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.cbtnExcelExport.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.cbtnExcelExport.ButtonCornorRadius = 3;
            this.cbtnExcelExport.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.cbtnExcelExport.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.cbtnExcelExport.Enabled = false;
            this.cbtnExcelExport.ForeColor = System.Drawing.Color.MidnightBlue;
            this.cbtnExcelExport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbtnExcelExport.IsButtonFoucs = false;
            this.cbtnExcelExport.Location = new System.Drawing.Point(294, 0);
            this.cbtnExcelExport.Name = "cbtnExcelExport";
            this.cbtnExcelExport.Size = new System.Drawing.Size(100, 32);
            this.cbtnExcelExport.TabIndex = 213;
            this.cbtnExcelExport.Text = "亮度数据导出";
            this.cbtnExcelExport.UseVisualStyleBackColor = false;
            this.cbtnExcelExport.Visible = false;
            this.cbtnExcelExport.Click += new System.EventHandler(this.cbtnExcelExport_Click);
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.saveFileDialog_FileOk);
            // 
            // timer_SendFile
            // 
            this.timer_SendFile.Interval = 200;
            this.timer_SendFile.Tick += new System.EventHandler(this.timer_SendFile_Tick);
            // 
            // lblCreatePublicParam
            // 
            this.lblCreatePublicParam.Location = new System.Drawing.Point(34, 480);
            this.lblCreatePublicParam.Name = "lblCreatePublicParam";
            this.lblCreatePublicParam.Size = new System.Drawing.Size(47, 40);
            this.lblCreatePublicParam.TabIndex = 214;
            this.lblCreatePublicParam.Text = "第1次";
            this.lblCreatePublicParam.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // seperatePanel_PublicParam
            // 
            this.seperatePanel_PublicParam.ColorGradualType = Nova.Control.Panel.GradualColorPanel.GradualType.FromLeftToRight;
            this.seperatePanel_PublicParam.GradualStartColor = System.Drawing.Color.RoyalBlue;
            this.seperatePanel_PublicParam.GradualStopColor = System.Drawing.Color.White;
            this.seperatePanel_PublicParam.Location = new System.Drawing.Point(17, 459);
            this.seperatePanel_PublicParam.Name = "seperatePanel_PublicParam";
            this.seperatePanel_PublicParam.SeperateLineHeight = 2;
            this.seperatePanel_PublicParam.Size = new System.Drawing.Size(393, 19);
            this.seperatePanel_PublicParam.TabIndex = 215;
            this.seperatePanel_PublicParam.Text = "公共参数";
            // 
            // crystalButton_SaveToFlash
            // 
            this.crystalButton_SaveToFlash.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SaveToFlash.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_SaveToFlash.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_SaveToFlash.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_SaveToFlash.ButtonCornorRadius = 3;
            this.crystalButton_SaveToFlash.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_SaveToFlash.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SaveToFlash.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_SaveToFlash.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SaveToFlash.IsButtonFoucs = false;
            this.crystalButton_SaveToFlash.Location = new System.Drawing.Point(35, 341);
            this.crystalButton_SaveToFlash.Name = "crystalButton_SaveToFlash";
            this.crystalButton_SaveToFlash.Size = new System.Drawing.Size(105, 32);
            this.crystalButton_SaveToFlash.TabIndex = 216;
            this.crystalButton_SaveToFlash.Text = "写入灯板Flash";
            this.crystalButton_SaveToFlash.UseVisualStyleBackColor = false;
            this.crystalButton_SaveToFlash.Click += new System.EventHandler(this.crystalButton_SaveToFlash_Click);
            // 
            // lblCreatePublicParam2
            // 
            this.lblCreatePublicParam2.Location = new System.Drawing.Point(156, 480);
            this.lblCreatePublicParam2.Name = "lblCreatePublicParam2";
            this.lblCreatePublicParam2.Size = new System.Drawing.Size(47, 40);
            this.lblCreatePublicParam2.TabIndex = 217;
            this.lblCreatePublicParam2.Text = "第2次";
            this.lblCreatePublicParam2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCreatePublicParam3
            // 
            this.lblCreatePublicParam3.Location = new System.Drawing.Point(285, 480);
            this.lblCreatePublicParam3.Name = "lblCreatePublicParam3";
            this.lblCreatePublicParam3.Size = new System.Drawing.Size(47, 40);
            this.lblCreatePublicParam3.TabIndex = 218;
            this.lblCreatePublicParam3.Text = "第3次";
            this.lblCreatePublicParam3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCreatePublicParamResult3
            // 
            this.lblCreatePublicParamResult3.AutoSize = true;
            this.lblCreatePublicParamResult3.Location = new System.Drawing.Point(331, 494);
            this.lblCreatePublicParamResult3.Name = "lblCreatePublicParamResult3";
            this.lblCreatePublicParamResult3.Size = new System.Drawing.Size(41, 12);
            this.lblCreatePublicParamResult3.TabIndex = 224;
            this.lblCreatePublicParamResult3.Text = "未生成";
            // 
            // lblCreatePublicParamResult2
            // 
            this.lblCreatePublicParamResult2.AutoSize = true;
            this.lblCreatePublicParamResult2.Location = new System.Drawing.Point(204, 494);
            this.lblCreatePublicParamResult2.Name = "lblCreatePublicParamResult2";
            this.lblCreatePublicParamResult2.Size = new System.Drawing.Size(41, 12);
            this.lblCreatePublicParamResult2.TabIndex = 223;
            this.lblCreatePublicParamResult2.Text = "未生成";
            // 
            // lblCreatePublicParamResult
            // 
            this.lblCreatePublicParamResult.AutoSize = true;
            this.lblCreatePublicParamResult.Location = new System.Drawing.Point(76, 494);
            this.lblCreatePublicParamResult.Name = "lblCreatePublicParamResult";
            this.lblCreatePublicParamResult.Size = new System.Drawing.Size(41, 12);
            this.lblCreatePublicParamResult.TabIndex = 222;
            this.lblCreatePublicParamResult.Text = "未生成";
            // 
            // comboBox_RGBDead
            // 
            this.comboBox_RGBDead.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RGBDead.FormattingEnabled = true;
            this.comboBox_RGBDead.Location = new System.Drawing.Point(102, 430);
            this.comboBox_RGBDead.Name = "comboBox_RGBDead";
            this.comboBox_RGBDead.Size = new System.Drawing.Size(56, 20);
            this.comboBox_RGBDead.TabIndex = 225;
            this.comboBox_RGBDead.SelectedIndexChanged += new System.EventHandler(this.comboBox_RGBDead_SelectedIndexChanged);
            // 
            // groupBox_Empty
            // 
            this.groupBox_Empty.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox_Empty.Location = new System.Drawing.Point(0, 552);
            this.groupBox_Empty.Name = "groupBox_Empty";
            this.groupBox_Empty.Size = new System.Drawing.Size(590, 10);
            this.groupBox_Empty.TabIndex = 189;
            this.groupBox_Empty.TabStop = false;
            // 
            // labelTargetProportion
            // 
            this.labelTargetProportion.Location = new System.Drawing.Point(218, 423);
            this.labelTargetProportion.Name = "labelTargetProportion";
            this.labelTargetProportion.Size = new System.Drawing.Size(104, 34);
            this.labelTargetProportion.TabIndex = 226;
            this.labelTargetProportion.Text = "达到目标值比例：";
            this.labelTargetProportion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelTargetProportionValue
            // 
            this.labelTargetProportionValue.Location = new System.Drawing.Point(325, 423);
            this.labelTargetProportionValue.Name = "labelTargetProportionValue";
            this.labelTargetProportionValue.Size = new System.Drawing.Size(72, 34);
            this.labelTargetProportionValue.TabIndex = 227;
            this.labelTargetProportionValue.Text = "100%";
            this.labelTargetProportionValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // crystalButton_ColorDistribution
            // 
            this.crystalButton_ColorDistribution.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_ColorDistribution.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_ColorDistribution.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_ColorDistribution.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_ColorDistribution.ButtonCornorRadius = 3;
            this.crystalButton_ColorDistribution.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_ColorDistribution.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_ColorDistribution.Enabled = false;
            this.crystalButton_ColorDistribution.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_ColorDistribution.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_ColorDistribution.IsButtonFoucs = false;
            this.crystalButton_ColorDistribution.Location = new System.Drawing.Point(294, 341);
            this.crystalButton_ColorDistribution.Name = "crystalButton_ColorDistribution";
            this.crystalButton_ColorDistribution.Size = new System.Drawing.Size(110, 32);
            this.crystalButton_ColorDistribution.TabIndex = 228;
            this.crystalButton_ColorDistribution.Text = "色度分布";
            this.crystalButton_ColorDistribution.UseVisualStyleBackColor = false;
            this.crystalButton_ColorDistribution.Click += new System.EventHandler(this.crystalButton_ColorDistribution_Click);
            // 
            // pictureBox_param3
            // 
            this.pictureBox_param3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox_param3.Image = global::BriraRia.Cabinet.Properties.Resources.Waiting;
            this.pictureBox_param3.Location = new System.Drawing.Point(386, 491);
            this.pictureBox_param3.Name = "pictureBox_param3";
            this.pictureBox_param3.Size = new System.Drawing.Size(19, 17);
            this.pictureBox_param3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_param3.TabIndex = 221;
            this.pictureBox_param3.TabStop = false;
            // 
            // pictureBox_param2
            // 
            this.pictureBox_param2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox_param2.Image = global::BriraRia.Cabinet.Properties.Resources.Waiting;
            this.pictureBox_param2.Location = new System.Drawing.Point(259, 490);
            this.pictureBox_param2.Name = "pictureBox_param2";
            this.pictureBox_param2.Size = new System.Drawing.Size(19, 17);
            this.pictureBox_param2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_param2.TabIndex = 220;
            this.pictureBox_param2.TabStop = false;
            // 
            // pictureBox_param1
            // 
            this.pictureBox_param1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox_param1.Image = global::BriraRia.Cabinet.Properties.Resources.Waiting;
            this.pictureBox_param1.Location = new System.Drawing.Point(131, 491);
            this.pictureBox_param1.Name = "pictureBox_param1";
            this.pictureBox_param1.Size = new System.Drawing.Size(19, 17);
            this.pictureBox_param1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_param1.TabIndex = 219;
            this.pictureBox_param1.TabStop = false;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(102, 523);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 229;
            this.button1.Text = "数据修正";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // crystalButton_SaveToFactory
            // 
            this.crystalButton_SaveToFactory.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SaveToFactory.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_SaveToFactory.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_SaveToFactory.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_SaveToFactory.ButtonCornorRadius = 3;
            this.crystalButton_SaveToFactory.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_SaveToFactory.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SaveToFactory.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_SaveToFactory.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SaveToFactory.IsButtonFoucs = false;
            this.crystalButton_SaveToFactory.Location = new System.Drawing.Point(294, 251);
            this.crystalButton_SaveToFactory.Name = "crystalButton_SaveToFactory";
            this.crystalButton_SaveToFactory.Size = new System.Drawing.Size(111, 32);
            this.crystalButton_SaveToFactory.TabIndex = 230;
            this.crystalButton_SaveToFactory.Text = "保存到工厂区";
            this.crystalButton_SaveToFactory.UseVisualStyleBackColor = false;
            this.crystalButton_SaveToFactory.Visible = false;
            this.crystalButton_SaveToFactory.Click += new System.EventHandler(this.crystalButtonSaveToFactory_Click);
            // 
            // Tab_Correct
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.crystalButton_SaveToFactory);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.crystalButton_ColorDistribution);
            this.Controls.Add(this.labelTargetProportionValue);
            this.Controls.Add(this.labelTargetProportion);
            this.Controls.Add(this.comboBox_RGBDead);
            this.Controls.Add(this.lblCreatePublicParamResult3);
            this.Controls.Add(this.lblCreatePublicParamResult2);
            this.Controls.Add(this.lblCreatePublicParamResult);
            this.Controls.Add(this.pictureBox_param3);
            this.Controls.Add(this.pictureBox_param2);
            this.Controls.Add(this.pictureBox_param1);
            this.Controls.Add(this.lblCreatePublicParam3);
            this.Controls.Add(this.lblCreatePublicParam2);
            this.Controls.Add(this.crystalButton_SaveToFlash);
            this.Controls.Add(this.seperatePanel_PublicParam);
            this.Controls.Add(this.lblCreatePublicParam);
            this.Controls.Add(this.cbtnExcelExport);
            this.Controls.Add(this.seperatePanel_calibrationFeedback);
            this.Controls.Add(this.seperatePanel_xoefsManager);
            this.Controls.Add(this.seperatePanel_calibrationProcess);
            this.Controls.Add(this.seperatePanel_correctTrpe);
            this.Controls.Add(this.btn_upLoadCoefs);
            this.Controls.Add(this.btn_saveToDatabase);
            this.Controls.Add(this.label_deadLedNum);
            this.Controls.Add(this.btn_saveToFlash);
            this.Controls.Add(this.btn_checkEffect);
            this.Controls.Add(this.label_strDeadLedNum);
            this.Controls.Add(this.label_preCorrectInfo);
            this.Controls.Add(this.panel_flowDown);
            this.Controls.Add(this.panel_correctMode);
            this.Controls.Add(this.groupBox_calibrationSteps);
            this.Controls.Add(this.label_uniformAfter);
            this.Controls.Add(this.label_uniformBefore);
            this.Controls.Add(this.label_afterUniformity);
            this.Controls.Add(this.label_beforeUniformity);
            this.Controls.Add(this.statusStrip_calibration);
            this.Controls.Add(this.groupBox_Empty);
            this.Name = "Tab_Correct";
            this.Size = new System.Drawing.Size(590, 562);
            this.Load += new System.EventHandler(this.Tab_Correct_Load);
            this.VisibleChanged += new System.EventHandler(this.Tab_Correct_VisibleChanged);
            this.statusStrip_calibration.ResumeLayout(false);
            this.statusStrip_calibration.PerformLayout();
            this.groupBox_calibrationSteps.ResumeLayout(false);
            this.groupBox_calibrationSteps.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSaveToFactory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_SaveModuleID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_SaveMrvConfig)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_SaveCabinetName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_createCoefs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_SaveToModuleFlash)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_sendPara)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_preWarm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_lightGunMeas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_saveToDatabase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_saveToFlash)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_upLoadCoefs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_measureGLed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_measureBLed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_measureRLed)).EndInit();
            this.panel_correctMode.ResumeLayout(false);
            this.panel_correctMode.PerformLayout();
            this.panel_correctColor.ResumeLayout(false);
            this.panel_correctColor.PerformLayout();
            this.panel_flowDown.ResumeLayout(false);
            this.panel_flowDown.PerformLayout();
            this.panel_Delay.ResumeLayout(false);
            this.panel_Delay.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_param3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_param2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_param1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
