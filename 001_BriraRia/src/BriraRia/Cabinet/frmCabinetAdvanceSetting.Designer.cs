namespace BriraRia.Cabinet
{
    partial class frmCabinetAdvanceSetting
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCabinetAdvanceSetting));
            this.btn_ok = new Nova.NVControl.CrystalButton();
            this.label_figure = new System.Windows.Forms.Label();
            this.label_cabResolution = new System.Windows.Forms.Label();
            this.btn_setCabCoeSize = new Nova.NVControl.CrystalButton();
            this.btn_imgTest = new Nova.NVControl.CrystalButton();
            this.label_cabPixRows = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label_TLColRow = new System.Windows.Forms.Label();
            this.label_cabPixCols = new System.Windows.Forms.Label();
            this.label_TLCol = new System.Windows.Forms.Label();
            this.label_TLRow = new System.Windows.Forms.Label();
            this.groupBox_UnitSize = new System.Windows.Forms.GroupBox();
            this.numericUpDownWithoutNull_UnitRow = new Nova.Control.NumericUpDownWithoutNull();
            this.numericUpDownWithoutNull_UnitCol = new Nova.Control.NumericUpDownWithoutNull();
            this.lblBigBaseUintRow = new System.Windows.Forms.Label();
            this.lblBigBaseUintCol = new System.Windows.Forms.Label();
            this.groupBox_cabInfo = new System.Windows.Forms.GroupBox();
            this.numericUpDown_cabCoeStartCol = new System.Windows.Forms.NumericUpDownEx();
            this.numericUpDown_cabcoefCols = new System.Windows.Forms.NumericUpDownEx();
            this.numericUpDown_cabCoeRows = new System.Windows.Forms.NumericUpDownEx();
            this.numericUpDown_cabCoeStartRow = new System.Windows.Forms.NumericUpDownEx();
            this.groupBox_JointSetting = new System.Windows.Forms.GroupBox();
            this.numericUpDown_CabinetRowsCount = new Nova.Control.NumericUpDownWithoutNull();
            this.numericUpDown_CabinetColsCount = new Nova.Control.NumericUpDownWithoutNull();
            this.label_CabinetRowsCount = new System.Windows.Forms.Label();
            this.label_CabinetColCount = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox_UnitSize.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWithoutNull_UnitRow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWithoutNull_UnitCol)).BeginInit();
            this.groupBox_cabInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_cabCoeStartCol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_cabcoefCols)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_cabCoeRows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_cabCoeStartRow)).BeginInit();
            this.groupBox_JointSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CabinetRowsCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CabinetColsCount)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_ok
            // 
            this.btn_ok.BackColor = System.Drawing.Color.DodgerBlue;
            this.btn_ok.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_ok.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_ok.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_ok.ButtonCornorRadius = 3;
            this.btn_ok.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.btn_ok.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.btn_ok.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btn_ok.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_ok.IsButtonFoucs = false;
            this.btn_ok.Location = new System.Drawing.Point(467, 291);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(77, 33);
            this.btn_ok.TabIndex = 118;
            this.btn_ok.Text = "确定";
            this.btn_ok.UseVisualStyleBackColor = false;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // label_figure
            // 
            this.label_figure.Location = new System.Drawing.Point(376, 18);
            this.label_figure.Name = "label_figure";
            this.label_figure.Size = new System.Drawing.Size(77, 37);
            this.label_figure.TabIndex = 110;
            this.label_figure.Text = "坐标示意图：";
            this.label_figure.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_cabResolution
            // 
            this.label_cabResolution.Location = new System.Drawing.Point(18, 26);
            this.label_cabResolution.Name = "label_cabResolution";
            this.label_cabResolution.Size = new System.Drawing.Size(117, 36);
            this.label_cabResolution.TabIndex = 102;
            this.label_cabResolution.Text = "待校正区域分辨率:";
            this.label_cabResolution.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn_setCabCoeSize
            // 
            this.btn_setCabCoeSize.BackColor = System.Drawing.Color.DodgerBlue;
            this.btn_setCabCoeSize.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_setCabCoeSize.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_setCabCoeSize.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_setCabCoeSize.ButtonCornorRadius = 3;
            this.btn_setCabCoeSize.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.btn_setCabCoeSize.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.btn_setCabCoeSize.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btn_setCabCoeSize.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_setCabCoeSize.IsButtonFoucs = false;
            this.btn_setCabCoeSize.Location = new System.Drawing.Point(363, 87);
            this.btn_setCabCoeSize.Name = "btn_setCabCoeSize";
            this.btn_setCabCoeSize.Size = new System.Drawing.Size(77, 32);
            this.btn_setCabCoeSize.TabIndex = 100;
            this.btn_setCabCoeSize.Text = "设置";
            this.btn_setCabCoeSize.UseVisualStyleBackColor = false;
            this.btn_setCabCoeSize.Click += new System.EventHandler(this.btn_setCabCoeSize_Click);
            // 
            // btn_imgTest
            // 
            this.btn_imgTest.BackColor = System.Drawing.Color.DodgerBlue;
            this.btn_imgTest.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_imgTest.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_imgTest.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_imgTest.ButtonCornorRadius = 3;
            this.btn_imgTest.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.btn_imgTest.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.btn_imgTest.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btn_imgTest.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_imgTest.IsButtonFoucs = false;
            this.btn_imgTest.Location = new System.Drawing.Point(455, 87);
            this.btn_imgTest.Name = "btn_imgTest";
            this.btn_imgTest.Size = new System.Drawing.Size(77, 32);
            this.btn_imgTest.TabIndex = 75;
            this.btn_imgTest.Text = "画面测试";
            this.btn_imgTest.UseVisualStyleBackColor = false;
            this.btn_imgTest.Click += new System.EventHandler(this.btn_imgTest_Click);
            // 
            // label_cabPixRows
            // 
            this.label_cabPixRows.AutoSize = true;
            this.label_cabPixRows.Location = new System.Drawing.Point(255, 36);
            this.label_cabPixRows.Name = "label_cabPixRows";
            this.label_cabPixRows.Size = new System.Drawing.Size(35, 12);
            this.label_cabPixRows.TabIndex = 98;
            this.label_cabPixRows.Text = "行数:";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Enabled = false;
            this.pictureBox1.Image = global::BriraRia.Cabinet.Properties.Resources.C_1坐标;
            this.pictureBox1.Location = new System.Drawing.Point(459, 13);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(55, 49);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 110;
            this.pictureBox1.TabStop = false;
            // 
            // label_TLColRow
            // 
            this.label_TLColRow.Location = new System.Drawing.Point(18, 82);
            this.label_TLColRow.Name = "label_TLColRow";
            this.label_TLColRow.Size = new System.Drawing.Size(115, 47);
            this.label_TLColRow.TabIndex = 104;
            this.label_TLColRow.Text = "待校正区域左上角起始行列：";
            this.label_TLColRow.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_cabPixCols
            // 
            this.label_cabPixCols.AutoSize = true;
            this.label_cabPixCols.Location = new System.Drawing.Point(141, 36);
            this.label_cabPixCols.Name = "label_cabPixCols";
            this.label_cabPixCols.Size = new System.Drawing.Size(35, 12);
            this.label_cabPixCols.TabIndex = 96;
            this.label_cabPixCols.Text = "列数:";
            // 
            // label_TLCol
            // 
            this.label_TLCol.AutoSize = true;
            this.label_TLCol.Location = new System.Drawing.Point(142, 98);
            this.label_TLCol.Name = "label_TLCol";
            this.label_TLCol.Size = new System.Drawing.Size(35, 12);
            this.label_TLCol.TabIndex = 92;
            this.label_TLCol.Text = "列号:";
            // 
            // label_TLRow
            // 
            this.label_TLRow.AutoSize = true;
            this.label_TLRow.Location = new System.Drawing.Point(256, 99);
            this.label_TLRow.Name = "label_TLRow";
            this.label_TLRow.Size = new System.Drawing.Size(35, 12);
            this.label_TLRow.TabIndex = 94;
            this.label_TLRow.Text = "行号:";
            // 
            // groupBox_UnitSize
            // 
            this.groupBox_UnitSize.Controls.Add(this.numericUpDownWithoutNull_UnitRow);
            this.groupBox_UnitSize.Controls.Add(this.numericUpDownWithoutNull_UnitCol);
            this.groupBox_UnitSize.Controls.Add(this.lblBigBaseUintRow);
            this.groupBox_UnitSize.Controls.Add(this.lblBigBaseUintCol);
            this.groupBox_UnitSize.Location = new System.Drawing.Point(11, 149);
            this.groupBox_UnitSize.Name = "groupBox_UnitSize";
            this.groupBox_UnitSize.Size = new System.Drawing.Size(550, 58);
            this.groupBox_UnitSize.TabIndex = 121;
            this.groupBox_UnitSize.TabStop = false;
            this.groupBox_UnitSize.Text = "单元大小设置";
            // 
            // numericUpDownWithoutNull_UnitRow
            // 
            this.numericUpDownWithoutNull_UnitRow.Location = new System.Drawing.Point(396, 19);
            this.numericUpDownWithoutNull_UnitRow.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownWithoutNull_UnitRow.Name = "numericUpDownWithoutNull_UnitRow";
            this.numericUpDownWithoutNull_UnitRow.Size = new System.Drawing.Size(58, 21);
            this.numericUpDownWithoutNull_UnitRow.TabIndex = 240;
            this.numericUpDownWithoutNull_UnitRow.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDownWithoutNull_UnitCol
            // 
            this.numericUpDownWithoutNull_UnitCol.Location = new System.Drawing.Point(181, 19);
            this.numericUpDownWithoutNull_UnitCol.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownWithoutNull_UnitCol.Name = "numericUpDownWithoutNull_UnitCol";
            this.numericUpDownWithoutNull_UnitCol.Size = new System.Drawing.Size(58, 21);
            this.numericUpDownWithoutNull_UnitCol.TabIndex = 238;
            this.numericUpDownWithoutNull_UnitCol.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblBigBaseUintRow
            // 
            this.lblBigBaseUintRow.Location = new System.Drawing.Point(273, 15);
            this.lblBigBaseUintRow.Name = "lblBigBaseUintRow";
            this.lblBigBaseUintRow.Size = new System.Drawing.Size(113, 31);
            this.lblBigBaseUintRow.TabIndex = 235;
            this.lblBigBaseUintRow.Text = "基本单元行数：";
            this.lblBigBaseUintRow.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBigBaseUintCol
            // 
            this.lblBigBaseUintCol.Location = new System.Drawing.Point(19, 15);
            this.lblBigBaseUintCol.Name = "lblBigBaseUintCol";
            this.lblBigBaseUintCol.Size = new System.Drawing.Size(146, 31);
            this.lblBigBaseUintCol.TabIndex = 234;
            this.lblBigBaseUintCol.Text = "基本单元列数：";
            this.lblBigBaseUintCol.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox_cabInfo
            // 
            this.groupBox_cabInfo.Controls.Add(this.label_figure);
            this.groupBox_cabInfo.Controls.Add(this.label_cabResolution);
            this.groupBox_cabInfo.Controls.Add(this.label_TLRow);
            this.groupBox_cabInfo.Controls.Add(this.btn_setCabCoeSize);
            this.groupBox_cabInfo.Controls.Add(this.numericUpDown_cabCoeStartCol);
            this.groupBox_cabInfo.Controls.Add(this.btn_imgTest);
            this.groupBox_cabInfo.Controls.Add(this.label_TLCol);
            this.groupBox_cabInfo.Controls.Add(this.label_cabPixRows);
            this.groupBox_cabInfo.Controls.Add(this.label_cabPixCols);
            this.groupBox_cabInfo.Controls.Add(this.numericUpDown_cabcoefCols);
            this.groupBox_cabInfo.Controls.Add(this.label_TLColRow);
            this.groupBox_cabInfo.Controls.Add(this.pictureBox1);
            this.groupBox_cabInfo.Controls.Add(this.numericUpDown_cabCoeRows);
            this.groupBox_cabInfo.Controls.Add(this.numericUpDown_cabCoeStartRow);
            this.groupBox_cabInfo.Location = new System.Drawing.Point(12, 7);
            this.groupBox_cabInfo.Name = "groupBox_cabInfo";
            this.groupBox_cabInfo.Size = new System.Drawing.Size(549, 131);
            this.groupBox_cabInfo.TabIndex = 122;
            this.groupBox_cabInfo.TabStop = false;
            // 
            // numericUpDown_cabCoeStartCol
            // 
            this.numericUpDown_cabCoeStartCol.Location = new System.Drawing.Point(194, 94);
            this.numericUpDown_cabCoeStartCol.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_cabCoeStartCol.Name = "numericUpDown_cabCoeStartCol";
            this.numericUpDown_cabCoeStartCol.Size = new System.Drawing.Size(44, 21);
            this.numericUpDown_cabCoeStartCol.TabIndex = 93;
            this.numericUpDown_cabCoeStartCol.Tag = "1";
            this.numericUpDown_cabCoeStartCol.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_cabcoefCols
            // 
            this.numericUpDown_cabcoefCols.Location = new System.Drawing.Point(194, 32);
            this.numericUpDown_cabcoefCols.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDown_cabcoefCols.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_cabcoefCols.Name = "numericUpDown_cabcoefCols";
            this.numericUpDown_cabcoefCols.Size = new System.Drawing.Size(44, 21);
            this.numericUpDown_cabcoefCols.TabIndex = 97;
            this.numericUpDown_cabcoefCols.Tag = "128";
            this.numericUpDown_cabcoefCols.Value = new decimal(new int[] {
            128,
            0,
            0,
            0});
            // 
            // numericUpDown_cabCoeRows
            // 
            this.numericUpDown_cabCoeRows.Location = new System.Drawing.Point(308, 32);
            this.numericUpDown_cabCoeRows.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDown_cabCoeRows.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_cabCoeRows.Name = "numericUpDown_cabCoeRows";
            this.numericUpDown_cabCoeRows.Size = new System.Drawing.Size(44, 21);
            this.numericUpDown_cabCoeRows.TabIndex = 99;
            this.numericUpDown_cabCoeRows.Tag = "96";
            this.numericUpDown_cabCoeRows.Value = new decimal(new int[] {
            96,
            0,
            0,
            0});
            // 
            // numericUpDown_cabCoeStartRow
            // 
            this.numericUpDown_cabCoeStartRow.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.numericUpDown_cabCoeStartRow.Location = new System.Drawing.Point(308, 94);
            this.numericUpDown_cabCoeStartRow.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_cabCoeStartRow.Name = "numericUpDown_cabCoeStartRow";
            this.numericUpDown_cabCoeStartRow.Size = new System.Drawing.Size(44, 21);
            this.numericUpDown_cabCoeStartRow.TabIndex = 95;
            this.numericUpDown_cabCoeStartRow.Tag = "1";
            this.numericUpDown_cabCoeStartRow.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // groupBox_JointSetting
            // 
            this.groupBox_JointSetting.Controls.Add(this.numericUpDown_CabinetRowsCount);
            this.groupBox_JointSetting.Controls.Add(this.numericUpDown_CabinetColsCount);
            this.groupBox_JointSetting.Controls.Add(this.label_CabinetRowsCount);
            this.groupBox_JointSetting.Controls.Add(this.label_CabinetColCount);
            this.groupBox_JointSetting.Location = new System.Drawing.Point(12, 222);
            this.groupBox_JointSetting.Name = "groupBox_JointSetting";
            this.groupBox_JointSetting.Size = new System.Drawing.Size(550, 58);
            this.groupBox_JointSetting.TabIndex = 121;
            this.groupBox_JointSetting.TabStop = false;
            this.groupBox_JointSetting.Text = "箱体拼接设置";
            // 
            // numericUpDown_CabinetRowsCount
            // 
            this.numericUpDown_CabinetRowsCount.Location = new System.Drawing.Point(396, 19);
            this.numericUpDown_CabinetRowsCount.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDown_CabinetRowsCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_CabinetRowsCount.Name = "numericUpDown_CabinetRowsCount";
            this.numericUpDown_CabinetRowsCount.Size = new System.Drawing.Size(58, 21);
            this.numericUpDown_CabinetRowsCount.TabIndex = 240;
            this.numericUpDown_CabinetRowsCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_CabinetColsCount
            // 
            this.numericUpDown_CabinetColsCount.Location = new System.Drawing.Point(181, 19);
            this.numericUpDown_CabinetColsCount.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDown_CabinetColsCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_CabinetColsCount.Name = "numericUpDown_CabinetColsCount";
            this.numericUpDown_CabinetColsCount.Size = new System.Drawing.Size(58, 21);
            this.numericUpDown_CabinetColsCount.TabIndex = 238;
            this.numericUpDown_CabinetColsCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_CabinetRowsCount
            // 
            this.label_CabinetRowsCount.Location = new System.Drawing.Point(273, 15);
            this.label_CabinetRowsCount.Name = "label_CabinetRowsCount";
            this.label_CabinetRowsCount.Size = new System.Drawing.Size(113, 31);
            this.label_CabinetRowsCount.TabIndex = 235;
            this.label_CabinetRowsCount.Text = "箱体行数：";
            this.label_CabinetRowsCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_CabinetColCount
            // 
            this.label_CabinetColCount.Location = new System.Drawing.Point(19, 15);
            this.label_CabinetColCount.Name = "label_CabinetColCount";
            this.label_CabinetColCount.Size = new System.Drawing.Size(146, 31);
            this.label_CabinetColCount.TabIndex = 234;
            this.label_CabinetColCount.Text = "箱体列数：";
            this.label_CabinetColCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmCabinetAdvanceSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(572, 336);
            this.Controls.Add(this.groupBox_cabInfo);
            this.Controls.Add(this.groupBox_JointSetting);
            this.Controls.Add(this.groupBox_UnitSize);
            this.Controls.Add(this.btn_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCabinetAdvanceSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "校正箱体高级配置";
            this.Load += new System.EventHandler(this.frmCabinetAdvanceSetting_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox_UnitSize.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWithoutNull_UnitRow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWithoutNull_UnitCol)).EndInit();
            this.groupBox_cabInfo.ResumeLayout(false);
            this.groupBox_cabInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_cabCoeStartCol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_cabcoefCols)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_cabCoeRows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_cabCoeStartRow)).EndInit();
            this.groupBox_JointSetting.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CabinetRowsCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CabinetColsCount)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Nova.NVControl.CrystalButton btn_ok;
        private System.Windows.Forms.Label label_figure;
        private System.Windows.Forms.Label label_cabResolution;
        private Nova.NVControl.CrystalButton btn_setCabCoeSize;
        private Nova.NVControl.CrystalButton btn_imgTest;
        private System.Windows.Forms.Label label_cabPixRows;
        private System.Windows.Forms.NumericUpDownEx numericUpDown_cabcoefCols;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.NumericUpDownEx numericUpDown_cabCoeStartRow;
        private System.Windows.Forms.NumericUpDownEx numericUpDown_cabCoeRows;
        private System.Windows.Forms.Label label_TLColRow;
        private System.Windows.Forms.Label label_cabPixCols;
        private System.Windows.Forms.Label label_TLCol;
        private System.Windows.Forms.NumericUpDownEx numericUpDown_cabCoeStartCol;
        private System.Windows.Forms.Label label_TLRow;
        private System.Windows.Forms.GroupBox groupBox_UnitSize;
        private Nova.Control.NumericUpDownWithoutNull numericUpDownWithoutNull_UnitCol;
        private System.Windows.Forms.Label lblBigBaseUintRow;
        private System.Windows.Forms.Label lblBigBaseUintCol;
        private Nova.Control.NumericUpDownWithoutNull numericUpDownWithoutNull_UnitRow;
        private System.Windows.Forms.GroupBox groupBox_cabInfo;
        private System.Windows.Forms.GroupBox groupBox_JointSetting;
        private Nova.Control.NumericUpDownWithoutNull numericUpDown_CabinetRowsCount;
        private Nova.Control.NumericUpDownWithoutNull numericUpDown_CabinetColsCount;
        private System.Windows.Forms.Label label_CabinetRowsCount;
        private System.Windows.Forms.Label label_CabinetColCount;
    }
}
