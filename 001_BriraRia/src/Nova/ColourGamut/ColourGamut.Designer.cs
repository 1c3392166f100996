namespace Nova.ColourGamut
{
    partial class ColourGamut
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColourGamut));
            this.btnAdd = new Nova.Control.CrystalButton();
            this.btnComput = new Nova.Control.CrystalButton();
            this.groupBox_PublicGamut = new System.Windows.Forms.GroupBox();
            this.dvTarget = new DataGridViewRGB();
            this.groupBox_SelectBatch = new System.Windows.Forms.GroupBox();
            this.crystalButton_DelBatch = new Nova.Control.CrystalButton();
            this.tb = new System.Windows.Forms.TabControl();
            this.tb1 = new System.Windows.Forms.TabPage();
            this.dataGridViewRGB1 = new DataGridViewRGB();
            this.crystalButton_Reduction = new Nova.Control.CrystalButton();
            this.colorGamutControl = new ColorGamutControl();
            this.groupBox_PublicGamut.SuspendLayout();
            this.groupBox_SelectBatch.SuspendLayout();
            this.tb.SuspendLayout();
            this.tb1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnAdd.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.btnAdd.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.btnAdd.ButtonClickColor = System.Drawing.Color.FromArgb(0, 192, 192);
            this.btnAdd.ButtonCornorRadius = 3;
            this.btnAdd.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.btnAdd.ButtonSelectedColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.btnAdd.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAdd.IsButtonFoucs = false;
            this.btnAdd.Location = new System.Drawing.Point(10, 31);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(131, 32);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "添加批次";
            this.btnAdd.Transparency = 50;
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnComput
            // 
            this.btnComput.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnComput.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.btnComput.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.btnComput.ButtonClickColor = System.Drawing.Color.FromArgb(0, 192, 192);
            this.btnComput.ButtonCornorRadius = 3;
            this.btnComput.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.btnComput.ButtonSelectedColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.btnComput.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnComput.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnComput.IsButtonFoucs = false;
            this.btnComput.Location = new System.Drawing.Point(23, 254);
            this.btnComput.Name = "btnComput";
            this.btnComput.Size = new System.Drawing.Size(131, 32);
            this.btnComput.TabIndex = 2;
            this.btnComput.Text = "公共色域";
            this.btnComput.Transparency = 50;
            this.btnComput.UseVisualStyleBackColor = false;
            this.btnComput.Click += new System.EventHandler(this.btnComput_Click);
            // 
            // groupBox_PublicGamut
            // 
            this.groupBox_PublicGamut.Controls.Add(this.dvTarget);
            this.groupBox_PublicGamut.Location = new System.Drawing.Point(13, 302);
            this.groupBox_PublicGamut.Name = "groupBox_PublicGamut";
            this.groupBox_PublicGamut.Size = new System.Drawing.Size(280, 168);
            this.groupBox_PublicGamut.TabIndex = 5;
            this.groupBox_PublicGamut.TabStop = false;
            this.groupBox_PublicGamut.Text = "公共色域";
            // 
            // dvTarget
            // 
            this.dvTarget.Location = new System.Drawing.Point(16, 20);
            this.dvTarget.Name = "dvTarget";
            this.dvTarget.Size = new System.Drawing.Size(245, 130);
            this.dvTarget.TabIndex = 4;
            this.dvTarget.Target = null;
            // 
            // groupBox_SelectBatch
            // 
            this.groupBox_SelectBatch.Controls.Add(this.crystalButton_DelBatch);
            this.groupBox_SelectBatch.Controls.Add(this.tb);
            this.groupBox_SelectBatch.Controls.Add(this.btnAdd);
            this.groupBox_SelectBatch.Location = new System.Drawing.Point(13, 17);
            this.groupBox_SelectBatch.Name = "groupBox_SelectBatch";
            this.groupBox_SelectBatch.Size = new System.Drawing.Size(280, 220);
            this.groupBox_SelectBatch.TabIndex = 6;
            this.groupBox_SelectBatch.TabStop = false;
            this.groupBox_SelectBatch.Text = "批次";
            // 
            // crystalButton_DelBatch
            // 
            this.crystalButton_DelBatch.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_DelBatch.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_DelBatch.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_DelBatch.ButtonClickColor = System.Drawing.Color.FromArgb(0, 192, 192);
            this.crystalButton_DelBatch.ButtonCornorRadius = 3;
            this.crystalButton_DelBatch.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_DelBatch.ButtonSelectedColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.crystalButton_DelBatch.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_DelBatch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_DelBatch.IsButtonFoucs = false;
            this.crystalButton_DelBatch.Location = new System.Drawing.Point(147, 31);
            this.crystalButton_DelBatch.Name = "crystalButton_DelBatch";
            this.crystalButton_DelBatch.Size = new System.Drawing.Size(127, 32);
            this.crystalButton_DelBatch.TabIndex = 2;
            this.crystalButton_DelBatch.Text = "删除批次";
            this.crystalButton_DelBatch.Transparency = 50;
            this.crystalButton_DelBatch.UseVisualStyleBackColor = false;
            this.crystalButton_DelBatch.Click += new System.EventHandler(this.crystalButton_DelBatch_Click);
            // 
            // tb
            // 
            this.tb.Controls.Add(this.tb1);
            this.tb.Location = new System.Drawing.Point(6, 69);
            this.tb.Name = "tb";
            this.tb.SelectedIndex = 0;
            this.tb.Size = new System.Drawing.Size(268, 142);
            this.tb.TabIndex = 1;
            // 
            // tb1
            // 
            this.tb1.Controls.Add(this.dataGridViewRGB1);
            this.tb1.Location = new System.Drawing.Point(4, 22);
            this.tb1.Name = "tb1";
            this.tb1.Padding = new System.Windows.Forms.Padding(3);
            this.tb1.Size = new System.Drawing.Size(260, 116);
            this.tb1.TabIndex = 0;
            this.tb1.Text = "批次1";
            this.tb1.UseVisualStyleBackColor = true;
            // 
            // dataGridViewRGB1
            // 
            this.dataGridViewRGB1.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewRGB1.Name = "dataGridViewRGB1";
            this.dataGridViewRGB1.Size = new System.Drawing.Size(260, 116);
            this.dataGridViewRGB1.TabIndex = 0;
            this.dataGridViewRGB1.Target = null;
            // 
            // crystalButton_Reduction
            // 
            this.crystalButton_Reduction.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Reduction.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_Reduction.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_Reduction.ButtonClickColor = System.Drawing.Color.FromArgb(0, 192, 192);
            this.crystalButton_Reduction.ButtonCornorRadius = 3;
            this.crystalButton_Reduction.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_Reduction.ButtonSelectedColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.crystalButton_Reduction.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_Reduction.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Reduction.IsButtonFoucs = false;
            this.crystalButton_Reduction.Location = new System.Drawing.Point(160, 254);
            this.crystalButton_Reduction.Name = "crystalButton_Reduction";
            this.crystalButton_Reduction.Size = new System.Drawing.Size(127, 32);
            this.crystalButton_Reduction.TabIndex = 7;
            this.crystalButton_Reduction.Text = "色域缩减";
            this.crystalButton_Reduction.Transparency = 50;
            this.crystalButton_Reduction.UseVisualStyleBackColor = false;
            this.crystalButton_Reduction.Click += new System.EventHandler(this.crystalButton_Reduction_Click);
            // 
            // colorGamutControl
            // 
            this.colorGamutControl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("colorGamutControl.BackgroundImage")));
            this.colorGamutControl.Location = new System.Drawing.Point(302, 17);
            this.colorGamutControl.Name = "colorGamutControl";
            this.colorGamutControl.Size = new System.Drawing.Size(543, 512);
            this.colorGamutControl.TabIndex = 3;
            this.colorGamutControl.TargetRgb = null;
            // 
            // ColourGamut
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.crystalButton_Reduction);
            this.Controls.Add(this.groupBox_SelectBatch);
            this.Controls.Add(this.colorGamutControl);
            this.Controls.Add(this.btnComput);
            this.Controls.Add(this.groupBox_PublicGamut);
            this.Name = "ColourGamut";
            this.Size = new System.Drawing.Size(848, 548);
            this.Load += new System.EventHandler(this.ColourGamut_Load);
            this.groupBox_PublicGamut.ResumeLayout(false);
            this.groupBox_SelectBatch.ResumeLayout(false);
            this.tb.ResumeLayout(false);
            this.tb1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private Nova.Control.CrystalButton btnAdd;
        private Nova.Control.CrystalButton btnComput;
        private ColorGamutControl colorGamutControl;
        private DataGridViewRGB dvTarget;
        private System.Windows.Forms.GroupBox groupBox_PublicGamut;
        private System.Windows.Forms.GroupBox groupBox_SelectBatch;
        private System.Windows.Forms.TabControl tb;
        private System.Windows.Forms.TabPage tb1;
        private DataGridViewRGB dataGridViewRGB1;
        private Nova.Control.CrystalButton crystalButton_DelBatch;
        private Nova.Control.CrystalButton crystalButton_Reduction;
    }
}
