namespace Nova.CabinetDatabaseManager
{
    partial class UC_BrightDeadLedHandler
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label_CabinetSelect = new System.Windows.Forms.Label();
            this.comboBox_cabinetSelect = new System.Windows.Forms.ComboBox();
            this.checkBox_SelectAllCabinet = new System.Windows.Forms.CheckBox();
            this.groupBox_SelectAvgCoef = new System.Windows.Forms.GroupBox();
            this.label_BB = new System.Windows.Forms.Label();
            this.label_BR = new System.Windows.Forms.Label();
            this.labelBG = new System.Windows.Forms.Label();
            this.label_GB = new System.Windows.Forms.Label();
            this.label_GR = new System.Windows.Forms.Label();
            this.label_GG = new System.Windows.Forms.Label();
            this.label_RB = new System.Windows.Forms.Label();
            this.label_RR = new System.Windows.Forms.Label();
            this.label_RG = new System.Windows.Forms.Label();
            this.label_AvgBb = new System.Windows.Forms.Label();
            this.label_AvgGb = new System.Windows.Forms.Label();
            this.label_AvgRb = new System.Windows.Forms.Label();
            this.label_AvgBg = new System.Windows.Forms.Label();
            this.label_AvgGg = new System.Windows.Forms.Label();
            this.label_AvgRg = new System.Windows.Forms.Label();
            this.label_AvgBr = new System.Windows.Forms.Label();
            this.label_AvgGr = new System.Windows.Forms.Label();
            this.label_AvgRr = new System.Windows.Forms.Label();
            this.groupBox_SelectMaxMinCoef = new System.Windows.Forms.GroupBox();
            this.label_MBB = new System.Windows.Forms.Label();
            this.label_MGG = new System.Windows.Forms.Label();
            this.label_MRR = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label_MinBB = new System.Windows.Forms.Label();
            this.label_MaxBB = new System.Windows.Forms.Label();
            this.label_MinGG = new System.Windows.Forms.Label();
            this.label_MaxGG = new System.Windows.Forms.Label();
            this.label_MinRR = new System.Windows.Forms.Label();
            this.label_MaxRR = new System.Windows.Forms.Label();
            this.groupBox_LEDSearch = new System.Windows.Forms.GroupBox();
            this.panel_Auto = new System.Windows.Forms.Panel();
            this.label_RRInterval = new System.Windows.Forms.Label();
            this.fnt_RRMin = new Nova.Control.FloatNumberTextbox();
            this.fnt_RRMax = new Nova.Control.FloatNumberTextbox();
            this.label_BBInterval = new System.Windows.Forms.Label();
            this.fnt_GGMin = new Nova.Control.FloatNumberTextbox();
            this.label_GGInterval = new System.Windows.Forms.Label();
            this.fnt_GGMax = new Nova.Control.FloatNumberTextbox();
            this.fnt_BBMin = new Nova.Control.FloatNumberTextbox();
            this.fnt_BBMax = new Nova.Control.FloatNumberTextbox();
            this.label28 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.crystalButton_LedImageView = new Nova.Control.CrystalButton();
            this.checkBox_Manual = new System.Windows.Forms.CheckBox();
            this.crystalButton_SearchLED = new Nova.Control.CrystalButton();
            this.panel_ManualSet = new System.Windows.Forms.Panel();
            this.label_SearchCol = new System.Windows.Forms.Label();
            this.nuwSearchRow = new Nova.Control.NumericUpDownWithoutNull();
            this.label_SearchRow = new System.Windows.Forms.Label();
            this.nuwSearchCol = new Nova.Control.NumericUpDownWithoutNull();
            this.dataGridView_SearchResult = new System.Windows.Forms.DataGridView();
            this.Column_CheckBox = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column_Number = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_CabinetName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Col = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Row = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_RR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_RG = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_RB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_GR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_GG = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_GB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_BR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_BG = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_BB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem_selectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox_SearchResult = new System.Windows.Forms.GroupBox();
            this.groupBox_LEDCoefModify = new System.Windows.Forms.GroupBox();
            this.label_TargetBB = new System.Windows.Forms.Label();
            this.label_TargetGB = new System.Windows.Forms.Label();
            this.label_TargetBR = new System.Windows.Forms.Label();
            this.label_TargetBG = new System.Windows.Forms.Label();
            this.label_TargetRB = new System.Windows.Forms.Label();
            this.label_TargetGR = new System.Windows.Forms.Label();
            this.label_TargetGG = new System.Windows.Forms.Label();
            this.label_TargetRR = new System.Windows.Forms.Label();
            this.label_TargetRG = new System.Windows.Forms.Label();
            this.label_ModifyTarget = new System.Windows.Forms.Label();
            this.label_ModifyItem = new System.Windows.Forms.Label();
            this.checkBox_Brg = new System.Windows.Forms.CheckBox();
            this.checkBox_BB = new System.Windows.Forms.CheckBox();
            this.checkBox_Grb = new System.Windows.Forms.CheckBox();
            this.checkBox_GG = new System.Windows.Forms.CheckBox();
            this.checkBox_Rgb = new System.Windows.Forms.CheckBox();
            this.checkBox_RR = new System.Windows.Forms.CheckBox();
            this.crystalButton_LEDSaveCoef = new Nova.Control.CrystalButton();
            this.fntTargetBB = new Nova.Control.FloatNumberTextbox();
            this.fntTargetBR = new Nova.Control.FloatNumberTextbox();
            this.fntTargetBG = new Nova.Control.FloatNumberTextbox();
            this.fntTargetRR = new Nova.Control.FloatNumberTextbox();
            this.fntTargetGB = new Nova.Control.FloatNumberTextbox();
            this.fntTargetGR = new Nova.Control.FloatNumberTextbox();
            this.fntTargetRB = new Nova.Control.FloatNumberTextbox();
            this.fntTargetRG = new Nova.Control.FloatNumberTextbox();
            this.fntTargetGG = new Nova.Control.FloatNumberTextbox();
            this.crystalButton_CrateNewLEDDb = new Nova.Control.CrystalButton();
            this.textBox_LEDNewDBPath = new System.Windows.Forms.TextBox();
            this.label_LEDNewDBPath = new System.Windows.Forms.Label();
            this.groupBox_CabinetSelect = new System.Windows.Forms.GroupBox();
            this.crystalButton_ReadData = new Nova.Control.CrystalButton();
            this.label_LedSearchModifyInfo = new System.Windows.Forms.Label();
            this.groupBox_LedInformation = new System.Windows.Forms.GroupBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.textBox_ResultFilePath = new System.Windows.Forms.TextBox();
            this.label_NewFilePath = new System.Windows.Forms.Label();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.groupBox_NewPathSelect = new System.Windows.Forms.GroupBox();
            this.groupBox_SelectAvgCoef.SuspendLayout();
            this.groupBox_SelectMaxMinCoef.SuspendLayout();
            this.groupBox_LEDSearch.SuspendLayout();
            this.panel_Auto.SuspendLayout();
            this.panel_ManualSet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nuwSearchRow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuwSearchCol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_SearchResult)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            this.groupBox_SearchResult.SuspendLayout();
            this.groupBox_LEDCoefModify.SuspendLayout();
            this.groupBox_CabinetSelect.SuspendLayout();
            this.groupBox_LedInformation.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox_NewPathSelect.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_CabinetSelect
            // 
            this.label_CabinetSelect.Location = new System.Drawing.Point(13, 22);
            this.label_CabinetSelect.Name = "label_CabinetSelect";
            this.label_CabinetSelect.Size = new System.Drawing.Size(65, 31);
            this.label_CabinetSelect.TabIndex = 4;
            this.label_CabinetSelect.Text = "箱体选择：";
            // 
            // comboBox_cabinetSelect
            // 
            this.comboBox_cabinetSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_cabinetSelect.FormattingEnabled = true;
            this.comboBox_cabinetSelect.Location = new System.Drawing.Point(84, 20);
            this.comboBox_cabinetSelect.Name = "comboBox_cabinetSelect";
            this.comboBox_cabinetSelect.Size = new System.Drawing.Size(151, 20);
            this.comboBox_cabinetSelect.TabIndex = 5;
            this.comboBox_cabinetSelect.SelectedIndexChanged += new System.EventHandler(this.comboBox_cabinetSelect_SelectedIndexChanged);
            // 
            // checkBox_SelectAllCabinet
            // 
            this.checkBox_SelectAllCabinet.AutoSize = true;
            this.checkBox_SelectAllCabinet.Location = new System.Drawing.Point(241, 22);
            this.checkBox_SelectAllCabinet.Name = "checkBox_SelectAllCabinet";
            this.checkBox_SelectAllCabinet.Size = new System.Drawing.Size(72, 16);
            this.checkBox_SelectAllCabinet.TabIndex = 6;
            this.checkBox_SelectAllCabinet.Text = "全部箱体";
            this.checkBox_SelectAllCabinet.UseVisualStyleBackColor = true;
            this.checkBox_SelectAllCabinet.Click += new System.EventHandler(this.checkBox_SelectAllCabinet_Click);
            // 
            // groupBox_SelectAvgCoef
            // 
            this.groupBox_SelectAvgCoef.Controls.Add(this.label_BB);
            this.groupBox_SelectAvgCoef.Controls.Add(this.label_BR);
            this.groupBox_SelectAvgCoef.Controls.Add(this.labelBG);
            this.groupBox_SelectAvgCoef.Controls.Add(this.label_GB);
            this.groupBox_SelectAvgCoef.Controls.Add(this.label_GR);
            this.groupBox_SelectAvgCoef.Controls.Add(this.label_GG);
            this.groupBox_SelectAvgCoef.Controls.Add(this.label_RB);
            this.groupBox_SelectAvgCoef.Controls.Add(this.label_RR);
            this.groupBox_SelectAvgCoef.Controls.Add(this.label_RG);
            this.groupBox_SelectAvgCoef.Controls.Add(this.label_AvgBb);
            this.groupBox_SelectAvgCoef.Controls.Add(this.label_AvgGb);
            this.groupBox_SelectAvgCoef.Controls.Add(this.label_AvgRb);
            this.groupBox_SelectAvgCoef.Controls.Add(this.label_AvgBg);
            this.groupBox_SelectAvgCoef.Controls.Add(this.label_AvgGg);
            this.groupBox_SelectAvgCoef.Controls.Add(this.label_AvgRg);
            this.groupBox_SelectAvgCoef.Controls.Add(this.label_AvgBr);
            this.groupBox_SelectAvgCoef.Controls.Add(this.label_AvgGr);
            this.groupBox_SelectAvgCoef.Controls.Add(this.label_AvgRr);
            this.groupBox_SelectAvgCoef.Location = new System.Drawing.Point(15, 12);
            this.groupBox_SelectAvgCoef.Name = "groupBox_SelectAvgCoef";
            this.groupBox_SelectAvgCoef.Size = new System.Drawing.Size(331, 143);
            this.groupBox_SelectAvgCoef.TabIndex = 8;
            this.groupBox_SelectAvgCoef.TabStop = false;
            this.groupBox_SelectAvgCoef.Text = "所选箱体的平均系数";
            // 
            // label_BB
            // 
            this.label_BB.AutoSize = true;
            this.label_BB.Location = new System.Drawing.Point(230, 96);
            this.label_BB.Name = "label_BB";
            this.label_BB.Size = new System.Drawing.Size(23, 12);
            this.label_BB.TabIndex = 82;
            this.label_BB.Text = "B-B";
            // 
            // label_BR
            // 
            this.label_BR.AutoSize = true;
            this.label_BR.Location = new System.Drawing.Point(230, 38);
            this.label_BR.Name = "label_BR";
            this.label_BR.Size = new System.Drawing.Size(23, 12);
            this.label_BR.TabIndex = 81;
            this.label_BR.Text = "B-R";
            // 
            // labelBG
            // 
            this.labelBG.AutoSize = true;
            this.labelBG.Location = new System.Drawing.Point(230, 68);
            this.labelBG.Name = "labelBG";
            this.labelBG.Size = new System.Drawing.Size(23, 12);
            this.labelBG.TabIndex = 80;
            this.labelBG.Text = "B-G";
            // 
            // label_GB
            // 
            this.label_GB.AutoSize = true;
            this.label_GB.Location = new System.Drawing.Point(127, 96);
            this.label_GB.Name = "label_GB";
            this.label_GB.Size = new System.Drawing.Size(23, 12);
            this.label_GB.TabIndex = 79;
            this.label_GB.Text = "G-B";
            // 
            // label_GR
            // 
            this.label_GR.AutoSize = true;
            this.label_GR.Location = new System.Drawing.Point(127, 38);
            this.label_GR.Name = "label_GR";
            this.label_GR.Size = new System.Drawing.Size(23, 12);
            this.label_GR.TabIndex = 78;
            this.label_GR.Text = "G-R";
            // 
            // label_GG
            // 
            this.label_GG.AutoSize = true;
            this.label_GG.Location = new System.Drawing.Point(127, 68);
            this.label_GG.Name = "label_GG";
            this.label_GG.Size = new System.Drawing.Size(23, 12);
            this.label_GG.TabIndex = 77;
            this.label_GG.Text = "G-G";
            // 
            // label_RB
            // 
            this.label_RB.AutoSize = true;
            this.label_RB.Location = new System.Drawing.Point(22, 95);
            this.label_RB.Name = "label_RB";
            this.label_RB.Size = new System.Drawing.Size(23, 12);
            this.label_RB.TabIndex = 76;
            this.label_RB.Text = "R-B";
            // 
            // label_RR
            // 
            this.label_RR.AutoSize = true;
            this.label_RR.Location = new System.Drawing.Point(22, 37);
            this.label_RR.Name = "label_RR";
            this.label_RR.Size = new System.Drawing.Size(23, 12);
            this.label_RR.TabIndex = 75;
            this.label_RR.Text = "R-R";
            // 
            // label_RG
            // 
            this.label_RG.AutoSize = true;
            this.label_RG.Location = new System.Drawing.Point(22, 67);
            this.label_RG.Name = "label_RG";
            this.label_RG.Size = new System.Drawing.Size(23, 12);
            this.label_RG.TabIndex = 74;
            this.label_RG.Text = "R-G";
            // 
            // label_AvgBb
            // 
            this.label_AvgBb.AutoSize = true;
            this.label_AvgBb.Location = new System.Drawing.Point(262, 95);
            this.label_AvgBb.Name = "label_AvgBb";
            this.label_AvgBb.Size = new System.Drawing.Size(23, 12);
            this.label_AvgBb.TabIndex = 20;
            this.label_AvgBb.Text = "N/A";
            // 
            // label_AvgGb
            // 
            this.label_AvgGb.AutoSize = true;
            this.label_AvgGb.Location = new System.Drawing.Point(156, 95);
            this.label_AvgGb.Name = "label_AvgGb";
            this.label_AvgGb.Size = new System.Drawing.Size(23, 12);
            this.label_AvgGb.TabIndex = 19;
            this.label_AvgGb.Text = "N/A";
            // 
            // label_AvgRb
            // 
            this.label_AvgRb.AutoSize = true;
            this.label_AvgRb.Location = new System.Drawing.Point(55, 95);
            this.label_AvgRb.Name = "label_AvgRb";
            this.label_AvgRb.Size = new System.Drawing.Size(23, 12);
            this.label_AvgRb.TabIndex = 18;
            this.label_AvgRb.Text = "N/A";
            // 
            // label_AvgBg
            // 
            this.label_AvgBg.AutoSize = true;
            this.label_AvgBg.Location = new System.Drawing.Point(262, 67);
            this.label_AvgBg.Name = "label_AvgBg";
            this.label_AvgBg.Size = new System.Drawing.Size(23, 12);
            this.label_AvgBg.TabIndex = 17;
            this.label_AvgBg.Text = "N/A";
            // 
            // label_AvgGg
            // 
            this.label_AvgGg.AutoSize = true;
            this.label_AvgGg.Location = new System.Drawing.Point(156, 67);
            this.label_AvgGg.Name = "label_AvgGg";
            this.label_AvgGg.Size = new System.Drawing.Size(23, 12);
            this.label_AvgGg.TabIndex = 16;
            this.label_AvgGg.Text = "N/A";
            // 
            // label_AvgRg
            // 
            this.label_AvgRg.AutoSize = true;
            this.label_AvgRg.Location = new System.Drawing.Point(55, 67);
            this.label_AvgRg.Name = "label_AvgRg";
            this.label_AvgRg.Size = new System.Drawing.Size(23, 12);
            this.label_AvgRg.TabIndex = 15;
            this.label_AvgRg.Text = "N/A";
            // 
            // label_AvgBr
            // 
            this.label_AvgBr.AutoSize = true;
            this.label_AvgBr.Location = new System.Drawing.Point(262, 37);
            this.label_AvgBr.Name = "label_AvgBr";
            this.label_AvgBr.Size = new System.Drawing.Size(23, 12);
            this.label_AvgBr.TabIndex = 14;
            this.label_AvgBr.Text = "N/A";
            // 
            // label_AvgGr
            // 
            this.label_AvgGr.AutoSize = true;
            this.label_AvgGr.Location = new System.Drawing.Point(156, 37);
            this.label_AvgGr.Name = "label_AvgGr";
            this.label_AvgGr.Size = new System.Drawing.Size(23, 12);
            this.label_AvgGr.TabIndex = 13;
            this.label_AvgGr.Text = "N/A";
            // 
            // label_AvgRr
            // 
            this.label_AvgRr.AutoSize = true;
            this.label_AvgRr.Location = new System.Drawing.Point(55, 37);
            this.label_AvgRr.Name = "label_AvgRr";
            this.label_AvgRr.Size = new System.Drawing.Size(23, 12);
            this.label_AvgRr.TabIndex = 12;
            this.label_AvgRr.Text = "N/A";
            // 
            // groupBox_SelectMaxMinCoef
            // 
            this.groupBox_SelectMaxMinCoef.Controls.Add(this.label_MBB);
            this.groupBox_SelectMaxMinCoef.Controls.Add(this.label_MGG);
            this.groupBox_SelectMaxMinCoef.Controls.Add(this.label_MRR);
            this.groupBox_SelectMaxMinCoef.Controls.Add(this.label27);
            this.groupBox_SelectMaxMinCoef.Controls.Add(this.label26);
            this.groupBox_SelectMaxMinCoef.Controls.Add(this.label_MinBB);
            this.groupBox_SelectMaxMinCoef.Controls.Add(this.label_MaxBB);
            this.groupBox_SelectMaxMinCoef.Controls.Add(this.label_MinGG);
            this.groupBox_SelectMaxMinCoef.Controls.Add(this.label_MaxGG);
            this.groupBox_SelectMaxMinCoef.Controls.Add(this.label_MinRR);
            this.groupBox_SelectMaxMinCoef.Controls.Add(this.label_MaxRR);
            this.groupBox_SelectMaxMinCoef.Location = new System.Drawing.Point(359, 12);
            this.groupBox_SelectMaxMinCoef.Name = "groupBox_SelectMaxMinCoef";
            this.groupBox_SelectMaxMinCoef.Size = new System.Drawing.Size(315, 143);
            this.groupBox_SelectMaxMinCoef.TabIndex = 24;
            this.groupBox_SelectMaxMinCoef.TabStop = false;
            this.groupBox_SelectMaxMinCoef.Text = "所选箱体的主分量系数的最大值最小值";
            // 
            // label_MBB
            // 
            this.label_MBB.AutoSize = true;
            this.label_MBB.Location = new System.Drawing.Point(22, 117);
            this.label_MBB.Name = "label_MBB";
            this.label_MBB.Size = new System.Drawing.Size(23, 12);
            this.label_MBB.TabIndex = 30;
            this.label_MBB.Text = "B-B";
            // 
            // label_MGG
            // 
            this.label_MGG.AutoSize = true;
            this.label_MGG.Location = new System.Drawing.Point(22, 89);
            this.label_MGG.Name = "label_MGG";
            this.label_MGG.Size = new System.Drawing.Size(23, 12);
            this.label_MGG.TabIndex = 30;
            this.label_MGG.Text = "G-G";
            // 
            // label_MRR
            // 
            this.label_MRR.AutoSize = true;
            this.label_MRR.Location = new System.Drawing.Point(22, 59);
            this.label_MRR.Name = "label_MRR";
            this.label_MRR.Size = new System.Drawing.Size(23, 12);
            this.label_MRR.TabIndex = 26;
            this.label_MRR.Text = "R-R";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(171, 33);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(41, 12);
            this.label27.TabIndex = 25;
            this.label27.Text = "最小值";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(74, 33);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(41, 12);
            this.label26.TabIndex = 24;
            this.label26.Text = "最大值";
            // 
            // label_MinBB
            // 
            this.label_MinBB.AutoSize = true;
            this.label_MinBB.Location = new System.Drawing.Point(183, 117);
            this.label_MinBB.Name = "label_MinBB";
            this.label_MinBB.Size = new System.Drawing.Size(23, 12);
            this.label_MinBB.TabIndex = 19;
            this.label_MinBB.Text = "N/A";
            // 
            // label_MaxBB
            // 
            this.label_MaxBB.AutoSize = true;
            this.label_MaxBB.Location = new System.Drawing.Point(74, 117);
            this.label_MaxBB.Name = "label_MaxBB";
            this.label_MaxBB.Size = new System.Drawing.Size(23, 12);
            this.label_MaxBB.TabIndex = 18;
            this.label_MaxBB.Text = "N/A";
            // 
            // label_MinGG
            // 
            this.label_MinGG.AutoSize = true;
            this.label_MinGG.Location = new System.Drawing.Point(183, 89);
            this.label_MinGG.Name = "label_MinGG";
            this.label_MinGG.Size = new System.Drawing.Size(23, 12);
            this.label_MinGG.TabIndex = 16;
            this.label_MinGG.Text = "N/A";
            // 
            // label_MaxGG
            // 
            this.label_MaxGG.AutoSize = true;
            this.label_MaxGG.Location = new System.Drawing.Point(74, 89);
            this.label_MaxGG.Name = "label_MaxGG";
            this.label_MaxGG.Size = new System.Drawing.Size(23, 12);
            this.label_MaxGG.TabIndex = 15;
            this.label_MaxGG.Text = "N/A";
            // 
            // label_MinRR
            // 
            this.label_MinRR.AutoSize = true;
            this.label_MinRR.Location = new System.Drawing.Point(183, 59);
            this.label_MinRR.Name = "label_MinRR";
            this.label_MinRR.Size = new System.Drawing.Size(23, 12);
            this.label_MinRR.TabIndex = 13;
            this.label_MinRR.Text = "N/A";
            // 
            // label_MaxRR
            // 
            this.label_MaxRR.AutoSize = true;
            this.label_MaxRR.Location = new System.Drawing.Point(74, 59);
            this.label_MaxRR.Name = "label_MaxRR";
            this.label_MaxRR.Size = new System.Drawing.Size(23, 12);
            this.label_MaxRR.TabIndex = 12;
            this.label_MaxRR.Text = "N/A";
            // 
            // groupBox_LEDSearch
            // 
            this.groupBox_LEDSearch.Controls.Add(this.panel_Auto);
            this.groupBox_LEDSearch.Controls.Add(this.crystalButton_LedImageView);
            this.groupBox_LEDSearch.Controls.Add(this.checkBox_Manual);
            this.groupBox_LEDSearch.Controls.Add(this.crystalButton_SearchLED);
            this.groupBox_LEDSearch.Controls.Add(this.panel_ManualSet);
            this.groupBox_LEDSearch.Location = new System.Drawing.Point(2, 88);
            this.groupBox_LEDSearch.Name = "groupBox_LEDSearch";
            this.groupBox_LEDSearch.Size = new System.Drawing.Size(327, 236);
            this.groupBox_LEDSearch.TabIndex = 25;
            this.groupBox_LEDSearch.TabStop = false;
            this.groupBox_LEDSearch.Text = "灯点搜索";
            this.groupBox_LEDSearch.Enter += new System.EventHandler(this.groupBox3_Enter);
            // 
            // panel_Auto
            // 
            this.panel_Auto.Controls.Add(this.label_RRInterval);
            this.panel_Auto.Controls.Add(this.fnt_RRMin);
            this.panel_Auto.Controls.Add(this.fnt_RRMax);
            this.panel_Auto.Controls.Add(this.label_BBInterval);
            this.panel_Auto.Controls.Add(this.fnt_GGMin);
            this.panel_Auto.Controls.Add(this.label_GGInterval);
            this.panel_Auto.Controls.Add(this.fnt_GGMax);
            this.panel_Auto.Controls.Add(this.fnt_BBMin);
            this.panel_Auto.Controls.Add(this.fnt_BBMax);
            this.panel_Auto.Controls.Add(this.label28);
            this.panel_Auto.Controls.Add(this.label30);
            this.panel_Auto.Controls.Add(this.label29);
            this.panel_Auto.Location = new System.Drawing.Point(5, 21);
            this.panel_Auto.Name = "panel_Auto";
            this.panel_Auto.Size = new System.Drawing.Size(313, 105);
            this.panel_Auto.TabIndex = 51;
            // 
            // label_RRInterval
            // 
            this.label_RRInterval.AutoSize = true;
            this.label_RRInterval.Location = new System.Drawing.Point(3, 13);
            this.label_RRInterval.Name = "label_RRInterval";
            this.label_RRInterval.Size = new System.Drawing.Size(53, 12);
            this.label_RRInterval.TabIndex = 33;
            this.label_RRInterval.Text = "R-R 区间";
            // 
            // fnt_RRMin
            // 
            this.fnt_RRMin.Location = new System.Drawing.Point(91, 8);
            this.fnt_RRMin.Name = "fnt_RRMin";
            this.fnt_RRMin.Size = new System.Drawing.Size(55, 21);
            this.fnt_RRMin.TabIndex = 35;
            this.fnt_RRMin.Text = "100.01";
            // 
            // fnt_RRMax
            // 
            this.fnt_RRMax.Location = new System.Drawing.Point(192, 8);
            this.fnt_RRMax.Name = "fnt_RRMax";
            this.fnt_RRMax.Size = new System.Drawing.Size(55, 21);
            this.fnt_RRMax.TabIndex = 36;
            this.fnt_RRMax.Text = "120.02";
            // 
            // label_BBInterval
            // 
            this.label_BBInterval.AutoSize = true;
            this.label_BBInterval.Location = new System.Drawing.Point(3, 83);
            this.label_BBInterval.Name = "label_BBInterval";
            this.label_BBInterval.Size = new System.Drawing.Size(53, 12);
            this.label_BBInterval.TabIndex = 34;
            this.label_BBInterval.Text = "B-B 区间";
            // 
            // fnt_GGMin
            // 
            this.fnt_GGMin.Location = new System.Drawing.Point(91, 45);
            this.fnt_GGMin.Name = "fnt_GGMin";
            this.fnt_GGMin.Size = new System.Drawing.Size(55, 21);
            this.fnt_GGMin.TabIndex = 37;
            this.fnt_GGMin.Text = "100";
            // 
            // label_GGInterval
            // 
            this.label_GGInterval.AutoSize = true;
            this.label_GGInterval.Location = new System.Drawing.Point(3, 48);
            this.label_GGInterval.Name = "label_GGInterval";
            this.label_GGInterval.Size = new System.Drawing.Size(53, 12);
            this.label_GGInterval.TabIndex = 35;
            this.label_GGInterval.Text = "G-G 区间";
            // 
            // fnt_GGMax
            // 
            this.fnt_GGMax.Location = new System.Drawing.Point(191, 47);
            this.fnt_GGMax.Name = "fnt_GGMax";
            this.fnt_GGMax.Size = new System.Drawing.Size(55, 21);
            this.fnt_GGMax.TabIndex = 38;
            this.fnt_GGMax.Text = "115";
            // 
            // fnt_BBMin
            // 
            this.fnt_BBMin.Location = new System.Drawing.Point(91, 81);
            this.fnt_BBMin.Name = "fnt_BBMin";
            this.fnt_BBMin.Size = new System.Drawing.Size(55, 21);
            this.fnt_BBMin.TabIndex = 39;
            this.fnt_BBMin.Text = "115";
            // 
            // fnt_BBMax
            // 
            this.fnt_BBMax.Location = new System.Drawing.Point(192, 81);
            this.fnt_BBMax.Name = "fnt_BBMax";
            this.fnt_BBMax.Size = new System.Drawing.Size(55, 21);
            this.fnt_BBMax.TabIndex = 40;
            this.fnt_BBMax.Text = "120";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(160, 12);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(17, 12);
            this.label28.TabIndex = 26;
            this.label28.Text = "--";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(159, 84);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(17, 12);
            this.label30.TabIndex = 42;
            this.label30.Text = "--";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(160, 50);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(17, 12);
            this.label29.TabIndex = 41;
            this.label29.Text = "--";
            // 
            // crystalButton_LedImageView
            // 
            this.crystalButton_LedImageView.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_LedImageView.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_LedImageView.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_LedImageView.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_LedImageView.ButtonCornorRadius = 3;
            this.crystalButton_LedImageView.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_LedImageView.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_LedImageView.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_LedImageView.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_LedImageView.IsButtonFoucs = false;
            this.crystalButton_LedImageView.Location = new System.Drawing.Point(237, 206);
            this.crystalButton_LedImageView.Name = "crystalButton_LedImageView";
            this.crystalButton_LedImageView.Size = new System.Drawing.Size(87, 23);
            this.crystalButton_LedImageView.TabIndex = 50;
            this.crystalButton_LedImageView.Text = "辅助图像";
            this.crystalButton_LedImageView.Transparency = 50;
            this.crystalButton_LedImageView.UseVisualStyleBackColor = false;
            this.crystalButton_LedImageView.Click += new System.EventHandler(this.crystalButton_LedImageView_Click);
            // 
            // checkBox_Manual
            // 
            this.checkBox_Manual.AutoSize = true;
            this.checkBox_Manual.Location = new System.Drawing.Point(5, 137);
            this.checkBox_Manual.Name = "checkBox_Manual";
            this.checkBox_Manual.Size = new System.Drawing.Size(120, 16);
            this.checkBox_Manual.TabIndex = 26;
            this.checkBox_Manual.Text = "手动输入灯点坐标";
            this.checkBox_Manual.UseVisualStyleBackColor = true;
            this.checkBox_Manual.Click += new System.EventHandler(this.checkBox_Manual_Click);
            // 
            // crystalButton_SearchLED
            // 
            this.crystalButton_SearchLED.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SearchLED.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_SearchLED.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_SearchLED.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_SearchLED.ButtonCornorRadius = 3;
            this.crystalButton_SearchLED.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_SearchLED.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SearchLED.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_SearchLED.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SearchLED.IsButtonFoucs = false;
            this.crystalButton_SearchLED.Location = new System.Drawing.Point(140, 206);
            this.crystalButton_SearchLED.Name = "crystalButton_SearchLED";
            this.crystalButton_SearchLED.Size = new System.Drawing.Size(87, 23);
            this.crystalButton_SearchLED.TabIndex = 26;
            this.crystalButton_SearchLED.Text = "搜索";
            this.crystalButton_SearchLED.Transparency = 50;
            this.crystalButton_SearchLED.UseVisualStyleBackColor = false;
            this.crystalButton_SearchLED.Click += new System.EventHandler(this.crystalButton_SearchLED_Click);
            // 
            // panel_ManualSet
            // 
            this.panel_ManualSet.Controls.Add(this.label_SearchCol);
            this.panel_ManualSet.Controls.Add(this.nuwSearchRow);
            this.panel_ManualSet.Controls.Add(this.label_SearchRow);
            this.panel_ManualSet.Controls.Add(this.nuwSearchCol);
            this.panel_ManualSet.Enabled = false;
            this.panel_ManualSet.Location = new System.Drawing.Point(6, 163);
            this.panel_ManualSet.Name = "panel_ManualSet";
            this.panel_ManualSet.Size = new System.Drawing.Size(315, 35);
            this.panel_ManualSet.TabIndex = 49;
            // 
            // label_SearchCol
            // 
            this.label_SearchCol.AutoSize = true;
            this.label_SearchCol.Location = new System.Drawing.Point(1, 11);
            this.label_SearchCol.Name = "label_SearchCol";
            this.label_SearchCol.Size = new System.Drawing.Size(41, 12);
            this.label_SearchCol.TabIndex = 43;
            this.label_SearchCol.Text = "列号：";
            this.label_SearchCol.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nuwSearchRow
            // 
            this.nuwSearchRow.Location = new System.Drawing.Point(231, 7);
            this.nuwSearchRow.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nuwSearchRow.Name = "nuwSearchRow";
            this.nuwSearchRow.Size = new System.Drawing.Size(58, 21);
            this.nuwSearchRow.TabIndex = 48;
            // 
            // label_SearchRow
            // 
            this.label_SearchRow.AutoSize = true;
            this.label_SearchRow.Location = new System.Drawing.Point(163, 12);
            this.label_SearchRow.Name = "label_SearchRow";
            this.label_SearchRow.Size = new System.Drawing.Size(41, 12);
            this.label_SearchRow.TabIndex = 45;
            this.label_SearchRow.Text = "行号：";
            this.label_SearchRow.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nuwSearchCol
            // 
            this.nuwSearchCol.Location = new System.Drawing.Point(70, 7);
            this.nuwSearchCol.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nuwSearchCol.Name = "nuwSearchCol";
            this.nuwSearchCol.Size = new System.Drawing.Size(58, 21);
            this.nuwSearchCol.TabIndex = 47;
            // 
            // dataGridView_SearchResult
            // 
            this.dataGridView_SearchResult.AllowUserToAddRows = false;
            this.dataGridView_SearchResult.AllowUserToDeleteRows = false;
            this.dataGridView_SearchResult.AllowUserToResizeColumns = false;
            this.dataGridView_SearchResult.AllowUserToResizeRows = false;
            this.dataGridView_SearchResult.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_SearchResult.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_CheckBox,
            this.Column_Number,
            this.Column_CabinetName,
            this.Column_Col,
            this.Column_Row,
            this.Column_RR,
            this.Column_RG,
            this.Column_RB,
            this.Column_GR,
            this.Column_GG,
            this.Column_GB,
            this.Column_BR,
            this.Column_BG,
            this.Column_BB});
            this.dataGridView_SearchResult.ContextMenuStrip = this.contextMenuStrip;
            this.dataGridView_SearchResult.Location = new System.Drawing.Point(8, 24);
            this.dataGridView_SearchResult.Name = "dataGridView_SearchResult";
            this.dataGridView_SearchResult.RowHeadersVisible = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridView_SearchResult.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView_SearchResult.RowTemplate.Height = 23;
            this.dataGridView_SearchResult.Size = new System.Drawing.Size(655, 350);
            this.dataGridView_SearchResult.TabIndex = 26;
            this.dataGridView_SearchResult.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dataGridView_SearchResult_MouseMove);
            this.dataGridView_SearchResult.CellMouseMove += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_SearchResult_CellMouseMove);
            this.dataGridView_SearchResult.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_SearchResult_CellClick);
            // 
            // Column_CheckBox
            // 
            this.Column_CheckBox.FillWeight = 80F;
            this.Column_CheckBox.HeaderText = "";
            this.Column_CheckBox.Name = "Column_CheckBox";
            this.Column_CheckBox.Width = 50;
            // 
            // Column_Number
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column_Number.DefaultCellStyle = dataGridViewCellStyle2;
            this.Column_Number.HeaderText = "序号";
            this.Column_Number.Name = "Column_Number";
            this.Column_Number.Width = 70;
            // 
            // Column_CabinetName
            // 
            this.Column_CabinetName.FillWeight = 160F;
            this.Column_CabinetName.HeaderText = "箱体名称";
            this.Column_CabinetName.Name = "Column_CabinetName";
            this.Column_CabinetName.ReadOnly = true;
            this.Column_CabinetName.Width = 80;
            // 
            // Column_Col
            // 
            this.Column_Col.FillWeight = 150F;
            this.Column_Col.HeaderText = "列";
            this.Column_Col.Name = "Column_Col";
            this.Column_Col.ReadOnly = true;
            this.Column_Col.Width = 40;
            // 
            // Column_Row
            // 
            this.Column_Row.FillWeight = 150F;
            this.Column_Row.HeaderText = "行";
            this.Column_Row.Name = "Column_Row";
            this.Column_Row.ReadOnly = true;
            this.Column_Row.Width = 40;
            // 
            // Column_RR
            // 
            this.Column_RR.HeaderText = "R-R";
            this.Column_RR.Name = "Column_RR";
            this.Column_RR.ReadOnly = true;
            this.Column_RR.Width = 40;
            // 
            // Column_RG
            // 
            this.Column_RG.HeaderText = "R-G";
            this.Column_RG.Name = "Column_RG";
            this.Column_RG.ReadOnly = true;
            this.Column_RG.Width = 40;
            // 
            // Column_RB
            // 
            this.Column_RB.HeaderText = "R-B";
            this.Column_RB.Name = "Column_RB";
            this.Column_RB.ReadOnly = true;
            this.Column_RB.Width = 40;
            // 
            // Column_GR
            // 
            this.Column_GR.HeaderText = "G-R";
            this.Column_GR.Name = "Column_GR";
            this.Column_GR.ReadOnly = true;
            this.Column_GR.Width = 40;
            // 
            // Column_GG
            // 
            this.Column_GG.HeaderText = "G-G";
            this.Column_GG.Name = "Column_GG";
            this.Column_GG.ReadOnly = true;
            this.Column_GG.Width = 40;
            // 
            // Column_GB
            // 
            this.Column_GB.HeaderText = "G-B";
            this.Column_GB.Name = "Column_GB";
            this.Column_GB.ReadOnly = true;
            this.Column_GB.Width = 40;
            // 
            // Column_BR
            // 
            this.Column_BR.HeaderText = "B-R";
            this.Column_BR.Name = "Column_BR";
            this.Column_BR.ReadOnly = true;
            this.Column_BR.Width = 40;
            // 
            // Column_BG
            // 
            this.Column_BG.HeaderText = "B-G";
            this.Column_BG.Name = "Column_BG";
            this.Column_BG.ReadOnly = true;
            this.Column_BG.Width = 40;
            // 
            // Column_BB
            // 
            this.Column_BB.HeaderText = "B-B";
            this.Column_BB.Name = "Column_BB";
            this.Column_BB.ReadOnly = true;
            this.Column_BB.Width = 40;
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_selectAll});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(101, 26);
            // 
            // ToolStripMenuItem_selectAll
            // 
            this.ToolStripMenuItem_selectAll.Name = "ToolStripMenuItem_selectAll";
            this.ToolStripMenuItem_selectAll.Size = new System.Drawing.Size(100, 22);
            this.ToolStripMenuItem_selectAll.Text = "全选";
            this.ToolStripMenuItem_selectAll.Click += new System.EventHandler(this.ToolStripMenuItem_selectAll_Click);
            // 
            // groupBox_SearchResult
            // 
            this.groupBox_SearchResult.Controls.Add(this.dataGridView_SearchResult);
            this.groupBox_SearchResult.Location = new System.Drawing.Point(9, 158);
            this.groupBox_SearchResult.Name = "groupBox_SearchResult";
            this.groupBox_SearchResult.Size = new System.Drawing.Size(673, 380);
            this.groupBox_SearchResult.TabIndex = 27;
            this.groupBox_SearchResult.TabStop = false;
            this.groupBox_SearchResult.Text = "搜索结果";
            // 
            // groupBox_LEDCoefModify
            // 
            this.groupBox_LEDCoefModify.Controls.Add(this.label_TargetBB);
            this.groupBox_LEDCoefModify.Controls.Add(this.label_TargetGB);
            this.groupBox_LEDCoefModify.Controls.Add(this.label_TargetBR);
            this.groupBox_LEDCoefModify.Controls.Add(this.label_TargetBG);
            this.groupBox_LEDCoefModify.Controls.Add(this.label_TargetRB);
            this.groupBox_LEDCoefModify.Controls.Add(this.label_TargetGR);
            this.groupBox_LEDCoefModify.Controls.Add(this.label_TargetGG);
            this.groupBox_LEDCoefModify.Controls.Add(this.label_TargetRR);
            this.groupBox_LEDCoefModify.Controls.Add(this.label_TargetRG);
            this.groupBox_LEDCoefModify.Controls.Add(this.label_ModifyTarget);
            this.groupBox_LEDCoefModify.Controls.Add(this.label_ModifyItem);
            this.groupBox_LEDCoefModify.Controls.Add(this.checkBox_Brg);
            this.groupBox_LEDCoefModify.Controls.Add(this.checkBox_BB);
            this.groupBox_LEDCoefModify.Controls.Add(this.checkBox_Grb);
            this.groupBox_LEDCoefModify.Controls.Add(this.checkBox_GG);
            this.groupBox_LEDCoefModify.Controls.Add(this.checkBox_Rgb);
            this.groupBox_LEDCoefModify.Controls.Add(this.checkBox_RR);
            this.groupBox_LEDCoefModify.Controls.Add(this.crystalButton_LEDSaveCoef);
            this.groupBox_LEDCoefModify.Controls.Add(this.fntTargetBB);
            this.groupBox_LEDCoefModify.Controls.Add(this.fntTargetBR);
            this.groupBox_LEDCoefModify.Controls.Add(this.fntTargetBG);
            this.groupBox_LEDCoefModify.Controls.Add(this.fntTargetRR);
            this.groupBox_LEDCoefModify.Controls.Add(this.fntTargetGB);
            this.groupBox_LEDCoefModify.Controls.Add(this.fntTargetGR);
            this.groupBox_LEDCoefModify.Controls.Add(this.fntTargetRB);
            this.groupBox_LEDCoefModify.Controls.Add(this.fntTargetRG);
            this.groupBox_LEDCoefModify.Controls.Add(this.fntTargetGG);
            this.groupBox_LEDCoefModify.Location = new System.Drawing.Point(2, 451);
            this.groupBox_LEDCoefModify.Name = "groupBox_LEDCoefModify";
            this.groupBox_LEDCoefModify.Size = new System.Drawing.Size(336, 279);
            this.groupBox_LEDCoefModify.TabIndex = 28;
            this.groupBox_LEDCoefModify.TabStop = false;
            this.groupBox_LEDCoefModify.Text = "系数调整(有效系数 0-2456 )";
            // 
            // label_TargetBB
            // 
            this.label_TargetBB.AutoSize = true;
            this.label_TargetBB.Location = new System.Drawing.Point(213, 224);
            this.label_TargetBB.Name = "label_TargetBB";
            this.label_TargetBB.Size = new System.Drawing.Size(23, 12);
            this.label_TargetBB.TabIndex = 32;
            this.label_TargetBB.Text = "B-B";
            // 
            // label_TargetGB
            // 
            this.label_TargetGB.AutoSize = true;
            this.label_TargetGB.Location = new System.Drawing.Point(116, 226);
            this.label_TargetGB.Name = "label_TargetGB";
            this.label_TargetGB.Size = new System.Drawing.Size(23, 12);
            this.label_TargetGB.TabIndex = 32;
            this.label_TargetGB.Text = "G-B";
            // 
            // label_TargetBR
            // 
            this.label_TargetBR.AutoSize = true;
            this.label_TargetBR.Location = new System.Drawing.Point(213, 166);
            this.label_TargetBR.Name = "label_TargetBR";
            this.label_TargetBR.Size = new System.Drawing.Size(23, 12);
            this.label_TargetBR.TabIndex = 31;
            this.label_TargetBR.Text = "B-R";
            // 
            // label_TargetBG
            // 
            this.label_TargetBG.AutoSize = true;
            this.label_TargetBG.Location = new System.Drawing.Point(213, 196);
            this.label_TargetBG.Name = "label_TargetBG";
            this.label_TargetBG.Size = new System.Drawing.Size(23, 12);
            this.label_TargetBG.TabIndex = 30;
            this.label_TargetBG.Text = "B-G";
            // 
            // label_TargetRB
            // 
            this.label_TargetRB.AutoSize = true;
            this.label_TargetRB.Location = new System.Drawing.Point(18, 226);
            this.label_TargetRB.Name = "label_TargetRB";
            this.label_TargetRB.Size = new System.Drawing.Size(23, 12);
            this.label_TargetRB.TabIndex = 73;
            this.label_TargetRB.Text = "R-B";
            // 
            // label_TargetGR
            // 
            this.label_TargetGR.AutoSize = true;
            this.label_TargetGR.Location = new System.Drawing.Point(116, 168);
            this.label_TargetGR.Name = "label_TargetGR";
            this.label_TargetGR.Size = new System.Drawing.Size(23, 12);
            this.label_TargetGR.TabIndex = 31;
            this.label_TargetGR.Text = "G-R";
            // 
            // label_TargetGG
            // 
            this.label_TargetGG.AutoSize = true;
            this.label_TargetGG.Location = new System.Drawing.Point(116, 198);
            this.label_TargetGG.Name = "label_TargetGG";
            this.label_TargetGG.Size = new System.Drawing.Size(23, 12);
            this.label_TargetGG.TabIndex = 30;
            this.label_TargetGG.Text = "G-G";
            // 
            // label_TargetRR
            // 
            this.label_TargetRR.AutoSize = true;
            this.label_TargetRR.Location = new System.Drawing.Point(18, 168);
            this.label_TargetRR.Name = "label_TargetRR";
            this.label_TargetRR.Size = new System.Drawing.Size(23, 12);
            this.label_TargetRR.TabIndex = 72;
            this.label_TargetRR.Text = "R-R";
            // 
            // label_TargetRG
            // 
            this.label_TargetRG.AutoSize = true;
            this.label_TargetRG.Location = new System.Drawing.Point(18, 198);
            this.label_TargetRG.Name = "label_TargetRG";
            this.label_TargetRG.Size = new System.Drawing.Size(23, 12);
            this.label_TargetRG.TabIndex = 71;
            this.label_TargetRG.Text = "R-G";
            // 
            // label_ModifyTarget
            // 
            this.label_ModifyTarget.AutoSize = true;
            this.label_ModifyTarget.Location = new System.Drawing.Point(15, 137);
            this.label_ModifyTarget.Name = "label_ModifyTarget";
            this.label_ModifyTarget.Size = new System.Drawing.Size(65, 12);
            this.label_ModifyTarget.TabIndex = 70;
            this.label_ModifyTarget.Text = "调节目标：";
            // 
            // label_ModifyItem
            // 
            this.label_ModifyItem.AutoSize = true;
            this.label_ModifyItem.Location = new System.Drawing.Point(15, 22);
            this.label_ModifyItem.Name = "label_ModifyItem";
            this.label_ModifyItem.Size = new System.Drawing.Size(65, 12);
            this.label_ModifyItem.TabIndex = 69;
            this.label_ModifyItem.Text = "调节选项：";
            // 
            // checkBox_Brg
            // 
            this.checkBox_Brg.AutoSize = true;
            this.checkBox_Brg.Checked = true;
            this.checkBox_Brg.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_Brg.Location = new System.Drawing.Point(171, 104);
            this.checkBox_Brg.Name = "checkBox_Brg";
            this.checkBox_Brg.Size = new System.Drawing.Size(96, 16);
            this.checkBox_Brg.TabIndex = 68;
            this.checkBox_Brg.Text = "蓝色色度调整";
            this.checkBox_Brg.UseVisualStyleBackColor = true;
            this.checkBox_Brg.Click += new System.EventHandler(this.checkBox_Rgb_Click);
            // 
            // checkBox_BB
            // 
            this.checkBox_BB.AutoSize = true;
            this.checkBox_BB.Checked = true;
            this.checkBox_BB.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_BB.Location = new System.Drawing.Point(15, 104);
            this.checkBox_BB.Name = "checkBox_BB";
            this.checkBox_BB.Size = new System.Drawing.Size(96, 16);
            this.checkBox_BB.TabIndex = 67;
            this.checkBox_BB.Text = "蓝色亮度调整";
            this.checkBox_BB.UseVisualStyleBackColor = true;
            this.checkBox_BB.Click += new System.EventHandler(this.checkBox_Rgb_Click);
            // 
            // checkBox_Grb
            // 
            this.checkBox_Grb.AutoSize = true;
            this.checkBox_Grb.Checked = true;
            this.checkBox_Grb.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_Grb.Location = new System.Drawing.Point(171, 76);
            this.checkBox_Grb.Name = "checkBox_Grb";
            this.checkBox_Grb.Size = new System.Drawing.Size(96, 16);
            this.checkBox_Grb.TabIndex = 66;
            this.checkBox_Grb.Text = "绿色色度调整";
            this.checkBox_Grb.UseVisualStyleBackColor = true;
            this.checkBox_Grb.Click += new System.EventHandler(this.checkBox_Rgb_Click);
            // 
            // checkBox_GG
            // 
            this.checkBox_GG.AutoSize = true;
            this.checkBox_GG.Checked = true;
            this.checkBox_GG.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_GG.Location = new System.Drawing.Point(15, 76);
            this.checkBox_GG.Name = "checkBox_GG";
            this.checkBox_GG.Size = new System.Drawing.Size(96, 16);
            this.checkBox_GG.TabIndex = 65;
            this.checkBox_GG.Text = "绿色亮度调整";
            this.checkBox_GG.UseVisualStyleBackColor = true;
            this.checkBox_GG.Click += new System.EventHandler(this.checkBox_Rgb_Click);
            // 
            // checkBox_Rgb
            // 
            this.checkBox_Rgb.AutoSize = true;
            this.checkBox_Rgb.Checked = true;
            this.checkBox_Rgb.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_Rgb.Location = new System.Drawing.Point(171, 49);
            this.checkBox_Rgb.Name = "checkBox_Rgb";
            this.checkBox_Rgb.Size = new System.Drawing.Size(96, 16);
            this.checkBox_Rgb.TabIndex = 64;
            this.checkBox_Rgb.Text = "红色色度调整";
            this.checkBox_Rgb.UseVisualStyleBackColor = true;
            this.checkBox_Rgb.Click += new System.EventHandler(this.checkBox_Rgb_Click);
            // 
            // checkBox_RR
            // 
            this.checkBox_RR.AutoSize = true;
            this.checkBox_RR.Checked = true;
            this.checkBox_RR.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_RR.Location = new System.Drawing.Point(15, 49);
            this.checkBox_RR.Name = "checkBox_RR";
            this.checkBox_RR.Size = new System.Drawing.Size(96, 16);
            this.checkBox_RR.TabIndex = 48;
            this.checkBox_RR.Text = "红色亮度调整";
            this.checkBox_RR.UseVisualStyleBackColor = true;
            this.checkBox_RR.Click += new System.EventHandler(this.checkBox_Rgb_Click);
            // 
            // crystalButton_LEDSaveCoef
            // 
            this.crystalButton_LEDSaveCoef.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_LEDSaveCoef.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_LEDSaveCoef.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_LEDSaveCoef.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_LEDSaveCoef.ButtonCornorRadius = 3;
            this.crystalButton_LEDSaveCoef.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_LEDSaveCoef.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_LEDSaveCoef.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_LEDSaveCoef.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_LEDSaveCoef.IsButtonFoucs = false;
            this.crystalButton_LEDSaveCoef.Location = new System.Drawing.Point(210, 250);
            this.crystalButton_LEDSaveCoef.Name = "crystalButton_LEDSaveCoef";
            this.crystalButton_LEDSaveCoef.Size = new System.Drawing.Size(87, 23);
            this.crystalButton_LEDSaveCoef.TabIndex = 48;
            this.crystalButton_LEDSaveCoef.Text = "保存系数";
            this.crystalButton_LEDSaveCoef.Transparency = 50;
            this.crystalButton_LEDSaveCoef.UseVisualStyleBackColor = false;
            this.crystalButton_LEDSaveCoef.Click += new System.EventHandler(this.crystalButton_LEDSaveCoef_Click);
            // 
            // fntTargetBB
            // 
            this.fntTargetBB.Location = new System.Drawing.Point(242, 224);
            this.fntTargetBB.Name = "fntTargetBB";
            this.fntTargetBB.Size = new System.Drawing.Size(55, 21);
            this.fntTargetBB.TabIndex = 63;
            this.fntTargetBB.Text = "120";
            // 
            // fntTargetBR
            // 
            this.fntTargetBR.Location = new System.Drawing.Point(242, 163);
            this.fntTargetBR.Name = "fntTargetBR";
            this.fntTargetBR.Size = new System.Drawing.Size(55, 21);
            this.fntTargetBR.TabIndex = 61;
            this.fntTargetBR.Text = "120";
            // 
            // fntTargetBG
            // 
            this.fntTargetBG.Location = new System.Drawing.Point(242, 196);
            this.fntTargetBG.Name = "fntTargetBG";
            this.fntTargetBG.Size = new System.Drawing.Size(55, 21);
            this.fntTargetBG.TabIndex = 62;
            this.fntTargetBG.Text = "115";
            // 
            // fntTargetRR
            // 
            this.fntTargetRR.Location = new System.Drawing.Point(47, 163);
            this.fntTargetRR.Name = "fntTargetRR";
            this.fntTargetRR.Size = new System.Drawing.Size(55, 21);
            this.fntTargetRR.TabIndex = 53;
            this.fntTargetRR.Text = "100";
            // 
            // fntTargetGB
            // 
            this.fntTargetGB.Location = new System.Drawing.Point(140, 224);
            this.fntTargetGB.Name = "fntTargetGB";
            this.fntTargetGB.Size = new System.Drawing.Size(55, 21);
            this.fntTargetGB.TabIndex = 58;
            this.fntTargetGB.Text = "120";
            // 
            // fntTargetGR
            // 
            this.fntTargetGR.Location = new System.Drawing.Point(140, 163);
            this.fntTargetGR.Name = "fntTargetGR";
            this.fntTargetGR.Size = new System.Drawing.Size(55, 21);
            this.fntTargetGR.TabIndex = 54;
            this.fntTargetGR.Text = "120";
            // 
            // fntTargetRB
            // 
            this.fntTargetRB.Location = new System.Drawing.Point(47, 224);
            this.fntTargetRB.Name = "fntTargetRB";
            this.fntTargetRB.Size = new System.Drawing.Size(55, 21);
            this.fntTargetRB.TabIndex = 57;
            this.fntTargetRB.Text = "115";
            // 
            // fntTargetRG
            // 
            this.fntTargetRG.Location = new System.Drawing.Point(47, 196);
            this.fntTargetRG.Name = "fntTargetRG";
            this.fntTargetRG.Size = new System.Drawing.Size(55, 21);
            this.fntTargetRG.TabIndex = 55;
            this.fntTargetRG.Text = "100";
            // 
            // fntTargetGG
            // 
            this.fntTargetGG.Location = new System.Drawing.Point(140, 196);
            this.fntTargetGG.Name = "fntTargetGG";
            this.fntTargetGG.Size = new System.Drawing.Size(55, 21);
            this.fntTargetGG.TabIndex = 56;
            this.fntTargetGG.Text = "115";
            // 
            // crystalButton_CrateNewLEDDb
            // 
            this.crystalButton_CrateNewLEDDb.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_CrateNewLEDDb.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_CrateNewLEDDb.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_CrateNewLEDDb.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_CrateNewLEDDb.ButtonCornorRadius = 3;
            this.crystalButton_CrateNewLEDDb.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_CrateNewLEDDb.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_CrateNewLEDDb.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_CrateNewLEDDb.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_CrateNewLEDDb.IsButtonFoucs = false;
            this.crystalButton_CrateNewLEDDb.Location = new System.Drawing.Point(246, 34);
            this.crystalButton_CrateNewLEDDb.Name = "crystalButton_CrateNewLEDDb";
            this.crystalButton_CrateNewLEDDb.Size = new System.Drawing.Size(80, 23);
            this.crystalButton_CrateNewLEDDb.TabIndex = 31;
            this.crystalButton_CrateNewLEDDb.Text = "创建";
            this.crystalButton_CrateNewLEDDb.Transparency = 50;
            this.crystalButton_CrateNewLEDDb.UseVisualStyleBackColor = false;
            this.crystalButton_CrateNewLEDDb.Click += new System.EventHandler(this.crystalButton_CrateNewLEDDb_Click);
            // 
            // textBox_LEDNewDBPath
            // 
            this.textBox_LEDNewDBPath.Location = new System.Drawing.Point(17, 34);
            this.textBox_LEDNewDBPath.Multiline = true;
            this.textBox_LEDNewDBPath.Name = "textBox_LEDNewDBPath";
            this.textBox_LEDNewDBPath.ReadOnly = true;
            this.textBox_LEDNewDBPath.Size = new System.Drawing.Size(220, 23);
            this.textBox_LEDNewDBPath.TabIndex = 30;
            // 
            // label_LEDNewDBPath
            // 
            this.label_LEDNewDBPath.AutoSize = true;
            this.label_LEDNewDBPath.Location = new System.Drawing.Point(6, 16);
            this.label_LEDNewDBPath.Name = "label_LEDNewDBPath";
            this.label_LEDNewDBPath.Size = new System.Drawing.Size(113, 12);
            this.label_LEDNewDBPath.TabIndex = 29;
            this.label_LEDNewDBPath.Text = "新数据库保存地址：";
            // 
            // groupBox_CabinetSelect
            // 
            this.groupBox_CabinetSelect.Controls.Add(this.crystalButton_ReadData);
            this.groupBox_CabinetSelect.Controls.Add(this.label_CabinetSelect);
            this.groupBox_CabinetSelect.Controls.Add(this.comboBox_cabinetSelect);
            this.groupBox_CabinetSelect.Controls.Add(this.checkBox_SelectAllCabinet);
            this.groupBox_CabinetSelect.Location = new System.Drawing.Point(2, 8);
            this.groupBox_CabinetSelect.Name = "groupBox_CabinetSelect";
            this.groupBox_CabinetSelect.Size = new System.Drawing.Size(336, 77);
            this.groupBox_CabinetSelect.TabIndex = 32;
            this.groupBox_CabinetSelect.TabStop = false;
            this.groupBox_CabinetSelect.Text = "数据选择";
            // 
            // crystalButton_ReadData
            // 
            this.crystalButton_ReadData.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_ReadData.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_ReadData.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_ReadData.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_ReadData.ButtonCornorRadius = 3;
            this.crystalButton_ReadData.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_ReadData.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_ReadData.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_ReadData.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_ReadData.IsButtonFoucs = false;
            this.crystalButton_ReadData.Location = new System.Drawing.Point(234, 48);
            this.crystalButton_ReadData.Name = "crystalButton_ReadData";
            this.crystalButton_ReadData.Size = new System.Drawing.Size(87, 23);
            this.crystalButton_ReadData.TabIndex = 49;
            this.crystalButton_ReadData.Text = "读取数据";
            this.crystalButton_ReadData.Transparency = 50;
            this.crystalButton_ReadData.UseVisualStyleBackColor = false;
            this.crystalButton_ReadData.Click += new System.EventHandler(this.crystalButton_ReadData_Click);
            // 
            // label_LedSearchModifyInfo
            // 
            this.label_LedSearchModifyInfo.Location = new System.Drawing.Point(28, 31);
            this.label_LedSearchModifyInfo.Name = "label_LedSearchModifyInfo";
            this.label_LedSearchModifyInfo.Size = new System.Drawing.Size(633, 122);
            this.label_LedSearchModifyInfo.TabIndex = 30;
            this.label_LedSearchModifyInfo.Text = "R-R：红色亮度系数;R-G：红色中的绿色系数;R-B：红色中的蓝色系数\r\n\r\nG-R：绿色中的红色系数;G-G：绿色亮度系数;G-B：绿色中的蓝色系数\r\n\r\nB-R：蓝色中的红色系数;B-G：蓝色中的绿色系数;B-B：蓝色亮度系数";
            // 
            // groupBox_LedInformation
            // 
            this.groupBox_LedInformation.Controls.Add(this.label_LedSearchModifyInfo);
            this.groupBox_LedInformation.Location = new System.Drawing.Point(9, 541);
            this.groupBox_LedInformation.Name = "groupBox_LedInformation";
            this.groupBox_LedInformation.Size = new System.Drawing.Size(673, 181);
            this.groupBox_LedInformation.TabIndex = 33;
            this.groupBox_LedInformation.TabStop = false;
            this.groupBox_LedInformation.Text = "说明";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.groupBox_LedInformation);
            this.groupBox8.Controls.Add(this.groupBox_SelectAvgCoef);
            this.groupBox8.Controls.Add(this.groupBox_SelectMaxMinCoef);
            this.groupBox8.Controls.Add(this.groupBox_SearchResult);
            this.groupBox8.Location = new System.Drawing.Point(335, 2);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(690, 728);
            this.groupBox8.TabIndex = 35;
            this.groupBox8.TabStop = false;
            // 
            // textBox_ResultFilePath
            // 
            this.textBox_ResultFilePath.Location = new System.Drawing.Point(16, 77);
            this.textBox_ResultFilePath.Multiline = true;
            this.textBox_ResultFilePath.Name = "textBox_ResultFilePath";
            this.textBox_ResultFilePath.ReadOnly = true;
            this.textBox_ResultFilePath.Size = new System.Drawing.Size(307, 39);
            this.textBox_ResultFilePath.TabIndex = 33;
            this.textBox_ResultFilePath.Text = "--";
            // 
            // label_NewFilePath
            // 
            this.label_NewFilePath.AutoSize = true;
            this.label_NewFilePath.Location = new System.Drawing.Point(6, 60);
            this.label_NewFilePath.Name = "label_NewFilePath";
            this.label_NewFilePath.Size = new System.Drawing.Size(65, 12);
            this.label_NewFilePath.TabIndex = 32;
            this.label_NewFilePath.Text = "文件路径：";
            // 
            // groupBox_NewPathSelect
            // 
            this.groupBox_NewPathSelect.Controls.Add(this.label_LEDNewDBPath);
            this.groupBox_NewPathSelect.Controls.Add(this.textBox_ResultFilePath);
            this.groupBox_NewPathSelect.Controls.Add(this.textBox_LEDNewDBPath);
            this.groupBox_NewPathSelect.Controls.Add(this.label_NewFilePath);
            this.groupBox_NewPathSelect.Controls.Add(this.crystalButton_CrateNewLEDDb);
            this.groupBox_NewPathSelect.Location = new System.Drawing.Point(0, 323);
            this.groupBox_NewPathSelect.Name = "groupBox_NewPathSelect";
            this.groupBox_NewPathSelect.Size = new System.Drawing.Size(338, 122);
            this.groupBox_NewPathSelect.TabIndex = 36;
            this.groupBox_NewPathSelect.TabStop = false;
            // 
            // UC_BrightDeadLedHandler
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.groupBox_NewPathSelect);
            this.Controls.Add(this.groupBox_LEDSearch);
            this.Controls.Add(this.groupBox_LEDCoefModify);
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.groupBox_CabinetSelect);
            this.Name = "UC_BrightDeadLedHandler";
            this.Size = new System.Drawing.Size(1024, 730);
            this.Load += new System.EventHandler(this.frmBrightDeadLedHandler_Load);
            this.groupBox_SelectAvgCoef.ResumeLayout(false);
            this.groupBox_SelectAvgCoef.PerformLayout();
            this.groupBox_SelectMaxMinCoef.ResumeLayout(false);
            this.groupBox_SelectMaxMinCoef.PerformLayout();
            this.groupBox_LEDSearch.ResumeLayout(false);
            this.groupBox_LEDSearch.PerformLayout();
            this.panel_Auto.ResumeLayout(false);
            this.panel_Auto.PerformLayout();
            this.panel_ManualSet.ResumeLayout(false);
            this.panel_ManualSet.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nuwSearchRow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuwSearchCol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_SearchResult)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            this.groupBox_SearchResult.ResumeLayout(false);
            this.groupBox_LEDCoefModify.ResumeLayout(false);
            this.groupBox_LEDCoefModify.PerformLayout();
            this.groupBox_CabinetSelect.ResumeLayout(false);
            this.groupBox_CabinetSelect.PerformLayout();
            this.groupBox_LedInformation.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox_NewPathSelect.ResumeLayout(false);
            this.groupBox_NewPathSelect.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label_CabinetSelect;
        private System.Windows.Forms.ComboBox comboBox_cabinetSelect;
        private System.Windows.Forms.CheckBox checkBox_SelectAllCabinet;
        private System.Windows.Forms.GroupBox groupBox_SelectAvgCoef;
        private System.Windows.Forms.Label label_AvgBb;
        private System.Windows.Forms.Label label_AvgGb;
        private System.Windows.Forms.Label label_AvgRb;
        private System.Windows.Forms.Label label_AvgBg;
        private System.Windows.Forms.Label label_AvgGg;
        private System.Windows.Forms.Label label_AvgRg;
        private System.Windows.Forms.Label label_AvgBr;
        private System.Windows.Forms.Label label_AvgGr;
        private System.Windows.Forms.Label label_AvgRr;
        private System.Windows.Forms.GroupBox groupBox_SelectMaxMinCoef;
        private System.Windows.Forms.Label label_MinBB;
        private System.Windows.Forms.Label label_MaxBB;
        private System.Windows.Forms.Label label_MinGG;
        private System.Windows.Forms.Label label_MaxGG;
        private System.Windows.Forms.Label label_MinRR;
        private System.Windows.Forms.Label label_MaxRR;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.GroupBox groupBox_LEDSearch;
        private Nova.Control.FloatNumberTextbox fnt_RRMin;
        private Nova.Control.FloatNumberTextbox fnt_GGMax;
        private Nova.Control.FloatNumberTextbox fnt_GGMin;
        private Nova.Control.FloatNumberTextbox fnt_RRMax;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label28;
        private Nova.Control.CrystalButton crystalButton_SearchLED;
        private System.Windows.Forms.CheckBox checkBox_Manual;
        private System.Windows.Forms.Label label_SearchRow;
        private System.Windows.Forms.Label label_SearchCol;
        private System.Windows.Forms.DataGridView dataGridView_SearchResult;
        private System.Windows.Forms.GroupBox groupBox_SearchResult;
        private System.Windows.Forms.GroupBox groupBox_LEDCoefModify;
        private Nova.Control.CrystalButton crystalButton_LEDSaveCoef;
        private Nova.Control.FloatNumberTextbox fntTargetBB;
        private Nova.Control.FloatNumberTextbox fntTargetBR;
        private Nova.Control.FloatNumberTextbox fntTargetBG;
        private Nova.Control.FloatNumberTextbox fntTargetRR;
        private Nova.Control.FloatNumberTextbox fntTargetGB;
        private Nova.Control.FloatNumberTextbox fntTargetGR;
        private Nova.Control.FloatNumberTextbox fntTargetRB;
        private Nova.Control.FloatNumberTextbox fntTargetRG;
        private Nova.Control.FloatNumberTextbox fntTargetGG;
        private Nova.Control.CrystalButton crystalButton_CrateNewLEDDb;
        private System.Windows.Forms.TextBox textBox_LEDNewDBPath;
        private System.Windows.Forms.Label label_LEDNewDBPath;
        private System.Windows.Forms.CheckBox checkBox_Brg;
        private System.Windows.Forms.CheckBox checkBox_BB;
        private System.Windows.Forms.CheckBox checkBox_Grb;
        private System.Windows.Forms.CheckBox checkBox_GG;
        private System.Windows.Forms.CheckBox checkBox_Rgb;
        private System.Windows.Forms.CheckBox checkBox_RR;
        private System.Windows.Forms.Label label_ModifyItem;
        private System.Windows.Forms.Label label_ModifyTarget;
        private System.Windows.Forms.GroupBox groupBox_CabinetSelect;
        private System.Windows.Forms.Label label_TargetBB;
        private System.Windows.Forms.Label label_TargetGB;
        private System.Windows.Forms.Label label_TargetBR;
        private System.Windows.Forms.Label label_TargetBG;
        private System.Windows.Forms.Label label_TargetRB;
        private System.Windows.Forms.Label label_TargetGR;
        private System.Windows.Forms.Label label_TargetGG;
        private System.Windows.Forms.Label label_TargetRR;
        private System.Windows.Forms.Label label_TargetRG;
        private System.Windows.Forms.Label label_MBB;
        private System.Windows.Forms.Label label_MGG;
        private System.Windows.Forms.Label label_MRR;
        private System.Windows.Forms.Label label_BBInterval;
        private System.Windows.Forms.Label label_GGInterval;
        private System.Windows.Forms.Label label_RRInterval;
        private System.Windows.Forms.Label label_LedSearchModifyInfo;
        private System.Windows.Forms.GroupBox groupBox_LedInformation;
        private System.Windows.Forms.Label label_BB;
        private System.Windows.Forms.Label label_BR;
        private System.Windows.Forms.Label labelBG;
        private System.Windows.Forms.Label label_GB;
        private System.Windows.Forms.Label label_GR;
        private System.Windows.Forms.Label label_GG;
        private System.Windows.Forms.Label label_RB;
        private System.Windows.Forms.Label label_RR;
        private System.Windows.Forms.Label label_RG;
        private System.Windows.Forms.GroupBox groupBox8;
        private Nova.Control.NumericUpDownWithoutNull nuwSearchRow;
        private Nova.Control.NumericUpDownWithoutNull nuwSearchCol;
        private Nova.Control.CrystalButton crystalButton_ReadData;
        private System.Windows.Forms.Panel panel_ManualSet;
        private Nova.Control.CrystalButton crystalButton_LedImageView;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_selectAll;
        private System.Windows.Forms.Label label_NewFilePath;
        private System.Windows.Forms.TextBox textBox_ResultFilePath;
        private System.Windows.Forms.Panel panel_Auto;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column_CheckBox;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Number;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_CabinetName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Col;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Row;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_RR;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_RG;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_RB;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_GR;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_GG;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_GB;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_BR;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_BG;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_BB;
        private Nova.Control.FloatNumberTextbox fnt_BBMin;
        private Nova.Control.FloatNumberTextbox fnt_BBMax;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.GroupBox groupBox_NewPathSelect;
    }
}
