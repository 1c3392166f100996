/*
 * Hosts a PropertyGrid on a CabinetErrorTitle. The grid starts on a default instance, and the
 * property setter swaps the stored object and the grid's selection together, so the grid always
 * edits the object that was assigned last.
 */
using System.Windows.Forms;

namespace BriraRia.Cabinet
{
    /// <summary>
    /// 高级设置: shows the cabinet error texts of the bound parameters.
    /// </summary>
    public class Tab_HighSetting : UserControl
    {
        private PropertyGrid propertyGrid_cabinetErrorTitle;
        private CabinetErrorTitle _cabinetErrorTitle = new CabinetErrorTitle();

        public Tab_HighSetting()
        {
            this.propertyGrid_cabinetErrorTitle = new PropertyGrid();
            this.propertyGrid_cabinetErrorTitle.Dock = DockStyle.Fill;
            this.propertyGrid_cabinetErrorTitle.Name = "propertyGrid_cabinetErrorTitle";
            this.propertyGrid_cabinetErrorTitle.ToolbarVisible = false;
            this.propertyGrid_cabinetErrorTitle.SelectedObject = _cabinetErrorTitle;
            this.Controls.Add(this.propertyGrid_cabinetErrorTitle);
            this.Name = "Tab_HighSetting";
            this.Size = new System.Drawing.Size(588, 559);
        }

        public CabinetErrorTitle CabinetErrorTitle
        {
            get { return _cabinetErrorTitle; }
            set
            {
                _cabinetErrorTitle = value;
                // The grid edits the assigned object in place, so the caller's instance sees the
                // changes.
                this.propertyGrid_cabinetErrorTitle.SelectedObject = value;
            }
        }
    }
}
