/*
 * Click and change handlers behind the coefficient adjustment tabs of the main form. They export
 * edge coefficients to an .edge file, preview and save a whole-cabinet color ratio, save curve and
 * luminance corrections, compute a common color gamut target, rebuild the adjustment tabs and
 * switch the UI to Chinese. The handlers share form state: updateTotalInfo holds the cabinet
 * coefficients loaded by the total-cabinet combo, updateTotalNew holds the scaled preview that the
 * total save writes, and measGamutInfo carries measured gamut values between the auto-target and
 * luminance handlers. Save and apply handlers validate the selected database, clear _isExit, hand
 * one data object to a worker thread stored in othread and then open a processing dialog. The
 * total trackbar maps to a ratio of (Value + 80) / 100, where a Value of 20 means 1.00, which is
 * no change.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;
using System.Collections;
using static Nova.CabinetDatabaseManager.CommonDataType;
using Nova.Cabinet.ProjectManage;
using Nova.Control.Correct.AdjustmentTarget;
using Nova.Control.ColorGamut;
using Nova.Control.Panel;
using Nova.ColourGamut;
using Nova.Correct.PolynomialChroma;
using Nova.Correct.Base;
using Nova.Correct.Cabinet.EdgeManager;
using Nova.Database;
using Nova.Windows.Forms;
using Nova.Correct.ComputeCommon;
using Nova.Correct.RGBAreaDataOper;
using Nova.Correct.Log;
namespace Nova.CabinetDatabaseManager
{
    public partial class FormMain : Form
    {
        #region button_ExportEdge
        /// <summary>
        /// Validates the twelve edge coefficients in dataGridView_EdgeAdjust, with rows 0, 1 and 2
        /// read as red, green and blue and columns Top1, Bottom1, Left1 and Right1. When the public
        /// option is checked, it then writes the public edge coefficients to a .edge file the user
        /// chooses. With the self option checked it returns before any validation. With neither
        /// option checked it validates and then does nothing more.
        /// </summary>
        private void button_ExportEdge_Click(object sender, EventArgs e)
        {
            // An empty edge-cabinet list stops the export with the simulate tip message.
            if (comboBox_EdgeCabinet.Items.Count == 0)
            {
                ShowMessage(str_SimulateTip, str_Tips);
                return;
            }

            if (radioButton_EdgeSelf.Checked == true)
            {

                return;
            }

            

            // New objects are created on every click, so values from an earlier click are not
            // reused; a rejected value leaves these fields partly filled.
            redEdgeNow = new EdgeCoeValue();
            greenEdgeNow = new EdgeCoeValue();
            blueEdgeNow = new EdgeCoeValue();

            try
            {
                redEdgeNow.CoeTop1 = Convert.ToDouble(dataGridView_EdgeAdjust.Rows[0].Cells["Top1"].Value);
                if (redEdgeNow.CoeTop1 == 0)
                {
                    ShowMessage(str_AdjustParaInvalid, str_Tips);
                    return;
                }

                redEdgeNow.CoeBottom1 = Convert.ToDouble(dataGridView_EdgeAdjust.Rows[0].Cells["Bottom1"].Value);
                if (redEdgeNow.CoeBottom1 == 0)
                {
                    ShowMessage(str_AdjustParaInvalid, str_Tips);
                    return;
                }

                redEdgeNow.CoeLeft1 = Convert.ToDouble(dataGridView_EdgeAdjust.Rows[0].Cells["Left1"].Value);
                if (redEdgeNow.CoeLeft1 == 0)
                {
                    ShowMessage(str_AdjustParaInvalid, str_Tips);
                    return;
                }

                redEdgeNow.CoeRight1 = Convert.ToDouble(dataGridView_EdgeAdjust.Rows[0].Cells["Right1"].Value);
                if (redEdgeNow.CoeRight1 == 0)
                {
                    ShowMessage(str_AdjustParaInvalid, str_Tips);
                    return;
                }

                greenEdgeNow.CoeTop1 = Convert.ToDouble(dataGridView_EdgeAdjust.Rows[1].Cells["Top1"].Value);
                if (greenEdgeNow.CoeTop1 == 0)
                {
                    ShowMessage(str_AdjustParaInvalid, str_Tips);
                    return;
                }

                greenEdgeNow.CoeBottom1 = Convert.ToDouble(dataGridView_EdgeAdjust.Rows[1].Cells["Bottom1"].Value);
                if (greenEdgeNow.CoeBottom1 == 0)
                {
                    ShowMessage(str_AdjustParaInvalid, str_Tips);
                    return;
                }

                greenEdgeNow.CoeLeft1 = Convert.ToDouble(dataGridView_EdgeAdjust.Rows[1].Cells["Left1"].Value);
                if (greenEdgeNow.CoeLeft1 == 0)
                {
                    ShowMessage(str_AdjustParaInvalid, str_Tips);
                    return;
                }

                greenEdgeNow.CoeRight1 = Convert.ToDouble(dataGridView_EdgeAdjust.Rows[1].Cells["Right1"].Value);
                if (greenEdgeNow.CoeRight1 == 0)
                {
                    ShowMessage(str_AdjustParaInvalid, str_Tips);
                    return;
                }

                blueEdgeNow.CoeTop1 = Convert.ToDouble(dataGridView_EdgeAdjust.Rows[2].Cells["Top1"].Value);
                if (blueEdgeNow.CoeTop1 == 0)
                {
                    ShowMessage(str_AdjustParaInvalid, str_Tips);
                    return;
                }

                blueEdgeNow.CoeBottom1 = Convert.ToDouble(dataGridView_EdgeAdjust.Rows[2].Cells["Bottom1"].Value);
                if (blueEdgeNow.CoeBottom1 == 0)
                {
                    ShowMessage(str_AdjustParaInvalid, str_Tips);
                    return;
                }

                blueEdgeNow.CoeLeft1 = Convert.ToDouble(dataGridView_EdgeAdjust.Rows[2].Cells["Left1"].Value);
                if (blueEdgeNow.CoeLeft1 == 0)
                {
                    ShowMessage(str_AdjustParaInvalid, str_Tips);
                    return;
                }

                blueEdgeNow.CoeRight1 = Convert.ToDouble(dataGridView_EdgeAdjust.Rows[2].Cells["Right1"].Value);
                if (blueEdgeNow.CoeRight1 == 0)
                {
                    ShowMessage(str_AdjustParaInvalid, str_Tips);
                    return;
                }
            }
            catch
            {
                // Reports both parse failures and a grid with fewer than three rows (Rows[n]
                // throws) as invalid parameters.
                ShowMessage(str_AdjustParaInvalid, str_Tips);
                return;
            }

            // Only the public option leads to an export, and the file is filled from the
            // publicRedEdge, publicGreenEdge and publicBlueEdge fields.
            if (radioButton_EdgePublic.Checked == true)
            {
                SaveFileDialog reportSaveFileDialog = new SaveFileDialog();
                reportSaveFileDialog.Title = str_ExportEdgePublic;
                reportSaveFileDialog.Filter = "edge|*.edge";
                if (reportSaveFileDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                string reportPath = reportSaveFileDialog.FileName;
                // The extension is compared case-insensitively, so a.EDGE passes and a.xml is
                // refused.
                if (Path.GetExtension(reportPath).ToLower() != ".edge")
                {
                    ShowMessage(str_ErrorExtensionTip, str_Tips);
                    return;
                }

                // An existing file at the path is deleted before EdgeXmlManager opens it; if the
                // delete throws, the file-busy message is shown and nothing is written.
                if (File.Exists(reportPath))
                {
                    try
                    {
                        File.Delete(reportPath);
                    }
                    catch
                    {
                        ShowMessage(str_FileBusy, str_Tips);
                        return;
                    }

                }

                bool returnFlag;
                // The constructor reports success through returnFlag; false ends the export with
                // the create-failed message.
                EdgeXmlManager manager = new EdgeXmlManager(reportPath, out returnFlag);
                if (returnFlag == false)
                {
                    ShowMessage(str_CreatEdgeFail, str_Tips);
                    return;
                }

                EdgeRatioInfo edgeRatioInfo = new EdgeRatioInfo();
                edgeRatioInfo.RedTop = publicRedEdge.CoeTop1.ToString();
                edgeRatioInfo.RedBottom = publicRedEdge.CoeBottom1.ToString();
                edgeRatioInfo.RedLeft = publicRedEdge.CoeLeft1.ToString();
                edgeRatioInfo.RedRight = publicRedEdge.CoeRight1.ToString();

                edgeRatioInfo.GreenTop = publicGreenEdge.CoeTop1.ToString();
                edgeRatioInfo.GreenBottom = publicGreenEdge.CoeBottom1.ToString();
                edgeRatioInfo.GreenLeft = publicGreenEdge.CoeLeft1.ToString();
                edgeRatioInfo.GreenRight = publicGreenEdge.CoeRight1.ToString();

                edgeRatioInfo.BlueTop = publicBlueEdge.CoeTop1.ToString();
                edgeRatioInfo.BlueBottom = publicBlueEdge.CoeBottom1.ToString();
                edgeRatioInfo.BlueLeft = publicBlueEdge.CoeLeft1.ToString();
                edgeRatioInfo.BlueRight = publicBlueEdge.CoeRight1.ToString();
                // The entry is named after the file, so exporting to cabinetA.edge stores the name
                // cabinetA.
                edgeRatioInfo.EdgeRatioName = Path.GetFileNameWithoutExtension(reportPath);
                EdgeXmlManager.EdgeManagerErrorType errorTypeRef = new EdgeXmlManager.EdgeManagerErrorType();
                // On failure, the enum name of the returned error is shown as the message text; if
                // the error is still NoError, the handler returns without a message.
                bool result = manager.InsertEdgeInfo(edgeRatioInfo, ref errorTypeRef);
                if (result == false)
                {
                    if (errorTypeRef != EdgeXmlManager.EdgeManagerErrorType.NoError)
                    {
                        ShowMessage(errorTypeRef.ToString(), str_Tips);
                    }
                    return;
                }

                ShowMessage(str_ExportOK, str_Tips);
                return;
            }
        }
        #endregion

        #region comboBox_TotalCabinet
        /// <summary>
        /// Loads the chosen cabinet's coefficients into updateTotalInfo and shows them unscaled in
        /// the simulation. Exactly one database must be selected, because the three conditions
        /// together reduce to Count != 1.
        /// </summary>
        private void comboBox_TotalCabinet_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listView_DatabaseInfo.SelectedItems == null || listView_DatabaseInfo.SelectedItems.Count == 0 ||
                listView_DatabaseInfo.SelectedItems.Count != 1)
            {
                return;
            }

            if (comboBox_TotalCabinet.Text == "")
            {
                return;
            }

            // Refreshes the ratio label from the current trackbar position without resetting it.
            // For example, Value 25 gives (25 + 80) / 100 = 1.05, shown as 1.05.
            double result = ((double)(trackBar_TotalRatio.Value + 80)) / 100.0;
            label_ratio.Text = result.ToString("f2");

            // updateTotalInfo is the baseline that every later trackbar move scales from and that
            // the color radio handlers redisplay.
            UpdateAdjustCabinetInfo(comboBox_TotalCabinet.Text.Trim(), out updateTotalInfo);
            uC_Simulate1.SelectedCabinet = comboBox_TotalCabinet.Text.Trim();
            uC_Simulate1.UpdateOneSimulation(updateTotalInfo);
            uC_Simulate1.DisplaySimulate();
        }
        #endregion

        #region trackBar_TotalRatio
        /// <summary>
        /// Rescales the selected cabinet's coefficients for the checked color by the trackbar ratio
        /// and previews the result; nothing is written to the database here.
        /// </summary>
        private void trackBar_TotalRatio_Scroll(object sender, EventArgs e)
        {
            // Value 0 gives 0.80, 20 gives 1.00 and 40 gives 1.20, and the label shows two
            // decimals.
            double result = ((double)(trackBar_TotalRatio.Value + 80)) / 100.0;
            label_ratio.Text = result.ToString("f2");

            // The label is updated even when no cabinet is chosen, but no scaling happens without
            // one.
            if (comboBox_TotalCabinet.Items.Count == 0 || comboBox_TotalCabinet.Text == "")
            {
                return;
            }

            // A new array copy of updateTotalInfo.Coef is passed, so whatever CreatCoefRatio does
            // to its input cannot alter the baseline that later moves scale from.
            double[] adjustData = new double[updateTotalInfo.Coef.Length];
            double[] coefRatio = null;
            for(int i = 0; i < adjustData.Length; i++)
            {
                adjustData[i] = updateTotalInfo.Coef[i];
            }

            // Each checked color overwrites coefRatio in turn; if no color button is checked, it
            // stays null and the preview is left as it was.
            if (radioButton_TotalRed.Checked == true)
            {
                coefRatio = CoefBaseDealer.CreatCoefRatio(LedColorType.Red, adjustData, result);

            }

            if (radioButton_TotalGreen.Checked == true)
            {
                coefRatio = CoefBaseDealer.CreatCoefRatio(LedColorType.Green, adjustData, result);
            }

            if (radioButton_TotalBlue.Checked == true)
            {
                coefRatio = CoefBaseDealer.CreatCoefRatio(LedColorType.Blue, adjustData, result);
            }

            if (coefRatio == null)
            {
                return;
            }

            // updateTotalNew keeps the baseline's name, column and row with the scaled
            // coefficients; button_TotalSave hands this object to the save worker, so the last
            // preview is what gets saved.
            updateTotalNew.CabinetName = updateTotalInfo.CabinetName;
            updateTotalNew.Col = updateTotalInfo.Col;
            updateTotalNew.Row = updateTotalInfo.Row;
            updateTotalNew.Coef = coefRatio;

            uC_Simulate1.SelectedCabinet = comboBox_TotalCabinet.Text.Trim();
            uC_Simulate1.UpdateOneSimulation(updateTotalNew);
            uC_Simulate1.DisplaySimulate();
        }
        #endregion

        #region button_TotalSave
        /// <summary>
        /// Starts a background save of the previewed whole-cabinet ratio for the selected database
        /// and cabinet, after validation and a confirm-backup prompt.
        /// </summary>
        private void button_TotalSave_Click(object sender, EventArgs e)
        {
            if (listView_DatabaseInfo.SelectedItems == null || listView_DatabaseInfo.SelectedItems.Count == 0 ||
                listView_DatabaseInfo.SelectedItems.Count != 1)
            {
                return;
            }

            if (comboBox_TotalCabinet.Items.Count == 0)
            {
                ShowMessage(str_SimulateTip, str_Tips);
                return;
            }

            if (comboBox_TotalCabinet.Text == "")
            {
                ShowMessage(str_TotalCabinetTip, str_Tips);
                return;
            }

            DBInfo updateInfo = (DBInfo)listView_DatabaseInfo.SelectedItems[0].Tag;

            // The cabinet's database path is looked up with the combo text as shown, untrimmed,
            // and a read-only result ends the handler with no further action here.
            string updatePath = updateInfo.cabinetsVSPath[comboBox_TotalCabinet.Text];
            bool isReadOnly = JudgeIsReadOnly(updatePath);

            if (isReadOnly)
            {
                return;
            }

            // A Value of 20 maps to a ratio of exactly 1.00, so there is nothing to save.
            if (trackBar_TotalRatio.Value == 20)
            {
                ShowMessage(str_NoNeedSave, str_Tips);
                return;
            }

            if (CustomMessageBox.ShowCustomMessageBox(this, str_ConfirmBackup
            , str_Tips, MessageBoxButtons.YesNo, MessageBoxIconType.Interrogation) == DialogResult.Yes)
            {
                // The selected DBInfo and updateTotalNew travel together in one object because
                // ParameterizedThreadStart takes a single argument.
                TotalSaveObj updateData = new TotalSaveObj();
                updateData.DatabaseInfo = updateInfo;
                updateData.UpdateEdge = updateTotalNew;


                // Cleared before the worker thread is created and started, so the flag is already
                // false when the thread begins.
                _isExit = false;

                othread = new Thread(new ParameterizedThreadStart(TotalSave));
                othread.Start(updateData);
                // The label is recomputed from the unchanged trackbar value before the processing
                // dialog opens.
                double result = ((double)(trackBar_TotalRatio.Value + 80)) / 100.0;
                label_ratio.Text = result.ToString("f2");
                ShowProcessingTextDialog(str_SaveReCoef, true);
            }
        }
        #endregion

        #region radioButton_TotalRed
        /// <summary>
        /// Switching color resets the trackbar to 20 (ratio 1.00) and shows the unscaled baseline,
        /// so a ratio chosen for one color is not carried over to another.
        /// </summary>
        private void radioButton_TotalRed_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires when a button is unchecked, so a switch between two colors
            // runs this same reset from both handlers with the same outcome.
            trackBar_TotalRatio.Value = 20;
            double result = ((double)(trackBar_TotalRatio.Value + 80)) / 100.0;
            label_ratio.Text = result.ToString("f2");

            if (comboBox_TotalCabinet.Text == "")
            {
                return;
            }

            uC_Simulate1.SelectedCabinet = comboBox_TotalCabinet.Text.Trim();
            uC_Simulate1.UpdateOneSimulation(updateTotalInfo);
            uC_Simulate1.DisplaySimulate();
        }
        #endregion

        #region radioButton_TotalGreen
        /// <summary>
        /// Same reset as the red button: the trackbar goes to 20, the label shows 1.00 and the
        /// unscaled baseline is redisplayed.
        /// </summary>
        private void radioButton_TotalGreen_CheckedChanged(object sender, EventArgs e)
        {
            trackBar_TotalRatio.Value = 20;
            double result = ((double)(trackBar_TotalRatio.Value + 80)) / 100.0;
            label_ratio.Text = result.ToString("f2");

            if (comboBox_TotalCabinet.Text == "")
            {
                return;
            }

            uC_Simulate1.SelectedCabinet = comboBox_TotalCabinet.Text.Trim();
            uC_Simulate1.UpdateOneSimulation(updateTotalInfo);
            uC_Simulate1.DisplaySimulate();
        }
        #endregion

        #region radioButton_TotalBlue
        /// <summary>
        /// Same reset as the red button: the trackbar goes to 20, the label shows 1.00 and the
        /// unscaled baseline is redisplayed.
        /// </summary>
        private void radioButton_TotalBlue_CheckedChanged(object sender, EventArgs e)
        {
            trackBar_TotalRatio.Value = 20;
            double result = ((double)(trackBar_TotalRatio.Value + 80)) / 100.0;
            label_ratio.Text = result.ToString("f2");

            if (comboBox_TotalCabinet.Text == "")
            {
                return;
            }

            uC_Simulate1.SelectedCabinet = comboBox_TotalCabinet.Text.Trim();
            uC_Simulate1.UpdateOneSimulation(updateTotalInfo);
            uC_Simulate1.DisplaySimulate();
        }
        #endregion


        #region button_CurveSave
        /// <summary>
        /// Starts a background save of the curve correction for the chosen curve cabinet; here the
        /// path lookup uses the trimmed combo text.
        /// </summary>
        private void button_CurveSave_Click(object sender, EventArgs e)
        { 
            if (listView_DatabaseInfo.SelectedItems == null || listView_DatabaseInfo.SelectedItems.Count == 0 ||
                listView_DatabaseInfo.SelectedItems.Count != 1)
            {
                return;
            }

            if (comboBox_CurveCabinet.Items.Count == 0)
            {
                ShowMessage(str_SimulateTip, str_Tips);
                return;
            }

            if (comboBox_CurveCabinet.Text == "")
            {
                ShowMessage(str_TotalCabinetTip, str_Tips);
                return;
            }

            DBInfo updateInfo = (DBInfo)listView_DatabaseInfo.SelectedItems[0].Tag;

            string updatePath = updateInfo.cabinetsVSPath[comboBox_CurveCabinet.Text.ToString().Trim()];


            bool isReadOnly = JudgeIsReadOnly(updatePath);
            if (isReadOnly)
            {
                return;
            }

            if (CustomMessageBox.ShowCustomMessageBox(this, str_ConfirmBackup
             , str_Tips, MessageBoxButtons.YesNo, MessageBoxIconType.Interrogation) == DialogResult.Yes)
            {
                CurveObj curveData = new CurveObj();
                curveData.CabinetName = comboBox_CurveCabinet.Text.ToString().Trim();
                curveData.DatabasePath = updatePath;
                // A visible self-curve label sets IsUsePublc to false; when the label is hidden,
                // IsUsePublc is true.
                if (label1_CurveSelf.Visible == true)
                {
                    curveData.IsUsePublc = false;
                }
                else
                {
                    curveData.IsUsePublc = true;
                }
                _isExit = false;
                othread = new Thread(new ParameterizedThreadStart(CurveSave));
                othread.Start(curveData);
                ShowProcessingTextDialog(str_SaveReCoef, true);
            }
        }
        #endregion

        #region button_AutoTarget
        /// <summary>
        /// Builds one RGB gamut triangle per cabinet from cabinetNameRGB and asks
        /// CalCulateCommonColorGamut for the common triangle. The triangle's corners go into both
        /// the measured gamut and the target for the current correction mode, and both are then
        /// handed to ucAdjustmentTarget1.
        /// </summary>
        private void button_AutoTarget_Click(object sender, EventArgs e)
        {
            if (comboBox_CurveCabinet.Items.Count == 0)
            {
                ShowMessage(str_SimulateTip, str_Tips);
                return;
            }

            List<ColorGamutTriangle> triangleList = new List<ColorGamutTriangle>();
            ColorGamutTriangle triangle;
            foreach (string cabinetName in cabinetNameRGB.Keys)
            {
                // Each triangle's corners carry the Lum, Cx and Cy of the cabinet's red, green and
                // blue entries.
                triangle = new ColorGamutTriangle(
                    new MonoChroma(new LedColorClass(Nova.ColourGamut.LEDColorType.RedLed),
                        cabinetNameRGB[cabinetName].Red.Lum, cabinetNameRGB[cabinetName].Red.Cx, cabinetNameRGB[cabinetName].Red.Cy),
                    new MonoChroma(new LedColorClass(Nova.ColourGamut.LEDColorType.GreenLed),
                        cabinetNameRGB[cabinetName].Green.Lum, cabinetNameRGB[cabinetName].Green.Cx, cabinetNameRGB[cabinetName].Green.Cy),
                    new MonoChroma(new LedColorClass(Nova.ColourGamut.LEDColorType.BlueLed),
                        cabinetNameRGB[cabinetName].Blue.Lum, cabinetNameRGB[cabinetName].Blue.Cx, cabinetNameRGB[cabinetName].Blue.Cy),
                    "");
                triangleList.Add(triangle);
            }

            CalCulateCommonColorGamut commonGamut = new CalCulateCommonColorGamut();
            ColorGamutTriangle commonTriangle = commonGamut.GetCommonTriangleEx(triangleList);

            // measGamutInfo is replaced with a new object holding the common triangle cast to
            // float; button_LumApply and button_LumSave overwrite it only when uI_DefaultLumChom1
            // is visible.
            measGamutInfo = new TargetGamutInfo();
            measGamutInfo.RCx = (float)commonTriangle.R.LedCx;
            measGamutInfo.RCy = (float)commonTriangle.R.LedCy;
            measGamutInfo.RLum = (float)commonTriangle.R.LedLum;
            measGamutInfo.GCx = (float)commonTriangle.G.LedCx;
            measGamutInfo.GCy = (float)commonTriangle.G.LedCy;
            measGamutInfo.GLum = (float)commonTriangle.G.LedLum;
            measGamutInfo.BCx = (float)commonTriangle.B.LedCx;
            measGamutInfo.BCy = (float)commonTriangle.B.LedCy;
            measGamutInfo.BLum = (float)commonTriangle.B.LedLum;

            // The target keeps the other settings that getTargetValueByCorrectMode returned; only
            // the nine primary values are replaced before it is stored back for the current mode.
            TargetGamutInfo targetInfo = getTargetValueByCorrectMode();
            targetInfo.RCx = (float)commonTriangle.R.LedCx;
            targetInfo.RCy = (float)commonTriangle.R.LedCy;
            targetInfo.RLum = (float)commonTriangle.R.LedLum;
            targetInfo.GCx = (float)commonTriangle.G.LedCx;
            targetInfo.GCy = (float)commonTriangle.G.LedCy;
            targetInfo.GLum = (float)commonTriangle.G.LedLum;
            targetInfo.BCx = (float)commonTriangle.B.LedCx;
            targetInfo.BCy = (float)commonTriangle.B.LedCy;
            targetInfo.BLum = (float)commonTriangle.B.LedLum;
            setTargetValueByCorrectMode(targetInfo);

            // Temperature entry is disabled, and every luminance and Cx/Cy field background is set
            // to white.
            ucAdjustmentTarget1.IsEnableTemprature = false;
            ucAdjustmentTarget1.MeasureGamutInfo = measGamutInfo;
            ucAdjustmentTarget1.TargetGamutInfo = targetInfo;
            ucAdjustmentTarget1.SetLumBackColor(Nova.Correct.ComputeCommon.LEDColorType.Red, Color.White);
            ucAdjustmentTarget1.SetLumBackColor(Nova.Correct.ComputeCommon.LEDColorType.Green, Color.White);
            ucAdjustmentTarget1.SetLumBackColor(Nova.Correct.ComputeCommon.LEDColorType.Blue, Color.White);
            ucAdjustmentTarget1.setCxCyBackColor(Nova.Correct.ComputeCommon.LEDColorType.Red, Color.White);
            ucAdjustmentTarget1.setCxCyBackColor(Nova.Correct.ComputeCommon.LEDColorType.Green, Color.White);
            ucAdjustmentTarget1.setCxCyBackColor(Nova.Correct.ComputeCommon.LEDColorType.Blue, Color.White);
        }
        #endregion

        #region button_LumApply
        /// <summary>
        /// Recomputes coefficients for the selected database with the current target on a worker
        /// thread and waits for it. It then repaints the simulation with the applied results, or
        /// with the original cabinets if the applied set is incomplete. Unlike the luminance save,
        /// it makes no read-only check and asks for no confirmation.
        /// </summary>
        private void button_LumApply_Click(object sender, EventArgs e)
        {
            if (listView_DatabaseInfo.SelectedItems == null || listView_DatabaseInfo.SelectedItems.Count == 0 ||
                listView_DatabaseInfo.SelectedItems.Count != 1)
            {
                ShowMessage(str_SimulateTip, str_Tips);
                return;
            }

            if (comboBox_CurveCabinet.Items.Count == 0)
            {
                ShowMessage(str_SimulateTip, str_Tips);
                return;
            }

            Common.LumChomRGB orginalLumChom;
            // When the default panel is shown, its values replace the measured gamut, and any of
            // the nine being 0 rejects the input; for example, a green Cy of 0 aborts the apply.
            if (uI_DefaultLumChom1.Visible == true)
            {
                orginalLumChom = new Common.LumChomRGB();
                uI_DefaultLumChom1.GetOrginalLumChomRGB(out orginalLumChom);
                measGamutInfo.RLum = (float)orginalLumChom.Red.Lum;
                measGamutInfo.RCx = (float)orginalLumChom.Red.Cx;
                measGamutInfo.RCy = (float)orginalLumChom.Red.Cy;
                measGamutInfo.GLum = (float)orginalLumChom.Green.Lum;
                measGamutInfo.GCx = (float)orginalLumChom.Green.Cx;
                measGamutInfo.GCy = (float)orginalLumChom.Green.Cy;
                measGamutInfo.BLum = (float)orginalLumChom.Blue.Lum;
                measGamutInfo.BCx = (float)orginalLumChom.Blue.Cx;
                measGamutInfo.BCy = (float)orginalLumChom.Blue.Cy;
                if (measGamutInfo.RLum == 0 || measGamutInfo.RCx == 0 || measGamutInfo.RCy == 0 ||
                    measGamutInfo.GLum == 0 || measGamutInfo.GCx == 0 || measGamutInfo.GCy == 0 ||
                    measGamutInfo.BLum == 0 || measGamutInfo.BCx == 0 || measGamutInfo.BCy == 0)
                {
                    ShowMessage(str_AdjustParaInvalid, str_Tips);
                    return;
                }
            }

            bool targetFlag = JudgeTarget();
            if (targetFlag == false)
            {
                return;
            }

            DBInfo updateInfo = (DBInfo)listView_DatabaseInfo.SelectedItems[0].Tag;
            // The database file, and for .NCPro every sub file, must still exist on disk; one
            // missing sub file aborts the apply.
            if (!File.Exists(updateInfo.path))
            {
                ShowMessage(str_DBDelete, str_Tips);
                return;
            }

            if (updateInfo.DBType == ".NCPro")
            {
                for (int i = 0; i < updateInfo.subFilePath.Count; i++)
                {
                    if (!File.Exists(updateInfo.subFilePath[i]))
                    {
                        ShowMessage(str_NCProDelete, str_Tips);
                        return;
                    }
                }
            }

            // These flags are reset before the worker starts, so the wait loop below cannot see a
            // true value left over from a previous run.
            isLumApplyOK = false;
            setTargetValueByCorrectMode(ucAdjustmentTarget1.TargetGamutInfo);
            pictureBox_PublicParam.Visible = false;
            _isExit = false;
            _isComputePublicParam = false;
            _computePublicResult = false;
            // Both branches run LumApplyAutoComputePublic, the one apply worker there is; it
            // computes the public parameters only while the recompute panel is enabled.
            if (panel_CorrectTargetMode.Enabled == true)
            {
                othread = new Thread(new ParameterizedThreadStart(LumApplyAutoComputePublic));
                othread.Start(updateInfo);
            }
            else
            {
                othread = new Thread(new ParameterizedThreadStart(LumApplyAutoComputePublic));
                othread.Start(updateInfo);
            }
            ShowProcessingTextDialog(str_RecomputeCoef, true);

            // Busy-waits on the UI thread, pumping messages every 10 ms so the form keeps
            // repainting. The loop ends only once isLumApplyOK is set true elsewhere.
            while (isLumApplyOK == false)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }

            // Matching counts are treated as a complete result and shown; otherwise the simulation
            // falls back to the unadjusted simCabinetsList.
            if (cabinetApplyLum.Count == simCabinetsList.Count)
            {
                uC_Simulate1.Clear();
                uC_Simulate1.CopyCabinets(cabinetApplyLum);
                uC_Simulate1.PaintSimulation(cabinetApplyLum);
                uC_Simulate1.DisplaySimulate();
                return;
            }

            uC_Simulate1.Clear();
            uC_Simulate1.CopyCabinets(simCabinetsList);
            uC_Simulate1.PaintSimulation(simCabinetsList);
            uC_Simulate1.DisplaySimulate();
        }
        #endregion

        #region button_LumSave
        /// <summary>
        /// Saves recomputed luminance coefficients to the selected database on a worker thread.
        /// Before that it checks that the database and any .NCPro sub files exist and are writable,
        /// validates the measured and target values, and asks for a confirm-backup answer.
        /// </summary>
        private void button_LumSave_Click(object sender, EventArgs e)
        {
            if (listView_DatabaseInfo.SelectedItems == null || listView_DatabaseInfo.SelectedItems.Count == 0 ||
                listView_DatabaseInfo.SelectedItems.Count != 1)
            {
                ShowMessage(str_SimulateTip, str_Tips);
                return;
            }

            if (comboBox_CurveCabinet.Items.Count == 0)
            {
                ShowMessage(str_SimulateTip, str_Tips);
                return;
            }

            DBInfo updateInfo = (DBInfo)listView_DatabaseInfo.SelectedItems[0].Tag;
            if (!File.Exists(updateInfo.path))
            {
                ShowMessage(str_DBDelete, str_Tips);
                return;
            }

            if (updateInfo.DBType == ".NCPro")
            {
                for (int i = 0; i < updateInfo.subFilePath.Count; i++)
                {
                    if (!File.Exists(updateInfo.subFilePath[i]))
                    {
                        ShowMessage(str_NCProDelete, str_Tips);
                        return;
                    }
                }
            }

            // Read-only checks come after the existence checks, so a missing file is reported as
            // deleted rather than as read-only.
            bool isReadOnly = JudgeIsReadOnly(updateInfo.path);
            if (isReadOnly)
            {
                return;
            }

            if (updateInfo.DBType == ".NCPro")
            {
                for (int i = 0; i < updateInfo.subFilePath.Count; i++)
                {
                    isReadOnly = JudgeIsReadOnly(updateInfo.subFilePath[i]);
                    if (isReadOnly)
                    {
                        return;
                    }
                }
            }

            Common.LumChomRGB orginalLumChom;
            if (uI_DefaultLumChom1.Visible == true)
            {
                orginalLumChom = new Common.LumChomRGB();
                uI_DefaultLumChom1.GetOrginalLumChomRGB(out orginalLumChom);
                measGamutInfo.RLum = (float)orginalLumChom.Red.Lum;
                measGamutInfo.RCx = (float)orginalLumChom.Red.Cx;
                measGamutInfo.RCy = (float)orginalLumChom.Red.Cy;
                measGamutInfo.GLum = (float)orginalLumChom.Green.Lum;
                measGamutInfo.GCx = (float)orginalLumChom.Green.Cx;
                measGamutInfo.GCy = (float)orginalLumChom.Green.Cy;
                measGamutInfo.BLum = (float)orginalLumChom.Blue.Lum;
                measGamutInfo.BCx = (float)orginalLumChom.Blue.Cx;
                measGamutInfo.BCy = (float)orginalLumChom.Blue.Cy;
                if (measGamutInfo.RLum == 0 || measGamutInfo.RCx == 0 || measGamutInfo.RCy == 0 ||
                    measGamutInfo.GLum == 0 || measGamutInfo.GCx == 0 || measGamutInfo.GCy == 0 ||
                    measGamutInfo.BLum == 0 || measGamutInfo.BCx == 0 || measGamutInfo.BCy == 0)
                {
                    ShowMessage(str_AdjustParaInvalid, str_Tips);
                    return;
                }
            }

            bool targetFlag = JudgeTarget();
            if (targetFlag == false)
            {
                return;
            }

            if (CustomMessageBox.ShowCustomMessageBox(this, str_ConfirmBackup
                , str_Tips, MessageBoxButtons.YesNo, MessageBoxIconType.Interrogation) == DialogResult.Yes)
            {
                // The target from ucAdjustmentTarget1 is stored for the current correction mode
                // before the worker thread is started.
                setTargetValueByCorrectMode(ucAdjustmentTarget1.TargetGamutInfo);
                _isExit = false;
                // With the target-mode panel enabled, the worker starts and the handler returns
                // without opening the processing dialog; otherwise the dialog is shown after the
                // start.
                if (panel_CorrectTargetMode.Enabled == true)
                {
                    othread = new Thread(new ParameterizedThreadStart(LumSaveNew));
                    othread.Start(updateInfo);
                    return;
                }

                othread = new Thread(new ParameterizedThreadStart(LumSaveNew));
                othread.Start(updateInfo);
                ShowProcessingTextDialog(str_ComputeAndSave, true);
            }
        }
        #endregion

        #region tabControl_CoefAdjust
        /// <summary>
        /// On every tab switch, restores each simulated cabinet's coefficients from simCoefsDic by
        /// cabinet name, refills the curve, edge and total combos from simCabinetsList, and
        /// repaints the simulation, so previewed but unsaved changes are no longer shown. An empty
        /// curve combo makes the handler do nothing.
        /// </summary>
        private void tabControl_CoefAdjust_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox_CurveCabinet.Items.Count == 0)
            {
                return;
            }

            // All three combos are cleared and refilled in the same loop, so they list the
            // cabinets in the order of simCabinetsList.
            comboBox_CurveCabinet.Items.Clear();
            comboBox_EdgeCabinet.Items.Clear();
            comboBox_TotalCabinet.Items.Clear();

            for (int i = 0; i < simCabinetsList.Count; i++)
            {
                simCabinetsList[(int)i].Coef = simCoefsDic[simCabinetsList[(int)i].CabinetName];

                comboBox_CurveCabinet.Items.Add(simCabinetsList[(int)i].CabinetName);

                comboBox_EdgeCabinet.Items.Add(simCabinetsList[(int)i].CabinetName);

                comboBox_TotalCabinet.Items.Add(simCabinetsList[(int)i].CabinetName);
            }


            label_EdgePublic.Visible = false;
            label_EdgeSelf.Visible = false;

            // The edge grid rows and the swap button are kept only when the public edge option is
            // checked.
            if (radioButton_EdgePublic.Checked == false)
            {
                button_SwapEdge.Visible = false;
                dataGridView_EdgeAdjust.Rows.Clear();
            }

            uC_Simulate1.RefreshAll();
            uC_Simulate1.Clear();
            uC_Simulate1.CopyCabinets(simCabinetsList);
            uC_Simulate1.PaintSimulation(simCabinetsList);
            uC_Simulate1.DisplaySimulate();

            // The trackbar is not reset here; only its label is refreshed.
            double result = ((double)(trackBar_TotalRatio.Value + 80)) / 100.0;
            label_ratio.Text = result.ToString("f2");
        }
        #endregion

        #region ToolStripMenuItem_Ch_Click
        /// <summary>
        /// Switches the form to the Chinese language resources. It sets the font on the form and on
        /// the listed containers' direct children, reloads text for the form and its user controls
        /// from lan\frm_Main.zh-CN.resources under the startup folder, and redisplays the selected
        /// database's info.
        /// </summary>
        private void ToolStripMenuItem_Ch_Click(object sender, EventArgs e)
        {
            // If clearing the edge grid throws, the whole switch is abandoned before any font or
            // text changes.
            try
            {
            dataGridView_EdgeAdjust.Rows.Clear();
            }
            catch
            {
                return;
            }
            this.Font = new Font("宋体", 9);
            // Only direct children of the form, of tabControl_CoefAdjust and of groupBox3 are
            // walked; deeper controls are not visited by these loops.
            foreach (System.Windows.Forms.Control ctl in this.Controls)
            {
                ctl.Font = new Font("宋体", 9);
            }

            foreach (System.Windows.Forms.Control ctl in this.tabControl_CoefAdjust.Controls)
            {
                ctl.Font = new Font("宋体", 9);
            }


            foreach (System.Windows.Forms.Control ctl in this.groupBox3.Controls)
            {
                ctl.Font = new Font("宋体", 9);
            }
            CustomMessageBox.WindowFont = new Font("宋体", 9);
            groupBox3.Font = new Font("宋体", 9);
            button_Report.Font = new Font("宋体", 9);
            label_publicEdge.Font = new Font("宋体", 9, FontStyle.Underline);

            label_RangeTip.Font = new Font("宋体", 9, FontStyle.Underline);
            // _isLoadLan stays true while the resources are reloaded and is cleared at the end of
            // the handler.
            _isEnglish = false;
            _isLoadLan = true;
            LanType = "zh-CN";
            LanFileName = Path.Combine(Application.StartupPath, "lan\\frm_Main.zh-CN.resources");
            // CustomMessageBox receives the same language file path as the form.
            CustomMessageBox.LangFileName = LanFileName;
            Nova.Resource.Language.MultiLanguageUtils.UpdateLanguage(LanFileName, this);

            Hashtable tbl;

            // Each ReadLanguageResource call reads one named section of the file into tbl, and the
            // same variable is reused for the sections that follow.
            Nova.Resource.Language.MultiLanguageUtils.ReadLanguageResource(LanFileName, "Form1_String", out tbl);

            uC_BrightDeadLedHandler.UpdateLanguage(tbl);
            uC_BrightDeadLedHandler.IsEnglish = false;

            uC_CabinetAvgCoef.UpdateLanguage(tbl);
            uC_CabinetAvgCoef.IsEnglish = false;

            UpdateLan(tbl);
            if (label1_CurveSelf.Visible == true)
            {
                label1_CurveSelf.Visible = true;
            }
            else
            {
                label1_CurveSelf.Visible = false;
            }
            Nova.Resource.Language.MultiLanguageUtils.ReadLanguageResource(LanFileName, "ExportToExcel_String", out tbl);
            ExportToExcel.UpdateLanguage(tbl);

            // The luminance-cabinet text is captured first and written back after ShowBaseInfo, so
            // the reload keeps the user's cabinet choice.
            string curCurveSelectedCabinet = comboBox_LumCabinet.Text;

            if (listView_DatabaseInfo.SelectedItems.Count == 1)
            {
                // _isLoadTempLan is true only for the duration of the ShowBaseInfo call.
                _isLoadTempLan = true;
                int selectedIndex = listView_DatabaseInfo.SelectedItems[0].Index;
                ShowBaseInfo(selectedIndex);

                _isLoadTempLan = false;

                comboBox_LumCabinet.Text = curCurveSelectedCabinet;
            }

            Nova.Resource.Language.MultiLanguageUtils.ReadLanguageResource(LanFileName, "UC_CabinetLumAnalysis_String", out tbl);
            uC_CabinetLumAnalysis1.Updatalanguage(tbl);

            _exceptFormLangHash = new Hashtable();
            Nova.Resource.Language.MultiLanguageUtils.ReadLanguageResource(LanFileName, "Form_ErrorNotice", out _exceptFormLangHash);
            // ucAdjustmentTarget1 is given the language file path instead of a preloaded table.
            ucAdjustmentTarget1.ReloadLanguage(LanFileName);
            _isLoadLan = false;
        }
        #endregion
    }
}
