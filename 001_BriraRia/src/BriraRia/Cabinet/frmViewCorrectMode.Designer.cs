namespace BriraRia.Cabinet
{
    using Nova.Control.Correct.AdjustmentTarget;
    using Nova.Correct.Application;
    using Nova.Correct.Base;
    using Nova.Correct.ComputeCommon;
    using Nova.Correct.CorrectProcess;
    using Nova.Correct.QuickViewCorrect.CommunicationFile;
    using Nova.Correct.QuickViewCorrectCommon;
    using Nova.LCT.CorrectionProtocol;
    using Nova.Resource.Language;
    using Nova.Windows.Forms;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using LEDColorType = Nova.Correct.Base.LEDColorType;
    using TargetGamutInfo = Nova.Control.Correct.AdjustmentTarget.TargetGamutInfo;
    using XmlNodeList = System.Xml.XmlNodeList;

    public partial class frmViewCorrectMode
    {
        #region 控件变量

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private IContainer components = null;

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

        

        private GroupBox groupBox1;

        private Panel panel1;
        private Label label_intensityRatio;
        private HScrollBar hScrollBar_intensity;
        private Label label_intensity;
        private Label label_color;
        private VistaButtonTest.VistaButton VistaButton_Apply;
        private VistaButtonTest.VistaButton VistaButton_PreView;
        private CheckBox checkBox_enableCorrect;
        private GroupBox groupBox3;
        private LinkLabel linkLabel_ModifyTarget;
        private VistaButtonTest.VistaButton vistaButton_Restore;
        private ToolTip toolTip;
        private RadioButton radioButton_green;
        private RadioButton radioButton_red;
        private RadioButton radioButton_blue;
        private RadioButton radioButton_white;
        #endregion 控件变量

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Nova.Control.Correct.AdjustmentTarget.TargetGamutInfo targetGamutInfo1 = new Nova.Control.Correct.AdjustmentTarget.TargetGamutInfo();
            Nova.Control.Correct.AdjustmentTarget.TargetGamutInfo targetGamutInfo2 = new Nova.Control.Correct.AdjustmentTarget.TargetGamutInfo();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.linkLabel_ModifyTarget = new System.Windows.Forms.LinkLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radioButton_green = new System.Windows.Forms.RadioButton();
            this.radioButton_red = new System.Windows.Forms.RadioButton();
            this.radioButton_blue = new System.Windows.Forms.RadioButton();
            this.radioButton_white = new System.Windows.Forms.RadioButton();
            this.checkBox_enableCorrect = new System.Windows.Forms.CheckBox();
            this.label_intensityRatio = new System.Windows.Forms.Label();
            this.hScrollBar_intensity = new System.Windows.Forms.HScrollBar();
            this.label_intensity = new System.Windows.Forms.Label();
            this.label_color = new System.Windows.Forms.Label();
            this.VistaButton_Apply = new VistaButtonTest.VistaButton();
            this.VistaButton_PreView = new VistaButtonTest.VistaButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.vistaButton_Restore = new VistaButtonTest.VistaButton();
            this.ucAdjustmentTargetAndMode = new BriraRia.Cabinet.UCAdjustmentTargetAndMode();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.colorGamut = new Nova.Control.ColorGamut.ColorGamut();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.linkLabel_ModifyTarget);
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Controls.Add(this.checkBox_enableCorrect);
            this.groupBox1.Controls.Add(this.label_intensityRatio);
            this.groupBox1.Controls.Add(this.hScrollBar_intensity);
            this.groupBox1.Controls.Add(this.label_intensity);
            this.groupBox1.Controls.Add(this.label_color);
            this.groupBox1.Location = new System.Drawing.Point(7, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(564, 127);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "效果查看";
            // 
            // linkLabel_ModifyTarget
            // 
            this.linkLabel_ModifyTarget.AutoSize = true;
            this.linkLabel_ModifyTarget.Location = new System.Drawing.Point(479, 102);
            this.linkLabel_ModifyTarget.Name = "linkLabel_ModifyTarget";
            this.linkLabel_ModifyTarget.Size = new System.Drawing.Size(65, 12);
            this.linkLabel_ModifyTarget.TabIndex = 145;
            this.linkLabel_ModifyTarget.TabStop = true;
            this.linkLabel_ModifyTarget.Text = "修改目标值";
            this.linkLabel_ModifyTarget.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabel_ModifyTargetMouseClick);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.radioButton_green);
            this.panel1.Controls.Add(this.radioButton_red);
            this.panel1.Controls.Add(this.radioButton_blue);
            this.panel1.Controls.Add(this.radioButton_white);
            this.panel1.Location = new System.Drawing.Point(54, 27);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(494, 34);
            this.panel1.TabIndex = 144;
            // 
            // radioButton_green
            // 
            this.radioButton_green.AutoSize = true;
            this.radioButton_green.Location = new System.Drawing.Point(104, 9);
            this.radioButton_green.Name = "radioButton_green";
            this.radioButton_green.Size = new System.Drawing.Size(35, 16);
            this.radioButton_green.TabIndex = 93;
            this.radioButton_green.TabStop = true;
            this.radioButton_green.Text = "绿";
            this.radioButton_green.UseVisualStyleBackColor = true;
            this.radioButton_green.Click += new System.EventHandler(this.RadioButtonRedClick);
            // 
            // radioButton_red
            // 
            this.radioButton_red.AutoSize = true;
            this.radioButton_red.Checked = true;
            this.radioButton_red.Location = new System.Drawing.Point(17, 9);
            this.radioButton_red.Name = "radioButton_red";
            this.radioButton_red.Size = new System.Drawing.Size(35, 16);
            this.radioButton_red.TabIndex = 92;
            this.radioButton_red.TabStop = true;
            this.radioButton_red.Text = "红";
            this.radioButton_red.UseVisualStyleBackColor = true;
            this.radioButton_red.Click += new System.EventHandler(this.RadioButtonRedClick);
            // 
            // radioButton_blue
            // 
            this.radioButton_blue.AutoSize = true;
            this.radioButton_blue.Location = new System.Drawing.Point(191, 9);
            this.radioButton_blue.Name = "radioButton_blue";
            this.radioButton_blue.Size = new System.Drawing.Size(35, 16);
            this.radioButton_blue.TabIndex = 94;
            this.radioButton_blue.TabStop = true;
            this.radioButton_blue.Text = "蓝";
            this.radioButton_blue.UseVisualStyleBackColor = true;
            this.radioButton_blue.Click += new System.EventHandler(this.RadioButtonRedClick);
            // 
            // radioButton_white
            // 
            this.radioButton_white.AutoSize = true;
            this.radioButton_white.Location = new System.Drawing.Point(278, 8);
            this.radioButton_white.Name = "radioButton_white";
            this.radioButton_white.Size = new System.Drawing.Size(35, 16);
            this.radioButton_white.TabIndex = 95;
            this.radioButton_white.TabStop = true;
            this.radioButton_white.Text = "白";
            this.radioButton_white.UseVisualStyleBackColor = true;
            this.radioButton_white.Click += new System.EventHandler(this.RadioButtonRedClick);
            // 
            // checkBox_enableCorrect
            // 
            this.checkBox_enableCorrect.AutoSize = true;
            this.checkBox_enableCorrect.Checked = true;
            this.checkBox_enableCorrect.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_enableCorrect.Location = new System.Drawing.Point(17, 101);
            this.checkBox_enableCorrect.Name = "checkBox_enableCorrect";
            this.checkBox_enableCorrect.Size = new System.Drawing.Size(72, 16);
            this.checkBox_enableCorrect.TabIndex = 143;
            this.checkBox_enableCorrect.Text = "校正开启";
            this.checkBox_enableCorrect.UseVisualStyleBackColor = true;
            this.checkBox_enableCorrect.Click += new System.EventHandler(this.CheckBoxEnableCorrectClick);
            // 
            // label_intensityRatio
            // 
            this.label_intensityRatio.AutoSize = true;
            this.label_intensityRatio.Location = new System.Drawing.Point(507, 74);
            this.label_intensityRatio.Name = "label_intensityRatio";
            this.label_intensityRatio.Size = new System.Drawing.Size(41, 12);
            this.label_intensityRatio.TabIndex = 141;
            this.label_intensityRatio.Text = "30/100";
            // 
            // hScrollBar_intensity
            // 
            this.hScrollBar_intensity.LargeChange = 1;
            this.hScrollBar_intensity.Location = new System.Drawing.Point(54, 71);
            this.hScrollBar_intensity.Name = "hScrollBar_intensity";
            this.hScrollBar_intensity.Size = new System.Drawing.Size(438, 17);
            this.hScrollBar_intensity.TabIndex = 138;
            this.hScrollBar_intensity.Value = 30;
            this.hScrollBar_intensity.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_intensity_Scroll);
            // 
            // label_intensity
            // 
            this.label_intensity.AutoSize = true;
            this.label_intensity.Location = new System.Drawing.Point(15, 74);
            this.label_intensity.Name = "label_intensity";
            this.label_intensity.Size = new System.Drawing.Size(35, 12);
            this.label_intensity.TabIndex = 140;
            this.label_intensity.Text = "亮度:";
            // 
            // label_color
            // 
            this.label_color.AutoSize = true;
            this.label_color.Location = new System.Drawing.Point(15, 37);
            this.label_color.Name = "label_color";
            this.label_color.Size = new System.Drawing.Size(35, 12);
            this.label_color.TabIndex = 139;
            this.label_color.Text = "颜色:";
            // 
            // VistaButton_Apply
            // 
            this.VistaButton_Apply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.VistaButton_Apply.BackColor = System.Drawing.Color.Transparent;
            this.VistaButton_Apply.Location = new System.Drawing.Point(1068, 566);
            this.VistaButton_Apply.Name = "vistaButton_Apply";
            this.VistaButton_Apply.Size = new System.Drawing.Size(69, 32);
            this.VistaButton_Apply.TabIndex = 10014;
            this.VistaButton_Apply.Text = "应用";
            this.VistaButton_Apply.Visible = false;
            this.VistaButton_Apply.Click += new System.EventHandler(this.VistaButton_Apply_Click);
            // 
            // VistaButton_PreView
            // 
            this.VistaButton_PreView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.VistaButton_PreView.BackColor = System.Drawing.Color.Transparent;
            this.VistaButton_PreView.Location = new System.Drawing.Point(971, 566);
            this.VistaButton_PreView.Name = "vistaButton_PreView";
            this.VistaButton_PreView.Size = new System.Drawing.Size(69, 32);
            this.VistaButton_PreView.TabIndex = 10015;
            this.VistaButton_PreView.Text = "预览";
            this.VistaButton_PreView.Visible = false;
            this.VistaButton_PreView.Click += new System.EventHandler(this.VistaButton_PreView_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.vistaButton_Restore);
            this.groupBox3.Controls.Add(this.ucAdjustmentTargetAndMode);
            this.groupBox3.Location = new System.Drawing.Point(8, 151);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(563, 444);
            this.groupBox3.TabIndex = 216;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "目标值调整";
            // 
            // vistaButton_Restore
            // 
            this.vistaButton_Restore.BackColor = System.Drawing.Color.DodgerBlue;
            this.vistaButton_Restore.Location = new System.Drawing.Point(481, 12);
            this.vistaButton_Restore.Name = "vistaButton_Restore";
            this.vistaButton_Restore.Size = new System.Drawing.Size(67, 29);
            this.vistaButton_Restore.TabIndex = 10016;
            this.vistaButton_Restore.Text = "还原";
            this.toolTip.SetToolTip(this.vistaButton_Restore, "还原");
            this.vistaButton_Restore.Click += new System.EventHandler(this.VistaButton_Restore_Click);
            // 
            // ucAdjustmentTargetAndMode
            // 
            this.ucAdjustmentTargetAndMode.AdjustmentTargetAndModeCorrectMode = BriraRia.Cabinet.AdjustmentTargetAndModeCorrectMode.NormalColor;
            this.ucAdjustmentTargetAndMode.BackColor = System.Drawing.Color.AliceBlue;
            this.ucAdjustmentTargetAndMode.IsRelativeChroma = false;
            this.ucAdjustmentTargetAndMode.Location = new System.Drawing.Point(4, 35);
            targetGamutInfo1.BCx = 0F;
            targetGamutInfo1.BCy = 0F;
            targetGamutInfo1.BLum = 0F;
            targetGamutInfo1.GCx = 0F;
            targetGamutInfo1.GCy = 0F;
            targetGamutInfo1.GLum = 0F;
            targetGamutInfo1.RCx = 0F;
            targetGamutInfo1.RCy = 0F;
            targetGamutInfo1.RLum = 0F;
            targetGamutInfo1.WCx = float.NaN;
            targetGamutInfo1.WCy = float.NaN;
            targetGamutInfo1.WLum = 0F;
            this.ucAdjustmentTargetAndMode.MeasureGamutInfo = targetGamutInfo1;
            this.ucAdjustmentTargetAndMode.Name = "ucAdjustmentTargetAndMode";
            this.ucAdjustmentTargetAndMode.Size = new System.Drawing.Size(554, 405);
            this.ucAdjustmentTargetAndMode.TabIndex = 10017;
            targetGamutInfo2.BCx = 0.13F;
            targetGamutInfo2.BCy = 0.08F;
            targetGamutInfo2.BLum = 300F;
            targetGamutInfo2.GCx = 0.17F;
            targetGamutInfo2.GCy = 0.74F;
            targetGamutInfo2.GLum = 1800F;
            targetGamutInfo2.RCx = 0.69F;
            targetGamutInfo2.RCy = 0.3F;
            targetGamutInfo2.RLum = 900F;
            targetGamutInfo2.WCx = 0.3236F;
            targetGamutInfo2.WCy = 0.3267F;
            targetGamutInfo2.WLum = 3000F;
            this.ucAdjustmentTargetAndMode.TargetGamutInfo = targetGamutInfo2;
            // 
            // colorGamut
            // 
            this.colorGamut.BigCircle = 12F;
            this.colorGamut.ChromaDistributionFiltrate = 2F;
            this.colorGamut.CommonColorT = new int[0];
            this.colorGamut.DragType = Nova.Control.ColorGamut.ColorGamut.ControlDragType.All;
            this.colorGamut.IsDrawBlackBodyLine = true;
            this.colorGamut.IsDrawColorTempertureValue = false;
            this.colorGamut.IsDrawRectCoordinateSystem = true;
            this.colorGamut.IsDrawWavelength = true;
            this.colorGamut.IsMouseOper = true;
            this.colorGamut.IsMoveWhite = true;
            this.colorGamut.ListLxy = null;
            this.colorGamut.Location = new System.Drawing.Point(578, 13);
            this.colorGamut.MagnificationTimes = 1F;
            this.colorGamut.MaxMultiple = 1.5F;
            this.colorGamut.MixMultiple = 0.5F;
            this.colorGamut.MouserHoverColor = System.Drawing.Color.White;
            this.colorGamut.MultiplyingPower = 0.1F;
            this.colorGamut.Name = "colorGamut";
            this.colorGamut.SetFunctionKey = Nova.Control.ColorGamut.ColorGamut.FunctionKeyShortcuts.ctrRdragLock;
            this.colorGamut.Size = new System.Drawing.Size(559, 539);
            this.colorGamut.SmallCircle = 6F;
            this.colorGamut.TabIndex = 10016;
            this.colorGamut.XIndex = 0;
            this.colorGamut.YIndex = 0;
            this.colorGamut.AddCxCyPointEvent += new Nova.Control.ColorGamut.ColorGamut.AddCxCyPointEventHandler(this.ColorGamut_AddCxCyPointEvent);
            // 
            // frmViewCorrectMode
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(1147, 602);
            this.Controls.Add(this.colorGamut);
            this.Controls.Add(this.VistaButton_PreView);
            this.Controls.Add(this.VistaButton_Apply);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmViewCorrectMode";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "查看效果";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmViewCorrectMode_FormClosing);
            this.Load += new System.EventHandler(this.frmViewCorrectMode_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private Nova.Control.ColorGamut.ColorGamut colorGamut;
        //委托
        private delegate void NoParasDelegate();

        private delegate void RefreshProcessTextDelegate(string processText);

        private delegate void ShowProcessTextDelegate(string processText, bool isShowCancelBtn);
    }
}
