namespace BriraRia.Cabinet
{
    partial class Tab_ModuleCorrect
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.seperatePanel_xoefsManager = new Nova.Control.Panel.SeperatePanel();
            this.seperatePanel_calibrationProcess = new Nova.Control.Panel.SeperatePanel();
            this.seperatePanel_correctTrpe = new Nova.Control.Panel.SeperatePanel();
            this.panel_flowDown = new System.Windows.Forms.Panel();
            this.cbxGap = new System.Windows.Forms.CheckBox();
            this.btn_startCorrect = new Nova.NVControl.CrystalButton();
            this.panel_correctColor = new System.Windows.Forms.Panel();
            this.radioButton_gLed = new System.Windows.Forms.RadioButton();
            this.radioButton_rLed = new System.Windows.Forms.RadioButton();
            this.radioButton_bLed = new System.Windows.Forms.RadioButton();
            this.radioButton_rgbLed = new System.Windows.Forms.RadioButton();
            this.panel_correctMode = new System.Windows.Forms.Panel();
            this.radioButton_autoCorrect = new System.Windows.Forms.RadioButton();
            this.radioButton_routineCorrect = new System.Windows.Forms.RadioButton();
            this.btn_customSteps = new Nova.NVControl.CrystalButton();
            this.btn_upLoadCoefs = new Nova.NVControl.CrystalButton();
            this.btn_saveToDatabase = new Nova.NVControl.CrystalButton();
            this.btn_saveToFlash = new Nova.NVControl.CrystalButton();
            this.btn_checkEffect = new Nova.NVControl.CrystalButton();
            this.groupBox_calibrationSteps = new System.Windows.Forms.GroupBox();
            this.label_createCoefs = new System.Windows.Forms.Label();
            this.label_uploadBaseCoef = new System.Windows.Forms.Label();
            this.label_currentCabID = new System.Windows.Forms.Label();
            this.label_strCurCabModuleID = new System.Windows.Forms.Label();
            this.label_saveToDatabase = new System.Windows.Forms.Label();
            this.label_saveToFlash = new System.Windows.Forms.Label();
            this.label_uploadCoefs = new System.Windows.Forms.Label();
            this.label_measureGLed = new System.Windows.Forms.Label();
            this.label_measureBLed = new System.Windows.Forms.Label();
            this.label_measureRLed = new System.Windows.Forms.Label();
            this.vistaButton_blue = new VistaButtonTest.VistaButton();
            this.vistaButton_green = new VistaButtonTest.VistaButton();
            this.vistaButton_red = new VistaButtonTest.VistaButton();
            this.pictureBox_creatCoefs = new System.Windows.Forms.PictureBox();
            this.pictureBox_uploadBaseCoef = new System.Windows.Forms.PictureBox();
            this.pictureBox_saveToDB = new System.Windows.Forms.PictureBox();
            this.pictureBox_saveToFlash = new System.Windows.Forms.PictureBox();
            this.pictureBox_upLoadCoefs = new System.Windows.Forms.PictureBox();
            this.pictureBox_measureGLed = new System.Windows.Forms.PictureBox();
            this.pictureBox_measureBLed = new System.Windows.Forms.PictureBox();
            this.pictureBox_measureRLed = new System.Windows.Forms.PictureBox();
            this.panel_flowDown.SuspendLayout();
            this.panel_correctColor.SuspendLayout();
            this.panel_correctMode.SuspendLayout();
            this.groupBox_calibrationSteps.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_creatCoefs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_uploadBaseCoef)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_saveToDB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_saveToFlash)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_upLoadCoefs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_measureGLed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_measureBLed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_measureRLed)).BeginInit();
            this.SuspendLayout();
            // 
            // seperatePanel_xoefsManager
            // 
            this.seperatePanel_xoefsManager.ColorGradualType = Nova.Control.Panel.GradualColorPanel.GradualType.Horizontal;
            this.seperatePanel_xoefsManager.GradualStartColor = System.Drawing.Color.RoyalBlue;
            this.seperatePanel_xoefsManager.GradualStopColor = System.Drawing.Color.White;
            this.seperatePanel_xoefsManager.Location = new System.Drawing.Point(16, 228);
            this.seperatePanel_xoefsManager.Name = "seperatePanel_xoefsManager";
            this.seperatePanel_xoefsManager.SeperateLineHeight = 2;
            this.seperatePanel_xoefsManager.Size = new System.Drawing.Size(393, 19);
            this.seperatePanel_xoefsManager.TabIndex = 216;
            this.seperatePanel_xoefsManager.Text = "系数上传";
            // 
            // seperatePanel_calibrationProcess
            // 
            this.seperatePanel_calibrationProcess.ColorGradualType = Nova.Control.Panel.GradualColorPanel.GradualType.Horizontal;
            this.seperatePanel_calibrationProcess.GradualStartColor = System.Drawing.Color.RoyalBlue;
            this.seperatePanel_calibrationProcess.GradualStopColor = System.Drawing.Color.White;
            this.seperatePanel_calibrationProcess.Location = new System.Drawing.Point(16, 113);
            this.seperatePanel_calibrationProcess.Name = "seperatePanel_calibrationProcess";
            this.seperatePanel_calibrationProcess.SeperateLineHeight = 2;
            this.seperatePanel_calibrationProcess.Size = new System.Drawing.Size(390, 19);
            this.seperatePanel_calibrationProcess.TabIndex = 215;
            this.seperatePanel_calibrationProcess.Text = "校正流程";
            // 
            // seperatePanel_correctTrpe
            // 
            this.seperatePanel_correctTrpe.ColorGradualType = Nova.Control.Panel.GradualColorPanel.GradualType.Horizontal;
            this.seperatePanel_correctTrpe.GradualStartColor = System.Drawing.Color.RoyalBlue;
            this.seperatePanel_correctTrpe.GradualStopColor = System.Drawing.Color.White;
            this.seperatePanel_correctTrpe.Location = new System.Drawing.Point(16, 18);
            this.seperatePanel_correctTrpe.Name = "seperatePanel_correctTrpe";
            this.seperatePanel_correctTrpe.SeperateLineHeight = 2;
            this.seperatePanel_correctTrpe.Size = new System.Drawing.Size(385, 19);
            this.seperatePanel_correctTrpe.TabIndex = 214;
            this.seperatePanel_correctTrpe.Text = "校正方式";
            // 
            // panel_flowDown
            // 
            this.panel_flowDown.Controls.Add(this.cbxGap);
            this.panel_flowDown.Controls.Add(this.btn_startCorrect);
            this.panel_flowDown.Controls.Add(this.panel_correctColor);
            this.panel_flowDown.Location = new System.Drawing.Point(16, 138);
            this.panel_flowDown.Name = "panel_flowDown";
            this.panel_flowDown.Size = new System.Drawing.Size(393, 84);
            this.panel_flowDown.TabIndex = 213;
            // 
            // cbxGap
            // 
            this.cbxGap.AutoSize = true;
            this.cbxGap.Checked = true;
            this.cbxGap.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxGap.Location = new System.Drawing.Point(22, 55);
            this.cbxGap.Name = "cbxGap";
            this.cbxGap.Size = new System.Drawing.Size(72, 16);
            this.cbxGap.TabIndex = 176;
            this.cbxGap.Text = "启用缝隙";
            this.cbxGap.UseVisualStyleBackColor = true;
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
            this.btn_startCorrect.Location = new System.Drawing.Point(274, 46);
            this.btn_startCorrect.Name = "btn_startCorrect";
            this.btn_startCorrect.Size = new System.Drawing.Size(110, 32);
            this.btn_startCorrect.TabIndex = 158;
            this.btn_startCorrect.Text = "启动校正";
            this.btn_startCorrect.UseVisualStyleBackColor = false;
            this.btn_startCorrect.Click += new System.EventHandler(this.btn_startCorrect_Click);
            // 
            // panel_correctColor
            // 
            this.panel_correctColor.Controls.Add(this.radioButton_gLed);
            this.panel_correctColor.Controls.Add(this.radioButton_rLed);
            this.panel_correctColor.Controls.Add(this.radioButton_bLed);
            this.panel_correctColor.Controls.Add(this.radioButton_rgbLed);
            this.panel_correctColor.Location = new System.Drawing.Point(9, 5);
            this.panel_correctColor.Name = "panel_correctColor";
            this.panel_correctColor.Size = new System.Drawing.Size(375, 35);
            this.panel_correctColor.TabIndex = 174;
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
            // panel_correctMode
            // 
            this.panel_correctMode.Controls.Add(this.radioButton_autoCorrect);
            this.panel_correctMode.Controls.Add(this.radioButton_routineCorrect);
            this.panel_correctMode.Controls.Add(this.btn_customSteps);
            this.panel_correctMode.Location = new System.Drawing.Point(16, 38);
            this.panel_correctMode.Name = "panel_correctMode";
            this.panel_correctMode.Size = new System.Drawing.Size(393, 51);
            this.panel_correctMode.TabIndex = 212;
            // 
            // radioButton_autoCorrect
            // 
            this.radioButton_autoCorrect.AutoSize = true;
            this.radioButton_autoCorrect.Checked = true;
            this.radioButton_autoCorrect.Location = new System.Drawing.Point(179, 19);
            this.radioButton_autoCorrect.Name = "radioButton_autoCorrect";
            this.radioButton_autoCorrect.Size = new System.Drawing.Size(83, 16);
            this.radioButton_autoCorrect.TabIndex = 153;
            this.radioButton_autoCorrect.TabStop = true;
            this.radioButton_autoCorrect.Text = "全自动校正";
            this.radioButton_autoCorrect.UseVisualStyleBackColor = true;
            this.radioButton_autoCorrect.CheckedChanged += new System.EventHandler(this.radioButton_routineCorrect_CheckedChanged);
            // 
            // radioButton_routineCorrect
            // 
            this.radioButton_routineCorrect.AutoSize = true;
            this.radioButton_routineCorrect.Location = new System.Drawing.Point(53, 19);
            this.radioButton_routineCorrect.Name = "radioButton_routineCorrect";
            this.radioButton_routineCorrect.Size = new System.Drawing.Size(71, 16);
            this.radioButton_routineCorrect.TabIndex = 154;
            this.radioButton_routineCorrect.Text = "常规校正";
            this.radioButton_routineCorrect.UseVisualStyleBackColor = true;
            this.radioButton_routineCorrect.CheckedChanged += new System.EventHandler(this.radioButton_routineCorrect_CheckedChanged);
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
            this.btn_customSteps.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btn_customSteps.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_customSteps.IsButtonFoucs = false;
            this.btn_customSteps.Location = new System.Drawing.Point(285, 11);
            this.btn_customSteps.Margin = new System.Windows.Forms.Padding(4);
            this.btn_customSteps.Name = "btn_customSteps";
            this.btn_customSteps.Size = new System.Drawing.Size(99, 32);
            this.btn_customSteps.TabIndex = 3;
            this.btn_customSteps.Text = "自定义流程";
            this.btn_customSteps.UseVisualStyleBackColor = false;
            this.btn_customSteps.Click += new System.EventHandler(this.btn_customSteps_Click);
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
            this.btn_upLoadCoefs.Location = new System.Drawing.Point(69, 272);
            this.btn_upLoadCoefs.Name = "btn_upLoadCoefs";
            this.btn_upLoadCoefs.Size = new System.Drawing.Size(110, 32);
            this.btn_upLoadCoefs.TabIndex = 220;
            this.btn_upLoadCoefs.Text = "系数上传";
            this.btn_upLoadCoefs.UseVisualStyleBackColor = false;
            this.btn_upLoadCoefs.Click += new System.EventHandler(this.btn_upLoadCoefs_Click);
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
            this.btn_saveToDatabase.Location = new System.Drawing.Point(69, 334);
            this.btn_saveToDatabase.Name = "btn_saveToDatabase";
            this.btn_saveToDatabase.Size = new System.Drawing.Size(110, 32);
            this.btn_saveToDatabase.TabIndex = 218;
            this.btn_saveToDatabase.Text = "保存到数据库";
            this.btn_saveToDatabase.UseVisualStyleBackColor = false;
            this.btn_saveToDatabase.Click += new System.EventHandler(this.btn_saveToDatabase_Click);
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
            this.btn_saveToFlash.Location = new System.Drawing.Point(260, 272);
            this.btn_saveToFlash.Name = "btn_saveToFlash";
            this.btn_saveToFlash.Size = new System.Drawing.Size(100, 32);
            this.btn_saveToFlash.TabIndex = 219;
            this.btn_saveToFlash.Text = "保存到硬件";
            this.btn_saveToFlash.UseVisualStyleBackColor = false;
            this.btn_saveToFlash.Click += new System.EventHandler(this.btn_saveToFlash_Click);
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
            this.btn_checkEffect.Location = new System.Drawing.Point(260, 334);
            this.btn_checkEffect.Name = "btn_checkEffect";
            this.btn_checkEffect.Size = new System.Drawing.Size(100, 32);
            this.btn_checkEffect.TabIndex = 217;
            this.btn_checkEffect.Text = "查看校正效果";
            this.btn_checkEffect.UseVisualStyleBackColor = false;
            this.btn_checkEffect.Click += new System.EventHandler(this.btn_checkEffect_Click);
            // 
            // groupBox_calibrationSteps
            // 
            this.groupBox_calibrationSteps.Controls.Add(this.vistaButton_blue);
            this.groupBox_calibrationSteps.Controls.Add(this.vistaButton_green);
            this.groupBox_calibrationSteps.Controls.Add(this.vistaButton_red);
            this.groupBox_calibrationSteps.Controls.Add(this.label_createCoefs);
            this.groupBox_calibrationSteps.Controls.Add(this.pictureBox_creatCoefs);
            this.groupBox_calibrationSteps.Controls.Add(this.label_uploadBaseCoef);
            this.groupBox_calibrationSteps.Controls.Add(this.pictureBox_uploadBaseCoef);
            this.groupBox_calibrationSteps.Controls.Add(this.label_currentCabID);
            this.groupBox_calibrationSteps.Controls.Add(this.label_strCurCabModuleID);
            this.groupBox_calibrationSteps.Controls.Add(this.label_saveToDatabase);
            this.groupBox_calibrationSteps.Controls.Add(this.pictureBox_saveToDB);
            this.groupBox_calibrationSteps.Controls.Add(this.label_saveToFlash);
            this.groupBox_calibrationSteps.Controls.Add(this.pictureBox_saveToFlash);
            this.groupBox_calibrationSteps.Controls.Add(this.label_uploadCoefs);
            this.groupBox_calibrationSteps.Controls.Add(this.pictureBox_upLoadCoefs);
            this.groupBox_calibrationSteps.Controls.Add(this.label_measureGLed);
            this.groupBox_calibrationSteps.Controls.Add(this.pictureBox_measureGLed);
            this.groupBox_calibrationSteps.Controls.Add(this.pictureBox_measureBLed);
            this.groupBox_calibrationSteps.Controls.Add(this.label_measureBLed);
            this.groupBox_calibrationSteps.Controls.Add(this.label_measureRLed);
            this.groupBox_calibrationSteps.Controls.Add(this.pictureBox_measureRLed);
            this.groupBox_calibrationSteps.Location = new System.Drawing.Point(411, 3);
            this.groupBox_calibrationSteps.Name = "groupBox_calibrationSteps";
            this.groupBox_calibrationSteps.Size = new System.Drawing.Size(171, 556);
            this.groupBox_calibrationSteps.TabIndex = 221;
            this.groupBox_calibrationSteps.TabStop = false;
            // 
            // label_createCoefs
            // 
            this.label_createCoefs.AutoSize = true;
            this.label_createCoefs.ForeColor = System.Drawing.Color.DarkGray;
            this.label_createCoefs.Location = new System.Drawing.Point(42, 265);
            this.label_createCoefs.Name = "label_createCoefs";
            this.label_createCoefs.Size = new System.Drawing.Size(53, 12);
            this.label_createCoefs.TabIndex = 188;
            this.label_createCoefs.Text = "系数生成";
            // 
            // label_uploadBaseCoef
            // 
            this.label_uploadBaseCoef.ForeColor = System.Drawing.Color.DarkGray;
            this.label_uploadBaseCoef.Location = new System.Drawing.Point(40, 28);
            this.label_uploadBaseCoef.Name = "label_uploadBaseCoef";
            this.label_uploadBaseCoef.Size = new System.Drawing.Size(111, 30);
            this.label_uploadBaseCoef.TabIndex = 183;
            this.label_uploadBaseCoef.Text = "初始化校正系数";
            this.label_uploadBaseCoef.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_currentCabID
            // 
            this.label_currentCabID.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_currentCabID.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_currentCabID.Location = new System.Drawing.Point(13, 517);
            this.label_currentCabID.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_currentCabID.Name = "label_currentCabID";
            this.label_currentCabID.Size = new System.Drawing.Size(138, 24);
            this.label_currentCabID.TabIndex = 178;
            // 
            // label_strCurCabModuleID
            // 
            this.label_strCurCabModuleID.Font = new System.Drawing.Font("宋体", 9F);
            this.label_strCurCabModuleID.Location = new System.Drawing.Point(13, 480);
            this.label_strCurCabModuleID.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_strCurCabModuleID.Name = "label_strCurCabModuleID";
            this.label_strCurCabModuleID.Size = new System.Drawing.Size(153, 37);
            this.label_strCurCabModuleID.TabIndex = 177;
            this.label_strCurCabModuleID.Text = "灯板所在箱体(灯板)编号：";
            // 
            // label_saveToDatabase
            // 
            this.label_saveToDatabase.ForeColor = System.Drawing.Color.DarkGray;
            this.label_saveToDatabase.Location = new System.Drawing.Point(42, 430);
            this.label_saveToDatabase.Name = "label_saveToDatabase";
            this.label_saveToDatabase.Size = new System.Drawing.Size(109, 27);
            this.label_saveToDatabase.TabIndex = 33;
            this.label_saveToDatabase.Text = "保存到数据库";
            this.label_saveToDatabase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_saveToFlash
            // 
            this.label_saveToFlash.AutoSize = true;
            this.label_saveToFlash.ForeColor = System.Drawing.Color.DarkGray;
            this.label_saveToFlash.Location = new System.Drawing.Point(41, 380);
            this.label_saveToFlash.Name = "label_saveToFlash";
            this.label_saveToFlash.Size = new System.Drawing.Size(65, 12);
            this.label_saveToFlash.TabIndex = 31;
            this.label_saveToFlash.Text = "保存到硬件";
            // 
            // label_uploadCoefs
            // 
            this.label_uploadCoefs.AutoSize = true;
            this.label_uploadCoefs.ForeColor = System.Drawing.Color.DarkGray;
            this.label_uploadCoefs.Location = new System.Drawing.Point(42, 324);
            this.label_uploadCoefs.Name = "label_uploadCoefs";
            this.label_uploadCoefs.Size = new System.Drawing.Size(53, 12);
            this.label_uploadCoefs.TabIndex = 29;
            this.label_uploadCoefs.Text = "系数上传";
            // 
            // label_measureGLed
            // 
            this.label_measureGLed.ForeColor = System.Drawing.Color.DarkGray;
            this.label_measureGLed.Location = new System.Drawing.Point(42, 144);
            this.label_measureGLed.Name = "label_measureGLed";
            this.label_measureGLed.Size = new System.Drawing.Size(96, 27);
            this.label_measureGLed.TabIndex = 24;
            this.label_measureGLed.Text = "测量绿色LED";
            this.label_measureGLed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_measureBLed
            // 
            this.label_measureBLed.ForeColor = System.Drawing.Color.DarkGray;
            this.label_measureBLed.Location = new System.Drawing.Point(41, 201);
            this.label_measureBLed.Name = "label_measureBLed";
            this.label_measureBLed.Size = new System.Drawing.Size(96, 26);
            this.label_measureBLed.TabIndex = 20;
            this.label_measureBLed.Text = "测量蓝色LED";
            this.label_measureBLed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_measureRLed
            // 
            this.label_measureRLed.ForeColor = System.Drawing.Color.DarkGray;
            this.label_measureRLed.Location = new System.Drawing.Point(40, 87);
            this.label_measureRLed.Name = "label_measureRLed";
            this.label_measureRLed.Size = new System.Drawing.Size(96, 28);
            this.label_measureRLed.TabIndex = 2;
            this.label_measureRLed.Text = "测量红色LED";
            this.label_measureRLed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.vistaButton_blue.Location = new System.Drawing.Point(144, 202);
            this.vistaButton_blue.Name = "vistaButton_blue";
            this.vistaButton_blue.Size = new System.Drawing.Size(24, 22);
            this.vistaButton_blue.TabIndex = 231;
            this.vistaButton_blue.Click += new System.EventHandler(this.vistaButton_blue_Click);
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
            this.vistaButton_green.Location = new System.Drawing.Point(144, 145);
            this.vistaButton_green.Name = "vistaButton_green";
            this.vistaButton_green.Size = new System.Drawing.Size(24, 22);
            this.vistaButton_green.TabIndex = 230;
            this.vistaButton_green.Click += new System.EventHandler(this.vistaButton_green_Click);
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
            this.vistaButton_red.Location = new System.Drawing.Point(144, 89);
            this.vistaButton_red.Name = "vistaButton_red";
            this.vistaButton_red.Size = new System.Drawing.Size(24, 22);
            this.vistaButton_red.TabIndex = 229;
            this.vistaButton_red.Click += new System.EventHandler(this.vistaButton_red_Click);
            // 
            // pictureBox_creatCoefs
            // 
            this.pictureBox_creatCoefs.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox_creatCoefs.Image = global::BriraRia.Cabinet.Properties.Resources.Unavailable;
            this.pictureBox_creatCoefs.Location = new System.Drawing.Point(15, 263);
            this.pictureBox_creatCoefs.Name = "pictureBox_creatCoefs";
            this.pictureBox_creatCoefs.Size = new System.Drawing.Size(19, 17);
            this.pictureBox_creatCoefs.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_creatCoefs.TabIndex = 187;
            this.pictureBox_creatCoefs.TabStop = false;
            // 
            // pictureBox_uploadBaseCoef
            // 
            this.pictureBox_uploadBaseCoef.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox_uploadBaseCoef.Image = global::BriraRia.Cabinet.Properties.Resources.Unavailable;
            this.pictureBox_uploadBaseCoef.Location = new System.Drawing.Point(15, 35);
            this.pictureBox_uploadBaseCoef.Name = "pictureBox_uploadBaseCoef";
            this.pictureBox_uploadBaseCoef.Size = new System.Drawing.Size(19, 17);
            this.pictureBox_uploadBaseCoef.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_uploadBaseCoef.TabIndex = 184;
            this.pictureBox_uploadBaseCoef.TabStop = false;
            // 
            // pictureBox_saveToDB
            // 
            this.pictureBox_saveToDB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox_saveToDB.Image = global::BriraRia.Cabinet.Properties.Resources.Unavailable;
            this.pictureBox_saveToDB.Location = new System.Drawing.Point(15, 434);
            this.pictureBox_saveToDB.Name = "pictureBox_saveToDB";
            this.pictureBox_saveToDB.Size = new System.Drawing.Size(19, 17);
            this.pictureBox_saveToDB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_saveToDB.TabIndex = 32;
            this.pictureBox_saveToDB.TabStop = false;
            // 
            // pictureBox_saveToFlash
            // 
            this.pictureBox_saveToFlash.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox_saveToFlash.Image = global::BriraRia.Cabinet.Properties.Resources.Unavailable;
            this.pictureBox_saveToFlash.Location = new System.Drawing.Point(15, 377);
            this.pictureBox_saveToFlash.Name = "pictureBox_saveToFlash";
            this.pictureBox_saveToFlash.Size = new System.Drawing.Size(19, 17);
            this.pictureBox_saveToFlash.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_saveToFlash.TabIndex = 30;
            this.pictureBox_saveToFlash.TabStop = false;
            // 
            // pictureBox_upLoadCoefs
            // 
            this.pictureBox_upLoadCoefs.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox_upLoadCoefs.Image = global::BriraRia.Cabinet.Properties.Resources.Unavailable;
            this.pictureBox_upLoadCoefs.Location = new System.Drawing.Point(15, 320);
            this.pictureBox_upLoadCoefs.Name = "pictureBox_upLoadCoefs";
            this.pictureBox_upLoadCoefs.Size = new System.Drawing.Size(19, 17);
            this.pictureBox_upLoadCoefs.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_upLoadCoefs.TabIndex = 28;
            this.pictureBox_upLoadCoefs.TabStop = false;
            // 
            // pictureBox_measureGLed
            // 
            this.pictureBox_measureGLed.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox_measureGLed.Image = global::BriraRia.Cabinet.Properties.Resources.Unavailable;
            this.pictureBox_measureGLed.Location = new System.Drawing.Point(15, 149);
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
            this.pictureBox_measureBLed.Location = new System.Drawing.Point(15, 206);
            this.pictureBox_measureBLed.Name = "pictureBox_measureBLed";
            this.pictureBox_measureBLed.Size = new System.Drawing.Size(19, 17);
            this.pictureBox_measureBLed.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_measureBLed.TabIndex = 22;
            this.pictureBox_measureBLed.TabStop = false;
            // 
            // pictureBox_measureRLed
            // 
            this.pictureBox_measureRLed.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox_measureRLed.Image = global::BriraRia.Cabinet.Properties.Resources.Unavailable;
            this.pictureBox_measureRLed.Location = new System.Drawing.Point(15, 92);
            this.pictureBox_measureRLed.Name = "pictureBox_measureRLed";
            this.pictureBox_measureRLed.Size = new System.Drawing.Size(19, 17);
            this.pictureBox_measureRLed.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_measureRLed.TabIndex = 17;
            this.pictureBox_measureRLed.TabStop = false;
            // 
            // Tab_ModuleCorrect
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.groupBox_calibrationSteps);
            this.Controls.Add(this.btn_upLoadCoefs);
            this.Controls.Add(this.btn_saveToDatabase);
            this.Controls.Add(this.btn_saveToFlash);
            this.Controls.Add(this.btn_checkEffect);
            this.Controls.Add(this.seperatePanel_xoefsManager);
            this.Controls.Add(this.seperatePanel_calibrationProcess);
            this.Controls.Add(this.seperatePanel_correctTrpe);
            this.Controls.Add(this.panel_flowDown);
            this.Controls.Add(this.panel_correctMode);
            this.Name = "Tab_ModuleCorrect";
            this.Size = new System.Drawing.Size(588, 559);
            this.panel_flowDown.ResumeLayout(false);
            this.panel_flowDown.PerformLayout();
            this.panel_correctColor.ResumeLayout(false);
            this.panel_correctColor.PerformLayout();
            this.panel_correctMode.ResumeLayout(false);
            this.panel_correctMode.PerformLayout();
            this.groupBox_calibrationSteps.ResumeLayout(false);
            this.groupBox_calibrationSteps.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_creatCoefs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_uploadBaseCoef)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_saveToDB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_saveToFlash)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_upLoadCoefs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_measureGLed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_measureBLed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_measureRLed)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Nova.Control.Panel.SeperatePanel seperatePanel_xoefsManager;
        private Nova.Control.Panel.SeperatePanel seperatePanel_calibrationProcess;
        private Nova.Control.Panel.SeperatePanel seperatePanel_correctTrpe;
        private System.Windows.Forms.Panel panel_flowDown;
        private Nova.NVControl.CrystalButton btn_startCorrect;
        private System.Windows.Forms.Panel panel_correctColor;
        private System.Windows.Forms.RadioButton radioButton_gLed;
        private System.Windows.Forms.RadioButton radioButton_rLed;
        private System.Windows.Forms.RadioButton radioButton_bLed;
        private System.Windows.Forms.RadioButton radioButton_rgbLed;
        private System.Windows.Forms.Panel panel_correctMode;
        private System.Windows.Forms.RadioButton radioButton_autoCorrect;
        private System.Windows.Forms.RadioButton radioButton_routineCorrect;
        private Nova.NVControl.CrystalButton btn_customSteps;
        private Nova.NVControl.CrystalButton btn_upLoadCoefs;
        private Nova.NVControl.CrystalButton btn_saveToDatabase;
        private Nova.NVControl.CrystalButton btn_saveToFlash;
        private Nova.NVControl.CrystalButton btn_checkEffect;
        private System.Windows.Forms.GroupBox groupBox_calibrationSteps;
        private VistaButtonTest.VistaButton vistaButton_blue;
        private VistaButtonTest.VistaButton vistaButton_green;
        private VistaButtonTest.VistaButton vistaButton_red;
        private System.Windows.Forms.Label label_createCoefs;
        private System.Windows.Forms.PictureBox pictureBox_creatCoefs;
        private System.Windows.Forms.Label label_uploadBaseCoef;
        private System.Windows.Forms.PictureBox pictureBox_uploadBaseCoef;
        private System.Windows.Forms.Label label_currentCabID;
        private System.Windows.Forms.Label label_strCurCabModuleID;
        private System.Windows.Forms.Label label_saveToDatabase;
        private System.Windows.Forms.PictureBox pictureBox_saveToDB;
        private System.Windows.Forms.Label label_saveToFlash;
        private System.Windows.Forms.PictureBox pictureBox_saveToFlash;
        private System.Windows.Forms.Label label_uploadCoefs;
        private System.Windows.Forms.PictureBox pictureBox_upLoadCoefs;
        private System.Windows.Forms.Label label_measureGLed;
        private System.Windows.Forms.PictureBox pictureBox_measureGLed;
        private System.Windows.Forms.PictureBox pictureBox_measureBLed;
        private System.Windows.Forms.Label label_measureBLed;
        private System.Windows.Forms.Label label_measureRLed;
        private System.Windows.Forms.PictureBox pictureBox_measureRLed;
        private System.Windows.Forms.CheckBox cbxGap;
    }
}
