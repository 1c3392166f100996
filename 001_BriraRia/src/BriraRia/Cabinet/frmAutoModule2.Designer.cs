namespace BriraRia.Cabinet
{
    partial class frmAutoModule2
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
            this.vistaButton_next = new VistaButtonTest.VistaButton();
            this.vistaButton_Cancel = new VistaButtonTest.VistaButton();
            this.lblAreaID = new System.Windows.Forms.Label();
            this.cbxAreaID = new System.Windows.Forms.ComboBox();
            this.nudModuleRows = new Nova.Control.NumericUpDownWithoutNull();
            this.label1 = new System.Windows.Forms.Label();
            this.nudModuleCols = new Nova.Control.NumericUpDownWithoutNull();
            this.lblModuleColRow = new System.Windows.Forms.Label();
            this.vistaButton_reView = new VistaButtonTest.VistaButton();
            this.panel_Reset = new System.Windows.Forms.Panel();
            this.panel_Number = new System.Windows.Forms.Panel();
            this.checkBox_number = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.nudModuleRows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudModuleCols)).BeginInit();
            this.panel_Reset.SuspendLayout();
            this.panel_Number.SuspendLayout();
            this.SuspendLayout();
            // 
            // vistaButton_next
            // 
            this.vistaButton_next.BackColor = System.Drawing.Color.Transparent;
            this.vistaButton_next.Location = new System.Drawing.Point(166, 70);
            this.vistaButton_next.Name = "vistaButton_next";
            this.vistaButton_next.Size = new System.Drawing.Size(80, 30);
            this.vistaButton_next.TabIndex = 147;
            this.vistaButton_next.Text = "下一步";
            this.vistaButton_next.Click += new System.EventHandler(this.vistaButton_next_Click);
            // 
            // vistaButton_Cancel
            // 
            this.vistaButton_Cancel.BackColor = System.Drawing.Color.Transparent;
            this.vistaButton_Cancel.Location = new System.Drawing.Point(252, 70);
            this.vistaButton_Cancel.Name = "vistaButton_Cancel";
            this.vistaButton_Cancel.Size = new System.Drawing.Size(80, 30);
            this.vistaButton_Cancel.TabIndex = 146;
            this.vistaButton_Cancel.Text = "取消";
            this.vistaButton_Cancel.Click += new System.EventHandler(this.vistaButton_Cancel_Click);
            // 
            // lblAreaID
            // 
            this.lblAreaID.AutoEllipsis = true;
            this.lblAreaID.Location = new System.Drawing.Point(1, 4);
            this.lblAreaID.Name = "lblAreaID";
            this.lblAreaID.Size = new System.Drawing.Size(180, 32);
            this.lblAreaID.TabIndex = 148;
            this.lblAreaID.Text = "新灯板所在的区域编号为：";
            this.lblAreaID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbxAreaID
            // 
            this.cbxAreaID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxAreaID.FormattingEnabled = true;
            this.cbxAreaID.Location = new System.Drawing.Point(207, 11);
            this.cbxAreaID.Name = "cbxAreaID";
            this.cbxAreaID.Size = new System.Drawing.Size(86, 20);
            this.cbxAreaID.TabIndex = 149;
            this.cbxAreaID.SelectedIndexChanged += new System.EventHandler(this.cbxAreaID_SelectedIndexChanged);
            // 
            // nudModuleRows
            // 
            this.nudModuleRows.Location = new System.Drawing.Point(169, 18);
            this.nudModuleRows.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudModuleRows.Name = "nudModuleRows";
            this.nudModuleRows.Size = new System.Drawing.Size(48, 21);
            this.nudModuleRows.TabIndex = 153;
            this.nudModuleRows.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.nudModuleRows.Validating += new System.ComponentModel.CancelEventHandler(this.nudModuleRows_Validating);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(152, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(11, 12);
            this.label1.TabIndex = 152;
            this.label1.Text = "X";
            // 
            // nudModuleCols
            // 
            this.nudModuleCols.Location = new System.Drawing.Point(98, 19);
            this.nudModuleCols.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudModuleCols.Name = "nudModuleCols";
            this.nudModuleCols.Size = new System.Drawing.Size(48, 21);
            this.nudModuleCols.TabIndex = 151;
            this.nudModuleCols.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.nudModuleCols.Validating += new System.ComponentModel.CancelEventHandler(this.nudModuleCols_Validating);
            // 
            // lblModuleColRow
            // 
            this.lblModuleColRow.AutoSize = true;
            this.lblModuleColRow.Location = new System.Drawing.Point(3, 18);
            this.lblModuleColRow.Name = "lblModuleColRow";
            this.lblModuleColRow.Size = new System.Drawing.Size(89, 12);
            this.lblModuleColRow.TabIndex = 150;
            this.lblModuleColRow.Text = "灯板行列个数：";
            // 
            // vistaButton_reView
            // 
            this.vistaButton_reView.BackColor = System.Drawing.Color.Transparent;
            this.vistaButton_reView.Location = new System.Drawing.Point(229, 15);
            this.vistaButton_reView.Name = "vistaButton_reView";
            this.vistaButton_reView.Size = new System.Drawing.Size(79, 25);
            this.vistaButton_reView.TabIndex = 147;
            this.vistaButton_reView.Text = "重新定位";
            this.vistaButton_reView.Click += new System.EventHandler(this.vistaButton_reView_Click);
            // 
            // panel_Reset
            // 
            this.panel_Reset.Controls.Add(this.lblModuleColRow);
            this.panel_Reset.Controls.Add(this.nudModuleCols);
            this.panel_Reset.Controls.Add(this.vistaButton_reView);
            this.panel_Reset.Controls.Add(this.label1);
            this.panel_Reset.Controls.Add(this.nudModuleRows);
            this.panel_Reset.Location = new System.Drawing.Point(12, 7);
            this.panel_Reset.Name = "panel_Reset";
            this.panel_Reset.Size = new System.Drawing.Size(316, 53);
            this.panel_Reset.TabIndex = 155;
            this.panel_Reset.Visible = false;
            // 
            // panel_Number
            // 
            this.panel_Number.Controls.Add(this.checkBox_number);
            this.panel_Number.Controls.Add(this.lblAreaID);
            this.panel_Number.Controls.Add(this.cbxAreaID);
            this.panel_Number.Location = new System.Drawing.Point(12, 7);
            this.panel_Number.Name = "panel_Number";
            this.panel_Number.Size = new System.Drawing.Size(316, 60);
            this.panel_Number.TabIndex = 156;
            // 
            // checkBox_number
            // 
            this.checkBox_number.AutoSize = true;
            this.checkBox_number.Checked = true;
            this.checkBox_number.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_number.Location = new System.Drawing.Point(2, 44);
            this.checkBox_number.Name = "checkBox_number";
            this.checkBox_number.Size = new System.Drawing.Size(72, 16);
            this.checkBox_number.TabIndex = 157;
            this.checkBox_number.Text = "显示编号";
            this.checkBox_number.UseVisualStyleBackColor = true;
            this.checkBox_number.CheckedChanged += new System.EventHandler(this.checkBox_number_CheckedChanged);
            // 
            // frmAutoModule2
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(339, 106);
            this.Controls.Add(this.panel_Number);
            this.Controls.Add(this.vistaButton_next);
            this.Controls.Add(this.vistaButton_Cancel);
            this.Controls.Add(this.panel_Reset);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAutoModule2";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "区域选择";
            this.Load += new System.EventHandler(this.frmAutoModule2_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmAutoModule2_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.nudModuleRows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudModuleCols)).EndInit();
            this.panel_Reset.ResumeLayout(false);
            this.panel_Reset.PerformLayout();
            this.panel_Number.ResumeLayout(false);
            this.panel_Number.PerformLayout();
            this.ResumeLayout(false);
        }

        private VistaButtonTest.VistaButton vistaButton_next;
        private VistaButtonTest.VistaButton vistaButton_Cancel;
        private System.Windows.Forms.Label lblAreaID;
        private System.Windows.Forms.ComboBox cbxAreaID;
        private Nova.Control.NumericUpDownWithoutNull nudModuleRows;
        private System.Windows.Forms.Label label1;
        private Nova.Control.NumericUpDownWithoutNull nudModuleCols;
        private System.Windows.Forms.Label lblModuleColRow;
        private VistaButtonTest.VistaButton vistaButton_reView;
        private System.Windows.Forms.Panel panel_Reset;
        private System.Windows.Forms.Panel panel_Number;
        private System.Windows.Forms.CheckBox checkBox_number;
    }
}
