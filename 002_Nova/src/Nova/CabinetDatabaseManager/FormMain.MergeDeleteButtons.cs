/*
 * Merges the selected cabinet databases into a new .NCPro file, deletes one cabinet found by a
 * search, exports a database's cabinets to an .xls file, confirms closing, and keeps the three
 * count boxes valid. A merge first checks the selection, then reads every cabinet through the
 * shared OriginalAccesser field and finds cabinet names that appear more than once. It lets
 * frm_SameTips choose copies to delete or modify, and after the save dialog it removes the chosen
 * copies from their source files. It then hands a MergeStruct to MergeCoef or MergeAll on the
 * othread thread. Export also runs on othread, and both paths clear _isExit before starting it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using Nova.Database;
using Nova.Correct.Base;
using Nova.Correct.Application;
using Nova.Windows.Forms;

namespace Nova.CabinetDatabaseManager
{
    public partial class FormMain : Form
    {
        //合并数据库
        private void button_Merge_Click(object sender, EventArgs e)
        {
            // Maps each sub-database path listed by a selected .NCPro to that .NCPro's name plus
            // extension; when two .NCPro items list the same path, the first one keeps it.
            Dictionary<string, string> hadNCProDB = new Dictionary<string, string>(); //包含在文件数据库中的子数据库文件的路径
            for (int i = 0; i < listView_DatabaseInfo.SelectedItems.Count; i++)
            {
                CommonDataType.DBInfo info = listView_DatabaseInfo.SelectedItems[i].Tag as CommonDataType.DBInfo;
                if (info.DBType == ".NCPro")
                {
                    for (int j = 0; j < info.subFilePath.Count; j++)
                    {
                        if (!hadNCProDB.ContainsKey(info.subFilePath[j]))
                        {
                            hadNCProDB.Add(info.subFilePath[j], info.DBName + info.DBType);
                        }
                    }
                }
            }
            // If any selected item is itself one of those sub-files, the merge stops before
            // anything is loaded, with a message naming that item and the .NCPro that holds it.
            if (hadNCProDB.Count != 0)
            {
                for (int i = 0; i < listView_DatabaseInfo.SelectedItems.Count; i++)
                {
                    CommonDataType.DBInfo newinfo = listView_DatabaseInfo.SelectedItems[i].Tag as CommonDataType.DBInfo;
                    string singlePath = newinfo.path;
                    foreach (var item in hadNCProDB.Keys)
                    {
                        if (singlePath == item)
                        {
                            ShowMessage(str_DB + newinfo.DBName + newinfo.DBType + str_NCProInclude + hadNCProDB[item] + "”！",str_Tips);
                            return;
                        }
                    }
                }
            }
            // For a full merge, the selected databases are split by their isOriginal flag, and a
            // selection that holds at least one of each kind is refused.
            if (radioButton_MergeTotal.Checked)
            {
                List<string> same1 = new List<string>();
                List<string> same2 = new List<string>();
                for (int i = 0; i < listView_DatabaseInfo.SelectedItems.Count; i++)
                {
                    CommonDataType.DBInfo newinfo = listView_DatabaseInfo.SelectedItems[i].Tag as CommonDataType.DBInfo;
                    if (newinfo.isOriginal)
                    {
                        same2.Add(newinfo.DBName + newinfo.DBType);
                    }
                    else
                    {
                        same1.Add(newinfo.DBName + newinfo.DBType);
                    }
                }
                if (same1.Count != 0 && same2.Count != 0)
                {
                    string same1Name = "";
                    string same2Name = "";
                    if (same1.Count == 1)
                    {
                        same1Name = same1[0];
                    }
                    else
                    {
                        same1Name = same1[0];
                        for (int i = 1; i < same1.Count; i++)
                        {
                            same1Name += "," + same1[i];
                        }
                    }
                    if (same2.Count == 1)
                    {
                        same2Name = same2[0];
                    }
                    else
                    {
                        same2Name = same2[0];
                        for (int i = 1; i < same2.Count; i++)
                        {
                            same2Name += "," + same2[i];
                        }
                    }
                    ShowMessage(str_OldAndNew, str_Tips);
                    return;
                }
            }
            // Stays empty unless the clash dialog returns modifications; it reaches the worker as
            // Modify.
            List<frm_SameTips.ModifyCabinetName> everRows = new List<frm_SameTips.ModifyCabinetName>();
            // Likewise empty with no clash; the cabinets picked for deletion leave their source
            // databases only once the save dialog below is confirmed.
            List<frm_SameTips.DeleteCabinetName> deleteRows = new List<frm_SameTips.DeleteCabinetName>();
            // Keyed by the selected item's own path; for a .NCPro the value gathers the cabinets
            // of all its sub-files, so clashes are found per selected database, not per sub-file.
            Dictionary<string, List<Correct.Application.CainetCorrectInfo>> dicCainetInfo = new Dictionary<string, List<Correct.Application.CainetCorrectInfo>>();
            for (int i = 0; i < listView_DatabaseInfo.SelectedItems.Count; i++)
            {
                CommonDataType.DBInfo newinfo = listView_DatabaseInfo.SelectedItems[i].Tag as CommonDataType.DBInfo;
                if (newinfo.DBType == ".NCPro")
                {
                    string AccessdbPath = "";
                    List<Correct.Application.CainetCorrectInfo> allAllCabinets = new List<Correct.Application.CainetCorrectInfo>();
                    // Each sub-file is opened, read and closed in turn through OriginalAccesser;
                    // the out value from GetDBOper is passed straight on to LoadDatabase as its
                    // second argument.
                    for (int j = 0; j < newinfo.subFilePath.Count; j++)
                    {
                        OriginalAccesser = GetDBOper(newinfo.subFilePath[j], out AccessdbPath);
                        CabinetDBOperateResType types = OriginalAccesser.LoadDatabase(newinfo.subFilePath[j], AccessdbPath, out description, out col, out row, out type);
                        // One sub-file that fails to load stops the whole merge; nothing has been
                        // written yet at this point.
                        if (types != CabinetDBOperateResType.CABINET_OK_CABINET)
                        {
                            ShowMessage(str_NCProDelete, str_Tips);
                            OriginalAccesser.CloseDatabase();
                            return;
                        }
                        List<Correct.Application.CainetCorrectInfo> allCabinets;
                        OriginalAccesser.GetAllCabinet(out allCabinets);
                        OriginalAccesser.CloseDatabase();
                        if (allCabinets.Count != 0 && allCabinets != null)
                        {
                            for (int a = 0; a < allCabinets.Count; a++)
                            {
                                allAllCabinets.Add(allCabinets[a]);
                            }
                        }
                    }
                    // A .NCPro whose sub-files hold no cabinet between them also stops the merge.
                    if (allAllCabinets.Count == 0)
                    {
                        ShowMessage(newinfo.DBName + newinfo.DBType + str_NoSucceed, str_Tips);
                        return;
                    }
                    if (!dicCainetInfo.ContainsKey(newinfo.path))
                    {
                        dicCainetInfo.Add(newinfo.path, allAllCabinets);
                    }
                }
                else
                {
                    // A plain database is read in one pass, and here the cabinet count alone
                    // decides whether the merge goes on.
                    string AccessdbPath = "";
                    OriginalAccesser = GetDBOper(newinfo.path, out AccessdbPath);
                    CabinetDBOperateResType type = OriginalAccesser.LoadDatabase(newinfo.path, AccessdbPath, out description, out col, out row, out this.type);
                    List<Correct.Application.CainetCorrectInfo> allCabinets;
                    OriginalAccesser.GetAllCabinet(out allCabinets);
                    OriginalAccesser.CloseDatabase();
                    if (allCabinets.Count == 0 || allCabinets == null)
                    {
                        ShowMessage(newinfo.DBName + newinfo.DBType + str_NoSucceed, str_Tips);
                        return;
                    }
                    if (!dicCainetInfo.ContainsKey(newinfo.path))
                    {
                        dicCainetInfo.Add(newinfo.path, allCabinets);
                    }
                }
            }
            #region 拆分数据库
            // Builds fileDiffPath, which maps each cabinet name to the selected paths it occurs
            // in, with one entry per occurrence. Example: "A" in db1 and in db2 gives [db1, db2],
            // and a name met twice inside db1 alone gives [db1, db1]. The first sighting creates
            // the list, so the else branch always finds the key and appends to it.
            List<string> mergedCabinetName = new List<string>();
            Dictionary<string, List<string>> fileDiffPath = new Dictionary<string, List<string>>();
            foreach (string path in dicCainetInfo.Keys)
            {
                for (int i = 0; i < dicCainetInfo[path].Count; i++)
                {
                    //如果该柜名没有
                    if (!mergedCabinetName.Contains(dicCainetInfo[path][i].CabinetName))
                    {
                        mergedCabinetName.Add(dicCainetInfo[path][i].CabinetName);
                        if (!fileDiffPath.ContainsKey(dicCainetInfo[path][i].CabinetName))
                        {
                            List<string> listDiffPath = new List<string>();
                            listDiffPath.Add(path);
                            if (!fileDiffPath.ContainsKey(dicCainetInfo[path][i].CabinetName))
                            {
                                fileDiffPath.Add(dicCainetInfo[path][i].CabinetName, listDiffPath);
                            }
                        }
                    }
                    else
                    {
                        if (!fileDiffPath.ContainsKey(dicCainetInfo[path][i].CabinetName))
                        {
                            List<string> listDiffPath = new List<string>();
                            listDiffPath.Add(path);
                            if (!fileDiffPath.ContainsKey(dicCainetInfo[path][i].CabinetName))
                            {
                                fileDiffPath.Add(dicCainetInfo[path][i].CabinetName, listDiffPath);
                            }
                        }
                        else
                        {
                            fileDiffPath[dicCainetInfo[path][i].CabinetName].Add(path);
                        }
                    }
                }
            }
            // The keys are copied so entries can be removed from fileDiffPath while a different
            // dictionary is enumerated; the lists themselves are shared, not copied.
            Dictionary<string, List<string>> dicDiffPath = new Dictionary<string, List<string>>();
            foreach (var item in fileDiffPath.Keys)
            {
                dicDiffPath[item] = fileDiffPath[item];
            }
            // A name seen only once is no clash and drops out, so every remaining name has at
            // least two entries.
            foreach (var item in dicDiffPath.Keys)
            {
                if (dicDiffPath[item].Count == 1)
                {
                    fileDiffPath.Remove(item);
                }
            }
            // The clash dialog handles at most two clashing names; three or more stop the merge
            // with a request to rename first.
            if (fileDiffPath.Count > 2)
            {
                ShowMessage(str_DBsRename, str_Tips);
                return;
            }
            if (fileDiffPath.Count != 0)
            {
                foreach (var item in fileDiffPath.Keys)
                {
                    // A name with more than two entries, for example one found in three databases,
                    // also stops the merge.
                    if (fileDiffPath[item].Count > 2)
                    {
                        ShowMessage(str_CabinetID + item.Trim() + str_InTwoDBs, str_Tips);
                        return;
                    }
                }
                // The dialog gets the clash map and returns the copies to delete, each as a
                // database path plus a cabinet name, and the copies to modify.
                frm_SameTips formSameTips = new frm_SameTips();
                formSameTips.IsEnglish = _isEnglish;
                formSameTips.SameName = fileDiffPath;
                formSameTips.StartPosition = FormStartPosition.CenterParent;
                if (formSameTips.ShowDialog() == DialogResult.OK)
                {
                    if (formSameTips.DeletaInfo != null)
                    {
                        deleteRows = formSameTips.DeletaInfo;
                    }
                    if (formSameTips.ModifyInfo != null)
                    {
                        everRows = formSameTips.ModifyInfo;
                    }
                }
                // Cancel ends the merge; any other result except OK goes on with empty delete and
                // modify lists.
                if (formSameTips.DialogResult == DialogResult.Cancel)
                {
                    return;
                }
            }
            SaveFileDialog ofd = new SaveFileDialog();
            #endregion
            // If any selected database is marked FullFactoryTest, full merge is disabled and
            // coefficient-only is checked. This runs after the old/new check above and decides
            // which worker is started below.
            for (int i = 0; i < listView_DatabaseInfo.SelectedItems.Count; i++)
            {
                int index = listView_DatabaseInfo.SelectedItems[i].Index;
                CommonDataType.DBInfo deleInfo = listView_DatabaseInfo.SelectedItems[i].Tag as CommonDataType.DBInfo;
                if (deleInfo.isFull == Nova.Database.IsFull.FullFactoryTest)
                {
                    this.radioButton_MergeTotal.Enabled = false;
                    this.radioButton_CoefOnly.Checked = true;
                }
            }

            // Nothing is written unless a target is confirmed, and the extension must equal
            // ".NCPro" exactly, case included.
            ofd.Filter = str_NCProFilter;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                string path = ofd.FileName;

                if (Path.GetExtension(path) != ".NCPro")
                {
                    ShowMessage(str_ErrorExtensionTip, str_Tips);
                    return;
                }

                string password = "";
                string deleDescription;
                long deleCol;
                long deleRow;
                AccessDatabaseType deleType;
                // These deletions are written to the source database files before the merge
                // starts, so a later merge failure does not bring the deleted cabinets back.
                for (int z = 0; z < deleteRows.Count; z++)
                {
                    // A deletion is applied to each selected database whose path equals the
                    // recorded one. cabinetsVSPath maps the cabinet name to the file that actually
                    // holds it, which for a .NCPro is one of its sub-files.
                    for (int i = 0; i < listView_DatabaseInfo.SelectedItems.Count; i++)
                    {
                        CommonDataType.DBInfo deleInfo = listView_DatabaseInfo.SelectedItems[i].Tag as CommonDataType.DBInfo;
                        if (deleteRows[z].DBNameDete == deleInfo.path)
                        {
                            string Name = deleteRows[z].CabinetNameDele;
                            ICabinetScreenAccessor Accesser = null;
                            Accesser = GetDBOper(deleInfo.cabinetsVSPath[Name], out password);
                            Accesser.LoadDatabase(deleInfo.cabinetsVSPath[Name], password, out deleDescription, out deleCol, out deleRow, out deleType);
                            Accesser.DeleteCabinetCoef(Name);
                            Accesser.CloseDatabase();
                        }
                    }

                }

                // Both collections are keyed by list-view index; dicIndexDB skips a repeated
                // index, while index keeps every entry.
                List<int> index = new List<int>();

                CommonDataType.DBInfo dbInfo = null;
                Dictionary<int, CommonDataType.DBInfo> dicIndexDB = new Dictionary<int, CommonDataType.DBInfo>();
                for (int i = 0; i < listView_DatabaseInfo.SelectedItems.Count; i++)
                {
                    index.Add(listView_DatabaseInfo.SelectedItems[i].Index);
                    dbInfo = listView_DatabaseInfo.SelectedItems[i].Tag as CommonDataType.DBInfo;
                    if (!dicIndexDB.ContainsKey( listView_DatabaseInfo.SelectedItems[i].Index))
                    {
                        dicIndexDB.Add(listView_DatabaseInfo.SelectedItems[i].Index, dbInfo);
                    }
                }
                // Thread.Start passes one argument, so everything the worker needs travels in this
                // one object.
                object o = new CommonDataType.MergeStruct { DbPath = ofd.FileName, SelectedIndex = index, Modify = everRows, SelectedDBInfo = dicIndexDB };
                // Cleared before a worker starts, as the export path below also does.
                _isExit = false;
                // The thread is started before the processing dialog is shown, and othread keeps
                // the reference to it.
                if (radioButton_CoefOnly.Checked)
                {
                    othread = new Thread(MergeCoef);
                    othread.Start(o);
                    ShowProcessingTextDialog(str_Mergeing, true);
                }

                // Full merge also requires the button to be enabled, so a selection that was
                // switched to coefficient-only above never reaches MergeAll.
                if (radioButton_MergeTotal.Enabled && radioButton_MergeTotal.Checked)
                {
                    othread = new Thread(MergeAll);
                    othread.Start(o);
                    ShowProcessingTextDialog(str_Mergeing, true);
                }
            }
        }

        //删除选择的相应巡检柜
        private void button_DeleteCabinet_Click(object sender, EventArgs e)
        {
            // Only the first selected grid row is acted on.
            if (dataGridView_SearchResult.SelectedRows.Count == 0)
            {
                ShowMessage(str_DeleteTip, str_Tips);
                return;
            }
            // The grid row index is also the index into searchResultOK, whose dBInfonum points at
            // the list-view item that owns the cabinet, so the grid and that list must stay in the
            // same order.
            int row = dataGridView_SearchResult.SelectedRows[0].Index;
            string cabName = dataGridView_SearchResult.SelectedRows[0].Cells["CabinetName"].Value.ToString().Trim();
            ICabinetScreenAccessor Accesser = new CabinetScreenAccessor();
            string description1;
            long col1;
            long row1;
            AccessDatabaseType type1;
            CommonDataType.DBInfo curInfo = listView_DatabaseInfo.Items[searchResultOK[row].dBInfonum].Tag as CommonDataType.DBInfo;
            List<Correct.Application.CainetCorrectInfo> allCabinets = new List<Correct.Application.CainetCorrectInfo>();
            string password = "";
            // Every sub-file of the owning database is read to confirm the cabinet is still there
            // before the user is asked; if it is not found, a message is shown and nothing
            // changes.
            for (int i = 0; i < curInfo.subFilePath.Count; i++)
            {
                Accesser = GetDBOper(curInfo.subFilePath[i], out password);
                Accesser.LoadDatabase(curInfo.subFilePath[i], password, out description1, out row1, out col1, out type1);
                List<Correct.Application.CainetCorrectInfo> thisCabinets;
                Accesser.GetAllCabinet(out thisCabinets);
                for (int k = 0; k < thisCabinets.Count; k++)
                {
                    allCabinets.Add(thisCabinets[k]);
                }
                Accesser.CloseDatabase();
            }
            bool hadSignCabinet = false;
            for (int n = 0; n < allCabinets.Count; n++)
            {
                if (cabName == allCabinets[n].CabinetName)
                {
                    hadSignCabinet = true;
                }
            }
            if (!hadSignCabinet)
            {
                ShowMessage(str_CabinetDelete, str_Tips);
                return;
            }

            if (CustomMessageBox.ShowCustomMessageBox(this, str_ConfirmDelete, str_Tips, MessageBoxButtons.YesNo,
                    Nova.Windows.Forms.MessageBoxIconType.Question) == DialogResult.Yes)
            {
                // The delete touches only the file that cabinetsVSPath maps this cabinet name to.
                Accesser = GetDBOper(curInfo.cabinetsVSPath[cabName], out password);
                string dbPath = curInfo.cabinetsVSPath[cabName];
                Accesser.LoadDatabase(dbPath, password, out description1, out col1, out row1, out type1);
                Accesser.DeleteCabinetCoef(cabName);
                Accesser.CloseDatabase();

                // A list-view item must be selected here; ShowBaseInfo redraws that item's details
                // after _isModify is set.
                int curItems = listView_DatabaseInfo.SelectedItems[0].Index;
                _isModify = true;
                ShowBaseInfo(curItems);
                // Removes the entry at the deleted row; i equals row only once, so exactly one
                // entry goes.
                for (int i = 0; i < searchResultOK.Count; i++)
                {
                    if (i == row)
                    {
                        searchResultOK.Remove(searchResultOK[i]);
                    }
                }
                // The grid is rebuilt from the remaining results rather than trimmed by one row,
                // and the first row is selected again so a row stays selected.
                int CabTotalCount = searchResultOK.Count;
                dataGridView_SearchResult.Rows.Clear();
                if (CabTotalCount != 0)
                {
                    dataGridView_SearchResult.Rows.Add(CabTotalCount);

                    for (int i = 0; i < CabTotalCount; i++)
                    {
                        dataGridView_SearchResult.Rows[i].Cells["CabinetName"].Value = searchResultOK[i].CabinetName.Trim();
                        dataGridView_SearchResult.Rows[i].Cells["DBName"].Value = searchResultOK[i].DBName.ToString();
                        dataGridView_SearchResult.Rows[i].Cells["Rows"].Value = searchResultOK[i].Row;
                        dataGridView_SearchResult.Rows[i].Cells["Cols"].Value = searchResultOK[i].Col;
                        dataGridView_SearchResult.Rows[i].Cells["CorrectTime"].Value = searchResultOK[i].LastCorrectTime;
                    }

                    this.dataGridView_SearchResult.Rows[0].Selected = true;
                }

                // Dropping the name keeps the map in step with the file; export refuses a database
                // whose map has become empty.
                curInfo.cabinetsVSPath.Remove(cabName);
                // Other forms learn of the change through a "deletecabinet" message sent via
                // _formMessage.
                MessageParam param = new MessageParam();
                param.SendInfo = "deletecabinet";
                _formMessage.SendMessage("frmMessageReceived", param);
                ShowMessage(str_DeleteOK, str_Tips);
            }
        }

        //导出数据到EXCEL
        #region 导出数据到EXCEL

        private void button_ExportGuns_Click(object sender, EventArgs e)
        {
            // Exactly one selected item is required; otherwise the click does nothing.
            if (listView_DatabaseInfo.SelectedItems == null || listView_DatabaseInfo.SelectedItems.Count == 0 || listView_DatabaseInfo.SelectedItems.Count != 1) return;

            CommonDataType.DBInfo info = listView_DatabaseInfo.SelectedItems[0].Tag as CommonDataType.DBInfo;
            // The database file must exist on disk, and for a .NCPro so must each sub-file; one
            // missing file stops the export.
            if (!File.Exists(info.path))
            {
                ShowMessage(str_DBDelete, str_Tips);
                return;
            }
            if (info.DBType == ".NCPro")
            {
                for (int i = 0; i < info.subFilePath.Count; i++)
                {
                    if (!File.Exists(info.subFilePath[i]))
                    {
                        ShowMessage(str_NCProDelete, str_Tips);
                        return;
                    }
                }
            }
            bool istrue = isExcelInstalled();
            if (!istrue)
            {
                ShowMessage(str_NoExcelTips, str_Tips);
                return;
            }
            // A database with nothing in its cabinetsVSPath map has nothing to export.
            if (info.cabinetsVSPath.Count == 0)
            {
                ShowMessage(str_NoSuccedCabinet, str_Tips);
                return;
            }
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Title = str_ExportGunsTitle;
            // The extension check below is exact, so a target ending in ".XLS" is refused.
            sfd.Filter = "xls|*.xls";
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                string savePath = sfd.FileName;
                if (Path.GetExtension(savePath) != ".xls")
                {
                    ShowMessage(str_ErrorExtensionTip, str_Tips);
                    return;
                }
                // An existing target file is deleted first; if File.Delete throws, for example
                // because the workbook is open, the export stops with a busy message.
                if (File.Exists(savePath))
                {
                    try
                    {
                        File.Delete(savePath);
                    }
                    catch
                    {
                        ShowMessage(str_FileBusy, str_Tips);
                        return;
                    }
                }

                // Both flags are cleared before ExportGuns starts on a new thread with the
                // database info and the target path; unlike the merge, no processing dialog is
                // opened here.
                ExportToExcel.IsCancel = false;
                _isExit = false;
                CommonDataType.ExportGunsObj obj = new CommonDataType.ExportGunsObj();
                obj.DatabaseInfo = info;
                obj.ExcelPath = savePath;
                othread = new Thread(ExportGuns);
                othread.Start(obj);
            }
        }
        /// 窗口退出事件
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing goes ahead only on Yes; No or Cancel sets e.Cancel and the form stays open.
            // On Yes the form disposes itself and Application.Exit ends the message loop.
            DialogResult result = CustomMessageBox.ShowCustomMessageBox(this, str_ConfirmClose, str_Tips, MessageBoxButtons.YesNo,
                Nova.Windows.Forms.MessageBoxIconType.Question);
            if (result == DialogResult.No || result == DialogResult.Cancel)
            {
                e.Cancel = true;
            }
            else
            {
                e.Cancel = false;
                Dispose(true);
                System.Windows.Forms.Application.Exit();
            }
        }
        #endregion

        #region 按文本框数值搜索

        /// <summary>
        /// Keeps the top-n box at a whole number from 1 up to the total shown in label_CabTotalNum.
        /// Example: with a total of 20, typing 25 shows a message and resets the box to 1, and
        /// typing 0 trips the lower check instead.
        /// </summary>
        private void textBox_Topn_TextChanged(object sender, EventArgs e)
        {
            int tenNum = 1;
            // Assigning Text raises TextChanged again, so an emptied box comes back into this
            // handler holding "1" and is checked once more.
            if (textBox_Topn.Text == "")
            {
                textBox_Topn.Text = tenNum.ToString();
                return;
            }
            try
            {
                int txt = Convert.ToInt32(textBox_Topn.Text.Trim());
                // Both bounds are tested separately; a value outside the range triggers only the
                // check it breaks.
                if ((txt) > Convert.ToInt32(label_CabTotalNum.Text.Trim()))
                {
                    ShowMessage(str_BeyongTotalNum, str_Tips);
                    textBox_Topn.Text = tenNum.ToString();
                }
                if (txt < 1)
                {
                    ShowMessage(str_NotUint, str_Tips);
                    textBox_Topn.Text = tenNum.ToString();
                }
            }
            catch
            {
                ShowMessage(str_InputNumbers, str_Tips);
                textBox_Topn.Text = tenNum.ToString();
            }
        }

        /// <summary>
        /// Applies the same rule as the top-n box to the bottom-n box: empty text becomes 1, and
        /// values above the total or below 1 are reset to 1.
        /// </summary>
        private void textBox_Bottomn_TextChanged(object sender, EventArgs e)
        {
            int tenNum = 1;
            if (textBox_Bottomn.Text == "")
            {
                textBox_Bottomn.Text = tenNum.ToString();
                return;
            }
            try
            {
                int txt = Convert.ToInt32(textBox_Bottomn.Text.Trim());
                // The upper bound is read from the label each time, so it follows the current
                // total.
                if ((txt) > Convert.ToInt32(label_CabTotalNum.Text.Trim()))
                {
                    ShowMessage(str_BeyongTotalNum, str_Tips);
                    textBox_Bottomn.Text = tenNum.ToString();
                }
                if (txt < 1)
                {
                    ShowMessage(str_NotUint, str_Tips);
                    textBox_Bottomn.Text = tenNum.ToString();
                }
            }
            catch
            {
                ShowMessage(str_InputNumbers, str_Tips);
                textBox_Bottomn.Text = tenNum.ToString();
            }
        }

        /// <summary>
        /// Applies the same rule again to the random-n box, with the same reset to 1 and the same
        /// messages.
        /// </summary>
        private void textBox_Randomn_TextChanged(object sender, EventArgs e)
        {
            int tenNum = 1;
            if (textBox_Randomn.Text == "")
            {
                textBox_Randomn.Text = tenNum.ToString();
                return;
            }
            try
            {
                int txt = Convert.ToInt32(textBox_Randomn.Text.Trim());
                // A value equal to the total passes, so 20 out of 20 is kept.
                if ((txt) > Convert.ToInt32(label_CabTotalNum.Text.Trim()))
                {
                    ShowMessage(str_BeyongTotalNum, str_Tips);
                    textBox_Randomn.Text = tenNum.ToString();
                }
                if (txt < 1)
                {
                    ShowMessage(str_NotUint, str_Tips);
                    textBox_Randomn.Text = tenNum.ToString();
                }
            }
            catch
            {
                ShowMessage(str_InputNumbers, str_Tips);
                textBox_Randomn.Text = tenNum.ToString();
            }
        }
        #endregion
    }
}
