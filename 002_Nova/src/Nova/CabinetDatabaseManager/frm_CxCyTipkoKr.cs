/*
 * Shows a small fixed-size message dialog whose OK button closes it. On load it resets the fonts
 * to 宋体 9pt.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Nova.CabinetDatabaseManager
{
    public partial class frm_CxCyTipkoKr : Form
    {
        public frm_CxCyTipkoKr()
        {
            InitializeComponent();
        }

        private void button_Ok_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Only the form's direct children get the new font. This also overrides label_Scan's
        /// 10.5pt designer font.
        /// </summary>
        private void frm_CxCyTipEn_Load(object sender, EventArgs e)
        {
            this.Font = new System.Drawing.Font("宋体", 9);

            foreach (System.Windows.Forms.Control ctl in this.Controls)
            {
                ctl.Font = new System.Drawing.Font("宋体", 9);
            }
        }
    }
}
