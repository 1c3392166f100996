/*
 * Writes edge-correction changes into cabinet coefficient databases and sorts loaded databases
 * into list-view groups for the main window. EdgeSaveAll and EdgeSaveOne run with a state object,
 * as their object parameter shows. For each cabinet they load its database, write adjusted
 * coefficients, wait on the _isWriteOK flag for the asynchronous write to finish, and then refresh
 * simCoefsDic and the simulation view. The grouping helpers build ListViewItems from the dBInfo
 * list, each tagged with its DBInfo. GetSubDir and GetFile gather paths into the static lists
 * arraylist and TempList, so callers must reset those lists before each scan, as GetFolderDBInfo
 * does.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using Nova.Control.ColorGamut;
using Nova.Control.Correct.AdjustmentTarget;
using Nova.ColourGamut;
using Nova.Windows.Forms;
using Nova.Resource.Language;
using Nova.Database;
using Nova.Correct.Base;
using static Nova.CabinetDatabaseManager.Common;

namespace Nova.CabinetDatabaseManager
{
    public partial class FormMain : Form                                                    //：主窗体
    {
        #region Thread(线程)

        /// <summary>
        /// Takes a CommonDataType.EdgeSaveAllObj and applies the new edge values to every cabinet
        /// in dbInfo.cabinetsVSPath, one database at a time. A cabinet whose resolution or
        /// coefficients cannot be read is recorded and skipped, and the others still run. A failed
        /// coefficient write stops the whole run. Each stage checks _isExit, so a cancel takes
        /// effect between steps and closes the open database first.
        /// </summary>
        private void EdgeSaveAll(object a)                                                      //：保存全部
        {
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("zh-CN");
            ShowProcessingTextDialog(str_ComputeAndSave, true);
            CommonDataType.EdgeSaveAllObj type = (CommonDataType.EdgeSaveAllObj)a;
            CommonDataType.DBInfo dbInfo = type.DbInfo;
            CoefBaseDealer.EdgeCoeValueRGB edgeRGB = type.EdgeRGB;
            // The cabinet names are copied into a list so that cabinets can be visited by index
            // and failures reported by name.
            List<string> allCabinet = new List<string>();
            foreach (var item in dbInfo.cabinetsVSPath.Keys)
            {
                allCabinet.Add(item);
            }
            string str;
            long col, row;
            AccessDatabaseType dbType;
            string sqlPath;
            List<string> noSuccess = new List<string>();
            for (int i = 0; i < allCabinet.Count; ++i)
            {
                if (_isExit == true) { CloseProcessingText(); return; }
                RefreshProcessText(str_ComputeCabinetName + allCabinet[i] + "...");
                // GetDBOper picks an accessor for the file path and also returns the sqlPath
                // argument that LoadDatabase needs for that file.
                TargetAccesser = GetDBOper(dbInfo.cabinetsVSPath[allCabinet[i]], out sqlPath);
                var resFlag = TargetAccesser.LoadDatabase(dbInfo.cabinetsVSPath[allCabinet[i]], sqlPath, out str, out row, out col, out dbType);
                var cabinetName = new string[] { allCabinet[i] };
                resFlag = TargetAccesser.GetOneCabinetResolution(allCabinet[i], out int iRow, out int iCol);
                if (resFlag != CabinetDBOperateResType.SUCCESS)//：如果数据库操作失败
                {
                    noSuccess.Add(allCabinet[i]);
                    TargetAccesser.CloseDatabase();
                    continue;
                }
                // Reads the whole cabinet as one rectangle, from (0,0) to (iCol-1, iRow-1), so
                // every pixel's coefficients come back in one call.
                resFlag = TargetAccesser.ReadCoefficients(allCabinet[i], 0, 0, iCol - 1, iRow - 1, out CabinetScreenAccessor.CabinetCoefsInfo cabinetCoefInfo, out List<Point> list);
                if (resFlag != CabinetDBOperateResType.SUCCESS)//：如果数据库操作失败
                {
                    noSuccess.Add(allCabinet[i]);
                    TargetAccesser.CloseDatabase();
                    continue;
                }
                // Each pixel holds nine coefficients. For example, a 4 by 4 cabinet gives 4*4*9 =
                // 144 values, and only the first 144 entries of Coefficients are copied.
                double[] newCoef = new double[iRow * iCol * 9];
                for (int j = 0; j < iRow * iCol * 9; ++j)
                {
                    newCoef[j] = cabinetCoefInfo.Coefficients[j];
                }
                // Reads the edge values already stored for this cabinet. CreatCoefChangeEdge uses
                // them as the starting point when it applies the requested edgeRGB.
                resFlag = TargetAccesser.GetCabinetCorrectEdge(allCabinet[i], false, out EdgeCoeValue edgeRed, out EdgeCoeValue edgeGreen, out EdgeCoeValue edgeBlue);
                // DB_READ_ERROR is treated as a database with no stored edge values. Setting every
                // edge coefficient to 1 makes the stored edges neutral, so the full requested
                // change is applied.
                if (resFlag == CabinetDBOperateResType.DB_READ_ERROR)//：出现旧数据库
                {
                    edgeRed.CoeTop1 = 1;
                    edgeRed.CoeBottom1 = 1;
                    edgeRed.CoeLeft1 = 1;
                    edgeRed.CoeRight1 = 1;
                    edgeGreen.CoeTop1 = 1;
                    edgeGreen.CoeBottom1 = 1;
                    edgeGreen.CoeLeft1 = 1;
                    edgeGreen.CoeRight1 = 1;
                    edgeBlue.CoeTop1 = 1;
                    edgeBlue.CoeBottom1 = 1;
                    edgeBlue.CoeLeft1 = 1;
                    edgeBlue.CoeRight1 = 1;
                }
                CoefBaseDealer.EdgeCoeValueRGB edgeEndRGB = new CoefBaseDealer.EdgeCoeValueRGB();
                edgeEndRGB.Red = edgeRed;
                edgeEndRGB.Green = edgeGreen;
                edgeEndRGB.Blue = edgeBlue;
                CoefBaseDealer.CreatCoefChangeEdge(newCoef, iRow, iCol, edgeEndRGB, edgeRGB, out double[] newCoefOut);
                if (_isExit == true)
                {
                    TargetAccesser.CloseDatabase();
                    CloseProcessingText(); return;
                }
                // The cast to ushort drops any fractional part (for example 1023.7 becomes 1023)
                // before the values are written.
                ushort[] newCoef2 = new ushort[newCoefOut.Length];
                for (int j = 0; j < newCoefOut.Length; ++j)
                {
                    newCoef2[j] = (ushort)newCoefOut[j];
                }
                RefreshProcessText(str_SaveCabinetName + allCabinet[i] + "...");
                // The flag is cleared before the handler is attached and the write starts, so the
                // wait below cannot see a true left over from an earlier write.
                _isWriteOK = false;
                TargetAccesser.WriteCoefsCompletedEvent += new CabinetDBWriteCompletedEventHandler(TargetAccesser_WriteCoefsCompletedEvent);
                // This method never sets _isWriteOK, so the loop after this call ends only when
                // the completion handler attached above sets it.
                resFlag = TargetAccesser.WriteCabCoefficients(allCabinet[i], 0, 0, iCol - 1, iRow - 1, newCoef2);
                if (resFlag != CabinetDBOperateResType.SUCCESS)
                {
                    ShowMessage(str_WriteCoefFailed, str_Tips); TargetAccesser.CloseDatabase(); CloseProcessingText(); return;
                }
                // DoEvents keeps the message loop pumping while waiting, so the completion event
                // and any Invoke calls aimed at the form can be processed.
                while (_isWriteOK == false)
                {
                    System.Windows.Forms.Application.DoEvents();
                    Thread.Sleep(10);
                }
                // The handler is detached after each cabinet so that the next loop pass, which
                // attaches it again, never has two subscriptions.
                TargetAccesser.WriteCoefsCompletedEvent -= new CabinetDBWriteCompletedEventHandler(TargetAccesser_WriteCoefsCompletedEvent);
                // Replaces the cached coefficients only for the key that equals this cabinet's
                // name. Cabinets not already in simCoefsDic are not added.
                for (int j = 0; j < simCoefsDic.Keys.Count; ++j)                                                     //：更新系数字典
                {
                    if (simCoefsDic.Keys.ElementAt(j) == allCabinet[i])
                    {
                        simCoefsDic[simCoefsDic.Keys.ElementAt(j)] = newCoefOut; break;
                    }
                }
                if (_isExit == true)
                {
                    TargetAccesser.CloseDatabase(); CloseProcessingText(); return;
                }
                // Saves the current edge values (redEdgeNow, greenEdgeNow, blueEdgeNow) as this
                // cabinet's stored edge, so the next save uses them as its starting point.
                TargetAccesser.WriteCabinetCorrectEdge(allCabinet[i], false, redEdgeNow, greenEdgeNow, blueEdgeNow);
                TargetAccesser.CloseDatabase();
            }

            #region Window Update(窗口更新)
            // After the loop, the edge values are also written to the first sub-file with an empty
            // cabinet name and the flag set to true. This happens even when some cabinets failed.
            TargetAccesser = GetDBOper(dbInfo.subFilePath[0], out sqlPath);
            TargetAccesser.LoadDatabase(dbInfo.subFilePath[0], sqlPath, out str, out row, out col, out dbType);
            TargetAccesser.WriteCabinetCorrectEdge("", true, redEdgeNow, greenEdgeNow, blueEdgeNow);
            TargetAccesser.CloseDatabase();
            if (noSuccess.Count != 0)
            {
                // If every cabinet failed, this message replaces the success message, and
                // isEdgeApplyOK is set before returning.
                if (noSuccess.Count == allCabinet.Count)
                {
                    ShowMessage(str_NoSuccedCabinet, str_Tips); isEdgeApplyOK = true; CloseProcessingText(); return;
                }
                else if (noSuccess.Count == 1) { ShowMessage(str_CabinetName + noSuccess[0] + str_ReadDataFailed, str_Tips); }
                else
                {
                    // Joins the failed names with commas. For example, failures on A, B and C give
                    // "A,B,C" in a single message.
                    string failedNames = noSuccess[0];
                    for (int i = 1; i < noSuccess.Count; ++i)
                    {
                        failedNames = failedNames + "," + noSuccess[i];
                    }
                    ShowMessage(str_CabinetName + failedNames + str_ReadDataFailed, str_Tips);
                }
            }
            if (_isExit == true) { CloseProcessingText(); return; }
            ShowMessage(str_SaveOK, str_Tips);
            CloseProcessingText();
            #endregion
        }

        #endregion

        /// <summary>
        /// Writes the coefficients already computed in updateEdgeInfo for one cabinet, then pushes
        /// them into the cached dictionary, the simulation list and the simulation control. The
        /// database is always opened through CabinetSqliteHandler, whatever the file type.
        /// </summary>
        private void EdgeSaveOne(object a)                                                      //：保存单个
        {
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("zh-CN");
            _isWriteOK = false;
            CommonDataType.EdgeSaveOneObj dbInfo = (CommonDataType.EdgeSaveOneObj)a;
            string dbPath = dbInfo.DatabasePath;
            string cabinetName = dbInfo.CabinetName;
            TargetAccesser = new CabinetSqliteHandler();
            var resFlag = TargetAccesser.LoadDatabase(dbPath, "DATABASE_PASSWORD", out string str, out long row, out long col, out AccessDatabaseType dbType);
            if (resFlag != CabinetDBOperateResType.SUCCESS)
            {
                ShowMessage(str_LoadFailed, str_Tips);
                TargetAccesser.CloseDatabase(); CloseProcessingText(); return;
            }
            // updateEdgeInfo.Coef holds doubles; each is cast to ushort, so fractions are dropped
            // before the write.
            ushort[] newCoef = new ushort[updateEdgeInfo.Coef.Length];
            for (int i = 0; i < newCoef.Length; ++i)
            {
                newCoef[i] = (ushort)updateEdgeInfo.Coef[i];
            }
            _isWriteOK = false;
            TargetAccesser.WriteCoefsCompletedEvent += new CabinetDBWriteCompletedEventHandler(TargetAccesser_WriteCoefsCompletedEvent);
            // The write rectangle comes from updateEdgeInfo.Col and Row, so those must describe
            // the same cabinet as cabinetName and match the length of Coef.
            resFlag = TargetAccesser.WriteCabCoefficients(cabinetName, 0, 0, updateEdgeInfo.Col - 1, updateEdgeInfo.Row - 1, newCoef);
            if (resFlag != CabinetDBOperateResType.SUCCESS)
            { ShowMessage(str_WriteCoefFailed, str_Tips); TargetAccesser.CloseDatabase(); CloseProcessingText(); return; }
            // Waits the same way EdgeSaveAll does: only the completion handler attached above can
            // end this loop.
            while (_isWriteOK == false)
            {
                System.Windows.Forms.Application.DoEvents();
                Thread.Sleep(10);
            }
            TargetAccesser.WriteCoefsCompletedEvent -= new CabinetDBWriteCompletedEventHandler(TargetAccesser_WriteCoefsCompletedEvent);
            for (int i = 0; i < simCoefsDic.Keys.Count; ++i)                                                     //：更新系数字典
            {
                if (simCoefsDic.Keys.ElementAt(i) == cabinetName)
                {
                    simCoefsDic[simCoefsDic.Keys.ElementAt(i)] = updateEdgeInfo.Coef; break;
                }
            }

            #region Window Update
            // The simulation list entry with the same name gets the new coefficients, so the
            // repaint below shows the saved result.
            for (int i = 0; i < simCabinetsList.Count; ++i)
            {
                if (simCabinetsList[i].CabinetName == cabinetName)
                {
                    simCabinetsList[i].Coef = updateEdgeInfo.Coef; break;
                }
            }
            // Clear, CopyCabinets, PaintSimulation and then DisplaySimulate rebuild the simulation
            // view from the updated list.
            uC_Simulate1.Clear();
            uC_Simulate1.CopyCabinets(simCabinetsList);
            uC_Simulate1.PaintSimulation(simCabinetsList);
            uC_Simulate1.DisplaySimulate();
            TargetAccesser.WriteCabinetCorrectEdge(cabinetName, false, redEdgeNow, greenEdgeNow, blueEdgeNow);
            TargetAccesser.CloseDatabase();
            if (_isExit == true) { CloseProcessingText(); return; }
            // Re-selects the current edge cabinet so that its details reload from the database
            // just written.
            UpdateEdgeOne();
            #endregion

            ShowMessage(str_SaveOK, str_Tips);
            CloseProcessingText();
        }

        #region Function(函数)

        /// <summary>
        /// Forces comboBox_EdgeCabinet to raise its selection change for the item that is already
        /// selected. It does this by moving the selection to a different random index and then
        /// straight back. When called from a worker thread, it re-runs itself on the UI thread
        /// through Invoke.
        /// </summary>
        private void UpdateEdgeOne()                                                      //：更新连接柜单个柜体信息
        {
            if (InvokeRequired)
            {
                Invoke(new UpdateEdgeOneDEL(UpdateEdgeOne)); return;
            }
            int nowIndex = comboBox_EdgeCabinet.SelectedIndex;
            int itemsCount = comboBox_EdgeCabinet.Items.Count;
            Random m_r = new Random();
            int ntemp = 0;
            // Draws up to 10000 random indexes until one differs from the current one. With a
            // single item every draw is 0, so ntemp ends as 0. With SelectedIndex at -1, the first
            // draw already differs.
            for (int i = 0; i < 10000; ++i)
            {
                ntemp = m_r.Next(0, itemsCount);
                if (ntemp != nowIndex)
                {
                    break;
                }
            }
            comboBox_EdgeCabinet.SelectedIndex = ntemp;
            comboBox_EdgeCabinet.SelectedIndex = nowIndex;
        }

        /// <summary>
        /// Can be called from any thread; it marshals to the UI thread and always shows the box
        /// with a warning icon and an OK button.
        /// </summary>
        private void ShowMessage(string message, string messageType)                                 //：显示消息框
        {
            if (InvokeRequired)
            {
                Invoke(new ShowMessageDELE(ShowMessage), message, messageType); return;
            }
            CustomMessageBox.ShowCustomMessageBox(this, message, messageType, MessageBoxButtons.OK, MessageBoxIconType.Warning);
        }

        /// <summary>
        /// Places each database in one of seven groupTime groups by whole days since its
        /// LastCorrectTime. The ranges are 0–7, 8–14, 15–30, 31–90, 91–180, 181–364, and 365 or
        /// more.
        /// </summary>
        private ListViewItem[] DBGroupByTime()                                                  //：数据库按绑定修改时间分组
        {
            int dbCount = dBInfo.Count;
            ListViewItem[] items = new ListViewItem[dbCount];
            var nowTime = DateTime.Now;
            for (int i = 0; i < dbCount; ++i)
            {
                DateTime oldTime = dBInfo[i].LastCorrectTime;
                // TimeSpan.Days counts whole days only. For example, 7 days and 20 hours gives 7
                // and lands in groupTime[0], while 10 days lands in groupTime[1]. A
                // LastCorrectTime in the future gives a negative count and also falls into
                // groupTime[0].
                TimeSpan sp = nowTime.Subtract(oldTime);
                if (sp.Days <= 7)
                {
                    // The item text is the name followed by the type string. Tag keeps the DBInfo,
                    // which is read back later from the selected item, as in
                    // UpdateAdjustCabinetInfo.
                    items[i] = new ListViewItem((dBInfo[i].DBName + dBInfo[i].DBType), 0, groupTime[0]);
                    items[i].Tag = dBInfo[i];
                    continue;
                }
                else if (sp.Days > 7 && sp.Days <= 14)
                {
                    items[i] = new ListViewItem((dBInfo[i].DBName + dBInfo[i].DBType), 0, groupTime[1]);
                    items[i].Tag = dBInfo[i];
                    continue;
                }
                else if (sp.Days > 14 && sp.Days <= 30)
                {
                    items[i] = new ListViewItem((dBInfo[i].DBName + dBInfo[i].DBType), 0, groupTime[2]);
                    items[i].Tag = dBInfo[i];
                    continue;
                }
                else if (sp.Days > 30 && sp.Days <= 90)
                {
                    items[i] = new ListViewItem((dBInfo[i].DBName + dBInfo[i].DBType), 0, groupTime[3]);
                    items[i].Tag = dBInfo[i];
                    continue;
                }
                else if (sp.Days > 90 && sp.Days <= 180)
                {
                    items[i] = new ListViewItem((dBInfo[i].DBName + dBInfo[i].DBType), 0, groupTime[4]);
                    items[i].Tag = dBInfo[i];
                    continue;
                }
                else if (sp.Days > 180 && sp.Days < 365)
                {
                    items[i] = new ListViewItem((dBInfo[i].DBName + dBInfo[i].DBType), 0, groupTime[5]);
                    items[i].Tag = dBInfo[i];
                    continue;
                }
                else
                {
                    items[i] = new ListViewItem((dBInfo[i].DBName + dBInfo[i].DBType), 0, groupTime[6]);
                    items[i].Tag = dBInfo[i];
                    continue;
                }
            }
            return items;
        }

        /// <summary>
        /// Makes one group per distinct row and column pair, with the header "row*col". In a second
        /// pass it places each database in the group whose header parses back to its own row and
        /// col.
        /// </summary>
        private ListViewItem[] DBGroupByResolution()                                           //：数据库按照行列分组
        {
            int dbCount = dBInfo.Count;
            ListViewItem[] items = new ListViewItem[dbCount];
            List<ListViewGroup> group = new List<ListViewGroup>();
            // The first database seeds the group list, so the loop below starts at index 1.
            ListViewGroup allGroup = new ListViewGroup(dBInfo[0].row + "*" + dBInfo[0].col);
            group.Add(allGroup);
            for (int i = 1; i < dbCount; ++i)
            {
                bool flag = false;
                for (int j = 0; j < group.Count; ++j)
                {
                    // Parses the header back into numbers. For "16*8", '*' is at index 2, so the
                    // row is "16" and Substring(3, 1) gives the column "8".
                    int begIndex = group[j].Header.IndexOf('*');
                    int len = group[j].Header.Length;
                    int rowInd = Convert.ToInt32(group[j].Header.Substring(0, begIndex));
                    int colInd = Convert.ToInt32(group[j].Header.Substring(begIndex + 1, len - begIndex - 1));
                    if (dBInfo[i].row == rowInd && dBInfo[i].col == colInd) flag = true;
                }
                // A new group is added only when no existing header matched. For example, sizes
                // (8,4), (8,4) and (16,8) give the two groups "8*4" and "16*8".
                if (!flag)
                {
                    allGroup = new ListViewGroup(dBInfo[i].row + "*" + dBInfo[i].col);
                    group.Add(allGroup);
                }
            }
            for (int i = 0; i < dbCount; ++i)
            {
                for (int j = 0; j < group.Count; ++j)
                {
                    int begIndex = group[j].Header.IndexOf('*');
                    int len = group[j].Header.Length;
                    int rowInd = Convert.ToInt32(group[j].Header.Substring(0, begIndex));
                    int colInd = Convert.ToInt32(group[j].Header.Substring(begIndex + 1, len - begIndex - 1));
                    if (dBInfo[i].row == rowInd && dBInfo[i].col == colInd)
                    {
                        items[i] = new ListViewItem((dBInfo[i].DBName + dBInfo[i].DBType), 0, group[j]);
                        items[i].Tag = dBInfo[i];
                    }
                }
            }
            return items;
        }

        /// <summary>
        /// Puts each database into one of four groupType groups by comparing its type string,
        /// ignoring case, with .mdb, .cabcoef, .ncpro and .db, in that order. A type matching none
        /// of these leaves items[i] null.
        /// </summary>
        private ListViewItem[] DBGroupByType()                                                 //：数据库按照类型分组
        {
            int dbCount = dBInfo.Count;
            ListViewItem[] items = new ListViewItem[dbCount];
            for (int i = 0; i < dbCount; ++i)
            {
                if (dBInfo[i].DBType.ToLower() == ".mdb")
                {
                    items[i] = new ListViewItem((dBInfo[i].DBName + dBInfo[i].DBType), 0, groupType[0]);
                    items[i].Tag = dBInfo[i];
                    continue;
                }
                if (dBInfo[i].DBType.ToLower() == ".cabcoef")
                {
                    items[i] = new ListViewItem((dBInfo[i].DBName + dBInfo[i].DBType), 0, groupType[1]);
                    items[i].Tag = dBInfo[i];
                    continue;
                }
                if (dBInfo[i].DBType.ToLower() == ".ncpro")
                {
                    items[i] = new ListViewItem((dBInfo[i].DBName + dBInfo[i].DBType), 0, groupType[2]);
                    items[i].Tag = dBInfo[i];
                    continue;
                }
                if (dBInfo[i].DBType.ToLower() == ".db")
                {
                    items[i] = new ListViewItem((dBInfo[i].DBName + dBInfo[i].DBType), 0, groupType[3]);
                    items[i].Tag = dBInfo[i];
                    continue;
                }
            }
            return items;
        }

        /// <summary>
        /// Reloads one cabinet of the database selected in listView_DatabaseInfo and returns it as
        /// a SimulateCabinet with its coefficients and size. updateCabinet is null whenever the
        /// load, a curve read or the coefficient read fails, so callers must check it. The first
        /// selected item must exist, and its Tag must hold a DBInfo.
        /// </summary>
        private void UpdateAdjustCabinetInfo(string cabinetName, out SimulateCabinet updateCabinet)    //：更新校正柜体信息
        {
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("zh-CN");
            CommonDataType.DBInfo selectDBInfo = (CommonDataType.DBInfo)listView_DatabaseInfo.SelectedItems[0].Tag;
            string sqlPath = "";
            ICabinetScreenAccessor TargetOper = GetDBOper(selectDBInfo.cabinetsVSPath[cabinetName], out sqlPath);
            string str;
            long col, row;
            AccessDatabaseType dbType;
            var resFlag = TargetOper.LoadDatabase(selectDBInfo.cabinetsVSPath[cabinetName], sqlPath, out str, out row, out col, out dbType);
            if (resFlag != CabinetDBOperateResType.SUCCESS)
            {
                ShowMessage(str_LoadFailed, str_Tips); TargetOper.CloseDatabase(); updateCabinet = null; return;
            }
            double[] redCurve;
            double[] greenCurve;
            double[] blueCurve;
            // Curves are read only when tab index 2 of tabControl_CoefAdjust is selected. The
            // first GetCurve call also fills the isPublicRed, isPublicGreen and isPublicBlue
            // fields, and the second fills the redCurveSelf, greenCurveSelf and blueCurveSelf
            // fields.
            if (tabControl_CoefAdjust.SelectedIndex == 2)
            {
                resFlag = TargetOper.GetCurve(cabinetName, out redCurve, out greenCurve, out blueCurve, out isPublicRed, out isPublicGreen, out isPublicBlue);
                if (resFlag != CabinetDBOperateResType.SUCCESS)
                {
                    ShowMessage(str_ReadCurveError, str_Tips); TargetOper.CloseDatabase(); updateCabinet = null;
                    // If a curve read fails, the curve Apply and Save buttons stay disabled until
                    // a later read succeeds.
                    button_CurveApply.Enabled=false; button_CurveSave.Enabled=false; return;
                }
                button_CurveApply.Enabled = true; button_CurveSave.Enabled = true;
                resFlag = TargetOper.GetCurve(cabinetName, false, out redCurveSelf, out greenCurveSelf, out blueCurveSelf);
                if (resFlag != CabinetDBOperateResType.SUCCESS)
                {
                    ShowMessage(str_ReadCurveError, str_Tips); TargetOper.CloseDatabase(); updateCabinet = null;
                    button_CurveApply.Enabled = false; button_CurveSave.Enabled = false; return;
                }
                button_CurveApply.Enabled = true; button_CurveSave.Enabled = true;

                // For the checked colour, only one of the two labels is shown: label1_CurveSelf
                // when that channel's curve is not public, label_CurvePublic when it is.
                if (radioButton_CurveRed.Checked)
                {
                    if (!isPublicRed)
                    {
                        label1_CurveSelf.Visible = true;
                        label_CurvePublic.Visible = false;
                    }
                    else
                    {
                        label1_CurveSelf.Visible = false;
                        label_CurvePublic.Visible = true;
                    }
                }
                if (radioButton_CurveGreen.Checked)
                {
                    if (!isPublicGreen)
                    {
                        label1_CurveSelf.Visible = true;
                        label_CurvePublic.Visible = false;
                    }
                    else
                    {
                        label1_CurveSelf.Visible = false;
                        label_CurvePublic.Visible = true;
                    }
                }
                if (radioButton_CurveBlue.Checked)
                {
                    if (!isPublicBlue)
                    {
                        label1_CurveSelf.Visible = true;
                        label_CurvePublic.Visible = false;
                    }
                    else
                    {
                        label1_CurveSelf.Visible = false;
                        label_CurvePublic.Visible = true;
                    }
                }
            }
            TargetOper.GetOneCabinetResolution(cabinetName, out int cabRow, out int cabCol);
            string[] cabinetNames = { cabinetName };
            // GetCoefByCabinetNames takes the column count before the row count, which is the
            // reverse of the out order from GetOneCabinetResolution.
            resFlag = TargetOper.GetCoefByCabinetNames(cabinetNames, cabCol, cabRow, out Dictionary<string, double[]> singleCoef);
            if (resFlag != CabinetDBOperateResType.SUCCESS)
            { ShowMessage(str_ReadCoefError, str_Tips); TargetOper.CloseDatabase(); updateCabinet = null; return; }
            updateCabinet = new SimulateCabinet();
            updateCabinet.CabinetName = cabinetName;
            // The dictionary is keyed by cabinet name, so the single requested name picks out its
            // coefficient array.
            updateCabinet.Coef = singleCoef[cabinetName];
            updateCabinet.Col = cabCol;
            updateCabinet.Row = cabRow;
            TargetOper.CloseDatabase();
        }

        /// <summary>
        /// Collects file paths depth-first into the static TempList: files in subfolders are added
        /// before the files of the folder itself. The recursive calls add to the same list, so
        /// their return values are not needed. TempList is never cleared here, so repeated calls
        /// keep adding to earlier results.
        /// </summary>
        private static List<string> GetFile(string filePath)                                   //：递归汇集文件夹下所有文件路径
        {
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("zh-CN");
            string[] pp1 = Directory.GetDirectories(filePath);              //：文件夹路径
            foreach (var item in pp1)
            {
                GetFile(item);
            }
            string[] pp2 = Directory.GetFiles(filePath);                    //：文件路径
            for (int i = 0; i < pp2.Length; ++i)
            {
                TempList.Add(pp2[i]);
            }
            return TempList;
        }

        /// <summary>
        /// Gathers matching files into the static arraylist, depth-first. When _isPro is true it
        /// takes only .ncpro files; when false it takes .db, .mdb and .cabcoef files. Errors while
        /// listing subfolders are caught, so a subfolder that cannot be listed is skipped and the
        /// scan continues.
        /// </summary>
        private static List<string> GetSubDir(string s1, bool _isPro)           //：递归得到改路径 符合条件的所有路径
        {
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("zh-CN");
            try
            {
                string[] dirs = Directory.GetDirectories(s1);                   //文件夹路径
                foreach (var item in dirs)
                {
                    try { GetSubDir(item, _isPro); }
                    catch { }
                }
            }
            catch { }

            string[] files = Directory.GetFiles(s1);                        //：文件路径
            for (int i = 0; i < files.Length; i++)
            {
                // Tn is lowercased here, so the comparisons below match extensions in any case.
                string Tn = Path.GetExtension(files[i]).ToLower();          //：文件后缀
                if (_isPro == false)
                {
                    if (Tn.ToLower() == ".db" || Tn.ToLower() == ".mdb" || Tn.ToLower() == ".cabcoef")
                    {
                        arraylist.Add(files[i]);
                    }
                }
                else if (_isPro == true)
                {
                    if (Tn.ToLower() == ".ncpro")
                    {
                        arraylist.Add(files[i]);
                    }
                }
            }
            return arraylist;
        }

        /// <summary>
        /// Builds DBInfo entries for the databases under folderPath that are not already in dBInfo,
        /// and puts the paths GetOneDBInfo rejects into notCabinet. Project (.ncpro) files decide
        /// the mode. With none, only .db, .mdb and .cabcoef files are read. With some, the projects
        /// are read first and then the standalone database files not listed in subFilePaths.
        /// </summary>
        private static List<CommonDataType.DBInfo> GetFolderDBInfo(string folderPath, out List<string> notCabinet)   //：得到文件夹目录下柜体信息
        {
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("zh-CN");
            List<CommonDataType.DBInfo> myDBInfo = new List<CommonDataType.DBInfo>();
            // arraylist is the shared output of GetSubDir, so it is reset before each scan.
            arraylist = new List<string>();
            List<string> AllPaths = GetSubDir(folderPath, true);
            notCabinet = new List<string>();
            if (AllPaths.Count == 0)                                                             //：使用旧的数据库机制
            {
                var tpath = new List<string>();
                tpath = GetSubDir(folderPath, false);
                for (int i = 0; i < tpath.Count; ++i)
                {
                    string each = tpath[i].Trim();
                    bool flag = false;
                    if (dBInfo.Count != 0)
                    {
                        for (int j = 0; j < dBInfo.Count; ++j)
                        {
                            if (each == dBInfo[j].path) flag = true;
                        }
                    }
                    if (!flag)
                    { 
                        var resFlag = GetOneDBInfo(new CommonDataType.DBInfo(), each, out var tinfo);
                        if (resFlag == CabinetDBOperateResType.SUCCESS) { myDBInfo.Add(tinfo); }
                        else { notCabinet.Add(each); }
                    }
                }
                // Returns null when every candidate was rejected, and also when no candidate file
                // was found at all (0 equals 0). If every file was already loaded, an empty list
                // comes back instead.
                if (notCabinet.Count == tpath.Count) { myDBInfo = null; }
            }
            else { 
            // Paths already present in dBInfo are matched by exact string and skipped, so loading
            // the same folder twice does not add duplicates.
            for (int i = 0; i < AllPaths.Count; ++i) 
            {
                string each = AllPaths[i].Trim();
                bool flag = false;
                if (dBInfo.Count != 0)
                {
                    for (int j = 0; j < dBInfo.Count; ++j)
                    {
                        if (each == dBInfo[j].path) flag = true;
                    }
                }
                if (!flag)
                {
                        var resFlag = GetOneDBInfo(new CommonDataType.DBInfo(), each, out var tinfo);
                        if (resFlag == CabinetDBOperateResType.SUCCESS) { myDBInfo.Add(tinfo); }
                        else { notCabinet.Add(each); }
                    }
            }
            // Reset again so that the second scan does not carry the .ncpro paths from the first.
            arraylist = new List<string>();
            var tpath = new List<string>();
            tpath = GetSubDir(folderPath, false);
            for (int i = 0; i < tpath.Count; ++i) 
            {
                string each = tpath[i].Trim();
                bool flag = false;
                if (dBInfo.Count != 0)
                {
                    for (int j = 0; j < dBInfo.Count; ++j)
                    {
                        if (each == dBInfo[j].path) { flag = true; break; }
                    }
                }
                if (!flag)
                {
                    bool subFlags = false;
                    // Paths equal to an entry in subFilePaths, after trimming, are left out, so
                    // those files are not added again as separate databases.
                    if (subFilePaths.Count != 0)
                    {
                        for (int j = 0; j < subFilePaths.Count; ++j)
                        {
                            if (each.Trim() == subFilePaths[j].Trim())
                            {
                                subFlags = true; break;
                            }
                        }
                    }
                    if (!subFlags)
                    {
                            var resFlag = GetOneDBInfo(new CommonDataType.DBInfo(), each, out var tinfo);
                            if (resFlag == CabinetDBOperateResType.SUCCESS) { myDBInfo.Add(tinfo); }
                            else { notCabinet.Add(each); }
                        }
                }
            }
            }
            return myDBInfo;
        }

        #endregion
    }
}
