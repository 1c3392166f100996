/*
 * Searches cabinet databases by name, builds per-pixel red, green and blue luminance for one
 * cabinet, recomputes edge coefficients on a worker thread, and runs a progress dialog on the main
 * form. Database work follows one pattern throughout: GetDBOper picks an accessor and password for
 * a path, LoadDatabase opens the file, reads are made by cabinet name, and CloseDatabase ends the
 * session. GetCabinetLumRGB wraps GetCabinetLum and adds the measured and target colour values
 * used for export. The progress helpers move themselves onto the UI thread. The dialog's cancel
 * event sets _isExit, which the edge recomputation checks between cabinets.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Nova.Database;
using static Nova.CabinetDatabaseManager.Common;
using static Nova.CabinetDatabaseManager.CommonDataType;
using Nova.ColourGamut;

using System.Threading;
using Nova.Correct.Base;
using Nova.Correct.Log;
using Form_Processing = BriraRia.Cabinet.Form_Processing;

namespace Nova.CabinetDatabaseManager
{
    public partial class FormMain : Form
    {
      
        /// <summary>
        /// Set to true whenever ReComputeEdgeCoef finishes, by any route: completed, cancelled, or
        /// no cabinet readable. It marks the end of the run, not its success.
        /// </summary>
        bool isEdgeApplyOK = false;        
      
        /// <summary>
        /// CloseProcessingText aborts this thread when it is not null, after closing the dialog.
        /// The field is not cleared afterwards.
        /// </summary>
        Thread othread = null;     
        #region 进度条
        /// <summary>
        /// The single progress dialog shared by the show, refresh and close helpers. It is
        /// recreated whenever it is null, disposed or already visible.
        /// </summary>
        private Form_Processing _frmProcessing;
        #endregion
        #region 搜索功能
        /// <summary>
        /// 通过设定搜索的范围及屏体名进行搜索，返回搜索的彼此信息数组
        /// </summary>
        /// <param name="cabinetName">屏体的名称</param>
        /// <param name="searchRangePath">搜索范围的地址集</param>
        /// <param name="dBInfonum">搜索范围对应的屏体id</param>
        private List<SearchInfo> SearchCabinetByNameRange(string cabinetName,List<DBInfo> searchRangePath,List<int> dBInfonum)
        {

            // Culture-dependent formatting and parsing on the calling thread follow zh-CN from
            // here on, whichever thread runs the search.
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("zh-CN");
            // searchRes collects matches in the order they are found. searchRes1 is only used to
            // reorder them for partial-match searches.
            List<SearchInfo> searchRes = new List<SearchInfo>();
            List<SearchInfo> searchRes1 = new List<SearchInfo>();
            SearchInfo oneSearchOne = new SearchInfo();
            // searchRangePath and dBInfonum are parallel lists. dBInfonum[i] is stored with every
            // match found in searchRangePath[i], so it needs an entry for every index of
            // searchRangePath.
            for (int i = 0; i < searchRangePath.Count; i++)
            {
                int missingFileCount = 0;
                //排除路径下面没有数据库文件
                for (int j = 0; j < searchRangePath[i].subFilePath.Count; j++)
                {
                    if (System.IO.File.Exists(searchRangePath[i].subFilePath[j]) == false)
                        missingFileCount++;

                }
                // A range is searched as long as at least one of its listed database files exists;
                // it is skipped only when all are missing. With an empty subFilePath the count is
                // 0 == 0, so that range is skipped as well.
                if (missingFileCount != searchRangePath[i].subFilePath.Count)
                {
                    Nova.Database.ICabinetScreenAccessor dbOper = new Nova.Database.CabinetScreenAccessor();
                    string dbName;
                    long fileSize;
                    long currTicks;
                    Nova.Database.AccessDatabaseType str_AccessOrSql;
                    List<String> cabinetNameList = new List<String>();
                    // The candidate names are the keys of cabinetsVSPath, which also maps each
                    // name to the database file that holds it.
                    foreach (string n in searchRangePath[i].cabinetsVSPath.Keys)
                    {
                        cabinetNameList.Add(n);
                    }
                   
                    string passWord = "";
                    DateTime lastCorrectTime;
                    // The two checkboxes pick one of four match rules: checkBox_All requires the
                    // whole name to match, and checkBox_Letter makes the comparison
                    // case-sensitive. Example for the query "cab": both checked matches only
                    // "cab"; Letter alone matches "cab1" but not "CAB1"; All alone matches "CAB";
                    // neither matches "MyCAB2".
                    if (this.checkBox_All.Checked && this.checkBox_Letter.Checked)
                    {
                        for (int h = 0; h < cabinetNameList.Count; h++)
                        {
                            if (cabinetName == cabinetNameList[h])
                            {
                                string path = searchRangePath[i].cabinetsVSPath[cabinetNameList[h]];
                                // Each match opens its own database file with the password
                                // GetDBOper returns for that path, and closes it right after
                                // reading. No connection is held from one match to the next.
                                dbOper = GetDBOper(path, out passWord);
                                dbOper.LoadDatabase(path, passWord, out dbName, out fileSize, out currTicks, out str_AccessOrSql);
                                oneSearchOne.CabinetName = cabinetNameList[h];
                                // DBName holds the file name of the search range's path, not of
                                // the per-cabinet file that was opened.
                                oneSearchOne.DBName = Path.GetFileName(searchRangePath[i].path);
                                int row;
                                int col;
                                dbOper.GetOneCabinetResolution(cabinetNameList[h], out row, out col);
                                oneSearchOne.Row = row;
                                oneSearchOne.Col = col;
                                dbOper.GetCorrectTimeByName(cabinetNameList[h], out lastCorrectTime);
                                oneSearchOne.LastCorrectTime = lastCorrectTime;
                                oneSearchOne.dBInfonum = dBInfonum[i];
                                searchRes.Add(oneSearchOne);
                                dbOper.CloseDatabase();
                            }
                        }
                    }
                    else if (!this.checkBox_All.Checked && this.checkBox_Letter.Checked)
                    {
                        for (int h = 0; h < cabinetNameList.Count; h++)
                        {
                            // Case-sensitive substring match.
                            if (cabinetNameList[h].Contains(cabinetName))
                            {
                                string path = searchRangePath[i].cabinetsVSPath[cabinetNameList[h]];
                                dbOper = GetDBOper(path, out passWord);
                                dbOper.LoadDatabase(path, passWord, out dbName, out fileSize, out currTicks, out str_AccessOrSql);
                                oneSearchOne.CabinetName = cabinetNameList[h];
                                oneSearchOne.DBName = Path.GetFileName(searchRangePath[i].path);
                                int row;
                                int col;
                                dbOper.GetOneCabinetResolution(cabinetNameList[h], out row, out col);
                                oneSearchOne.Row = row;
                                oneSearchOne.Col = col;
                                dbOper.GetCorrectTimeByName(cabinetNameList[h], out lastCorrectTime);
                                oneSearchOne.LastCorrectTime = lastCorrectTime;
                                oneSearchOne.dBInfonum = dBInfonum[i];
                                searchRes.Add(oneSearchOne);
                                dbOper.CloseDatabase();
                            }
                        }
                    }
                    else if (this.checkBox_All.Checked && !this.checkBox_Letter.Checked)
                    {
                        for (int h = 0; h < cabinetNameList.Count; h++)
                        {
                            // Both sides are lowered under the current culture (zh-CN, set above)
                            // before comparing, which makes this branch and the last one
                            // case-insensitive.
                            string name = cabinetName.ToLower();
                            string name1 = cabinetNameList[h].ToLower();
                            if (name == name1)
                            {
                                string path = searchRangePath[i].cabinetsVSPath[cabinetNameList[h]];
                                dbOper = GetDBOper(path, out passWord);
                                dbOper.LoadDatabase(path, passWord, out dbName, out fileSize, out currTicks, out str_AccessOrSql);
                                oneSearchOne.CabinetName = cabinetNameList[h];
                                oneSearchOne.DBName = Path.GetFileName(searchRangePath[i].path);
                                int row;
                                int col;
                                dbOper.GetOneCabinetResolution(cabinetNameList[h], out row, out col);
                                oneSearchOne.Row = row;
                                oneSearchOne.Col = col;
                                dbOper.GetCorrectTimeByName(cabinetNameList[h], out lastCorrectTime);
                                oneSearchOne.LastCorrectTime = lastCorrectTime;
                                oneSearchOne.dBInfonum = dBInfonum[i];
                                searchRes.Add(oneSearchOne);
                                dbOper.CloseDatabase();
                            }
                        }
                    }
                    else
                    {
                        for (int h = 0; h < cabinetNameList.Count; h++)
                        {
                            string name = cabinetName.ToLower();
                            string name1 = cabinetNameList[h].ToLower();
                            // Case-insensitive substring match.
                            if (name1.Contains(name))
                            {
                                string path = searchRangePath[i].cabinetsVSPath[cabinetNameList[h]];
                                dbOper = GetDBOper(path, out passWord);
                                dbOper.LoadDatabase(path, passWord, out dbName, out fileSize, out currTicks, out str_AccessOrSql);
                                oneSearchOne.CabinetName = cabinetNameList[h];
                                oneSearchOne.DBName = Path.GetFileName(searchRangePath[i].path);
                                int row;
                                int col;
                                dbOper.GetOneCabinetResolution(cabinetNameList[h], out row, out col);
                                oneSearchOne.Row = row;
                                oneSearchOne.Col = col;
                                dbOper.GetCorrectTimeByName(cabinetNameList[h], out lastCorrectTime);
                                oneSearchOne.LastCorrectTime = lastCorrectTime;
                                oneSearchOne.dBInfonum = dBInfonum[i];
                                searchRes.Add(oneSearchOne);
                                dbOper.CloseDatabase();
                            }
                        }
                    }
                    // Closes the accessor used last in this range. When nothing matched, this is
                    // the fresh accessor created at the start of the range.
                    dbOper.CloseDatabase();
                }
            }            
            // For partial-match searches the results are reordered: entries whose name equals the
            // query exactly (case-sensitive) come first, then all other matches, each group in
            // found order. Example: the query "A1" with results [A10, A1, xA1] returns [A1, A10,
            // xA1].
            if (!this.checkBox_All.Checked)
            {
                for (int k = 0; k < searchRes.Count; k++)
                {
                    if (searchRes[k].CabinetName == cabinetName)
                    {
                        searchRes1.Add(searchRes[k]);
                    }
                }
                for (int k = 0; k < searchRes.Count; k++)
                {
                    if (searchRes[k].CabinetName != cabinetName)
                    {
                        searchRes1.Add(searchRes[k]);
                    }
                }
                return searchRes1;
            }
            else
            {
                // Whole-name searches return the results in the order they were found.
                return searchRes;

            }
        }
        #endregion


        /// <summary>
        /// Builds the final per-pixel luminance of each colour for one cabinet. It loads filepath
        /// into the given accessor, reads the raw measured values, rescales them twice, then passes
        /// each channel with its curve and area weights to a LuminanceProcessor. On success the
        /// database is left open for the caller to close. Each failure path closes it, sets all
        /// three outputs to null and returns a failure code.
        /// </summary>
        private Nova.Database.CabinetDBOperateResType GetCabinetLum(Nova.Database.ICabinetScreenAccessor cabinetAccesser,string passWord, string filepath, string cabinetname, int colNum, int rowNum, out double[] finalRed, out double[] finalGreen, out double[] finalBlue)
        {   
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("zh-CN");
            string dbName;
            long fileSize;
            Nova.Database.AccessDatabaseType str_AccessOrSql;
            Nova.Database.CabinetDBOperateResType result = cabinetAccesser.LoadDatabase(filepath, passWord, out dbName, out fileSize, out fileSize, out str_AccessOrSql);

            //read lums of cabinet
            Dictionary<string, Nova.Database.CabinetPixelLum[]> retPixelLum1;
            string[] cabNames1 = new string[] { cabinetname };
            // Only this one cabinet is requested. Its measures come back in a dictionary keyed by
            // cabinet name, with one entry expected per pixel, colNum*rowNum in all.
            result = cabinetAccesser.ReadCabMeasures(cabNames1, colNum, rowNum, out retPixelLum1);
            // A failed read is also reported as CABINET_PIX_NUM_WRONG rather than the accessor's
            // own code. Example: a 64x32 cabinet must return exactly 2048 entries.
            if (result != Nova.Database.CabinetDBOperateResType.SUCCESS || retPixelLum1[cabinetname].Length!=colNum*rowNum)
            {
                cabinetAccesser.CloseDatabase();
                finalRed = null;
                finalGreen = null;
                finalBlue = null;
             
                return Nova.Database.CabinetDBOperateResType.CABINET_PIX_NUM_WRONG;
            }
            if (retPixelLum1[cabinetname].Length != colNum * rowNum)
            {
                cabinetAccesser.CloseDatabase();
                finalRed = null;
                finalGreen = null;
                finalBlue = null;
                return Nova.Database.CabinetDBOperateResType.CABINET_PIX_NUM_WRONG;
            }

            double[] coefRed;
            double[] coefGreen;
            double[] coefBlue;
            if (result == Nova.Database.CabinetDBOperateResType.SUCCESS)
            {
                // The measured lums are copied into separate double arrays, and every later step
                // rescales these arrays in place.
                Nova.Database.CabinetPixelLum[] cabLum = retPixelLum1[cabNames1[0]];
                coefRed = new double[cabLum.Length];
                coefGreen = new double[cabLum.Length];
                coefBlue = new double[cabLum.Length];

                for (int i = 0; i < cabLum.Length; ++i)
                {
                    coefRed[i] = cabLum[i].RLum;
                    coefGreen[i] = cabLum[i].GLum;
                    coefBlue[i] = cabLum[i].BLum;
                }
            }
            else
            {
                cabinetAccesser.CloseDatabase();
               finalRed = null;
               finalGreen = null;
               finalBlue = null;                
               return result;
            }

            Dictionary<string, string> retDataString;
            // The config entry OriginalValue decides the first rescaling. The raw values are kept
            // only when the entry exists and equals "1". When it is absent, holds another value,
            // or the config can't be read, each channel is scaled so its mean equals the cabinet
            // average stored under "0". Example: red values 100 and 200 (mean 150) with a stored
            // red average of 300 become 200 and 400.
            result = cabinetAccesser.ReadConfig(out retDataString);
            if (result == Nova.Database.CabinetDBOperateResType.SUCCESS)
            {
                if(retDataString.ContainsKey("OriginalValue"))
                {
                    if (retDataString["OriginalValue"] != "1")
                    {

                        Dictionary<string, double> retData;
                        // All three branches do the same scaling. If the stored average can't be
                        // read, the values stay as measured.
                        result = cabinetAccesser.GetCabinetAvgLumByCabinetName(cabinetname, "0", out retData);
                        if (result == Nova.Database.CabinetDBOperateResType.SUCCESS)
                        {
                            double oriR = retData["red"];
                            double oriG = retData["green"];
                            double oriB = retData["blue"];
                            double curR = 0;
                            double curG = 0;
                            double curB = 0;
                            for (int i = 0; i < coefRed.Length; i++)
                            {
                                curR = curR + coefRed[i];
                                curG = curG + coefGreen[i];
                                curB = curB + coefBlue[i];
                            }
                            // The means are taken over every pixel of the cabinet, so the ratios
                            // between pixels are kept while the overall level moves to the stored
                            // average.
                            curR = curR / coefRed.Length;
                            curG = curG / coefRed.Length;
                            curB = curB / coefRed.Length;

                            for (int i = 0; i < coefRed.Length; i++)
                            {
                                coefRed[i] = coefRed[i] * oriR / curR;
                                coefGreen[i] = coefGreen[i] * oriG / curG;
                                coefBlue[i] = coefBlue[i] * oriB / curB;
                            }
                        }
                    }
                }
                else
                 {
                     Dictionary<string, double> retData;
                     result = cabinetAccesser.GetCabinetAvgLumByCabinetName(cabinetname, "0", out retData);
                     if (result == Nova.Database.CabinetDBOperateResType.SUCCESS)
                     {
                         double oriR = retData["red"];
                         double oriG = retData["green"];
                         double oriB = retData["blue"];
                         double curR = 0;
                         double curG = 0;
                         double curB = 0;
                         for (int i = 0; i < coefRed.Length; i++)
                         {
                             curR = curR + coefRed[i];
                             curG = curG + coefGreen[i];
                             curB = curB + coefBlue[i];
                         }
                         curR = curR / coefRed.Length;
                         curG = curG / coefRed.Length;
                         curB = curB / coefRed.Length;

                         for (int i = 0; i < coefRed.Length; i++)
                         {
                             coefRed[i] = coefRed[i] * oriR / curR;
                             coefGreen[i] = coefGreen[i] * oriG / curG;
                             coefBlue[i] = coefBlue[i] * oriB / curB;
                         }
                     }
                 }
            }
            else
            {
                Dictionary<string, double> retData;
                result = cabinetAccesser.GetCabinetAvgLumByCabinetName(cabinetname, "0", out retData);
                if (result == Nova.Database.CabinetDBOperateResType.SUCCESS)
                {
                    double oriR = retData["red"];
                    double oriG = retData["green"];
                    double oriB = retData["blue"];
                    double curR = 0;
                    double curG = 0;
                    double curB = 0;
                    for (int i = 0; i < coefRed.Length; i++)
                    {
                        curR = curR + coefRed[i];
                        curG = curG + coefGreen[i];
                        curB = curB + coefBlue[i];
                    }
                    curR = curR / coefRed.Length;
                    curG = curG / coefRed.Length;
                    curB = curB / coefRed.Length;

                    for (int i = 0; i < coefRed.Length; i++)
                    {
                        coefRed[i] = coefRed[i] * oriR / curR;
                        coefGreen[i] = coefGreen[i] * oriG / curG;
                        coefBlue[i] = coefBlue[i] * oriB / curB;
                    }
                }
            }


            //read structure of cabinet
            double[] R, G, B;
            bool rIsRight, gIsRight, bIsRight;

            // The curves R, G and B feed the processors at the end. If they can't be read, the
            // method closes the database and returns the accessor's code.
            result = cabinetAccesser.GetCurve(cabinetname, out R, out G, out B, out rIsRight, out gIsRight, out bIsRight);


            if (result == Nova.Database.CabinetDBOperateResType.SUCCESS)
            {
                bool isRightArea = false;
                CabinetAreaInfo data = new CabinetAreaInfo();

               
                // isRightArea ends up true only when the area read succeeds and each colour's area
                // array has one entry per luminance value. Otherwise it is passed to the
                // processors as false.
                result = cabinetAccesser.ReadCabinetAreaInfo(cabinetname, out data);
                if (result == Nova.Database.CabinetDBOperateResType.SUCCESS)
                {
                    isRightArea = true;
                    double[] redArea = data.CabinetRedArea;
                    double[] greenArea = data.CabinetGreenArea;
                    double[] blueArea = data.CabinetBlueArea;
                    if (coefRed.Length != redArea.Length || coefGreen.Length != greenArea.Length || coefBlue.Length != blueArea.Length)
                    {
                        isRightArea = false;
                    }
                }
                else
                {
                    isRightArea = false;
                }

                CIE_XYZ RXYZ, GXYZ, BXYZ;
                CorrectModeType corMode;
                // The measured XYZ of each colour is required. Its Lum is both the target of the
                // second scaling and the first argument of each LuminanceProcessor.
                result = cabinetAccesser.ReadCabMeasValues(cabinetname, out RXYZ, out GXYZ, out BXYZ, out corMode);
                if (result != Nova.Database.CabinetDBOperateResType.SUCCESS)
                {
                    cabinetAccesser.CloseDatabase();
                    finalRed = null;
                    finalGreen = null;
                    finalBlue = null;
                    return result;
                    
                }
                

                double ratioR = 0;
                double ratioG = 0;
                double ratioB = 0;
                // When a measure ratio is stored, each channel is scaled again so its mean becomes
                // the measured Lum times the ratio. Example: mean 150, RXYZ.Lum 500 and ratioR 0.9
                // give a factor of 450/150 = 3, so 100 becomes 300. If the ratio can't be read,
                // the values from the first scaling are kept.
                result = cabinetAccesser.ReadCabinetMeasureRatio(cabinetname, out ratioR, out ratioG, out ratioB);
                if (result == Nova.Database.CabinetDBOperateResType.SUCCESS)
                {
                    double currentR = 0;
                    double currentG = 0;
                    double currentB = 0;
                    for (int i = 0; i < coefRed.Length; ++i)
                    {
                        currentR += coefRed[i];
                        currentG += coefGreen[i];
                        currentB += coefBlue[i];
                    }
                    currentR = currentR / coefRed.Length;
                    currentG = currentG / coefRed.Length;
                    currentB = currentB / coefRed.Length;
                    for (int i = 0; i < coefRed.Length; ++i)
                    {
                        coefRed[i] = coefRed[i] * RXYZ.Lum * ratioR / currentR;
                        coefGreen[i] = coefGreen[i] * GXYZ.Lum * ratioG / currentG;
                        coefBlue[i] = coefBlue[i] * BXYZ.Lum * ratioB / currentB;
                    }
                }


                // The area weights are converted to float for the processors. All three arrays
                // take their length from the red area array.
                float[] redAreaW = new float[data.CabinetRedArea.Length];
                float[] greenAreaW = new float[data.CabinetRedArea.Length];
                float[] blueAreaW = new float[data.CabinetRedArea.Length];
                for (int i = 0; i < data.CabinetRedArea.Length; ++i)
                {
                    redAreaW[i] = (float)data.CabinetRedArea[i];
                    greenAreaW[i] = (float)data.CabinetGreenArea[i];
                    blueAreaW[i] = (float)data.CabinetBlueArea[i];
                }
                // Each processor receives the measured Lum, the scaled per-pixel values, the row
                // and column counts, the colour's curve, the area weights and isRightArea, plus
                // the constant 8 given to all three. Its FinalLum becomes the output for that
                // colour.
                Nova.Correct.Base.LuminanceProcessor lumRedDealer = new Nova.Correct.Base.LuminanceProcessor(RXYZ.Lum, coefRed, rowNum, colNum, R, redAreaW, isRightArea, 8);
                Nova.Correct.Base.LuminanceProcessor lumGreenDealer = new Nova.Correct.Base.LuminanceProcessor(GXYZ.Lum, coefGreen, rowNum, colNum, G, greenAreaW, isRightArea, 8);
                Nova.Correct.Base.LuminanceProcessor lumBlueDealer = new Nova.Correct.Base.LuminanceProcessor(BXYZ.Lum, coefBlue, rowNum, colNum, B, blueAreaW, isRightArea, 8);
                redAreaW = null;
                greenAreaW = null;
                blueAreaW = null;
                
                finalRed=lumRedDealer.FinalLum;
                finalGreen=lumGreenDealer.FinalLum;
                finalBlue=lumBlueDealer.FinalLum;
                
            }
            else
            {
                cabinetAccesser.CloseDatabase();
                finalRed = null;
                finalGreen = null;
                finalBlue = null;
                return result;
            }
            // The database is still open at this point; GetCabinetLumRGB closes it.
            return Nova.Database.CabinetDBOperateResType.SUCCESS;
        
        }

        #region 显示进度条对话框,并在后台线程中去做事件
        /// <summary>
        /// Signature used to re-post the show helpers onto the UI thread.
        /// </summary>
        private delegate void ShowProcessTextDelegate(string processText,bool isShowCancelBtn);//代理
        /// <summary>
        /// Shows the progress dialog with a message, with or without a cancel button. Off the UI
        /// thread it posts itself with BeginInvoke and returns at once, so the caller does not wait
        /// for the dialog to appear.
        /// </summary>
        private void ShowProcessingTextDialog(string processText,bool isShowCancelBtn)
        {           
            if (this.InvokeRequired)
            {
              this.BeginInvoke(new ShowProcessTextDelegate(ShowProcessingTextDialog),new Object[]{processText,isShowCancelBtn});
                 return;
            }
            // A closed dialog is disposed, so it must be replaced. Each new instance needs the
            // exit handler wired again, or a cancel click would not reach
            // _frmProcessing_ExitEvent.
            if (_frmProcessing == null || _frmProcessing.IsDisposed)
            {
                _frmProcessing = new Form_Processing();
                _frmProcessing.ExitEvent += new EventHandler(_frmProcessing_ExitEvent);
            }
            //如果已经初始化了代表已经show找那个
            if (_frmProcessing.Visible)
            {
                _frmProcessing.Close();
                _frmProcessing = new Form_Processing();
                _frmProcessing.ExitEvent += new EventHandler(_frmProcessing_ExitEvent);
                
            }
            _frmProcessing.IsEnglish = _isEnglish;
            _frmProcessing.Lan = FormMain.LanType;
            _frmProcessing.IsShowCancelButton = isShowCancelBtn;           
            // Each message is written to the trace output, prefixed with the application domain's
            // name.
            ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>ShowProcessingTextDialog>>>>" + processText);
           
            // The font follows the language: 宋体 for Chinese, Arial for English, both at 9 points.
            if (_isEnglish == false)
            {
               _frmProcessing.Font = new Font("宋体",9);
            }
            else
            {
                _frmProcessing.Font = new Font("Arial", 9);
            }
            _frmProcessing.ShowProcessTextDialog(this, processText);
            // DoEvents lets the UI thread handle pending messages so the dialog paints before the
            // caller continues.
            Application.DoEvents();
        }
        
        /// <summary>
        /// Same steps as ShowProcessingTextDialog, but shows the text through ShowProcessText and
        /// always uses 宋体. Off the UI thread it forwards to ShowProcessingTextDialog, so the
        /// ShowProcessText path is taken only when called on the UI thread.
        /// </summary>
        private void ShowProcessingText(string processText, bool isShowCancelBtn)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new ShowProcessTextDelegate(ShowProcessingTextDialog), new Object[] { processText, isShowCancelBtn });
                return;
            }
            if (_frmProcessing == null || _frmProcessing.IsDisposed)
            {
                _frmProcessing = new Form_Processing();
                _frmProcessing.ExitEvent += new EventHandler(_frmProcessing_ExitEvent);
            }
            //如果已经初始化了代表已经show找那个
            if (_frmProcessing.Visible)
            {
                _frmProcessing.Close();
                _frmProcessing = new Form_Processing();
                _frmProcessing.ExitEvent += new EventHandler(_frmProcessing_ExitEvent);

            }
            _frmProcessing.IsEnglish = _isEnglish;
            _frmProcessing.Lan = FormMain.LanType;
            _frmProcessing.IsShowCancelButton = isShowCancelBtn;
            ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>ShowProcessingTextDialog>>>>" + processText);
            _frmProcessing.Font = new Font("宋体", 9);
            _frmProcessing.ShowProcessText(this, processText);
            Application.DoEvents();


        }
        
        /// <summary>
        /// Cancel flag set by the progress dialog's exit event. ReComputeEdgeCoef checks it before
        /// and after each cabinet.
        /// </summary>
        private bool _isExit = false;    
        //进度条退出事件处理代理
        private void _frmProcessing_ExitEvent(object sender, EventArgs e)
        {
            // Cancelling raises every stop flag this form drives: this one, the Excel export's
            // static flag, and the combiner's flag when a combiner exists. It then shows the
            // cancel text in the dialog.
            _isExit = true;
            ExportToExcel.IsCancel = true;
            RefreshProcessText(str_Cancel);
            if (combiner != null)
            {
                combiner.IsExit = true;
            }
        }

        /// <summary>
        /// Signature used to re-post RefreshProcessText onto the UI thread.
        /// </summary>
        private delegate void RefreshProcessTextDelegate(string processText);

        //根据进度完成度参数processText更新进度条.
        private void RefreshProcessText(string processText)
        {
            // From worker threads the update is posted asynchronously. Updates for a dialog that
            // is missing, disposed or hidden are dropped, so a refresh never reopens a closed
            // dialog.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new RefreshProcessTextDelegate(RefreshProcessText), new Object[] { processText });
                return;
            }
            if (_frmProcessing == null || _frmProcessing.IsDisposed || !_frmProcessing.Visible)
                return;
            ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>RefreshProcessText>>>>" + processText);
            _frmProcessing.RefreshText(this, processText);
        }

        /// <summary>
        /// Signature used by CloseProcessingText to call itself on the UI thread.
        /// </summary>
        private delegate void NoParasDelegate();

        #region 同上的见面方法
        //关闭进度条.
        private void CloseProcessingText()
        {
            
            // Closing uses Invoke rather than BeginInvoke, so a worker thread waits until the
            // dialog has been closed before it continues.
            if (this.InvokeRequired)
            {
                this.Invoke(new NoParasDelegate(CloseProcessingText), null);
                return;
            }
            if (_frmProcessing != null)
            {
                _frmProcessing.Hide();
                _frmProcessing.Close();
            }
            // After the dialog is closed, othread is aborted when it has been set.
            if (othread != null)
            {
                othread.Abort();
            }
        }

        
        #endregion
        #endregion
        #region 判断机子上有没有excel
        /// <summary>
        /// 判断机子上有没有excel
        /// </summary>
        /// <returns>若有，返回值为true;若没有，返回值为false</returns>
        private bool isExcelInstalled()
        {
            // GetTypeFromProgID returns null when the Excel.Application ProgID is not registered.
            // No Excel instance is started. A runtime without COM (Mono) can't be asked; the
            // workbooks are written through NPOI (ExportToExcel), which needs no Excel there.
            try
            {
                Type comType = Type.GetTypeFromProgID("Excel.Application");
                return (comType != null);
            }
            catch (NotImplementedException)
            {
                return true;
            }
        }
        #endregion

        #region 取屏体亮色品RGB
        /// <summary>
        /// Gathers what the luminance export needs for one cabinet: per-pixel final lums from
        /// GetCabinetLum, the measured and target Lum/Cx/Cy for red, green and blue, and the
        /// cabinet size. Any failing step closes the database and returns that step's code.
        /// cabinetLumRGB is then the freshly created value, with none of its fields filled.
        /// </summary>
        private Nova.Database.CabinetDBOperateResType GetCabinetLumRGB(string path, string name, out ExportToExcel.ExportLumRGB cabinetLumRGB, out int rowNum, out int colNum)
        {
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("zh-CN");
            cabinetLumRGB = new ExportToExcel.ExportLumRGB();
            ICabinetScreenAccessor dbOper = new CabinetScreenAccessor();
            string dbName;
            long fileSize;
            long currTicks;
            Nova.Database.AccessDatabaseType str_AccessOrSql;
            string passWord = "";
            // The accessor created above is replaced by the one GetDBOper picks for this path,
            // which also returns the password.
            dbOper = GetDBOper(path,out passWord);
            Nova.Database.CabinetDBOperateResType result = dbOper.LoadDatabase(path, passWord, out dbName, out fileSize, out currTicks, out str_AccessOrSql);
            if (result != Nova.Database.CabinetDBOperateResType.SUCCESS)
            {
                dbOper.CloseDatabase();
                // rowNum and colNum are 0 when the file cannot be loaded.
                rowNum = 0;
                colNum = 0;
                return result;
            }

            result = dbOper.GetOneCabinetResolution(name, out rowNum, out colNum);
            if (result != Nova.Database.CabinetDBOperateResType.SUCCESS)
            {
                dbOper.CloseDatabase();
                return result;
            }

            double[] refRedLum = null;
            double[] refGreenLum = null;
            double[] refBlueLum = null;
            // GetCabinetLum takes columns before rows and loads the same path again into this
            // accessor. On success it leaves the database open, and the close at the end of this
            // method covers that.
            result = GetCabinetLum(dbOper,passWord, path, name, colNum, rowNum, out refRedLum, out refGreenLum, out refBlueLum);

            if (result != Nova.Database.CabinetDBOperateResType.SUCCESS)
            {
                dbOper.CloseDatabase();
                return result;
            }

            //measureXYZ
            CIE_XYZ[] M_RGB = new CIE_XYZ[3];
            CIE_XYZ MR, MG, MB;
            CorrectModeType corType;
            result = dbOper.ReadCabMeasValues(name, out MR, out MG, out MB, out corType);
            if (result != Nova.Database.CabinetDBOperateResType.SUCCESS)
            {
                dbOper.CloseDatabase();
                return result;
            }
            // Indexes 0, 1 and 2 hold red, green and blue, and only Lum, Cx and Cy are copied.
            M_RGB[0].Lum = MR.Lum;
            M_RGB[0].Cx = MR.Cx;
            M_RGB[0].Cy = MR.Cy;
            M_RGB[1].Lum = MG.Lum;
            M_RGB[1].Cx = MG.Cx;
            M_RGB[1].Cy = MG.Cy;
            M_RGB[2].Lum = MB.Lum;
            M_RGB[2].Cx = MB.Cx;
            M_RGB[2].Cy = MB.Cy;

            //target
            CIE_XYZ[] T_RGB = new CIE_XYZ[3];
            CIE_XYZ TR, TG, TB, TW;
            result = dbOper.ReadCabTargets(name, out TR, out TG, out TB, out TW,out corType);
            if (result != Nova.Database.CabinetDBOperateResType.SUCCESS)
            {
                dbOper.CloseDatabase();
                return result;
            }
            // Targets use the same red, green, blue index order as the measured values.
            T_RGB[0].Lum = TR.Lum;
            T_RGB[0].Cx = TR.Cx;
            T_RGB[0].Cy = TR.Cy;
            T_RGB[1].Lum = TG.Lum;
            T_RGB[1].Cx = TG.Cx;
            T_RGB[1].Cy = TG.Cy;
            T_RGB[2].Lum = TB.Lum;
            T_RGB[2].Cx = TB.Cx;
            T_RGB[2].Cy = TB.Cy;

            cabinetLumRGB.redLum = refRedLum;
            cabinetLumRGB.greenLum = refGreenLum;
            cabinetLumRGB.blueLum = refBlueLum;
            cabinetLumRGB.measureRGB = M_RGB;
            cabinetLumRGB.targetRGB = T_RGB;
            dbOper.CloseDatabase();
            return Nova.Database.CabinetDBOperateResType.SUCCESS;
        }
        #endregion

        #region 会系数方法
        /// <summary>
        /// Worker that expects a ReComputeEdgeCoefObj holding the database info, the cabinet names
        /// and the requested edge values. For each cabinet it reads the stored coefficients and the
        /// current edge values, builds new coefficients with CreatCoefChangeEdge and collects them.
        /// At the end it shows the result in uC_Simulate1 on the UI thread. The new coefficients
        /// are not written back to any database here.
        /// </summary>
        private void ReComputeEdgeCoef(object a)
        {

            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("zh-CN");
            // The dialog is shown with a cancel button so the user can stop the run between
            // cabinets.
            ShowProcessingTextDialog(str_Compute, true);
            Nova.Database.ICabinetScreenAccessor dbOper1 = new Nova.Database.CabinetScreenAccessor();
            string dbName;
            long fileSize;
            long currTicks;
            Nova.Database.AccessDatabaseType str_AccessOrSql;
            Nova.Database.CabinetDBOperateResType result = CabinetDBOperateResType.SUCCESS;

            ReComputeEdgeCoefObj reObj = (ReComputeEdgeCoefObj)a;
            DBInfo dbInfo = reObj.DbInfo;
            List<string> names = reObj.CabinetNames;
            CoefBaseDealer.EdgeCoeValueRGB edge = reObj.EdgeRGB;
            List<SimulateCabinet> cabMatrix = new List<SimulateCabinet>();
            SimulateCabinet cab = new SimulateCabinet();
            List<string> sucessCabName = new List<string>();
            for (int i = 0; i < names.Count; i++)
            {
                cab = new SimulateCabinet();
                // Cancel is checked before each cabinet. Stopping still sets isEdgeApplyOK and
                // closes the dialog.
                if (_isExit)
                {
                    isEdgeApplyOK = true;
                    CloseProcessingText();
                    return;
                }
                RefreshProcessText(str_ComputeCabinetName + names[i] + "...");
                string passWord = "";
                // Each cabinet is read from the file that cabinetsVSPath maps it to, using the
                // password GetDBOper gives for that file.
                dbOper1 = GetDBOper(dbInfo.cabinetsVSPath[names[i]],out passWord);
                result = dbOper1.LoadDatabase(dbInfo.cabinetsVSPath[names[i]], passWord, out dbName, out fileSize, out currTicks, out str_AccessOrSql);
                //重新计算系数
                string[] name1 = new string[1];
                name1[0] = names[i];
                int row;
                int col;
                result = dbOper1.GetOneCabinetResolution(names[i], out row, out col);
                if (result != CabinetDBOperateResType.SUCCESS)
                {
                    dbOper1.CloseDatabase();
                    // sucessCabName collects the names whose resolution or coefficients could not
                    // be read. These cabinets are left out of the simulation.
                    sucessCabName.Add(names[i]);
                    continue;
                }
                CabinetScreenAccessor.CabinetCoefsInfo coefOriInfo;
                List<Point> errPtList;
                // The rectangle from 0,0 to col-1,row-1 covers the whole cabinet.
                result = dbOper1.ReadCoefficients(names[i], 0, 0, col - 1, row - 1, out coefOriInfo, out errPtList);
                if (result != CabinetDBOperateResType.SUCCESS)
                {
                    dbOper1.CloseDatabase();
                    sucessCabName.Add(names[i]);
                    continue;
                }

                cab.CabinetName = names[i];
                // Nine coefficients are kept per pixel. Example: a 64x32 cabinet copies 64*32*9 =
                // 18432 values.
                double[] oriCoef = new double[col * row * 9];

                for (int j = 0; j < col * row * 9; j++)
                {
                    oriCoef[j] = coefOriInfo.Coefficients[j];
                }
                //由于在重算边缘系数的时候没有对重算边缘系数进行获取6个值的接口。所以先取边缘系数，如果取不到，但是又是有系数的情况下，则取出值为1
                Nova.Database.EdgeCoeValue rEdge;
                Nova.Database.EdgeCoeValue gEdge;
                Nova.Database.EdgeCoeValue bEdge;
                result = dbOper1.GetCabinetCorrectEdge(names[i], false, out rEdge, out gEdge, out bEdge);
                if (result == CabinetDBOperateResType.DATA_NOT_EXIST)
                {
                    rEdge.CoeTop1 = 1;
                    rEdge.CoeBottom1 = 1;
                    rEdge.CoeLeft1 = 1;
                    rEdge.CoeRight1 = 1;
                    gEdge.CoeTop1 = 1;
                    gEdge.CoeBottom1 = 1;
                    gEdge.CoeLeft1 = 1;
                    gEdge.CoeRight1 = 1;
                    bEdge.CoeTop1 = 1;
                    bEdge.CoeBottom1 = 1;
                    bEdge.CoeLeft1 = 1;
                    bEdge.CoeRight1 = 1;
                }

                CoefBaseDealer.EdgeCoeValueRGB edgeTmp = new CoefBaseDealer.EdgeCoeValueRGB();

                edgeTmp.Red = rEdge;
                edgeTmp.Green = gEdge;
                edgeTmp.Blue = bEdge;

                double[] newCoef;
                // CreatCoefChangeEdge receives the current edges (edgeTmp) and the requested ones
                // (edge), and returns the recomputed coefficients in newCoef.
                CoefBaseDealer.CreatCoefChangeEdge(oriCoef, row, col, edgeTmp, edge, out newCoef);
                cab.Coef = newCoef;
                cab.Row = row;
                cab.Col = col;
                cabMatrix.Add(cab);

                // Cancel is checked again after the coefficient step, and the database is closed
                // before leaving.
                if (_isExit)
                {
                    dbOper1.CloseDatabase();
                    isEdgeApplyOK = true;                    
                    CloseProcessingText();
                    return;
                }

                dbOper1.CloseDatabase();


            }
            // Read failures are reported once, after the loop. If every cabinet failed, the run
            // stops without drawing. Otherwise the failed name, or several joined with commas, is
            // shown and drawing goes on with the rest. Example: failures A and B are listed as
            // "A,B".
            if (sucessCabName.Count != 0)
            {
                if (sucessCabName.Count == names.Count)
                {
                    ShowMessage(str_NoSuccedCabinet, str_Tips);
                    isEdgeApplyOK = true;                    
                    CloseProcessingText();
                    return;
                }
                else if (sucessCabName.Count == 1)
                {
                    ShowMessage(str_CabinetName + sucessCabName[0] + str_ReadDataFailed, str_Tips);
                }
                else
                {
                    string cabinets = sucessCabName[0];
                    for (int i = 1; i < sucessCabName.Count; i++)
                    {
                        cabinets = cabinets + "," + sucessCabName[i];
                    }
                    ShowMessage(str_CabinetName + cabinets + str_ReadDataFailed, str_Tips);
                }
            }
            RefreshProcessText(str_CreatImage);

            // The simulation control is updated with Invoke, so this worker waits until the UI
            // thread has cleared, loaded, painted and displayed the new cabinets.
            this.Invoke((MethodInvoker)delegate
            {
                uC_Simulate1.Clear();
                uC_Simulate1.CopyCabinets(cabMatrix);
                uC_Simulate1.PaintSimulation(cabMatrix);
                uC_Simulate1.DisplaySimulate();
            });
            isEdgeApplyOK = true;            
            CloseProcessingText();
        }
        #endregion
        /// <summary>
        /// Form controls: grid columns, the two search checkboxes read by SearchCabinetByNameRange,
        /// and the simulation view filled by ReComputeEdgeCoef.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn CabinetName;
        private System.Windows.Forms.DataGridViewTextBoxColumn DBName;
        private System.Windows.Forms.CheckBox checkBox_Letter;
        private System.Windows.Forms.CheckBox checkBox_All;
        private UC_Simulate uC_Simulate1;
        private System.Windows.Forms.DataGridViewTextBoxColumn LastCorrectTime;

        /// <summary>
        /// Combiner that the cancel handler tells to stop; the handler allows it to be null.
        /// </summary>
        private PorjectCombiner combiner;

        #region 多语言部分程序中新加入代码
        /// <summary>
        /// Localised strings used in this class for progress text, tips and failure messages.
        /// </summary>
        private string  str_Tips;
        private string str_ComputeCabinetName;
        private string str_NoSuccedCabinet;
        private string str_CabinetName;
        private string str_ReadDataFailed;
        private string str_Cancel;
        private string str_Compute;
        private string str_CreatImage;

        /// <summary>
        /// Language flag. It selects the progress dialog's font and is passed to the dialog as
        /// IsEnglish.
        /// </summary>
        public static bool _isEnglish = false;    //语言

        #endregion
    }
}
