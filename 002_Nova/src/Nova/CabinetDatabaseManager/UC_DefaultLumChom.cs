using System;
using System.Windows.Forms;
using Nova.Control.Correct.AdjustmentTarget;

namespace Nova.CabinetDatabaseManager
{
    /// <summary>
    /// The one measured luminance and chromaticity (Lum, Cx, Cy of red, green and blue) that all
    /// cabinets of a database share when it holds no per-cabinet measurements. The user may edit
    /// the values; a value that is not a number reads back as 0.
    /// </summary>
    public class UC_DefaultLumChom : UserControl
    {
        private DataGridView dataGridView_LumChom;
        private TargetGamutInfo original1 = new TargetGamutInfo();

        public UC_DefaultLumChom()
        {
            dataGridView_LumChom = new DataGridView();
            dataGridView_LumChom.Name = "dataGridView_LumChom";
            dataGridView_LumChom.Dock = DockStyle.Fill;
            dataGridView_LumChom.AllowUserToAddRows = false;
            dataGridView_LumChom.AllowUserToDeleteRows = false;
            dataGridView_LumChom.AllowUserToResizeRows = false;
            dataGridView_LumChom.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridView_LumChom.RowHeadersWidth = 60;
            foreach (string name in new string[] { "Lum", "Cx", "Cy" })
            {
                dataGridView_LumChom.Columns.Add(name, name);
            }
            dataGridView_LumChom.Rows.Add(3);
            dataGridView_LumChom.Rows[0].HeaderCell.Value = "R";
            dataGridView_LumChom.Rows[1].HeaderCell.Value = "G";
            dataGridView_LumChom.Rows[2].HeaderCell.Value = "B";
            Controls.Add(dataGridView_LumChom);
            Name = "UC_DefaultLumChom";
            Size = new System.Drawing.Size(306, 147);
            WriteRow(0, original1.RLum, original1.RCx, original1.RCy);
            WriteRow(1, original1.GLum, original1.GCx, original1.GCy);
            WriteRow(2, original1.BLum, original1.BCx, original1.BCy);
        }

        /// <summary>
        /// The values shown, as a gamut (its white point is kept as it was set).
        /// </summary>
        public TargetGamutInfo Original1
        {
            get
            {
                original1.RLum = ReadCell(0, 0); original1.RCx = ReadCell(0, 1); original1.RCy = ReadCell(0, 2);
                original1.GLum = ReadCell(1, 0); original1.GCx = ReadCell(1, 1); original1.GCy = ReadCell(1, 2);
                original1.BLum = ReadCell(2, 0); original1.BCx = ReadCell(2, 1); original1.BCy = ReadCell(2, 2);
                return original1;
            }
            set
            {
                original1 = value ?? new TargetGamutInfo();
                WriteRow(0, original1.RLum, original1.RCx, original1.RCy);
                WriteRow(1, original1.GLum, original1.GCx, original1.GCy);
                WriteRow(2, original1.BLum, original1.BCx, original1.BCy);
            }
        }

        /// <summary>
        /// Shows the measured values of one cabinet.
        /// </summary>
        public void OrginalWrite(Common.LumChomRGB lumChom)
        {
            WriteRow(0, lumChom.Red.Lum, lumChom.Red.Cx, lumChom.Red.Cy);
            WriteRow(1, lumChom.Green.Lum, lumChom.Green.Cx, lumChom.Green.Cy);
            WriteRow(2, lumChom.Blue.Lum, lumChom.Blue.Cx, lumChom.Blue.Cy);
        }

        /// <summary>
        /// Reads back the values shown, as the user may have changed them.
        /// </summary>
        public void GetOrginalLumChomRGB(out Common.LumChomRGB lumChom)
        {
            lumChom = new Common.LumChomRGB();
            lumChom.Red.Lum = ReadCell(0, 0); lumChom.Red.Cx = ReadCell(0, 1); lumChom.Red.Cy = ReadCell(0, 2);
            lumChom.Green.Lum = ReadCell(1, 0); lumChom.Green.Cx = ReadCell(1, 1); lumChom.Green.Cy = ReadCell(1, 2);
            lumChom.Blue.Lum = ReadCell(2, 0); lumChom.Blue.Cx = ReadCell(2, 1); lumChom.Blue.Cy = ReadCell(2, 2);
        }

        private void WriteRow(int row, double lum, double cx, double cy)
        {
            dataGridView_LumChom.Rows[row].Cells[0].Value = lum.ToString();
            dataGridView_LumChom.Rows[row].Cells[1].Value = cx.ToString();
            dataGridView_LumChom.Rows[row].Cells[2].Value = cy.ToString();
        }

        private float ReadCell(int row, int col)
        {
            float value;
            object cell = dataGridView_LumChom.Rows[row].Cells[col].Value;
            return cell != null && float.TryParse(cell.ToString(), out value) ? value : 0;
        }
    }
}
