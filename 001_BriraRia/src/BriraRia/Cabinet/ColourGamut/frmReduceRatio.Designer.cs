namespace BriraRia.Cabinet.ColourGamut
{
    partial class frmReduceRatio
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
            this.groupBox_lumAttenuation = new System.Windows.Forms.GroupBox();
            this.checkBox_syn = new System.Windows.Forms.CheckBox();
            this.hScrollBar_redAttennuation = new System.Windows.Forms.HScrollBar();
            this.hScrollBar_greenAttennuation = new System.Windows.Forms.HScrollBar();
            this.label_redAttennuation = new System.Windows.Forms.Label();
            this.label_greenBrightness = new System.Windows.Forms.Label();
            this.label_redBrightness = new System.Windows.Forms.Label();
            this.label_greenAttennuation = new System.Windows.Forms.Label();
            this.label_blueAttennuation = new System.Windows.Forms.Label();
            this.hScrollBar_blueAttennuation = new System.Windows.Forms.HScrollBar();
            this.label_blueBrightness = new System.Windows.Forms.Label();
            this.vistaButton_cancel = new Nova.NVControl.CrystalButton();
            this.vistaButton_ok = new Nova.NVControl.CrystalButton();
            this.groupBox_lumAttenuation.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_lumAttenuation
            // 
            this.groupBox_lumAttenuation.Controls.Add(this.checkBox_syn);
            this.groupBox_lumAttenuation.Controls.Add(this.hScrollBar_redAttennuation);
            this.groupBox_lumAttenuation.Controls.Add(this.hScrollBar_greenAttennuation);
            this.groupBox_lumAttenuation.Controls.Add(this.label_redAttennuation);
            this.groupBox_lumAttenuation.Controls.Add(this.label_greenBrightness);
            this.groupBox_lumAttenuation.Controls.Add(this.label_redBrightness);
            this.groupBox_lumAttenuation.Controls.Add(this.label_greenAttennuation);
            this.groupBox_lumAttenuation.Controls.Add(this.label_blueAttennuation);
            this.groupBox_lumAttenuation.Controls.Add(this.hScrollBar_blueAttennuation);
            this.groupBox_lumAttenuation.Controls.Add(this.label_blueBrightness);
            this.groupBox_lumAttenuation.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox_lumAttenuation.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox_lumAttenuation.Location = new System.Drawing.Point(12, 12);
            this.groupBox_lumAttenuation.Name = "groupBox_lumAttenuation";
            this.groupBox_lumAttenuation.Size = new System.Drawing.Size(374, 118);
            this.groupBox_lumAttenuation.TabIndex = 159;
            this.groupBox_lumAttenuation.TabStop = false;
            this.groupBox_lumAttenuation.Text = "色域缩减调节";
            // 
            // checkBox_syn
            // 
            this.checkBox_syn.AutoSize = true;
            this.checkBox_syn.Checked = true;
            this.checkBox_syn.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_syn.Location = new System.Drawing.Point(10, 97);
            this.checkBox_syn.Margin = new System.Windows.Forms.Padding(2);
            this.checkBox_syn.Name = "checkBox_syn";
            this.checkBox_syn.Size = new System.Drawing.Size(48, 16);
            this.checkBox_syn.TabIndex = 158;
            this.checkBox_syn.Text = "同步";
            this.checkBox_syn.UseVisualStyleBackColor = true;
            // 
            // hScrollBar_redAttennuation
            // 
            this.hScrollBar_redAttennuation.LargeChange = 1;
            this.hScrollBar_redAttennuation.Location = new System.Drawing.Point(46, 17);
            this.hScrollBar_redAttennuation.Maximum = 9;
            this.hScrollBar_redAttennuation.Minimum = 1;
            this.hScrollBar_redAttennuation.Name = "hScrollBar_redAttennuation";
            this.hScrollBar_redAttennuation.Size = new System.Drawing.Size(270, 18);
            this.hScrollBar_redAttennuation.TabIndex = 151;
            this.hScrollBar_redAttennuation.Value = 3;
            this.hScrollBar_redAttennuation.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_redAttennuation_Scroll);
            // 
            // hScrollBar_greenAttennuation
            // 
            this.hScrollBar_greenAttennuation.LargeChange = 1;
            this.hScrollBar_greenAttennuation.Location = new System.Drawing.Point(46, 43);
            this.hScrollBar_greenAttennuation.Maximum = 9;
            this.hScrollBar_greenAttennuation.Minimum = 1;
            this.hScrollBar_greenAttennuation.Name = "hScrollBar_greenAttennuation";
            this.hScrollBar_greenAttennuation.Size = new System.Drawing.Size(270, 18);
            this.hScrollBar_greenAttennuation.TabIndex = 157;
            this.hScrollBar_greenAttennuation.Tag = "";
            this.hScrollBar_greenAttennuation.Value = 3;
            this.hScrollBar_greenAttennuation.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_greenAttennuation_Scroll);
            // 
            // label_redAttennuation
            // 
            this.label_redAttennuation.AutoSize = true;
            this.label_redAttennuation.Location = new System.Drawing.Point(324, 21);
            this.label_redAttennuation.Name = "label_redAttennuation";
            this.label_redAttennuation.Size = new System.Drawing.Size(35, 12);
            this.label_redAttennuation.TabIndex = 148;
            this.label_redAttennuation.Text = "0.003";
            // 
            // label_greenBrightness
            // 
            this.label_greenBrightness.AutoEllipsis = true;
            this.label_greenBrightness.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.label_greenBrightness.Location = new System.Drawing.Point(8, 47);
            this.label_greenBrightness.Name = "label_greenBrightness";
            this.label_greenBrightness.Size = new System.Drawing.Size(35, 12);
            this.label_greenBrightness.TabIndex = 155;
            this.label_greenBrightness.Text = "绿色:";
            // 
            // label_redBrightness
            // 
            this.label_redBrightness.AutoEllipsis = true;
            this.label_redBrightness.ForeColor = System.Drawing.Color.Red;
            this.label_redBrightness.Location = new System.Drawing.Point(8, 21);
            this.label_redBrightness.Name = "label_redBrightness";
            this.label_redBrightness.Size = new System.Drawing.Size(35, 12);
            this.label_redBrightness.TabIndex = 142;
            this.label_redBrightness.Text = "红色:";
            // 
            // label_greenAttennuation
            // 
            this.label_greenAttennuation.AutoSize = true;
            this.label_greenAttennuation.Location = new System.Drawing.Point(324, 47);
            this.label_greenAttennuation.Name = "label_greenAttennuation";
            this.label_greenAttennuation.Size = new System.Drawing.Size(35, 12);
            this.label_greenAttennuation.TabIndex = 156;
            this.label_greenAttennuation.Text = "0.003";
            // 
            // label_blueAttennuation
            // 
            this.label_blueAttennuation.AutoSize = true;
            this.label_blueAttennuation.Location = new System.Drawing.Point(324, 76);
            this.label_blueAttennuation.Name = "label_blueAttennuation";
            this.label_blueAttennuation.Size = new System.Drawing.Size(35, 12);
            this.label_blueAttennuation.TabIndex = 153;
            this.label_blueAttennuation.Text = "0.003";
            // 
            // hScrollBar_blueAttennuation
            // 
            this.hScrollBar_blueAttennuation.LargeChange = 1;
            this.hScrollBar_blueAttennuation.Location = new System.Drawing.Point(46, 72);
            this.hScrollBar_blueAttennuation.Maximum = 9;
            this.hScrollBar_blueAttennuation.Minimum = 1;
            this.hScrollBar_blueAttennuation.Name = "hScrollBar_blueAttennuation";
            this.hScrollBar_blueAttennuation.Size = new System.Drawing.Size(270, 18);
            this.hScrollBar_blueAttennuation.TabIndex = 154;
            this.hScrollBar_blueAttennuation.Tag = "";
            this.hScrollBar_blueAttennuation.Value = 3;
            this.hScrollBar_blueAttennuation.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_blueAttennuation_Scroll);
            // 
            // label_blueBrightness
            // 
            this.label_blueBrightness.AutoEllipsis = true;
            this.label_blueBrightness.ForeColor = System.Drawing.Color.Blue;
            this.label_blueBrightness.Location = new System.Drawing.Point(8, 76);
            this.label_blueBrightness.Name = "label_blueBrightness";
            this.label_blueBrightness.Size = new System.Drawing.Size(29, 12);
            this.label_blueBrightness.TabIndex = 152;
            this.label_blueBrightness.Text = "蓝色";
            // 
            // vistaButton_cancel
            // 
            this.vistaButton_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.vistaButton_cancel.BackColor = System.Drawing.Color.DodgerBlue;
            this.vistaButton_cancel.BottonActivatedColor = System.Drawing.Color.RoyalBlue;
            this.vistaButton_cancel.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.vistaButton_cancel.ButtonClickColor = System.Drawing.Color.LightSkyBlue;
            this.vistaButton_cancel.ButtonCornorRadius = 3;
            this.vistaButton_cancel.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.vistaButton_cancel.ButtonSelectedColor = System.Drawing.Color.LightSkyBlue;
            this.vistaButton_cancel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.vistaButton_cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.vistaButton_cancel.IsButtonFoucs = false;
            this.vistaButton_cancel.Location = new System.Drawing.Point(321, 136);
            this.vistaButton_cancel.Name = "vistaButton_cancel";
            this.vistaButton_cancel.Size = new System.Drawing.Size(65, 28);
            this.vistaButton_cancel.TabIndex = 255;
            this.vistaButton_cancel.Text = "取消";
            this.vistaButton_cancel.UseVisualStyleBackColor = false;
            this.vistaButton_cancel.Click += new System.EventHandler(this.vistaButton_cancel_Click);
            // 
            // vistaButton_ok
            // 
            this.vistaButton_ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.vistaButton_ok.BackColor = System.Drawing.Color.DodgerBlue;
            this.vistaButton_ok.BottonActivatedColor = System.Drawing.Color.RoyalBlue;
            this.vistaButton_ok.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.vistaButton_ok.ButtonClickColor = System.Drawing.Color.LightSkyBlue;
            this.vistaButton_ok.ButtonCornorRadius = 3;
            this.vistaButton_ok.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.vistaButton_ok.ButtonSelectedColor = System.Drawing.Color.LightSkyBlue;
            this.vistaButton_ok.ForeColor = System.Drawing.Color.MidnightBlue;
            this.vistaButton_ok.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.vistaButton_ok.IsButtonFoucs = false;
            this.vistaButton_ok.Location = new System.Drawing.Point(241, 136);
            this.vistaButton_ok.Name = "vistaButton_ok";
            this.vistaButton_ok.Size = new System.Drawing.Size(65, 28);
            this.vistaButton_ok.TabIndex = 254;
            this.vistaButton_ok.Text = "确定";
            this.vistaButton_ok.UseVisualStyleBackColor = false;
            this.vistaButton_ok.Click += new System.EventHandler(this.vistaButton_ok_Click);
            // 
            // frmReduceRatio
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(397, 173);
            this.Controls.Add(this.vistaButton_cancel);
            this.Controls.Add(this.vistaButton_ok);
            this.Controls.Add(this.groupBox_lumAttenuation);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmReduceRatio";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "色域缩减";
            this.Load += new System.EventHandler(this.frmReduceRatio_Load);
            this.VisibleChanged += new System.EventHandler(this.frmReduceRatio_VisibleChanged);
            this.groupBox_lumAttenuation.ResumeLayout(false);
            this.groupBox_lumAttenuation.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_lumAttenuation;
        private System.Windows.Forms.CheckBox checkBox_syn;
        private System.Windows.Forms.HScrollBar hScrollBar_redAttennuation;
        private System.Windows.Forms.HScrollBar hScrollBar_greenAttennuation;
        private System.Windows.Forms.Label label_redAttennuation;
        private System.Windows.Forms.Label label_greenBrightness;
        private System.Windows.Forms.Label label_redBrightness;
        private System.Windows.Forms.Label label_greenAttennuation;
        private System.Windows.Forms.Label label_blueAttennuation;
        private System.Windows.Forms.HScrollBar hScrollBar_blueAttennuation;
        private System.Windows.Forms.Label label_blueBrightness;
        private Nova.NVControl.CrystalButton vistaButton_cancel;
        private Nova.NVControl.CrystalButton vistaButton_ok;
    }
}
