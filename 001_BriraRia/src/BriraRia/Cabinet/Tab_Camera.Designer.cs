namespace BriraRia.Cabinet
{
    partial class Tab_Camera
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btn_disconnectCamera = new Nova.NVControl.CrystalButton();
            this.btn_connectCamera = new Nova.NVControl.CrystalButton();
            this.dataGridView_saturationAnalyse = new System.Windows.Forms.DataGridView();
            this.Column_color = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_lum = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Column_exposure = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Column_displayLum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_displayExposure = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_diaphragm = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Column_action = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Column_saturation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_result = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Area = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_View = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label_CameraTips1 = new System.Windows.Forms.Label();
            this.btn_setCameraCfg = new Nova.NVControl.CrystalButton();
            this.progressIndicator_saturation = new ProgressControls.ProgressIndicator();
            this.seperatePanel_cameraOperation = new Nova.Control.Panel.SeperatePanel();
            this.seperatePanel_saturationAdjust = new Nova.Control.Panel.SeperatePanel();
            this.label_cameraState = new System.Windows.Forms.Label();
            this.cbtnAllAuto = new Nova.NVControl.CrystalButton();
            this.rbtnAuto = new System.Windows.Forms.RadioButton();
            this.rbtnManual = new System.Windows.Forms.RadioButton();
            this.comboBox_iso = new System.Windows.Forms.ComboBox();
            this.groupBox_CheckMor = new System.Windows.Forms.GroupBox();
            this.vistaButton_CheckMor = new Nova.NVControl.CrystalButton();
            this.label_MorTip = new System.Windows.Forms.Label();
            this.label_CameraImageAreaInformation = new System.Windows.Forms.Label();
            this.label_CameraAvChange = new System.Windows.Forms.Label();
            this.radioButton_digitalCam = new System.Windows.Forms.RadioButton();
            this.radioButton_QSI = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.crystalButton_PrePic = new Nova.NVControl.CrystalButton();
            this.crystalButton_Saturation = new Nova.NVControl.CrystalButton();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_saturationAnalyse)).BeginInit();
            this.groupBox_CheckMor.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_disconnectCamera
            // 
            this.btn_disconnectCamera.BackColor = System.Drawing.Color.DodgerBlue;
            this.btn_disconnectCamera.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_disconnectCamera.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_disconnectCamera.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_disconnectCamera.ButtonCornorRadius = 3;
            this.btn_disconnectCamera.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.btn_disconnectCamera.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.btn_disconnectCamera.Enabled = false;
            this.btn_disconnectCamera.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btn_disconnectCamera.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_disconnectCamera.IsButtonFoucs = false;
            this.btn_disconnectCamera.Location = new System.Drawing.Point(468, 80);
            this.btn_disconnectCamera.Name = "btn_disconnectCamera";
            this.btn_disconnectCamera.Size = new System.Drawing.Size(84, 32);
            this.btn_disconnectCamera.TabIndex = 71;
            this.btn_disconnectCamera.Text = "断开连接";
            this.btn_disconnectCamera.UseVisualStyleBackColor = false;
            this.btn_disconnectCamera.Click += new System.EventHandler(this.btn_disconnectCamera_Click);
            // 
            // btn_connectCamera
            // 
            this.btn_connectCamera.BackColor = System.Drawing.Color.DodgerBlue;
            this.btn_connectCamera.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_connectCamera.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_connectCamera.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_connectCamera.ButtonCornorRadius = 3;
            this.btn_connectCamera.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.btn_connectCamera.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.btn_connectCamera.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btn_connectCamera.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_connectCamera.IsButtonFoucs = false;
            this.btn_connectCamera.Location = new System.Drawing.Point(373, 80);
            this.btn_connectCamera.Name = "btn_connectCamera";
            this.btn_connectCamera.Size = new System.Drawing.Size(89, 32);
            this.btn_connectCamera.TabIndex = 70;
            this.btn_connectCamera.Text = "连接相机";
            this.btn_connectCamera.UseVisualStyleBackColor = false;
            this.btn_connectCamera.Click += new System.EventHandler(this.btn_connectCamera_Click);
            // 
            // dataGridView_saturationAnalyse
            // 
            this.dataGridView_saturationAnalyse.AllowUserToAddRows = false;
            this.dataGridView_saturationAnalyse.AllowUserToResizeColumns = false;
            this.dataGridView_saturationAnalyse.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridView_saturationAnalyse.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView_saturationAnalyse.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView_saturationAnalyse.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_saturationAnalyse.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView_saturationAnalyse.ColumnHeadersHeight = 25;
            this.dataGridView_saturationAnalyse.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView_saturationAnalyse.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_color,
            this.Column_lum,
            this.Column_exposure,
            this.Column_displayLum,
            this.Column_displayExposure,
            this.Column_diaphragm,
            this.Column_action,
            this.Column_saturation,
            this.Column_result,
            this.Column_Area,
            this.Column_View});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView_saturationAnalyse.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView_saturationAnalyse.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridView_saturationAnalyse.Location = new System.Drawing.Point(15, 273);
            this.dataGridView_saturationAnalyse.Name = "dataGridView_saturationAnalyse";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_saturationAnalyse.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridView_saturationAnalyse.RowHeadersVisible = false;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridView_saturationAnalyse.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridView_saturationAnalyse.RowTemplate.Height = 23;
            this.dataGridView_saturationAnalyse.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dataGridView_saturationAnalyse.Size = new System.Drawing.Size(565, 112);
            this.dataGridView_saturationAnalyse.TabIndex = 75;
            this.dataGridView_saturationAnalyse.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_saturationAnalyse_CellContentClick);
            this.dataGridView_saturationAnalyse.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView_saturationAnalyse_DataError);
            // 
            // Column_color
            // 
            this.Column_color.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column_color.DataPropertyName = "Color";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column_color.DefaultCellStyle = dataGridViewCellStyle6;
            this.Column_color.FillWeight = 35.86408F;
            this.Column_color.HeaderText = "颜色";
            this.Column_color.Name = "Column_color";
            this.Column_color.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_color.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column_color.Width = 40;
            // 
            // Column_lum
            // 
            this.Column_lum.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column_lum.DataPropertyName = "Lum";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column_lum.DefaultCellStyle = dataGridViewCellStyle7;
            this.Column_lum.FillWeight = 84.30281F;
            this.Column_lum.HeaderText = "校正亮度";
            this.Column_lum.Name = "Column_lum";
            this.Column_lum.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_lum.Width = 94;
            // 
            // Column_exposure
            // 
            this.Column_exposure.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column_exposure.DataPropertyName = "ExposureTime";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column_exposure.DefaultCellStyle = dataGridViewCellStyle8;
            this.Column_exposure.FillWeight = 60.90577F;
            this.Column_exposure.HeaderText = "曝光时间";
            this.Column_exposure.Name = "Column_exposure";
            this.Column_exposure.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_exposure.Width = 67;
            // 
            // Column_displayLum
            // 
            this.Column_displayLum.DataPropertyName = "Lum";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column_displayLum.DefaultCellStyle = dataGridViewCellStyle9;
            this.Column_displayLum.FillWeight = 84.30281F;
            this.Column_displayLum.HeaderText = "校正亮度";
            this.Column_displayLum.Name = "Column_displayLum";
            this.Column_displayLum.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_displayLum.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column_displayLum.Visible = false;
            // 
            // Column_displayExposure
            // 
            this.Column_displayExposure.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column_displayExposure.DataPropertyName = "ExposureTime";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column_displayExposure.DefaultCellStyle = dataGridViewCellStyle10;
            this.Column_displayExposure.FillWeight = 60.90577F;
            this.Column_displayExposure.HeaderText = "曝光时间";
            this.Column_displayExposure.Name = "Column_displayExposure";
            this.Column_displayExposure.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_displayExposure.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column_displayExposure.Visible = false;
            this.Column_displayExposure.Width = 67;
            // 
            // Column_diaphragm
            // 
            this.Column_diaphragm.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column_diaphragm.DataPropertyName = "Diaphragm";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column_diaphragm.DefaultCellStyle = dataGridViewCellStyle11;
            this.Column_diaphragm.FillWeight = 60.90577F;
            this.Column_diaphragm.HeaderText = "光圈大小";
            this.Column_diaphragm.Name = "Column_diaphragm";
            this.Column_diaphragm.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_diaphragm.Width = 68;
            // 
            // Column_action
            // 
            this.Column_action.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column_action.DataPropertyName = "Action";
            this.Column_action.FillWeight = 110F;
            this.Column_action.HeaderText = "分析";
            this.Column_action.Name = "Column_action";
            this.Column_action.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_action.Text = "分析";
            this.Column_action.UseColumnTextForButtonValue = true;
            this.Column_action.Width = 65;
            // 
            // Column_saturation
            // 
            this.Column_saturation.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column_saturation.DataPropertyName = "{0}(1)Saturation";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column_saturation.DefaultCellStyle = dataGridViewCellStyle12;
            this.Column_saturation.FillWeight = 60.90577F;
            this.Column_saturation.HeaderText = "饱和度";
            this.Column_saturation.Name = "Column_saturation";
            this.Column_saturation.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_saturation.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column_saturation.Width = 66;
            // 
            // Column_result
            // 
            this.Column_result.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column_result.DataPropertyName = "Result";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column_result.DefaultCellStyle = dataGridViewCellStyle13;
            this.Column_result.FillWeight = 35.86408F;
            this.Column_result.HeaderText = "结果";
            this.Column_result.Name = "Column_result";
            this.Column_result.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_result.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column_result.Width = 40;
            // 
            // Column_Area
            // 
            this.Column_Area.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column_Area.DefaultCellStyle = dataGridViewCellStyle14;
            this.Column_Area.FillWeight = 60.90577F;
            this.Column_Area.HeaderText = "成像大小";
            this.Column_Area.Name = "Column_Area";
            this.Column_Area.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_Area.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column_Area.Width = 66;
            // 
            // Column_View
            // 
            this.Column_View.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column_View.DefaultCellStyle = dataGridViewCellStyle15;
            this.Column_View.FillWeight = 60.90577F;
            this.Column_View.HeaderText = "查看图像";
            this.Column_View.Name = "Column_View";
            this.Column_View.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_View.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column_View.Width = 60;
            // 
            // label_CameraTips1
            // 
            this.label_CameraTips1.Location = new System.Drawing.Point(18, 412);
            this.label_CameraTips1.Name = "label_CameraTips1";
            this.label_CameraTips1.Size = new System.Drawing.Size(532, 18);
            this.label_CameraTips1.TabIndex = 77;
            this.label_CameraTips1.Visible = false;
            // 
            // btn_setCameraCfg
            // 
            this.btn_setCameraCfg.BackColor = System.Drawing.Color.DodgerBlue;
            this.btn_setCameraCfg.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_setCameraCfg.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_setCameraCfg.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_setCameraCfg.ButtonCornorRadius = 3;
            this.btn_setCameraCfg.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.btn_setCameraCfg.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.btn_setCameraCfg.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btn_setCameraCfg.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_setCameraCfg.IsButtonFoucs = false;
            this.btn_setCameraCfg.Location = new System.Drawing.Point(447, 510);
            this.btn_setCameraCfg.Name = "btn_setCameraCfg";
            this.btn_setCameraCfg.Size = new System.Drawing.Size(89, 32);
            this.btn_setCameraCfg.TabIndex = 72;
            this.btn_setCameraCfg.Text = "应用";
            this.btn_setCameraCfg.UseVisualStyleBackColor = false;
            this.btn_setCameraCfg.Visible = false;
            this.btn_setCameraCfg.Click += new System.EventHandler(this.btn_SetCameraCfg_Click);
            // 
            // progressIndicator_saturation
            // 
            this.progressIndicator_saturation.AnimationSpeed = 20;
            this.progressIndicator_saturation.CircleColor = System.Drawing.Color.Green;
            this.progressIndicator_saturation.Location = new System.Drawing.Point(540, 412);
            this.progressIndicator_saturation.Name = "progressIndicator_saturation";
            this.progressIndicator_saturation.Size = new System.Drawing.Size(29, 29);
            this.progressIndicator_saturation.TabIndex = 78;
            this.progressIndicator_saturation.Text = "progressIndicator1";
            this.progressIndicator_saturation.Visible = false;
            // 
            // seperatePanel_cameraOperation
            // 
            this.seperatePanel_cameraOperation.ColorGradualType = Nova.Control.Panel.GradualColorPanel.GradualType.Horizontal;
            this.seperatePanel_cameraOperation.GradualStartColor = System.Drawing.Color.RoyalBlue;
            this.seperatePanel_cameraOperation.GradualStopColor = System.Drawing.Color.White;
            this.seperatePanel_cameraOperation.Location = new System.Drawing.Point(20, 49);
            this.seperatePanel_cameraOperation.Name = "seperatePanel_cameraOperation";
            this.seperatePanel_cameraOperation.SeperateLineHeight = 2;
            this.seperatePanel_cameraOperation.Size = new System.Drawing.Size(533, 19);
            this.seperatePanel_cameraOperation.TabIndex = 114;
            this.seperatePanel_cameraOperation.Text = "相机操作";
            // 
            // seperatePanel_saturationAdjust
            // 
            this.seperatePanel_saturationAdjust.ColorGradualType = Nova.Control.Panel.GradualColorPanel.GradualType.Horizontal;
            this.seperatePanel_saturationAdjust.GradualStartColor = System.Drawing.Color.RoyalBlue;
            this.seperatePanel_saturationAdjust.GradualStopColor = System.Drawing.Color.White;
            this.seperatePanel_saturationAdjust.Location = new System.Drawing.Point(20, 160);
            this.seperatePanel_saturationAdjust.Name = "seperatePanel_saturationAdjust";
            this.seperatePanel_saturationAdjust.SeperateLineHeight = 2;
            this.seperatePanel_saturationAdjust.Size = new System.Drawing.Size(533, 19);
            this.seperatePanel_saturationAdjust.TabIndex = 115;
            this.seperatePanel_saturationAdjust.Text = "饱和度调节";
            // 
            // label_cameraState
            // 
            this.label_cameraState.AutoEllipsis = true;
            this.label_cameraState.Location = new System.Drawing.Point(28, 120);
            this.label_cameraState.Name = "label_cameraState";
            this.label_cameraState.Size = new System.Drawing.Size(200, 23);
            this.label_cameraState.TabIndex = 116;
            // 
            // cbtnAllAuto
            // 
            this.cbtnAllAuto.BackColor = System.Drawing.Color.DodgerBlue;
            this.cbtnAllAuto.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.cbtnAllAuto.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.cbtnAllAuto.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.cbtnAllAuto.ButtonCornorRadius = 3;
            this.cbtnAllAuto.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.cbtnAllAuto.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.cbtnAllAuto.Enabled = false;
            this.cbtnAllAuto.ForeColor = System.Drawing.Color.MidnightBlue;
            this.cbtnAllAuto.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbtnAllAuto.IsButtonFoucs = false;
            this.cbtnAllAuto.Location = new System.Drawing.Point(468, 233);
            this.cbtnAllAuto.Name = "cbtnAllAuto";
            this.cbtnAllAuto.Size = new System.Drawing.Size(84, 32);
            this.cbtnAllAuto.TabIndex = 121;
            this.cbtnAllAuto.Text = "全自动调节";
            this.cbtnAllAuto.UseVisualStyleBackColor = false;
            this.cbtnAllAuto.Click += new System.EventHandler(this.cbtnAllAuto_Click);
            // 
            // rbtnAuto
            // 
            this.rbtnAuto.AutoSize = true;
            this.rbtnAuto.Checked = true;
            this.rbtnAuto.Location = new System.Drawing.Point(32, 244);
            this.rbtnAuto.Name = "rbtnAuto";
            this.rbtnAuto.Size = new System.Drawing.Size(71, 16);
            this.rbtnAuto.TabIndex = 120;
            this.rbtnAuto.TabStop = true;
            this.rbtnAuto.Text = "自动调节";
            this.rbtnAuto.UseVisualStyleBackColor = true;
            this.rbtnAuto.CheckedChanged += new System.EventHandler(this.rbtnAuto_CheckedChanged);
            // 
            // rbtnManual
            // 
            this.rbtnManual.AutoSize = true;
            this.rbtnManual.Location = new System.Drawing.Point(157, 244);
            this.rbtnManual.Name = "rbtnManual";
            this.rbtnManual.Size = new System.Drawing.Size(71, 16);
            this.rbtnManual.TabIndex = 119;
            this.rbtnManual.Text = "手动调节";
            this.rbtnManual.UseVisualStyleBackColor = true;
            // 
            // comboBox_iso
            // 
            this.comboBox_iso.FormattingEnabled = true;
            this.comboBox_iso.Location = new System.Drawing.Point(20, 553);
            this.comboBox_iso.Name = "comboBox_iso";
            this.comboBox_iso.Size = new System.Drawing.Size(121, 20);
            this.comboBox_iso.TabIndex = 122;
            this.comboBox_iso.Visible = false;
            this.comboBox_iso.SelectedIndexChanged += new System.EventHandler(this.comboBox_iso_SelectedIndexChanged);
            // 
            // groupBox_CheckMor
            // 
            this.groupBox_CheckMor.Controls.Add(this.vistaButton_CheckMor);
            this.groupBox_CheckMor.Controls.Add(this.label_MorTip);
            this.groupBox_CheckMor.Location = new System.Drawing.Point(18, 565);
            this.groupBox_CheckMor.Name = "groupBox_CheckMor";
            this.groupBox_CheckMor.Size = new System.Drawing.Size(559, 121);
            this.groupBox_CheckMor.TabIndex = 123;
            this.groupBox_CheckMor.TabStop = false;
            this.groupBox_CheckMor.Text = "摩尔纹检测";
            this.groupBox_CheckMor.Visible = false;
            // 
            // vistaButton_CheckMor
            // 
            this.vistaButton_CheckMor.BackColor = System.Drawing.Color.DodgerBlue;
            this.vistaButton_CheckMor.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.vistaButton_CheckMor.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.vistaButton_CheckMor.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.vistaButton_CheckMor.ButtonCornorRadius = 3;
            this.vistaButton_CheckMor.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.vistaButton_CheckMor.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.vistaButton_CheckMor.ForeColor = System.Drawing.Color.MidnightBlue;
            this.vistaButton_CheckMor.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.vistaButton_CheckMor.IsButtonFoucs = false;
            this.vistaButton_CheckMor.Location = new System.Drawing.Point(462, 68);
            this.vistaButton_CheckMor.Name = "vistaButton_CheckMor";
            this.vistaButton_CheckMor.Size = new System.Drawing.Size(89, 32);
            this.vistaButton_CheckMor.TabIndex = 124;
            this.vistaButton_CheckMor.Text = "检测";
            this.vistaButton_CheckMor.UseVisualStyleBackColor = false;
            this.vistaButton_CheckMor.Click += new System.EventHandler(this.vistaButton_CheckMor_Click);
            // 
            // label_MorTip
            // 
            this.label_MorTip.Location = new System.Drawing.Point(41, 29);
            this.label_MorTip.Name = "label_MorTip";
            this.label_MorTip.Size = new System.Drawing.Size(491, 36);
            this.label_MorTip.TabIndex = 0;
            this.label_MorTip.Text = "提示：摩尔纹检测可以有效降低校正后摩尔纹出现的概率！";
            // 
            // label_CameraImageAreaInformation
            // 
            this.label_CameraImageAreaInformation.Location = new System.Drawing.Point(30, 187);
            this.label_CameraImageAreaInformation.Name = "label_CameraImageAreaInformation";
            this.label_CameraImageAreaInformation.Size = new System.Drawing.Size(539, 46);
            this.label_CameraImageAreaInformation.TabIndex = 126;
            this.label_CameraImageAreaInformation.Text = "饱和度推荐区间[60-100]，成像大小推荐区间[50-150]..若饱和度正常，成像大小偏低，请调节相机微焦使相机视窗上的图像变模糊，并重新分析。\r\n";
            // 
            // label_CameraAvChange
            // 
            this.label_CameraAvChange.AutoSize = true;
            this.label_CameraAvChange.ForeColor = System.Drawing.Color.Red;
            this.label_CameraAvChange.Location = new System.Drawing.Point(30, 429);
            this.label_CameraAvChange.Name = "label_CameraAvChange";
            this.label_CameraAvChange.Size = new System.Drawing.Size(221, 12);
            this.label_CameraAvChange.TabIndex = 127;
            this.label_CameraAvChange.Text = "检测到相机焦距变化，请重新分析饱和度";
            this.label_CameraAvChange.Visible = false;
            // 
            // radioButton_digitalCam
            // 
            this.radioButton_digitalCam.AutoSize = true;
            this.radioButton_digitalCam.Checked = true;
            this.radioButton_digitalCam.Location = new System.Drawing.Point(12, 21);
            this.radioButton_digitalCam.Name = "radioButton_digitalCam";
            this.radioButton_digitalCam.Size = new System.Drawing.Size(71, 16);
            this.radioButton_digitalCam.TabIndex = 129;
            this.radioButton_digitalCam.TabStop = true;
            this.radioButton_digitalCam.Text = "数码相机";
            this.radioButton_digitalCam.UseVisualStyleBackColor = true;
            this.radioButton_digitalCam.CheckedChanged += new System.EventHandler(this.radioButton_digitalCam_CheckedChanged);
            // 
            // radioButton_QSI
            // 
            this.radioButton_QSI.AutoSize = true;
            this.radioButton_QSI.Location = new System.Drawing.Point(137, 21);
            this.radioButton_QSI.Name = "radioButton_QSI";
            this.radioButton_QSI.Size = new System.Drawing.Size(65, 16);
            this.radioButton_QSI.TabIndex = 128;
            this.radioButton_QSI.Text = "Caliris";
            this.radioButton_QSI.UseVisualStyleBackColor = true;
            this.radioButton_QSI.CheckedChanged += new System.EventHandler(this.radioButton_QSI_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.radioButton_digitalCam);
            this.panel1.Controls.Add(this.radioButton_QSI);
            this.panel1.Location = new System.Drawing.Point(20, 65);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(315, 52);
            this.panel1.TabIndex = 130;
            // 
            // crystalButton_PrePic
            // 
            this.crystalButton_PrePic.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_PrePic.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_PrePic.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_PrePic.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_PrePic.ButtonCornorRadius = 3;
            this.crystalButton_PrePic.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_PrePic.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_PrePic.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_PrePic.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_PrePic.IsButtonFoucs = false;
            this.crystalButton_PrePic.Location = new System.Drawing.Point(373, 233);
            this.crystalButton_PrePic.Name = "crystalButton_PrePic";
            this.crystalButton_PrePic.Size = new System.Drawing.Size(89, 32);
            this.crystalButton_PrePic.TabIndex = 72;
            this.crystalButton_PrePic.Text = "图像预览";
            this.crystalButton_PrePic.UseVisualStyleBackColor = false;
            this.crystalButton_PrePic.Visible = false;
            this.crystalButton_PrePic.Click += new System.EventHandler(this.crystalButton_PrePic_Click);
            // 
            // crystalButton_Saturation
            // 
            this.crystalButton_Saturation.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Saturation.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_Saturation.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_Saturation.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_Saturation.ButtonCornorRadius = 3;
            this.crystalButton_Saturation.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_Saturation.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Saturation.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_Saturation.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Saturation.IsButtonFoucs = false;
            this.crystalButton_Saturation.Location = new System.Drawing.Point(469, 233);
            this.crystalButton_Saturation.Name = "crystalButton_Saturation";
            this.crystalButton_Saturation.Size = new System.Drawing.Size(84, 32);
            this.crystalButton_Saturation.TabIndex = 121;
            this.crystalButton_Saturation.Text = "饱和度调节";
            this.crystalButton_Saturation.UseVisualStyleBackColor = false;
            this.crystalButton_Saturation.Visible = false;
            this.crystalButton_Saturation.Click += new System.EventHandler(this.crystalButton_Saturation_Click);
            // 
            // Tab_Camera
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label_CameraAvChange);
            this.Controls.Add(this.label_cameraState);
            this.Controls.Add(this.label_CameraImageAreaInformation);
            this.Controls.Add(this.groupBox_CheckMor);
            this.Controls.Add(this.comboBox_iso);
            this.Controls.Add(this.rbtnAuto);
            this.Controls.Add(this.rbtnManual);
            this.Controls.Add(this.seperatePanel_saturationAdjust);
            this.Controls.Add(this.seperatePanel_cameraOperation);
            this.Controls.Add(this.progressIndicator_saturation);
            this.Controls.Add(this.crystalButton_PrePic);
            this.Controls.Add(this.btn_setCameraCfg);
            this.Controls.Add(this.label_CameraTips1);
            this.Controls.Add(this.dataGridView_saturationAnalyse);
            this.Controls.Add(this.btn_disconnectCamera);
            this.Controls.Add(this.btn_connectCamera);
            this.Controls.Add(this.crystalButton_Saturation);
            this.Controls.Add(this.cbtnAllAuto);
            this.Name = "Tab_Camera";
            this.Size = new System.Drawing.Size(588, 559);
            this.VisibleChanged += new System.EventHandler(this.Tab_Camera_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_saturationAnalyse)).EndInit();
            this.groupBox_CheckMor.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Nova.NVControl.CrystalButton btn_disconnectCamera;
        private Nova.NVControl.CrystalButton btn_connectCamera;
        private System.Windows.Forms.DataGridView dataGridView_saturationAnalyse;
        private System.Windows.Forms.Label label_CameraTips1;
        private Nova.NVControl.CrystalButton btn_setCameraCfg;
        private ProgressControls.ProgressIndicator progressIndicator_saturation;
        private Nova.Control.Panel.SeperatePanel seperatePanel_cameraOperation;
        private Nova.Control.Panel.SeperatePanel seperatePanel_saturationAdjust;
        private System.Windows.Forms.Label label_cameraState;
        private Nova.NVControl.CrystalButton cbtnAllAuto;
        private System.Windows.Forms.RadioButton rbtnAuto;
        private System.Windows.Forms.RadioButton rbtnManual;
        private System.Windows.Forms.ComboBox comboBox_iso;
        private System.Windows.Forms.GroupBox groupBox_CheckMor;
        private System.Windows.Forms.Label label_MorTip;
        private Nova.NVControl.CrystalButton vistaButton_CheckMor;
        private System.Windows.Forms.Label label_CameraImageAreaInformation;
        private System.Windows.Forms.Label label_CameraAvChange;
        private System.Windows.Forms.RadioButton radioButton_digitalCam;
        private System.Windows.Forms.RadioButton radioButton_QSI;
        private System.Windows.Forms.Panel panel1;
        private Nova.NVControl.CrystalButton crystalButton_PrePic;
        private Nova.NVControl.CrystalButton crystalButton_Saturation;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_color;
        private System.Windows.Forms.DataGridViewComboBoxColumn Column_lum;
        private System.Windows.Forms.DataGridViewComboBoxColumn Column_exposure;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_displayLum;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_displayExposure;
        private System.Windows.Forms.DataGridViewComboBoxColumn Column_diaphragm;
        private System.Windows.Forms.DataGridViewButtonColumn Column_action;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_saturation;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_result;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Area;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_View;
    }
}
