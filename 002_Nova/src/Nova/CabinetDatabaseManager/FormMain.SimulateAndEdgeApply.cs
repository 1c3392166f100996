/*
 * Drives the form's simulation tab and its curve and edge adjustment tabs. The simulate button
 * checks that exactly one database entry is selected and picks cabinet names from it by the chosen
 * mode: all, first N, last N, N random, or a 1-based range. It then hands them to Simulate on a
 * background thread through a SimulateObj. The cabinet and channel selection handlers load one
 * cabinet through UpdateAdjustCabinetInfo and push it to uC_Simulate1 for display. Edge apply
 * reads twelve edge coefficients from the grid. It then either recomputes every listed cabinet on
 * a worker thread while pumping UI messages, or derives one cabinet's new coefficients from its
 * stored edge values and previews them.
 */
using static Nova.CabinetDatabaseManager.Common;
using static Nova.CabinetDatabaseManager.CommonDataType;
using Nova.Correct.Base;
using Nova.Correct.Log;
using Nova.Control.Correct.AdjustmentTarget;
using Nova.Correct.PolynomialChroma;
using Nova.Database;
using Nova.LanguageFile.AutoFormLanguageFile;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Nova.CabinetDatabaseManager
{
    /// <summary>
    /// 调试界面类
    /// </summary>
    public partial class FormMain
    {
        #region 成员

        /// <summary>
        /// Read when the edge cabinet selection changes to decide whether button_SwapEdge is shown;
        /// false hides it.
        /// </summary>
        private bool _hasPublicEdge = false;

        #endregion

        #region 调试界面

        /// <summary>
        /// 开始仿真
        /// </summary>
        private void button_Simulate_Click(object sender, EventArgs e)
        {
            // These two controls are hidden before any validation, so they stay hidden even when
            // the click returns early below.
            crystalButton_BlueRatiodvanceSetting.Visible = (false);
            checkBox_isChangeBlueXy.Visible = (false);
            // Exactly one database entry must be selected; otherwise the click does nothing and
            // shows no message.
            if (listView_DatabaseInfo.Items.Count == 0 || this.listView_DatabaseInfo.SelectedItems.Count != 1)
            {//list没有数据||没有选中或选中数据过多
                return;
            }
            // Each counted mode needs non-empty text in its own box; only emptiness is checked
            // here, and the value is parsed further down.
            if (radioButton_SimulateTop.Checked && textBox_Topn.Text == "")
            {
                ShowMessage(str_InputSimRange, str_Tips);
                return;
            }
            if (radioButton_SimulateBottom.Checked && textBox_Bottomn.Text == "")
            {
                ShowMessage(str_InputSimRange, str_Tips);
                return;
            }
            if (radioButton_SimulateRandom.Checked && textBox_Randomn.Text == "")
            {
                ShowMessage(str_InputSimRange, str_Tips);
                return;
            }
            if (radioButton_SimulateRange.Checked && textBox_Range.Text == "")
            {
                ShowMessage(str_InputSimRange, str_Tips);
                return;
            }
            // Resets the adjustment tabs for a new run: clears cabinet combos, both edge grids and
            // the gun data, and re-enables tab page 2, which the database type may disable again
            // below.
            this.CancelClear();
            this.tabControl_CoefAdjust.TabPages[2].Enabled = true;
            this.comboBox_CurveCabinet.Items.Clear();
            this.comboBox_EdgeCabinet.Items.Clear();
            this.dataGridView_EdgeAdjust.Rows.Clear();
            this.dataGridView_EdgePublic.Rows.Clear();
            this.comboBox_TotalCabinet.Items.Clear();
            ucAdjustmentTarget1.IsEnableTemprature = false;
            uI_GunLumChom1.DataGridViewClear();
            // Slider value 20 maps through (v + 80) / 100 to 1.00, which is written to label_ratio
            // as "1.00"; for example, a value of 35 would give 1.15.
            this.trackBar_TotalRatio.Value = 20;
            double ratio = (double)(trackBar_TotalRatio.Value + 80) / 100.0;
            label_ratio.Text = ratio.ToString("f2");
            ucAdjustmentTarget1.Enabled = true;
            //从点列存储的列表中选中列表，准备开始仿真   
            SimulateObj m_material = new SimulateObj();
            // The selected item's Tag carries the DBInfo that describes the database entry and its
            // cabinet-to-path map.
            DBInfo info = (DBInfo)this.listView_DatabaseInfo.SelectedItems[0].Tag;
            // Cross disables tab pages 1 to 3, and Single disables only page 2. Because page 2 was
            // re-enabled above, each click derives the tab state afresh from the entry type.
            if (info.isFull == Nova.Database.IsFull.Cross)
            {
                this.tabControl_CoefAdjust.TabPages[1].Enabled = false;
                this.tabControl_CoefAdjust.TabPages[2].Enabled = false;
                this.tabControl_CoefAdjust.TabPages[3].Enabled = false;
            }
            if (info.isFull == Nova.Database.IsFull.Single)
            {
                this.tabControl_CoefAdjust.TabPages[2].Enabled = false;
            }
            // No cabinets could be read for this entry. The UI has already been cleared, so the
            // user sees empty tabs plus the message.
            if (info.cabinetsVSPath.Count == 0)
            { //从配置文件中读取数据不成功
                ShowMessage(str_NoSuccedCabinet, str_Tips);
                return;
            }
            // cablist follows the enumeration order of cabinetsVSPath.Keys; the Top, Bottom,
            // Random and Range modes all index into this order.
            List<string> cablist = new List<string>();
            foreach (string key in info.cabinetsVSPath.Keys)
            {
                cablist.Add(key);
            }
            {
                List<string> cabinetNamesList = new List<string>();
                {
                    int t = 0;
                    // The mode checks are separate ifs; if none of the radio buttons is checked,
                    // cabinetNamesList stays empty and the thread still starts.
                    if (this.radioButton_SimulateAll.Checked == true)
                    {
                        for (t = 0; t < cablist.Count; t++)
                        {
                            cabinetNamesList.Add(cablist[t]);
                        }
                    }
                    if (this.radioButton_SimulateTop.Checked == true)
                    {
                        // A count larger than the cabinet count takes every cabinet; otherwise it
                        // takes the first topN. For example, 10 cabinets with topN 3 gives indices
                        // 0, 1 and 2.
                        int topN = Convert.ToInt32(this.textBox_Topn.Text.Trim());
                        int m = Convert.ToInt32(this.label_CabTotalNum.Text.Trim());
                        if (topN > cablist.Count)
                        {
                            for (t = 0; t < cablist.Count; t++)
                            {
                                cabinetNamesList.Add(cablist[t]);
                            }
                        }
                        else
                        {
                            for (t = 0; t < topN; t++)
                            {
                                cabinetNamesList.Add(cablist[t]);
                            }
                        }
                    }
                    if (this.radioButton_SimulateBottom.Checked == true)
                    {
                        // Bottom compares against the total shown in label_CabTotalNum, not
                        // cablist.Count, and takes indices m - bottomN through m - 1. For example,
                        // m 10 and bottomN 3 gives 7, 8 and 9, which assumes the label matches
                        // cablist's size.
                        int bottomN = Convert.ToInt32(this.textBox_Bottomn.Text.Trim());
                        int m = Convert.ToInt32(this.label_CabTotalNum.Text.Trim());
                        if (bottomN > m)
                        {
                            for (t = 0; t < cablist.Count; t++)
                            {
                                cabinetNamesList.Add(cablist[t]);
                            }
                        }
                        else
                        {
                            for (t = m - bottomN; t < m; t++)
                            {
                                cabinetNamesList.Add(cablist[t]);
                            }
                        }

                    }
                    if (this.radioButton_SimulateRandom.Checked == true)
                    {
                        // As with Top, a count above the cabinet count simply takes every cabinet
                        // in order.
                        int randomN = Convert.ToInt32(this.textBox_Randomn.Text.Trim());
                        if (randomN > cablist.Count)
                        {
                            for (t = 0; t < cablist.Count; t++)
                            {
                                cabinetNamesList.Add(cablist[t]);
                            }
                        }
                        else
                        {
                            //排除重复的
                            List<int> drawnIndices = new List<int>();
                            // Draws indices by rejection, keeping only ones not drawn before, and
                            // stops once randomN distinct indices are collected. The loop is
                            // capped at 100000 draws, after which whatever was collected is used.
                            Random ran_e = new Random();
                            for (int k = 0; k < 100000; k++)
                            {
                                int re = ran_e.Next(0, cablist.Count);
                                if (!drawnIndices.Contains(re))
                                {
                                    drawnIndices.Add(re);
                                }
                                if (drawnIndices.Count == randomN)
                                {
                                    break;
                                }

                            }
                            // Sorts the drawn indices ascending with pairwise swaps, so the chosen
                            // cabinets keep cablist order; for example, [7, 2, 5] becomes [2, 5,
                            // 7].
                            int swap = 0;
                            for (int i = 0; i < drawnIndices.Count; i++)
                            {
                                for (int j = i + 1; j < drawnIndices.Count; j++)
                                {
                                    if (drawnIndices[i] > drawnIndices[j])
                                    {
                                        swap = drawnIndices[i];
                                        drawnIndices[i] = drawnIndices[j];
                                        drawnIndices[j] = swap;
                                    }
                                }
                            }
                            for (int o = 0; o < drawnIndices.Count; o++)
                            {
                                cabinetNamesList.Add(cablist[drawnIndices[o]]);
                            }

                        }

                    }
                    if (this.radioButton_SimulateRange.Checked == true)
                    {
                        // Range text must be "begin-end", 1-based and inclusive. Without a dash
                        // the format message is shown and the text is left as typed.
                        if (!this.textBox_Range.Text.Trim().Contains("-"))
                        {//开始
                            ShowMessage(str_InputAsTips, str_Tips);
                            return;
                        }
                        // Splits at the first dash, so "3-5" gives begin "3" and end "5".
                        int index = this.textBox_Range.Text.Trim().IndexOf("-");
                        string begin = this.textBox_Range.Text.Trim().Substring(0, index);
                        string end = this.textBox_Range.Text.Trim().Substring(index + 1);
                        int beginIndex = 0;
                        int endIndex = 0;
                        #region 判断开始结束区域的正确性
                        try
                        {
                            // Begin must parse and lie within 1 and the label total; any failure,
                            // including a parse exception, shows a message and clears the range
                            // box.
                            beginIndex = Convert.ToInt32(begin);
                            if (beginIndex > Convert.ToInt32(this.label_CabTotalNum.Text.Trim()))
                            {//开始大于最大值
                                ShowMessage(str_BeginBeyondTotal, str_Tips);
                                this.textBox_Range.Text = "";
                                return;
                            }
                            if (beginIndex < 1)
                            {//开始比1小
                                ShowMessage(str_BeginNotUint, str_Tips);
                                this.textBox_Range.Text = "";
                                return;
                            }
                        }
                        catch
                        {
                            ShowMessage(str_InputAsTips, str_Tips);
                            this.textBox_Range.Text = "";
                            return;
                        }
                        try
                        {
                            // End must not exceed the label total and must not be below begin; an
                            // unparsable end falls to the catch with the format message.
                            endIndex = Convert.ToInt32(end);
                            if (endIndex > Convert.ToInt32(this.label_CabTotalNum.Text.Trim()))
                            {//结束大于最大值
                                ShowMessage(str_EndBeyondTotal, str_Tips);
                                this.textBox_Range.Text = "";
                                return;
                            }
                            if (endIndex < beginIndex)
                            {//结束区域比开始小
                                ShowMessage(str_EndBeyondBegin, str_Tips);
                                this.textBox_Range.Text = "";
                                return;
                            }
                            // Converts the 1-based inclusive range to 0-based indices; "3-5" adds
                            // cablist[2], cablist[3] and cablist[4].
                            for (int j = beginIndex - 1; j < endIndex; j++)
                            {
                                cabinetNamesList.Add(cablist[j]);
                            }
                        }
                        catch
                        {
                            ShowMessage(str_InputAsTips, str_Tips);
                            this.textBox_Range.Text = "";
                            return;
                        }
                        #endregion
                    }
                    //-------------------------------调用仿真函数仿真计算增益系数（传入选中点列存储及列表）-------------------------------------
                    m_material.DbInfo = info;
                    m_material.CabinetNames = cabinetNamesList;
                    // _isExit is shared with the worker and is cleared before the thread starts.
                    this._isExit = false;
                    // The running thread is kept in othread, the same field the public edge apply
                    // reuses for its own worker.
                    this.othread = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(Simulate));
                    this.othread.Start(m_material);

                    // Shows the reading-data dialog while the worker runs.
                    ShowProcessingTextDialog(str_ReadDataing, true);
                    // The compute-count limit is taken from simCabinetsList as it stands right
                    // after the thread is started.
                    this.numericUpDown_ComputeCount.Maximum = (decimal)this.simCabinetsList.Count;
                }
            }
        }

        #endregion

        #region 系数调整界面

        /// <summary>
        /// 曲线调整数据模块选项改变
        /// </summary>
        private void radioButton_SimulateTop_CheckedChanged(object sender, EventArgs e)
        {
            // Handlers also fire when a button is unchecked, hence the Checked guard. Top enables
            // only its own box and resets all four boxes to "1" or "1-1", so switching modes
            // discards earlier input.
            if (radioButton_SimulateTop.Checked == true)
            {
                this.textBox_Topn.Enabled = true;
                this.textBox_Bottomn.Enabled = false;
                this.textBox_Randomn.Enabled = false;
                this.textBox_Range.Enabled = false;
                int n = 1;
                this.textBox_Bottomn.Text = n.ToString();
                this.textBox_Randomn.Text = n.ToString();
                this.textBox_Range.Text = "1-1";
                this.textBox_Topn.Text = n.ToString();
            }
        }

        /// <summary>
        /// 曲线调整数据模块选项改变
        /// </summary>
        private void radioButton_SimulateBottom_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern for Bottom: only textBox_Bottomn is editable, and every box is reset to
            // its default.
            if (radioButton_SimulateBottom.Checked == true)
            {
                this.textBox_Topn.Enabled = false;
                this.textBox_Bottomn.Enabled = true;
                this.textBox_Randomn.Enabled = false;
                this.textBox_Range.Enabled = false;
                int n = 1;
                this.textBox_Bottomn.Text = n.ToString();
                this.textBox_Randomn.Text = n.ToString();
                this.textBox_Range.Text = "1-1";
                this.textBox_Topn.Text = n.ToString();
            }
        }

        /// <summary>
        /// 曲线调整数据模块选项改变
        /// </summary>
        private void radioButton_SimulateRandom_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern for Random: only textBox_Randomn is editable, and every box is reset.
            if (radioButton_SimulateRandom.Checked == true)
            {
                this.textBox_Topn.Enabled = false;
                this.textBox_Bottomn.Enabled = false;
                this.textBox_Randomn.Enabled = true;
                this.textBox_Range.Enabled = false;
                int n = 1;
                this.textBox_Bottomn.Text = n.ToString();
                this.textBox_Randomn.Text = n.ToString();
                this.textBox_Range.Text = "1-1";
                this.textBox_Topn.Text = n.ToString();
            }
        }

        /// <summary>
        /// 曲线调整数据模块选项改变
        /// </summary>
        private void radioButton_SimulateRange_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern for Range: only textBox_Range is editable and starts at "1-1", the
            // first cabinet alone.
            if (radioButton_SimulateRange.Checked == true)
            {
                this.textBox_Topn.Enabled = false;
                this.textBox_Bottomn.Enabled = false;
                this.textBox_Randomn.Enabled = false;
                this.textBox_Range.Enabled = true;
                int n = 1;
                this.textBox_Bottomn.Text = n.ToString();
                this.textBox_Randomn.Text = n.ToString();
                this.textBox_Range.Text = "1-1";
                this.textBox_Topn.Text = n.ToString();
            }
        }

        /// <summary>
        /// 曲线调整数据模块选项改变
        /// </summary>
        private void radioButton_SimulateAll_CheckedChanged(object sender, EventArgs e)
        {
            // All needs no count, so every box is disabled and reset to its default.
            if (radioButton_SimulateAll.Checked == true)
            {
                this.textBox_Topn.Enabled = false;
                this.textBox_Bottomn.Enabled = false;
                this.textBox_Randomn.Enabled = false;
                this.textBox_Range.Enabled = false;
                int n = 1;
                this.textBox_Bottomn.Text = n.ToString();
                this.textBox_Randomn.Text = n.ToString();
                this.textBox_Range.Text = "1-1";
                this.textBox_Topn.Text = n.ToString();
            }
        }
        /// <summary>
        /// 曲线调整中选中箱体触发更新
        /// </summary>
        private void comboBox_CurveCabinet_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Empty text means no cabinet is chosen in the curve combo.
            if (comboBox_CurveCabinet.Text == "")
            {//没有选中项
                return;
            }
            // The database entry selection must still be exactly one, as in the simulate click.
            if (listView_DatabaseInfo.SelectedItems == null || listView_DatabaseInfo.SelectedItems.Count == 0 || listView_DatabaseInfo.SelectedItems.Count != 1)
            {//没有
                return;
            }
            // The out call reassigns updateCurveInfo, replacing the new instance. The cabinet is
            // then selected, loaded and drawn in that order on uC_Simulate1.
            this.updateCurveInfo = new Common.SimulateCabinet();
            UpdateAdjustCabinetInfo(comboBox_CurveCabinet.Text.Trim(), out this.updateCurveInfo);
            uC_Simulate1.SelectedCabinet = comboBox_CurveCabinet.Text.Trim();
            uC_Simulate1.UpdateOneSimulation(this.updateCurveInfo);
            uC_Simulate1.DisplaySimulate();
        }

        /// <summary>
        ///曲线调整的通道选中项改变
        /// </summary>
        private void radioButton_CurveRed_CheckedChanged(object sender, EventArgs e)
        {
            // Reacts only to the button becoming checked, not to the one being unchecked.
            if (radioButton_CurveRed.Checked == false)
            {
                return;
            }
            if (comboBox_CurveCabinet.Text == "")
            {//没有选中项
                return;
            }
            // The cabinet data is received into a local info that this handler does not pass on to
            // the display.
            Common.SimulateCabinet info = new Common.SimulateCabinet();
            UpdateAdjustCabinetInfo(comboBox_CurveCabinet.Text.Trim(), out info);
        }
        /// <summary>
        ///曲线调整的通道选中项改变
        /// </summary>
        private void radioButton_CurveGreen_CheckedChanged(object sender, EventArgs e)
        {
            // Same guard as the red channel: only a newly checked button continues.
            if (radioButton_CurveGreen.Checked == false)
            {
                return;
            }
            if (comboBox_CurveCabinet.Text == "")
            {//没有选中项
                return;
            }
            // As for red, the result stays in a local and is not shown here.
            Common.SimulateCabinet info = new Common.SimulateCabinet();
            UpdateAdjustCabinetInfo(comboBox_CurveCabinet.Text.Trim(), out info);
        }
        /// <summary>
        ///曲线调整的通道选中项改变
        /// </summary>
        private void radioButton_CurveBlue_CheckedChanged(object sender, EventArgs e)
        {
            // Same guard as the other channels: only a newly checked button continues.
            if (radioButton_CurveBlue.Checked == false)
            {
                return;
            }
            if (comboBox_CurveCabinet.Text == "")
            {//没有选中项
                return;
            }
            // As for the other channels, the result stays in a local and is not shown here.
            Common.SimulateCabinet info = new Common.SimulateCabinet();
            UpdateAdjustCabinetInfo(comboBox_CurveCabinet.Text.Trim(), out info);
        }

        /// <summary>
        ///边缘调整的箱体选中项改变
        /// </summary>
        private void comboBox_EdgeCabinet_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The database entry must be singly selected before any edge cabinet data is loaded.
            if (listView_DatabaseInfo.SelectedItems == null || listView_DatabaseInfo.SelectedItems.Count == 0 || listView_DatabaseInfo.SelectedItems.Count != 1)
            {//没有
                return;
            }
            if (comboBox_EdgeCabinet.Text == "")
            {//没有选中项
                return;
            }
            // The auto button is hidden on each cabinet change, and the swap button's visibility
            // follows _hasPublicEdge.
            this.button_EdgeAuto.Visible = false;
            if (this._hasPublicEdge)
            {
                this.button_SwapEdge.Visible = true;
            }
            else
            {
                this.button_SwapEdge.Visible = false;
            }

            // Edge parameters are loaded first, then the cabinet data. Unlike the curve handler,
            // the simulation view is fully refreshed before the cabinet is selected and drawn.
            UpdateEdgePara(comboBox_EdgeCabinet.Text.Trim());
            this.updateEdgeInfo = new Common.SimulateCabinet();
            UpdateAdjustCabinetInfo(comboBox_EdgeCabinet.Text.Trim(), out this.updateEdgeInfo);
            uC_Simulate1.RefreshAll();
            uC_Simulate1.SelectedCabinet = comboBox_EdgeCabinet.Text.Trim();
            uC_Simulate1.UpdateOneSimulation(this.updateEdgeInfo);
            uC_Simulate1.DisplaySimulate();
        }

        /// <summary>
        ///边缘调整应用按钮点击
        /// </summary>
        private void button_EdgeApply_Click(object sender, EventArgs e)
        {
            #region 检测合法性
            // Both checks show the simulate-first tip: no single entry is selected, or no edge
            // cabinets exist because no simulation has filled the combo.
            if (listView_DatabaseInfo.SelectedItems == null || listView_DatabaseInfo.SelectedItems.Count == 0 || listView_DatabaseInfo.SelectedItems.Count != 1)
            {//没有
                this.ShowMessage(str_SimulateTip, str_Tips);
                return;
            }
            if (comboBox_EdgeCabinet.Items.Count == 0)
            {
                this.ShowMessage(str_SimulateTip, str_Tips);
                return;
            }
            DBInfo info = (DBInfo)listView_DatabaseInfo.SelectedItems[0].Tag;
            // Fresh values are assigned to the fields each click, so after an early return they
            // hold only the sides read so far.
            this.redEdgeNow = new EdgeCoeValue();
            this.greenEdgeNow = new EdgeCoeValue();
            this.blueEdgeNow = new EdgeCoeValue();
            try
            {
                // Grid rows 0, 1 and 2 hold red, green and blue, with columns Top1, Bottom1, Left1
                // and Right1. Each value must convert to a non-zero double; an empty cell converts
                // to 0 and is rejected.
                this.redEdgeNow.CoeTop1 = Convert.ToDouble(this.dataGridView_EdgeAdjust.Rows[0].Cells["Top1"].Value);
                if (this.redEdgeNow.CoeTop1 == 0)
                {//无效系数
                    this.ShowMessage(str_AdjustParaInvalid, str_Tips);
                    return;
                }
                this.redEdgeNow.CoeBottom1 = Convert.ToDouble(this.dataGridView_EdgeAdjust.Rows[0].Cells["Bottom1"].Value);
                if (this.redEdgeNow.CoeBottom1 == 0)
                {//无效系数
                    this.ShowMessage(str_AdjustParaInvalid, str_Tips);
                    return;
                }
                this.redEdgeNow.CoeLeft1 = Convert.ToDouble(this.dataGridView_EdgeAdjust.Rows[0].Cells["Left1"].Value);
                if (this.redEdgeNow.CoeLeft1 == 0)
                {//无效系数
                    this.ShowMessage(str_AdjustParaInvalid, str_Tips);
                    return;
                }
                this.redEdgeNow.CoeRight1 = Convert.ToDouble(this.dataGridView_EdgeAdjust.Rows[0].Cells["Right1"].Value);
                if (this.redEdgeNow.CoeRight1 == 0)
                {//无效系数
                    this.ShowMessage(str_AdjustParaInvalid, str_Tips);
                    return;
                }
                this.greenEdgeNow.CoeTop1 = Convert.ToDouble(this.dataGridView_EdgeAdjust.Rows[1].Cells["Top1"].Value);
                if (this.greenEdgeNow.CoeTop1 == 0)
                {//无效系数
                    this.ShowMessage(str_AdjustParaInvalid, str_Tips);
                    return;
                }
                this.greenEdgeNow.CoeBottom1 = Convert.ToDouble(this.dataGridView_EdgeAdjust.Rows[1].Cells["Bottom1"].Value);
                if (this.greenEdgeNow.CoeBottom1 == 0)
                {//无效系数
                    this.ShowMessage(str_AdjustParaInvalid, str_Tips);
                    return;
                }
                this.greenEdgeNow.CoeLeft1 = Convert.ToDouble(this.dataGridView_EdgeAdjust.Rows[1].Cells["Left1"].Value);
                if (this.greenEdgeNow.CoeLeft1 == 0)
                {//无效系数
                    this.ShowMessage(str_AdjustParaInvalid, str_Tips);
                    return;
                }
                this.greenEdgeNow.CoeRight1 = Convert.ToDouble(this.dataGridView_EdgeAdjust.Rows[1].Cells["Right1"].Value);
                if (this.greenEdgeNow.CoeRight1 == 0)
                {//无效系数
                    this.ShowMessage(str_AdjustParaInvalid, str_Tips);
                    return;
                }
                this.blueEdgeNow.CoeTop1 = Convert.ToDouble(this.dataGridView_EdgeAdjust.Rows[2].Cells["Top1"].Value);
                if (this.blueEdgeNow.CoeTop1 == 0)
                {//无效系数
                    this.ShowMessage(str_AdjustParaInvalid, str_Tips);
                    return;
                }
                this.blueEdgeNow.CoeBottom1 = Convert.ToDouble(this.dataGridView_EdgeAdjust.Rows[2].Cells["Bottom1"].Value);
                if (this.blueEdgeNow.CoeBottom1 == 0)
                {//无效系数
                    this.ShowMessage(str_AdjustParaInvalid, str_Tips);
                    return;
                }
                this.blueEdgeNow.CoeLeft1 = Convert.ToDouble(this.dataGridView_EdgeAdjust.Rows[2].Cells["Left1"].Value);
                if (this.blueEdgeNow.CoeLeft1 == 0)
                {//无效系数
                    this.ShowMessage(str_AdjustParaInvalid, str_Tips);
                    return;
                }
                this.blueEdgeNow.CoeRight1 = Convert.ToDouble(this.dataGridView_EdgeAdjust.Rows[2].Cells["Right1"].Value);
                if (this.blueEdgeNow.CoeRight1 == 0)
                {//无效系数
                    this.ShowMessage(str_AdjustParaInvalid, str_Tips);
                    return;
                }
            }
            catch
            {
                // A missing row or column, or text such as "-" that the cell validator lets
                // through, throws here and gets the same invalid-parameter message.
                this.ShowMessage(str_AdjustParaInvalid, str_Tips);
                return;
            }
            #endregion
            // The twelve new values are bundled once and used by both the public and the
            // single-cabinet branches.
            CoefBaseDealer.EdgeCoeValueRGB edgeRGB = new CoefBaseDealer.EdgeCoeValueRGB();
            edgeRGB.Red = this.redEdgeNow;
            edgeRGB.Green = this.greenEdgeNow;
            edgeRGB.Blue = this.blueEdgeNow;
            // Public mode applies the new edge values to every cabinet listed in the edge combo.
            if (this.radioButton_EdgePublic.Checked == true)
            {
                List<string> cabinetNames = new List<string>();
                for (int i = 0; i < this.comboBox_EdgeCabinet.Items.Count; i++)
                {//待修正的所有箱体名称
                    cabinetNames.Add(this.comboBox_EdgeCabinet.Items[i].ToString().Trim());
                }
                // isEdgeApplyOK is cleared before the worker starts. The loop below polls it every
                // 10 ms while DoEvents keeps the form painting, and it ends only once the flag
                // becomes true.
                this.isEdgeApplyOK = false;
                CommonDataType.ReComputeEdgeCoefObj material = new CommonDataType.ReComputeEdgeCoefObj();//准备对所有箱体进行边缘修正
                material.CabinetNames = cabinetNames;
                material.DbInfo = info;
                material.EdgeRGB = edgeRGB;
                this._isExit = false;
                this.othread = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(ReComputeEdgeCoef));
                this.othread.Start(material);
                while (this.isEdgeApplyOK == false)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                }

            }

            //单个箱体边缘系数
            Nova.Database.ICabinetScreenAccessor accessor = new Nova.Database.CabinetScreenAccessor();
            if (radioButton_EdgeSelf.Checked == true)
            {
                {
                    // Self mode works on the cabinet currently shown in the edge combo only.
                    string cabinetName = comboBox_EdgeCabinet.Text.Trim();
                    if (cabinetName == "")
                    {//无箱体选择
                        this.ShowMessage(str_TotalCabinetTip, str_Tips);
                        return;
                    }
                    //打开单箱体数据库
                    string dbPath;
                    long fileSize;
                    long Width;
                    AccessDatabaseType accessType;
                    string szKey = "";
                    // GetDBOper supplies both the accessor and the key that LoadDatabase needs for
                    // this cabinet's file. On failure the database is closed before the message.
                    accessor = this.GetDBOper(info.cabinetsVSPath[cabinetName], out szKey);
                    CabinetDBOperateResType result = accessor.LoadDatabase(info.cabinetsVSPath[cabinetName], szKey, out dbPath, out fileSize, out Width, out accessType);
                    if (result != CabinetDBOperateResType.Success)
                    {
                        accessor.CloseDatabase();
                        this.ShowMessage(str_DBDelete, str_Tips);
                        return;
                    }
                    int rowCount;
                    int colCount;
                    // The row and column counts set both the read window and the dimensions passed
                    // to the coefficient calculation.
                    result = accessor.GetOneCabinetResolution(cabinetName, out rowCount, out colCount);
                    //读取原边缘系数
                    EdgeCoeValue redEdgeOri;
                    EdgeCoeValue greenEdgeOri;
                    EdgeCoeValue blueEdgeOri;
                    // When the cabinet has no stored edge, all twelve original sides are taken as
                    // 1. Other results are not treated specially.
                    result = accessor.GetCabinetCorrectEdge(cabinetName, false, out redEdgeOri, out greenEdgeOri, out blueEdgeOri);
                    if (result == CabinetDBOperateResType.NoEdge)
                    {///无边缘参数，则设置为1
                        redEdgeOri.CoeTop1 = 1;
                        redEdgeOri.CoeBottom1 = 1;
                        redEdgeOri.CoeLeft1 = 1;
                        redEdgeOri.CoeRight1 = 1;
                        greenEdgeOri.CoeTop1 = 1;
                        greenEdgeOri.CoeBottom1 = 1;
                        greenEdgeOri.CoeLeft1 = 1;
                        greenEdgeOri.CoeRight1 = 1;
                        blueEdgeOri.CoeTop1 = 1;
                        blueEdgeOri.CoeBottom1 = 1;
                        blueEdgeOri.CoeLeft1 = 1;
                        blueEdgeOri.CoeRight1 = 1;
                    }
                    Nova.Database.CabinetScreenAccessor.CabinetCoefsInfo coefsInfo;
                    List<Point> recordList;
                    // Reads the whole cabinet; for 64 columns by 32 rows the window runs from (0,
                    // 0) to (63, 31).
                    result = accessor.ReadCoefficients(cabinetName, 0, 0, colCount - 1, rowCount - 1, out coefsInfo, out recordList);
                    if (result != CabinetDBOperateResType.Success)
                    {//读取数据调整参数有误
                        accessor.CloseDatabase();
                        this.ShowMessage(str_ReadCoefError, str_Tips);
                        return;
                    }
                    // The coefficients are copied element by element into a double array for
                    // CoefBaseDealer.
                    double[] coefsArray = new double[coefsInfo.Coefficients.Length];
                    for (int i = 0; i < coefsArray.Length; i++)
                    {
                        coefsArray[i] = (double)coefsInfo.Coefficients[i];
                    }
                    // The database is closed before the calculation, since everything needed now
                    // sits in local arrays.
                    accessor.CloseDatabase();
                    CoefBaseDealer.EdgeCoeValueRGB edgeRGBOri = new CoefBaseDealer.EdgeCoeValueRGB();
                    edgeRGBOri.Red = redEdgeOri;
                    edgeRGBOri.Green = greenEdgeOri;
                    edgeRGBOri.Blue = blueEdgeOri;
                    double[] newCorefs;
                    // Derives newCorefs from the cabinet's coefficients using both the original
                    // and the new edge sets, with the cabinet's row and column counts.
                    CoefBaseDealer.CreatCoefChangeEdge(coefsArray, rowCount, colCount, edgeRGBOri, edgeRGB, out newCorefs);
                    //更新边缘调整中列表
                    this.updateEdgeInfo.CabinetName = comboBox_EdgeCabinet.Text.Trim();
                    this.updateEdgeInfo.Coef = newCorefs;
                    this.updateEdgeInfo.Col = colCount;
                    this.updateEdgeInfo.Row = rowCount;
                    uC_Simulate1.SelectedCabinet = comboBox_EdgeCabinet.Text.Trim();
                    uC_Simulate1.UpdateOneSimulation(this.updateEdgeInfo);
                    uC_Simulate1.DisplaySimulate();

                }
            }
        }
        /// <summary>
        /// Checks edits in the edge grid: header cells and column 0 are skipped, and a lone "-" is
        /// let through unchanged.
        /// </summary>
        private void dataGridView_EdgeAdjust_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            string errorMsg = "";
            if (e.RowIndex == -1 || e.ColumnIndex == -1 || e.ColumnIndex == 0)
            {
                return;
            }
            string reStr = (e.FormattedValue.ToString().Trim());
            if (reStr.Equals("-"))
            {
                return;
            }
            double num = 0;
            // Non-numeric text cancels the edit, which keeps the user in the cell until it is
            // corrected.
            if (!double.TryParse(reStr, out num))
            {//输入不合法
                errorMsg = this.str_ErrorForm;
                ShowMessage(errorMsg, str_Tips);
                e.Cancel = true;
                return;
            }
            // The range check warns but does not cancel: 1.10 shows the range message yet is kept,
            // while 0.95 and 1.05 pass silently.
            if (num > 1.05 || num < 0.95)
            {
                errorMsg = this.str_EdgeRange;
                ShowMessage(errorMsg, str_Tips);
            }
        }
        #endregion
    }


}
