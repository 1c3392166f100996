namespace Nova.CabinetDatabaseManager
{
    partial class UC_Simulate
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_Simulate));
            this.panel5 = new System.Windows.Forms.Panel();
            this.label20 = new System.Windows.Forms.Label();
            this.radioButton_Order = new System.Windows.Forms.RadioButton();
            this.radioButton_Random = new System.Windows.Forms.RadioButton();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label19 = new System.Windows.Forms.Label();
            this.radioButton_Gray = new System.Windows.Forms.RadioButton();
            this.radioButton_FalseColor = new System.Windows.Forms.RadioButton();
            this.radioButton_OriginalColor = new System.Windows.Forms.RadioButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label14 = new System.Windows.Forms.Label();
            this.radioButton_SimulateGreen = new System.Windows.Forms.RadioButton();
            this.radioButton_SimulateBlue = new System.Windows.Forms.RadioButton();
            this.radioButton_SimulateRed = new System.Windows.Forms.RadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label13 = new System.Windows.Forms.Label();
            this.radioButton_PaintNum = new System.Windows.Forms.RadioButton();
            this.radioButton_NoPaintNUm = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem_Total = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Curve = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Edge = new System.Windows.Forms.ToolStripMenuItem();
            this.button_ZoomOut = new System.Windows.Forms.Button();
            this.button_Large = new System.Windows.Forms.Button();
            this.button_ZoomIn = new System.Windows.Forms.Button();
            this.pictureBox_Simulate = new System.Windows.Forms.PictureBox();
            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Simulate)).BeginInit();
            this.SuspendLayout();
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.label20);
            this.panel5.Controls.Add(this.radioButton_Order);
            this.panel5.Controls.Add(this.radioButton_Random);
            this.panel5.Location = new System.Drawing.Point(4, 27);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(377, 24);
            this.panel5.TabIndex = 27;
            // 
            // label20
            // 
            this.label20.AutoEllipsis = true;
            this.label20.Location = new System.Drawing.Point(4, 5);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(65, 18);
            this.label20.TabIndex = 8;
            this.label20.Text = "拼接方式：";
            // 
            // radioButton_Order
            // 
            this.radioButton_Order.AutoEllipsis = true;
            this.radioButton_Order.Location = new System.Drawing.Point(80, 4);
            this.radioButton_Order.Name = "radioButton_Order";
            this.radioButton_Order.Size = new System.Drawing.Size(67, 18);
            this.radioButton_Order.TabIndex = 10;
            this.radioButton_Order.TabStop = true;
            this.radioButton_Order.Text = "顺序";
            this.radioButton_Order.UseVisualStyleBackColor = true;
            this.radioButton_Order.CheckedChanged += new System.EventHandler(this.radioButton_Order_CheckedChanged);
            // 
            // radioButton_Random
            // 
            this.radioButton_Random.AutoEllipsis = true;
            this.radioButton_Random.Location = new System.Drawing.Point(156, 4);
            this.radioButton_Random.Name = "radioButton_Random";
            this.radioButton_Random.Size = new System.Drawing.Size(92, 18);
            this.radioButton_Random.TabIndex = 9;
            this.radioButton_Random.TabStop = true;
            this.radioButton_Random.Text = "随机";
            this.radioButton_Random.UseVisualStyleBackColor = true;
            this.radioButton_Random.CheckedChanged += new System.EventHandler(this.radioButton_Random_CheckedChanged);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.label19);
            this.panel4.Controls.Add(this.radioButton_Gray);
            this.panel4.Controls.Add(this.radioButton_FalseColor);
            this.panel4.Controls.Add(this.radioButton_OriginalColor);
            this.panel4.Location = new System.Drawing.Point(4, 74);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(377, 27);
            this.panel4.TabIndex = 23;
            // 
            // label19
            // 
            this.label19.AutoEllipsis = true;
            this.label19.Location = new System.Drawing.Point(4, 6);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(65, 18);
            this.label19.TabIndex = 3;
            this.label19.Text = "显示模式：";
            // 
            // radioButton_Gray
            // 
            this.radioButton_Gray.AutoEllipsis = true;
            this.radioButton_Gray.Location = new System.Drawing.Point(80, 5);
            this.radioButton_Gray.Name = "radioButton_Gray";
            this.radioButton_Gray.Size = new System.Drawing.Size(67, 18);
            this.radioButton_Gray.TabIndex = 11;
            this.radioButton_Gray.TabStop = true;
            this.radioButton_Gray.Text = "灰度化";
            this.radioButton_Gray.UseVisualStyleBackColor = true;
            this.radioButton_Gray.CheckedChanged += new System.EventHandler(this.radioButton_Gray_CheckedChanged);
            // 
            // radioButton_FalseColor
            // 
            this.radioButton_FalseColor.AutoEllipsis = true;
            this.radioButton_FalseColor.Location = new System.Drawing.Point(156, 5);
            this.radioButton_FalseColor.Name = "radioButton_FalseColor";
            this.radioButton_FalseColor.Size = new System.Drawing.Size(96, 18);
            this.radioButton_FalseColor.TabIndex = 12;
            this.radioButton_FalseColor.TabStop = true;
            this.radioButton_FalseColor.Text = "伪彩色";
            this.radioButton_FalseColor.UseVisualStyleBackColor = true;
            this.radioButton_FalseColor.CheckedChanged += new System.EventHandler(this.radioButton_FalseColor_CheckedChanged);
            // 
            // radioButton_OriginalColor
            // 
            this.radioButton_OriginalColor.AutoEllipsis = true;
            this.radioButton_OriginalColor.Location = new System.Drawing.Point(258, 5);
            this.radioButton_OriginalColor.Name = "radioButton_OriginalColor";
            this.radioButton_OriginalColor.Size = new System.Drawing.Size(108, 20);
            this.radioButton_OriginalColor.TabIndex = 10;
            this.radioButton_OriginalColor.TabStop = true;
            this.radioButton_OriginalColor.Text = "原色";
            this.radioButton_OriginalColor.UseVisualStyleBackColor = true;
            this.radioButton_OriginalColor.CheckedChanged += new System.EventHandler(this.radioButton_OriginalColor_CheckedChanged);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label14);
            this.panel3.Controls.Add(this.radioButton_SimulateGreen);
            this.panel3.Controls.Add(this.radioButton_SimulateBlue);
            this.panel3.Controls.Add(this.radioButton_SimulateRed);
            this.panel3.Location = new System.Drawing.Point(4, 51);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(377, 25);
            this.panel3.TabIndex = 22;
            // 
            // label14
            // 
            this.label14.AutoEllipsis = true;
            this.label14.Location = new System.Drawing.Point(4, 5);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(65, 18);
            this.label14.TabIndex = 5;
            this.label14.Text = "屏体颜色：";
            // 
            // radioButton_SimulateGreen
            // 
            this.radioButton_SimulateGreen.AutoEllipsis = true;
            this.radioButton_SimulateGreen.Location = new System.Drawing.Point(156, 4);
            this.radioButton_SimulateGreen.Name = "radioButton_SimulateGreen";
            this.radioButton_SimulateGreen.Size = new System.Drawing.Size(83, 18);
            this.radioButton_SimulateGreen.TabIndex = 13;
            this.radioButton_SimulateGreen.TabStop = true;
            this.radioButton_SimulateGreen.Text = "绿色";
            this.radioButton_SimulateGreen.UseVisualStyleBackColor = true;
            this.radioButton_SimulateGreen.CheckedChanged += new System.EventHandler(this.radioButton_SimulateGreen_CheckedChanged);
            // 
            // radioButton_SimulateBlue
            // 
            this.radioButton_SimulateBlue.AutoEllipsis = true;
            this.radioButton_SimulateBlue.Location = new System.Drawing.Point(258, 1);
            this.radioButton_SimulateBlue.Name = "radioButton_SimulateBlue";
            this.radioButton_SimulateBlue.Size = new System.Drawing.Size(108, 21);
            this.radioButton_SimulateBlue.TabIndex = 9;
            this.radioButton_SimulateBlue.TabStop = true;
            this.radioButton_SimulateBlue.Text = "蓝色";
            this.radioButton_SimulateBlue.UseVisualStyleBackColor = true;
            this.radioButton_SimulateBlue.CheckedChanged += new System.EventHandler(this.radioButton_SimulateBlue_CheckedChanged);
            // 
            // radioButton_SimulateRed
            // 
            this.radioButton_SimulateRed.AutoEllipsis = true;
            this.radioButton_SimulateRed.Location = new System.Drawing.Point(81, 4);
            this.radioButton_SimulateRed.Name = "radioButton_SimulateRed";
            this.radioButton_SimulateRed.Size = new System.Drawing.Size(66, 18);
            this.radioButton_SimulateRed.TabIndex = 8;
            this.radioButton_SimulateRed.TabStop = true;
            this.radioButton_SimulateRed.Text = "红色";
            this.radioButton_SimulateRed.UseVisualStyleBackColor = true;
            this.radioButton_SimulateRed.CheckedChanged += new System.EventHandler(this.radioButton_SimulateRed_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label13);
            this.panel2.Controls.Add(this.radioButton_PaintNum);
            this.panel2.Controls.Add(this.radioButton_NoPaintNUm);
            this.panel2.Location = new System.Drawing.Point(4, 4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(377, 23);
            this.panel2.TabIndex = 21;
            // 
            // label13
            // 
            this.label13.AutoEllipsis = true;
            this.label13.Location = new System.Drawing.Point(3, 5);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(65, 18);
            this.label13.TabIndex = 4;
            this.label13.Text = "绘制编号：";
            // 
            // radioButton_PaintNum
            // 
            this.radioButton_PaintNum.AutoEllipsis = true;
            this.radioButton_PaintNum.Location = new System.Drawing.Point(80, 4);
            this.radioButton_PaintNum.Name = "radioButton_PaintNum";
            this.radioButton_PaintNum.Size = new System.Drawing.Size(67, 18);
            this.radioButton_PaintNum.TabIndex = 7;
            this.radioButton_PaintNum.TabStop = true;
            this.radioButton_PaintNum.Text = "是";
            this.radioButton_PaintNum.UseVisualStyleBackColor = true;
            this.radioButton_PaintNum.CheckedChanged += new System.EventHandler(this.radioButton_PaintNum_CheckedChanged);
            // 
            // radioButton_NoPaintNUm
            // 
            this.radioButton_NoPaintNUm.AutoEllipsis = true;
            this.radioButton_NoPaintNUm.Location = new System.Drawing.Point(156, 4);
            this.radioButton_NoPaintNUm.Name = "radioButton_NoPaintNUm";
            this.radioButton_NoPaintNUm.Size = new System.Drawing.Size(71, 18);
            this.radioButton_NoPaintNUm.TabIndex = 6;
            this.radioButton_NoPaintNUm.TabStop = true;
            this.radioButton_NoPaintNUm.Text = "否";
            this.radioButton_NoPaintNUm.UseVisualStyleBackColor = true;
            this.radioButton_NoPaintNUm.CheckedChanged += new System.EventHandler(this.radioButton_NoPaintNUm_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.pictureBox_Simulate);
            this.panel1.Location = new System.Drawing.Point(1, 128);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(380, 433);
            this.panel1.TabIndex = 28;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_Total,
            this.ToolStripMenuItem_Curve,
            this.ToolStripMenuItem_Edge});
            this.contextMenuStrip1.Name = "contextMenuStrip_Curve";
            this.contextMenuStrip1.Size = new System.Drawing.Size(125, 70);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // ToolStripMenuItem_Total
            // 
            this.ToolStripMenuItem_Total.Name = "ToolStripMenuItem_Total";
            this.ToolStripMenuItem_Total.Size = new System.Drawing.Size(124, 22);
            this.ToolStripMenuItem_Total.Text = "系数微调";
            this.ToolStripMenuItem_Total.Click += new System.EventHandler(this.ToolStripMenuItem_Total_Click);
            // 
            // ToolStripMenuItem_Curve
            // 
            this.ToolStripMenuItem_Curve.Name = "ToolStripMenuItem_Curve";
            this.ToolStripMenuItem_Curve.Size = new System.Drawing.Size(124, 22);
            this.ToolStripMenuItem_Curve.Text = "亮度修正";
            this.ToolStripMenuItem_Curve.Click += new System.EventHandler(this.ToolStripMenuItem_Curve_Click);
            // 
            // ToolStripMenuItem_Edge
            // 
            this.ToolStripMenuItem_Edge.Name = "ToolStripMenuItem_Edge";
            this.ToolStripMenuItem_Edge.Size = new System.Drawing.Size(124, 22);
            this.ToolStripMenuItem_Edge.Text = "边缘修正";
            this.ToolStripMenuItem_Edge.Click += new System.EventHandler(this.ToolStripMenuItem_Edge_Click);
            // 
            // button_ZoomOut
            // 
            this.button_ZoomOut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_ZoomOut.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button_ZoomOut.BackgroundImage")));
            this.button_ZoomOut.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_ZoomOut.Location = new System.Drawing.Point(345, 99);
            this.button_ZoomOut.Name = "button_ZoomOut";
            this.button_ZoomOut.Size = new System.Drawing.Size(25, 25);
            this.button_ZoomOut.TabIndex = 32;
            this.button_ZoomOut.UseVisualStyleBackColor = true;
            this.button_ZoomOut.Click += new System.EventHandler(this.button_ZoomOut_Click);
            // 
            // button_Large
            // 
            this.button_Large.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Large.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button_Large.BackgroundImage")));
            this.button_Large.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button_Large.Location = new System.Drawing.Point(294, 99);
            this.button_Large.Name = "button_Large";
            this.button_Large.Size = new System.Drawing.Size(25, 25);
            this.button_Large.TabIndex = 31;
            this.button_Large.Text = " ";
            this.button_Large.UseVisualStyleBackColor = true;
            this.button_Large.Click += new System.EventHandler(this.button_Large_Click);
            // 
            // button_ZoomIn
            // 
            this.button_ZoomIn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_ZoomIn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button_ZoomIn.BackgroundImage")));
            this.button_ZoomIn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button_ZoomIn.Location = new System.Drawing.Point(320, 99);
            this.button_ZoomIn.Name = "button_ZoomIn";
            this.button_ZoomIn.Size = new System.Drawing.Size(25, 25);
            this.button_ZoomIn.TabIndex = 30;
            this.button_ZoomIn.Text = " ";
            this.button_ZoomIn.UseVisualStyleBackColor = true;
            this.button_ZoomIn.Click += new System.EventHandler(this.button_ZoomIn_Click);
            // 
            // pictureBox_Simulate
            // 
            this.pictureBox_Simulate.ContextMenuStrip = this.contextMenuStrip1;
            this.pictureBox_Simulate.Location = new System.Drawing.Point(3, 5);
            this.pictureBox_Simulate.Name = "pictureBox_Simulate";
            this.pictureBox_Simulate.Size = new System.Drawing.Size(80, 80);
            this.pictureBox_Simulate.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_Simulate.TabIndex = 0;
            this.pictureBox_Simulate.TabStop = false;
            this.pictureBox_Simulate.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_Simulate_MouseMove);
            // 
            // UC_Simulate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.button_ZoomOut);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.button_Large);
            this.Controls.Add(this.button_ZoomIn);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Name = "UC_Simulate";
            this.Size = new System.Drawing.Size(386, 566);
            this.Load += new System.EventHandler(this.UC_Simulate_Load);
            this.panel5.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Simulate)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.RadioButton radioButton_Order;
        private System.Windows.Forms.RadioButton radioButton_Random;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.RadioButton radioButton_FalseColor;
        private System.Windows.Forms.RadioButton radioButton_Gray;
        private System.Windows.Forms.RadioButton radioButton_OriginalColor;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.RadioButton radioButton_SimulateGreen;
        private System.Windows.Forms.RadioButton radioButton_SimulateBlue;
        private System.Windows.Forms.RadioButton radioButton_SimulateRed;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.RadioButton radioButton_PaintNum;
        private System.Windows.Forms.RadioButton radioButton_NoPaintNUm;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button button_ZoomOut;
        private System.Windows.Forms.Button button_Large;
        private System.Windows.Forms.Button button_ZoomIn;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Total;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Curve;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Edge;
        private System.Windows.Forms.PictureBox pictureBox_Simulate;
    }
}
