namespace BriraRia.Cabinet
{
    partial class Tab_CreatDB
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

        private void InitializeComponent()
        {
            this.label_dbDescrption = new System.Windows.Forms.Label();
            this.btn_openDatabase = new Nova.NVControl.CrystalButton();
            this.label_dbPath = new System.Windows.Forms.Label();
            this.btn_newScreenFile = new Nova.NVControl.CrystalButton();
            this.label_allScreenPixCols = new System.Windows.Forms.Label();
            this.label_cabCountInScreen = new System.Windows.Forms.Label();
            this.label_ver = new System.Windows.Forms.Label();
            this.label_allScreenPixRows = new System.Windows.Forms.Label();
            this.btn_saveAsDB = new Nova.NVControl.CrystalButton();
            this.label_infoFileName = new System.Windows.Forms.Label();
            this.label_strScreenDescription = new System.Windows.Forms.Label();
            this.label_calibratedCnt = new System.Windows.Forms.Label();
            this.label_correctedNum = new System.Windows.Forms.Label();
            this.label_needCorrectNum = new System.Windows.Forms.Label();
            this.label_toCalibratedCnt = new System.Windows.Forms.Label();
            this.label_needRecorrectNum = new System.Windows.Forms.Label();
            this.label_reCalibratedCnt = new System.Windows.Forms.Label();
            this.label_strCorrectProcessInfo = new System.Windows.Forms.Label();
            this.seperatePanel_screenInfoFlie = new Nova.Control.Panel.SeperatePanel();
            this.seperatePanel_ScreenParas = new Nova.Control.Panel.SeperatePanel();
            this.textBox_ScreenPixelCol = new Nova.Control.FloatNumberTextbox();
            this.textBox_ScreenpixelRow = new Nova.Control.FloatNumberTextbox();
            this.textBox_ScreenCabinetNum = new Nova.Control.FloatNumberTextbox();
            this.textBox_ScreenDescription = new System.Windows.Forms.TextBox();
            this.label_Important = new System.Windows.Forms.Label();
            this.linkLabel_backupTip = new System.Windows.Forms.LinkLabel();
            this.checkbox_backup = new System.Windows.Forms.CheckBox();
            this.seperatePanel_CR2ImageSavePath = new Nova.Control.Panel.SeperatePanel();
            this.label_ImageDirectory = new System.Windows.Forms.Label();
            this.checkBox_IsSaveAllCabinetCR2 = new System.Windows.Forms.CheckBox();
            this.crystalButton_SelectPath = new Nova.NVControl.CrystalButton();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.linkLabel_checkIDS = new System.Windows.Forms.LinkLabel();
            this.seperatePanel_CorrectMode = new Nova.Control.Panel.SeperatePanel();
            this.radioButton_CabinetCorrect = new System.Windows.Forms.RadioButton();
            this.radioButton_ModuleCorrect = new System.Windows.Forms.RadioButton();
            this.gLabel_logo = new GLabel();
            this.chkIsSupportSplitDB = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // label_dbDescrption
            // 
            this.label_dbDescrption.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_dbDescrption.Location = new System.Drawing.Point(47, 117);
            this.label_dbDescrption.Name = "label_dbDescrption";
            this.label_dbDescrption.Size = new System.Drawing.Size(493, 42);
            this.label_dbDescrption.TabIndex = 82;
            this.label_dbDescrption.Text = "重要提示：每个显示屏都需要新建一个与之对应的信息文件(数据库)，该文件将记录该显示屏的所有校正信息和每个箱体的校正系数，请务必妥善保管。";
            // 
            // btn_openDatabase
            // 
            this.btn_openDatabase.BackColor = System.Drawing.Color.DodgerBlue;
            this.btn_openDatabase.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_openDatabase.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_openDatabase.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_openDatabase.ButtonCornorRadius = 3;
            this.btn_openDatabase.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.btn_openDatabase.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.btn_openDatabase.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btn_openDatabase.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_openDatabase.IsButtonFoucs = false;
            this.btn_openDatabase.Location = new System.Drawing.Point(172, 345);
            this.btn_openDatabase.Name = "btn_openDatabase";
            this.btn_openDatabase.Size = new System.Drawing.Size(86, 32);
            this.btn_openDatabase.TabIndex = 4;
            this.btn_openDatabase.Text = "载入";
            this.btn_openDatabase.UseVisualStyleBackColor = false;
            this.btn_openDatabase.Click += new System.EventHandler(this.btn_openDatabase_Click);
            // 
            // label_dbPath
            // 
            this.label_dbPath.AutoSize = true;
            this.label_dbPath.Location = new System.Drawing.Point(47, 392);
            this.label_dbPath.Name = "label_dbPath";
            this.label_dbPath.Size = new System.Drawing.Size(59, 12);
            this.label_dbPath.TabIndex = 100;
            this.label_dbPath.Text = "文件目录:";
            // 
            // btn_newScreenFile
            // 
            this.btn_newScreenFile.BackColor = System.Drawing.Color.DodgerBlue;
            this.btn_newScreenFile.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_newScreenFile.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_newScreenFile.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_newScreenFile.ButtonCornorRadius = 3;
            this.btn_newScreenFile.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.btn_newScreenFile.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.btn_newScreenFile.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btn_newScreenFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_newScreenFile.IsButtonFoucs = false;
            this.btn_newScreenFile.Location = new System.Drawing.Point(49, 345);
            this.btn_newScreenFile.Name = "btn_newScreenFile";
            this.btn_newScreenFile.Size = new System.Drawing.Size(86, 32);
            this.btn_newScreenFile.TabIndex = 3;
            this.btn_newScreenFile.Text = "新建";
            this.btn_newScreenFile.UseVisualStyleBackColor = false;
            this.btn_newScreenFile.Click += new System.EventHandler(this.btn_newScreenFile_Click);
            // 
            // label_allScreenPixCols
            // 
            this.label_allScreenPixCols.AutoSize = true;
            this.label_allScreenPixCols.Location = new System.Drawing.Point(47, 557);
            this.label_allScreenPixCols.Name = "label_allScreenPixCols";
            this.label_allScreenPixCols.Size = new System.Drawing.Size(59, 12);
            this.label_allScreenPixCols.TabIndex = 108;
            this.label_allScreenPixCols.Text = "像素列数:";
            this.label_allScreenPixCols.Visible = false;
            // 
            // label_cabCountInScreen
            // 
            this.label_cabCountInScreen.AutoSize = true;
            this.label_cabCountInScreen.Location = new System.Drawing.Point(33, 241);
            this.label_cabCountInScreen.Name = "label_cabCountInScreen";
            this.label_cabCountInScreen.Size = new System.Drawing.Size(59, 12);
            this.label_cabCountInScreen.TabIndex = 112;
            this.label_cabCountInScreen.Text = "箱体个数:";
            // 
            // label_ver
            // 
            this.label_ver.AutoSize = true;
            this.label_ver.Location = new System.Drawing.Point(370, 91);
            this.label_ver.Name = "label_ver";
            this.label_ver.Size = new System.Drawing.Size(173, 12);
            this.label_ver.TabIndex = 118;
            this.label_ver.Text = "All Rights Reserved V1.2.0T5";
            this.label_ver.Visible = false;
            // 
            // label_allScreenPixRows
            // 
            this.label_allScreenPixRows.AutoSize = true;
            this.label_allScreenPixRows.Location = new System.Drawing.Point(188, 557);
            this.label_allScreenPixRows.Name = "label_allScreenPixRows";
            this.label_allScreenPixRows.Size = new System.Drawing.Size(59, 12);
            this.label_allScreenPixRows.TabIndex = 121;
            this.label_allScreenPixRows.Text = "像素行数:";
            this.label_allScreenPixRows.Visible = false;
            // 
            // btn_saveAsDB
            // 
            this.btn_saveAsDB.BackColor = System.Drawing.Color.DodgerBlue;
            this.btn_saveAsDB.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_saveAsDB.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_saveAsDB.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_saveAsDB.ButtonCornorRadius = 3;
            this.btn_saveAsDB.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.btn_saveAsDB.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.btn_saveAsDB.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btn_saveAsDB.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_saveAsDB.IsButtonFoucs = false;
            this.btn_saveAsDB.Location = new System.Drawing.Point(295, 345);
            this.btn_saveAsDB.Name = "btn_saveAsDB";
            this.btn_saveAsDB.Size = new System.Drawing.Size(86, 32);
            this.btn_saveAsDB.TabIndex = 5;
            this.btn_saveAsDB.Text = "另存为";
            this.btn_saveAsDB.UseVisualStyleBackColor = false;
            this.btn_saveAsDB.Click += new System.EventHandler(this.btn_saveAsDB_Click);
            // 
            // label_infoFileName
            // 
            this.label_infoFileName.Location = new System.Drawing.Point(108, 391);
            this.label_infoFileName.Name = "label_infoFileName";
            this.label_infoFileName.Size = new System.Drawing.Size(384, 29);
            this.label_infoFileName.TabIndex = 126;
            // 
            // label_strScreenDescription
            // 
            this.label_strScreenDescription.Location = new System.Drawing.Point(34, 278);
            this.label_strScreenDescription.Name = "label_strScreenDescription";
            this.label_strScreenDescription.Size = new System.Drawing.Size(91, 35);
            this.label_strScreenDescription.TabIndex = 128;
            this.label_strScreenDescription.Text = "屏体描述:";
            // 
            // label_calibratedCnt
            // 
            this.label_calibratedCnt.AutoSize = true;
            this.label_calibratedCnt.Location = new System.Drawing.Point(51, 567);
            this.label_calibratedCnt.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_calibratedCnt.Name = "label_calibratedCnt";
            this.label_calibratedCnt.Size = new System.Drawing.Size(65, 12);
            this.label_calibratedCnt.TabIndex = 132;
            this.label_calibratedCnt.Text = "已校正数：";
            this.label_calibratedCnt.Visible = false;
            // 
            // label_correctedNum
            // 
            this.label_correctedNum.AutoSize = true;
            this.label_correctedNum.Location = new System.Drawing.Point(132, 566);
            this.label_correctedNum.Name = "label_correctedNum";
            this.label_correctedNum.Size = new System.Drawing.Size(11, 12);
            this.label_correctedNum.TabIndex = 133;
            this.label_correctedNum.Text = "-";
            this.label_correctedNum.Visible = false;
            // 
            // label_needCorrectNum
            // 
            this.label_needCorrectNum.AutoSize = true;
            this.label_needCorrectNum.Location = new System.Drawing.Point(289, 566);
            this.label_needCorrectNum.Name = "label_needCorrectNum";
            this.label_needCorrectNum.Size = new System.Drawing.Size(11, 12);
            this.label_needCorrectNum.TabIndex = 135;
            this.label_needCorrectNum.Text = "-";
            this.label_needCorrectNum.Visible = false;
            // 
            // label_toCalibratedCnt
            // 
            this.label_toCalibratedCnt.Location = new System.Drawing.Point(159, 566);
            this.label_toCalibratedCnt.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_toCalibratedCnt.Name = "label_toCalibratedCnt";
            this.label_toCalibratedCnt.Size = new System.Drawing.Size(119, 15);
            this.label_toCalibratedCnt.TabIndex = 134;
            this.label_toCalibratedCnt.Text = "待校正数：";
            this.label_toCalibratedCnt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label_toCalibratedCnt.Visible = false;
            // 
            // label_needRecorrectNum
            // 
            this.label_needRecorrectNum.AutoSize = true;
            this.label_needRecorrectNum.Location = new System.Drawing.Point(459, 566);
            this.label_needRecorrectNum.Name = "label_needRecorrectNum";
            this.label_needRecorrectNum.Size = new System.Drawing.Size(11, 12);
            this.label_needRecorrectNum.TabIndex = 137;
            this.label_needRecorrectNum.Text = "-";
            this.label_needRecorrectNum.Visible = false;
            // 
            // label_reCalibratedCnt
            // 
            this.label_reCalibratedCnt.AutoSize = true;
            this.label_reCalibratedCnt.Location = new System.Drawing.Point(355, 566);
            this.label_reCalibratedCnt.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_reCalibratedCnt.Name = "label_reCalibratedCnt";
            this.label_reCalibratedCnt.Size = new System.Drawing.Size(89, 12);
            this.label_reCalibratedCnt.TabIndex = 136;
            this.label_reCalibratedCnt.Text = "需重新校正数：";
            this.label_reCalibratedCnt.Visible = false;
            // 
            // label_strCorrectProcessInfo
            // 
            this.label_strCorrectProcessInfo.Location = new System.Drawing.Point(50, 598);
            this.label_strCorrectProcessInfo.Name = "label_strCorrectProcessInfo";
            this.label_strCorrectProcessInfo.Size = new System.Drawing.Size(347, 35);
            this.label_strCorrectProcessInfo.TabIndex = 139;
            this.label_strCorrectProcessInfo.Text = "提示：待全部箱体校正完成后，“查看编号”重新校正指定编号样箱\r\n";
            this.label_strCorrectProcessInfo.Visible = false;
            // 
            // seperatePanel_screenInfoFlie
            // 
            this.seperatePanel_screenInfoFlie.ColorGradualType = Nova.Control.Panel.GradualColorPanel.GradualType.Horizontal;
            this.seperatePanel_screenInfoFlie.GradualStartColor = System.Drawing.Color.RoyalBlue;
            this.seperatePanel_screenInfoFlie.GradualStopColor = System.Drawing.Color.White;
            this.seperatePanel_screenInfoFlie.Location = new System.Drawing.Point(34, 321);
            this.seperatePanel_screenInfoFlie.Name = "seperatePanel_screenInfoFlie";
            this.seperatePanel_screenInfoFlie.SeperateLineHeight = 2;
            this.seperatePanel_screenInfoFlie.Size = new System.Drawing.Size(551, 19);
            this.seperatePanel_screenInfoFlie.TabIndex = 142;
            this.seperatePanel_screenInfoFlie.Text = "屏体信息文件";
            // 
            // seperatePanel_ScreenParas
            // 
            this.seperatePanel_ScreenParas.ColorGradualType = Nova.Control.Panel.GradualColorPanel.GradualType.Horizontal;
            this.seperatePanel_ScreenParas.GradualStartColor = System.Drawing.Color.RoyalBlue;
            this.seperatePanel_ScreenParas.GradualStopColor = System.Drawing.Color.White;
            this.seperatePanel_ScreenParas.Location = new System.Drawing.Point(34, 207);
            this.seperatePanel_ScreenParas.Name = "seperatePanel_ScreenParas";
            this.seperatePanel_ScreenParas.SeperateLineHeight = 2;
            this.seperatePanel_ScreenParas.Size = new System.Drawing.Size(516, 19);
            this.seperatePanel_ScreenParas.TabIndex = 143;
            this.seperatePanel_ScreenParas.Text = "全屏参数(选填)";
            // 
            // textBox_ScreenPixelCol
            // 
            this.textBox_ScreenPixelCol.DecimalDigitCapacity = -1;
            this.textBox_ScreenPixelCol.Location = new System.Drawing.Point(130, 553);
            this.textBox_ScreenPixelCol.MaxLength = 5;
            this.textBox_ScreenPixelCol.Name = "textBox_ScreenPixelCol";
            this.textBox_ScreenPixelCol.Size = new System.Drawing.Size(52, 21);
            this.textBox_ScreenPixelCol.TabIndex = 145;
            this.textBox_ScreenPixelCol.Text = "512";
            this.textBox_ScreenPixelCol.Visible = false;
            this.textBox_ScreenPixelCol.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_ScreenPixelCol_KeyPress);
            // 
            // textBox_ScreenpixelRow
            // 
            this.textBox_ScreenpixelRow.DecimalDigitCapacity = -1;
            this.textBox_ScreenpixelRow.Location = new System.Drawing.Point(287, 553);
            this.textBox_ScreenpixelRow.MaxLength = 5;
            this.textBox_ScreenpixelRow.Name = "textBox_ScreenpixelRow";
            this.textBox_ScreenpixelRow.Size = new System.Drawing.Size(52, 21);
            this.textBox_ScreenpixelRow.TabIndex = 146;
            this.textBox_ScreenpixelRow.Text = "512";
            this.textBox_ScreenpixelRow.Visible = false;
            this.textBox_ScreenpixelRow.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_ScreenPixelCol_KeyPress);
            // 
            // textBox_ScreenCabinetNum
            // 
            this.textBox_ScreenCabinetNum.DecimalDigitCapacity = -1;
            this.textBox_ScreenCabinetNum.Location = new System.Drawing.Point(127, 238);
            this.textBox_ScreenCabinetNum.MaxLength = 5;
            this.textBox_ScreenCabinetNum.Name = "textBox_ScreenCabinetNum";
            this.textBox_ScreenCabinetNum.Size = new System.Drawing.Size(52, 21);
            this.textBox_ScreenCabinetNum.TabIndex = 1;
            this.textBox_ScreenCabinetNum.Text = "64";
            this.textBox_ScreenCabinetNum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_ScreenPixelCol_KeyPress);
            // 
            // textBox_ScreenDescription
            // 
            this.textBox_ScreenDescription.Location = new System.Drawing.Point(127, 278);
            this.textBox_ScreenDescription.Multiline = true;
            this.textBox_ScreenDescription.Name = "textBox_ScreenDescription";
            this.textBox_ScreenDescription.Size = new System.Drawing.Size(362, 37);
            this.textBox_ScreenDescription.TabIndex = 2;
            this.textBox_ScreenDescription.Text = "-";
            // 
            // label_Important
            // 
            this.label_Important.AutoSize = true;
            this.label_Important.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Important.ForeColor = System.Drawing.Color.Red;
            this.label_Important.Location = new System.Drawing.Point(32, 91);
            this.label_Important.Name = "label_Important";
            this.label_Important.Size = new System.Drawing.Size(93, 16);
            this.label_Important.TabIndex = 149;
            this.label_Important.Text = "重要提示：";
            // 
            // linkLabel_backupTip
            // 
            this.linkLabel_backupTip.AutoSize = true;
            this.linkLabel_backupTip.Location = new System.Drawing.Point(171, 427);
            this.linkLabel_backupTip.Name = "linkLabel_backupTip";
            this.linkLabel_backupTip.Size = new System.Drawing.Size(65, 12);
            this.linkLabel_backupTip.TabIndex = 151;
            this.linkLabel_backupTip.TabStop = true;
            this.linkLabel_backupTip.Text = "为何备份？";
            this.linkLabel_backupTip.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_backupTip_LinkClicked);
            // 
            // checkbox_backup
            // 
            this.checkbox_backup.AutoSize = true;
            this.checkbox_backup.Checked = true;
            this.checkbox_backup.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkbox_backup.Location = new System.Drawing.Point(49, 426);
            this.checkbox_backup.Name = "checkbox_backup";
            this.checkbox_backup.Size = new System.Drawing.Size(84, 16);
            this.checkbox_backup.TabIndex = 150;
            this.checkbox_backup.Text = "备份数据库";
            this.checkbox_backup.UseVisualStyleBackColor = true;
            this.checkbox_backup.CheckedChanged += new System.EventHandler(this.checkbox_backup_CheckedChanged);
            // 
            // seperatePanel_CR2ImageSavePath
            // 
            this.seperatePanel_CR2ImageSavePath.ColorGradualType = Nova.Control.Panel.GradualColorPanel.GradualType.Horizontal;
            this.seperatePanel_CR2ImageSavePath.GradualStartColor = System.Drawing.Color.RoyalBlue;
            this.seperatePanel_CR2ImageSavePath.GradualStopColor = System.Drawing.Color.White;
            this.seperatePanel_CR2ImageSavePath.Location = new System.Drawing.Point(34, 459);
            this.seperatePanel_CR2ImageSavePath.Name = "seperatePanel_CR2ImageSavePath";
            this.seperatePanel_CR2ImageSavePath.SeperateLineHeight = 2;
            this.seperatePanel_CR2ImageSavePath.Size = new System.Drawing.Size(551, 19);
            this.seperatePanel_CR2ImageSavePath.TabIndex = 152;
            this.seperatePanel_CR2ImageSavePath.Text = "图像文件保存地址";
            // 
            // label_ImageDirectory
            // 
            this.label_ImageDirectory.Location = new System.Drawing.Point(47, 483);
            this.label_ImageDirectory.Name = "label_ImageDirectory";
            this.label_ImageDirectory.Size = new System.Drawing.Size(387, 41);
            this.label_ImageDirectory.TabIndex = 154;
            this.label_ImageDirectory.Text = "--";
            this.label_ImageDirectory.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_IsSaveAllCabinetCR2
            // 
            this.checkBox_IsSaveAllCabinetCR2.AutoSize = true;
            this.checkBox_IsSaveAllCabinetCR2.Location = new System.Drawing.Point(49, 530);
            this.checkBox_IsSaveAllCabinetCR2.Name = "checkBox_IsSaveAllCabinetCR2";
            this.checkBox_IsSaveAllCabinetCR2.Size = new System.Drawing.Size(168, 16);
            this.checkBox_IsSaveAllCabinetCR2.TabIndex = 155;
            this.checkBox_IsSaveAllCabinetCR2.Text = "是否保存每一个箱体的图像";
            this.checkBox_IsSaveAllCabinetCR2.UseVisualStyleBackColor = true;
            this.checkBox_IsSaveAllCabinetCR2.Click += new System.EventHandler(this.checkBox_IsSaveAllCabinetCR2_Click);
            // 
            // crystalButton_SelectPath
            // 
            this.crystalButton_SelectPath.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SelectPath.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_SelectPath.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_SelectPath.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_SelectPath.ButtonCornorRadius = 3;
            this.crystalButton_SelectPath.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_SelectPath.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SelectPath.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_SelectPath.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SelectPath.IsButtonFoucs = false;
            this.crystalButton_SelectPath.Location = new System.Drawing.Point(440, 484);
            this.crystalButton_SelectPath.Name = "crystalButton_SelectPath";
            this.crystalButton_SelectPath.Size = new System.Drawing.Size(99, 32);
            this.crystalButton_SelectPath.TabIndex = 156;
            this.crystalButton_SelectPath.Text = "选择";
            this.crystalButton_SelectPath.UseVisualStyleBackColor = false;
            this.crystalButton_SelectPath.Click += new System.EventHandler(this.crystalButton_SelectPath_Click);
            // 
            // linkLabel_checkIDS
            // 
            this.linkLabel_checkIDS.AutoSize = true;
            this.linkLabel_checkIDS.Location = new System.Drawing.Point(487, 229);
            this.linkLabel_checkIDS.Name = "linkLabel_checkIDS";
            this.linkLabel_checkIDS.Size = new System.Drawing.Size(53, 12);
            this.linkLabel_checkIDS.TabIndex = 159;
            this.linkLabel_checkIDS.TabStop = true;
            this.linkLabel_checkIDS.Text = "重校列表";
            this.linkLabel_checkIDS.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // seperatePanel_CorrectMode
            // 
            this.seperatePanel_CorrectMode.ColorGradualType = Nova.Control.Panel.GradualColorPanel.GradualType.Horizontal;
            this.seperatePanel_CorrectMode.GradualStartColor = System.Drawing.Color.RoyalBlue;
            this.seperatePanel_CorrectMode.GradualStopColor = System.Drawing.Color.White;
            this.seperatePanel_CorrectMode.Location = new System.Drawing.Point(34, 159);
            this.seperatePanel_CorrectMode.Name = "seperatePanel_CorrectMode";
            this.seperatePanel_CorrectMode.SeperateLineHeight = 2;
            this.seperatePanel_CorrectMode.Size = new System.Drawing.Size(516, 19);
            this.seperatePanel_CorrectMode.TabIndex = 160;
            this.seperatePanel_CorrectMode.Text = "校正模式";
            // 
            // radioButton_CabinetCorrect
            // 
            this.radioButton_CabinetCorrect.Checked = true;
            this.radioButton_CabinetCorrect.Location = new System.Drawing.Point(115, 171);
            this.radioButton_CabinetCorrect.Name = "radioButton_CabinetCorrect";
            this.radioButton_CabinetCorrect.Size = new System.Drawing.Size(184, 33);
            this.radioButton_CabinetCorrect.TabIndex = 161;
            this.radioButton_CabinetCorrect.TabStop = true;
            this.radioButton_CabinetCorrect.Text = "箱体校正";
            this.radioButton_CabinetCorrect.UseVisualStyleBackColor = true;
            this.radioButton_CabinetCorrect.Click += new System.EventHandler(this.radioButton_ModuleCorrect_Click);
            // 
            // radioButton_ModuleCorrect
            // 
            this.radioButton_ModuleCorrect.Location = new System.Drawing.Point(315, 171);
            this.radioButton_ModuleCorrect.Name = "radioButton_ModuleCorrect";
            this.radioButton_ModuleCorrect.Size = new System.Drawing.Size(196, 32);
            this.radioButton_ModuleCorrect.TabIndex = 162;
            this.radioButton_ModuleCorrect.TabStop = true;
            this.radioButton_ModuleCorrect.Text = "对更换的灯板校正";
            this.radioButton_ModuleCorrect.UseVisualStyleBackColor = true;
            this.radioButton_ModuleCorrect.Click += new System.EventHandler(this.radioButton_ModuleCorrect_Click);
            // 
            // gLabel_logo
            // 
            this.gLabel_logo.BackColor = System.Drawing.Color.AliceBlue;
            this.gLabel_logo.BeginColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.gLabel_logo.EndColor = System.Drawing.Color.AliceBlue;
            this.gLabel_logo.Font = new System.Drawing.Font("新宋体", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gLabel_logo.IsHemi = false;
            this.gLabel_logo.Location = new System.Drawing.Point(31, 33);
            this.gLabel_logo.Name = "gLabel_logo";
            this.gLabel_logo.Size = new System.Drawing.Size(511, 49);
            this.gLabel_logo.TabIndex = 105;
            this.gLabel_logo.Text = "Lumora箱体校正软件";
            // 
            // chkIsSupportSplitDB
            // 
            this.chkIsSupportSplitDB.AutoSize = true;
            this.chkIsSupportSplitDB.Checked = true;
            this.chkIsSupportSplitDB.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIsSupportSplitDB.Location = new System.Drawing.Point(295, 423);
            this.chkIsSupportSplitDB.Name = "chkIsSupportSplitDB";
            this.chkIsSupportSplitDB.Size = new System.Drawing.Size(180, 16);
            this.chkIsSupportSplitDB.TabIndex = 163;
            this.chkIsSupportSplitDB.Text = "是否支持按箱体编号生成数据";
            this.chkIsSupportSplitDB.UseVisualStyleBackColor = true;
            this.chkIsSupportSplitDB.CheckedChanged += new System.EventHandler(this.chkIsSupportSplitDB_CheckedChanged);
            // 
            // Tab_CreatDB
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.chkIsSupportSplitDB);
            this.Controls.Add(this.radioButton_ModuleCorrect);
            this.Controls.Add(this.radioButton_CabinetCorrect);
            this.Controls.Add(this.seperatePanel_CorrectMode);
            this.Controls.Add(this.linkLabel_checkIDS);
            this.Controls.Add(this.crystalButton_SelectPath);
            this.Controls.Add(this.checkBox_IsSaveAllCabinetCR2);
            this.Controls.Add(this.label_ImageDirectory);
            this.Controls.Add(this.seperatePanel_CR2ImageSavePath);
            this.Controls.Add(this.linkLabel_backupTip);
            this.Controls.Add(this.checkbox_backup);
            this.Controls.Add(this.label_Important);
            this.Controls.Add(this.textBox_ScreenDescription);
            this.Controls.Add(this.textBox_ScreenCabinetNum);
            this.Controls.Add(this.textBox_ScreenpixelRow);
            this.Controls.Add(this.textBox_ScreenPixelCol);
            this.Controls.Add(this.seperatePanel_ScreenParas);
            this.Controls.Add(this.seperatePanel_screenInfoFlie);
            this.Controls.Add(this.label_strCorrectProcessInfo);
            this.Controls.Add(this.label_needRecorrectNum);
            this.Controls.Add(this.label_reCalibratedCnt);
            this.Controls.Add(this.label_needCorrectNum);
            this.Controls.Add(this.label_toCalibratedCnt);
            this.Controls.Add(this.label_correctedNum);
            this.Controls.Add(this.label_calibratedCnt);
            this.Controls.Add(this.label_infoFileName);
            this.Controls.Add(this.label_strScreenDescription);
            this.Controls.Add(this.btn_saveAsDB);
            this.Controls.Add(this.label_allScreenPixRows);
            this.Controls.Add(this.label_ver);
            this.Controls.Add(this.label_cabCountInScreen);
            this.Controls.Add(this.label_allScreenPixCols);
            this.Controls.Add(this.gLabel_logo);
            this.Controls.Add(this.btn_openDatabase);
            this.Controls.Add(this.label_dbPath);
            this.Controls.Add(this.btn_newScreenFile);
            this.Controls.Add(this.label_dbDescrption);
            this.Name = "Tab_CreatDB";
            this.Size = new System.Drawing.Size(588, 559);
            this.Load += new System.EventHandler(this.Tab_CreatDB_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label_dbDescrption;
        private Nova.NVControl.CrystalButton btn_openDatabase;
        private System.Windows.Forms.Label label_dbPath;
        private Nova.NVControl.CrystalButton btn_newScreenFile;
        private GLabel gLabel_logo;
        private System.Windows.Forms.Label label_allScreenPixCols;
        private System.Windows.Forms.Label label_cabCountInScreen;
        private System.Windows.Forms.Label label_ver;
        private System.Windows.Forms.Label label_allScreenPixRows;
        private Nova.NVControl.CrystalButton btn_saveAsDB;
        private System.Windows.Forms.Label label_infoFileName;
        private System.Windows.Forms.Label label_strScreenDescription;
        private System.Windows.Forms.Label label_calibratedCnt;
        private System.Windows.Forms.Label label_correctedNum;
        private System.Windows.Forms.Label label_needCorrectNum;
        private System.Windows.Forms.Label label_toCalibratedCnt;
        private System.Windows.Forms.Label label_needRecorrectNum;
        private System.Windows.Forms.Label label_reCalibratedCnt;
        private System.Windows.Forms.Label label_strCorrectProcessInfo;
        private Nova.Control.Panel.SeperatePanel seperatePanel_screenInfoFlie;
        private Nova.Control.Panel.SeperatePanel seperatePanel_ScreenParas;
        private Nova.Control.FloatNumberTextbox textBox_ScreenPixelCol;
        private Nova.Control.FloatNumberTextbox textBox_ScreenpixelRow;
        private Nova.Control.FloatNumberTextbox textBox_ScreenCabinetNum;
        private System.Windows.Forms.TextBox textBox_ScreenDescription;
        private System.Windows.Forms.Label label_Important;
        private System.Windows.Forms.LinkLabel linkLabel_backupTip;
        private System.Windows.Forms.CheckBox checkbox_backup;
        private Nova.Control.Panel.SeperatePanel seperatePanel_CR2ImageSavePath;
        private System.Windows.Forms.Label label_ImageDirectory;
        private System.Windows.Forms.CheckBox checkBox_IsSaveAllCabinetCR2;
        private Nova.NVControl.CrystalButton crystalButton_SelectPath;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.LinkLabel linkLabel_checkIDS;
        private Nova.Control.Panel.SeperatePanel seperatePanel_CorrectMode;
        private System.Windows.Forms.RadioButton radioButton_CabinetCorrect;
        private System.Windows.Forms.RadioButton radioButton_ModuleCorrect;
        private System.Windows.Forms.CheckBox chkIsSupportSplitDB;
    }
}
