namespace BriraRia.Cabinet
{
    partial class frmComputePublicParamSelect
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmComputePublicParamSelect));
            this.label_selectInfo = new System.Windows.Forms.Label();
            this.rbtnContinue = new System.Windows.Forms.RadioButton();
            this.rbtnConstraint = new System.Windows.Forms.RadioButton();
            this.rbtnCorrectFiveAndTitle = new System.Windows.Forms.RadioButton();
            this.btn_cancel = new Nova.NVControl.CrystalButton();
            this.btn_OK = new Nova.NVControl.CrystalButton();
            this.SuspendLayout();
            // 
            // label_selectInfo
            // 
            this.label_selectInfo.Location = new System.Drawing.Point(44, 21);
            this.label_selectInfo.Name = "label_selectInfo";
            this.label_selectInfo.Size = new System.Drawing.Size(271, 40);
            this.label_selectInfo.TabIndex = 0;
            this.label_selectInfo.Text = "当公共参数目前还没有生成，请选择处理方式：";
            // 
            // rbtnContinue
            // 
            this.rbtnContinue.Location = new System.Drawing.Point(46, 52);
            this.rbtnContinue.Name = "rbtnContinue";
            this.rbtnContinue.Size = new System.Drawing.Size(260, 41);
            this.rbtnContinue.TabIndex = 1;
            this.rbtnContinue.TabStop = true;
            this.rbtnContinue.Text = "继续校正，下一个箱体会再提示此信息";
            this.rbtnContinue.UseVisualStyleBackColor = true;
            // 
            // rbtnConstraint
            // 
            this.rbtnConstraint.Location = new System.Drawing.Point(46, 92);
            this.rbtnConstraint.Name = "rbtnConstraint";
            this.rbtnConstraint.Size = new System.Drawing.Size(260, 41);
            this.rbtnConstraint.TabIndex = 2;
            this.rbtnConstraint.TabStop = true;
            this.rbtnConstraint.Text = "强制生成公共参数";
            this.rbtnConstraint.UseVisualStyleBackColor = true;
            // 
            // rbtnCorrectFiveAndTitle
            // 
            this.rbtnCorrectFiveAndTitle.Location = new System.Drawing.Point(46, 136);
            this.rbtnCorrectFiveAndTitle.Name = "rbtnCorrectFiveAndTitle";
            this.rbtnCorrectFiveAndTitle.Size = new System.Drawing.Size(260, 33);
            this.rbtnCorrectFiveAndTitle.TabIndex = 3;
            this.rbtnCorrectFiveAndTitle.TabStop = true;
            this.rbtnCorrectFiveAndTitle.Text = "继续校正5个箱体之后，再进行提示";
            this.rbtnCorrectFiveAndTitle.UseVisualStyleBackColor = true;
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
            this.btn_cancel.Location = new System.Drawing.Point(255, 183);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(66, 25);
            this.btn_cancel.TabIndex = 203;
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
            this.btn_OK.Location = new System.Drawing.Point(172, 183);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(66, 25);
            this.btn_OK.TabIndex = 202;
            this.btn_OK.Text = "确定";
            this.btn_OK.UseVisualStyleBackColor = false;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // frmComputePublicParamSelect
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(344, 220);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.rbtnCorrectFiveAndTitle);
            this.Controls.Add(this.rbtnConstraint);
            this.Controls.Add(this.rbtnContinue);
            this.Controls.Add(this.label_selectInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmComputePublicParamSelect";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "公共参数生成选择";
            this.Load += new System.EventHandler(this.frmComputePublicParamSelect_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label_selectInfo;
        private System.Windows.Forms.RadioButton rbtnContinue;
        private System.Windows.Forms.RadioButton rbtnConstraint;
        private System.Windows.Forms.RadioButton rbtnCorrectFiveAndTitle;
        private Nova.NVControl.CrystalButton btn_cancel;
        private Nova.NVControl.CrystalButton btn_OK;
    }
}
