namespace BriraRia.Cabinet
{
    public partial class Form_Main
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Main));
            this.panel_container = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.navigateToolBar1 = new Nova.Control.ToolBar.NavigateToolBar();
            this.navigatePanel_measureDeviceSet = new Nova.Control.ToolBar.NaviPanel();
            this.childButton_PLC = new Nova.Control.ToolBar.ChildButton();
            this.childButton_camera = new Nova.Control.ToolBar.ChildButton();
            this.childButton_lightGun = new Nova.Control.ToolBar.ChildButton();
            this.childButton_BarcodeGun = new Nova.Control.ToolBar.ChildButton();
            this.childButton_MeasureTemprature = new Nova.Control.ToolBar.ChildButton();
            this.navigatePanel_correctPrepare = new Nova.Control.ToolBar.NaviPanel();
            this.childButton_creatDB = new Nova.Control.ToolBar.ChildButton();
            this.childButton_cabninetCtrl = new Nova.Control.ToolBar.ChildButton();
            this.childButton_CabinetParam = new Nova.Control.ToolBar.ChildButton();
            this.childButton_CorrectParam = new Nova.Control.ToolBar.ChildButton();
            this.navigatePanel_parasSet = new Nova.Control.ToolBar.NaviPanel();
            this.childButton_TargetView = new Nova.Control.ToolBar.ChildButton();
            this.navigatePanel_correct = new Nova.Control.ToolBar.NaviPanel();
            this.childButton_correct = new Nova.Control.ToolBar.ChildButton();
            this.childButton_TargetModify = new Nova.Control.ToolBar.ChildButton();
            this.childButton_cabRecordManage = new Nova.Control.ToolBar.ChildButton();
            this.childButton_measImage = new Nova.Control.ToolBar.ChildButton();
            this.childButton_ModuleCorrect = new Nova.Control.ToolBar.ChildButton();
            this.naviPanel_Tools = new Nova.Control.ToolBar.NaviPanel();
            this.childButton_PublicColorGamut = new Nova.Control.ToolBar.ChildButton();
            this.childButton_DataAnalysis = new Nova.Control.ToolBar.ChildButton();
            this.childButton_CabinetToCabinet = new Nova.Control.ToolBar.ChildButton();
            this.childButton_CabinetToScreen = new Nova.Control.ToolBar.ChildButton();
            this.naviPanel_Authorization = new Nova.Control.ToolBar.NaviPanel();
            this.childButton_AuthorizationManage = new Nova.Control.ToolBar.ChildButton();
            this.navigatePanel_Help = new Nova.Control.ToolBar.NaviPanel();
            this.cbAbout = new Nova.Control.ToolBar.ChildButton();
            this.navigatePanel_language = new Nova.Control.ToolBar.NaviPanel();
            this.childButton_chinese = new Nova.Control.ToolBar.ChildButton();
            this.childButton_english = new Nova.Control.ToolBar.ChildButton();
            this.childButton_koKR = new Nova.Control.ToolBar.ChildButton();
            this.naviPanel1 = new Nova.Control.ToolBar.NaviPanel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel_Camera = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_ColorGun = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_BarcodeGun = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_Corrected = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_NoCorrect = new System.Windows.Forms.ToolStripStatusLabel();
            this.cainetPreOrNext = new BriraRia.Cabinet.CainetPreOrNextUserControl();
            this.panel2.SuspendLayout();
            this.navigateToolBar1.toolBarContainer.SuspendLayout();
            this.navigatePanel_measureDeviceSet.SuspendLayout();
            this.navigatePanel_correctPrepare.SuspendLayout();
            this.navigatePanel_parasSet.SuspendLayout();
            this.navigatePanel_correct.SuspendLayout();
            this.naviPanel_Tools.SuspendLayout();
            this.naviPanel_Authorization.SuspendLayout();
            this.navigatePanel_Help.SuspendLayout();
            this.navigatePanel_language.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_container
            // 
            this.panel_container.BackColor = System.Drawing.Color.AliceBlue;
            this.panel_container.Location = new System.Drawing.Point(138, 0);
            this.panel_container.Name = "panel_container";
            this.panel_container.Size = new System.Drawing.Size(588, 559);
            this.panel_container.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.AliceBlue;
            this.panel2.Controls.Add(this.navigateToolBar1);
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(140, 606);
            this.panel2.TabIndex = 0;
            // 
            // navigateToolBar1
            // 
            this.navigateToolBar1.BackColor = System.Drawing.Color.AliceBlue;
            this.navigateToolBar1.ButtonBottom.BackColor = System.Drawing.Color.LightSkyBlue;
            this.navigateToolBar1.ButtonBottom.ButtonActivatedColor = System.Drawing.Color.LightSkyBlue;
            this.navigateToolBar1.ButtonBottom.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.navigateToolBar1.ButtonBottom.ButtonClickColor = System.Drawing.Color.LightSkyBlue;
            this.navigateToolBar1.ButtonBottom.ButtonDisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.navigateToolBar1.ButtonBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.navigateToolBar1.ButtonBottom.ForeColor = System.Drawing.Color.MidnightBlue;
            this.navigateToolBar1.ButtonBottom.ImageChevron = ((System.Drawing.Image)(resources.GetObject("resource.ImageChevron")));
            this.navigateToolBar1.ButtonBottom.IsSelect = false;
            this.navigateToolBar1.ButtonBottom.Location = new System.Drawing.Point(2, 594);
            this.navigateToolBar1.ButtonBottom.Margin = new System.Windows.Forms.Padding(0);
            this.navigateToolBar1.ButtonBottom.Name = "slipBtn_Bottom";
            this.navigateToolBar1.ButtonBottom.Size = new System.Drawing.Size(136, 10);
            this.navigateToolBar1.ButtonBottom.TabIndex = 1;
            this.navigateToolBar1.ButtonBottom.Text = "slipButton1";
            this.navigateToolBar1.ButtonBottom.UseVisualStyleBackColor = false;
            this.navigateToolBar1.ButtonTop.BackColor = System.Drawing.Color.LightSkyBlue;
            this.navigateToolBar1.ButtonTop.ButtonActivatedColor = System.Drawing.Color.LightSkyBlue;
            this.navigateToolBar1.ButtonTop.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.navigateToolBar1.ButtonTop.ButtonClickColor = System.Drawing.Color.LightSkyBlue;
            this.navigateToolBar1.ButtonTop.ButtonDisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.navigateToolBar1.ButtonTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.navigateToolBar1.ButtonTop.Enabled = false;
            this.navigateToolBar1.ButtonTop.ForeColor = System.Drawing.Color.MidnightBlue;
            this.navigateToolBar1.ButtonTop.ImageChevron = ((System.Drawing.Image)(resources.GetObject("resource.ImageChevron1")));
            this.navigateToolBar1.ButtonTop.IsSelect = false;
            this.navigateToolBar1.ButtonTop.Location = new System.Drawing.Point(2, 2);
            this.navigateToolBar1.ButtonTop.Margin = new System.Windows.Forms.Padding(0);
            this.navigateToolBar1.ButtonTop.Name = "slipBtn_Top";
            this.navigateToolBar1.ButtonTop.Size = new System.Drawing.Size(136, 10);
            this.navigateToolBar1.ButtonTop.TabIndex = 0;
            this.navigateToolBar1.ButtonTop.Text = "slipButton1";
            this.navigateToolBar1.ButtonTop.UseVisualStyleBackColor = false;
            this.navigateToolBar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navigateToolBar1.Location = new System.Drawing.Point(0, 0);
            this.navigateToolBar1.Margin = new System.Windows.Forms.Padding(4);
            this.navigateToolBar1.Name = "navigateToolBar1";
            this.navigateToolBar1.NaviButtonHeight = 40;
            this.navigateToolBar1.Padding = new System.Windows.Forms.Padding(2);
            this.navigateToolBar1.SelectPanel = this.navigatePanel_correct;
            this.navigateToolBar1.Size = new System.Drawing.Size(140, 606);
            this.navigateToolBar1.TabIndex = 0;
            // 
            // _toolBarContainer
            // 
            this.navigateToolBar1.toolBarContainer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.navigateToolBar1.toolBarContainer.BackColor = System.Drawing.Color.AliceBlue;
            this.navigateToolBar1.toolBarContainer.ButtonHeight = 40;
            this.navigateToolBar1.toolBarContainer.Controls.Add(this.navigatePanel_correctPrepare);
            this.navigateToolBar1.toolBarContainer.Controls.Add(this.navigatePanel_measureDeviceSet);
            this.navigateToolBar1.toolBarContainer.Controls.Add(this.navigatePanel_parasSet);
            this.navigateToolBar1.toolBarContainer.Controls.Add(this.navigatePanel_correct);
            this.navigateToolBar1.toolBarContainer.Controls.Add(this.naviPanel_Tools);
            this.navigateToolBar1.toolBarContainer.Controls.Add(this.naviPanel_Authorization);
            this.navigateToolBar1.toolBarContainer.Controls.Add(this.navigatePanel_Help);
            this.navigateToolBar1.toolBarContainer.Controls.Add(this.navigatePanel_language);
            this.navigateToolBar1.toolBarContainer.DisHeight = 30;
            this.navigateToolBar1.toolBarContainer.Location = new System.Drawing.Point(0, 0);
            this.navigateToolBar1.toolBarContainer.Margin = new System.Windows.Forms.Padding(0);
            this.navigateToolBar1.toolBarContainer.Name = "_toolBarContainer";
            this.navigateToolBar1.toolBarContainer.Size = new System.Drawing.Size(136, 774);
            this.navigateToolBar1.toolBarContainer.TabIndex = 0;
            // 
            // navigatePanel_measureDeviceSet
            // 
            this.navigatePanel_measureDeviceSet.BackColor = System.Drawing.Color.DodgerBlue;
            this.navigatePanel_measureDeviceSet.ButtonHeight = 40;
            this.navigatePanel_measureDeviceSet.Controls.Add(this.childButton_PLC);
            this.navigatePanel_measureDeviceSet.Controls.Add(this.childButton_camera);
            this.navigatePanel_measureDeviceSet.Controls.Add(this.childButton_lightGun);
            this.navigatePanel_measureDeviceSet.Controls.Add(this.childButton_BarcodeGun);
            this.navigatePanel_measureDeviceSet.Controls.Add(this.childButton_MeasureTemprature);
            this.navigatePanel_measureDeviceSet.Image = null;
            this.navigatePanel_measureDeviceSet.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.navigatePanel_measureDeviceSet.ImageIndex = -1;
            this.navigatePanel_measureDeviceSet.ImageList = null;
            this.navigatePanel_measureDeviceSet.IsMainButtonGotFoucs = false;
            this.navigatePanel_measureDeviceSet.IsSelectPanel = false;
            this.navigatePanel_measureDeviceSet.MainBtnBorderColor = System.Drawing.Color.LightSlateGray;
            this.navigatePanel_measureDeviceSet.MainBtnMouseDownColor = System.Drawing.Color.DeepSkyBlue;
            this.navigatePanel_measureDeviceSet.MainBtnMouseInColor = System.Drawing.Color.SpringGreen;
            this.navigatePanel_measureDeviceSet.MainBtnSelectBorderColor = System.Drawing.Color.DimGray;
            this.navigatePanel_measureDeviceSet.MainBtnSelectColor = System.Drawing.Color.GreenYellow;
            this.navigatePanel_measureDeviceSet.MainButtonRect = new System.Drawing.Rectangle(0, 0, 136, 40);
            this.navigatePanel_measureDeviceSet.Name = "navigatePanel_measureDeviceSet";
            this.navigatePanel_measureDeviceSet.Padding = new System.Windows.Forms.Padding(0, 40, 0, 1);
            this.navigatePanel_measureDeviceSet.PanelFold = false;
            this.navigatePanel_measureDeviceSet.TabIndex = 1;
            this.navigatePanel_measureDeviceSet.Text = "测量仪器配置";
            this.navigatePanel_measureDeviceSet.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.navigatePanel_measureDeviceSet.Transparency = 30;
            // 
            // childButton_PLC
            // 
            this.childButton_PLC.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.childButton_PLC.BottonActivatedColor = System.Drawing.Color.Honeydew;
            this.childButton_PLC.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.childButton_PLC.ButtonCornorRadius = 3;
            this.childButton_PLC.ButtonSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.childButton_PLC.ForeColor = System.Drawing.Color.MidnightBlue;
            this.childButton_PLC.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.childButton_PLC.IsSelect = false;
            this.childButton_PLC.Name = "childButton_PLC";
            this.childButton_PLC.TabIndex = 4;
            this.childButton_PLC.TabStop = false;
            this.childButton_PLC.Text = "PLC设备";
            this.childButton_PLC.UseVisualStyleBackColor = false;
            this.childButton_PLC.Click += new System.EventHandler(this.childButton_PLC_Click);
            // 
            // childButton_camera
            // 
            this.childButton_camera.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.childButton_camera.BottonActivatedColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(228)))), ((int)(((byte)(255)))));
            this.childButton_camera.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.childButton_camera.ButtonCornorRadius = 3;
            this.childButton_camera.ButtonSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(255)))), ((int)(((byte)(180)))));
            this.childButton_camera.ForeColor = System.Drawing.Color.MidnightBlue;
            this.childButton_camera.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.childButton_camera.IsSelect = false;
            this.childButton_camera.Name = "childButton_camera";
            this.childButton_camera.TabIndex = 0;
            this.childButton_camera.TabStop = false;
            this.childButton_camera.Text = "相机";
            this.childButton_camera.UseVisualStyleBackColor = false;
            this.childButton_camera.Click += new System.EventHandler(this.childButton_camera_Click);
            // 
            // childButton_lightGun
            // 
            this.childButton_lightGun.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.childButton_lightGun.BottonActivatedColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(228)))), ((int)(((byte)(255)))));
            this.childButton_lightGun.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.childButton_lightGun.ButtonCornorRadius = 3;
            this.childButton_lightGun.ButtonSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(255)))), ((int)(((byte)(180)))));
            this.childButton_lightGun.ForeColor = System.Drawing.Color.MidnightBlue;
            this.childButton_lightGun.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.childButton_lightGun.IsSelect = false;
            this.childButton_lightGun.Name = "childButton_lightGun";
            this.childButton_lightGun.TabIndex = 1;
            this.childButton_lightGun.TabStop = false;
            this.childButton_lightGun.Text = "色度计";
            this.childButton_lightGun.UseVisualStyleBackColor = false;
            this.childButton_lightGun.Click += new System.EventHandler(this.childButton_lightGun_Click);
            // 
            // childButton_BarcodeGun
            // 
            this.childButton_BarcodeGun.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.childButton_BarcodeGun.BottonActivatedColor = System.Drawing.Color.Honeydew;
            this.childButton_BarcodeGun.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.childButton_BarcodeGun.ButtonCornorRadius = 3;
            this.childButton_BarcodeGun.ButtonSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.childButton_BarcodeGun.ForeColor = System.Drawing.Color.MidnightBlue;
            this.childButton_BarcodeGun.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.childButton_BarcodeGun.IsSelect = false;
            this.childButton_BarcodeGun.Name = "childButton_BarcodeGun";
            this.childButton_BarcodeGun.TabIndex = 2;
            this.childButton_BarcodeGun.TabStop = false;
            this.childButton_BarcodeGun.Text = "条码枪";
            this.childButton_BarcodeGun.UseVisualStyleBackColor = false;
            this.childButton_BarcodeGun.Click += new System.EventHandler(this.childButton_BarcodeGun_Click);
            // 
            // childButton_MeasureTemprature
            // 
            this.childButton_MeasureTemprature.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.childButton_MeasureTemprature.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.childButton_MeasureTemprature.BottonActivatedColor = System.Drawing.Color.Honeydew;
            this.childButton_MeasureTemprature.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.childButton_MeasureTemprature.ButtonCornorRadius = 3;
            this.childButton_MeasureTemprature.ButtonSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.childButton_MeasureTemprature.ForeColor = System.Drawing.Color.MidnightBlue;
            this.childButton_MeasureTemprature.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.childButton_MeasureTemprature.IsSelect = false;
            this.childButton_MeasureTemprature.Name = "childButton_MeasureTemprature";
            this.childButton_MeasureTemprature.TabIndex = 3;
            this.childButton_MeasureTemprature.TabStop = false;
            this.childButton_MeasureTemprature.Text = "LED灯温度控制";
            this.childButton_MeasureTemprature.UseVisualStyleBackColor = false;
            this.childButton_MeasureTemprature.Click += new System.EventHandler(this.childButton_MeasureTemprature_Click);
            // 
            // navigatePanel_correctPrepare
            // 
            this.navigatePanel_correctPrepare.BackColor = System.Drawing.Color.DodgerBlue;
            this.navigatePanel_correctPrepare.ButtonHeight = 40;
            this.navigatePanel_correctPrepare.Controls.Add(this.childButton_creatDB);
            this.navigatePanel_correctPrepare.Controls.Add(this.childButton_cabninetCtrl);
            this.navigatePanel_correctPrepare.Controls.Add(this.childButton_CabinetParam);
            this.navigatePanel_correctPrepare.Controls.Add(this.childButton_CorrectParam);
            this.navigatePanel_correctPrepare.Image = null;
            this.navigatePanel_correctPrepare.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.navigatePanel_correctPrepare.ImageIndex = -1;
            this.navigatePanel_correctPrepare.ImageList = null;
            this.navigatePanel_correctPrepare.IsMainButtonGotFoucs = false;
            this.navigatePanel_correctPrepare.IsSelectPanel = false;
            this.navigatePanel_correctPrepare.MainBtnBorderColor = System.Drawing.Color.LightSlateGray;
            this.navigatePanel_correctPrepare.MainBtnMouseDownColor = System.Drawing.Color.DeepSkyBlue;
            this.navigatePanel_correctPrepare.MainBtnMouseInColor = System.Drawing.Color.SpringGreen;
            this.navigatePanel_correctPrepare.MainBtnSelectBorderColor = System.Drawing.Color.DimGray;
            this.navigatePanel_correctPrepare.MainBtnSelectColor = System.Drawing.Color.DeepSkyBlue;
            this.navigatePanel_correctPrepare.MainButtonRect = new System.Drawing.Rectangle(0, 0, 136, 40);
            this.navigatePanel_correctPrepare.Name = "navigatePanel_correctPrepare";
            this.navigatePanel_correctPrepare.Padding = new System.Windows.Forms.Padding(0, 40, 0, 1);
            this.navigatePanel_correctPrepare.PanelFold = true;
            this.navigatePanel_correctPrepare.TabIndex = 0;
            this.navigatePanel_correctPrepare.Text = "初始化";
            this.navigatePanel_correctPrepare.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.navigatePanel_correctPrepare.Transparency = 30;
            // 
            // childButton_creatDB
            // 
            this.childButton_creatDB.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.childButton_creatDB.BottonActivatedColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(228)))), ((int)(((byte)(255)))));
            this.childButton_creatDB.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.childButton_creatDB.ButtonCornorRadius = 3;
            this.childButton_creatDB.ButtonSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(255)))), ((int)(((byte)(180)))));
            this.childButton_creatDB.Cursor = System.Windows.Forms.Cursors.Default;
            this.childButton_creatDB.ForeColor = System.Drawing.Color.MidnightBlue;
            this.childButton_creatDB.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.childButton_creatDB.IsSelect = false;
            this.childButton_creatDB.Name = "childButton_creatDB";
            this.childButton_creatDB.TabIndex = 0;
            this.childButton_creatDB.TabStop = false;
            this.childButton_creatDB.Text = "信息库";
            this.childButton_creatDB.UseVisualStyleBackColor = false;
            this.childButton_creatDB.Click += new System.EventHandler(this.childButton_creatDB_Click);
            // 
            // childButton_cabninetCtrl
            // 
            this.childButton_cabninetCtrl.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.childButton_cabninetCtrl.BottonActivatedColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(228)))), ((int)(((byte)(255)))));
            this.childButton_cabninetCtrl.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.childButton_cabninetCtrl.ButtonCornorRadius = 3;
            this.childButton_cabninetCtrl.ButtonSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(255)))), ((int)(((byte)(180)))));
            this.childButton_cabninetCtrl.ForeColor = System.Drawing.Color.MidnightBlue;
            this.childButton_cabninetCtrl.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.childButton_cabninetCtrl.IsSelect = false;
            this.childButton_cabninetCtrl.Name = "childButton_cabninetCtrl";
            this.childButton_cabninetCtrl.TabIndex = 3;
            this.childButton_cabninetCtrl.TabStop = false;
            this.childButton_cabninetCtrl.Text = "箱体控制";
            this.childButton_cabninetCtrl.UseVisualStyleBackColor = false;
            this.childButton_cabninetCtrl.Click += new System.EventHandler(this.childButton_cabninetCtrl_Click);
            // 
            // childButton_CabinetParam
            // 
            this.childButton_CabinetParam.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.childButton_CabinetParam.BottonActivatedColor = System.Drawing.Color.Honeydew;
            this.childButton_CabinetParam.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.childButton_CabinetParam.ButtonCornorRadius = 3;
            this.childButton_CabinetParam.ButtonSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.childButton_CabinetParam.ForeColor = System.Drawing.Color.MidnightBlue;
            this.childButton_CabinetParam.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.childButton_CabinetParam.IsSelect = false;
            this.childButton_CabinetParam.Name = "childButton_CabinetParam";
            this.childButton_CabinetParam.TabIndex = 4;
            this.childButton_CabinetParam.TabStop = false;
            this.childButton_CabinetParam.Text = "箱体参数";
            this.childButton_CabinetParam.UseVisualStyleBackColor = false;
            this.childButton_CabinetParam.Click += new System.EventHandler(this.childButton_cabinetParas_Click);
            // 
            // childButton_CorrectParam
            // 
            this.childButton_CorrectParam.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.childButton_CorrectParam.BottonActivatedColor = System.Drawing.Color.Honeydew;
            this.childButton_CorrectParam.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.childButton_CorrectParam.ButtonCornorRadius = 3;
            this.childButton_CorrectParam.ButtonSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.childButton_CorrectParam.ForeColor = System.Drawing.Color.MidnightBlue;
            this.childButton_CorrectParam.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.childButton_CorrectParam.IsSelect = false;
            this.childButton_CorrectParam.Name = "childButton_CorrectParam";
            this.childButton_CorrectParam.TabIndex = 5;
            this.childButton_CorrectParam.TabStop = false;
            this.childButton_CorrectParam.Text = "校正参数";
            this.childButton_CorrectParam.UseVisualStyleBackColor = false;
            this.childButton_CorrectParam.Click += new System.EventHandler(this.childButton_correctParas_Click);
            // 
            // navigatePanel_parasSet
            // 
            this.navigatePanel_parasSet.BackColor = System.Drawing.Color.DodgerBlue;
            this.navigatePanel_parasSet.ButtonHeight = 40;
            this.navigatePanel_parasSet.Controls.Add(this.childButton_TargetView);
            this.navigatePanel_parasSet.Image = null;
            this.navigatePanel_parasSet.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.navigatePanel_parasSet.ImageIndex = -1;
            this.navigatePanel_parasSet.ImageList = null;
            this.navigatePanel_parasSet.IsMainButtonGotFoucs = false;
            this.navigatePanel_parasSet.IsSelectPanel = false;
            this.navigatePanel_parasSet.MainBtnBorderColor = System.Drawing.Color.LightSlateGray;
            this.navigatePanel_parasSet.MainBtnMouseDownColor = System.Drawing.Color.DeepSkyBlue;
            this.navigatePanel_parasSet.MainBtnMouseInColor = System.Drawing.Color.SpringGreen;
            this.navigatePanel_parasSet.MainBtnSelectBorderColor = System.Drawing.Color.DimGray;
            this.navigatePanel_parasSet.MainBtnSelectColor = System.Drawing.Color.GreenYellow;
            this.navigatePanel_parasSet.MainButtonRect = new System.Drawing.Rectangle(0, 0, 136, 40);
            this.navigatePanel_parasSet.Name = "navigatePanel_parasSet";
            this.navigatePanel_parasSet.Padding = new System.Windows.Forms.Padding(0, 40, 0, 1);
            this.navigatePanel_parasSet.PanelFold = false;
            this.navigatePanel_parasSet.TabIndex = 2;
            this.navigatePanel_parasSet.Text = "校正目标";
            this.navigatePanel_parasSet.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.navigatePanel_parasSet.Transparency = 30;
            // 
            // childButton_TargetView
            // 
            this.childButton_TargetView.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.childButton_TargetView.BottonActivatedColor = System.Drawing.Color.Honeydew;
            this.childButton_TargetView.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.childButton_TargetView.ButtonCornorRadius = 3;
            this.childButton_TargetView.ButtonSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.childButton_TargetView.ForeColor = System.Drawing.Color.MidnightBlue;
            this.childButton_TargetView.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.childButton_TargetView.IsSelect = false;
            this.childButton_TargetView.Name = "childButton_TargetView";
            this.childButton_TargetView.TabIndex = 0;
            this.childButton_TargetView.TabStop = false;
            this.childButton_TargetView.Text = "校正目标";
            this.childButton_TargetView.UseVisualStyleBackColor = false;
            this.childButton_TargetView.Click += new System.EventHandler(this.childButton_TargetView_Click);
            // 
            // navigatePanel_correct
            // 
            this.navigatePanel_correct.BackColor = System.Drawing.Color.DodgerBlue;
            this.navigatePanel_correct.ButtonHeight = 40;
            this.navigatePanel_correct.Controls.Add(this.childButton_correct);
            this.navigatePanel_correct.Controls.Add(this.childButton_TargetModify);
            this.navigatePanel_correct.Controls.Add(this.childButton_cabRecordManage);
            this.navigatePanel_correct.Controls.Add(this.childButton_measImage);
            this.navigatePanel_correct.Controls.Add(this.childButton_ModuleCorrect);
            this.navigatePanel_correct.Image = null;
            this.navigatePanel_correct.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.navigatePanel_correct.ImageIndex = -1;
            this.navigatePanel_correct.ImageList = null;
            this.navigatePanel_correct.IsMainButtonGotFoucs = false;
            this.navigatePanel_correct.IsSelectPanel = true;
            this.navigatePanel_correct.MainBtnBorderColor = System.Drawing.Color.LightSlateGray;
            this.navigatePanel_correct.MainBtnMouseDownColor = System.Drawing.Color.DeepSkyBlue;
            this.navigatePanel_correct.MainBtnMouseInColor = System.Drawing.Color.SpringGreen;
            this.navigatePanel_correct.MainBtnSelectBorderColor = System.Drawing.Color.DimGray;
            this.navigatePanel_correct.MainBtnSelectColor = System.Drawing.Color.GreenYellow;
            this.navigatePanel_correct.MainButtonRect = new System.Drawing.Rectangle(0, 0, 136, 40);
            this.navigatePanel_correct.Name = "navigatePanel_correct";
            this.navigatePanel_correct.Padding = new System.Windows.Forms.Padding(0, 40, 0, 1);
            this.navigatePanel_correct.PanelFold = false;
            this.navigatePanel_correct.TabIndex = 3;
            this.navigatePanel_correct.Text = "校正";
            this.navigatePanel_correct.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.navigatePanel_correct.Transparency = 30;
            // 
            // childButton_correct
            // 
            this.childButton_correct.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.childButton_correct.BottonActivatedColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(228)))), ((int)(((byte)(255)))));
            this.childButton_correct.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.childButton_correct.ButtonCornorRadius = 3;
            this.childButton_correct.ButtonSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(255)))), ((int)(((byte)(180)))));
            this.childButton_correct.ForeColor = System.Drawing.Color.MidnightBlue;
            this.childButton_correct.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.childButton_correct.IsSelect = false;
            this.childButton_correct.Name = "childButton_correct";
            this.childButton_correct.TabIndex = 2;
            this.childButton_correct.TabStop = false;
            this.childButton_correct.Text = "校正";
            this.childButton_correct.UseVisualStyleBackColor = false;
            this.childButton_correct.Click += new System.EventHandler(this.childButton_correct_Click);
            // 
            // childButton_TargetModify
            // 
            this.childButton_TargetModify.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.childButton_TargetModify.BottonActivatedColor = System.Drawing.Color.Honeydew;
            this.childButton_TargetModify.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.childButton_TargetModify.ButtonCornorRadius = 3;
            this.childButton_TargetModify.ButtonSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.childButton_TargetModify.ForeColor = System.Drawing.Color.MidnightBlue;
            this.childButton_TargetModify.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.childButton_TargetModify.IsSelect = true; 
            this.childButton_TargetModify.Name = "childButton_TargetModify";
            this.childButton_TargetModify.TabIndex = 4;
            this.childButton_TargetModify.TabStop = false;
            this.childButton_TargetModify.Text = "目标修正";
            this.childButton_TargetModify.UseVisualStyleBackColor = false;
            this.childButton_TargetModify.Click += new System.EventHandler(this.childButton_TargetModify_Click);
            // 
            // childButton_cabRecordManage
            // 
            this.childButton_cabRecordManage.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.childButton_cabRecordManage.BottonActivatedColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(228)))), ((int)(((byte)(255)))));
            this.childButton_cabRecordManage.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.childButton_cabRecordManage.ButtonCornorRadius = 3;
            this.childButton_cabRecordManage.ButtonSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(255)))), ((int)(((byte)(180)))));
            this.childButton_cabRecordManage.ForeColor = System.Drawing.Color.MidnightBlue;
            this.childButton_cabRecordManage.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.childButton_cabRecordManage.IsSelect = false;
            this.childButton_cabRecordManage.Name = "childButton_cabRecordManage";
            this.childButton_cabRecordManage.TabIndex = 0;
            this.childButton_cabRecordManage.TabStop = false;
            this.childButton_cabRecordManage.Text = "校正记录";
            this.childButton_cabRecordManage.UseVisualStyleBackColor = false;
            this.childButton_cabRecordManage.Click += new System.EventHandler(this.childButton_cabinetRecord_Click);
            // 
            // childButton_measImage
            // 
            this.childButton_measImage.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.childButton_measImage.BottonActivatedColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(228)))), ((int)(((byte)(255)))));
            this.childButton_measImage.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.childButton_measImage.ButtonCornorRadius = 3;
            this.childButton_measImage.ButtonSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(255)))), ((int)(((byte)(180)))));
            this.childButton_measImage.ForeColor = System.Drawing.Color.MidnightBlue;
            this.childButton_measImage.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.childButton_measImage.IsSelect = false;
            this.childButton_measImage.Name = "childButton_measImage";
            this.childButton_measImage.TabIndex = 1;
            this.childButton_measImage.TabStop = false;
            this.childButton_measImage.Text = "测量图像";
            this.childButton_measImage.UseVisualStyleBackColor = false;
            this.childButton_measImage.Visible = false;
            this.childButton_measImage.Click += new System.EventHandler(this.childButton_measImage_Click);
            // 
            // childButton_ModuleCorrect
            // 
            this.childButton_ModuleCorrect.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.childButton_ModuleCorrect.BottonActivatedColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(228)))), ((int)(((byte)(255)))));
            this.childButton_ModuleCorrect.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.childButton_ModuleCorrect.ButtonCornorRadius = 3;
            this.childButton_ModuleCorrect.ButtonSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(255)))), ((int)(((byte)(180)))));
            this.childButton_ModuleCorrect.ForeColor = System.Drawing.Color.MidnightBlue;
            this.childButton_ModuleCorrect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.childButton_ModuleCorrect.IsSelect = false;
            this.childButton_ModuleCorrect.Name = "childButton_ModuleCorrect";
            this.childButton_ModuleCorrect.TabIndex = 3;
            this.childButton_ModuleCorrect.TabStop = false;
            this.childButton_ModuleCorrect.Text = "灯板校正";
            this.childButton_ModuleCorrect.UseVisualStyleBackColor = false;
            this.childButton_ModuleCorrect.Click += new System.EventHandler(this.childButton_ModuleCorrect_Click);
            // 
            // naviPanel_Tools
            // 
            this.naviPanel_Tools.BackColor = System.Drawing.Color.DodgerBlue;
            this.naviPanel_Tools.ButtonHeight = 40;
            this.naviPanel_Tools.Controls.Add(this.childButton_PublicColorGamut);
            this.naviPanel_Tools.Controls.Add(this.childButton_DataAnalysis);
            this.naviPanel_Tools.Controls.Add(this.childButton_CabinetToCabinet);
            this.naviPanel_Tools.Controls.Add(this.childButton_CabinetToScreen);
            this.naviPanel_Tools.Image = null;
            this.naviPanel_Tools.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.naviPanel_Tools.ImageIndex = -1;
            this.naviPanel_Tools.ImageList = null;
            this.naviPanel_Tools.IsMainButtonGotFoucs = false;
            this.naviPanel_Tools.IsSelectPanel = false;
            this.naviPanel_Tools.MainBtnBorderColor = System.Drawing.Color.LightSlateGray;
            this.naviPanel_Tools.MainBtnMouseDownColor = System.Drawing.Color.DeepSkyBlue;
            this.naviPanel_Tools.MainBtnMouseInColor = System.Drawing.Color.SpringGreen;
            this.naviPanel_Tools.MainBtnSelectBorderColor = System.Drawing.Color.DodgerBlue;
            this.naviPanel_Tools.MainBtnSelectColor = System.Drawing.Color.GreenYellow;
            this.naviPanel_Tools.MainButtonRect = new System.Drawing.Rectangle(0, 0, 136, 40);
            this.naviPanel_Tools.Name = "naviPanel_Tools";
            this.naviPanel_Tools.Padding = new System.Windows.Forms.Padding(0, 40, 0, 1);
            this.naviPanel_Tools.PanelFold = true;
            this.naviPanel_Tools.TabIndex = 6;
            this.naviPanel_Tools.Text = "工具";
            this.naviPanel_Tools.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.naviPanel_Tools.Transparency = 30;
            // 
            // childButton_PublicColorGamut
            // 
            this.childButton_PublicColorGamut.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.childButton_PublicColorGamut.BottonActivatedColor = System.Drawing.Color.Honeydew;
            this.childButton_PublicColorGamut.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.childButton_PublicColorGamut.ButtonCornorRadius = 3;
            this.childButton_PublicColorGamut.ButtonSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.childButton_PublicColorGamut.ForeColor = System.Drawing.Color.MidnightBlue;
            this.childButton_PublicColorGamut.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.childButton_PublicColorGamut.IsSelect = false;
            this.childButton_PublicColorGamut.Name = "childButton_PublicColorGamut";
            this.childButton_PublicColorGamut.TabIndex = 0;
            this.childButton_PublicColorGamut.TabStop = false;
            this.childButton_PublicColorGamut.Text = "公共色域工具";
            this.childButton_PublicColorGamut.UseVisualStyleBackColor = false;
            this.childButton_PublicColorGamut.Click += new System.EventHandler(this.childButton_PublicColorGamut_Click);
            // 
            // childButton_DataAnalysis
            // 
            this.childButton_DataAnalysis.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.childButton_DataAnalysis.BottonActivatedColor = System.Drawing.Color.Honeydew;
            this.childButton_DataAnalysis.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.childButton_DataAnalysis.ButtonCornorRadius = 3;
            this.childButton_DataAnalysis.ButtonSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.childButton_DataAnalysis.ForeColor = System.Drawing.Color.MidnightBlue;
            this.childButton_DataAnalysis.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.childButton_DataAnalysis.IsSelect = false;
            this.childButton_DataAnalysis.Name = "childButton_DataAnalysis";
            this.childButton_DataAnalysis.TabIndex = 1;
            this.childButton_DataAnalysis.TabStop = false;
            this.childButton_DataAnalysis.Text = "数据分析处理";
            this.childButton_DataAnalysis.UseVisualStyleBackColor = false;
            this.childButton_DataAnalysis.Click += new System.EventHandler(this.childButton_DataAnalysis_Click);
            // 
            // childButton_CabinetToCabinet
            // 
            this.childButton_CabinetToCabinet.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.childButton_CabinetToCabinet.BottonActivatedColor = System.Drawing.Color.Honeydew;
            this.childButton_CabinetToCabinet.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.childButton_CabinetToCabinet.ButtonCornorRadius = 3;
            this.childButton_CabinetToCabinet.ButtonSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.childButton_CabinetToCabinet.ForeColor = System.Drawing.Color.MidnightBlue;
            this.childButton_CabinetToCabinet.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.childButton_CabinetToCabinet.IsSelect = false;
            this.childButton_CabinetToCabinet.Name = "childButton_CabinetToCabinet";
            this.childButton_CabinetToCabinet.TabIndex = 2;
            this.childButton_CabinetToCabinet.TabStop = false;
            this.childButton_CabinetToCabinet.Text = "箱体数据库分割";
            this.childButton_CabinetToCabinet.UseVisualStyleBackColor = false;
            this.childButton_CabinetToCabinet.Click += new System.EventHandler(this.childButton_CabinetToCabinet_Click);
            // 
            // childButton_CabinetToScreen
            // 
            this.childButton_CabinetToScreen.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.childButton_CabinetToScreen.BottonActivatedColor = System.Drawing.Color.Honeydew;
            this.childButton_CabinetToScreen.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.childButton_CabinetToScreen.ButtonCornorRadius = 3;
            this.childButton_CabinetToScreen.ButtonSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.childButton_CabinetToScreen.ForeColor = System.Drawing.Color.MidnightBlue;
            this.childButton_CabinetToScreen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.childButton_CabinetToScreen.IsSelect = false;
            this.childButton_CabinetToScreen.Name = "childButton_CabinetToScreen";
            this.childButton_CabinetToScreen.TabIndex = 3;
            this.childButton_CabinetToScreen.TabStop = false;
            this.childButton_CabinetToScreen.Text = "箱体转全屏";
            this.childButton_CabinetToScreen.UseVisualStyleBackColor = false;
            this.childButton_CabinetToScreen.Click += new System.EventHandler(this.childButton_CabinetToScreen_Click);
            // 
            // naviPanel_Authorization
            // 
            this.naviPanel_Authorization.BackColor = System.Drawing.Color.DodgerBlue;
            this.naviPanel_Authorization.ButtonHeight = 40;
            this.naviPanel_Authorization.Controls.Add(this.childButton_AuthorizationManage);
            this.naviPanel_Authorization.Image = null;
            this.naviPanel_Authorization.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.naviPanel_Authorization.ImageIndex = -1;
            this.naviPanel_Authorization.ImageList = null;
            this.naviPanel_Authorization.IsMainButtonGotFoucs = false;
            this.naviPanel_Authorization.IsSelectPanel = false;
            this.naviPanel_Authorization.MainBtnBorderColor = System.Drawing.Color.LightSlateGray;
            this.naviPanel_Authorization.MainBtnMouseDownColor = System.Drawing.Color.DeepSkyBlue;
            this.naviPanel_Authorization.MainBtnMouseInColor = System.Drawing.Color.SpringGreen;
            this.naviPanel_Authorization.MainBtnSelectBorderColor = System.Drawing.Color.DodgerBlue;
            this.naviPanel_Authorization.MainBtnSelectColor = System.Drawing.Color.GreenYellow;
            this.naviPanel_Authorization.MainButtonRect = new System.Drawing.Rectangle(0, 0, 136, 40);
            this.naviPanel_Authorization.Name = "naviPanel_Authorization";
            this.naviPanel_Authorization.Padding = new System.Windows.Forms.Padding(0, 40, 0, 1);
            this.naviPanel_Authorization.PanelFold = true;
            this.naviPanel_Authorization.TabIndex = 7;
            this.naviPanel_Authorization.Text = "授权锁";
            this.naviPanel_Authorization.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.naviPanel_Authorization.Transparency = 30;
            // 
            // childButton_AuthorizationManage
            // 
            this.childButton_AuthorizationManage.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.childButton_AuthorizationManage.BottonActivatedColor = System.Drawing.Color.Honeydew;
            this.childButton_AuthorizationManage.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.childButton_AuthorizationManage.ButtonCornorRadius = 3;
            this.childButton_AuthorizationManage.ButtonSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.childButton_AuthorizationManage.ForeColor = System.Drawing.Color.MidnightBlue;
            this.childButton_AuthorizationManage.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.childButton_AuthorizationManage.IsSelect = false;
            this.childButton_AuthorizationManage.Name = "childButton_AuthorizationManage";
            this.childButton_AuthorizationManage.TabIndex = 0;
            this.childButton_AuthorizationManage.TabStop = false;
            this.childButton_AuthorizationManage.Text = "授权锁管理";
            this.childButton_AuthorizationManage.UseVisualStyleBackColor = false;
            this.childButton_AuthorizationManage.Click += new System.EventHandler(this.childButton_AuthorizationManage_Click);
            // 
            // navigatePanel_Help
            // 
            this.navigatePanel_Help.BackColor = System.Drawing.Color.DodgerBlue;
            this.navigatePanel_Help.ButtonHeight = 40;
            this.navigatePanel_Help.Controls.Add(this.cbAbout);
            this.navigatePanel_Help.Image = null;
            this.navigatePanel_Help.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.navigatePanel_Help.ImageIndex = -1;
            this.navigatePanel_Help.ImageList = null;
            this.navigatePanel_Help.IsMainButtonGotFoucs = false;
            this.navigatePanel_Help.IsSelectPanel = false;
            this.navigatePanel_Help.MainBtnBorderColor = System.Drawing.Color.LightSlateGray;
            this.navigatePanel_Help.MainBtnMouseDownColor = System.Drawing.Color.DeepSkyBlue;
            this.navigatePanel_Help.MainBtnMouseInColor = System.Drawing.Color.SpringGreen;
            this.navigatePanel_Help.MainBtnSelectBorderColor = System.Drawing.Color.DimGray;
            this.navigatePanel_Help.MainBtnSelectColor = System.Drawing.Color.GreenYellow;
            this.navigatePanel_Help.MainButtonRect = new System.Drawing.Rectangle(0, 0, 136, 40);
            this.navigatePanel_Help.Name = "navigatePanel_Help";
            this.navigatePanel_Help.Padding = new System.Windows.Forms.Padding(0, 40, 0, 1);
            this.navigatePanel_Help.PanelFold = true;
            this.navigatePanel_Help.TabIndex = 5;
            this.navigatePanel_Help.Text = "帮助";
            this.navigatePanel_Help.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.navigatePanel_Help.Transparency = 30;
            this.navigatePanel_Help.Visible = false;
            // 
            // cbAbout
            // 
            this.cbAbout.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.cbAbout.BottonActivatedColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(228)))), ((int)(((byte)(255)))));
            this.cbAbout.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.cbAbout.ButtonCornorRadius = 3;
            this.cbAbout.ButtonSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.cbAbout.ForeColor = System.Drawing.Color.MidnightBlue;
            this.cbAbout.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbAbout.IsSelect = false;
            this.cbAbout.Name = "cbAbout";
            this.cbAbout.TabIndex = 0;
            this.cbAbout.TabStop = false;
            this.cbAbout.Text = "关于";
            this.cbAbout.UseVisualStyleBackColor = false;
            // 
            // navigatePanel_language
            // 
            this.navigatePanel_language.BackColor = System.Drawing.Color.DodgerBlue;
            this.navigatePanel_language.ButtonHeight = 40;
            this.navigatePanel_language.Controls.Add(this.childButton_chinese);
            this.navigatePanel_language.Controls.Add(this.childButton_english);
            this.navigatePanel_language.Controls.Add(this.childButton_koKR);
            this.navigatePanel_language.Image = null;
            this.navigatePanel_language.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.navigatePanel_language.ImageIndex = -1;
            this.navigatePanel_language.ImageList = null;
            this.navigatePanel_language.IsMainButtonGotFoucs = false;
            this.navigatePanel_language.IsSelectPanel = false;
            this.navigatePanel_language.MainBtnBorderColor = System.Drawing.Color.LightSlateGray;
            this.navigatePanel_language.MainBtnMouseDownColor = System.Drawing.Color.DeepSkyBlue;
            this.navigatePanel_language.MainBtnMouseInColor = System.Drawing.Color.SpringGreen;
            this.navigatePanel_language.MainBtnSelectBorderColor = System.Drawing.Color.DimGray;
            this.navigatePanel_language.MainBtnSelectColor = System.Drawing.Color.GreenYellow;
            this.navigatePanel_language.MainButtonRect = new System.Drawing.Rectangle(0, 0, 136, 40);
            this.navigatePanel_language.Name = "navigatePanel_language";
            this.navigatePanel_language.Padding = new System.Windows.Forms.Padding(0, 40, 0, 1);
            this.navigatePanel_language.PanelFold = true;
            this.navigatePanel_language.TabIndex = 4;
            this.navigatePanel_language.Text = "语言(Language)";
            this.navigatePanel_language.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.navigatePanel_language.Transparency = 30;
            // 
            // childButton_chinese
            // 
            this.childButton_chinese.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.childButton_chinese.BottonActivatedColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(228)))), ((int)(((byte)(255)))));
            this.childButton_chinese.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.childButton_chinese.ButtonCornorRadius = 3;
            this.childButton_chinese.ButtonSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(255)))), ((int)(((byte)(180)))));
            this.childButton_chinese.ForeColor = System.Drawing.Color.MidnightBlue;
            this.childButton_chinese.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.childButton_chinese.IsSelect = false;
            this.childButton_chinese.Name = "childButton_chinese";
            this.childButton_chinese.TabIndex = 0;
            this.childButton_chinese.TabStop = false;
            this.childButton_chinese.Text = "中文(zh-CN)";
            this.childButton_chinese.UseVisualStyleBackColor = false;
            this.childButton_chinese.Click += new System.EventHandler(this.childButton_chinese_Click);
            this.childButton_chinese.MouseDown += new System.Windows.Forms.MouseEventHandler(this.childButton_chinese_MouseDown);
            this.childButton_chinese.MouseUp += new System.Windows.Forms.MouseEventHandler(this.childButton_chinese_MouseUp);
            // 
            // childButton_english
            // 
            this.childButton_english.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.childButton_english.BottonActivatedColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(228)))), ((int)(((byte)(255)))));
            this.childButton_english.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.childButton_english.ButtonCornorRadius = 3;
            this.childButton_english.ButtonSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(255)))), ((int)(((byte)(180)))));
            this.childButton_english.ForeColor = System.Drawing.Color.MidnightBlue;
            this.childButton_english.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.childButton_english.IsSelect = false;
            this.childButton_english.Name = "childButton_english";
            this.childButton_english.TabIndex = 1;
            this.childButton_english.TabStop = false;
            this.childButton_english.Text = "English(en)";
            this.childButton_english.UseVisualStyleBackColor = false;
            this.childButton_english.Click += new System.EventHandler(this.childButton_english_Click);
            this.childButton_english.MouseDown += new System.Windows.Forms.MouseEventHandler(this.childButton_english_MouseDown);
            this.childButton_english.MouseUp += new System.Windows.Forms.MouseEventHandler(this.childButton_english_MouseUp);
            // 
            // childButton_koKR
            // 
            this.childButton_koKR.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.childButton_koKR.BottonActivatedColor = System.Drawing.Color.Honeydew;
            this.childButton_koKR.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.childButton_koKR.ButtonCornorRadius = 3;
            this.childButton_koKR.ButtonSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.childButton_koKR.ForeColor = System.Drawing.Color.MidnightBlue;
            this.childButton_koKR.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.childButton_koKR.IsSelect = false;
            this.childButton_koKR.Name = "childButton_koKR";
            this.childButton_koKR.TabIndex = 2;
            this.childButton_koKR.TabStop = false;
            this.childButton_koKR.Text = "韩文(ko-KR)";
            this.childButton_koKR.UseVisualStyleBackColor = false;
            this.childButton_koKR.Click += new System.EventHandler(this.childButton_koKR_Click);
            // 
            // naviPanel1
            // 
            this.naviPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(190)))), ((int)(((byte)(255)))));
            this.naviPanel1.ButtonHeight = 30;
            this.naviPanel1.Image = null;
            this.naviPanel1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.naviPanel1.ImageIndex = -1;
            this.naviPanel1.ImageList = null;
            this.naviPanel1.IsMainButtonGotFoucs = false;
            this.naviPanel1.IsSelectPanel = false;
            this.naviPanel1.MainBtnBorderColor = System.Drawing.Color.LightSlateGray;
            this.naviPanel1.MainBtnMouseDownColor = System.Drawing.Color.DeepSkyBlue;
            this.naviPanel1.MainBtnMouseInColor = System.Drawing.Color.SpringGreen;
            this.naviPanel1.MainBtnSelectBorderColor = System.Drawing.Color.DodgerBlue;
            this.naviPanel1.MainBtnSelectColor = System.Drawing.Color.GreenYellow;
            this.naviPanel1.MainButtonRect = new System.Drawing.Rectangle(0, 0, 200, 30);
            this.naviPanel1.Name = "naviPanel1";
            this.naviPanel1.Padding = new System.Windows.Forms.Padding(0, 30, 0, 1);
            this.naviPanel1.PanelFold = false;
            this.naviPanel1.TabIndex = 0;
            this.naviPanel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.naviPanel1.Transparency = 30;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel_Camera,
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel_ColorGun,
            this.toolStripStatusLabel2,
            this.toolStripStatusLabel_BarcodeGun,
            this.toolStripStatusLabel3,
            this.toolStripStatusLabel_Corrected,
            this.toolStripStatusLabel4,
            this.toolStripStatusLabel_NoCorrect});
            this.statusStrip.Location = new System.Drawing.Point(0, 605);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(726, 22);
            this.statusStrip.TabIndex = 3;
            this.statusStrip.Text = "statusStrip1";
            // 
            // toolStripStatusLabel_Camera
            // 
            this.toolStripStatusLabel_Camera.Name = "toolStripStatusLabel_Camera";
            this.toolStripStatusLabel_Camera.Size = new System.Drawing.Size(44, 17);
            this.toolStripStatusLabel_Camera.Text = "相机：";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(11, 17);
            this.toolStripStatusLabel1.Text = "|";
            // 
            // toolStripStatusLabel_ColorGun
            // 
            this.toolStripStatusLabel_ColorGun.Name = "toolStripStatusLabel_ColorGun";
            this.toolStripStatusLabel_ColorGun.Size = new System.Drawing.Size(56, 17);
            this.toolStripStatusLabel_ColorGun.Text = "色度计：";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(11, 17);
            this.toolStripStatusLabel2.Text = "|";
            // 
            // toolStripStatusLabel_BarcodeGun
            // 
            this.toolStripStatusLabel_BarcodeGun.Name = "toolStripStatusLabel_BarcodeGun";
            this.toolStripStatusLabel_BarcodeGun.Size = new System.Drawing.Size(56, 17);
            this.toolStripStatusLabel_BarcodeGun.Text = "条码枪：";
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(11, 17);
            this.toolStripStatusLabel3.Text = "|";
            // 
            // toolStripStatusLabel_Corrected
            // 
            this.toolStripStatusLabel_Corrected.Name = "toolStripStatusLabel_Corrected";
            this.toolStripStatusLabel_Corrected.Size = new System.Drawing.Size(56, 17);
            this.toolStripStatusLabel_Corrected.Text = "已校正：";
            // 
            // toolStripStatusLabel4
            // 
            this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
            this.toolStripStatusLabel4.Size = new System.Drawing.Size(11, 17);
            this.toolStripStatusLabel4.Text = "|";
            // 
            // toolStripStatusLabel_NoCorrect
            // 
            this.toolStripStatusLabel_NoCorrect.Name = "toolStripStatusLabel_NoCorrect";
            this.toolStripStatusLabel_NoCorrect.Size = new System.Drawing.Size(56, 17);
            this.toolStripStatusLabel_NoCorrect.Text = "待校正：";
            // 
            // cainetPreOrNext
            // 
            this.cainetPreOrNext.BackColor = System.Drawing.Color.AliceBlue;
            this.cainetPreOrNext.Location = new System.Drawing.Point(139, 559);
            this.cainetPreOrNext.Name = "cainetPreOrNext";
            this.cainetPreOrNext.Size = new System.Drawing.Size(587, 44);
            this.cainetPreOrNext.TabIndex = 5;
            // 
            // Form_Main
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(726, 627);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel_container);
            this.Controls.Add(this.cainetPreOrNext);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "Form_Main";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BriraRia-Cabinet 2012";
            this.Activated += new System.EventHandler(this.Form_Main_Activated);
            this.Deactivate += new System.EventHandler(this.Form_Main_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_main_FormClosing);
            this.Load += new System.EventHandler(this.Form_main_Load);
            this.LocationChanged += new System.EventHandler(this.Form_Main_LocationChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form_Main_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Form_Main_KeyPress);
            this.MouseCaptureChanged += new System.EventHandler(this.Form_Main_MouseCaptureChanged);
            this.panel2.ResumeLayout(false);
            this.navigateToolBar1.toolBarContainer.ResumeLayout(false);
            this.navigatePanel_measureDeviceSet.ResumeLayout(false);
            this.navigatePanel_correctPrepare.ResumeLayout(false);
            this.navigatePanel_parasSet.ResumeLayout(false);
            this.navigatePanel_correct.ResumeLayout(false);
            this.naviPanel_Tools.ResumeLayout(false);
            this.naviPanel_Authorization.ResumeLayout(false);
            this.navigatePanel_Help.ResumeLayout(false);
            this.navigatePanel_language.ResumeLayout(false);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
