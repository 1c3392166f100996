/*
 * Shows a read-only grid with one row per dictionary entry: the key in the ID column and the Lum,
 * Cx and Cy values of the entry's Red, Green and Blue members, each as text. DataGridViewWrite
 * rebuilds the rows from scratch on every call. DataGridViewClear only empties the grid.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Nova.CabinetDatabaseManager
{
    public partial class UC_GunLumChom : UserControl
    {
        public UC_GunLumChom()
        {
            InitializeComponent();
        }

        public void DataGridViewWrite(Dictionary<string, Common.LumChomRGB> cabinetNameRGB)
        {
            int num = cabinetNameRGB.Count;

            // The grid has no user new-row, so after Clear the added rows are exactly indexes 0 to
            // num-1. An empty dictionary only clears the grid, because Rows.Add needs a
            // count of at least 1.
            dataGridView_Guns.Rows.Clear();
            if (num > 0)
                dataGridView_Guns.Rows.Add(num);

            int i = 0;
            // Rows follow the dictionary's key enumeration order, and i steps with it. With three
            // entries, the keys land in rows 0, 1 and 2.
            foreach (var key in cabinetNameRGB.Keys)
            {
                (dataGridView_Guns.Rows[i].Cells["ID"]).Value = key.ToString();
                (dataGridView_Guns.Rows[i].Cells["RLum"]).Value = cabinetNameRGB[key].Red.Lum.ToString();
                (dataGridView_Guns.Rows[i].Cells["RCx"]).Value = cabinetNameRGB[key].Red.Cx.ToString();
                (dataGridView_Guns.Rows[i].Cells["RCy"]).Value = cabinetNameRGB[key].Red.Cy.ToString();
                (dataGridView_Guns.Rows[i].Cells["GLum"]).Value = cabinetNameRGB[key].Green.Lum.ToString();
                (dataGridView_Guns.Rows[i].Cells["GCx"]).Value = cabinetNameRGB[key].Green.Cx.ToString();
                (dataGridView_Guns.Rows[i].Cells["GCy"]).Value = cabinetNameRGB[key].Green.Cy.ToString();
                (dataGridView_Guns.Rows[i].Cells["BLum"]).Value = cabinetNameRGB[key].Blue.Lum.ToString();
                (dataGridView_Guns.Rows[i].Cells["BCx"]).Value = cabinetNameRGB[key].Blue.Cx.ToString();
                (dataGridView_Guns.Rows[i].Cells["BCy"]).Value = cabinetNameRGB[key].Blue.Cy.ToString();
                
                i++;
            }
        }

        /// <summary>
        /// Same clearing as the first step of DataGridViewWrite, without refilling.
        /// </summary>
        public void DataGridViewClear()
        {
            dataGridView_Guns.Rows.Clear();
        }
    }
}
