/*
 * Builds and displays summary information for cabinet correction databases and for project files
 * that group several of them. GetOneDBInfo opens one file through an accessor and rejects it with
 * a result code when a required part is missing. Otherwise it fills a DBInfo with the resolution,
 * report, last correction time and a map from each cabinet name to the database file holding it,
 * and for a project it merges these over the listed databases. ShowBaseInfo reopens the DBInfo
 * kept in the selected list item's Tag to refresh the cabinet list, tabs and report panel.
 * SearchCabinetByName gathers all or only the selected DBInfo entries for a name search.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;
using System.IO;
using Nova.Resource.Language;
using Nova.Database;
using Nova.Control;
using Nova.Cabinet;
using ProjectManage = Nova.Cabinet.ProjectManage;
using System.Threading;
using System.Globalization;
using FileProperty = BriraRia.Cabinet.FileProperty;
namespace Nova.CabinetDatabaseManager
{
    public partial class FormMain : Form
    {
        #region private function

        /// <summary>
        /// 数据库信息结构赋值
        /// </summary>
        /// <param name="temp"></param>
        /// <param name="filepath"></param>
        /// <param name="DB"></param>
        private static CabinetDBOperateResType GetOneDBInfo(CommonDataType.DBInfo temp, string filepath, out CommonDataType.DBInfo DB)
        {
            // Sets the calling thread's culture to zh-CN before any values are parsed or
            // formatted, and the setting stays on that thread after the method returns. temp is
            // filled in place, but it is handed back through DB only on the final success path.
            // Every failure path gives DB a fresh, empty DBInfo instead.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("zh-CN");
            // DBName is the file name without its directory or extension, while path keeps the
            // full path exactly as it was given.
            temp.DBName = Path.GetFileNameWithoutExtension(filepath);
            temp.path = filepath;
            // This default accessor is replaced below, first by the switch on file type and, for
            // any file that is not a project, again by StaticGetDBOper, whose choice is the one
            // actually used to load.
            ICabinetScreenAccessor cabinet = new CabinetScreenAccessor();
            EnumFileType fileType = FileProperty.IsAllowedExtension(filepath);
            // Only these four extensions are recorded, keeping the file's own letter case because
            // only Trim is applied, except that a project is always ".NCPro". Any other extension
            // leaves DBType as it was in temp.
            if (Path.GetExtension(filepath).Trim().ToLower() == ".cabcoef" || Path.GetExtension(filepath).Trim().ToLower() == ".ncpro" || Path.GetExtension(filepath).Trim().ToLower() == ".mdb" || Path.GetExtension(filepath).Trim().ToLower() == ".db")
            {
                temp.DBType = Path.GetExtension(filepath).Trim().ToLower() == ".ncpro" ? ".NCPro" : Path.GetExtension(filepath).Trim();
            }
            // The type from IsAllowedExtension only drives this switch. PC selects
            // CabinetScreenAccessor, Mobile selects CabinetSqliteHandler, and any other value
            // keeps the default accessor.
            switch (fileType)
            {
                case EnumFileType.PC:
                    cabinet = new CabinetScreenAccessor();
                    break;
                case EnumFileType.Mobile:
                    cabinet = new CabinetSqliteHandler();
                    break;
                default:
                    break;
            }
            // sfiles collects the database paths behind this entry. cs maps each cabinet name to
            // the first file in which that name was found. Both are stored on temp only after the
            // checks pass.
            List<string> sfiles = new List<string>();
            Dictionary<string, string> cs = new Dictionary<string, string>();
            //##验证数据库
            if (Path.GetExtension(filepath).Trim().ToLower() != ".ncpro")
            {
                // Single database branch: each check below closes the database and returns at the
                // first problem. A file is accepted only when it loads, its load type is not NONE,
                // it has the CurveCoe table, and it has at least one resolution, a report and at
                // least one cabinet.
                string pwd1 = "";
                // StaticGetDBOper picks the accessor for this file and supplies, through pwd1, the
                // password that LoadDatabase receives.
                cabinet = StaticGetDBOper(filepath, out pwd1);
                CabinetDBOperateResType cabinetDBOperRes;
                string hardBoxVersion;
                long colAllowTemp;
                long rowAllowTemp;
                AccessDatabaseType loadType;
                // Only the result and loadType are examined; the hardware version and the allowed
                // column and row counts are ignored here.
                cabinetDBOperRes = cabinet.LoadDatabase(filepath, pwd1, out hardBoxVersion, out colAllowTemp, out rowAllowTemp, out loadType);
                // A load failure is reported as DataBaseElementLoss, whereas a NONE load type or a
                // missing CurveCoe table is reported as IllegalDataBase.
                if (cabinetDBOperRes != CabinetDBOperateResType.Success)
                {
                    DB = new CommonDataType.DBInfo();
                    cabinet.CloseDatabase();
                    return CabinetDBOperateResType.DataBaseElementLoss;
                }
                if (loadType == AccessDatabaseType.NONE)
                {
                    DB = new CommonDataType.DBInfo();
                    cabinet.CloseDatabase();
                    return CabinetDBOperateResType.IllegalDataBase;
                }
                // isFull is copied from the accessor after loading. ShowBaseInfo later uses a Part
                // value to disable the cabinet tab and the coefficient tabs.
                temp.isFull = cabinet.isFull;
                if (!cabinet.CheckTableIsHas("CurveCoe"))
                {
                    DB = new CommonDataType.DBInfo();
                    cabinet.CloseDatabase();
                    return CabinetDBOperateResType.IllegalDataBase;
                }
                //读数据库信息分辨率
                cabinetDBOperRes = cabinet.ReadAllResolution(out List<ResolutionInfo> lResolutionInfo);

                    if (cabinetDBOperRes != CabinetDBOperateResType.Success)
                    {
                        DB = new CommonDataType.DBInfo();
                        cabinet.CloseDatabase();
                        return CabinetDBOperateResType.DataBaseElementLoss;
                    }
                    // With exactly one resolution, its Row and Col are used directly, and an empty
                    // list counts as a missing element.
                    if (lResolutionInfo.Count == 1)
                    {
                        temp.row = lResolutionInfo[0].Row; //##对应数据库
                        temp.col = lResolutionInfo[0].Col;
                    }
                    else if (lResolutionInfo.Count == 0)
                    {
                        DB = new CommonDataType.DBInfo();
                        cabinet.CloseDatabase();
                        return CabinetDBOperateResType.DataBaseElementLoss;

                    }
                    else
                    {
                        //##多组分辨率信息，取分辨率修正总数大的一组
                        int  maxcount = lResolutionInfo[0].TotalNum;
                        // With several resolutions, the one with the largest TotalNum wins, and
                        // ties keep the earliest because the comparison is strict. For TotalNum
                        // values 5, 9 and 9, the loop picks index 1.
                        int maxindex = 0;
                        for (int count = 1; count < lResolutionInfo.Count; count++)
                        {
                            if (lResolutionInfo[count].TotalNum > maxcount)
                            {
                                maxcount = lResolutionInfo[count].TotalNum;
                                maxindex = count;
                            }
                        }
                        temp.row = lResolutionInfo[maxindex].Row;
                        temp.col = lResolutionInfo[maxindex].Col;
                        
                    }


                //读数据库报告信息
                cabinetDBOperRes = cabinet.GetReportInfo();
                // GetReportInfo fills cabinet.CabinetReport, which is read only after a successful
                // result. Its EndTime also serves as the entry's last correction time.
                if (cabinetDBOperRes != CabinetDBOperateResType.Success)
                {
                    DB = new CommonDataType.DBInfo();
                    cabinet.CloseDatabase();
                    return CabinetDBOperateResType.DataBaseElementLoss;
                }
                temp.report = cabinet.CabinetReport; //##报告信息
                temp.LastCorrectTime = cabinet.CabinetReport.EndTime;
                

                //读箱体信息
                cabinetDBOperRes = cabinet.GetAllCabinet(out List<Correct.Application.CainetCorrectInfo> log);
                // The result code of GetAllCabinet is not checked; only a null or empty cabinet
                // list fails the file.
                if (log == null || log.Count == 0)
                {
                    DB = new CommonDataType.DBInfo();
                    cabinet.CloseDatabase();
                    return CabinetDBOperateResType.DataBaseElementLoss;
                }
                // Duplicate cabinet names are skipped, so the first occurrence keeps its path. The
                // catch turns any exception here, such as the one Dictionary throws for a null
                // CabinetName, into DataBaseElementLoss.
                for (int count = 0; count < log.Count; count++)
                {
                    try
                    {
                        if (!cs.ContainsKey(log[count].CabinetName))
                        {
                            cs.Add(log[count].CabinetName, filepath);
                        }
                    }
                    catch
                    {
                        DB = new CommonDataType.DBInfo();
                        cabinet.CloseDatabase();
                        return CabinetDBOperateResType.DataBaseElementLoss;
                    }
                }

                // A single database lists only itself as its sub file.
                sfiles.Add(filepath);
                temp.subFilePath = sfiles;
                temp.cabinetsVSPath = cs;
                bool isByCabinet;
                // The return value of JudgeIsByCabinet is ignored; only the out flag is stored.
                cabinet.JudgeIsByCabinet(out isByCabinet);//##判断箱体 逐箱体
                temp.isByCabinet = isByCabinet;

                Dictionary<string, string> DictConfig;
                // isOriginal is true only when ReadConfig succeeds and the OriginalValue entry
                // equals exactly the string 1. A failed read, a missing key, or any other text
                // such as 0 or a padded 1 gives false.
                cabinetDBOperRes = cabinet.ReadConfig(out DictConfig);
                if (cabinetDBOperRes == CabinetDBOperateResType.Success)
                {
                    if (DictConfig.ContainsKey("OriginalValue"))
                    {
                        if (DictConfig["OriginalValue"] == "1")
                        {
                            temp.isOriginal = true;
                        }
                        else
                        {
                            temp.isOriginal = false;
                        }
                    }
                    else
                    {
                        temp.isOriginal = false;
                    }
                }
                else
                {
                    temp.isOriginal = false;
                }
                //判断是否在工程内
                temp.isHasProject = FindProjectNameByDatabaseName(filepath, ".ncpro", out string temp1);
                // Closing here ends the success path, so the database is closed before temp is
                // returned through DB.
                cabinet.CloseDatabase();
            }
            else
            {
                //##验证工程：工程内部存在数据库

                ProjectManage.ProjectFile ncpro = new ProjectManage.ProjectFile();
                // Project branch: the project file is read first. A project that cannot be opened,
                // or one whose database list is empty, fails at once without any database being
                // opened.
                ProjectManage.ProjectInfo projectInfo;
                projectInfo = ncpro.OpenProjectFile(filepath);
                if (projectInfo == null)
                {
                    DB = new CommonDataType.DBInfo();
                    return CabinetDBOperateResType.DataBaseElementLoss;
                }
                if (projectInfo.DataBaseFiles == null || projectInfo.DataBaseFiles.Length == 0)
                {
                    DB = new CommonDataType.DBInfo();
                    return CabinetDBOperateResType.DataBaseElementLoss;
                }

                // These lists accumulate over all member databases: the pooled resolutions, report
                // end times, reports, and the paths that could not be used.
                List<ResolutionInfo> sumlResolutionInfo = new List<ResolutionInfo>();
                List<DateTime> lastCorrectTime = new List<DateTime>();
                List<string> deletedDataBases = new List<string>();
                List<ReportInfo> report = new List<ReportInfo>();
                //## 读取工程中的数据库信息
                for (int count = 0; count < projectInfo.DataBaseFiles.Length; count++)
                {
                    // A listed file that does not exist fails the whole project with
                    // FileNotExisted. The other problems below only skip that one database.
                    if (!File.Exists(projectInfo.DataBaseFiles[count]))
                    {
                        DB = new CommonDataType.DBInfo();
                        cabinet.CloseDatabase();
                        return CabinetDBOperateResType.FileNotExisted;
                    }
                    // The path is added to sfiles before validation, so subFilePath ends up
                    // holding every listed file, including ones skipped later.
                    sfiles.Add(projectInfo.DataBaseFiles[count]);
                    cabinet = new CabinetScreenAccessor();
                    //##验证数据库是否存在已删除
                    string pwd1 = "";
                    // The accessor and password are chosen again for each member file by
                    // StaticGetDBOper, as in the single database branch.
                    cabinet = StaticGetDBOper(projectInfo.DataBaseFiles[count], out pwd1);
                    CabinetDBOperateResType cabinetDBOperRes;
                    string hardBoxVersion;
                    long colAllowTemp;
                    long rowAllowTemp;
                    AccessDatabaseType loadType;
                    cabinetDBOperRes = cabinet.LoadDatabase(projectInfo.DataBaseFiles[count], pwd1, out hardBoxVersion, out colAllowTemp, out rowAllowTemp, out loadType);
                    // A member that fails to load, has load type NONE, or has no resolution, no
                    // report or no cabinets goes into deletedDataBases and is skipped instead of
                    // failing the project. No CurveCoe check is made for members.
                    if (cabinetDBOperRes != CabinetDBOperateResType.Success)
                    {
                        deletedDataBases.Add(projectInfo.DataBaseFiles[count]);
                        cabinet.CloseDatabase();

                        continue;
                    }
                    if (loadType == AccessDatabaseType.NONE)
                    {
                        deletedDataBases.Add(projectInfo.DataBaseFiles[count]);
                        cabinet.CloseDatabase();
                        continue;
                    }
                    // isFull is overwritten by every member that gets this far, so the value from
                    // the last such member is the one kept.
                    temp.isFull = cabinet.isFull;
                    //读数据库信息分辨率
                    cabinetDBOperRes = cabinet.ReadAllResolution(out List<ResolutionInfo> lResolutionInfo);
                    if (cabinetDBOperRes != CabinetDBOperateResType.Success)
                    {
                        deletedDataBases.Add(projectInfo.DataBaseFiles[count]);
                        cabinet.CloseDatabase();
                        continue;
                    }
                    if (lResolutionInfo == null || lResolutionInfo.Count == 0)
                    {
                        deletedDataBases.Add(projectInfo.DataBaseFiles[count]);
                        cabinet.CloseDatabase();
                        continue;
                    }


                    // All resolutions of every usable member are pooled, and the choice by
                    // TotalNum is made once over the whole pool below.
                    for (int resIndex = 0; resIndex < lResolutionInfo.Count; resIndex++)
                    {
                        sumlResolutionInfo.Add(lResolutionInfo[resIndex]);
                    }
                    cabinetDBOperRes = cabinet.GetReportInfo();
                    if (cabinetDBOperRes != CabinetDBOperateResType.Success)
                    {
                        deletedDataBases.Add(projectInfo.DataBaseFiles[count]);
                        cabinet.CloseDatabase();
                        continue;
                    }
                    // The end time and report are recorded before the cabinet check. A member
                    // skipped for having no cabinets still contributes them, along with its
                    // resolutions.
                    lastCorrectTime.Add(cabinet.CabinetReport.EndTime);
                    report.Add(cabinet.CabinetReport);

                    //读箱体信息
                    cabinetDBOperRes = cabinet.GetAllCabinet(out List<Correct.Application.CainetCorrectInfo> log);
                    if (log == null || log.Count == 0)
                    {
                        deletedDataBases.Add(projectInfo.DataBaseFiles[count]);
                        cabinet.CloseDatabase();
                        continue;
                    }
 
                    // Across members, the first database that contains a cabinet name keeps it in
                    // cs, and later duplicates are ignored.
                    for (int cout = 0; cout < log.Count; cout++)
                    {
                        try
                        {
                            if (!cs.ContainsKey(log[cout].CabinetName))
                            {
                                cs.Add(log[cout].CabinetName, projectInfo.DataBaseFiles[count]);
                            }
                        }
                        catch
                        {
                            DB = new CommonDataType.DBInfo();
                            return CabinetDBOperateResType.DataBaseElementLoss;
                        }
                    }

                    cabinet.CloseDatabase();
                }


                // The project fails only when every listed database was skipped. With three files
                // and two of them skipped, it still succeeds.
                if (deletedDataBases.Count == projectInfo.DataBaseFiles.Length)
                {
                    DB = new CommonDataType.DBInfo();                 
                    return CabinetDBOperateResType.DataBaseElementLoss;
                }


                temp.subFilePath = sfiles;
                temp.cabinetsVSPath = cs;

                // The pooled resolutions follow the single database rule: one entry is used
                // directly, none fails, and several pick the largest TotalNum.
                if (sumlResolutionInfo.Count == 1)
                {
                    temp.row = sumlResolutionInfo[0].Row;
                    temp.col = sumlResolutionInfo[0].Col;
                }
                else if (sumlResolutionInfo.Count == 0)
                {
                    DB = new CommonDataType.DBInfo();
                    return CabinetDBOperateResType.DataBaseElementLoss;
                }
                else
                {
                    int maxindex = 0;
                    int maxcount = sumlResolutionInfo[0].TotalNum;
                    for (int resCount = 1; resCount < sumlResolutionInfo.Count; resCount++)
                    {
                        if (sumlResolutionInfo[resCount].TotalNum > maxcount)
                        {
                            maxcount = sumlResolutionInfo[resCount].TotalNum;
                            maxindex = resCount;
                        }
                    }
                    temp.row = sumlResolutionInfo[maxindex].Row;
                    temp.col = sumlResolutionInfo[maxindex].Col;
                }
                //最近修正时间
                if (lastCorrectTime.Count == 1)
                {
                    temp.LastCorrectTime = lastCorrectTime[0];
                }
                else
                {
                    // With several end times, each one later than the running value replaces it,
                    // starting from DateTime.MinValue, so the latest end time among the members is
                    // kept.
                    DateTime tempTime = DateTime.MinValue;
                    for (int count = 0; count < lastCorrectTime.Count; count++)
                    {
                        int flag = DateTime.Compare(tempTime, lastCorrectTime[count]);
                        if (flag < 0)
                        {
                            tempTime = lastCorrectTime[count];
                        }
                    }
                    temp.LastCorrectTime = tempTime;
                }
                //报告信息

                ReportInfo reportInfo = new ReportInfo();
                // The merged report describes the project file itself. It carries the project's
                // path, its file name with extension, and the isFull of the last loaded member.
                reportInfo.DataBasePath =filepath;
                reportInfo.DBName =Path.GetFileName(filepath);
                reportInfo.isFull = temp.isFull;
                // A single report is copied field by field and several are merged below. If there
                // were none, the new ReportInfo would keep its default values.
                if (report.Count == 1)
                {
                    reportInfo.StartTime = report[0].StartTime;
                    reportInfo.SoftwareVersion = report[0].SoftwareVersion;
                    reportInfo.Resolution = report[0].Resolution;
                    reportInfo.EndTime = report[0].EndTime;

                }
                if (report.Count > 1)
                {
                    // When several reports are merged, EndTime becomes the latest end and
                    // StartTime the earliest start. The first report always seeds startT through i
                    // == 0, and later ones replace it only when they start earlier. For starts at
                    // 10, 8 and 9 o'clock, the result is 8.
                    DateTime endtime = DateTime.MinValue;
                    DateTime startT = DateTime.MinValue;
                    List<ResolutionInfo> resol = new List<ResolutionInfo>();
                    List<string> soft = new List<string>();
                    for (int i = 0; i < report.Count; i++)
                    {
                        //报告开始结束时间
                        int flagt= DateTime.Compare(endtime,report[i].EndTime);
                        if (flagt < 0)
                        {
                            endtime = report[i].EndTime;
                        }
                        int flags = DateTime.Compare(startT, report[i].StartTime);
                        if (flags > 0 || i == 0)
                        {
                            startT = report[i].StartTime;
                        }
                        //软件
                        try
                        {
                            // Resolution and SoftwareVersion lists are concatenated in report
                            // order without removing duplicates. The empty catch lets a null list,
                            // which throws on Count, contribute nothing.
                            for (int softcount = 0; softcount < report[i].Resolution.Count; softcount++)
                            {
                                resol.Add(report[i].Resolution[softcount]);
                            }
                        }
                        catch
                        {
                            
                        }
                        try
                        {
                            for (int softcount = 0; softcount < report[i].SoftwareVersion.Count; softcount++)
                            {
                                soft.Add(report[i].SoftwareVersion[softcount]);
                            }
                        }
                        catch
                        {
                            
                        }


                    }
                    reportInfo.StartTime = startT;
                    reportInfo.EndTime = endtime;
                    // An empty concatenation is stored as null rather than as an empty list, and
                    // the same holds for the version list.
                    if (resol.Count == 0)
                    {
                        reportInfo.Resolution = null;
                    }
                    else
                    {
                        reportInfo.Resolution = resol;
                    }
                    if (soft.Count == 0)
                    {
                        reportInfo.SoftwareVersion = null;
                    }
                    else
                    {
                        reportInfo.SoftwareVersion = soft;
                    }
                }
                temp.report = reportInfo;
                // Every listed path, including skipped ones, is also appended to the shared
                // subFilePaths collection, which nothing in this method clears.
                for (int count = 0; count < projectInfo.DataBaseFiles.Length; count++)
                {
                    subFilePaths.Add(projectInfo.DataBaseFiles[count]);
                }
                // A project entry is always marked as belonging to a project.
                temp.isHasProject = true;
            }
            DB = temp;
            return CabinetDBOperateResType.Success;
        }


        /// <summary>
        ///  查询数据库是否在工程内
        /// </summary>
        /// <param name="strDataBaseName">数据库名</param>
        /// <param name="strExtension">工程类型</param>
        /// <param name="strProjectName">工程名</param>
        /// <returns>查询结果</returns>
        private static bool FindProjectNameByDatabaseName(string strDataBaseName, string strExtension, out string strProjectName)
        {
            // Only files directly inside the database's own folder are examined; subfolders are
            // not searched.
            string[] files = Directory.GetFiles(Path.GetDirectoryName(strDataBaseName));//获取工程文件夹下所有文件

            // strProjectName stays empty unless a match is found, and the first matching project
            // in directory listing order wins.
            strProjectName = "";
            int fileCount = files.Length;

            for (int i = 0; i < fileCount; i++)
            {
                // The extension comparison lowercases both sides, so .NCPro and .ncpro both match.
                if (Path.GetExtension(files[i]).ToLower() == strExtension.ToLower())
                {
                    ProjectManage.ProjectFile ncpro = new ProjectManage.ProjectFile();
                    ProjectManage.ProjectInfo ncproInfo;
                    ncproInfo = ncpro.OpenProjectFile(files[i]);
                    // A project file that cannot be opened is skipped, and the search goes on with
                    // the next file.
                    if (ncproInfo == null)
                    {
                        continue;
                    }
                    for (int j = 0; j < ncproInfo.DataBaseFiles.Length; j++)
                    {
                        // String.Equals compares ordinally and with case, so the database path
                        // must be spelled exactly as the project stores it. A difference in letter
                        // case, or a relative form of the same path, does not match.
                        if (ncproInfo.DataBaseFiles[j].Equals(strDataBaseName))
                        {
                            strProjectName = files[i];
                            return true;//在工程内
                        }
                    }
                }
            }
            return false;//不在工程内
        }

        #endregion

        /// <summary>
        /// 显示
        /// </summary>
        /// <param name="selectID"></param>
        private void ShowBaseInfo(int selectID)
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("zh-CN");
            tabControl_OperateInfo.Enabled = true;
            ICabinetScreenAccessor cabinet = new CabinetScreenAccessor();
            // The DBInfo comes from the Tag of the selected list item and is kept in listDbinfo.
            // Its cabinetsVSPath dictionary is cleared and rebuilt below from the reopened files.
            listDbinfo = (CommonDataType.DBInfo)listView_DatabaseInfo.Items[selectID].Tag;
            if (listDbinfo.isFull == IsFull.Part)///##部分数据库，无数据库界面
            {
                tabControl_OperateInfo.TabPages[1].Enabled = false;
            }

            // These out values serve both branches, and none of them is inspected in this method.
            string HardBoxVersion;
            long colAllowTemp;
            long rowAllowTemp;
            AccessDatabaseType loadType;
            // Only a DBType exactly equal to ".NCPro" takes the project branch.
            if (listDbinfo.DBType != ".NCPro")
            {
                // Single database: the file is reopened with GetDBOper, and only a successful load
                // refreshes the cabinet list. Otherwise the operate tabs are disabled and the
                // deleted-database message is shown.
                string filepath = listDbinfo.path;
                label_ModifyCabinetNameFilePath.Text = filepath;
                string pass = "";
                cabinet = GetDBOper(filepath, out pass);
                CabinetDBOperateResType result = cabinet.LoadDatabase(filepath, pass, out HardBoxVersion, out colAllowTemp, out rowAllowTemp, out loadType);
                if (result == CabinetDBOperateResType.Success)
                {

                    result = cabinet.GetAllCabinet(out List<Correct.Application.CainetCorrectInfo> listCoinfo);
                    // A null cabinet list shows a message, disables the operate tabs and returns.
                    // An empty list only disables tabs 1 and 2 and carries on.
                    if (listCoinfo != null)
                    {
                        label_CabTotalNum.Text = listCoinfo.Count.ToString();
                        
                        comboBox_LumCabinet.Items.Clear();
                        if (listCoinfo.Count == 0)
                        {
                            listDbinfo.cabinetsVSPath.Clear();
                            tabControl_OperateInfo.TabPages[1].Enabled = false;
                            tabControl_OperateInfo.TabPages[2].Enabled = false;
                        }
                        else
                        {
                            listDbinfo.cabinetsVSPath.Clear();
                            tabControl_OperateInfo.TabPages[2].Enabled = true;
                            // The tab state here follows the reopened accessor's isFull. A Part
                            // database gets its cabinet map but no combo entries, and tab 1,
                            // button_ExportGuns and coefficient tabs 1 to 3 are disabled.
                            if (cabinet.isFull== IsFull.Part)
                            {
                                for (int cout = 0; cout < listCoinfo.Count; cout++)
                                {
                                    if (!listDbinfo.cabinetsVSPath.ContainsKey(listCoinfo[cout].CabinetName))
                                    {
                                        listDbinfo.cabinetsVSPath.Add(listCoinfo[cout].CabinetName, filepath);
                                    }
                                }
                                tabControl_OperateInfo.TabPages[1].Enabled = false;
                                button_ExportGuns.Enabled = false;
                                tabControl_CoefAdjust.TabPages[1].Enabled = false;
                                tabControl_CoefAdjust.TabPages[2].Enabled = false;
                                tabControl_CoefAdjust.TabPages[3].Enabled = false;
                            }
                            else
                            {
                                tabControl_OperateInfo.TabPages[1].Enabled = true;
                                button_ExportGuns.Enabled = true;
                                tabControl_CoefAdjust.TabPages[1].Enabled = true;
                                tabControl_CoefAdjust.TabPages[2].Enabled = true;
                                tabControl_CoefAdjust.TabPages[3].Enabled = true;
                                // The combo box receives the names as sorted by CabinetNameSort,
                                // while cabinetsVSPath is filled from the unsorted list. Both
                                // loops index by the original count, so Sort must return as many
                                // names as it was given.
                                List<string> tempCabinetNameList = new List<string>();
                                for (int cout = 0; cout < listCoinfo.Count; cout++)
                                {
                                    tempCabinetNameList.Add(listCoinfo[cout].CabinetName);
                                }
                                CabinetNameSort temp = new CabinetNameSort();
                                string[] sortStrings = temp.Sort(tempCabinetNameList.ToArray());
                                for (int cout = 0; cout < listCoinfo.Count; cout++)
                                {
                                    comboBox_LumCabinet.Items.Add(sortStrings[cout]);
                                    if (!listDbinfo.cabinetsVSPath.ContainsKey(listCoinfo[cout].CabinetName))
                                    {
                                        listDbinfo.cabinetsVSPath.Add(listCoinfo[cout].CabinetName, filepath);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        comboBox_LumCabinet.Items.Clear();
                        label_CabTotalNum.Text = "";
                        ShowMessage(str_NoSuccedCabinet, str_Tips);
                        tabControl_OperateInfo.Enabled = false;
                        cabinet.CloseDatabase();
                        return;
                    }
                    // The result of GetReportInfo is not checked; whatever CabinetReport holds is
                    // shown and stored in listDbinfo.report. The language table is reread on every
                    // selection before the report control is relabelled.
                    cabinet.GetReportInfo();
                    ReportInfo report = cabinet.CabinetReport;
                    listDbinfo.report = report;
                    uC_BaseInfo_Report.UpdateInfo(report, filepath);
                    string filenameLan = LanFileName;
                    MultiLanguageUtils.ReadLanguageResource(filenameLan, "UC_baseInfo_String", out Hashtable ht);
                    uC_BaseInfo_Report.UpdateLanguage(ht);
                    cabinet.CloseDatabase();
                }
                else
                {
                    cabinet.CloseDatabase();
                    ShowMessage(str_DBDelete, str_Tips);
                    tabControl_OperateInfo.Enabled = false;
                    comboBox_LumCabinet.Items.Clear();
                    label_CabTotalNum.Text = "";
                }
                // CloseDatabase is called again after both branches have already closed, so the
                // accessor must accept being closed twice.
                cabinet.CloseDatabase();

                {
                    // When _isLoadTempLan is false, uC_BrightDeadLedHandler and uC_CabinetAvgCoef
                    // receive this single path with a null sub file array. This happens whether or
                    // not the load succeeded.
                    if (!_isLoadTempLan)
                    {
                        uC_BrightDeadLedHandler.SetDatabase(filepath, null, listDbinfo.DBType);
                        uC_CabinetAvgCoef.SetDatabase(filepath, null, listDbinfo.DBType);
                    }
                }
            }
            else
            {
                // Project: the cabinet map and combo box are rebuilt from every sub file. Files
                // that are missing, fail to load or have no cabinets are collected in
                // deletedDataBases and skipped.
                label_ModifyCabinetNameFilePath.Text = listDbinfo.path;
                listDbinfo.cabinetsVSPath.Clear();
                comboBox_LumCabinet.Items.Clear();
                List<string> deletedDataBases = new List<string>();
                List<ReportInfo> report = new List<ReportInfo>();
                string pwd1 = "";
                for (int count = 0; count < listDbinfo.subFilePath.Count; count++)
                {
                    string filepath = listDbinfo.subFilePath[count];
                    if (!File.Exists(filepath))
                    {
                        deletedDataBases.Add(filepath);
                        continue;
                    }
                    // pwd1 is shared across iterations and overwritten by each GetDBOper call
                    // before it is used.
                    cabinet = GetDBOper(filepath, out pwd1);
                    CabinetDBOperateResType result1 = cabinet.LoadDatabase(filepath, pwd1, out HardBoxVersion, out colAllowTemp, out rowAllowTemp, out loadType);
                    if (result1 != CabinetDBOperateResType.Success)
                    {
                        deletedDataBases.Add(filepath);
                        cabinet.CloseDatabase();

                        continue;
                    }
                    result1 = cabinet.GetAllCabinet(out List<Correct.Application.CainetCorrectInfo> listCoinfo);
                    if (listCoinfo == null || listCoinfo.Count == 0)
                    {
                        deletedDataBases.Add(filepath);
                        cabinet.CloseDatabase();

                        continue;
                    }
                    List<string> tempCabinetNameList = new List<string>();
                    for (int cout = 0; cout < listCoinfo.Count; cout++)
                    {
                        tempCabinetNameList.Add(listCoinfo[cout].CabinetName);
                    }
                    CabinetNameSort temp = new CabinetNameSort();
                    string[] sortStrings = temp.Sort(tempCabinetNameList.ToArray());

                    // Entries are added file by file, each file's names sorted on their own. The
                    // first file holding a cabinet name keeps it in cabinetsVSPath, yet a
                    // duplicate name still appears again in the combo box.
                    for (int cout = 0; cout < listCoinfo.Count; cout++)
                    {
                        comboBox_LumCabinet.Items.Add(sortStrings[cout]);
                        if (!listDbinfo.cabinetsVSPath.ContainsKey(listCoinfo[cout].CabinetName))
                        {
                            listDbinfo.cabinetsVSPath.Add(listCoinfo[cout].CabinetName, filepath);
                        }
                    }
                    // The report result is unchecked here too; each reopened file adds its
                    // CabinetReport for the merge below.
                    cabinet.GetReportInfo();
                    ReportInfo repor =cabinet.CabinetReport;
                    report.Add(repor);

                    cabinet.CloseDatabase();

                }

                {
                    if (!_isLoadTempLan)
                    {
                        // For a project, the controls get an empty path and the whole subFilePath
                        // array, which still includes any files skipped above.
                        uC_BrightDeadLedHandler.SetDatabase("", listDbinfo.subFilePath.ToArray(), listDbinfo.DBType);
                        uC_CabinetAvgCoef.SetDatabase("", listDbinfo.subFilePath.ToArray(), listDbinfo.DBType);
                    }
                }

                // When no cabinet was found, the project is reported as deleted and its tabs are
                // disabled. If _isModify is set, the method continues instead and the count label
                // ends up showing 0.
                if (!_isModify && comboBox_LumCabinet.Items.Count == 0)
                {
                    ShowMessage(str_NCProDelete, str_Tips);
                    tabControl_OperateInfo.Enabled = false;
                    tabControl_OperateInfo.TabPages[1].Enabled = false;
                    tabControl_OperateInfo.TabPages[2].Enabled = false;
                    label_CabTotalNum.Text = "";
                    return;

                }
                tabControl_OperateInfo.TabPages[2].Enabled = true;
                // The tab state here follows the stored listDbinfo.isFull, which GetOneDBInfo took
                // from the last member it loaded.
                if (listDbinfo.isFull == IsFull.Part)
                {
                    tabControl_OperateInfo.TabPages[1].Enabled = false;
                    button_ExportGuns.Enabled = false;
                    tabControl_CoefAdjust.TabPages[1].Enabled = false;
                    tabControl_CoefAdjust.TabPages[2].Enabled = false;
                    tabControl_CoefAdjust.TabPages[3].Enabled = false;
                }
                else
                {
                    tabControl_OperateInfo.TabPages[1].Enabled = true;
                    button_ExportGuns.Enabled = true;
                    tabControl_CoefAdjust.TabPages[1].Enabled = true;
                    tabControl_CoefAdjust.TabPages[2].Enabled = true;
                    tabControl_CoefAdjust.TabPages[3].Enabled = true;

                }
                //##Report
                ReportInfo reportSum = new ReportInfo();
                // The merge repeats GetOneDBInfo's rules. One report is copied, while several give
                // the earliest start, the latest end and concatenated resolution and version
                // lists, and empty lists become null.
                reportSum.DataBasePath = listDbinfo.path;
                reportSum.DBName = Path.GetFileName(listDbinfo.path);
                reportSum.isFull = listDbinfo.isFull;
                if (report.Count == 1)
                {
                    reportSum.StartTime = report[0].StartTime;
                    reportSum.SoftwareVersion = report[0].SoftwareVersion;
                    reportSum.Resolution = report[0].Resolution;
                    reportSum.EndTime = report[0].EndTime;

                }
                if (report.Count > 1)
                {
                    DateTime endtime = DateTime.MinValue;
                    DateTime startT = DateTime.MinValue;
                    List<ResolutionInfo> resol = new List<ResolutionInfo>();
                    List<string> soft = new List<string>();
                    for (int i = 0; i < report.Count; i++)
                    {
                        //报告开始结束时间
                        int flagt = DateTime.Compare(endtime, report[i].EndTime);
                        if (flagt < 0)
                        {
                            endtime = report[i].EndTime;
                        }
                        int flags = DateTime.Compare(startT, report[i].StartTime);
                        if (flags > 0 || i == 0)
                        {
                            startT = report[i].StartTime;
                        }
                        //软件
                        try
                        {
                            for (int softcount = 0; softcount < report[i].Resolution.Count; softcount++)
                            {
                                resol.Add(report[i].Resolution[softcount]);
                            }
                        }
                        catch
                        {

                        }
                        try
                        {
                            for (int softcount = 0; softcount < report[i].SoftwareVersion.Count; softcount++)
                            {
                                soft.Add(report[i].SoftwareVersion[softcount]);
                            }
                        }
                        catch
                        {

                        }


                    }
                    reportSum.StartTime = startT;
                    reportSum.EndTime = endtime;
                    if (resol.Count == 0)
                    {
                        reportSum.Resolution = null;
                    }
                    else
                    {
                        reportSum.Resolution = resol;
                    }
                    if (soft.Count == 0)
                    {
                        reportSum.SoftwareVersion = null;
                    }
                    else
                    {
                        reportSum.SoftwareVersion = soft;
                    }
                }
                uC_BaseInfo_Report.UpdateInfo(reportSum, listDbinfo.path);//底部信息栏显示 
                string filenameLan = LanFileName;
                MultiLanguageUtils.ReadLanguageResource(filenameLan, "UC_baseInfo_String", out Hashtable ht);
                uC_BaseInfo_Report.UpdateLanguage(ht);
                // The total counts combo entries, so a cabinet name found in two sub files is
                // counted twice.
                label_CabTotalNum.Text = Convert.ToString(comboBox_LumCabinet.Items.Count);
                listDbinfo.report = reportSum;
            }
        }
        /// <summary>
        /// 搜索框根据箱体名进行查询并显示
        /// </summary>
        /// <param name="cabinetName"></param>
        /// <returns></returns>
        private List<CommonDataType.SearchInfo> SearchCabinetByName(string cabinetName, bool isAll)
        {
            // Builds parallel lists of DBInfo entries and their positions for
            // SearchCabinetByNameRange. With isAll, every entry of dBInfo is taken along with its
            // index there; otherwise only the selected list view items are taken, with their item
            // indices.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("zh-CN");
            List<CommonDataType.SearchInfo> cabinetSearchList;
            List<CommonDataType.DBInfo> list = new List<CommonDataType.DBInfo>();
            List<int> listIndex = new List<int>();
            if (isAll)
            {
                for (int count = 0; count < dBInfo.Count; count++)
                {
                    list.Add(dBInfo[count]);
                    listIndex.Add(count);
                }
                cabinetSearchList = SearchCabinetByNameRange(cabinetName, list, listIndex);
          
            }
            else
            {
                // The selection count is read once before the loop, and entries are taken from
                // each selected item's Tag in selection order.
                for (int count = 0, cout = listView_DatabaseInfo.SelectedItems.Count; count < cout; count++)
                {
                    int index = listView_DatabaseInfo.SelectedItems[count].Index;
                    list.Add((CommonDataType.DBInfo)listView_DatabaseInfo.SelectedItems[count].Tag);
                    listIndex.Add(index);
                }
              
                cabinetSearchList = SearchCabinetByNameRange(cabinetName, list, listIndex);
      
            }
            return cabinetSearchList;
        }
    }
}
