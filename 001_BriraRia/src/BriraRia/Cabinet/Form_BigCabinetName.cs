/*
 * Shows a dialog for editing a big-cabinet ID and a grid of small-cabinet IDs, and checks them
 * before accepting. The caller sets BigCabinetID, LstSmallCabinetID, iCabinetCol and iCabinetRow
 * before showing the form. The Load handler builds one grid column per cabinet column and fills
 * the rows from the flat list in row-major order. The OK handler checks every grid cell and then
 * the big ID. Only when all checks pass does it set DialogResult.OK, write the text back to
 * BigCabinetID and close. Edited small IDs stay in the grid and are not copied back to
 * LstSmallCabinetID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Nova.Resource.Language;
using BitmapLib = System.Drawing.Bitmap;
using ColorLib = System.Drawing.Color;
using ColorPalletLib = System.Drawing.Imaging.ColorPalette;
using Graphics = System.Drawing.Graphics;
using ImageLockModeLib = System.Drawing.Imaging.ImageLockMode;
using ImageLib = System.Drawing.Image;
using PixelFormatLib = System.Drawing.Imaging.PixelFormat;
using PointLib = System.Drawing.Point;
using RectangleLib = System.Drawing.Rectangle;
using SizeLib = System.Drawing.Size;
using Nova.Windows.Forms;

namespace BriraRia.Cabinet
{
    /// <summary>
    /// 箱体编号窗体
    /// </summary>
    public partial class Form_BigCabinetName : Form
    {

        /// <summary>
        /// 大箱体编号
        /// </summary>
        public string BigCabinetID { get; set; }


        /// <summary>
        /// 小箱体编号列
        /// </summary>
        public List<string> LstSmallCabinetID { get; set; }

        /// <summary>
        /// 当前大箱体连接箱体数
        /// </summary>
        public int iCabinetCol { get; set; }
        /// <summary>
        /// Number of grid rows built on load. Together with iCabinetCol it fixes how many list
        /// entries are read.
        /// </summary>
        public int iCabinetRow { get; set; }

        public Form_BigCabinetName()
        {
            InitializeComponent();
        }

        private void Form_BigCabinetName_Load(object sender, EventArgs e)
        {
            textBox_BigCabinetName.Text = BigCabinetID;
            // Columns are named and bound by their 1-based index but get blank headers, so the
            // grid shows only the IDs.
            for (int i = 0; i < iCabinetCol; i++)
            {
                DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                col.Name = (i + 1).ToString();
                col.DataPropertyName = (i + 1).ToString();
                col.HeaderText = "";
                dataGridView_SmallCabinetID.Columns.Add(col);
            }
            // LstSmallCabinetID must hold at least iCabinetRow * iCabinetCol entries, or indexing
            // past its end throws. With zero rows or columns nothing is read.
            for (int iRow = 0; iRow < iCabinetRow; iRow++)
            { 
                int rowIndex = dataGridView_SmallCabinetID.Rows.Add();
                for (int i = 0; i < iCabinetCol; i++)
                {
                    // Row-major mapping: with 3 columns, row 1 cell 2 reads list index 2 + 1 * 3 =
                    // 5.
                    dataGridView_SmallCabinetID.Rows[rowIndex].Cells[i].Value = LstSmallCabinetID[i + iRow * iCabinetCol];
                }
            }
        }

        /// <summary>
        /// Checks run in order and stop at the first failure with a message, leaving the dialog
        /// open for correction.
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            string caption = "提示";
            //检查设置
            List<string> scse = new List<string>();
            for (int iRow = 0; iRow < dataGridView_SmallCabinetID.RowCount; iRow++)
            {
                for (int i = 0; i < dataGridView_SmallCabinetID.ColumnCount; i++)
                {
                    // Values are trimmed before every check, so a cell of only spaces counts as
                    // empty and padded IDs compare equal.
                    string SCabinetID = dataGridView_SmallCabinetID.Rows[iRow].Cells[i].Value.ToString().Trim();
                    if (string.IsNullOrEmpty(SCabinetID))
                    {
                        string content = "小箱体编号不能为空！";
                        CustomMessageBox.ShowTopMostCustomMessageBox(this, content, caption, MessageBoxButtons.OK, MessageBoxIconType.Informatiom);
                        return;
                    }
                    if (SCabinetID.Length > 15)
                    {
                        string content = "小箱体编号不能超过15位！";
                        CustomMessageBox.ShowTopMostCustomMessageBox(this, content, caption, MessageBoxButtons.OK, MessageBoxIconType.Informatiom);
                        return;
                    }
                    // scse collects the IDs already seen in row-major order. List.Contains uses
                    // ordinal, case-sensitive string equality, so "a1" and "A1" are not treated as
                    // duplicates.
                    if (scse.Contains(SCabinetID))
                    {
                        CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, "小箱体ID不能重复！", caption, MessageBoxButtons.OK, MessageBoxIconType.Informatiom);
                        return;
                    }
                    scse.Add(SCabinetID);
                }
            }
            // The big ID is checked only after every small ID passes. After trimming, a length of
            // 255 is accepted and 256 is rejected.
            if (textBox_BigCabinetName.Text.Trim() == string.Empty)
            {
                string content = "大箱体编号不能为空！";
                CustomMessageBox.ShowTopMostCustomMessageBox(this, content, caption, MessageBoxButtons.OK, MessageBoxIconType.Informatiom);
                return;
            }
            if (textBox_BigCabinetName.Text.Trim().Length > 255)
            {
                string content = "大箱体编号不能超过255位！";
                CustomMessageBox.ShowTopMostCustomMessageBox(this, content, caption, MessageBoxButtons.OK, MessageBoxIconType.Informatiom);
                return;
            }
            DialogResult = DialogResult.OK;
            // The untrimmed text is stored, although the checks above used the trimmed value.
            BigCabinetID = textBox_BigCabinetName.Text;
            this.Close();
        }

    }
}
