namespace BriraRia.Cabinet
{
    partial class frmConfirmExceptionOpertion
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
            this.lblExceptionMessage = new System.Windows.Forms.Label();
            this.lblNotice = new System.Windows.Forms.Label();
            this.crystalButton_OK = new Nova.NVControl.CrystalButton();
            this.rbtnCreateDB = new System.Windows.Forms.RadioButton();
            this.rbtnContinueNotCreateDB = new System.Windows.Forms.RadioButton();
            this.rbtnClearExcetionNotCreateDB = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // lblExceptionMessage
            // 
            this.lblExceptionMessage.Location = new System.Drawing.Point(20, 29);
            this.lblExceptionMessage.Name = "lblExceptionMessage";
            this.lblExceptionMessage.Size = new System.Drawing.Size(419, 41);
            this.lblExceptionMessage.TabIndex = 0;
            this.lblExceptionMessage.Text = "连续出现3次箱体亮度异常异常 ，请检查校正环境是否被破坏。";
            this.lblExceptionMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNotice
            // 
            this.lblNotice.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblNotice.ForeColor = System.Drawing.Color.Red;
            this.lblNotice.Location = new System.Drawing.Point(16, 9);
            this.lblNotice.Name = "lblNotice";
            this.lblNotice.Size = new System.Drawing.Size(102, 20);
            this.lblNotice.TabIndex = 1;
            this.lblNotice.Text = "注意";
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
            this.crystalButton_OK.Location = new System.Drawing.Point(365, 147);
            this.crystalButton_OK.Name = "crystalButton_OK";
            this.crystalButton_OK.Size = new System.Drawing.Size(63, 28);
            this.crystalButton_OK.TabIndex = 155;
            this.crystalButton_OK.Text = "确定";
            this.crystalButton_OK.UseVisualStyleBackColor = false;
            this.crystalButton_OK.Click += new System.EventHandler(this.crystalButton_OK_Click);
            // 
            // rbtnCreateDB
            // 
            this.rbtnCreateDB.AutoSize = true;
            this.rbtnCreateDB.Checked = true;
            this.rbtnCreateDB.Location = new System.Drawing.Point(20, 80);
            this.rbtnCreateDB.Name = "rbtnCreateDB";
            this.rbtnCreateDB.Size = new System.Drawing.Size(203, 16);
            this.rbtnCreateDB.TabIndex = 157;
            this.rbtnCreateDB.TabStop = true;
            this.rbtnCreateDB.Text = "校正环境被破坏，重新创建数据库";
            this.rbtnCreateDB.UseVisualStyleBackColor = true;
            this.rbtnCreateDB.Click += new System.EventHandler(this.rbtnClearExcetionNotCreateDB_Click);
            // 
            // rbtnContinueNotCreateDB
            // 
            this.rbtnContinueNotCreateDB.AutoSize = true;
            this.rbtnContinueNotCreateDB.Location = new System.Drawing.Point(20, 106);
            this.rbtnContinueNotCreateDB.Name = "rbtnContinueNotCreateDB";
            this.rbtnContinueNotCreateDB.Size = new System.Drawing.Size(155, 16);
            this.rbtnContinueNotCreateDB.TabIndex = 158;
            this.rbtnContinueNotCreateDB.TabStop = true;
            this.rbtnContinueNotCreateDB.Text = "继续校正，不创建数据库";
            this.rbtnContinueNotCreateDB.UseVisualStyleBackColor = true;
            this.rbtnContinueNotCreateDB.Click += new System.EventHandler(this.rbtnClearExcetionNotCreateDB_Click);
            // 
            // rbtnClearExcetionNotCreateDB
            // 
            this.rbtnClearExcetionNotCreateDB.AutoSize = true;
            this.rbtnClearExcetionNotCreateDB.Location = new System.Drawing.Point(20, 131);
            this.rbtnClearExcetionNotCreateDB.Name = "rbtnClearExcetionNotCreateDB";
            this.rbtnClearExcetionNotCreateDB.Size = new System.Drawing.Size(203, 16);
            this.rbtnClearExcetionNotCreateDB.TabIndex = 159;
            this.rbtnClearExcetionNotCreateDB.TabStop = true;
            this.rbtnClearExcetionNotCreateDB.Text = "清除当前错误状态，不创建数据库";
            this.rbtnClearExcetionNotCreateDB.UseVisualStyleBackColor = true;
            this.rbtnClearExcetionNotCreateDB.Click += new System.EventHandler(this.rbtnClearExcetionNotCreateDB_Click);
            // 
            // frmConfirmExceptionOpertion
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(451, 187);
            this.Controls.Add(this.rbtnClearExcetionNotCreateDB);
            this.Controls.Add(this.rbtnContinueNotCreateDB);
            this.Controls.Add(this.rbtnCreateDB);
            this.Controls.Add(this.crystalButton_OK);
            this.Controls.Add(this.lblNotice);
            this.Controls.Add(this.lblExceptionMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmConfirmExceptionOpertion";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "箱体异常处理";
            this.Load += new System.EventHandler(this.frmConfirmExceptionOpertion_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmConfirmExceptionOpertion_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblExceptionMessage;
        private System.Windows.Forms.Label lblNotice;
        private Nova.NVControl.CrystalButton crystalButton_OK;
        private System.Windows.Forms.RadioButton rbtnCreateDB;
        private System.Windows.Forms.RadioButton rbtnContinueNotCreateDB;
        private System.Windows.Forms.RadioButton rbtnClearExcetionNotCreateDB;
    }
}
