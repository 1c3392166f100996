/*
 * Lays out the main window: a toolbar of navigation panels holding child buttons, a cabinet
 * navigator, a content panel, a status strip of device and license labels, and a timer. The
 * constructor then removes optional buttons according to app settings, creates the device objects
 * and the tab controls, and routes the tabs' events to the form's handlers. Those handlers react
 * to a database being opened or created, a change of correction mode, LCT disconnection, target
 * setting and the license dongle check. Many of them switch the visible tab through
 * SetTabsVisible. Shared state lives in static fields such as mainform, ToolBar, _tabCorrect and
 * the device interfaces, and in the CabinetParasData object read back as BindingParas.List[0].
 * InitializeComponent must run first, because the constructor edits the controls it creates.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using Nova.Control.ToolBar;
using Nova.Correct.Application;
using Nova.Correct.AutoEquipmentMoudle;
using Nova.Correct.BarcodeManage;
using Nova.Correct.CameraInterface;
using Nova.Correct.RedThermometricInstrumentManage;
using Nova.LCT.CorrectionProtocol;
using Nova.Runtime.Serialization;

namespace BriraRia.Cabinet
{
    public partial class Form_Main : System.Windows.Forms.Form
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Main));
            this.panel_container = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.navigateToolBar1 = new Nova.Control.ToolBar.NavigateToolBar();
            this.navigatePanel_Help = new Nova.Control.ToolBar.NaviPanel();
            this.cbAbout = new Nova.Control.ToolBar.ChildButton();
            this.childButton_koKR = new Nova.Control.ToolBar.ChildButton();
            this.navigatePanel_language = new Nova.Control.ToolBar.NaviPanel();
            this.childButton_chinese = new Nova.Control.ToolBar.ChildButton();
            this.childButton_english = new Nova.Control.ToolBar.ChildButton();
            this.naviPanel_Tools = new Nova.Control.ToolBar.NaviPanel();
            this.childButton_PublicColorGamut = new Nova.Control.ToolBar.ChildButton();
            this.childButton_TargetView = new Nova.Control.ToolBar.ChildButton();
            this.childButton_DataAnalysis = new Nova.Control.ToolBar.ChildButton();
            this.childButton_CabinetToCabinet = new Nova.Control.ToolBar.ChildButton();
            this.childButton_CabinetToScreen = new Nova.Control.ToolBar.ChildButton();
            this.childButton_measImage = new Nova.Control.ToolBar.ChildButton();
            this.childButton_ModuleCorrect = new Nova.Control.ToolBar.ChildButton();
            this.navigatePanel_correct = new Nova.Control.ToolBar.NaviPanel();
            this.childButton_correct = new Nova.Control.ToolBar.ChildButton();
            this.childButton_cabRecordManage = new Nova.Control.ToolBar.ChildButton();
            this.navigatePanel_parasSet = new Nova.Control.ToolBar.NaviPanel();
            this.childButton_CabinetParam = new Nova.Control.ToolBar.ChildButton();
            this.childButton_CorrectParam = new Nova.Control.ToolBar.ChildButton();
            this.naviPanel_Authorization = new Nova.Control.ToolBar.NaviPanel();
            this.childButton_AuthorizationManage = new Nova.Control.ToolBar.ChildButton();
            this.navigatePanel_measureDeviceSet = new Nova.Control.ToolBar.NaviPanel();
            this.childButton_lightGun = new Nova.Control.ToolBar.ChildButton();
            this.childButton_BarcodeGun = new Nova.Control.ToolBar.ChildButton();
            this.childButton_PLC = new Nova.Control.ToolBar.ChildButton();
            this.childButton_MeasureTemprature = new Nova.Control.ToolBar.ChildButton();
            this.navigatePanel_correctPrepare = new Nova.Control.ToolBar.NaviPanel();
            this.childButton_creatDB = new Nova.Control.ToolBar.ChildButton();
            this.childButton_cabninetCtrl = new Nova.Control.ToolBar.ChildButton();
            this.childButton_camera = new Nova.Control.ToolBar.ChildButton();
            this.childButton_TargetModify = new Nova.Control.ToolBar.ChildButton();
            this.naviPanel1 = new Nova.Control.ToolBar.NaviPanel();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_Camera = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_ColorGun = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_BarcodeGun = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_Corrected = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_NoCorrect = new System.Windows.Forms.ToolStripStatusLabel();
            this.cainetPreOrNext = new BriraRia.Cabinet.CainetPreOrNextUserControl();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel2.SuspendLayout();
            this.navigatePanel_Help.SuspendLayout();
            this.navigatePanel_language.SuspendLayout();
            this.naviPanel_Tools.SuspendLayout();
            this.navigatePanel_correct.SuspendLayout();
            this.navigatePanel_parasSet.SuspendLayout();
            this.naviPanel_Authorization.SuspendLayout();
            this.navigatePanel_measureDeviceSet.SuspendLayout();
            this.navigatePanel_correctPrepare.SuspendLayout();
            this.naviPanel1.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_container
            // 
            this.panel_container.BackColor = System.Drawing.SystemColors.Control;
            this.panel_container.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_container.Location = new System.Drawing.Point(0, 535);
            this.panel_container.Name = "panel_container";
            this.panel_container.Size = new System.Drawing.Size(789, 80);
            this.panel_container.TabIndex = 2;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.navigateToolBar1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(789, 80);
            this.panel2.TabIndex = 0;
            // 
            // navigateToolBar1
            // 
            this.navigateToolBar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navigateToolBar1.Location = new System.Drawing.Point(0, 0);
            this.navigateToolBar1.Name = "navigateToolBar1";
            // 
            // navigateToolBar1.toolBarContainer
            // 
            this.navigateToolBar1.toolBarContainer.Controls.Add(this.navigatePanel_Help);
            this.navigateToolBar1.toolBarContainer.Controls.Add(this.navigatePanel_language);
            this.navigateToolBar1.toolBarContainer.Controls.Add(this.naviPanel_Tools);
            this.navigateToolBar1.toolBarContainer.Controls.Add(this.navigatePanel_correct);
            this.navigateToolBar1.toolBarContainer.Controls.Add(this.navigatePanel_parasSet);
            this.navigateToolBar1.toolBarContainer.Controls.Add(this.naviPanel_Authorization);
            this.navigateToolBar1.toolBarContainer.Controls.Add(this.navigatePanel_measureDeviceSet);
            this.navigateToolBar1.toolBarContainer.Controls.Add(this.navigatePanel_correctPrepare);
            this.navigateToolBar1.toolBarContainer.Location = new System.Drawing.Point(0, 0);
            this.navigateToolBar1.toolBarContainer.Name = "toolBarContainer";
            this.navigateToolBar1.toolBarContainer.PanelCollection.Add(this.navigatePanel_correctPrepare);
            this.navigateToolBar1.toolBarContainer.PanelCollection.Add(this.navigatePanel_measureDeviceSet);
            this.navigateToolBar1.toolBarContainer.PanelCollection.Add(this.navigatePanel_parasSet);
            this.navigateToolBar1.toolBarContainer.PanelCollection.Add(this.navigatePanel_correct);
            this.navigateToolBar1.toolBarContainer.PanelCollection.Add(this.navigatePanel_language);
            this.navigateToolBar1.toolBarContainer.PanelCollection.Add(this.naviPanel_Tools);
            this.navigateToolBar1.toolBarContainer.PanelCollection.Add(this.naviPanel_Authorization);
            this.navigateToolBar1.toolBarContainer.PanelCollection.Add(this.navigatePanel_Help);
            this.navigateToolBar1.toolBarContainer.Size = new System.Drawing.Size(789, 80);
            this.navigateToolBar1.toolBarContainer.TabIndex = 0;
            this.navigateToolBar1.toolBarContainer.Text = "navigateToolBar_container1";
            // 
            // navigatePanel_Help
            // 
            this.navigatePanel_Help.Controls.Add(this.cbAbout);
            this.navigatePanel_Help.Controls.Add(this.childButton_koKR);
            this.navigatePanel_Help.Dock = System.Windows.Forms.DockStyle.Right;
            this.navigatePanel_Help.Image = ((System.Drawing.Image)(resources.GetObject("navigatePanel_Help.Image")));
            this.navigatePanel_Help.Location = new System.Drawing.Point(546, 0);
            this.navigatePanel_Help.Name = "navigatePanel_Help";
            this.navigatePanel_Help.Size = new System.Drawing.Size(80, 69);
            this.navigatePanel_Help.Text = "帮助";
            this.navigatePanel_Help.TextColor = System.Drawing.Color.Black;
            this.navigatePanel_Help.BackgroundPaintLimit = ((System.Drawing.Rectangle)(resources.GetObject("navigatePanel_Help.BackgroundPaintLimit")));
            // 
            // cbAbout
            // 
            this.cbAbout.BackColor = System.Drawing.Color.Transparent;
            this.cbAbout.DisplayRect = new System.Drawing.Rectangle(1, 0, 38, 59);
            this.cbAbout.Image = ((System.Drawing.Image)(resources.GetObject("cbAbout.Image")));
            this.cbAbout.Location = new System.Drawing.Point(-8, -7);
            this.cbAbout.MouseOverImageRectangle = new System.Drawing.Rectangle(375, 63, 38, 59);
            this.cbAbout.Name = "cbAbout";
            this.cbAbout.PressedImageRectangle = new System.Drawing.Rectangle(331, 63, 38, 59);
            this.cbAbout.Size = new System.Drawing.Size(74, 74);
            this.cbAbout.Text = "关于";
            this.cbAbout.TextColor = System.Drawing.Color.White;
            this.cbAbout.MouseLeaveEvent += new Nova.Control.ToolBar.ChildButton.MouseLeaveEventDele(this._OnOtherChildButtonClick);
            this.cbAbout.Click += new Nova.Control.ToolBar.ChildButton.ChildButtonClickEventHandle(this.cbAbout_Click);
            // 
            // childButton_koKR
            // 
            this.childButton_koKR.BackColor = System.Drawing.Color.Transparent;
            this.childButton_koKR.DisplayRect = new System.Drawing.Rectangle(1, 0, 38, 59);
            this.childButton_koKR.Image = ((System.Drawing.Image)(resources.GetObject("childButton_koKR.Image")));
            this.childButton_koKR.Location = new System.Drawing.Point(56, -7);
            this.childButton_koKR.MouseOverImageRectangle = new System.Drawing.Rectangle(333, 71, 38, 59);
            this.childButton_koKR.Name = "childButton_koKR";
            this.childButton_koKR.PressedImageRectangle = new System.Drawing.Rectangle(333, 71, 38, 59);
            this.childButton_koKR.Size = new System.Drawing.Size(74, 74);
            this.childButton_koKR.Text = "韩文(ko-KR)";
            this.childButton_koKR.TextColor = System.Drawing.Color.White;
            this.childButton_koKR.MouseLeaveEvent += new Nova.Control.ToolBar.ChildButton.MouseLeaveEventDele(this._OnOtherChildButtonClick);
            this.childButton_koKR.Click += new Nova.Control.ToolBar.ChildButton.ChildButtonClickEventHandle(this.childButton_koKR_Click);
            // 
            // navigatePanel_language
            // 
            this.navigatePanel_language.Controls.Add(this.childButton_chinese);
            this.navigatePanel_language.Controls.Add(this.childButton_english);
            this.navigatePanel_language.Dock = System.Windows.Forms.DockStyle.Right;
            this.navigatePanel_language.Image = ((System.Drawing.Image)(resources.GetObject("navigatePanel_language.Image")));
            this.navigatePanel_language.Location = new System.Drawing.Point(466, 0);
            this.navigatePanel_language.Name = "navigatePanel_language";
            this.navigatePanel_language.Size = new System.Drawing.Size(80, 69);
            this.navigatePanel_language.Text = "语言";
            this.navigatePanel_language.TextColor = System.Drawing.Color.Black;
            this.navigatePanel_language.BackgroundPaintLimit = ((System.Drawing.Rectangle)(resources.GetObject("navigatePanel_language.BackgroundPaintLimit")));
            // 
            // childButton_chinese
            // 
            this.childButton_chinese.BackColor = System.Drawing.Color.Transparent;
            this.childButton_chinese.DisplayRect = new System.Drawing.Rectangle(1, 0, 38, 59);
            this.childButton_chinese.Image = ((System.Drawing.Image)(resources.GetObject("childButton_chinese.Image")));
            this.childButton_chinese.Location = new System.Drawing.Point(-8, -6);
            this.childButton_chinese.MouseOverImageRectangle = new System.Drawing.Rectangle(133, 73, 38, 59);
            this.childButton_chinese.Name = "childButton_chinese";
            this.childButton_chinese.PressedImageRectangle = new System.Drawing.Rectangle(372, 71, 38, 59);
            this.childButton_chinese.Size = new System.Drawing.Size(74, 74);
            this.childButton_chinese.Text = "中文(zh-CN)";
            this.childButton_chinese.TextColor = System.Drawing.Color.White;
            this.childButton_chinese.MouseLeaveEvent += new Nova.Control.ToolBar.ChildButton.MouseLeaveEventDele(this._OnOtherChildButtonClick);
            this.childButton_chinese.Click += new Nova.Control.ToolBar.ChildButton.ChildButtonClickEventHandle(this.childButton_chinese_Click);
            this.childButton_chinese.MouseDown += new System.Windows.Forms.MouseEventHandler(this.childButton_chinese_MouseDown);
            this.childButton_chinese.MouseUp += new System.Windows.Forms.MouseEventHandler(this.childButton_chinese_MouseUp);
            // 
            // childButton_english
            // 
            this.childButton_english.BackColor = System.Drawing.Color.Transparent;
            this.childButton_english.DisplayRect = new System.Drawing.Rectangle(1, 0, 38, 59);
            this.childButton_english.Image = ((System.Drawing.Image)(resources.GetObject("childButton_english.Image")));
            this.childButton_english.Location = new System.Drawing.Point(56, -7);
            this.childButton_english.MouseOverImageRectangle = new System.Drawing.Rectangle(336, 69, 38, 59);
            this.childButton_english.Name = "childButton_english";
            this.childButton_english.PressedImageRectangle = new System.Drawing.Rectangle(333, 71, 38, 59);
            this.childButton_english.Size = new System.Drawing.Size(74, 74);
            this.childButton_english.Text = "English(en)";
            this.childButton_english.TextColor = System.Drawing.Color.White;
            this.childButton_english.MouseLeaveEvent += new Nova.Control.ToolBar.ChildButton.MouseLeaveEventDele(this._OnOtherChildButtonClick);
            this.childButton_english.Click += new Nova.Control.ToolBar.ChildButton.ChildButtonClickEventHandle(this.childButton_english_Click);
            this.childButton_english.MouseDown += new System.Windows.Forms.MouseEventHandler(this.childButton_english_MouseDown);
            this.childButton_english.MouseUp += new System.Windows.Forms.MouseEventHandler(this.childButton_english_MouseUp);
            // 
            // naviPanel_Tools
            // 
            this.naviPanel_Tools.Controls.Add(this.childButton_PublicColorGamut);
            this.naviPanel_Tools.Controls.Add(this.childButton_TargetView);
            this.naviPanel_Tools.Controls.Add(this.childButton_DataAnalysis);
            this.naviPanel_Tools.Controls.Add(this.childButton_CabinetToCabinet);
            this.naviPanel_Tools.Controls.Add(this.childButton_CabinetToScreen);
            this.naviPanel_Tools.Controls.Add(this.childButton_measImage);
            this.naviPanel_Tools.Controls.Add(this.childButton_ModuleCorrect);
            this.naviPanel_Tools.Dock = System.Windows.Forms.DockStyle.Right;
            this.naviPanel_Tools.Image = ((System.Drawing.Image)(resources.GetObject("naviPanel_Tools.Image")));
            this.naviPanel_Tools.Location = new System.Drawing.Point(294, 0);
            this.naviPanel_Tools.Name = "naviPanel_Tools";
            this.naviPanel_Tools.Size = new System.Drawing.Size(172, 69);
            this.naviPanel_Tools.Text = "工具";
            this.naviPanel_Tools.TextColor = System.Drawing.Color.Black;
            this.naviPanel_Tools.BackgroundPaintLimit = ((System.Drawing.Rectangle)(resources.GetObject("naviPanel_Tools.BackgroundPaintLimit")));
            // 
            // childButton_PublicColorGamut
            // 
            this.childButton_PublicColorGamut.BackColor = System.Drawing.Color.Transparent;
            this.childButton_PublicColorGamut.DisplayRect = new System.Drawing.Rectangle(1, 0, 38, 59);
            this.childButton_PublicColorGamut.Image = ((System.Drawing.Image)(resources.GetObject("childButton_PublicColorGamut.Image")));
            this.childButton_PublicColorGamut.Location = new System.Drawing.Point(-8, -7);
            this.childButton_PublicColorGamut.MouseOverImageRectangle = new System.Drawing.Rectangle(1000, 63, 38, 59);
            this.childButton_PublicColorGamut.Name = "childButton_PublicColorGamut";
            this.childButton_PublicColorGamut.PressedImageRectangle = new System.Drawing.Rectangle(954, 71, 38, 59);
            this.childButton_PublicColorGamut.Size = new System.Drawing.Size(74, 74);
            this.childButton_PublicColorGamut.Text = "兼容色域";
            this.childButton_PublicColorGamut.TextColor = System.Drawing.Color.White;
            this.childButton_PublicColorGamut.MouseLeaveEvent += new Nova.Control.ToolBar.ChildButton.MouseLeaveEventDele(this._OnOtherChildButtonClick);
            this.childButton_PublicColorGamut.Click += new Nova.Control.ToolBar.ChildButton.ChildButtonClickEventHandle(this.childButton_PublicColorGamut_Click);
            // 
            // childButton_TargetView
            // 
            this.childButton_TargetView.BackColor = System.Drawing.Color.Transparent;
            this.childButton_TargetView.DisplayRect = new System.Drawing.Rectangle(1, 0, 38, 59);
            this.childButton_TargetView.Image = ((System.Drawing.Image)(resources.GetObject("childButton_TargetView.Image")));
            this.childButton_TargetView.Location = new System.Drawing.Point(421, -7);
            this.childButton_TargetView.MouseOverImageRectangle = new System.Drawing.Rectangle(336, 69, 38, 59);
            this.childButton_TargetView.Name = "childButton_TargetView";
            this.childButton_TargetView.PressedImageRectangle = new System.Drawing.Rectangle(1984, 6723, 38, 59);
            this.childButton_TargetView.Size = new System.Drawing.Size(74, 74);
            this.childButton_TargetView.Text = "目标点";
            this.childButton_TargetView.TextColor = System.Drawing.Color.White;
            this.childButton_TargetView.MouseLeaveEvent += new Nova.Control.ToolBar.ChildButton.MouseLeaveEventDele(this._OnOtherChildButtonClick);
            this.childButton_TargetView.Click += new Nova.Control.ToolBar.ChildButton.ChildButtonClickEventHandle(this.childButton_TargetView_Click);
            // 
            // childButton_DataAnalysis
            // 
            this.childButton_DataAnalysis.BackColor = System.Drawing.Color.Transparent;
            this.childButton_DataAnalysis.DisplayRect = new System.Drawing.Rectangle(1, 0, 38, 59);
            this.childButton_DataAnalysis.Image = ((System.Drawing.Image)(resources.GetObject("childButton_DataAnalysis.Image")));
            this.childButton_DataAnalysis.Location = new System.Drawing.Point(367, -7);
            this.childButton_DataAnalysis.MouseOverImageRectangle = new System.Drawing.Rectangle(2258, 7111, 38, 59);
            this.childButton_DataAnalysis.Name = "childButton_DataAnalysis";
            this.childButton_DataAnalysis.PressedImageRectangle = new System.Drawing.Rectangle(4936, 14791, 38, 59);
            this.childButton_DataAnalysis.Size = new System.Drawing.Size(74, 74);
            this.childButton_DataAnalysis.Text = "色度分析";
            this.childButton_DataAnalysis.TextColor = System.Drawing.Color.White;
            this.childButton_DataAnalysis.MouseLeaveEvent += new Nova.Control.ToolBar.ChildButton.MouseLeaveEventDele(this._OnOtherChildButtonClick);
            this.childButton_DataAnalysis.Click += new Nova.Control.ToolBar.ChildButton.ChildButtonClickEventHandle(this.childButton_DataAnalysis_Click);
            // 
            // childButton_CabinetToCabinet
            // 
            this.childButton_CabinetToCabinet.BackColor = System.Drawing.Color.Transparent;
            this.childButton_CabinetToCabinet.DisplayRect = new System.Drawing.Rectangle(1, 0, 38, 59);
            this.childButton_CabinetToCabinet.Image = ((System.Drawing.Image)(resources.GetObject("childButton_CabinetToCabinet.Image")));
            this.childButton_CabinetToCabinet.Location = new System.Drawing.Point(313, -7);
            this.childButton_CabinetToCabinet.MouseOverImageRectangle = new System.Drawing.Rectangle(5936, 7659, 38, 59);
            this.childButton_CabinetToCabinet.Name = "childButton_CabinetToCabinet";
            this.childButton_CabinetToCabinet.PressedImageRectangle = new System.Drawing.Rectangle(9192, 15535, 38, 59);
            this.childButton_CabinetToCabinet.Size = new System.Drawing.Size(74, 74);
            this.childButton_CabinetToCabinet.Text = "箱体互校";
            this.childButton_CabinetToCabinet.TextColor = System.Drawing.Color.White;
            this.childButton_CabinetToCabinet.MouseLeaveEvent += new Nova.Control.ToolBar.ChildButton.MouseLeaveEventDele(this._OnOtherChildButtonClick);
            this.childButton_CabinetToCabinet.Click += new Nova.Control.ToolBar.ChildButton.ChildButtonClickEventHandle(this.childButton_CabinetToCabinet_Click);
            // 
            // childButton_CabinetToScreen
            // 
            this.childButton_CabinetToScreen.BackColor = System.Drawing.Color.Transparent;
            this.childButton_CabinetToScreen.DisplayRect = new System.Drawing.Rectangle(1, 0, 38, 59);
            this.childButton_CabinetToScreen.Image = ((System.Drawing.Image)(resources.GetObject("childButton_CabinetToScreen.Image")));
            this.childButton_CabinetToScreen.Location = new System.Drawing.Point(159, -14);
            this.childButton_CabinetToScreen.MouseOverImageRectangle = new System.Drawing.Rectangle(129, 772, 38, 59);
            this.childButton_CabinetToScreen.Name = "childButton_CabinetToScreen";
            this.childButton_CabinetToScreen.PressedImageRectangle = new System.Drawing.Rectangle(611, 1537, 38, 59);
            this.childButton_CabinetToScreen.Size = new System.Drawing.Size(74, 74);
            this.childButton_CabinetToScreen.Text = "箱体投屏";
            this.childButton_CabinetToScreen.TextColor = System.Drawing.Color.White;
            this.childButton_CabinetToScreen.MouseLeaveEvent += new Nova.Control.ToolBar.ChildButton.MouseLeaveEventDele(this._OnOtherChildButtonClick);
            this.childButton_CabinetToScreen.Click += new Nova.Control.ToolBar.ChildButton.ChildButtonClickEventHandle(this.childButton_CabinetToScreen_Click);
            // 
            // childButton_measImage
            // 
            this.childButton_measImage.BackColor = System.Drawing.Color.Transparent;
            this.childButton_measImage.Image = ((System.Drawing.Image)(resources.GetObject("childButton_measImage.Image")));
            this.childButton_measImage.Location = new System.Drawing.Point(240, -7);
            this.childButton_measImage.Name = "childButton_measImage";
            this.childButton_measImage.Size = new System.Drawing.Size(74, 74);
            this.childButton_measImage.Text = "实测图像";
            this.childButton_measImage.TextColor = System.Drawing.Color.White;
            this.childButton_measImage.MouseLeaveEvent += new Nova.Control.ToolBar.ChildButton.MouseLeaveEventDele(this._OnOtherChildButtonClick);
            this.childButton_measImage.Click += new Nova.Control.ToolBar.ChildButton.ChildButtonClickEventHandle(this.childButton_measImage_Click);
            // 
            // childButton_ModuleCorrect
            // 
            this.childButton_ModuleCorrect.BackColor = System.Drawing.Color.Transparent;
            this.childButton_ModuleCorrect.Image = ((System.Drawing.Image)(resources.GetObject("childButton_ModuleCorrect.Image")));
            this.childButton_ModuleCorrect.Location = new System.Drawing.Point(186, -7);
            this.childButton_ModuleCorrect.Name = "childButton_ModuleCorrect";
            this.childButton_ModuleCorrect.Size = new System.Drawing.Size(74, 74);
            this.childButton_ModuleCorrect.Text = "模组校正";
            this.childButton_ModuleCorrect.TextColor = System.Drawing.Color.White;
            this.childButton_ModuleCorrect.Visible = false;
            this.childButton_ModuleCorrect.MouseLeaveEvent += new Nova.Control.ToolBar.ChildButton.MouseLeaveEventDele(this._OnOtherChildButtonClick);
            this.childButton_ModuleCorrect.Click += new Nova.Control.ToolBar.ChildButton.ChildButtonClickEventHandle(this.childButton_ModuleCorrect_Click);
            // 
            // navigatePanel_correct
            // 
            this.navigatePanel_correct.Controls.Add(this.childButton_correct);
            this.navigatePanel_correct.Controls.Add(this.childButton_cabRecordManage);
            this.navigatePanel_correct.Dock = System.Windows.Forms.DockStyle.Right;
            this.navigatePanel_correct.Image = ((System.Drawing.Image)(resources.GetObject("navigatePanel_correct.Image")));
            this.navigatePanel_correct.Location = new System.Drawing.Point(214, 0);
            this.navigatePanel_correct.Name = "navigatePanel_correct";
            this.navigatePanel_correct.Size = new System.Drawing.Size(80, 69);
            this.navigatePanel_correct.Text = "开始校正";
            this.navigatePanel_correct.TextColor = System.Drawing.Color.Black;
            this.navigatePanel_correct.BackgroundPaintLimit = ((System.Drawing.Rectangle)(resources.GetObject("navigatePanel_correct.BackgroundPaintLimit")));
            // 
            // childButton_correct
            // 
            this.childButton_correct.BackColor = System.Drawing.Color.Transparent;
            this.childButton_correct.DisplayRect = new System.Drawing.Rectangle(1, 0, 38, 59);
            this.childButton_correct.Image = ((System.Drawing.Image)(resources.GetObject("childButton_correct.Image")));
            this.childButton_correct.Location = new System.Drawing.Point(56, -7);
            this.childButton_correct.MouseOverImageRectangle = new System.Drawing.Rectangle(2188, 63, 38, 59);
            this.childButton_correct.Name = "childButton_correct";
            this.childButton_correct.PressedImageRectangle = new System.Drawing.Rectangle(2230, 71, 38, 59);
            this.childButton_correct.Size = new System.Drawing.Size(74, 74);
            this.childButton_correct.Text = "开始校正";
            this.childButton_correct.TextColor = System.Drawing.Color.White;
            this.childButton_correct.MouseLeaveEvent += new Nova.Control.ToolBar.ChildButton.MouseLeaveEventDele(this._OnOtherChildButtonClick);
            this.childButton_correct.Click += new Nova.Control.ToolBar.ChildButton.ChildButtonClickEventHandle(this.childButton_correct_Click);
            // 
            // childButton_cabRecordManage
            // 
            this.childButton_cabRecordManage.BackColor = System.Drawing.Color.Transparent;
            this.childButton_cabRecordManage.DisplayRect = new System.Drawing.Rectangle(1, 0, 38, 59);
            this.childButton_cabRecordManage.Image = ((System.Drawing.Image)(resources.GetObject("childButton_cabRecordManage.Image")));
            this.childButton_cabRecordManage.Location = new System.Drawing.Point(333, -7);
            this.childButton_cabRecordManage.MouseOverImageRectangle = new System.Drawing.Rectangle(336, 69, 38, 59);
            this.childButton_cabRecordManage.Name = "childButton_cabRecordManage";
            this.childButton_cabRecordManage.PressedImageRectangle = new System.Drawing.Rectangle(333, 71, 38, 59);
            this.childButton_cabRecordManage.Size = new System.Drawing.Size(74, 74);
            this.childButton_cabRecordManage.Text = "校正记录";
            this.childButton_cabRecordManage.TextColor = System.Drawing.Color.White;
            this.childButton_cabRecordManage.MouseLeaveEvent += new Nova.Control.ToolBar.ChildButton.MouseLeaveEventDele(this._OnOtherChildButtonClick);
            this.childButton_cabRecordManage.Click += new Nova.Control.ToolBar.ChildButton.ChildButtonClickEventHandle(this.childButton_cabinetRecord_Click);
            // 
            // navigatePanel_parasSet
            // 
            this.navigatePanel_parasSet.Controls.Add(this.childButton_CabinetParam);
            this.navigatePanel_parasSet.Controls.Add(this.childButton_CorrectParam);
            this.navigatePanel_parasSet.Dock = System.Windows.Forms.DockStyle.Right;
            this.navigatePanel_parasSet.Image = ((System.Drawing.Image)(resources.GetObject("navigatePanel_parasSet.Image")));
            this.navigatePanel_parasSet.Location = new System.Drawing.Point(134, 0);
            this.navigatePanel_parasSet.Name = "navigatePanel_parasSet";
            this.navigatePanel_parasSet.Size = new System.Drawing.Size(80, 69);
            this.navigatePanel_parasSet.Text = "参数设置";
            this.navigatePanel_parasSet.TextColor = System.Drawing.Color.Black;
            this.navigatePanel_parasSet.BackgroundPaintLimit = ((System.Drawing.Rectangle)(resources.GetObject("navigatePanel_parasSet.BackgroundPaintLimit")));
            // 
            // childButton_CabinetParam
            // 
            this.childButton_CabinetParam.BackColor = System.Drawing.Color.Transparent;
            this.childButton_CabinetParam.DisplayRect = new System.Drawing.Rectangle(3, 0, 32, 59);
            this.childButton_CabinetParam.Image = ((System.Drawing.Image)(resources.GetObject("childButton_CabinetParam.Image")));
            this.childButton_CabinetParam.Location = new System.Drawing.Point(-7, -8);
            this.childButton_CabinetParam.MouseOverImageRectangle = new System.Drawing.Rectangle(741, 79, 38, 59);
            this.childButton_CabinetParam.Name = "childButton_CabinetParam";
            this.childButton_CabinetParam.PressedImageRectangle = new System.Drawing.Rectangle(681, 71, 38, 59);
            this.childButton_CabinetParam.Size = new System.Drawing.Size(74, 74);
            this.childButton_CabinetParam.Text = "箱体参数";
            this.childButton_CabinetParam.TextColor = System.Drawing.Color.White;
            this.childButton_CabinetParam.MouseLeaveEvent += new Nova.Control.ToolBar.ChildButton.MouseLeaveEventDele(this._OnOtherChildButtonClick);
            this.childButton_CabinetParam.Click += new Nova.Control.ToolBar.ChildButton.ChildButtonClickEventHandle(this.childButton_cabinetParas_Click);
            // 
            // childButton_CorrectParam
            // 
            this.childButton_CorrectParam.BackColor = System.Drawing.Color.Transparent;
            this.childButton_CorrectParam.DisplayRect = new System.Drawing.Rectangle(1, 0, 38, 59);
            this.childButton_CorrectParam.Image = ((System.Drawing.Image)(resources.GetObject("childButton_CorrectParam.Image")));
            this.childButton_CorrectParam.Location = new System.Drawing.Point(59, -7);
            this.childButton_CorrectParam.MouseOverImageRectangle = new System.Drawing.Rectangle(1487, 71, 38, 59);
            this.childButton_CorrectParam.Name = "childButton_CorrectParam";
            this.childButton_CorrectParam.PressedImageRectangle = new System.Drawing.Rectangle(1187, 71, 38, 59);
            this.childButton_CorrectParam.Size = new System.Drawing.Size(74, 74);
            this.childButton_CorrectParam.Text = "校正参数";
            this.childButton_CorrectParam.TextColor = System.Drawing.Color.White;
            this.childButton_CorrectParam.MouseLeaveEvent += new Nova.Control.ToolBar.ChildButton.MouseLeaveEventDele(this._OnOtherChildButtonClick);
            this.childButton_CorrectParam.Click += new Nova.Control.ToolBar.ChildButton.ChildButtonClickEventHandle(this.childButton_correctParas_Click);
            // 
            // naviPanel_Authorization
            // 
            this.naviPanel_Authorization.Controls.Add(this.childButton_AuthorizationManage);
            this.naviPanel_Authorization.Dock = System.Windows.Forms.DockStyle.Right;
            this.naviPanel_Authorization.Image = ((System.Drawing.Image)(resources.GetObject("naviPanel_Authorization.Image")));
            this.naviPanel_Authorization.Location = new System.Drawing.Point(532, 0);
            this.naviPanel_Authorization.Name = "naviPanel_Authorization";
            this.naviPanel_Authorization.Size = new System.Drawing.Size(80, 69);
            this.naviPanel_Authorization.Text = "授权";
            this.naviPanel_Authorization.TextColor = System.Drawing.Color.Black;
            this.naviPanel_Authorization.BackgroundPaintLimit = ((System.Drawing.Rectangle)(resources.GetObject("naviPanel_Authorization.BackgroundPaintLimit")));
            // 
            // childButton_AuthorizationManage
            // 
            this.childButton_AuthorizationManage.BackColor = System.Drawing.Color.Transparent;
            this.childButton_AuthorizationManage.DisplayRect = new System.Drawing.Rectangle(1, 0, 38, 59);
            this.childButton_AuthorizationManage.Image = ((System.Drawing.Image)(resources.GetObject("childButton_AuthorizationManage.Image")));
            this.childButton_AuthorizationManage.Location = new System.Drawing.Point(165, -7);
            this.childButton_AuthorizationManage.MouseOverImageRectangle = new System.Drawing.Rectangle(741, 79, 38, 59);
            this.childButton_AuthorizationManage.Name = "childButton_AuthorizationManage";
            this.childButton_AuthorizationManage.PressedImageRectangle = new System.Drawing.Rectangle(681, 71, 38, 59);
            this.childButton_AuthorizationManage.Size = new System.Drawing.Size(74, 74);
            this.childButton_AuthorizationManage.Text = "模块授权";
            this.childButton_AuthorizationManage.TextColor = System.Drawing.Color.White;
            this.childButton_AuthorizationManage.MouseLeaveEvent += new Nova.Control.ToolBar.ChildButton.MouseLeaveEventDele(this._OnOtherChildButtonClick);
            this.childButton_AuthorizationManage.Click += new Nova.Control.ToolBar.ChildButton.ChildButtonClickEventHandle(this.childButton_AuthorizationManage_Click);
            // 
            // navigatePanel_measureDeviceSet
            // 
            this.navigatePanel_measureDeviceSet.Controls.Add(this.childButton_lightGun);
            this.navigatePanel_measureDeviceSet.Controls.Add(this.childButton_BarcodeGun);
            this.navigatePanel_measureDeviceSet.Controls.Add(this.childButton_PLC);
            this.navigatePanel_measureDeviceSet.Controls.Add(this.childButton_MeasureTemprature);
            this.navigatePanel_measureDeviceSet.Dock = System.Windows.Forms.DockStyle.Right;
            this.navigatePanel_measureDeviceSet.Image = ((System.Drawing.Image)(resources.GetObject("navigatePanel_measureDeviceSet.Image")));
            this.navigatePanel_measureDeviceSet.Location = new System.Drawing.Point(53, 0);
            this.navigatePanel_measureDeviceSet.Name = "navigatePanel_measureDeviceSet";
            this.navigatePanel_measureDeviceSet.Size = new System.Drawing.Size(81, 69);
            this.navigatePanel_measureDeviceSet.Text = "辅助设备";
            this.navigatePanel_measureDeviceSet.TextColor = System.Drawing.Color.Black;
            this.navigatePanel_measureDeviceSet.BackgroundPaintLimit = ((System.Drawing.Rectangle)(resources.GetObject("navigatePanel_measureDeviceSet.BackgroundPaintLimit")));
            // 
            // childButton_lightGun
            // 
            this.childButton_lightGun.BackColor = System.Drawing.Color.Transparent;
            this.childButton_lightGun.DisplayRect = new System.Drawing.Rectangle(1, 0, 38, 59);
            this.childButton_lightGun.Image = ((System.Drawing.Image)(resources.GetObject("childButton_lightGun.Image")));
            this.childButton_lightGun.Location = new System.Drawing.Point(-7, -8);
            this.childButton_lightGun.MouseOverImageRectangle = new System.Drawing.Rectangle(5452, 71, 38, 59);
            this.childButton_lightGun.Name = "childButton_lightGun";
            this.childButton_lightGun.PressedImageRectangle = new System.Drawing.Rectangle(5528, 71, 38, 59);
            this.childButton_lightGun.Size = new System.Drawing.Size(74, 74);
            this.childButton_lightGun.Text = "测色仪";
            this.childButton_lightGun.TextColor = System.Drawing.Color.White;
            this.childButton_lightGun.MouseLeaveEvent += new Nova.Control.ToolBar.ChildButton.MouseLeaveEventDele(this._OnOtherChildButtonClick);
            this.childButton_lightGun.Click += new Nova.Control.ToolBar.ChildButton.ChildButtonClickEventHandle(this.childButton_lightGun_Click);
            // 
            // childButton_BarcodeGun
            // 
            this.childButton_BarcodeGun.BackColor = System.Drawing.Color.Transparent;
            this.childButton_BarcodeGun.DisplayRect = new System.Drawing.Rectangle(1, 0, 38, 59);
            this.childButton_BarcodeGun.Image = ((System.Drawing.Image)(resources.GetObject("childButton_BarcodeGun.Image")));
            this.childButton_BarcodeGun.Location = new System.Drawing.Point(59, -7);
            this.childButton_BarcodeGun.MouseOverImageRectangle = new System.Drawing.Rectangle(2718, 79, 38, 59);
            this.childButton_BarcodeGun.Name = "childButton_BarcodeGun";
            this.childButton_BarcodeGun.PressedImageRectangle = new System.Drawing.Rectangle(2638, 71, 38, 59);
            this.childButton_BarcodeGun.Size = new System.Drawing.Size(74, 74);
            this.childButton_BarcodeGun.Text = "条码枪";
            this.childButton_BarcodeGun.TextColor = System.Drawing.Color.White;
            this.childButton_BarcodeGun.MouseLeaveEvent += new Nova.Control.ToolBar.ChildButton.MouseLeaveEventDele(this._OnOtherChildButtonClick);
            this.childButton_BarcodeGun.Click += new Nova.Control.ToolBar.ChildButton.ChildButtonClickEventHandle(this.childButton_BarcodeGun_Click);
            // 
            // childButton_PLC
            // 
            this.childButton_PLC.BackColor = System.Drawing.Color.Transparent;
            this.childButton_PLC.DisplayRect = new System.Drawing.Rectangle(1, 0, 38, 59);
            this.childButton_PLC.Image = ((System.Drawing.Image)(resources.GetObject("childButton_PLC.Image")));
            this.childButton_PLC.Location = new System.Drawing.Point(201, -7);
            this.childButton_PLC.MouseOverImageRectangle = new System.Drawing.Rectangle(741, 79, 38, 59);
            this.childButton_PLC.Name = "childButton_PLC";
            this.childButton_PLC.PressedImageRectangle = new System.Drawing.Rectangle(681, 71, 38, 59);
            this.childButton_PLC.Size = new System.Drawing.Size(74, 74);
            this.childButton_PLC.Text = "PLC配置";
            this.childButton_PLC.TextColor = System.Drawing.Color.White;
            this.childButton_PLC.MouseLeaveEvent += new Nova.Control.ToolBar.ChildButton.MouseLeaveEventDele(this._OnOtherChildButtonClick);
            this.childButton_PLC.Click += new Nova.Control.ToolBar.ChildButton.ChildButtonClickEventHandle(this.childButton_PLC_Click);
            // 
            // childButton_MeasureTemprature
            // 
            this.childButton_MeasureTemprature.BackColor = System.Drawing.Color.Transparent;
            this.childButton_MeasureTemprature.DisplayRect = new System.Drawing.Rectangle(1, 0, 38, 59);
            this.childButton_MeasureTemprature.Image = ((System.Drawing.Image)(resources.GetObject("childButton_MeasureTemprature.Image")));
            this.childButton_MeasureTemprature.Location = new System.Drawing.Point(127, -8);
            this.childButton_MeasureTemprature.MouseOverImageRectangle = new System.Drawing.Rectangle(741, 79, 38, 59);
            this.childButton_MeasureTemprature.Name = "childButton_MeasureTemprature";
            this.childButton_MeasureTemprature.PressedImageRectangle = new System.Drawing.Rectangle(681, 71, 38, 59);
            this.childButton_MeasureTemprature.Size = new System.Drawing.Size(74, 74);
            this.childButton_MeasureTemprature.Text = "温度测量";
            this.childButton_MeasureTemprature.TextColor = System.Drawing.Color.White;
            this.childButton_MeasureTemprature.MouseLeaveEvent += new Nova.Control.ToolBar.ChildButton.MouseLeaveEventDele(this._OnOtherChildButtonClick);
            this.childButton_MeasureTemprature.Click += new Nova.Control.ToolBar.ChildButton.ChildButtonClickEventHandle(this.childButton_MeasureTemprature_Click);
            // 
            // navigatePanel_correctPrepare
            // 
            this.navigatePanel_correctPrepare.Controls.Add(this.childButton_creatDB);
            this.navigatePanel_correctPrepare.Controls.Add(this.childButton_cabninetCtrl);
            this.navigatePanel_correctPrepare.Controls.Add(this.childButton_camera);
            this.navigatePanel_correctPrepare.Controls.Add(this.childButton_TargetModify);
            this.navigatePanel_correctPrepare.Dock = System.Windows.Forms.DockStyle.Right;
            this.navigatePanel_correctPrepare.Image = ((System.Drawing.Image)(resources.GetObject("navigatePanel_correctPrepare.Image")));
            this.navigatePanel_correctPrepare.Location = new System.Drawing.Point(-27, 0);
            this.navigatePanel_correctPrepare.Name = "navigatePanel_correctPrepare";
            this.navigatePanel_correctPrepare.Size = new System.Drawing.Size(80, 69);
            this.navigatePanel_correctPrepare.Text = "校正准备";
            this.navigatePanel_correctPrepare.TextColor = System.Drawing.Color.Black;
            this.navigatePanel_correctPrepare.BackgroundPaintLimit = ((System.Drawing.Rectangle)(resources.GetObject("navigatePanel_correctPrepare.BackgroundPaintLimit")));
            // 
            // childButton_creatDB
            // 
            this.childButton_creatDB.BackColor = System.Drawing.Color.Transparent;
            this.childButton_creatDB.DisplayRect = new System.Drawing.Rectangle(1, 0, 38, 59);
            this.childButton_creatDB.Image = ((System.Drawing.Image)(resources.GetObject("childButton_creatDB.Image")));
            this.childButton_creatDB.Location = new System.Drawing.Point(-6, -7);
            this.childButton_creatDB.MouseOverImageRectangle = new System.Drawing.Rectangle(669, 69, 38, 59);
            this.childButton_creatDB.Name = "childButton_creatDB";
            this.childButton_creatDB.PressedImageRectangle = new System.Drawing.Rectangle(669, 71, 38, 59);
            this.childButton_creatDB.Size = new System.Drawing.Size(74, 74);
            this.childButton_creatDB.Text = "新建数据库";
            this.childButton_creatDB.TextColor = System.Drawing.Color.White;
            this.childButton_creatDB.MouseLeaveEvent += new Nova.Control.ToolBar.ChildButton.MouseLeaveEventDele(this._OnOtherChildButtonClick);
            this.childButton_creatDB.Click += new Nova.Control.ToolBar.ChildButton.ChildButtonClickEventHandle(this.childButton_creatDB_Click);
            // 
            // childButton_cabninetCtrl
            // 
            this.childButton_cabninetCtrl.BackColor = System.Drawing.Color.Transparent;
            this.childButton_cabninetCtrl.DisplayRect = new System.Drawing.Rectangle(1, 0, 38, 59);
            this.childButton_cabninetCtrl.Image = ((System.Drawing.Image)(resources.GetObject("childButton_cabninetCtrl.Image")));
            this.childButton_cabninetCtrl.Location = new System.Drawing.Point(52, -7);
            this.childButton_cabninetCtrl.Name = "childButton_cabninetCtrl";
            this.childButton_cabninetCtrl.Size = new System.Drawing.Size(74, 74);
            this.childButton_cabninetCtrl.Text = "箱体显示";
            this.childButton_cabninetCtrl.TextColor = System.Drawing.Color.White;
            this.childButton_cabninetCtrl.MouseLeaveEvent += new Nova.Control.ToolBar.ChildButton.MouseLeaveEventDele(this._OnOtherChildButtonClick);
            this.childButton_cabninetCtrl.Click += new Nova.Control.ToolBar.ChildButton.ChildButtonClickEventHandle(this.childButton_cabninetCtrl_Click);
            // 
            // childButton_camera
            // 
            this.childButton_camera.BackColor = System.Drawing.Color.Transparent;
            this.childButton_camera.DisplayRect = new System.Drawing.Rectangle(0, 0, 38, 59);
            this.childButton_camera.Image = ((System.Drawing.Image)(resources.GetObject("childButton_camera.Image")));
            this.childButton_camera.Location = new System.Drawing.Point(113, -7);
            this.childButton_camera.MouseOverImageRectangle = new System.Drawing.Rectangle(74, 79, 38, 59);
            this.childButton_camera.Name = "childButton_camera";
            this.childButton_camera.PressedImageRectangle = new System.Drawing.Rectangle(9, 71, 38, 59);
            this.childButton_camera.Size = new System.Drawing.Size(74, 74);
            this.childButton_camera.Text = "     相    机     ";
            this.childButton_camera.TextColor = System.Drawing.Color.White;
            this.childButton_camera.MouseLeaveEvent += new Nova.Control.ToolBar.ChildButton.MouseLeaveEventDele(this._OnOtherChildButtonClick);
            this.childButton_camera.Click += new Nova.Control.ToolBar.ChildButton.ChildButtonClickEventHandle(this.childButton_camera_Click);
            // 
            // childButton_TargetModify
            // 
            this.childButton_TargetModify.BackColor = System.Drawing.Color.Transparent;
            this.childButton_TargetModify.DisplayRect = new System.Drawing.Rectangle(1, 0, 38, 59);
            this.childButton_TargetModify.Image = ((System.Drawing.Image)(resources.GetObject("childButton_TargetModify.Image")));
            this.childButton_TargetModify.Location = new System.Drawing.Point(186, -7);
            this.childButton_TargetModify.Name = "childButton_TargetModify";
            this.childButton_TargetModify.Size = new System.Drawing.Size(74, 74);
            this.childButton_TargetModify.Text = "目标点设置";
            this.childButton_TargetModify.TextColor = System.Drawing.Color.White;
            this.childButton_TargetModify.MouseLeaveEvent += new Nova.Control.ToolBar.ChildButton.MouseLeaveEventDele(this._OnOtherChildButtonClick);
            this.childButton_TargetModify.Click += new Nova.Control.ToolBar.ChildButton.ChildButtonClickEventHandle(this.childButton_TargetModify_Click);
            // 
            // naviPanel1
            // 
            this.naviPanel1.BackColor = System.Drawing.Color.Transparent;
            this.naviPanel1.Controls.Add(this.statusStrip);
            this.naviPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.naviPanel1.Image = ((System.Drawing.Image)(resources.GetObject("naviPanel1.Image")));
            this.naviPanel1.Location = new System.Drawing.Point(0, 616);
            this.naviPanel1.Name = "naviPanel1";
            this.naviPanel1.Size = new System.Drawing.Size(789, 41);
            this.naviPanel1.Text = "naviPanel1";
            this.naviPanel1.TextColor = System.Drawing.Color.Black;
            this.naviPanel1.BackgroundPaintLimit = ((System.Drawing.Rectangle)(resources.GetObject("naviPanel1.BackgroundPaintLimit")));
            // 
            // statusStrip
            // 
            this.statusStrip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.statusStrip.BackColor = System.Drawing.Color.Transparent;
            this.statusStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.statusStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2,
            this.toolStripStatusLabel3,
            this.toolStripStatusLabel4,
            this.toolStripStatusLabel_Camera,
            this.toolStripStatusLabel_ColorGun,
            this.toolStripStatusLabel_BarcodeGun,
            this.toolStripStatusLabel_Corrected,
            this.toolStripStatusLabel_NoCorrect});
            this.statusStrip.Location = new System.Drawing.Point(0, 14);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Padding = new System.Windows.Forms.Padding(1, 0, 3, 0);
            this.statusStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.statusStrip.ShowItemToolTips = true;
            this.statusStrip.Size = new System.Drawing.Size(787, 27);
            this.statusStrip.TabIndex = 5;
            this.statusStrip.MouseHover += new System.EventHandler(this.statusLabel_TimeWaiting_MouseHover);
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.BackColor = System.Drawing.Color.Transparent;
            this.toolStripStatusLabel1.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)(((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)));
            this.toolStripStatusLabel1.Image = global::BriraRia.Cabinet.ImageResource.没有授权;
            this.toolStripStatusLabel1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripStatusLabel1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(70, 22);
            this.toolStripStatusLabel1.Text = " 授权";
            this.toolStripStatusLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolStripStatusLabel1.ToolTipText = "授权信息";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.BackColor = System.Drawing.Color.Transparent;
            this.toolStripStatusLabel2.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)(((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)));
            this.toolStripStatusLabel2.Image = global::BriraRia.Cabinet.ImageResource.NoConn;
            this.toolStripStatusLabel2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripStatusLabel2.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(69, 22);
            this.toolStripStatusLabel2.Text = " LCT";
            this.toolStripStatusLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolStripStatusLabel2.ToolTipText = "箱体显示状态";
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.BackColor = System.Drawing.Color.Transparent;
            this.toolStripStatusLabel3.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)(((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)));
            this.toolStripStatusLabel3.Image = global::BriraRia.Cabinet.ImageResource.NoConn;
            this.toolStripStatusLabel3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripStatusLabel3.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(69, 22);
            this.toolStripStatusLabel3.Text = " PLC";
            this.toolStripStatusLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolStripStatusLabel3.ToolTipText = "PLC连接状态";
            // 
            // toolStripStatusLabel4
            // 
            this.toolStripStatusLabel4.BackColor = System.Drawing.Color.Transparent;
            this.toolStripStatusLabel4.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)(((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)));
            this.toolStripStatusLabel4.Image = global::BriraRia.Cabinet.ImageResource.Yes;
            this.toolStripStatusLabel4.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripStatusLabel4.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
            this.toolStripStatusLabel4.Size = new System.Drawing.Size(84, 22);
            this.toolStripStatusLabel4.Text = " 箱体显示";
            this.toolStripStatusLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolStripStatusLabel4.ToolTipText = "箱体显示状态";
            // 
            // toolStripStatusLabel_Camera
            // 
            this.toolStripStatusLabel_Camera.BackColor = System.Drawing.Color.Transparent;
            this.toolStripStatusLabel_Camera.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)(((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)));
            this.toolStripStatusLabel_Camera.Image = global::BriraRia.Cabinet.ImageResource.NoConn;
            this.toolStripStatusLabel_Camera.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripStatusLabel_Camera.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripStatusLabel_Camera.Name = "toolStripStatusLabel_Camera";
            this.toolStripStatusLabel_Camera.Size = new System.Drawing.Size(70, 22);
            this.toolStripStatusLabel_Camera.Text = " 相机";
            this.toolStripStatusLabel_Camera.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolStripStatusLabel_Camera.ToolTipText = "相机链接状态";
            // 
            // toolStripStatusLabel_ColorGun
            // 
            this.toolStripStatusLabel_ColorGun.BackColor = System.Drawing.Color.Transparent;
            this.toolStripStatusLabel_ColorGun.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)(((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)));
            this.toolStripStatusLabel_ColorGun.Image = global::BriraRia.Cabinet.ImageResource.NoConn;
            this.toolStripStatusLabel_ColorGun.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripStatusLabel_ColorGun.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripStatusLabel_ColorGun.Name = "toolStripStatusLabel_ColorGun";
            this.toolStripStatusLabel_ColorGun.Size = new System.Drawing.Size(82, 22);
            this.toolStripStatusLabel_ColorGun.Text = " 测色仪";
            this.toolStripStatusLabel_ColorGun.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolStripStatusLabel_ColorGun.ToolTipText = "测色仪链接状态";
            // 
            // toolStripStatusLabel_BarcodeGun
            // 
            this.toolStripStatusLabel_BarcodeGun.BackColor = System.Drawing.Color.Transparent;
            this.toolStripStatusLabel_BarcodeGun.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)(((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)));
            this.toolStripStatusLabel_BarcodeGun.Image = global::BriraRia.Cabinet.ImageResource.NoConn;
            this.toolStripStatusLabel_BarcodeGun.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripStatusLabel_BarcodeGun.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripStatusLabel_BarcodeGun.Name = "toolStripStatusLabel_BarcodeGun";
            this.toolStripStatusLabel_BarcodeGun.Size = new System.Drawing.Size(82, 22);
            this.toolStripStatusLabel_BarcodeGun.Text = " 条形码";
            this.toolStripStatusLabel_BarcodeGun.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolStripStatusLabel_BarcodeGun.ToolTipText = "条码枪链接状态";
            // 
            // toolStripStatusLabel_Corrected
            // 
            this.toolStripStatusLabel_Corrected.BackColor = System.Drawing.Color.Transparent;
            this.toolStripStatusLabel_Corrected.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)(((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)));
            this.toolStripStatusLabel_Corrected.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripStatusLabel_Corrected.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripStatusLabel_Corrected.Name = "toolStripStatusLabel_Corrected";
            this.toolStripStatusLabel_Corrected.Size = new System.Drawing.Size(82, 22);
            this.toolStripStatusLabel_Corrected.Text = " 已校正";
            this.toolStripStatusLabel_Corrected.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolStripStatusLabel_Corrected.ToolTipText = "已校正状态";
            // 
            // toolStripStatusLabel_NoCorrect
            // 
            this.toolStripStatusLabel_NoCorrect.BackColor = System.Drawing.Color.Transparent;
            this.toolStripStatusLabel_NoCorrect.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)(((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)));
            this.toolStripStatusLabel_NoCorrect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripStatusLabel_NoCorrect.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripStatusLabel_NoCorrect.Name = "toolStripStatusLabel_NoCorrect";
            this.toolStripStatusLabel_NoCorrect.Size = new System.Drawing.Size(82, 22);
            this.toolStripStatusLabel_NoCorrect.Text = " 未校正";
            this.toolStripStatusLabel_NoCorrect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolStripStatusLabel_NoCorrect.ToolTipText = "未校正状态";
            // 
            // cainetPreOrNext
            // 
            this.cainetPreOrNext.CurDisplayCabinetCol = 1;
            this.cainetPreOrNext.CurDisplayCabinetRow = 1;
            this.cainetPreOrNext.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cainetPreOrNext.Location = new System.Drawing.Point(0, 488);
            this.cainetPreOrNext.Name = "cainetPreOrNext";
            this.cainetPreOrNext.Size = new System.Drawing.Size(789, 47);
            this.cainetPreOrNext.TabIndex = 1;
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Form_Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.ClientSize = new System.Drawing.Size(789, 657);
            this.Controls.Add(this.panel_container);
            this.Controls.Add(this.cainetPreOrNext);
            this.Controls.Add(this.naviPanel1);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.DoubleBuffered = true;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "Form_Main";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BriraRia-Cabinet Ver3.0";
            this.Activated += new System.EventHandler(this.Form_Main_Activated);
            this.Deactivate += new System.EventHandler(this.Form_Main_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_main_FormClosing);
            this.Load += new System.EventHandler(this.Form_main_Load);
            this.LocationChanged += new System.EventHandler(this.Form_Main_LocationChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form_Main_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Form_Main_KeyPress);
            this.MouseCaptureChanged += new System.EventHandler(this.Form_Main_MouseCaptureChanged);
            this.panel2.ResumeLayout(false);
            this.navigatePanel_Help.ResumeLayout(false);
            this.navigatePanel_language.ResumeLayout(false);
            this.naviPanel_Tools.ResumeLayout(false);
            this.navigatePanel_correct.ResumeLayout(false);
            this.navigatePanel_parasSet.ResumeLayout(false);
            this.naviPanel_Authorization.ResumeLayout(false);
            this.navigatePanel_measureDeviceSet.ResumeLayout(false);
            this.navigatePanel_correctPrepare.ResumeLayout(false);
            this.naviPanel1.ResumeLayout(false);
            this.naviPanel1.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Docked at the bottom; the target-setting handlers resize it to 588x615 while a target is
        /// being set and back to 588x559 afterwards.
        /// </summary>
        private System.Windows.Forms.Panel panel_container;
        private System.Windows.Forms.Panel panel2;
        private Nova.Control.ToolBar.NavigateToolBar navigateToolBar1;
        private Nova.Control.ToolBar.NaviPanel navigatePanel_correctPrepare;
        private Nova.Control.ToolBar.NaviPanel navigatePanel_measureDeviceSet;
        private Nova.Control.ToolBar.NaviPanel navigatePanel_parasSet;
        private Nova.Control.ToolBar.NaviPanel navigatePanel_correct;
        private Nova.Control.ToolBar.NaviPanel navigatePanel_language;
        private Nova.Control.ToolBar.ChildButton childButton_creatDB;
        private Nova.Control.ToolBar.ChildButton childButton_cabninetCtrl;
        private Nova.Control.ToolBar.ChildButton childButton_camera;
        private Nova.Control.ToolBar.ChildButton childButton_lightGun;
        private Nova.Control.ToolBar.ChildButton childButton_correct;
        private Nova.Control.ToolBar.ChildButton childButton_chinese;
        private Nova.Control.ToolBar.ChildButton childButton_english;
        private Nova.Control.ToolBar.ChildButton childButton_cabRecordManage;
        private Nova.Control.ToolBar.ChildButton childButton_measImage;
        private Nova.Control.ToolBar.NaviPanel naviPanel1;
        private Nova.Control.ToolBar.NaviPanel navigatePanel_Help;
        private Nova.Control.ToolBar.ChildButton cbAbout;
        private Nova.Control.ToolBar.NaviPanel naviPanel_Tools;
        private Nova.Control.ToolBar.ChildButton childButton_PublicColorGamut;
        private Nova.Control.ToolBar.ChildButton childButton_BarcodeGun;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel4;
        private Nova.Control.ToolBar.ChildButton childButton_DataAnalysis;
        /// <summary>
        /// Starts at row 1, column 1; it is hidden when target setting starts and shown again when
        /// it ends.
        /// </summary>
        private CainetPreOrNextUserControl cainetPreOrNext;
        private Nova.Control.ToolBar.NaviPanel naviPanel_Authorization;
        private Nova.Control.ToolBar.ChildButton childButton_AuthorizationManage;
        private Nova.Control.ToolBar.ChildButton childButton_CabinetToCabinet;
        private Nova.Control.ToolBar.ChildButton childButton_CabinetParam;
        private Nova.Control.ToolBar.ChildButton childButton_CorrectParam;
        private Nova.Control.ToolBar.ChildButton childButton_TargetView;
        private Nova.Control.ToolBar.ChildButton childButton_CabinetToScreen;
        private Nova.Control.ToolBar.ChildButton childButton_koKR;
        private Nova.Control.ToolBar.ChildButton childButton_ModuleCorrect;
        private Nova.Control.ToolBar.ChildButton childButton_MeasureTemprature;
        /// <summary>
        /// Laid out with a 1000 ms interval but not enabled; only a successful license check turns
        /// it on, and that check first changes the interval to 120000 ms.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_Camera;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_ColorGun;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_BarcodeGun;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_Corrected;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_NoCorrect;
        private Nova.Control.ToolBar.ChildButton childButton_PLC;
        private Nova.Control.ToolBar.ChildButton childButton_TargetModify;

        /// <summary>
        /// Static reference to the toolbar, assigned in the constructor right after
        /// InitializeComponent so that code without a form reference can reach it.
        /// </summary>
        public static Nova.Control.ToolBar.NavigateToolBar ToolBar;

        private Nova.Control.ToolBar.ChildButton _curSelectedChildBtn;//当前按下的按钮
        private DateTime _lastEnterCodeTime;

        public static int _x = 0;
        public static int _y = 0;

        private bool _isLoadOver = false;

        /// <summary>
        /// Set outside this code; DisconnectedLCT closes it if it is still visible when the LCT
        /// link drops.
        /// </summary>
        private Form_CabinetImageCtrl _formCabControl;
        /// <summary>
        /// A single delegate wrapping ShowCabImgCtrlForm, handed to the Net, Correct, record and
        /// module-correct tabs so that each of them opens the window through the same method.
        /// </summary>
        private CabImgCtrlDelegate _cabImgCtrlDelegate;
        private int _cabImageColorIndex;
        
        //记录键盘DunlyButton被按下的时间
        private List<int> keyDownNum = new List<int>();
        private DateTime _lastEnterCharTime;
        private List<Keys> _KeyDownData= new List<Keys>();
        private int _cabImageIntensity = 30;
        private bool _cabImageIsCorrectedEnabled = true;

        #region   切换NaviPanel中childbuttons

        /// <summary>
        /// Each tab is created once in the constructor; _tabCorrect and _tab_MeasureTemprature are
        /// public static so other classes can reach them without holding the form.
        /// </summary>
        private Tab_CreatDB _tabCreatDB;
        private Tab_Net _tabControl;
        private Tab_Camera _tabCamera;
        private Tab_Colorimeter _tabLightGun;
        private Tab_CabParas _tabCabinetParas;
        private Tab_CorrectParas _tabCorretParasSet;
        private Tab_Equipment _tab_Equipment;
        public static Tab_Correct _tabCorrect;
        private Tab_ReacordManage _tabReacordManage;
        private Tab_DBSwitcher _tabDBSwitcher;
        private Tab_MeasureImage _tabMeaImg;
        private Tab_HighSetting _tabHighSetting;
        private Tab_MeasureValue _tab_MeasureValue;
        private Tab_BarcodeGun _tab_BarcodeGun;
        private Tab_Authorization _tab_Authorization;
        private Tab_ClearDifference _tab_ClearDifference;
        private Tab_ModuleCorrect _tabModuleCorrect;
        private UserControlTabType _currentUserControlTabType;
        public static Tab_MeasureTemprature _tab_MeasureTemprature;
        private Tab_TargetSettingStep _tabTargetSettingStep;

        private bool _isCabinetPreOrNextSet = false;

        #endregion
      
        /// <summary>
        /// 文件目录
        /// </summary>
        public static string[] DataBaseFiles;

        /// <summary>
        /// 回退密码
        /// </summary>
        public static string PassWord;

        /// <summary>
        /// Set to this in the constructor, so it refers to the most recently constructed main form.
        /// </summary>
        public static Form_Main mainform;

        private bool _isSetTablsVisible = false;

        /// <summary>
        /// Added to BindingParas in the constructor; the handlers cast BindingParas.List[0] to
        /// CabinetParasData, so the first entry of that list must always be of this type.
        /// </summary>
        private CabinetParasData _parasSerializer = new CabinetParasData();

        // 屏体仿真生效时间
        public static TimeData MyTimeData;

        public static CorrectionFunctionConfig  LCTConfig ;

        //屏体焦距变化提示框
        private frmMessageReceived frmMessageReceived = null;
        private bool _isShow = false;
        public bool _isShowAvChangeMessage = false;
        #region//授权错误提示
        /// <summary>
        /// Default warning texts that _tabControl_BeginAuthorCheckEvent picks from, according to
        /// why the license check failed.
        /// </summary>
        private  string str_Warning = "警告";
        private string str_NoAuthoredFile = "授权文件不存在，软件无法正常运行！";
        private string str_NoDog = "未检测到加密狗，软件无法正常运行！";
        private string str_AuthorizedFileDestroied = "授权文件已损坏，软件无法正常运行！";

        private string str_AuthorizedFileNoMatch = "授权文件不匹配，软件无法正常运行！";

        private string str_AvChange = "检测到相机焦距变化，请新建数据库，重新分析饱和度并继续后续箱体校正";

        private string _strParam = "";
        #endregion
        #region //Camera

        /// <summary>
        /// Static device objects shared with other classes. The constructor creates the barcode
        /// gun, the thermometer and, when automatic equipment is enabled, the PLC object; it leaves
        /// the camera fields as they are.
        /// </summary>
        public static IBarcodeGunControl IBarcodeGunControl = null;

        public static IRedThermometricInstrument IRedThermometricInstrumentObj = null;

        public static ICameraController CameraController = null;

        public static CameraCtrl.ICameraInfo CameraInfo = null;
        #region //PLC

        public static IPLCStation AutoDevice_PLC = null;
        #endregion

        #endregion

        //配置文件保存地址
        public static DataAccessor ConfigDataAccessor = null;

        /// <summary>
        /// 配置文件数据
        /// </summary>
        public static SysInfo SysData;
        public static Dictionary<string, string> ConfigDic;

        public static LCT3Lib.GetDisplayInfoEventArgs GetDisplayInfo;

        /// <summary>
        /// Win32 call that returns the handle of the window that currently has keyboard focus.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32", EntryPoint = "GetForegroundWindow")]
        public static extern Int64 GetForegroundWindow();  //获取焦点窗口

        /// <summary>
        /// Created together with the form, before any error has occurred.
        /// </summary>
        private Nova.Diagnostics.Form_ErrorNotice ErrorNoticeDlg = new Nova.Diagnostics.Form_ErrorNotice();

        #region //界面上的常用参数
        /// <summary>
        /// Prefix of the window title, which is rebuilt from this text each time a database or
        /// project is opened or created.
        /// </summary>
        private string _strNameVersion = "BriraRia-Cabinet 2012 V1.2.2";
        #endregion

        frmBatchColorGamut frmBatchColorGamut = new frmBatchColorGamut();

        /// <summary>
        /// Order matters here. The toolbar controls must exist before the config checks remove
        /// buttons, and each tab must exist before its events are wired. Every AppSettings key read
        /// here must be present, because ToString is called on the returned value and a missing key
        /// returns null.
        /// </summary>
        public Form_Main(bool isTest)
        {
            InitializeComponent();
            ToolBar = navigateToolBar1;
            IsSelfTest = isTest;
            mainform = this;
            // Configuration data is read and written through an XML formatter bound to
            // SysInfo.StrFileName.
            ConfigDataAccessor = new DataAccessor(FormatterCreator.CreateFormatter(FormatterCreator.FormatType.Xml), SysInfo.StrFileName);
            BindingParas.Add(_parasSerializer);
            _cabImgCtrlDelegate = new CabImgCtrlDelegate(ShowCabImgCtrlForm);

            Nova.Correct.RedThermometricInstrumentManage.Creator thermometerCreator = new Nova.Correct.RedThermometricInstrumentManage.RedThermometricInstrumentFactory.RedThermometricInstrumentFactory();
            IRedThermometricInstrumentObj = thermometerCreator.CreateRedThermometricInstrumentFactory();
            // Only the exact value "1" keeps the temperature button; any other value, including an
            // empty one, removes it from the device panel.
            string showTempratureMenu = ConfigurationManager.AppSettings["IsShowLEDTempratureMenu"].ToString();
            if (!"1".Equals(showTempratureMenu))
            {
                navigatePanel_measureDeviceSet.childBtnCollection.Remove(childButton_MeasureTemprature);
            }

            // Any value other than "0" enables automatic equipment. Because the PLC field is
            // static, an existing instance is reused and a new one is created only when none
            // exists.
            IsSuppotAutoEquipment = !"0".Equals(ConfigurationManager.AppSettings["AutoDevice"].ToString());
            if (IsSuppotAutoEquipment)
            {
                if (AutoDevice_PLC == null)
                {
                    Nova.Correct.AutoEquipmentMoudle.Creator plcCreator = new PLCStationFactory();
                    AutoDevice_PLC = plcCreator.CreatePLCFactory();
                }
            }
            else
            {
                navigatePanel_measureDeviceSet.childBtnCollection.Remove(childButton_PLC);
            }

            // The barcode gun class is chosen at run time: the NameSpace setting names the
            // assembly to load and the Class setting names the full type to create. If
            // CreateInstance finds no such type it returns null, so the field stays null; a type
            // that does not implement IBarcodeGunControl makes the cast throw.
            IBarcodeGunControl = (IBarcodeGunControl)System.Reflection.Assembly.Load(ConfigurationManager.AppSettings["NameSpace"]).CreateInstance(ConfigurationManager.AppSettings["Class"]);
            _CompanyID = ConfigurationManager.AppSettings["CompanyID"].ToString();
            // Big cabinet correction stays on unless the setting is exactly "False" (the
            // comparison is case-sensitive); when it is off, the target setting button is removed.
            _BigCabinetCorrect = !"False".Equals(ConfigurationManager.AppSettings["BigCabinetCorect"].ToString());
            if (!_BigCabinetCorrect)
            {
                navigatePanel_correctPrepare.childBtnCollection.Remove(childButton_TargetModify);
            }

            // Tabs share handlers: the create-database, correct-parameter and correct tabs all
            // raise ShowNeedRecorrectList into _tabCreatDB_ShowNeedRecorrectList, and therefore
            // all end in ShowRecorrect.
            _tabCreatDB = new Tab_CreatDB();
            _tabCreatDB.NewDBFileEvent += new DatabaseFileChangedHandler(_tabCreatDB_NewDBFileEvent);
            _tabCreatDB.OpenDBFileEvent += new DatabaseFileChangedHandler(_tabCreatDB_OpenDBFileEvent);
            _tabCreatDB.SaveSoftwareParas += new EventHandler(_tabCreatDB_SaveSoftwareParas);
            _tabCreatDB.ShowNeedRecorrectList += new EventHandler(_tabCreatDB_ShowNeedRecorrectList);
            _tabCreatDB.CorrectModeChangedEvent += new CorrectModeChangedEventHandler(_tabCreatDB_CorrectModeChangedEvent);

            _tabControl = new Tab_Net(_cabImgCtrlDelegate);
            _tabControl.ReAnalyzeSaturationEvent += new EventHandler(_tabControl_ReAnalyzeSaturationEvent);
            _tabControl.BeginAuthorCheckEvent += new Tab_Net.BeginAuthorCheckDEL(_tabControl_BeginAuthorCheckEvent);

            _tabCamera = new Tab_Camera();
            _tabCamera.connectCameraSucesseed += new ConnectCameraSucesseed(connectCameraSucesseed);
            _tabCamera.SaveSoftwareParas += new EventHandler(_tabCamera_SaveSoftwareParas);

            _tabLightGun = new Tab_Colorimeter();
            _tabLightGun.OriginalGunChangedEvent += new EventHandler(_tabLightGun_OriginalGunChangedEvent);
            _tabLightGun.SetUserControlTabVisbleEvent += new SetUserControlTabVisbleDel(_tabLightGun_SetUserControlTabVisbleEvent);

            _tabCabinetParas = new Tab_CabParas();
            _tabCorretParasSet = new Tab_CorrectParas();
            _tabCorretParasSet.ShowNeedRecorrectList += new EventHandler(_tabCreatDB_ShowNeedRecorrectList);

            _tab_Equipment = new Tab_Equipment();
            _tab_Equipment.SaveSoftwareParas += new EventHandler(_tabEquipment_SaveSoftwareParas);

            // The correct tab also requests tab switches through the colorimeter tab's handler,
            // which moves the call onto the UI thread.
            _tabCorrect = new Tab_Correct(_cabImgCtrlDelegate);
            _tabCorrect.RecordCoefsUpLoadCompletedEvent += new RecordCoefsUpLoadCompletedEventHandler(_tabCorrect_RecordCoefsUpLoadCompletedEvent);
            _tabCorrect.DBWriteCoefsEndedEvent += new EventHandler(_tabCorrect_DBWriteCoefsEndedEvent);
            _tabCorrect.NeedCreatNewDataBaseEvent += new EventHandler(_tabCorrect_NeedCreatNewDataBaseEvent);
            _tabCorrect.ShowNeedRecorrectList += new EventHandler(_tabCreatDB_ShowNeedRecorrectList);
            _tabCorrect.SetUserControlTabVisbleEvent += new SetUserControlTabVisbleDel(_tabLightGun_SetUserControlTabVisbleEvent);
            _tabCorrect.SaveSoftwareParas += new EventHandler(_tabCorrect_SaveSoftwareParas);

            _tabReacordManage = new Tab_ReacordManage(_cabImgCtrlDelegate);
            _tabDBSwitcher = new Tab_DBSwitcher();
            _tabMeaImg = new Tab_MeasureImage();
            _tabHighSetting = new Tab_HighSetting();
            _tab_MeasureValue = new Tab_MeasureValue();
            _tab_BarcodeGun = new Tab_BarcodeGun();
            _tab_MeasureValue.OriginalGunChangedEvent += new EventHandler(_tabLightGun_OriginalGunChangedEvent);
            _tab_Authorization = new Tab_Authorization();
            _tab_ClearDifference = new Tab_ClearDifference();
            _tab_MeasureTemprature = new Tab_MeasureTemprature();
            _tabTargetSettingStep = new Tab_TargetSettingStep();
            _tabTargetSettingStep.SetTargetOverEvent += new EventHandler(_tabTargetSettingStep_SetTargetOverEvent);
            _tabTargetSettingStep.SetTargetStartEvent += new EventHandler(_tabTargetSettingStep_SetTargetStartEvent);
            _tabModuleCorrect = new Tab_ModuleCorrect(_cabImgCtrlDelegate);

            // These are static events, so once subscribed they keep a reference to this form.
            DBOperation.DBCloseEvent += new EventHandler(DBOperation_DBCloseEvent);
            LCTCorrection.DisconnectedLCT += new EventHandler(DisconnectedLCT);
            ((CabinetParasData)BindingParas.List[0]).Cr2FileSavePath = StrFileFloder;

            // Row and column come from the config file and are assigned only when TryParse
            // succeeds. For example, CabinetRow="abc" leaves the parameter object's CabinetRow
            // unchanged.
            string configValue = ConfigurationManager.AppSettings["CabinetRow"].ToString();
            int cabinetRow = 1;
            if (int.TryParse(configValue, out cabinetRow))
            {
                ((CabinetParasData)BindingParas.List[0]).CabinetRow = cabinetRow;
            }
            configValue = ConfigurationManager.AppSettings["CabinetCol"].ToString();
            int cabinetCol = 1;
            if (int.TryParse(configValue, out cabinetCol))
            {
                ((CabinetParasData)BindingParas.List[0]).CabinetCol = cabinetCol;
            }

            // The global exception hooks are installed last, after every tab exists, and route
            // exceptions to the form's UI and non-UI handlers.
            Nova.Diagnostics.ExceptionHandle.InitializeNonUIUnhandledExceptionHandler();
            Nova.Diagnostics.ExceptionHandle.UIExceptionEvent += new Nova.Diagnostics.ExceptionHandle.ExceptionEventHandler(UIExceptionEventHandler);
            Nova.Diagnostics.ExceptionHandle.NonUIExceptionEvent += new Nova.Diagnostics.ExceptionHandle.ExceptionEventHandler(NonUIExceptionEventHandler);
        }

        /// <summary>
        /// When the Net tab asks for saturation to be analyzed again, the camera tab is shown.
        /// </summary>
        private void _tabControl_ReAnalyzeSaturationEvent(object sender, EventArgs e)
        {
            SetTabsVisible(UserControlTabType.Camera);
        }

        /// <summary>
        /// The correct, camera and equipment tabs all save with false; only the create-database tab
        /// passes true.
        /// </summary>
        private void _tabCorrect_SaveSoftwareParas(object sender, EventArgs e)
        {
            SaveSoftwareParasToDB(false);
        }

        private void _tabCamera_SaveSoftwareParas(object sender, EventArgs e)
        {
            SaveSoftwareParasToDB(false);
        }

        private void _tabEquipment_SaveSoftwareParas(object sender, EventArgs e)
        {
            SaveSoftwareParasToDB(false);
        }

        /// <summary>
        /// Start of target setting: the content panel grows to 588x615, the cabinet navigator is
        /// hidden, and IsSettingTarget is set to false until the end handler sets it to true again.
        /// </summary>
        private void _tabTargetSettingStep_SetTargetStartEvent(object sender, EventArgs e)
        {
            ((CabinetParasData)BindingParas.List[0]).IsSettingTarget = false;
            panel_container.Size = new Size(588, 615);
            cainetPreOrNext.Visible = false;
        }

        /// <summary>
        /// End of target setting: the 588x559 panel is restored and the navigator shown. One-by-one
        /// gauging is forced off if no colorimeter is carried or if the correction mode is camera;
        /// either condition alone is enough.
        /// </summary>
        private void _tabTargetSettingStep_SetTargetOverEvent(object sender, EventArgs e)
        {
            CabinetParasData paras = (CabinetParasData)BindingParas.List[0];
            paras.IsSettingTarget = true;
            panel_container.Size = new Size(588, 559);
            cainetPreOrNext.Visible = true;
            if (!paras.IsCarryColorimeter || paras.CorrectCabinetMode == CorrectCabinetMode.Camera)
            {
                paras.UseGaugeOnebyOne = false;
            }
        }

        /// <summary>
        /// Raised by the colorimeter and correct tabs, possibly from another thread. Invoke
        /// re-enters this method on the UI thread, and the outer call returns, so SetTabsVisible
        /// runs once and only on the UI thread.
        /// </summary>
        private void _tabLightGun_SetUserControlTabVisbleEvent(object sender, UserControlTabType userControlTabType)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new SetUserControlTabVisbleDel(_tabLightGun_SetUserControlTabVisbleEvent), new object[] { sender, userControlTabType });
                return;
            }
            SetTabsVisible(userControlTabType);
        }

        private void _tabCorrect_NeedCreatNewDataBaseEvent(object sender, EventArgs e)
        {
            SetTabsVisible(UserControlTabType.CreatDB);
        }

        private void _tabLightGun_OriginalGunChangedEvent(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// When a database closes, the record tab and the database switcher tab both drop the
        /// details they hold about it.
        /// </summary>
        private void DBOperation_DBCloseEvent(object sender, EventArgs e)
        {
            _tabReacordManage.ClearClosedDBInfo();
            _tabDBSwitcher.ClearClosedDBInfo();
        }

        /// <summary>
        /// Runs when the LCT link drops, possibly off the UI thread, so it first re-invokes itself
        /// on the UI thread. It marks the link as down, closes the cabinet image window, disables
        /// the Net tab's controls and warns the user unless the main form is closing. Any exception
        /// is written to the error log and not rethrown.
        /// </summary>
        private void DisconnectedLCT(object sender, EventArgs e)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new EventHandler(DisconnectedLCT), new object[] { sender, e });
                    return;
                }
                IsLCTConnected = false;
                if (_formCabControl != null && _formCabControl.Visible)
                {
                    _formCabControl.Close();
                }
                _tabControl.SetCtrlsEnabledWhenLCTDisconn();
                if (!BClosingMainForm)
                {
                    // Texts come from the localized _infoTable under lower-case keys; if the table
                    // or a key is missing, the built-in default text is kept.
                    if (_infoTable != null && _infoTable.Contains("str_TitleInfo".ToLower()))
                    {
                        str_TitleInfo = (string)_infoTable["str_TitleInfo".ToLower()];
                    }
                    string message = "与LCT断开连接！";
                    if (_infoTable != null && _infoTable.Contains("str_LctDisCon".ToLower()))
                    {
                        message = (string)_infoTable["str_LctDisCon".ToLower()];
                    }
                    Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this, message, str_TitleInfo, MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Warning);
                }
            }
            catch (Exception ex)
            {
                Nova.Correct.Log.ErrMessageWrite.OutputErrorString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:" + ex.ToString());
            }
        }

        /// <summary>
        /// Turns LCT correction on or off; any non-zero return code counts as failure and shows a
        /// warning.
        /// </summary>
        private void formCabCtrl_EnableCorrectChangedEvent(object sender, bool enableCorrect)
        {
            long result = LCTCorrection.LCT3_EnableCorrection(enableCorrect);
            if (result != 0)
            {
                if (_infoTable != null && _infoTable.Contains("str_TitleInfo".ToLower()))
                {
                    str_TitleInfo = (string)_infoTable["str_TitleInfo".ToLower()];
                }
                string message = "校正开启失败！";
                if (_infoTable != null && _infoTable.Contains("str_openCorrectFailed".ToLower()))
                {
                    message = (string)_infoTable["str_openCorrectFailed".ToLower()];
                }
                Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this, message, str_TitleInfo, MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Warning);
            }
        }

        /// <summary>
        /// Does nothing until the cabinet size has been set. Otherwise it asks the LCT to show the
        /// current zone; the end coordinates are inclusive, so PixelBegCol 0 with PixelColCount 128
        /// gives an end column of 127.
        /// </summary>
        private void formCabCtrl_CabinetImageCtrlEvent(object sender, CabinetImageInfoArgs args)
        {
            if (!IsCabSizeSetted)
            {
                return;
            }
            long result = LCTCorrection.LCT3_SetDisplaySection(CurrentZone.PixelBegCol,
                                                               CurrentZone.PixelBegRow,
                                                               CurrentZone.PixelBegCol + CurrentZone.PixelColCount - 1,
                                                               CurrentZone.PixelBegRow + CurrentZone.PixelRowCount - 1,
                                                               args.Intensity,
                                                               args.ColorIndex,
                                                               0);
            if (result != 0)
            {
                if (_infoTable != null && _infoTable.Contains("str_TitleInfo".ToLower()))
                {
                    str_TitleInfo = (string)_infoTable["str_TitleInfo".ToLower()];
                }
                string message = "发送显示区域命令失败";
                if (_infoTable != null && _infoTable.Contains("str_SetDisFailed".ToLower()))
                {
                    message = (string)_infoTable["str_SetDisFailed".ToLower()];
                }
                Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this, message, str_TitleInfo, MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Warning);
            }
        }

        /// <summary>
        /// Handles an opened database or project. It returns at once if both names are empty, and
        /// reloads parameters from the database only when args.IsLoadParam is set, before the title
        /// and the project directory are updated.
        /// </summary>
        private void _tabCreatDB_OpenDBFileEvent(string databaseFileName, DataFileEventArgs args)
        {
            if (string.IsNullOrEmpty(args.DatabaseName) && string.IsNullOrEmpty(args.ProjectName))
            {
                return;
            }
            DataBaseFileName = databaseFileName;
            CabinetErrLogInfoNum = new Nova.Correct.Application.CabinetErrLogInfoNum();
            if (args.IsLoadParam)
            {
                LoadParasFromDB();
            }
            // A LoadFileMode other than these two leaves the title, the project name and the
            // directory unchanged.
            switch (args.LoadFileMode)
            {
                case LoadFileMode.DataBaseFile:
                    this.Text = _strNameVersion + " - " + Path.GetFileName(args.DatabaseName);
                    StrProjectName = "";
                    // The project directory sits beside the file and takes the file's name without
                    // its extension; for example, C:\data\screen.db gives C:\data\screen.
                    ProjectDirectory = Path.Combine(Path.GetDirectoryName(args.DatabaseName), Path.GetFileNameWithoutExtension(args.DatabaseName));
                    break;
                case LoadFileMode.ProjectFile:
                    this.Text = _strNameVersion + " - " + Path.GetFileName(args.ProjectName);
                    StrProjectName = args.ProjectName;
                    ProjectDirectory = Path.Combine(Path.GetDirectoryName(args.ProjectName), Path.GetFileNameWithoutExtension(args.ProjectName));
                    break;
            }
            ShowRecorrect();
            IsReLoadDB = true;
            _tabCamera.CheckCameraParasAndTitle();
        }

        /// <summary>
        /// Handles a newly created database or project. Unlike the open handler it has no
        /// empty-name check, always resets the pre-correct label, and at the end resets the pixel
        /// column and row to 1.
        /// </summary>
        private void _tabCreatDB_NewDBFileEvent(string databaseFileName, DataFileEventArgs args)
        {
            DataBaseFileName = databaseFileName;
            CabinetErrLogInfoNum = new Nova.Correct.Application.CabinetErrLogInfoNum();
            _tabCorrect.SetPreCorrectLableInfo(false);
            switch (args.LoadFileMode)
            {
                case LoadFileMode.DataBaseFile:
                    this.Text = _strNameVersion + " - " + Path.GetFileName(args.DatabaseName);
                    StrProjectName = "";
                    ProjectDirectory = Path.Combine(Path.GetDirectoryName(args.DatabaseName), Path.GetFileNameWithoutExtension(args.DatabaseName));
                    break;
                case LoadFileMode.ProjectFile:
                    this.Text = _strNameVersion + " - " + Path.GetFileName(args.ProjectName);
                    StrProjectName = args.ProjectName;
                    ProjectDirectory = Path.Combine(Path.GetDirectoryName(args.ProjectName), Path.GetFileNameWithoutExtension(args.ProjectName));
                    break;
            }
            ShowRecorrect();
            IsReLoadDB = true;
            ((CabinetParasData)BindingParas.List[0]).PixelCol = 1;
            ((CabinetParasData)BindingParas.List[0]).PixelRow = 1;
        }

        /// <summary>
        /// UpdateButtonUse must run before CorrectType is assigned, because it compares the new
        /// type with the current one and rebuilds the toolbar only when they differ. In module mode
        /// a linear gamma table is sent if the LCT is connected, and the recorrect view is closed;
        /// in every other mode it is shown.
        /// </summary>
        private void _tabCreatDB_CorrectModeChangedEvent(object sender, CorrectModeChangedEventArgs args)
        {
            UpdateButtonUse(args.CorrectType);
            CorrectType = args.CorrectType;
            ((CabinetParasData)BindingParas.List[0]).CorrectType = CorrectType;
            if (CorrectType == CorrectType.Module)
            {
                if (LCTCorrection.IsConnect)
                {
                    GammaInfo gammaInfo = new GammaInfo();
                    gammaInfo.GammaValue = 10f;
                    gammaInfo.GammaTable = ComputeGamma(1d);
                    LCTCorrection.LCT3_SetGamma(gammaInfo);
                }
                CloseReCorrect();
                return;
            }
            ShowRecorrect();
        }

        /// <summary>
        /// Builds 256 gamma entries of 16 bits each, low byte first, in 512 bytes. Each entry is
        /// (i/255)^gammaValue scaled to 65535 and truncated by the cast; with gammaValue 1, i=0
        /// gives 0 and i=255 gives 65535, stored as 0xFF, 0xFF.
        /// </summary>
        private byte[] ComputeGamma(double gammaValue)
        {
            byte[] gammaTable = new byte[512];
            ushort value = 0;
            for (int i = 0; i < 256; i++)
            {
                value = (ushort)(Math.Pow(i / 255d, gammaValue) * 65535d);
                gammaTable[2 * i] = (byte)value;
                gammaTable[2 * i + 1] = (byte)(value >> 8);
            }
            return gammaTable;
        }

        /// <summary>
        /// Module mode removes the parameter panel and the cabinet-specific buttons and adds the
        /// module correct button. Cabinet mode puts them back. Nothing changes when the type
        /// already equals CorrectType, so repeating a call does not add or remove buttons twice.
        /// </summary>
        private void UpdateButtonUse(CorrectType correctType)
        {
            switch (correctType)
            {
                case CorrectType.Module:
                    if (correctType != CorrectType)
                    {
                        navigatePanel_parasSet.childBtnCollection.Remove(childButton_CabinetParam);
                        navigatePanel_parasSet.childBtnCollection.Remove(childButton_CorrectParam);
                        navigatePanel_measureDeviceSet.childBtnCollection.Remove(childButton_lightGun);
                        navigatePanel_measureDeviceSet.childBtnCollection.Remove(childButton_BarcodeGun);
                        navigateToolBar1.toolBarContainer.PanelCollection.Remove(navigatePanel_parasSet);
                        navigatePanel_correct.childBtnCollection.Remove(childButton_correct);
                        navigatePanel_correct.childBtnCollection.Remove(childButton_cabRecordManage);
                        navigatePanel_correct.childBtnCollection.Add(childButton_ModuleCorrect);
                    }
                    break;
                case CorrectType.Cabinet:
                    if (correctType != CorrectType)
                    {
                        // The panel list is cleared first and rebuilt in a fixed order, so the
                        // parameter panel removed in module mode returns without any panel
                        // appearing twice.
                        navigateToolBar1.toolBarContainer.PanelCollection.Clear();
                        navigateToolBar1.toolBarContainer.PanelCollection.Add(navigatePanel_correctPrepare);
                        navigateToolBar1.toolBarContainer.PanelCollection.Add(navigatePanel_measureDeviceSet);
                        navigateToolBar1.toolBarContainer.PanelCollection.Add(navigatePanel_parasSet);
                        navigateToolBar1.toolBarContainer.PanelCollection.Add(navigatePanel_correct);
                        navigateToolBar1.toolBarContainer.PanelCollection.Add(naviPanel_Tools);
                        navigateToolBar1.toolBarContainer.PanelCollection.Add(naviPanel_Authorization);
                        navigateToolBar1.toolBarContainer.PanelCollection.Add(navigatePanel_Help);
                        navigateToolBar1.toolBarContainer.PanelCollection.Add(navigatePanel_language);
                        navigatePanel_parasSet.childBtnCollection.Add(childButton_CabinetParam);
                        navigatePanel_parasSet.childBtnCollection.Add(childButton_CorrectParam);
                        navigatePanel_measureDeviceSet.childBtnCollection.Add(childButton_lightGun);
                        navigatePanel_measureDeviceSet.childBtnCollection.Add(childButton_BarcodeGun);
                        navigatePanel_correct.childBtnCollection.Add(childButton_correct);
                        navigatePanel_correct.childBtnCollection.Add(childButton_cabRecordManage);
                        navigatePanel_correct.childBtnCollection.Remove(childButton_ModuleCorrect);
                    }
                    break;
            }
        }

        private void _tabCreatDB_ShowNeedRecorrectList(object sender, EventArgs e)
        {
            ShowRecorrect();
        }

        private void _tabCreatDB_SaveSoftwareParas(object sender, EventArgs e)
        {
            SaveSoftwareParasToDB(true);
        }

        /// <summary>
        /// Closes the record tab's upload window once the correct tab reports that the upload has
        /// finished.
        /// </summary>
        private void _tabCorrect_RecordCoefsUpLoadCompletedEvent(object sender, RecordCoefsUpLoadCompletedEventArgs Args)
        {
            _tabReacordManage.CloseUploadingForm();
        }

        /// <summary>
        /// Refreshes the correction progress shown on the create-database tab after coefficients
        /// have been written to the database.
        /// </summary>
        private void _tabCorrect_DBWriteCoefsEndedEvent(object sender, EventArgs Args)
        {
            _tabCreatDB.RefreshCorrectProgressInfo();
        }

        private void CameraController_ShutDownEvent(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// License check that the Net tab requests before connecting to the LCT; the result goes
        /// back to it through e.IsCheckOK.
        /// </summary>
        private void _tabControl_BeginAuthorCheckEvent(object sender, BeginAuthorCheckEventaArgs e)
        {
            string dogFilePath;
            // If a dongle is found, its data file path is used; otherwise the DataFilePath stored
            // earlier stays in place.
            bool isDogFound = EncodeDogDataCheck.CheckEncodeDog(out dogFilePath);
            if (isDogFound)
            {
                DataFilePath = dogFilePath;
            }
            // Without a data file the check fails at once: a warning is shown, _bFrmClosing is
            // cleared and the dongle match is never attempted.
            if (!File.Exists(DataFilePath))
            {
                Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this, str_NoAuthoredFile, str_Warning, MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Warning);
                _bFrmClosing = false;
                Nova.Correct.Log.ErrMessageWrite.OutputErrorString("未检测到加密狗不可以连接LCT");
                e.IsCheckOK = false;
                return;
            }

            string errorMessage = "";
            string dataFileName = "BriraRia";
            // Matches the data file against the dongle under the fixed name BriraRia. NoDog, a
            // destroyed or faulty file, and a mismatch each select their own warning text.
            Nova.EncodeDog.AuthrizeRes authrizeRes = Nova.EncodeDog.DogAndDataMatcher.IsAuthrize(DataFilePath, true, dataFileName);
            Nova.Correct.Log.ErrMessageWrite.OutputTraceString("开始登陆狗文件：-----------------" + authrizeRes.ToString());
            if (authrizeRes != Nova.EncodeDog.AuthrizeRes.Success)
            {
                if (authrizeRes == Nova.EncodeDog.AuthrizeRes.NoDog)
                {
                    errorMessage = str_NoDog;
                }
                else if (authrizeRes == Nova.EncodeDog.AuthrizeRes.DataFileDestroyed || authrizeRes == Nova.EncodeDog.AuthrizeRes.DataFileError)
                {
                    errorMessage = str_AuthorizedFileDestroied;
                }
                else if (authrizeRes == Nova.EncodeDog.AuthrizeRes.NotMatch)
                {
                    errorMessage = str_AuthorizedFileNoMatch;
                }
                Nova.Correct.Log.ErrMessageWrite.OutputErrorString("未检测到授权锁或登陆不上狗，原因：-----------------" + authrizeRes.ToString());
                Nova.Correct.Log.ErrMessageWrite.OutputErrorString("未检测到授权锁或登陆不上狗，狗文件地址" + DataFilePath);
                Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this, errorMessage, str_Warning, MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Warning);
                _bFrmClosing = false;
                Nova.Correct.Log.ErrMessageWrite.OutputErrorString("未检测到加密狗不可以连接LCT");
                e.IsCheckOK = false;
                return;
            }

            // On success the timer switches from its 1000 ms layout value to 120000 ms and starts,
            // so timer1_Tick runs every two minutes from then on.
            timer1.Interval = 120000;
            timer1.Enabled = true;
            e.IsCheckOK = true;
            Nova.Correct.Log.ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>周期检测加密狗：开始！！");
        }
    }
}
