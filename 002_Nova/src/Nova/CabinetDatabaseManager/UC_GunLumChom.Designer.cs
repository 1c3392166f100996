namespace Nova.CabinetDatabaseManager
{
    partial class UC_GunLumChom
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
            System.Windows.Forms.DataGridViewCellStyle headerStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle idStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rLumStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rCxStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rCyStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle gLumStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle gCxStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle gCyStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle bLumStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle bCxStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle bCyStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridView_Guns = new System.Windows.Forms.DataGridView();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RLum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RCx = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RCy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GLum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GCx = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GCy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BLum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BCx = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BCy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Guns)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView_Guns
            // 
            this.dataGridView_Guns.AllowUserToAddRows = false;
            this.dataGridView_Guns.AllowUserToDeleteRows = false;
            this.dataGridView_Guns.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = System.Drawing.SystemColors.Control;
            headerStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            headerStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_Guns.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dataGridView_Guns.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_Guns.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.RLum,
            this.RCx,
            this.RCy,
            this.GLum,
            this.GCx,
            this.GCy,
            this.BLum,
            this.BCx,
            this.BCy});
            this.dataGridView_Guns.Location = new System.Drawing.Point(8, 10);
            this.dataGridView_Guns.Name = "dataGridView_Guns";
            this.dataGridView_Guns.ReadOnly = true;
            rowHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            rowHeaderStyle.BackColor = System.Drawing.SystemColors.Control;
            rowHeaderStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            rowHeaderStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            rowHeaderStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            rowHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            rowHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_Guns.RowHeadersDefaultCellStyle = rowHeaderStyle;
            this.dataGridView_Guns.RowHeadersVisible = false;
            this.dataGridView_Guns.RowTemplate.Height = 23;
            this.dataGridView_Guns.Size = new System.Drawing.Size(273, 164);
            this.dataGridView_Guns.TabIndex = 0;
            // 
            // ID
            // 
            idStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ID.DefaultCellStyle = idStyle;
            this.ID.HeaderText = "ID";
            this.ID.Name = "ID";
            this.ID.ReadOnly = true;
            this.ID.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ID.Width = 80;
            // 
            // RLum
            // 
            rLumStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.RLum.DefaultCellStyle = rLumStyle;
            this.RLum.HeaderText = "RLum";
            this.RLum.Name = "RLum";
            this.RLum.ReadOnly = true;
            this.RLum.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.RLum.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.RLum.Width = 80;
            // 
            // RCx
            // 
            rCxStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.RCx.DefaultCellStyle = rCxStyle;
            this.RCx.HeaderText = "RCx";
            this.RCx.Name = "RCx";
            this.RCx.ReadOnly = true;
            this.RCx.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.RCx.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.RCx.Width = 50;
            // 
            // RCy
            // 
            rCyStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.RCy.DefaultCellStyle = rCyStyle;
            this.RCy.HeaderText = "RCy";
            this.RCy.Name = "RCy";
            this.RCy.ReadOnly = true;
            this.RCy.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.RCy.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.RCy.Width = 50;
            // 
            // GLum
            // 
            gLumStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.GLum.DefaultCellStyle = gLumStyle;
            this.GLum.HeaderText = "Glum";
            this.GLum.Name = "GLum";
            this.GLum.ReadOnly = true;
            this.GLum.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.GLum.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.GLum.Width = 80;
            // 
            // GCx
            // 
            gCxStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.GCx.DefaultCellStyle = gCxStyle;
            this.GCx.HeaderText = "GCx";
            this.GCx.Name = "GCx";
            this.GCx.ReadOnly = true;
            this.GCx.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.GCx.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.GCx.Width = 50;
            // 
            // GCy
            // 
            gCyStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.GCy.DefaultCellStyle = gCyStyle;
            this.GCy.HeaderText = "GCy";
            this.GCy.Name = "GCy";
            this.GCy.ReadOnly = true;
            this.GCy.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.GCy.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.GCy.Width = 50;
            // 
            // BLum
            // 
            bLumStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.BLum.DefaultCellStyle = bLumStyle;
            this.BLum.HeaderText = "BLum";
            this.BLum.Name = "BLum";
            this.BLum.ReadOnly = true;
            this.BLum.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.BLum.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.BLum.Width = 80;
            // 
            // BCx
            // 
            bCxStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.BCx.DefaultCellStyle = bCxStyle;
            this.BCx.HeaderText = "BCx";
            this.BCx.Name = "BCx";
            this.BCx.ReadOnly = true;
            this.BCx.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.BCx.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.BCx.Width = 50;
            // 
            // BCy
            // 
            bCyStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.BCy.DefaultCellStyle = bCyStyle;
            this.BCy.HeaderText = "BCy";
            this.BCy.Name = "BCy";
            this.BCy.ReadOnly = true;
            this.BCy.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.BCy.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.BCy.Width = 50;
            // 
            // UC_GunLumChom
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.dataGridView_Guns);
            this.Name = "UC_GunLumChom";
            this.Size = new System.Drawing.Size(290, 185);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Guns)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView dataGridView_Guns;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn RLum;
        private System.Windows.Forms.DataGridViewTextBoxColumn RCx;
        private System.Windows.Forms.DataGridViewTextBoxColumn RCy;
        private System.Windows.Forms.DataGridViewTextBoxColumn GLum;
        private System.Windows.Forms.DataGridViewTextBoxColumn GCx;
        private System.Windows.Forms.DataGridViewTextBoxColumn GCy;
        private System.Windows.Forms.DataGridViewTextBoxColumn BLum;
        private System.Windows.Forms.DataGridViewTextBoxColumn BCx;
        private System.Windows.Forms.DataGridViewTextBoxColumn BCy;
    }
}
