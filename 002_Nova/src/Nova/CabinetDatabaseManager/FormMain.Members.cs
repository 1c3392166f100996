using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Nova.Control.Correct.AdjustmentTarget;
using Nova.Correct.Base;
using Nova.Correct.ComputePublicParam;
using Nova.Correct.PolynomialChroma;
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
        /// texts ("zh-CN", "en" or "ko-KR"; empty keeps the designer's texts). Form1_Load reads
        /// both.
        /// </summary>
        public FormMain(string folderPath, string strLan)
        {
            InitializeComponent();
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
            if (listView_DatabaseInfo.SelectedItems.Count != 1 || comboBox_CurveCabinet.Text.Trim() == "")
            {
                ShowMessage(str_TotalCabinetTip, str_Tips);
                return;
            }
            if (updateCurveInfo == null)
            {
                return;
            }
            bool useSelf = !label1_CurveSelf.Visible;
            label1_CurveSelf.Visible = useSelf;
            label_CurvePublic.Visible = !useSelf;
            uC_Simulate1.SelectedCabinet = comboBox_CurveCabinet.Text.Trim();
            uC_Simulate1.UpdateOneSimulation(updateCurveInfo);
            uC_Simulate1.DisplaySimulate();
        }

        private string folderPath;
        private string strLan;

        #region 数据库访问
        private ICabinetScreenAccessor OriginalAccesser = new CabinetScreenAccessor();
        private ICabinetScreenAccessor TargetAccesser = new CabinetScreenAccessor();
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
        private SimulateCabinet updateTotalNew = new SimulateCabinet();
        #endregion

        #region 亮色度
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
        private PolyChromaInterpolation polynomialChroma = new PolyChromaInterpolation();
        private float[] _XYZBinRatio;
        private List<float[]> redListLxy = new List<float[]>();
        private List<float[]> greenListLxy = new List<float[]>();
        private List<float[]> blueListLxy = new List<float[]>();
        private List<float[]> blueListLxyNoChange;
        private float fMeanBluexProp = 0;
        private float fMeanBlueyProp = 0;
        private bool _blueIsXyChange = false;
        private float _blueXyCxRatio = 0;
        private float _blueXyCyRatio = 0;
        private bool _isStartBlueFunction = false;
        private frmBLueAmendment frmBLueAmendment;
        #endregion

        #region 曲线与边缘
        private double[] redPublicCurve;
        private double[] greenPublicCurve;
        private double[] bluePublicCurve;
        private double[] redCurveSelf;
        private double[] greenCurveSelf;
        private double[] blueCurveSelf;
        private double[] redCurvePublic;
        private double[] greenCurvePublic;
        private double[] blueCurvePublic;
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

        #region 多语言: filled from the Form1_String section of the language file (UpdateLan)
        private string str_AdjustParaInvalid;
        private string str_AutoEdge;
        private string str_BeginBeyondTotal;
        private string str_BeginNotUint;
        private string str_BeyongTotalNum;
        private string str_BlueLum;
        private string str_CabCoefFilter;
        private string str_CabinetDelete;
        private string str_CabinetID;
        private string str_CabinetMange;
        private string str_CabinetNameEmpty;
        private string str_CoefOnlyRight;
        private string str_ComputeAndSave;
        private string str_ComputingPublicParam;
        private string str_ConfirmBackup;
        private string str_ConfirmClose;
        private string str_ConfirmDelete;
        private string str_CreatEdgeFail;
        private string str_CreatExcelFail;
        private string str_CreatNCProFailed;
        private string str_DB;
        private string str_DBDelete;
        private string str_DBList;
        private string str_DBsRename;
        private string str_DeleteOK;
        private string str_DeleteTip;
        private string str_EdgeRange;
        private string str_EndBeyondBegin;
        private string str_EndBeyondTotal;
        private string str_ErrorExtensionTip;
        private string str_ErrorFolderPath;
        private string str_ErrorForm;
        private string str_ExchangSelfPublic;
        private string str_ExportCabinetSelect;
        private string str_ExportCoef;
        private string str_ExportCoefing;
        private string str_ExportCoefs;
        private string str_ExportEdgePublic;
        private string str_ExportGunsTitle;
        private string str_ExportGunsing;
        private string str_ExportLum;
        private string str_ExportLuming;
        private string str_ExportOK;
        private string str_FileBusy;
        private string str_FilesFilter;
        private string str_GetLumFail;
        private string str_GreenLum;
        private string str_InTwoDBs;
        private string str_InputAsTips;
        private string str_InputNumbers;
        private string str_InputSimRange;
        private string str_IsSaveListViews;
        private string str_LoadFailed;
        private string str_LoadFolder;
        private string str_LumValidOne;
        private string str_MergeOK;
        private string str_Mergeing;
        private string str_ModifyCabinetNameFail;
        private string str_ModifyCabinetNameOk;
        private string str_NCProDelete;
        private string str_NCProFilter;
        private string str_NCProInclude;
        private string str_NameRule;
        private string str_NewProDelete;
        private string str_NoCabinetSelected;
        private string str_NoExcelTips;
        private string str_NoInvalidFolder;
        private string str_NoNeedSave;
        private string str_NoPublicPara;
        private string str_NoSearchResult;
        private string str_NoSucceed;
        private string str_NotUint;
        private string str_OldAndNew;
        private string str_ReadCabinetName;
        private string str_ReadCabinetNameErr;
        private string str_ReadCabinetNameIsHas;
        private string str_ReadCabinetNameNotFound;
        private string str_ReadCameraError;
        private string str_ReadCoefError;
        private string str_ReadCurveError;
        private string str_ReadDataing;
        private string str_ReadEdgeError;
        private string str_ReadGunsError;
        private string str_ReadOnlyTip;
        private string str_ReadTargetsError;
        private string str_RecomputeCoef;
        private string str_RecomputeFailed;
        private string str_RedLum;
        private string str_Report;
        private string str_ReportExporting;
        private string str_SameTargetFile;
        private string str_SaveCabinetName;
        private string str_SaveOK;
        private string str_SaveReCoef;
        private string str_SimulateTip;
        private string str_TargetError;
        private string str_TotalCabinetTip;
        private string str_UpdateCabinetName;
        private string str_WriteCatologError;
        private string str_WriteCoefFailed;
        private string str_WriteExcelFail;
        private string str_WriteLumError;
        private string str_WriteScreenInfoError;
        private string str_addDB;
        private string str_addFolder;
        private string str_blueColoe;
        private string str_greenColor;
        private string str_redColor;
        #endregion
    }
}
