/*
 * Copies cabinet records from a list of selected source databases into a newly created project
 * folder and coefficient database, as two variants of one routine. MergeCoef copies only each
 * cabinet's correction coefficients, and any read or write failure ends the whole merge. MergeAll
 * also copies measured values, per-pixel measures, targets, curves, area info, edge coefficients,
 * average luminance and, for original sources, the measure ratio; a failed read there skips only
 * that cabinet. Both methods share the form's TargetAccesser, OriginalAccesser, _isExit,
 * _isWriteOK and the out fields description, col, row and type, and check _isExit between steps so
 * that a stop request closes the open databases and the progress text. Each coefficient write runs
 * asynchronously: the method subscribes a completion handler, clears a flag, starts the write and
 * pumps messages until the flag is set.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;
using Nova.ColourGamut;
using Nova.Cabinet.ProjectManage;
using Nova.Database;

using Nova.Correct.Application;
using Nova.CommonTools;
using Nova.Correct.ColorGamutInfo;
using Nova.Correct.PolynomialChroma;

namespace Nova.CabinetDatabaseManager
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Takes its argument as object and casts it to MergeStruct, so any other argument type
        /// throws InvalidCastException at the cast. Builds an empty project, creates the first
        /// target database and then, for each selected source file, copies every cabinet's
        /// coefficients under its possibly renamed name. Every path out of the method, whether
        /// success, failure or stop, ends with CloseProcessingText.
        /// </summary>
        private void MergeCoef(object a)
        {
            // Sets the culture of the thread running the merge, which affects culture-sensitive
            // formatting and parsing done on it, such as count.ToString().
            Thread.CurrentThread.CurrentCulture = new CultureInfo("zh-CN");
            CommonDataType.MergeStruct merge = (CommonDataType.MergeStruct)a;
            //Project文件路径
            string ProjectPath = merge.DbPath;
            //新建用于存放数据库的文件夹
            string n_ProjectPath = Path.GetDirectoryName(ProjectPath) + "\\" + Path.GetFileNameWithoutExtension(ProjectPath);
            // Any existing folder with the project's base name is deleted together with everything
            // in it, so the merge always starts from an empty folder and old databases in it are
            // lost.
            if (Directory.Exists(n_ProjectPath))
            {
                Directory.Delete(n_ProjectPath, true);
            }
            Directory.CreateDirectory(n_ProjectPath);
            // Worked example: DbPath "D:\out\Screen.prj" gives the folder "D:\out\Screen", the
            // project file "D:\out\Screen\Screen.prj" and, below, the first database
            // "D:\out\Screen\Screen-1.db".
            ProjectPath = n_ProjectPath + "\\" + Path.GetFileName(ProjectPath);
            // The new project starts with no database path and an empty file list; the paths are
            // filled in through pf once the target database is named.
            ProjectInfo pi = new ProjectInfo();
            pi.DataBasePath = "";
            pi.LastDataBaseFile = "";
            pi.DataBaseFiles = new string[] { };
            ProjectFile pf = new ProjectFile();
            // The project file is created and then reopened; a null result from OpenProjectFile is
            // treated like a failed creation and reported with str_NewProDelete.
            if (OperationResult.OK == pf.CreateProjectFile(ProjectPath, pi))
            {
                ProjectInfo projectInfo = pf.OpenProjectFile(ProjectPath);
                if (projectInfo != null)
                {
                    //中断标记
                    if (_isExit)
                    {
                        CloseProcessingText();
                        return;
                    }
                    
                    //新建用于存放数据库的文件夹下的数据库个数
                    int count = 1;
                    //整合后点的数据库名字
                    string new_db_path = n_ProjectPath + "\\" + Path.GetFileNameWithoutExtension(ProjectPath) + "-" + count.ToString() + ".db";

                    // The project's DataBasePath is set to the target name before that database
                    // exists; AddDataBasePath below adds it to the project only after the database
                    // has been created and loaded.
                    pf.ModifyValue(ElementType.DataBasePath, new_db_path);

                    // MergeCoef always replaces TargetAccesser with a new SQLite handler, whereas
                    // MergeAll uses whatever TargetAccesser already holds.
                    TargetAccesser = new CabinetSqliteHandler();
                    TargetAccesser.CreatDatabase(new_db_path, "<coef-db-password>",
                            str_CabinetMange, 1, 1, 1, AccessDatabaseType.Coef);
                    // Loading the newly created file is the check that creation worked; on failure
                    // the merge stops before any source is opened.
                    CabinetDBOperateResType rectemp = TargetAccesser.LoadDatabase(new_db_path, "<coef-db-password>", out description, out col, out row, out type);
                    if (rectemp != CabinetDBOperateResType.Success)
                    {
                        ShowMessage(str_LoadFailed, str_Tips); //读箱体信息失败
                        TargetAccesser.CloseDatabase();
                        CloseProcessingText();
                        return;
                    }
                    // The target's screen info is written as 1 column by 1 row with IsFull.Null;
                    // MergeAll writes the same sizes with IsFull.All.
                    TargetAccesser.WriteScreenInfo(str_CabinetMange, 1, 1, 1, IsFull.Null);
                    if (OperationResult.OK == pf.AddDataBasePath(new_db_path))
                    {
                        // Sources are processed in the order of SelectedIndex; each entry is an
                        // index into SelectedDBInfo, not a position in it.
                        for (int k = 0; k < merge.SelectedIndex.Count; k++)
                        {
                            //中断标记
                            if (_isExit)
                            {
                                TargetAccesser.CloseDatabase();
                                CloseProcessingText();
                                return;
                            }
                            int number = merge.SelectedIndex[k];
                            CommonDataType.DBInfo dbInfo = merge.SelectedDBInfo[number];
                            string CorrectSecure = "";
                            for (int j = 0; j < dbInfo.subFilePath.Count; j++)
                            {
                                // GetDBOper returns an accessor for the given file and, through
                                // CorrectSecure, the password used to load it. Paths are trimmed
                                // first, so surrounding spaces in subFilePath entries are ignored.
                                OriginalAccesser = GetDBOper(dbInfo.subFilePath[j].Trim(), out CorrectSecure);
                                rectemp = OriginalAccesser.LoadDatabase(dbInfo.subFilePath[j].Trim(), CorrectSecure, out description, out col, out row, out type);  //打开数据库
                                if (rectemp != CabinetDBOperateResType.Success)
                                {
                                    OriginalAccesser.CloseDatabase();
                                    TargetAccesser.CloseDatabase();
                                    // An empty DBType selects the str_NCProDelete message and any
                                    // other value selects str_DBDelete; both close both databases
                                    // and end the merge.
                                    if (dbInfo.DBType == "")
                                    {
                                        ShowMessage(str_NCProDelete, str_Tips); //读箱体信息失败
                                    }
                                    else
                                    {
                                        ShowMessage(str_DBDelete, str_Tips); //读箱体信息失败
                                    }
                                    CloseProcessingText();
                                    return;
                                }

                                List<CainetCorrectInfo> AllCabs;
                                // The result of GetAllCabinet is not checked; AllCabs is iterated
                                // as it is returned.
                                OriginalAccesser.GetAllCabinet(out AllCabs);
                                string modifyName = "";
                                for (int i = 0; i < AllCabs.Count; i++)
                                {
                                    //中断标记
                                    if (_isExit)
                                    {
                                        OriginalAccesser.CloseDatabase();
                                        TargetAccesser.CloseDatabase();
                                        CloseProcessingText();
                                        return;
                                    }
                                    // Progress shows the file name of the path that cabinetsVSPath
                                    // maps to this cabinet's name, together with the cabinet name.
                                    RefreshProcessText(string.Format(str_UpdateCabinetName,
                                        Path.GetFileName(dbInfo.cabinetsVSPath[AllCabs[i].CabinetName]), AllCabs[i].CabinetName));
                                    modifyName = "";
                                    if (merge.Modify != null && merge.Modify.Count != 0)
                                    {
                                        // A rename applies only when both the source database path
                                        // and the original cabinet name match. This loop has no
                                        // break, so when several entries match, the last one wins;
                                        // MergeAll stops at the first match.
                                        for (int index = 0; index < merge.Modify.Count; index++)
                                        {
                                            if (dbInfo.path == merge.Modify[index].DBName && AllCabs[i].CabinetName == merge.Modify[index].OriginalCabinetName)
                                            {
                                                modifyName = merge.Modify[index].ModifyCabinetName1;
                                            }
                                        }
                                    }
                                    // An empty result, whether from no match or from a match with
                                    // an empty new name, keeps the source cabinet's own name.
                                    if (modifyName == "")
                                    {
                                        modifyName = (AllCabs[i].CabinetName);
                                    }

                                    CabinetScreenAccessor.CabinetCoefsInfo cabinetInfo;
                                    List<Point> pLightVirtualPoint;
                                    // Reads the whole cabinet with inclusive end indices; a
                                    // 4-column by 3-row cabinet is read from (0,0) to (3,2).
                                    rectemp = OriginalAccesser.ReadCoefficients(AllCabs[i].CabinetName, 0, 0, AllCabs[i].Cols - 1, AllCabs[i].Rows - 1, out cabinetInfo, out pLightVirtualPoint);
                                    if (rectemp != CabinetDBOperateResType.Success)
                                    {
                                        OriginalAccesser.CloseDatabase();
                                        TargetAccesser.CloseDatabase();
                                        ShowMessage(str_ReadCoefError, str_Tips); //读箱体系数失败
                                        CloseProcessingText();
                                        return;
                                    }

                                    //设置完成后的Event事件
                                    TargetAccesser.WriteCoefsCompletedEvent += TargetAccesser_WriteCoefsCompletedEvent;


                                    //增加当前箱体
                                    double time;
                                    // The completion handler is attached before the cabinet is
                                    // added and the write started, so the completion of this write
                                    // cannot be missed. The result of AddNewCabinetInfo is not
                                    // checked, and the time value it returns is unused.
                                    TargetAccesser.AddNewCabinetInfo(modifyName, AllCabs[i].Cols, AllCabs[i].Rows, DateTime.Now, str_CabinetMange, out time);
                                    // The flag is cleared after AddNewCabinetInfo and before
                                    // WriteCabCoefficients, so the wait below ends only on a
                                    // completion signal that comes after this point.
                                    _isWriteOK = false;

                                    //写入个体校正数据
                                    if (_isExit)
                                    {
                                        OriginalAccesser.CloseDatabase();
                                        TargetAccesser.CloseDatabase();
                                        CloseProcessingText();
                                        return;
                                    }

                                    // The pixel range written comes from the source's cabinetInfo,
                                    // not from the 0..Cols-1 range requested, so the target stores
                                    // whatever range the source returned.
                                    rectemp = TargetAccesser.WriteCabCoefficients(modifyName, cabinetInfo.BegPixCol, cabinetInfo.BegPixRow, cabinetInfo.EndPixCol, cabinetInfo.EndPixRow, cabinetInfo.Coefficients);
                                    if (rectemp != CabinetDBOperateResType.Success)
                                    {
                                        ShowMessage(str_WriteCoefFailed, str_Tips);//写箱体系数失败
                                        OriginalAccesser.CloseDatabase();
                                        TargetAccesser.CloseDatabase();
                                        CloseProcessingText();
                                        return;
                                    }
                                    // Busy-wait until something sets _isWriteOK; DoEvents lets
                                    // queued messages, including a handler raised on the UI
                                    // thread, run between 10 ms sleeps. Nothing in this method
                                    // sets the flag, so the wait ends only when another writer
                                    // does, and _isExit is not checked inside it.
                                    while (!_isWriteOK)
                                    {
                                        Application.DoEvents();
                                        Thread.Sleep(10);
                                    }

                                    // Detaching after every cabinet keeps a single subscription;
                                    // without it each further cabinet would add another one, and
                                    // the handler would run once per earlier cabinet.
                                    TargetAccesser.WriteCoefsCompletedEvent -= TargetAccesser_WriteCoefsCompletedEvent;

                                    if (_isExit)
                                    {
                                        OriginalAccesser.CloseDatabase();
                                        TargetAccesser.CloseDatabase();
                                        CloseProcessingText();
                                        return;
                                    }

                                    // After each cabinet, the file named from ProjectPath, the
                                    // current count and ".mdb" is sized with
                                    // GetFileSize.GetFileSizeG; at 1.8 or more the merge switches
                                    // to a new database file for the remaining cabinets.
                                    if (GetFileSize.GetFileSizeG(ProjectPath + count.ToString() + ".mdb") >= 1.8)
                                    {
                                        // Example: with count at 1, the next file becomes
                                        // "Screen-2.mdb" in the project folder and is set as the
                                        // project's DataBasePath. The create and load results here
                                        // are not checked.
                                        count++;
                                        new_db_path = n_ProjectPath + "\\" + Path.GetFileNameWithoutExtension(ProjectPath) + "-" + count.ToString() + ".mdb";
                                        pf.ModifyValue(ElementType.DataBasePath, new_db_path);
                                        TargetAccesser.CreatDatabase(new_db_path, "<coef-db-password>", str_CabinetMange, 1, 1, 1, AccessDatabaseType.Coef);
                                        TargetAccesser.LoadDatabase(new_db_path, "<coef-db-password>", out description, out col, out row, out type);
                                        TargetAccesser.WriteScreenInfo(str_CabinetMange, 1, 1, 1, IsFull.Null);
                                    }
                                }
                            }
                        }
                        // Both accessors are closed only after all selected sources are done; only
                        // the last OriginalAccesser assigned is closed here.
                        TargetAccesser.CloseDatabase();
                        OriginalAccesser.CloseDatabase();
                    }
                    else
                    {
                        // Reached when the target database could not be added to the project; the
                        // target is closed and the merge ends without the success message.
                        TargetAccesser.CloseDatabase();
                        ShowMessage(str_NewProDelete, str_Tips);
                        CloseProcessingText();
                        return;
                    }
                }
                else
                {
                    ShowMessage(str_NewProDelete, str_Tips);
                    CloseProcessingText();
                    return;
                }
            }
            else
            {
                // Creation of the project file failed, so no database was created and nothing was
                // copied.
                ShowMessage(str_CreatNCProFailed, str_Tips);
                CloseProcessingText();
                return;
            }
            // Reached only when every selected source went through without a stop request or a
            // failure.
            ShowMessage(str_MergeOK, str_Tips);
            CloseProcessingText();
        }

        //汇合工程
        private void MergeAll(object a)
        {
            // MergeAll follows the same project and folder setup as MergeCoef, except that it does
            // not create a new TargetAccesser, so that field must already hold a usable accessor.
            // Unlike MergeCoef, a failed read for one cabinet shows a message naming the source
            // path and the cabinet and moves on to the next cabinet; only a source file that fails
            // to load, or a stop request, ends the merge early.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("zh-CN");
            //整合执行函数
            CommonDataType.MergeStruct merge = (CommonDataType.MergeStruct)a;

            //Project文件路径
            string ProjectPath = merge.DbPath;

            //新建用于存放数据库的文件夹
            string n_ProjectPath = Path.GetDirectoryName(ProjectPath) + "\\" + Path.GetFileNameWithoutExtension(ProjectPath);
            // As in MergeCoef, the existing folder and all its contents are removed before it is
            // recreated.
            if (Directory.Exists(n_ProjectPath))
            {
                Directory.Delete(n_ProjectPath, true);
            }
             
            Directory.CreateDirectory(n_ProjectPath);
            ProjectPath = n_ProjectPath + "\\" + Path.GetFileName(ProjectPath);
            ProjectInfo pi = new ProjectInfo();
            pi.DataBasePath = "";
            pi.LastDataBaseFile = "";
            pi.DataBaseFiles = new string[]{};
            
            ProjectFile pf = new ProjectFile();
            // Same create-then-reopen sequence as MergeCoef, with the same messages on failure.
            if (OperationResult.OK == pf.CreateProjectFile(ProjectPath, pi))
            {
               
                ProjectInfo projectInfo = pf.OpenProjectFile(ProjectPath);
                if (projectInfo != null)
                {
                    //中断标记
                    if (_isExit)
                    {
                        CloseProcessingText();
                        return;
                    }

                    //新建用于存放数据库的文件夹下的数据库个数
                    int count = 1;
                    //整合后点的数据库名字
                    string new_db_path = n_ProjectPath + "\\" + Path.GetFileNameWithoutExtension(ProjectPath) + "-" + count.ToString() + ".db";

                    pf.ModifyValue(ElementType.DataBasePath, new_db_path);

                    // The create, load and screen-info results are not checked here, so a target
                    // that failed to open only shows up in later writes.
                    TargetAccesser.CreatDatabase(new_db_path, "<coef-db-password>",
                            str_CabinetMange, 1, 1, 1, AccessDatabaseType.Coef);
                    TargetAccesser.LoadDatabase(new_db_path, "<coef-db-password>", out description, out col, out row, out type);
                    // Screen info is written with IsFull.All both here and for each rollover
                    // database below.
                    TargetAccesser.WriteScreenInfo(str_CabinetMange, 1, 1, 1, IsFull.All);


                    // After the target is added to the project, a stop request is honoured once
                    // before the first source is opened.
                    if (OperationResult.OK == pf.AddDataBasePath(new_db_path))
                    {
                        //中断标记
                        if (_isExit)
                        {
                            TargetAccesser.CloseDatabase();
                            CloseProcessingText();
                            return;
                        }
                        
                        for (int k = 0; k < merge.SelectedIndex.Count; k++)
                        {
                            //中断标记
                            if (_isExit)
                            {
                                TargetAccesser.CloseDatabase();
                                CloseProcessingText();
                                return;
                            }
                            int number = merge.SelectedIndex[k];
                            CommonDataType.DBInfo dbInfo = merge.SelectedDBInfo[number];
                            // Any source that is not marked isOriginal sets the target's
                            // OriginalValue config to "0". Nothing here sets it back, so one such
                            // source marks the whole merged database, whatever the order of the
                            // sources.
                            if (!dbInfo.isOriginal)
                            {
                                TargetAccesser.UpdateConfig("OriginalValue", "0");
                            }
                            
                            string CorrectSecure = "";
                            for (int j = 0; j < dbInfo.subFilePath.Count;j++ )
                            {
                                // The accessor is replaced for every sub-file and closed at the
                                // end of that sub-file's cabinet loop, so each source file is
                                // opened and closed in turn.
                                OriginalAccesser = GetDBOper(dbInfo.subFilePath[j].Trim(), out CorrectSecure);
                                CabinetDBOperateResType rectemp = OriginalAccesser.LoadDatabase(dbInfo.subFilePath[j].Trim(), CorrectSecure, out description, out col, out row, out type);
                                // As in MergeCoef, a source file that cannot be loaded ends the merge.
                                if (rectemp != CabinetDBOperateResType.Success)
                                {
                                    OriginalAccesser.CloseDatabase();
                                    TargetAccesser.CloseDatabase();
                                    if (dbInfo.DBType == "")
                                    {
                                        ShowMessage(str_NCProDelete, str_Tips);
                                    }
                                    else
                                    {
                                        ShowMessage(str_DBDelete, str_Tips);
                                    }
                                    CloseProcessingText();
                                    return;
                                }
                                List<CainetCorrectInfo> AllCabs;
                                OriginalAccesser.GetAllCabinet(out AllCabs);
                                string modifyName ="";
                                for (int i = 0; i < AllCabs.Count; i++)
                                {
                                    //中断标记
                                    if (_isExit)
                                    {
                                        OriginalAccesser.CloseDatabase();
                                        TargetAccesser.CloseDatabase();
                                        CloseProcessingText();
                                        return;
                                    }
                                    modifyName = ""; 
                                    RefreshProcessText(string.Format(str_UpdateCabinetName,
                                        Path.GetFileName(dbInfo.cabinetsVSPath[AllCabs[i].CabinetName]), AllCabs[i].CabinetName));
                                    // Writes a trace line naming the current source database and
                                    // cabinet before any of its data is read.
                                    Nova.Correct.Log.ErrMessageWrite.OutputTraceString(string.Format("当前数据库：{0},当前箱体：{1}", dbInfo.path, AllCabs[i].CabinetName));

                                    if (merge.Modify != null && merge.Modify.Count != 0)
                                    {
                                        // A rename applies when both the database path and the
                                        // original cabinet name match; break keeps the first
                                        // match, unlike MergeCoef.
                                        for (int index = 0; index < merge.Modify.Count; index++)
                                        {
                                            if (dbInfo.path == merge.Modify[index].DBName && AllCabs[i].CabinetName == merge.Modify[index].OriginalCabinetName)
                                            {
                                                modifyName = merge.Modify[index].ModifyCabinetName1;                                               
                                                break;
                                            }
                                        }
                                    }
                                    if (modifyName == "")
                                    {
                                        modifyName = (AllCabs[i].CabinetName);
                                    }
                                    CabinetScreenAccessor.CabinetCoefsInfo cabinetInfo;
                                    List<Point> pLightVirtualPoint;
                                    // Reads the full cabinet range; a 4 by 3 cabinet is read from
                                    // (0,0) to (3,2).
                                    CabinetDBOperateResType Tmp = OriginalAccesser.ReadCoefficients(AllCabs[i].CabinetName, 0, 0, AllCabs[i].Cols - 1, AllCabs[i].Rows - 1, out cabinetInfo, out pLightVirtualPoint);
                                    // The cabinet is skipped here, before it is added to the
                                    // target, so a coefficient read failure leaves no record for
                                    // it.
                                    if (Tmp != CabinetDBOperateResType.Success)
                                    {
                                         ShowMessage(dbInfo.path + ", " + str_CabinetName + AllCabs[i].CabinetName + str_ReadCoefError, str_Tips);
                                        continue;
                                    }
                                    
                                    //设置完成后的Event事件
                                    TargetAccesser.WriteCoefsCompletedEvent += TargetAccesser_WriteCoefsCompletedEvent;

                                    //增加当前箱体
                                    double time;
                                    // From here on the cabinet exists in the target, so a later
                                    // continue leaves a cabinet that has coefficients but lacks
                                    // the remaining data.
                                    TargetAccesser.AddNewCabinetInfo(modifyName, AllCabs[i].Cols, AllCabs[i].Rows, DateTime.Now, str_CabinetMange, out time);
                                    // Cleared before the write starts, so that the loop below waits
                                    // for this write's completion handler.
                                    _isWriteOK = false;
                                    TargetAccesser.WriteCabCoefficients(modifyName, cabinetInfo.BegPixCol, cabinetInfo.BegPixRow, cabinetInfo.EndPixCol, cabinetInfo.EndPixRow, cabinetInfo.Coefficients);
                                    // Same wait as in MergeCoef: it ends only when _isWriteOK is
                                    // set elsewhere, pumping messages every 10 ms.
                                    while (!_isWriteOK)
                                    {
                                        Application.DoEvents();
                                        Thread.Sleep(10);
                                    }

                                    TargetAccesser.WriteCoefsCompletedEvent -= TargetAccesser_WriteCoefsCompletedEvent;

                                    //读取当前箱体的光色参数
                                    CIE_XYZ Red, Green, Blue;
                                    CorrectModeType enCorrectMode;
                                    // Measured red, green and blue values and the correction mode
                                    // are copied unchanged under the target name.
                                    Tmp = OriginalAccesser.ReadCabMeasValues(AllCabs[i].CabinetName, out Red, out Green, out Blue, out enCorrectMode);
                                    if (Tmp != CabinetDBOperateResType.Success)
                                    {
                                        ShowMessage(dbInfo.path+", "+str_CabinetName+AllCabs[i].CabinetName + str_ReadGunsError, str_Tips);
                                        continue;
                                    }
                                    TargetAccesser.WriteCabMeasValues(modifyName, Red, Green, Blue, enCorrectMode);

                                    //读取当前箱体的测量数据
                                    isCabMeas = false;
                                    Dictionary<string, CabinetPixelLum[]> dCabTestLum;
                                    string[] cabname = new string[] { AllCabs[i].CabinetName };
                                    // Reads the per-pixel measures for this one cabinet; the data
                                    // is used only when the read succeeds and holds exactly Cols ×
                                    // Rows entries, for example 12 entries for a 4 by 3 cabinet.
                                    // The check indexes the returned dictionary by the cabinet
                                    // name, so a result without that key throws
                                    // KeyNotFoundException.
                                    Tmp = OriginalAccesser.ReadCabMeasures(cabname, AllCabs[i].Cols, AllCabs[i].Rows, out dCabTestLum);
                                    if (Tmp != CabinetDBOperateResType.Success || dCabTestLum[AllCabs[i].CabinetName].Length != AllCabs[i].Cols * AllCabs[i].Rows)
                                    {
                                        ShowMessage(dbInfo.path + ", " + str_CabinetName + AllCabs[i].CabinetName + str_ReadCameraError, str_Tips); 
                                        continue;
                                    }

                                    CabinetPixelLum[] cabTestLum = dCabTestLum[cabname[0]];
                                    // Flattens each pixel into three consecutive entries in the
                                    // order red, green, blue. Pixel 2 fills entries 6, 7 and 8,
                                    // and 12 pixels give 36 entries.
                                    CIE_XYZ[] pixLum = new CIE_XYZ[3 * cabTestLum.Length];
                                    for (int dots = 0; dots < cabTestLum.Length; dots++)
                                    {
                                        pixLum[dots * 3].Lum = cabTestLum[dots].RLum;
                                        pixLum[dots * 3].Cx = cabTestLum[dots].RCx;
                                        pixLum[dots * 3].Cy = cabTestLum[dots].RCy;

                                        pixLum[dots * 3 + 1].Lum = cabTestLum[dots].GLum;
                                        pixLum[dots * 3 + 1].Cx = cabTestLum[dots].GCx;
                                        pixLum[dots * 3 + 1].Cy = cabTestLum[dots].GCy;

                                        pixLum[dots * 3 + 2].Lum = cabTestLum[dots].BLum;
                                        pixLum[dots * 3 + 2].Cx = cabTestLum[dots].BCx;
                                        pixLum[dots * 3 + 2].Cy = cabTestLum[dots].BCy;
                                    }

                                    //设置完成后的Event事件
                                    TargetAccesser.WriteMeasuresCompletedEvent += TargetAccesser_WriteMeasuresCompletedEvent;

                                    // The measures are written over the whole cabinet with
                                    // inclusive end indices, matching the 3 entries per pixel
                                    // built above.
                                    TargetAccesser.WriteCabMeasures(modifyName, 0, 0, AllCabs[i].Cols - 1, AllCabs[i].Rows - 1, pixLum);

                                    // Waits for isCabMeas, which was cleared before the read; the
                                    // measure completion handler is expected to set it together
                                    // with isCabMeasOK.
                                    while (!isCabMeas)
                                    {
                                        Application.DoEvents();
                                        Thread.Sleep(10);
                                    }

                                    // A failed measure write skips the remaining steps for this
                                    // cabinet with a message that does not name the database or
                                    // the cabinet.
                                    if (!isCabMeasOK)
                                    {
                                        ShowMessage(str_WriteLumError, str_Tips);
                                        continue;
                                    }
                                    TargetAccesser.WriteMeasuresCompletedEvent -= TargetAccesser_WriteMeasuresCompletedEvent;

                                    //读取当前箱体的目标参数
                                    CIE_XYZ Red_Target;
                                    // The targets reuse the Red, Green and Blue variables and the
                                    // mode from the measured-values step; they are overwritten
                                    // before WriteCabTargets uses them.
                                    Tmp = OriginalAccesser.ReadCabTargets(AllCabs[i].CabinetName, out Red, out Green, out Blue, out Red_Target, out enCorrectMode);
                                    if (Tmp != CabinetDBOperateResType.Success)
                                    {
                                        ShowMessage(dbInfo.path + ", " + str_CabinetName + AllCabs[i].CabinetName + str_ReadTargetsError, str_Tips);
                                        continue;
                                    }

                                    TargetAccesser.WriteCabTargets(modifyName, Red, Green, Blue, Red_Target, enCorrectMode);

                                    //读取当前箱体的曲线参数
                                    double[] redCurCoe, greenCurCoe, blueCurCoe;
                                    bool isRedUsePubCur, isGreenUsePubCur, isBlueUsePubCur;
                                    Tmp = OriginalAccesser.GetCurve(AllCabs[i].CabinetName, out redCurCoe, out greenCurCoe, out blueCurCoe, out isRedUsePubCur, out isGreenUsePubCur, out isBlueUsePubCur);
                                    if (Tmp != CabinetDBOperateResType.Success)
                                    {
                                        ShowMessage(dbInfo.path + ", " + str_CabinetName + AllCabs[i].CabinetName + str_ReadCurveError, str_Tips);
                                        continue;
                                    }

                                    // The curve coefficients are copied, but all three use-public
                                    // flags are written as false, whatever the source returned in
                                    // isRedUsePubCur and the other two.
                                    CabinetCurveInfo curveInfo = new CabinetCurveInfo();
                                    curveInfo.RedCurve = redCurCoe;
                                    curveInfo.GreenCurve = greenCurCoe;
                                    curveInfo.BlueCurve = blueCurCoe;
                                    curveInfo.IsRedUsePublic = false;
                                    curveInfo.IsGreenUsePublic = false;
                                    curveInfo.IsBlueUsePublic = false;
                                    TargetAccesser.WriteCabinetCurveCoef(modifyName, curveInfo);

                                    //读取当前箱体的分区计算的区域信息
                                    CabinetAreaInfo areaInfo;
                                    // Area info is optional: it is copied only when the read
                                    // succeeds, and a failure neither skips the cabinet nor shows
                                    // a message.
                                    Tmp = OriginalAccesser.ReadCabinetAreaInfo(AllCabs[i].CabinetName, out areaInfo);
                                    if (Tmp == CabinetDBOperateResType.Success)
                                    {
                                        TargetAccesser.WriteCabinetAreaInfo(modifyName, areaInfo);
                                    }

                                    EdgeCoeValue Left, Right, Top;
                                    Tmp = OriginalAccesser.GetCabinetCorrectEdge(AllCabs[i].CabinetName, false, out Left, out Right, out Top);
                                    // A source with no edge row still gets one in the target, with
                                    // every listed coefficient of Left, Right and Top set to 1.
                                    // For any other result the values from the read are written as
                                    // they are.
                                    if (Tmp == CabinetDBOperateResType.RowItemNull)
                                    {
                                        Left.CoeTop1 = 1;
                                        Left.CoeBottom1 = 1;
                                        Left.CoeLeft1 = 1;
                                        Left.CoeRight1 = 1;

                                        Right.CoeTop1 = 1;
                                        Right.CoeBottom1 = 1;
                                        Right.CoeLeft1 = 1;
                                        Right.CoeRight1 = 1;

                                        Top.CoeTop1 = 1;
                                        Top.CoeBottom1 = 1;
                                        Top.CoeLeft1 = 1;
                                        Top.CoeRight1 = 1;
                                    }
                                    TargetAccesser.WriteCabinetCorrectEdge(modifyName, false, Left, Right, Top);

                                    Dictionary<string, double> DicAvgLum;
                                    // Average luminance for key "0" is written whatever Tmp is;
                                    // its result is not checked.
                                    Tmp = OriginalAccesser.GetCabinetAvgLumByCabinetName(AllCabs[i].CabinetName, "0", out DicAvgLum);
                                    TargetAccesser.WriteCabinetAvgLum(modifyName, DicAvgLum, "0");

                                    // The measure ratio is copied only for sources marked
                                    // isOriginal, and only when it can be read.
                                    if (dbInfo.isOriginal)
                                    {
                                        double x, y, luminance;
                                        Tmp = OriginalAccesser.ReadCabinetMeasureRatio(AllCabs[i].CabinetName, out x, out y, out luminance);
                                        if (Tmp == CabinetDBOperateResType.Success)
                                        {
                                            TargetAccesser.WriteCabinetMeasureRatio(modifyName, x, y, luminance);
                                        }
                                    }

                                    //中断标记
                                    if (_isExit)
                                    {
                                        OriginalAccesser.CloseDatabase();
                                        TargetAccesser.CloseDatabase();                                        
                                        CloseProcessingText();
                                        return;
                                    }

                                    // Same size check as in MergeCoef: at 1.8 or more from
                                    // GetFileSize.GetFileSizeG, the current target is marked
                                    // IsFull.All again and the merge continues in the next
                                    // numbered ".mdb" file.
                                    if (GetFileSize.GetFileSizeG(ProjectPath + count.ToString() + ".mdb") >= 1.8)
                                    {
                                        TargetAccesser.WriteScreenInfo(str_CabinetMange, 1, 1, 1, IsFull.All);

                                        count++;
                                        new_db_path = n_ProjectPath + "\\" + Path.GetFileNameWithoutExtension(ProjectPath) + "-" + count.ToString() + ".mdb";
                                        pf.ModifyValue(ElementType.DataBasePath, new_db_path);
                                        // Rollover databases are created and loaded with a
                                        // different password literal from the first target
                                        // database; both calls use the same one, so the new file
                                        // opens with its own password.
                                        TargetAccesser.CreatDatabase(new_db_path, "<coef-db-password-2>",
                                            str_CabinetMange, 1, 1, 1, AccessDatabaseType.Coef);
                                        TargetAccesser.LoadDatabase(new_db_path, "<coef-db-password-2>", out description, out col, out row, out type);
                                        TargetAccesser.WriteScreenInfo(str_CabinetMange, 1, 1, 1, IsFull.All);
                                    }
                                }
                                // Closed after all cabinets of this sub-file, including when the
                                // last cabinets were skipped by continue.
                                OriginalAccesser.CloseDatabase();
                            }
                        }
                        // Only the target is closed here, because every source was already closed
                        // after its own cabinet loop.
                        TargetAccesser.CloseDatabase();
                    }
                    else
                    {
                        TargetAccesser.CloseDatabase();
                        ShowMessage(str_NewProDelete, str_Tips);
                        CloseProcessingText();
                        return;
                    }
                }
                else
                {
                    ShowMessage(str_NewProDelete, str_Tips);
                    CloseProcessingText();
                    return;
                }
            }
            else
            {
                ShowMessage(str_CreatNCProFailed, str_Tips);
                CloseProcessingText();
                return;
            }
            // Success is reported even if some cabinets were skipped after a read failure, since
            // those cases only show a message and continue.
            ShowMessage(str_MergeOK, str_Tips);
            CloseProcessingText();
        }
    }

}
