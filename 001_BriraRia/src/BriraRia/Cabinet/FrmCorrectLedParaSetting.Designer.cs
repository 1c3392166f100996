namespace BriraRia.Cabinet
{
    partial class FrmCorrectLedParaSetting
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCorrectLedParaSetting));
            this.btn_ok = new Nova.NVControl.CrystalButton();
            this.btn_cancel = new Nova.NVControl.CrystalButton();
            this.label_template_width_ratio = new System.Windows.Forms.Label();
            this.label_template_height_ratio = new System.Windows.Forms.Label();
            this.label_widthRatio = new System.Windows.Forms.Label();
            this.label_heightRatio = new System.Windows.Forms.Label();
            this.textBox_modWidthRatio = new DoubleNumberTextBox();
            this.textBox_modHeightRatio = new DoubleNumberTextBox();
            this.SuspendLayout();
            // 
            // btn_ok
            // 
            this.btn_ok.BackColor = System.Drawing.Color.DodgerBlue;
            this.btn_ok.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_ok.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_ok.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_ok.ButtonCornorRadius = 3;
            this.btn_ok.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.btn_ok.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.btn_ok.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btn_ok.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_ok.IsButtonFoucs = false;
            this.btn_ok.Location = new System.Drawing.Point(217, 101);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(67, 33);
            this.btn_ok.TabIndex = 116;
            this.btn_ok.Text = "确定";
            this.btn_ok.UseVisualStyleBackColor = false;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.BackColor = System.Drawing.Color.DodgerBlue;
            this.btn_cancel.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_cancel.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_cancel.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_cancel.ButtonCornorRadius = 3;
            this.btn_cancel.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.btn_cancel.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.btn_cancel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btn_cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_cancel.IsButtonFoucs = false;
            this.btn_cancel.Location = new System.Drawing.Point(300, 101);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(67, 33);
            this.btn_cancel.TabIndex = 117;
            this.btn_cancel.Text = "取消";
            this.btn_cancel.UseVisualStyleBackColor = false;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // label_template_width_ratio
            // 
            this.label_template_width_ratio.Location = new System.Drawing.Point(29, 30);
            this.label_template_width_ratio.Name = "label_template_width_ratio";
            this.label_template_width_ratio.Size = new System.Drawing.Size(181, 12);
            this.label_template_width_ratio.TabIndex = 119;
            this.label_template_width_ratio.Text = "识别模板的宽度比例:";
            // 
            // label_template_height_ratio
            // 
            this.label_template_height_ratio.Location = new System.Drawing.Point(29, 61);
            this.label_template_height_ratio.Name = "label_template_height_ratio";
            this.label_template_height_ratio.Size = new System.Drawing.Size(181, 12);
            this.label_template_height_ratio.TabIndex = 121;
            this.label_template_height_ratio.Text = "识别模板的高度比例:";
            // 
            // label_widthRatio
            // 
            this.label_widthRatio.AutoSize = true;
            this.label_widthRatio.Location = new System.Drawing.Point(296, 33);
            this.label_widthRatio.Name = "label_widthRatio";
            this.label_widthRatio.Size = new System.Drawing.Size(47, 12);
            this.label_widthRatio.TabIndex = 122;
            this.label_widthRatio.Text = "(0-1.5)";
            // 
            // label_heightRatio
            // 
            this.label_heightRatio.AutoSize = true;
            this.label_heightRatio.Location = new System.Drawing.Point(296, 62);
            this.label_heightRatio.Name = "label_heightRatio";
            this.label_heightRatio.Size = new System.Drawing.Size(47, 12);
            this.label_heightRatio.TabIndex = 123;
            this.label_heightRatio.Text = "(0-1.5)";
            // 
            // textBox_modWidthRatio
            // 
            this.textBox_modWidthRatio.AcceptsReturn = true;
            this.textBox_modWidthRatio.Location = new System.Drawing.Point(231, 28);
            this.textBox_modWidthRatio.MaxLength = 3;
            this.textBox_modWidthRatio.Name = "textBox_modWidthRatio";
            this.textBox_modWidthRatio.Size = new System.Drawing.Size(59, 21);
            this.textBox_modWidthRatio.TabIndex = 118;
            this.textBox_modWidthRatio.Text = "0.81";
            // 
            // textBox_modHeightRatio
            // 
            this.textBox_modHeightRatio.Location = new System.Drawing.Point(231, 58);
            this.textBox_modHeightRatio.MaxLength = 3;
            this.textBox_modHeightRatio.Name = "textBox_modHeightRatio";
            this.textBox_modHeightRatio.Size = new System.Drawing.Size(59, 21);
            this.textBox_modHeightRatio.TabIndex = 120;
            this.textBox_modHeightRatio.Text = "0.81";
            // 
            // FrmCorrectLedParaSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(379, 146);
            this.Controls.Add(this.label_template_width_ratio);
            this.Controls.Add(this.textBox_modWidthRatio);
            this.Controls.Add(this.textBox_modHeightRatio);
            this.Controls.Add(this.label_template_height_ratio);
            this.Controls.Add(this.label_widthRatio);
            this.Controls.Add(this.label_heightRatio);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCorrectLedParaSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "高级设置";
            this.Load += new System.EventHandler(this.FrmCorrectLedParaSetting_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Nova.NVControl.CrystalButton btn_ok;
        private Nova.NVControl.CrystalButton btn_cancel;
        private System.Windows.Forms.Label label_template_width_ratio;
        private DoubleNumberTextBox textBox_modWidthRatio;
        private DoubleNumberTextBox textBox_modHeightRatio;
        private System.Windows.Forms.Label label_template_height_ratio;
        private System.Windows.Forms.Label label_widthRatio;
        private System.Windows.Forms.Label label_heightRatio;
    }
}
