namespace Nova.CabinetDatabaseManager
{
    partial class FormMain
    {
        /// <summary>
        /// 设计器所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            Nova.Control.Correct.AdjustmentTarget.TargetGamutInfo targetGamutInfo1 = new Nova.Control.Correct.AdjustmentTarget.TargetGamutInfo();
            Nova.Control.Correct.AdjustmentTarget.TargetGamutInfo targetGamutInfo2 = new Nova.Control.Correct.AdjustmentTarget.TargetGamutInfo();
            Nova.Control.Correct.AdjustmentTarget.TargetGamutInfo targetGamutInfo3 = new Nova.Control.Correct.AdjustmentTarget.TargetGamutInfo();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripSplitButton_Load = new System.Windows.Forms.ToolStripSplitButton();
            this.ToolStripMenuItem_AddDB = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_AddFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSplitButton_Language = new System.Windows.Forms.ToolStripSplitButton();
            this.ToolStripMenuItem_Ch = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Eng = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_KoKR = new System.Windows.Forms.ToolStripMenuItem();
            this.listView_DatabaseInfo = new System.Windows.Forms.ListView();
            this.panel6 = new System.Windows.Forms.Panel();
            this.radioButton_Type = new System.Windows.Forms.RadioButton();
            this.radioButton_Resolution = new System.Windows.Forms.RadioButton();
            this.radioButton_Time = new System.Windows.Forms.RadioButton();
            this.label10 = new System.Windows.Forms.Label();
            this.tabPage_CabinetMerge = new System.Windows.Forms.TabPage();
            this.radioButton_MergeTotal = new System.Windows.Forms.RadioButton();
            this.radioButton_CoefOnly = new System.Windows.Forms.RadioButton();
            this.label11 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dataGridView_SelectedDB = new System.Windows.Forms.DataGridView();
            this.Num = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DBNameS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rowg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LastCorrectTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.button_Merge = new Nova.Control.CrystalButton();
            this.tabPage_DeleteOrExport = new System.Windows.Forms.TabPage();
            this.radioButton_searchAll = new System.Windows.Forms.RadioButton();
            this.radioButton_Searchnow = new System.Windows.Forms.RadioButton();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.dataGridView_SearchResult = new System.Windows.Forms.DataGridView();
            this.CabinetName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DBName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Rows = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cols = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CorrectTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.checkBox_Letter = new System.Windows.Forms.CheckBox();
            this.button_CabinetExport = new Nova.Control.CrystalButton();
            this.checkBox_All = new System.Windows.Forms.CheckBox();
            this.button_Search = new Nova.Control.CrystalButton();
            this.textBox_searchName = new System.Windows.Forms.TextBox();
            this.label_SearchRange = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.button_DeleteCabinet = new Nova.Control.CrystalButton();
            this.tabPage_RecomputeCoef = new System.Windows.Forms.TabPage();
            this.tabControl_CoefAdjust = new System.Windows.Forms.TabControl();
            this.tabPage_Simulate = new System.Windows.Forms.TabPage();
            this.label_CabTotalNum = new System.Windows.Forms.Label();
            this.label_1 = new System.Windows.Forms.Label();
            this.button_Simulate = new Nova.Control.CrystalButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.textBox_Randomn = new System.Windows.Forms.TextBox();
            this.textBox_Bottomn = new System.Windows.Forms.TextBox();
            this.textBox_Topn = new System.Windows.Forms.TextBox();
            this.label_RangeTip = new System.Windows.Forms.Label();
            this.textBox_Range = new System.Windows.Forms.TextBox();
            this.radioButton_SimulateBottom = new System.Windows.Forms.RadioButton();
            this.radioButton_SimulateRange = new System.Windows.Forms.RadioButton();
            this.radioButton_SimulateRandom = new System.Windows.Forms.RadioButton();
            this.radioButton_SimulateTop = new System.Windows.Forms.RadioButton();
            this.radioButton_SimulateAll = new System.Windows.Forms.RadioButton();
            this.tabPage_LumChom = new System.Windows.Forms.TabPage();
            this.button_AutoTarget = new Nova.Control.CrystalButton();
            this.crystalButton_BlueRatiodvanceSetting = new Nova.Control.CrystalButton();
            this.checkBox_isChangeBlueXy = new System.Windows.Forms.CheckBox();
            this.panel_SetReComputeParam = new System.Windows.Forms.Panel();
            this.checkBox_RecomputePublicParam = new System.Windows.Forms.CheckBox();
            this.panel_ComputePublicParam = new System.Windows.Forms.Panel();
            this.pictureBox_PublicParam = new System.Windows.Forms.PictureBox();
            this.labelComputePublic = new System.Windows.Forms.Label();
            this.numericUpDown_ComputeCount = new System.Windows.Forms.NumericUpDown();
            this.panel_CorrectTargetMode = new System.Windows.Forms.Panel();
            this.radioButton_Lum = new System.Windows.Forms.RadioButton();
            this.radioButton_BinColor = new System.Windows.Forms.RadioButton();
            this.radioButton_NormalColor = new System.Windows.Forms.RadioButton();
            this.label32 = new System.Windows.Forms.Label();
            this.button_LumApply = new Nova.Control.CrystalButton();
            this.button_LumSave = new Nova.Control.CrystalButton();
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.ucAdjustmentTarget1 = new Nova.Control.Correct.AdjustmentTarget.UCAdjustmentTarget();
            this.uI_GunLumChom1 = new Nova.CabinetDatabaseManager.UC_GunLumChom();
            this.uI_DefaultLumChom1 = new Nova.CabinetDatabaseManager.UC_DefaultLumChom();
            this.tabPage_Curve = new System.Windows.Forms.TabPage();
            this.label_CSTip = new System.Windows.Forms.Label();
            this.label_CurvePublic = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radioButton_CurveRed = new System.Windows.Forms.RadioButton();
            this.radioButton_CurveGreen = new System.Windows.Forms.RadioButton();
            this.radioButton_CurveBlue = new System.Windows.Forms.RadioButton();
            this.label1_CurveSelf = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.button_CurveLoad = new Nova.Control.CrystalButton();
            this.radioButton_Curvedata = new System.Windows.Forms.RadioButton();
            this.radioButton_CurveExchange = new System.Windows.Forms.RadioButton();
            this.label36 = new System.Windows.Forms.Label();
            this.comboBox_CurveCabinet = new System.Windows.Forms.ComboBox();
            this.label38 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.button_CurveApply = new Nova.Control.CrystalButton();
            this.button_CurveSave = new Nova.Control.CrystalButton();
            this.tabPage_Edge = new System.Windows.Forms.TabPage();
            this.label_ESTip = new System.Windows.Forms.Label();
            this.label_EdgePublic = new System.Windows.Forms.Label();
            this.button_SwapEdge = new Nova.Control.CrystalButton();
            this.label_publicEdge = new System.Windows.Forms.Label();
            this.button_ExportEdge = new Nova.Control.CrystalButton();
            this.label_EdgeSelf = new System.Windows.Forms.Label();
            this.button_EdgeAuto = new Nova.Control.CrystalButton();
            this.dataGridView_EdgeAdjust = new System.Windows.Forms.DataGridView();
            this.Color1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Top1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Bottom1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Left1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Right1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.comboBox_EdgeCabinet = new System.Windows.Forms.ComboBox();
            this.radioButton_EdgeSelf = new System.Windows.Forms.RadioButton();
            this.radioButton_EdgePublic = new System.Windows.Forms.RadioButton();
            this.label40 = new System.Windows.Forms.Label();
            this.dataGridView_EdgePublic = new System.Windows.Forms.DataGridView();
            this.Color11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Top11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Bottom11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Left11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Right11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label39 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.button_EdgeApply = new Nova.Control.CrystalButton();
            this.button_EdgeSave = new Nova.Control.CrystalButton();
            this.tabPage_Whole = new System.Windows.Forms.TabPage();
            this.label_WSTip = new System.Windows.Forms.Label();
            this.label_ratio = new System.Windows.Forms.Label();
            this.trackBar_TotalRatio = new System.Windows.Forms.TrackBar();
            this.radioButton_TotalBlue = new System.Windows.Forms.RadioButton();
            this.radioButton_TotalGreen = new System.Windows.Forms.RadioButton();
            this.radioButton_TotalRed = new System.Windows.Forms.RadioButton();
            this.label_totalcolor = new System.Windows.Forms.Label();
            this.comboBox_TotalCabinet = new System.Windows.Forms.ComboBox();
            this.label42 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.button_TotalSave = new Nova.Control.CrystalButton();
            this.uC_Simulate1 = new Nova.CabinetDatabaseManager.UC_Simulate();
            this.tabPage_LumAnalysis = new System.Windows.Forms.TabPage();
            this.uC_CabinetLumAnalysis1 = new Nova.CabinetDatabaseManager.UC_CabinetLumAnalysis();
            this.button_LumExport = new Nova.Control.CrystalButton();
            this.comboBox_LumCabinet = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.tabPage_BaseInfo = new System.Windows.Forms.TabPage();
            this.button_ExportGuns = new Nova.Control.CrystalButton();
            this.uC_BaseInfo_Report = new Nova.CabinetDatabaseManager.UC_BaseInfo();
            this.button_Report = new Nova.Control.CrystalButton();
            this.tabControl_OperateInfo = new System.Windows.Forms.TabControl();
            this.tabPage_ModifyCabinetName = new System.Windows.Forms.TabPage();
            this.label_ModifyCabinetNameFilePath = new System.Windows.Forms.Label();
            this.label_DBPathOrNPath = new System.Windows.Forms.Label();
            this.label_TargetCabinetName = new System.Windows.Forms.Label();
            this.label_OrgCabinetName = new System.Windows.Forms.Label();
            this.txtOrgName = new System.Windows.Forms.TextBox();
            this.crystalButton_Modify = new Nova.Control.CrystalButton();
            this.txtTargetName = new System.Windows.Forms.TextBox();
            this.tabPage_LEDCoefModify = new System.Windows.Forms.TabPage();
            this.uC_BrightDeadLedHandler = new Nova.CabinetDatabaseManager.UC_BrightDeadLedHandler();
            this.tabPage_CabinetAvgCoef = new System.Windows.Forms.TabPage();
            this.uC_CabinetAvgCoef = new Nova.CabinetDatabaseManager.UC_CabinetAvgCoef();
            this.uC_ProjectCombine = new System.Windows.Forms.TabPage();
            this.Button_ClearLog = new Nova.Control.CrystalButton();
            this.button_CombineProject = new Nova.Control.CrystalButton();
            this.button_BrowseCombineProjectPath = new Nova.Control.CrystalButton();
            this.button_BrowseProjectBPath = new Nova.Control.CrystalButton();
            this.button_BrowseProjectAPath = new Nova.Control.CrystalButton();
            this.label_CombineLog = new System.Windows.Forms.Label();
            this.richTextBox_Log = new System.Windows.Forms.RichTextBox();
            this.textBox_ProjectName = new System.Windows.Forms.TextBox();
            this.label_CombineProjectName = new System.Windows.Forms.Label();
            this.label_CombineAttention = new System.Windows.Forms.Label();
            this.radioButton_SourceProjectB = new System.Windows.Forms.RadioButton();
            this.radioButton_SourceProjectA = new System.Windows.Forms.RadioButton();
            this.label_CombineQuestion = new System.Windows.Forms.Label();
            this.label_CombineFilePath = new System.Windows.Forms.Label();
            this.textBox_CombineProjectPath = new System.Windows.Forms.TextBox();
            this.label_SourceFileB = new System.Windows.Forms.Label();
            this.textBox_SourceFileBPath = new System.Windows.Forms.TextBox();
            this.textBox_SourceFileAPath = new System.Windows.Forms.TextBox();
            this.label_SourceFileA = new System.Windows.Forms.Label();
            this.toolStrip1.SuspendLayout();
            this.panel6.SuspendLayout();
            this.tabPage_CabinetMerge.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_SelectedDB)).BeginInit();
            this.tabPage_DeleteOrExport.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_SearchResult)).BeginInit();
            this.tabPage_RecomputeCoef.SuspendLayout();
            this.tabControl_CoefAdjust.SuspendLayout();
            this.tabPage_Simulate.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tabPage_LumChom.SuspendLayout();
            this.panel_SetReComputeParam.SuspendLayout();
            this.panel_ComputePublicParam.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_PublicParam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ComputeCount)).BeginInit();
            this.panel_CorrectTargetMode.SuspendLayout();
            this.tabPage_Curve.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabPage_Edge.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_EdgeAdjust)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_EdgePublic)).BeginInit();
            this.tabPage_Whole.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_TotalRatio)).BeginInit();
            this.tabPage_LumAnalysis.SuspendLayout();
            this.tabPage_BaseInfo.SuspendLayout();
            this.tabControl_OperateInfo.SuspendLayout();
            this.tabPage_ModifyCabinetName.SuspendLayout();
            this.tabPage_LEDCoefModify.SuspendLayout();
            this.tabPage_CabinetAvgCoef.SuspendLayout();
            this.uC_ProjectCombine.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSplitButton_Load,
            this.toolStripSeparator1,
            this.toolStripSplitButton_Language});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1379, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripSplitButton_Load
            // 
            this.toolStripSplitButton_Load.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripSplitButton_Load.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_AddDB,
            this.ToolStripMenuItem_AddFolder});
            this.toolStripSplitButton_Load.Image = ((System.Drawing.Image)(resources.GetObject("toolStripSplitButton_Load.Image")));
            this.toolStripSplitButton_Load.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSplitButton_Load.Name = "toolStripSplitButton_Load";
            this.toolStripSplitButton_Load.Size = new System.Drawing.Size(81, 22);
            this.toolStripSplitButton_Load.Text = "载入数据库";
            this.toolStripSplitButton_Load.ButtonClick += new System.EventHandler(this.toolStripSplitButton_Load_ButtonClick);
            // 
            // ToolStripMenuItem_AddDB
            // 
            this.ToolStripMenuItem_AddDB.BackColor = System.Drawing.Color.AliceBlue;
            this.ToolStripMenuItem_AddDB.Name = "ToolStripMenuItem_AddDB";
            this.ToolStripMenuItem_AddDB.Size = new System.Drawing.Size(130, 22);
            this.ToolStripMenuItem_AddDB.Text = "选择数据库";
            this.ToolStripMenuItem_AddDB.Click += new System.EventHandler(this.ToolStripMenuItem_AddDB_Click);
            // 
            // ToolStripMenuItem_AddFolder
            // 
            this.ToolStripMenuItem_AddFolder.BackColor = System.Drawing.Color.AliceBlue;
            this.ToolStripMenuItem_AddFolder.Name = "ToolStripMenuItem_AddFolder";
            this.ToolStripMenuItem_AddFolder.Size = new System.Drawing.Size(130, 22);
            this.ToolStripMenuItem_AddFolder.Text = "选择文件夹";
            this.ToolStripMenuItem_AddFolder.Click += new System.EventHandler(this.ToolStripMenuItem_AddFolder_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSplitButton_Language
            // 
            this.toolStripSplitButton_Language.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripSplitButton_Language.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_Ch,
            this.ToolStripMenuItem_Eng,
            this.ToolStripMenuItem_KoKR});
            this.toolStripSplitButton_Language.Image = ((System.Drawing.Image)(resources.GetObject("toolStripSplitButton_Language.Image")));
            this.toolStripSplitButton_Language.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSplitButton_Language.Name = "toolStripSplitButton_Language";
            this.toolStripSplitButton_Language.Size = new System.Drawing.Size(105, 22);
            this.toolStripSplitButton_Language.Text = "语言(Language)";
            this.toolStripSplitButton_Language.ButtonClick += new System.EventHandler(this.toolStripSplitButton_Language_ButtonClick);
            // 
            // ToolStripMenuItem_Ch
            // 
            this.ToolStripMenuItem_Ch.BackColor = System.Drawing.Color.AliceBlue;
            this.ToolStripMenuItem_Ch.Name = "ToolStripMenuItem_Ch";
            this.ToolStripMenuItem_Ch.Size = new System.Drawing.Size(136, 22);
            this.ToolStripMenuItem_Ch.Text = "中文(zh-CN)";
            this.ToolStripMenuItem_Ch.Click += new System.EventHandler(this.ToolStripMenuItem_Ch_Click);
            // 
            // ToolStripMenuItem_Eng
            // 
            this.ToolStripMenuItem_Eng.BackColor = System.Drawing.Color.AliceBlue;
            this.ToolStripMenuItem_Eng.Name = "ToolStripMenuItem_Eng";
            this.ToolStripMenuItem_Eng.Size = new System.Drawing.Size(136, 22);
            this.ToolStripMenuItem_Eng.Text = "English(en)";
            this.ToolStripMenuItem_Eng.Click += new System.EventHandler(this.ToolStripMenuItem_Eng_Click);
            // 
            // ToolStripMenuItem_KoKR
            // 
            this.ToolStripMenuItem_KoKR.BackColor = System.Drawing.Color.AliceBlue;
            this.ToolStripMenuItem_KoKR.Name = "ToolStripMenuItem_KoKR";
            this.ToolStripMenuItem_KoKR.Size = new System.Drawing.Size(136, 22);
            this.ToolStripMenuItem_KoKR.Text = "한글(ko-KR)";
            this.ToolStripMenuItem_KoKR.Click += new System.EventHandler(this.ToolStripMenuItem_KoKR_Click);
            // 
            // listView_DatabaseInfo
            // 
            this.listView_DatabaseInfo.Alignment = System.Windows.Forms.ListViewAlignment.SnapToGrid;
            this.listView_DatabaseInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.listView_DatabaseInfo.BackColor = System.Drawing.Color.AliceBlue;
            this.listView_DatabaseInfo.ForeColor = System.Drawing.SystemColors.WindowText;
            this.listView_DatabaseInfo.FullRowSelect = true;
            this.listView_DatabaseInfo.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listView_DatabaseInfo.Location = new System.Drawing.Point(12, 33);
            this.listView_DatabaseInfo.Name = "listView_DatabaseInfo";
            this.listView_DatabaseInfo.Size = new System.Drawing.Size(203, 661);
            this.listView_DatabaseInfo.TabIndex = 2;
            this.listView_DatabaseInfo.UseCompatibleStateImageBehavior = false;
            this.listView_DatabaseInfo.SelectedIndexChanged += new System.EventHandler(this.listView_DatabaseInfo_SelectedIndexChanged);
            // 
            // panel6
            // 
            this.panel6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panel6.Controls.Add(this.radioButton_Type);
            this.panel6.Controls.Add(this.radioButton_Resolution);
            this.panel6.Controls.Add(this.radioButton_Time);
            this.panel6.Controls.Add(this.label10);
            this.panel6.Location = new System.Drawing.Point(14, 697);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(205, 78);
            this.panel6.TabIndex = 4;
            // 
            // radioButton_Type
            // 
            this.radioButton_Type.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.radioButton_Type.AutoSize = true;
            this.radioButton_Type.Checked = true;
            this.radioButton_Type.Location = new System.Drawing.Point(94, 32);
            this.radioButton_Type.Name = "radioButton_Type";
            this.radioButton_Type.Size = new System.Drawing.Size(83, 16);
            this.radioButton_Type.TabIndex = 11;
            this.radioButton_Type.TabStop = true;
            this.radioButton_Type.Text = "数据库类型";
            this.radioButton_Type.UseVisualStyleBackColor = true;
            this.radioButton_Type.CheckedChanged += new System.EventHandler(this.radioButton_Type_CheckedChanged);
            // 
            // radioButton_Resolution
            // 
            this.radioButton_Resolution.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.radioButton_Resolution.AutoSize = true;
            this.radioButton_Resolution.Location = new System.Drawing.Point(94, 54);
            this.radioButton_Resolution.Name = "radioButton_Resolution";
            this.radioButton_Resolution.Size = new System.Drawing.Size(83, 16);
            this.radioButton_Resolution.TabIndex = 13;
            this.radioButton_Resolution.Text = "箱体分辨率";
            this.radioButton_Resolution.UseVisualStyleBackColor = true;
            this.radioButton_Resolution.CheckedChanged += new System.EventHandler(this.radioButton_Resolution_CheckedChanged);
            // 
            // radioButton_Time
            // 
            this.radioButton_Time.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.radioButton_Time.AutoSize = true;
            this.radioButton_Time.Location = new System.Drawing.Point(94, 10);
            this.radioButton_Time.Name = "radioButton_Time";
            this.radioButton_Time.Size = new System.Drawing.Size(71, 16);
            this.radioButton_Time.TabIndex = 12;
            this.radioButton_Time.Text = "校正时间";
            this.radioButton_Time.UseVisualStyleBackColor = true;
            this.radioButton_Time.CheckedChanged += new System.EventHandler(this.radioButton_Time_CheckedChanged);
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(3, 10);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(65, 12);
            this.label10.TabIndex = 10;
            this.label10.Text = "分组方式：";
            // 
            // tabPage_CabinetMerge
            // 
            this.tabPage_CabinetMerge.AutoScroll = true;
            this.tabPage_CabinetMerge.BackColor = System.Drawing.Color.AliceBlue;
            this.tabPage_CabinetMerge.Controls.Add(this.radioButton_MergeTotal);
            this.tabPage_CabinetMerge.Controls.Add(this.radioButton_CoefOnly);
            this.tabPage_CabinetMerge.Controls.Add(this.label11);
            this.tabPage_CabinetMerge.Controls.Add(this.groupBox1);
            this.tabPage_CabinetMerge.Controls.Add(this.button_Merge);
            this.tabPage_CabinetMerge.Location = new System.Drawing.Point(4, 22);
            this.tabPage_CabinetMerge.Name = "tabPage_CabinetMerge";
            this.tabPage_CabinetMerge.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_CabinetMerge.Size = new System.Drawing.Size(1138, 717);
            this.tabPage_CabinetMerge.TabIndex = 5;
            this.tabPage_CabinetMerge.Text = "数据库合并";
            // 
            // radioButton_MergeTotal
            // 
            this.radioButton_MergeTotal.AutoSize = true;
            this.radioButton_MergeTotal.Location = new System.Drawing.Point(195, 63);
            this.radioButton_MergeTotal.Name = "radioButton_MergeTotal";
            this.radioButton_MergeTotal.Size = new System.Drawing.Size(251, 16);
            this.radioButton_MergeTotal.TabIndex = 21;
            this.radioButton_MergeTotal.TabStop = true;
            this.radioButton_MergeTotal.Text = "完整数据库，合并所有原始数据和校正系数";
            this.radioButton_MergeTotal.UseVisualStyleBackColor = true;
            // 
            // radioButton_CoefOnly
            // 
            this.radioButton_CoefOnly.AutoSize = true;
            this.radioButton_CoefOnly.Location = new System.Drawing.Point(195, 31);
            this.radioButton_CoefOnly.Name = "radioButton_CoefOnly";
            this.radioButton_CoefOnly.Size = new System.Drawing.Size(179, 16);
            this.radioButton_CoefOnly.TabIndex = 20;
            this.radioButton_CoefOnly.TabStop = true;
            this.radioButton_CoefOnly.Text = "系数数据库，只合并校正系数";
            this.radioButton_CoefOnly.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            this.label11.AutoEllipsis = true;
            this.label11.Location = new System.Drawing.Point(69, 33);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(120, 26);
            this.label11.TabIndex = 19;
            this.label11.Text = "合并方式：";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dataGridView_SelectedDB);
            this.groupBox1.Location = new System.Drawing.Point(38, 103);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(661, 341);
            this.groupBox1.TabIndex = 18;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "已选数据库";
            // 
            // dataGridView_SelectedDB
            // 
            this.dataGridView_SelectedDB.AllowUserToAddRows = false;
            this.dataGridView_SelectedDB.AllowUserToDeleteRows = false;
            this.dataGridView_SelectedDB.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView_SelectedDB.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_SelectedDB.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView_SelectedDB.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_SelectedDB.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Num,
            this.DBNameS,
            this.rowg,
            this.colg,
            this.LastCorrectTime});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView_SelectedDB.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView_SelectedDB.Location = new System.Drawing.Point(14, 36);
            this.dataGridView_SelectedDB.MultiSelect = false;
            this.dataGridView_SelectedDB.Name = "dataGridView_SelectedDB";
            this.dataGridView_SelectedDB.ReadOnly = true;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_SelectedDB.RowHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridView_SelectedDB.RowHeadersVisible = false;
            this.dataGridView_SelectedDB.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.MenuHighlight;
            this.dataGridView_SelectedDB.RowTemplate.Height = 23;
            this.dataGridView_SelectedDB.RowTemplate.ReadOnly = true;
            this.dataGridView_SelectedDB.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_SelectedDB.Size = new System.Drawing.Size(631, 280);
            this.dataGridView_SelectedDB.TabIndex = 0;
            // 
            // Num
            // 
            this.Num.HeaderText = "序号";
            this.Num.Name = "Num";
            this.Num.ReadOnly = true;
            this.Num.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DBNameS
            // 
            this.DBNameS.HeaderText = "数据库名称";
            this.DBNameS.Name = "DBNameS";
            this.DBNameS.ReadOnly = true;
            this.DBNameS.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // rowg
            // 
            this.rowg.HeaderText = "灯点行数";
            this.rowg.Name = "rowg";
            this.rowg.ReadOnly = true;
            // 
            // colg
            // 
            this.colg.HeaderText = "灯点列数";
            this.colg.Name = "colg";
            this.colg.ReadOnly = true;
            // 
            // LastCorrectTime
            // 
            this.LastCorrectTime.HeaderText = "校正完成时间";
            this.LastCorrectTime.Name = "LastCorrectTime";
            this.LastCorrectTime.ReadOnly = true;
            this.LastCorrectTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // button_Merge
            // 
            this.button_Merge.BackColor = System.Drawing.Color.DodgerBlue;
            this.button_Merge.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.button_Merge.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.button_Merge.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.button_Merge.ButtonCornorRadius = 3;
            this.button_Merge.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.button_Merge.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.button_Merge.ForeColor = System.Drawing.Color.MidnightBlue;
            this.button_Merge.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_Merge.IsButtonFoucs = false;
            this.button_Merge.Location = new System.Drawing.Point(576, 463);
            this.button_Merge.Name = "button_Merge";
            this.button_Merge.Size = new System.Drawing.Size(107, 23);
            this.button_Merge.TabIndex = 16;
            this.button_Merge.Text = "合并";
            this.button_Merge.Transparency = 50;
            this.button_Merge.UseVisualStyleBackColor = false;
            this.button_Merge.Click += new System.EventHandler(this.button_Merge_Click);
            // 
            // tabPage_DeleteOrExport
            // 
            this.tabPage_DeleteOrExport.AutoScroll = true;
            this.tabPage_DeleteOrExport.BackColor = System.Drawing.Color.AliceBlue;
            this.tabPage_DeleteOrExport.Controls.Add(this.radioButton_searchAll);
            this.tabPage_DeleteOrExport.Controls.Add(this.radioButton_Searchnow);
            this.tabPage_DeleteOrExport.Controls.Add(this.groupBox4);
            this.tabPage_DeleteOrExport.Controls.Add(this.checkBox_Letter);
            this.tabPage_DeleteOrExport.Controls.Add(this.button_CabinetExport);
            this.tabPage_DeleteOrExport.Controls.Add(this.checkBox_All);
            this.tabPage_DeleteOrExport.Controls.Add(this.button_Search);
            this.tabPage_DeleteOrExport.Controls.Add(this.textBox_searchName);
            this.tabPage_DeleteOrExport.Controls.Add(this.label_SearchRange);
            this.tabPage_DeleteOrExport.Controls.Add(this.label18);
            this.tabPage_DeleteOrExport.Controls.Add(this.button_DeleteCabinet);
            this.tabPage_DeleteOrExport.Location = new System.Drawing.Point(4, 22);
            this.tabPage_DeleteOrExport.Name = "tabPage_DeleteOrExport";
            this.tabPage_DeleteOrExport.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_DeleteOrExport.Size = new System.Drawing.Size(1138, 717);
            this.tabPage_DeleteOrExport.TabIndex = 3;
            this.tabPage_DeleteOrExport.Text = "删除/导出某箱体";
            // 
            // radioButton_searchAll
            // 
            this.radioButton_searchAll.AutoEllipsis = true;
            this.radioButton_searchAll.Location = new System.Drawing.Point(223, 31);
            this.radioButton_searchAll.Name = "radioButton_searchAll";
            this.radioButton_searchAll.Size = new System.Drawing.Size(140, 28);
            this.radioButton_searchAll.TabIndex = 19;
            this.radioButton_searchAll.TabStop = true;
            this.radioButton_searchAll.Text = "全部数据库";
            this.radioButton_searchAll.UseVisualStyleBackColor = true;
            this.radioButton_searchAll.CheckedChanged += new System.EventHandler(this.radioButton_searchAll_CheckedChanged);
            // 
            // radioButton_Searchnow
            // 
            this.radioButton_Searchnow.AutoEllipsis = true;
            this.radioButton_Searchnow.Location = new System.Drawing.Point(366, 33);
            this.radioButton_Searchnow.Name = "radioButton_Searchnow";
            this.radioButton_Searchnow.Size = new System.Drawing.Size(136, 23);
            this.radioButton_Searchnow.TabIndex = 18;
            this.radioButton_Searchnow.TabStop = true;
            this.radioButton_Searchnow.Text = "选中数据库";
            this.radioButton_Searchnow.UseVisualStyleBackColor = true;
            this.radioButton_Searchnow.CheckedChanged += new System.EventHandler(this.radioButton_Searchnow_CheckedChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.dataGridView_SearchResult);
            this.groupBox4.Location = new System.Drawing.Point(50, 162);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(633, 330);
            this.groupBox4.TabIndex = 17;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "搜索结果";
            // 
            // dataGridView_SearchResult
            // 
            this.dataGridView_SearchResult.AllowUserToAddRows = false;
            this.dataGridView_SearchResult.AllowUserToDeleteRows = false;
            this.dataGridView_SearchResult.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView_SearchResult.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders;
            this.dataGridView_SearchResult.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_SearchResult.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridView_SearchResult.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_SearchResult.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CabinetName,
            this.DBName,
            this.Rows,
            this.Cols,
            this.CorrectTime});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_SearchResult.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView_SearchResult.Location = new System.Drawing.Point(20, 29);
            this.dataGridView_SearchResult.MultiSelect = false;
            this.dataGridView_SearchResult.Name = "dataGridView_SearchResult";
            this.dataGridView_SearchResult.ReadOnly = true;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_SearchResult.RowHeadersDefaultCellStyle = dataGridViewCellStyle10;
            this.dataGridView_SearchResult.RowHeadersVisible = false;
            this.dataGridView_SearchResult.RowTemplate.Height = 23;
            this.dataGridView_SearchResult.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_SearchResult.Size = new System.Drawing.Size(595, 286);
            this.dataGridView_SearchResult.TabIndex = 0;
            // 
            // CabinetName
            // 
            this.CabinetName.HeaderText = "箱体名称";
            this.CabinetName.Name = "CabinetName";
            this.CabinetName.ReadOnly = true;
            this.CabinetName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DBName
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.DBName.DefaultCellStyle = dataGridViewCellStyle11;
            this.DBName.HeaderText = "数据库名称";
            this.DBName.Name = "DBName";
            this.DBName.ReadOnly = true;
            this.DBName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Rows
            // 
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Rows.DefaultCellStyle = dataGridViewCellStyle12;
            this.Rows.HeaderText = "灯点行数";
            this.Rows.Name = "Rows";
            this.Rows.ReadOnly = true;
            this.Rows.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Cols
            // 
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Cols.DefaultCellStyle = dataGridViewCellStyle16;
            this.Cols.HeaderText = "灯点列数";
            this.Cols.Name = "Cols";
            this.Cols.ReadOnly = true;
            this.Cols.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // CorrectTime
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.CorrectTime.DefaultCellStyle = dataGridViewCellStyle7;
            this.CorrectTime.HeaderText = "校正时间";
            this.CorrectTime.Name = "CorrectTime";
            this.CorrectTime.ReadOnly = true;
            this.CorrectTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // checkBox_Letter
            // 
            this.checkBox_Letter.Location = new System.Drawing.Point(223, 100);
            this.checkBox_Letter.Name = "checkBox_Letter";
            this.checkBox_Letter.Size = new System.Drawing.Size(138, 46);
            this.checkBox_Letter.TabIndex = 16;
            this.checkBox_Letter.Text = "大小写匹配";
            this.checkBox_Letter.UseVisualStyleBackColor = true;
            // 
            // button_CabinetExport
            // 
            this.button_CabinetExport.BackColor = System.Drawing.Color.DodgerBlue;
            this.button_CabinetExport.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.button_CabinetExport.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.button_CabinetExport.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.button_CabinetExport.ButtonCornorRadius = 3;
            this.button_CabinetExport.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.button_CabinetExport.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.button_CabinetExport.ForeColor = System.Drawing.Color.MidnightBlue;
            this.button_CabinetExport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_CabinetExport.IsButtonFoucs = false;
            this.button_CabinetExport.Location = new System.Drawing.Point(497, 502);
            this.button_CabinetExport.Name = "button_CabinetExport";
            this.button_CabinetExport.Size = new System.Drawing.Size(88, 23);
            this.button_CabinetExport.TabIndex = 1;
            this.button_CabinetExport.Text = "导出";
            this.button_CabinetExport.Transparency = 50;
            this.button_CabinetExport.UseVisualStyleBackColor = false;
            this.button_CabinetExport.Click += new System.EventHandler(this.button_CabinetExport_Click);
            // 
            // checkBox_All
            // 
            this.checkBox_All.Location = new System.Drawing.Point(366, 100);
            this.checkBox_All.Name = "checkBox_All";
            this.checkBox_All.Size = new System.Drawing.Size(134, 46);
            this.checkBox_All.TabIndex = 15;
            this.checkBox_All.Text = "全字匹配";
            this.checkBox_All.UseVisualStyleBackColor = true;
            // 
            // button_Search
            // 
            this.button_Search.BackColor = System.Drawing.Color.DodgerBlue;
            this.button_Search.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.button_Search.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.button_Search.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.button_Search.ButtonCornorRadius = 3;
            this.button_Search.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.button_Search.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.button_Search.ForeColor = System.Drawing.Color.MidnightBlue;
            this.button_Search.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_Search.IsButtonFoucs = false;
            this.button_Search.Location = new System.Drawing.Point(501, 73);
            this.button_Search.Name = "button_Search";
            this.button_Search.Size = new System.Drawing.Size(84, 23);
            this.button_Search.TabIndex = 14;
            this.button_Search.Text = "搜索";
            this.button_Search.Transparency = 50;
            this.button_Search.UseVisualStyleBackColor = false;
            this.button_Search.Click += new System.EventHandler(this.button_Search_Click);
            // 
            // textBox_searchName
            // 
            this.textBox_searchName.Location = new System.Drawing.Point(223, 73);
            this.textBox_searchName.Name = "textBox_searchName";
            this.textBox_searchName.Size = new System.Drawing.Size(261, 21);
            this.textBox_searchName.TabIndex = 13;
            // 
            // label_SearchRange
            // 
            this.label_SearchRange.AutoEllipsis = true;
            this.label_SearchRange.Location = new System.Drawing.Point(124, 39);
            this.label_SearchRange.Name = "label_SearchRange";
            this.label_SearchRange.Size = new System.Drawing.Size(91, 20);
            this.label_SearchRange.TabIndex = 12;
            this.label_SearchRange.Text = "搜索范围：";
            // 
            // label18
            // 
            this.label18.AutoEllipsis = true;
            this.label18.Location = new System.Drawing.Point(124, 77);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(89, 20);
            this.label18.TabIndex = 12;
            this.label18.Text = "箱体名称：";
            // 
            // button_DeleteCabinet
            // 
            this.button_DeleteCabinet.BackColor = System.Drawing.Color.DodgerBlue;
            this.button_DeleteCabinet.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.button_DeleteCabinet.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.button_DeleteCabinet.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.button_DeleteCabinet.ButtonCornorRadius = 3;
            this.button_DeleteCabinet.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.button_DeleteCabinet.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.button_DeleteCabinet.ForeColor = System.Drawing.Color.MidnightBlue;
            this.button_DeleteCabinet.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_DeleteCabinet.IsButtonFoucs = false;
            this.button_DeleteCabinet.Location = new System.Drawing.Point(591, 502);
            this.button_DeleteCabinet.Name = "button_DeleteCabinet";
            this.button_DeleteCabinet.Size = new System.Drawing.Size(88, 23);
            this.button_DeleteCabinet.TabIndex = 8;
            this.button_DeleteCabinet.Text = "删除";
            this.button_DeleteCabinet.Transparency = 50;
            this.button_DeleteCabinet.UseVisualStyleBackColor = false;
            this.button_DeleteCabinet.Click += new System.EventHandler(this.button_DeleteCabinet_Click);
            // 
            // tabPage_RecomputeCoef
            // 
            this.tabPage_RecomputeCoef.AutoScroll = true;
            this.tabPage_RecomputeCoef.BackColor = System.Drawing.Color.AliceBlue;
            this.tabPage_RecomputeCoef.Controls.Add(this.tabControl_CoefAdjust);
            this.tabPage_RecomputeCoef.Controls.Add(this.uC_Simulate1);
            this.tabPage_RecomputeCoef.Location = new System.Drawing.Point(4, 22);
            this.tabPage_RecomputeCoef.Name = "tabPage_RecomputeCoef";
            this.tabPage_RecomputeCoef.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_RecomputeCoef.Size = new System.Drawing.Size(1138, 717);
            this.tabPage_RecomputeCoef.TabIndex = 2;
            this.tabPage_RecomputeCoef.Text = "仿真与系数调整";
            // 
            // tabControl_CoefAdjust
            // 
            this.tabControl_CoefAdjust.Alignment = System.Windows.Forms.TabAlignment.Right;
            this.tabControl_CoefAdjust.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl_CoefAdjust.Controls.Add(this.tabPage_Simulate);
            this.tabControl_CoefAdjust.Controls.Add(this.tabPage_LumChom);
            this.tabControl_CoefAdjust.Controls.Add(this.tabPage_Curve);
            this.tabControl_CoefAdjust.Controls.Add(this.tabPage_Edge);
            this.tabControl_CoefAdjust.Controls.Add(this.tabPage_Whole);
            this.tabControl_CoefAdjust.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControl_CoefAdjust.Location = new System.Drawing.Point(773, 0);
            this.tabControl_CoefAdjust.Multiline = true;
            this.tabControl_CoefAdjust.Name = "tabControl_CoefAdjust";
            this.tabControl_CoefAdjust.Padding = new System.Drawing.Point(30, 4);
            this.tabControl_CoefAdjust.SelectedIndex = 0;
            this.tabControl_CoefAdjust.ShowToolTips = true;
            this.tabControl_CoefAdjust.Size = new System.Drawing.Size(365, 714);
            this.tabControl_CoefAdjust.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl_CoefAdjust.TabIndex = 0;
            this.tabControl_CoefAdjust.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.tabControl_CoefAdjust_DrawItem);
            this.tabControl_CoefAdjust.SelectedIndexChanged += new System.EventHandler(this.tabControl_CoefAdjust_SelectedIndexChanged);
            this.tabControl_CoefAdjust.SizeChanged += new System.EventHandler(this.tabControl_CoefAdjust_SizeChanged);
            this.tabControl_CoefAdjust.Resize += new System.EventHandler(this.tabControl_CoefAdjust_Resize);
            // 
            // tabPage_Simulate
            // 
            this.tabPage_Simulate.AutoScroll = true;
            this.tabPage_Simulate.BackColor = System.Drawing.Color.AliceBlue;
            this.tabPage_Simulate.Controls.Add(this.label_CabTotalNum);
            this.tabPage_Simulate.Controls.Add(this.label_1);
            this.tabPage_Simulate.Controls.Add(this.button_Simulate);
            this.tabPage_Simulate.Controls.Add(this.groupBox3);
            this.tabPage_Simulate.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabPage_Simulate.Location = new System.Drawing.Point(4, 4);
            this.tabPage_Simulate.Name = "tabPage_Simulate";
            this.tabPage_Simulate.Size = new System.Drawing.Size(337, 706);
            this.tabPage_Simulate.TabIndex = 5;
            this.tabPage_Simulate.Text = "仿真";
            // 
            // label_CabTotalNum
            // 
            this.label_CabTotalNum.AutoSize = true;
            this.label_CabTotalNum.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_CabTotalNum.Location = new System.Drawing.Point(223, 27);
            this.label_CabTotalNum.Name = "label_CabTotalNum";
            this.label_CabTotalNum.Size = new System.Drawing.Size(31, 14);
            this.label_CabTotalNum.TabIndex = 3;
            this.label_CabTotalNum.Text = "100";
            this.label_CabTotalNum.TextChanged += new System.EventHandler(this.label_CabTotalNum_TextChanged);
            // 
            // label_1
            // 
            this.label_1.AutoEllipsis = true;
            this.label_1.Location = new System.Drawing.Point(33, 28);
            this.label_1.Name = "label_1";
            this.label_1.Size = new System.Drawing.Size(191, 20);
            this.label_1.TabIndex = 2;
            this.label_1.Text = "该数据库中共有箱体个数：";
            // 
            // button_Simulate
            // 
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
            this.button_Simulate.Location = new System.Drawing.Point(175, 347);
            this.button_Simulate.Name = "button_Simulate";
            this.button_Simulate.Size = new System.Drawing.Size(100, 23);
            this.button_Simulate.TabIndex = 1;
            this.button_Simulate.Text = "仿真";
            this.button_Simulate.Transparency = 50;
            this.button_Simulate.UseVisualStyleBackColor = false;
            this.button_Simulate.Click += new System.EventHandler(this.button_Simulate_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.textBox_Randomn);
            this.groupBox3.Controls.Add(this.textBox_Bottomn);
            this.groupBox3.Controls.Add(this.textBox_Topn);
            this.groupBox3.Controls.Add(this.label_RangeTip);
            this.groupBox3.Controls.Add(this.textBox_Range);
            this.groupBox3.Controls.Add(this.radioButton_SimulateBottom);
            this.groupBox3.Controls.Add(this.radioButton_SimulateRange);
            this.groupBox3.Controls.Add(this.radioButton_SimulateRandom);
            this.groupBox3.Controls.Add(this.radioButton_SimulateTop);
            this.groupBox3.Controls.Add(this.radioButton_SimulateAll);
            this.groupBox3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox3.Location = new System.Drawing.Point(37, 70);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(238, 263);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "仿真范围";
            // 
            // textBox_Randomn
            // 
            this.textBox_Randomn.Location = new System.Drawing.Point(164, 141);
            this.textBox_Randomn.Name = "textBox_Randomn";
            this.textBox_Randomn.Size = new System.Drawing.Size(61, 21);
            this.textBox_Randomn.TabIndex = 5;
            this.textBox_Randomn.Text = "10";
            this.textBox_Randomn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox_Randomn.TextChanged += new System.EventHandler(this.textBox_Randomn_TextChanged);
            // 
            // textBox_Bottomn
            // 
            this.textBox_Bottomn.Location = new System.Drawing.Point(164, 105);
            this.textBox_Bottomn.Name = "textBox_Bottomn";
            this.textBox_Bottomn.Size = new System.Drawing.Size(61, 21);
            this.textBox_Bottomn.TabIndex = 4;
            this.textBox_Bottomn.Text = "10";
            this.textBox_Bottomn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox_Bottomn.TextChanged += new System.EventHandler(this.textBox_Bottomn_TextChanged);
            // 
            // textBox_Topn
            // 
            this.textBox_Topn.Location = new System.Drawing.Point(164, 71);
            this.textBox_Topn.Name = "textBox_Topn";
            this.textBox_Topn.Size = new System.Drawing.Size(61, 21);
            this.textBox_Topn.TabIndex = 3;
            this.textBox_Topn.Text = "10";
            this.textBox_Topn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox_Topn.TextChanged += new System.EventHandler(this.textBox_Topn_TextChanged);
            // 
            // label_RangeTip
            // 
            this.label_RangeTip.AutoEllipsis = true;
            this.label_RangeTip.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_RangeTip.Location = new System.Drawing.Point(15, 209);
            this.label_RangeTip.Name = "label_RangeTip";
            this.label_RangeTip.Size = new System.Drawing.Size(217, 45);
            this.label_RangeTip.TabIndex = 2;
            this.label_RangeTip.Text = "说明：输入需要仿真的个数范围，1-5。";
            // 
            // textBox_Range
            // 
            this.textBox_Range.Location = new System.Drawing.Point(164, 174);
            this.textBox_Range.Name = "textBox_Range";
            this.textBox_Range.Size = new System.Drawing.Size(61, 21);
            this.textBox_Range.TabIndex = 1;
            this.textBox_Range.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // radioButton_SimulateBottom
            // 
            this.radioButton_SimulateBottom.AutoEllipsis = true;
            this.radioButton_SimulateBottom.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton_SimulateBottom.Location = new System.Drawing.Point(12, 99);
            this.radioButton_SimulateBottom.Name = "radioButton_SimulateBottom";
            this.radioButton_SimulateBottom.Size = new System.Drawing.Size(146, 34);
            this.radioButton_SimulateBottom.TabIndex = 0;
            this.radioButton_SimulateBottom.TabStop = true;
            this.radioButton_SimulateBottom.Text = "后N个，N为";
            this.radioButton_SimulateBottom.UseVisualStyleBackColor = true;
            this.radioButton_SimulateBottom.CheckedChanged += new System.EventHandler(this.radioButton_SimulateBottom_CheckedChanged);
            // 
            // radioButton_SimulateRange
            // 
            this.radioButton_SimulateRange.Location = new System.Drawing.Point(12, 168);
            this.radioButton_SimulateRange.Name = "radioButton_SimulateRange";
            this.radioButton_SimulateRange.Size = new System.Drawing.Size(105, 31);
            this.radioButton_SimulateRange.TabIndex = 0;
            this.radioButton_SimulateRange.TabStop = true;
            this.radioButton_SimulateRange.Text = "个数范围";
            this.radioButton_SimulateRange.UseVisualStyleBackColor = true;
            this.radioButton_SimulateRange.CheckedChanged += new System.EventHandler(this.radioButton_SimulateRange_CheckedChanged);
            // 
            // radioButton_SimulateRandom
            // 
            this.radioButton_SimulateRandom.AutoEllipsis = true;
            this.radioButton_SimulateRandom.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton_SimulateRandom.Location = new System.Drawing.Point(12, 135);
            this.radioButton_SimulateRandom.Name = "radioButton_SimulateRandom";
            this.radioButton_SimulateRandom.Size = new System.Drawing.Size(146, 34);
            this.radioButton_SimulateRandom.TabIndex = 0;
            this.radioButton_SimulateRandom.TabStop = true;
            this.radioButton_SimulateRandom.Text = "随机N个，N为";
            this.radioButton_SimulateRandom.UseVisualStyleBackColor = true;
            this.radioButton_SimulateRandom.CheckedChanged += new System.EventHandler(this.radioButton_SimulateRandom_CheckedChanged);
            // 
            // radioButton_SimulateTop
            // 
            this.radioButton_SimulateTop.AutoEllipsis = true;
            this.radioButton_SimulateTop.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton_SimulateTop.Location = new System.Drawing.Point(12, 62);
            this.radioButton_SimulateTop.Name = "radioButton_SimulateTop";
            this.radioButton_SimulateTop.Size = new System.Drawing.Size(146, 34);
            this.radioButton_SimulateTop.TabIndex = 0;
            this.radioButton_SimulateTop.TabStop = true;
            this.radioButton_SimulateTop.Text = "前N个，N为";
            this.radioButton_SimulateTop.UseVisualStyleBackColor = true;
            this.radioButton_SimulateTop.CheckedChanged += new System.EventHandler(this.radioButton_SimulateTop_CheckedChanged);
            // 
            // radioButton_SimulateAll
            // 
            this.radioButton_SimulateAll.AutoEllipsis = true;
            this.radioButton_SimulateAll.Location = new System.Drawing.Point(12, 32);
            this.radioButton_SimulateAll.Name = "radioButton_SimulateAll";
            this.radioButton_SimulateAll.Size = new System.Drawing.Size(135, 26);
            this.radioButton_SimulateAll.TabIndex = 0;
            this.radioButton_SimulateAll.TabStop = true;
            this.radioButton_SimulateAll.Text = "全部";
            this.radioButton_SimulateAll.UseVisualStyleBackColor = true;
            this.radioButton_SimulateAll.CheckedChanged += new System.EventHandler(this.radioButton_SimulateAll_CheckedChanged);
            // 
            // tabPage_LumChom
            // 
            this.tabPage_LumChom.AutoScroll = true;
            this.tabPage_LumChom.BackColor = System.Drawing.Color.AliceBlue;
            this.tabPage_LumChom.Controls.Add(this.button_AutoTarget);
            this.tabPage_LumChom.Controls.Add(this.crystalButton_BlueRatiodvanceSetting);
            this.tabPage_LumChom.Controls.Add(this.checkBox_isChangeBlueXy);
            this.tabPage_LumChom.Controls.Add(this.panel_SetReComputeParam);
            this.tabPage_LumChom.Controls.Add(this.panel_CorrectTargetMode);
            this.tabPage_LumChom.Controls.Add(this.label32);
            this.tabPage_LumChom.Controls.Add(this.button_LumApply);
            this.tabPage_LumChom.Controls.Add(this.button_LumSave);
            this.tabPage_LumChom.Controls.Add(this.label22);
            this.tabPage_LumChom.Controls.Add(this.label21);
            this.tabPage_LumChom.Controls.Add(this.ucAdjustmentTarget1);
            this.tabPage_LumChom.Controls.Add(this.uI_GunLumChom1);
            this.tabPage_LumChom.Controls.Add(this.uI_DefaultLumChom1);
            this.tabPage_LumChom.Location = new System.Drawing.Point(4, 4);
            this.tabPage_LumChom.Name = "tabPage_LumChom";
            this.tabPage_LumChom.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_LumChom.Size = new System.Drawing.Size(337, 706);
            this.tabPage_LumChom.TabIndex = 1;
            this.tabPage_LumChom.Text = "原始值/目标值";
            // 
            // button_AutoTarget
            // 
            this.button_AutoTarget.AutoEllipsis = true;
            this.button_AutoTarget.BackColor = System.Drawing.Color.DodgerBlue;
            this.button_AutoTarget.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.button_AutoTarget.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.button_AutoTarget.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.button_AutoTarget.ButtonCornorRadius = 3;
            this.button_AutoTarget.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.button_AutoTarget.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.button_AutoTarget.ForeColor = System.Drawing.Color.MidnightBlue;
            this.button_AutoTarget.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_AutoTarget.IsButtonFoucs = false;
            this.button_AutoTarget.Location = new System.Drawing.Point(159, 197);
            this.button_AutoTarget.Name = "button_AutoTarget";
            this.button_AutoTarget.Size = new System.Drawing.Size(169, 23);
            this.button_AutoTarget.TabIndex = 50;
            this.button_AutoTarget.Text = "自动生成目标值";
            this.button_AutoTarget.Transparency = 50;
            this.button_AutoTarget.UseVisualStyleBackColor = false;
            this.button_AutoTarget.Click += new System.EventHandler(this.button_AutoTarget_Click);
            // 
            // crystalButton_BlueRatiodvanceSetting
            // 
            this.crystalButton_BlueRatiodvanceSetting.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_BlueRatiodvanceSetting.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_BlueRatiodvanceSetting.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_BlueRatiodvanceSetting.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_BlueRatiodvanceSetting.ButtonCornorRadius = 3;
            this.crystalButton_BlueRatiodvanceSetting.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_BlueRatiodvanceSetting.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_BlueRatiodvanceSetting.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_BlueRatiodvanceSetting.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_BlueRatiodvanceSetting.IsButtonFoucs = false;
            this.crystalButton_BlueRatiodvanceSetting.Location = new System.Drawing.Point(214, 496);
            this.crystalButton_BlueRatiodvanceSetting.Name = "crystalButton_BlueRatiodvanceSetting";
            this.crystalButton_BlueRatiodvanceSetting.Size = new System.Drawing.Size(103, 23);
            this.crystalButton_BlueRatiodvanceSetting.TabIndex = 209;
            this.crystalButton_BlueRatiodvanceSetting.Text = "高级";
            this.crystalButton_BlueRatiodvanceSetting.Transparency = 50;
            this.crystalButton_BlueRatiodvanceSetting.UseVisualStyleBackColor = false;
            this.crystalButton_BlueRatiodvanceSetting.Visible = false;
            this.crystalButton_BlueRatiodvanceSetting.Click += new System.EventHandler(this.crystalButton_BlueRatiodvanceSetting_Click);
            // 
            // checkBox_isChangeBlueXy
            // 
            this.checkBox_isChangeBlueXy.AutoSize = true;
            this.checkBox_isChangeBlueXy.Location = new System.Drawing.Point(16, 499);
            this.checkBox_isChangeBlueXy.Name = "checkBox_isChangeBlueXy";
            this.checkBox_isChangeBlueXy.Size = new System.Drawing.Size(180, 16);
            this.checkBox_isChangeBlueXy.TabIndex = 208;
            this.checkBox_isChangeBlueXy.Text = "蓝色修正(优化蓝色校正效果)";
            this.checkBox_isChangeBlueXy.UseVisualStyleBackColor = true;
            this.checkBox_isChangeBlueXy.Visible = false;
            // 
            // panel_SetReComputeParam
            // 
            this.panel_SetReComputeParam.Controls.Add(this.checkBox_RecomputePublicParam);
            this.panel_SetReComputeParam.Controls.Add(this.panel_ComputePublicParam);
            this.panel_SetReComputeParam.Location = new System.Drawing.Point(13, 532);
            this.panel_SetReComputeParam.Name = "panel_SetReComputeParam";
            this.panel_SetReComputeParam.Size = new System.Drawing.Size(324, 70);
            this.panel_SetReComputeParam.TabIndex = 207;
            // 
            // checkBox_RecomputePublicParam
            // 
            this.checkBox_RecomputePublicParam.Location = new System.Drawing.Point(3, 3);
            this.checkBox_RecomputePublicParam.Name = "checkBox_RecomputePublicParam";
            this.checkBox_RecomputePublicParam.Size = new System.Drawing.Size(253, 21);
            this.checkBox_RecomputePublicParam.TabIndex = 205;
            this.checkBox_RecomputePublicParam.Text = "重新生成公共参数";
            this.checkBox_RecomputePublicParam.UseVisualStyleBackColor = true;
            this.checkBox_RecomputePublicParam.Click += new System.EventHandler(this.checkBox_RecomputePublicParam_Click);
            // 
            // panel_ComputePublicParam
            // 
            this.panel_ComputePublicParam.Controls.Add(this.pictureBox_PublicParam);
            this.panel_ComputePublicParam.Controls.Add(this.labelComputePublic);
            this.panel_ComputePublicParam.Controls.Add(this.numericUpDown_ComputeCount);
            this.panel_ComputePublicParam.Enabled = false;
            this.panel_ComputePublicParam.Location = new System.Drawing.Point(4, 30);
            this.panel_ComputePublicParam.Name = "panel_ComputePublicParam";
            this.panel_ComputePublicParam.Size = new System.Drawing.Size(288, 37);
            this.panel_ComputePublicParam.TabIndex = 206;
            // 
            // pictureBox_PublicParam
            // 
            this.pictureBox_PublicParam.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox_PublicParam.Image = global::Nova.CabinetDatabaseManager.Properties.Resources.Error;
            this.pictureBox_PublicParam.Location = new System.Drawing.Point(259, 8);
            this.pictureBox_PublicParam.Name = "pictureBox_PublicParam";
            this.pictureBox_PublicParam.Size = new System.Drawing.Size(19, 17);
            this.pictureBox_PublicParam.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_PublicParam.TabIndex = 220;
            this.pictureBox_PublicParam.TabStop = false;
            this.pictureBox_PublicParam.Visible = false;
            // 
            // labelComputePublic
            // 
            this.labelComputePublic.AutoEllipsis = true;
            this.labelComputePublic.Location = new System.Drawing.Point(5, 7);
            this.labelComputePublic.Name = "labelComputePublic";
            this.labelComputePublic.Size = new System.Drawing.Size(174, 24);
            this.labelComputePublic.TabIndex = 203;
            this.labelComputePublic.Text = "计算公共参数箱体个数：";
            // 
            // numericUpDown_ComputeCount
            // 
            this.numericUpDown_ComputeCount.Location = new System.Drawing.Point(193, 5);
            this.numericUpDown_ComputeCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_ComputeCount.Name = "numericUpDown_ComputeCount";
            this.numericUpDown_ComputeCount.Size = new System.Drawing.Size(59, 21);
            this.numericUpDown_ComputeCount.TabIndex = 204;
            this.numericUpDown_ComputeCount.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // panel_CorrectTargetMode
            // 
            this.panel_CorrectTargetMode.Controls.Add(this.radioButton_Lum);
            this.panel_CorrectTargetMode.Controls.Add(this.radioButton_BinColor);
            this.panel_CorrectTargetMode.Controls.Add(this.radioButton_NormalColor);
            this.panel_CorrectTargetMode.Enabled = false;
            this.panel_CorrectTargetMode.Location = new System.Drawing.Point(3, 236);
            this.panel_CorrectTargetMode.Name = "panel_CorrectTargetMode";
            this.panel_CorrectTargetMode.Size = new System.Drawing.Size(330, 34);
            this.panel_CorrectTargetMode.TabIndex = 202;
            // 
            // radioButton_Lum
            // 
            this.radioButton_Lum.Location = new System.Drawing.Point(2, 6);
            this.radioButton_Lum.Name = "radioButton_Lum";
            this.radioButton_Lum.Size = new System.Drawing.Size(93, 25);
            this.radioButton_Lum.TabIndex = 199;
            this.radioButton_Lum.Text = "亮度校正";
            this.radioButton_Lum.UseVisualStyleBackColor = true;
            this.radioButton_Lum.Click += new System.EventHandler(this.radioButton_BinColor_Click);
            // 
            // radioButton_BinColor
            // 
            this.radioButton_BinColor.Location = new System.Drawing.Point(210, 6);
            this.radioButton_BinColor.Name = "radioButton_BinColor";
            this.radioButton_BinColor.Size = new System.Drawing.Size(101, 25);
            this.radioButton_BinColor.TabIndex = 201;
            this.radioButton_BinColor.Text = "多bin色度校正";
            this.radioButton_BinColor.UseVisualStyleBackColor = true;
            this.radioButton_BinColor.Click += new System.EventHandler(this.radioButton_BinColor_Click);
            // 
            // radioButton_NormalColor
            // 
            this.radioButton_NormalColor.Checked = true;
            this.radioButton_NormalColor.Location = new System.Drawing.Point(100, 6);
            this.radioButton_NormalColor.Name = "radioButton_NormalColor";
            this.radioButton_NormalColor.Size = new System.Drawing.Size(97, 25);
            this.radioButton_NormalColor.TabIndex = 200;
            this.radioButton_NormalColor.TabStop = true;
            this.radioButton_NormalColor.Text = "普通色度校正";
            this.radioButton_NormalColor.UseVisualStyleBackColor = true;
            this.radioButton_NormalColor.Click += new System.EventHandler(this.radioButton_BinColor_Click);
            // 
            // label32
            // 
            this.label32.AutoEllipsis = true;
            this.label32.Location = new System.Drawing.Point(9, 608);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(305, 24);
            this.label32.TabIndex = 197;
            this.label32.Text = "提示：请备份数据库，保存将会覆盖源数据！";
            // 
            // button_LumApply
            // 
            this.button_LumApply.BackColor = System.Drawing.Color.DodgerBlue;
            this.button_LumApply.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.button_LumApply.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.button_LumApply.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.button_LumApply.ButtonCornorRadius = 3;
            this.button_LumApply.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.button_LumApply.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.button_LumApply.ForeColor = System.Drawing.Color.MidnightBlue;
            this.button_LumApply.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_LumApply.IsButtonFoucs = false;
            this.button_LumApply.Location = new System.Drawing.Point(102, 649);
            this.button_LumApply.Name = "button_LumApply";
            this.button_LumApply.Size = new System.Drawing.Size(103, 23);
            this.button_LumApply.TabIndex = 51;
            this.button_LumApply.Text = "仿真";
            this.button_LumApply.Transparency = 50;
            this.button_LumApply.UseVisualStyleBackColor = false;
            this.button_LumApply.Click += new System.EventHandler(this.button_LumApply_Click);
            // 
            // button_LumSave
            // 
            this.button_LumSave.BackColor = System.Drawing.Color.DodgerBlue;
            this.button_LumSave.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.button_LumSave.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.button_LumSave.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.button_LumSave.ButtonCornorRadius = 3;
            this.button_LumSave.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.button_LumSave.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.button_LumSave.ForeColor = System.Drawing.Color.MidnightBlue;
            this.button_LumSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_LumSave.IsButtonFoucs = false;
            this.button_LumSave.Location = new System.Drawing.Point(211, 649);
            this.button_LumSave.Name = "button_LumSave";
            this.button_LumSave.Size = new System.Drawing.Size(103, 23);
            this.button_LumSave.TabIndex = 51;
            this.button_LumSave.Text = "保存";
            this.button_LumSave.Transparency = 50;
            this.button_LumSave.UseVisualStyleBackColor = false;
            this.button_LumSave.Click += new System.EventHandler(this.button_LumSave_Click);
            // 
            // label22
            // 
            this.label22.AutoEllipsis = true;
            this.label22.Location = new System.Drawing.Point(16, 195);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(127, 25);
            this.label22.TabIndex = 2;
            this.label22.Text = "目标值：";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label21
            // 
            this.label21.AutoEllipsis = true;
            this.label21.Location = new System.Drawing.Point(24, 16);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(181, 20);
            this.label21.TabIndex = 0;
            this.label21.Text = "原始值：";
            // 
            // ucAdjustmentTarget1
            // 
            this.ucAdjustmentTarget1.BackColor = System.Drawing.Color.AliceBlue;
            this.ucAdjustmentTarget1.IsAdjustToolDisplay = true;
            this.ucAdjustmentTarget1.IsEnableTemprature = false;
            this.ucAdjustmentTarget1.IsSetChrama = true;
            this.ucAdjustmentTarget1.ListLxy = null;
            this.ucAdjustmentTarget1.Location = new System.Drawing.Point(7, 273);
            targetGamutInfo1.BCx = 0F;
            targetGamutInfo1.BCy = 0F;
            targetGamutInfo1.BLum = 0F;
            targetGamutInfo1.GCx = 0F;
            targetGamutInfo1.GCy = 0F;
            targetGamutInfo1.GLum = 0F;
            targetGamutInfo1.RCx = 0F;
            targetGamutInfo1.RCy = 0F;
            targetGamutInfo1.RLum = 0F;
            targetGamutInfo1.WCx = float.NaN;
            targetGamutInfo1.WCy = float.NaN;
            targetGamutInfo1.WLum = 0F;
            this.ucAdjustmentTarget1.MeasureGamutInfo = targetGamutInfo1;
            this.ucAdjustmentTarget1.Name = "ucAdjustmentTarget1";
            this.ucAdjustmentTarget1.Size = new System.Drawing.Size(328, 209);
            this.ucAdjustmentTarget1.TabIndex = 198;
            targetGamutInfo2.BCx = 0F;
            targetGamutInfo2.BCy = 0F;
            targetGamutInfo2.BLum = 0F;
            targetGamutInfo2.GCx = 0F;
            targetGamutInfo2.GCy = 0F;
            targetGamutInfo2.GLum = 0F;
            targetGamutInfo2.RCx = 0F;
            targetGamutInfo2.RCy = 0F;
            targetGamutInfo2.RLum = 0F;
            targetGamutInfo2.WCx = float.NaN;
            targetGamutInfo2.WCy = float.NaN;
            targetGamutInfo2.WLum = 0F;
            this.ucAdjustmentTarget1.TargetGamutInfo = targetGamutInfo2;
            this.ucAdjustmentTarget1.TemperatureValue = 1700;
            this.ucAdjustmentTarget1.XIndex = 0;
            this.ucAdjustmentTarget1.YIndex = 0;
            // 
            // uI_GunLumChom1
            // 
            this.uI_GunLumChom1.Location = new System.Drawing.Point(6, 39);
            this.uI_GunLumChom1.Name = "uI_GunLumChom1";
            this.uI_GunLumChom1.Size = new System.Drawing.Size(327, 154);
            this.uI_GunLumChom1.TabIndex = 3;
            // 
            // uI_DefaultLumChom1
            // 
            this.uI_DefaultLumChom1.Location = new System.Drawing.Point(14, 38);
            this.uI_DefaultLumChom1.Name = "uI_DefaultLumChom1";
            targetGamutInfo3.BCx = 0.3F;
            targetGamutInfo3.BCy = 0.3F;
            targetGamutInfo3.BLum = 1F;
            targetGamutInfo3.GCx = 0.3F;
            targetGamutInfo3.GCy = 0.5F;
            targetGamutInfo3.GLum = 1F;
            targetGamutInfo3.RCx = 0.69F;
            targetGamutInfo3.RCy = 0.43F;
            targetGamutInfo3.RLum = 1F;
            targetGamutInfo3.WCx = 0F;
            targetGamutInfo3.WCy = 0F;
            targetGamutInfo3.WLum = 0F;
            this.uI_DefaultLumChom1.Original1 = targetGamutInfo3;
            this.uI_DefaultLumChom1.Size = new System.Drawing.Size(306, 147);
            this.uI_DefaultLumChom1.TabIndex = 1;
            // 
            // tabPage_Curve
            // 
            this.tabPage_Curve.BackColor = System.Drawing.Color.AliceBlue;
            this.tabPage_Curve.Controls.Add(this.label_CSTip);
            this.tabPage_Curve.Controls.Add(this.label_CurvePublic);
            this.tabPage_Curve.Controls.Add(this.panel1);
            this.tabPage_Curve.Controls.Add(this.label1_CurveSelf);
            this.tabPage_Curve.Controls.Add(this.label12);
            this.tabPage_Curve.Controls.Add(this.button_CurveLoad);
            this.tabPage_Curve.Controls.Add(this.radioButton_Curvedata);
            this.tabPage_Curve.Controls.Add(this.radioButton_CurveExchange);
            this.tabPage_Curve.Controls.Add(this.label36);
            this.tabPage_Curve.Controls.Add(this.comboBox_CurveCabinet);
            this.tabPage_Curve.Controls.Add(this.label38);
            this.tabPage_Curve.Controls.Add(this.label33);
            this.tabPage_Curve.Controls.Add(this.button_CurveApply);
            this.tabPage_Curve.Controls.Add(this.button_CurveSave);
            this.tabPage_Curve.Location = new System.Drawing.Point(4, 4);
            this.tabPage_Curve.Name = "tabPage_Curve";
            this.tabPage_Curve.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Curve.Size = new System.Drawing.Size(337, 706);
            this.tabPage_Curve.TabIndex = 2;
            this.tabPage_Curve.Text = "亮度修正";
            // 
            // label_CSTip
            // 
            this.label_CSTip.AutoEllipsis = true;
            this.label_CSTip.Location = new System.Drawing.Point(70, 277);
            this.label_CSTip.Name = "label_CSTip";
            this.label_CSTip.Size = new System.Drawing.Size(267, 53);
            this.label_CSTip.TabIndex = 217;
            this.label_CSTip.Text = "2. 只保存选中箱体和颜色,请及时保存！";
            // 
            // label_CurvePublic
            // 
            this.label_CurvePublic.AutoSize = true;
            this.label_CurvePublic.Location = new System.Drawing.Point(116, 138);
            this.label_CurvePublic.Name = "label_CurvePublic";
            this.label_CurvePublic.Size = new System.Drawing.Size(113, 12);
            this.label_CurvePublic.TabIndex = 216;
            this.label_CurvePublic.Text = "说明：使用公共参数";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.radioButton_CurveRed);
            this.panel1.Controls.Add(this.radioButton_CurveGreen);
            this.panel1.Controls.Add(this.radioButton_CurveBlue);
            this.panel1.Location = new System.Drawing.Point(97, 70);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(194, 25);
            this.panel1.TabIndex = 215;
            // 
            // radioButton_CurveRed
            // 
            this.radioButton_CurveRed.AutoSize = true;
            this.radioButton_CurveRed.Location = new System.Drawing.Point(4, 4);
            this.radioButton_CurveRed.Name = "radioButton_CurveRed";
            this.radioButton_CurveRed.Size = new System.Drawing.Size(47, 16);
            this.radioButton_CurveRed.TabIndex = 209;
            this.radioButton_CurveRed.TabStop = true;
            this.radioButton_CurveRed.Text = "红色";
            this.radioButton_CurveRed.UseVisualStyleBackColor = true;
            this.radioButton_CurveRed.CheckedChanged += new System.EventHandler(this.radioButton_CurveRed_CheckedChanged);
            // 
            // radioButton_CurveGreen
            // 
            this.radioButton_CurveGreen.AutoSize = true;
            this.radioButton_CurveGreen.Location = new System.Drawing.Point(67, 4);
            this.radioButton_CurveGreen.Name = "radioButton_CurveGreen";
            this.radioButton_CurveGreen.Size = new System.Drawing.Size(47, 16);
            this.radioButton_CurveGreen.TabIndex = 210;
            this.radioButton_CurveGreen.TabStop = true;
            this.radioButton_CurveGreen.Text = "绿色";
            this.radioButton_CurveGreen.UseVisualStyleBackColor = true;
            this.radioButton_CurveGreen.CheckedChanged += new System.EventHandler(this.radioButton_CurveGreen_CheckedChanged);
            // 
            // radioButton_CurveBlue
            // 
            this.radioButton_CurveBlue.AutoSize = true;
            this.radioButton_CurveBlue.Location = new System.Drawing.Point(133, 4);
            this.radioButton_CurveBlue.Name = "radioButton_CurveBlue";
            this.radioButton_CurveBlue.Size = new System.Drawing.Size(47, 16);
            this.radioButton_CurveBlue.TabIndex = 211;
            this.radioButton_CurveBlue.TabStop = true;
            this.radioButton_CurveBlue.Text = "蓝色";
            this.radioButton_CurveBlue.UseVisualStyleBackColor = true;
            this.radioButton_CurveBlue.CheckedChanged += new System.EventHandler(this.radioButton_CurveBlue_CheckedChanged);
            // 
            // label1_CurveSelf
            // 
            this.label1_CurveSelf.AutoSize = true;
            this.label1_CurveSelf.Location = new System.Drawing.Point(115, 138);
            this.label1_CurveSelf.Name = "label1_CurveSelf";
            this.label1_CurveSelf.Size = new System.Drawing.Size(113, 12);
            this.label1_CurveSelf.TabIndex = 213;
            this.label1_CurveSelf.Text = "说明：使用自身参数";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(22, 74);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(65, 12);
            this.label12.TabIndex = 208;
            this.label12.Text = "调整颜色：";
            // 
            // button_CurveLoad
            // 
            this.button_CurveLoad.BackColor = System.Drawing.Color.DodgerBlue;
            this.button_CurveLoad.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.button_CurveLoad.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.button_CurveLoad.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.button_CurveLoad.ButtonCornorRadius = 3;
            this.button_CurveLoad.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.button_CurveLoad.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.button_CurveLoad.ForeColor = System.Drawing.Color.MidnightBlue;
            this.button_CurveLoad.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_CurveLoad.IsButtonFoucs = false;
            this.button_CurveLoad.Location = new System.Drawing.Point(120, 196);
            this.button_CurveLoad.Name = "button_CurveLoad";
            this.button_CurveLoad.Size = new System.Drawing.Size(111, 23);
            this.button_CurveLoad.TabIndex = 207;
            this.button_CurveLoad.Text = "导入亮度修正数据";
            this.button_CurveLoad.Transparency = 50;
            this.button_CurveLoad.UseVisualStyleBackColor = false;
            this.button_CurveLoad.Visible = false;
            // 
            // radioButton_Curvedata
            // 
            this.radioButton_Curvedata.AutoSize = true;
            this.radioButton_Curvedata.Enabled = false;
            this.radioButton_Curvedata.Location = new System.Drawing.Point(101, 165);
            this.radioButton_Curvedata.Name = "radioButton_Curvedata";
            this.radioButton_Curvedata.Size = new System.Drawing.Size(119, 16);
            this.radioButton_Curvedata.TabIndex = 206;
            this.radioButton_Curvedata.TabStop = true;
            this.radioButton_Curvedata.Text = "更换亮度修正数据";
            this.radioButton_Curvedata.UseVisualStyleBackColor = true;
            this.radioButton_Curvedata.Visible = false;
            this.radioButton_Curvedata.CheckedChanged += new System.EventHandler(this.radioButton_Curvedata_CheckedChanged);
            // 
            // radioButton_CurveExchange
            // 
            this.radioButton_CurveExchange.AutoSize = true;
            this.radioButton_CurveExchange.Location = new System.Drawing.Point(101, 107);
            this.radioButton_CurveExchange.Name = "radioButton_CurveExchange";
            this.radioButton_CurveExchange.Size = new System.Drawing.Size(107, 16);
            this.radioButton_CurveExchange.TabIndex = 205;
            this.radioButton_CurveExchange.TabStop = true;
            this.radioButton_CurveExchange.Text = "自身与公共替换";
            this.radioButton_CurveExchange.UseVisualStyleBackColor = true;
            this.radioButton_CurveExchange.CheckedChanged += new System.EventHandler(this.radioButton_CurveExchange_CheckedChanged);
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(23, 107);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(65, 12);
            this.label36.TabIndex = 204;
            this.label36.Text = "调整方式：";
            // 
            // comboBox_CurveCabinet
            // 
            this.comboBox_CurveCabinet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CurveCabinet.FormattingEnabled = true;
            this.comboBox_CurveCabinet.Location = new System.Drawing.Point(101, 38);
            this.comboBox_CurveCabinet.Name = "comboBox_CurveCabinet";
            this.comboBox_CurveCabinet.Size = new System.Drawing.Size(166, 20);
            this.comboBox_CurveCabinet.TabIndex = 202;
            this.comboBox_CurveCabinet.SelectedIndexChanged += new System.EventHandler(this.comboBox_CurveCabinet_SelectedIndexChanged);
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(23, 41);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(53, 12);
            this.label38.TabIndex = 201;
            this.label38.Text = "箱体ID：";
            // 
            // label33
            // 
            this.label33.AutoEllipsis = true;
            this.label33.Location = new System.Drawing.Point(30, 257);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(303, 20);
            this.label33.TabIndex = 200;
            this.label33.Text = "提示：1. 请备份数据库，保存将会覆盖源数据！";
            // 
            // button_CurveApply
            // 
            this.button_CurveApply.BackColor = System.Drawing.Color.DodgerBlue;
            this.button_CurveApply.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.button_CurveApply.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.button_CurveApply.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.button_CurveApply.ButtonCornorRadius = 3;
            this.button_CurveApply.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.button_CurveApply.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.button_CurveApply.ForeColor = System.Drawing.Color.MidnightBlue;
            this.button_CurveApply.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_CurveApply.IsButtonFoucs = false;
            this.button_CurveApply.Location = new System.Drawing.Point(85, 343);
            this.button_CurveApply.Name = "button_CurveApply";
            this.button_CurveApply.Size = new System.Drawing.Size(100, 23);
            this.button_CurveApply.TabIndex = 199;
            this.button_CurveApply.Text = "仿真";
            this.button_CurveApply.Transparency = 50;
            this.button_CurveApply.UseVisualStyleBackColor = false;
            this.button_CurveApply.Click += new System.EventHandler(this.button_CurveApply_Click);
            // 
            // button_CurveSave
            // 
            this.button_CurveSave.BackColor = System.Drawing.Color.DodgerBlue;
            this.button_CurveSave.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.button_CurveSave.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.button_CurveSave.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.button_CurveSave.ButtonCornorRadius = 3;
            this.button_CurveSave.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.button_CurveSave.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.button_CurveSave.ForeColor = System.Drawing.Color.MidnightBlue;
            this.button_CurveSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_CurveSave.IsButtonFoucs = false;
            this.button_CurveSave.Location = new System.Drawing.Point(201, 343);
            this.button_CurveSave.Name = "button_CurveSave";
            this.button_CurveSave.Size = new System.Drawing.Size(100, 23);
            this.button_CurveSave.TabIndex = 198;
            this.button_CurveSave.Text = "保存";
            this.button_CurveSave.Transparency = 50;
            this.button_CurveSave.UseVisualStyleBackColor = false;
            this.button_CurveSave.Click += new System.EventHandler(this.button_CurveSave_Click);
            // 
            // tabPage_Edge
            // 
            this.tabPage_Edge.AutoScroll = true;
            this.tabPage_Edge.BackColor = System.Drawing.Color.AliceBlue;
            this.tabPage_Edge.Controls.Add(this.label_ESTip);
            this.tabPage_Edge.Controls.Add(this.label_EdgePublic);
            this.tabPage_Edge.Controls.Add(this.button_SwapEdge);
            this.tabPage_Edge.Controls.Add(this.label_publicEdge);
            this.tabPage_Edge.Controls.Add(this.button_ExportEdge);
            this.tabPage_Edge.Controls.Add(this.label_EdgeSelf);
            this.tabPage_Edge.Controls.Add(this.button_EdgeAuto);
            this.tabPage_Edge.Controls.Add(this.dataGridView_EdgeAdjust);
            this.tabPage_Edge.Controls.Add(this.comboBox_EdgeCabinet);
            this.tabPage_Edge.Controls.Add(this.radioButton_EdgeSelf);
            this.tabPage_Edge.Controls.Add(this.radioButton_EdgePublic);
            this.tabPage_Edge.Controls.Add(this.label40);
            this.tabPage_Edge.Controls.Add(this.dataGridView_EdgePublic);
            this.tabPage_Edge.Controls.Add(this.label39);
            this.tabPage_Edge.Controls.Add(this.label34);
            this.tabPage_Edge.Controls.Add(this.button_EdgeApply);
            this.tabPage_Edge.Controls.Add(this.button_EdgeSave);
            this.tabPage_Edge.Location = new System.Drawing.Point(4, 4);
            this.tabPage_Edge.Name = "tabPage_Edge";
            this.tabPage_Edge.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Edge.Size = new System.Drawing.Size(337, 706);
            this.tabPage_Edge.TabIndex = 3;
            this.tabPage_Edge.Text = "边缘修正";
            // 
            // label_ESTip
            // 
            this.label_ESTip.AutoEllipsis = true;
            this.label_ESTip.Location = new System.Drawing.Point(49, 438);
            this.label_ESTip.Name = "label_ESTip";
            this.label_ESTip.Size = new System.Drawing.Size(270, 45);
            this.label_ESTip.TabIndex = 218;
            this.label_ESTip.Text = "2. 自身只保存选中箱体和颜色,请及时保存！";
            // 
            // label_EdgePublic
            // 
            this.label_EdgePublic.AutoSize = true;
            this.label_EdgePublic.Location = new System.Drawing.Point(200, 234);
            this.label_EdgePublic.Name = "label_EdgePublic";
            this.label_EdgePublic.Size = new System.Drawing.Size(113, 12);
            this.label_EdgePublic.TabIndex = 213;
            this.label_EdgePublic.Text = "说明：使用公共参数";
            // 
            // button_SwapEdge
            // 
            this.button_SwapEdge.AutoEllipsis = true;
            this.button_SwapEdge.BackColor = System.Drawing.Color.DodgerBlue;
            this.button_SwapEdge.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.button_SwapEdge.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.button_SwapEdge.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.button_SwapEdge.ButtonCornorRadius = 3;
            this.button_SwapEdge.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.button_SwapEdge.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.button_SwapEdge.ForeColor = System.Drawing.Color.MidnightBlue;
            this.button_SwapEdge.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_SwapEdge.IsButtonFoucs = false;
            this.button_SwapEdge.Location = new System.Drawing.Point(-21, 260);
            this.button_SwapEdge.Name = "button_SwapEdge";
            this.button_SwapEdge.Size = new System.Drawing.Size(183, 23);
            this.button_SwapEdge.TabIndex = 212;
            this.button_SwapEdge.Text = "自身与公共互换";
            this.button_SwapEdge.Transparency = 50;
            this.button_SwapEdge.UseVisualStyleBackColor = false;
            this.button_SwapEdge.Click += new System.EventHandler(this.button_SwapEdge_Click);
            // 
            // label_publicEdge
            // 
            this.label_publicEdge.AutoEllipsis = true;
            this.label_publicEdge.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_publicEdge.Location = new System.Drawing.Point(13, 167);
            this.label_publicEdge.Name = "label_publicEdge";
            this.label_publicEdge.Size = new System.Drawing.Size(303, 33);
            this.label_publicEdge.TabIndex = 211;
            this.label_publicEdge.Text = "提示：“-”表示未生成公共参数。";
            // 
            // button_ExportEdge
            // 
            this.button_ExportEdge.AutoEllipsis = true;
            this.button_ExportEdge.BackColor = System.Drawing.Color.DodgerBlue;
            this.button_ExportEdge.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.button_ExportEdge.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.button_ExportEdge.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.button_ExportEdge.ButtonCornorRadius = 3;
            this.button_ExportEdge.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.button_ExportEdge.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.button_ExportEdge.ForeColor = System.Drawing.Color.MidnightBlue;
            this.button_ExportEdge.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_ExportEdge.IsButtonFoucs = false;
            this.button_ExportEdge.Location = new System.Drawing.Point(195, 520);
            this.button_ExportEdge.Name = "button_ExportEdge";
            this.button_ExportEdge.Size = new System.Drawing.Size(124, 23);
            this.button_ExportEdge.TabIndex = 210;
            this.button_ExportEdge.Text = "导出调整参数";
            this.button_ExportEdge.Transparency = 50;
            this.button_ExportEdge.UseVisualStyleBackColor = false;
            this.button_ExportEdge.Click += new System.EventHandler(this.button_ExportEdge_Click);
            // 
            // label_EdgeSelf
            // 
            this.label_EdgeSelf.AutoSize = true;
            this.label_EdgeSelf.Location = new System.Drawing.Point(200, 234);
            this.label_EdgeSelf.Name = "label_EdgeSelf";
            this.label_EdgeSelf.Size = new System.Drawing.Size(113, 12);
            this.label_EdgeSelf.TabIndex = 209;
            this.label_EdgeSelf.Text = "说明：使用自身参数";
            // 
            // button_EdgeAuto
            // 
            this.button_EdgeAuto.BackColor = System.Drawing.Color.DodgerBlue;
            this.button_EdgeAuto.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.button_EdgeAuto.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.button_EdgeAuto.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.button_EdgeAuto.ButtonCornorRadius = 3;
            this.button_EdgeAuto.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.button_EdgeAuto.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.button_EdgeAuto.ForeColor = System.Drawing.Color.MidnightBlue;
            this.button_EdgeAuto.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_EdgeAuto.IsButtonFoucs = false;
            this.button_EdgeAuto.Location = new System.Drawing.Point(205, 260);
            this.button_EdgeAuto.Name = "button_EdgeAuto";
            this.button_EdgeAuto.Size = new System.Drawing.Size(110, 23);
            this.button_EdgeAuto.TabIndex = 208;
            this.button_EdgeAuto.Text = "自动生成";
            this.button_EdgeAuto.Transparency = 50;
            this.button_EdgeAuto.UseVisualStyleBackColor = false;
            this.button_EdgeAuto.Click += new System.EventHandler(this.button_EdgeAuto_Click);
            // 
            // dataGridView_EdgeAdjust
            // 
            this.dataGridView_EdgeAdjust.AllowDrop = true;
            this.dataGridView_EdgeAdjust.AllowUserToAddRows = false;
            this.dataGridView_EdgeAdjust.AllowUserToDeleteRows = false;
            this.dataGridView_EdgeAdjust.AllowUserToResizeColumns = false;
            this.dataGridView_EdgeAdjust.AllowUserToResizeRows = false;
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridView_EdgeAdjust.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle15;
            this.dataGridView_EdgeAdjust.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle21.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle21.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle21.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle21.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle21.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle21.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_EdgeAdjust.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle21;
            this.dataGridView_EdgeAdjust.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_EdgeAdjust.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Color1,
            this.Top1,
            this.Bottom1,
            this.Left1,
            this.Right1});
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle14.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView_EdgeAdjust.DefaultCellStyle = dataGridViewCellStyle14;
            this.dataGridView_EdgeAdjust.Location = new System.Drawing.Point(5, 298);
            this.dataGridView_EdgeAdjust.Name = "dataGridView_EdgeAdjust";
            this.dataGridView_EdgeAdjust.RowHeadersVisible = false;
            this.dataGridView_EdgeAdjust.RowTemplate.Height = 23;
            this.dataGridView_EdgeAdjust.Size = new System.Drawing.Size(325, 93);
            this.dataGridView_EdgeAdjust.TabIndex = 207;
            this.dataGridView_EdgeAdjust.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridView_EdgeAdjust_CellValidating);
            // 
            // Color1
            // 
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Color1.DefaultCellStyle = dataGridViewCellStyle19;
            this.Color1.HeaderText = "颜色";
            this.Color1.Name = "Color1";
            this.Color1.ReadOnly = true;
            this.Color1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Top1
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Top1.DefaultCellStyle = dataGridViewCellStyle9;
            this.Top1.HeaderText = "上边";
            this.Top1.MaxInputLength = 8;
            this.Top1.Name = "Top1";
            this.Top1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Bottom1
            // 
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Bottom1.DefaultCellStyle = dataGridViewCellStyle13;
            this.Bottom1.HeaderText = "下边";
            this.Bottom1.MaxInputLength = 8;
            this.Bottom1.Name = "Bottom1";
            this.Bottom1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Left1
            // 
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Left1.DefaultCellStyle = dataGridViewCellStyle18;
            this.Left1.HeaderText = "左边";
            this.Left1.MaxInputLength = 8;
            this.Left1.Name = "Left1";
            this.Left1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Right1
            // 
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Right1.DefaultCellStyle = dataGridViewCellStyle17;
            this.Right1.HeaderText = "右边";
            this.Right1.MaxInputLength = 8;
            this.Right1.Name = "Right1";
            this.Right1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // comboBox_EdgeCabinet
            // 
            this.comboBox_EdgeCabinet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_EdgeCabinet.FormattingEnabled = true;
            this.comboBox_EdgeCabinet.Location = new System.Drawing.Point(116, 230);
            this.comboBox_EdgeCabinet.Name = "comboBox_EdgeCabinet";
            this.comboBox_EdgeCabinet.Size = new System.Drawing.Size(71, 20);
            this.comboBox_EdgeCabinet.TabIndex = 206;
            this.comboBox_EdgeCabinet.SelectedIndexChanged += new System.EventHandler(this.comboBox_EdgeCabinet_SelectedIndexChanged);
            // 
            // radioButton_EdgeSelf
            // 
            this.radioButton_EdgeSelf.AutoSize = true;
            this.radioButton_EdgeSelf.Location = new System.Drawing.Point(224, 204);
            this.radioButton_EdgeSelf.Name = "radioButton_EdgeSelf";
            this.radioButton_EdgeSelf.Size = new System.Drawing.Size(71, 16);
            this.radioButton_EdgeSelf.TabIndex = 205;
            this.radioButton_EdgeSelf.TabStop = true;
            this.radioButton_EdgeSelf.Text = "自身参数";
            this.radioButton_EdgeSelf.UseVisualStyleBackColor = true;
            this.radioButton_EdgeSelf.CheckedChanged += new System.EventHandler(this.radioButton_EdgeSelf_CheckedChanged);
            // 
            // radioButton_EdgePublic
            // 
            this.radioButton_EdgePublic.AutoSize = true;
            this.radioButton_EdgePublic.Location = new System.Drawing.Point(116, 204);
            this.radioButton_EdgePublic.Name = "radioButton_EdgePublic";
            this.radioButton_EdgePublic.Size = new System.Drawing.Size(71, 16);
            this.radioButton_EdgePublic.TabIndex = 204;
            this.radioButton_EdgePublic.TabStop = true;
            this.radioButton_EdgePublic.Text = "公共参数";
            this.radioButton_EdgePublic.UseVisualStyleBackColor = true;
            this.radioButton_EdgePublic.CheckedChanged += new System.EventHandler(this.radioButton_EdgePublic_CheckedChanged);
            // 
            // label40
            // 
            this.label40.AutoEllipsis = true;
            this.label40.Location = new System.Drawing.Point(13, 205);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(97, 25);
            this.label40.TabIndex = 203;
            this.label40.Text = "调整参数对象：";
            // 
            // dataGridView_EdgePublic
            // 
            this.dataGridView_EdgePublic.AllowUserToAddRows = false;
            this.dataGridView_EdgePublic.AllowUserToDeleteRows = false;
            this.dataGridView_EdgePublic.AllowUserToResizeColumns = false;
            this.dataGridView_EdgePublic.AllowUserToResizeRows = false;
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridView_EdgePublic.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle20;
            this.dataGridView_EdgePublic.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle22.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle22.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle22.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle22.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle22.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle22.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_EdgePublic.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle22;
            this.dataGridView_EdgePublic.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_EdgePublic.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Color11,
            this.Top11,
            this.Bottom11,
            this.Left11,
            this.Right11});
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView_EdgePublic.DefaultCellStyle = dataGridViewCellStyle8;
            this.dataGridView_EdgePublic.Location = new System.Drawing.Point(5, 62);
            this.dataGridView_EdgePublic.Name = "dataGridView_EdgePublic";
            this.dataGridView_EdgePublic.ReadOnly = true;
            this.dataGridView_EdgePublic.RowHeadersVisible = false;
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridView_EdgePublic.RowsDefaultCellStyle = dataGridViewCellStyle23;
            this.dataGridView_EdgePublic.RowTemplate.Height = 23;
            this.dataGridView_EdgePublic.Size = new System.Drawing.Size(325, 93);
            this.dataGridView_EdgePublic.TabIndex = 202;
            // 
            // Color11
            // 
            this.Color11.HeaderText = "颜色";
            this.Color11.Name = "Color11";
            this.Color11.ReadOnly = true;
            this.Color11.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Top11
            // 
            this.Top11.HeaderText = "上边";
            this.Top11.Name = "Top11";
            this.Top11.ReadOnly = true;
            this.Top11.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Bottom11
            // 
            this.Bottom11.HeaderText = "下边";
            this.Bottom11.Name = "Bottom11";
            this.Bottom11.ReadOnly = true;
            this.Bottom11.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Left11
            // 
            this.Left11.HeaderText = "左边";
            this.Left11.Name = "Left11";
            this.Left11.ReadOnly = true;
            this.Left11.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Right11
            // 
            this.Right11.HeaderText = "右边";
            this.Right11.Name = "Right11";
            this.Right11.ReadOnly = true;
            this.Right11.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(14, 36);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(113, 12);
            this.label39.TabIndex = 201;
            this.label39.Text = "数据库中公共参数：";
            // 
            // label34
            // 
            this.label34.AutoEllipsis = true;
            this.label34.Location = new System.Drawing.Point(14, 411);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(313, 21);
            this.label34.TabIndex = 200;
            this.label34.Text = "提示：1. 请备份数据库，保存将会覆盖原数据库！";
            // 
            // button_EdgeApply
            // 
            this.button_EdgeApply.BackColor = System.Drawing.Color.DodgerBlue;
            this.button_EdgeApply.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.button_EdgeApply.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.button_EdgeApply.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.button_EdgeApply.ButtonCornorRadius = 3;
            this.button_EdgeApply.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.button_EdgeApply.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.button_EdgeApply.ForeColor = System.Drawing.Color.MidnightBlue;
            this.button_EdgeApply.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_EdgeApply.IsButtonFoucs = false;
            this.button_EdgeApply.Location = new System.Drawing.Point(71, 486);
            this.button_EdgeApply.Name = "button_EdgeApply";
            this.button_EdgeApply.Size = new System.Drawing.Size(117, 23);
            this.button_EdgeApply.TabIndex = 199;
            this.button_EdgeApply.Text = "仿真";
            this.button_EdgeApply.Transparency = 50;
            this.button_EdgeApply.UseVisualStyleBackColor = false;
            this.button_EdgeApply.Click += new System.EventHandler(this.button_EdgeApply_Click);
            // 
            // button_EdgeSave
            // 
            this.button_EdgeSave.BackColor = System.Drawing.Color.DodgerBlue;
            this.button_EdgeSave.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.button_EdgeSave.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.button_EdgeSave.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.button_EdgeSave.ButtonCornorRadius = 3;
            this.button_EdgeSave.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.button_EdgeSave.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.button_EdgeSave.ForeColor = System.Drawing.Color.MidnightBlue;
            this.button_EdgeSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_EdgeSave.IsButtonFoucs = false;
            this.button_EdgeSave.Location = new System.Drawing.Point(195, 486);
            this.button_EdgeSave.Name = "button_EdgeSave";
            this.button_EdgeSave.Size = new System.Drawing.Size(123, 23);
            this.button_EdgeSave.TabIndex = 198;
            this.button_EdgeSave.Text = "保存";
            this.button_EdgeSave.Transparency = 50;
            this.button_EdgeSave.UseVisualStyleBackColor = false;
            this.button_EdgeSave.Click += new System.EventHandler(this.button_EdgeSave_Click);
            // 
            // tabPage_Whole
            // 
            this.tabPage_Whole.BackColor = System.Drawing.Color.AliceBlue;
            this.tabPage_Whole.Controls.Add(this.label_WSTip);
            this.tabPage_Whole.Controls.Add(this.label_ratio);
            this.tabPage_Whole.Controls.Add(this.trackBar_TotalRatio);
            this.tabPage_Whole.Controls.Add(this.radioButton_TotalBlue);
            this.tabPage_Whole.Controls.Add(this.radioButton_TotalGreen);
            this.tabPage_Whole.Controls.Add(this.radioButton_TotalRed);
            this.tabPage_Whole.Controls.Add(this.label_totalcolor);
            this.tabPage_Whole.Controls.Add(this.comboBox_TotalCabinet);
            this.tabPage_Whole.Controls.Add(this.label42);
            this.tabPage_Whole.Controls.Add(this.label41);
            this.tabPage_Whole.Controls.Add(this.label35);
            this.tabPage_Whole.Controls.Add(this.button_TotalSave);
            this.tabPage_Whole.Location = new System.Drawing.Point(4, 4);
            this.tabPage_Whole.Name = "tabPage_Whole";
            this.tabPage_Whole.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Whole.Size = new System.Drawing.Size(337, 706);
            this.tabPage_Whole.TabIndex = 4;
            this.tabPage_Whole.Text = "系数微调";
            // 
            // label_WSTip
            // 
            this.label_WSTip.AutoEllipsis = true;
            this.label_WSTip.Location = new System.Drawing.Point(61, 224);
            this.label_WSTip.Name = "label_WSTip";
            this.label_WSTip.Size = new System.Drawing.Size(262, 65);
            this.label_WSTip.TabIndex = 218;
            this.label_WSTip.Text = "2. 只保存选中箱体和颜色,请及时保存！";
            // 
            // label_ratio
            // 
            this.label_ratio.AutoSize = true;
            this.label_ratio.Location = new System.Drawing.Point(275, 110);
            this.label_ratio.Name = "label_ratio";
            this.label_ratio.Size = new System.Drawing.Size(29, 12);
            this.label_ratio.TabIndex = 211;
            this.label_ratio.Text = "1.00";
            // 
            // trackBar_TotalRatio
            // 
            this.trackBar_TotalRatio.Location = new System.Drawing.Point(83, 107);
            this.trackBar_TotalRatio.Maximum = 40;
            this.trackBar_TotalRatio.Name = "trackBar_TotalRatio";
            this.trackBar_TotalRatio.Size = new System.Drawing.Size(199, 45);
            this.trackBar_TotalRatio.TabIndex = 210;
            this.trackBar_TotalRatio.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBar_TotalRatio.Value = 20;
            this.trackBar_TotalRatio.Scroll += new System.EventHandler(this.trackBar_TotalRatio_Scroll);
            // 
            // radioButton_TotalBlue
            // 
            this.radioButton_TotalBlue.AutoSize = true;
            this.radioButton_TotalBlue.Location = new System.Drawing.Point(226, 78);
            this.radioButton_TotalBlue.Name = "radioButton_TotalBlue";
            this.radioButton_TotalBlue.Size = new System.Drawing.Size(47, 16);
            this.radioButton_TotalBlue.TabIndex = 209;
            this.radioButton_TotalBlue.TabStop = true;
            this.radioButton_TotalBlue.Text = "蓝色";
            this.radioButton_TotalBlue.UseVisualStyleBackColor = true;
            this.radioButton_TotalBlue.CheckedChanged += new System.EventHandler(this.radioButton_TotalBlue_CheckedChanged);
            // 
            // radioButton_TotalGreen
            // 
            this.radioButton_TotalGreen.AutoSize = true;
            this.radioButton_TotalGreen.Location = new System.Drawing.Point(160, 78);
            this.radioButton_TotalGreen.Name = "radioButton_TotalGreen";
            this.radioButton_TotalGreen.Size = new System.Drawing.Size(47, 16);
            this.radioButton_TotalGreen.TabIndex = 208;
            this.radioButton_TotalGreen.TabStop = true;
            this.radioButton_TotalGreen.Text = "绿色";
            this.radioButton_TotalGreen.UseVisualStyleBackColor = true;
            this.radioButton_TotalGreen.CheckedChanged += new System.EventHandler(this.radioButton_TotalGreen_CheckedChanged);
            // 
            // radioButton_TotalRed
            // 
            this.radioButton_TotalRed.AutoSize = true;
            this.radioButton_TotalRed.Location = new System.Drawing.Point(94, 78);
            this.radioButton_TotalRed.Name = "radioButton_TotalRed";
            this.radioButton_TotalRed.Size = new System.Drawing.Size(47, 16);
            this.radioButton_TotalRed.TabIndex = 207;
            this.radioButton_TotalRed.TabStop = true;
            this.radioButton_TotalRed.Text = "红色";
            this.radioButton_TotalRed.UseVisualStyleBackColor = true;
            this.radioButton_TotalRed.CheckedChanged += new System.EventHandler(this.radioButton_TotalRed_CheckedChanged);
            // 
            // label_totalcolor
            // 
            this.label_totalcolor.AutoSize = true;
            this.label_totalcolor.Location = new System.Drawing.Point(21, 80);
            this.label_totalcolor.Name = "label_totalcolor";
            this.label_totalcolor.Size = new System.Drawing.Size(65, 12);
            this.label_totalcolor.TabIndex = 206;
            this.label_totalcolor.Text = "调整颜色：";
            // 
            // comboBox_TotalCabinet
            // 
            this.comboBox_TotalCabinet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_TotalCabinet.FormattingEnabled = true;
            this.comboBox_TotalCabinet.Location = new System.Drawing.Point(90, 47);
            this.comboBox_TotalCabinet.Name = "comboBox_TotalCabinet";
            this.comboBox_TotalCabinet.Size = new System.Drawing.Size(180, 20);
            this.comboBox_TotalCabinet.TabIndex = 204;
            this.comboBox_TotalCabinet.SelectedIndexChanged += new System.EventHandler(this.comboBox_TotalCabinet_SelectedIndexChanged);
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(21, 111);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(65, 12);
            this.label42.TabIndex = 203;
            this.label42.Text = "调整比例：";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(22, 50);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(65, 12);
            this.label41.TabIndex = 203;
            this.label41.Text = "选择箱体：";
            // 
            // label35
            // 
            this.label35.AutoEllipsis = true;
            this.label35.Location = new System.Drawing.Point(25, 187);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(298, 22);
            this.label35.TabIndex = 200;
            this.label35.Text = "提示：1. 请备份数据库，保存将会覆盖原数据库！";
            // 
            // button_TotalSave
            // 
            this.button_TotalSave.BackColor = System.Drawing.Color.DodgerBlue;
            this.button_TotalSave.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.button_TotalSave.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.button_TotalSave.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.button_TotalSave.ButtonCornorRadius = 3;
            this.button_TotalSave.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.button_TotalSave.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.button_TotalSave.ForeColor = System.Drawing.Color.MidnightBlue;
            this.button_TotalSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_TotalSave.IsButtonFoucs = false;
            this.button_TotalSave.Location = new System.Drawing.Point(179, 304);
            this.button_TotalSave.Name = "button_TotalSave";
            this.button_TotalSave.Size = new System.Drawing.Size(103, 23);
            this.button_TotalSave.TabIndex = 198;
            this.button_TotalSave.Text = "保存";
            this.button_TotalSave.Transparency = 50;
            this.button_TotalSave.UseVisualStyleBackColor = false;
            this.button_TotalSave.Click += new System.EventHandler(this.button_TotalSave_Click);
            // 
            // uC_Simulate1
            // 
            this.uC_Simulate1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.uC_Simulate1.Location = new System.Drawing.Point(5, 9);
            this.uC_Simulate1.Name = "uC_Simulate1";
            this.uC_Simulate1.RightHand = true;
            this.uC_Simulate1.SelectedCabinet = null;
            this.uC_Simulate1.Size = new System.Drawing.Size(762, 705);
            this.uC_Simulate1.TabIndex = 1;
            // 
            // tabPage_LumAnalysis
            // 
            this.tabPage_LumAnalysis.AutoScroll = true;
            this.tabPage_LumAnalysis.BackColor = System.Drawing.Color.AliceBlue;
            this.tabPage_LumAnalysis.Controls.Add(this.uC_CabinetLumAnalysis1);
            this.tabPage_LumAnalysis.Controls.Add(this.button_LumExport);
            this.tabPage_LumAnalysis.Controls.Add(this.comboBox_LumCabinet);
            this.tabPage_LumAnalysis.Controls.Add(this.label17);
            this.tabPage_LumAnalysis.Location = new System.Drawing.Point(4, 22);
            this.tabPage_LumAnalysis.Name = "tabPage_LumAnalysis";
            this.tabPage_LumAnalysis.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_LumAnalysis.Size = new System.Drawing.Size(1138, 717);
            this.tabPage_LumAnalysis.TabIndex = 1;
            this.tabPage_LumAnalysis.Text = "校正前亮度分析";
            // 
            // uC_CabinetLumAnalysis1
            // 
            this.uC_CabinetLumAnalysis1.Location = new System.Drawing.Point(28, 63);
            this.uC_CabinetLumAnalysis1.Name = "uC_CabinetLumAnalysis1";
            this.uC_CabinetLumAnalysis1.Size = new System.Drawing.Size(656, 454);
            this.uC_CabinetLumAnalysis1.TabIndex = 31;
            // 
            // button_LumExport
            // 
            this.button_LumExport.BackColor = System.Drawing.Color.DodgerBlue;
            this.button_LumExport.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.button_LumExport.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.button_LumExport.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.button_LumExport.ButtonCornorRadius = 3;
            this.button_LumExport.ButtonFreeBorderColor = System.Drawing.Color.DodgerBlue;
            this.button_LumExport.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.button_LumExport.ForeColor = System.Drawing.Color.MidnightBlue;
            this.button_LumExport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_LumExport.IsButtonFoucs = false;
            this.button_LumExport.Location = new System.Drawing.Point(517, 523);
            this.button_LumExport.Name = "button_LumExport";
            this.button_LumExport.Size = new System.Drawing.Size(151, 23);
            this.button_LumExport.TabIndex = 30;
            this.button_LumExport.Text = "导出亮度信息";
            this.button_LumExport.Transparency = 50;
            this.button_LumExport.UseVisualStyleBackColor = false;
            this.button_LumExport.Click += new System.EventHandler(this.button_LumExport_Click);
            // 
            // comboBox_LumCabinet
            // 
            this.comboBox_LumCabinet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_LumCabinet.FormattingEnabled = true;
            this.comboBox_LumCabinet.Location = new System.Drawing.Point(248, 38);
            this.comboBox_LumCabinet.Name = "comboBox_LumCabinet";
            this.comboBox_LumCabinet.Size = new System.Drawing.Size(399, 20);
            this.comboBox_LumCabinet.TabIndex = 27;
            this.comboBox_LumCabinet.SelectedIndexChanged += new System.EventHandler(this.comboBox_LumCabinet_SelectedIndexChanged);
            // 
            // label17
            // 
            this.label17.AutoEllipsis = true;
            this.label17.Location = new System.Drawing.Point(62, 42);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(180, 20);
            this.label17.TabIndex = 19;
            this.label17.Text = "请选择需要查看的箱体：";
            // 
            // tabPage_BaseInfo
            // 
            this.tabPage_BaseInfo.AutoScroll = true;
            this.tabPage_BaseInfo.BackColor = System.Drawing.Color.AliceBlue;
            this.tabPage_BaseInfo.Controls.Add(this.button_ExportGuns);
            this.tabPage_BaseInfo.Controls.Add(this.uC_BaseInfo_Report);
            this.tabPage_BaseInfo.Controls.Add(this.button_Report);
            this.tabPage_BaseInfo.Location = new System.Drawing.Point(4, 22);
            this.tabPage_BaseInfo.Name = "tabPage_BaseInfo";
            this.tabPage_BaseInfo.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_BaseInfo.Size = new System.Drawing.Size(1138, 717);
            this.tabPage_BaseInfo.TabIndex = 0;
            this.tabPage_BaseInfo.Text = "基本信息";
            // 
            // button_ExportGuns
            // 
            this.button_ExportGuns.BackColor = System.Drawing.Color.DodgerBlue;
            this.button_ExportGuns.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.button_ExportGuns.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.button_ExportGuns.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.button_ExportGuns.ButtonCornorRadius = 3;
            this.button_ExportGuns.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.button_ExportGuns.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.button_ExportGuns.ForeColor = System.Drawing.Color.MidnightBlue;
            this.button_ExportGuns.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_ExportGuns.IsButtonFoucs = false;
            this.button_ExportGuns.Location = new System.Drawing.Point(365, 408);
            this.button_ExportGuns.Name = "button_ExportGuns";
            this.button_ExportGuns.Size = new System.Drawing.Size(146, 23);
            this.button_ExportGuns.TabIndex = 3;
            this.button_ExportGuns.Text = "光枪测量值导出";
            this.button_ExportGuns.Transparency = 50;
            this.button_ExportGuns.UseVisualStyleBackColor = false;
            this.button_ExportGuns.Visible = false;
            this.button_ExportGuns.Click += new System.EventHandler(this.button_ExportGuns_Click);
            // 
            // uC_BaseInfo_Report
            // 
            this.uC_BaseInfo_Report.Location = new System.Drawing.Point(35, 32);
            this.uC_BaseInfo_Report.Name = "uC_BaseInfo_Report";
            this.uC_BaseInfo_Report.Size = new System.Drawing.Size(646, 358);
            this.uC_BaseInfo_Report.TabIndex = 2;
            // 
            // button_Report
            // 
            this.button_Report.BackColor = System.Drawing.Color.DodgerBlue;
            this.button_Report.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.button_Report.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.button_Report.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.button_Report.ButtonCornorRadius = 3;
            this.button_Report.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.button_Report.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.button_Report.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_Report.ForeColor = System.Drawing.Color.MidnightBlue;
            this.button_Report.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_Report.IsButtonFoucs = false;
            this.button_Report.Location = new System.Drawing.Point(517, 408);
            this.button_Report.Name = "button_Report";
            this.button_Report.Size = new System.Drawing.Size(138, 23);
            this.button_Report.TabIndex = 1;
            this.button_Report.Text = "校正报表导出";
            this.button_Report.Transparency = 50;
            this.button_Report.UseVisualStyleBackColor = false;
            this.button_Report.Click += new System.EventHandler(this.button_Report_Click);
            // 
            // tabControl_OperateInfo
            // 
            this.tabControl_OperateInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl_OperateInfo.Controls.Add(this.tabPage_BaseInfo);
            this.tabControl_OperateInfo.Controls.Add(this.tabPage_LumAnalysis);
            this.tabControl_OperateInfo.Controls.Add(this.tabPage_RecomputeCoef);
            this.tabControl_OperateInfo.Controls.Add(this.tabPage_DeleteOrExport);
            this.tabControl_OperateInfo.Controls.Add(this.tabPage_CabinetMerge);
            this.tabControl_OperateInfo.Controls.Add(this.tabPage_ModifyCabinetName);
            this.tabControl_OperateInfo.Controls.Add(this.tabPage_LEDCoefModify);
            this.tabControl_OperateInfo.Controls.Add(this.tabPage_CabinetAvgCoef);
            this.tabControl_OperateInfo.Controls.Add(this.uC_ProjectCombine);
            this.tabControl_OperateInfo.Enabled = false;
            this.tabControl_OperateInfo.Location = new System.Drawing.Point(221, 32);
            this.tabControl_OperateInfo.Name = "tabControl_OperateInfo";
            this.tabControl_OperateInfo.SelectedIndex = 0;
            this.tabControl_OperateInfo.Size = new System.Drawing.Size(1146, 743);
            this.tabControl_OperateInfo.TabIndex = 3;
            this.tabControl_OperateInfo.SelectedIndexChanged += new System.EventHandler(this.tabControl_OperateInfo_SelectedIndexChanged);
            this.tabControl_OperateInfo.Resize += new System.EventHandler(this.tabControl_OperateInfo_Resize);
            // 
            // tabPage_ModifyCabinetName
            // 
            this.tabPage_ModifyCabinetName.BackColor = System.Drawing.Color.AliceBlue;
            this.tabPage_ModifyCabinetName.Controls.Add(this.label_ModifyCabinetNameFilePath);
            this.tabPage_ModifyCabinetName.Controls.Add(this.label_DBPathOrNPath);
            this.tabPage_ModifyCabinetName.Controls.Add(this.label_TargetCabinetName);
            this.tabPage_ModifyCabinetName.Controls.Add(this.label_OrgCabinetName);
            this.tabPage_ModifyCabinetName.Controls.Add(this.txtOrgName);
            this.tabPage_ModifyCabinetName.Controls.Add(this.crystalButton_Modify);
            this.tabPage_ModifyCabinetName.Controls.Add(this.txtTargetName);
            this.tabPage_ModifyCabinetName.Location = new System.Drawing.Point(4, 22);
            this.tabPage_ModifyCabinetName.Name = "tabPage_ModifyCabinetName";
            this.tabPage_ModifyCabinetName.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_ModifyCabinetName.Size = new System.Drawing.Size(1138, 717);
            this.tabPage_ModifyCabinetName.TabIndex = 6;
            this.tabPage_ModifyCabinetName.Text = "箱体编号管理";
            // 
            // label_ModifyCabinetNameFilePath
            // 
            this.label_ModifyCabinetNameFilePath.Location = new System.Drawing.Point(210, 36);
            this.label_ModifyCabinetNameFilePath.Name = "label_ModifyCabinetNameFilePath";
            this.label_ModifyCabinetNameFilePath.Size = new System.Drawing.Size(448, 38);
            this.label_ModifyCabinetNameFilePath.TabIndex = 22;
            this.label_ModifyCabinetNameFilePath.Text = "--";
            // 
            // label_DBPathOrNPath
            // 
            this.label_DBPathOrNPath.Location = new System.Drawing.Point(43, 36);
            this.label_DBPathOrNPath.Name = "label_DBPathOrNPath";
            this.label_DBPathOrNPath.Size = new System.Drawing.Size(149, 12);
            this.label_DBPathOrNPath.TabIndex = 21;
            this.label_DBPathOrNPath.Text = "项目或数据库文件地址：";
            // 
            // label_TargetCabinetName
            // 
            this.label_TargetCabinetName.AutoSize = true;
            this.label_TargetCabinetName.Location = new System.Drawing.Point(275, 99);
            this.label_TargetCabinetName.Name = "label_TargetCabinetName";
            this.label_TargetCabinetName.Size = new System.Drawing.Size(101, 12);
            this.label_TargetCabinetName.TabIndex = 20;
            this.label_TargetCabinetName.Text = "修改之后箱体名称";
            // 
            // label_OrgCabinetName
            // 
            this.label_OrgCabinetName.Location = new System.Drawing.Point(43, 99);
            this.label_OrgCabinetName.Name = "label_OrgCabinetName";
            this.label_OrgCabinetName.Size = new System.Drawing.Size(88, 12);
            this.label_OrgCabinetName.TabIndex = 0;
            this.label_OrgCabinetName.Text = "原始箱体名称";
            // 
            // txtOrgName
            // 
            this.txtOrgName.Location = new System.Drawing.Point(149, 96);
            this.txtOrgName.Name = "txtOrgName";
            this.txtOrgName.Size = new System.Drawing.Size(104, 21);
            this.txtOrgName.TabIndex = 18;
            // 
            // crystalButton_Modify
            // 
            this.crystalButton_Modify.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Modify.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_Modify.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_Modify.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_Modify.ButtonCornorRadius = 3;
            this.crystalButton_Modify.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_Modify.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Modify.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_Modify.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Modify.IsButtonFoucs = false;
            this.crystalButton_Modify.Location = new System.Drawing.Point(501, 94);
            this.crystalButton_Modify.Name = "crystalButton_Modify";
            this.crystalButton_Modify.Size = new System.Drawing.Size(107, 23);
            this.crystalButton_Modify.TabIndex = 17;
            this.crystalButton_Modify.Text = "修改";
            this.crystalButton_Modify.Transparency = 50;
            this.crystalButton_Modify.UseVisualStyleBackColor = false;
            this.crystalButton_Modify.Click += new System.EventHandler(this.crystalButton_Modify_Click);
            // 
            // txtTargetName
            // 
            this.txtTargetName.Location = new System.Drawing.Point(395, 96);
            this.txtTargetName.Name = "txtTargetName";
            this.txtTargetName.Size = new System.Drawing.Size(100, 21);
            this.txtTargetName.TabIndex = 0;
            this.txtTargetName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTargetName_KeyPress);
            // 
            // tabPage_LEDCoefModify
            // 
            this.tabPage_LEDCoefModify.AutoScroll = true;
            this.tabPage_LEDCoefModify.BackColor = System.Drawing.Color.AliceBlue;
            this.tabPage_LEDCoefModify.Controls.Add(this.uC_BrightDeadLedHandler);
            this.tabPage_LEDCoefModify.Location = new System.Drawing.Point(4, 22);
            this.tabPage_LEDCoefModify.Name = "tabPage_LEDCoefModify";
            this.tabPage_LEDCoefModify.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_LEDCoefModify.Size = new System.Drawing.Size(1138, 717);
            this.tabPage_LEDCoefModify.TabIndex = 7;
            this.tabPage_LEDCoefModify.Text = "灯点系数调整";
            // 
            // uC_BrightDeadLedHandler
            // 
            this.uC_BrightDeadLedHandler.BackColor = System.Drawing.Color.AliceBlue;
            this.uC_BrightDeadLedHandler.IsEnglish = false;
            this.uC_BrightDeadLedHandler.Location = new System.Drawing.Point(7, 7);
            this.uC_BrightDeadLedHandler.Name = "uC_BrightDeadLedHandler";
            this.uC_BrightDeadLedHandler.Size = new System.Drawing.Size(1041, 750);
            this.uC_BrightDeadLedHandler.TabIndex = 0;
            this.uC_BrightDeadLedHandler.Load += new System.EventHandler(this.uC_BrightDeadLedHandler_Load);
            // 
            // tabPage_CabinetAvgCoef
            // 
            this.tabPage_CabinetAvgCoef.AutoScroll = true;
            this.tabPage_CabinetAvgCoef.BackColor = System.Drawing.Color.AliceBlue;
            this.tabPage_CabinetAvgCoef.Controls.Add(this.uC_CabinetAvgCoef);
            this.tabPage_CabinetAvgCoef.Location = new System.Drawing.Point(4, 22);
            this.tabPage_CabinetAvgCoef.Name = "tabPage_CabinetAvgCoef";
            this.tabPage_CabinetAvgCoef.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_CabinetAvgCoef.Size = new System.Drawing.Size(1138, 717);
            this.tabPage_CabinetAvgCoef.TabIndex = 8;
            this.tabPage_CabinetAvgCoef.Text = "系数均值";
            // 
            // uC_CabinetAvgCoef
            // 
            this.uC_CabinetAvgCoef.BackColor = System.Drawing.Color.AliceBlue;
            this.uC_CabinetAvgCoef.IsEnglish = false;
            this.uC_CabinetAvgCoef.Location = new System.Drawing.Point(0, 0);
            this.uC_CabinetAvgCoef.Name = "uC_CabinetAvgCoef";
            this.uC_CabinetAvgCoef.Size = new System.Drawing.Size(1024, 730);
            this.uC_CabinetAvgCoef.TabIndex = 0;
            this.uC_CabinetAvgCoef.Load += new System.EventHandler(this.uC_CabinetAvgCoef_Load);
            // 
            // uC_ProjectCombine
            // 
            this.uC_ProjectCombine.BackColor = System.Drawing.Color.AliceBlue;
            this.uC_ProjectCombine.Controls.Add(this.Button_ClearLog);
            this.uC_ProjectCombine.Controls.Add(this.button_CombineProject);
            this.uC_ProjectCombine.Controls.Add(this.button_BrowseCombineProjectPath);
            this.uC_ProjectCombine.Controls.Add(this.button_BrowseProjectBPath);
            this.uC_ProjectCombine.Controls.Add(this.button_BrowseProjectAPath);
            this.uC_ProjectCombine.Controls.Add(this.label_CombineLog);
            this.uC_ProjectCombine.Controls.Add(this.richTextBox_Log);
            this.uC_ProjectCombine.Controls.Add(this.textBox_ProjectName);
            this.uC_ProjectCombine.Controls.Add(this.label_CombineProjectName);
            this.uC_ProjectCombine.Controls.Add(this.label_CombineAttention);
            this.uC_ProjectCombine.Controls.Add(this.radioButton_SourceProjectB);
            this.uC_ProjectCombine.Controls.Add(this.radioButton_SourceProjectA);
            this.uC_ProjectCombine.Controls.Add(this.label_CombineQuestion);
            this.uC_ProjectCombine.Controls.Add(this.label_CombineFilePath);
            this.uC_ProjectCombine.Controls.Add(this.textBox_CombineProjectPath);
            this.uC_ProjectCombine.Controls.Add(this.label_SourceFileB);
            this.uC_ProjectCombine.Controls.Add(this.textBox_SourceFileBPath);
            this.uC_ProjectCombine.Controls.Add(this.textBox_SourceFileAPath);
            this.uC_ProjectCombine.Controls.Add(this.label_SourceFileA);
            this.uC_ProjectCombine.Location = new System.Drawing.Point(4, 22);
            this.uC_ProjectCombine.Name = "uC_ProjectCombine";
            this.uC_ProjectCombine.Padding = new System.Windows.Forms.Padding(3);
            this.uC_ProjectCombine.Size = new System.Drawing.Size(1138, 717);
            this.uC_ProjectCombine.TabIndex = 9;
            this.uC_ProjectCombine.Text = "工程合并";
            // 
            // Button_ClearLog
            // 
            this.Button_ClearLog.BackColor = System.Drawing.Color.DodgerBlue;
            this.Button_ClearLog.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.Button_ClearLog.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.Button_ClearLog.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.Button_ClearLog.ButtonCornorRadius = 3;
            this.Button_ClearLog.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.Button_ClearLog.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.Button_ClearLog.ForeColor = System.Drawing.Color.MidnightBlue;
            this.Button_ClearLog.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Button_ClearLog.IsButtonFoucs = false;
            this.Button_ClearLog.Location = new System.Drawing.Point(928, 457);
            this.Button_ClearLog.Name = "Button_ClearLog";
            this.Button_ClearLog.Size = new System.Drawing.Size(66, 30);
            this.Button_ClearLog.TabIndex = 39;
            this.Button_ClearLog.Text = "清空";
            this.Button_ClearLog.Transparency = 50;
            this.Button_ClearLog.UseVisualStyleBackColor = false;
            this.Button_ClearLog.Click += new System.EventHandler(this.Button_ClearLog_Click);
            // 
            // button_CombineProject
            // 
            this.button_CombineProject.BackColor = System.Drawing.Color.DodgerBlue;
            this.button_CombineProject.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.button_CombineProject.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.button_CombineProject.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.button_CombineProject.ButtonCornorRadius = 3;
            this.button_CombineProject.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.button_CombineProject.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.button_CombineProject.ForeColor = System.Drawing.Color.MidnightBlue;
            this.button_CombineProject.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_CombineProject.IsButtonFoucs = false;
            this.button_CombineProject.Location = new System.Drawing.Point(164, 457);
            this.button_CombineProject.Name = "button_CombineProject";
            this.button_CombineProject.Size = new System.Drawing.Size(93, 30);
            this.button_CombineProject.TabIndex = 38;
            this.button_CombineProject.Text = "合并工程";
            this.button_CombineProject.Transparency = 50;
            this.button_CombineProject.UseVisualStyleBackColor = false;
            this.button_CombineProject.Click += new System.EventHandler(this.button_CombineProject_Click);
            // 
            // button_BrowseCombineProjectPath
            // 
            this.button_BrowseCombineProjectPath.BackColor = System.Drawing.Color.DodgerBlue;
            this.button_BrowseCombineProjectPath.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.button_BrowseCombineProjectPath.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.button_BrowseCombineProjectPath.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.button_BrowseCombineProjectPath.ButtonCornorRadius = 3;
            this.button_BrowseCombineProjectPath.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.button_BrowseCombineProjectPath.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.button_BrowseCombineProjectPath.ForeColor = System.Drawing.Color.MidnightBlue;
            this.button_BrowseCombineProjectPath.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_BrowseCombineProjectPath.IsButtonFoucs = false;
            this.button_BrowseCombineProjectPath.Location = new System.Drawing.Point(373, 178);
            this.button_BrowseCombineProjectPath.Name = "button_BrowseCombineProjectPath";
            this.button_BrowseCombineProjectPath.Size = new System.Drawing.Size(75, 23);
            this.button_BrowseCombineProjectPath.TabIndex = 37;
            this.button_BrowseCombineProjectPath.Text = "浏览";
            this.button_BrowseCombineProjectPath.Transparency = 50;
            this.button_BrowseCombineProjectPath.UseVisualStyleBackColor = false;
            this.button_BrowseCombineProjectPath.Click += new System.EventHandler(this.button_BrowseCombineProjectPath_Click);
            // 
            // button_BrowseProjectBPath
            // 
            this.button_BrowseProjectBPath.BackColor = System.Drawing.Color.DodgerBlue;
            this.button_BrowseProjectBPath.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.button_BrowseProjectBPath.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.button_BrowseProjectBPath.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.button_BrowseProjectBPath.ButtonCornorRadius = 3;
            this.button_BrowseProjectBPath.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.button_BrowseProjectBPath.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.button_BrowseProjectBPath.ForeColor = System.Drawing.Color.MidnightBlue;
            this.button_BrowseProjectBPath.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_BrowseProjectBPath.IsButtonFoucs = false;
            this.button_BrowseProjectBPath.Location = new System.Drawing.Point(373, 115);
            this.button_BrowseProjectBPath.Name = "button_BrowseProjectBPath";
            this.button_BrowseProjectBPath.Size = new System.Drawing.Size(75, 23);
            this.button_BrowseProjectBPath.TabIndex = 36;
            this.button_BrowseProjectBPath.Text = "浏览";
            this.button_BrowseProjectBPath.Transparency = 50;
            this.button_BrowseProjectBPath.UseVisualStyleBackColor = false;
            this.button_BrowseProjectBPath.Click += new System.EventHandler(this.button_BrowseProjectBPath_Click);
            // 
            // button_BrowseProjectAPath
            // 
            this.button_BrowseProjectAPath.BackColor = System.Drawing.Color.DodgerBlue;
            this.button_BrowseProjectAPath.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.button_BrowseProjectAPath.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.button_BrowseProjectAPath.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.button_BrowseProjectAPath.ButtonCornorRadius = 3;
            this.button_BrowseProjectAPath.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.button_BrowseProjectAPath.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.button_BrowseProjectAPath.ForeColor = System.Drawing.Color.MidnightBlue;
            this.button_BrowseProjectAPath.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_BrowseProjectAPath.IsButtonFoucs = false;
            this.button_BrowseProjectAPath.Location = new System.Drawing.Point(373, 54);
            this.button_BrowseProjectAPath.Name = "button_BrowseProjectAPath";
            this.button_BrowseProjectAPath.Size = new System.Drawing.Size(75, 23);
            this.button_BrowseProjectAPath.TabIndex = 35;
            this.button_BrowseProjectAPath.Text = "浏览";
            this.button_BrowseProjectAPath.Transparency = 50;
            this.button_BrowseProjectAPath.UseVisualStyleBackColor = false;
            this.button_BrowseProjectAPath.Click += new System.EventHandler(this.button_BrowseProjectAPath_Click);
            // 
            // label_CombineLog
            // 
            this.label_CombineLog.AutoSize = true;
            this.label_CombineLog.Location = new System.Drawing.Point(508, 56);
            this.label_CombineLog.Name = "label_CombineLog";
            this.label_CombineLog.Size = new System.Drawing.Size(0, 12);
            this.label_CombineLog.TabIndex = 34;
            // 
            // richTextBox_Log
            // 
            this.richTextBox_Log.Location = new System.Drawing.Point(510, 74);
            this.richTextBox_Log.Name = "richTextBox_Log";
            this.richTextBox_Log.Size = new System.Drawing.Size(412, 413);
            this.richTextBox_Log.TabIndex = 33;
            this.richTextBox_Log.Text = "";
            // 
            // textBox_ProjectName
            // 
            this.textBox_ProjectName.Location = new System.Drawing.Point(164, 241);
            this.textBox_ProjectName.Name = "textBox_ProjectName";
            this.textBox_ProjectName.Size = new System.Drawing.Size(184, 21);
            this.textBox_ProjectName.TabIndex = 32;
            this.textBox_ProjectName.TextChanged += new System.EventHandler(this.textBox_ProjectName_TextChanged);
            // 
            // label_CombineProjectName
            // 
            this.label_CombineProjectName.AutoSize = true;
            this.label_CombineProjectName.Location = new System.Drawing.Point(67, 244);
            this.label_CombineProjectName.Name = "label_CombineProjectName";
            this.label_CombineProjectName.Size = new System.Drawing.Size(0, 12);
            this.label_CombineProjectName.TabIndex = 31;
            // 
            // label_CombineAttention
            // 
            this.label_CombineAttention.AutoSize = true;
            this.label_CombineAttention.Location = new System.Drawing.Point(67, 697);
            this.label_CombineAttention.Name = "label_CombineAttention";
            this.label_CombineAttention.Size = new System.Drawing.Size(0, 12);
            this.label_CombineAttention.TabIndex = 30;
            // 
            // radioButton_SourceProjectB
            // 
            this.radioButton_SourceProjectB.AutoSize = true;
            this.radioButton_SourceProjectB.Location = new System.Drawing.Point(105, 398);
            this.radioButton_SourceProjectB.Name = "radioButton_SourceProjectB";
            this.radioButton_SourceProjectB.Size = new System.Drawing.Size(89, 16);
            this.radioButton_SourceProjectB.TabIndex = 29;
            this.radioButton_SourceProjectB.Text = "源工程路径B";
            this.radioButton_SourceProjectB.UseVisualStyleBackColor = true;
            // 
            // radioButton_SourceProjectA
            // 
            this.radioButton_SourceProjectA.AutoSize = true;
            this.radioButton_SourceProjectA.Checked = true;
            this.radioButton_SourceProjectA.Location = new System.Drawing.Point(105, 358);
            this.radioButton_SourceProjectA.Name = "radioButton_SourceProjectA";
            this.radioButton_SourceProjectA.Size = new System.Drawing.Size(89, 16);
            this.radioButton_SourceProjectA.TabIndex = 28;
            this.radioButton_SourceProjectA.TabStop = true;
            this.radioButton_SourceProjectA.Text = "源工程路径A";
            this.radioButton_SourceProjectA.UseVisualStyleBackColor = true;
            // 
            // label_CombineQuestion
            // 
            this.label_CombineQuestion.AutoSize = true;
            this.label_CombineQuestion.Location = new System.Drawing.Point(69, 319);
            this.label_CombineQuestion.Name = "label_CombineQuestion";
            this.label_CombineQuestion.Size = new System.Drawing.Size(0, 12);
            this.label_CombineQuestion.TabIndex = 27;
            // 
            // label_CombineFilePath
            // 
            this.label_CombineFilePath.AutoSize = true;
            this.label_CombineFilePath.Location = new System.Drawing.Point(67, 183);
            this.label_CombineFilePath.Name = "label_CombineFilePath";
            this.label_CombineFilePath.Size = new System.Drawing.Size(0, 12);
            this.label_CombineFilePath.TabIndex = 26;
            // 
            // textBox_CombineProjectPath
            // 
            this.textBox_CombineProjectPath.Location = new System.Drawing.Point(164, 178);
            this.textBox_CombineProjectPath.Name = "textBox_CombineProjectPath";
            this.textBox_CombineProjectPath.Size = new System.Drawing.Size(184, 21);
            this.textBox_CombineProjectPath.TabIndex = 25;
            // 
            // label_SourceFileB
            // 
            this.label_SourceFileB.AutoSize = true;
            this.label_SourceFileB.Location = new System.Drawing.Point(73, 121);
            this.label_SourceFileB.Name = "label_SourceFileB";
            this.label_SourceFileB.Size = new System.Drawing.Size(0, 12);
            this.label_SourceFileB.TabIndex = 22;
            // 
            // textBox_SourceFileBPath
            // 
            this.textBox_SourceFileBPath.Location = new System.Drawing.Point(164, 117);
            this.textBox_SourceFileBPath.Name = "textBox_SourceFileBPath";
            this.textBox_SourceFileBPath.Size = new System.Drawing.Size(184, 21);
            this.textBox_SourceFileBPath.TabIndex = 21;
            // 
            // textBox_SourceFileAPath
            // 
            this.textBox_SourceFileAPath.Location = new System.Drawing.Point(164, 56);
            this.textBox_SourceFileAPath.Name = "textBox_SourceFileAPath";
            this.textBox_SourceFileAPath.Size = new System.Drawing.Size(184, 21);
            this.textBox_SourceFileAPath.TabIndex = 20;
            // 
            // label_SourceFileA
            // 
            this.label_SourceFileA.AutoSize = true;
            this.label_SourceFileA.Location = new System.Drawing.Point(73, 60);
            this.label_SourceFileA.Name = "label_SourceFileA";
            this.label_SourceFileA.Size = new System.Drawing.Size(0, 12);
            this.label_SourceFileA.TabIndex = 19;
            // 
            // FormMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(1379, 785);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.tabControl_OperateInfo);
            this.Controls.Add(this.listView_DatabaseInfo);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " 箱体数据库管理平台V1.1";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.SizeChanged += new System.EventHandler(this.FormMain_SizeChanged);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.tabPage_CabinetMerge.ResumeLayout(false);
            this.tabPage_CabinetMerge.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_SelectedDB)).EndInit();
            this.tabPage_DeleteOrExport.ResumeLayout(false);
            this.tabPage_DeleteOrExport.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_SearchResult)).EndInit();
            this.tabPage_RecomputeCoef.ResumeLayout(false);
            this.tabControl_CoefAdjust.ResumeLayout(false);
            this.tabPage_Simulate.ResumeLayout(false);
            this.tabPage_Simulate.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tabPage_LumChom.ResumeLayout(false);
            this.tabPage_LumChom.PerformLayout();
            this.panel_SetReComputeParam.ResumeLayout(false);
            this.panel_ComputePublicParam.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_PublicParam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ComputeCount)).EndInit();
            this.panel_CorrectTargetMode.ResumeLayout(false);
            this.tabPage_Curve.ResumeLayout(false);
            this.tabPage_Curve.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabPage_Edge.ResumeLayout(false);
            this.tabPage_Edge.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_EdgeAdjust)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_EdgePublic)).EndInit();
            this.tabPage_Whole.ResumeLayout(false);
            this.tabPage_Whole.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_TotalRatio)).EndInit();
            this.tabPage_LumAnalysis.ResumeLayout(false);
            this.tabPage_BaseInfo.ResumeLayout(false);
            this.tabControl_OperateInfo.ResumeLayout(false);
            this.tabPage_ModifyCabinetName.ResumeLayout(false);
            this.tabPage_ModifyCabinetName.PerformLayout();
            this.tabPage_LEDCoefModify.ResumeLayout(false);
            this.tabPage_CabinetAvgCoef.ResumeLayout(false);
            this.uC_ProjectCombine.ResumeLayout(false);
            this.uC_ProjectCombine.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripSplitButton toolStripSplitButton_Load;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_AddDB;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_AddFolder;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSplitButton toolStripSplitButton_Language;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Ch;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Eng;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_KoKR;
        private System.Windows.Forms.ListView listView_DatabaseInfo;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.RadioButton radioButton_Type;
        private System.Windows.Forms.RadioButton radioButton_Resolution;
        private System.Windows.Forms.RadioButton radioButton_Time;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TabPage tabPage_CabinetMerge;
        private System.Windows.Forms.RadioButton radioButton_MergeTotal;
        private System.Windows.Forms.RadioButton radioButton_CoefOnly;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DataGridView dataGridView_SelectedDB;
        private System.Windows.Forms.DataGridViewTextBoxColumn Num;
        private System.Windows.Forms.DataGridViewTextBoxColumn DBNameS;
        private System.Windows.Forms.DataGridViewTextBoxColumn rowg;
        private System.Windows.Forms.DataGridViewTextBoxColumn colg;
        private Nova.Control.CrystalButton button_Merge;
        private System.Windows.Forms.TabPage tabPage_DeleteOrExport;
        private System.Windows.Forms.RadioButton radioButton_searchAll;
        private System.Windows.Forms.RadioButton radioButton_Searchnow;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.DataGridView dataGridView_SearchResult;
        private System.Windows.Forms.DataGridViewTextBoxColumn Rows;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cols;
        private System.Windows.Forms.DataGridViewTextBoxColumn CorrectTime;
        private Nova.Control.CrystalButton button_CabinetExport;
        private Nova.Control.CrystalButton button_Search;
        private System.Windows.Forms.TextBox textBox_searchName;
        private System.Windows.Forms.Label label_SearchRange;
        private System.Windows.Forms.Label label18;
        private Nova.Control.CrystalButton button_DeleteCabinet;
        private System.Windows.Forms.TabPage tabPage_RecomputeCoef;
        private System.Windows.Forms.TabControl tabControl_CoefAdjust;
        private System.Windows.Forms.TabPage tabPage_Simulate;
        private System.Windows.Forms.Label label_CabTotalNum;
        private System.Windows.Forms.Label label_1;
        private Nova.Control.CrystalButton button_Simulate;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox textBox_Randomn;
        private System.Windows.Forms.TextBox textBox_Bottomn;
        private System.Windows.Forms.TextBox textBox_Topn;
        private System.Windows.Forms.Label label_RangeTip;
        private System.Windows.Forms.TextBox textBox_Range;
        private System.Windows.Forms.RadioButton radioButton_SimulateBottom;
        private System.Windows.Forms.RadioButton radioButton_SimulateRange;
        private System.Windows.Forms.RadioButton radioButton_SimulateRandom;
        private System.Windows.Forms.RadioButton radioButton_SimulateTop;
        private System.Windows.Forms.RadioButton radioButton_SimulateAll;
        private System.Windows.Forms.TabPage tabPage_LumChom;
        private Nova.Control.CrystalButton button_AutoTarget;
        private Nova.Control.CrystalButton crystalButton_BlueRatiodvanceSetting;
        private System.Windows.Forms.CheckBox checkBox_isChangeBlueXy;
        private System.Windows.Forms.Panel panel_SetReComputeParam;
        private System.Windows.Forms.CheckBox checkBox_RecomputePublicParam;
        private System.Windows.Forms.Panel panel_ComputePublicParam;
        private System.Windows.Forms.PictureBox pictureBox_PublicParam;
        private System.Windows.Forms.Label labelComputePublic;
        private System.Windows.Forms.NumericUpDown numericUpDown_ComputeCount;
        private System.Windows.Forms.Panel panel_CorrectTargetMode;
        private System.Windows.Forms.RadioButton radioButton_Lum;
        private System.Windows.Forms.RadioButton radioButton_BinColor;
        private System.Windows.Forms.RadioButton radioButton_NormalColor;
        private System.Windows.Forms.Label label32;
        private Nova.Control.CrystalButton button_LumApply;
        private Nova.Control.CrystalButton button_LumSave;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label21;
        private Nova.Control.Correct.AdjustmentTarget.UCAdjustmentTarget ucAdjustmentTarget1;
        private Nova.CabinetDatabaseManager.UC_GunLumChom uI_GunLumChom1;
        private Nova.CabinetDatabaseManager.UC_DefaultLumChom uI_DefaultLumChom1;
        private System.Windows.Forms.TabPage tabPage_Curve;
        private System.Windows.Forms.Label label_CSTip;
        private System.Windows.Forms.Label label_CurvePublic;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton radioButton_CurveRed;
        private System.Windows.Forms.RadioButton radioButton_CurveGreen;
        private System.Windows.Forms.RadioButton radioButton_CurveBlue;
        private System.Windows.Forms.Label label1_CurveSelf;
        private System.Windows.Forms.Label label12;
        private Nova.Control.CrystalButton button_CurveLoad;
        private System.Windows.Forms.RadioButton radioButton_Curvedata;
        private System.Windows.Forms.RadioButton radioButton_CurveExchange;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.ComboBox comboBox_CurveCabinet;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label33;
        private Nova.Control.CrystalButton button_CurveApply;
        private Nova.Control.CrystalButton button_CurveSave;
        private System.Windows.Forms.TabPage tabPage_Edge;
        private System.Windows.Forms.Label label_ESTip;
        private System.Windows.Forms.Label label_EdgePublic;
        private Nova.Control.CrystalButton button_SwapEdge;
        private System.Windows.Forms.Label label_publicEdge;
        private Nova.Control.CrystalButton button_ExportEdge;
        private System.Windows.Forms.Label label_EdgeSelf;
        private Nova.Control.CrystalButton button_EdgeAuto;
        private System.Windows.Forms.DataGridView dataGridView_EdgeAdjust;
        private System.Windows.Forms.DataGridViewTextBoxColumn Color1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Top1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Bottom1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Left1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Right1;
        private System.Windows.Forms.ComboBox comboBox_EdgeCabinet;
        private System.Windows.Forms.RadioButton radioButton_EdgeSelf;
        private System.Windows.Forms.RadioButton radioButton_EdgePublic;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.DataGridView dataGridView_EdgePublic;
        private System.Windows.Forms.DataGridViewTextBoxColumn Color11;
        private System.Windows.Forms.DataGridViewTextBoxColumn Top11;
        private System.Windows.Forms.DataGridViewTextBoxColumn Bottom11;
        private System.Windows.Forms.DataGridViewTextBoxColumn Left11;
        private System.Windows.Forms.DataGridViewTextBoxColumn Right11;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label34;
        private Nova.Control.CrystalButton button_EdgeApply;
        private Nova.Control.CrystalButton button_EdgeSave;
        private System.Windows.Forms.TabPage tabPage_Whole;
        private System.Windows.Forms.Label label_WSTip;
        private System.Windows.Forms.Label label_ratio;
        private System.Windows.Forms.TrackBar trackBar_TotalRatio;
        private System.Windows.Forms.RadioButton radioButton_TotalBlue;
        private System.Windows.Forms.RadioButton radioButton_TotalGreen;
        private System.Windows.Forms.RadioButton radioButton_TotalRed;
        private System.Windows.Forms.Label label_totalcolor;
        private System.Windows.Forms.ComboBox comboBox_TotalCabinet;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label35;
        private Nova.Control.CrystalButton button_TotalSave;
        private System.Windows.Forms.TabPage tabPage_LumAnalysis;
        private Nova.CabinetDatabaseManager.UC_CabinetLumAnalysis uC_CabinetLumAnalysis1;
        private Nova.Control.CrystalButton button_LumExport;
        private System.Windows.Forms.ComboBox comboBox_LumCabinet;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TabPage tabPage_BaseInfo;
        private Nova.Control.CrystalButton button_ExportGuns;
        private Nova.CabinetDatabaseManager.UC_BaseInfo uC_BaseInfo_Report;
        private Nova.Control.CrystalButton button_Report;
        private System.Windows.Forms.TabControl tabControl_OperateInfo;
        private System.Windows.Forms.TabPage tabPage_ModifyCabinetName;
        private System.Windows.Forms.Label label_ModifyCabinetNameFilePath;
        private System.Windows.Forms.Label label_DBPathOrNPath;
        private System.Windows.Forms.Label label_TargetCabinetName;
        private System.Windows.Forms.Label label_OrgCabinetName;
        private System.Windows.Forms.TextBox txtOrgName;
        private Nova.Control.CrystalButton crystalButton_Modify;
        private System.Windows.Forms.TextBox txtTargetName;
        private System.Windows.Forms.TabPage tabPage_LEDCoefModify;
        private Nova.CabinetDatabaseManager.UC_BrightDeadLedHandler uC_BrightDeadLedHandler;
        private System.Windows.Forms.TabPage tabPage_CabinetAvgCoef;
        private Nova.CabinetDatabaseManager.UC_CabinetAvgCoef uC_CabinetAvgCoef;
        private System.Windows.Forms.TabPage uC_ProjectCombine;
        private Nova.Control.CrystalButton Button_ClearLog;
        private Nova.Control.CrystalButton button_CombineProject;
        private Nova.Control.CrystalButton button_BrowseCombineProjectPath;
        private Nova.Control.CrystalButton button_BrowseProjectBPath;
        private Nova.Control.CrystalButton button_BrowseProjectAPath;
        private System.Windows.Forms.Label label_CombineLog;
        private System.Windows.Forms.RichTextBox richTextBox_Log;
        private System.Windows.Forms.TextBox textBox_ProjectName;
        private System.Windows.Forms.Label label_CombineProjectName;
        private System.Windows.Forms.Label label_CombineAttention;
        private System.Windows.Forms.RadioButton radioButton_SourceProjectB;
        private System.Windows.Forms.RadioButton radioButton_SourceProjectA;
        private System.Windows.Forms.Label label_CombineQuestion;
        private System.Windows.Forms.Label label_CombineFilePath;
        private System.Windows.Forms.TextBox textBox_CombineProjectPath;
        private System.Windows.Forms.Label label_SourceFileB;
        private System.Windows.Forms.TextBox textBox_SourceFileBPath;
        private System.Windows.Forms.TextBox textBox_SourceFileAPath;
        private System.Windows.Forms.Label label_SourceFileA;
    }
}
