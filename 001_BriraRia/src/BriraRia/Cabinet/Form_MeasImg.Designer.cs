namespace BriraRia.Cabinet
{
    partial class Form_MeasImg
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_MeasImg));
            this.groupBox_imgColorSwitch = new System.Windows.Forms.GroupBox();
            this.label_measImgOperateTips = new System.Windows.Forms.Label();
            this.label_imgColor = new System.Windows.Forms.Label();
            this.radioButton_BlueColor = new System.Windows.Forms.RadioButton();
            this.radioButton_GreenColor = new System.Windows.Forms.RadioButton();
            this.radioButton_RedColor = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox_imgColorSwitch.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_imgColorSwitch
            // 
            this.groupBox_imgColorSwitch.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.groupBox_imgColorSwitch.Controls.Add(this.label_measImgOperateTips);
            this.groupBox_imgColorSwitch.Controls.Add(this.label_imgColor);
            this.groupBox_imgColorSwitch.Controls.Add(this.radioButton_BlueColor);
            this.groupBox_imgColorSwitch.Controls.Add(this.radioButton_GreenColor);
            this.groupBox_imgColorSwitch.Controls.Add(this.radioButton_RedColor);
            this.groupBox_imgColorSwitch.Location = new System.Drawing.Point(9, 13);
            this.groupBox_imgColorSwitch.Name = "groupBox_imgColorSwitch";
            this.groupBox_imgColorSwitch.Size = new System.Drawing.Size(705, 56);
            this.groupBox_imgColorSwitch.TabIndex = 0;
            this.groupBox_imgColorSwitch.TabStop = false;
            this.groupBox_imgColorSwitch.Text = "图像颜色切换";
            // 
            // label_measImgOperateTips
            // 
            this.label_measImgOperateTips.Location = new System.Drawing.Point(339, 14);
            this.label_measImgOperateTips.Name = "label_measImgOperateTips";
            this.label_measImgOperateTips.Size = new System.Drawing.Size(360, 36);
            this.label_measImgOperateTips.TabIndex = 16;
            this.label_measImgOperateTips.Text = "提示：鼠标左键点击放大，右键点击缩小，左键或右键按下均可拖动";
            this.label_measImgOperateTips.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_imgColor
            // 
            this.label_imgColor.AutoSize = true;
            this.label_imgColor.Location = new System.Drawing.Point(19, 27);
            this.label_imgColor.Name = "label_imgColor";
            this.label_imgColor.Size = new System.Drawing.Size(65, 12);
            this.label_imgColor.TabIndex = 14;
            this.label_imgColor.Text = "图像颜色：";
            // 
            // radioButton_BlueColor
            // 
            this.radioButton_BlueColor.AutoSize = true;
            this.radioButton_BlueColor.ForeColor = System.Drawing.Color.Blue;
            this.radioButton_BlueColor.Location = new System.Drawing.Point(261, 25);
            this.radioButton_BlueColor.Name = "radioButton_BlueColor";
            this.radioButton_BlueColor.Size = new System.Drawing.Size(47, 16);
            this.radioButton_BlueColor.TabIndex = 13;
            this.radioButton_BlueColor.Text = "蓝色";
            this.radioButton_BlueColor.UseVisualStyleBackColor = true;
            this.radioButton_BlueColor.CheckedChanged += new System.EventHandler(this.radioButton_B_CheckedChanged);
            // 
            // radioButton_GreenColor
            // 
            this.radioButton_GreenColor.AutoSize = true;
            this.radioButton_GreenColor.ForeColor = System.Drawing.Color.Green;
            this.radioButton_GreenColor.Location = new System.Drawing.Point(185, 25);
            this.radioButton_GreenColor.Name = "radioButton_GreenColor";
            this.radioButton_GreenColor.Size = new System.Drawing.Size(47, 16);
            this.radioButton_GreenColor.TabIndex = 12;
            this.radioButton_GreenColor.Text = "绿色";
            this.radioButton_GreenColor.UseVisualStyleBackColor = true;
            this.radioButton_GreenColor.CheckedChanged += new System.EventHandler(this.radioButton_G_CheckedChanged);
            // 
            // radioButton_RedColor
            // 
            this.radioButton_RedColor.AutoSize = true;
            this.radioButton_RedColor.Checked = true;
            this.radioButton_RedColor.ForeColor = System.Drawing.Color.Red;
            this.radioButton_RedColor.Location = new System.Drawing.Point(108, 25);
            this.radioButton_RedColor.Name = "radioButton_RedColor";
            this.radioButton_RedColor.Size = new System.Drawing.Size(47, 16);
            this.radioButton_RedColor.TabIndex = 11;
            this.radioButton_RedColor.TabStop = true;
            this.radioButton_RedColor.Text = "红色";
            this.radioButton_RedColor.UseVisualStyleBackColor = true;
            this.radioButton_RedColor.CheckedChanged += new System.EventHandler(this.radioButton_R_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.ForeColor = System.Drawing.Color.Black;
            this.panel1.Location = new System.Drawing.Point(9, 75);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(705, 508);
            this.panel1.TabIndex = 1;
            // 
            // Form_MeasImg
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(723, 589);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox_imgColorSwitch);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form_MeasImg";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "相机采集测量图像";
            this.Load += new System.EventHandler(this.Form_measImg_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_MeasImg_FormClosing);
            this.groupBox_imgColorSwitch.ResumeLayout(false);
            this.groupBox_imgColorSwitch.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox_imgColorSwitch;
        private System.Windows.Forms.Label label_measImgOperateTips;
        private System.Windows.Forms.Label label_imgColor;
        private System.Windows.Forms.RadioButton radioButton_BlueColor;
        private System.Windows.Forms.RadioButton radioButton_GreenColor;
        private System.Windows.Forms.RadioButton radioButton_RedColor;
        private System.Windows.Forms.Panel panel1;
    }
}
