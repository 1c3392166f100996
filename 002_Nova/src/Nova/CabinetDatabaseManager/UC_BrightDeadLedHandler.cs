/*
 * Lets the user pick cabinets from one or more LED correction databases, read each pixel's nine
 * colour coefficients into memory, find pixels whose red, green or blue main coefficient lies in a
 * chosen range, and write new values for the ticked pixels into copies of the databases.
 * SetDatabase fills the cabinet list and the name-to-file maps. Reading, searching, copying and
 * saving each run on their own worker thread while a progress dialog is shown. The workers share
 * the _selectAreaInfoDic cache, the result list and the _isExit cancel flag, and reach controls
 * through Invoke or BeginInvoke. Saving needs the data read first and a copy made with the create
 * button, because pixels are written only to files recorded in _dicFilePath.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using Nova.Database;
using Nova.Windows.Forms;
using Nova.Correct.Application;
using Nova.LanguageFile.AutoFormLanguageFile;
using Nova.Control;
using Nova.Cabinet.ProjectManage;//兼容.NCPro格式的数据库
using Nova.Correct.Log;
using FileProperty = BriraRia.Cabinet.FileProperty;
using Form_Processing = BriraRia.Cabinet.Form_Processing;


namespace Nova.CabinetDatabaseManager
{
    public partial class UC_BrightDeadLedHandler : UserControl
    {
        #region 字段
        /// <summary>
        /// Delegate that CloseProcessingText uses to call itself again on the UI thread when a
        /// worker thread asks it to close the dialog.
        /// </summary>
        private delegate void NoParasDelegate( );
        /// <summary>
        /// 当前箱体红色系数平均值
        /// </summary>
        private double dRR;
        /// <summary>
        /// 当前箱体红色系数平均值
        /// </summary>
        private double dRg;
        /// <summary>
        /// 当前箱体红色系数平均值
        /// </summary>
        private double dRb;
        /// <summary>
        /// 当前箱体绿色系数平均值
        /// </summary>
        private double dGr;
        /// <summary>
        /// 当前箱体绿色系数平均值
        /// </summary>
        private double dGG;
        /// <summary>
        /// 当前箱体绿色系数平均值
        /// </summary>
        private double dGb;
        /// <summary>
        /// 当前箱体蓝色系数平均值
        /// </summary>
        private double dBr;
        /// <summary>
        /// 当前箱体蓝色系数平均值
        /// </summary>
        private double dBg;
        /// <summary>
        /// 当前箱体蓝色系数平均值
        /// </summary>
        private double dBB;

        /// <summary>
        /// 最小合法系数
        /// </summary>
        private double dMinRR;
        /// <summary>
        /// 最小合法系数
        /// </summary>
        private double dMinGG;
        /// <summary>
        /// 最小合法系数
        /// </summary>
        private double dMinBB;
        /// <summary>
        /// 最大合法系数
        /// </summary>
        private double dMaxRR;
        /// <summary>
        /// 最大合法系数
        /// </summary>
        private double dMaxGG;
        /// <summary>
        /// 最大合法系数
        /// </summary>
        private double dMaxBB;
        /// <summary>
        /// 总数
        /// </summary>
        private int count;
        /// <summary>
        /// 显示英文界面
        /// </summary>
        private bool _isEnglish = false;
        /// <summary>
        /// 描述
        /// </summary>
        private string description;
        /// <summary>
        /// 行数
        /// </summary>
        private long row;
        /// <summary>
        /// 列数
        /// </summary>
        private long col;
        /// <summary>
        /// 类型
        /// </summary>
        private Nova.Database.AccessDatabaseType type;
        /// <summary>
        /// 线程复制数据库文件
        /// </summary>
        private System.Threading.Thread _threadCopyDb;
        /// <summary>
        /// 线程 读取数据
        /// </summary>
        private System.Threading.Thread _readRefreshDataThread;
        /// <summary>
        /// 线程 搜索数据
        /// </summary>
        private System.Threading.Thread _threadSearchData;
        /// <summary>
        /// 线程 保存修改系数
        /// </summary>
        private System.Threading.Thread _threadSaveModifyLedCoef;

        /// <summary>
        /// 进度框
        /// </summary>
        private Form_Processing _frmProcessing;
        /// <summary>
        /// 是否退出
        /// </summary>
        private bool _isExit;
        /// <summary>
        /// 查看LED灯点的窗体
        /// </summary>
        private frm_ViewLED frm_ViewLED;
        /// <summary>
        /// 是否是继续 创建数据库操作
        /// </summary>
        private bool _isNew = true;
        /// <summary>
        /// 灯数据库类型，暗亮灯和全彩
        /// </summary>
        private DbOperType _dbOperType = DbOperType.Cabinet;
        /// <summary>
        /// 数据库类型后缀
        /// </summary>
        private string _dbType = ".db";
        /// <summary>
        /// 当前选择的数据库路径
        /// </summary>
        private string[] _filePaths;
        /// <summary>
        /// 当前选择的数据库路径
        /// </summary>
        private string _strTempDB = "";
        /// <summary>
        /// 数据库箱体名称对应的数据库路径
        /// </summary>
        private Dictionary<string, string> _dbCabinetNameDic = new Dictionary<string, string>();
        /// <summary>
        /// 原数据库箱体名称对应的箱体信息
        /// </summary>
        private Dictionary<string, AreaCoefInfo> _selectAreaInfoDic = new Dictionary<string, AreaCoefInfo>();
        /// <summary>
        /// 原数据库箱体名称对应的箱体信息
        /// </summary>
        private Dictionary<string, CainetCorrectInfo> _allCabinetNameDic = new Dictionary<string, CainetCorrectInfo>();
        /// <summary>
        /// 查找出来的结果集合
        /// </summary>
        private List<ResultPoint> _listResult = new List<ResultPoint>();
        /// <summary>
        /// 要修改的结果集合
        /// </summary>
        private List<ResultPoint> _handlerResultPoint = new List<ResultPoint>();
        /// <summary>
        /// 新数据库名称后面添加的字符串
        /// </summary>
        private string _strNewDbFileName = "(new)";
        /// <summary>
        /// 原数据库名称和新数据库名称对应关系
        /// </summary>
        private Dictionary<string, string> _dicFilePath =new Dictionary<string,string>();

        #endregion

        #region 多语言字符串

        /// <summary>
        /// Each str_ field holds a default Chinese text shown in message boxes or the progress
        /// dialog. UpdateLanguage replaces a field when the language table has a key equal to the
        /// field's name in lower case. Fields with no such key keep these defaults.
        /// </summary>
        private string str_ReadCoefFail = "读取校正系数失败";
        private string str_ReadingData = "正在数据...";
        private string str_Title = "提示";
        private string str_LoadDbFail = "加载数据库失败";
        private string str_CratingDB = "正在创建数据库";
        private string str_IsCover = "是否覆盖文件";
        private string str_SearchingLED = "正在搜索灯点";
        private string str_Canceling = "正在取消";
        private string str_FirstReadData = "请先读取数据";
        private string str_FirstSelectNewDbPath = "请先创建新数据库地址";
        private string str_OpenDBFail = "打开数据库失败";
        private string str_SaveFail = "保存失败";
        private string str_FirstSelectPoint = "请先选择要处理的灯点";
        /// <summary>
        /// Shown through the yes/no box in crystalButton_LedImageView_Click. The answer also sets
        /// _isNew, which CopyDbToTargetPath resets before it asks its own questions.
        /// </summary>
        private string str_SearchLEDNullNotImage = "搜索出来的LED灯点个数为 0 ，不需要辅助图像";
        private string str_SavingCoefToDb = "正在保存数据到数据库";
        private string str_SavingSuccess = "保存成功";
        private string str_RRFail = "红色区间设置错误，请重新设置！";
        private string str_GGFail = "绿色区间设置错误，请重新设置！";
        private string str_BBFail = "蓝色区间设置错误，请重新设置！";
        private string str_FirstReadCoef = "请先读取数据！";
        /// <summary>
        /// Shown when a cabinet's source file has no entry in _dicFilePath at save time, and by the
        /// path comparison in CopyDbToTargetPath.
        /// </summary>
        private string str_baseFilePathSame = "所选路径与原数据库路径不能在同一文件夹下，请重新选择。";

        #endregion

        #region 构造函数

        /// <summary>
        /// Only builds the designer controls. The cabinet list stays empty until SetDatabase is
        /// called.
        /// </summary>
        public UC_BrightDeadLedHandler()
        {
            InitializeComponent();
        }

        #endregion

        #region 属性

        /// <summary>
        /// The value is copied into the progress dialog and the LED view window each time they are
        /// shown, so it should be set before those dialogs open.
        /// </summary>
        public bool IsEnglish
        {
            set { _isEnglish = value; }
            get { return _isEnglish; }
        }

        #endregion

        #region 方法


        /// <summary>
        /// 设置数据库信息,初始化控件状态，将数据库逐个附加到combox
        /// </summary>
        /// <param name="fileDBName"></param>
        public void SetDatabase(string fileDBName, string[] filePaths, string dbType)
        {
            // 初始化
            textBox_LEDNewDBPath.Text = "";//新参数保存
            // SetDatabase resets the view and caches, then reads the cabinet list from the single
            // file fileDBName or, when dbType is ".NCPro", from each existing file in filePaths,
            // and finally selects the first cabinet. Clearing the new-database path box means
            // saving is refused until a copy is created again.
            textBox_ResultFilePath.Text = "";//保存路径
            dataGridView_SearchResult.Rows.Clear();//数据网格清空
            _listResult.Clear();//查找结果
            _selectAreaInfoDic.Clear();//所有箱体选择状态
            _allCabinetNameDic.Clear();//箱体名称
           
            // 赋值
            _strTempDB = fileDBName;//临时数据库路径
            // _filePaths is what CopyDbToTargetPath copies in the .NCPro case; in every other case
            // it copies the single file kept in _strTempDB.
            _filePaths = filePaths;//当前选择数据库路径
            _dbType = dbType;//数据库后缀

            // 逐个附加到combox
            string passWord = "";
            comboBox_cabinetSelect.Items.Clear();//箱体选择清空
            _dbCabinetNameDic.Clear();
            // Any suffix other than ".NCPro" is treated as one database file. GetDBOper chooses
            // the accessor class and password from the file's type.
            if (_dbType != ".NCPro")//单数据库处理方式
            {
                // 1、获取数据权限和接口
                ICabinetScreenAccessor dboper = GetDBOper(fileDBName, out passWord);
                // 2、加载数据库
                CabinetDBOperateResType resD = dboper.LoadDatabase(fileDBName, passWord, out description, out col, out row, out type);
                // If loading fails, no names are added, the combo box stays empty and the final
                // selection step is skipped, so no cabinet is selected.
                if (resD == CabinetDBOperateResType.Success)
                {
                    // 3、获取所有箱体信息
                    List<CainetCorrectInfo> lstAllCab;
                    dboper.GetAllCabinet(out lstAllCab);
                    if (lstAllCab != null)
                    {
                        // 3.1 箱体名称按照命名规则排序，解决name1、name10、name2 -----> name1、name2、name10
                        List<string> lstName = new List<string>();
                        for (int i = 0; i < lstAllCab.Count; i++)
                        {
                            lstName.Add(lstAllCab[i].CabinetName);
                        }
                        CabinetNameSort sort = new CabinetNameSort();
                        // The sorted array is indexed with the same i as lstAllCab. The combo box
                        // and _dbCabinetNameDic therefore take names in sorted order, while
                        // _allCabinetNameDic is keyed by each cabinet's own name. Lookups by combo
                        // text into _allCabinetNameDic work as long as the sorted array holds the
                        // same set of names.
                        string[] newName = sort.Sort(lstName.ToArray());

                        // 3.2 箱体名称加载到combox
                        for (int i = 0; i < lstAllCab.Count; i++)
                        {
                            // Dictionary.Add throws ArgumentException on a repeated key, so
                            // cabinet names must be unique within the loaded database.
                            _allCabinetNameDic.Add(lstAllCab[i].CabinetName, lstAllCab[i]);
                            comboBox_cabinetSelect.Items.Add(newName[i]);
                            // Maps each shown cabinet name to the file it came from. Reading, the
                            // view window and saving all find a cabinet's database through this
                            // map.
                            _dbCabinetNameDic.Add(newName[i], fileDBName);
                        }
                    }
                    // 3.3 关闭数据库打开表
                    dboper.CloseDatabase();
                }
                else
                {
                    // 关闭数据库打开表
                    dboper.CloseDatabase();
                }
            }
            else//全数据库处理方式
            {
                // Each .NCPro file is handled on its own. Files that do not exist, fail to load,
                // or hold no cabinets are skipped, and each remaining file appends its cabinets
                // after those of earlier files.
                for (int i = 0; i < filePaths.Length; i++)
                {
                    string tempFl = filePaths[i];
                    if (File.Exists(tempFl))
                    {
                        // 1、获取数据权限和接口
                        ICabinetScreenAccessor dboper = GetDBOper(tempFl, out passWord);
                        // 2、加载数据库
                        CabinetDBOperateResType resD = dboper.LoadDatabase(tempFl, passWord, out description, out col, out row, out type);
                        if (resD != CabinetDBOperateResType.Success)
                        {
                            dboper.CloseDatabase();
                            continue;
                        }
                        // 3、获取箱体名称
                        List<CainetCorrectInfo> lstAllCab;
                        dboper.GetAllCabinet(out lstAllCab);
                        if (lstAllCab == null || lstAllCab.Count == 0)
                        {
                            dboper.CloseDatabase();
                            continue;
                        }
                        // 3.1 箱体名称按照命名规则排序
                        List<string> lstName = new List<string>();
                        for (int j = 0; j < lstAllCab.Count; j++)
                        {
                            lstName.Add(lstAllCab[j].CabinetName);
                        }
                        CabinetNameSort sort = new CabinetNameSort();
                        string[] newName = sort.Sort(lstName.ToArray());
                       
                        // 3.2 箱体名称加载到combox
                        for (int j = 0; j < lstAllCab.Count; j++)
                        {
                            // Names share one dictionary across all files of the set, so a name
                            // found in two files makes Add throw here.
                            _allCabinetNameDic.Add(lstAllCab[j].CabinetName, lstAllCab[j]);
                            comboBox_cabinetSelect.Items.Add(newName[j]);
                            _dbCabinetNameDic.Add(newName[j], tempFl);
                        }
                        // 3.3 关闭数据库打开表
                        dboper.CloseDatabase();
                    }
                }
            }
            // Clearing the items resets the selection to -1, so selecting index 0 raises the
            // change event. The direct call runs the same handler, which builds the single-cabinet
            // entry for the first name.
            if (comboBox_cabinetSelect.Items.Count > 0)
            {
                // 4、默认选择第一项箱体并显示
                comboBox_cabinetSelect.SelectedIndex = 0;
                comboBox_cabinetSelect_SelectedIndexChanged(null, null);
                
            }
        }

        /// <summary>
        /// 多语言翻译函数
        /// </summary>
        /// <param name="tempTable"></param>
        public void UpdateLanguage(Hashtable tempTable)
        {
            // Each known key is looked up in lower case. A table without the key leaves the
            // default text in place.
            if (tempTable.ContainsKey("str_ReadCoefFail".ToLower()))
            {
                str_ReadCoefFail = tempTable["str_ReadCoefFail".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_ReadingData".ToLower()))
            {
                str_ReadingData = tempTable["str_ReadingData".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_Title".ToLower()))
            {
                str_Title = tempTable["str_Title".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_LoadDbFail".ToLower()))
            {
                str_LoadDbFail = tempTable["str_LoadDbFail".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_CratingDB".ToLower()))
            {
                str_CratingDB = tempTable["str_CratingDB".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_IsCover".ToLower()))
            {
                str_IsCover = tempTable["str_IsCover".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_SearchingLED".ToLower()))
            {
                str_SearchingLED = tempTable["str_SearchingLED".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_Canceling".ToLower()))
            {
                str_Canceling = tempTable["str_Canceling".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_FirstReadData".ToLower()))
            {
                str_FirstReadData = tempTable["str_FirstReadData".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_FirstSelectNewDbPath".ToLower()))
            {
                str_FirstSelectNewDbPath = tempTable["str_FirstSelectNewDbPath".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_OpenDBFail".ToLower()))
            {
                str_OpenDBFail = tempTable["str_OpenDBFail".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_SaveFail".ToLower()))
            {
                str_SaveFail = tempTable["str_SaveFail".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_FirstSelectPoint".ToLower()))
            {
                str_FirstSelectPoint = tempTable["str_FirstSelectPoint".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_SearchLEDNullNotImage".ToLower()))
            {
                str_SearchLEDNullNotImage = tempTable["str_SearchLEDNullNotImage".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_SavingCoefToDb".ToLower()))
            {
                str_SavingCoefToDb = tempTable["str_SavingCoefToDb".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_SavingSuccess".ToLower()))
            {
                str_SavingSuccess = tempTable["str_SavingSuccess".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_RRFail".ToLower()))
            {
                str_RRFail = tempTable["str_RRFail".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_GGFail".ToLower()))
            {
                str_GGFail = tempTable["str_GGFail".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_BBFail".ToLower()))
            {
                str_BBFail = tempTable["str_BBFail".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_FirstReadCoef".ToLower()))
            {
                str_FirstReadCoef = tempTable["str_FirstReadCoef".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_baseFilePathSame".ToLower()))
            {
                str_baseFilePathSame = tempTable["str_baseFilePathSame".ToLower()].ToString();
            }
            

            // 数据网格标题
            dataGridView_SearchResult.Columns["Column_Number"].HeaderText = tempTable["str_DgNumber".ToLower()].ToString() ;
            // The four grid header keys are read without a ContainsKey check. The table must
            // therefore contain str_dgnumber, str_dgcabinetname, str_dgcol and str_dgrow; a
            // missing key returns null from the Hashtable indexer, and the ToString call on it
            // throws.
            dataGridView_SearchResult.Columns["Column_CabinetName"].HeaderText = tempTable["str_DgCabinetName".ToLower()].ToString();
            dataGridView_SearchResult.Columns["Column_Col"].HeaderText = tempTable["str_DgCol".ToLower()].ToString();
            dataGridView_SearchResult.Columns["Column_Row"].HeaderText = tempTable["str_DgRow".ToLower()].ToString();
            
        }

        /// <summary>
        /// 获取数据库操作权限
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="passWord"></param>
        /// <returns></returns>
        private ICabinetScreenAccessor GetDBOper(string fileName,out string passWord)
        {
            // The file type from FileProperty.IsAllowedExtension decides the accessor. LED_DB
            // files get CabinetScreenAccessor with the LED password, and Cabinet_DB files and
            // every other type get CabinetSqliteHandler with the cabinet password. The accessor
            // comes back unopened, so callers must call LoadDatabase with the returned password
            // and CloseDatabase when done.
            ErrMessageWrite.OutputTraceString("-=-----------------------" + fileName);
            EnumFileType enumType = FileProperty.IsAllowedExtension(fileName);
            string extension = Path.GetExtension(fileName);
            ICabinetScreenAccessor dboper = null;
            passWord = "<led-db-password>";
            switch (enumType)
            {
                case EnumFileType.LED_DB:
                    dboper = new CabinetScreenAccessor();
                    passWord = "<led-db-password>";
                    break;
                case EnumFileType.Cabinet_DB:
                    dboper = new CabinetSqliteHandler();
                    passWord = "<cabinet-db-password>";
                    break;
                default:
                    dboper = new CabinetSqliteHandler();
                    passWord = "<cabinet-db-password>";
                    break;
            }
            return dboper;
        }

        /// <summary>
        /// 获取数据库操作权限
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="passWord"></param>
        /// <returns></returns>
        private IFullScreenAccessor GetFullDBOper(string fileName, out string passWord)
        {
            // Makes the same choice as GetDBOper but returns full-screen accessors,
            // FullScreenAccessor or FullScreenSqliteHandler. RefreshSelectData uses it when
            // _dbOperType is not Cabinet.
            ErrMessageWrite.OutputTraceString("-=-----------------------" + fileName);
            EnumFileType enumType = FileProperty.IsAllowedExtension(fileName);
            string extension = Path.GetExtension(fileName);
            IFullScreenAccessor dboper = null;
            passWord = "<led-db-password>";
            switch (enumType)
            {
                case EnumFileType.LED_DB:
                    dboper = new FullScreenAccessor();
                    passWord = "<led-db-password>";
                    break;
                case EnumFileType.Cabinet_DB:
                    dboper = new FullScreenSqliteHandler();
                    passWord = "<cabinet-db-password>";
                    break;
                default:
                    dboper = new FullScreenSqliteHandler();
                    passWord = "<cabinet-db-password>";
                    break;
            }
            return dboper;
        }
        #endregion

        #region 事件处理

        private void frmBrightDeadLedHandler_Load(object sender, EventArgs e)
        {
            // Writes the control's language texts to a fixed file path every time the control
            // loads.
            FormLanguageFile.ExportFormLanguage(this, "C:\\a.txt");
        }

        private void groupBox3_Enter(object sender, EventArgs e)
        {

        }

        private void checkBox_SelectAllCabinet_Click(object sender, EventArgs e)
        {
            // Ticking all cabinets disables the single-cabinet list, manual coordinates and the
            // LED image button. The full cabinet list is built later by RefreshSelectData when
            // data is read. Unticking rebuilds the single-cabinet entry from the combo box, which
            // also clears the grid.
            comboBox_cabinetSelect.Enabled = !checkBox_SelectAllCabinet.Checked;
            if (checkBox_SelectAllCabinet.Checked)//如果选择全部箱体同时关闭其他操作
            {
                // Setting Checked in code does not raise the Click event, so checkBox_Manual_Click
                // does not run here and the manual and automatic panels keep their current enabled
                // state.
                checkBox_Manual.Checked = false;
            }
            else
            {
                //重新选择数据库显示数据
                comboBox_cabinetSelect_SelectedIndexChanged(null, null);
            }
            crystalButton_LedImageView.Enabled = !checkBox_SelectAllCabinet.Checked;
            checkBox_Manual.Enabled = !checkBox_SelectAllCabinet.Checked;
        }

        /// <summary>
        /// 选择箱体显示对应的数据信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_cabinetSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 1、为了兼容性将箱体信息保存到 _selectAreaInfoDic
            _selectAreaInfoDic.Clear();
            // Replaces _selectAreaInfoDic with one entry for the selected cabinet that spans its
            // whole pixel grid. For example, a cabinet of 64 columns and 32 rows gets columns 0 to
            // 63 and rows 0 to 31. No coefficients are set, so data must be read again before a
            // search. The handler requires an item to be selected, because it calls ToString on
            // SelectedItem.
            AreaCoefInfo ACFInofo = new AreaCoefInfo();
            if (_dbOperType == DbOperType.Cabinet)
            {
                string passWord = "";
                // The accessor is created and closed without LoadDatabase. The range and file name
                // come only from the two name maps.
                ICabinetScreenAccessor dbOper = GetDBOper(_dbCabinetNameDic[comboBox_cabinetSelect.SelectedItem.ToString()], out passWord);
                ACFInofo.BegPixCol = 0;
                ACFInofo.BegPixRow = 0;
                ACFInofo.EndPixCol = _allCabinetNameDic[comboBox_cabinetSelect.SelectedItem.ToString()].Cols - 1;
                ACFInofo.EndPixRow = _allCabinetNameDic[comboBox_cabinetSelect.SelectedItem.ToString()].Rows - 1;
                ACFInofo.CabinetName = comboBox_cabinetSelect.SelectedItem.ToString();
                ACFInofo.FileName = _dbCabinetNameDic[comboBox_cabinetSelect.SelectedItem.ToString()];
                dbOper.CloseDatabase();
            }
            // When _dbOperType is not Cabinet, the entry is added with default range and file
            // values.
            _selectAreaInfoDic.Add(comboBox_cabinetSelect.SelectedItem.ToString(), ACFInofo);

            // 2、清空之前数据
            _handlerResultPoint.Clear();
            // _listResult is not cleared here. RefreshDataGridView later skips results whose
            // cabinet is no longer a key of _selectAreaInfoDic.
            dataGridView_SearchResult.Rows.Clear();
        }

        /// <summary>
        /// 读取数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_ReadData_Click(object sender, EventArgs e)
        {
            // A Thread can be started only once, so a new one is created unless the stored thread
            // exists and has never been started.
            if (_readRefreshDataThread == null || _readRefreshDataThread.ThreadState != System.Threading.ThreadState.Unstarted)
            {
                _readRefreshDataThread = null;
                _readRefreshDataThread = new System.Threading.Thread(new System.Threading.ThreadStart(RefreshSelectData));
            }
            dataGridView_SearchResult.Rows.Clear();
            _listResult.Clear();
            // _isExit is reset before the start, so a cancel from an earlier run does not stop
            // this one at its first check.
            _isExit = false;
            _readRefreshDataThread.Start();
            // The worker is started before the dialog is shown. Its CloseProcessingText call
            // closes whichever dialog instance exists when the call runs on the UI thread.
            ShowProcessingTextDialog(str_ReadingData, true);
            
        }

        /// <summary>
        /// 刷新当前选中的箱体信息
        /// </summary>
        private void RefreshSelectData()
        {
            // Runs on _readRefreshDataThread. It fills the coefficient cache for every entry in
            // _selectAreaInfoDic, then computes averages and main-coefficient extremes, then
            // pushes them to the labels through RefreshViewInfo. _isExit is checked between steps.
            // On cancel or a failed load or read, the method closes the database, shows a message
            // for failures, closes the dialog and returns, and the labels keep the previous
            // statistics.
            if (_isExit)
            {
                return;
            }
            // 1、获取数据库指定箱体范围内的系数
            if (_dbOperType == DbOperType.Cabinet)
            {
                string passWord = "<cabinet-db-password>";
                CabinetDBOperateResType resDB = CabinetDBOperateResType.Success;

                if (checkBox_SelectAllCabinet.Checked)
                {
                    // 1、为了兼容性将箱体信息保存到 _selectAreaInfoDic
                    _selectAreaInfoDic.Clear();
                    AreaCoefInfo ACFInofo = new AreaCoefInfo();
                    string passWord1 = "";
                    // In all-cabinets mode, every name in _dbCabinetNameDic gets a full-grid entry
                    // pointing at its own file. Cabinets from several .NCPro files can therefore
                    // be read in one run.
                    foreach (string cabName in _dbCabinetNameDic.Keys)
                    {
                        if (_isExit)
                        {
                            return;
                        }
                        ACFInofo = new AreaCoefInfo();
                        ICabinetScreenAccessor dbOper = GetDBOper(_dbCabinetNameDic[cabName], out passWord1);
                        ACFInofo.BegPixCol = 0;
                        ACFInofo.BegPixRow = 0;
                        ACFInofo.EndPixCol = _allCabinetNameDic[cabName].Cols - 1;
                        ACFInofo.EndPixRow = _allCabinetNameDic[cabName].Rows - 1;
                        ACFInofo.CabinetName = cabName;
                        ACFInofo.FileName = _dbCabinetNameDic[cabName];
                        _selectAreaInfoDic.Add(cabName, ACFInofo);
                        dbOper.CloseDatabase();
                    }
                    
                }
                foreach (string cabName in _selectAreaInfoDic.Keys)
                {
                    if (_isExit)
                    {
                        return;
                    }
                    ICabinetScreenAccessor dboper = GetDBOper(_selectAreaInfoDic[cabName].FileName, out passWord);

                    // LoadDatabase also overwrites the description, col, row and type fields, so
                    // after the loop they hold the values of the last cabinet loaded.
                    resDB = dboper.LoadDatabase(_selectAreaInfoDic[cabName].FileName, passWord, out description, out col, out row, out type);
                    if (resDB != CabinetDBOperateResType.Success)
                    {
                        dboper.CloseDatabase();
                        ShowMessage(str_LoadDbFail, str_Title);
                        CloseProcessingText();
                        return;
                    }
                    if (_isExit)
                    {
                        dboper.CloseDatabase();
                        CloseProcessingText();
                        return;
                    }
                    CabinetScreenAccessor.CabinetCoefsInfo cabCoefInfo;
                    List<System.Drawing.Point> lstBadPixels;
                    // Reads the inclusive rectangle from BegPix to EndPix for the named cabinet
                    // into cabCoefInfo. The failure check below stops the whole read at the first
                    // cabinet that cannot be read.
                    resDB = dboper.ReadCoefficients(cabName, _selectAreaInfoDic[cabName].BegPixCol, _selectAreaInfoDic[cabName].BegPixRow, _selectAreaInfoDic[cabName].EndPixCol, _selectAreaInfoDic[cabName].EndPixRow,
                                                out cabCoefInfo, out lstBadPixels);
                    if (resDB != CabinetDBOperateResType.Success)
                    {
                        dboper.CloseDatabase();
                        ShowMessage(str_ReadCoefFail, str_Title);
                        CloseProcessingText();
                        return;
                    }
                    // Invoke runs the block on the UI thread and waits for it. The limits are the
                    // last valid index, for example columns 0 to 63 give a maximum of 63. With
                    // several cabinets, the last one read sets the limits.
                    Invoke((MethodInvoker)delegate
                    {
                        nuwSearchCol.Minimum = 0;
                        nuwSearchCol.Maximum = _selectAreaInfoDic[cabName].EndPixCol - _selectAreaInfoDic[cabName].BegPixCol;
                        nuwSearchRow.Minimum = 0;
                        nuwSearchRow.Maximum = _selectAreaInfoDic[cabName].EndPixRow - _selectAreaInfoDic[cabName].BegPixRow;
                    });

                    // The cached array is kept when its length matches and reallocated otherwise.
                    // CopyTo then overwrites every element, so no values from an earlier read
                    // remain.
                    if (_selectAreaInfoDic[cabName].Coefficients == null || _selectAreaInfoDic[cabName].Coefficients.Length != cabCoefInfo.Coefficients.Length)
                    {
                        _selectAreaInfoDic[cabName].Coefficients = null;
                        _selectAreaInfoDic[cabName].Coefficients = new ushort[cabCoefInfo.Coefficients.Length];
                    }
                    cabCoefInfo.Coefficients.CopyTo(_selectAreaInfoDic[cabName].Coefficients, 0);
                    dboper.CloseDatabase();
                    if (_isExit)
                    {
                        dboper.CloseDatabase();
                        CloseProcessingText();
                        return;
                    }
                }

            }
            else
            {
                // Full-screen branch: it does the same load, read and copy through
                // IFullScreenAccessor, with a ZoneBaseInfo whose AreaID is the cabinet name. It
                // does not change the manual row and column limits.
                string passWord = "<cabinet-db-password>";
                DBOperationType resDB = DBOperationType.Success;
                foreach (string cabName in _selectAreaInfoDic.Keys)
                {
                    IFullScreenAccessor dboper = GetFullDBOper(_selectAreaInfoDic[cabName].FileName, out passWord);
                    resDB = dboper.LoadDatabase(_selectAreaInfoDic[cabName].FileName, passWord, out description, out col, out row, out type);
                    if (_isExit)
                    {
                        dboper.CloseDatabase();
                        CloseProcessingText();
                        return;
                    }
                    if (resDB != DBOperationType.Success)
                    {
                        dboper.CloseDatabase();
                        ShowMessage(str_LoadDbFail, str_Title);
                        CloseProcessingText();
                        return;
                    }
                    ZoneBaseInfo zoneInfo;
                    zoneInfo = new ZoneBaseInfo();
                    zoneInfo.AreaID = cabName;
                    zoneInfo.BegPixCol = _selectAreaInfoDic[cabName].BegPixCol;
                    zoneInfo.BegPixRow = _selectAreaInfoDic[cabName].BegPixRow;
                    zoneInfo.EndPixCol = _selectAreaInfoDic[cabName].EndPixCol;
                    zoneInfo.EndPixRow = _selectAreaInfoDic[cabName].EndPixRow;
                    if (_isExit)
                    {
                        dboper.CloseDatabase();
                        CloseProcessingText();
                        return;
                    }
                    CoefsZoneInfo zoneCoefInfo;
                    List<System.Drawing.Point> badPoints;
                    resDB = dboper.ReadCoficientsEx(zoneInfo, out zoneCoefInfo, out badPoints);
                    if (resDB != DBOperationType.Success)
                    {
                        dboper.CloseDatabase();
                        ShowMessage(str_ReadCoefFail, str_Title);
                        CloseProcessingText();
                        return;
                    }

                    if (_selectAreaInfoDic[cabName].Coefficients == null || _selectAreaInfoDic[cabName].Coefficients.Length != zoneCoefInfo.Coefficients.Length)
                    {
                        _selectAreaInfoDic[cabName].Coefficients = null;
                        _selectAreaInfoDic[cabName].Coefficients = new ushort[zoneCoefInfo.Coefficients.Length];
                    }
                    zoneCoefInfo.Coefficients.CopyTo(_selectAreaInfoDic[cabName].Coefficients, 0);
                    dboper.CloseDatabase();
                }
            }
            // The sums and extremes are reset only after all reads succeed. Minimums start at 3000
            // and maximums at 0, so the first main coefficient below 3000 replaces the starting
            // minimum.
            dRR = 0;
            dRg = 0;
            dRb = 0;
            dGr = 0;
            dGG = 0;
            dGb = 0;
            dBr = 0;
            dBg = 0;
            dBB = 0;
            dMinRR = 3000;
            dMinGG = 3000;
            dMinBB = 3000;
            dMaxRR = 0;
            dMaxGG = 0;
            dMaxBB = 0;
            count = 0;
            if (_isExit)
            {
                CloseProcessingText();
                return;
            }
            // 2、计算需要数据
            foreach (string cabName in _selectAreaInfoDic.Keys)
            {
                // Each pixel takes 9 ushorts in row-major order, so i steps by 9 to each pixel's
                // first value. The sums below use slot 0 for R-R, 1 for G-R, 2 for B-R, 3 for R-G,
                // 4 for G-G, 5 for B-G, 6 for R-B, 7 for G-B and 8 for B-B. The grid and the save
                // step use the same slots.
                for (int i = 0; i < _selectAreaInfoDic[cabName].Coefficients.Length; i += 9)
                {
                    if (_isExit)
                    {
                        CloseProcessingText();
                        return;
                    }
                    // Minimum and maximum are tracked for the three main slots 0, 4 and 8.
                    // RefreshViewInfo turns the maximums into the default search ranges.
                    if (_selectAreaInfoDic[cabName].Coefficients[i] < dMinRR)
                    {
                        dMinRR = _selectAreaInfoDic[cabName].Coefficients[i];
                    }
                    if (_selectAreaInfoDic[cabName].Coefficients[i] > dMaxRR)
                    {
                        dMaxRR = _selectAreaInfoDic[cabName].Coefficients[i];
                    }
                    dRR += _selectAreaInfoDic[cabName].Coefficients[i];
                    dGr += _selectAreaInfoDic[cabName].Coefficients[i + 1];
                    dBr += _selectAreaInfoDic[cabName].Coefficients[i + 2];

                    if (_selectAreaInfoDic[cabName].Coefficients[i + 4] < dMinGG)
                    {
                        dMinGG = _selectAreaInfoDic[cabName].Coefficients[i + 4];
                    }
                    if (_selectAreaInfoDic[cabName].Coefficients[i + 4] > dMaxGG)
                    {
                        dMaxGG = _selectAreaInfoDic[cabName].Coefficients[i + 4];
                    }
                    dRg += _selectAreaInfoDic[cabName].Coefficients[i + 3];
                    dGG += _selectAreaInfoDic[cabName].Coefficients[i + 4];
                    dBg += _selectAreaInfoDic[cabName].Coefficients[i + 5];

                    if (_selectAreaInfoDic[cabName].Coefficients[i + 8] < dMinBB)
                    {
                        dMinBB = _selectAreaInfoDic[cabName].Coefficients[i + 8];
                    }
                    if (_selectAreaInfoDic[cabName].Coefficients[i + 8] > dMaxBB)
                    {
                        dMaxBB = _selectAreaInfoDic[cabName].Coefficients[i + 8];
                    }
                    dRb += _selectAreaInfoDic[cabName].Coefficients[i + 6];
                    dGb += _selectAreaInfoDic[cabName].Coefficients[i + 7];
                    dBB += _selectAreaInfoDic[cabName].Coefficients[i + 8];
                    // count is the number of pixels summed over all selected cabinets, and it is
                    // the divisor for every average.
                    count++;
                }
            }
            // For example, two pixels with R-R 100 and 120 give dRR 110, dMinRR 100 and dMaxRR
            // 120.
            dRR = dRR / count;
            dGr = dGr / count;
            dBr = dBr / count;

            dRg = dRg / count;
            dGG = dGG / count;
            dBg = dBg / count;

            dRb = dRb / count;
            dGb = dGb / count;
            dBB = dBB / count;

            // 3、刷新界面信息
            RefreshViewInfo();
            // Must stay the last step. CloseProcessingText calls Abort on _readRefreshDataThread,
            // which is the thread running this method.
            CloseProcessingText();
        }

        /// <summary>
        /// 刷新界面的最大最小平均信息
        /// </summary>
        private delegate void RefreshViewInfoDel();
        /// <summary>
        /// Calls itself again on the UI thread and waits for it when called from a worker. It
        /// writes the averages with two decimals, copies them into the target boxes, shows the
        /// main-coefficient minimum and maximum, and sets each search range from 95 percent of the
        /// maximum up to the maximum. For example, dMaxGG 1180 gives the range 1121.00 to 1180.
        /// </summary>
        private void RefreshViewInfo()
        {
            if (InvokeRequired)
            {
                Invoke(new RefreshViewInfoDel(RefreshViewInfo));
            }
            else
            {
                label_AvgRr.Text = dRR.ToString("0.00");
                label_AvgRg.Text = dRg.ToString("0.00");
                label_AvgRb.Text = dRb.ToString("0.00");
                label_AvgGr.Text = dGr.ToString("0.00");
                label_AvgGg.Text = dGG.ToString("0.00");
                label_AvgGb.Text = dGb.ToString("0.00");
                label_AvgBr.Text = dBr.ToString("0.00");
                label_AvgBg.Text = dBg.ToString("0.00");
                label_AvgBb.Text = dBB.ToString("0.00");

                // This runs in the UI-thread branch. RefreshAvgToTarget does not check
                // InvokeRequired itself, so it has to be called from here or from other UI-thread
                // code.
                RefreshAvgToTarget();

                label_MinRR.Text = dMinRR.ToString();
                label_MaxRR.Text = dMaxRR.ToString();
                // With the defaults, a search finds pixels whose main coefficient lies within the
                // top 5 percent below that colour's maximum.
                fnt_RRMin.Text = (dMaxRR * 0.95).ToString("0.00");
                fnt_RRMax.Text = dMaxRR.ToString();

                label_MinGG.Text = dMinGG.ToString();
                label_MaxGG.Text = dMaxGG.ToString();
                fnt_GGMin.Text = (dMaxGG * 0.95).ToString("0.00");
                fnt_GGMax.Text = dMaxGG.ToString();

                label_MinBB.Text = dMinBB.ToString();
                label_MaxBB.Text = dMaxBB.ToString();
                fnt_BBMin.Text = (dMaxBB * 0.95).ToString("0.00");
                fnt_BBMax.Text = dMaxBB.ToString();
            }
        }

        private void RefreshAvgToTarget()
        {
            // Fills each target box with the selection's average. Saving without edits therefore
            // writes these averages, cut to whole numbers by the ushort cast in SaveModifyLedCoef.
            fntTargetRR.Text = dRR.ToString("0.00");
            fntTargetRG.Text = dRg.ToString("0.00");
            fntTargetRB.Text = dRb.ToString("0.00");

            fntTargetGR.Text = dGr.ToString("0.00");
            fntTargetGG.Text = dGG.ToString("0.00");
            fntTargetGB.Text = dGb.ToString("0.00");

            fntTargetBR.Text = dBr.ToString("0.00");
            fntTargetBG.Text = dBg.ToString("0.00");
            fntTargetBB.Text = dBB.ToString("0.00");

        }

        /// <summary>
        /// 提示信息
        /// </summary>
        /// <param name="message"></param>
        /// <param name="messageType"></param>
        private delegate void ShowMessageDELE(string message, string messageType);
        /// <summary>
        /// From a worker thread, Invoke waits until the user closes the box, so the worker's next
        /// step, often CloseProcessingText, runs only after that.
        /// </summary>
        private void ShowMessage(string message, string messageType)
        {
            if (InvokeRequired)
            {
                Invoke(new ShowMessageDELE(ShowMessage), new object[] { message, messageType });
            }
            else
            {
                CustomMessageBox.ShowCustomMessageBox(ParentForm, message, messageType, MessageBoxButtons.OK, MessageBoxIconType.Information);
            }
        }

        /// <summary>
        /// 手动设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_Manual_Click(object sender, EventArgs e)
        {
            // Manual coordinates and automatic ranges are used one at a time.
            // crystalButton_SearchLED_Click reads the same checkbox to choose the mode.
            panel_ManualSet.Enabled = checkBox_Manual.Checked;
            panel_Auto.Enabled = !checkBox_Manual.Checked;
        }

        /// <summary>
        /// 搜索数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_SearchLED_Click(object sender, EventArgs e)
        {
            // _selectAreaInfoDic has an entry as soon as a cabinet is selected, even before
            // reading. Missing coefficients are caught later by RefreshDataGridView or by the
            // isCouldSearched check in SearchData.
            if (_selectAreaInfoDic == null || _selectAreaInfoDic.Count == 0)
            {
                CustomMessageBox.ShowCustomMessageBox(ParentForm, str_FirstReadCoef, str_Title, MessageBoxButtons.OK, MessageBoxIconType.Information);
                return;
            }
            // 设置合法性验证
            if (double.Parse(fnt_RRMin.Text.Trim()) > double.Parse(fnt_RRMax.Text.Trim()))
            {
                // A range is rejected only when its minimum is greater than its maximum. Equal
                // bounds are accepted and match one value. Each range box must hold text that
                // double.Parse accepts.
                CustomMessageBox.ShowCustomMessageBox(ParentForm, str_RRFail, str_Title, MessageBoxButtons.OK, MessageBoxIconType.Information);
                return;
            }
            if (double.Parse(fnt_GGMin.Text.Trim()) > double.Parse(fnt_GGMax.Text.Trim()))
            {
                CustomMessageBox.ShowCustomMessageBox(ParentForm, str_GGFail, str_Title, MessageBoxButtons.OK, MessageBoxIconType.Information);
                return;
            }
            if (double.Parse(fnt_BBMin.Text.Trim()) > double.Parse(fnt_BBMax.Text.Trim()))
            {
                CustomMessageBox.ShowCustomMessageBox(ParentForm, str_BBFail, str_Title, MessageBoxButtons.OK, MessageBoxIconType.Information);
                return;
            }
            if (_selectAreaInfoDic == null || _selectAreaInfoDic.Count == 0)
            {
                CustomMessageBox.ShowCustomMessageBox(ParentForm, str_FirstReadData, str_Title, MessageBoxButtons.OK, MessageBoxIconType.Information);
                return;
            }
            
            // Manual mode appends the typed pixel of the combo box cabinet to _listResult without
            // clearing it, so the same pixel can be listed twice. RefreshDataGridView shows the
            // list if that cabinet's coefficients have been read, and otherwise shows a message
            // and stops.
            if (checkBox_Manual.Checked)//手动设置灯点坐标
            {
                ResultPoint res = new ResultPoint();
                res.CabinetName = comboBox_cabinetSelect.SelectedItem.ToString();
                // Column and row are relative to the cabinet's start pixel, like search results.
                // Their upper limits come from the last read.
                res.Col = (int)nuwSearchCol.Value;
                res.Row = (int)nuwSearchRow.Value;
                _listResult.Add(res);
                RefreshDataGridView();
            }
            else
            {
                // Same single-start rule as for the read thread: a started thread is replaced by a
                // new one.
                if (_threadSearchData == null || _threadSearchData.ThreadState != System.Threading.ThreadState.Unstarted)
                {
                    _threadSearchData = null;
                    _threadSearchData = new System.Threading.Thread(new System.Threading.ThreadStart(SearchData));
                }
                _isExit = false;
                _threadSearchData.Start();
                ShowProcessingTextDialog(str_SearchingLED + "...", true);
            }
        }

        /// <summary>
        /// 搜索数据
        /// </summary>
        private void SearchData()
        {
            // Runs on _threadSearchData. It replaces _listResult with every pixel for which at
            // least one of R-R, G-G or B-B lies inside its inclusive range, and sets one flag per
            // matching colour. Cabinets with no cached coefficients are skipped.
            if (_isExit)
            {
                CloseProcessingText();
                return;
            }
            // Called from the worker, this posts to the UI thread. Because the button handler's
            // dialog is already visible, that instance is closed and a new one is shown.
            ShowProcessingTextDialog(str_SearchingLED + "...", true);
            _listResult.Clear();
            int tempCol = 0;
            int tempRow = 0;
            ResultPoint res;
            bool isCouldSearched = false;
            foreach (string cabName in _selectAreaInfoDic.Keys)
            {
                // End indices are inclusive, hence the added 1. For example, BegPixCol 0 and
                // EndPixCol 63 give 64 columns.
                tempCol = (int)_selectAreaInfoDic[cabName].EndPixCol - (int)_selectAreaInfoDic[cabName].BegPixCol + 1;
                tempRow = (int)_selectAreaInfoDic[cabName].EndPixRow - (int)_selectAreaInfoDic[cabName].BegPixRow + 1;

                if (_selectAreaInfoDic[cabName].Coefficients != null)
                {
                    int position = 0;//数据系数位置
                    for (int row = 0; row < tempRow; row++)
                    {
                        for (int col = 0; col < tempCol; col++)
                        {
                            if (_isExit)
                            {
                                CloseProcessingText();
                                return;
                            }
                            isCouldSearched = true;
                            res = new ResultPoint();
                            res.CabinetName = cabName;
                            res.Col = col;
                            res.Row = row;
                            // Row-major index of the pixel's first slot. For example, with 64
                            // columns, row 2 and column 5 give (2*64+5)*9 = 1197, so R-R is at
                            // 1197, G-G at 1201 and B-B at 1205.
                            position = (row * tempCol + col) * 9;

                            // Starts true and is cleared by any colour match, so one match is
                            // enough to keep the pixel. For example, R-R 1150 in 1140 to 1200 with
                            // G-G and B-B outside their ranges keeps the pixel with only
                            // IsRedError set.
                            bool isMaxMinError = true;
                            // The bounds are parsed from the boxes again at each comparison, as
                            // float, and compared with the ushort coefficient.
                            if (_selectAreaInfoDic[cabName].Coefficients[position] >= float.Parse(fnt_RRMin.Text.Trim()) && _selectAreaInfoDic[cabName].Coefficients[position] <= float.Parse(fnt_RRMax.Text.Trim()))
                            {
                                res.IsRedError = true;
                                isMaxMinError = false;
                            }
                            if (_selectAreaInfoDic[cabName].Coefficients[position + 4] >= float.Parse(fnt_GGMin.Text.Trim()) && _selectAreaInfoDic[cabName].Coefficients[position + 4] <= float.Parse(fnt_GGMax.Text.Trim()))
                            {
                                res.IsGreenError = true;
                                isMaxMinError = false;
                            }
                            if (_selectAreaInfoDic[cabName].Coefficients[position + 8] >= float.Parse(fnt_BBMin.Text.Trim()) && _selectAreaInfoDic[cabName].Coefficients[position + 8] <= float.Parse(fnt_BBMax.Text.Trim()))
                            {
                                res.IsBlueError = true;
                                isMaxMinError = false;
                            }
                            if (!isMaxMinError)
                            {
                                _listResult.Add(res);
                            }
                        }
                    }
                }
            }
            // Becomes true once any cabinet with cached coefficients has at least one pixel. If
            // none has any, the user is asked to read data first and _listResult stays empty.
            if (!isCouldSearched)
            {
                ShowMessage(str_FirstReadCoef, str_Title);
                CloseProcessingText();
                return;
            }
            if (_isExit)
            {
                CloseProcessingText();
                return;
            }
            RefreshDataGridView();
            CloseProcessingText();
        }

        /// <summary>
        /// 刷新 搜索结果 数据
        /// </summary>
        private delegate void RefreshDataGridViewDel();
        /// <summary>
        /// Rebuilds the grid from _listResult on the UI thread. tempNumber counts the rows added,
        /// separately from i, because results whose cabinet is not in _selectAreaInfoDic are
        /// skipped. For example, if result 0 is skipped, result 1 becomes grid row 0 with number 1.
        /// Every added row starts ticked, so a save right after a search covers all shown pixels.
        /// </summary>
        private void RefreshDataGridView()
        {
            if (InvokeRequired)
            {
                Invoke(new RefreshDataGridViewDel(RefreshDataGridView));
                return;
            }

            dataGridView_SearchResult.Rows.Clear();

            int tempNumber = 0;
            for (int i = 0; i < _listResult.Count; i++)
            {
                if (_selectAreaInfoDic.ContainsKey(_listResult[i].CabinetName))
                {
                    // The rebuild stops at the first result whose cabinet has not been read. Rows
                    // already added stay in the grid.
                    if (_selectAreaInfoDic[_listResult[i].CabinetName].Coefficients == null)
                    {
                        ShowMessage(str_FirstReadCoef, str_Title);
                        CloseProcessingText();
                        return;
                    }
                    dataGridView_SearchResult.Rows.Add();
                    dataGridView_SearchResult.Rows[tempNumber].Cells["Column_Number"].Value = (tempNumber + 1);
                    dataGridView_SearchResult.Rows[tempNumber].Cells["Column_CabinetName"].Value = _listResult[i].CabinetName;
                    dataGridView_SearchResult.Rows[tempNumber].Cells["Column_Col"].Value = _listResult[i].Col;
                    dataGridView_SearchResult.Rows[tempNumber].Cells["Column_Row"].Value = _listResult[i].Row;
                    dataGridView_SearchResult.Rows[tempNumber].Cells["Column_CheckBox"].Value = true;

                    // Uses the same row-major index as SearchData, with the cabinet width taken
                    // from its cached range.
                    int position = (int)(((_listResult[i].Row) * (_selectAreaInfoDic[_listResult[i].CabinetName].EndPixCol - _selectAreaInfoDic[_listResult[i].CabinetName].BegPixCol + 1) + _listResult[i].Col) * 9);
                    dataGridView_SearchResult.Rows[tempNumber].Cells["Column_RR"].Value = _selectAreaInfoDic[_listResult[i].CabinetName].Coefficients[position];
                    dataGridView_SearchResult.Rows[tempNumber].Cells["Column_RG"].Value = _selectAreaInfoDic[_listResult[i].CabinetName].Coefficients[position + 3];
                    dataGridView_SearchResult.Rows[tempNumber].Cells["Column_RB"].Value = _selectAreaInfoDic[_listResult[i].CabinetName].Coefficients[position + 6];

                    dataGridView_SearchResult.Rows[tempNumber].Cells["Column_GR"].Value = _selectAreaInfoDic[_listResult[i].CabinetName].Coefficients[position + 1];
                    dataGridView_SearchResult.Rows[tempNumber].Cells["Column_GG"].Value = _selectAreaInfoDic[_listResult[i].CabinetName].Coefficients[position + 4];
                    dataGridView_SearchResult.Rows[tempNumber].Cells["Column_GB"].Value = _selectAreaInfoDic[_listResult[i].CabinetName].Coefficients[position + 7];

                    dataGridView_SearchResult.Rows[tempNumber].Cells["Column_BR"].Value = _selectAreaInfoDic[_listResult[i].CabinetName].Coefficients[position + 2];
                    dataGridView_SearchResult.Rows[tempNumber].Cells["Column_BG"].Value = _selectAreaInfoDic[_listResult[i].CabinetName].Coefficients[position + 5];
                    dataGridView_SearchResult.Rows[tempNumber].Cells["Column_BB"].Value = _selectAreaInfoDic[_listResult[i].CabinetName].Coefficients[position + 8];

                    tempNumber++;
                }
            }
        }

        /// <summary>
        /// 显示进度条外部调用
        /// </summary>
        /// <param name="processText">显示文本内容</param>
        /// <param name="isShowCancelBtn">是否显示取消按钮</param> 
        private delegate void ShowProcessTextDelegate(string processText, bool isShowCancelBtn);
        /// <summary>
        /// From a worker thread this posts itself with BeginInvoke and returns at once. On the UI
        /// thread it makes a new dialog if there is none or it was disposed, and replaces a visible
        /// one with a fresh instance. It then copies the language settings and shows the dialog.
        /// Application.DoEvents lets the dialog paint before the caller continues.
        /// </summary>
        private void ShowProcessingTextDialog(string processText, bool isShowCancelBtn)
        {
            if (this.InvokeRequired)
            {
                ShowProcessTextDelegate delg = ShowProcessingTextDialog;
                this.BeginInvoke(delg, new object[] { processText, isShowCancelBtn });
            }
            else
            {
                if (_frmProcessing == null || _frmProcessing.IsDisposed)
                {
                    _frmProcessing = new Form_Processing();
                    _frmProcessing.ExitEvent += new EventHandler(_frmProcessing_ExitEvent);
                }
                // Every new instance is subscribed to ExitEvent, so its cancel button sets _isExit
                // through _frmProcessing_ExitEvent.
                if (_frmProcessing.Visible)
                {
                    _frmProcessing.Close();
                    _frmProcessing = new Form_Processing();
                    _frmProcessing.ExitEvent += new EventHandler(_frmProcessing_ExitEvent);
                }
                _frmProcessing.Lan = FormMain.LanType;
                _frmProcessing.IsEnglish = _isEnglish;
                _frmProcessing.IsShowCancelButton = isShowCancelBtn;

                ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>ShowProcessingTextDialog>>>>" + processText);
                _frmProcessing.Font = new Font("宋体", 9);
                _frmProcessing.ShowProcessTextDialog(this.ParentForm, processText);
                Application.DoEvents();
            }
        }

        /// <summary>
        /// 更新进度条字符串
        /// </summary>
        /// <param name="processText"></param>
        private void ShowProcessingText(string processText, bool isShowCancelBtn)
        {
            // Mirrors ShowProcessingTextDialog, except that on the UI thread it calls
            // ShowProcessText on the dialog.
            if (this.InvokeRequired)
            {
                ShowProcessTextDelegate delg = ShowProcessingTextDialog;
                this.BeginInvoke(delg, new object[] { processText, isShowCancelBtn });
            }
            else
            {
                if (_frmProcessing == null || _frmProcessing.IsDisposed)
                {
                    _frmProcessing = new Form_Processing();
                    _frmProcessing.ExitEvent += new EventHandler(_frmProcessing_ExitEvent);
                }
                if (_frmProcessing.Visible)
                {
                    _frmProcessing.Close();
                    _frmProcessing = new Form_Processing();
                    _frmProcessing.ExitEvent += new EventHandler(_frmProcessing_ExitEvent);
                }
                _frmProcessing.Lan = FormMain.LanType;
                _frmProcessing.IsEnglish = _isEnglish;
                _frmProcessing.IsShowCancelButton = isShowCancelBtn;

                ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>ShowProcessingTextDialog>>>>" + processText);
                _frmProcessing.Font = new Font("宋体", 9);
                _frmProcessing.ShowProcessText(this.ParentForm, processText);
                Application.DoEvents();
            }
        }

        /// <summary>
        /// 取消按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _frmProcessing_ExitEvent(object sender, EventArgs e)
        {
            // Workers poll _isExit between steps, so a cancel takes effect at their next check.
            // The read and search threads check it, and the save thread checks it before each
            // pixel.
            _isExit = true;
            RefreshProcessText(str_Canceling + "...");
        }

        /// <summary>
        /// 刷新进度条字符串
        /// </summary>
        /// <param name="processText"></param>
        private delegate void RefreshProcessTextDelegate(string processText);
        /// <summary>
        /// Posts itself to the UI thread when needed. The update is dropped when no dialog is
        /// visible, for example when the copy thread reports progress after the dialog was closed.
        /// </summary>
        private void RefreshProcessText(string processText)
        {
            if (this.InvokeRequired)
            {
                RefreshProcessTextDelegate delg = RefreshProcessText;
                this.BeginInvoke(delg, new object[] { processText });
            }
            else
            {
                if (_frmProcessing == null || _frmProcessing.IsDisposed || !_frmProcessing.Visible)
                {
                    return;
                }
                ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>RefreshProcessText>>>>" + processText);
                _frmProcessing.RefreshText(this.ParentForm, processText);
            }
        }

        /// <summary>
        /// 关闭进度条窗口
        /// </summary>
        private void CloseProcessingText()
        {
            // Workers call this through Invoke, which waits, so the dialog is closed before they
            // return. The method also calls Abort on _readRefreshDataThread whenever that field is
            // set, whichever operation called it.
            if (this.InvokeRequired)
            {
                Invoke(new NoParasDelegate(CloseProcessingText), null);
            }
            else
            {
                if (_frmProcessing != null)
                {
                    _frmProcessing.Hide();
                    _frmProcessing.Close();
                }
                if (null != _readRefreshDataThread)
                {
                    _readRefreshDataThread.Abort();
                }
            }
        }

        /// <summary>
        /// 查看LED
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_LedImageView_Click(object sender, EventArgs e)
        {
            // With an empty grid, the user gets a yes/no box and nothing is drawn. In all-cabinets
            // mode the button is disabled by checkBox_SelectAllCabinet_Click, and this branch is
            // skipped.
            if (dataGridView_SearchResult.Rows.Count == 0)
            {
                ShowMessageYesNo(str_SearchLEDNullNotImage, str_Title);
                return;
            }
            if (!checkBox_SelectAllCabinet.Checked)//单箱体处理
            {
                // The window is reused across clicks until it is disposed. DeleteLedsEvent is
                // subscribed once for each new instance, so deletions are not handled twice.
                if (this.frm_ViewLED == null || this.frm_ViewLED.IsDisposed)
                {
                    this.frm_ViewLED = new frm_ViewLED();
                    this.frm_ViewLED.DeleteLedsEvent += new frm_ViewLED.DeleteLedsEventHandler(frm_ViewLED_DeleteLedsEvent);
                }
                // The window gets the selected cabinet's cached range and coefficients, plus only
                // the results that belong to that cabinet.
                this.frm_ViewLED.AreaCoefInfo = _selectAreaInfoDic[comboBox_cabinetSelect.SelectedItem.ToString()];
                List<ResultPoint> lstResults = new List<ResultPoint>();
                for (int i = 0; i < _listResult.Count; i++)
                {
                    if (_listResult[i].CabinetName == comboBox_cabinetSelect.SelectedItem.ToString())
                    {
                        lstResults.Add(_listResult[i]);
                    }
                }
                this.frm_ViewLED.LedResultPoint = lstResults;
                this.frm_ViewLED.IsEnglish = _isEnglish;
                //窗体总在最上
                this.frm_ViewLED.TopMost = true;
                if (!this.frm_ViewLED.Visible)
                {
                    this.frm_ViewLED.Show();
                }
                this.frm_ViewLED.DrawImage();
            }
        }

        /// <summary>
        /// 删除灯点事件处理程序
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void frm_ViewLED_DeleteLedsEvent(object sender, DeleteLedsEventArgs args)
        {
            // Each point deleted in the window is removed from _listResult with List.Remove, and
            // the grid is rebuilt, so ticks set by hand in the grid are reset to ticked.
            for (int i = 0; i < args.DelResultPoint.Count; i++)
            {
                _listResult.Remove(args.DelResultPoint[i]);
            }
            RefreshDataGridView();
        }

        /// <summary>
        /// 创建LED数据库
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_CrateNewLEDDb_Click(object sender, EventArgs e)
        {
            // The path box is filled before the thread starts because CopyDbToTargetPath builds
            // target paths from its text. The dialog has no cancel button because the copy never
            // checks _isExit.
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                textBox_LEDNewDBPath.Text = folderBrowserDialog.SelectedPath;
                if (_threadCopyDb == null || _threadCopyDb.ThreadState != System.Threading.ThreadState.Unstarted)
                {
                    _threadCopyDb = null;
                    _threadCopyDb = new System.Threading.Thread(new System.Threading.ThreadStart(CopyDbToTargetPath));
                }
                _threadCopyDb.Start();
                ShowProcessingTextDialog(str_CratingDB + "...", false);
            }
        }

        /// <summary>
        /// 是否覆盖文件
        /// </summary>
        /// <param name="message"></param>
        /// <param name="messageType"></param>
        private void ShowMessageYesNo(string message, string messageType)
        {
            // Calls itself on the UI thread with Invoke, which waits, so a worker reads _isNew
            // only after the user answers. No sets it to false and Yes sets it to true.
            if (InvokeRequired)
            {
                Invoke(new ShowMessageDELE(ShowMessageYesNo), new object[] { message, messageType });
            }
            else
            {
                if (CustomMessageBox.ShowCustomMessageBox(ParentForm, message, messageType, MessageBoxButtons.YesNo, MessageBoxIconType.Question) == DialogResult.No)
                {
                    _isNew = false;
                }
                else
                {
                    _isNew = true;
                }
            }
        }

        /// <summary>
        /// 复制数据库
        /// </summary>
        private void CopyDbToTargetPath()
        {
            // Copies each source database into the chosen folder with "(new)" inserted before the
            // extension. For example, screen.db becomes screen(new).db. Each source and copy pair
            // is recorded in _dicFilePath, and the copied paths are shown in the result box. An
            // existing copy is overwritten only after the user confirms.
            if (_dbOperType == DbOperType.Cabinet)
            {
                // The map is emptied first, so only copies made in this run can be save targets.
                _dicFilePath.Clear();
                string tempFileName = "";
                string tempPath = "";
                if (_dbType != ".NCPro")
                {
                    tempPath = Path.Combine(textBox_LEDNewDBPath.Text, Path.GetFileNameWithoutExtension(_strTempDB) + _strNewDbFileName + Path.GetExtension(_strTempDB));
                    if (object.Equals(_strTempDB, tempPath))
                    {
                        ClearText("");
                        ShowMessage(str_baseFilePathSame, str_Title);
                        CloseProcessingText();
                        return;
                    }
                    if (!Directory.Exists(Path.GetDirectoryName(tempPath)))
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(tempPath));
                    }
                    if (File.Exists(tempPath))
                    {
                        // _isNew is set to true before asking, so only a No answer stops the copy.
                        // In the single-file case a No also clears the path box and ends the run.
                        _isNew = true;
                        ShowMessageYesNo(str_IsCover + "\r\n\r\n" + tempPath, str_Title);
                        if (!_isNew)
                        {
                            ClearText("");
                            CloseProcessingText();
                            return;
                        }
                    }
                    tempFileName = tempPath;
                    // Runs on the worker, so the text goes to the dialog through BeginInvoke and
                    // shows the source file name.
                    RefreshProcessText(str_CratingDB + "\r\n\r\n" + Path.GetFileName(_strTempDB));
                    try
                    {
                        // Overwrite is allowed because the user already confirmed. On failure, the
                        // exception message is shown and the path box is cleared, so saving is
                        // refused until a copy succeeds.
                        File.Copy(_strTempDB, tempPath, true);
                    }
                    catch (Exception ex)
                    {
                        ClearText("");
                        ShowMessage(ex.Message, str_Title);
                        CloseProcessingText();
                        return;
                    }

                    // The key is the same string stored in AreaCoefInfo.FileName, which is how
                    // SaveModifyLedCoef finds the copy for a cabinet.
                    _dicFilePath.Add(_strTempDB, tempPath);
                }
                else
                {
                    if (_filePaths != null)
                    {
                        // A file the user declines to overwrite is neither copied nor recorded.
                        // Saving pixels of its cabinets then stops with the path message.
                        // tempFileName collects the copied paths one per line.
                        for (int i = 0; i < _filePaths.Length; i++)
                        {
                            tempPath = Path.Combine(textBox_LEDNewDBPath.Text, Path.GetFileNameWithoutExtension(_filePaths[i]) + _strNewDbFileName + Path.GetExtension(_filePaths[i]));

                            // Reset for each file, so a No for one file does not carry over to the
                            // next.
                            _isNew = true;
                            if (File.Exists(tempPath))
                            {
                                ShowMessageYesNo(str_IsCover + "\r\n\r\n" + tempPath, str_Title);
                                if (!_isNew)
                                {
                                    continue;
                                }
                            }
                            if (!Directory.Exists(Path.GetDirectoryName(tempPath)))
                            {
                                Directory.CreateDirectory(Path.GetDirectoryName(tempPath));
                            }
                            // The first path is added without a line break, and later ones are
                            // separated by CR LF.
                            if (string.IsNullOrEmpty(tempFileName))
                            {
                                tempFileName += tempPath;
                            }
                            else
                            {
                                tempFileName = tempFileName + "\r\n" + tempPath;
                            }
                            RefreshProcessText(str_CratingDB + "\r\n\r\n" + Path.GetFileName(_filePaths[i]));
                            try
                            {
                                File.Copy(_filePaths[i], tempPath, true);
                            }
                            catch (Exception ex)
                            {
                                ClearText("");
                                ShowMessage(ex.Message, str_Title);
                                CloseProcessingText();
                                return;
                            }
                            // Dictionary.Add throws if _filePaths lists the same path twice.
                            _dicFilePath.Add(_filePaths[i], tempPath);
                        }
                    }
                }
                // Shows the list of created copies. When _dbOperType is not Cabinet, nothing is
                // copied and only the dialog is closed.
                RefresResultFilePath(tempFileName);
            }
            CloseProcessingText();
        }
        /// <summary>
        /// 清空 保存路径 文本框
        /// </summary> 
        private delegate void RefresResultFilePathDel( string strFilePath);
        /// <summary>
        /// Called with an empty string to clear the new-database path box after a failure or a
        /// declined overwrite. An empty box makes crystalButton_LEDSaveCoef_Click refuse to save.
        /// </summary>
        private void ClearText(string strFilePath)
        {
            if (InvokeRequired)
            {
                Invoke(new RefresResultFilePathDel(ClearText), new object[] { strFilePath });
            }
            else
            {
                textBox_LEDNewDBPath.Text = strFilePath;
            }
        }

        /// <summary>
        /// 显示 保存路径 文本框
        /// </summary>
        /// <param name="strFilePath"></param>
        private void RefresResultFilePath(string strFilePath)
        {
            // Runs on the UI thread with Invoke and shows the newline-separated copy paths built
            // by CopyDbToTargetPath.
            if (InvokeRequired)
            {
                Invoke(new RefresResultFilePathDel(RefresResultFilePath), new object[] { strFilePath });
            }
            else
            {
                textBox_ResultFilePath.Text = strFilePath;
            }
        }

        /// <summary>
        /// 修改方式筛选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_Rgb_Click(object sender, EventArgs e)
        {
            // Shared Click handler of all six options. It disables the nine target boxes and then
            // enables those whose option is ticked. Each brightness option enables one box, and
            // each chroma option enables two: Rgb enables R-G and R-B, Grb enables G-R and G-B,
            // and Brg enables B-R and B-G. SaveModifyLedCoef reads the same checkboxes to decide
            // which slots to overwrite.
            fntTargetRR.Enabled = false;
            fntTargetGG.Enabled = false;
            fntTargetBB.Enabled = false;

            fntTargetRG.Enabled = false;
            fntTargetRB.Enabled = false;
            fntTargetGR.Enabled = false;
            fntTargetGB.Enabled = false;
            fntTargetBR.Enabled = false;
            fntTargetBG.Enabled = false;

            if (checkBox_RR.Checked)
            {
                fntTargetRR.Enabled = true;
            }
            if (checkBox_GG.Checked)
            {
                fntTargetGG.Enabled = true;
            }
            if (checkBox_BB.Checked)
            {
                fntTargetBB.Enabled = true;
            }

            if (checkBox_Rgb.Checked)
            {
                fntTargetRG.Enabled = true;
                fntTargetRB.Enabled = true;
            }
            if (checkBox_Grb.Checked)
            {
                fntTargetGR.Enabled = true;
                fntTargetGB.Enabled = true;
            }
            if (checkBox_Brg.Checked)
            {
                fntTargetBR.Enabled = true;
                fntTargetBG.Enabled = true;
            }
        }

        /// <summary>
        /// 保存修改系数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_LEDSaveCoef_Click(object sender, EventArgs e)
        {
            // The path box is filled by the create button and cleared on copy failures, so a
            // non-empty box means a copy was attempted. The pixels to save are taken from the
            // ticked grid rows, not from _listResult.
            if (string.IsNullOrEmpty(textBox_LEDNewDBPath.Text.Trim()))
            {
                CustomMessageBox.ShowCustomMessageBox(ParentForm, str_FirstSelectNewDbPath, str_Title, MessageBoxButtons.OK, MessageBoxIconType.Information);
                return;
            }

            // 获取选中需要处理的点
            _handlerResultPoint.Clear();
            for (int i = 0; i < dataGridView_SearchResult.Rows.Count; i++)
            {
                DataGridViewCheckBoxCell isSelected = (DataGridViewCheckBoxCell)dataGridView_SearchResult.Rows[i].Cells["Column_CheckBox"];
                // Convert.ToBoolean returns false for a null value, so a cell that was never set
                // counts as unticked.
                bool isChecked = Convert.ToBoolean(isSelected.Value);
                if (isChecked)
                {
                    ResultPoint data = new ResultPoint();
                    data.CabinetName = dataGridView_SearchResult.Rows[i].Cells["Column_CabinetName"].Value.ToString();
                    data.Col = int.Parse(dataGridView_SearchResult.Rows[i].Cells["Column_Col"].Value.ToString());
                    data.Row = int.Parse(dataGridView_SearchResult.Rows[i].Cells["Column_Row"].Value.ToString());
                    _handlerResultPoint.Add(data);
                }
            }
            if (_handlerResultPoint.Count == 0)
            {
                CustomMessageBox.ShowCustomMessageBox(ParentForm, str_FirstSelectPoint, str_Title, MessageBoxButtons.OK, MessageBoxIconType.Information);
                return;
            }
            // Same single-start rule as the other worker threads: a started thread is replaced by
            // a new one.
            if (_threadSaveModifyLedCoef == null || _threadSaveModifyLedCoef.ThreadState != System.Threading.ThreadState.Unstarted)
            {
                _threadSaveModifyLedCoef = null;
                _threadSaveModifyLedCoef = new System.Threading.Thread(new System.Threading.ThreadStart(SaveModifyLedCoef));
            }
           
            _isExit = false;
            _threadSaveModifyLedCoef.Start();
            ShowProcessingTextDialog(str_SavingCoefToDb, true);
        }

        /// <summary>
        /// 保存修改系数
        /// </summary>
        private void SaveModifyLedCoef()
        {
            // For each chosen pixel, opens that cabinet's copy, starts from the pixel's nine
            // cached values, overwrites the slots whose options are ticked, writes the pixel, and
            // closes the database. The loop stops at the first cancel, missing copy, open failure
            // or write failure, and pixels already written stay changed in the copy.
            if (_dbOperType == DbOperType.Cabinet)
            {
                string passWord = "";
                CabinetDBOperateResType resDB = CabinetDBOperateResType.Success;
                ICabinetScreenAccessor dboper;

                string tempFl = "";
                for (int i = 0; i < _handlerResultPoint.Count; i++)
                {
                    // 处理点集合
                    if (_isExit)
                    {
                        CloseProcessingText();
                        return;
                    }
                    ErrMessageWrite.OutputTraceString(textBox_LEDNewDBPath.Text);
                    // The cabinet's source file must have a copy recorded by CopyDbToTargetPath in
                    // this session.
                    if (!_dicFilePath.ContainsKey(_selectAreaInfoDic[_handlerResultPoint[i].CabinetName].FileName))
                    {
                        ShowMessage(str_baseFilePathSame, str_Title);
                        CloseProcessingText();
                        return;
                    }
                    tempFl = _dicFilePath[_selectAreaInfoDic[_handlerResultPoint[i].CabinetName].FileName];
                    string tempFileName = Path.GetFileName(_selectAreaInfoDic[_handlerResultPoint[i].CabinetName].FileName);
                    if (object.Equals(tempFileName, tempFl))
                    {
                        ShowMessage(str_baseFilePathSame, str_Title);
                        CloseProcessingText();
                        return;
                    }
                    ErrMessageWrite.OutputTraceString(tempFl);
                    // The copy is opened and closed once per pixel, so several pixels of one
                    // cabinet mean several loads of the same file.
                    dboper = GetDBOper(tempFl, out passWord);
                    resDB = dboper.LoadDatabase(tempFl, passWord, out description, out col, out row, out type);

                    // 打开数据库
                    if (resDB != CabinetDBOperateResType.Success)
                    {
                        dboper.CloseDatabase();
                        ShowMessage(str_OpenDBFail, str_Title);
                        CloseProcessingText();
                        return;
                    }

                    // 处理坏点
                    ushort[] cabinetCoefOne = new ushort[9];
                    // Same row-major index as the search. Copying the cached values first means
                    // slots whose option is unticked keep the values read from the source.
                    int tempCol = (int)_selectAreaInfoDic[_handlerResultPoint[i].CabinetName].EndPixCol - (int)_selectAreaInfoDic[_handlerResultPoint[i].CabinetName].BegPixCol + 1;
                    int position = (_handlerResultPoint[i].Row * tempCol + _handlerResultPoint[i].Col) * 9;
                    for (int j = 0; j < cabinetCoefOne.Length; j++)
                    {
                        cabinetCoefOne[j] = _selectAreaInfoDic[_handlerResultPoint[i].CabinetName].Coefficients[position + j];
                    }
                    if (checkBox_RR.Checked)
                    {
                        // The text is parsed as double and cast to ushort, which drops the
                        // fraction. For example, 1152.75 is written as 1152.
                        cabinetCoefOne[0] = (ushort)double.Parse(fntTargetRR.Text.Trim());
                    }
                    if (checkBox_GG.Checked)
                    {
                        cabinetCoefOne[4] = (ushort)double.Parse(fntTargetGG.Text.Trim());
                    }
                    if (checkBox_BB.Checked)
                    {
                        cabinetCoefOne[8] = (ushort)double.Parse(fntTargetBB.Text.Trim());
                    }

                    if (checkBox_Rgb.Checked)
                    {
                        cabinetCoefOne[3] = (ushort)double.Parse(fntTargetRG.Text.Trim());
                        cabinetCoefOne[6] = (ushort)double.Parse(fntTargetRB.Text.Trim());
                    }
                    if (checkBox_Grb.Checked)
                    {
                        cabinetCoefOne[1] = (ushort)double.Parse(fntTargetGR.Text.Trim());
                        cabinetCoefOne[7] = (ushort)double.Parse(fntTargetGB.Text.Trim());
                    }
                    if (checkBox_Brg.Checked)
                    {
                        cabinetCoefOne[2] = (ushort)double.Parse(fntTargetBR.Text.Trim());
                        cabinetCoefOne[5] = (ushort)double.Parse(fntTargetBG.Text.Trim());
                    }

                    // Writes one pixel of the named cabinet at its column and row within the
                    // cabinet. The cached Coefficients array is left as read.
                    resDB = dboper.WriteCoefficientsByPixel(_handlerResultPoint[i].CabinetName, _handlerResultPoint[i].Col, _handlerResultPoint[i].Row, cabinetCoefOne);
                    if (resDB != CabinetDBOperateResType.Success)
                    {
                        dboper.CloseDatabase();
                        ShowMessage(str_SaveFail, str_Title);
                        CloseProcessingText();
                        return;
                    }
                    dboper.CloseDatabase();
                }

            }

            // The dialog is closed before the success box appears, so the box is not hidden behind
            // it.
            CloseProcessingText();
            ShowMessage(str_SavingSuccess, str_Title);
        }

        private void dataGridView_SearchResult_CellClick(object sender, DataGridViewCellEventArgs e)
        {
        
        }

        /// <summary>
        /// 全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItem_selectAll_Click(object sender, EventArgs e)
        {
            // The menu item keeps its own tick state. Each click flips it, and Indeterminate is
            // treated like Unchecked. The loop then gives every row's checkbox the new state.
            switch (ToolStripMenuItem_selectAll.CheckState)
            {
                case CheckState.Checked:
                    ToolStripMenuItem_selectAll.CheckState = CheckState.Unchecked;
                    break;
                case CheckState.Indeterminate:
                    ToolStripMenuItem_selectAll.CheckState = CheckState.Checked;
                    break;
                case CheckState.Unchecked:
                    ToolStripMenuItem_selectAll.CheckState = CheckState.Checked;
                    break;
            }
            for (int i = 0; i < dataGridView_SearchResult.Rows.Count; i++)
            {
                DataGridViewCheckBoxCell isSelected = (DataGridViewCheckBoxCell)dataGridView_SearchResult.Rows[i].Cells["Column_CheckBox"];
                if (ToolStripMenuItem_selectAll.CheckState == CheckState.Checked)
                {
                    isSelected.Value = true;
                }
                else
                {
                    isSelected.Value = false;
                }
            }

        }

        private void dataGridView_SearchResult_MouseMove(object sender, MouseEventArgs e)
        {

        }

        private void dataGridView_SearchResult_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            // RowIndex -1 is the header row, which is ignored.
            if (e.RowIndex == -1)
            {
                return;
            }
            // Every row is reset to white before the hovered row is set to AliceBlue, so at most
            // one row is highlighted.
            DataGridViewCellStyle styleWrite = new DataGridViewCellStyle();
            styleWrite.BackColor = Color.White;
            for (int i = 0; i < dataGridView_SearchResult.Rows.Count; i++)
            {
                dataGridView_SearchResult.Rows[i].DefaultCellStyle = styleWrite;
            }

            DataGridViewCellStyle poinStyle = new DataGridViewCellStyle();
            poinStyle.BackColor = Color.AliceBlue;
            dataGridView_SearchResult.Rows[e.RowIndex].DefaultCellStyle = new DataGridViewCellStyle(poinStyle);
        }

        #endregion

    }
}
