namespace BriraRia.Cabinet
{
    partial class Form_FileName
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_FileName));
            this.label_instruction = new System.Windows.Forms.Label();
            this.textBox_targetsBackUpFileName = new System.Windows.Forms.TextBox();
            this.btn_OK = new Nova.NVControl.CrystalButton();
            this.btn_cancel = new Nova.NVControl.CrystalButton();
            this.SuspendLayout();
            // 
            // label_instruction
            // 
            this.label_instruction.AutoSize = true;
            this.label_instruction.Location = new System.Drawing.Point(14, 17);
            this.label_instruction.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_instruction.Name = "label_instruction";
            this.label_instruction.Size = new System.Drawing.Size(101, 12);
            this.label_instruction.TabIndex = 0;
            this.label_instruction.Text = "请输入文件名称：";
            // 
            // textBox_targetsBackUpFileName
            // 
            this.textBox_targetsBackUpFileName.Location = new System.Drawing.Point(16, 38);
            this.textBox_targetsBackUpFileName.Margin = new System.Windows.Forms.Padding(2);
            this.textBox_targetsBackUpFileName.MaxLength = 30;
            this.textBox_targetsBackUpFileName.Name = "textBox_targetsBackUpFileName";
            this.textBox_targetsBackUpFileName.Size = new System.Drawing.Size(244, 21);
            this.textBox_targetsBackUpFileName.TabIndex = 1;
            this.textBox_targetsBackUpFileName.Text = "TargetsBackUp";
            this.textBox_targetsBackUpFileName.TextChanged += new System.EventHandler(this.textBox_targetsBackUpFileName_TextChanged);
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
            this.btn_OK.Location = new System.Drawing.Point(108, 72);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(66, 25);
            this.btn_OK.TabIndex = 200;
            this.btn_OK.Text = "确定";
            this.btn_OK.UseVisualStyleBackColor = false;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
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
            this.btn_cancel.Location = new System.Drawing.Point(191, 72);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(66, 25);
            this.btn_cancel.TabIndex = 201;
            this.btn_cancel.Text = "取消";
            this.btn_cancel.UseVisualStyleBackColor = false;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // Form_FileName
            // 
            this.AcceptButton = this.btn_OK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(269, 108);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.textBox_targetsBackUpFileName);
            this.Controls.Add(this.label_instruction);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_FileName";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "文件名称";
            this.Load += new System.EventHandler(this.Form_FileName_Load);
            this.Shown += new System.EventHandler(this.Form_FileName_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_FileName_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_instruction;
        private System.Windows.Forms.TextBox textBox_targetsBackUpFileName;
        private Nova.NVControl.CrystalButton btn_OK;
        private Nova.NVControl.CrystalButton btn_cancel;
    }
}
