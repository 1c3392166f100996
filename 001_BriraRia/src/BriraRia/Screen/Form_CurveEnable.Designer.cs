namespace BriraRia.Screen
{
    partial class Form_CurveEnable
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.checkBox_amend = new System.Windows.Forms.CheckBox();
            this.checkBox_amendmodule = new System.Windows.Forms.CheckBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.numericUpDown_Row = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_Col = new System.Windows.Forms.NumericUpDown();
            this.label_row = new System.Windows.Forms.Label();
            this.label_col = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.crystalButton_OK = new Nova.NVControl.CrystalButton();
            this.crystalButton_Cancel = new Nova.NVControl.CrystalButton();
            this.checkBox_AbsoluteCorrect = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Row)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Col)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBox_amend
            // 
            this.checkBox_amend.AutoSize = true;
            this.checkBox_amend.Location = new System.Drawing.Point(54, 40);
            this.checkBox_amend.Name = "checkBox_amend";
            this.checkBox_amend.Size = new System.Drawing.Size(96, 16);
            this.checkBox_amend.TabIndex = 0;
            this.checkBox_amend.Text = "启用数据修正";
            this.checkBox_amend.UseVisualStyleBackColor = true;
            this.checkBox_amend.CheckedChanged += new System.EventHandler(this.checkBox_amend_CheckedChanged);
            // 
            // checkBox_amendmodule
            // 
            this.checkBox_amendmodule.AutoSize = true;
            this.checkBox_amendmodule.Location = new System.Drawing.Point(30, 19);
            this.checkBox_amendmodule.Name = "checkBox_amendmodule";
            this.checkBox_amendmodule.Size = new System.Drawing.Size(120, 16);
            this.checkBox_amendmodule.TabIndex = 0;
            this.checkBox_amendmodule.Text = "启用模块数据修正";
            this.checkBox_amendmodule.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(99, 289);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 1;
            this.button1.Text = "确定";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(190, 289);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 1;
            this.button2.Text = "取消";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Visible = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // numericUpDown_Row
            // 
            this.numericUpDown_Row.Location = new System.Drawing.Point(109, 69);
            this.numericUpDown_Row.Name = "numericUpDown_Row";
            this.numericUpDown_Row.Size = new System.Drawing.Size(102, 21);
            this.numericUpDown_Row.TabIndex = 2;
            // 
            // numericUpDown_Col
            // 
            this.numericUpDown_Col.Location = new System.Drawing.Point(109, 118);
            this.numericUpDown_Col.Name = "numericUpDown_Col";
            this.numericUpDown_Col.Size = new System.Drawing.Size(102, 21);
            this.numericUpDown_Col.TabIndex = 2;
            // 
            // label_row
            // 
            this.label_row.AutoEllipsis = true;
            this.label_row.Location = new System.Drawing.Point(28, 60);
            this.label_row.Name = "label_row";
            this.label_row.Size = new System.Drawing.Size(70, 32);
            this.label_row.TabIndex = 3;
            this.label_row.Text = "模块行数";
            this.label_row.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_col
            // 
            this.label_col.AutoEllipsis = true;
            this.label_col.Location = new System.Drawing.Point(28, 110);
            this.label_col.Name = "label_col";
            this.label_col.Size = new System.Drawing.Size(70, 32);
            this.label_col.TabIndex = 3;
            this.label_col.Text = "模块列数";
            this.label_col.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.checkBox_amendmodule);
            this.panel1.Controls.Add(this.label_col);
            this.panel1.Controls.Add(this.numericUpDown_Row);
            this.panel1.Controls.Add(this.label_row);
            this.panel1.Controls.Add(this.numericUpDown_Col);
            this.panel1.Location = new System.Drawing.Point(24, 62);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(241, 158);
            this.panel1.TabIndex = 4;
            // 
            // crystalButton_OK
            // 
            this.crystalButton_OK.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_OK.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_OK.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_OK.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_OK.ButtonCornorRadius = 3;
            this.crystalButton_OK.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_OK.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_OK.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_OK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_OK.IsButtonFoucs = false;
            this.crystalButton_OK.Location = new System.Drawing.Point(133, 284);
            this.crystalButton_OK.Name = "crystalButton_OK";
            this.crystalButton_OK.Size = new System.Drawing.Size(63, 28);
            this.crystalButton_OK.TabIndex = 162;
            this.crystalButton_OK.Text = "确定";
            this.crystalButton_OK.UseVisualStyleBackColor = false;
            this.crystalButton_OK.Click += new System.EventHandler(this.button1_Click);
            // 
            // crystalButton_Cancel
            // 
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
            this.crystalButton_Cancel.Location = new System.Drawing.Point(202, 284);
            this.crystalButton_Cancel.Name = "crystalButton_Cancel";
            this.crystalButton_Cancel.Size = new System.Drawing.Size(63, 28);
            this.crystalButton_Cancel.TabIndex = 163;
            this.crystalButton_Cancel.Text = "取消";
            this.crystalButton_Cancel.UseVisualStyleBackColor = false;
            this.crystalButton_Cancel.Click += new System.EventHandler(this.button2_Click);
            // 
            // checkBox_AbsoluteCorrect
            // 
            this.checkBox_AbsoluteCorrect.AutoSize = true;
            this.checkBox_AbsoluteCorrect.Location = new System.Drawing.Point(54, 235);
            this.checkBox_AbsoluteCorrect.Name = "checkBox_AbsoluteCorrect";
            this.checkBox_AbsoluteCorrect.Size = new System.Drawing.Size(72, 16);
            this.checkBox_AbsoluteCorrect.TabIndex = 0;
            this.checkBox_AbsoluteCorrect.Text = "绝对校正";
            this.checkBox_AbsoluteCorrect.UseVisualStyleBackColor = true;
            this.checkBox_AbsoluteCorrect.CheckedChanged += new System.EventHandler(this.checkBox_amend_CheckedChanged);
            // 
            // Form_CurveEnable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(315, 336);
            this.Controls.Add(this.crystalButton_Cancel);
            this.Controls.Add(this.crystalButton_OK);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.checkBox_AbsoluteCorrect);
            this.Controls.Add(this.checkBox_amend);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_CurveEnable";
            this.Text = "数据修正";
            this.Load += new System.EventHandler(this.Form_CurveEnable_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Row)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Col)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox checkBox_amend;
        private System.Windows.Forms.CheckBox checkBox_amendmodule;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.NumericUpDown numericUpDown_Row;
        private System.Windows.Forms.NumericUpDown numericUpDown_Col;
        private System.Windows.Forms.Label label_row;
        private System.Windows.Forms.Label label_col;
        private System.Windows.Forms.Panel panel1;
        private Nova.NVControl.CrystalButton crystalButton_OK;
        private Nova.NVControl.CrystalButton crystalButton_Cancel;
        private System.Windows.Forms.CheckBox checkBox_AbsoluteCorrect;
    }
}
