namespace BriraRia.Cabinet
{
    partial class Form_BigCabinetName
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_BigCabinetName));
            this.groupBox_IDSetting = new System.Windows.Forms.GroupBox();
            this.label_BigCabinet = new System.Windows.Forms.Label();
            this.label_SmallCabinet = new System.Windows.Forms.Label();
            this.textBox_BigCabinetName = new System.Windows.Forms.TextBox();
            this.dataGridView_SmallCabinetID = new System.Windows.Forms.DataGridView();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_ok = new Nova.NVControl.CrystalButton();
            this.groupBox_IDSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_SmallCabinetID)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox_IDSetting
            // 
            this.groupBox_IDSetting.Controls.Add(this.dataGridView_SmallCabinetID);
            this.groupBox_IDSetting.Controls.Add(this.textBox_BigCabinetName);
            this.groupBox_IDSetting.Controls.Add(this.label_SmallCabinet);
            this.groupBox_IDSetting.Controls.Add(this.label_BigCabinet);
            this.groupBox_IDSetting.Location = new System.Drawing.Point(26, 24);
            this.groupBox_IDSetting.Name = "groupBox_IDSetting";
            this.groupBox_IDSetting.Size = new System.Drawing.Size(539, 298);
            this.groupBox_IDSetting.TabIndex = 0;
            this.groupBox_IDSetting.TabStop = false;
            this.groupBox_IDSetting.Text = "编号设置";
            // 
            // label_BigCabinet
            // 
            this.label_BigCabinet.AutoSize = true;
            this.label_BigCabinet.Location = new System.Drawing.Point(23, 30);
            this.label_BigCabinet.Name = "label_BigCabinet";
            this.label_BigCabinet.Size = new System.Drawing.Size(53, 12);
            this.label_BigCabinet.TabIndex = 0;
            this.label_BigCabinet.Text = "大箱体：";
            // 
            // label_SmallCabinet
            // 
            this.label_SmallCabinet.AutoSize = true;
            this.label_SmallCabinet.Location = new System.Drawing.Point(23, 92);
            this.label_SmallCabinet.Name = "label_SmallCabinet";
            this.label_SmallCabinet.Size = new System.Drawing.Size(53, 12);
            this.label_SmallCabinet.TabIndex = 0;
            this.label_SmallCabinet.Text = "小箱体：";
            // 
            // textBox_BigCabinetName
            // 
            this.textBox_BigCabinetName.Location = new System.Drawing.Point(82, 27);
            this.textBox_BigCabinetName.Multiline = true;
            this.textBox_BigCabinetName.Name = "textBox_BigCabinetName";
            this.textBox_BigCabinetName.Size = new System.Drawing.Size(428, 55);
            this.textBox_BigCabinetName.TabIndex = 1;
            // 
            // dataGridView_SmallCabinetID
            // 
            this.dataGridView_SmallCabinetID.AllowUserToAddRows = false;
            this.dataGridView_SmallCabinetID.AllowUserToDeleteRows = false;
            this.dataGridView_SmallCabinetID.AllowUserToResizeColumns = false;
            this.dataGridView_SmallCabinetID.AllowUserToResizeRows = false;
            this.dataGridView_SmallCabinetID.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView_SmallCabinetID.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView_SmallCabinetID.ColumnHeadersHeight = 25;
            this.dataGridView_SmallCabinetID.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView_SmallCabinetID.Location = new System.Drawing.Point(82, 88);
            this.dataGridView_SmallCabinetID.Name = "dataGridView_SmallCabinetID";
            this.dataGridView_SmallCabinetID.RowTemplate.Height = 23;
            this.dataGridView_SmallCabinetID.Size = new System.Drawing.Size(428, 197);
            this.dataGridView_SmallCabinetID.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(24, 334);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(287, 15);
            this.label2.TabIndex = 3;
            this.label2.Text = "注意：1、编码是面对着屏，从左上角开始编号";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(63, 351);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(517, 32);
            this.label1.TabIndex = 3;
            this.label1.Text = "2、大箱体编号不能超过255个字符，小箱体不能超过15个字符，且不能包含下列任何字符:\\,/,:,*,?,\",<,>";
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
            this.btn_ok.Location = new System.Drawing.Point(498, 399);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(67, 33);
            this.btn_ok.TabIndex = 116;
            this.btn_ok.Text = "确定";
            this.btn_ok.UseVisualStyleBackColor = false;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // Form_BigCabinetName
            // 
            this.AcceptButton = this.btn_ok;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(589, 446);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.groupBox_IDSetting);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_BigCabinetName";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "箱体编号";
            this.Load += new System.EventHandler(this.Form_BigCabinetName_Load);
            this.groupBox_IDSetting.ResumeLayout(false);
            this.groupBox_IDSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_SmallCabinetID)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_IDSetting;
        private System.Windows.Forms.Label label_BigCabinet;
        private System.Windows.Forms.Label label_SmallCabinet;
        private System.Windows.Forms.TextBox textBox_BigCabinetName;
        private System.Windows.Forms.DataGridView dataGridView_SmallCabinetID;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private Nova.NVControl.CrystalButton btn_ok;
    }
}
