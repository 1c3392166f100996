namespace BriraRia.Cabinet
{
    partial class Form_SimulateMeasEnvironment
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_SimulateMeasEnvironment));
            this.numericUpDown_radius = new System.Windows.Forms.NumericUpDown();
            this.label_colorimeterTips = new System.Windows.Forms.Label();
            this.panel_simulateBmp = new System.Windows.Forms.Panel();
            this.pictureBox_simulateBmp = new System.Windows.Forms.PictureBox();
            this.label_imulateColorimeter = new System.Windows.Forms.Label();
            this.groupBox_colorimeterParas = new System.Windows.Forms.GroupBox();
            this.label_pixUint = new System.Windows.Forms.Label();
            this.numericUpDown_centerY = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_centerX = new System.Windows.Forms.NumericUpDown();
            this.label13 = new System.Windows.Forms.Label();
            this.label = new System.Windows.Forms.Label();
            this.textBox_cabPixRows = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textBox_cabPixCols = new System.Windows.Forms.TextBox();
            this.label_cabResolution = new System.Windows.Forms.Label();
            this.label_centrePnt = new System.Windows.Forms.Label();
            this.label_radius = new System.Windows.Forms.Label();
            this.label_cabPixRows = new System.Windows.Forms.Label();
            this.label_cabPixCols = new System.Windows.Forms.Label();
            this.label_SetCircleCentre = new System.Windows.Forms.Label();
            this.label_enlargeLocateCircle = new System.Windows.Forms.Label();
            this.label_enlargeDistance = new System.Windows.Forms.Label();
            this.label_enlargeMeasAngle = new System.Windows.Forms.Label();
            this.btn_ok = new Nova.NVControl.CrystalButton();
            this.btn_cancel = new Nova.NVControl.CrystalButton();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_radius)).BeginInit();
            this.panel_simulateBmp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_simulateBmp)).BeginInit();
            this.groupBox_colorimeterParas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_centerY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_centerX)).BeginInit();
            this.SuspendLayout();
            // 
            // numericUpDown_radius
            // 
            this.numericUpDown_radius.Location = new System.Drawing.Point(81, 182);
            this.numericUpDown_radius.Margin = new System.Windows.Forms.Padding(2);
            this.numericUpDown_radius.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numericUpDown_radius.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_radius.Name = "numericUpDown_radius";
            this.numericUpDown_radius.Size = new System.Drawing.Size(40, 21);
            this.numericUpDown_radius.TabIndex = 4;
            this.numericUpDown_radius.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.numericUpDown_radius.ValueChanged += new System.EventHandler(this.numericUpDown_radius_ValueChanged);
            this.numericUpDown_radius.Validating += new System.ComponentModel.CancelEventHandler(this.numericUpDown_radius_Validating);
            // 
            // label_colorimeterTips
            // 
            this.label_colorimeterTips.Location = new System.Drawing.Point(15, 259);
            this.label_colorimeterTips.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_colorimeterTips.Name = "label_colorimeterTips";
            this.label_colorimeterTips.Size = new System.Drawing.Size(61, 17);
            this.label_colorimeterTips.TabIndex = 5;
            this.label_colorimeterTips.Text = "提示：";
            // 
            // panel_simulateBmp
            // 
            this.panel_simulateBmp.AutoScroll = true;
            this.panel_simulateBmp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.panel_simulateBmp.Controls.Add(this.pictureBox_simulateBmp);
            this.panel_simulateBmp.Location = new System.Drawing.Point(276, 20);
            this.panel_simulateBmp.Margin = new System.Windows.Forms.Padding(2);
            this.panel_simulateBmp.Name = "panel_simulateBmp";
            this.panel_simulateBmp.Size = new System.Drawing.Size(390, 412);
            this.panel_simulateBmp.TabIndex = 7;
            // 
            // pictureBox_simulateBmp
            // 
            this.pictureBox_simulateBmp.BackColor = System.Drawing.Color.Black;
            this.pictureBox_simulateBmp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox_simulateBmp.Image = BriraRia.Cabinet.Properties.Resources.simulateExample;
            this.pictureBox_simulateBmp.Location = new System.Drawing.Point(0, 0);
            this.pictureBox_simulateBmp.Margin = new System.Windows.Forms.Padding(2);
            this.pictureBox_simulateBmp.Name = "pictureBox_simulateBmp";
            this.pictureBox_simulateBmp.Size = new System.Drawing.Size(390, 412);
            this.pictureBox_simulateBmp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_simulateBmp.TabIndex = 1;
            this.pictureBox_simulateBmp.TabStop = false;
            // 
            // label_imulateColorimeter
            // 
            this.label_imulateColorimeter.Location = new System.Drawing.Point(12, 90);
            this.label_imulateColorimeter.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_imulateColorimeter.Name = "label_imulateColorimeter";
            this.label_imulateColorimeter.Size = new System.Drawing.Size(230, 45);
            this.label_imulateColorimeter.TabIndex = 10;
            this.label_imulateColorimeter.Text = "请修改定位圆圆心和半径，使下图与测量环境最接近:";
            this.label_imulateColorimeter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox_colorimeterParas
            // 
            this.groupBox_colorimeterParas.Controls.Add(this.label_pixUint);
            this.groupBox_colorimeterParas.Controls.Add(this.numericUpDown_centerY);
            this.groupBox_colorimeterParas.Controls.Add(this.numericUpDown_centerX);
            this.groupBox_colorimeterParas.Controls.Add(this.label13);
            this.groupBox_colorimeterParas.Controls.Add(this.label_imulateColorimeter);
            this.groupBox_colorimeterParas.Controls.Add(this.label);
            this.groupBox_colorimeterParas.Controls.Add(this.textBox_cabPixRows);
            this.groupBox_colorimeterParas.Controls.Add(this.label7);
            this.groupBox_colorimeterParas.Controls.Add(this.textBox_cabPixCols);
            this.groupBox_colorimeterParas.Controls.Add(this.label_cabResolution);
            this.groupBox_colorimeterParas.Controls.Add(this.numericUpDown_radius);
            this.groupBox_colorimeterParas.Controls.Add(this.label_centrePnt);
            this.groupBox_colorimeterParas.Controls.Add(this.label_radius);
            this.groupBox_colorimeterParas.Controls.Add(this.label_cabPixRows);
            this.groupBox_colorimeterParas.Controls.Add(this.label_cabPixCols);
            this.groupBox_colorimeterParas.Location = new System.Drawing.Point(11, 10);
            this.groupBox_colorimeterParas.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_colorimeterParas.Name = "groupBox_colorimeterParas";
            this.groupBox_colorimeterParas.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_colorimeterParas.Size = new System.Drawing.Size(249, 237);
            this.groupBox_colorimeterParas.TabIndex = 119;
            this.groupBox_colorimeterParas.TabStop = false;
            this.groupBox_colorimeterParas.Text = "测量区域参数(像素)";
            // 
            // label_pixUint
            // 
            this.label_pixUint.AutoSize = true;
            this.label_pixUint.Location = new System.Drawing.Point(10, 216);
            this.label_pixUint.Name = "label_pixUint";
            this.label_pixUint.Size = new System.Drawing.Size(113, 12);
            this.label_pixUint.TabIndex = 126;
            this.label_pixUint.Text = "（均以像素为单位）";
            // 
            // numericUpDown_centerY
            // 
            this.numericUpDown_centerY.Location = new System.Drawing.Point(137, 151);
            this.numericUpDown_centerY.Margin = new System.Windows.Forms.Padding(2);
            this.numericUpDown_centerY.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numericUpDown_centerY.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_centerY.Name = "numericUpDown_centerY";
            this.numericUpDown_centerY.Size = new System.Drawing.Size(40, 21);
            this.numericUpDown_centerY.TabIndex = 126;
            this.numericUpDown_centerY.Value = new decimal(new int[] { 32, 0, 0, 0 });
            this.numericUpDown_centerY.ValueChanged += new System.EventHandler(this.numericUpDown_centerY_ValueChanged);
            this.numericUpDown_centerY.Validating += new System.ComponentModel.CancelEventHandler(this.numericUpDown_centerY_Validating);
            // 
            // numericUpDown_centerX
            // 
            this.numericUpDown_centerX.Location = new System.Drawing.Point(83, 151);
            this.numericUpDown_centerX.Margin = new System.Windows.Forms.Padding(2);
            this.numericUpDown_centerX.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numericUpDown_centerX.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_centerX.Name = "numericUpDown_centerX";
            this.numericUpDown_centerX.Size = new System.Drawing.Size(40, 21);
            this.numericUpDown_centerX.TabIndex = 125;
            this.numericUpDown_centerX.Value = new decimal(new int[] { 32, 0, 0, 0 });
            this.numericUpDown_centerX.ValueChanged += new System.EventHandler(this.numericUpDown_centerX_ValueChanged);
            this.numericUpDown_centerX.Validating += new System.ComponentModel.CancelEventHandler(this.numericUpDown_centerX_Validating);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(179, 155);
            this.label13.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(11, 12);
            this.label13.TabIndex = 124;
            this.label13.Text = ")";
            // 
            // label
            // 
            this.label.AutoSize = true;
            this.label.Location = new System.Drawing.Point(64, 156);
            this.label.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(11, 12);
            this.label.TabIndex = 123;
            this.label.Text = "(";
            // 
            // textBox_cabPixRows
            // 
            this.textBox_cabPixRows.Location = new System.Drawing.Point(202, 59);
            this.textBox_cabPixRows.Margin = new System.Windows.Forms.Padding(2);
            this.textBox_cabPixRows.Name = "textBox_cabPixRows";
            this.textBox_cabPixRows.ReadOnly = true;
            this.textBox_cabPixRows.Size = new System.Drawing.Size(40, 21);
            this.textBox_cabPixRows.TabIndex = 118;
            this.textBox_cabPixRows.Text = "64";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(121, 156);
            this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(11, 12);
            this.label7.TabIndex = 122;
            this.label7.Text = ",";
            // 
            // textBox_cabPixCols
            // 
            this.textBox_cabPixCols.Location = new System.Drawing.Point(79, 60);
            this.textBox_cabPixCols.Margin = new System.Windows.Forms.Padding(2);
            this.textBox_cabPixCols.Name = "textBox_cabPixCols";
            this.textBox_cabPixCols.ReadOnly = true;
            this.textBox_cabPixCols.Size = new System.Drawing.Size(40, 21);
            this.textBox_cabPixCols.TabIndex = 117;
            this.textBox_cabPixCols.Text = "64";
            // 
            // label_cabResolution
            // 
            this.label_cabResolution.Location = new System.Drawing.Point(12, 25);
            this.label_cabResolution.Name = "label_cabResolution";
            this.label_cabResolution.Size = new System.Drawing.Size(141, 23);
            this.label_cabResolution.TabIndex = 113;
            this.label_cabResolution.Text = "箱体分辨率:";
            // 
            // label_centrePnt
            // 
            this.label_centrePnt.Location = new System.Drawing.Point(12, 155);
            this.label_centrePnt.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_centrePnt.Name = "label_centrePnt";
            this.label_centrePnt.Size = new System.Drawing.Size(53, 18);
            this.label_centrePnt.TabIndex = 79;
            this.label_centrePnt.Text = "圆心：";
            // 
            // label_radius
            // 
            this.label_radius.Location = new System.Drawing.Point(12, 186);
            this.label_radius.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_radius.Name = "label_radius";
            this.label_radius.Size = new System.Drawing.Size(53, 18);
            this.label_radius.TabIndex = 115;
            this.label_radius.Text = "半径：";
            // 
            // label_cabPixRows
            // 
            this.label_cabPixRows.Location = new System.Drawing.Point(153, 63);
            this.label_cabPixRows.Name = "label_cabPixRows";
            this.label_cabPixRows.Size = new System.Drawing.Size(41, 18);
            this.label_cabPixRows.TabIndex = 111;
            this.label_cabPixRows.Text = "行数:";
            // 
            // label_cabPixCols
            // 
            this.label_cabPixCols.Location = new System.Drawing.Point(12, 63);
            this.label_cabPixCols.Name = "label_cabPixCols";
            this.label_cabPixCols.Size = new System.Drawing.Size(41, 18);
            this.label_cabPixCols.TabIndex = 109;
            this.label_cabPixCols.Text = "列数:";
            // 
            // label_SetCircleCentre
            // 
            this.label_SetCircleCentre.Location = new System.Drawing.Point(15, 284);
            this.label_SetCircleCentre.Name = "label_SetCircleCentre";
            this.label_SetCircleCentre.Size = new System.Drawing.Size(238, 41);
            this.label_SetCircleCentre.TabIndex = 120;
            this.label_SetCircleCentre.Text = "1、优先选择将色度计对准箱体中心，即使圆心位于箱体中心处";
            // 
            // label_enlargeLocateCircle
            // 
            this.label_enlargeLocateCircle.Location = new System.Drawing.Point(15, 333);
            this.label_enlargeLocateCircle.Name = "label_enlargeLocateCircle";
            this.label_enlargeLocateCircle.Size = new System.Drawing.Size(251, 36);
            this.label_enlargeLocateCircle.TabIndex = 121;
            this.label_enlargeLocateCircle.Text = "2、使定位圆面积尽量大，以获得更准确的测量值。可通过以下方式：";
            // 
            // label_enlargeDistance
            // 
            this.label_enlargeDistance.Location = new System.Drawing.Point(25, 374);
            this.label_enlargeDistance.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_enlargeDistance.Name = "label_enlargeDistance";
            this.label_enlargeDistance.Size = new System.Drawing.Size(185, 29);
            this.label_enlargeDistance.TabIndex = 122;
            this.label_enlargeDistance.Text = "a、增加色度计与测量箱体的距离;";
            // 
            // label_enlargeMeasAngle
            // 
            this.label_enlargeMeasAngle.Location = new System.Drawing.Point(25, 411);
            this.label_enlargeMeasAngle.Name = "label_enlargeMeasAngle";
            this.label_enlargeMeasAngle.Size = new System.Drawing.Size(137, 35);
            this.label_enlargeMeasAngle.TabIndex = 123;
            this.label_enlargeMeasAngle.Text = "b、增加色度计的测量角;";
            // 
            // btn_ok
            // 
            this.btn_ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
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
            this.btn_ok.Location = new System.Drawing.Point(512, 443);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(68, 32);
            this.btn_ok.TabIndex = 124;
            this.btn_ok.Text = "确定";
            this.btn_ok.UseVisualStyleBackColor = false;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_cancel.BackColor = System.Drawing.Color.DodgerBlue;
            this.btn_cancel.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_cancel.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_cancel.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_cancel.ButtonCornorRadius = 3;
            this.btn_cancel.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.btn_cancel.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.btn_cancel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btn_cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_cancel.IsButtonFoucs = false;
            this.btn_cancel.Location = new System.Drawing.Point(593, 443);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(68, 32);
            this.btn_cancel.TabIndex = 125;
            this.btn_cancel.Text = "取消";
            this.btn_cancel.UseVisualStyleBackColor = false;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // Form_SimulateMeasEnvironment
            // 
            this.AcceptButton = this.btn_ok;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(676, 481);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.label_enlargeMeasAngle);
            this.Controls.Add(this.label_enlargeDistance);
            this.Controls.Add(this.label_enlargeLocateCircle);
            this.Controls.Add(this.label_SetCircleCentre);
            this.Controls.Add(this.groupBox_colorimeterParas);
            this.Controls.Add(this.panel_simulateBmp);
            this.Controls.Add(this.label_colorimeterTips);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_SimulateMeasEnvironment";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "色度计测量区域设置";
            this.Load += new System.EventHandler(this.Form_SimulateMeasEnvironment_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_SimulateMeasEnvironment_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_radius)).EndInit();
            this.panel_simulateBmp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_simulateBmp)).EndInit();
            this.groupBox_colorimeterParas.ResumeLayout(false);
            this.groupBox_colorimeterParas.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_centerY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_centerX)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox pictureBox_simulateBmp;
        private System.Windows.Forms.NumericUpDown numericUpDown_radius;
        private System.Windows.Forms.Label label_colorimeterTips;
        private System.Windows.Forms.Panel panel_simulateBmp;
        private System.Windows.Forms.Label label_imulateColorimeter;
        private System.Windows.Forms.GroupBox groupBox_colorimeterParas;
        private System.Windows.Forms.TextBox textBox_cabPixRows;
        private System.Windows.Forms.TextBox textBox_cabPixCols;
        private System.Windows.Forms.Label label_cabResolution;
        private System.Windows.Forms.Label label_centrePnt;
        private System.Windows.Forms.Label label_radius;
        private System.Windows.Forms.Label label_cabPixRows;
        private System.Windows.Forms.Label label_cabPixCols;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label_SetCircleCentre;
        private System.Windows.Forms.Label label_enlargeLocateCircle;
        private System.Windows.Forms.Label label_enlargeDistance;
        private System.Windows.Forms.Label label_enlargeMeasAngle;
        private System.Windows.Forms.NumericUpDown numericUpDown_centerY;
        private System.Windows.Forms.NumericUpDown numericUpDown_centerX;
        private Nova.NVControl.CrystalButton btn_ok;
        private Nova.NVControl.CrystalButton btn_cancel;
        private System.Windows.Forms.Label label_pixUint;
    }
}
