namespace BriraRia.Cabinet
{
    partial class Form_DiskLowSpace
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_DiskLowSpace));
            this.btn_ClearDisk = new VistaButtonTest.VistaButton();
            this.btn_Retry = new VistaButtonTest.VistaButton();
            this.btn_Giveup = new VistaButtonTest.VistaButton();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_ClearDisk
            // 
            this.btn_ClearDisk.BackColor = System.Drawing.Color.Transparent;
            this.btn_ClearDisk.Location = new System.Drawing.Point(164, 116);
            this.btn_ClearDisk.Name = "btn_ClearDisk";
            this.btn_ClearDisk.Size = new System.Drawing.Size(90, 32);
            this.btn_ClearDisk.TabIndex = 145;
            this.btn_ClearDisk.Text = "清理磁盘";
            this.btn_ClearDisk.Click += new System.EventHandler(this.btn_ClearDisk_Click);
            // 
            // btn_Retry
            // 
            this.btn_Retry.BackColor = System.Drawing.Color.Transparent;
            this.btn_Retry.Location = new System.Drawing.Point(260, 116);
            this.btn_Retry.Name = "btn_Retry";
            this.btn_Retry.Size = new System.Drawing.Size(90, 32);
            this.btn_Retry.TabIndex = 145;
            this.btn_Retry.Text = "重试";
            this.btn_Retry.Click += new System.EventHandler(this.btn_Retry_Click);
            // 
            // btn_Giveup
            // 
            this.btn_Giveup.BackColor = System.Drawing.Color.Transparent;
            this.btn_Giveup.Location = new System.Drawing.Point(356, 116);
            this.btn_Giveup.Name = "btn_Giveup";
            this.btn_Giveup.Size = new System.Drawing.Size(90, 32);
            this.btn_Giveup.TabIndex = 145;
            this.btn_Giveup.Text = "取消";
            this.btn_Giveup.Click += new System.EventHandler(this.btn_Giveup_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label1.Location = new System.Drawing.Point(71, 39);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(357, 14);
            this.label1.TabIndex = 146;
            this.label1.Text = "备份数据库磁盘剩余空间不足，无法继续备份，请选择：";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(18, 25);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(47, 50);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 147;
            this.pictureBox1.TabStop = false;
            // 
            // Form_DiskLowSpace
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(462, 160);
            this.ControlBox = false;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btn_Giveup);
            this.Controls.Add(this.btn_Retry);
            this.Controls.Add(this.btn_ClearDisk);
            this.ForeColor = System.Drawing.Color.AliceBlue;
            this.Name = "Form_DiskLowSpace";
            this.Text = "磁盘空间不足";
            this.Load += new System.EventHandler(this.Form_DiskLowSpace_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private VistaButtonTest.VistaButton btn_ClearDisk;
        private VistaButtonTest.VistaButton btn_Retry;
        private VistaButtonTest.VistaButton btn_Giveup;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
