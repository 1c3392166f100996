namespace BriraRia.Cabinet
{
    partial class Tab_MeasureImage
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
            this.label_pictureColor = new System.Windows.Forms.Label();
            this.radioButton_BMeas = new System.Windows.Forms.RadioButton();
            this.radioButton_GMeas = new System.Windows.Forms.RadioButton();
            this.radioButton_RMeas = new System.Windows.Forms.RadioButton();
            this.panel_MeasureImage = new System.Windows.Forms.Panel();
            this.label_measImgTips = new System.Windows.Forms.Label();
            this.seperatePanel_NoText = new Nova.Control.Panel.SeperatePanel();
            this.SuspendLayout();
            // 
            // label_pictureColor
            // 
            this.label_pictureColor.AutoSize = true;
            this.label_pictureColor.Location = new System.Drawing.Point(21, 27);
            this.label_pictureColor.Name = "label_pictureColor";
            this.label_pictureColor.Size = new System.Drawing.Size(65, 12);
            this.label_pictureColor.TabIndex = 8;
            this.label_pictureColor.Text = "图像颜色：";
            // 
            // radioButton_BMeas
            // 
            this.radioButton_BMeas.AutoSize = true;
            this.radioButton_BMeas.Location = new System.Drawing.Point(279, 25);
            this.radioButton_BMeas.Name = "radioButton_BMeas";
            this.radioButton_BMeas.Size = new System.Drawing.Size(35, 16);
            this.radioButton_BMeas.TabIndex = 5;
            this.radioButton_BMeas.Text = "蓝";
            this.radioButton_BMeas.UseVisualStyleBackColor = true;
            this.radioButton_BMeas.CheckedChanged += new System.EventHandler(this.radioButton_B_CheckedChanged);
            // 
            // radioButton_GMeas
            // 
            this.radioButton_GMeas.AutoSize = true;
            this.radioButton_GMeas.Location = new System.Drawing.Point(197, 25);
            this.radioButton_GMeas.Name = "radioButton_GMeas";
            this.radioButton_GMeas.Size = new System.Drawing.Size(35, 16);
            this.radioButton_GMeas.TabIndex = 4;
            this.radioButton_GMeas.Text = "绿";
            this.radioButton_GMeas.UseVisualStyleBackColor = true;
            this.radioButton_GMeas.CheckedChanged += new System.EventHandler(this.radioButton_G_CheckedChanged);
            // 
            // radioButton_RMeas
            // 
            this.radioButton_RMeas.AutoSize = true;
            this.radioButton_RMeas.Checked = true;
            this.radioButton_RMeas.Location = new System.Drawing.Point(115, 25);
            this.radioButton_RMeas.Name = "radioButton_RMeas";
            this.radioButton_RMeas.Size = new System.Drawing.Size(35, 16);
            this.radioButton_RMeas.TabIndex = 3;
            this.radioButton_RMeas.TabStop = true;
            this.radioButton_RMeas.Text = "红";
            this.radioButton_RMeas.UseVisualStyleBackColor = true;
            this.radioButton_RMeas.CheckedChanged += new System.EventHandler(this.radioButton_R_CheckedChanged);
            // 
            // panel_MeasureImage
            // 
            this.panel_MeasureImage.BackColor = System.Drawing.Color.Black;
            this.panel_MeasureImage.Location = new System.Drawing.Point(14, 88);
            this.panel_MeasureImage.Name = "panel_MeasureImage";
            this.panel_MeasureImage.Size = new System.Drawing.Size(553, 456);
            this.panel_MeasureImage.TabIndex = 0;
            // 
            // label_measImgTips
            // 
            this.label_measImgTips.Location = new System.Drawing.Point(20, 51);
            this.label_measImgTips.Name = "label_measImgTips";
            this.label_measImgTips.Size = new System.Drawing.Size(446, 12);
            this.label_measImgTips.TabIndex = 10;
            this.label_measImgTips.Text = "提示：鼠标左键放大图像，右键缩小图像";
            // 
            // seperatePanel_NoText
            // 
            this.seperatePanel_NoText.ColorGradualType = Nova.Control.Panel.GradualColorPanel.GradualType.Horizontal;
            this.seperatePanel_NoText.GradualStartColor = System.Drawing.Color.RoyalBlue;
            this.seperatePanel_NoText.GradualStopColor = System.Drawing.Color.White;
            this.seperatePanel_NoText.Location = new System.Drawing.Point(13, 66);
            this.seperatePanel_NoText.Name = "seperatePanel_NoText";
            this.seperatePanel_NoText.SeperateLineHeight = 2;
            this.seperatePanel_NoText.Size = new System.Drawing.Size(553, 19);
            this.seperatePanel_NoText.TabIndex = 212;
            this.seperatePanel_NoText.Text = "Seperate Panel";
            // 
            // Tab_MeasureImage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.seperatePanel_NoText);
            this.Controls.Add(this.label_measImgTips);
            this.Controls.Add(this.label_pictureColor);
            this.Controls.Add(this.radioButton_BMeas);
            this.Controls.Add(this.radioButton_GMeas);
            this.Controls.Add(this.panel_MeasureImage);
            this.Controls.Add(this.radioButton_RMeas);
            this.Name = "Tab_MeasureImage";
            this.Size = new System.Drawing.Size(588, 559);
            this.Load += new System.EventHandler(this.Tab_MeasureImage_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel panel_MeasureImage;
        private System.Windows.Forms.RadioButton radioButton_GMeas;
        private System.Windows.Forms.RadioButton radioButton_RMeas;
        private System.Windows.Forms.RadioButton radioButton_BMeas;
        private System.Windows.Forms.Label label_pictureColor;
        private System.Windows.Forms.Label label_measImgTips;
        private Nova.Control.Panel.SeperatePanel seperatePanel_NoText;
    }
}
