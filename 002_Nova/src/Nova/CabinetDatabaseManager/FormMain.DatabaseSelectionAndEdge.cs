/*
 * Handles picking databases from the list and adjusting the per-colour edge coefficients of the
 * selected database. When the selection changes, tab pages and buttons are enabled to match how
 * many databases are selected. With several selected, each one is loaded to decide whether
 * whole-database merging is allowed. Edge adjustment works through a three-row grid (red, green,
 * blue) of four coefficients each: the auto button fills it, and the save button reads it back,
 * checks it and hands it to a background thread. That thread writes either the whole screen
 * (EdgeSaveAll) or one cabinet (EdgeSaveOne). The handlers share form fields: the public edge
 * values, the current edge values, othread and _isExit.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ProgressControls;
using System.Threading;
using System.Xml.XPath;
using static Nova.CabinetDatabaseManager.Common;
using Nova.Windows.Forms;
using Microsoft.VisualBasic.FileIO;
using Nova.Correct;
using Nova.Correct.Base;
using Nova.Database;

namespace Nova.CabinetDatabaseManager
{
    public partial class FormMain : Form
    {
        #region 边缘调整方式一

        #region 改变边缘调整基于整屏

        /// <summary>
        /// Acts only when this radio button becomes checked; unchecking raises the same event and
        /// falls through without doing anything.
        /// </summary>
        private void radioButton_EdgeSelf_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_EdgeSelf.Checked)
            {
                // With no cabinets loaded there is nothing to adjust per cabinet, so the auto,
                // swap and export buttons are hidden and the rest of the setup is skipped.
                if (comboBox_EdgeCabinet.Items.Count == 0)
                {
                    button_EdgeAuto.Visible = false;
                    button_SwapEdge.Visible = false;
                    button_ExportEdge.Visible = false;
                    return;
                }
                // In per-cabinet mode the cabinet combo box is shown and the export and auto
                // buttons are hidden; the swap button's visibility is left as it was.
                button_ExportEdge.Visible = false;
                comboBox_EdgeCabinet.Visible = true;
                button_EdgeAuto.Visible = false;

                // An empty combo text means no cabinet has been chosen yet, so the edge grid is
                // cleared instead of showing values from a previous cabinet.
                if (comboBox_EdgeCabinet.Text == "")
                {
                    this.dataGridView_EdgeAdjust.Rows.Clear();
                    return;
                }

                // The trimmed cabinet name is used for every lookup, so stray spaces in the combo
                // text do not cause a mismatch.
                UpdateEdgePara(comboBox_EdgeCabinet.Text.Trim());

                updateEdgeInfo = new SimulateCabinet();
                // The cabinet info comes back through the out parameter and is then passed to the
                // simulation control. SelectedCabinet is set before UpdateOneSimulation and
                // DisplaySimulate so the redraw uses this cabinet.
                UpdateAdjustCabinetInfo(comboBox_EdgeCabinet.Text.Trim(), out  updateEdgeInfo);
                this.uC_Simulate1.SelectedCabinet = comboBox_EdgeCabinet.Text.Trim();
                this.uC_Simulate1.UpdateOneSimulation(updateEdgeInfo);
                this.uC_Simulate1.DisplaySimulate();
            }
        }
        #endregion
        #endregion


        #region 事件
        #region 调整方式一事件
        /// <summary>
        /// The curve load button is shown only when the curve-data option is active; the
        /// curve-exchange option hides it.
        /// </summary>
        private void radioButton_CurveExchange_CheckedChanged(object sender, EventArgs e)
        {
            button_CurveLoad.Visible = false;
        }

        private void radioButton_Curvedata_CheckedChanged(object sender, EventArgs e)
        {
            button_CurveLoad.Visible = true;
        }
        #endregion
        #region 数据库选择
        /// <summary>
        /// Rebuilds the operation tabs, the selected-database grid and the selectedIndex list
        /// whenever the list selection changes. It returns early when nothing is selected, so the
        /// later code always sees at least one selected item.
        /// </summary>
        private void listView_DatabaseInfo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listView_DatabaseInfo.SelectedItems == null || listView_DatabaseInfo.SelectedItems.Count == 0)
            {
                return;
            }
            // While _isLoadLan is set, selection changes are ignored completely, including the
            // colour refresh.
            if (_isLoadLan) return;
            // When _isGroupChange is set, only the item colours are refreshed. The tabs, grids and
            // stored indices keep their previous state.
            if (_isGroupChange)
            {
                int selectCount = listView_DatabaseInfo.SelectedItems.Count;
                int itemCount = listView_DatabaseInfo.Items.Count;

                // Every item is first reset to AliceBlue and then the selected ones are painted
                // Highlight, so items that were deselected lose their highlight.
                for (int i = 0; i < itemCount; i++)
                {
                    listView_DatabaseInfo.Items[i].BackColor = Color.AliceBlue;
                }

                for (int i = 0; i < selectCount; i++)
                {
                    listView_DatabaseInfo.SelectedItems[i].BackColor = SystemColors.Highlight;
                }
            }
            else
            {
                // Coefficient-adjust pages 2 to 4 are re-enabled on every selection; the
                // multi-select loop below may disable them again depending on each database's
                // isFull value.
                tabControl_CoefAdjust.TabPages[2].Enabled = true;
                tabControl_CoefAdjust.TabPages[3].Enabled = true;
                tabControl_CoefAdjust.TabPages[4].Enabled = true;
                button_AutoTarget.Visible = true;

                dataGridView_SearchResult.Rows.Clear();
                dataGridView_SelectedDB.Rows.Clear();


                int selectCount = listView_DatabaseInfo.SelectedItems.Count;
                int itemCount = listView_DatabaseInfo.Items.Count;

                // Resets the top, bottom and random counts to 1 and the range to "1-1", so values
                // typed for a previous database are not reused.
                int defaultN = 1;
                textBox_Bottomn.Text = defaultN.ToString();
                textBox_Randomn.Text = defaultN.ToString();
                this.textBox_Range.Text = "1-1";
                textBox_Topn.Text = defaultN.ToString();

                comboBox_LumCabinet.Items.Clear();

                for (int i = 0; i < itemCount; i++)
                {
                    listView_DatabaseInfo.Items[i].BackColor = Color.AliceBlue;
                }
                // selectedIndex is rebuilt from scratch in SelectedItems order, so it always lists
                // exactly the currently selected item indices.
                selectedIndex.Clear();
                for (int i = 0; i < selectCount; i++)
                {
                    listView_DatabaseInfo.SelectedItems[i].BackColor = SystemColors.Highlight;
                    int index = listView_DatabaseInfo.SelectedItems[i].Index;
                    selectedIndex.Add(index);
                }

                if (selectCount == 0)
                {
                    tabControl_OperateInfo.TabPages[0].Enabled = false;
                    tabControl_OperateInfo.TabPages[1].Enabled = false;
                    tabControl_OperateInfo.TabPages[2].Enabled = false;
                    tabControl_OperateInfo.TabPages[3].Enabled = false;
                    tabControl_OperateInfo.TabPages[4].Enabled = false;
                    tabControl_OperateInfo.TabPages[5].Enabled = false;
                    tabControl_OperateInfo.TabPages[6].Enabled = false;

                    //Clear the dataGridView_SelectedDB
                    this.dataGridView_SelectedDB.Rows.Clear();

                    this.uC_BaseInfo_Report.Visible = false;
                    this.button_Report.Visible = false;
                    this.button_ExportGuns.Visible = false;
                }
                else if (selectCount == 1)
                {
                    // With a single database, every operation page except page 4 is enabled, and
                    // the report and gun-export controls are shown.
                    tabControl_OperateInfo.TabPages[0].Enabled = true;
                    tabControl_OperateInfo.TabPages[1].Enabled = true;
                    tabControl_OperateInfo.TabPages[2].Enabled = true;
                    tabControl_OperateInfo.TabPages[3].Enabled = true;
                    tabControl_OperateInfo.TabPages[4].Enabled = false;
                    tabControl_OperateInfo.TabPages[5].Enabled = true;
                    tabControl_OperateInfo.TabPages[6].Enabled = true;
                    this.uC_BaseInfo_Report.Visible = true;
                    this.button_Report.Visible = true;
                    this.button_ExportGuns.Visible = true;
                    //Show the database informations
                    int selectIndex = listView_DatabaseInfo.SelectedItems[0].Index;
                    // ShowBaseInfo takes the list index of the one selected item, not its position
                    // in SelectedItems.
                    ShowBaseInfo(selectIndex);

                    //Init the LumAnalysis Controls
                    comboBox_LumCabinet.Text = "";
                    // Clears the luminance analysis view so it does not keep showing a cabinet
                    // from the previously selected database.
                    uC_CabinetLumAnalysis1.ClearInfo();


                    //Clear the dataGridView_SelectedDB
                    this.dataGridView_SelectedDB.Rows.Clear();

                    //Init the CoefAdjust Controls
                    this.tabControl_CoefAdjust.SelectedIndex = 0;//Change Brightness
                }
                else
                {
                    // With several databases selected, only operation pages 3 and 4 are enabled
                    // and the single-database report controls are hidden.
                    tabControl_OperateInfo.TabPages[0].Enabled = false;
                    tabControl_OperateInfo.TabPages[1].Enabled = false;
                    tabControl_OperateInfo.TabPages[2].Enabled = false;
                    tabControl_OperateInfo.TabPages[3].Enabled = true;
                    tabControl_OperateInfo.TabPages[4].Enabled = true;
                    tabControl_OperateInfo.TabPages[5].Enabled = false;
                    tabControl_OperateInfo.TabPages[6].Enabled = false;

                    this.uC_BaseInfo_Report.Visible = false;
                    this.button_Report.Visible = false;
                    this.button_ExportGuns.Visible = false;

                    // Merging starts out enabled; the loop below can only disable it. One
                    // mismatching or restricted database is therefore enough to leave only
                    // coefficient-only merging available.
                    this.radioButton_MergeTotal.Enabled = true;

                    //Display Seleted info
                    this.dataGridView_SelectedDB.Rows.Clear();
                    // One grid row is added per selected database up front, and the loop fills row
                    // i from SelectedItems[i].
                    this.dataGridView_SelectedDB.Rows.Add(listView_DatabaseInfo.SelectedItems.Count);

                    // Holds the first database's IsUseDigitalCamera value, and each later database
                    // is compared against it. The comparison is an ordinal string match, so "True"
                    // and "true" count as different.
                    string comfications = "";
                    for (int i = 0; i < listView_DatabaseInfo.SelectedItems.Count; i++)
                    {
                        CommonDataType.DBInfo info = ((CommonDataType.DBInfo)listView_DatabaseInfo.SelectedItems[i].Tag);
                        string tir = "";
                        string parhname = "";
                        // Each selected database is opened in turn. LoadDatabase overwrites the
                        // form fields description, col, row and type, so after the loop they and
                        // OriginalAccesser refer to the last selected database.
                        OriginalAccesser = GetDBOper(info.path, out parhname);
                        OriginalAccesser.LoadDatabase(info.path, parhname, out this.description, out this.col, out this.row, out this.type);
                        Dictionary<string, string> dic;
                        OriginalAccesser.ReadConfig(out dic);
                        // A missing IsUseDigitalCamera key counts as "true". Example: first
                        // database "true" and second with no key gives "true" against "true", so
                        // merging stays enabled. First "false" and second "true" differ, so only
                        // coefficient-only is left.
                        if (dic.ContainsKey("IsUseDigitalCamera"))
                        {
                            dic.TryGetValue("IsUseDigitalCamera", out tir);
                            if (i == 0)
                            {
                                comfications = tir;
                            }
                        }
                        else
                        {
                            if (i == 0)
                            {
                                comfications = "true";
                            }
                            tir = "true"; //NCpro 高精高饱和数字相机=False。执行合并功能 程序报错，先强制修改为true，保证程序稳定。
                        }
                        if (comfications != tir)
                        {
                            this.radioButton_CoefOnly.Enabled = true;
                            this.radioButton_MergeTotal.Enabled = false;
                        }
                        // Any .NCPro database in the selection disables whole merging, whatever
                        // its camera setting.
                        if (info.DBType == ".NCPro")
                        {
                            this.radioButton_CoefOnly.Enabled = true;
                            this.radioButton_MergeTotal.Enabled = false;
                        }

                        // A coefficient-only database forces the coefficient-only option on and
                        // disables coefficient-adjust pages 2 to 4.
                        if (info.isFull == IsFull.CoefOnly)
                        {
                            this.radioButton_MergeTotal.Enabled = false;
                            this.radioButton_CoefOnly.Checked = true;
                            tabControl_CoefAdjust.TabPages[2].Enabled = false;
                            tabControl_CoefAdjust.TabPages[2].Enabled = false;
                            tabControl_CoefAdjust.TabPages[3].Enabled = false;
                            tabControl_CoefAdjust.TabPages[4].Enabled = false;
                        }
                        // A CoefBase database disables pages 2 to 4 but leaves the merge option
                        // alone.
                        if (info.isFull == IsFull.CoefBase)
                        {
                            tabControl_CoefAdjust.TabPages[2].Enabled = false;
                            tabControl_CoefAdjust.TabPages[3].Enabled = false;
                            tabControl_CoefAdjust.TabPages[4].Enabled = false;
                        }

                        // Row numbers shown to the user start at 1, while the grid rows themselves
                        // are indexed from 0.
                        this.dataGridView_SelectedDB.Rows[i].Cells["Num"].Value = (i + 1).ToString();
                        this.dataGridView_SelectedDB.Rows[i].Cells["DBNameS"].Value = info.DBName.Trim();
                        this.dataGridView_SelectedDB.Rows[i].Cells["rowg"].Value = info.row.ToString();
                        this.dataGridView_SelectedDB.Rows[i].Cells["colg"].Value = info.col.ToString();
                        this.dataGridView_SelectedDB.Rows[i].Cells["LastCorrectTime"].Value = info.LastCorrectTime.ToString();
                    }

                }
            }

            // Reached after both the group-change path and the normal path, so any real selection
            // change discards the computed public parameters and the result must be computed
            // again.
            _isComputePublicParam = false;
            _computePublicResult = false;
        }

        #endregion
        #region 调整方式一

        /// <summary>
        /// Fills the edge grid with red, green and blue coefficients for the one selected database.
        /// In public mode they come from the auto-edge dialog, falling back to stored public
        /// values; otherwise freshly constructed EdgeCoeValue objects are shown.
        /// </summary>
        private void button_EdgeAuto_Click(object sender, EventArgs e)
        {
            // The Count != 1 test already covers the empty case; auto edge needs exactly one
            // selected database.
            if (listView_DatabaseInfo.SelectedItems == null || listView_DatabaseInfo.SelectedItems.Count == 0 || listView_DatabaseInfo.SelectedItems.Count != 1)
            {
                ShowMessage(str_SimulateTip, str_Tips);
                return;
            }

            if (comboBox_EdgeCabinet.Items.Count == 0)
            {
                ShowMessage(str_SimulateTip, str_Tips);
                return;
            }

            // These defaults are what the grid shows when the public-edge option is not checked,
            // because only the public branch replaces them.
            EdgeCoeValue redEdge = new EdgeCoeValue();
            EdgeCoeValue greenEdge = new EdgeCoeValue();
            EdgeCoeValue blueEdge = new EdgeCoeValue();
            CommonDataType.DBInfo dbInfo = (CommonDataType.DBInfo)listView_DatabaseInfo.SelectedItems[0].Tag;
            if (radioButton_EdgePublic.Checked)
            {
                //Open the auto adjust form
                frm_AutoEdge frm = new frm_AutoEdge();
                frm.StartPosition = FormStartPosition.CenterParent;
                //Get the all cabinets of the selected DB
                Dictionary<string, string> dic = new Dictionary<string, string>();
                for (int i = 0; i < comboBox_EdgeCabinet.Items.Count; i++)
                {
                    string key = comboBox_EdgeCabinet.Items[i].ToString().Trim();
                    if (!dic.ContainsKey(key))
                    {
                        dic.Add(key, dbInfo.cabinetsVSPath[key]);
                    }
                }
                frm.Lan = LanType;
                frm.IsEnglish = _isEnglish;
                frm.CabinetNames = dic;
                frm.ShowDialog();
                // Each colour is taken from the dialog only if its flag is set; otherwise the last
                // saved public edge for that colour is kept. Example: only IsGreen set means red
                // and blue show publicRedEdge and publicBlueEdge.
                if (frm.DialogResult == DialogResult.OK)
                {
                    if (frm.AutoEdgeInfo.IsRed)
                    {
                        redEdge = frm.AutoEdgeInfo.EgdeCoefRGB.Red;
                    }
                    else
                    {
                        redEdge = this.publicRedEdge;

                    }
                    if (frm.AutoEdgeInfo.IsGreen)
                    {
                        greenEdge = frm.AutoEdgeInfo.EgdeCoefRGB.Green;
                    }
                    else
                    {
                        greenEdge = publicGreenEdge;
                    }
                    if (frm.AutoEdgeInfo.IsBlue)
                    {
                        blueEdge = frm.AutoEdgeInfo.EgdeCoefRGB.Blue;
                    }
                    else
                    {
                        blueEdge = publicBlueEdge;
                    }
                }
                else
                {
                    // Cancelling the dialog leaves the grid exactly as it was.
                    return;
                }
            }

            // Row order red, green, blue must match the order button_EdgeSave_Click reads back.
            // Values are written with six decimals, so 1.0 shows as "1.000000".
            this.dataGridView_EdgeAdjust.Rows.Clear();
            this.dataGridView_EdgeAdjust.Rows.Add(3);
            this.dataGridView_EdgeAdjust.Rows[0].Cells["Color1"].Value = str_redColor;
            this.dataGridView_EdgeAdjust.Rows[0].Cells["Top1"].Value = redEdge.CoeTop1.ToString("f6");
            this.dataGridView_EdgeAdjust.Rows[0].Cells["Bottom1"].Value = redEdge.CoeBottom1.ToString("f6");
            this.dataGridView_EdgeAdjust.Rows[0].Cells["Left1"].Value = redEdge.CoeLeft1.ToString("f6");
            this.dataGridView_EdgeAdjust.Rows[0].Cells["Right1"].Value = redEdge.CoeRight1.ToString("f6");

            this.dataGridView_EdgeAdjust.Rows[1].Cells["Color1"].Value = str_greenColor;
            this.dataGridView_EdgeAdjust.Rows[1].Cells["Top1"].Value = greenEdge.CoeTop1.ToString("f6");
            this.dataGridView_EdgeAdjust.Rows[1].Cells["Bottom1"].Value = greenEdge.CoeBottom1.ToString("f6");
            this.dataGridView_EdgeAdjust.Rows[1].Cells["Left1"].Value = greenEdge.CoeLeft1.ToString("f6");
            this.dataGridView_EdgeAdjust.Rows[1].Cells["Right1"].Value = greenEdge.CoeRight1.ToString("f6");

            this.dataGridView_EdgeAdjust.Rows[2].Cells["Color1"].Value = str_blueColoe;
            this.dataGridView_EdgeAdjust.Rows[2].Cells["Top1"].Value = blueEdge.CoeTop1.ToString("f6");
            this.dataGridView_EdgeAdjust.Rows[2].Cells["Bottom1"].Value = blueEdge.CoeBottom1.ToString("f6");
            this.dataGridView_EdgeAdjust.Rows[2].Cells["Left1"].Value = blueEdge.CoeLeft1.ToString("f6");
            this.dataGridView_EdgeAdjust.Rows[2].Cells["Right1"].Value = blueEdge.CoeRight1.ToString("f6");
        }
        /// <summary>
        /// Validates the twelve grid coefficients, asks for confirmation, then starts a background
        /// save. In public mode it saves for the whole database; in per-cabinet mode it saves for
        /// the chosen cabinet.
        /// </summary>
        private void button_EdgeSave_Click(object sender, EventArgs e)
        {
            if (listView_DatabaseInfo.SelectedItems == null || listView_DatabaseInfo.SelectedItems.Count == 0 || listView_DatabaseInfo.SelectedItems.Count != 1)
            {
                ShowMessage(str_SimulateTip, str_Tips);
                return;
            }

            if (comboBox_EdgeCabinet.Items.Count == 0)
            {
                ShowMessage(str_SimulateTip, str_Tips);
                return;
            }
            // Per-cabinet mode cannot save without a chosen cabinet name.
            if (radioButton_EdgeSelf.Checked && comboBox_EdgeCabinet.Text == "")
            {
                ShowMessage(str_TotalCabinetTip, str_Tips);
                return;
            }

            CommonDataType.DBInfo dbinfo = ((CommonDataType.DBInfo)listView_DatabaseInfo.SelectedItems[0].Tag);
            bool IsReadOnly = false;
            // In public mode the database file is checked, and for .NCPro also every sub file. The
            // first read-only file ends the method without any further message from this method.
            if (radioButton_EdgePublic.Checked)
            {
                IsReadOnly = JudgeIsReadOnly(dbinfo.path);
                if (IsReadOnly)
                {
                    return;
                }
                if (dbinfo.DBType == ".NCPro")
                {
                    for (int i = 0; i < dbinfo.subFilePath.Count; i++)
                    {
                        IsReadOnly = JudgeIsReadOnly(dbinfo.subFilePath[i]);
                        if (IsReadOnly)
                        {
                            return;
                        }
                    }
                }
            }
            if (radioButton_EdgeSelf.Checked)
            {
                // Per-cabinet mode checks only the chosen cabinet's file, looked up by the combo
                // text.
                var selectedPath = dbinfo.cabinetsVSPath[comboBox_EdgeCabinet.Text];
                IsReadOnly = JudgeIsReadOnly(selectedPath);
                if (IsReadOnly)
                {
                    return;
                }
            }

            // The current edge fields are replaced before validation. If a later cell fails, they
            // keep the values parsed up to that point.
            redEdgeNow = new EdgeCoeValue();
            greenEdgeNow = new EdgeCoeValue();
            blueEdgeNow = new EdgeCoeValue();
            // Each cell is parsed and rejected if it equals zero. A null cell converts to 0 and is
            // rejected; text such as "abc" throws and is caught below; "0.000000" parses to 0 and
            // is rejected.
            try
            {
                redEdgeNow.CoeTop1 = Convert.ToDouble(this.dataGridView_EdgeAdjust.Rows[0].Cells["Top1"].Value);
                if (redEdgeNow.CoeTop1 == 0)
                {
                    ShowMessage(str_AdjustParaInvalid, str_Tips);
                    return;
                }
                redEdgeNow.CoeBottom1 = Convert.ToDouble(this.dataGridView_EdgeAdjust.Rows[0].Cells["Bottom1"].Value);
                if (redEdgeNow.CoeBottom1 == 0)
                {
                    ShowMessage(str_AdjustParaInvalid, str_Tips);
                    return;
                }
                redEdgeNow.CoeLeft1 = Convert.ToDouble(this.dataGridView_EdgeAdjust.Rows[0].Cells["Left1"].Value);
                if (redEdgeNow.CoeLeft1 == 0)
                {
                    ShowMessage(str_AdjustParaInvalid, str_Tips);
                    return;
                }
                redEdgeNow.CoeRight1 = Convert.ToDouble(this.dataGridView_EdgeAdjust.Rows[0].Cells["Right1"].Value);
                if (redEdgeNow.CoeRight1 == 0)
                {
                    ShowMessage(str_AdjustParaInvalid, str_Tips);
                    return;
                }
                greenEdgeNow.CoeTop1 = Convert.ToDouble(this.dataGridView_EdgeAdjust.Rows[1].Cells["Top1"].Value);
                if (greenEdgeNow.CoeTop1 == 0)
                {
                    ShowMessage(str_AdjustParaInvalid, str_Tips);
                    return;
                }
                greenEdgeNow.CoeBottom1 = Convert.ToDouble(this.dataGridView_EdgeAdjust.Rows[1].Cells["Bottom1"].Value);
                if (greenEdgeNow.CoeBottom1 == 0)
                {
                    ShowMessage(str_AdjustParaInvalid, str_Tips);
                    return;
                }
                greenEdgeNow.CoeLeft1 = Convert.ToDouble(this.dataGridView_EdgeAdjust.Rows[1].Cells["Left1"].Value);
                if (greenEdgeNow.CoeLeft1 == 0)
                {
                    ShowMessage(str_AdjustParaInvalid, str_Tips);
                    return;
                }
                greenEdgeNow.CoeRight1 = Convert.ToDouble(this.dataGridView_EdgeAdjust.Rows[1].Cells["Right1"].Value);
                if (greenEdgeNow.CoeRight1 == 0)
                {
                    ShowMessage(str_AdjustParaInvalid, str_Tips);
                    return;
                }
                blueEdgeNow.CoeTop1 = Convert.ToDouble(this.dataGridView_EdgeAdjust.Rows[2].Cells["Top1"].Value);
                if (blueEdgeNow.CoeTop1 == 0)
                {
                    ShowMessage(str_AdjustParaInvalid, str_Tips);
                    return;
                }
                blueEdgeNow.CoeBottom1 = Convert.ToDouble(this.dataGridView_EdgeAdjust.Rows[2].Cells["Bottom1"].Value);
                if (blueEdgeNow.CoeBottom1 == 0)
                {
                    ShowMessage(str_AdjustParaInvalid, str_Tips);
                    return;
                }
                blueEdgeNow.CoeLeft1 = Convert.ToDouble(this.dataGridView_EdgeAdjust.Rows[2].Cells["Left1"].Value);
                if (blueEdgeNow.CoeLeft1 == 0)
                {
                    ShowMessage(str_AdjustParaInvalid, str_Tips);
                    return;
                }
                blueEdgeNow.CoeRight1 = Convert.ToDouble(this.dataGridView_EdgeAdjust.Rows[2].Cells["Right1"].Value);
                if (blueEdgeNow.CoeRight1 == 0)
                {
                    ShowMessage(str_AdjustParaInvalid, str_Tips);
                    return;
                }
            }
            catch
            {
                ShowMessage(str_AdjustParaInvalid, str_Tips);
                return;
            }

            // A backup confirmation is required; answering No or closing the box aborts before any
            // state changes.
            DialogResult result = CustomMessageBox.ShowCustomMessageBox(this, str_ConfirmBackup, str_Tips,
                                  MessageBoxButtons.YesNo, MessageBoxIconType.Warning);
            if (result == DialogResult.No || result == DialogResult.Cancel)
            {
                return;
            }
            CommonDataType.EdgeSaveAllObj edgeSaveAll;
            if (radioButton_EdgePublic.Checked)
            {
                // _isExit is cleared before the worker starts.
                _isExit = false;
                edgeSaveAll = new CommonDataType.EdgeSaveAllObj();
                edgeSaveAll.DbInfo = dbinfo;


                CoefBaseDealer.EdgeCoeValueRGB edgeCoeValue = new CoefBaseDealer.EdgeCoeValueRGB();
                edgeCoeValue.Red = redEdgeNow;
                edgeCoeValue.Green = greenEdgeNow;
                edgeCoeValue.Blue = blueEdgeNow;
                edgeSaveAll.EdgeRGB = edgeCoeValue;
                //边缘信息

                #region 将计算出的边缘存储起来
                publicRedEdge = redEdgeNow;
                publicGreenEdge = greenEdgeNow;
                publicBlueEdge = blueEdgeNow;
                this.dataGridView_EdgePublic.Rows.Clear();
                this.dataGridView_EdgePublic.Rows.Add(3);
                this.dataGridView_EdgePublic.Rows[0].Cells["Color11"].Value = str_redColor;
                this.dataGridView_EdgePublic.Rows[0].Cells["Top11"].Value = publicRedEdge.CoeTop1.ToString("f6");
                this.dataGridView_EdgePublic.Rows[0].Cells["Bottom11"].Value = publicRedEdge.CoeBottom1.ToString("f6");
                this.dataGridView_EdgePublic.Rows[0].Cells["Left11"].Value = publicRedEdge.CoeLeft1.ToString("f6");
                this.dataGridView_EdgePublic.Rows[0].Cells["Right11"].Value = publicRedEdge.CoeRight1.ToString("f6");

                this.dataGridView_EdgePublic.Rows[1].Cells["Color11"].Value = str_greenColor;
                this.dataGridView_EdgePublic.Rows[1].Cells["Top11"].Value = publicGreenEdge.CoeTop1.ToString("f6");
                this.dataGridView_EdgePublic.Rows[1].Cells["Bottom11"].Value = publicGreenEdge.CoeBottom1.ToString("f6");
                this.dataGridView_EdgePublic.Rows[1].Cells["Left11"].Value = publicGreenEdge.CoeLeft1.ToString("f6");
                this.dataGridView_EdgePublic.Rows[1].Cells["Right11"].Value = publicGreenEdge.CoeRight1.ToString("f6");

                this.dataGridView_EdgePublic.Rows[2].Cells["Color11"].Value = str_blueColoe;
                this.dataGridView_EdgePublic.Rows[2].Cells["Top11"].Value = publicBlueEdge.CoeTop1.ToString("f6");
                this.dataGridView_EdgePublic.Rows[2].Cells["Bottom11"].Value = publicBlueEdge.CoeBottom1.ToString("f6");
                this.dataGridView_EdgePublic.Rows[2].Cells["Left11"].Value = publicBlueEdge.CoeLeft1.ToString("f6");
                this.dataGridView_EdgePublic.Rows[2].Cells["Right11"].Value = publicBlueEdge.CoeRight1.ToString("f6");
                #endregion
                _hasPublicEdge = true;
                // The worker receives the database info and RGB edge values as its start argument.
                // The processing dialog is shown right after the thread starts.
                othread = new Thread(new ParameterizedThreadStart(EdgeSaveAll));
                othread.Start(edgeSaveAll);
                ShowProcessingTextDialog(str_ComputeAndSave, true);
            }

            // This is a separate check, not an else. Each enabled edge mode here starts its own
            // thread, assigned to othread.
            if (radioButton_EdgeSelf.Checked)
            {
                var dbInfo = (CommonDataType.DBInfo)listView_DatabaseInfo.SelectedItems[0].Tag; //数据库信息
                // The trimmed cabinet name selects the path. The package carries only the name and
                // path, while the validated values stay in the current edge fields.
                string path = dbInfo.cabinetsVSPath[comboBox_EdgeCabinet.Text.Trim()];
                string cabinetname = comboBox_EdgeCabinet.Text.Trim();
                CommonDataType.EdgeSaveOneObj edgeSaveOne = new CommonDataType.EdgeSaveOneObj();
                edgeSaveOne.CabinetName = cabinetname;
                edgeSaveOne.DatabasePath = path;
                _isExit = false;
                othread = new Thread(new ParameterizedThreadStart(EdgeSaveOne));
                othread.Start(edgeSaveOne);
                ShowProcessingTextDialog(str_ComputeAndSave, true);
            }
        }
        #endregion
    }
    #endregion

}
