namespace BriraRia.Cabinet
{
    partial class Form_InputTemperature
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
            this.label1 = new System.Windows.Forms.Label();
            this.btn = new Nova.NVControl.CrystalButton();
            this.crystalButton_Ok = new Nova.NVControl.CrystalButton();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(39, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(113, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "请输入当前温度值：";
            // 
            // btn
            // 
            this.btn.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btn.BackColor = System.Drawing.Color.DodgerBlue;
            this.btn.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn.ButtonCornorRadius = 3;
            this.btn.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.btn.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.btn.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn.IsButtonFoucs = false;
            this.btn.Location = new System.Drawing.Point(313, 90);
            this.btn.Name = "btn";
            this.btn.Size = new System.Drawing.Size(78, 32);
            this.btn.TabIndex = 159;
            this.btn.Text = "取消";
            this.btn.UseVisualStyleBackColor = false;
            this.btn.Click += new System.EventHandler(this.btn_Click);
            // 
            // crystalButton_Ok
            // 
            this.crystalButton_Ok.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.crystalButton_Ok.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Ok.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_Ok.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_Ok.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_Ok.ButtonCornorRadius = 3;
            this.crystalButton_Ok.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_Ok.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Ok.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_Ok.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Ok.IsButtonFoucs = false;
            this.crystalButton_Ok.Location = new System.Drawing.Point(222, 90);
            this.crystalButton_Ok.Name = "crystalButton_Ok";
            this.crystalButton_Ok.Size = new System.Drawing.Size(78, 32);
            this.crystalButton_Ok.TabIndex = 160;
            this.crystalButton_Ok.Text = "确定";
            this.crystalButton_Ok.UseVisualStyleBackColor = false;
            this.crystalButton_Ok.Click += new System.EventHandler(this.crystalButton_Ok_Click);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(167, 36);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(122, 21);
            this.textBox1.TabIndex = 161;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(295, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 162;
            this.label2.Text = "℃";
            // 
            // Form_InputTemperature
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(420, 134);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.crystalButton_Ok);
            this.Controls.Add(this.btn);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_InputTemperature";
            this.Text = "当前箱体温度值";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private Nova.NVControl.CrystalButton btn;
        private Nova.NVControl.CrystalButton crystalButton_Ok;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label2;
    }
}
