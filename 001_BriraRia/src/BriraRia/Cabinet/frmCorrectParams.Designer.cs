namespace BriraRia.Cabinet
{
    partial class frmCorrectParams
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

        private void InitializeComponent()
        {
            this.label_ModMin = new System.Windows.Forms.Label();
            this.label_ModMax = new System.Windows.Forms.Label();
            this.label_AskewMax = new System.Windows.Forms.Label();
            this.label_AskewMin = new System.Windows.Forms.Label();
            this.textBox_ModMin = new Nova.Control.FloatNumberTextbox();
            this.textBox_ModMax = new Nova.Control.FloatNumberTextbox();
            this.textBox_AskewMin = new Nova.Control.FloatNumberTextbox();
            this.textBox_AskewMax = new Nova.Control.FloatNumberTextbox();
            this.label_NmseMin = new System.Windows.Forms.Label();
            this.textBox_NMSEMin = new Nova.Control.FloatNumberTextbox();
            this.label_EdgeMin = new System.Windows.Forms.Label();
            this.textBox_EdgeMin = new Nova.Control.FloatNumberTextbox();
            this.btn_cancel = new Nova.NVControl.CrystalButton();
            this.btn_OK = new Nova.NVControl.CrystalButton();
            this.textBox_NmseMax = new Nova.Control.FloatNumberTextbox();
            this.label_NmesMax = new System.Windows.Forms.Label();
            this.textBox_EdgeMax = new Nova.Control.FloatNumberTextbox();
            this.label_EdgeMax = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label_ModMin
            // 
            this.label_ModMin.Location = new System.Drawing.Point(22, 24);
            this.label_ModMin.Name = "label_ModMin";
            this.label_ModMin.Size = new System.Drawing.Size(130, 30);
            this.label_ModMin.TabIndex = 0;
            this.label_ModMin.Text = "模块阈值最小值：";
            // 
            // label_ModMax
            // 
            this.label_ModMax.Location = new System.Drawing.Point(22, 64);
            this.label_ModMax.Name = "label_ModMax";
            this.label_ModMax.Size = new System.Drawing.Size(130, 30);
            this.label_ModMax.TabIndex = 1;
            this.label_ModMax.Text = "模块阈值最大值：";
            // 
            // label_AskewMax
            // 
            this.label_AskewMax.Location = new System.Drawing.Point(22, 144);
            this.label_AskewMax.Name = "label_AskewMax";
            this.label_AskewMax.Size = new System.Drawing.Size(130, 30);
            this.label_AskewMax.TabIndex = 3;
            this.label_AskewMax.Text = "摆歪阈值最大值：";
            // 
            // label_AskewMin
            // 
            this.label_AskewMin.Location = new System.Drawing.Point(22, 104);
            this.label_AskewMin.Name = "label_AskewMin";
            this.label_AskewMin.Size = new System.Drawing.Size(130, 30);
            this.label_AskewMin.TabIndex = 2;
            this.label_AskewMin.Text = "摆歪阈值最小值：";
            // 
            // textBox_ModMin
            // 
            this.textBox_ModMin.DecimalDigitCapacity = -1;
            this.textBox_ModMin.Location = new System.Drawing.Point(178, 21);
            this.textBox_ModMin.Name = "textBox_ModMin";
            this.textBox_ModMin.Size = new System.Drawing.Size(100, 21);
            this.textBox_ModMin.TabIndex = 4;
            this.textBox_ModMin.Text = "0";
            // 
            // textBox_ModMax
            // 
            this.textBox_ModMax.DecimalDigitCapacity = -1;
            this.textBox_ModMax.Location = new System.Drawing.Point(178, 61);
            this.textBox_ModMax.Name = "textBox_ModMax";
            this.textBox_ModMax.Size = new System.Drawing.Size(100, 21);
            this.textBox_ModMax.TabIndex = 5;
            this.textBox_ModMax.Text = "0";
            // 
            // textBox_AskewMin
            // 
            this.textBox_AskewMin.DecimalDigitCapacity = -1;
            this.textBox_AskewMin.Location = new System.Drawing.Point(178, 101);
            this.textBox_AskewMin.Name = "textBox_AskewMin";
            this.textBox_AskewMin.Size = new System.Drawing.Size(100, 21);
            this.textBox_AskewMin.TabIndex = 6;
            this.textBox_AskewMin.Text = "0";
            // 
            // textBox_AskewMax
            // 
            this.textBox_AskewMax.DecimalDigitCapacity = -1;
            this.textBox_AskewMax.Location = new System.Drawing.Point(178, 141);
            this.textBox_AskewMax.Name = "textBox_AskewMax";
            this.textBox_AskewMax.Size = new System.Drawing.Size(100, 21);
            this.textBox_AskewMax.TabIndex = 7;
            this.textBox_AskewMax.Text = "0";
            // 
            // label_NmseMin
            // 
            this.label_NmseMin.Location = new System.Drawing.Point(22, 185);
            this.label_NmseMin.Name = "label_NmseMin";
            this.label_NmseMin.Size = new System.Drawing.Size(130, 30);
            this.label_NmseMin.TabIndex = 8;
            this.label_NmseMin.Text = "均方差最小值：";
            // 
            // textBox_NMSEMin
            // 
            this.textBox_NMSEMin.DecimalDigitCapacity = -1;
            this.textBox_NMSEMin.Location = new System.Drawing.Point(178, 182);
            this.textBox_NMSEMin.Name = "textBox_NMSEMin";
            this.textBox_NMSEMin.Size = new System.Drawing.Size(100, 21);
            this.textBox_NMSEMin.TabIndex = 9;
            this.textBox_NMSEMin.Text = "0";
            // 
            // label_EdgeMin
            // 
            this.label_EdgeMin.Location = new System.Drawing.Point(22, 255);
            this.label_EdgeMin.Name = "label_EdgeMin";
            this.label_EdgeMin.Size = new System.Drawing.Size(130, 30);
            this.label_EdgeMin.TabIndex = 10;
            this.label_EdgeMin.Text = "边缘修正因子最小值：";
            // 
            // textBox_EdgeMin
            // 
            this.textBox_EdgeMin.DecimalDigitCapacity = -1;
            this.textBox_EdgeMin.Location = new System.Drawing.Point(178, 252);
            this.textBox_EdgeMin.Name = "textBox_EdgeMin";
            this.textBox_EdgeMin.Size = new System.Drawing.Size(100, 21);
            this.textBox_EdgeMin.TabIndex = 11;
            this.textBox_EdgeMin.Text = "0";
            // 
            // btn_cancel
            // 
            this.btn_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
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
            this.btn_cancel.Location = new System.Drawing.Point(214, 342);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(66, 25);
            this.btn_cancel.TabIndex = 205;
            this.btn_cancel.Text = "取消";
            this.btn_cancel.UseVisualStyleBackColor = false;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // btn_OK
            // 
            this.btn_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_OK.BackColor = System.Drawing.Color.DodgerBlue;
            this.btn_OK.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_OK.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_OK.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_OK.ButtonCornorRadius = 3;
            this.btn_OK.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.btn_OK.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.btn_OK.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btn_OK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_OK.IsButtonFoucs = false;
            this.btn_OK.Location = new System.Drawing.Point(131, 342);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(66, 25);
            this.btn_OK.TabIndex = 204;
            this.btn_OK.Text = "确定";
            this.btn_OK.UseVisualStyleBackColor = false;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // textBox_NmseMax
            // 
            this.textBox_NmseMax.DecimalDigitCapacity = -1;
            this.textBox_NmseMax.Location = new System.Drawing.Point(178, 214);
            this.textBox_NmseMax.Name = "textBox_NmseMax";
            this.textBox_NmseMax.Size = new System.Drawing.Size(100, 21);
            this.textBox_NmseMax.TabIndex = 207;
            this.textBox_NmseMax.Text = "0";
            // 
            // label_NmesMax
            // 
            this.label_NmesMax.Location = new System.Drawing.Point(22, 217);
            this.label_NmesMax.Name = "label_NmesMax";
            this.label_NmesMax.Size = new System.Drawing.Size(130, 30);
            this.label_NmesMax.TabIndex = 206;
            this.label_NmesMax.Text = "均方差最大值：";
            // 
            // textBox_EdgeMax
            // 
            this.textBox_EdgeMax.DecimalDigitCapacity = -1;
            this.textBox_EdgeMax.Location = new System.Drawing.Point(178, 288);
            this.textBox_EdgeMax.Name = "textBox_EdgeMax";
            this.textBox_EdgeMax.Size = new System.Drawing.Size(100, 21);
            this.textBox_EdgeMax.TabIndex = 209;
            this.textBox_EdgeMax.Text = "0";
            // 
            // label_EdgeMax
            // 
            this.label_EdgeMax.Location = new System.Drawing.Point(22, 291);
            this.label_EdgeMax.Name = "label_EdgeMax";
            this.label_EdgeMax.Size = new System.Drawing.Size(130, 30);
            this.label_EdgeMax.TabIndex = 208;
            this.label_EdgeMax.Text = "边缘修正因子最大值：";
            // 
            // frmCorrectParams
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(294, 379);
            this.Controls.Add(this.textBox_EdgeMax);
            this.Controls.Add(this.label_EdgeMax);
            this.Controls.Add(this.textBox_NmseMax);
            this.Controls.Add(this.label_NmesMax);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.textBox_EdgeMin);
            this.Controls.Add(this.label_EdgeMin);
            this.Controls.Add(this.textBox_NMSEMin);
            this.Controls.Add(this.label_NmseMin);
            this.Controls.Add(this.textBox_AskewMax);
            this.Controls.Add(this.textBox_AskewMin);
            this.Controls.Add(this.textBox_ModMax);
            this.Controls.Add(this.textBox_ModMin);
            this.Controls.Add(this.label_AskewMax);
            this.Controls.Add(this.label_AskewMin);
            this.Controls.Add(this.label_ModMax);
            this.Controls.Add(this.label_ModMin);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCorrectParams";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "阈值参数修改";
            this.Load += new System.EventHandler(this.frmCorrectParams_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_ModMin;
        private System.Windows.Forms.Label label_ModMax;
        private System.Windows.Forms.Label label_AskewMax;
        private System.Windows.Forms.Label label_AskewMin;
        private Nova.Control.FloatNumberTextbox textBox_ModMin;
        private Nova.Control.FloatNumberTextbox textBox_ModMax;
        private Nova.Control.FloatNumberTextbox textBox_AskewMin;
        private Nova.Control.FloatNumberTextbox textBox_AskewMax;
        private System.Windows.Forms.Label label_NmseMin;
        private Nova.Control.FloatNumberTextbox textBox_NMSEMin;
        private System.Windows.Forms.Label label_EdgeMin;
        private Nova.Control.FloatNumberTextbox textBox_EdgeMin;
        private Nova.NVControl.CrystalButton btn_cancel;
        private Nova.NVControl.CrystalButton btn_OK;
        private Nova.Control.FloatNumberTextbox textBox_NmseMax;
        private System.Windows.Forms.Label label_NmesMax;
        private Nova.Control.FloatNumberTextbox textBox_EdgeMax;
        private System.Windows.Forms.Label label_EdgeMax;
    }
}
