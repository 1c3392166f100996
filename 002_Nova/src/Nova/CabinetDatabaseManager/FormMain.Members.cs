/*
 * Holds FormMain's constructor, the curve-exchange button handler and the fields that the form's
 * other partial parts share: two database accessors, flags and lists for loading and listing
 * databases, simulation results, measured and target gamuts, per-colour curves and edge values,
 * and the default zh-CN message texts. The constructor only builds the controls and stores the
 * start path and language for later use. The curve handler reads the selected list item, the
 * cabinet combo box and updateCurveInfo, flips which of two labels is visible, and hands the
 * cabinet name and updateCurveInfo to uC_Simulate1 to redraw. Most of the other fields are read
 * and written by code in the form's other parts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Nova.Control.Correct.AdjustmentTarget;
using Nova.Correct.Base;
using Nova.Correct.ComputePublicParam;
using Nova.Database;
using static Nova.CabinetDatabaseManager.Common;
using static Nova.CabinetDatabaseManager.CommonDataType;

namespace Nova.CabinetDatabaseManager
{
    /// <summary>
    /// FormMain's constructor and the state that its other parts share.
    /// </summary>
    public partial class FormMain : Form
    {
        /// <summary>
        /// The project or database to load at start (empty for none) and the language of the
        /// texts ("zh-CN", "en" or "ko-KR"; empty keeps the designer's texts). FormMain_Load reads
        /// both.
        /// </summary>
        public FormMain(string folderPath, string strLan)
        {
            // Builds the designer's controls; C# has already run every field initializer in this
            // file before this body starts, so the lists, gamuts and accessors exist by now.
            InitializeComponent();
            // The parameters hide the fields of the same name, so "this." is needed; without it
            // each parameter would be assigned to itself and both fields would stay null.
            this.folderPath = folderPath;
            this.strLan = strLan;
        }

        /// <summary>
        /// Curve exchange: the checked colour of the chosen cabinet switches between its own curve
        /// and the public one (the label shows which it uses now), and the cabinet is shown again
        /// in the simulation. Save (CurveSave) writes the choice with the cabinet's coefficients.
        /// </summary>
        private void button_CurveApply_Click(object sender, EventArgs e)
        {
            // Passes only with exactly one database selected in the list (zero or several fail)
            // and a cabinet name that is not blank after trimming, so "   " counts as no cabinet;
            // both failures show the same tip.
            if (listView_DatabaseInfo.SelectedItems.Count != 1 || comboBox_CurveCabinet.Text.Trim() == "")
            {
                ShowMessage(str_TotalCabinetTip, str_Tips);
                return;
            }
            // With no curve data from a simulation there is nothing to show, so the click does
            // nothing and gives no message.
            if (updateCurveInfo == null)
            {
                return;
            }
            // The visible label marks the curve in use, so each click flips it: if
            // label1_CurveSelf is showing, useSelf becomes false, the self label hides and
            // label_CurvePublic shows; the next click reverses this. After this step exactly one
            // of the two labels is visible.
            bool useSelf = !label1_CurveSelf.Visible;
            label1_CurveSelf.Visible = useSelf;
            label_CurvePublic.Visible = !useSelf;
            // Trimmed as in the guard above, so spaces around the typed name never reach the
            // simulation.
            uC_Simulate1.SelectedCabinet = comboBox_CurveCabinet.Text.Trim();
            // The cabinet name is set before this call and DisplaySimulate runs after it, so the
            // redraw comes after both the name and the curve data have been handed over.
            uC_Simulate1.UpdateOneSimulation(updateCurveInfo);
            uC_Simulate1.DisplaySimulate();
        }

        /// <summary>
        /// Both are set only by the constructor.
        /// </summary>
        private string folderPath;
        private string strLan;

        #region 数据库访问
        // SQLite, as GetDBOper opens every file but a project: the cabinet export writes its
        // .CabCoef through TargetAccesser as it starts, and the tool loads that file again.
        private ICabinetScreenAccessor OriginalAccesser = new CabinetSqliteHandler();
        /// <summary>
        /// A second, separate handler instance, so the target side has its own accessor apart from
        /// OriginalAccesser.
        /// </summary>
        private ICabinetScreenAccessor TargetAccesser = new CabinetSqliteHandler();
        private FormMessage _formMessage = new FormMessage();
        // The outputs of LoadDatabase that the callers do not use.
        private string description;
        private long col;
        private long row;
        private AccessDatabaseType type;
        #endregion

        #region 加载与列表
        private bool isFilesOK = false;
        private bool isFolderOK = false;
        private List<string> notCabinet = new List<string>();
        private List<int> selectedIndex = new List<int>();
        private bool _isGroupChange = false;
        private bool _isLoadLan = false;
        private bool _isLoadTempLan = false;
        /// <summary>
        /// A non-generic table: keys and values come back as object and need a cast where they are
        /// read.
        /// </summary>
        private Hashtable _exceptFormLangHash = new Hashtable();
        private bool searchAll = false;
        private bool _isModify = false;
        private DBInfo listDbinfo;
        /// <summary>
        /// Characters that a cabinet name may not hold.
        /// </summary>
        private static readonly char[] UnormalChars = { '/', ':', '*', '?', '"', '<', '>', '\\', '|', '\'', '@' };
        #endregion

        #region 仿真
        /// <summary>
        /// Has no initializer, so it is null until another part assigns it.
        /// </summary>
        private DBInfo dbInfoSimulateUpdate;
        private List<string> SimulateUpdateList = new List<string>();
        private bool SimulateUpdateOk = false;
        private bool _isSimulate = false;
        private List<SimulateCabinet> simCabinetsList = new List<SimulateCabinet>();
        private Dictionary<string, double[]> simCoefsDic = new Dictionary<string, double[]>();
        private bool _isWriteOK = false;
        private SimulateCabinet updateEdgeInfo;
        private SimulateCabinet updateCurveInfo;
        private SimulateCabinet updateTotalInfo;
        /// <summary>
        /// Of the four SimulateCabinet fields only this one is created up front; the other three
        /// start null, so code that reads them has to check first, as button_CurveApply_Click does
        /// for updateCurveInfo.
        /// </summary>
        private SimulateCabinet updateTotalNew = new SimulateCabinet();
        #endregion

        #region 亮色度
        /// <summary>
        /// Each of the four gamuts is its own object, created with the form, so none is null unless
        /// reassigned.
        /// </summary>
        private TargetGamutInfo measGamutInfo = new TargetGamutInfo();
        private TargetGamutInfo targetGamutInfo_Lum = new TargetGamutInfo();
        private TargetGamutInfo targetGamutInfo_NormalColor = new TargetGamutInfo();
        private TargetGamutInfo targetGamutInfo_BinColor = new TargetGamutInfo();
        private Dictionary<string, LumChomRGB> cabinetNameRGB = new Dictionary<string, LumChomRGB>();
        private List<SimulateCabinet> cabinetApplyLum = new List<SimulateCabinet>();
        private bool isLumApplyOK = false;
        private bool _isUseDigitalCamera = false;
        private bool isCabMeas = false;
        private bool isCabMeasOK = false;
        private CommonComputePublic commonCompute = new CommonComputePublic();
        private bool _isComputePublicParam = false;
        private bool _computePublicResult = false;
        private Nova.Correct.PolynomialChroma.PolynomialChroma polynomialChroma = new Nova.Correct.PolynomialChroma.PolynomialChroma();
        /// <summary>
        /// Starts null, as does blueListLxyNoChange, while the three Lxy lists beside it start
        /// empty.
        /// </summary>
        private float[] _XYZBinRatio;
        private List<float[]> redListLxy = new List<float[]>();
        private List<float[]> greenListLxy = new List<float[]>();
        private List<float[]> blueListLxy = new List<float[]>();
        private List<float[]> blueListLxyNoChange;
        /// <summary>
        /// The blue mean proportions and ratios all start at 0 and the flags false, until another
        /// part sets them.
        /// </summary>
        private float fMeanBluexProp = 0;
        private float fMeanBlueyProp = 0;
        private bool _blueIsXyChange = false;
        private float _blueXyCxRatio = 0;
        private float _blueXyCyRatio = 0;
        private bool _isStartBlueFunction = false;
        /// <summary>
        /// The field has the same name as its type; C# decides from context whether the name means
        /// the field or the type.
        /// </summary>
        private frmBLueAmendment frmBLueAmendment;
        #endregion

        #region 曲线与边缘
        /// <summary>
        /// Nine curve arrays, three for each colour; none has an initializer, so all are null until
        /// assigned.
        /// </summary>
        private double[] redPublicCurve;
        private double[] greenPublicCurve;
        private double[] bluePublicCurve;
        private double[] redCurveSelf;
        private double[] greenCurveSelf;
        private double[] blueCurveSelf;
        private double[] redCurvePublic;
        private double[] greenCurvePublic;
        private double[] blueCurvePublic;
        /// <summary>
        /// Each colour's public flag starts false.
        /// </summary>
        private bool isPublicRed = false;
        private bool isPublicGreen = false;
        private bool isPublicBlue = false;
        private EdgeCoeValue publicRedEdge;
        private EdgeCoeValue publicGreenEdge;
        private EdgeCoeValue publicBlueEdge;
        private EdgeCoeValue redEdgeNow;
        private EdgeCoeValue greenEdgeNow;
        private EdgeCoeValue blueEdgeNow;
        private EdgeCoeValue redEdgeLum;
        private EdgeCoeValue greenEdgeLum;
        private EdgeCoeValue blueEdgeLum;
        private EdgeCoeValue redEdgeCoeValue;
        private EdgeCoeValue greenEdgeCoeValue;
        private EdgeCoeValue blueEdgeCoeValue;
        private CoefBaseDealer.EdgeCoeValueRGB changeEdge11;
        private CoefBaseDealer.EdgeCoeValueRGB orginalEdge11;
        #endregion

        #region 多语言: the zh-CN texts; UpdateLan fills them from the Form1_String section of the language file
        /// <summary>
        /// These zh-CN texts are used as they stand until UpdateLan replaces them; a translation
        /// has to keep each text's role, including its placeholders and quotation marks.
        /// </summary>
        private string str_AdjustParaInvalid = "调整参数无效，请检查！";
        private string str_AutoEdge = "自动生成";
        private string str_BeginBeyondTotal = "起始值超过箱体总数！";
        private string str_BeginNotUint = "起始值必须是正整数！";
        private string str_BeyongTotalNum = "输入的个数超过箱体总数！";
        private string str_BlueLum = "蓝色亮度";
        private string str_CabCoefFilter = "箱体系数文件(*.CabCoef)|*.CabCoef";
        private string str_CabinetDelete = "删除箱体失败！";
        /// <summary>
        /// This text and str_DB end with an opening quotation mark, while str_InTwoDBs and
        /// str_NCProInclude begin with a closing one, so none of them reads as a whole message
        /// alone; they fit only when placed around a name.
        /// </summary>
        private string str_CabinetID = "箱体ID“";
        private string str_CabinetMange = "箱体管理";
        private string str_CabinetNameEmpty = "箱体名称不能为空！";
        private string str_CoefOnlyRight = "仅包含校正系数的数据库不能进行此操作！";
        private string str_ComputeAndSave = "正在计算并保存...";
        private string str_ComputingPublicParam = "正在计算公共参数";
        private string str_ConfirmBackup = "保存将覆盖原数据库，请确认已备份。是否继续？";
        private string str_ConfirmClose = "确定要退出吗？";
        private string str_ConfirmDelete = "确定要删除选中的箱体吗？";
        private string str_CreatEdgeFail = "创建边缘修正文件失败！";
        private string str_CreatExcelFail = "创建Excel文件失败！";
        private string str_CreatNCProFailed = "创建工程文件失败！";
        private string str_DB = "数据库“";
        private string str_DBDelete = "数据库文件不存在，可能已被删除！";
        private string str_DBList = "数据库列表";
        private string str_DBsRename = "重名箱体过多，请先修改箱体名称！";
        private string str_DeleteOK = "删除成功！";
        private string str_DeleteTip = "请选择要删除的箱体！";
        private string str_EdgeRange = "建议输入范围：0.95~1.05！";
        private string str_EndBeyondBegin = "结束值必须大于起始值！";
        private string str_EndBeyondTotal = "结束值超过箱体总数！";
        private string str_ErrorExtensionTip = "文件扩展名错误！";
        private string str_ErrorFolderPath = "项目或数据库文件不存在！";
        private string str_ErrorForm = "数据格式错误！";
        private string str_ExchangSelfPublic = "自身与公共互换";
        private string str_ExportCabinetSelect = "请选择要导出的箱体！";
        private string str_ExportCoef = "导出箱体系数";
        private string str_ExportCoefing = "正在导出系数...";
        private string str_ExportCoefs = "导出系数";
        private string str_ExportEdgePublic = "导出公共边缘修正因子";
        private string str_ExportGunsTitle = "导出光枪测量值";
        private string str_ExportGunsing = "正在导出光枪测量值...";
        private string str_ExportLum = "导出亮度信息";
        private string str_ExportLuming = "正在导出亮度信息...";
        private string str_ExportOK = "导出成功！";
        private string str_FileBusy = "文件正在被使用，请关闭后重试！";
        /// <summary>
        /// WinForms filter syntax: description and pattern alternate, separated by "|", and ";"
        /// separates patterns within one entry. Here there are two entries: the four database
        /// extensions together, then all files.
        /// </summary>
        private string str_FilesFilter = "箱体数据库(*.db;*.mdb;*.CabCoef;*.NCPro)|*.db;*.mdb;*.CabCoef;*.NCPro|所有文件(*.*)|*.*";
        private string str_GetLumFail = "获取亮度失败！";
        private string str_GreenLum = "绿色亮度";
        private string str_InTwoDBs = "”在两个以上的数据库中重复！";
        private string str_InputAsTips = "请按提示格式输入，例如1-5！";
        private string str_InputNumbers = "请输入数字！";
        private string str_InputSimRange = "请输入仿真的箱体范围！";
        private string str_IsSaveListViews = "是否保留已加载的数据库？";
        private string str_LoadFailed = "加载数据库失败！";
        private string str_LoadFolder = "正在加载...";
        private string str_LumValidOne = "亮度值必须大于0！";
        private string str_MergeOK = "合并成功！";
        private string str_Mergeing = "正在合并...";
        private string str_ModifyCabinetNameFail = "修改箱体名称失败！";
        private string str_ModifyCabinetNameOk = "修改箱体名称成功！";
        private string str_NCProDelete = "工程中的数据库文件不存在或无法读取！";
        private string str_NCProFilter = "工程文件(*.NCPro)|*.NCPro";
        private string str_NCProInclude = "”已包含在工程“";
        private string str_NameRule = "文件名不能包含以下字符：";
        private string str_NewProDelete = "新工程的数据库文件不存在！";
        private string str_NoCabinetSelected = "没有选中箱体！";
        private string str_NoExcelTips = "请选择Excel文件(*.xls)！";
        private string str_NoInvalidFolder = "该文件夹下不存在有效工程！";
        private string str_NoNeedSave = "没有需要保存的修改！";
        private string str_NoPublicPara = "数据库中没有公共参数！";
        private string str_NoSearchResult = "没有搜索到箱体！";
        private string str_NoSucceed = "中没有校正成功的箱体！";
        private string str_NotUint = "请输入正整数！";
        private string str_OldAndNew = "旧格式数据库与新格式数据库不能合并！";
        private string str_ReadCabinetName = "正在读取箱体：";
        private string str_ReadCabinetNameErr = "读取箱体名称失败！";
        private string str_ReadCabinetNameIsHas = "目标箱体名称已存在！";
        private string str_ReadCabinetNameNotFound = "数据库中没有该箱体！";
        private string str_ReadCameraError = "读取相机数据失败！";
        private string str_ReadCoefError = "读取校正系数失败！";
        private string str_ReadCurveError = "读取曲线失败！";
        private string str_ReadDataing = "正在读取数据...";
        private string str_ReadEdgeError = "读取边缘修正因子失败！";
        private string str_ReadGunsError = "读取光枪测量值失败！";
        private string str_ReadOnlyTip = "文件为只读，请取消只读属性后再保存！";
        private string str_ReadTargetsError = "读取目标值失败！";
        private string str_RecomputeCoef = "正在重新计算系数...";
        private string str_RecomputeFailed = "重新计算系数失败！";
        private string str_RedLum = "红色亮度";
        private string str_Report = "导出校正报表";
        private string str_ReportExporting = "正在导出报表...";
        private string str_SameTargetFile = "目标文件不能与源文件相同！";
        private string str_SaveCabinetName = "正在保存箱体：";
        private string str_SaveOK = "保存成功！";
        private string str_SaveReCoef = "正在保存系数...";
        private string str_SimulateTip = "请先选择一个数据库并进行仿真！";
        private string str_TargetError = "校正目标错误！";
        private string str_TotalCabinetTip = "请先选择箱体！";
        /// <summary>
        /// Holds two composite-format placeholders, filled in order by string.Format; a translated
        /// text must keep both {0} and {1}, or formatting fails or drops a value.
        /// </summary>
        private string str_UpdateCabinetName = "正在合并数据库{0}中的箱体{1}...";
        private string str_WriteCatologError = "写入目录失败！";
        private string str_WriteCoefFailed = "写入校正系数失败！";
        private string str_WriteExcelFail = "写入Excel文件失败！";
        private string str_WriteLumError = "写入亮度数据失败！";
        private string str_WriteScreenInfoError = "写入屏体信息失败！";
        private string str_addDB = "添加数据库";
        private string str_addFolder = "选择数据库所在的文件夹";
        private string str_blueColoe = "蓝色";
        private string str_greenColor = "绿色";
        private string str_redColor = "红色";
        #endregion
    }
}
