namespace BriraRia.Cabinet
{
    partial class frmEdgeManage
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
            this.crystalButton_Cancel = new Nova.NVControl.CrystalButton();
            this.crystalButton_Add = new Nova.NVControl.CrystalButton();
            this.label_EdgeName = new System.Windows.Forms.Label();
            this.textBox_EdgeName = new System.Windows.Forms.TextBox();
            this.crystalButton_import = new Nova.NVControl.CrystalButton();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.checkBox_ImportFile = new System.Windows.Forms.CheckBox();
            this.textBox_importFilePath = new System.Windows.Forms.TextBox();
            this.groupBox_EdgeInfo = new System.Windows.Forms.GroupBox();
            this.textBox_blueRight = new BriraRia.Cabinet.FloatTextBoxFiveDecimal();
            this.textBox_greenRight = new BriraRia.Cabinet.FloatTextBoxFiveDecimal();
            this.textBox_redRight = new BriraRia.Cabinet.FloatTextBoxFiveDecimal();
            this.textBox_blueLeft = new BriraRia.Cabinet.FloatTextBoxFiveDecimal();
            this.textBox_greenLeft = new BriraRia.Cabinet.FloatTextBoxFiveDecimal();
            this.textBox_redLeft = new BriraRia.Cabinet.FloatTextBoxFiveDecimal();
            this.textBox_blueBottom = new BriraRia.Cabinet.FloatTextBoxFiveDecimal();
            this.textBox_greenBottom = new BriraRia.Cabinet.FloatTextBoxFiveDecimal();
            this.textBox_redBottom = new BriraRia.Cabinet.FloatTextBoxFiveDecimal();
            this.textBox_blueTop = new BriraRia.Cabinet.FloatTextBoxFiveDecimal();
            this.textBox_greenTop = new BriraRia.Cabinet.FloatTextBoxFiveDecimal();
            this.textBox_redTop = new BriraRia.Cabinet.FloatTextBoxFiveDecimal();
            this.label_Right = new System.Windows.Forms.Label();
            this.label_Left = new System.Windows.Forms.Label();
            this.label_Bottom = new System.Windows.Forms.Label();
            this.label_Top = new System.Windows.Forms.Label();
            this.label_blue = new System.Windows.Forms.Label();
            this.label_Green = new System.Windows.Forms.Label();
            this.label_red = new System.Windows.Forms.Label();
            this.groupBox_EdgeInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // crystalButton_Cancel
            // 
            this.crystalButton_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_Cancel.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Cancel.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_Cancel.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_Cancel.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_Cancel.ButtonCornorRadius = 3;
            this.crystalButton_Cancel.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_Cancel.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Cancel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_Cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Cancel.IsButtonFoucs = false;
            this.crystalButton_Cancel.Location = new System.Drawing.Point(349, 299);
            this.crystalButton_Cancel.Name = "crystalButton_Cancel";
            this.crystalButton_Cancel.Size = new System.Drawing.Size(64, 28);
            this.crystalButton_Cancel.TabIndex = 152;
            this.crystalButton_Cancel.Text = "取消";
            this.crystalButton_Cancel.UseVisualStyleBackColor = false;
            this.crystalButton_Cancel.Click += new System.EventHandler(this.crystalButton_Cancel_Click);
            // 
            // crystalButton_Add
            // 
            this.crystalButton_Add.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_Add.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Add.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_Add.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_Add.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_Add.ButtonCornorRadius = 3;
            this.crystalButton_Add.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_Add.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Add.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_Add.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Add.IsButtonFoucs = false;
            this.crystalButton_Add.Location = new System.Drawing.Point(280, 299);
            this.crystalButton_Add.Name = "crystalButton_Add";
            this.crystalButton_Add.Size = new System.Drawing.Size(63, 28);
            this.crystalButton_Add.TabIndex = 151;
            this.crystalButton_Add.Text = "确认";
            this.crystalButton_Add.UseVisualStyleBackColor = false;
            this.crystalButton_Add.Click += new System.EventHandler(this.crystalButton_Add_Click);
            // 
            // label_EdgeName
            // 
            this.label_EdgeName.AutoSize = true;
            this.label_EdgeName.Location = new System.Drawing.Point(14, 15);
            this.label_EdgeName.Name = "label_EdgeName";
            this.label_EdgeName.Size = new System.Drawing.Size(41, 12);
            this.label_EdgeName.TabIndex = 87;
            this.label_EdgeName.Text = "名称：";
            // 
            // textBox_EdgeName
            // 
            this.textBox_EdgeName.Location = new System.Drawing.Point(61, 11);
            this.textBox_EdgeName.Name = "textBox_EdgeName";
            this.textBox_EdgeName.Size = new System.Drawing.Size(258, 21);
            this.textBox_EdgeName.TabIndex = 1;
            this.textBox_EdgeName.Text = "Edge1";
            // 
            // crystalButton_import
            // 
            this.crystalButton_import.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_import.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_import.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_import.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_import.ButtonCornorRadius = 3;
            this.crystalButton_import.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_import.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_import.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_import.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_import.IsButtonFoucs = false;
            this.crystalButton_import.Location = new System.Drawing.Point(325, 39);
            this.crystalButton_import.Name = "crystalButton_import";
            this.crystalButton_import.Size = new System.Drawing.Size(88, 28);
            this.crystalButton_import.TabIndex = 153;
            this.crystalButton_import.Text = "导入文件";
            this.crystalButton_import.UseVisualStyleBackColor = false;
            this.crystalButton_import.Visible = false;
            this.crystalButton_import.Click += new System.EventHandler(this.crystalButton1_Click);
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "openFileDialog1";
            // 
            // checkBox_ImportFile
            // 
            this.checkBox_ImportFile.AutoSize = true;
            this.checkBox_ImportFile.Location = new System.Drawing.Point(16, 49);
            this.checkBox_ImportFile.Name = "checkBox_ImportFile";
            this.checkBox_ImportFile.Size = new System.Drawing.Size(72, 16);
            this.checkBox_ImportFile.TabIndex = 154;
            this.checkBox_ImportFile.Text = "文件导入";
            this.checkBox_ImportFile.UseVisualStyleBackColor = true;
            this.checkBox_ImportFile.Click += new System.EventHandler(this.checkBox_ImportFile_Click);
            // 
            // textBox_importFilePath
            // 
            this.textBox_importFilePath.Location = new System.Drawing.Point(104, 44);
            this.textBox_importFilePath.Name = "textBox_importFilePath";
            this.textBox_importFilePath.ReadOnly = true;
            this.textBox_importFilePath.Size = new System.Drawing.Size(215, 21);
            this.textBox_importFilePath.TabIndex = 155;
            this.textBox_importFilePath.Visible = false;
            // 
            // groupBox_EdgeInfo
            // 
            this.groupBox_EdgeInfo.Controls.Add(this.textBox_blueRight);
            this.groupBox_EdgeInfo.Controls.Add(this.textBox_greenRight);
            this.groupBox_EdgeInfo.Controls.Add(this.textBox_redRight);
            this.groupBox_EdgeInfo.Controls.Add(this.textBox_blueLeft);
            this.groupBox_EdgeInfo.Controls.Add(this.textBox_greenLeft);
            this.groupBox_EdgeInfo.Controls.Add(this.textBox_redLeft);
            this.groupBox_EdgeInfo.Controls.Add(this.textBox_blueBottom);
            this.groupBox_EdgeInfo.Controls.Add(this.textBox_greenBottom);
            this.groupBox_EdgeInfo.Controls.Add(this.textBox_redBottom);
            this.groupBox_EdgeInfo.Controls.Add(this.textBox_blueTop);
            this.groupBox_EdgeInfo.Controls.Add(this.textBox_greenTop);
            this.groupBox_EdgeInfo.Controls.Add(this.textBox_redTop);
            this.groupBox_EdgeInfo.Controls.Add(this.label_Right);
            this.groupBox_EdgeInfo.Controls.Add(this.label_Left);
            this.groupBox_EdgeInfo.Controls.Add(this.label_Bottom);
            this.groupBox_EdgeInfo.Controls.Add(this.label_Top);
            this.groupBox_EdgeInfo.Controls.Add(this.label_blue);
            this.groupBox_EdgeInfo.Controls.Add(this.label_Green);
            this.groupBox_EdgeInfo.Controls.Add(this.label_red);
            this.groupBox_EdgeInfo.Location = new System.Drawing.Point(13, 74);
            this.groupBox_EdgeInfo.Name = "groupBox_EdgeInfo";
            this.groupBox_EdgeInfo.Size = new System.Drawing.Size(400, 212);
            this.groupBox_EdgeInfo.TabIndex = 156;
            this.groupBox_EdgeInfo.TabStop = false;
            // 
            // textBox_blueRight
            // 
            this.textBox_blueRight.DecimalDigitCapacity = 6;
            this.textBox_blueRight.Location = new System.Drawing.Point(295, 162);
            this.textBox_blueRight.MaxLength = 200;
            this.textBox_blueRight.Name = "textBox_blueRight";
            this.textBox_blueRight.Size = new System.Drawing.Size(62, 21);
            this.textBox_blueRight.TabIndex = 13;
            this.textBox_blueRight.Text = "0.98";
            // 
            // textBox_greenRight
            // 
            this.textBox_greenRight.DecimalDigitCapacity = 6;
            this.textBox_greenRight.Location = new System.Drawing.Point(295, 115);
            this.textBox_greenRight.MaxLength = 200;
            this.textBox_greenRight.Name = "textBox_greenRight";
            this.textBox_greenRight.Size = new System.Drawing.Size(62, 21);
            this.textBox_greenRight.TabIndex = 9;
            this.textBox_greenRight.Text = "0.98";
            // 
            // textBox_redRight
            // 
            this.textBox_redRight.DecimalDigitCapacity = 6;
            this.textBox_redRight.Location = new System.Drawing.Point(295, 62);
            this.textBox_redRight.MaxLength = 200;
            this.textBox_redRight.Name = "textBox_redRight";
            this.textBox_redRight.Size = new System.Drawing.Size(62, 21);
            this.textBox_redRight.TabIndex = 5;
            this.textBox_redRight.Text = "0.98";
            // 
            // textBox_blueLeft
            // 
            this.textBox_blueLeft.DecimalDigitCapacity = 6;
            this.textBox_blueLeft.Location = new System.Drawing.Point(227, 162);
            this.textBox_blueLeft.MaxLength = 200;
            this.textBox_blueLeft.Name = "textBox_blueLeft";
            this.textBox_blueLeft.Size = new System.Drawing.Size(62, 21);
            this.textBox_blueLeft.TabIndex = 12;
            this.textBox_blueLeft.Text = "0.98";
            // 
            // textBox_greenLeft
            // 
            this.textBox_greenLeft.DecimalDigitCapacity = 6;
            this.textBox_greenLeft.Location = new System.Drawing.Point(227, 115);
            this.textBox_greenLeft.MaxLength = 200;
            this.textBox_greenLeft.Name = "textBox_greenLeft";
            this.textBox_greenLeft.Size = new System.Drawing.Size(62, 21);
            this.textBox_greenLeft.TabIndex = 8;
            this.textBox_greenLeft.Text = "0.98";
            // 
            // textBox_redLeft
            // 
            this.textBox_redLeft.DecimalDigitCapacity = 6;
            this.textBox_redLeft.Location = new System.Drawing.Point(227, 62);
            this.textBox_redLeft.MaxLength = 200;
            this.textBox_redLeft.Name = "textBox_redLeft";
            this.textBox_redLeft.Size = new System.Drawing.Size(62, 21);
            this.textBox_redLeft.TabIndex = 4;
            this.textBox_redLeft.Text = "0.98";
            // 
            // textBox_blueBottom
            // 
            this.textBox_blueBottom.DecimalDigitCapacity = 6;
            this.textBox_blueBottom.Location = new System.Drawing.Point(159, 162);
            this.textBox_blueBottom.MaxLength = 200;
            this.textBox_blueBottom.Name = "textBox_blueBottom";
            this.textBox_blueBottom.Size = new System.Drawing.Size(62, 21);
            this.textBox_blueBottom.TabIndex = 11;
            this.textBox_blueBottom.Text = "0.98";
            // 
            // textBox_greenBottom
            // 
            this.textBox_greenBottom.DecimalDigitCapacity = 6;
            this.textBox_greenBottom.Location = new System.Drawing.Point(159, 115);
            this.textBox_greenBottom.MaxLength = 200;
            this.textBox_greenBottom.Name = "textBox_greenBottom";
            this.textBox_greenBottom.Size = new System.Drawing.Size(62, 21);
            this.textBox_greenBottom.TabIndex = 7;
            this.textBox_greenBottom.Text = "0.98";
            // 
            // textBox_redBottom
            // 
            this.textBox_redBottom.DecimalDigitCapacity = 6;
            this.textBox_redBottom.Location = new System.Drawing.Point(159, 62);
            this.textBox_redBottom.MaxLength = 200;
            this.textBox_redBottom.Name = "textBox_redBottom";
            this.textBox_redBottom.Size = new System.Drawing.Size(62, 21);
            this.textBox_redBottom.TabIndex = 3;
            this.textBox_redBottom.Text = "0.98";
            // 
            // textBox_blueTop
            // 
            this.textBox_blueTop.DecimalDigitCapacity = 6;
            this.textBox_blueTop.Location = new System.Drawing.Point(91, 162);
            this.textBox_blueTop.MaxLength = 200;
            this.textBox_blueTop.Name = "textBox_blueTop";
            this.textBox_blueTop.Size = new System.Drawing.Size(62, 21);
            this.textBox_blueTop.TabIndex = 10;
            this.textBox_blueTop.Text = "0.98";
            // 
            // textBox_greenTop
            // 
            this.textBox_greenTop.DecimalDigitCapacity = 6;
            this.textBox_greenTop.Location = new System.Drawing.Point(91, 115);
            this.textBox_greenTop.MaxLength = 200;
            this.textBox_greenTop.Name = "textBox_greenTop";
            this.textBox_greenTop.Size = new System.Drawing.Size(62, 21);
            this.textBox_greenTop.TabIndex = 6;
            this.textBox_greenTop.Text = "0.98";
            // 
            // textBox_redTop
            // 
            this.textBox_redTop.DecimalDigitCapacity = 6;
            this.textBox_redTop.Location = new System.Drawing.Point(91, 62);
            this.textBox_redTop.MaxLength = 200;
            this.textBox_redTop.Name = "textBox_redTop";
            this.textBox_redTop.Size = new System.Drawing.Size(62, 21);
            this.textBox_redTop.TabIndex = 2;
            this.textBox_redTop.Text = "0.98";
            // 
            // label_Right
            // 
            this.label_Right.AutoSize = true;
            this.label_Right.Location = new System.Drawing.Point(306, 29);
            this.label_Right.Name = "label_Right";
            this.label_Right.Size = new System.Drawing.Size(17, 12);
            this.label_Right.TabIndex = 107;
            this.label_Right.Text = "右";
            // 
            // label_Left
            // 
            this.label_Left.AutoSize = true;
            this.label_Left.Location = new System.Drawing.Point(237, 29);
            this.label_Left.Name = "label_Left";
            this.label_Left.Size = new System.Drawing.Size(17, 12);
            this.label_Left.TabIndex = 106;
            this.label_Left.Text = "左";
            // 
            // label_Bottom
            // 
            this.label_Bottom.AutoSize = true;
            this.label_Bottom.Location = new System.Drawing.Point(170, 29);
            this.label_Bottom.Name = "label_Bottom";
            this.label_Bottom.Size = new System.Drawing.Size(17, 12);
            this.label_Bottom.TabIndex = 105;
            this.label_Bottom.Text = "下";
            // 
            // label_Top
            // 
            this.label_Top.AutoSize = true;
            this.label_Top.Location = new System.Drawing.Point(103, 29);
            this.label_Top.Name = "label_Top";
            this.label_Top.Size = new System.Drawing.Size(17, 12);
            this.label_Top.TabIndex = 104;
            this.label_Top.Text = "上";
            // 
            // label_blue
            // 
            this.label_blue.AutoSize = true;
            this.label_blue.Location = new System.Drawing.Point(29, 165);
            this.label_blue.Name = "label_blue";
            this.label_blue.Size = new System.Drawing.Size(29, 12);
            this.label_blue.TabIndex = 103;
            this.label_blue.Text = "蓝：";
            // 
            // label_Green
            // 
            this.label_Green.AutoSize = true;
            this.label_Green.Location = new System.Drawing.Point(29, 118);
            this.label_Green.Name = "label_Green";
            this.label_Green.Size = new System.Drawing.Size(29, 12);
            this.label_Green.TabIndex = 102;
            this.label_Green.Text = "绿：";
            // 
            // label_red
            // 
            this.label_red.AutoSize = true;
            this.label_red.Location = new System.Drawing.Point(29, 65);
            this.label_red.Name = "label_red";
            this.label_red.Size = new System.Drawing.Size(29, 12);
            this.label_red.TabIndex = 101;
            this.label_red.Text = "红：";
            // 
            // frmEdgeManage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(426, 339);
            this.Controls.Add(this.groupBox_EdgeInfo);
            this.Controls.Add(this.textBox_importFilePath);
            this.Controls.Add(this.checkBox_ImportFile);
            this.Controls.Add(this.crystalButton_import);
            this.Controls.Add(this.textBox_EdgeName);
            this.Controls.Add(this.label_EdgeName);
            this.Controls.Add(this.crystalButton_Cancel);
            this.Controls.Add(this.crystalButton_Add);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmEdgeManage";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "新增边缘修正因子";
            this.Load += new System.EventHandler(this.frmEdgeManage_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmEdgeManage_FormClosing);
            this.groupBox_EdgeInfo.ResumeLayout(false);
            this.groupBox_EdgeInfo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Nova.NVControl.CrystalButton crystalButton_Cancel;
        private Nova.NVControl.CrystalButton crystalButton_Add;
        private System.Windows.Forms.Label label_EdgeName;
        private System.Windows.Forms.TextBox textBox_EdgeName;
        private Nova.NVControl.CrystalButton crystalButton_import;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.CheckBox checkBox_ImportFile;
        private System.Windows.Forms.TextBox textBox_importFilePath;
        private System.Windows.Forms.GroupBox groupBox_EdgeInfo;
        private FloatTextBoxFiveDecimal textBox_blueRight;
        private FloatTextBoxFiveDecimal textBox_greenRight;
        private FloatTextBoxFiveDecimal textBox_redRight;
        private FloatTextBoxFiveDecimal textBox_blueLeft;
        private FloatTextBoxFiveDecimal textBox_greenLeft;
        private FloatTextBoxFiveDecimal textBox_redLeft;
        private FloatTextBoxFiveDecimal textBox_blueBottom;
        private FloatTextBoxFiveDecimal textBox_greenBottom;
        private FloatTextBoxFiveDecimal textBox_redBottom;
        private FloatTextBoxFiveDecimal textBox_blueTop;
        private FloatTextBoxFiveDecimal textBox_greenTop;
        private FloatTextBoxFiveDecimal textBox_redTop;
        private System.Windows.Forms.Label label_Right;
        private System.Windows.Forms.Label label_Left;
        private System.Windows.Forms.Label label_Bottom;
        private System.Windows.Forms.Label label_Top;
        private System.Windows.Forms.Label label_blue;
        private System.Windows.Forms.Label label_Green;
        private System.Windows.Forms.Label label_red;
        
    }
}
