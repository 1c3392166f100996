/*
 * Shows luminance statistics and histograms for the red, green and blue channels of a cabinet.
 * LumAnalysis keeps its five input arrays in fields, fills a three-row grid with max, min, average
 * and uniformity figures from AnalyseLuminance, and draws one histogram bitmap per channel with
 * HistogramDrawer, then shows the red one. The radio button handlers swap the picture box
 * background among the three cached bitmaps. Updatalanguage replaces row labels and column headers
 * and, if a histogram is showing, reruns LumAnalysis from the stored fields so the rows pick up
 * the new labels. ClearInfo drops the stored data and empties the display.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Nova.Correct.Base;

namespace Nova.CabinetDatabaseManager
{
    public partial class UC_CabinetLumAnalysis : UserControl
    {
        /// <summary>
        /// Row labels for the ColorGrid column. Changing them only reaches the grid when
        /// LumAnalysis next fills the rows.
        /// </summary>
        string str_redLum = "红色";
        string str_greenLum = "绿色";
        string str_blueLum = "蓝色";
        /// <summary>
        /// Cached histogram bitmaps, filled through ref by LumAnalysis. They are null before the
        /// first analysis and after ClearInfo, which the radio button handlers test for.
        /// </summary>
        Bitmap red,green, blue;
        /// <summary>
        /// Inputs from the last LumAnalysis call, kept so Updatalanguage can rebuild the display.
        /// They refer to the caller's arrays after the assignments in LumAnalysis.
        /// </summary>
        double[] redl,greenl,bluel,measureRGB,targetRGB;
        public UC_CabinetLumAnalysis()
        {
            InitializeComponent();
            // Checking red here raises its CheckedChanged handler, but red is still null, so no
            // image is shown yet.
            this.radioButton_HistRed.Checked = true;
        }
        /// <summary>
        /// measureLumRGB and targrtLumRGB must each hold at least three values, read as indices 0,
        /// 1 and 2 for red, green and blue.
        /// </summary>
        public void LumAnalysis(double[] redLum, double[] greenLum, double[] blueLum, double[] measureLumRGB, double[] targrtLumRGB)
        {
            this.redl = new double[redLum.Length];
            this.greenl = new double[redLum.Length];
            this.bluel = new double[redLum.Length];
            this.measureRGB = new double[measureLumRGB.Length];
            this.targetRGB = new double[targrtLumRGB.Length];

            this.redl = redLum;
            this.greenl = greenLum;
            this.bluel = blueLum;
            this.measureRGB = measureLumRGB;
            this.targetRGB = targrtLumRGB;
            double rUni, rMax, rMin, rAvg, gUni, gMax, gMin, gAvg, bUni, bMax, bMin, bAvg,avgUni;
            AnalyseLuminance.AnalyseLuminanceUniformity(redLum, 10, out rUni, out avgUni);
            AnalyseLuminance.GetLumAnalysis(redLum, out rMax, out rMin, out rAvg);
            AnalyseLuminance.AnalyseLuminanceUniformity(greenLum, 10, out gUni, out avgUni);
            AnalyseLuminance.GetLumAnalysis(greenLum, out gMax, out gMin, out gAvg);
            AnalyseLuminance.AnalyseLuminanceUniformity(blueLum, 10, out bUni, out avgUni);
            AnalyseLuminance.GetLumAnalysis(blueLum, out bMax, out bMin, out bAvg);
            // Rows are cleared and exactly three added, so rows 0, 1 and 2 are red, green and
            // blue. Cells are found by the column Name set in the designer. "f4" gives four fixed
            // decimals, so 123.45678 shows as "123.4568".
            this.dataGridView_LumoperateInfo.Rows.Clear();
            this.dataGridView_LumoperateInfo.Rows.Add(3);
            dataGridView_LumoperateInfo.Rows[0].Cells["ColorGrid"].Value = str_redLum;
            dataGridView_LumoperateInfo.Rows[0].Cells["Max"].Value = rMax.ToString("f4");
            dataGridView_LumoperateInfo.Rows[0].Cells["Min"].Value = rMin.ToString("f4");
            dataGridView_LumoperateInfo.Rows[0].Cells["Avg"].Value = rAvg.ToString("f4");
            dataGridView_LumoperateInfo.Rows[0].Cells["Uniformity"].Value = rUni.ToString("f4");

            dataGridView_LumoperateInfo.Rows[1].Cells["ColorGrid"].Value = str_greenLum;
            dataGridView_LumoperateInfo.Rows[1].Cells["Max"].Value = gMax.ToString("f4");
            dataGridView_LumoperateInfo.Rows[1].Cells["Min"].Value = gMin.ToString("f4");
            dataGridView_LumoperateInfo.Rows[1].Cells["Avg"].Value = gAvg.ToString("f4");
            dataGridView_LumoperateInfo.Rows[1].Cells["Uniformity"].Value = gUni.ToString("f4");

            dataGridView_LumoperateInfo.Rows[2].Cells["ColorGrid"].Value = str_blueLum;
            dataGridView_LumoperateInfo.Rows[2].Cells["Max"].Value = bMax.ToString("f4");
            dataGridView_LumoperateInfo.Rows[2].Cells["Min"].Value = bMin.ToString("f4");
            dataGridView_LumoperateInfo.Rows[2].Cells["Avg"].Value = bAvg.ToString("f4");
            dataGridView_LumoperateInfo.Rows[2].Cells["Uniformity"].Value = bUni.ToString("f4");
            dataGridView_LumoperateInfo.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView_LumoperateInfo.ReadOnly = true;
            //显示亮度直方图
            int[] histogramDataRed;
            double redMax;
            // The histogram counts and the channel's maximum go to the drawer together with that
            // channel's measured and target luminance. The drawer writes the resulting bitmap into
            // the red field.
            AnalyseLuminance.AnalyseLuminanceHistogram(redLum, out histogramDataRed, out redMax);
            Nova.Correct.Base.HistogramDrawer.CreateHistogramBmp(histogramDataRed, redMax, measureLumRGB[0], targrtLumRGB[0], Color.Red, ref red);
            
            int[] histogramDataGreen;
            double greenMax;
            AnalyseLuminance.AnalyseLuminanceHistogram(greenLum, out histogramDataGreen, out greenMax);
            Nova.Correct.Base.HistogramDrawer.CreateHistogramBmp(histogramDataGreen, greenMax, measureLumRGB[1], targrtLumRGB[1], Color.Green, ref green);
            
            int[] histogramDataBlue;
            double blueMax;
            AnalyseLuminance.AnalyseLuminanceHistogram(blueLum, out histogramDataBlue, out blueMax);
            Nova.Correct.Base.HistogramDrawer.CreateHistogramBmp(histogramDataBlue, blueMax, measureLumRGB[2], targrtLumRGB[2], Color.Blue, ref blue);
            // If red was already checked, CheckedChanged does not fire, so the next line sets the
            // red image directly in every case.
            this.radioButton_HistRed.Checked = true;
            this.pictureBox_Hist.BackgroundImage = red;

        }
        /// <summary>
        /// 清空数据
        /// </summary>
        public void ClearInfo()
        {
            // With the background image set to null below, Updatalanguage will not rerun
            // LumAnalysis on these null arrays.
            this.redl = null;
            this.greenl = null;
            this.bluel = null;
            this.measureRGB = null;
            this.targetRGB = null;
            this.red = null;
            this.green = null;
            this.blue = null;
            dataGridView_LumoperateInfo.Rows.Clear();
            this.pictureBox_Hist.BackgroundImage = null;
        }
        public void Updatalanguage(Hashtable tempTable)
        {
            // Keys are looked up in lower case, so the table must hold keys such as "str_redlum".
            // A missing key keeps the current text.
            if (tempTable.ContainsKey("str_redLum".ToLower()))
            {
                str_redLum = tempTable["str_redLum".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_greenLum".ToLower()))
            {
                str_greenLum = tempTable["str_greenLum".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_blueLum".ToLower()))
            {
                str_blueLum = tempTable["str_blueLum".ToLower()].ToString();
            }
            // A non-null background means LumAnalysis has run since the last ClearInfo, so the
            // stored arrays are set. This must come after the label updates above so the rebuilt
            // rows use them. It also resets the view to the red histogram.
            if (this.pictureBox_Hist.BackgroundImage != null)
            {
                this.LumAnalysis(this.redl, this.greenl, this.bluel, this.measureRGB, this.targetRGB);
            }
            // Column headers change in place and need no rebuild.
            if (tempTable.ContainsKey("ColorGrid".ToLower()))
            {
                this.dataGridView_LumoperateInfo.Columns["ColorGrid"].HeaderText = tempTable["ColorGrid".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("Max".ToLower()))
            {
                this.dataGridView_LumoperateInfo.Columns["Max"].HeaderText = tempTable["Max".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("Min".ToLower()))
            {
                this.dataGridView_LumoperateInfo.Columns["Min"].HeaderText = tempTable["Min".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("Avg".ToLower()))
            {
                this.dataGridView_LumoperateInfo.Columns["Avg"].HeaderText = tempTable["Avg".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("Uniformity".ToLower()))
            {
                this.dataGridView_LumoperateInfo.Columns["Uniformity"].HeaderText = tempTable["Uniformity".ToLower()].ToString();
            }
        }
        private void radioButton_HistRed_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires for both the button losing and the button gaining the check.
            // The Checked test acts only on the newly chosen button, and the null test keeps the
            // picture unchanged before any analysis.
            if (this.radioButton_HistRed.Checked && red != null)
                this.pictureBox_Hist.BackgroundImage = red;
        }

        private void radioButton_HistGreen_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButton_HistGreen.Checked && green != null)
                this.pictureBox_Hist.BackgroundImage = green;
        }

        private void radioButton_HistBlue_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButton_HistBlue.Checked && blue != null)
                this.pictureBox_Hist.BackgroundImage = blue;
        }
    }
}
