/*
 * Shows an LED colour target in a grid with one row each for red, green and blue, plus a white row
 * when a white luminance is present, and columns for luminance and x/y chromaticity. Setting
 * Target rebuilds the rows from the strings in an LEDRgb, and RGBDataSource reads the first three
 * rows back into a new LEDRgb. While a cell is edited, a key filter limits input to digits, one
 * point and backspace. After editing, CellValidated clamps each colour's coordinates to a fixed
 * range and rounds luminance and coordinates. Row labels are read when rows are built, so
 * RelaodLangMsg must run before Target is set for new labels to show.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace Nova.ColourGamut
{
    public partial class DataGridViewRGB : UserControl
    {
        BindingSource _chromaBinding;

        /// <summary>
        /// Last LEDRgb given to Target; the grid rows are built from it but later edits are not
        /// written back into it.
        /// </summary>
        LEDRgb target;

        public DataGridViewRGB()
        {
            InitializeComponent();
        }

        #region 主要接口

        /// <summary>
        /// 目标坐标
        /// </summary>
        public LEDRgb Target
        {
            get { return target; }
            set
            {
                // A null assignment is ignored, so the previous target and its rows stay in place.
                if (value == null)
                {
                    return;
                }
                target = value;

                // Rows are cleared first so repeated assignments replace the table instead of
                // appending to it.
                dataGridView.Rows.Clear();

                // Each value is parsed as a double and shown with four significant digits, e.g.
                // "0.123456" becomes "0.1235"; a string that is not a number makes double.Parse
                // throw. Row order red, green, blue is what RGBDataSource and the row-index checks
                // in dataGridView_CellValidated rely on.
                dataGridView.Rows.Add(new object[] { str_Red, double.Parse(target.RLum).ToString("G4"), double.Parse(target.RX).ToString("G4"), double.Parse(target.RY).ToString("G4") });
                dataGridView.Rows.Add(new object[] { str_Green, double.Parse(target.GLum).ToString("G4"), double.Parse(target.GX).ToString("G4"), double.Parse(target.GY).ToString("G4") });
                dataGridView.Rows.Add(new object[] { str_Blue, double.Parse(target.BLum).ToString("G4"), double.Parse(target.BX).ToString("G4"), double.Parse(target.BY).ToString("G4") });
                if (target.Wlum != null)// 已有W的测量值时，显示W的实际测量值
                {
                    double tempdlbl = 0;
                    // Only the white x value is tested: if it parses, both WCx and WCy are shown,
                    // otherwise both coordinate cells read "N/A" while the white luminance is
                    // still shown.
                    if (double.TryParse(target.WCx, out tempdlbl))
                    {
                        dataGridView.Rows.Add(new object[] { str_White, double.Parse(target.Wlum).ToString("G4"), double.Parse(target.WCx).ToString("G4"), double.Parse(target.WCy).ToString("G4") });
                    }
                    else
                    {
                        dataGridView.Rows.Add(new object[] { str_White, double.Parse(target.Wlum).ToString("G4"), "N/A", "N/A" });
                    }
                }
            }
        }
        /// <summary>
        /// Builds a new LEDRgb from the current cell values, so user edits are included; only rows
        /// 0 to 2 are read and the white row is never copied back.
        /// </summary>
        public LEDRgb RGBDataSource
        {
            get
            {
                // With no rows, for example before Target has been set, null is returned instead
                // of an object.
                if (dataGridView.Rows.Count <= 0)
                {
                    return null;
                }
                LEDRgb _lEDRgb = new LEDRgb
                {
                    RLum = dataGridView.Rows[0].Cells[1].Value.ToString(),
                    RX = dataGridView.Rows[0].Cells[2].Value.ToString(),
                    RY = dataGridView.Rows[0].Cells[3].Value.ToString(),
                    GLum = dataGridView.Rows[1].Cells[1].Value.ToString(),
                    GX = dataGridView.Rows[1].Cells[2].Value.ToString(),
                    GY = dataGridView.Rows[1].Cells[3].Value.ToString(),
                    BLum = dataGridView.Rows[2].Cells[1].Value.ToString(),
                    BX = dataGridView.Rows[2].Cells[2].Value.ToString(),
                    BY = dataGridView.Rows[2].Cells[3].Value.ToString()
                };
                return _lEDRgb;
            }
        }

        /// <summary>
        /// Default row labels used by the Target setter; UpdateMessageString may replace them,
        /// which only affects rows built afterwards.
        /// </summary>
        string str_Red = "红色";
        string str_Green = "绿色";
        string str_Blue = "蓝色";
        string str_White = "白色";
        /// <summary>
        /// Exposes the inner grid; assigning only changes the field that the other members read and
        /// does not place the new grid on the control.
        /// </summary>
        public DataGridView DataGrid
        {
            get { return dataGridView; }
            set { dataGridView = value; }
        }
        /// <summary>
        /// Takes the colour names of the rows from the "DataGridViewRGB_String" section of the
        /// language file.
        /// </summary>
        public void RelaodLangMsg(string langResFile)
        {
            Hashtable infoTable;
            Nova.Resource.Language.MultiLanguageUtils.ReadLanguageResource(langResFile, "DataGridViewRGB_String", out infoTable);
            UpdateMessageString(infoTable);
        }

        private void UpdateMessageString(Hashtable _infoTable)
        {
            // Keys are looked up in lower case, e.g. "str_red"; a missing key or a null table
            // keeps the current label.
            if (_infoTable != null && _infoTable.Contains("str_Red".ToLower()))
            {
                str_Red = (string)_infoTable["str_Red".ToLower()];
            }
            if (_infoTable != null && _infoTable.Contains("str_Green".ToLower()))
            {
                str_Green = (string)_infoTable["str_Green".ToLower()];
            }
            if (_infoTable != null && _infoTable.Contains("str_Blue".ToLower()))
            {
                str_Blue = (string)_infoTable["str_Blue".ToLower()];
            }
            if (_infoTable != null && _infoTable.Contains("str_White".ToLower()))
            {
                str_White = (string)_infoTable["str_White".ToLower()];
            }
        }
        #endregion

        private void DataGridViewRGB_Load(object sender, EventArgs e)
        {

        }

        private void dataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
        }

        /// <summary>
        /// The key filter is attached to whatever editing control the grid shows, so it applies to
        /// every editable column.
        /// </summary>
        private void dataGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            //注册KeyPress事件
            e.Control.KeyPress += new KeyPressEventHandler(Control_KeyPress);
        }

        private void Control_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The sender is cast to TextBox, which holds for the text box columns that can be
            // edited here.
            TextBox tb = (TextBox)sender;
            // Backspace is always let through so the user can delete.
            if (e.KeyChar == '\b')
            {
                e.Handled = false;
            }
            else if (tb.Text.Contains(".") && e.KeyChar == '.')
            {
                e.Handled = true;
            }
            else if (!(e.KeyChar == '\b' || char.IsDigit(e.KeyChar) || e.KeyChar == '.'))
            {
                e.Handled = true;
            }
        }

        private void dataGridView_Click(object sender, EventArgs e)
        {
        }

        private void dataGridView_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView tempsdgv = (DataGridView)sender;
            // Each colour row has its own x and y range: an empty cell takes the lower bound, a
            // value that does not parse leaves TryParse at 0 and is then clamped up to the lower
            // bound, and a value above the range is cut to the upper bound, e.g. red x 0.9 becomes
            // 0.74.
            if (e.RowIndex == 0) // red
            {
                if (e.ColumnIndex == tempsdgv.Columns["LedCx"].Index)
                {
                    double tempdb = 0;
                    if (string.IsNullOrEmpty(tempsdgv.Rows[e.RowIndex].Cells[e.ColumnIndex].FormattedValue.ToString()))
                    {
                        tempdb = 0.38;
                    }
                    else
                    {
                        double.TryParse(tempsdgv.Rows[e.RowIndex].Cells[e.ColumnIndex].FormattedValue.ToString(), out tempdb);
                    }
                    // Red x is kept within 0.38 to 0.74.
                    if (tempdb < 0.38)
                        tempdb = 0.38;//red color value
                    else if (tempdb > 0.74)
                        tempdb = 0.74;
                    tempsdgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = tempdb;
                }
                else if (e.ColumnIndex == tempsdgv.Columns["LedCy"].Index)
                {
                    double tempdb = 0;
                    if (string.IsNullOrEmpty(tempsdgv.Rows[e.RowIndex].Cells[e.ColumnIndex].FormattedValue.ToString()))
                    {
                        tempdb = 0.12;
                    }
                    else
                    {
                        double.TryParse(tempsdgv.Rows[e.RowIndex].Cells[e.ColumnIndex].FormattedValue.ToString(), out tempdb);
                    }
                    // Red y is kept within 0.12 to 0.51.
                    if (tempdb < 0.12)
                        tempdb = 0.12;
                    else if (tempdb > 0.51)
                        tempdb = 0.51;
                    tempsdgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = tempdb;
                }
            }
            else if (e.RowIndex == 1)//  // green
            {
                if (e.ColumnIndex == tempsdgv.Columns["LedCx"].Index)
                {
                    double tempdb = 0;
                    if (string.IsNullOrEmpty(tempsdgv.Rows[e.RowIndex].Cells[e.ColumnIndex].FormattedValue.ToString()))
                    {
                        tempdb = 0.001;
                    }
                    else
                    {
                        double.TryParse(tempsdgv.Rows[e.RowIndex].Cells[e.ColumnIndex].FormattedValue.ToString(), out tempdb);
                    }
                    // Green x is kept above 0, with zero or less replaced by 0.001, and at most
                    // 0.48.
                    if (tempdb <= 0)
                        tempdb = 0.001;
                    else if (tempdb > 0.48)
                        tempdb = 0.48;
                    tempsdgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = tempdb;
                }
                else if (e.ColumnIndex == tempsdgv.Columns["LedCy"].Index)
                {
                    double tempdb = 0;
                    if (string.IsNullOrEmpty(tempsdgv.Rows[e.RowIndex].Cells[e.ColumnIndex].FormattedValue.ToString()))
                    {
                        tempdb = 0.33;
                    }
                    else
                    {
                        double.TryParse(tempsdgv.Rows[e.RowIndex].Cells[e.ColumnIndex].FormattedValue.ToString(), out tempdb);
                    }
                    // Green y is kept within 0.33 to 1.
                    if (tempdb < 0.33)
                        tempdb = 0.33;
                    else if (tempdb > 1)
                        tempdb = 1;
                    tempsdgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = tempdb;
                }
            }
            else if (e.RowIndex == 2)// // blue
            {
                // Blue x is kept within 0.03 to 0.42.
                if (e.ColumnIndex == tempsdgv.Columns["LedCx"].Index)
                {
                    double tempdb = 0;
                    if (string.IsNullOrEmpty(tempsdgv.Rows[e.RowIndex].Cells[e.ColumnIndex].FormattedValue.ToString()))
                    {
                        tempdb = 0.03;
                    }
                    else
                    {
                        double.TryParse(tempsdgv.Rows[e.RowIndex].Cells[e.ColumnIndex].FormattedValue.ToString(), out tempdb);
                    }
                    if (tempdb < 0.03)
                        tempdb = 0.03;
                    else if (tempdb > 0.42)
                        tempdb = 0.42;
                    tempsdgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = tempdb;
                }
                else if (e.ColumnIndex == tempsdgv.Columns["LedCy"].Index)// Blue  y 0.001 - 0.33
                {
                    double tempdb = 0;
                    if (string.IsNullOrEmpty(tempsdgv.Rows[e.RowIndex].Cells[e.ColumnIndex].FormattedValue.ToString()))
                    {
                        tempdb = 0.001;
                    }
                    else
                    {
                        double.TryParse(tempsdgv.Rows[e.RowIndex].Cells[e.ColumnIndex].FormattedValue.ToString(), out tempdb);
                    }
                    // Zero or less becomes 0.001, matching the empty-cell default.
                    if (tempdb <= 0)
                        tempdb = 0.001;
                    else if (tempdb > 0.33)
                        tempdb = 0.33;
                    tempsdgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = tempdb;
                }
            }

            // This second step runs for every row, including the white row, after any clamping
            // above has already set the cell value.
            if (e.ColumnIndex == tempsdgv.Columns["LedLum"].Index)
            {
                double tempdb = 0;
                if (string.IsNullOrEmpty(tempsdgv.Rows[e.RowIndex].Cells[e.ColumnIndex].FormattedValue.ToString()))
                {
                    tempdb = 0;
                }
                else
                {
                    double.TryParse(tempsdgv.Rows[e.RowIndex].Cells[e.ColumnIndex].FormattedValue.ToString(), out tempdb);
                }
                // Luminance is rounded to one decimal by formatting and parsing back, e.g. 12.345
                // becomes 12.3.
                tempdb = Convert.ToDouble(tempdb.ToString("0.0"));
                // A result of zero, from an empty cell, unreadable text or a small value such as
                // 0.04, is replaced by 1.0, so luminance is never left at zero.
                if (tempdb == 0.0)//给不期待的变动提供保护。
                {
                    tempdb = 1.0;
                }
                tempsdgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = tempdb;
            }
            else if (e.ColumnIndex == tempsdgv.Columns["LedCx"].Index || e.ColumnIndex == tempsdgv.Columns["LedCy"].Index)
            {
                double tempdb;
                // Text that does not parse, such as the "N/A" placed in the white row, is left
                // untouched; the white row gets no range clamping, only this rounding.
                if (!double.TryParse(tempsdgv.Rows[e.RowIndex].Cells[e.ColumnIndex].FormattedValue.ToString(), out tempdb))
                    return;
                // Coordinates are rounded to four decimals, e.g. 0.123456 becomes 0.1235.
                tempdb = Convert.ToDouble(tempdb.ToString("0.0000"));
                tempsdgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = tempdb;
            }
        }
    }
}
