namespace Nova.CabinetDatabaseManager
{
    partial class UC_CabinetAvgCoef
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
            this.crystalButton_ReadAvgCoefData = new Nova.Control.CrystalButton();
            this.dataGridViewAvgCoef = new System.Windows.Forms.DataGridView();
            this.Column_Number = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_CabinetName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_RR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_RG = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_RB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_GR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_GG = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_GB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_BR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_BG = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_BB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Time = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAvgCoef)).BeginInit();
            this.SuspendLayout();
            // 
            // crystalButton_ReadAvgCoefData
            // 
            this.crystalButton_ReadAvgCoefData.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_ReadAvgCoefData.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_ReadAvgCoefData.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_ReadAvgCoefData.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_ReadAvgCoefData.ButtonCornorRadius = 3;
            this.crystalButton_ReadAvgCoefData.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_ReadAvgCoefData.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_ReadAvgCoefData.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_ReadAvgCoefData.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_ReadAvgCoefData.IsButtonFoucs = false;
            this.crystalButton_ReadAvgCoefData.Location = new System.Drawing.Point(27, 18);
            this.crystalButton_ReadAvgCoefData.Name = "crystalButton_ReadAvgCoefData";
            this.crystalButton_ReadAvgCoefData.Size = new System.Drawing.Size(184, 28);
            this.crystalButton_ReadAvgCoefData.TabIndex = 50;
            this.crystalButton_ReadAvgCoefData.Text = "读取并计算平均校正系数";
            this.crystalButton_ReadAvgCoefData.Transparency = 50;
            this.crystalButton_ReadAvgCoefData.UseVisualStyleBackColor = false;
            this.crystalButton_ReadAvgCoefData.Click += new System.EventHandler(this.crystalButton_ReadData_Click);
            // 
            // dataGridViewAvgCoef
            // 
            this.dataGridViewAvgCoef.AllowUserToAddRows = false;
            this.dataGridViewAvgCoef.AllowUserToDeleteRows = false;
            this.dataGridViewAvgCoef.AllowUserToResizeColumns = false;
            this.dataGridViewAvgCoef.AllowUserToResizeRows = false;
            this.dataGridViewAvgCoef.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewAvgCoef.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewAvgCoef.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewAvgCoef.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_Number,
            this.Column_CabinetName,
            this.Column_RR,
            this.Column_RG,
            this.Column_RB,
            this.Column_GR,
            this.Column_GG,
            this.Column_GB,
            this.Column_BR,
            this.Column_BG,
            this.Column_BB,
            this.Column_Time});
            this.dataGridViewAvgCoef.Location = new System.Drawing.Point(18, 61);
            this.dataGridViewAvgCoef.Name = "dataGridViewAvgCoef";
            this.dataGridViewAvgCoef.RowHeadersVisible = false;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewAvgCoef.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewAvgCoef.RowTemplate.Height = 23;
            this.dataGridViewAvgCoef.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewAvgCoef.Size = new System.Drawing.Size(985, 653);
            this.dataGridViewAvgCoef.TabIndex = 51;
            this.dataGridViewAvgCoef.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.dataGridViewAvgCoef_SortCompare);
            this.dataGridViewAvgCoef.Sorted += new System.EventHandler(this.dataGridViewAvgCoef_Sorted);
            this.dataGridViewAvgCoef.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewAvgCoef_ColumnHeaderMouseClick);
            // 
            // Column_Number
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column_Number.DefaultCellStyle = dataGridViewCellStyle3;
            this.Column_Number.HeaderText = "序号";
            this.Column_Number.Name = "Column_Number";
            this.Column_Number.ReadOnly = true;
            this.Column_Number.Width = 70;
            // 
            // Column_CabinetName
            // 
            this.Column_CabinetName.FillWeight = 160F;
            this.Column_CabinetName.HeaderText = "箱体名称";
            this.Column_CabinetName.Name = "Column_CabinetName";
            this.Column_CabinetName.ReadOnly = true;
            this.Column_CabinetName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column_RR
            // 
            this.Column_RR.HeaderText = "AVG(R-R)";
            this.Column_RR.Name = "Column_RR";
            this.Column_RR.ReadOnly = true;
            this.Column_RR.Width = 80;
            // 
            // Column_RG
            // 
            this.Column_RG.HeaderText = "AVG(R-G)";
            this.Column_RG.Name = "Column_RG";
            this.Column_RG.ReadOnly = true;
            this.Column_RG.Width = 70;
            // 
            // Column_RB
            // 
            this.Column_RB.HeaderText = "AVG(R-B)";
            this.Column_RB.Name = "Column_RB";
            this.Column_RB.ReadOnly = true;
            this.Column_RB.Width = 70;
            // 
            // Column_GR
            // 
            this.Column_GR.HeaderText = "AVG(G-R)";
            this.Column_GR.Name = "Column_GR";
            this.Column_GR.ReadOnly = true;
            this.Column_GR.Width = 70;
            // 
            // Column_GG
            // 
            this.Column_GG.HeaderText = "AVG(G-G)";
            this.Column_GG.Name = "Column_GG";
            this.Column_GG.ReadOnly = true;
            this.Column_GG.Width = 80;
            // 
            // Column_GB
            // 
            this.Column_GB.HeaderText = "AVG(G-B)";
            this.Column_GB.Name = "Column_GB";
            this.Column_GB.ReadOnly = true;
            this.Column_GB.Width = 70;
            // 
            // Column_BR
            // 
            this.Column_BR.HeaderText = "AVG(B-R)";
            this.Column_BR.Name = "Column_BR";
            this.Column_BR.ReadOnly = true;
            this.Column_BR.Width = 70;
            // 
            // Column_BG
            // 
            this.Column_BG.HeaderText = "AVG(B-G)";
            this.Column_BG.Name = "Column_BG";
            this.Column_BG.ReadOnly = true;
            this.Column_BG.Width = 70;
            // 
            // Column_BB
            // 
            this.Column_BB.HeaderText = "AVG(B-B)";
            this.Column_BB.Name = "Column_BB";
            this.Column_BB.ReadOnly = true;
            this.Column_BB.Width = 80;
            // 
            // Column_Time
            // 
            this.Column_Time.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column_Time.HeaderText = "校正时间";
            this.Column_Time.Name = "Column_Time";
            this.Column_Time.ReadOnly = true;
            // 
            // UC_CabinetAvgCoef
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.dataGridViewAvgCoef);
            this.Controls.Add(this.crystalButton_ReadAvgCoefData);
            this.Name = "UC_CabinetAvgCoef";
            this.Size = new System.Drawing.Size(1024, 730);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAvgCoef)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private Nova.Control.CrystalButton crystalButton_ReadAvgCoefData;
        private System.Windows.Forms.DataGridView dataGridViewAvgCoef;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Number;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_CabinetName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_RR;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_RG;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_RB;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_GR;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_GG;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_GB;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_BR;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_BG;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_BB;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Time;
    }
}
