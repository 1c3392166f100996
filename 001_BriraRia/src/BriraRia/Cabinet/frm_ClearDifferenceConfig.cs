/*
 * Edits the ClearDifferenceConfig held by the first entry of Form_Main.BindingParas. Load copies
 * its flags, run count and nine R/G/B tolerance values into the controls. It also lists
 * ResultDifferenceMatrix, if one was set before the form opened. OK reads the controls back into
 * that same live object, so nothing changes until OK is pressed. Cancel only closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MatrixEx;

namespace BriraRia.Cabinet
{
    /// <summary>
    /// Settings of Tab_ClearDifference's automatic run (CabinetParasData.ClearDifferenceConfig: whether
    /// it runs by itself, how many times, the luminance and chromaticity tolerances of each primary,
    /// whether the result is checked afterwards), with the difference matrix of the last run shown
    /// read-only. OK writes the settings back.
    /// </summary>
    public class frm_ClearDifferenceConfig : Form
    {
        private CheckBox checkBox_autoProcess;
        private CheckBox checkBox_autoCheckResult;
        private Label label_times;
        private NumericUpDown numericUpDown_times;
        private DataGridView dataGridView_ratio;
        private DataGridView dataGridView_matrix;
        private Button btn_ok;
        private Button btn_cancel;

        public frm_ClearDifferenceConfig()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The 3x3 difference matrix to show (null: none yet).
        /// </summary>
        public Matrix ResultDifferenceMatrix { get; set; }

        /// <summary>
        /// Read afresh on each use and not copied, so OK writes straight into the bound parameters.
        /// This requires List[0] to be a CabinetParasData.
        /// </summary>
        private static ClearDifferenceConfig Config
        {
            get { return ((CabinetParasData)Form_Main.BindingParas.List[0]).ClearDifferenceConfig; }
        }

        private void frm_ClearDifferenceConfig_Load(object sender, EventArgs e)
        {
            Nova.Resource.Language.MultiLanguageUtils.UpdateLanguage(Form_Main.LangResFile, this);
            ClearDifferenceConfig config = Config;
            checkBox_autoProcess.Checked = config.IsAutoProcess;
            checkBox_autoCheckResult.Checked = config.IsAutoCheckResult;
            // Kept within the control's 1..100 range, because setting a NumericUpDown Value
            // outside it throws. A stored 0 shows as 1, and 250 shows as 100.
            numericUpDown_times.Value = Math.Max(numericUpDown_times.Minimum, Math.Min(numericUpDown_times.Maximum, config.AutoClearTimes));
            // Rows 0, 1 and 2 are red, green and blue; btn_ok_Click reads them back by those
            // indexes. Columns 1 to 3 hold luminance, Cx and Cy.
            dataGridView_ratio.Rows.Add("R", config.RedLumRatio, config.RedCxRatio, config.RedCyRatio);
            dataGridView_ratio.Rows.Add("G", config.GreenLumRatio, config.GreenCxRatio, config.GreenCyRatio);
            dataGridView_ratio.Rows.Add("B", config.BlueLumRatio, config.BlueCxRatio, config.BlueCyRatio);
            if (ResultDifferenceMatrix != null)
            {
                // One grid row per matrix row, one cell per column. "0.######" keeps up to six
                // decimals and drops trailing zeros: 0.1234567 shows as 0.123457, and 2 shows as
                // 2.
                for (int r = 0; r < ResultDifferenceMatrix.Rows; r++)
                {
                    object[] row = new object[ResultDifferenceMatrix.Cols];
                    for (int c = 0; c < ResultDifferenceMatrix.Cols; c++)
                    {
                        row[c] = ResultDifferenceMatrix[r, c].ToString("0.######");
                    }
                    dataGridView_matrix.Rows.Add(row);
                }
            }
        }

        /// <summary>
        /// Text that cannot be parsed with the current culture, or an emptied cell
        /// (Convert.ToString(null) gives ""), is stored as 0 instead of raising an error.
        /// </summary>
        private double Ratio(int row, int col)
        {
            double value;
            return double.TryParse(Convert.ToString(dataGridView_ratio.Rows[row].Cells[col].Value), out value) ? value : 0;
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            ClearDifferenceConfig config = Config;
            config.IsAutoProcess = checkBox_autoProcess.Checked;
            config.IsAutoCheckResult = checkBox_autoCheckResult.Checked;
            // The control shows no decimals, so the cast only drops a fractional part of zero.
            config.AutoClearTimes = (int)numericUpDown_times.Value;
            config.RedLumRatio = Ratio(0, 1); config.RedCxRatio = Ratio(0, 2); config.RedCyRatio = Ratio(0, 3);
            config.GreenLumRatio = Ratio(1, 1); config.GreenCxRatio = Ratio(1, 2); config.GreenCyRatio = Ratio(1, 3);
            config.BlueLumRatio = Ratio(2, 1); config.BlueCxRatio = Ratio(2, 2); config.BlueCyRatio = Ratio(2, 3);
            // ShowDialog returns OK. Cancel goes through btn_cancel's DialogResult and never
            // reaches these writes.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Only btn_ok has a Click handler. Column 0 of the tolerance grid is read-only so the
        /// colour labels stay fixed, and the matrix grid is wholly read-only.
        /// </summary>
        private void InitializeComponent()
        {
            this.checkBox_autoProcess = new CheckBox();
            this.checkBox_autoCheckResult = new CheckBox();
            this.label_times = new Label();
            this.numericUpDown_times = new NumericUpDown();
            this.dataGridView_ratio = new DataGridView();
            this.dataGridView_matrix = new DataGridView();
            this.btn_ok = new Button();
            this.btn_cancel = new Button();
            this.SuspendLayout();
            this.checkBox_autoProcess.AutoSize = true;
            this.checkBox_autoProcess.Location = new Point(12, 12);
            this.checkBox_autoProcess.Name = "checkBox_autoProcess";
            this.checkBox_autoProcess.Text = "自动清除差异";
            this.checkBox_autoCheckResult.AutoSize = true;
            this.checkBox_autoCheckResult.Location = new Point(160, 12);
            this.checkBox_autoCheckResult.Name = "checkBox_autoCheckResult";
            this.checkBox_autoCheckResult.Text = "完成后自动检测结果";
            this.label_times.AutoSize = true;
            this.label_times.Location = new Point(12, 42);
            this.label_times.Name = "label_times";
            this.label_times.Text = "自动清除次数：";
            this.numericUpDown_times.Location = new Point(110, 40);
            this.numericUpDown_times.Minimum = 1;
            this.numericUpDown_times.Maximum = 100;
            this.numericUpDown_times.Name = "numericUpDown_times";
            this.numericUpDown_times.Size = new Size(60, 21);
            this.dataGridView_ratio.AllowUserToAddRows = false;
            this.dataGridView_ratio.AllowUserToDeleteRows = false;
            this.dataGridView_ratio.Location = new Point(12, 70);
            this.dataGridView_ratio.Name = "dataGridView_ratio";
            this.dataGridView_ratio.RowHeadersVisible = false;
            this.dataGridView_ratio.Size = new Size(360, 100);
            this.dataGridView_ratio.Columns.Add("color", "");
            this.dataGridView_ratio.Columns.Add("lum", "亮度");
            this.dataGridView_ratio.Columns.Add("cx", "Cx");
            this.dataGridView_ratio.Columns.Add("cy", "Cy");
            this.dataGridView_ratio.Columns[0].ReadOnly = true;
            this.dataGridView_matrix.AllowUserToAddRows = false;
            this.dataGridView_matrix.ColumnHeadersVisible = false;
            this.dataGridView_matrix.Location = new Point(12, 180);
            this.dataGridView_matrix.Name = "dataGridView_matrix";
            this.dataGridView_matrix.ReadOnly = true;
            this.dataGridView_matrix.RowHeadersVisible = false;
            this.dataGridView_matrix.Size = new Size(360, 80);
            this.dataGridView_matrix.Columns.Add("c0", "");
            this.dataGridView_matrix.Columns.Add("c1", "");
            this.dataGridView_matrix.Columns.Add("c2", "");
            this.btn_ok.Location = new Point(216, 272);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new Size(75, 23);
            this.btn_ok.Text = "确定";
            this.btn_ok.Click += new EventHandler(this.btn_ok_Click);
            this.btn_cancel.DialogResult = DialogResult.Cancel;
            this.btn_cancel.Location = new Point(297, 272);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new Size(75, 23);
            this.btn_cancel.Text = "取消";
            this.CancelButton = this.btn_cancel;
            this.ClientSize = new Size(384, 307);
            this.Controls.AddRange(new Control[] { this.checkBox_autoProcess, this.checkBox_autoCheckResult, this.label_times, this.numericUpDown_times,
                this.dataGridView_ratio, this.dataGridView_matrix, this.btn_ok, this.btn_cancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_ClearDifferenceConfig";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "清除差异设置";
            this.Load += new EventHandler(this.frm_ClearDifferenceConfig_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
