/*
 * Merges two cabinet-correction projects into a third one on a background thread. The files in
 * each project's Area and Lum folders are copied into the combined project. Then the target
 * project's database file is copied to the combined database path, and every origin cabinet that
 * the copy lacks is added to it. StartCombine launches CombineProcess, which runs MergeFiles and
 * then MergeDataBase and raises every event from that worker thread, so all paths and names must
 * be set before StartCombine. Setting IsExit to true asks the worker to stop at its next check,
 * and asynchronous database writes are awaited through _resetEvent and _asyncWriteRes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Diagnostics;

using Nova.Database;
using Nova.Correct.Application;
using FileProperty = BriraRia.Cabinet.FileProperty;

namespace Nova.CabinetDatabaseManager
{
    /// <summary>
    /// Keeps the settings of one merge run in fields that the worker thread reads throughout the
    /// run, so a value changed mid-run takes effect at whichever step reads it next.
    /// </summary>
    public class PorjectCombiner
    {
        #region 事件参数声明

        /// <summary>
        /// 校正过程事件参数
        /// </summary>
        public event EventHandler<ProcessMessageEventArgs> CambinerProcessMessageEvent;
        /// <summary>
        /// 写入结果反馈事件参数
        /// </summary>
        public event EventHandler<ResultMessageEventArgs> ResultMessageEvent;
        /// <summary>
        /// 退出工作线程事件
        /// </summary>
        public event EventHandler ExitEvent;
        /// <summary>
        /// 工作线程完成事件
        /// </summary>
        public event EventHandler CompleteEvent;
        #endregion


        #region 构造函数/属性
        /// <summary>
        /// 退出工作线程
        /// </summary>
        public bool IsExit
        {
            // Set to true from any thread to ask the worker to stop. The worker only sees it at
            // its checks between file steps and before each cabinet, so a step already under way
            // runs to its end. StartCombine puts it back to false.
            get { return _isExit; }
            set { _isExit = value; }
        }
        /// <summary>
        /// 源工程文件目录
        /// </summary>
        public string StrOrgFileOrgPath
        {
            // Folder that holds both the origin project folder and its .db file. MergeFiles and
            // MergeDataBase both list it, and listing a folder that does not exist throws.
            set { _strOrgFileOrgPath = value; }
            get { return _strOrgFileOrgPath; }
        }
        /// <summary>
        /// 源工程名称
        /// </summary>
        public string StrOrgPorjectOrgName
        {
            // Must equal a subfolder name under StrOrgFileOrgPath exactly, case included, or no
            // origin Area or Lum files are copied.
            set { _strOrgPorjectOrgName = value; }
            get { return _strOrgPorjectOrgName; }
        }
        /// <summary>
        /// 源数据库名称
        /// </summary>
        public string StrOrgDBOrgName
        {
            // Compared with whole file names, extension included, among the *.db files in
            // StrOrgFileOrgPath.
            set { _strOrgDBOrgName = value; }
            get { return _strOrgDBOrgName; }
        }
        /// <summary>
        /// 目标工程文件目录
        /// </summary>
        public string StrOrgFileTargetPath
        {
            set { _strOrgFileTargetPath = value; }
            get { return _strOrgFileTargetPath; }
        }
        /// <summary>
        /// 目标工程名称
        /// </summary>
        public string StrOrgPorjectTargetName
        {
            set { _strOrgPorjectTargetName = value; }
            get { return _strOrgPorjectTargetName; }
        }
        /// <summary>
        /// 目标数据库名称
        /// </summary>
        public string StrOrgDBTargetName
        {
            // Compared with whole *.db file names in StrOrgFileTargetPath. The matching file
            // becomes the starting content of the combined database.
            set { _strOrgDBTargetName = value; }
            get { return _strOrgDBTargetName; }
        }
        /// <summary>
        /// 合并至工程文件目录
        /// </summary>
        public string StrCombineProPath
        {
            set { _strCombineProPath = value; }
            get { return _strCombineProPath; }
        }
        /// <summary>
        /// 合并至数据库目录
        /// </summary>
        public string StrCombineDBPath
        {
            // Used as the full destination file name for File.Copy and then opened as the combined
            // database, so it names a file rather than a folder. An existing file at that path is
            // overwritten.
            set { _strCombineDBPath = value; }
            get { return _strCombineDBPath; }
        }
        /// <summary>
        /// 合并至工程名称
        /// </summary>
        public string StrCombineProName
        {
            // Joined to StrCombineProPath with '/'. For example, path Out and name P give
            // Out/P/Area and Out/P/Lum.
            set { _strCombineProName = value; }
            get { return _strCombineProName; }
        } 
        #endregion

        #region 对外方法

        /// <summary>
        /// Returns true at once without waiting; outcomes arrive only through the events. The
        /// previous Thread reference is only dropped, not joined or stopped.
        /// </summary>
        public bool StartCombine()
        {
            // Cleared before the thread starts so a stop request left from an earlier run does not
            // end this one at its first check.
            _isExit = false;
            if (_workThread != null)
            {
                _workThread = null;
            }
            _workThread = new Thread(CombineProcess);
            _workThread.Start();
            return true;
        }



        #endregion

        #region 私有方法

        /// <summary>
        /// Runs on the worker thread. MergeFiles and MergeDataBase return void and report problems
        /// only through events. So the file-success message and CompleteEvent are raised even when
        /// a stage failed or stopped early. After a stop inside MergeFiles, MergeDataBase still
        /// runs and makes its own _isExit check.
        /// </summary>
        private void CombineProcess()
        {
            MergeFiles();
            if (this.ResultMessageEvent != null)
                ResultMessageEvent(this, new ResultMessageEventArgs { IsSucess = true, Content = "合并工程内数据文件成功" });
            // Starts only after MergeFiles has returned on this same thread, so file copying and
            // database work never overlap.
            MergeDataBase();
            // Raised whichever way MergeDataBase returned, including its early returns after an
            // error or a stop.
            if (this.CompleteEvent != null)
                CompleteEvent(this, new EventArgs());
        }

        /// <summary>
        /// Copies origin files first and target files second into the same Area and Lum folders.
        /// File.Copy overwrites, so when both projects hold a file with the same name, the target
        /// project's copy is the one left.
        /// </summary>
        private void MergeFiles()
        {
            string strAreaPath = "";
            string strLumPath = "";

            string strCoAreaPath = _strCombineProPath + '/' + _strCombineProName + '/' + "Area";
            string strCoLumPath = _strCombineProPath + '/' + _strCombineProName + '/' + "Lum";

            // DirectoryInfo.Create also creates missing parent folders and does nothing if the
            // folder already exists, so files left there by an earlier run stay in place.
            System.IO.DirectoryInfo dpath = new System.IO.DirectoryInfo(strCoAreaPath);
            dpath.Create();
            dpath = new System.IO.DirectoryInfo(strCoLumPath);
            dpath.Create();
            // Empty out paths mean the project folder or its Area or Lum subfolder was not found.
            // That part is then skipped without any message.
            GetAreaLumPath(_strOrgFileOrgPath, _strOrgPorjectOrgName, out strAreaPath, out strLumPath);
            if (_isExit)
            {
                if (this.ExitEvent != null)
                    ExitEvent(this, new EventArgs());
                return;
            }
            if (strAreaPath != "")
            {
                if (this.CambinerProcessMessageEvent != null)
                    CambinerProcessMessageEvent(this, new ProcessMessageEventArgs { IsSucess = true, Content = "正在合并区域信息文件" });
                // False here means the source folder or the just-created destination folder was
                // missing. It is reported as a failed step, but the merge goes on.
                if (!DirectoryFileCopy(strAreaPath, strCoAreaPath))
                    if (this.CambinerProcessMessageEvent != null)
                        CambinerProcessMessageEvent(this, new ProcessMessageEventArgs { IsSucess = false, Content = "合并区域信息文件失败" });
                
            }
            if (_isExit)
            {
                if (this.ExitEvent != null)
                    ExitEvent(this, new EventArgs());
                return;
            }
            if (strLumPath != "")
            {
                if (this.CambinerProcessMessageEvent != null)
                    CambinerProcessMessageEvent(this, new ProcessMessageEventArgs { IsSucess = true, Content = "正在合并亮色度信息文件" });
                if(!DirectoryFileCopy(strLumPath, strCoLumPath))
                    if (this.CambinerProcessMessageEvent != null)
                        CambinerProcessMessageEvent(this, new ProcessMessageEventArgs { IsSucess = false, Content = "合并亮色度信息文件失败" });
            }
            if (_isExit)
            {
                if (this.ExitEvent != null)
                    ExitEvent(this, new EventArgs());
                return;
            }
            // Same lookup for the target project. Both out variables are overwritten, so empty
            // results skip only the target's parts.
            GetAreaLumPath(_strOrgFileTargetPath, _strOrgPorjectTargetName, out strAreaPath, out strLumPath);
            if (strAreaPath != "")
            {
                if (this.CambinerProcessMessageEvent != null)
                    CambinerProcessMessageEvent(this, new ProcessMessageEventArgs { IsSucess = true, Content = "正在合并区域信息文件" });
                if(!DirectoryFileCopy(strAreaPath, strCoAreaPath))
                    if (this.CambinerProcessMessageEvent != null)
                        CambinerProcessMessageEvent(this, new ProcessMessageEventArgs { IsSucess = false, Content = "合并区域信息文件失败" });
            }
            if (_isExit)
            {
                if (this.ExitEvent != null)
                    ExitEvent(this, new EventArgs());
                return;
            }
            if (strLumPath != "")
            {
                if (this.CambinerProcessMessageEvent != null)
                    CambinerProcessMessageEvent(this, new ProcessMessageEventArgs { IsSucess = true, Content = "正在合并亮色度信息文件" });
                 if(!DirectoryFileCopy(strLumPath, strCoLumPath))
                      if (this.CambinerProcessMessageEvent != null)
                            CambinerProcessMessageEvent(this, new ProcessMessageEventArgs { IsSucess = false, Content = "合并亮色度信息文件失败" });
            }


        }

        /// <summary>
        /// 拷贝文件夹内的文件
        /// </summary>
        private bool DirectoryFileCopy(string strSrc, string strDst)
        {
            // Copies only the top-level files of strSrc, not its subfolders, overwriting
            // same-named files in strDst. Returns false without copying if either folder is
            // missing, and true otherwise; an exception thrown by File.Copy is not caught here.
            if (!Directory.Exists(strSrc))
            {
                return false;
            }
            if (!Directory.Exists(strDst))
            {
                return false;
            }
            DirectoryInfo src = new DirectoryInfo(strSrc);
            string strDstFile = "";
            foreach (FileInfo item in src.GetFiles())
            {
                // '/' is joined as the separator, as elsewhere in this class; Windows path APIs
                // accept it.
                strDstFile = strDst + "/" + item.Name;
                File.Copy(item.FullName, strDstFile, true);
            }
            return true;
        }


        /// <summary>
        /// Finds rootPath/proName by listing rootPath's subfolders and comparing names with
        /// case-sensitive ordinal equality. It then looks inside that folder for subfolders named
        /// exactly Area and Lum. Both outs start as empty strings and stay empty for anything not
        /// found.
        /// </summary>
        private void GetAreaLumPath(string rootPath, string proName, out string strAreaPath, out string strLumPath)
        {
            string strProPath = "";
            strAreaPath = "";
            strLumPath = "";
            // GetDirectories throws DirectoryNotFoundException if rootPath does not exist, and
            // nothing in this method catches it.
            System.IO.DirectoryInfo dpath = new System.IO.DirectoryInfo(rootPath);
            foreach (System.IO.DirectoryInfo item in dpath.GetDirectories())
            {
                if (item.Name == proName)
                {
                    strProPath = item.FullName;
                }
            }
            if (strProPath == "")
            {
                return;
            }
            dpath = new System.IO.DirectoryInfo(strProPath);
            foreach (System.IO.DirectoryInfo item in dpath.GetDirectories())
            {
                if (item.Name == "Area")
                {
                    strAreaPath = item.FullName;
                }
                if (item.Name == "Lum")
                {
                    strLumPath = item.FullName;
                }
            }


        }

        /// <summary>
        /// Makes the combined database a copy of the target project's database. Then, for each
        /// origin cabinet whose CabinetName the copy lacks, it reads each kind of stored data from
        /// the origin and writes it to the copy. Cabinets already present keep the target's data. A
        /// failure at any step after the cabinet row is added calls DeleteCabinetInfo for that
        /// cabinet and moves on to the next.
        /// </summary>
        private void MergeDataBase()
        {
            System.IO.DirectoryInfo dpath = new System.IO.DirectoryInfo(_strOrgFileTargetPath);
            string strDBPath = "";
            // Stops at the first *.db file whose name equals StrOrgDBTargetName. With no match, a
            // failure message is sent and the database stage ends before anything is copied.
            foreach (System.IO.FileInfo item in dpath.GetFiles("*.db"))
            {
                if (item.Name == _strOrgDBTargetName)
                {
                    strDBPath = item.FullName;
                    break;
                }
            }
            if (strDBPath == "")
            {
                if (this.CambinerProcessMessageEvent != null)
                    CambinerProcessMessageEvent(this, new ProcessMessageEventArgs { IsSucess = false, Content = "源工程路径下无与工程文件匹配的数据库文件" });
                return;
            }
            // Checked after the target lookup but before the copy, so a stop here leaves
            // StrCombineDBPath untouched.
            if (_isExit)
            {
                if (this.ExitEvent != null)
                    ExitEvent(this, new EventArgs());
                return;
            }
            if (this.CambinerProcessMessageEvent != null)
                CambinerProcessMessageEvent(this, new ProcessMessageEventArgs { IsSucess = true, Content = "正在拷贝数据库文件至合并工程路径" });
            // Overwrites any file at StrCombineDBPath, so the combined database starts from the
            // target's current content rather than from an earlier merge.
            File.Copy(strDBPath, this._strCombineDBPath, true);

            strDBPath = "";
            // The origin database is found the same way, by exact name among the *.db files in the
            // origin project folder.
            dpath = new System.IO.DirectoryInfo(_strOrgFileOrgPath);
            foreach (System.IO.FileInfo item in dpath.GetFiles("*.db"))
            {
                if (item.Name == _strOrgDBOrgName)
                {
                    strDBPath = item.FullName;
                    break;
                }
            }
            if (strDBPath == "")
            {
                if (this.CambinerProcessMessageEvent != null)
                    CambinerProcessMessageEvent(this, new ProcessMessageEventArgs { IsSucess = false, Content = "源工程路径下无与工程文件匹配的数据库文件" });
                return;
            }

            string passWord = "";
            // GetDBOper picks the accessor class and password from the file type. The accessor
            // made by the field initializer is replaced here.
            OriginalAccesser = GetDBOper(strDBPath, out passWord);
            // The description, size and type outputs land in fields and are overwritten by the
            // second LoadDatabase call below; this method reads none of them.
            CabinetDBOperateResType resType = OriginalAccesser.LoadDatabase(strDBPath, passWord, out description, out col, out row, out type);
            if (resType != Database.CabinetDBOperateResType.NoError)
            {
                if (this.CambinerProcessMessageEvent != null)
                    CambinerProcessMessageEvent(this, new ProcessMessageEventArgs { IsSucess = false, Content = "加载数据库文件失败！文件路径：" + strDBPath });

                return;
            }
            List<Correct.Application.CainetCorrectInfo> arrNames;
            // arrNames drives the copy loop. Each entry's Cols and Rows give the cabinet size used
            // by the reads and writes below.
            resType = OriginalAccesser.GetAllCabinet(out arrNames);
            if (resType != Database.CabinetDBOperateResType.NoError)
            {
                if (this.CambinerProcessMessageEvent != null)
                    CambinerProcessMessageEvent(this, new ProcessMessageEventArgs { IsSucess = false, Content = "获取数据库已校正箱体数据失败！文件路径：" + strDBPath });

                return;
            }
            // Opens the file just copied to StrCombineDBPath, not the target project's own
            // database file.
            TargetAccesser = GetDBOper(_strCombineDBPath, out passWord);
            resType = TargetAccesser.LoadDatabase(this._strCombineDBPath, passWord, out description, out col, out row, out type);
            if (resType != Database.CabinetDBOperateResType.NoError)
            {
                if (this.CambinerProcessMessageEvent != null)
                    CambinerProcessMessageEvent(this, new ProcessMessageEventArgs { IsSucess = false, Content = "加载数据库文件失败！文件路径：" + this._strCombineDBPath });

                return;
            }

            List<Correct.Application.CainetCorrectInfo> arrTargetNames;
            // Read once, before any cabinet is added, and used only to skip names that the
            // combined database already held after the copy.
            resType = TargetAccesser.GetAllCabinet(out arrTargetNames);
            if (resType != Database.CabinetDBOperateResType.NoError)
            {
                if (this.CambinerProcessMessageEvent != null)
                    CambinerProcessMessageEvent(this, new ProcessMessageEventArgs { IsSucess = false, Content = "获取数据库已校正箱体数据失败！文件路径：" + this._strCombineDBPath });

                return;
            }
            double addTime;
            string strCabIndex = "";
            // Subscribed before the loop because WriteCabCoefficients and WriteCabMeasures report
            // completion through these events. Both handlers signal the same _resetEvent, and both
            // are detached again on the stop path and after the loop.
            TargetAccesser.WriteCoefsCompletedEvent += new CabinetDBWriteCompletedEventHandler(TargetAccesser_WriteCoefsCompletedEvent);
            TargetAccesser.WriteMeasuresCompletedEvent += new CabinetDBWriteCompletedEventHandler(TargetAccesser_WriteMeasuresCompletedEvent);
           
            // The stop request is checked once per cabinet, before any of its data is read or
            // written. A cabinet already started is finished or deleted before the next check.
            for (int i = 0; i < arrNames.Count; i++)
            {
                strCabIndex = arrNames[i].CabinetName;
                if (_isExit)
                {
                    // Detaches the handlers and closes both databases before raising ExitEvent,
                    // the same cleanup as after a full loop.
                    TargetAccesser.WriteMeasuresCompletedEvent -= new CabinetDBWriteCompletedEventHandler(TargetAccesser_WriteMeasuresCompletedEvent);
                    TargetAccesser.WriteCoefsCompletedEvent -= new CabinetDBWriteCompletedEventHandler(TargetAccesser_WriteCoefsCompletedEvent);
                    OriginalAccesser.CloseDatabase();
                    TargetAccesser.CloseDatabase();
                    if(this.ExitEvent!=null)
                        ExitEvent(this, new EventArgs());
                    return;
                }
                bool bIsExsit = false;
                // Linear search by CabinetName. The whole loop makes up to origin count × target
                // count comparisons; for example, 200 and 300 cabinets give 60000.
                foreach (Correct.Application.CainetCorrectInfo item in arrTargetNames )
                {
                    if (item.CabinetName == strCabIndex)
                    {
                        bIsExsit = true;
                        break;
                    }
                }
                if (!bIsExsit)
                {
                    if (this.CambinerProcessMessageEvent != null)
                        CambinerProcessMessageEvent(this, new ProcessMessageEventArgs { IsSucess = true, Content = "正在合并箱体数据库数据，箱体ID：" + strCabIndex });

                    Database.CabinetScreenAccessor.CabinetCoefsInfo OrgInfo;
                    List<Point> OrgPoints;
                    // Reads the whole cabinet with end column and row passed as Cols-1 and Rows-1:
                    // Cols 64 and Rows 32 span 0,0 to 63,31. A failure here comes before
                    // AddNewCabinetInfo, so nothing is deleted.
                    resType = OriginalAccesser.ReadCoefficients(strCabIndex, 0, 0, arrNames[i].Cols - 1, arrNames[i].Rows - 1, out OrgInfo, out OrgPoints);
                    if (resType != CabinetDBOperateResType.NoError)
                    {
                        System.Diagnostics.Debug.WriteLine("箱体ID：" + strCabIndex + "    读取校正系数失败");
                        if (this.ResultMessageEvent != null)
                            ResultMessageEvent(this, new ResultMessageEventArgs { IsSucess = false, Content = "箱体ID：" + strCabIndex + "  读取校正系数失败"});

                        continue;
                    }

                    // Creates the cabinet row in the combined database with the current time and
                    // str_CabinetMange. Every later failure undoes it with DeleteCabinetInfo;
                    // addTime is not read afterwards.
                    resType = TargetAccesser.AddNewCabinetInfo(strCabIndex, arrNames[i].Cols, arrNames[i].Rows, DateTime.Now, str_CabinetMange, out addTime);
                    if (resType != CabinetDBOperateResType.NoError)
                    {
                        System.Diagnostics.Debug.WriteLine("箱体ID：" + strCabIndex + "    添加写入箱体信息失败");
                        if (this.ResultMessageEvent != null)
                            ResultMessageEvent(this, new ResultMessageEventArgs { IsSucess = false, Content = "箱体ID：" + strCabIndex + "  添加写入箱体信息失败" });

                        continue;
                    }

                    // Writes back the pixel range reported in OrgInfo, not the 0,0 to
                    // Cols-1,Rows-1 range used for the read.
                    resType = TargetAccesser.WriteCabCoefficients(strCabIndex,
 OrgInfo.BegPixCol, OrgInfo.BegPixRow, OrgInfo.EndPixCol, OrgInfo.EndPixRow, OrgInfo.Coefficients);
                    if (resType != CabinetDBOperateResType.NoError)
                    {
                        System.Diagnostics.Debug.WriteLine("箱体ID：" + strCabIndex + "    写入校正系数失败");
                        if (this.ResultMessageEvent != null)
                            ResultMessageEvent(this, new ResultMessageEventArgs { IsSucess = false, Content = "箱体ID：" + strCabIndex + "  写入校正系数失败" });

                        TargetAccesser.DeleteCabinetInfo(strCabIndex);

                        continue;
                    }

                    // Reached only when the write call itself returned NoError. It blocks until
                    // TargetAccesser_WriteCoefsCompletedEvent stores its result and signals. An
                    // AutoResetEvent keeps a signal given before WaitOne, so an early completion
                    // is not lost. The wait also consumes the signal, so the measures wait below
                    // needs a fresh one.
                    _resetEvent.WaitOne();
                    if (_asyncWriteRes != CabinetDBOperateResType.NoError)
                    {
                        if (this.ResultMessageEvent != null)
                            ResultMessageEvent(this, new ResultMessageEventArgs { IsSucess = false, Content = "箱体ID：" + strCabIndex + "  写入校正系数失败" });

                        TargetAccesser.DeleteCabinetInfo(strCabIndex);

                        continue;
                    }
                    // The three CIE_XYZ values and the mode read from the origin are written to
                    // the combined database unchanged.
                    CIE_XYZ BaseTagPixel;
                    CIE_XYZ DynamicTagPixel;
                    CIE_XYZ StaticCameraPixel;
                    Database.CorrectModeType CamType;
                    resType = OriginalAccesser.ReadCabMeasValues(strCabIndex, out BaseTagPixel,
   out DynamicTagPixel, out StaticCameraPixel, out CamType);
                    if (resType != CabinetDBOperateResType.NoError)
                    {
                        System.Diagnostics.Debug.WriteLine("箱体ID：" + strCabIndex + "读取原始值失败"); 
                        if (this.ResultMessageEvent != null)
                            ResultMessageEvent(this, new ResultMessageEventArgs { IsSucess = false, Content = "箱体ID：" + strCabIndex + "  读取原始值失败" });

                        TargetAccesser.DeleteCabinetInfo(strCabIndex);

                        continue;
                    }
                    resType = TargetAccesser.WriteCabMeasValues(strCabIndex, BaseTagPixel,
 DynamicTagPixel, StaticCameraPixel, CamType);
                    if (resType != CabinetDBOperateResType.NoError)
                    {
                        System.Diagnostics.Debug.WriteLine("箱体ID：" + strCabIndex + "    写入原始值失败");
                        if (this.ResultMessageEvent != null)
                            ResultMessageEvent(this, new ResultMessageEventArgs { IsSucess = false, Content = "箱体ID：" + strCabIndex + "  写入原始值失败" });

                        TargetAccesser.DeleteCabinetInfo(strCabIndex);

                        continue;
                    }
                    // ReadCabMeasures takes a list of IDs and returns a dictionary keyed by ID. A
                    // one-item array is passed, and the entry is fetched back with the same key.
                    string[] reqId = new string[] { strCabIndex };
                    Dictionary<string, CabinetPixelLum[]> AllCabLum2;
                    resType = OriginalAccesser.ReadCabMeasures(reqId,
arrNames[i].Cols, arrNames[i].Rows,
 out AllCabLum2);
                    // The result is rejected unless it holds one entry per pixel; Cols 64 and Rows
                    // 32 need 2048. The || short-circuits, so the dictionary is not indexed when
                    // the read already failed.
                    if (resType != CabinetDBOperateResType.NoError || AllCabLum2[strCabIndex].Length != (arrNames[i].Cols) * (arrNames[i].Rows))
                    {
                        System.Diagnostics.Debug.WriteLine("箱体ID：" + strCabIndex + "    读取相机测量值出错");
                        if (this.ResultMessageEvent != null)
                            ResultMessageEvent(this, new ResultMessageEventArgs { IsSucess = false, Content = "箱体ID：" + strCabIndex + "  读取相机测量值出错" });

                        TargetAccesser.DeleteCabinetInfo(strCabIndex);

                        continue;
                    }
                    CabinetPixelLum[] CabinetPixelLums = AllCabLum2[reqId[0]];
                    // Expands each pixel into three consecutive entries in red, green, blue order:
                    // pixel j fills 3j, 3j+1 and 3j+2. So 2048 pixels give 6144 entries, and pixel
                    // 5's blue sits at index 17. Only Lum, Cx and Cy are set on each entry.
                    Nova.Database.CIE_XYZ[] CIELumColors = new Database.CIE_XYZ[3 * CabinetPixelLums.Length];
                    for (int j = 0; j < CabinetPixelLums.Length; j++)
                    {
                        CIELumColors[j * 3].Lum = CabinetPixelLums[j].RLum;
                        CIELumColors[j * 3].Cx = CabinetPixelLums[j].RCx;
                        CIELumColors[j * 3].Cy = CabinetPixelLums[j].RCy;

                        CIELumColors[j * 3 + 1].Lum = CabinetPixelLums[j].GLum;
                        CIELumColors[j * 3 + 1].Cx = CabinetPixelLums[j].GCx;
                        CIELumColors[j * 3 + 1].Cy = CabinetPixelLums[j].GCy;

                        CIELumColors[j * 3 + 2].Lum = CabinetPixelLums[j].BLum;
                        CIELumColors[j * 3 + 2].Cx = CabinetPixelLums[j].BCx;
                        CIELumColors[j * 3 + 2].Cy = CabinetPixelLums[j].BCy;
                    }
                    // Uses the same 0,0 to Cols-1,Rows-1 range as the coefficient read, paired
                    // with the flat array built above.
                    resType = TargetAccesser.WriteCabMeasures(strCabIndex, 0, 0, arrNames[i].Cols - 1, arrNames[i].Rows - 1, CIELumColors);
                    if (resType != CabinetDBOperateResType.NoError)
                    {
                        System.Diagnostics.Debug.WriteLine("箱体ID：" + strCabIndex + "    写入相机测量值失败");
                        if (this.ResultMessageEvent != null)
                            ResultMessageEvent(this, new ResultMessageEventArgs { IsSucess = false, Content = "箱体ID：" + strCabIndex + "  写入相机测量值出错" });

                        TargetAccesser.DeleteCabinetInfo(strCabIndex);

                        continue;
                    }


                    // Waits for TargetAccesser_WriteMeasuresCompletedEvent in the same way as the
                    // wait after the coefficient write. If the completed write failed, the
                    // cabinet is deleted and skipped.
                    _resetEvent.WaitOne();
                    if (_asyncWriteRes != CabinetDBOperateResType.NoError)
                    {
                        if (this.ResultMessageEvent != null)
                            ResultMessageEvent(this, new ResultMessageEventArgs { IsSucess = false, Content = "箱体ID：" + strCabIndex + "  写入相机测量值出错" });

                        TargetAccesser.DeleteCabinetInfo(strCabIndex);

                        continue;
                    }
                    // The four CIE_XYZ target values and the correction mode are carried over
                    // unchanged.
                    CIE_XYZ BaseTargetPixel; CIE_XYZ DynamicTargetPixel; CIE_XYZ StaticTargetPixel; CIE_XYZ ExtraTargetPixel;
                    CorrectModeType CorType;
                    resType = OriginalAccesser.ReadCabTargets(strCabIndex, out BaseTargetPixel,
    out DynamicTargetPixel,
    out StaticTargetPixel, out ExtraTargetPixel, out CorType);
                    if (resType != CabinetDBOperateResType.NoError)
                    {
                        System.Diagnostics.Debug.WriteLine("箱体ID：" + strCabIndex + "    读取目标值失败");
                        if (this.ResultMessageEvent != null)
                            ResultMessageEvent(this, new ResultMessageEventArgs { IsSucess = false, Content = "箱体ID：" + strCabIndex + "  读取目标值失败" });

                        TargetAccesser.DeleteCabinetInfo(strCabIndex);

                        continue;
                    }
                    resType = TargetAccesser.WriteCabTargets(strCabIndex, BaseTargetPixel, DynamicTargetPixel,
    StaticTargetPixel, ExtraTargetPixel, CorType);
                    if (resType != CabinetDBOperateResType.NoError)
                    {
                        System.Diagnostics.Debug.WriteLine("箱体ID：" + strCabIndex + "    写入目标值失败");
                        if (this.ResultMessageEvent != null)
                            ResultMessageEvent(this, new ResultMessageEventArgs { IsSucess = false, Content = "箱体ID：" + strCabIndex + "  写入目标值失败" });

                        TargetAccesser.DeleteCabinetInfo(strCabIndex);

                        continue;
                    }
                    double[] redcurve,  greencurve,  bluecurve;
                    bool redPublic, greenPublic, bluePublic;
                    // The three per-colour curves are copied. The use-public flags read with them
                    // are not passed on.
                    resType = OriginalAccesser.GetCurve(strCabIndex, out redcurve, out greencurve, out bluecurve, out redPublic, out greenPublic, out bluePublic);
                    if (resType != CabinetDBOperateResType.NoError)
                    {
                        System.Diagnostics.Debug.WriteLine("箱体ID：" + strCabIndex + "    读取曲面系数失败");
                        if (this.ResultMessageEvent != null)
                            ResultMessageEvent(this, new ResultMessageEventArgs { IsSucess = false, Content = "箱体ID：" + strCabIndex + "  读取曲面系数失败" });

                        TargetAccesser.DeleteCabinetInfo(strCabIndex);
                        continue;
                    }

                    Correct.Application.CabinetCurveInfo curveInfo = new Correct.Application.CabinetCurveInfo();
                    curveInfo.RedCurve = redcurve;
                    curveInfo.GreenCurve = greencurve;
                    curveInfo.BlueCurve = bluecurve;
                    // Each colour is written as using its own curve, whatever values redPublic,
                    // greenPublic and bluePublic held.
                    curveInfo.IsRedUsePublic = false;
                    curveInfo.IsGreenUsePublic = false;
                    curveInfo.IsBlueUsePublic = false;


                    resType = TargetAccesser.WriteCabinetCurveCoef(strCabIndex, curveInfo);
                    if (resType != CabinetDBOperateResType.NoError)
                    {
                        System.Diagnostics.Debug.WriteLine("箱体ID：" + strCabIndex + "    写入曲面系数失败");
                        if (this.ResultMessageEvent != null)
                            ResultMessageEvent(this, new ResultMessageEventArgs { IsSucess = false, Content = "箱体ID：" + strCabIndex + "  写入曲面系数失败" });

                        TargetAccesser.DeleteCabinetInfo(strCabIndex);
                        continue;
                    }

                    Database.CabinetAreaInfo areaInfo;
                    resType = OriginalAccesser.ReadCabinetAreaInfo(strCabIndex, out areaInfo);
                    if (resType != CabinetDBOperateResType.NoError)
                    {
                        if (this.ResultMessageEvent != null)
                            ResultMessageEvent(this, new ResultMessageEventArgs { IsSucess = false, Content = "箱体ID：" + strCabIndex + "  读取面积信息失败" });

                        TargetAccesser.DeleteCabinetInfo(strCabIndex);
                        continue;
                    }
                    resType = TargetAccesser.WriteCabinetAreaInfo(strCabIndex, areaInfo);
                    if (resType != CabinetDBOperateResType.NoError)
                    {
                        if (this.ResultMessageEvent != null)
                            ResultMessageEvent(this, new ResultMessageEventArgs { IsSucess = false, Content = "箱体ID：" + strCabIndex + "  写入面积信息失败" });

                        TargetAccesser.DeleteCabinetInfo(strCabIndex);

                        continue;
                    }


                    // The false argument is passed to both the read and the write, so the same
                    // edge set is copied.
                    Database.EdgeCoeValue edgeCorrectIvalue1;
                    Database.EdgeCoeValue edgeCorrectIvalue2;
                    Database.EdgeCoeValue edgeCorrectIvalue3;
                    resType = OriginalAccesser.GetCabinetCorrectEdge(strCabIndex, false,
 out edgeCorrectIvalue1, out edgeCorrectIvalue2, out edgeCorrectIvalue3);
                    // When the origin reports NoMeasureData, each of the three values gets factor
                    // 1.0 on all four edges before the write. Any other result goes on to the
                    // write with the values as read.
                    if (resType == CabinetDBOperateResType.NoMeasureData)
                    {
                        edgeCorrectIvalue1.CoeTop1 = 1.0;
                        edgeCorrectIvalue1.CoeBottom1 = 1.0;
                        edgeCorrectIvalue1.CoeLeft1 = 1.0;
                        edgeCorrectIvalue1.CoeRight1 = 1.0;

                        edgeCorrectIvalue2.CoeTop1 = 1.0;
                        edgeCorrectIvalue2.CoeBottom1 = 1.0;
                        edgeCorrectIvalue2.CoeLeft1 = 1.0;
                        edgeCorrectIvalue2.CoeRight1 = 1.0;

                        edgeCorrectIvalue3.CoeTop1 = 1.0;
                        edgeCorrectIvalue3.CoeBottom1 = 1.0;
                        edgeCorrectIvalue3.CoeLeft1 = 1.0;
                        edgeCorrectIvalue3.CoeRight1 = 1.0;
                    }
                    resType = TargetAccesser.WriteCabinetCorrectEdge(strCabIndex,
 false, edgeCorrectIvalue1, edgeCorrectIvalue2, edgeCorrectIvalue3);
                    if (resType != CabinetDBOperateResType.NoError)
                    {
                        System.Diagnostics.Debug.WriteLine("箱体ID：" + strCabIndex + "    写入边缘修正因子失败");
                        if (this.ResultMessageEvent != null)
                            ResultMessageEvent(this, new ResultMessageEventArgs { IsSucess = false, Content = "箱体ID：" + strCabIndex + "  写入边缘修正因子失败" });

                        TargetAccesser.DeleteCabinetInfo(strCabIndex);
                        continue;
                    }


                    Dictionary<string, double> avgLumDict;
                    // Average luminance is read and written under the same key "0", so only that
                    // entry moves across.
                    resType = OriginalAccesser.GetCabinetAvgLumByCabinetName(strCabIndex, "0", out avgLumDict);
                    if (resType != CabinetDBOperateResType.NoError)
                    {
                        System.Diagnostics.Debug.WriteLine("箱体ID：" + strCabIndex + "    读取箱体平均值失败");
                        if (this.ResultMessageEvent != null)
                            ResultMessageEvent(this, new ResultMessageEventArgs { IsSucess = false, Content = "箱体ID：" + strCabIndex + "  读取箱体平均值失败" });

                        TargetAccesser.DeleteCabinetInfo(strCabIndex);
                        continue;

                    }
                    resType = TargetAccesser.WriteCabinetAvgLum(strCabIndex, avgLumDict, "0");
                    if (resType != CabinetDBOperateResType.NoError)
                    {
                        System.Diagnostics.Debug.WriteLine("箱体ID：" + strCabIndex + "    写入箱体平均值失败");
                        if (this.ResultMessageEvent != null)
                            ResultMessageEvent(this, new ResultMessageEventArgs { IsSucess = false, Content = "箱体ID：" + strCabIndex + "  写入箱体平均值失败" });

                        TargetAccesser.DeleteCabinetInfo(strCabIndex);
                        continue;

                    }

                    Dictionary<String, String> configValue;
                    // The origin configuration is read again for each cabinet. Its OriginalValue
                    // entry decides whether the measure ratio below is copied.
                    resType = OriginalAccesser.ReadConfig(out configValue);
                    if (resType != CabinetDBOperateResType.NoError)
                    {
                        if (this.ResultMessageEvent != null)
                            ResultMessageEvent(this, new ResultMessageEventArgs { IsSucess = false, Content = "箱体ID：" + strCabIndex + "  读取配置文件失败" });

                        TargetAccesser.DeleteCabinetInfo(strCabIndex);
                        continue;

                    }
                    // Measure ratios are copied only when OriginalValue equals the string "1". If
                    // the key is missing or holds any other value, this step is skipped and the
                    // cabinet still counts as merged.
                    if (configValue.ContainsKey("OriginalValue") && configValue["OriginalValue"] == "1")
                    {
                        double a, b, c;
                        resType = OriginalAccesser.ReadCabinetMeasureRatio(strCabIndex, out a,out b,out c);
                        if (resType != CabinetDBOperateResType.NoError)
                        {
                            if (this.ResultMessageEvent != null)
                                ResultMessageEvent(this, new ResultMessageEventArgs { IsSucess = false, Content = "箱体ID：" + strCabIndex + "  读取光枪修正因子失败" });

                            TargetAccesser.DeleteCabinetInfo(strCabIndex);
                            continue;
                        }
                        resType = TargetAccesser.WriteCabinetMeasureRatio(strCabIndex, a, b, c);
                        if (resType != CabinetDBOperateResType.NoError)
                        {
                            if (this.ResultMessageEvent != null)
                                ResultMessageEvent(this, new ResultMessageEventArgs { IsSucess = false, Content = "箱体ID：" + strCabIndex + "  写入光枪修正因子失败" });

                            TargetAccesser.DeleteCabinetInfo(strCabIndex);
                            continue;
                        }
                    }

                    // Sent only after every step above succeeded for this cabinet.
                    if (this.ResultMessageEvent != null)
                        ResultMessageEvent(this, new ResultMessageEventArgs { IsSucess = true, Content = "箱体ID：" + strCabIndex + "  合并箱体信息至数据库成功" });

                }
                
            }
            // Normal end of the loop, with the same detach and close as the stop path.
            TargetAccesser.WriteMeasuresCompletedEvent -= new CabinetDBWriteCompletedEventHandler(TargetAccesser_WriteMeasuresCompletedEvent);
            TargetAccesser.WriteCoefsCompletedEvent -= new CabinetDBWriteCompletedEventHandler(TargetAccesser_WriteCoefsCompletedEvent);
            OriginalAccesser.CloseDatabase();
            TargetAccesser.CloseDatabase();
        }

        /// <summary>
        /// Chooses the accessor class from FileProperty.IsAllowedExtension. Access files get
        /// CabinetScreenAccessor; Sqlite and every other result get CabinetSqliteHandler, each with
        /// its own password in passWord. Each call returns a new accessor, so the origin and
        /// combined databases never share one.
        /// </summary>
        private ICabinetScreenAccessor GetDBOper(string fileName, out string passWord)
        {

            EnumFileType ft = FileProperty.IsAllowedExtension(fileName);

            string fileExtension = Path.GetExtension(fileName);
            ICabinetScreenAccessor Dboper = null;
            // Initial value only; every branch of the switch assigns passWord again.
            passWord = "<ACCESS_DB_PASSWORD>";
            switch (ft)
            {
                case EnumFileType.Access:
                    Dboper = new CabinetScreenAccessor();
                    passWord = "<ACCESS_DB_PASSWORD>";
                    break;
                case EnumFileType.Sqlite:
                    Dboper = new CabinetSqliteHandler();
                    passWord = "<SQLITE_DB_PASSWORD>";
                    break;
                default:
                    Dboper = new CabinetSqliteHandler();
                    passWord = "<SQLITE_DB_PASSWORD>";
                    break;
            }
            return Dboper;
        }

        /// <summary>
        /// Runs on whichever thread TargetAccesser raises it from when a coefficient write ends.
        /// The result is stored before Set because the loop reads _asyncWriteRes as soon as WaitOne
        /// returns.
        /// </summary>
        private void TargetAccesser_WriteCoefsCompletedEvent(object sender, CabinetDBWriteCompletedEventArgs Args)
        {
            _asyncWriteRes = Args.WriteRes;
            _resetEvent.Set();
            if (Args.WriteRes == Database.CabinetDBOperateResType.NoError)
            {
                Debug.WriteLine("写入系数至数据库成功");
            }
            else
            {
                Debug.WriteLine("写入系数至数据库失败");
            }
        }

        /// <summary>
        /// Same handshake as the coefficient handler. Sharing _asyncWriteRes and _resetEvent works
        /// because the loop waits for one write at a time.
        /// </summary>
        private void TargetAccesser_WriteMeasuresCompletedEvent(object sender, CabinetDBWriteCompletedEventArgs Args)
        {
            _asyncWriteRes = Args.WriteRes;
            _resetEvent.Set();
            if (Args.WriteRes == Database.CabinetDBOperateResType.NoError)
            {
                Debug.WriteLine("写入相机测量值至数据库成功");
            }
            else
            {
                Debug.WriteLine("写入相机测量值至数据库失败");
            }

        }
        #endregion
        #region 字段成员

        private Thread _workThread;
        /// <summary>
        /// Starts as true; StartCombine clears it at the start of each run.
        /// </summary>
        private bool _isExit=true;


        private string _strOrgFileOrgPath;
        private string _strOrgPorjectOrgName;
        private string _strOrgDBOrgName;
        private string _strOrgFileTargetPath;
        private string _strOrgPorjectTargetName;
        private string _strOrgDBTargetName;
        private string _strCombineProPath;
        private string _strCombineDBPath;
        private string _strCombineProName;

        /// <summary>
        /// Hold the outputs of the most recent LoadDatabase call.
        /// </summary>
        private string description; private Int64 col; private Int64 row; private Database.AccessDatabaseType type;
        /// <summary>
        /// Replaced through GetDBOper in MergeDataBase before any use there, as is TargetAccesser
        /// below.
        /// </summary>
        private Database.ICabinetScreenAccessor OriginalAccesser = new Database.CabinetScreenAccessor();
        private Database.ICabinetScreenAccessor TargetAccesser = new Database.CabinetSqliteHandler();

        /// <summary>
        /// Starts unsignaled, so the first WaitOne blocks until a completed handler calls Set.
        /// </summary>
        private AutoResetEvent _resetEvent = new AutoResetEvent(false); 
        /// <summary>
        /// Last result stored by either completed handler, read right after each WaitOne.
        /// </summary>
        private Database.CabinetDBOperateResType _asyncWriteRes = Database.CabinetDBOperateResType.NoError;
        /// <summary>
        /// Passed to AddNewCabinetInfo for each cabinet added to the combined database.
        /// </summary>
        private string str_CabinetMange = "箱体数据库管理平台";

        #endregion
    }
}
