namespace BriraRia.Cabinet
{
    partial class frmBLueAmendment
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_BlueAmendment = new System.Windows.Forms.GroupBox();
            this.label_YParamResult = new System.Windows.Forms.Label();
            this.label_XParamResult = new System.Windows.Forms.Label();
            this.trackBar_YRatio = new System.Windows.Forms.TrackBar();
            this.trackBar_XRatio = new System.Windows.Forms.TrackBar();
            this.label_YParam = new System.Windows.Forms.Label();
            this.label_XParam = new System.Windows.Forms.Label();
            this.crystalButton_Cancel = new Nova.NVControl.CrystalButton();
            this.crystalButton_OK = new Nova.NVControl.CrystalButton();
            this.checkBox_UseBlueAndWhiteCorrect = new System.Windows.Forms.CheckBox();
            this.groupBox_BlueAmendment.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_YRatio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_XRatio)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox_BlueAmendment
            // 
            this.groupBox_BlueAmendment.Controls.Add(this.label_YParamResult);
            this.groupBox_BlueAmendment.Controls.Add(this.label_XParamResult);
            this.groupBox_BlueAmendment.Controls.Add(this.trackBar_YRatio);
            this.groupBox_BlueAmendment.Controls.Add(this.trackBar_XRatio);
            this.groupBox_BlueAmendment.Controls.Add(this.label_YParam);
            this.groupBox_BlueAmendment.Controls.Add(this.label_XParam);
            this.groupBox_BlueAmendment.Location = new System.Drawing.Point(13, 25);
            this.groupBox_BlueAmendment.Name = "groupBox_BlueAmendment";
            this.groupBox_BlueAmendment.Size = new System.Drawing.Size(404, 122);
            this.groupBox_BlueAmendment.TabIndex = 0;
            this.groupBox_BlueAmendment.TabStop = false;
            this.groupBox_BlueAmendment.Text = "蓝色修正参数";
            // 
            // label_YParamResult
            // 
            this.label_YParamResult.AutoSize = true;
            this.label_YParamResult.Location = new System.Drawing.Point(351, 74);
            this.label_YParamResult.Name = "label_YParamResult";
            this.label_YParamResult.Size = new System.Drawing.Size(11, 12);
            this.label_YParamResult.TabIndex = 6;
            this.label_YParamResult.Text = "0";
            // 
            // label_XParamResult
            // 
            this.label_XParamResult.AutoSize = true;
            this.label_XParamResult.Location = new System.Drawing.Point(351, 37);
            this.label_XParamResult.Name = "label_XParamResult";
            this.label_XParamResult.Size = new System.Drawing.Size(23, 12);
            this.label_XParamResult.TabIndex = 5;
            this.label_XParamResult.Text = "0.5";
            // 
            // trackBar_YRatio
            // 
            this.trackBar_YRatio.Location = new System.Drawing.Point(71, 71);
            this.trackBar_YRatio.Maximum = 100;
            this.trackBar_YRatio.Name = "trackBar_YRatio";
            this.trackBar_YRatio.Size = new System.Drawing.Size(284, 45);
            this.trackBar_YRatio.TabIndex = 3;
            this.trackBar_YRatio.Scroll += new System.EventHandler(this.trackBar_YRatio_Scroll);
            // 
            // trackBar_XRatio
            // 
            this.trackBar_XRatio.Location = new System.Drawing.Point(71, 34);
            this.trackBar_XRatio.Maximum = 100;
            this.trackBar_XRatio.Name = "trackBar_XRatio";
            this.trackBar_XRatio.Size = new System.Drawing.Size(284, 45);
            this.trackBar_XRatio.TabIndex = 4;
            this.trackBar_XRatio.Scroll += new System.EventHandler(this.trackBar_XRatio_Scroll);
            // 
            // label_YParam
            // 
            this.label_YParam.AutoSize = true;
            this.label_YParam.Location = new System.Drawing.Point(18, 74);
            this.label_YParam.Name = "label_YParam";
            this.label_YParam.Size = new System.Drawing.Size(47, 12);
            this.label_YParam.TabIndex = 1;
            this.label_YParam.Text = "Y参数：";
            // 
            // label_XParam
            // 
            this.label_XParam.AutoSize = true;
            this.label_XParam.Location = new System.Drawing.Point(18, 37);
            this.label_XParam.Name = "label_XParam";
            this.label_XParam.Size = new System.Drawing.Size(47, 12);
            this.label_XParam.TabIndex = 0;
            this.label_XParam.Text = "X参数：";
            // 
            // crystalButton_Cancel
            // 
            this.crystalButton_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_Cancel.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Cancel.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_Cancel.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_Cancel.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_Cancel.ButtonCornorRadius = 3;
            this.crystalButton_Cancel.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_Cancel.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Cancel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_Cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Cancel.IsButtonFoucs = false;
            this.crystalButton_Cancel.Location = new System.Drawing.Point(350, 157);
            this.crystalButton_Cancel.Name = "crystalButton_Cancel";
            this.crystalButton_Cancel.Size = new System.Drawing.Size(64, 28);
            this.crystalButton_Cancel.TabIndex = 156;
            this.crystalButton_Cancel.Text = "取消";
            this.crystalButton_Cancel.UseVisualStyleBackColor = false;
            this.crystalButton_Cancel.Click += new System.EventHandler(this.crystalButton_Cancel_Click);
            // 
            // crystalButton_OK
            // 
            this.crystalButton_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_OK.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_OK.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_OK.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_OK.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_OK.ButtonCornorRadius = 3;
            this.crystalButton_OK.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_OK.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_OK.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_OK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_OK.IsButtonFoucs = false;
            this.crystalButton_OK.Location = new System.Drawing.Point(281, 157);
            this.crystalButton_OK.Name = "crystalButton_OK";
            this.crystalButton_OK.Size = new System.Drawing.Size(63, 28);
            this.crystalButton_OK.TabIndex = 155;
            this.crystalButton_OK.Text = "确认";
            this.crystalButton_OK.UseVisualStyleBackColor = false;
            this.crystalButton_OK.Click += new System.EventHandler(this.crystalButton_OK_Click);
            // 
            // checkBox_UseBlueAndWhiteCorrect
            // 
            this.checkBox_UseBlueAndWhiteCorrect.AutoSize = true;
            this.checkBox_UseBlueAndWhiteCorrect.Location = new System.Drawing.Point(13, 157);
            this.checkBox_UseBlueAndWhiteCorrect.Name = "checkBox_UseBlueAndWhiteCorrect";
            this.checkBox_UseBlueAndWhiteCorrect.Size = new System.Drawing.Size(96, 16);
            this.checkBox_UseBlueAndWhiteCorrect.TabIndex = 157;
            this.checkBox_UseBlueAndWhiteCorrect.Text = "启用蓝白修正";
            this.checkBox_UseBlueAndWhiteCorrect.UseVisualStyleBackColor = true;
            this.checkBox_UseBlueAndWhiteCorrect.Visible = false;
            // 
            // frmBLueAmendment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(433, 194);
            this.Controls.Add(this.checkBox_UseBlueAndWhiteCorrect);
            this.Controls.Add(this.crystalButton_Cancel);
            this.Controls.Add(this.crystalButton_OK);
            this.Controls.Add(this.groupBox_BlueAmendment);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBLueAmendment";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "蓝色修正参数设置";
            this.Load += new System.EventHandler(this.frmBLueAmendment_Load);
            this.groupBox_BlueAmendment.ResumeLayout(false);
            this.groupBox_BlueAmendment.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_YRatio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_XRatio)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_BlueAmendment;
        private System.Windows.Forms.Label label_YParam;
        private System.Windows.Forms.Label label_XParam;
        private System.Windows.Forms.TrackBar trackBar_YRatio;
        private System.Windows.Forms.TrackBar trackBar_XRatio;
        private Nova.NVControl.CrystalButton crystalButton_Cancel;
        private Nova.NVControl.CrystalButton crystalButton_OK;
        private System.Windows.Forms.Label label_XParamResult;
        private System.Windows.Forms.Label label_YParamResult;
        private System.Windows.Forms.CheckBox checkBox_UseBlueAndWhiteCorrect;
    }
}
