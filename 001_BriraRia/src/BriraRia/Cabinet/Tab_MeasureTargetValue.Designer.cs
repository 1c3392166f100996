using System;
using System.Windows.Forms;
using System.Drawing;
using Nova.Correct.ComputeCommon;
using Nova.Correct.Base;
using Nova.Control;
using Nova.Control.Correct.AdjustmentTarget;

namespace BriraRia.Cabinet
{
    partial class Tab_MeasureTargetValue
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Tab_MeasureTargetValue));
            Nova.Control.Correct.AdjustmentTarget.TargetGamutInfo TargetGamutInfo_2 = new Nova.Control.Correct.AdjustmentTarget.TargetGamutInfo();
            Nova.Control.Correct.AdjustmentTarget.TargetGamutInfo TargetGamutInfo_3 = new Nova.Control.Correct.AdjustmentTarget.TargetGamutInfo();
            Nova.Control.Correct.AdjustmentTarget.TargetGamutInfo TargetGamutInfo_4 = new Nova.Control.Correct.AdjustmentTarget.TargetGamutInfo();
            Nova.Control.Correct.AdjustmentTarget.TargetGamutInfo TargetGamutInfo_5 = new Nova.Control.Correct.AdjustmentTarget.TargetGamutInfo();
            Nova.Control.Correct.AdjustmentTarget.TargetGamutInfo TargetGamutInfo_6 = new Nova.Control.Correct.AdjustmentTarget.TargetGamutInfo();
            Nova.Control.Correct.AdjustmentTarget.TargetGamutInfo TargetGamutInfo_7 = new Nova.Control.Correct.AdjustmentTarget.TargetGamutInfo();
            this.panel_Target = new System.Windows.Forms.Panel();
            this.panel_ColorChromaSetting = new System.Windows.Forms.Panel();
            this.radioButton_ColorChromaRelative = new System.Windows.Forms.RadioButton();
            this.radioButton_ColorChromaDefault = new System.Windows.Forms.RadioButton();
            this.panel_ColorChromaRelative = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.panel_ColorChroma = new System.Windows.Forms.Panel();
            this.label_BlueColorAttention = new System.Windows.Forms.Label();
            this.label_GreenColorAttention = new System.Windows.Forms.Label();
            this.label_RedColorAttention = new System.Windows.Forms.Label();
            this.pictureBox_blueColorChroma = new System.Windows.Forms.PictureBox();
            this.pictureBox_greenColorChroma = new System.Windows.Forms.PictureBox();
            this.pictureBox_redColorChroma = new System.Windows.Forms.PictureBox();
            this.label_ColorAttention = new System.Windows.Forms.Label();
            this.label_standardColorRed = new System.Windows.Forms.Label();
            this.hScrollBar_BlueColorAttention = new System.Windows.Forms.HScrollBar();
            this.hScrollBar_GreenColorAttention = new System.Windows.Forms.HScrollBar();
            this.label_standardColorBlue = new System.Windows.Forms.Label();
            this.label_standardColorGreen = new System.Windows.Forms.Label();
            this.hScrollBar_RedColorAttention = new System.Windows.Forms.HScrollBar();
            this.seperatePanel2 = new Nova.Control.Panel.SeperatePanel();
            this.linkLabel_ColorChroma = new System.Windows.Forms.LinkLabel();
            this.seperatePanel1 = new Nova.Control.Panel.SeperatePanel();
            this.ucAdjustmentTargetCabinet1 = new Nova.Control.Correct.AdjustmentTarget.UCAdjustmentTargetCabinet();
            this.panel_correctMode = new System.Windows.Forms.Panel();
            this.radioButton_BinChroma = new System.Windows.Forms.RadioButton();
            this.radioButton_Chroma = new System.Windows.Forms.RadioButton();
            this.radioButton_Lum = new System.Windows.Forms.RadioButton();
            this.seperatePanel_targets = new Nova.Control.Panel.SeperatePanel();
            this.panel_targetsValues = new System.Windows.Forms.Panel();
            this.label_ColorTemperature = new System.Windows.Forms.Label();
            this.label_standardRed = new System.Windows.Forms.Label();
            this.label_standardWhite = new System.Windows.Forms.Label();
            this.textBox_ColorTemperature = new Nova.Control.FloatNumberTextbox();
            this.label_standardBlue = new System.Windows.Forms.Label();
            this.checkBox_EnableColorTemperature = new System.Windows.Forms.CheckBox();
            this.label_standardGreen = new System.Windows.Forms.Label();
           
            this.btn_chroma = new System.Windows.Forms.Button();
            this.lable_standardCy = new System.Windows.Forms.Label();
            this.lable_standardCx = new System.Windows.Forms.Label();
            this.lable_standardLv = new System.Windows.Forms.Label();
            this.textBox_rLum = new BriraRia.Cabinet.FloatTextBoxFiveDecimal();
            this.textBox_wCy = new BriraRia.Cabinet.FloatTextBoxFiveDecimal();
            this.textBox_bLum = new BriraRia.Cabinet.FloatTextBoxFiveDecimal();
            this.textBox_gCy = new BriraRia.Cabinet.FloatTextBoxFiveDecimal();
            this.textBox_gLum = new BriraRia.Cabinet.FloatTextBoxFiveDecimal();
            this.textBox_bCy = new BriraRia.Cabinet.FloatTextBoxFiveDecimal();
            this.textBox_wLum = new BriraRia.Cabinet.FloatTextBoxFiveDecimal();
            this.textBox_rCy = new BriraRia.Cabinet.FloatTextBoxFiveDecimal();
            this.textBox_rCx = new BriraRia.Cabinet.FloatTextBoxFiveDecimal();
            this.textBox_wCx = new BriraRia.Cabinet.FloatTextBoxFiveDecimal();
            this.textBox_bCx = new BriraRia.Cabinet.FloatTextBoxFiveDecimal();
            this.textBox_gCx = new BriraRia.Cabinet.FloatTextBoxFiveDecimal();
            this.seperatePanel_targetsEstimate = new Nova.Control.Panel.SeperatePanel();
            this.label_strWhiteAttenuation = new System.Windows.Forms.Label();
            this.label_strWhiteDecay = new System.Windows.Forms.Label();
            this.label_brightDecay = new System.Windows.Forms.Label();
            this.ucAdjustmentTargetAndMode = new BriraRia.Cabinet.UCAdjustmentTargetAndMode();
            this.ucAdjustmentTarget = new Nova.Control.Correct.AdjustmentTarget.UCAdjustmentTargetCabinet();
            this.panel_Target.SuspendLayout();
            this.panel_ColorChromaSetting.SuspendLayout();
            this.panel_ColorChromaRelative.SuspendLayout();
            this.panel_ColorChroma.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_blueColorChroma)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_greenColorChroma)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_redColorChroma)).BeginInit();
            this.panel_correctMode.SuspendLayout();
            this.panel_targetsValues.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_Target
            // 
            this.panel_Target.Controls.Add(this.panel_ColorChromaSetting);
            this.panel_Target.Controls.Add(this.seperatePanel2);
            this.panel_Target.Controls.Add(this.linkLabel_ColorChroma);
            this.panel_Target.Controls.Add(this.seperatePanel1);
            this.panel_Target.Controls.Add(this.ucAdjustmentTargetCabinet1);
            this.panel_Target.Controls.Add(this.panel_correctMode);
            this.panel_Target.Controls.Add(this.seperatePanel_targets);
            this.panel_Target.Location = new System.Drawing.Point(3, 419);
            this.panel_Target.Name = "panel_Target";
            this.panel_Target.Size = new System.Drawing.Size(579, 509);
            this.panel_Target.TabIndex = 216;
            this.panel_Target.Click += new System.EventHandler(this.Tab_MeasureConventionValue_Click);
            // 
            // panel_ColorChromaSetting
            // 
            this.panel_ColorChromaSetting.Controls.Add(this.radioButton_ColorChromaRelative);
            this.panel_ColorChromaSetting.Controls.Add(this.radioButton_ColorChromaDefault);
            this.panel_ColorChromaSetting.Controls.Add(this.panel_ColorChromaRelative);
            this.panel_ColorChromaSetting.Controls.Add(this.panel_ColorChroma);
            this.panel_ColorChromaSetting.Location = new System.Drawing.Point(18, 351);
            this.panel_ColorChromaSetting.Name = "panel_ColorChromaSetting";
            this.panel_ColorChromaSetting.Size = new System.Drawing.Size(505, 157);
            this.panel_ColorChromaSetting.TabIndex = 299;
            // 
            // radioButton_ColorChromaRelative
            // 
            this.radioButton_ColorChromaRelative.Location = new System.Drawing.Point(256, 1);
            this.radioButton_ColorChromaRelative.Name = "radioButton_ColorChromaRelative";
            this.radioButton_ColorChromaRelative.Size = new System.Drawing.Size(178, 28);
            this.radioButton_ColorChromaRelative.TabIndex = 292;
            this.radioButton_ColorChromaRelative.Text = "相对调节";
            this.radioButton_ColorChromaRelative.UseVisualStyleBackColor = true;
            // 
            // radioButton_ColorChromaDefault
            // 
            this.radioButton_ColorChromaDefault.Checked = true;
            this.radioButton_ColorChromaDefault.Location = new System.Drawing.Point(46, 1);
            this.radioButton_ColorChromaDefault.Name = "radioButton_ColorChromaDefault";
            this.radioButton_ColorChromaDefault.Size = new System.Drawing.Size(203, 28);
            this.radioButton_ColorChromaDefault.TabIndex = 291;
            this.radioButton_ColorChromaDefault.TabStop = true;
            this.radioButton_ColorChromaDefault.Text = "推荐牺牲";
            this.radioButton_ColorChromaDefault.UseVisualStyleBackColor = true;
            // 
            // panel_ColorChromaRelative
            // 
            this.panel_ColorChromaRelative.Controls.Add(this.button1);
            this.panel_ColorChromaRelative.Location = new System.Drawing.Point(44, 25);
            this.panel_ColorChromaRelative.Name = "panel_ColorChromaRelative";
            this.panel_ColorChromaRelative.Size = new System.Drawing.Size(89, 69);
            this.panel_ColorChromaRelative.TabIndex = 294;
            this.panel_ColorChromaRelative.Visible = false;
            // 
            // button1
            // 
            this.button1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button1.BackgroundImage")));
            this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button1.Location = new System.Drawing.Point(2, 19);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(59, 47);
            this.button1.TabIndex = 148;
            this.button1.UseVisualStyleBackColor = true;
            // 
            // panel_ColorChroma
            // 
            this.panel_ColorChroma.Controls.Add(this.label_BlueColorAttention);
            this.panel_ColorChroma.Controls.Add(this.label_GreenColorAttention);
            this.panel_ColorChroma.Controls.Add(this.label_RedColorAttention);
            this.panel_ColorChroma.Controls.Add(this.pictureBox_blueColorChroma);
            this.panel_ColorChroma.Controls.Add(this.pictureBox_greenColorChroma);
            this.panel_ColorChroma.Controls.Add(this.pictureBox_redColorChroma);
            this.panel_ColorChroma.Controls.Add(this.label_ColorAttention);
            this.panel_ColorChroma.Controls.Add(this.label_standardColorRed);
            this.panel_ColorChroma.Controls.Add(this.hScrollBar_BlueColorAttention);
            this.panel_ColorChroma.Controls.Add(this.hScrollBar_GreenColorAttention);
            this.panel_ColorChroma.Controls.Add(this.label_standardColorBlue);
            this.panel_ColorChroma.Controls.Add(this.label_standardColorGreen);
            this.panel_ColorChroma.Controls.Add(this.hScrollBar_RedColorAttention);
            this.panel_ColorChroma.Location = new System.Drawing.Point(2, 28);
            this.panel_ColorChroma.Name = "panel_ColorChroma";
            this.panel_ColorChroma.Size = new System.Drawing.Size(487, 124);
            this.panel_ColorChroma.TabIndex = 284;
            // 
            // label_BlueColorAttention
            // 
            this.label_BlueColorAttention.AutoSize = true;
            this.label_BlueColorAttention.Location = new System.Drawing.Point(436, 93);
            this.label_BlueColorAttention.Name = "label_BlueColorAttention";
            this.label_BlueColorAttention.Size = new System.Drawing.Size(29, 12);
            this.label_BlueColorAttention.TabIndex = 289;
            this.label_BlueColorAttention.Text = "0.01";
            // 
            // label_GreenColorAttention
            // 
            this.label_GreenColorAttention.AutoSize = true;
            this.label_GreenColorAttention.Location = new System.Drawing.Point(436, 59);
            this.label_GreenColorAttention.Name = "label_GreenColorAttention";
            this.label_GreenColorAttention.Size = new System.Drawing.Size(29, 12);
            this.label_GreenColorAttention.TabIndex = 288;
            this.label_GreenColorAttention.Text = "0.01";
            // 
            // label_RedColorAttention
            // 
            this.label_RedColorAttention.AutoSize = true;
            this.label_RedColorAttention.Location = new System.Drawing.Point(436, 25);
            this.label_RedColorAttention.Name = "label_RedColorAttention";
            this.label_RedColorAttention.Size = new System.Drawing.Size(29, 12);
            this.label_RedColorAttention.TabIndex = 284;
            this.label_RedColorAttention.Text = "0.01";
            // 
            // pictureBox_blueColorChroma
            // 
            this.pictureBox_blueColorChroma.BackColor = System.Drawing.SystemColors.ControlLight;
            this.pictureBox_blueColorChroma.Image = global::BriraRia.Cabinet.Properties.Resources.Blue1;
            this.pictureBox_blueColorChroma.Location = new System.Drawing.Point(62, 107);
            this.pictureBox_blueColorChroma.Name = "pictureBox_blueColorChroma";
            this.pictureBox_blueColorChroma.Size = new System.Drawing.Size(344, 6);
            this.pictureBox_blueColorChroma.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_blueColorChroma.TabIndex = 287;
            this.pictureBox_blueColorChroma.TabStop = false;
            // 
            // pictureBox_greenColorChroma
            // 
            this.pictureBox_greenColorChroma.BackColor = System.Drawing.SystemColors.ControlLight;
            this.pictureBox_greenColorChroma.Image = global::BriraRia.Cabinet.Properties.Resources.Green1;
            this.pictureBox_greenColorChroma.Location = new System.Drawing.Point(62, 72);
            this.pictureBox_greenColorChroma.Name = "pictureBox_greenColorChroma";
            this.pictureBox_greenColorChroma.Size = new System.Drawing.Size(348, 6);
            this.pictureBox_greenColorChroma.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_greenColorChroma.TabIndex = 286;
            this.pictureBox_greenColorChroma.TabStop = false;
            // 
            // pictureBox_redColorChroma
            // 
            this.pictureBox_redColorChroma.BackColor = System.Drawing.SystemColors.ControlLight;
            this.pictureBox_redColorChroma.Image = global::BriraRia.Cabinet.Properties.Resources.Red2;
            this.pictureBox_redColorChroma.Location = new System.Drawing.Point(62, 39);
            this.pictureBox_redColorChroma.Name = "pictureBox_redColorChroma";
            this.pictureBox_redColorChroma.Size = new System.Drawing.Size(348, 6);
            this.pictureBox_redColorChroma.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_redColorChroma.TabIndex = 285;
            this.pictureBox_redColorChroma.TabStop = false;
            // 
            // label_ColorAttention
            // 
            this.label_ColorAttention.AutoEllipsis = true;
            this.label_ColorAttention.AutoSize = true;
            this.label_ColorAttention.Location = new System.Drawing.Point(197, 5);
            this.label_ColorAttention.Name = "label_ColorAttention";
            this.label_ColorAttention.Size = new System.Drawing.Size(53, 12);
            this.label_ColorAttention.TabIndex = 284;
            this.label_ColorAttention.Text = "色度衰减";
            // 
            // label_standardColorRed
            // 
            this.label_standardColorRed.AutoEllipsis = true;
            this.label_standardColorRed.Location = new System.Drawing.Point(3, 25);
            this.label_standardColorRed.Name = "label_standardColorRed";
            this.label_standardColorRed.Size = new System.Drawing.Size(41, 19);
            this.label_standardColorRed.TabIndex = 247;
            this.label_standardColorRed.Text = "红色";
            // 
            // hScrollBar_BlueColorAttention
            // 
            this.hScrollBar_BlueColorAttention.LargeChange = 1;
            this.hScrollBar_BlueColorAttention.Location = new System.Drawing.Point(47, 89);
            this.hScrollBar_BlueColorAttention.Maximum = 10;
            this.hScrollBar_BlueColorAttention.Minimum = 1;
            this.hScrollBar_BlueColorAttention.Name = "hScrollBar_BlueColorAttention";
            this.hScrollBar_BlueColorAttention.Size = new System.Drawing.Size(375, 18);
            this.hScrollBar_BlueColorAttention.TabIndex = 154;
            this.hScrollBar_BlueColorAttention.Tag = "";
            this.hScrollBar_BlueColorAttention.Value = 1;
            // 
            // hScrollBar_GreenColorAttention
            // 
            this.hScrollBar_GreenColorAttention.LargeChange = 1;
            this.hScrollBar_GreenColorAttention.Location = new System.Drawing.Point(47, 55);
            this.hScrollBar_GreenColorAttention.Maximum = 10;
            this.hScrollBar_GreenColorAttention.Minimum = 1;
            this.hScrollBar_GreenColorAttention.Name = "hScrollBar_GreenColorAttention";
            this.hScrollBar_GreenColorAttention.Size = new System.Drawing.Size(375, 18);
            this.hScrollBar_GreenColorAttention.TabIndex = 157;
            this.hScrollBar_GreenColorAttention.Tag = "";
            this.hScrollBar_GreenColorAttention.Value = 1;
            // 
            // label_standardColorBlue
            // 
            this.label_standardColorBlue.AutoEllipsis = true;
            this.label_standardColorBlue.Location = new System.Drawing.Point(3, 93);
            this.label_standardColorBlue.Name = "label_standardColorBlue";
            this.label_standardColorBlue.Size = new System.Drawing.Size(41, 20);
            this.label_standardColorBlue.TabIndex = 249;
            this.label_standardColorBlue.Text = "蓝色";
            // 
            // label_standardColorGreen
            // 
            this.label_standardColorGreen.AutoEllipsis = true;
            this.label_standardColorGreen.Location = new System.Drawing.Point(3, 59);
            this.label_standardColorGreen.Name = "label_standardColorGreen";
            this.label_standardColorGreen.Size = new System.Drawing.Size(41, 20);
            this.label_standardColorGreen.TabIndex = 250;
            this.label_standardColorGreen.Text = "绿色";
            // 
            // hScrollBar_RedColorAttention
            // 
            this.hScrollBar_RedColorAttention.LargeChange = 1;
            this.hScrollBar_RedColorAttention.Location = new System.Drawing.Point(47, 21);
            this.hScrollBar_RedColorAttention.Maximum = 10;
            this.hScrollBar_RedColorAttention.Minimum = 1;
            this.hScrollBar_RedColorAttention.Name = "hScrollBar_RedColorAttention";
            this.hScrollBar_RedColorAttention.Size = new System.Drawing.Size(375, 18);
            this.hScrollBar_RedColorAttention.TabIndex = 151;
            this.hScrollBar_RedColorAttention.Value = 1;
            // 
            // seperatePanel2
            // 
            this.seperatePanel2.ColorGradualType = Nova.Control.Panel.GradualColorPanel.GradualType.LeftRight;
            this.seperatePanel2.GradualStartColor = System.Drawing.Color.RoyalBlue;
            this.seperatePanel2.GradualStopColor = System.Drawing.Color.White;
            this.seperatePanel2.Location = new System.Drawing.Point(15, 237);
            this.seperatePanel2.Name = "seperatePanel2";
            this.seperatePanel2.SeperateLineHeight = 2;
            this.seperatePanel2.Size = new System.Drawing.Size(524, 19);
            this.seperatePanel2.TabIndex = 216;
            this.seperatePanel2.Text = "校正目标值";
            this.seperatePanel2.Visible = false;
            // 
            // linkLabel_ColorChroma
            // 
            this.linkLabel_ColorChroma.Location = new System.Drawing.Point(357, 371);
            this.linkLabel_ColorChroma.Name = "linkLabel_ColorChroma";
            this.linkLabel_ColorChroma.Size = new System.Drawing.Size(95, 23);
            this.linkLabel_ColorChroma.TabIndex = 298;
            this.linkLabel_ColorChroma.TabStop = true;
            this.linkLabel_ColorChroma.Text = "调整颜色";
            this.linkLabel_ColorChroma.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.linkLabel_ColorChroma.Visible = false;
            // 
            // seperatePanel1
            // 
            this.seperatePanel1.ColorGradualType = Nova.Control.Panel.GradualColorPanel.GradualType.LeftRight;
            this.seperatePanel1.GradualStartColor = System.Drawing.Color.RoyalBlue;
            this.seperatePanel1.GradualStopColor = System.Drawing.Color.White;
            this.seperatePanel1.Location = new System.Drawing.Point(17, 12);
            this.seperatePanel1.Name = "seperatePanel1";
            this.seperatePanel1.SeperateLineHeight = 2;
            this.seperatePanel1.Size = new System.Drawing.Size(524, 19);
            this.seperatePanel1.TabIndex = 213;
            this.seperatePanel1.Text = "校正目标模式选择";
            this.seperatePanel1.Visible = false;
            // 
            // ucAdjustmentTargetCabinet1
            // 
            this.ucAdjustmentTargetCabinet1.BackColor = System.Drawing.Color.AliceBlue;
            this.ucAdjustmentTargetCabinet1.IsAdjustToolDisplay = true;
            this.ucAdjustmentTargetCabinet1.IsEnableTemprature = false;
            this.ucAdjustmentTargetCabinet1.IsSetChrama = true;
            this.ucAdjustmentTargetCabinet1.ListLxy = null;
            this.ucAdjustmentTargetCabinet1.Location = new System.Drawing.Point(15, 97);
            TargetGamutInfo_2.BCx = 0F;
            TargetGamutInfo_2.BCy = 0F;
            TargetGamutInfo_2.BLum = 0F;
            TargetGamutInfo_2.GCx = 0F;
            TargetGamutInfo_2.GCy = 0F;
            TargetGamutInfo_2.GLum = 0F;
            TargetGamutInfo_2.RCx = 0F;
            TargetGamutInfo_2.RCy = 0F;
            TargetGamutInfo_2.RLum = 0F;
            TargetGamutInfo_2.WCx = float.NaN;
            TargetGamutInfo_2.WCy = float.NaN;
            TargetGamutInfo_2.WLum = 0F;
            this.ucAdjustmentTargetCabinet1.MeasureGamutInfo = TargetGamutInfo_2;
            this.ucAdjustmentTargetCabinet1.Name = "ucAdjustmentTargetCabinet1";
            this.ucAdjustmentTargetCabinet1.Size = new System.Drawing.Size(508, 248);
            this.ucAdjustmentTargetCabinet1.TabIndex = 300;
            TargetGamutInfo_3.BCx = 0.13F;
            TargetGamutInfo_3.BCy = 0.08F;
            TargetGamutInfo_3.BLum = 300F;
            TargetGamutInfo_3.GCx = 0.17F;
            TargetGamutInfo_3.GCy = 0.74F;
            TargetGamutInfo_3.GLum = 1800F;
            TargetGamutInfo_3.RCx = 0.69F;
            TargetGamutInfo_3.RCy = 0.3F;
            TargetGamutInfo_3.RLum = 900F;
            TargetGamutInfo_3.WCx = 0.3236F;
            TargetGamutInfo_3.WCy = 0.3267F;
            TargetGamutInfo_3.WLum = 3000F;
            this.ucAdjustmentTargetCabinet1.TargetGamutInfo = null;
            this.ucAdjustmentTargetCabinet1.Visible = false;
            this.ucAdjustmentTargetCabinet1.XIndex = 0;
            this.ucAdjustmentTargetCabinet1.YIndex = 0;
            // 
            // panel_correctMode
            // 
            this.panel_correctMode.Controls.Add(this.radioButton_BinChroma);
            this.panel_correctMode.Controls.Add(this.radioButton_Chroma);
            this.panel_correctMode.Controls.Add(this.radioButton_Lum);
            this.panel_correctMode.Location = new System.Drawing.Point(16, 32);
            this.panel_correctMode.Name = "panel_correctMode";
            this.panel_correctMode.Size = new System.Drawing.Size(508, 31);
            this.panel_correctMode.TabIndex = 146;
            this.panel_correctMode.Visible = false;
            // 
            // radioButton_BinChroma
            // 
            this.radioButton_BinChroma.AutoSize = true;
            this.radioButton_BinChroma.Location = new System.Drawing.Point(393, 8);
            this.radioButton_BinChroma.Name = "radioButton_BinChroma";
            this.radioButton_BinChroma.Size = new System.Drawing.Size(101, 16);
            this.radioButton_BinChroma.TabIndex = 10001;
            this.radioButton_BinChroma.Text = "多bin色度校正";
            this.radioButton_BinChroma.CheckedChanged += new System.EventHandler(this.radioButton_Lum_CheckedChanged);
            this.radioButton_BinChroma.Click += new System.EventHandler(this.radioButton_Chroma_Click);
            // 
            // radioButton_Chroma
            // 
            this.radioButton_Chroma.AutoSize = true;
            this.radioButton_Chroma.Checked = true;
            this.radioButton_Chroma.Location = new System.Drawing.Point(191, 8);
            this.radioButton_Chroma.Name = "radioButton_Chroma";
            this.radioButton_Chroma.Size = new System.Drawing.Size(95, 16);
            this.radioButton_Chroma.TabIndex = 10000;
            this.radioButton_Chroma.TabStop = true;
            this.radioButton_Chroma.Text = "普通色度校正";
            this.radioButton_Chroma.CheckedChanged += new System.EventHandler(this.radioButton_Lum_CheckedChanged);
            this.radioButton_Chroma.Click += new System.EventHandler(this.radioButton_Chroma_Click);
            // 
            // radioButton_Lum
            // 
            this.radioButton_Lum.AutoSize = true;
            this.radioButton_Lum.Location = new System.Drawing.Point(10, 8);
            this.radioButton_Lum.Name = "radioButton_Lum";
            this.radioButton_Lum.Size = new System.Drawing.Size(71, 16);
            this.radioButton_Lum.TabIndex = 999;
            this.radioButton_Lum.Text = "亮度校正";
            this.radioButton_Lum.CheckedChanged += new System.EventHandler(this.radioButton_Lum_CheckedChanged);
            this.radioButton_Lum.Click += new System.EventHandler(this.radioButton_Chroma_Click);
            // 
            // seperatePanel_targets
            // 
            this.seperatePanel_targets.ColorGradualType = Nova.Control.Panel.GradualColorPanel.GradualType.LeftRight;
            this.seperatePanel_targets.GradualStartColor = System.Drawing.Color.RoyalBlue;
            this.seperatePanel_targets.GradualStopColor = System.Drawing.Color.White;
            this.seperatePanel_targets.Location = new System.Drawing.Point(17, 72);
            this.seperatePanel_targets.Name = "seperatePanel_targets";
            this.seperatePanel_targets.SeperateLineHeight = 2;
            this.seperatePanel_targets.Size = new System.Drawing.Size(524, 19);
            this.seperatePanel_targets.TabIndex = 207;
            this.seperatePanel_targets.Text = "校正衰减";
            this.seperatePanel_targets.Visible = false;
            // 
            // panel_targetsValues
            // 
            this.panel_targetsValues.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_targetsValues.Controls.Add(this.label_ColorTemperature);
            this.panel_targetsValues.Controls.Add(this.label_standardRed);
            this.panel_targetsValues.Controls.Add(this.label_standardWhite);
            this.panel_targetsValues.Controls.Add(this.textBox_ColorTemperature);
            this.panel_targetsValues.Controls.Add(this.label_standardBlue);
            this.panel_targetsValues.Controls.Add(this.checkBox_EnableColorTemperature);
            this.panel_targetsValues.Controls.Add(this.label_standardGreen);
            this.panel_targetsValues.Controls.Add(this.btn_chroma);
            this.panel_targetsValues.Controls.Add(this.lable_standardCy);
            this.panel_targetsValues.Controls.Add(this.lable_standardCx);
            this.panel_targetsValues.Controls.Add(this.lable_standardLv);
            this.panel_targetsValues.Controls.Add(this.textBox_rLum);
            this.panel_targetsValues.Controls.Add(this.textBox_wCy);
            this.panel_targetsValues.Controls.Add(this.textBox_bLum);
            this.panel_targetsValues.Controls.Add(this.textBox_gCy);
            this.panel_targetsValues.Controls.Add(this.textBox_gLum);
            this.panel_targetsValues.Controls.Add(this.textBox_bCy);
            this.panel_targetsValues.Controls.Add(this.textBox_wLum);
            this.panel_targetsValues.Controls.Add(this.textBox_rCy);
            this.panel_targetsValues.Controls.Add(this.textBox_rCx);
            this.panel_targetsValues.Controls.Add(this.textBox_wCx);
            this.panel_targetsValues.Controls.Add(this.textBox_bCx);
            this.panel_targetsValues.Controls.Add(this.textBox_gCx);
            this.panel_targetsValues.Location = new System.Drawing.Point(32, 528);
            this.panel_targetsValues.Name = "panel_targetsValues";
            this.panel_targetsValues.Size = new System.Drawing.Size(506, 165);
            this.panel_targetsValues.TabIndex = 147;
            this.panel_targetsValues.Visible = false;
            this.panel_targetsValues.Click += new System.EventHandler(this.Tab_MeasureConventionValue_Click);
            // 
            // label_ColorTemperature
            // 
            this.label_ColorTemperature.AutoSize = true;
            this.label_ColorTemperature.Location = new System.Drawing.Point(442, 45);
            this.label_ColorTemperature.Name = "label_ColorTemperature";
            this.label_ColorTemperature.Size = new System.Drawing.Size(11, 12);
            this.label_ColorTemperature.TabIndex = 212;
            this.label_ColorTemperature.Text = "K";
            // 
            // label_standardRed
            // 
            this.label_standardRed.AutoSize = true;
            this.label_standardRed.Location = new System.Drawing.Point(8, 44);
            this.label_standardRed.Name = "label_standardRed";
            this.label_standardRed.Size = new System.Drawing.Size(17, 12);
            this.label_standardRed.TabIndex = 111;
            this.label_standardRed.Text = "红";
            // 
            // label_standardWhite
            // 
            this.label_standardWhite.AutoSize = true;
            this.label_standardWhite.Location = new System.Drawing.Point(8, 133);
            this.label_standardWhite.Name = "label_standardWhite";
            this.label_standardWhite.Size = new System.Drawing.Size(17, 12);
            this.label_standardWhite.TabIndex = 112;
            this.label_standardWhite.Text = "白";
            // 
            // textBox_ColorTemperature
            // 
            this.textBox_ColorTemperature.DecimalDigitCapacity = -1;
            this.textBox_ColorTemperature.Enabled = false;
            this.textBox_ColorTemperature.Location = new System.Drawing.Point(393, 39);
            this.textBox_ColorTemperature.Name = "textBox_ColorTemperature";
            this.textBox_ColorTemperature.ReadOnly = true;
            this.textBox_ColorTemperature.Size = new System.Drawing.Size(46, 21);
            this.textBox_ColorTemperature.TabIndex = 211;
            this.textBox_ColorTemperature.Text = "6500";
            this.textBox_ColorTemperature.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_ColorTemperature_Validating);
            // 
            // label_standardBlue
            // 
            this.label_standardBlue.AutoSize = true;
            this.label_standardBlue.Location = new System.Drawing.Point(8, 104);
            this.label_standardBlue.Name = "label_standardBlue";
            this.label_standardBlue.Size = new System.Drawing.Size(17, 12);
            this.label_standardBlue.TabIndex = 113;
            this.label_standardBlue.Text = "蓝";
            // 
            // checkBox_EnableColorTemperature
            // 
            this.checkBox_EnableColorTemperature.Location = new System.Drawing.Point(276, 34);
            this.checkBox_EnableColorTemperature.Name = "checkBox_EnableColorTemperature";
            this.checkBox_EnableColorTemperature.Size = new System.Drawing.Size(111, 35);
            this.checkBox_EnableColorTemperature.TabIndex = 210;
            this.checkBox_EnableColorTemperature.Text = "启用色温";
            this.checkBox_EnableColorTemperature.UseVisualStyleBackColor = true;
            this.checkBox_EnableColorTemperature.Click += new System.EventHandler(this.checkBox_EnableColorTemperature_Click);
            // 
            // label_standardGreen
            // 
            this.label_standardGreen.AutoSize = true;
            this.label_standardGreen.Location = new System.Drawing.Point(8, 72);
            this.label_standardGreen.Name = "label_standardGreen";
            this.label_standardGreen.Size = new System.Drawing.Size(17, 12);
            this.label_standardGreen.TabIndex = 114;
            this.label_standardGreen.Text = "绿";
            // 
            // btn_chroma
            // 
            this.btn_chroma.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_chroma.BackgroundImage")));
            this.btn_chroma.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_chroma.Location = new System.Drawing.Point(276, 94);
            this.btn_chroma.Name = "btn_chroma";
            this.btn_chroma.Size = new System.Drawing.Size(60, 57);
            this.btn_chroma.TabIndex = 131;
            this.btn_chroma.UseVisualStyleBackColor = true;
            this.btn_chroma.Click += new System.EventHandler(this.btn_chroma_Click);
            // 
            // lable_standardCy
            // 
            this.lable_standardCy.AutoSize = true;
            this.lable_standardCy.Location = new System.Drawing.Point(201, 13);
            this.lable_standardCy.Name = "lable_standardCy";
            this.lable_standardCy.Size = new System.Drawing.Size(17, 12);
            this.lable_standardCy.TabIndex = 115;
            this.lable_standardCy.Text = "Cy";
            // 
            // lable_standardCx
            // 
            this.lable_standardCx.AutoSize = true;
            this.lable_standardCx.Location = new System.Drawing.Point(145, 13);
            this.lable_standardCx.Name = "lable_standardCx";
            this.lable_standardCx.Size = new System.Drawing.Size(17, 12);
            this.lable_standardCx.TabIndex = 116;
            this.lable_standardCx.Text = "Cx";
            // 
            // lable_standardLv
            // 
            this.lable_standardLv.Location = new System.Drawing.Point(57, 13);
            this.lable_standardLv.Name = "lable_standardLv";
            this.lable_standardLv.Size = new System.Drawing.Size(58, 12);
            this.lable_standardLv.TabIndex = 117;
            this.lable_standardLv.Text = "亮度(K)";
            this.lable_standardLv.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBox_rLum
            // 
            this.textBox_rLum.DecimalDigitCapacity = 4;
            this.textBox_rLum.Location = new System.Drawing.Point(59, 41);
            this.textBox_rLum.MaxLength = 8;
            this.textBox_rLum.Name = "textBox_rLum";
            this.textBox_rLum.Size = new System.Drawing.Size(56, 21);
            this.textBox_rLum.TabIndex = 118;
            this.textBox_rLum.Text = "900";
            this.textBox_rLum.TextChanged += new System.EventHandler(this.textBox_rLum_TextChanged);
            this.textBox_rLum.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_bLum_Validating);
            this.textBox_rLum.Validated += new System.EventHandler(this.textBox_gLum_Validated);
            // 
            // textBox_wCy
            // 
            this.textBox_wCy.DecimalDigitCapacity = 4;
            this.textBox_wCy.Location = new System.Drawing.Point(187, 130);
            this.textBox_wCy.MaxLength = 7;
            this.textBox_wCy.Name = "textBox_wCy";
            this.textBox_wCy.ReadOnly = true;
            this.textBox_wCy.Size = new System.Drawing.Size(43, 21);
            this.textBox_wCy.TabIndex = 129;
            this.textBox_wCy.Text = "0.332";
            this.textBox_wCy.TextChanged += new System.EventHandler(this.textBox_wCy_TextChanged);
            // 
            // textBox_bLum
            // 
            this.textBox_bLum.DecimalDigitCapacity = 4;
            this.textBox_bLum.Location = new System.Drawing.Point(59, 98);
            this.textBox_bLum.MaxLength = 8;
            this.textBox_bLum.Name = "textBox_bLum";
            this.textBox_bLum.Size = new System.Drawing.Size(56, 21);
            this.textBox_bLum.TabIndex = 119;
            this.textBox_bLum.Text = "300";
            this.textBox_bLum.TextChanged += new System.EventHandler(this.textBox_rLum_TextChanged);
            this.textBox_bLum.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_bLum_Validating);
            this.textBox_bLum.Validated += new System.EventHandler(this.textBox_gLum_Validated);
            // 
            // textBox_gCy
            // 
            this.textBox_gCy.DecimalDigitCapacity = 4;
            this.textBox_gCy.Location = new System.Drawing.Point(187, 68);
            this.textBox_gCy.MaxLength = 7;
            this.textBox_gCy.Name = "textBox_gCy";
            this.textBox_gCy.Size = new System.Drawing.Size(43, 21);
            this.textBox_gCy.TabIndex = 128;
            this.textBox_gCy.Text = "0.740";
            this.textBox_gCy.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_gCy_Validating);
            this.textBox_gCy.Validated += new System.EventHandler(this.textBox_CxCy_Validated);
            // 
            // textBox_gLum
            // 
            this.textBox_gLum.DecimalDigitCapacity = 4;
            this.textBox_gLum.Location = new System.Drawing.Point(59, 68);
            this.textBox_gLum.MaxLength = 8;
            this.textBox_gLum.Name = "textBox_gLum";
            this.textBox_gLum.Size = new System.Drawing.Size(56, 21);
            this.textBox_gLum.TabIndex = 120;
            this.textBox_gLum.Text = "1800";
            this.textBox_gLum.TextChanged += new System.EventHandler(this.textBox_rLum_TextChanged);
            this.textBox_gLum.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_bLum_Validating);
            this.textBox_gLum.Validated += new System.EventHandler(this.textBox_gLum_Validated);
            // 
            // textBox_bCy
            // 
            this.textBox_bCy.DecimalDigitCapacity = 4;
            this.textBox_bCy.Location = new System.Drawing.Point(187, 98);
            this.textBox_bCy.MaxLength = 7;
            this.textBox_bCy.Name = "textBox_bCy";
            this.textBox_bCy.Size = new System.Drawing.Size(43, 21);
            this.textBox_bCy.TabIndex = 127;
            this.textBox_bCy.Text = "0.080";
            this.textBox_bCy.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_bCy_Validating);
            // 
            // textBox_wLum
            // 
            this.textBox_wLum.AcceptsTab = true;
            this.textBox_wLum.DecimalDigitCapacity = 4;
            this.textBox_wLum.Location = new System.Drawing.Point(59, 130);
            this.textBox_wLum.MaxLength = 8;
            this.textBox_wLum.Name = "textBox_wLum";
            this.textBox_wLum.ReadOnly = true;
            this.textBox_wLum.Size = new System.Drawing.Size(56, 21);
            this.textBox_wLum.TabIndex = 121;
            this.textBox_wLum.Text = "3000";
            this.textBox_wLum.TextChanged += new System.EventHandler(this.textBox_rLum_TextChanged);
            this.textBox_wLum.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_wLum_Validating);
            this.textBox_wLum.Validated += new System.EventHandler(this.textBox_CxCy_Validated);
            // 
            // textBox_rCy
            // 
            this.textBox_rCy.DecimalDigitCapacity = 4;
            this.textBox_rCy.Location = new System.Drawing.Point(187, 41);
            this.textBox_rCy.MaxLength = 7;
            this.textBox_rCy.Name = "textBox_rCy";
            this.textBox_rCy.Size = new System.Drawing.Size(43, 21);
            this.textBox_rCy.TabIndex = 126;
            this.textBox_rCy.Text = "0.300";
            this.textBox_rCy.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_rCy_Validating);
            // 
            // textBox_rCx
            // 
            this.textBox_rCx.DecimalDigitCapacity = 4;
            this.textBox_rCx.Location = new System.Drawing.Point(129, 41);
            this.textBox_rCx.MaxLength = 7;
            this.textBox_rCx.Name = "textBox_rCx";
            this.textBox_rCx.Size = new System.Drawing.Size(43, 21);
            this.textBox_rCx.TabIndex = 122;
            this.textBox_rCx.Text = "0.690";
            this.textBox_rCx.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_rCx_Validating);
            // 
            // textBox_wCx
            // 
            this.textBox_wCx.DecimalDigitCapacity = 4;
            this.textBox_wCx.Location = new System.Drawing.Point(129, 130);
            this.textBox_wCx.MaxLength = 7;
            this.textBox_wCx.Name = "textBox_wCx";
            this.textBox_wCx.ReadOnly = true;
            this.textBox_wCx.Size = new System.Drawing.Size(43, 21);
            this.textBox_wCx.TabIndex = 125;
            this.textBox_wCx.Text = "0.258";
            this.textBox_wCx.TextChanged += new System.EventHandler(this.textBox_wCy_TextChanged);
            // 
            // textBox_bCx
            // 
            this.textBox_bCx.DecimalDigitCapacity = 4;
            this.textBox_bCx.Location = new System.Drawing.Point(129, 98);
            this.textBox_bCx.MaxLength = 7;
            this.textBox_bCx.Name = "textBox_bCx";
            this.textBox_bCx.Size = new System.Drawing.Size(43, 21);
            this.textBox_bCx.TabIndex = 123;
            this.textBox_bCx.Text = "0.130";
            this.textBox_bCx.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_bCx_Validating);
            // 
            // textBox_gCx
            // 
            this.textBox_gCx.DecimalDigitCapacity = 4;
            this.textBox_gCx.Location = new System.Drawing.Point(129, 68);
            this.textBox_gCx.MaxLength = 7;
            this.textBox_gCx.Name = "textBox_gCx";
            this.textBox_gCx.Size = new System.Drawing.Size(43, 21);
            this.textBox_gCx.TabIndex = 124;
            this.textBox_gCx.Text = "0.170";
            this.textBox_gCx.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_gCx_Validating);
            // 
            // seperatePanel_targetsEstimate
            // 
            this.seperatePanel_targetsEstimate.ColorGradualType = Nova.Control.Panel.GradualColorPanel.GradualType.LeftRight;
            this.seperatePanel_targetsEstimate.GradualStartColor = System.Drawing.Color.RoyalBlue;
            this.seperatePanel_targetsEstimate.GradualStopColor = System.Drawing.Color.White;
            this.seperatePanel_targetsEstimate.Location = new System.Drawing.Point(31, 479);
            this.seperatePanel_targetsEstimate.Name = "seperatePanel_targetsEstimate";
            this.seperatePanel_targetsEstimate.SeperateLineHeight = 2;
            this.seperatePanel_targetsEstimate.Size = new System.Drawing.Size(593, 19);
            this.seperatePanel_targetsEstimate.TabIndex = 212;
            this.seperatePanel_targetsEstimate.Text = "校正后亮度评估";
            this.seperatePanel_targetsEstimate.Visible = false;
            // 
            // label_strWhiteAttenuation
            // 
            this.label_strWhiteAttenuation.AutoSize = true;
            this.label_strWhiteAttenuation.Location = new System.Drawing.Point(198, 510);
            this.label_strWhiteAttenuation.Name = "label_strWhiteAttenuation";
            this.label_strWhiteAttenuation.Size = new System.Drawing.Size(23, 12);
            this.label_strWhiteAttenuation.TabIndex = 211;
            this.label_strWhiteAttenuation.Text = "20%";
            this.label_strWhiteAttenuation.Visible = false;
            // 
            // label_strWhiteDecay
            // 
            this.label_strWhiteDecay.AutoSize = true;
            this.label_strWhiteDecay.Location = new System.Drawing.Point(153, 510);
            this.label_strWhiteDecay.Name = "label_strWhiteDecay";
            this.label_strWhiteDecay.Size = new System.Drawing.Size(41, 12);
            this.label_strWhiteDecay.TabIndex = 210;
            this.label_strWhiteDecay.Text = "White:";
            this.label_strWhiteDecay.Visible = false;
            // 
            // label_brightDecay
            // 
            this.label_brightDecay.AutoSize = true;
            this.label_brightDecay.Location = new System.Drawing.Point(34, 510);
            this.label_brightDecay.Name = "label_brightDecay";
            this.label_brightDecay.Size = new System.Drawing.Size(53, 12);
            this.label_brightDecay.TabIndex = 209;
            this.label_brightDecay.Text = "衰减值：";
            this.label_brightDecay.Visible = false;
            // 
            // ucAdjustmentTargetAndMode
            // 
            this.ucAdjustmentTargetAndMode.AdjustmentTargetAndModeCorrectMode = BriraRia.Cabinet.AdjustmentTargetAndModeCorrectMode.NormalColor;
            this.ucAdjustmentTargetAndMode.BackColor = System.Drawing.Color.AliceBlue;
            this.ucAdjustmentTargetAndMode.IsRelativeChroma = false;
            this.ucAdjustmentTargetAndMode.Location = new System.Drawing.Point(0, 2);
            TargetGamutInfo_4.BCx = 0F;
            TargetGamutInfo_4.BCy = 0F;
            TargetGamutInfo_4.BLum = 0F;
            TargetGamutInfo_4.GCx = 0F;
            TargetGamutInfo_4.GCy = 0F;
            TargetGamutInfo_4.GLum = 0F;
            TargetGamutInfo_4.RCx = 0F;
            TargetGamutInfo_4.RCy = 0F;
            TargetGamutInfo_4.RLum = 0F;
            TargetGamutInfo_4.WCx = float.NaN;
            TargetGamutInfo_4.WCy = float.NaN;
            TargetGamutInfo_4.WLum = 0F;
            this.ucAdjustmentTargetAndMode.MeasureGamutInfo = TargetGamutInfo_4;
            this.ucAdjustmentTargetAndMode.Name = "ucAdjustmentTargetAndMode";
            this.ucAdjustmentTargetAndMode.Size = new System.Drawing.Size(536, 448);
            this.ucAdjustmentTargetAndMode.TabIndex = 217;
            TargetGamutInfo_5.BCx = 0.13F;
            TargetGamutInfo_5.BCy = 0.08F;
            TargetGamutInfo_5.BLum = 300F;
            TargetGamutInfo_5.GCx = 0.17F;
            TargetGamutInfo_5.GCy = 0.74F;
            TargetGamutInfo_5.GLum = 1800F;
            TargetGamutInfo_5.RCx = 0.69F;
            TargetGamutInfo_5.RCy = 0.3F;
            TargetGamutInfo_5.RLum = 900F;
            TargetGamutInfo_5.WCx = 0.3236F;
            TargetGamutInfo_5.WCy = 0.3267F;
            TargetGamutInfo_5.WLum = 3000F;
            this.ucAdjustmentTargetAndMode.TargetGamutInfo = null;
            this.ucAdjustmentTargetAndMode.Load += new System.EventHandler(this.ucAdjustmentTargetAndMode_Load);
            this.ucAdjustmentTargetAndMode.VisibleChanged += new System.EventHandler(this.Tab_MeasureConventionValue_VisibleChanged);
            // 
            // ucAdjustmentTarget
            // 
            this.ucAdjustmentTarget.BackColor = System.Drawing.Color.AliceBlue;
            this.ucAdjustmentTarget.IsAdjustToolDisplay = true;
            this.ucAdjustmentTarget.IsEnableTemprature = false;
            this.ucAdjustmentTarget.IsSetChrama = true;
            this.ucAdjustmentTarget.ListLxy = null;
            this.ucAdjustmentTarget.Location = new System.Drawing.Point(23, 104);
            TargetGamutInfo_6.BCx = 0F;
            TargetGamutInfo_6.BCy = 0F;
            TargetGamutInfo_6.BLum = 0F;
            TargetGamutInfo_6.GCx = 0F;
            TargetGamutInfo_6.GCy = 0F;
            TargetGamutInfo_6.GLum = 0F;
            TargetGamutInfo_6.RCx = 0F;
            TargetGamutInfo_6.RCy = 0F;
            TargetGamutInfo_6.RLum = 0F;
            TargetGamutInfo_6.WCx = float.NaN;
            TargetGamutInfo_6.WCy = float.NaN;
            TargetGamutInfo_6.WLum = 0F;
            this.ucAdjustmentTarget.MeasureGamutInfo = TargetGamutInfo_6;
            this.ucAdjustmentTarget.Name = "ucAdjustmentTarget";
            this.ucAdjustmentTarget.Size = new System.Drawing.Size(508, 195);
            this.ucAdjustmentTarget.TabIndex = 297;
            TargetGamutInfo_7.BCx = 0.13F;
            TargetGamutInfo_7.BCy = 0.08F;
            TargetGamutInfo_7.BLum = 300F;
            TargetGamutInfo_7.GCx = 0.17F;
            TargetGamutInfo_7.GCy = 0.74F;
            TargetGamutInfo_7.GLum = 1800F;
            TargetGamutInfo_7.RCx = 0.69F;
            TargetGamutInfo_7.RCy = 0.3F;
            TargetGamutInfo_7.RLum = 900F;
            TargetGamutInfo_7.WCx = 0.3236F;
            TargetGamutInfo_7.WCy = 0.3267F;
            TargetGamutInfo_7.WLum = 3000F;
            this.ucAdjustmentTarget.TargetGamutInfo = null;
            this.ucAdjustmentTarget.Visible = false;
            this.ucAdjustmentTarget.XIndex = 0;
            this.ucAdjustmentTarget.YIndex = 0;
            // 
            // Tab_MeasureTargetValue
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.label_strWhiteAttenuation);
            this.Controls.Add(this.panel_Target);
            this.Controls.Add(this.panel_targetsValues);
            this.Controls.Add(this.label_strWhiteDecay);
            this.Controls.Add(this.seperatePanel_targetsEstimate);
            this.Controls.Add(this.label_brightDecay);
            this.Controls.Add(this.ucAdjustmentTarget);
            this.Controls.Add(this.ucAdjustmentTargetAndMode);
            this.Name = "Tab_MeasureTargetValue";
            this.Size = new System.Drawing.Size(555, 541);
            this.Load += new System.EventHandler(this.Tab_MeasureTargetValue_Load);
            this.VisibleChanged += new System.EventHandler(this.Tab_MeasureConventionValue_VisibleChanged);
            this.Click += new System.EventHandler(this.Tab_MeasureConventionValue_Click);
            this.panel_Target.ResumeLayout(false);
            this.panel_ColorChromaSetting.ResumeLayout(false);
            this.panel_ColorChromaRelative.ResumeLayout(false);
            this.panel_ColorChroma.ResumeLayout(false);
            this.panel_ColorChroma.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_blueColorChroma)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_greenColorChroma)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_redColorChroma)).EndInit();
            this.panel_correctMode.ResumeLayout(false);
            this.panel_correctMode.PerformLayout();
            this.panel_targetsValues.ResumeLayout(false);
            this.panel_targetsValues.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Panel panel_Target;
        private Nova.Control.Panel.SeperatePanel seperatePanel_targets;
        private Button btn_chroma;
        private Panel panel_targetsValues;
        private Label label_ColorTemperature;
        private FloatNumberTextbox textBox_ColorTemperature;
        private CheckBox checkBox_EnableColorTemperature;
        private Label label_standardRed;
        private Label label_standardWhite;
        private Label label_standardBlue;
        private Label label_standardGreen;
        private Label lable_standardCy;
        private Label lable_standardCx;
        private Label lable_standardLv;
        private FloatTextBoxFiveDecimal textBox_rLum;
        private FloatTextBoxFiveDecimal textBox_wCy;
        private FloatTextBoxFiveDecimal textBox_bLum;
        private FloatTextBoxFiveDecimal textBox_gCy;
        private FloatTextBoxFiveDecimal textBox_gLum;
        private FloatTextBoxFiveDecimal textBox_bCy;
        private FloatTextBoxFiveDecimal textBox_wLum;
        private FloatTextBoxFiveDecimal textBox_rCy;
        private FloatTextBoxFiveDecimal textBox_rCx;
        private FloatTextBoxFiveDecimal textBox_wCx;
        private FloatTextBoxFiveDecimal textBox_bCx;
        private FloatTextBoxFiveDecimal textBox_gCx;
        private Panel panel_correctMode;
        private RadioButton radioButton_Chroma;
        private RadioButton radioButton_Lum;
        private Nova.Control.Panel.SeperatePanel seperatePanel_targetsEstimate;
        private Label label_strWhiteAttenuation;
        private Label label_strWhiteDecay;
        private Label label_brightDecay;
        private RadioButton radioButton_BinChroma;
        private Nova.Control.Panel.SeperatePanel seperatePanel1;
        private Nova.Control.Panel.SeperatePanel seperatePanel2;
        private Panel panel_ColorChromaSetting;
        private RadioButton radioButton_ColorChromaRelative;
        private RadioButton radioButton_ColorChromaDefault;
        private Panel panel_ColorChromaRelative;
        private Button button1;
        private Panel panel_ColorChroma;
        private Label label_BlueColorAttention;
        private Label label_GreenColorAttention;
        private Label label_RedColorAttention;
        private PictureBox pictureBox_blueColorChroma;
        private PictureBox pictureBox_greenColorChroma;
        private PictureBox pictureBox_redColorChroma;
        private Label label_ColorAttention;
        private Label label_standardColorRed;
        private HScrollBar hScrollBar_BlueColorAttention;
        private HScrollBar hScrollBar_GreenColorAttention;
        private Label label_standardColorBlue;
        private Label label_standardColorGreen;
        private HScrollBar hScrollBar_RedColorAttention;
        private Nova.Control.Correct.AdjustmentTarget.UCAdjustmentTargetCabinet ucAdjustmentTargetCabinet1;
        private LinkLabel linkLabel_ColorChroma;
        private UCAdjustmentTargetAndMode ucAdjustmentTargetAndMode;
        private Nova.Control.Correct.AdjustmentTarget.UCAdjustmentTargetCabinet ucAdjustmentTarget;
    }
}
