/*
 * Loads cabinet database files into the main form and prepares the form's controls, grids and tab
 * pages. Adding databases and an optional start-up path both start `LoadFiles` on a worker thread.
 * The UI thread then pumps messages until the worker sets `isFilesOK`, and only after that reads
 * the shared `dBInfo` and `notCabinet` lists. Once files are loaded, the list view is rebuilt
 * using the chosen grouping (time, resolution or type), one item is selected, the operation tab
 * pages are enabled, and `ShowBaseInfo` shows the selected database. The edge-coefficient grid is
 * filled from the public red, green and blue edge values, or with dashes when `_hasPublicEdge` is
 * false.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using System.Text.RegularExpressions;

using Nova.ColourGamut;
using Nova.Cabinet.ProjectManage;
using Nova.Correct.ComputeCommon;

using Nova.Correct.Log;
using Nova.Correct.ColorGamutInfo;
using Nova.Correct.RGBAreaDataOper;
using Nova.Correct.ComputePublicParam;
using Nova.Correct.QSICoefDataManage;


using Microsoft.Win32;
using Nova.Diagnostics;
using Nova.Database;
using Nova.Windows.Forms;

using Nova.LanguageFile.AutoFormLanguageFile; 

namespace Nova.CabinetDatabaseManager
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Adds one or more database files chosen by the user. It first resets the edge grid for
        /// the current edge mode, then asks whether to keep the current list, loads the files in
        /// the background, regroups the list view and selects an item whose base info is shown.
        /// </summary>
        private void ToolStripMenuItem_AddDB_Click(object sender, EventArgs e)
        {
            // Any exception while resetting the edge grid ends the handler silently, before the
            // save prompt or the file dialog appears.
            try
            {
                dataGridView_EdgeAdjust.Rows.Clear();
                // In public-edge mode the grid always gets exactly three rows, in red, green, blue
                // order, but only when at least one cabinet is listed in the edge cabinet combo
                // box.
                if (radioButton_EdgePublic.Checked && comboBox_EdgeCabinet.Items.Count != 0)
                {                                   
                    dataGridView_EdgeAdjust.Rows.Add(3);
                    // Public coefficients are shown with six decimals, so a coefficient of 1.02
                    // appears as "1.020000".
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
                        // With no public edge data, each coefficient cell shows "-" and the colour
                        // names still label the rows.
                        dataGridView_EdgeAdjust.Rows[0].Cells["Color1"].Value = str_redColor;
                        dataGridView_EdgeAdjust.Rows[0].Cells["Top1"].Value = "-";
                        dataGridView_EdgeAdjust.Rows[0].Cells["Bottom1"].Value = "-";
                        dataGridView_EdgeAdjust.Rows[0].Cells["Left1"].Value = "-";
                        dataGridView_EdgeAdjust.Rows[0].Cells["Right1"].Value = "-";
                             
                        dataGridView_EdgeAdjust.Rows[1].Cells["Color1"].Value = str_greenColor;
                        dataGridView_EdgeAdjust.Rows[1].Cells["Top1"].Value = "-";
                        dataGridView_EdgeAdjust.Rows[1].Cells["Bottom1"].Value ="-";
                        dataGridView_EdgeAdjust.Rows[1].Cells["Left1"].Value = "-";
                        dataGridView_EdgeAdjust.Rows[1].Cells["Right1"].Value = "-";
                        
                        dataGridView_EdgeAdjust.Rows[2].Cells["Color1"].Value = str_blueColoe;
                        dataGridView_EdgeAdjust.Rows[2].Cells["Top1"].Value = "-";
                        dataGridView_EdgeAdjust.Rows[2].Cells["Bottom1"].Value = "-";
                        dataGridView_EdgeAdjust.Rows[2].Cells["Left1"].Value ="-";
                        dataGridView_EdgeAdjust.Rows[2].Cells["Right1"].Value = "-";                        
                    }
                }
                // In self-edge mode the grid is refilled for the cabinet typed or selected in the
                // combo box; an empty or blank entry leaves the grid empty.
                if (radioButton_EdgeSelf.Checked)
                {
                    if (comboBox_EdgeCabinet.Text.Trim() != string.Empty)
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
                return;
            }

            if (listView_DatabaseInfo.Items.Count != 0)
            {
                // The dialog offers only Yes and No. Yes (and Cancel) keep the loaded databases,
                // so the new files are appended; any other answer falls to the default branch.
                DialogResult result = CustomMessageBox.ShowCustomMessageBox(this, str_IsSaveListViews, str_Tips, MessageBoxButtons.YesNo, MessageBoxIconType.Exclamation);
                switch (result)
                {
                    case DialogResult.Cancel:
                        {
                            break;
                        }
                    case DialogResult.Yes:
                        {
                            break;
                        }
                    // Discards every loaded database: the path list, the `dBInfo` list, and the
                    // list view's groups and items are all reset before new files are read.
                    default:
                        {

                            subFilePaths = new List<string>();
                            dBInfo = new List<CommonDataType.DBInfo>();
                            listView_DatabaseInfo.Groups.Clear();
                            listView_DatabaseInfo.Items.Clear();
                            break;
                        }
                }
            }

            // The list view is rebuilt with a single centred 500-pixel column on every call, so
            // repeated adds do not stack extra columns.
            listView_DatabaseInfo.View = View.Details;
            ColumnHeader ch = new ColumnHeader();
            ch.TextAlign = HorizontalAlignment.Center;
            ch.Text = str_DBList;
            ch.Width = 500;
            listView_DatabaseInfo.Columns.Clear();
            listView_DatabaseInfo.Columns.AddRange(new ColumnHeader[] { ch });


            OpenFileDialog odg = new OpenFileDialog();
            odg.Multiselect = true;
            odg.Filter = str_FilesFilter;
            odg.Title = str_addDB;
            if (odg.ShowDialog() == DialogResult.OK)
            {
                isFilesOK = false;
                // `LoadFiles` runs on a separate thread with the selected paths. The flag must be
                // cleared before the thread starts, or the wait loop below could exit at once.
                othread = new Thread(new ParameterizedThreadStart(LoadFiles));
                othread.Start(odg.FileNames);
                // Pumps UI messages every 10 ms until the worker reports completion, so the form
                // stays responsive without returning from the handler. `dBInfo` and `notCabinet`
                // are read only after this loop ends.
                while (!isFilesOK)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }

                CloseProcessingText();
                // Paths that failed to load are listed in a prompt dialog. Files skipped because
                // they were already loaded are not counted here.
                if (notCabinet.Count != 0)
                {
                    frm_Prompt _frmPrompt = new frm_Prompt()
                    {
                        IsEnglish = _isEnglish,
                        Lan = LanType,
                        Type = frm_Prompt.PromptType.notCabinetName,
                        PromptInfo = notCabinet,
                        StartPosition = FormStartPosition.CenterParent
                    };
                    _frmPrompt.ShowDialog();
                }

                // Stops only when every selected file was rejected. For example, 3 selected and 3
                // rejected returns here; 3 selected and 2 rejected continues and shows the one new
                // database.
                if (notCabinet.Count == odg.FileNames.Length)
                {
                    CloseProcessingText();
                    return;
                }

            }
            else
            {
                // When the dialog is cancelled and nothing is loaded, report controls are hidden
                // and tab pages 0 to 4 are disabled. An existing list is left as it is.
                if (listView_DatabaseInfo.Items.Count == 0)
                {
                    uC_BaseInfo_Report.Visible = false;
                    button_ExportGuns.Visible = false;
                    button_Report.Visible = false;

                    tabControl_OperateInfo.TabPages[0].Enabled = false;
                    tabControl_OperateInfo.TabPages[1].Enabled = false;
                    tabControl_OperateInfo.TabPages[2].Enabled = false;
                    tabControl_OperateInfo.TabPages[3].Enabled = false;
                    tabControl_OperateInfo.TabPages[4].Enabled = false;
                }
                CloseProcessingText();
                return;
            }

            // Nothing usable is loaded at all, so the list view is not rebuilt.
            if (dBInfo == null || dBInfo.Count == 0)
            {
                CloseProcessingText();
                return;
            }

            tabControl_OperateInfo.Visible = true;
            ListViewItem[] items = DBGroupByTime();
            listView_DatabaseInfo.Groups.Clear();
            int selIndex = 0;
            int index;
            // For time grouping, `selIndex` becomes the index of the first item that belongs to
            // the earliest `groupTime` entry having any item. The outer loop stops as soon as that
            // match is found.
            if (radioButton_Time.Checked)
            {
                items = DBGroupByTime();
                bool isbreak = false;
                for (int i = 0; i < groupTime.Length; i++)
                {
                    for (int j = 0; j < items.Length; j++)
                    {
                        if (groupTime[i] == items[j].Group)
                        {
                            selIndex = j;
                            isbreak = true;
                            break;
                        }
                    }
                    if (isbreak)
                    {
                        break;
                    }
                }

                // Groups are registered in `groupTime` order, and only entries matched by at least
                // one item are added, so empty time groups never appear.
                for (int j = 0; j < groupTime.Length; j++)
                {
                    for (int i = 0; i < items.Length; i++)
                    {
                        if (groupTime[j] == items[i].Group)
                        {
                            listView_DatabaseInfo.Groups.Add(groupTime[j]);
                        }
                    }
                }

            }

            // Resolution and type grouping take each item's own group and select the first item.
            if (radioButton_Resolution.Checked)
            {
                items = DBGroupByResolution();
                selIndex = 0;
                for (int j = 0; j < items.Length; j++)
                {
                    listView_DatabaseInfo.Groups.Add(items[j].Group);
                }
            }
            if (radioButton_Type.Checked)
            {
                items = DBGroupByType();
                selIndex = 0;
                for (int j = 0; j < items.Length; j++)
                {
                    listView_DatabaseInfo.Groups.Add(items[j].Group);
                }
            }

            // Items replace the list contents entirely. The groups registered above must already
            // be in place for the items to show under them.
            listView_DatabaseInfo.Items.Clear();
            listView_DatabaseInfo.Items.AddRange(items);

            // If the list holds exactly the new items, the computed `selIndex` is selected;
            // otherwise the last item is selected. Either way, the luminance analysis cabinet and
            // its results are cleared.
            if (listView_DatabaseInfo.Items.Count == items.Length)
            {
                listView_DatabaseInfo.Items[selIndex].Selected = true;
                comboBox_LumCabinet.Text = "";
                uC_CabinetLumAnalysis1.ClearInfo();
            }
            else
            {
                index = listView_DatabaseInfo.Items.Count;
                listView_DatabaseInfo.Items[index - 1].Selected = true;
                comboBox_LumCabinet.Text = "";
                uC_CabinetLumAnalysis1.ClearInfo();
            }
            // The report controls are shown, the selection and search grids are emptied, tabs 0 to
            // 3 are enabled and tab 4 stays disabled.
            uC_BaseInfo_Report.Visible = true;
            button_Report.Visible = true;
            button_ExportGuns.Visible = true;
            dataGridView_SelectedDB.Rows.Clear();
            dataGridView_SearchResult.Rows.Clear();
            tabControl_OperateInfo.TabPages[0].Enabled = true;
            tabControl_OperateInfo.TabPages[1].Enabled = true;
            tabControl_OperateInfo.TabPages[2].Enabled = true;
            tabControl_OperateInfo.TabPages[3].Enabled = true;
            tabControl_OperateInfo.TabPages[4].Enabled = false;
            // Relies on the selection made just above; `SelectedItems[0]` would throw if no item
            // were selected.
            int selIndex2 = listView_DatabaseInfo.SelectedItems[0].Index;
            ShowBaseInfo(selIndex2);
        }

        
        /// <summary>
        /// Worker-thread body that reads each given path into `dBInfo`, records failures in
        /// `notCabinet`, and sets `isFilesOK` when done so the waiting UI thread can continue.
        /// </summary>
        private void LoadFiles(object obj)
        {
            ShowProcessingTextDialog(str_LoadFolder, false);
            notCabinet.Clear();
            string dirPath;
            string[] filePaths = null;
            // Accepts one path as a string (the start-up case) or several as a string array (the
            // dialog case); any other argument type ends the method immediately.
            if (obj is string)
            {
                filePaths = new string[1];
                filePaths[0] = obj as string;
            }
            else if (obj is string[])
            {
                filePaths = obj as String[];
            }
            else
            {
                return;
            }

            for (int ii = 0; ii < filePaths.Length; ii++)
            {
                dirPath = filePaths[ii].ToString().Trim();
                bool isExist = false;
                // A path equal to one already in `dBInfo` is skipped. It is neither reloaded nor
                // reported in `notCabinet`.
                if (dBInfo.Count != 0)
                {
                    for (int i = 0; i < dBInfo.Count; i++)
                    {
                        if (dirPath == dBInfo[i].path)
                        {
                            isExist = true;
                        }

                    }
                }

                if (!isExist)
                {
                    CommonDataType.DBInfo db;
                    // `GetOneDBInfo` fills `db` from the file. Only a `normal` result adds it;
                    // every other result marks the path as not a cabinet database.
                    CabinetDBOperateResType opResult = GetOneDBInfo(new CommonDataType.DBInfo(), dirPath, out db);
                    if (opResult == CabinetDBOperateResType.normal)
                    {
                        dBInfo.Add(db);
                    }
                    else
                    {
                        notCabinet.Add(dirPath);
                    }

                    #region 加载单项目有异常

                    // When a single file fails with `projectError`, the worker signals completion
                    // first, then shows a message and stops. With several files, a project error
                    // is just recorded in `notCabinet` and the loop continues.
                    if ((filePaths.Length == 1) && (opResult == CabinetDBOperateResType.projectError))
                    {
                        isFilesOK = true;
                        ShowMessage(str_NCProDelete, str_Tips);
                        CloseProcessingText();
                        return;
                    }
                    #endregion
                }


            }

            // Setting the flag releases the UI thread's wait loop. Both threads then call
            // `CloseProcessingText`.
            isFilesOK = true;
            CloseProcessingText();
        }

        /// <summary>
        /// Redraws the tab controls after a resize by briefly switching the coefficient tab control
        /// to another page and back.
        /// </summary>
        private void FormMain_SizeChanged(object sender, EventArgs e)
        {
            tabControl_OperateInfo.Refresh();
            int _curSel = tabControl_CoefAdjust.SelectedIndex;
            Random _ran = new Random();
            int _ranInt = 0;
            // Picks a random page index from 0 to 3 that differs from the current one, trying up
            // to 100 times. If every try matches, the switch below changes nothing.
            for (int i = 0; i < 100; i++)
            {
                _ranInt = _ran.Next(0, 4);
                if (_ranInt != _curSel)
                {
                    break;
                }
            }
            // Moving to another page and then restoring the original selection makes the control
            // redraw the current page; the user ends on the same tab.
            tabControl_CoefAdjust.SelectedIndex = _ranInt;
            tabControl_CoefAdjust.SelectedIndex = _curSel;
            tabControl_CoefAdjust.Invalidate();
            tabControl_OperateInfo.Invalidate();
        }


        /// <summary>
        /// Initial form setup: fonts, language resources, default gamut targets, exception
        /// handlers, default control states, and an optional database loaded from `folderPath`.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            // Applies the same 9-point font to the form, its top-level controls, the coefficient
            // tab pages, `groupBox3` and its children, and the public edge label.
            this.Font = new Font("宋体", 9F);
            foreach (System.Windows.Forms.Control c in this.Controls)
            {
                c.Font = new Font("宋体", 9F);
            }

            foreach (System.Windows.Forms.Control c in tabControl_CoefAdjust.Controls)
            {
                c.Font = new Font("宋体", 9F);
            }

            foreach (System.Windows.Forms.Control c in groupBox3.Controls)
            {
                c.Font = new Font("宋体", 9F);
            }
            label_publicEdge.Font = new Font("宋体", 9F);
            groupBox3.Font = new Font("宋体", 9f);
            // The language resource path is built from the application start-up folder. The same
            // file feeds the error notice table, the adjustment-target control and the custom
            // message box.
            string fileName = Path.Combine(Application.StartupPath, "lan\\frm_Main.zh-CN.resources");
            this._exceptFormLangHash = new Hashtable();
            Nova.Resource.Language.MultiLanguageUtils.ReadLanguageResource(fileName, "Form_ErrorNotice", out this._exceptFormLangHash);
            ucAdjustmentTarget1.ReloadLanguage(fileName);
            CustomMessageBox.LangFileName = fileName;
            CustomMessageBox.WindowFont = new Font("宋体", 9F);

            // If the last tab page is named `uC_ProjectCombine`, it is removed, so later
            // index-based tab access refers to the remaining pages.
            if (tabControl_OperateInfo.TabPages.Count > 0)
            {
                string name = tabControl_OperateInfo.TabPages[tabControl_OperateInfo.TabPages.Count - 1].Name;
                if ("uC_ProjectCombine".Equals(name))
                {
                    tabControl_OperateInfo.TabPages.RemoveAt(tabControl_OperateInfo.TabPages.Count - 1);
                }
            }

            // Applies the saved language. Only the Korean check ignores case. Any exception,
            // including one from a null `strLan`, is swallowed so loading continues.
            try
            {
                if (strLan == "zh-CN")
                    ToolStripMenuItem_Ch_Click(sender, e);
                else if (strLan == "en")
                    ToolStripMenuItem_Eng_Click(sender, e);
                else if (strLan.ToLower() == "ko-kr")
                    ToolStripMenuItem_KoKR_Click(sender, e);
            }
            catch (Exception)
            {
            }

            // The luminance, normal-colour and bin-colour targets all start with the same nine
            // red, green and blue `Cx`, `Cy` and `Lum` values.
            targetGamutInfo_Lum.RCx = 0.690f;
            targetGamutInfo_Lum.RCy = 0.320f;
            targetGamutInfo_Lum.RLum = 780.000f;
            targetGamutInfo_Lum.GCx = 0.170f;
            targetGamutInfo_Lum.GCy = 0.740f;
            targetGamutInfo_Lum.GLum = 1400.000f;
            targetGamutInfo_Lum.BCx = 0.130f;
            targetGamutInfo_Lum.BCy = 0.080f;
            targetGamutInfo_Lum.BLum = 270.000f;

            targetGamutInfo_NormalColor.RCx = 0.690f;
            targetGamutInfo_NormalColor.RCy = 0.320f;
            targetGamutInfo_NormalColor.RLum = 780.000f;
            targetGamutInfo_NormalColor.GCx = 0.170f;
            targetGamutInfo_NormalColor.GCy = 0.740f;
            targetGamutInfo_NormalColor.GLum = 1400.000f;
            targetGamutInfo_NormalColor.BCx = 0.130f;
            targetGamutInfo_NormalColor.BCy = 0.080f;
            targetGamutInfo_NormalColor.BLum = 270.000f;

            targetGamutInfo_BinColor.RCx = 0.690f;
            targetGamutInfo_BinColor.RCy = 0.320f;
            targetGamutInfo_BinColor.RLum = 780.000f;
            targetGamutInfo_BinColor.GCx = 0.170f;
            targetGamutInfo_BinColor.GCy = 0.740f;
            targetGamutInfo_BinColor.GLum = 1400.000f;
            targetGamutInfo_BinColor.BCx = 0.130f;
            targetGamutInfo_BinColor.BCy = 0.080f;
            targetGamutInfo_BinColor.BLum = 270.000f;

            // The measured gamut uses the same `Cx` and `Cy` values as the targets but larger
            // `Lum` values (900, 1800 and 300 against 780, 1400 and 270).
            Nova.Control.Correct.AdjustmentTarget.TargetGamutInfo targetInfo = new Nova.Control.Correct.AdjustmentTarget.TargetGamutInfo();
            targetInfo.RCx = 0.69f;
            targetInfo.RCy = 0.32f;
            targetInfo.RLum = 900f;
            targetInfo.GCx = 0.17f;
            targetInfo.GCy = 0.74f;
            targetInfo.GLum = 1800f;
            targetInfo.BCx = 0.13f;
            targetInfo.BCy = 0.08f;
            targetInfo.BLum = 300f;
            ucAdjustmentTarget1.MeasureGamutInfo = targetInfo;

            // The target shown comes from the current correction mode, and the control stays
            // disabled until enabled elsewhere.
            ucAdjustmentTarget1.TargetGamutInfo = getTargetValueByCorrectMode();
            ucAdjustmentTarget1.Enabled = false;
            ucAdjustmentTarget1.AutoScaleMode = AutoScaleMode.None;

            // The non-UI handler is initialised before both events are subscribed, so unhandled
            // exceptions on worker threads and on the UI thread reach this form.
            ExceptionHandle.InitializeNonUIUnhandledExceptionHandler();
            ExceptionHandle.NonUIExceptionEvent += OnNonUIException;
            ExceptionHandle.UIExceptionEvent += OnUIException;
            // The ratio label shows `(value + 80) / 100`; the starting value 20 gives "1.00".
            trackBar_TotalRatio.Value = 20;
            double m = (trackBar_TotalRatio.Value + 80) / 100.000;
            label_ratio.Text = m.ToString("f2");
            // These default radio and check selections fire their change handlers, so the
            // dependent controls start in matching states.
            radioButton_Time.Checked = true;
            radioButton_SimulateAll.Checked = true;
            radioButton_Searchnow.Checked = true;
            radioButton_CoefOnly.Checked = true;
            radioButton_MergeTotal.Checked = false;

            radioButton_CurveExchange.Checked = true;
            button_CurveLoad.Visible = false;
            radioButton_EdgePublic.Checked = true;
            button_EdgeAuto.Text = str_AutoEdge;
            comboBox_EdgeCabinet.Visible = false;
            label_EdgeSelf.Visible = false;
            uC_Simulate1.TestEvent += new UC_Simulate.TestDel(uC_Simulate1_TestEvent);
            checkBox_All.Checked = true;
            checkBox_Letter.Checked = true;
            uC_BaseInfo_Report.Visible = false;
            button_Report.Visible = false;
            button_ExportGuns.Visible = false;
            radioButton_CurveRed.Checked = true;
            radioButton_TotalRed.Checked = true;
            label_CurvePublic.Visible = false;
            label1_CurveSelf.Visible = false;

            button_EdgeAuto.Visible = true;
            button_SwapEdge.Visible = false;
            label_EdgePublic.Visible = false;
            label_EdgeSelf.Visible = false;

            // A non-empty `folderPath` is treated as a database file to open at start-up.
            if (folderPath != string.Empty)
            {
                // Double and single quote characters are removed, so a quoted path still matches
                // the file system check.
                folderPath = folderPath.Replace("\"", "").Replace("'", "");
                if (File.Exists(folderPath))
                {
                    listView_DatabaseInfo.View = View.Details;
                    ColumnHeader ch = new ColumnHeader();
                    ch.TextAlign = HorizontalAlignment.Center;
                    ch.Text = str_DBList;
                    ch.Width = 500;
                    listView_DatabaseInfo.Columns.Clear();
                    listView_DatabaseInfo.Columns.AddRange(new ColumnHeader[] { ch });

                    // Same background load and message-pumping wait as adding files, but with one
                    // path as a string.
                    isFilesOK = false;
                    othread = new Thread(new ParameterizedThreadStart(LoadFiles));
                    othread.Start(folderPath);
                    while (!isFilesOK)
                    {
                        Application.DoEvents();
                        Thread.Sleep(10);
                    }
                    if (dBInfo == null || dBInfo.Count == 0)
                    {
                        return;
                    }
                    ListViewItem[] items;
                    items = DBGroupByTime();
                    int selIndex = 0;
                    int index;
                    // Grouping and selection follow the same rules as adding files: time groups in
                    // `groupTime` order with the first matching item selected; resolution and type
                    // groups per item.
                    if (radioButton_Time.Checked)
                    {
                        items = DBGroupByTime();
                        bool isbreak = false;
                        for (int i = 0; i < groupTime.Length; i++)
                        {
                            for (int j = 0; j < items.Length; j++)
                            {
                                if (groupTime[i] == items[j].Group)
                                {
                                    selIndex = j;
                                    isbreak = true;
                                    break;
                                }
                            }
                            if (isbreak)
                            {
                                break;
                            }
                        }

                        for (int j = 0; j < groupTime.Length; j++)
                        {
                            for (int i = 0; i < items.Length; i++)
                            {
                                if (groupTime[j] == items[i].Group)
                                {
                                    listView_DatabaseInfo.Groups.Add(groupTime[j]);
                                }
                            }
                        }

                    }

                    if (radioButton_Resolution.Checked)
                    {
                        items = DBGroupByResolution();
                        for (int j = 0; j < items.Length; j++)
                        {
                            listView_DatabaseInfo.Groups.Add(items[j].Group);
                        }
                    }
                    if (radioButton_Type.Checked)
                    {
                        items = DBGroupByType();
                        for (int j = 0; j < items.Length; j++)
                        {
                            listView_DatabaseInfo.Groups.Add(items[j].Group);
                        }
                    }

                    listView_DatabaseInfo.Items.Clear();
                    listView_DatabaseInfo.Items.AddRange(items);

                    if (listView_DatabaseInfo.Items.Count == items.Length)
                    {
                        listView_DatabaseInfo.Items[selIndex].Selected = true;
                        comboBox_LumCabinet.Text = "";
                        uC_CabinetLumAnalysis1.ClearInfo();
                    }
                    else
                    {
                        index = listView_DatabaseInfo.Items.Count;
                        listView_DatabaseInfo.Items[index - 1].Selected = true;
                        comboBox_LumCabinet.Text = "";
                        uC_CabinetLumAnalysis1.ClearInfo();
                    }

                    // After a start-up load, tabs 0 to 3 are enabled and tabs 4 and 5 disabled.
                    // Unlike adding files, this path also touches tab 5.
                    tabControl_OperateInfo.TabPages[0].Enabled = true;
                    tabControl_OperateInfo.TabPages[1].Enabled = true;
                    tabControl_OperateInfo.TabPages[2].Enabled = true;
                    tabControl_OperateInfo.TabPages[3].Enabled = true;
                    tabControl_OperateInfo.TabPages[4].Enabled = false;
                    tabControl_OperateInfo.TabPages[5].Enabled = false;
                    uC_BaseInfo_Report.Visible = true;
                    button_Report.Visible = true;
                    button_ExportGuns.Visible = true;
                    int selIndex2 = listView_DatabaseInfo.SelectedItems[0].Index;
                    ShowBaseInfo(selIndex2);
                    tabControl_OperateInfo.Visible = true;
                }
                else
                {
                    // The path does not name an existing file, so an error is shown and tabs 0 to
                    // 5 are all disabled.
                    ShowMessage(str_ErrorFolderPath, str_Tips);
                    tabControl_OperateInfo.TabPages[0].Enabled = false;
                    tabControl_OperateInfo.TabPages[1].Enabled = false;
                    tabControl_OperateInfo.TabPages[2].Enabled = false;
                    tabControl_OperateInfo.TabPages[3].Enabled = false;
                    tabControl_OperateInfo.TabPages[4].Enabled = false;
                    tabControl_OperateInfo.TabPages[5].Enabled = false;
                }
            }
            else
            {
                // With no start-up path, tabs 0 to 5 are disabled and the report controls stay
                // hidden until databases are added.
                tabControl_OperateInfo.TabPages[0].Enabled = false;
                tabControl_OperateInfo.TabPages[1].Enabled = false;
                tabControl_OperateInfo.TabPages[2].Enabled = false;
                tabControl_OperateInfo.TabPages[3].Enabled = false;
                tabControl_OperateInfo.TabPages[4].Enabled = false;
                tabControl_OperateInfo.TabPages[5].Enabled = false;
                uC_BaseInfo_Report.Visible = false;
                button_Report.Visible = false;
                button_ExportGuns.Visible = false;
            }

            // The curve event is hooked only if the shared compute object already exists at load
            // time.
            if (commonCompute != null)
            {
                commonCompute.GetCurveEvent += new CommonComputePublic.GetCurveEventHandler(commonCompute_GetCurveEvent);
            }
        }


        /// <summary>
        /// When public edge mode is selected, the edge buttons and labels are switched over and the
        /// grid shows the public red, green and blue coefficients. Nothing happens here when the
        /// button becomes unchecked.
        /// </summary>
        private void radioButton_EdgePublic_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_EdgePublic.Checked)
            {
                button_EdgeAuto.Visible = true;
                button_SwapEdge.Visible = false;
                button_ExportEdge.Visible = true;
                label_EdgeSelf.Visible = false;
                label_EdgePublic.Visible = false;
                comboBox_EdgeCabinet.Visible = false;
                // With no databases or no edge cabinets, only the control visibility changes and
                // the grid keeps its current rows.
                if (listView_DatabaseInfo.Items.Count == 0)
                {
                    return;
                }
                if (comboBox_EdgeCabinet.Items.Count == 0)
                {
                    return;
                }

                // The grid is rebuilt from scratch with three colour rows: six-decimal
                // coefficients if public edge data exists, dashes otherwise.
                if (comboBox_EdgeCabinet.Items.Count != 0)
                {
                    dataGridView_EdgeAdjust.Rows.Clear();
                    dataGridView_EdgeAdjust.Rows.Add(3);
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


                // Clears the simulation control's selected cabinet and refreshes it, so it no
                // longer shows one cabinet from self-edge mode.
                uC_Simulate1.SelectedCabinet = "";
                uC_Simulate1.RefreshAll();
                comboBox_EdgeCabinet.Visible = false;
                label_EdgeSelf.Visible = false;
            }
        }

    }
}
