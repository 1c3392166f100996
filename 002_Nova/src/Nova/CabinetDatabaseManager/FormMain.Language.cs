/*
 * Applies a language table to the main form. Translated strings are copied into message fields,
 * grid column headers, menu item texts and list-view group headers, and the edge grids are rebuilt
 * so their color labels match. Every lookup lowercases the key name before testing the Hashtable,
 * and a missing key leaves the current text in place. The three color names are read first because
 * both edge grids reuse them when their rows are rebuilt. The time-range strings and the
 * database-list title are read before the list view is relabelled. When the self-edge option is
 * chosen, the adjust grid is handed to UpdateEdgePara instead of being filled from the stored
 * public coefficients.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using Nova.Correct.ComputeCommon;
using Nova.Correct.Log;

namespace Nova.CabinetDatabaseManager
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Takes a table that maps lowercase names to translated text and does not modify it. Each
        /// present entry is turned into text with ToString, so a present key whose value is null
        /// would throw. Grid columns, rows, list-view groups and groupTime entries are reached by
        /// name or index without checks, so they must already exist when this runs.
        /// </summary>
        private void UpdateLan(Hashtable tempTable)
        {
            // The key is lowercased before the lookup, so "str_redColor" is searched as
            // "str_redcolor". A table that stores mixed-case keys only matches if it was built
            // with a case-insensitive comparer; otherwise the field keeps its old text.
            if (tempTable.ContainsKey("str_redColor".ToLower()))
            {
                str_redColor = tempTable["str_redColor".ToLower()].ToString();
            }
            // Green and blue follow the same pattern. All three color names must be set here,
            // before the rebuild below, because that rebuild writes them into the Color1 and
            // Color11 cells.
            if (tempTable.ContainsKey("str_greenColor".ToLower()))
            {
                str_greenColor = tempTable["str_greenColor".ToLower()].ToString();
            }
            // The field and the key are both spelled "str_blueColoe", so the table entry must use
            // that spelling. It is looked up as "str_bluecoloe".
            if (tempTable.ContainsKey("str_blueColoe".ToLower()))
            {
                str_blueColoe = tempTable["str_blueColoe".ToLower()].ToString();
            }
            
            // Headers of the public edge grid use column names ending in 11, and the adjust grid
            // below uses names ending in 1. Each named column must exist: looking up an unknown
            // name in the column collection gives no column, and setting its header would then
            // fail.
            if (tempTable.ContainsKey("Color11".ToLower()))
            {
                dataGridView_EdgePublic.Columns["Color11"].HeaderText = tempTable["Color11".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("Top11".ToLower()))
            {
                dataGridView_EdgePublic.Columns["Top11"].HeaderText = tempTable["Top11".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("Bottom11".ToLower()))
            {
                dataGridView_EdgePublic.Columns["Bottom11"].HeaderText = tempTable["Bottom11".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("Left11".ToLower()))
            {
                dataGridView_EdgePublic.Columns["Left11"].HeaderText = tempTable["Left11".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("Right11".ToLower()))
            {
                dataGridView_EdgePublic.Columns["Right11"].HeaderText = tempTable["Right11".ToLower()].ToString();
            }

            // Renaming a header leaves cell contents untouched. The rebuild that follows rewrites
            // the color label cells of both grids so that rows already on screen do not keep
            // old-language color names.
            if (tempTable.ContainsKey("Color1".ToLower()))
            {
                dataGridView_EdgeAdjust.Columns["Color1"].HeaderText = tempTable["Color1".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("Top1".ToLower()))
            {
                dataGridView_EdgeAdjust.Columns["Top1"].HeaderText = tempTable["Top1".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("Bottom1".ToLower()))
            {
                dataGridView_EdgeAdjust.Columns["Bottom1"].HeaderText = tempTable["Bottom1".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("Left1".ToLower()))
            {
                dataGridView_EdgeAdjust.Columns["Left1"].HeaderText = tempTable["Left1".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("Right1".ToLower()))
            {
                dataGridView_EdgeAdjust.Columns["Right1"].HeaderText = tempTable["Right1".ToLower()].ToString();
            }
            //恢复edge表格
            if (radioButton_EdgePublic.Checked && comboBox_EdgeCabinet.Items.Count!=0)
            {              
                // Clearing and then adding exactly three rows gives the fixed indexes 0, 1 and 2
                // for red, green and blue. Without the clear, every language change would append
                // three more rows, and the indexes below would point at the old ones.
                dataGridView_EdgeAdjust.Rows.Clear();
                dataGridView_EdgeAdjust.Rows.Add(3);
                // _hasPublicEdge decides between showing real coefficients and showing
                // placeholders. The three public edge objects are read only on the true branch.
                if (_hasPublicEdge)
                {
                    dataGridView_EdgeAdjust.Rows[0].Cells["Color1"].Value = str_redColor;
                    // Each coefficient is written as text with six decimals. For example, 0.98
                    // shows as "0.980000" and 1.2345678 rounds to "1.234568"; the decimal
                    // separator follows the current culture.
                    dataGridView_EdgeAdjust.Rows[0].Cells["Top1"].Value = publicRedEdge.CoeTop1.ToString("f6");
                    dataGridView_EdgeAdjust.Rows[0].Cells["Bottom1"].Value = publicRedEdge.CoeBottom1.ToString("f6");
                    dataGridView_EdgeAdjust.Rows[0].Cells["Left1"].Value = publicRedEdge.CoeLeft1.ToString("f6");
                    dataGridView_EdgeAdjust.Rows[0].Cells["Right1"].Value = publicRedEdge.CoeRight1.ToString("f6");

                    // The row index alone identifies the channel: row 0 is red, row 1 is green and
                    // row 2 is blue. Each row pairs a translated label with the top, bottom, left
                    // and right coefficients of that channel.
                    dataGridView_EdgeAdjust.Rows[1].Cells["Color1"].Value = str_greenColor;
                    dataGridView_EdgeAdjust.Rows[1].Cells["Top1"].Value = publicGreenEdge.CoeTop1.ToString("f6");
                    dataGridView_EdgeAdjust.Rows[1].Cells["Bottom1"].Value = publicGreenEdge.CoeBottom1.ToString("f6");
                    dataGridView_EdgeAdjust.Rows[1].Cells["Left1"].Value = publicGreenEdge.CoeLeft1.ToString("f6");
                    dataGridView_EdgeAdjust.Rows[1].Cells["Right1"].Value = publicGreenEdge.CoeRight1.ToString("f6");

                    // The blue label comes from str_blueColoe, set at the top. If the table lacked
                    // that key, this row keeps the previous language's name while the other rows
                    // may change.
                    dataGridView_EdgeAdjust.Rows[2].Cells["Color1"].Value = str_blueColoe;
                    dataGridView_EdgeAdjust.Rows[2].Cells["Top1"].Value = publicBlueEdge.CoeTop1.ToString("f6");
                    dataGridView_EdgeAdjust.Rows[2].Cells["Bottom1"].Value = publicBlueEdge.CoeBottom1.ToString("f6");
                    dataGridView_EdgeAdjust.Rows[2].Cells["Left1"].Value = publicBlueEdge.CoeLeft1.ToString("f6");
                    dataGridView_EdgeAdjust.Rows[2].Cells["Right1"].Value = publicBlueEdge.CoeRight1.ToString("f6");
                }
                else
                {
                    // Without public parameters, every coefficient cell shows a dash. The first
                    // column still gets the translated color name, so the three rows stay
                    // labelled.
                    dataGridView_EdgeAdjust.Rows[0].Cells["Color1"].Value = str_redColor;
                    dataGridView_EdgeAdjust.Rows[0].Cells["Top1"].Value = "-";
                    dataGridView_EdgeAdjust.Rows[0].Cells["Bottom1"].Value = "-";
                    dataGridView_EdgeAdjust.Rows[0].Cells["Left1"].Value = "-";
                    dataGridView_EdgeAdjust.Rows[0].Cells["Right1"].Value = "-";

                    dataGridView_EdgeAdjust.Rows[1].Cells["Color1"].Value = str_greenColor;
                    dataGridView_EdgeAdjust.Rows[1].Cells["Top1"].Value = "-";
                    dataGridView_EdgeAdjust.Rows[1].Cells["Bottom1"].Value = "-";
                    dataGridView_EdgeAdjust.Rows[1].Cells["Left1"].Value = "-";
                    dataGridView_EdgeAdjust.Rows[1].Cells["Right1"].Value = "-";

                    dataGridView_EdgeAdjust.Rows[2].Cells["Color1"].Value = str_blueColoe;
                    dataGridView_EdgeAdjust.Rows[2].Cells["Top1"].Value ="-";
                    dataGridView_EdgeAdjust.Rows[2].Cells["Bottom1"].Value ="-";
                    dataGridView_EdgeAdjust.Rows[2].Cells["Left1"].Value ="-";
                    dataGridView_EdgeAdjust.Rows[2].Cells["Right1"].Value ="-";
                }
            }
            // This test is separate from the public one above. If neither option is checked, the
            // adjust grid keeps its previous rows and labels.
            if (radioButton_EdgeSelf.Checked)
            {
                // The cabinet name is trimmed before the test and before being passed on, so a
                // name of only spaces counts as empty.
                if (comboBox_EdgeCabinet.Text.Trim() != "")
                {
                    // For a named cabinet, this branch builds no rows itself; the adjust grid is
                    // left to UpdateEdgePara, called with the trimmed name.
                    UpdateEdgePara(comboBox_EdgeCabinet.Text.Trim());
                }
                else
                {
                    // With no cabinet name, the adjust grid is emptied completely, including the
                    // color label column.
                    dataGridView_EdgeAdjust.Rows.Clear();
                }
            }
            // The public grid is rebuilt whenever the cabinet list has entries, whichever radio
            // option is checked, so its labels are refreshed in both modes.
            if(comboBox_EdgeCabinet.Items.Count != 0)
            {
                // The same clear-then-add-three pattern as the adjust grid keeps the red, green
                // and blue rows at indexes 0, 1 and 2.
                dataGridView_EdgePublic.Rows.Clear();
                dataGridView_EdgePublic.Rows.Add(3);
                // This uses the same layout and six-decimal format as the adjust grid, but with
                // the columns ending in 11. Values come from the same publicRedEdge,
                // publicGreenEdge and publicBlueEdge objects, so in public mode both grids show
                // identical numbers.
                if (_hasPublicEdge)
                {
                    dataGridView_EdgePublic.Rows[0].Cells["Color11"].Value = str_redColor;
                    dataGridView_EdgePublic.Rows[0].Cells["Top11"].Value = publicRedEdge.CoeTop1.ToString("f6");
                    dataGridView_EdgePublic.Rows[0].Cells["Bottom11"].Value = publicRedEdge.CoeBottom1.ToString("f6");
                    dataGridView_EdgePublic.Rows[0].Cells["Left11"].Value = publicRedEdge.CoeLeft1.ToString("f6");
                    dataGridView_EdgePublic.Rows[0].Cells["Right11"].Value = publicRedEdge.CoeRight1.ToString("f6");

                    dataGridView_EdgePublic.Rows[1].Cells["Color11"].Value = str_greenColor;
                    dataGridView_EdgePublic.Rows[1].Cells["Top11"].Value = publicGreenEdge.CoeTop1.ToString("f6");
                    dataGridView_EdgePublic.Rows[1].Cells["Bottom11"].Value = publicGreenEdge.CoeBottom1.ToString("f6");
                    dataGridView_EdgePublic.Rows[1].Cells["Left11"].Value = publicGreenEdge.CoeLeft1.ToString("f6");
                    dataGridView_EdgePublic.Rows[1].Cells["Right11"].Value = publicGreenEdge.CoeRight1.ToString("f6");

                    // The blue row again takes its label from str_blueColoe and its four
                    // coefficients from publicBlueEdge.
                    dataGridView_EdgePublic.Rows[2].Cells["Color11"].Value = str_blueColoe;
                    dataGridView_EdgePublic.Rows[2].Cells["Top11"].Value = publicBlueEdge.CoeTop1.ToString("f6");
                    dataGridView_EdgePublic.Rows[2].Cells["Bottom11"].Value = publicBlueEdge.CoeBottom1.ToString("f6");
                    dataGridView_EdgePublic.Rows[2].Cells["Left11"].Value = publicBlueEdge.CoeLeft1.ToString("f6");
                    dataGridView_EdgePublic.Rows[2].Cells["Right11"].Value = publicBlueEdge.CoeRight1.ToString("f6");
                }
                else
                {
                    // When there are no public parameters, this grid also shows dashes under
                    // translated color names.
                    dataGridView_EdgePublic.Rows[0].Cells["Color11"].Value = str_redColor;
                    dataGridView_EdgePublic.Rows[0].Cells["Top11"].Value = "-";
                    dataGridView_EdgePublic.Rows[0].Cells["Bottom11"].Value = "-";
                    dataGridView_EdgePublic.Rows[0].Cells["Left11"].Value = "-";
                    dataGridView_EdgePublic.Rows[0].Cells["Right11"].Value = "-";

                    dataGridView_EdgePublic.Rows[1].Cells["Color11"].Value = str_greenColor;
                    dataGridView_EdgePublic.Rows[1].Cells["Top11"].Value = "-";
                    dataGridView_EdgePublic.Rows[1].Cells["Bottom11"].Value = "-";
                    dataGridView_EdgePublic.Rows[1].Cells["Left11"].Value = "-";
                    dataGridView_EdgePublic.Rows[1].Cells["Right11"].Value = "-";

                    dataGridView_EdgePublic.Rows[2].Cells["Color11"].Value = str_blueColoe;
                    dataGridView_EdgePublic.Rows[2].Cells["Top11"].Value = "-";
                    dataGridView_EdgePublic.Rows[2].Cells["Bottom11"].Value = "-";
                    dataGridView_EdgePublic.Rows[2].Cells["Left11"].Value = "-";
                    dataGridView_EdgePublic.Rows[2].Cells["Right11"].Value = "-";
                }
            }
            // None of the message strings from here on is used by the edge-grid rebuild above, so
            // reading them after it changes nothing in the grids. Assigning a string field updates
            // no control by itself; the new text appears only where the field is read later.
            if (tempTable.ContainsKey("str_SimulateTip".ToLower()))
            {
                str_SimulateTip = tempTable["str_SimulateTip".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_ConfirmClose".ToLower()))
            {
                str_ConfirmClose = tempTable["str_ConfirmClose".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_SameTargetFile".ToLower()))
            {
                str_SameTargetFile = tempTable["str_SameTargetFile".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_ComputeAndSave".ToLower()))
            {
                str_ComputeAndSave = tempTable["str_ComputeAndSave".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_addDB".ToLower()))
            {
                str_addDB = tempTable["str_addDB".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_addFolder".ToLower()))
            {
                str_addFolder = tempTable["str_addFolder".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_ReadOnlyTip".ToLower()))
            {
                str_ReadOnlyTip = tempTable["str_ReadOnlyTip".ToLower()].ToString();
            }
            // The three luminance labels follow the same red, green, blue grouping as the color
            // names but are stored in separate fields.
            if (tempTable.ContainsKey("str_RedLum".ToLower()))
            {
                str_RedLum = tempTable["str_RedLum".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_GreenLum".ToLower()))
            {
                str_GreenLum = tempTable["str_GreenLum".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_BlueLum".ToLower()))
            {
                str_BlueLum = tempTable["str_BlueLum".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_LumValidOne".ToLower()))
            {
                str_LumValidOne = tempTable["str_LumValidOne".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_CreatExcelFail".ToLower()))
            {
                str_CreatExcelFail = tempTable["str_CreatExcelFail".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_WriteExcelFail".ToLower()))
            {
                str_WriteExcelFail = tempTable["str_WriteExcelFail".ToLower()].ToString();
            }
            // These seven time-range strings become the list-view group headers near the end of
            // this method. They must therefore be assigned before that loop runs.
            if (tempTable.ContainsKey("str_OneWeek".ToLower()))
            {
                str_OneWeek = tempTable["str_OneWeek".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_TwoWeek".ToLower()))
            {
                str_TwoWeek = tempTable["str_TwoWeek".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_OneMonth".ToLower()))
            {
                str_OneMonth = tempTable["str_OneMonth".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_ThreeMonth".ToLower()))
            {
                str_ThreeMonth = tempTable["str_ThreeMonth".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_SixMonth".ToLower()))
            {
                str_SixMonth = tempTable["str_SixMonth".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_OneYear".ToLower()))
            {
                str_OneYear = tempTable["str_OneYear".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_OneYearEarlier".ToLower()))
            {
                str_OneYearEarlier = tempTable["str_OneYearEarlier".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_IsSaveListViews".ToLower()))
            {
                str_IsSaveListViews = tempTable["str_IsSaveListViews".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_Tips".ToLower()))
            {
                str_Tips = tempTable["str_Tips".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_InputSimRange".ToLower()))
            {
                str_InputSimRange = tempTable["str_InputSimRange".ToLower()].ToString();
            }
            // str_DBList becomes the title of the database list column further down, but only when
            // that list view has exactly one column.
            if (tempTable.ContainsKey("str_DBList".ToLower()))
            {
                str_DBList = tempTable["str_DBList".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_FilesFilter".ToLower()))
            {
                str_FilesFilter = tempTable["str_FilesFilter".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_AutoEdge".ToLower()))
            {
                str_AutoEdge = tempTable["str_AutoEdge".ToLower()].ToString();
            }

            if (tempTable.ContainsKey("str_ErrorFolderPath".ToLower()))
            {
                str_ErrorFolderPath = tempTable["str_ErrorFolderPath".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_LoadFailed".ToLower()))
            {
                str_LoadFailed = tempTable["str_LoadFailed".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_NoPublicPara".ToLower()))
            {
                str_NoPublicPara = tempTable["str_NoPublicPara".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_CoefOnlyRight".ToLower()))
            {
                str_CoefOnlyRight = tempTable["str_CoefOnlyRight".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_ComputeCabinetName".ToLower()))
            {
                str_ComputeCabinetName = tempTable["str_ComputeCabinetName".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_SaveCabinetName".ToLower()))
            {
                str_SaveCabinetName = tempTable["str_SaveCabinetName".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_WriteCoefFailed".ToLower()))
            {
                str_WriteCoefFailed = tempTable["str_WriteCoefFailed".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_NoSuccedCabinet".ToLower()))
            {
                str_NoSuccedCabinet = tempTable["str_NoSuccedCabinet".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_CabinetName".ToLower()))
            {
                str_CabinetName = tempTable["str_CabinetName".ToLower()].ToString();
            }

            // Like the other message fields, these keep their previous text when the table has no
            // matching entry, so a partial table leaves a mix of languages.
            if (tempTable.ContainsKey("str_ReadDataFailed".ToLower()))
            {
                str_ReadDataFailed = tempTable["str_ReadDataFailed".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_SaveOK".ToLower()))
            {
                str_SaveOK = tempTable["str_SaveOK".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_AdjustParaInvalid".ToLower()))
            {
                str_AdjustParaInvalid = tempTable["str_AdjustParaInvalid".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_ConfirmBackup".ToLower()))
            {
                str_ConfirmBackup = tempTable["str_ConfirmBackup".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_ReadCurveError".ToLower()))
            {
                str_ReadCurveError = tempTable["str_ReadCurveError".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_ReadCoefError".ToLower()))
            {
                str_ReadCoefError = tempTable["str_ReadCoefError".ToLower()].ToString();
            }

            if (tempTable.ContainsKey("str_DBDelete".ToLower()))
            {
                str_DBDelete = tempTable["str_DBDelete".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_NCProDelete".ToLower()))
            {
                str_NCProDelete = tempTable["str_NCProDelete".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_Cancel".ToLower()))
            {
                str_Cancel = tempTable["str_Cancel".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_Compute".ToLower()))
            {
                str_Compute = tempTable["str_Compute".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_CreatImage".ToLower()))
            {
                str_CreatImage = tempTable["str_CreatImage".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_ReadDataing".ToLower()))
            {
                str_ReadDataing = tempTable["str_ReadDataing".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_ReadCabinetName".ToLower()))
            {
                str_ReadCabinetName = tempTable["str_ReadCabinetName".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_ExportCoefs".ToLower()))
            {
                str_ExportCoefs = tempTable["str_ExportCoefs".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_NameRule".ToLower()))
            {
                str_NameRule = tempTable["str_NameRule".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_WriteCatologError".ToLower()))
            {
                str_WriteCatologError = tempTable["str_WriteCatologError".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_CabinetMange".ToLower()))
            {
                str_CabinetMange = tempTable["str_CabinetMange".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_WriteScreenInfoError".ToLower()))
            {
                str_WriteScreenInfoError = tempTable["str_WriteScreenInfoError".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_ExportOK".ToLower()))
            {
                str_ExportOK = tempTable["str_ExportOK".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_UpdateCabinetName".ToLower()))
            {
                str_UpdateCabinetName = tempTable["str_UpdateCabinetName".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_MergeOK".ToLower()))
            {
                str_MergeOK = tempTable["str_MergeOK".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_NewProDelete".ToLower()))
            {
                str_NewProDelete = tempTable["str_NewProDelete".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_CreatNCProFailed".ToLower()))
            {
                str_CreatNCProFailed = tempTable["str_CreatNCProFailed".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_ReadGunsError".ToLower()))
            {
                str_ReadGunsError = tempTable["str_ReadGunsError".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_ReadCameraError".ToLower()))
            {
                str_ReadCameraError = tempTable["str_ReadCameraError".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_WriteLumError".ToLower()))
            {
                str_WriteLumError = tempTable["str_WriteLumError".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_ReadTargetsError".ToLower()))
            {
                str_ReadTargetsError = tempTable["str_ReadTargetsError".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_LoadFolder".ToLower()))
            {
                str_LoadFolder = tempTable["str_LoadFolder".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_NoInvalidFolder".ToLower()))
            {
                str_NoInvalidFolder = tempTable["str_NoInvalidFolder".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_NoExcelTips".ToLower()))
            {
                str_NoExcelTips = tempTable["str_NoExcelTips".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_Report".ToLower()))
            {
                str_Report = tempTable["str_Report".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_ErrorExtensionTip".ToLower()))
            {
                str_ErrorExtensionTip = tempTable["str_ErrorExtensionTip".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_ReportExporting".ToLower()))
            {
                str_ReportExporting = tempTable["str_ReportExporting".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_GetLumFail".ToLower()))
            {
                str_GetLumFail = tempTable["str_GetLumFail".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_ExportCabinetSelect".ToLower()))
            {
                str_ExportCabinetSelect = tempTable["str_ExportCabinetSelect".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_ExportLum".ToLower()))
            {
                str_ExportLum = tempTable["str_ExportLum".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_ExportLuming".ToLower()))
            {
                str_ExportLuming = tempTable["str_ExportLuming".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_NoCabinetSelected".ToLower()))
            {
                str_NoCabinetSelected = tempTable["str_NoCabinetSelected".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_NoSearchResult".ToLower()))
            {
                str_NoSearchResult = tempTable["str_NoSearchResult".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_CabinetDelete".ToLower()))
            {
                str_CabinetDelete = tempTable["str_CabinetDelete".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_ExportCoefing".ToLower()))
            {
                str_ExportCoefing = tempTable["str_ExportCoefing".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_ExportCoefing".ToLower()))
            {
                str_ExportCoefing = tempTable["str_ExportCoefing".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_ExportCoef".ToLower()))
            {
                str_ExportCoef = tempTable["str_ExportCoef".ToLower()].ToString();
            }

            // The filter strings are copied as they stand, with no check of their content.
            if (tempTable.ContainsKey("str_CabCoefFilter".ToLower()))
            {
                str_CabCoefFilter = tempTable["str_CabCoefFilter".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_DB".ToLower()))
            {
                str_DB = tempTable["str_DB".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_NCProInclude".ToLower()))
            {
                str_NCProInclude = tempTable["str_NCProInclude".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_OldAndNew".ToLower()))
            {
                str_OldAndNew = tempTable["str_OldAndNew".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_NoSucceed".ToLower()))
            {
                str_NoSucceed = tempTable["str_NoSucceed".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_DBsRename".ToLower()))
            {
                str_DBsRename = tempTable["str_DBsRename".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_CabinetID".ToLower()))
            {
                str_CabinetID = tempTable["str_CabinetID".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_InTwoDBs".ToLower()))
            {
                str_InTwoDBs = tempTable["str_InTwoDBs".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_NCProFilter".ToLower()))
            {
                str_NCProFilter = tempTable["str_NCProFilter".ToLower()].ToString();
            }
 
            if (tempTable.ContainsKey("str_Mergeing".ToLower()))
            {
                str_Mergeing = tempTable["str_Mergeing".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_DeleteTip".ToLower()))
            {
                str_DeleteTip = tempTable["str_DeleteTip".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_ConfirmDelete".ToLower()))
            {
                str_ConfirmDelete = tempTable["str_ConfirmDelete".ToLower()].ToString();
            }

            if (tempTable.ContainsKey("str_DeleteOK".ToLower()))
            {
                str_DeleteOK = tempTable["str_DeleteOK".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_ExportGunsing".ToLower()))
            {
                str_ExportGunsing = tempTable["str_ExportGunsing".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_ExportGunsTitle".ToLower()))
            {
                str_ExportGunsTitle = tempTable["str_ExportGunsTitle".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_BeyongTotalNum".ToLower()))
            {
                str_BeyongTotalNum = tempTable["str_BeyongTotalNum".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_NotUint".ToLower()))
            {
                str_NotUint = tempTable["str_NotUint".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_InputNumbers".ToLower()))
            {
                str_InputNumbers = tempTable["str_InputNumbers".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_InputAsTips".ToLower()))
            {
                str_InputAsTips = tempTable["str_InputAsTips".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_BeginBeyondTotal".ToLower()))
            {
                str_BeginBeyondTotal = tempTable["str_BeginBeyondTotal".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_BeginNotUint".ToLower()))
            {
                str_BeginNotUint = tempTable["str_BeginNotUint".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_EndBeyondTotal".ToLower()))
            {
                str_EndBeyondTotal = tempTable["str_EndBeyondTotal".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_EndBeyondBegin".ToLower()))
            {
                str_EndBeyondBegin = tempTable["str_EndBeyondBegin".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_TotalCabinetTip".ToLower()))
            {
                str_TotalCabinetTip = tempTable["str_TotalCabinetTip".ToLower()].ToString();
            }

            if (tempTable.ContainsKey("str_ExchangSelfPublic".ToLower()))
            {
                str_ExchangSelfPublic = tempTable["str_ExchangSelfPublic".ToLower()].ToString();
            }

            if (tempTable.ContainsKey("str_ReadEdgeError".ToLower()))
            {
                str_ReadEdgeError = tempTable["str_ReadEdgeError".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_ErrorForm".ToLower()))
            {
                str_ErrorForm = tempTable["str_ErrorForm".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_EdgeRange".ToLower()))
            {
                str_EdgeRange = tempTable["str_EdgeRange".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_ExportEdgePublic".ToLower()))
            {
                str_ExportEdgePublic = tempTable["str_ExportEdgePublic".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_CreatEdgeFail".ToLower()))
            {
                str_CreatEdgeFail = tempTable["str_CreatEdgeFail".ToLower()].ToString();
            }

            if (tempTable.ContainsKey("str_NoNeedSave".ToLower()))
            {
                str_NoNeedSave = tempTable["str_NoNeedSave".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_SaveReCoef".ToLower()))
            {
                str_SaveReCoef = tempTable["str_SaveReCoef".ToLower()].ToString();
            }

            if (tempTable.ContainsKey("str_TargetError".ToLower()))
            {
                str_TargetError = tempTable["str_TargetError".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_RecomputeCoef".ToLower()))
            {
                str_RecomputeCoef = tempTable["str_RecomputeCoef".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_RecomputeFailed".ToLower()))
            {
                str_RecomputeFailed = tempTable["str_RecomputeFailed".ToLower()].ToString();
            }

            // Menu item texts are written straight to the controls, so unlike the message fields
            // they change on screen at once.
            if (tempTable.ContainsKey("ToolStripMenuItem_AddDB".ToLower()))
            {
                ToolStripMenuItem_AddDB.Text = tempTable["ToolStripMenuItem_AddDB".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("ToolStripMenuItem_AddFolder".ToLower()))
            {
                ToolStripMenuItem_AddFolder.Text = tempTable["ToolStripMenuItem_AddFolder".ToLower()].ToString();
            }
            // These are the headers of the search-result grid, and each column name must exist in
            // that grid. For example, the column named Rows is looked up with the key "rows".
            if (tempTable.ContainsKey("CabinetName".ToLower()))
            {
                this.dataGridView_SearchResult.Columns["CabinetName"].HeaderText = tempTable["CabinetName".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("DBName".ToLower()))
            {
                this.dataGridView_SearchResult.Columns["DBName"].HeaderText = tempTable["DBName".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("Rows".ToLower()))
            {
                this.dataGridView_SearchResult.Columns["Rows"].HeaderText = tempTable["Rows".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("Cols".ToLower()))
            {
                this.dataGridView_SearchResult.Columns["Cols"].HeaderText = tempTable["Cols".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("CorrectTime".ToLower()))
            {
                this.dataGridView_SearchResult.Columns["CorrectTime"].HeaderText = tempTable["CorrectTime".ToLower()].ToString();
            }

            // The selected-database grid uses its own column names, such as DBNameS, rowg and
            // colg, so its table entries are separate from the search grid's. "DBNameS" is looked
            // up as "dbnames".
            if (tempTable.ContainsKey("Num".ToLower()))
            {
                this.dataGridView_SelectedDB.Columns["Num"].HeaderText = tempTable["Num".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("DBNameS".ToLower()))
            {
                this.dataGridView_SelectedDB.Columns["DBNameS"].HeaderText = tempTable["DBNameS".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("rowg".ToLower()))
            {
                this.dataGridView_SelectedDB.Columns["rowg"].HeaderText = tempTable["rowg".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("colg".ToLower()))
            {
                this.dataGridView_SelectedDB.Columns["colg"].HeaderText = tempTable["colg".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("LastCorrectTime".ToLower()))
            {
                this.dataGridView_SelectedDB.Columns["LastCorrectTime"].HeaderText = tempTable["LastCorrectTime".ToLower()].ToString();
            }
            // The title is set only when the list view holds exactly one column; with zero or
            // several columns it is left alone. The value is whatever str_DBList holds now, which
            // is its earlier text if the table lacked that key.
            if (listView_DatabaseInfo.Columns.Count == 1)
            {
                listView_DatabaseInfo.Columns[0].Text = str_DBList;
            }
            int i;
            // Each group name is compared exactly with fixed lowercase names. Because those names
            // differ, each group gets at most one header, and groups with any other name keep
            // theirs.
            for (i = 0; i < listView_DatabaseInfo.Groups.Count; i++)
            {
                if (listView_DatabaseInfo.Groups[i].Name == "oneweek")
                {
                    listView_DatabaseInfo.Groups[i].Header = str_OneWeek;
                }
                if (listView_DatabaseInfo.Groups[i].Name == "twoweek")
                {
                    listView_DatabaseInfo.Groups[i].Header = str_TwoWeek;
                }
                if (listView_DatabaseInfo.Groups[i].Name == "onemonth")
                {
                    listView_DatabaseInfo.Groups[i].Header = str_OneMonth;
                }
                if (listView_DatabaseInfo.Groups[i].Name == "threemonth")
                {
                    listView_DatabaseInfo.Groups[i].Header = str_ThreeMonth;
                }
                if (listView_DatabaseInfo.Groups[i].Name == "sixmonth")
                {
                    listView_DatabaseInfo.Groups[i].Header = str_SixMonth;
                }
                if (listView_DatabaseInfo.Groups[i].Name == "oneyear")
                {
                    listView_DatabaseInfo.Groups[i].Header = str_OneYear;
                }
                if (listView_DatabaseInfo.Groups[i].Name == "oneyearearlier")
                {
                    listView_DatabaseInfo.Groups[i].Header = str_OneYearEarlier;
                }
            }
            // groupTime is indexed 0 to 6 without a length check, so it must hold at least seven
            // groups, in the same order as the seven time-range fields. These headers are set even
            // when the table had none of the time keys; they then receive the strings already
            // held.
            groupTime[0].Header = str_OneWeek;
            groupTime[1].Header = str_TwoWeek;
            groupTime[2].Header = str_OneMonth;
            groupTime[3].Header = str_ThreeMonth;
            groupTime[4].Header = str_SixMonth;
            groupTime[5].Header = str_OneYear;
            groupTime[6].Header = str_OneYearEarlier;
            // The cabinet-name and file messages are read after the group headers because nothing
            // above uses them; moving them earlier would change nothing on screen.
            if (tempTable.ContainsKey("str_CabinetNameEmpty".ToLower()))
            {
                str_CabinetNameEmpty = tempTable["str_CabinetNameEmpty".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_ReadCabinetNameErr".ToLower()))
            {
                str_ReadCabinetNameErr = tempTable["str_ReadCabinetNameErr".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_ReadCabinetNameNotFound".ToLower()))
            {
                str_ReadCabinetNameNotFound = tempTable["str_ReadCabinetNameNotFound".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_ReadCabinetNameIsHas".ToLower()))
            {
                str_ReadCabinetNameIsHas = tempTable["str_ReadCabinetNameIsHas".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_ModifyCabinetNameOk".ToLower()))
            {
                str_ModifyCabinetNameOk = tempTable["str_ModifyCabinetNameOk".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_ModifyCabinetNameFail".ToLower()))
            {
                str_ModifyCabinetNameFail = tempTable["str_ModifyCabinetNameFail".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_ComputingPublicParam".ToLower()))
            {
                str_ComputingPublicParam = tempTable["str_ComputingPublicParam".ToLower()].ToString();
            }
            // A table without this key leaves str_FileBusy as it was, as with every other entry
            // read by this method.
            if (tempTable.ContainsKey("str_FileBusy".ToLower()))
            {
                str_FileBusy = tempTable["str_FileBusy".ToLower()].ToString();
            }
        }
    }
}
