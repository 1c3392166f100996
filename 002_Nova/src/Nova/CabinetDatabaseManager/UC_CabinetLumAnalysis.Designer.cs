namespace Nova.CabinetDatabaseManager
{
    partial class UC_CabinetLumAnalysis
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

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridView_LumoperateInfo = new System.Windows.Forms.DataGridView();
            this.ColorGrid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Max = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Min = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Avg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Uniformity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox_Hist = new System.Windows.Forms.GroupBox();
            this.label_histomTips = new System.Windows.Forms.Label();
            this.pictureBox_Hist = new System.Windows.Forms.PictureBox();
            this.radioButton_HistBlue = new System.Windows.Forms.RadioButton();
            this.radioButton_HistGreen = new System.Windows.Forms.RadioButton();
            this.radioButton_HistRed = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_LumoperateInfo)).BeginInit();
            this.groupBox_Hist.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Hist)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView_LumoperateInfo
            // 
            this.dataGridView_LumoperateInfo.AllowUserToAddRows = false;
            this.dataGridView_LumoperateInfo.AllowUserToDeleteRows = false;
            this.dataGridView_LumoperateInfo.AllowUserToResizeColumns = false;
            this.dataGridView_LumoperateInfo.AllowUserToResizeRows = false;
            this.dataGridView_LumoperateInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView_LumoperateInfo.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView_LumoperateInfo.BackgroundColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_LumoperateInfo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView_LumoperateInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_LumoperateInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColorGrid,
            this.Max,
            this.Min,
            this.Avg,
            this.Uniformity});
            this.dataGridView_LumoperateInfo.EnableHeadersVisualStyles = false;
            this.dataGridView_LumoperateInfo.GridColor = System.Drawing.SystemColors.Control;
            this.dataGridView_LumoperateInfo.Location = new System.Drawing.Point(32, 12);
            this.dataGridView_LumoperateInfo.Margin = new System.Windows.Forms.Padding(2);
            this.dataGridView_LumoperateInfo.Name = "dataGridView_LumoperateInfo";
            this.dataGridView_LumoperateInfo.ReadOnly = true;
            this.dataGridView_LumoperateInfo.RowHeadersVisible = false;
            this.dataGridView_LumoperateInfo.RowTemplate.Height = 27;
            this.dataGridView_LumoperateInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridView_LumoperateInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_LumoperateInfo.ShowCellErrors = false;
            this.dataGridView_LumoperateInfo.ShowCellToolTips = false;
            this.dataGridView_LumoperateInfo.ShowEditingIcon = false;
            this.dataGridView_LumoperateInfo.ShowRowErrors = false;
            this.dataGridView_LumoperateInfo.Size = new System.Drawing.Size(613, 94);
            this.dataGridView_LumoperateInfo.TabIndex = 31;
            // 
            // ColorGrid
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ColorGrid.DefaultCellStyle = dataGridViewCellStyle2;
            this.ColorGrid.HeaderText = "颜色";
            this.ColorGrid.Name = "ColorGrid";
            this.ColorGrid.ReadOnly = true;
            this.ColorGrid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Max
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Max.DefaultCellStyle = dataGridViewCellStyle3;
            this.Max.HeaderText = "最大值";
            this.Max.Name = "Max";
            this.Max.ReadOnly = true;
            this.Max.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Min
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Min.DefaultCellStyle = dataGridViewCellStyle4;
            this.Min.HeaderText = "最小值";
            this.Min.Name = "Min";
            this.Min.ReadOnly = true;
            this.Min.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Avg
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Avg.DefaultCellStyle = dataGridViewCellStyle5;
            this.Avg.HeaderText = "平均值";
            this.Avg.Name = "Avg";
            this.Avg.ReadOnly = true;
            this.Avg.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Uniformity
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Uniformity.DefaultCellStyle = dataGridViewCellStyle6;
            this.Uniformity.HeaderText = "均匀性";
            this.Uniformity.Name = "Uniformity";
            this.Uniformity.ReadOnly = true;
            this.Uniformity.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // groupBox_Hist
            // 
            this.groupBox_Hist.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_Hist.Controls.Add(this.label_histomTips);
            this.groupBox_Hist.Controls.Add(this.pictureBox_Hist);
            this.groupBox_Hist.Controls.Add(this.radioButton_HistBlue);
            this.groupBox_Hist.Controls.Add(this.radioButton_HistGreen);
            this.groupBox_Hist.Controls.Add(this.radioButton_HistRed);
            this.groupBox_Hist.Location = new System.Drawing.Point(15, 122);
            this.groupBox_Hist.Name = "groupBox_Hist";
            this.groupBox_Hist.Size = new System.Drawing.Size(645, 335);
            this.groupBox_Hist.TabIndex = 30;
            this.groupBox_Hist.TabStop = false;
            this.groupBox_Hist.Text = "亮度直方图";
            // 
            // label_histomTips
            // 
            this.label_histomTips.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_histomTips.AutoEllipsis = true;
            this.label_histomTips.BackColor = System.Drawing.Color.Transparent;
            this.label_histomTips.Location = new System.Drawing.Point(19, 307);
            this.label_histomTips.Name = "label_histomTips";
            this.label_histomTips.Size = new System.Drawing.Size(611, 20);
            this.label_histomTips.TabIndex = 32;
            this.label_histomTips.Text = "提示：图中的峰值波形越窄说明亮度的一致性越好。";
            // 
            // pictureBox_Hist
            // 
            this.pictureBox_Hist.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox_Hist.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox_Hist.Location = new System.Drawing.Point(17, 43);
            this.pictureBox_Hist.Name = "pictureBox_Hist";
            this.pictureBox_Hist.Size = new System.Drawing.Size(612, 250);
            this.pictureBox_Hist.TabIndex = 1;
            this.pictureBox_Hist.TabStop = false;
            // 
            // radioButton_HistBlue
            // 
            this.radioButton_HistBlue.AutoSize = true;
            this.radioButton_HistBlue.Location = new System.Drawing.Point(265, 21);
            this.radioButton_HistBlue.Name = "radioButton_HistBlue";
            this.radioButton_HistBlue.Size = new System.Drawing.Size(47, 16);
            this.radioButton_HistBlue.TabIndex = 0;
            this.radioButton_HistBlue.TabStop = true;
            this.radioButton_HistBlue.Text = "蓝色";
            this.radioButton_HistBlue.UseVisualStyleBackColor = true;
            this.radioButton_HistBlue.CheckedChanged += new System.EventHandler(this.radioButton_HistBlue_CheckedChanged);
            // 
            // radioButton_HistGreen
            // 
            this.radioButton_HistGreen.AutoSize = true;
            this.radioButton_HistGreen.Location = new System.Drawing.Point(148, 21);
            this.radioButton_HistGreen.Name = "radioButton_HistGreen";
            this.radioButton_HistGreen.Size = new System.Drawing.Size(47, 16);
            this.radioButton_HistGreen.TabIndex = 0;
            this.radioButton_HistGreen.TabStop = true;
            this.radioButton_HistGreen.Text = "绿色";
            this.radioButton_HistGreen.UseVisualStyleBackColor = true;
            this.radioButton_HistGreen.CheckedChanged += new System.EventHandler(this.radioButton_HistGreen_CheckedChanged);
            // 
            // radioButton_HistRed
            // 
            this.radioButton_HistRed.AutoSize = true;
            this.radioButton_HistRed.Location = new System.Drawing.Point(26, 21);
            this.radioButton_HistRed.Name = "radioButton_HistRed";
            this.radioButton_HistRed.Size = new System.Drawing.Size(47, 16);
            this.radioButton_HistRed.TabIndex = 0;
            this.radioButton_HistRed.TabStop = true;
            this.radioButton_HistRed.Text = "红色";
            this.radioButton_HistRed.UseVisualStyleBackColor = true;
            this.radioButton_HistRed.CheckedChanged += new System.EventHandler(this.radioButton_HistRed_CheckedChanged);
            // 
            // UC_CabinetLumAnalysis
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.dataGridView_LumoperateInfo);
            this.Controls.Add(this.groupBox_Hist);
            this.Name = "UC_CabinetLumAnalysis";
            this.Size = new System.Drawing.Size(674, 469);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_LumoperateInfo)).EndInit();
            this.groupBox_Hist.ResumeLayout(false);
            this.groupBox_Hist.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Hist)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridView_LumoperateInfo;
        private System.Windows.Forms.GroupBox groupBox_Hist;
        private System.Windows.Forms.Label label_histomTips;
        private System.Windows.Forms.PictureBox pictureBox_Hist;
        private System.Windows.Forms.RadioButton radioButton_HistBlue;
        private System.Windows.Forms.RadioButton radioButton_HistGreen;
        private System.Windows.Forms.RadioButton radioButton_HistRed;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColorGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn Max;
        private System.Windows.Forms.DataGridViewTextBoxColumn Min;
        private System.Windows.Forms.DataGridViewTextBoxColumn Avg;
        private System.Windows.Forms.DataGridViewTextBoxColumn Uniformity;
    }
}
