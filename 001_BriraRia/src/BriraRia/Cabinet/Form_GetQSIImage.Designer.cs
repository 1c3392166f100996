namespace BriraRia.Cabinet
{
    partial class Form_GetQSIImage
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_GetQSIImage));
            this.groupBox_pic = new System.Windows.Forms.GroupBox();
            this.panel = new System.Windows.Forms.Panel();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.crystalButton_end = new System.Windows.Forms.Button();
            this.crystalButton_start = new System.Windows.Forms.Button();
            this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox_pic.SuspendLayout();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox_pic
            // 
            this.groupBox_pic.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_pic.Controls.Add(this.panel);
            this.groupBox_pic.Controls.Add(this.crystalButton_end);
            this.groupBox_pic.Controls.Add(this.crystalButton_start);
            this.groupBox_pic.Location = new System.Drawing.Point(3, 2);
            this.groupBox_pic.Name = "groupBox_pic";
            this.groupBox_pic.Size = new System.Drawing.Size(867, 647);
            this.groupBox_pic.TabIndex = 75;
            this.groupBox_pic.TabStop = false;
            // 
            // panel
            // 
            this.panel.AutoScroll = true;
            this.panel.Controls.Add(this.pictureBox);
            this.panel.Location = new System.Drawing.Point(6, 38);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(855, 603);
            this.panel.TabIndex = 15;
            // 
            // pictureBox
            // 
            this.pictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureBox.Location = new System.Drawing.Point(6, 0);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(846, 597);
            this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox.TabIndex = 1;
            this.pictureBox.TabStop = false;
            this.pictureBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseMove);
            this.pictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseDown);
            this.pictureBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseUp);
            // 
            // crystalButton_end
            // 
            this.crystalButton_end.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_end.Image = global::BriraRia.Cabinet.Properties.Resources.stop;
            this.crystalButton_end.Location = new System.Drawing.Point(831, 7);
            this.crystalButton_end.Name = "crystalButton_end";
            this.crystalButton_end.Size = new System.Drawing.Size(30, 30);
            this.crystalButton_end.TabIndex = 78;
            this.crystalButton_end.Tag = "";
            this.toolTip2.SetToolTip(this.crystalButton_end, "结束采集");
            this.crystalButton_end.UseVisualStyleBackColor = true;
            this.crystalButton_end.Click += new System.EventHandler(this.crystalButton_end_Click);
            // 
            // crystalButton_start
            // 
            this.crystalButton_start.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_start.Image = global::BriraRia.Cabinet.Properties.Resources.play;
            this.crystalButton_start.Location = new System.Drawing.Point(795, 7);
            this.crystalButton_start.Name = "crystalButton_start";
            this.crystalButton_start.Size = new System.Drawing.Size(30, 30);
            this.crystalButton_start.TabIndex = 77;
            this.crystalButton_start.Tag = "";
            this.toolTip1.SetToolTip(this.crystalButton_start, "开始采集");
            this.crystalButton_start.UseVisualStyleBackColor = true;
            this.crystalButton_start.Click += new System.EventHandler(this.crystalButton_start_Click);
            // 
            // Form_GetQSIImage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(876, 651);
            this.Controls.Add(this.groupBox_pic);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Form_GetQSIImage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "图像预览";
            this.Load += new System.EventHandler(this.Form_GetQSIImage_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_GetQSIImage_FormClosing);
            this.groupBox_pic.ResumeLayout(false);
            this.panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_pic;
        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.Button crystalButton_start;
        private System.Windows.Forms.Button crystalButton_end;
        private System.Windows.Forms.ToolTip toolTip2;
        private System.Windows.Forms.PictureBox pictureBox;
        private System.Windows.Forms.ToolTip toolTip1;

    }
}
