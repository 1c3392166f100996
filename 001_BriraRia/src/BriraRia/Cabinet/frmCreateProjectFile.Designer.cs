namespace BriraRia.Cabinet
{
    partial class frmCreateProjectFile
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
            this.btn_cancel = new Nova.NVControl.CrystalButton();
            this.btn_OK = new Nova.NVControl.CrystalButton();
            this.label_FilePath = new System.Windows.Forms.Label();
            this.label_DefaultPath = new System.Windows.Forms.Label();
            this.label_FileName = new System.Windows.Forms.Label();
            this.textBox_ProjectName = new System.Windows.Forms.TextBox();
            this.linkLabel_ModifyDefaultPath = new System.Windows.Forms.LinkLabel();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.SuspendLayout();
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
            this.btn_cancel.Location = new System.Drawing.Point(288, 79);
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
            this.btn_OK.Location = new System.Drawing.Point(205, 79);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(66, 25);
            this.btn_OK.TabIndex = 202;
            this.btn_OK.Text = "确定";
            this.btn_OK.UseVisualStyleBackColor = false;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // label_FilePath
            // 
            this.label_FilePath.AutoSize = true;
            this.label_FilePath.Location = new System.Drawing.Point(13, 13);
            this.label_FilePath.Name = "label_FilePath";
            this.label_FilePath.Size = new System.Drawing.Size(65, 12);
            this.label_FilePath.TabIndex = 204;
            this.label_FilePath.Text = "文件路径：";
            // 
            // label_DefaultPath
            // 
            this.label_DefaultPath.Location = new System.Drawing.Point(84, 13);
            this.label_DefaultPath.Name = "label_DefaultPath";
            this.label_DefaultPath.Size = new System.Drawing.Size(197, 34);
            this.label_DefaultPath.TabIndex = 205;
            this.label_DefaultPath.Text = "E:\\Work\\规划使用\\箱体校正";
            // 
            // label_FileName
            // 
            this.label_FileName.AutoSize = true;
            this.label_FileName.Location = new System.Drawing.Point(12, 50);
            this.label_FileName.Name = "label_FileName";
            this.label_FileName.Size = new System.Drawing.Size(65, 12);
            this.label_FileName.TabIndex = 207;
            this.label_FileName.Text = "文件名称：";
            // 
            // textBox_ProjectName
            // 
            this.textBox_ProjectName.Location = new System.Drawing.Point(84, 46);
            this.textBox_ProjectName.MaxLength = 50;
            this.textBox_ProjectName.Name = "textBox_ProjectName";
            this.textBox_ProjectName.Size = new System.Drawing.Size(269, 21);
            this.textBox_ProjectName.TabIndex = 208;
            this.textBox_ProjectName.Text = "新建校正项目";
            // 
            // linkLabel_ModifyDefaultPath
            // 
            this.linkLabel_ModifyDefaultPath.AutoSize = true;
            this.linkLabel_ModifyDefaultPath.Location = new System.Drawing.Point(288, 12);
            this.linkLabel_ModifyDefaultPath.Name = "linkLabel_ModifyDefaultPath";
            this.linkLabel_ModifyDefaultPath.Size = new System.Drawing.Size(53, 12);
            this.linkLabel_ModifyDefaultPath.TabIndex = 209;
            this.linkLabel_ModifyDefaultPath.TabStop = true;
            this.linkLabel_ModifyDefaultPath.Text = "更改路径";
            this.linkLabel_ModifyDefaultPath.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_ModifyDefaultPath_LinkClicked);
            // 
            // frmCreateProjectFile
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(373, 116);
            this.Controls.Add(this.linkLabel_ModifyDefaultPath);
            this.Controls.Add(this.textBox_ProjectName);
            this.Controls.Add(this.label_FileName);
            this.Controls.Add(this.label_DefaultPath);
            this.Controls.Add(this.label_FilePath);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCreateProjectFile";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "新建项目文件";
            this.Load += new System.EventHandler(this.frmCreateDB_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Nova.NVControl.CrystalButton btn_cancel;
        private Nova.NVControl.CrystalButton btn_OK;
        private System.Windows.Forms.Label label_FilePath;
        private System.Windows.Forms.Label label_DefaultPath;
        private System.Windows.Forms.Label label_FileName;
        private System.Windows.Forms.TextBox textBox_ProjectName;
        private System.Windows.Forms.LinkLabel linkLabel_ModifyDefaultPath;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
    }
}
