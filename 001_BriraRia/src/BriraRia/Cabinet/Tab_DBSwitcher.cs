/*
 * Shows the name of the database in use and the file names of the project's databases. Both are
 * reread from Form_Main's static fields each time the page becomes visible, so the page keeps no
 * copy of its own. ClearClosedDBInfo empties both, and DisposeSomeObject detaches the visibility
 * handler so the page stops refreshing.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace BriraRia.Cabinet
{
    /// <summary>
    /// 数据库切换: lists the databases of the open project (Form_Main.DataBaseFiles) and the one in
    /// use (Form_Main.DbName).
    /// </summary>
    public class Tab_DBSwitcher : UserControl
    {
        private Label label_currentDB;
        private ListBox listBox_dataBaseFiles;

        public Tab_DBSwitcher()
        {
            this.label_currentDB = new Label();
            this.listBox_dataBaseFiles = new ListBox();
            this.label_currentDB.Dock = DockStyle.Top;
            this.label_currentDB.Name = "label_currentDB";
            this.listBox_dataBaseFiles.Dock = DockStyle.Fill;
            this.listBox_dataBaseFiles.Name = "listBox_dataBaseFiles";
            // The fill-docked list is added before the top-docked label, so the label is docked
            // first and takes the top strip, and the list fills the rest.
            this.Controls.Add(this.listBox_dataBaseFiles);
            this.Controls.Add(this.label_currentDB);
            this.Name = "Tab_DBSwitcher";
            this.Size = new System.Drawing.Size(588, 559);
            this.VisibleChanged += new EventHandler(Tab_DBSwitcher_VisibleChanged);
        }

        private void Tab_DBSwitcher_VisibleChanged(object sender, EventArgs e)
        {
            // Hiding the page also raises VisibleChanged, but only becoming visible refreshes it.
            if (!this.Visible)
            {
                return;
            }
            this.label_currentDB.Text = Form_Main.DbName;
            // The list is cleared first so that showing the page again doesn't append duplicates;
            // a null DataBaseFiles leaves it empty.
            this.listBox_dataBaseFiles.Items.Clear();
            if (Form_Main.DataBaseFiles != null)
            {
                foreach (string file in Form_Main.DataBaseFiles)
                {
                    this.listBox_dataBaseFiles.Items.Add(Path.GetFileName(file));
                }
            }
        }

        /// <summary>
        /// The database was closed: what the page showed of it goes.
        /// </summary>
        public void ClearClosedDBInfo()
        {
            this.label_currentDB.Text = "";
            this.listBox_dataBaseFiles.Items.Clear();
        }

        public void DisposeSomeObject()
        {
            // A new delegate for the same method and target compares equal, so this removes the
            // handler attached in the constructor.
            this.VisibleChanged -= new EventHandler(Tab_DBSwitcher_VisibleChanged);
        }
    }
}
