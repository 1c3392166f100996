/*
 * Loads databases from a chosen folder into the main list and regroups that list by time,
 * resolution or type. It also exports a report, cabinet brightness data or one cabinet's
 * coefficients, and searches cabinets by name. Adding a folder runs Folder on a worker thread that
 * fills the shared dBInfo list, while the UI thread pumps messages until isFolderOK becomes true.
 * The list is then rebuilt from DBGroupByTime, DBGroupByResolution or DBGroupByType, and the
 * grouping handlers reuse those builders with selectedIndex to restore the selection. Each export
 * checks the selected DBInfo's files, asks for a target, starts Report, ExportLumToExcel or
 * ExportOneCabinet on the shared othread field and then shows a processing dialog.
 */
using static Nova.CabinetDatabaseManager.CommonDataType;
using Nova.Correct.Application;
using Nova.Database;
using Nova.Resource;
using Nova.Resource.Language;
using Nova.Windows.Forms;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace Nova.CabinetDatabaseManager
{
    /// <summary>
    /// Class FormMain.
    /// </summary>
    public partial class FormMain : Form
    {
        /// <summary>
        /// Refreshes the edge-adjust grid and optionally discards the current list. It then lets
        /// the user pick a folder, scans it, rebuilds the grouped list, selects one item and shows
        /// its base information through ShowBaseInfo.
        /// </summary>
        private void ToolStripMenuItem_AddFolder_Click(object sender, EventArgs e)
        {
            try
            {
                // The grid is emptied first so that the public branch can add exactly three rows,
                // for red, green and blue, at indices 0, 1 and 2.
                dataGridView_EdgeAdjust.Rows.Clear();
                if (radioButton_EdgePublic.Checked)
                {
                    // Public rows are only filled when the cabinet combo has entries; with an
                    // empty combo the grid stays empty in public mode.
                    if (comboBox_EdgeCabinet.Items.Count != 0)
                    {
                        dataGridView_EdgeAdjust.Rows.Add(3);
                        // _hasPublicEdge chooses between real coefficients and placeholders. Each
                        // coefficient is formatted with six decimals, so 1.5 is shown as
                        // "1.500000".
                        if (_hasPublicEdge)
                        {
                            dataGridView_EdgeAdjust.Rows[0].Cells["Color1"].Value = str_redColor;
                            dataGridView_EdgeAdjust.Rows[0].Cells["Top1"].Value = publicRedEdge.CoeTop1.ToString("f6");
                            dataGridView_EdgeAdjust.Rows[0].Cells["Bottom1"].Value = publicRedEdge.CoeBottom1.ToString("f6");
                            dataGridView_EdgeAdjust.Rows[0].Cells["Left1"].Value = publicRedEdge.CoeLeft1.ToString("f6");
                            dataGridView_EdgeAdjust.Rows[0].Cells["Right1"].Value = publicRedEdge.CoeRight1.ToString("f6");

                            dataGridView_EdgeAdjust.Rows[1].Cells["Color1"].Value = str_greenColor;
                            dataGridView_EdgeAdjust.Rows[1].Cells["Top1"].Value = publicGreenEdge.CoeTop1.ToString("f6");
                            dataGridView_EdgeAdjust.Rows[1].Cells["Bottom1"].Value = publicGreenEdge.CoeBottom1.ToString("f6");
                            dataGridView_EdgeAdjust.Rows[1].Cells["Left1"].Value = publicGreenEdge.CoeLeft1.ToString("f6");
                            dataGridView_EdgeAdjust.Rows[1].Cells["Right1"].Value = publicGreenEdge.CoeRight1.ToString("f6");

                            dataGridView_EdgeAdjust.Rows[2].Cells["Color1"].Value = str_blueColoe;
                            dataGridView_EdgeAdjust.Rows[2].Cells["Top1"].Value = publicBlueEdge.CoeTop1.ToString("f6");
                            dataGridView_EdgeAdjust.Rows[2].Cells["Bottom1"].Value = publicBlueEdge.CoeBottom1.ToString("f6");
                            dataGridView_EdgeAdjust.Rows[2].Cells["Left1"].Value = publicBlueEdge.CoeLeft1.ToString("f6");
                            dataGridView_EdgeAdjust.Rows[2].Cells["Right1"].Value = publicBlueEdge.CoeRight1.ToString("f6");
                        }
                        else
                        {
                            // Without public edge data, the colour names are still shown but every
                            // coefficient cell holds "-".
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
                            dataGridView_EdgeAdjust.Rows[2].Cells["Top1"].Value = "-";
                            dataGridView_EdgeAdjust.Rows[2].Cells["Bottom1"].Value = "-";
                            dataGridView_EdgeAdjust.Rows[2].Cells["Left1"].Value = "-";
                            dataGridView_EdgeAdjust.Rows[2].Cells["Right1"].Value = "-";
                        }
                    }
                }
                // In self mode the grid is filled by UpdateEdgePara for the trimmed cabinet name,
                // and an empty name leaves the grid cleared.
                if (radioButton_EdgeSelf.Checked)
                {
                    if (comboBox_EdgeCabinet.Text.Trim() != "")
                    {
                        UpdateEdgePara(comboBox_EdgeCabinet.Text.Trim());
                    }
                    else
                    {
                        dataGridView_EdgeAdjust.Rows.Clear();
                    }
                }
            }
            catch
            {
                // Any exception while refreshing the grid ends the whole handler, so no folder
                // dialog is shown in that case.
                return;
            }

            //P20140108.6EV5-P3C4H5-509 
            //同名的数据名解决方案(间接解决同名的问题,交给客户清除重复的数据库)，快速添加文件夹提示是否保存
            if (listView_DatabaseInfo.Items.Count != 0)
            {
                // Asks whether to keep the databases already listed. Yes keeps them, so the new
                // scan adds to the existing dBInfo. Any other answer resets subFilePaths, dBInfo
                // and the list's groups and items before the scan.
                DialogResult dr = CustomMessageBox.ShowCustomMessageBox(this, str_IsSaveListViews, str_Tips,
                                                                MessageBoxButtons.YesNo, MessageBoxIconType.Question);
                if (dr == System.Windows.Forms.DialogResult.Yes || dr == System.Windows.Forms.DialogResult.Cancel)
                {
                }
                else
                {
                    subFilePaths = new List<string>();
                    dBInfo = new List<CommonDataType.DBInfo>();
                    listView_DatabaseInfo.Groups.Clear();
                    listView_DatabaseInfo.Items.Clear();
                }
            }

            // The list is switched to details view with a single centred 500-pixel column, which
            // replaces whatever columns it had before.
            listView_DatabaseInfo.Columns.Clear();
            listView_DatabaseInfo.View = View.Details;
            ColumnHeader columnHead = new ColumnHeader();
            columnHead.TextAlign = HorizontalAlignment.Center;
            columnHead.Text = str_DBList;
            columnHead.Width = 500;
            listView_DatabaseInfo.Columns.AddRange(new ColumnHeader[] { columnHead });

            FolderBrowserDialog folderBD = new FolderBrowserDialog();
            folderBD.Description = str_addFolder;
            if (folderBD.ShowDialog() == DialogResult.OK)
            {
                string path = folderBD.SelectedPath;
                // isFolderOK is cleared before the worker starts; the wait loop below only ends
                // once it is true, and setting it is left to the Folder thread.
                isFolderOK = false;
                othread = new Thread(Folder); //创建线程 
                othread.Start(path);//启动线程并传递参数
                //功能：循环等待线程的完成
                while (!isFolderOK)
                {
                    // DoEvents keeps the form repainting and processing input during the scan, and
                    // the 10 ms sleep stops the loop from spinning the CPU. Other UI events can
                    // therefore run while this handler is still waiting.
                    Application.DoEvents();
                    Thread.Sleep(10);
                }

                //P20140108.6EV5-P3C4H5-505 添加本机数据到列表，数据库名ly_auto数据库无箱体，若切换分组方式(分辨率、类型)数据库会出错
                if (dBInfo == null || dBInfo.Count == 0)
                { return; }

                // Reached only when the scan left at least one entry in dBInfo; from here on the
                // operation tabs are shown.
                tabControl_OperateInfo.Visible = true;

                listView_DatabaseInfo.Groups.Clear();                
                // Time grouping is built first as a default, so items holds a result even if none
                // of the three grouping buttons is checked.
                ListViewItem[] items = DBGroupByTime();                
                int indexItem = 0;
                if (radioButton_Time.Checked)
                {
                    items = DBGroupByTime();
                    bool isFind = false;
                    // Finds the first item belonging to the earliest group in groupTime that has
                    // any items; that item's index is selected later. Example: groupTime is A, B,
                    // C, no item is in A, and the first B item is at index 2, so indexItem becomes
                    // 2.
                    for (int i = 0; i < groupTime.Length; i++)
                    {
                        for (int j = 0; j < items.Length; j++)
                        {
                            if (groupTime[i] == items[j].Group)
                            {
                                indexItem = j;
                                isFind = true;
                                break;
                            }
                        }
                        if (isFind)
                        { break; }
                    }

                    // Registers the groupTime groups that items refer to, in groupTime order, so
                    // the group headers appear in that order.
                    for (int i = 0; i < groupTime.Length; i++)
                    {
                        for (int j = 0; j < items.Length; j++)
                        {
                            if (groupTime[i] == items[j].Group)
                            {
                                listView_DatabaseInfo.Groups.Add(groupTime[i]);
                            }

                        }
                    }
                }
                
                if (radioButton_Resolution.Checked)
                {
                    // For resolution or type grouping, the groups come straight from the items in
                    // item order, and indexItem is reset to the first item.
                    items = DBGroupByResolution();
                    indexItem = 0;
                    for (int i = 0; i < items.Length; i++)
                    {
                        listView_DatabaseInfo.Groups.Add(items[i].Group);
                    }
                }

                if (radioButton_Type.Checked)
                {
                    items = DBGroupByType();
                    indexItem = 0;
                    for (int i = 0; i < items.Length; i++)
                    {
                        listView_DatabaseInfo.Groups.Add(items[i].Group);
                    }
                }

                // The items are replaced as a whole only after their groups have been registered.
                listView_DatabaseInfo.Items.Clear();
                listView_DatabaseInfo.Items.AddRange(items);

                // When the view holds exactly the built items, indexItem is selected; otherwise
                // the last item is selected. Both paths clear the luminance combo and the analysis
                // control.
                if (listView_DatabaseInfo.Items.Count == items.Length)
                {
                    listView_DatabaseInfo.Items[indexItem].Selected = true;
                    comboBox_LumCabinet.Text = "";
                    this.uC_CabinetLumAnalysis1.ClearInfo();
                }
                else
                {
                    int count = listView_DatabaseInfo.Items.Count;
                    listView_DatabaseInfo.Items[count - 1].Selected = true;
                    this.uC_CabinetLumAnalysis1.ClearInfo();
                    comboBox_LumCabinet.Text = "";
                }

                // Once data is loaded, the base-info panel, the report button and the export
                // button are made visible.
                if(uC_BaseInfo_Report.Visible != true)
                    uC_BaseInfo_Report.Visible = true;

                if(button_Report.Visible != true)
                    button_Report.Visible = true;

                if (button_ExportGuns.Visible != true)
                    button_ExportGuns.Visible = true;

                comboBox_LumCabinet.Text = "";
                this.uC_CabinetLumAnalysis1.ClearInfo();
                this.dataGridView_SearchResult.Rows.Clear();
                this.dataGridView_SelectedDB.Rows.Clear();
                // Tabs 0 to 3 are enabled and tab 4 stays disabled after a successful load.
                tabControl_OperateInfo.TabPages[0].Enabled = true;
                tabControl_OperateInfo.TabPages[1].Enabled = true;
                tabControl_OperateInfo.TabPages[2].Enabled = true;
                tabControl_OperateInfo.TabPages[3].Enabled = true;
                tabControl_OperateInfo.TabPages[4].Enabled = false;

                //目标项的索引
                int i1 = listView_DatabaseInfo.SelectedItems[0].Index;
                // SelectedItems[0] depends on the selection made above; ShowBaseInfo receives that
                // item's index.
                ShowBaseInfo(i1);
            }
            else
            {
                //P20140108.6EV5-P3C4H5-505 添加本机数据到列表，数据库名ly_auto数据库无箱体，若切换分组方式(分辨率、类型)数据库会出错
                if (listView_DatabaseInfo.Items.Count == 0)
                {
                    // If the dialog is cancelled and the list is empty, the report controls are
                    // hidden and all five tabs are disabled. A non-empty list keeps its current
                    // state.
                    uC_BaseInfo_Report.Visible = false;
                    if (button_ExportGuns.Visible != false)                    
                        button_ExportGuns.Visible = false;                    
                    if (button_Report.Visible != false)
                        button_Report.Visible = false;
                    tabControl_OperateInfo.TabPages[0].Enabled = false;
                    tabControl_OperateInfo.TabPages[1].Enabled = false;
                    tabControl_OperateInfo.TabPages[2].Enabled = false;
                    tabControl_OperateInfo.TabPages[3].Enabled = false;
                    tabControl_OperateInfo.TabPages[4].Enabled = false;
                }
            }
        }

        /// <summary>
        /// Rebuilds the list grouped by time when this button becomes checked. _isGroupChange is
        /// true while the groups, items and selection are rebuilt, and it is reset on each return
        /// path.
        /// </summary>
        private void radioButton_Time_CheckedChanged(object sender, EventArgs e)
        {
            // Search results are cleared on every change, including when this button is being
            // unchecked.
            this.dataGridView_SearchResult.Rows.Clear();
            if (radioButton_Time.Checked)
            {
                _isGroupChange = true;
                if (listView_DatabaseInfo.Items.Count == 0)
                {
                    _isGroupChange = false;
                    return;
                }
                ListViewItem[] items = DBGroupByTime();

                // Groups are cleared here, unlike in the resolution and type handlers, before the
                // time groups are re-registered in groupTime order.
                listView_DatabaseInfo.Groups.Clear();
                int indexItem = 0;
                bool isFind = false;
                // Uses the same search as the folder handler to find the first item of the
                // earliest populated time group.
                for (int i = 0; i < groupTime.Length; i++)
                {
                    for (int j = 0; j < items.Length; j++)
                    {
                        if (groupTime[i] == items[j].Group)
                        {
                            indexItem = j;
                            isFind = true;
                            break;
                        }
                    }
                    if (isFind)
                    { break; }
                }

                for (int i = 0; i < groupTime.Length; i++)
                {
                    for (int j = 0; j < items.Length; j++)
                    {
                        if (groupTime[i]  == items[j].Group)
                        {
                            listView_DatabaseInfo.Groups.Add(groupTime[i]);
                        }
                        
                    }
                }

                listView_DatabaseInfo.Items.Clear();
                listView_DatabaseInfo.Items.AddRange(items);

                // selectedIndex controls the reselection. An empty list leaves nothing selected
                // and clears the luminance controls; one entry restores that index; more than one
                // selects indexItem.
                if (selectedIndex.Count == 0)
                {
                    comboBox_LumCabinet.Text = "";
                    this.uC_CabinetLumAnalysis1.ClearInfo();
                    _isGroupChange = false;
                    return;
                }
                if (selectedIndex.Count == 1)
                {
                    listView_DatabaseInfo.Items[selectedIndex[0]].Selected = true;//恢复原来选中的索引
                }
                else
                {
                    listView_DatabaseInfo.Items[indexItem].Selected = true;//选择首个分组中的第一项
                }

                //目标项的索引
                int i2 = listView_DatabaseInfo.SelectedItems[0].Index;
                // ShowBaseInfo receives the index of the item that was just selected.
                ShowBaseInfo(i2);
                _isGroupChange = false;
            }            
        }

        /// <summary>
        /// Follows the same flow as the time handler, but the groups come from the items in item
        /// order. Here _isGroupChange is set only after the empty-list check, so an empty list
        /// returns without changing it.
        /// </summary>
        private void radioButton_Resolution_CheckedChanged(object sender, EventArgs e)
        {
            this.dataGridView_SearchResult.Rows.Clear();
            if (radioButton_Resolution.Checked)
            {
                if (listView_DatabaseInfo.Items.Count == 0)
                {                    
                    return;
                }
                _isGroupChange = true;
                ListViewItem[] items = DBGroupByResolution();
                for (int i = 0; i < items.Length; i++)
                {
                    // Each item's own group is registered before the items are added.
                    listView_DatabaseInfo.Groups.Add(items[i].Group);
                }

                listView_DatabaseInfo.Items.Clear();
                listView_DatabaseInfo.Items.AddRange(items);
                if (selectedIndex.Count == 0)
                {
                    comboBox_LumCabinet.Text = "";
                    this.uC_CabinetLumAnalysis1.ClearInfo();
                    _isGroupChange = false;
                    return;
                }
                // With several earlier selections, the item at index 0 is selected instead of a
                // computed first-group item.
                if (selectedIndex.Count == 1)
                {
                    listView_DatabaseInfo.Items[selectedIndex[0]].Selected = true;//恢复原来选中的索引
                }
                else
                {
                    listView_DatabaseInfo.Items[0].Selected = true;//选择分组中的第一项
                }
                // The luminance combo and the analysis control are cleared whenever a selection is
                // restored.
                comboBox_LumCabinet.Text = "";
                this.uC_CabinetLumAnalysis1.ClearInfo();
                //目标项的索引
                int i3 = listView_DatabaseInfo.SelectedItems[0].Index;
                ShowBaseInfo(i3);
                _isGroupChange = false;
            }
        }

        /// <summary>
        /// Mirrors the resolution handler, using DBGroupByType to build the items and groups.
        /// </summary>
        private void radioButton_Type_CheckedChanged(object sender, EventArgs e)
        {
            this.dataGridView_SearchResult.Rows.Clear();
            if (radioButton_Type.Checked)
            {                
                if (listView_DatabaseInfo.Items.Count == 0)
                {                    
                    return;
                }
                _isGroupChange = true;
                ListViewItem[] items = DBGroupByType();                
                for (int i = 0; i < items.Length; i++)
                {
                    listView_DatabaseInfo.Groups.Add(items[i].Group);
                }

                listView_DatabaseInfo.Items.Clear();
                listView_DatabaseInfo.Items.AddRange(items);
                // Applies the same selectedIndex rules: none leaves nothing selected, one restores
                // it, and several select item 0.
                if (selectedIndex.Count == 0)
                {
                    comboBox_LumCabinet.Text = "";
                    this.uC_CabinetLumAnalysis1.ClearInfo();
                    _isGroupChange = false;
                    return;
                }
                if (selectedIndex.Count == 1)
                {
                    listView_DatabaseInfo.Items[selectedIndex[0]].Selected = true;//恢复原来选中的索引
                }
                else
                {
                    listView_DatabaseInfo.Items[0].Selected = true;//选择分组中的第一项
                }
                comboBox_LumCabinet.Text = "";
                this.uC_CabinetLumAnalysis1.ClearInfo();
                //目标项的索引
                int i4 = listView_DatabaseInfo.SelectedItems[0].Index;
                ShowBaseInfo(i4);
                _isGroupChange = false;
            }
        }

        /// <summary>
        /// Exports a report for exactly one selected database to an .xls file on a worker thread.
        /// The checks run in this order: the database file exists, every sub-file of an .NCPro
        /// entry exists, Excel is installed, and at least one cabinet is recorded.
        /// </summary>
        private void button_Report_Click(object sender, EventArgs e)
        {
            if (listView_DatabaseInfo.SelectedItems == null || listView_DatabaseInfo.SelectedItems.Count == 0 ||
                listView_DatabaseInfo.SelectedItems.Count != 1)
            {
                return;
            }
            // Each list item's Tag holds its DBInfo.
            DBInfo dbInfo = (DBInfo)listView_DatabaseInfo.SelectedItems[0].Tag;
            if (!File.Exists(dbInfo.path))
            {               
                ShowMessage(str_DBDelete, str_Tips);
                return;
            }
            // An .NCPro entry lists its cabinet database files in subFilePath; if any one of them
            // is missing, the report stops with a message.
            if (dbInfo.DBType == ".NCPro")
            {
                for (int i = 0; i < dbInfo.subFilePath.Count; i++)
                {
                    if (!File.Exists(dbInfo.subFilePath[i]))//删除、移动箱体库 
                    {
                        ShowMessage(str_NCProDelete, str_Tips);
                        return;
                    }
                }
            }

            bool hasExcel = isExcelInstalled();
            if (!hasExcel)
            {
                ShowMessage(str_NoExcelTips, str_Tips);
                return;
            }            
            // cabinetsVSPath is indexed by cabinet name, and its value serves as the cabinet's
            // database path. The report needs at least one such entry.
            if (dbInfo.cabinetsVSPath.Count == 0)
            {
                ShowMessage(str_NoSuccedCabinet, str_Tips);
                return;
            }

            SaveFileDialog save = new SaveFileDialog();
            save.Title = str_Report;
            save.Filter = "xls|*.xls";
            if (save.ShowDialog() == DialogResult.OK)
            {
                string excelPath = save.FileName;
                string tempExcelPath = save.FileName;
                // The extension check is case-sensitive, so "report.XLS" gives ".XLS", fails the
                // comparison and is rejected.
                if (Path.GetExtension(tempExcelPath) != ".xls")
                {                   
                    ShowMessage(str_ErrorExtensionTip, str_Tips);
                    CloseProcessingText();
                    return;
                }
                // An existing target is deleted first; if deletion throws, for example because the
                // file is open elsewhere, the export stops with the busy message.
                if (File.Exists(tempExcelPath))
                {
                    try
                    {
                        File.Delete(tempExcelPath);
                    }
                    catch
                    {
                        ShowMessage(str_FileBusy, str_Tips);
                        return;
                    }
                }
                // The shared cancel flag is cleared before the worker starts, so the new export
                // begins uncancelled.
                Nova.Correct.Base.ExportToExcel.IsCancel = false;                
                ReportObj reportObj = new ReportObj();
                reportObj.DbInfo = dbInfo;
                reportObj.ExcelPath = excelPath;
                // _isExit is cleared and Report runs on othread with the ReportObj. The processing
                // dialog is opened only after the thread has been started.
                _isExit = false;
                othread = new Thread(Report); //创建线程 
                othread.Start(reportObj);//启动线程并传递参数
                ShowProcessingTextDialog(str_ReportExporting, true);
            }
        }

        /// <summary>
        /// Reloads the brightness distribution for the chosen cabinet. Empty text, or _isLoadLan
        /// being set, skips the reload.
        /// </summary>
        private void comboBox_LumCabinet_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox_LumCabinet.Text.Trim() == "")
                return;
            if (_isLoadLan)
            {
                return;
            }
            GetBrightnessDistribution();
        }

        /// <summary>
        /// Exports one cabinet's brightness data to .xls on a worker thread. It uses the same
        /// database and sub-file checks as the report, then requires Excel and a cabinet name in
        /// the luminance combo.
        /// </summary>
        private void button_LumExport_Click(object sender, EventArgs e)
        {
            if (listView_DatabaseInfo.SelectedItems == null || listView_DatabaseInfo.SelectedItems.Count == 0 ||
                listView_DatabaseInfo.SelectedItems.Count != 1)
            {
                return;
            }
            DBInfo dbInfo = (DBInfo)listView_DatabaseInfo.SelectedItems[0].Tag;
            if (!File.Exists(dbInfo.path))
            {               
                ShowMessage(str_DBDelete, str_Tips);
                return;
            }
            if (dbInfo.DBType == ".NCPro")
            {
                for (int i = 0; i < dbInfo.subFilePath.Count; i++)
                {
                    if (!File.Exists(dbInfo.subFilePath[i]))//删除、移动箱体库 
                    {                        
                        ShowMessage(str_NCProDelete, str_Tips);
                        return;
                    }
                }
            }

            bool hasExcel = isExcelInstalled();
            Nova.Correct.Base.ExportToExcel.IsCancel = false;
            if (!hasExcel)
            {               
                ShowMessage(str_NoExcelTips, str_Tips);
                return;
            }
            
            if (comboBox_LumCabinet.Text.Trim() == "")
            {            
                ShowMessage(str_ExportCabinetSelect, str_Tips);
                return;
            }

            SaveFileDialog save = new SaveFileDialog();
            save.Title = str_ExportLum;
            save.Filter = "xls|*.xls";
            if (save.ShowDialog() == DialogResult.OK)
            {
                string excelPath = save.FileName;

                // The extension comparison is case-sensitive here too, so only a lowercase ".xls"
                // passes.
                if (Path.GetExtension(excelPath) != ".xls")
                {                    
                    ShowMessage(str_ErrorExtensionTip, str_Tips);
                    return;
                }
                if (File.Exists(excelPath))
                {
                    try
                    {
                        File.Delete(excelPath);
                    }
                    catch
                    {
                        ShowMessage(str_FileBusy, str_Tips);
                        return;
                    }
                }
                string cabinetName = comboBox_LumCabinet.Text.Trim();
                // The trimmed combo text is the key looked up in cabinetsVSPath to find the
                // cabinet's own database file.
                string cabDBPath = dbInfo.cabinetsVSPath[cabinetName];
                ExpLumStruct expstruct = new ExpLumStruct();
                expstruct.XlsPath = excelPath;
                expstruct.DbPath = cabDBPath;
                expstruct.CabinetName = cabinetName;
                // ExportLumToExcel receives the target path, the cabinet database path and the
                // cabinet name in an ExpLumStruct.
                _isExit = false;
                othread = new Thread(ExportLumToExcel); //创建线程 
                othread.Start(expstruct);//启动线程并传递参数
                ShowProcessingTextDialog(str_ExportLuming, true);


            }
        }

        /// <summary>
        /// Clicking the main part of the split button opens its dropdown, so both halves of the
        /// button act the same.
        /// </summary>
        private void toolStripSplitButton_Load_ButtonClick(object sender, EventArgs e)
        {
            toolStripSplitButton_Load.ShowDropDown();
        }

        /// <summary>
        /// Opens the language dropdown from the button part as well as from the arrow.
        /// </summary>
        private void toolStripSplitButton_Language_ButtonClick(object sender, EventArgs e)
        {
            toolStripSplitButton_Language.ShowDropDown();
        }

        /// <summary>
        /// Searches cabinets by trimmed name, either in the selected database or across all of
        /// them. The matches are kept in searchResultOK and shown in the result grid.
        /// </summary>
        private void button_Search_Click(object sender, EventArgs e)
        {
            if (textBox_searchName.Text.Trim() == "")
                return;
            if (this.radioButton_Searchnow.Checked)
            {
                // Searching the current database needs a selected list item; without one, the
                // results are cleared and the export and delete buttons are disabled.
                if (listView_DatabaseInfo.SelectedItems.Count == 0)
                {                    
                    ShowMessage(str_NoCabinetSelected, str_Tips);
                    this.dataGridView_SearchResult.Rows.Clear();
                    this.button_CabinetExport.Enabled = false;
                    this.button_DeleteCabinet.Enabled = false;
                    return;
                }

                searchAll = false;
            }
            // If neither search button is checked, searchAll keeps its previous value.
            if (this.radioButton_searchAll.Checked)
            {
                searchAll = true;
            }
            
            // searchResultOK is reused later by the cabinet export, which reads it by grid row
            // index.
            searchResultOK = SearchCabinetByName(textBox_searchName.Text.Trim(), searchAll);
            int count = searchResultOK.Count;
            if (count == 0)
            {               
                ShowMessage(str_NoSearchResult, str_Tips);
                this.dataGridView_SearchResult.Rows.Clear();
                this.button_CabinetExport.Enabled = false;
                this.button_DeleteCabinet.Enabled = false;
            }
            else
            {
                this.button_CabinetExport.Enabled = true;
                this.button_DeleteCabinet.Enabled = true;
                dataGridView_SearchResult.Rows.Clear();
                // All rows are added in one call and then filled by index, so grid row i always
                // matches searchResultOK[i].
                dataGridView_SearchResult.Rows.Add(count);
                for (int i = 0; i < count; i++)
                {
                    dataGridView_SearchResult.Rows[i].Cells["CabinetName"].Value = searchResultOK[i].CabinetName.Trim();
                    dataGridView_SearchResult.Rows[i].Cells["DBName"].Value = searchResultOK[i].DBName.ToString();
                    dataGridView_SearchResult.Rows[i].Cells["Rows"].Value = searchResultOK[i].Row;
                    dataGridView_SearchResult.Rows[i].Cells["Cols"].Value = searchResultOK[i].Col;
                    dataGridView_SearchResult.Rows[i].Cells["CorrectTime"].Value = searchResultOK[i].LastCorrectTime;
                }
                // The first row is preselected, so a later export has a selected row to work from.
                dataGridView_SearchResult.Rows[0].Selected = true;
            }
        }

        private void radioButton_Searchnow_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButton_searchAll.Checked)
            {
                searchAll = false;
            }
            else
            {
                searchAll = true;
            }
        }

        /// <summary>
        /// Keeps searchAll equal to the checked state of the search-all button.
        /// </summary>
        private void radioButton_searchAll_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButton_searchAll.Checked)
            {
                searchAll = true;
            }
            else
            {
                searchAll = false;
            }
        }

        /// <summary>
        /// Exports the coefficients of the cabinet selected in the search results to a .CabCoef
        /// file. Before asking for a target, it reopens every sub-database of the owning DBInfo to
        /// confirm that the cabinet is still there.
        /// </summary>
        private void button_CabinetExport_Click(object sender, EventArgs e)
        {
            if (this.dataGridView_SearchResult.SelectedRows.Count == 0)
            {                
                ShowMessage(str_ExportCabinetSelect, str_Tips);
                return;
            }
            // The grid row index doubles as the index into searchResultOK, because the grid was
            // filled in that order.
            int index = this.dataGridView_SearchResult.SelectedRows[0].Index;
            string cabinetName = dataGridView_SearchResult.SelectedRows[0].Cells["CabinetName"].Value.ToString().Trim();
            ICabinetScreenAccessor dboper = new CabinetScreenAccessor();
            string strVersion;
            long lRow, lCol;
            AccessDatabaseType dbType;
            // dBInfonum is used as an index into the list items, and that item's Tag gives the
            // owning DBInfo.
            DBInfo dBInfo = (DBInfo)listView_DatabaseInfo.Items[searchResultOK[index].dBInfonum].Tag;
            List<Nova.Correct.Application.CainetCorrectInfo> lstCabinetCoInfo = new List<Nova.Correct.Application.CainetCorrectInfo>();
            // Each sub-file is opened with the password from GetDBOper, and all its cabinets are
            // collected before the file is closed and the next one is opened.
            for (int i = 0; i < dBInfo.subFilePath.Count; i++)
            {
                string password = "";
                dboper = GetDBOper(dBInfo.subFilePath[i], out password);

                dboper.LoadDatabase(dBInfo.subFilePath[i], password, out strVersion, out lRow, out lCol, out dbType);

                List<Nova.Correct.Application.CainetCorrectInfo> cabinetInfo;
                dboper.GetAllCabinet(out cabinetInfo);
                for (int n = 0; n < cabinetInfo.Count; n++)
                {
                    lstCabinetCoInfo.Add(cabinetInfo[n]);
                }
                dboper.CloseDatabase();
            }
            bool isFind = false;
            // Names are compared exactly and case-sensitively, and the grid value was trimmed
            // beforehand.
            for (int i = 0; i < lstCabinetCoInfo.Count; i++)
            {
                if (cabinetName == lstCabinetCoInfo[i].CabinetName)
                {
                    isFind = true;
                }
            }
            if (!isFind)
            {               
                ShowMessage(str_CabinetDelete, str_Tips);
                return;
            }

            SaveFileDialog saveFileDlg = new SaveFileDialog();
            saveFileDlg.Title = str_ExportCoef;
            saveFileDlg.Filter = str_CabCoefFilter;//.CabCoef
            if (saveFileDlg.ShowDialog() == DialogResult.OK)
            {
                // Refuses a target equal to the source database path; both paths are trimmed and
                // compared case-sensitively.
                if (saveFileDlg.FileName.Trim() == dBInfo.path.Trim())
                {
                   
                    ShowMessage(str_SameTargetFile, str_Tips);
                    return;
                }
                // Only the exact extension ".CabCoef" is accepted.
                if (Path.GetExtension(saveFileDlg.FileName) != ".CabCoef")
                {
                    ShowMessage(str_ErrorExtensionTip, str_Tips);
                    return;
                }
                if (File.Exists(saveFileDlg.FileName))
                {
                    try
                    {
                        File.Delete(saveFileDlg.FileName);
                    }
                    catch
                    { 
                        ShowMessage(str_FileBusy, str_Tips);
                        return;
                    }               
                }              
                ///////多线程导出一体化系数
                _isExit = false;
                // ExportOneCabinet receives the target file, the row index, the owning DBInfo and
                // the cabinet name packed into an ExportObj.
                othread = new Thread(ExportOneCabinet); //创建线程
                ExportObj expObj = new CommonDataType.ExportObj();
                expObj.Target = saveFileDlg.FileName;
                int number = this.dataGridView_SearchResult.SelectedRows[0].Index;
                expObj.Number = index;
                expObj.Dbinfo = (DBInfo)listView_DatabaseInfo.Items[searchResultOK[number].dBInfonum].Tag;
                expObj.CabinetName = cabinetName;
                object obj = expObj;
                othread.Start(obj);
                ShowProcessingTextDialog(str_ExportCoefing, true);
            }
        }
    }
}
