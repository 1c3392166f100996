namespace Nova.CabinetDatabaseManager
{
    partial class frm_CxCyTipkoKr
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_CxCyTipkoKr));
            this.button_Ok = new Nova.Control.CrystalButton();
            this.label_CxCy = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label_Scan = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Ok
            // 
            this.button_Ok.BackColor = System.Drawing.Color.DodgerBlue;
            this.button_Ok.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.button_Ok.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.button_Ok.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.button_Ok.ButtonCornorRadius = 3;
            this.button_Ok.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.button_Ok.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.button_Ok.ForeColor = System.Drawing.Color.MidnightBlue;
            this.button_Ok.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_Ok.IsButtonFoucs = false;
            this.button_Ok.Location = new System.Drawing.Point(299, 82);
            this.button_Ok.Name = "button_Ok";
            this.button_Ok.Size = new System.Drawing.Size(75, 23);
            this.button_Ok.TabIndex = 0;
            this.button_Ok.Text = "OK";
            this.button_Ok.Transparency = 50;
            this.button_Ok.UseVisualStyleBackColor = false;
            this.button_Ok.Click += new System.EventHandler(this.button_Ok_Click);
            // 
            // label_CxCy
            // 
            this.label_CxCy.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_CxCy.Location = new System.Drawing.Point(22, 14);
            this.label_CxCy.Name = "label_CxCy";
            this.label_CxCy.Size = new System.Drawing.Size(373, 65);
            this.label_CxCy.TabIndex = 1;
            this.label_CxCy.Text = "붉은 색 상자 안에 목표를 좌표 불합리한 단추를 누르십시오";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox1.Location = new System.Drawing.Point(34, 32);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(34, 34);
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // label_Scan
            // 
            this.label_Scan.AutoSize = true;
            this.label_Scan.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Scan.Location = new System.Drawing.Point(74, 43);
            this.label_Scan.Name = "label_Scan";
            this.label_Scan.Size = new System.Drawing.Size(42, 14);
            this.label_Scan.TabIndex = 3;
            this.label_Scan.Text = "보기!";
            // 
            // frm_CxCyTipkoKr
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(398, 117);
            this.Controls.Add(this.label_Scan);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label_CxCy);
            this.Controls.Add(this.button_Ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_CxCyTipkoKr";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "큐 정보";
            this.Load += new System.EventHandler(this.frm_CxCyTipEn_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Nova.Control.CrystalButton button_Ok;
        private System.Windows.Forms.Label label_CxCy;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label_Scan;
    }
}
