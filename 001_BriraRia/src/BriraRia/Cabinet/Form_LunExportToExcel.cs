/*
 * Receives the three luminance arrays, the cabinet name and the layout through SetLumExportToExcel
 * and proposes a save path from them. The operator can change the path with a save dialog, and
 * Export passes everything to RGBLumExportToExcel. An exception from the export is shown and the
 * form stays open for another try. Until SetLumExportToExcel is called, the data fields are null
 * and the path box is empty.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Nova.Windows.Forms;

namespace BriraRia.Cabinet
{
    /// <summary>
    /// Exports the red, green and blue luminance of the corrected cabinet to an Excel file that the
    /// operator chooses (through RGBLumExportToExcel: one sheet a colour, one cell an LED).
    /// </summary>
    public class Form_LunExportToExcel : Form
    {
        private Label label_path;
        private TextBox textBox_path;
        private Button btn_browse;
        private Button btn_export;
        private Button btn_cancel;

        /// <summary>
        /// These hold the caller's own arrays, not copies, so changes the caller makes before
        /// Export reach the file.
        /// </summary>
        private double[] _rLum;
        private double[] _gLum;
        private double[] _bLum;
        private string _cabinetName;
        private int _cols;
        private int _rows;

        public Form_LunExportToExcel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The data to export: cols x rows values a colour, row by row.
        /// </summary>
        public void SetLumExportToExcel(double[] rLum, double[] gLum, double[] bLum, string cabinetName, int cols, int rows)
        {
            _rLum = rLum;
            _gLum = gLum;
            _bLum = bLum;
            _cabinetName = cabinetName;
            _cols = cols;
            _rows = rows;
            // The default is the user's Personal (Documents) folder plus the cabinet name: cabinet
            // "C01" gives ...\C01.xlsx, and a null name gives Lum.xlsx. Calling this again
            // overwrites any path already typed.
            textBox_path.Text = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), (cabinetName ?? "Lum") + ".xlsx");
        }

        private void Form_LunExportToExcel_Load(object sender, EventArgs e)
        {
            Nova.Resource.Language.MultiLanguageUtils.UpdateLanguage(Form_Main.LangResFile, this);
        }

        private void btn_browse_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Filter = "Excel (*.xlsx)|*.xlsx";
                // Only the file name is carried into the dialog; the folder it opens in is left to
                // the dialog.
                dlg.FileName = Path.GetFileName(textBox_path.Text);
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    textBox_path.Text = dlg.FileName;
                }
            }
        }

        private void btn_export_Click(object sender, EventArgs e)
        {
            string caption = "提示";
            // Only an all-blank path is refused here; any other bad path is left to the export,
            // whose exception ends in the failure message.
            if (textBox_path.Text.Trim() == string.Empty)
            {
                CustomMessageBox.ShowTopMostCustomMessageBox(this, "请选择保存路径！", caption, MessageBoxButtons.OK, MessageBoxIconType.Information);
                return;
            }
            try
            {
                new RGBLumExportToExcel().ExportLumToExcel(_rLum, _gLum, _bLum, textBox_path.Text.Trim(), _cabinetName, _cols, _rows);
            }
            catch (Exception ex)
            {
                CustomMessageBox.ShowTopMostCustomMessageBox(this, "导出失败：" + ex.Message, caption, MessageBoxButtons.OK, MessageBoxIconType.Error);
                return;
            }
            CustomMessageBox.ShowTopMostCustomMessageBox(this, "导出成功！", caption, MessageBoxButtons.OK, MessageBoxIconType.Information);
            // OK is set only after a completed export, so a caller that sees OK knows the file was
            // written.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            this.label_path = new Label();
            this.textBox_path = new TextBox();
            this.btn_browse = new Button();
            this.btn_export = new Button();
            this.btn_cancel = new Button();
            this.SuspendLayout();
            this.label_path.AutoSize = true;
            this.label_path.Location = new Point(12, 18);
            this.label_path.Name = "label_path";
            this.label_path.Text = "保存路径：";
            this.textBox_path.Location = new Point(84, 15);
            this.textBox_path.Name = "textBox_path";
            this.textBox_path.Size = new Size(260, 21);
            this.btn_browse.Location = new Point(350, 13);
            this.btn_browse.Name = "btn_browse";
            this.btn_browse.Size = new Size(50, 23);
            this.btn_browse.Text = "...";
            this.btn_browse.Click += new EventHandler(this.btn_browse_Click);
            this.btn_export.Location = new Point(244, 50);
            this.btn_export.Name = "btn_export";
            this.btn_export.Size = new Size(75, 23);
            this.btn_export.Text = "导出";
            this.btn_export.Click += new EventHandler(this.btn_export_Click);
            this.btn_cancel.DialogResult = DialogResult.Cancel;
            this.btn_cancel.Location = new Point(325, 50);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new Size(75, 23);
            this.btn_cancel.Text = "取消";
            this.CancelButton = this.btn_cancel;
            this.ClientSize = new Size(412, 85);
            this.Controls.Add(this.label_path);
            this.Controls.Add(this.textBox_path);
            this.Controls.Add(this.btn_browse);
            this.Controls.Add(this.btn_export);
            this.Controls.Add(this.btn_cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_LunExportToExcel";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "亮度导出到Excel";
            this.Load += new EventHandler(this.Form_LunExportToExcel_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
