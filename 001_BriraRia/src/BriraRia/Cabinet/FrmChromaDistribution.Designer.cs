namespace BriraRia.Cabinet
{
    partial class FrmChromaDistribution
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
            this.colorGamut = new Nova.Control.ColorGamut.ColorGamut();
            this.SuspendLayout();
            // 
            // colorGamut
            // 
            this.colorGamut.BigCircle = 12F;
            this.colorGamut.ChromaDistributionFiltrate = 2F;
            this.colorGamut.CommonColorT = new int[0];
            this.colorGamut.DragType = default(Nova.Control.ColorGamut.ColorGamut.ControlDragType);
            this.colorGamut.IsDrawBlackBodyLine = true;
            this.colorGamut.IsDrawColorTempertureValue = false;
            this.colorGamut.IsDrawRectCoordinateSystem = true;
            this.colorGamut.IsDrawWavelength = true;
            this.colorGamut.IsMouseOper = true;
            this.colorGamut.IsMoveWhite = true;
            this.colorGamut.ListLxy = null;
            this.colorGamut.Location = new System.Drawing.Point(1, -1);
            this.colorGamut.MagnificationTimes = 1F;
            this.colorGamut.MaxMultiple = 1.5F;
            this.colorGamut.MixMultiple = 0.5F;
            this.colorGamut.MouserHoverColor = System.Drawing.Color.White;
            this.colorGamut.MultiplyingPower = 0.1F;
            this.colorGamut.Name = "colorGamut";
            this.colorGamut.SetFunctionKey = default(Nova.Control.ColorGamut.ColorGamut.FunctionKeyShortcuts);
            this.colorGamut.Size = new System.Drawing.Size(512, 512);
            this.colorGamut.SmallCircle = 6F;
            this.colorGamut.TabIndex = 10017;
            this.colorGamut.XIndex = 0;
            this.colorGamut.YIndex = 0;
            // 
            // FrmChromaDistribution
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(514, 511);
            this.Controls.Add(this.colorGamut);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmChromaDistribution";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "色度分布";
            this.Load += new System.EventHandler(this.FrmChromaDistribution_Load);
            this.ResumeLayout(false);

        }

        private Nova.Control.ColorGamut.ColorGamut colorGamut;
    }
}
