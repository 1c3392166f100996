/*
 * Holds the application-wide state that Form_Main shares as static fields. This covers
 * install-relative and Documents-relative paths, connection and mode flags, manager and database
 * accessor instances, and the default correction settings. Every initializer runs once, when the
 * Form_Main type is first touched, and nothing here depends on any other field in this file.
 * Within one file C# runs these initializers in textual order, but across the partial declarations
 * of a class that order is not defined. Fields set to null or empty strings are not filled in
 * here.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.Xml.Serialization;

using Nova.Diagnostics;
using Nova.Database;
using Nova.CameraCtrl;
using Nova.Control;
using Nova.Correct.ColorimeterManage;
using Nova.Correct.CorrectProcess;
using Nova.Correct.Cabinet;
using Nova.Correct.Application;
using Nova.Resource.Language;
using Nova.Control.Correct;
using Nova.Control.ToolBar;
using Nova.LCT.CorrectionProtocol;
using BriraRia.Correct.LCTScannerCommunicate;
using Nova.Correct.Log;
using BriraRia.Cabinet.ModuleCorrect;
using Nova.Cabinet.ProjectManage;
using Nova.Correct.AuthorManage;
using Nova.Correct.RedThermometricInstrumentManage;
using Nova.Correct.BarcodeManage;
using Nova.Windows.Forms;
using Nova.Correct;
using Nova.Correct.AutoEquipmentMoudle;
using Nova.FileBackUp;
using Nova.Control.Panel;

namespace BriraRia.Cabinet
{
	public partial class Form_Main : Form
	{
		#region Public Static Members

		public static string ISO = "100";
		public static bool IsSupportTemperatureLum = false;
		/// <summary>
		/// Resolves to the AuthorDogInfos folder under the executable's directory.
		/// </summary>
		public static string AuthorDogInfoPath = Path.Combine( Application.StartupPath, "AuthorDogInfos" );
		/// <summary>
		/// Concatenation with a leading backslash yields the same path as DataFilePath below.
		/// </summary>
		public static string EncodeDogData = Application.StartupPath + @"\EncodeDogData";
		public static EncodeDogDataCheck EncodeDogDataCheck = new EncodeDogDataCheck();
		public static string AccessPassword = "<access-password>";
		public static string SqlitePassword = "<sqlite-password>";
		public static EnumFileType EnumFileType = EnumFileType.MobileDB;
		public static string CameraID = "";
		public static PublicParamData PublicParamData = new PublicParamData();
		public static CorrectManager CorrectManager = new CorrectManager();
		public static LCT3Lib.LCTCorrection LCTCorrection = new LCT3Lib.LCTCorrection();
		public static String StrLctVersion = "";
		/// <summary>
		/// Typed by interface, so callers see only IColorimeterControl while the concrete object is
		/// LightGunManager.
		/// </summary>
		public static IColorimeterControl LightgunManager = new LightGunManager();
		public static ICabinetScreenAccessor DBOperation = new CabinetSqliteHandler();
		public static bool IsRedThermometricInstrumentConnected = false;
		public static bool IsUseDigitalCamera = true;
		/// <summary>
		/// Built under the user's Documents folder, in a CorrectFile subfolder of BriraRia-Cabinet.
		/// </summary>
		public static string StrFileFloder = Path.Combine( Environment.GetFolderPath( Environment.SpecialFolder.Personal ), @"BriraRia-Cabinet\CorrectFile" );
		public static VisualAngleInfo VisualAngleInfo = new VisualAngleInfo();
		public static BindingSource BindingParas = new BindingSource();
		public static bool IsCameraConnected = false;
		public static bool IsLCTConnected = false;
		public static LedZoneInfo CurrentZone = new LedZoneInfo();
		public static bool IsCabSizeSetted = false;
		public static bool IsRecordUploadCoefs = false;
		public static string DataFilePath = Application.StartupPath + "\\EncodeDogData";
        public static String LangResFile = "";
		/// <summary>
		/// Holds at most one MonoChroma per LED colour type, because assigning an existing key
		/// replaces its entry.
		/// </summary>
		public static Dictionary<Nova.Correct.Base.LEDColorType, MonoChroma> CurChromaList = new Dictionary<Nova.Correct.Base.LEDColorType, MonoChroma>();

		#endregion Public Static Members
        
		#region SDK错误处理委托

		/// <summary>
		/// These private delegate shapes pair an error code with the control it concerns, and they
		/// can be used only inside Form_Main.
		/// </summary>
		private delegate void ErrLightGunManagerDel( LightGunErrType err, Control FatherControl );
		private delegate void ErrDBManagerDel( CabinetDBOperateResType err, Control FatherControl );
		private delegate void ErrLCTManagerDel( long err, Control FatherControl );
		private delegate void ErrCorrectManagerDel( UInt32 err, Control FatherControl );

		#endregion // SDK错误处理委托

		#region 静态成员

		public static CabinetErrLogInfoNum CabinetErrLogInfoNum = new CabinetErrLogInfoNum();
		public static ProjectFile ProjectFile = new ProjectFile();
		public static Dictionary<String, List<String>> DicAllCabinetName = new Dictionary<string, List<string>>();
		public static String StrProjectName = "";
		public static bool IsHasDog = false;
        public static DeviceState DeviceState = new DeviceState();

		/// <summary>
		/// 帮助文件，默认中文
		/// </summary>
		public static String ChmLangPath = Application.StartupPath + @"\Help\zh-CN-BriraRia-Cabinet User Manual.chm";
		public static string ProjectDirectory = string.Empty;

        /// <summary>
        /// Starts null, so it must be assigned before any member is called on it.
        /// </summary>
        public static CorrectProcessManage CorrectProcessManage = null;

		/// <summary>
		/// 是否支持模组编号
		/// </summary>
		public static bool isSupportModuleID = false;

        /// <summary>
        /// The date is formatted once, at type initialization, as a four-digit year, month and day
        /// joined by hyphens. A session that runs past midnight therefore keeps writing to the file
        /// named for its first day. The second argument is relative, so Path.Combine places it
        /// under Documents.
        /// </summary>
        public static String CorrectLogFilePath = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.Personal),
            @"BriraRia-Cabinet 2012//CorrectLog//" +
            System.DateTime.Now.ToString("yyyy-MM-dd") + @".txt");
        /// <summary>
        /// Follows the same rule as the correction log: the error log is named for the day the type
        /// was initialized.
        /// </summary>
        public static String ErrLogFilePath = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.Personal),
            @"BriraRia-Cabinet 2012//ErrorLog//" +
            System.DateTime.Now.ToString("yyyy-MM-dd") + @".txt");

        /// <summary>
        /// Neither writer is created here, so both stay null until they are assigned.
        /// </summary>
        public static TextNormalSaver ErrWrite = null;
        public static TextNormalSaver CorrectWrite = null;

        public static bool BClosingMainForm = false;

		/// <summary>
		/// With radius 8 around (32, 32), the locate circle spans 24 to 40 on each axis.
		/// </summary>
		public static Point LightGunLocateCircleCenter = new Point(32, 32);
		public static int LightGunLocateCircleRadius = 8;

        public static LCTVerType LCTVer = LCTVerType.Mars;
        /// <summary>
        /// This form instance is built during type initialization, on whichever thread first
        /// touches Form_Main's statics.
        /// </summary>
        public static Form_NeedRecorrectList frmRecorrect = new Form_NeedRecorrectList();

        public static bool _Start = true;

        public static NeedRecorrect NeedRecorrect = new NeedRecorrect();
        public static List<CabinetReCorrectInfo> RecorrectCabTimeDic = new List<CabinetReCorrectInfo>();

        public static bool IsSelfTest = false;

        public static string DataBaseFileName = "temp";

        public static string BackupDirectory = "";

        public static FileBackUp FileBackup = new FileBackUp();

        public static string DbName = "";

        public static bool IsReLoadDB = true;

        public static bool HadLoadDB = false;

        public static CorrectType CorrectType = CorrectType.Cabinet;

        /// <summary>
        /// These default dimensions give 1024 × 768 = 786,432 pixels.
        /// </summary>
        public static int ScreenPixCols = 1024, ScreenPixRows = 768;

        public static BriraRia.Cabinet.ModuleCorrect.ModuleCorrectConfig ModuleCorrectConfig =
            new ModuleCorrectConfig();


        public static SubAreaInfo SelectSubArea = null;
        public static bool _bFrmClosing = false;

        public static bool IsClearModuleIDList = false;
        public static bool IsSuppotAutoEquipment = false;
        public static string _CompanyID = "";

        public static bool _BigCabinetCorrect = false;
        /// <summary>
        /// H/V revise difference from which Tab_CreatDB lists a cabinet for recorrection.
        /// </summary>
        public static double ErrTolerance = 0.1;

        /// <summary>
        /// A Windows Forms timer raises Tick on the UI thread's message loop. It is created
        /// disabled, with its default 100 ms interval, and is not started here.
        /// </summary>
        private static System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer();
        /// <summary>
        /// An unsigned counter that, in an unchecked context, wraps to 0 after 4,294,967,295
        /// increments.
        /// </summary>
        private static UInt32 _correctTimeCount = 0;

        /// <summary>
        /// Starts null, so reading it before assignment fails.
        /// </summary>
        private static Hashtable _infoTable = null;
        private static string str_TitleInfo = "提示";

		#endregion // 静态成员
	}
}
