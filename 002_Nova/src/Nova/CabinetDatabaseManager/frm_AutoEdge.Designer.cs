namespace Nova.CabinetDatabaseManager
{
    partial class frm_AutoEdge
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_AutoEdge));
            this.checkBox_Blue = new System.Windows.Forms.CheckBox();
            this.checkBox_Green = new System.Windows.Forms.CheckBox();
            this.button_Cancel = new Nova.Control.CrystalButton();
            this.button_OK = new Nova.Control.CrystalButton();
            this.button_Simulate = new Nova.Control.CrystalButton();
            this.button_ComputeEdge = new Nova.Control.CrystalButton();
            this.dataGridView_CabinetList = new System.Windows.Forms.DataGridView();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView_Edge = new System.Windows.Forms.DataGridView();
            this.Color1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Top1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Bottom1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Left1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Right1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.checkBox_Red = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label_Autopublictip = new System.Windows.Forms.Label();
            this.uC_Simulate1 = new Nova.CabinetDatabaseManager.UC_Simulate();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_CabinetList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Edge)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBox_Blue
            // 
            this.checkBox_Blue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBox_Blue.AutoSize = true;
            this.checkBox_Blue.Location = new System.Drawing.Point(457, 16);
            this.checkBox_Blue.Name = "checkBox_Blue";
            this.checkBox_Blue.Size = new System.Drawing.Size(48, 16);
            this.checkBox_Blue.TabIndex = 207;
            this.checkBox_Blue.Text = "蓝色";
            this.checkBox_Blue.UseVisualStyleBackColor = true;
            // 
            // checkBox_Green
            // 
            this.checkBox_Green.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBox_Green.AutoSize = true;
            this.checkBox_Green.Location = new System.Drawing.Point(373, 17);
            this.checkBox_Green.Name = "checkBox_Green";
            this.checkBox_Green.Size = new System.Drawing.Size(48, 16);
            this.checkBox_Green.TabIndex = 208;
            this.checkBox_Green.Text = "绿色";
            this.checkBox_Green.UseVisualStyleBackColor = true;
            // 
            // button_Cancel
            // 
            this.button_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Cancel.BackColor = System.Drawing.Color.DodgerBlue;
            this.button_Cancel.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.button_Cancel.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.button_Cancel.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.button_Cancel.ButtonCornorRadius = 3;
            this.button_Cancel.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.button_Cancel.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.button_Cancel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.button_Cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_Cancel.IsButtonFoucs = false;
            this.button_Cancel.Location = new System.Drawing.Point(477, 643);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(75, 23);
            this.button_Cancel.TabIndex = 205;
            this.button_Cancel.Text = "取消";
            this.button_Cancel.Transparency = 50;
            this.button_Cancel.UseVisualStyleBackColor = false;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // button_OK
            // 
            this.button_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_OK.BackColor = System.Drawing.Color.DodgerBlue;
            this.button_OK.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.button_OK.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.button_OK.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.button_OK.ButtonCornorRadius = 3;
            this.button_OK.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.button_OK.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.button_OK.ForeColor = System.Drawing.Color.MidnightBlue;
            this.button_OK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_OK.IsButtonFoucs = false;
            this.button_OK.Location = new System.Drawing.Point(396, 643);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(75, 23);
            this.button_OK.TabIndex = 202;
            this.button_OK.Text = "确定";
            this.button_OK.Transparency = 50;
            this.button_OK.UseVisualStyleBackColor = false;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_Simulate
            // 
            this.button_Simulate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Simulate.BackColor = System.Drawing.Color.DodgerBlue;
            this.button_Simulate.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.button_Simulate.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.button_Simulate.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.button_Simulate.ButtonCornorRadius = 3;
            this.button_Simulate.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.button_Simulate.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.button_Simulate.ForeColor = System.Drawing.Color.MidnightBlue;
            this.button_Simulate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_Simulate.IsButtonFoucs = false;
            this.button_Simulate.Location = new System.Drawing.Point(477, 40);
            this.button_Simulate.Name = "button_Simulate";
            this.button_Simulate.Size = new System.Drawing.Size(75, 23);
            this.button_Simulate.TabIndex = 203;
            this.button_Simulate.Text = "仿真";
            this.button_Simulate.Transparency = 50;
            this.button_Simulate.UseVisualStyleBackColor = false;
            this.button_Simulate.Click += new System.EventHandler(this.button_Simulate_Click);
            // 
            // button_ComputeEdge
            // 
            this.button_ComputeEdge.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_ComputeEdge.BackColor = System.Drawing.Color.DodgerBlue;
            this.button_ComputeEdge.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.button_ComputeEdge.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.button_ComputeEdge.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.button_ComputeEdge.ButtonCornorRadius = 3;
            this.button_ComputeEdge.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.button_ComputeEdge.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.button_ComputeEdge.ForeColor = System.Drawing.Color.MidnightBlue;
            this.button_ComputeEdge.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_ComputeEdge.IsButtonFoucs = false;
            this.button_ComputeEdge.Location = new System.Drawing.Point(396, 40);
            this.button_ComputeEdge.Name = "button_ComputeEdge";
            this.button_ComputeEdge.Size = new System.Drawing.Size(75, 23);
            this.button_ComputeEdge.TabIndex = 204;
            this.button_ComputeEdge.Text = "生成";
            this.button_ComputeEdge.Transparency = 50;
            this.button_ComputeEdge.UseVisualStyleBackColor = false;
            this.button_ComputeEdge.Click += new System.EventHandler(this.button_ComputeEdge_Click);
            // 
            // dataGridView_CabinetList
            // 
            this.dataGridView_CabinetList.AllowUserToAddRows = false;
            this.dataGridView_CabinetList.AllowUserToDeleteRows = false;
            this.dataGridView_CabinetList.AllowUserToResizeColumns = false;
            this.dataGridView_CabinetList.AllowUserToResizeRows = false;
            this.dataGridView_CabinetList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.dataGridView_CabinetList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dataGridView_CabinetList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView_CabinetList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_CabinetList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.NullValue = "0";
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView_CabinetList.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView_CabinetList.Location = new System.Drawing.Point(12, 12);
            this.dataGridView_CabinetList.Name = "dataGridView_CabinetList";
            this.dataGridView_CabinetList.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_CabinetList.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView_CabinetList.RowHeadersVisible = false;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.AliceBlue;
            this.dataGridView_CabinetList.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridView_CabinetList.RowTemplate.Height = 23;
            this.dataGridView_CabinetList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridView_CabinetList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_CabinetList.Size = new System.Drawing.Size(104, 627);
            this.dataGridView_CabinetList.TabIndex = 201;
            // 
            // ID
            // 
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.LightSkyBlue;
            this.ID.DefaultCellStyle = dataGridViewCellStyle5;
            this.ID.FillWeight = 23.22508F;
            this.ID.HeaderText = "箱体ID";
            this.ID.Name = "ID";
            this.ID.ReadOnly = true;
            this.ID.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridView_Edge
            // 
            this.dataGridView_Edge.AllowUserToAddRows = false;
            this.dataGridView_Edge.AllowUserToDeleteRows = false;
            this.dataGridView_Edge.AllowUserToResizeColumns = false;
            this.dataGridView_Edge.AllowUserToResizeRows = false;
            this.dataGridView_Edge.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView_Edge.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dataGridView_Edge.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridView_Edge.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_Edge.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Color1,
            this.Top1,
            this.Bottom1,
            this.Left1,
            this.Right1});
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle7.NullValue = "0";
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView_Edge.DefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridView_Edge.Location = new System.Drawing.Point(128, 69);
            this.dataGridView_Edge.MultiSelect = false;
            this.dataGridView_Edge.Name = "dataGridView_Edge";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_Edge.RowHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.dataGridView_Edge.RowHeadersVisible = false;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridView_Edge.RowsDefaultCellStyle = dataGridViewCellStyle9;
            this.dataGridView_Edge.RowTemplate.Height = 23;
            this.dataGridView_Edge.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dataGridView_Edge.Size = new System.Drawing.Size(433, 92);
            this.dataGridView_Edge.TabIndex = 200;
            this.dataGridView_Edge.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridView_Edge_CellValidating);
            // 
            // Color1
            // 
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.LightSkyBlue;
            this.Color1.DefaultCellStyle = dataGridViewCellStyle10;
            this.Color1.FillWeight = 90.09007F;
            this.Color1.HeaderText = "颜色";
            this.Color1.Name = "Color1";
            this.Color1.ReadOnly = true;
            this.Color1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Color1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Top1
            // 
            this.Top1.FillWeight = 82.66495F;
            this.Top1.HeaderText = "上边";
            this.Top1.Name = "Top1";
            this.Top1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Top1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Bottom1
            // 
            this.Bottom1.DataPropertyName = "Bottom";
            this.Bottom1.FillWeight = 92.10174F;
            this.Bottom1.HeaderText = "下边";
            this.Bottom1.Name = "Bottom1";
            this.Bottom1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Bottom1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Left1
            // 
            this.Left1.DataPropertyName = "Left";
            this.Left1.FillWeight = 103.654F;
            this.Left1.HeaderText = "左边";
            this.Left1.Name = "Left1";
            this.Left1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Left1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Right1
            // 
            this.Right1.FillWeight = 131.4892F;
            this.Right1.HeaderText = "右边";
            this.Right1.Name = "Right1";
            // 
            // checkBox_Red
            // 
            this.checkBox_Red.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBox_Red.AutoSize = true;
            this.checkBox_Red.Location = new System.Drawing.Point(289, 16);
            this.checkBox_Red.Name = "checkBox_Red";
            this.checkBox_Red.Size = new System.Drawing.Size(48, 16);
            this.checkBox_Red.TabIndex = 209;
            this.checkBox_Red.Text = "红色";
            this.checkBox_Red.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoEllipsis = true;
            this.label3.Location = new System.Drawing.Point(143, 17);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(137, 37);
            this.label3.TabIndex = 206;
            this.label3.Text = "请选择需要生成的颜色：";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.uC_Simulate1);
            this.groupBox1.Location = new System.Drawing.Point(128, 195);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(433, 444);
            this.groupBox1.TabIndex = 210;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "仿真图像";
            // 
            // label_Autopublictip
            // 
            this.label_Autopublictip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label_Autopublictip.AutoEllipsis = true;
            this.label_Autopublictip.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Autopublictip.Location = new System.Drawing.Point(138, 170);
            this.label_Autopublictip.Name = "label_Autopublictip";
            this.label_Autopublictip.Size = new System.Drawing.Size(423, 20);
            this.label_Autopublictip.TabIndex = 211;
            this.label_Autopublictip.Text = "说明：“N/A”表示无法计算，可能校正系数全为0！";
            // 
            // uC_Simulate1
            // 
            this.uC_Simulate1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uC_Simulate1.Location = new System.Drawing.Point(6, 20);
            this.uC_Simulate1.Name = "uC_Simulate1";
            this.uC_Simulate1.RightHand = true;
            this.uC_Simulate1.SelectedCabinet = null;
            this.uC_Simulate1.Size = new System.Drawing.Size(421, 418);
            this.uC_Simulate1.TabIndex = 0;
            // 
            // frm_AutoEdge
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(573, 672);
            this.Controls.Add(this.label_Autopublictip);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.checkBox_Blue);
            this.Controls.Add(this.checkBox_Green);
            this.Controls.Add(this.checkBox_Red);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Simulate);
            this.Controls.Add(this.button_ComputeEdge);
            this.Controls.Add(this.dataGridView_CabinetList);
            this.Controls.Add(this.dataGridView_Edge);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frm_AutoEdge";
            this.Text = "自动生成公共边缘修正因子";
            this.Load += new System.EventHandler(this.frm_AutoEdge_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_CabinetList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Edge)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.CheckBox checkBox_Blue;
        private System.Windows.Forms.CheckBox checkBox_Green;
        private Nova.Control.CrystalButton button_Cancel;
        private Nova.Control.CrystalButton button_OK;
        private Nova.Control.CrystalButton button_Simulate;
        private Nova.Control.CrystalButton button_ComputeEdge;
        private System.Windows.Forms.DataGridView dataGridView_CabinetList;
        private System.Windows.Forms.DataGridView dataGridView_Edge;
        private System.Windows.Forms.CheckBox checkBox_Red;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Color1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Top1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Bottom1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Left1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Right1;
        private System.Windows.Forms.GroupBox groupBox1;
        private UC_Simulate uC_Simulate1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.Label label_Autopublictip;
    }
}
