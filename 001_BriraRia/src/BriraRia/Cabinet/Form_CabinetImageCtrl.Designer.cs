namespace BriraRia.Cabinet
{
    partial class Form_CabinetImageCtrl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_CabinetImageCtrl));
            this.label_intensityRatio = new System.Windows.Forms.Label();
            this.hScrollBar_intensity = new System.Windows.Forms.HScrollBar();
            this.label_intensity = new System.Windows.Forms.Label();
            this.label_color = new System.Windows.Forms.Label();
            this.radioButton_green = new System.Windows.Forms.RadioButton();
            this.radioButton_white = new System.Windows.Forms.RadioButton();
            this.radioButton_blue = new System.Windows.Forms.RadioButton();
            this.radioButton_red = new System.Windows.Forms.RadioButton();
            this.btn_exit = new Nova.NVControl.CrystalButton();
            this.checkBox_enableCorrect = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radioButton_Black = new System.Windows.Forms.RadioButton();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_intensityRatio
            // 
            this.label_intensityRatio.AutoSize = true;
            this.label_intensityRatio.Location = new System.Drawing.Point(373, 56);
            this.label_intensityRatio.Name = "label_intensityRatio";
            this.label_intensityRatio.Size = new System.Drawing.Size(41, 12);
            this.label_intensityRatio.TabIndex = 99;
            this.label_intensityRatio.Text = "30/100";
            // 
            // hScrollBar_intensity
            // 
            this.hScrollBar_intensity.LargeChange = 1;
            this.hScrollBar_intensity.Location = new System.Drawing.Point(75, 56);
            this.hScrollBar_intensity.Name = "hScrollBar_intensity";
            this.hScrollBar_intensity.Size = new System.Drawing.Size(284, 17);
            this.hScrollBar_intensity.TabIndex = 96;
            this.hScrollBar_intensity.Value = 30;
            this.hScrollBar_intensity.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_intensity_Scroll);
            // 
            // label_intensity
            // 
            this.label_intensity.AutoSize = true;
            this.label_intensity.Location = new System.Drawing.Point(21, 59);
            this.label_intensity.Name = "label_intensity";
            this.label_intensity.Size = new System.Drawing.Size(35, 12);
            this.label_intensity.TabIndex = 97;
            this.label_intensity.Text = "亮度:";
            // 
            // label_color
            // 
            this.label_color.AutoSize = true;
            this.label_color.Location = new System.Drawing.Point(21, 22);
            this.label_color.Name = "label_color";
            this.label_color.Size = new System.Drawing.Size(35, 12);
            this.label_color.TabIndex = 96;
            this.label_color.Text = "颜色:";
            // 
            // radioButton_green
            // 
            this.radioButton_green.AutoSize = true;
            this.radioButton_green.Location = new System.Drawing.Point(86, 9);
            this.radioButton_green.Name = "radioButton_green";
            this.radioButton_green.Size = new System.Drawing.Size(35, 16);
            this.radioButton_green.TabIndex = 93;
            this.radioButton_green.TabStop = true;
            this.radioButton_green.Text = "绿";
            this.radioButton_green.UseVisualStyleBackColor = true;
            this.radioButton_green.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButton_white
            // 
            this.radioButton_white.AutoSize = true;
            this.radioButton_white.Location = new System.Drawing.Point(224, 9);
            this.radioButton_white.Name = "radioButton_white";
            this.radioButton_white.Size = new System.Drawing.Size(35, 16);
            this.radioButton_white.TabIndex = 95;
            this.radioButton_white.TabStop = true;
            this.radioButton_white.Text = "白";
            this.radioButton_white.UseVisualStyleBackColor = true;
            this.radioButton_white.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButton_blue
            // 
            this.radioButton_blue.AutoSize = true;
            this.radioButton_blue.Location = new System.Drawing.Point(155, 9);
            this.radioButton_blue.Name = "radioButton_blue";
            this.radioButton_blue.Size = new System.Drawing.Size(35, 16);
            this.radioButton_blue.TabIndex = 94;
            this.radioButton_blue.TabStop = true;
            this.radioButton_blue.Text = "蓝";
            this.radioButton_blue.UseVisualStyleBackColor = true;
            this.radioButton_blue.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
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
            this.radioButton_red.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // btn_exit
            // 
            this.btn_exit.BackColor = System.Drawing.Color.DodgerBlue;
            this.btn_exit.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_exit.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_exit.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_exit.ButtonCornorRadius = 3;
            this.btn_exit.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.btn_exit.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.btn_exit.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btn_exit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_exit.IsButtonFoucs = false;
            this.btn_exit.Location = new System.Drawing.Point(346, 87);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new System.Drawing.Size(68, 26);
            this.btn_exit.TabIndex = 135;
            this.btn_exit.Text = "退出";
            this.btn_exit.UseVisualStyleBackColor = false;
            this.btn_exit.Click += new System.EventHandler(this.btn_exit_Click);
            // 
            // checkBox_enableCorrect
            // 
            this.checkBox_enableCorrect.AutoSize = true;
            this.checkBox_enableCorrect.Checked = true;
            this.checkBox_enableCorrect.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_enableCorrect.Location = new System.Drawing.Point(23, 97);
            this.checkBox_enableCorrect.Name = "checkBox_enableCorrect";
            this.checkBox_enableCorrect.Size = new System.Drawing.Size(72, 16);
            this.checkBox_enableCorrect.TabIndex = 136;
            this.checkBox_enableCorrect.Text = "校正开启";
            this.checkBox_enableCorrect.UseVisualStyleBackColor = true;
            this.checkBox_enableCorrect.CheckedChanged += new System.EventHandler(this.checkBox_enableCorrection_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.radioButton_Black);
            this.panel1.Controls.Add(this.radioButton_green);
            this.panel1.Controls.Add(this.radioButton_red);
            this.panel1.Controls.Add(this.radioButton_blue);
            this.panel1.Controls.Add(this.radioButton_white);
            this.panel1.Location = new System.Drawing.Point(60, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(354, 34);
            this.panel1.TabIndex = 137;
            // 
            // radioButton_Black
            // 
            this.radioButton_Black.AutoSize = true;
            this.radioButton_Black.Location = new System.Drawing.Point(296, 9);
            this.radioButton_Black.Name = "radioButton_Black";
            this.radioButton_Black.Size = new System.Drawing.Size(35, 16);
            this.radioButton_Black.TabIndex = 96;
            this.radioButton_Black.TabStop = true;
            this.radioButton_Black.Text = "黑";
            this.radioButton_Black.UseVisualStyleBackColor = true;
            this.radioButton_Black.CheckedChanged += new System.EventHandler(this.radioButton_Black_CheckedChanged);
            // 
            // Form_CabinetImageCtrl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(437, 128);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.checkBox_enableCorrect);
            this.Controls.Add(this.btn_exit);
            this.Controls.Add(this.label_intensityRatio);
            this.Controls.Add(this.hScrollBar_intensity);
            this.Controls.Add(this.label_intensity);
            this.Controls.Add(this.label_color);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Form_CabinetImageCtrl";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "箱体画面控制";
            this.Load += new System.EventHandler(this.Form_cabinetImageCtrl_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_intensityRatio;
        private System.Windows.Forms.HScrollBar hScrollBar_intensity;
        private System.Windows.Forms.Label label_intensity;
        private System.Windows.Forms.Label label_color;
        private System.Windows.Forms.RadioButton radioButton_green;
        private System.Windows.Forms.RadioButton radioButton_white;
        private System.Windows.Forms.RadioButton radioButton_blue;
        private System.Windows.Forms.RadioButton radioButton_red;
        private Nova.NVControl.CrystalButton btn_exit;
        private System.Windows.Forms.CheckBox checkBox_enableCorrect;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton radioButton_Black;
    }
}
