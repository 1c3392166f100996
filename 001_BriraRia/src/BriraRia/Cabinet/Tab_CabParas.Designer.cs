namespace BriraRia.Cabinet
{
    partial class Tab_CabParas
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Tab_CabParas));
            this.label_ledArrageType = new System.Windows.Forms.Label();
            this.radioButton_ledUnkown = new System.Windows.Forms.RadioButton();
            this.radioButton_ledThree = new System.Windows.Forms.RadioButton();
            this.radioButton_ledFour = new System.Windows.Forms.RadioButton();
            this.btn_SetCabinetParas = new Nova.NVControl.CrystalButton();
            this.label_ledDownAngle = new System.Windows.Forms.Label();
            this.label_cabArcDegree = new System.Windows.Forms.Label();
            this.label_curvityExplain = new System.Windows.Forms.Label();
            this.comboBox_ledThree = new System.Windows.Forms.ComboBox();
            this.comboBox_ledFour = new System.Windows.Forms.ComboBox();
            this.label_defree = new System.Windows.Forms.Label();
            this.label_downAngleDegree = new System.Windows.Forms.Label();
            this.label_LedPixInterval = new System.Windows.Forms.Label();
            this.label_minimeter = new System.Windows.Forms.Label();
            this.label_adviceDistance = new System.Windows.Forms.Label();
            this.label_meter = new System.Windows.Forms.Label();
            this.label_correctDisance = new System.Windows.Forms.Label();
            this.label_cabArc = new System.Windows.Forms.Label();
            this.radioButton_innerArc = new System.Windows.Forms.RadioButton();
            this.radioButton_outerArc = new System.Windows.Forms.RadioButton();
            this.radioButton_noArc = new System.Windows.Forms.RadioButton();
            this.panel_cabArc = new System.Windows.Forms.Panel();
            this.radioButton_unRect = new System.Windows.Forms.RadioButton();
            this.numericUpDown_cabArc = new System.Windows.Forms.NumericUpDownEx();
            this.panel_ledArrge = new System.Windows.Forms.Panel();
            this.seperatePanel_cabEnviromentParas = new Nova.Control.Panel.SeperatePanel();
            this.seperatePanel_cabInfo = new Nova.Control.Panel.SeperatePanel();
            this.linkLabel_downAngle = new System.Windows.Forms.LinkLabel();
            this.toolTip_downAngle = new System.Windows.Forms.ToolTip(this.components);
            this.checkBox_tempLum = new System.Windows.Forms.CheckBox();
            this.label_loadOK = new System.Windows.Forms.Label();
            this.label_loadnotok = new System.Windows.Forms.Label();
            this.label_T = new System.Windows.Forms.Label();
            this.numericUpDown_T = new System.Windows.Forms.NumericUpDown();
            this.seperatePanel_ScreenType = new Nova.Control.Panel.SeperatePanel();
            this.radioButton_UnusualScreen = new System.Windows.Forms.RadioButton();
            this.radioButton_NormalScreen = new System.Windows.Forms.RadioButton();
            this.groupBox_Border = new System.Windows.Forms.GroupBox();
            this.linkLabel_BorderInstructions = new System.Windows.Forms.LinkLabel();
            this.label_info = new System.Windows.Forms.Label();
            this.button_CheckBottom = new System.Windows.Forms.Button();
            this.button_CheckTop = new System.Windows.Forms.Button();
            this.button_CheckRight = new System.Windows.Forms.Button();
            this.button_CheckLeft = new System.Windows.Forms.Button();
            this.numericUpDown_Botto = new System.Windows.Forms.NumericUpDown();
            this.label_BorderBottom = new System.Windows.Forms.Label();
            this.numericUpDown_Right = new System.Windows.Forms.NumericUpDown();
            this.label_BorderRight = new System.Windows.Forms.Label();
            this.numericUpDown_Top = new System.Windows.Forms.NumericUpDown();
            this.label_BorderTop = new System.Windows.Forms.Label();
            this.numericUpDown_Left = new System.Windows.Forms.NumericUpDown();
            this.label_BorderLeft = new System.Windows.Forms.Label();
            this.floatTextBoxFiveDecimal_correctDistance = new FloatTextBoxFiveDecimal();
            this.textBox_ledInterval = new FloatTextBoxFiveDecimal();
            this.numericUpDown_ledDownAngle = new System.Windows.Forms.NumericUpDownEx();
            this.panel_cabArc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_cabArc)).BeginInit();
            this.panel_ledArrge.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_T)).BeginInit();
            this.groupBox_Border.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Botto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Right)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Top)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Left)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ledDownAngle)).BeginInit();
            this.SuspendLayout();
            // 
            // label_ledArrageType
            // 
            this.label_ledArrageType.Location = new System.Drawing.Point(53, 175);
            this.label_ledArrageType.Name = "label_ledArrageType";
            this.label_ledArrageType.Size = new System.Drawing.Size(101, 20);
            this.label_ledArrageType.TabIndex = 35;
            this.label_ledArrageType.Text = "LED灯排列方式:";
            // 
            // radioButton_ledUnkown
            // 
            this.radioButton_ledUnkown.AllowDrop = true;
            this.radioButton_ledUnkown.AutoSize = true;
            this.radioButton_ledUnkown.Location = new System.Drawing.Point(307, 3);
            this.radioButton_ledUnkown.Name = "radioButton_ledUnkown";
            this.radioButton_ledUnkown.Size = new System.Drawing.Size(47, 16);
            this.radioButton_ledUnkown.TabIndex = 15;
            this.radioButton_ledUnkown.Text = "其它";
            this.radioButton_ledUnkown.UseVisualStyleBackColor = true;
            // 
            // radioButton_ledThree
            // 
            this.radioButton_ledThree.AutoSize = true;
            this.radioButton_ledThree.Checked = true;
            this.radioButton_ledThree.Location = new System.Drawing.Point(2, 3);
            this.radioButton_ledThree.Name = "radioButton_ledThree";
            this.radioButton_ledThree.Size = new System.Drawing.Size(47, 16);
            this.radioButton_ledThree.TabIndex = 32;
            this.radioButton_ledThree.TabStop = true;
            this.radioButton_ledThree.Text = "三灯";
            this.radioButton_ledThree.UseVisualStyleBackColor = true;
            // 
            // radioButton_ledFour
            // 
            this.radioButton_ledFour.AutoSize = true;
            this.radioButton_ledFour.Location = new System.Drawing.Point(151, 3);
            this.radioButton_ledFour.Name = "radioButton_ledFour";
            this.radioButton_ledFour.Size = new System.Drawing.Size(47, 16);
            this.radioButton_ledFour.TabIndex = 33;
            this.radioButton_ledFour.Text = "四灯";
            this.radioButton_ledFour.UseVisualStyleBackColor = true;
            // 
            // btn_SetCabinetParas
            // 
            this.btn_SetCabinetParas.BackColor = System.Drawing.Color.DodgerBlue;
            this.btn_SetCabinetParas.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_SetCabinetParas.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_SetCabinetParas.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_SetCabinetParas.ButtonCornorRadius = 3;
            this.btn_SetCabinetParas.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.btn_SetCabinetParas.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.btn_SetCabinetParas.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btn_SetCabinetParas.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_SetCabinetParas.IsButtonFoucs = false;
            this.btn_SetCabinetParas.Location = new System.Drawing.Point(467, 485);
            this.btn_SetCabinetParas.Name = "btn_SetCabinetParas";
            this.btn_SetCabinetParas.Size = new System.Drawing.Size(79, 32);
            this.btn_SetCabinetParas.TabIndex = 3;
            this.btn_SetCabinetParas.Text = "应用";
            this.btn_SetCabinetParas.UseVisualStyleBackColor = false;
            this.btn_SetCabinetParas.Visible = false;
            this.btn_SetCabinetParas.Click += new System.EventHandler(this.btn_SetCabinetParas_Click);
            // 
            // label_ledDownAngle
            // 
            this.label_ledDownAngle.AutoSize = true;
            this.label_ledDownAngle.Location = new System.Drawing.Point(53, 478);
            this.label_ledDownAngle.Name = "label_ledDownAngle";
            this.label_ledDownAngle.Size = new System.Drawing.Size(65, 12);
            this.label_ledDownAngle.TabIndex = 121;
            this.label_ledDownAngle.Text = "LED下倾角:";
            this.label_ledDownAngle.Visible = false;
            // 
            // label_cabArcDegree
            // 
            this.label_cabArcDegree.AutoSize = true;
            this.label_cabArcDegree.Location = new System.Drawing.Point(25, 464);
            this.label_cabArcDegree.Name = "label_cabArcDegree";
            this.label_cabArcDegree.Size = new System.Drawing.Size(65, 12);
            this.label_cabArcDegree.TabIndex = 128;
            this.label_cabArcDegree.Text = "箱体弧度：";
            this.label_cabArcDegree.Visible = false;
            // 
            // label_curvityExplain
            // 
            this.label_curvityExplain.Location = new System.Drawing.Point(18, -2);
            this.label_curvityExplain.Name = "label_curvityExplain";
            this.label_curvityExplain.Size = new System.Drawing.Size(320, 42);
            this.label_curvityExplain.TabIndex = 132;
            this.label_curvityExplain.Text = "（度数必须为正值，弧度不得大于10度）";
            this.label_curvityExplain.Visible = false;
            // 
            // comboBox_ledThree
            // 
            this.comboBox_ledThree.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.comboBox_ledThree.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ledThree.FormattingEnabled = true;
            this.comboBox_ledThree.Items.AddRange(new object[] {
            "No_Virtual",
            "Virtual_Mode1",
            "Virtual_Mode2"});
            this.comboBox_ledThree.Location = new System.Drawing.Point(51, 0);
            this.comboBox_ledThree.Name = "comboBox_ledThree";
            this.comboBox_ledThree.Size = new System.Drawing.Size(89, 20);
            this.comboBox_ledThree.TabIndex = 13;
            this.comboBox_ledThree.Visible = false;
            // 
            // comboBox_ledFour
            // 
            this.comboBox_ledFour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ledFour.FormattingEnabled = true;
            this.comboBox_ledFour.Location = new System.Drawing.Point(202, 0);
            this.comboBox_ledFour.Name = "comboBox_ledFour";
            this.comboBox_ledFour.Size = new System.Drawing.Size(89, 20);
            this.comboBox_ledFour.TabIndex = 14;
            this.comboBox_ledFour.Tag = "实像素";
            this.comboBox_ledFour.Visible = false;
            // 
            // label_defree
            // 
            this.label_defree.AutoSize = true;
            this.label_defree.Location = new System.Drawing.Point(6, -4);
            this.label_defree.Name = "label_defree";
            this.label_defree.Size = new System.Drawing.Size(17, 12);
            this.label_defree.TabIndex = 134;
            this.label_defree.Text = "°";
            this.label_defree.Visible = false;
            // 
            // label_downAngleDegree
            // 
            this.label_downAngleDegree.AutoSize = true;
            this.label_downAngleDegree.Location = new System.Drawing.Point(221, 477);
            this.label_downAngleDegree.Name = "label_downAngleDegree";
            this.label_downAngleDegree.Size = new System.Drawing.Size(17, 12);
            this.label_downAngleDegree.TabIndex = 135;
            this.label_downAngleDegree.Text = "°";
            this.label_downAngleDegree.Visible = false;
            // 
            // label_LedPixInterval
            // 
            this.label_LedPixInterval.Location = new System.Drawing.Point(53, 60);
            this.label_LedPixInterval.Name = "label_LedPixInterval";
            this.label_LedPixInterval.Size = new System.Drawing.Size(105, 16);
            this.label_LedPixInterval.TabIndex = 147;
            this.label_LedPixInterval.Text = "LED点间距:";
            // 
            // label_minimeter
            // 
            this.label_minimeter.AutoSize = true;
            this.label_minimeter.Location = new System.Drawing.Point(246, 60);
            this.label_minimeter.Name = "label_minimeter";
            this.label_minimeter.Size = new System.Drawing.Size(17, 12);
            this.label_minimeter.TabIndex = 148;
            this.label_minimeter.Text = "mm";
            // 
            // label_adviceDistance
            // 
            this.label_adviceDistance.AutoSize = true;
            this.label_adviceDistance.Location = new System.Drawing.Point(264, 98);
            this.label_adviceDistance.Name = "label_adviceDistance";
            this.label_adviceDistance.Size = new System.Drawing.Size(167, 12);
            this.label_adviceDistance.TabIndex = 145;
            this.label_adviceDistance.Text = "（建议的校正距离为16m-50m）";
            // 
            // label_meter
            // 
            this.label_meter.AutoSize = true;
            this.label_meter.Location = new System.Drawing.Point(247, 98);
            this.label_meter.Name = "label_meter";
            this.label_meter.Size = new System.Drawing.Size(11, 12);
            this.label_meter.TabIndex = 142;
            this.label_meter.Text = "m";
            // 
            // label_correctDisance
            // 
            this.label_correctDisance.Location = new System.Drawing.Point(53, 98);
            this.label_correctDisance.Name = "label_correctDisance";
            this.label_correctDisance.Size = new System.Drawing.Size(105, 16);
            this.label_correctDisance.TabIndex = 139;
            this.label_correctDisance.Text = "校正距离：";
            // 
            // label_cabArc
            // 
            this.label_cabArc.AutoSize = true;
            this.label_cabArc.Location = new System.Drawing.Point(1, 480);
            this.label_cabArc.Name = "label_cabArc";
            this.label_cabArc.Size = new System.Drawing.Size(41, 12);
            this.label_cabArc.TabIndex = 150;
            this.label_cabArc.Text = "类型：";
            this.label_cabArc.Visible = false;
            // 
            // radioButton_innerArc
            // 
            this.radioButton_innerArc.AutoSize = true;
            this.radioButton_innerArc.Location = new System.Drawing.Point(94, 8);
            this.radioButton_innerArc.Name = "radioButton_innerArc";
            this.radioButton_innerArc.Size = new System.Drawing.Size(47, 16);
            this.radioButton_innerArc.TabIndex = 149;
            this.radioButton_innerArc.Text = "内弧";
            this.radioButton_innerArc.UseVisualStyleBackColor = true;
            this.radioButton_innerArc.CheckedChanged += new System.EventHandler(this.radioButton_unRect_CheckedChanged);
            // 
            // radioButton_outerArc
            // 
            this.radioButton_outerArc.AutoSize = true;
            this.radioButton_outerArc.Location = new System.Drawing.Point(168, 8);
            this.radioButton_outerArc.Name = "radioButton_outerArc";
            this.radioButton_outerArc.Size = new System.Drawing.Size(47, 16);
            this.radioButton_outerArc.TabIndex = 151;
            this.radioButton_outerArc.Text = "外弧";
            this.radioButton_outerArc.UseVisualStyleBackColor = true;
            this.radioButton_outerArc.CheckedChanged += new System.EventHandler(this.radioButton_unRect_CheckedChanged);
            // 
            // radioButton_noArc
            // 
            this.radioButton_noArc.AutoSize = true;
            this.radioButton_noArc.Checked = true;
            this.radioButton_noArc.Location = new System.Drawing.Point(8, 8);
            this.radioButton_noArc.Name = "radioButton_noArc";
            this.radioButton_noArc.Size = new System.Drawing.Size(47, 16);
            this.radioButton_noArc.TabIndex = 152;
            this.radioButton_noArc.TabStop = true;
            this.radioButton_noArc.Text = "平面";
            this.radioButton_noArc.UseVisualStyleBackColor = true;
            this.radioButton_noArc.CheckedChanged += new System.EventHandler(this.radioButton_noArc_CheckedChanged);
            // 
            // panel_cabArc
            // 
            this.panel_cabArc.Controls.Add(this.radioButton_unRect);
            this.panel_cabArc.Controls.Add(this.radioButton_innerArc);
            this.panel_cabArc.Controls.Add(this.radioButton_noArc);
            this.panel_cabArc.Controls.Add(this.radioButton_outerArc);
            this.panel_cabArc.Controls.Add(this.label_defree);
            this.panel_cabArc.Controls.Add(this.label_curvityExplain);
            this.panel_cabArc.Controls.Add(this.numericUpDown_cabArc);
            this.panel_cabArc.Location = new System.Drawing.Point(100, 470);
            this.panel_cabArc.Name = "panel_cabArc";
            this.panel_cabArc.Size = new System.Drawing.Size(341, 32);
            this.panel_cabArc.TabIndex = 153;
            this.panel_cabArc.Visible = false;
            // 
            // radioButton_unRect
            // 
            this.radioButton_unRect.AutoSize = true;
            this.radioButton_unRect.Location = new System.Drawing.Point(248, 9);
            this.radioButton_unRect.Name = "radioButton_unRect";
            this.radioButton_unRect.Size = new System.Drawing.Size(47, 16);
            this.radioButton_unRect.TabIndex = 153;
            this.radioButton_unRect.Text = "异形";
            this.radioButton_unRect.UseVisualStyleBackColor = true;
            this.radioButton_unRect.CheckedChanged += new System.EventHandler(this.radioButton_unRect_CheckedChanged);
            // 
            // numericUpDown_cabArc
            // 
            this.numericUpDown_cabArc.Location = new System.Drawing.Point(-53, -6);
            this.numericUpDown_cabArc.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_cabArc.Name = "numericUpDown_cabArc";
            this.numericUpDown_cabArc.ReadOnly = true;
            this.numericUpDown_cabArc.Size = new System.Drawing.Size(56, 21);
            this.numericUpDown_cabArc.TabIndex = 11;
            this.numericUpDown_cabArc.Visible = false;
            // 
            // panel_ledArrge
            // 
            this.panel_ledArrge.Controls.Add(this.comboBox_ledThree);
            this.panel_ledArrge.Controls.Add(this.radioButton_ledFour);
            this.panel_ledArrge.Controls.Add(this.radioButton_ledThree);
            this.panel_ledArrge.Controls.Add(this.radioButton_ledUnkown);
            this.panel_ledArrge.Controls.Add(this.comboBox_ledFour);
            this.panel_ledArrge.Location = new System.Drawing.Point(160, 173);
            this.panel_ledArrge.Name = "panel_ledArrge";
            this.panel_ledArrge.Size = new System.Drawing.Size(372, 24);
            this.panel_ledArrge.TabIndex = 154;
            // 
            // seperatePanel_cabEnviromentParas
            // 
            this.seperatePanel_cabEnviromentParas.ColorGradualType = default(Nova.Control.Panel.GradualColorPanel.GradualType);
            this.seperatePanel_cabEnviromentParas.GradualStartColor = System.Drawing.Color.RoyalBlue;
            this.seperatePanel_cabEnviromentParas.GradualStopColor = System.Drawing.Color.White;
            this.seperatePanel_cabEnviromentParas.Location = new System.Drawing.Point(27, 21);
            this.seperatePanel_cabEnviromentParas.Name = "seperatePanel_cabEnviromentParas";
            this.seperatePanel_cabEnviromentParas.SeperateLineHeight = 2;
            this.seperatePanel_cabEnviromentParas.Size = new System.Drawing.Size(524, 19);
            this.seperatePanel_cabEnviromentParas.TabIndex = 155;
            this.seperatePanel_cabEnviromentParas.Text = "箱体环境参数";
            // 
            // seperatePanel_cabInfo
            // 
            this.seperatePanel_cabInfo.ColorGradualType = default(Nova.Control.Panel.GradualColorPanel.GradualType);
            this.seperatePanel_cabInfo.GradualStartColor = System.Drawing.Color.RoyalBlue;
            this.seperatePanel_cabInfo.GradualStopColor = System.Drawing.Color.White;
            this.seperatePanel_cabInfo.Location = new System.Drawing.Point(27, 134);
            this.seperatePanel_cabInfo.Name = "seperatePanel_cabInfo";
            this.seperatePanel_cabInfo.SeperateLineHeight = 2;
            this.seperatePanel_cabInfo.Size = new System.Drawing.Size(524, 19);
            this.seperatePanel_cabInfo.TabIndex = 156;
            this.seperatePanel_cabInfo.Text = "箱体信息";
            // 
            // linkLabel_downAngle
            // 
            this.linkLabel_downAngle.AutoSize = true;
            this.linkLabel_downAngle.Location = new System.Drawing.Point(236, 479);
            this.linkLabel_downAngle.Name = "linkLabel_downAngle";
            this.linkLabel_downAngle.Size = new System.Drawing.Size(89, 12);
            this.linkLabel_downAngle.TabIndex = 157;
            this.linkLabel_downAngle.TabStop = true;
            this.linkLabel_downAngle.Text = "什么是下倾角？";
            this.linkLabel_downAngle.Visible = false;
            this.linkLabel_downAngle.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_downAngle_LinkClicked);
            this.linkLabel_downAngle.MouseEnter += new System.EventHandler(this.linkLabel_downAngle_MouseEnter);
            this.linkLabel_downAngle.MouseLeave += new System.EventHandler(this.linkLabel_downAngle_MouseLeave);
            // 
            // checkBox_tempLum
            // 
            this.checkBox_tempLum.AutoSize = true;
            this.checkBox_tempLum.Location = new System.Drawing.Point(38, 519);
            this.checkBox_tempLum.Name = "checkBox_tempLum";
            this.checkBox_tempLum.Size = new System.Drawing.Size(96, 16);
            this.checkBox_tempLum.TabIndex = 161;
            this.checkBox_tempLum.Text = "启用温度补偿";
            this.checkBox_tempLum.UseVisualStyleBackColor = true;
            this.checkBox_tempLum.CheckedChanged += new System.EventHandler(this.checkBox_tempLum_CheckedChanged);
            // 
            // label_loadOK
            // 
            this.label_loadOK.AutoSize = true;
            this.label_loadOK.ForeColor = System.Drawing.Color.Blue;
            this.label_loadOK.Location = new System.Drawing.Point(36, 510);
            this.label_loadOK.Name = "label_loadOK";
            this.label_loadOK.Size = new System.Drawing.Size(143, 12);
            this.label_loadOK.TabIndex = 162;
            this.label_loadOK.Text = "Excel文件状态：已载入！";
            // 
            // label_loadnotok
            // 
            this.label_loadnotok.AutoSize = true;
            this.label_loadnotok.ForeColor = System.Drawing.Color.Red;
            this.label_loadnotok.Location = new System.Drawing.Point(227, 505);
            this.label_loadnotok.Name = "label_loadnotok";
            this.label_loadnotok.Size = new System.Drawing.Size(143, 12);
            this.label_loadnotok.TabIndex = 162;
            this.label_loadnotok.Text = "Excel文件状态：未载入！";
            // 
            // label_T
            // 
            this.label_T.AutoSize = true;
            this.label_T.Location = new System.Drawing.Point(140, 522);
            this.label_T.Name = "label_T";
            this.label_T.Size = new System.Drawing.Size(89, 12);
            this.label_T.TabIndex = 163;
            this.label_T.Text = "目标温度(T:℃)";
            // 
            // numericUpDown_T
            // 
            this.numericUpDown_T.Location = new System.Drawing.Point(238, 522);
            this.numericUpDown_T.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numericUpDown_T.Name = "numericUpDown_T";
            this.numericUpDown_T.Size = new System.Drawing.Size(59, 21);
            this.numericUpDown_T.TabIndex = 164;
            this.numericUpDown_T.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown_T.Value = new decimal(new int[] {
            25,
            0,
            0,
            0});
            // 
            // seperatePanel_ScreenType
            // 
            this.seperatePanel_ScreenType.ColorGradualType = default(Nova.Control.Panel.GradualColorPanel.GradualType);
            this.seperatePanel_ScreenType.GradualStartColor = System.Drawing.Color.RoyalBlue;
            this.seperatePanel_ScreenType.GradualStopColor = System.Drawing.Color.White;
            this.seperatePanel_ScreenType.Location = new System.Drawing.Point(27, 221);
            this.seperatePanel_ScreenType.Name = "seperatePanel_ScreenType";
            this.seperatePanel_ScreenType.SeperateLineHeight = 2;
            this.seperatePanel_ScreenType.Size = new System.Drawing.Size(524, 19);
            this.seperatePanel_ScreenType.TabIndex = 156;
            this.seperatePanel_ScreenType.Text = "屏体类型";
            // 
            // radioButton_UnusualScreen
            // 
            this.radioButton_UnusualScreen.AutoSize = true;
            this.radioButton_UnusualScreen.Location = new System.Drawing.Point(311, 246);
            this.radioButton_UnusualScreen.Name = "radioButton_UnusualScreen";
            this.radioButton_UnusualScreen.Size = new System.Drawing.Size(59, 16);
            this.radioButton_UnusualScreen.TabIndex = 165;
            this.radioButton_UnusualScreen.TabStop = true;
            this.radioButton_UnusualScreen.Text = "异形屏";
            this.radioButton_UnusualScreen.UseVisualStyleBackColor = true;
            this.radioButton_UnusualScreen.CheckedChanged += new System.EventHandler(this.radioButton_UnusualScreen_CheckedChanged);
            // 
            // radioButton_NormalScreen
            // 
            this.radioButton_NormalScreen.AutoSize = true;
            this.radioButton_NormalScreen.Location = new System.Drawing.Point(160, 246);
            this.radioButton_NormalScreen.Name = "radioButton_NormalScreen";
            this.radioButton_NormalScreen.Size = new System.Drawing.Size(59, 16);
            this.radioButton_NormalScreen.TabIndex = 165;
            this.radioButton_NormalScreen.TabStop = true;
            this.radioButton_NormalScreen.Text = "常规屏";
            this.radioButton_NormalScreen.UseVisualStyleBackColor = true;
            this.radioButton_NormalScreen.CheckedChanged += new System.EventHandler(this.radioButton_NormalScreen_CheckedChanged);
            // 
            // groupBox_Border
            // 
            this.groupBox_Border.Controls.Add(this.linkLabel_BorderInstructions);
            this.groupBox_Border.Controls.Add(this.label_info);
            this.groupBox_Border.Controls.Add(this.button_CheckBottom);
            this.groupBox_Border.Controls.Add(this.button_CheckTop);
            this.groupBox_Border.Controls.Add(this.button_CheckRight);
            this.groupBox_Border.Controls.Add(this.button_CheckLeft);
            this.groupBox_Border.Controls.Add(this.numericUpDown_Botto);
            this.groupBox_Border.Controls.Add(this.label_BorderBottom);
            this.groupBox_Border.Controls.Add(this.numericUpDown_Right);
            this.groupBox_Border.Controls.Add(this.label_BorderRight);
            this.groupBox_Border.Controls.Add(this.numericUpDown_Top);
            this.groupBox_Border.Controls.Add(this.label_BorderTop);
            this.groupBox_Border.Controls.Add(this.numericUpDown_Left);
            this.groupBox_Border.Controls.Add(this.label_BorderLeft);
            this.groupBox_Border.Location = new System.Drawing.Point(55, 265);
            this.groupBox_Border.Name = "groupBox_Border";
            this.groupBox_Border.Size = new System.Drawing.Size(477, 199);
            this.groupBox_Border.TabIndex = 166;
            this.groupBox_Border.TabStop = false;
            this.groupBox_Border.Text = "包边设置";
            // 
            // linkLabel_BorderInstructions
            // 
            this.linkLabel_BorderInstructions.AutoSize = true;
            this.linkLabel_BorderInstructions.Location = new System.Drawing.Point(365, 180);
            this.linkLabel_BorderInstructions.Name = "linkLabel_BorderInstructions";
            this.linkLabel_BorderInstructions.Size = new System.Drawing.Size(77, 12);
            this.linkLabel_BorderInstructions.TabIndex = 162;
            this.linkLabel_BorderInstructions.TabStop = true;
            this.linkLabel_BorderInstructions.Text = "包边设置说明";
            this.linkLabel_BorderInstructions.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_BorderInstructions_LinkClicked);
            // 
            // label_info
            // 
            this.label_info.ForeColor = System.Drawing.Color.Red;
            this.label_info.Location = new System.Drawing.Point(24, 113);
            this.label_info.Name = "label_info";
            this.label_info.Size = new System.Drawing.Size(418, 83);
            this.label_info.TabIndex = 161;
            this.label_info.Text = "注：基本单元行/列数（隔点数）大于1时，如果边缘实际灯点数小于对应行/列的基本单元大小，需要设置包边，否则将导致图像分析失败！去掉包边后的箱体边缘实际灯点数应不小于设置的基本单元大小。";
            // 
            // button_CheckBottom
            // 
            this.button_CheckBottom.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button_CheckBottom.BackgroundImage")));
            this.button_CheckBottom.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_CheckBottom.Location = new System.Drawing.Point(417, 72);
            this.button_CheckBottom.Name = "button_CheckBottom";
            this.button_CheckBottom.Size = new System.Drawing.Size(25, 25);
            this.button_CheckBottom.TabIndex = 160;
            this.button_CheckBottom.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.button_CheckBottom.UseVisualStyleBackColor = true;
            this.button_CheckBottom.Click += new System.EventHandler(this.button_CheckBottom_Click);
            // 
            // button_CheckTop
            // 
            this.button_CheckTop.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button_CheckTop.BackgroundImage")));
            this.button_CheckTop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_CheckTop.Location = new System.Drawing.Point(184, 72);
            this.button_CheckTop.Name = "button_CheckTop";
            this.button_CheckTop.Size = new System.Drawing.Size(25, 25);
            this.button_CheckTop.TabIndex = 158;
            this.button_CheckTop.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.button_CheckTop.UseVisualStyleBackColor = true;
            this.button_CheckTop.Click += new System.EventHandler(this.button_CheckTop_Click);
            // 
            // button_CheckRight
            // 
            this.button_CheckRight.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button_CheckRight.BackgroundImage")));
            this.button_CheckRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_CheckRight.Location = new System.Drawing.Point(417, 38);
            this.button_CheckRight.Name = "button_CheckRight";
            this.button_CheckRight.Size = new System.Drawing.Size(25, 25);
            this.button_CheckRight.TabIndex = 156;
            this.button_CheckRight.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.button_CheckRight.UseVisualStyleBackColor = true;
            this.button_CheckRight.Click += new System.EventHandler(this.button_CheckRight_Click);
            // 
            // button_CheckLeft
            // 
            this.button_CheckLeft.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button_CheckLeft.BackgroundImage")));
            this.button_CheckLeft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_CheckLeft.Location = new System.Drawing.Point(184, 36);
            this.button_CheckLeft.Name = "button_CheckLeft";
            this.button_CheckLeft.Size = new System.Drawing.Size(25, 25);
            this.button_CheckLeft.TabIndex = 154;
            this.button_CheckLeft.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.button_CheckLeft.UseVisualStyleBackColor = true;
            this.button_CheckLeft.Click += new System.EventHandler(this.button_CheckLeft_Click);
            // 
            // numericUpDown_Botto
            // 
            this.numericUpDown_Botto.Location = new System.Drawing.Point(337, 74);
            this.numericUpDown_Botto.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.numericUpDown_Botto.Name = "numericUpDown_Botto";
            this.numericUpDown_Botto.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_Botto.TabIndex = 159;
            this.numericUpDown_Botto.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label_BorderBottom
            // 
            this.label_BorderBottom.AutoEllipsis = true;
            this.label_BorderBottom.Location = new System.Drawing.Point(257, 68);
            this.label_BorderBottom.Name = "label_BorderBottom";
            this.label_BorderBottom.Size = new System.Drawing.Size(75, 32);
            this.label_BorderBottom.TabIndex = 149;
            this.label_BorderBottom.Text = "下边行数：";
            this.label_BorderBottom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_Right
            // 
            this.numericUpDown_Right.Location = new System.Drawing.Point(337, 40);
            this.numericUpDown_Right.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.numericUpDown_Right.Name = "numericUpDown_Right";
            this.numericUpDown_Right.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_Right.TabIndex = 155;
            this.numericUpDown_Right.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label_BorderRight
            // 
            this.label_BorderRight.AutoEllipsis = true;
            this.label_BorderRight.Location = new System.Drawing.Point(257, 33);
            this.label_BorderRight.Name = "label_BorderRight";
            this.label_BorderRight.Size = new System.Drawing.Size(75, 32);
            this.label_BorderRight.TabIndex = 150;
            this.label_BorderRight.Text = "右边列数：";
            this.label_BorderRight.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_Top
            // 
            this.numericUpDown_Top.Location = new System.Drawing.Point(104, 74);
            this.numericUpDown_Top.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.numericUpDown_Top.Name = "numericUpDown_Top";
            this.numericUpDown_Top.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_Top.TabIndex = 157;
            this.numericUpDown_Top.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label_BorderTop
            // 
            this.label_BorderTop.AutoEllipsis = true;
            this.label_BorderTop.Location = new System.Drawing.Point(24, 66);
            this.label_BorderTop.Name = "label_BorderTop";
            this.label_BorderTop.Size = new System.Drawing.Size(75, 32);
            this.label_BorderTop.TabIndex = 151;
            this.label_BorderTop.Text = "上边行数：";
            this.label_BorderTop.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_Left
            // 
            this.numericUpDown_Left.Location = new System.Drawing.Point(104, 38);
            this.numericUpDown_Left.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.numericUpDown_Left.Name = "numericUpDown_Left";
            this.numericUpDown_Left.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_Left.TabIndex = 153;
            this.numericUpDown_Left.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label_BorderLeft
            // 
            this.label_BorderLeft.AutoEllipsis = true;
            this.label_BorderLeft.Location = new System.Drawing.Point(24, 31);
            this.label_BorderLeft.Name = "label_BorderLeft";
            this.label_BorderLeft.Size = new System.Drawing.Size(75, 32);
            this.label_BorderLeft.TabIndex = 152;
            this.label_BorderLeft.Text = "左边列数：";
            this.label_BorderLeft.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // floatTextBoxFiveDecimal_correctDistance
            // 
            this.floatTextBoxFiveDecimal_correctDistance.DecimalDigitCapacity = 6;
            this.floatTextBoxFiveDecimal_correctDistance.Location = new System.Drawing.Point(188, 93);
            this.floatTextBoxFiveDecimal_correctDistance.MaxLength = 5;
            this.floatTextBoxFiveDecimal_correctDistance.Name = "floatTextBoxFiveDecimal_correctDistance";
            this.floatTextBoxFiveDecimal_correctDistance.Size = new System.Drawing.Size(55, 21);
            this.floatTextBoxFiveDecimal_correctDistance.TabIndex = 159;
            this.floatTextBoxFiveDecimal_correctDistance.Text = "15";
            // 
            // textBox_ledInterval
            // 
            this.textBox_ledInterval.DecimalDigitCapacity = 6;
            this.textBox_ledInterval.Location = new System.Drawing.Point(188, 55);
            this.textBox_ledInterval.MaxLength = 5;
            this.textBox_ledInterval.Name = "textBox_ledInterval";
            this.textBox_ledInterval.Size = new System.Drawing.Size(55, 21);
            this.textBox_ledInterval.TabIndex = 158;
            this.textBox_ledInterval.Text = "20";
            this.textBox_ledInterval.Validated += new System.EventHandler(this.textBox_ledInterval_Validated);
            // 
            // numericUpDown_ledDownAngle
            // 
            this.numericUpDown_ledDownAngle.Location = new System.Drawing.Point(160, 473);
            this.numericUpDown_ledDownAngle.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_ledDownAngle.Name = "numericUpDown_ledDownAngle";
            this.numericUpDown_ledDownAngle.Size = new System.Drawing.Size(56, 21);
            this.numericUpDown_ledDownAngle.TabIndex = 10;
            this.numericUpDown_ledDownAngle.Visible = false;
            // 
            // Tab_CabParas
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.groupBox_Border);
            this.Controls.Add(this.radioButton_UnusualScreen);
            this.Controls.Add(this.radioButton_NormalScreen);
            this.Controls.Add(this.numericUpDown_T);
            this.Controls.Add(this.label_T);
            this.Controls.Add(this.label_loadnotok);
            this.Controls.Add(this.label_loadOK);
            this.Controls.Add(this.checkBox_tempLum);
            this.Controls.Add(this.floatTextBoxFiveDecimal_correctDistance);
            this.Controls.Add(this.textBox_ledInterval);
            this.Controls.Add(this.linkLabel_downAngle);
            this.Controls.Add(this.seperatePanel_ScreenType);
            this.Controls.Add(this.seperatePanel_cabInfo);
            this.Controls.Add(this.seperatePanel_cabEnviromentParas);
            this.Controls.Add(this.panel_ledArrge);
            this.Controls.Add(this.panel_cabArc);
            this.Controls.Add(this.label_cabArc);
            this.Controls.Add(this.label_LedPixInterval);
            this.Controls.Add(this.label_minimeter);
            this.Controls.Add(this.label_adviceDistance);
            this.Controls.Add(this.label_meter);
            this.Controls.Add(this.label_correctDisance);
            this.Controls.Add(this.label_downAngleDegree);
            this.Controls.Add(this.numericUpDown_ledDownAngle);
            this.Controls.Add(this.label_cabArcDegree);
            this.Controls.Add(this.label_ledDownAngle);
            this.Controls.Add(this.label_ledArrageType);
            this.Controls.Add(this.btn_SetCabinetParas);
            this.Name = "Tab_CabParas";
            this.Size = new System.Drawing.Size(588, 559);
            this.VisibleChanged += new System.EventHandler(this.Tab_CabParas_VisibleChanged);
            this.Click += new System.EventHandler(this.Tab_CabParas_Click);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Tab_CabtParas_MouseClick);
            this.panel_cabArc.ResumeLayout(false);
            this.panel_cabArc.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_cabArc)).EndInit();
            this.panel_ledArrge.ResumeLayout(false);
            this.panel_ledArrge.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_T)).EndInit();
            this.groupBox_Border.ResumeLayout(false);
            this.groupBox_Border.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Botto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Right)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Top)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Left)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ledDownAngle)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Nova.NVControl.CrystalButton btn_SetCabinetParas;
        private System.Windows.Forms.Label label_ledArrageType;
        private System.Windows.Forms.RadioButton radioButton_ledUnkown;
        private System.Windows.Forms.RadioButton radioButton_ledThree;
        private System.Windows.Forms.RadioButton radioButton_ledFour;
        private System.Windows.Forms.Label label_ledDownAngle;
        private System.Windows.Forms.Label label_cabArcDegree;
        private System.Windows.Forms.Label label_curvityExplain;
        private System.Windows.Forms.ComboBox comboBox_ledThree;
        private System.Windows.Forms.ComboBox comboBox_ledFour;
        private System.Windows.Forms.NumericUpDownEx numericUpDown_ledDownAngle;
        private System.Windows.Forms.NumericUpDownEx numericUpDown_cabArc;
        private System.Windows.Forms.Label label_defree;
        private System.Windows.Forms.Label label_downAngleDegree;
        private System.Windows.Forms.Label label_LedPixInterval;
        private System.Windows.Forms.Label label_minimeter;
        private System.Windows.Forms.Label label_adviceDistance;
        private System.Windows.Forms.Label label_meter;
        private System.Windows.Forms.Label label_correctDisance;
        private System.Windows.Forms.Label label_cabArc;
        private System.Windows.Forms.RadioButton radioButton_innerArc;
        private System.Windows.Forms.RadioButton radioButton_outerArc;
        private System.Windows.Forms.RadioButton radioButton_noArc;
        private System.Windows.Forms.Panel panel_cabArc;
        private System.Windows.Forms.Panel panel_ledArrge;
        private System.Windows.Forms.RadioButton radioButton_unRect;
        private Nova.Control.Panel.SeperatePanel seperatePanel_cabEnviromentParas;
        private Nova.Control.Panel.SeperatePanel seperatePanel_cabInfo;
        private System.Windows.Forms.LinkLabel linkLabel_downAngle;
        private System.Windows.Forms.ToolTip toolTip_downAngle;
        private FloatTextBoxFiveDecimal textBox_ledInterval;
        private FloatTextBoxFiveDecimal floatTextBoxFiveDecimal_correctDistance;
        private System.Windows.Forms.CheckBox checkBox_tempLum;
        private System.Windows.Forms.Label label_loadOK;
        private System.Windows.Forms.Label label_loadnotok;
        private System.Windows.Forms.Label label_T;
        private System.Windows.Forms.NumericUpDown numericUpDown_T;
        private Nova.Control.Panel.SeperatePanel seperatePanel_ScreenType;
        private System.Windows.Forms.RadioButton radioButton_UnusualScreen;
        private System.Windows.Forms.RadioButton radioButton_NormalScreen;
        private System.Windows.Forms.GroupBox groupBox_Border;
        private System.Windows.Forms.Label label_info;
        private System.Windows.Forms.Button button_CheckBottom;
        private System.Windows.Forms.Button button_CheckTop;
        private System.Windows.Forms.Button button_CheckRight;
        private System.Windows.Forms.Button button_CheckLeft;
        private System.Windows.Forms.NumericUpDown numericUpDown_Botto;
        private System.Windows.Forms.Label label_BorderBottom;
        private System.Windows.Forms.NumericUpDown numericUpDown_Right;
        private System.Windows.Forms.Label label_BorderRight;
        private System.Windows.Forms.NumericUpDown numericUpDown_Top;
        private System.Windows.Forms.Label label_BorderTop;
        private System.Windows.Forms.NumericUpDown numericUpDown_Left;
        private System.Windows.Forms.Label label_BorderLeft;
        private System.Windows.Forms.LinkLabel linkLabel_BorderInstructions;
    }
}
