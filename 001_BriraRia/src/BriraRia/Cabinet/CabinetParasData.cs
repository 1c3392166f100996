/*
 * Holds the settings for whole-cabinet correction and measurement as one serializable object of
 * private fields behind public properties. Every getter returns its backing field and every setter
 * stores the value unchanged, with no range, null or consistency checks, so any rule about valid
 * values has to be kept by the code that fills or reads the object. Fields get their defaults from
 * initializers, which run before the constructor body. The constructor then seeds the saturation
 * bases, LED chroma and luminance, label-to-enum lookup tables, target chroma, sacrifice types,
 * target ratios and the automatic correction step list. Dispose drops the references to four of
 * those collections.
 */
using System;


using System.Xml.Serialization;

using System.Xml.Schema;
using System.Drawing;

using Nova.LCT.GigabitSystem.DataClass;
using Nova.Correct.Application;
using Nova.Control.Correct;
using Nova.Correct.Cabinet.EdgeManager;
using Nova.Correct.Base;


namespace BriraRia.Cabinet
{
    /// <summary>
    /// 整箱控制测量相关参数
    /// </summary>
    [Serializable]
    public class CabinetParasData:IDisposable
    {
        #region 属性
        /// <summary>
        /// 矫正类型 添加枚举
        /// </summary>
        private CorrectType _correctType = CorrectType.Cabinet;

        /// <summary>
        /// 矫正类型
        /// </summary>
        public CorrectType CorrectType
        {
            // Starts as CorrectType.Cabinet from the field initializer; the setter accepts any
            // value of the enum.
            get { return _correctType; }
            set { _correctType = value; }
        }
        /// <summary>
        /// 生成CR2文件时存储路径
        /// </summary>
        private string _cr2FileSavePath = "";

        /// <summary>
        /// 生成CR2文件时存储路径
        /// </summary>
        public string Cr2FileSavePath
        {
            // Starts as an empty string rather than null, so a fresh instance can be concatenated
            // or have its Length read without a null check; the setter can still store null.
            get { return _cr2FileSavePath; }
            set { _cr2FileSavePath = value; }
        }

        /// <summary>
        /// No initializer, so this is false until set; nothing in this class links it to
        /// Cr2FileSavePath or IsSaveToProjectPath, so each flag is stored on its own.
        /// </summary>
        private bool _isSaveAllCr2File;

        public bool IsSaveAllCr2File
        {
            get { return _isSaveAllCr2File; }
            set { _isSaveAllCr2File = value; }
        }
        private bool _isSaveToProjectPath;

        /// <summary>
        /// 是否保存浏览路径
        /// </summary>
        public bool IsSaveToProjectPath
        {
            // False by default; set independently of Cr2FileSavePath, which this class never
            // rewrites when the flag changes.
            get { return _isSaveToProjectPath; }
            set { _isSaveToProjectPath = value; }
        }



        /// <summary>
        /// 矫正处理使用的控制器版本类型
        /// </summary>
        private LCTVerType _lctVer;
        /// <summary>
        /// 矫正处理使用的控制器版本类型
        /// </summary>
        public LCTVerType LCTVer
        {
            // No initializer, so the enum's zero value is held until a caller assigns a version
            // type.
            get { return _lctVer; }
            set { _lctVer = value; }
        }
        /// <summary>
        /// 控制器IP
        /// </summary>
        private string _controlIP = "127.0.0.1";
        /// <summary>
        /// 控制器IP
        /// </summary>
        public string ControlIP
        {
            // Kept as a plain string defaulting to the loopback address, and never parsed here, so
            // a malformed address is only noticed by whatever code connects with it.
            get { return _controlIP; }
            set { _controlIP = value; }
        }
        /// <summary>
        /// 控制器端口
        /// </summary>
        private int _controlPort = 8080;
        /// <summary>
        /// 控制器端口
        /// </summary>
        public int ControlPort
        {
            // Defaults to 8080 and is a plain int, so values outside the valid port range are
            // stored as given.
            get { return _controlPort; }
            set { _controlPort = value; }
        }
        /// <summary>
        /// 控制器LCT配置文件
        /// </summary>
        private string _lctConfigFileName;
        /// <summary>
        /// 控制器LCT配置文件
        /// </summary>
        public string LCTConfigFileName
        {
            // No initializer, so this is null on a fresh instance, unlike Cr2FileSavePath which
            // starts empty; readers must handle null.
            get { return _lctConfigFileName; }
            set { _lctConfigFileName = value; }
        }

        /// <summary>
        /// 当前Zone
        /// </summary>
        private LedZoneInfo _currentZone = new LedZoneInfo();
        /// <summary>
        /// 当前Zone
        /// </summary>
        public LedZoneInfo CurrentZone
        {
            // Created through LedZoneInfo's parameterless constructor when the object is built, so
            // a fresh instance already holds a zone value.
            get { return _currentZone; }
            set { _currentZone = value; }
        }
        /// <summary>
        /// 模组像素矩阵
        /// </summary>
        private int _pixelCol = 1;
        /// <summary>
        /// 模组像素矩阵
        /// </summary>
        public int PixelCol
        {
            // PixelCol and PixelRow both default to 1, so a fresh instance describes a 1×1 pixel
            // matrix rather than an empty one; zero or negative values are not rejected.
            get { return _pixelCol; }
            set { _pixelCol = value; }
        }
        /// <summary>
        /// 模组像素矩阵
        /// </summary>
        private int _pixelRow = 1;
        /// <summary>
        /// 模组像素矩阵
        /// </summary>
        public int PixelRow
        {
            get { return _pixelRow; }
            set { _pixelRow = value; }
        }
        /// <summary>
        /// 箱体模组布局矩阵
        /// </summary>
        private int _cabinetCol = 1;
        /// <summary>
        /// 箱体模组布局矩阵
        /// </summary>
        public int CabinetCol
        {
            // CabinetCol and CabinetRow also default to 1; for example, CabinetCol 4 with
            // CabinetRow 3 gives a layout of 4 × 3 = 12 cells.
            get { return _cabinetCol; }
            set { _cabinetCol = value; }
        }
        /// <summary>
        /// 箱体模组布局矩阵
        /// </summary>
        private int _cabinetRow = 1;
        /// <summary>
        /// 箱体模组布局矩阵
        /// </summary>
        public int CabinetRow
        {
            get { return _cabinetRow; }
            set { _cabinetRow = value; }
        }
        /// <summary>
        /// 模组之间尺寸是否相同
        /// </summary>
        private bool _isMoudleSizeSame = true;
        /// <summary>
        /// 模组之间尺寸是否相同
        /// </summary>
        public bool IsMoudleSizeSame
        {
            // True by default; the width and height fields below are stored whether this flag is
            // true or false.
            get { return _isMoudleSizeSame; }
            set { _isMoudleSizeSame = value; }
        }

        /// <summary>
        /// Defaults to 0 with no initializer; XmlSerializer writes public property names as element
        /// names by default, so renaming LedMoudleWidth changes the stored format.
        /// </summary>
        private int ledMoudleWidth;
        public int LedMoudleWidth
        {
            get { return ledMoudleWidth; }
            set { ledMoudleWidth = value; }
        }

        /// <summary>
        /// Same as the width: defaults to 0, and the property name LedMoubleHeight is what the
        /// serializer writes.
        /// </summary>
        private int ledMoubleHeight;
        public int LedMoubleHeight
        {
            get { return ledMoubleHeight; }
            set { ledMoubleHeight = value; }
        }

        /// <summary>
        /// MRV矫正文件
        /// </summary>
        private SerializableDictionary<string, string> _mrvConfigFile = new SerializableDictionary<string, string>();
        /// <summary>
        /// MRV矫正文件
        /// </summary>
        public SerializableDictionary<string, string> MrvConfigFile
        {
            // Starts as an empty string-to-string map; nothing in this class adds entries, so
            // every key comes from callers or from loading saved data.
            get { return _mrvConfigFile; }
            set { _mrvConfigFile = value; }
        }
        /// <summary>
        /// MRV基矫正文件
        /// </summary>
        private SerializableDictionary<string, string> _mrvBaseConfigFile = new SerializableDictionary<string, string>();
        /// <summary>
        /// MRV基矫正文件
        /// </summary>
        public SerializableDictionary<string, string> MrvBaseConfigFile
        {
            // A separate map instance from MrvConfigFile, so entries added to one never appear in
            // the other.
            get { return _mrvBaseConfigFile; }
            set { _mrvBaseConfigFile = value; }
        }
        /// <summary>
        /// Zone的实际区间信息
        /// </summary>
        private SubAreaInfo _moduleAreaInfo = new SubAreaInfo();
        /// <summary>
        /// Zone的实际区间信息
        /// </summary>
        public SubAreaInfo ModuleAreaInfo
        {
            // Created at construction like CurrentZone, so a fresh instance has an area value
            // before any caller sets one.
            get { return _moduleAreaInfo; }
            set { _moduleAreaInfo = value; }
        }
        /// <summary>
        /// 对点位的分割
        /// </summary>
        private int _canbinetSplit;
        /// <summary>
        /// 对点位的分割
        /// </summary>
        public int CanbinetSplit
        {
            // No initializer, so this is 0 until set.
            get { return _canbinetSplit; }
            set { _canbinetSplit = value; }
        }

        /// <summary>
        /// 饱和度分析基准
        /// </summary>
        private SerializableDictionary<LEDColorType, CameraSaturationBaseClass> _cameraSaturationBaseInfos
            = new SerializableDictionary<LEDColorType, CameraSaturationBaseClass>();
        /// <summary>
        /// 饱和度分析基准
        /// </summary>
        public SerializableDictionary<LEDColorType, CameraSaturationBaseClass> CameraSaturationBaseInfos
        {
            // Seeded by the constructor with R, G and B entries whose arguments match except the
            // first label; there is no White entry.
            get { return _cameraSaturationBaseInfos; }
            set { _cameraSaturationBaseInfos = value; }
        }

        /// <summary>
        /// 分析单个LED的CIE信息
        /// </summary>
        private SerializableDictionary<LEDColorType, CameraSaturationBaseClass> _analyzeSaturationBaseInfos
           = new SerializableDictionary<LEDColorType, CameraSaturationBaseClass>();
        /// <summary>
        /// 分析单个LED的CIE信息
        /// </summary>
        public SerializableDictionary<LEDColorType, CameraSaturationBaseClass> AnalyzeSaturationBaseInfos
        {
            // Same key and value types as CameraSaturationBaseInfos but starts empty, because the
            // constructor adds nothing to it.
            get { return _analyzeSaturationBaseInfos; }
            set { _analyzeSaturationBaseInfos = value; }
        }

        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _isAnalyzeSaturation;
        /// <summary>
        /// 是否是分析单个LED的CIE
        /// </summary>
        public bool IsAnalyzeSaturation
        {
            get { return _isAnalyzeSaturation; }
            set { _isAnalyzeSaturation = value; }
        }

        /// <summary>
        /// 饱和分析时，箱体的划分模组个数
        /// </summary>
        private int _analyzeSaturationUintCol = 1;
        /// <summary>
        /// 饱和分析时，箱体的划分模组个数
        /// </summary>
        public int AnalyzeSaturationUintCol
        {
            // AnalyzeSaturationUintCol and AnalyzeSaturationUintRow both start at 1, so a fresh
            // instance splits the cabinet into a single 1×1 unit.
            get { return _analyzeSaturationUintCol; }
            set { _analyzeSaturationUintCol = value; }
        }
        /// <summary>
        /// 饱和分析时，箱体的划分模组个数
        /// </summary>
        private int _analyzeSaturationUintRow = 1;
        /// <summary>
        /// 饱和分析时，箱体的划分模组个数
        /// </summary>
        public int AnalyzeSaturationUintRow
        {
            get { return _analyzeSaturationUintRow; }
            set { _analyzeSaturationUintRow = value; }
        }

        /// <summary>
        /// LED色度
        /// </summary>
        private SerializableDictionary<LEDColorType, MonoChroma> _ledCIE = new SerializableDictionary<LEDColorType, MonoChroma>();
        /// <summary>
        /// LED色度
        /// </summary>
        public SerializableDictionary<LEDColorType, MonoChroma> LedCIE
        {
            // Seeded with R, G and B only; unlike LedCIEAim it has no White key on a fresh
            // instance, so code looking up White here must check for the key first.
            get { return _ledCIE; }
            set { _ledCIE = value; }
        }
        /// <summary>
        /// LED亮度 
        /// </summary>
        private SerializableDictionary<LEDColorType, int> _ledMeasLum = new SerializableDictionary<LEDColorType, int>();
        /// <summary>
        /// LED亮度 
        /// </summary>
        public SerializableDictionary<LEDColorType, int> LedMeasLum
        {
            // The constructor sets 50 for each of R, G and B; there is no White entry.
            get { return _ledMeasLum; }
            set { _ledMeasLum = value; }
        }
        /// <summary>
        /// 是否带色度计
        /// </summary>
        private bool isCarryColorimeter;
        /// <summary>
        /// 是否带色度计

        /// </summary>
        public bool IsCarryColorimeter
        {
            get { return isCarryColorimeter; }
            set { isCarryColorimeter = value; }
        }

        /// <summary>
        /// LED节距
        /// </summary> 
        private double _ledInterval = 20;
        /// <summary> 
        /// LED节距
        /// </summary>
        public double LedInterval
        {
            // Defaults to 20; it is a double, so fractional pitches are kept, and no unit is fixed
            // by this class.
            get { return _ledInterval; }
            set { _ledInterval = value; }
        }
        /// <summary>
        /// 箱体矫正距离（m）
        /// </summary>
        private double _cabinetCorrectDistance = 15;
        /// <summary>
        /// 箱体矫正距离（m）
        /// </summary>
        public double CabinetCorrectDistance
        {
            // Defaults to 15; no lower bound is enforced, so 0 or negative distances are stored as
            // given.
            get { return _cabinetCorrectDistance; }
            set { _cabinetCorrectDistance = value; }
        }
        /// <summary>
        /// 屏体仰角
        /// </summary>
        private int _ledDownAngle ;
        /// <summary>
        /// 屏体仰角
        /// </summary>
        public int LedDownAngle
        {
            // An int with no initializer, so 0 by default and whole numbers only.
            get { return _ledDownAngle; }
            set { _ledDownAngle = value; }
        }
        /// <summary>
        /// 箱体面
        /// </summary>
        private CabArcType _cabinetArc =  CabArcType.Plane;
        /// <summary>
        /// 箱体面
        /// </summary>
        public CabArcType CabinetArc
        {
            // Defaults to CabArcType.Plane; CabinetRaian below is stored independently and is not
            // cleared when this is set back to Plane.
            get { return _cabinetArc; }
            set { _cabinetArc = value; }
        }


        /// <summary>
        /// 箱体弧度
        /// </summary>
        private int _cabinetRaian;
        /// <summary>
        /// 箱体弧度

        /// </summary>
        public int CabinetRaian
        {
            // An int defaulting to 0, so fractional values cannot be held.
            get { return _cabinetRaian; }
            set { _cabinetRaian = value; }
        }
       
        /// <summary>
        /// 像素包含的灯珠个数
        /// </summary>
        private int _ledCountInPix = 3;
        /// <summary>
        /// 像素包含的灯珠个数
        /// </summary>
        public int LedCountInPix
        {
            // Defaults to 3.
            get { return _ledCountInPix; }
            set { _ledCountInPix = value; }
        }
        /// <summary>
        /// 虚拟模式列表
        /// </summary>
        private SerializableDictionary<string, LedVirtualType> _ledVirtualModeList
            = new SerializableDictionary<string, LedVirtualType>();
        /// <summary>
        /// 虚拟模式列表
        /// </summary>
        public SerializableDictionary<string, LedVirtualType> LedVirtualModeList
        {
            // The constructor fills this with three labelled entries mapping to TrueScreen,
            // VirtualScreen and MiddleScreen; LedVirtualMode is a separate field and nothing here
            // keeps it in step with this list.
            get { return _ledVirtualModeList; }
            set { _ledVirtualModeList = value; }
        }
        
        /// <summary>
        /// 虚拟模式
        /// </summary>
        private LedVirtualType _ledVirtualMode;
        /// <summary>
        /// 虚拟模式
        /// </summary>
        public LedVirtualType LedVirtualMode
        {
            // No initializer, so the enum's zero value is held until set; it is not checked
            // against LedVirtualModeList.
            get { return _ledVirtualMode; }
            set { _ledVirtualMode = value; }
        }
        /// <summary>
        /// 箱体错误提示字
        /// </summary>
        private CabinetErrorTitle _cabinetErrorTitle = new CabinetErrorTitle();
        /// <summary>
        /// 箱体错误提示字
        /// </summary>
        public CabinetErrorTitle CabinetErrorTitle
        {
            // Created at construction so a fresh instance already has an error-title object.
            get { return _cabinetErrorTitle; }
            set { _cabinetErrorTitle = value; }
        }

        /// <summary>
        /// 提示音播放频率
        /// </summary>
        private SoundPlayType _soundPlayType;
        /// <summary>
        /// 提示音播放频率
        /// </summary>
        public SoundPlayType SoundPlayType
        {
            // No initializer, so the enum's zero value is the default.
            get { return _soundPlayType; }
            set { _soundPlayType = value; }
        }

        /// <summary>
        /// 环境光背景列表
        /// </summary>
        private SerializableDictionary<string, EnvironmentBackValueType> _environmentBackValueList
            = new SerializableDictionary<string, EnvironmentBackValueType>();
        /// <summary>
        /// 环境光背景列表
        /// </summary>
        public SerializableDictionary<string, EnvironmentBackValueType> EnvironmentBackValueList
        {
            // Seeded with three labelled entries mapping to Low, Middle and High;
            // EnvironmentBackValue below is stored separately and keeps its zero default until
            // set.
            get { return _environmentBackValueList; }
            set { _environmentBackValueList = value; }
        }


        /// <summary>
        /// 环境光背景值
        /// </summary>
        private EnvironmentBackValueType _environmentBackValue;
        /// <summary>
        /// 环境光背景值
        /// </summary>
        public EnvironmentBackValueType EnvironmentBackValue
        {
            // Not derived from EnvironmentBackValueList; callers set it directly.
            get { return _environmentBackValue; }
            set { _environmentBackValue = value; }
        }

        /// <summary>
        /// 模组占Zone的宽度系数
        /// </summary>
        private double _modWidthRatio = 0.9;
        /// <summary>
        /// 模组占Zone的宽度系数
        /// </summary>
        public double ModWidthRatio
        {
            // ModWidthRatio and ModHeightRatio both default to 0.9; nothing here keeps them within
            // 0..1.
            get { return _modWidthRatio; }
            set { _modWidthRatio = value; }
        }
        /// <summary>
        /// 模组占Zone的高度系数
        /// </summary>
        private double _modHeightRatio = 0.9;
        /// <summary>
        /// 模组占Zone的高度系数
        /// </summary>
        public double ModHeightRatio
        {
            get { return _modHeightRatio; }
            set { _modHeightRatio = value; }
        }
        /// <summary>
        /// 箱体定位方式
        /// </summary>
        private SerializableDictionary<string, LocateDirectionType> _locateDirectionList
            = new SerializableDictionary<string, LocateDirectionType>();
        /// <summary>
        /// 箱体定位方式
        /// </summary>
        public SerializableDictionary<string, LocateDirectionType> LocateDirectionList
        {
            // Seeded with four labelled entries, one for each LocateDirectionType value used here
            // (UpleftToDownright, DownleftToUpright, UprightToDownleft, DownrightToUpleft).
            get { return _locateDirectionList; }
            set { _locateDirectionList = value; }
        }
        /// <summary>
        /// 箱体定位方式
        /// </summary>
        private LocateDirectionType _locateDirection;
        /// <summary>
        /// 箱体定位方式
        /// </summary>
        public LocateDirectionType LocateDirection
        {
            // Stored independently of LocateDirectionList and left at the enum's zero value until
            // set.
            get { return _locateDirection; }
            set { _locateDirection = value; }
        }
        /// <summary>
        /// 暗灯比例


        /// </summary>
        private int _deadLedRatio = 10;
        /// <summary>
        /// 暗灯比例
        /// </summary>
        public int DeadLedRatio
        {
            // An int defaulting to 10.
            get { return _deadLedRatio; }
            set { _deadLedRatio = value; }
        }
        /// <summary>
        /// RGB谱调整模式
        /// </summary>
        private int[] _rgbSpectrumMode = new int[] { 1, 1, 1 };
        /// <summary>
        /// RGB谱调整模式
        /// </summary>
        public int[] RGBSpectrumMode
        {
            // Each instance gets its own three-element array {1, 1, 1}; the getter returns that
            // same array, so writing to an element through the property changes the stored
            // settings, and the setter accepts arrays of any length or null.
            get { return _rgbSpectrumMode; }
            set { _rgbSpectrumMode = value; }
        }
        /// <summary>
        /// 是否保存Flash
        /// </summary>
        private SaveModuleFlashMode _saveModuleFlashMode;
        /// <summary>
        /// 是否保存Flash
        /// </summary>
        public SaveModuleFlashMode SaveModuleFlashMode
        {
            // No initializer, so the enum's zero value is the default.
            get { return _saveModuleFlashMode; }
            set { _saveModuleFlashMode = value; }
        }
        /// <summary>
        /// 箱体边框比例模式
        /// </summary>
        private EdgeRatioMode _edgeRatioMode;
        /// <summary>
        /// 箱体边框比例模式
        /// </summary>
        public EdgeRatioMode EdgeRatioMode
        {
            // No initializer; EdgeRatioInfo below is stored separately and is not rebuilt when the
            // mode changes.
            get { return _edgeRatioMode; }
            set { _edgeRatioMode = value; }
        }
        /// <summary>
        /// 箱体边框比例
        /// </summary>
        private EdgeRatioInfo _edgeRatioInfo = new EdgeRatioInfo();
        /// <summary>
        /// 箱体边框比例
        /// </summary>
        public EdgeRatioInfo EdgeRatioInfo
        {
            // Created at construction so the object is present on a fresh instance.
            get { return _edgeRatioInfo; }
            set { _edgeRatioInfo = value; }
        }
        /// <summary>
        /// 是否一个一个的显示暗灯
        /// </summary>
        private bool _useGaugeOnebyOne = false;
        /// <summary>
        /// 是否一个一个的显示暗灯
        /// </summary>
        public bool UseGaugeOnebyOne
        {
            // Explicitly false by default.
            get { return _useGaugeOnebyOne; }
            set { _useGaugeOnebyOne = value; }
        }

        /// <summary>
        /// 矫正的颜色
        /// </summary>
        private Color _correctedColor = Color.White;
        /// <summary>
        /// 矫正的颜色
        /// </summary>
        public Color CorrectedColor
        {
            // Defaults to Color.White; Color is a struct, so the getter hands back a copy and
            // changing it does not touch the stored value.
            get { return _correctedColor; }
            set { _correctedColor = value; }
        }
        //是否自动命名箱体
        private bool _isAutoCabinetName = false;
        /// <summary>
        /// False by default; like the other automatic-naming values below it is only stored, since
        /// no method in this class builds a cabinet name.
        /// </summary>
        public bool IsAutoCabinetName
        {
            get { return _isAutoCabinetName; }
            set { _isAutoCabinetName = value; }
        }

        //自动命名箱体固定值
        private string _autoCabinetNameFixation = "A-";
        /// <summary>
        /// Defaults to the literal "A-".
        /// </summary>
        public string AutoCabinetNameFixation
        {
            get { return _autoCabinetNameFixation; }
            set { _autoCabinetNameFixation = value; }
        }
        //自动命名 每次按钮点击后面递增数


        private int _autoCabinetNameNumeric = 2;
        /// <summary>
        /// Defaults to 2.
        /// </summary>
        public int AutoCabinetNameNumeric
        {
            get { return _autoCabinetNameNumeric; }
            set { _autoCabinetNameNumeric = value; }
        }

        //自动命名 固定值后面递增数的起始值
        private int _autoCabinetNameStartNumberic = 1;
        /// <summary>
        /// Defaults to 1.
        /// </summary>
        public int AutoCabinetNameStartNumberic
        {
            get { return _autoCabinetNameStartNumberic; }
            set { _autoCabinetNameStartNumberic = value; }
        }

        //自动命名 点击后退首次显示最后一次自动命名的后面递增数的起始值
        private int _autoCabinetNameInternal = 1;
        /// <summary>
        /// Defaults to 1.
        /// </summary>
        public int AutoCabinetNameInternal
        {
            get { return _autoCabinetNameInternal; }
            set { _autoCabinetNameInternal = value; }
        }

        //是否 自动命名箱体的初始值
        private bool _isUseAutoStartAutoNumberic = false;
        /// <summary>
        /// Defaults to false.
        /// </summary>
        public bool IsUseAutoStartAutoNumberic
        {
            get { return _isUseAutoStartAutoNumberic; }
            set { _isUseAutoStartAutoNumberic = value; }
        }
        //色度模式
        private bool _bChromaMode = true;
        /// <summary>
        /// The property IsChromaMode is backed by _bChromaMode, and it defaults to true.
        /// </summary>
        public bool IsChromaMode
        {
            get { return _bChromaMode; }
            set { _bChromaMode = value; }
        }
      
        //目标色度值
        private SerializableDictionary<LEDColorType, MonoChroma> _ledCIEAim = new SerializableDictionary<LEDColorType,MonoChroma>();
        /// <summary>
        /// The constructor seeds R, G, B and White, so this is the only chroma map on a fresh
        /// instance that has a White entry.
        /// </summary>
        public  SerializableDictionary<LEDColorType, MonoChroma> LedCIEAim
         {
             get { return _ledCIEAim; }
            set { _ledCIEAim = value; }
        }

        //目标色度值
        private SerializableDictionary<LEDColorType, MonoChroma> _ledBaseCIEAim = new SerializableDictionary<LEDColorType, MonoChroma>();
        /// <summary>
        /// Same types as LedCIEAim but starts empty, since the constructor adds nothing to it.
        /// </summary>
        public SerializableDictionary<LEDColorType, MonoChroma> LedBaseCIEAim
        {
            get { return _ledBaseCIEAim; }
            set { _ledBaseCIEAim = value; }
        }
        //目标值选择色度模式:lmddc 要走cct,dmdc,dd这么多模式了
        private CorrectTargetMode _correctBaseTargetMode = CorrectTargetMode.NormalChroma;
        /// <summary>
        /// Defaults to NormalChroma, like CorrectTargetMode, but the two are separate fields and
        /// setting one does not change the other.
        /// </summary>
        public CorrectTargetMode CorrectBaseTargetMode
        {
            get { return _correctBaseTargetMode; }
            set { _correctBaseTargetMode = value; }
        }

        //基矫模式:切片为4K,基矫为8K模式

        private CorrectCabinetMode _correctBaseCabinetMode;
        /// <summary>
        /// No initializer, so the enum's zero value is the default; it is a separate field from
        /// CorrectCabinetMode, which has the same type.
        /// </summary>
        public CorrectCabinetMode CorrectBaseCabinetMode
        {
            get { return _correctBaseCabinetMode; }
            set { _correctBaseCabinetMode = value; }
        }

        //蓝色增益是否使用色度比变换
        private bool _blueBaseIsXyChange = false;
        /// <summary>
        /// False by default; the base ratios below (0.3 and 0.5) are a separate set from
        /// BlueXyCxRatio and BlueXyCyRatio (0.9 and 0.5).
        /// </summary>
        public bool BlueBaseIsXyChange
        {
            get { return _blueBaseIsXyChange; }
            set { _blueBaseIsXyChange = value; }
        }
        private float _blueBaseXyCxRatio = 0.3f;

        //蓝色增益色度比变换系数X
        public float BlueBaseXyCxRatio
        {
            // Defaults to 0.3f, which differs from the 0.9f default of BlueXyCxRatio.
            get { return _blueBaseXyCxRatio; }
            set { _blueBaseXyCxRatio = value; }
        }

        private float _blueBaseXyCyRatio = 0.5f; //蓝色增益色度比变换系数Y
        /// <summary>
        /// Defaults to 0.5f, the same value as BlueXyCyRatio, though the two are stored separately.
        /// </summary>
        public float BlueBaseXyCyRatio
        {
            get { return _blueBaseXyCyRatio; }
            set { _blueBaseXyCyRatio = value; }
        }
        //亮度损失比例
        private SerializableDictionary<LEDColorType,double> _loseLumRatio = new SerializableDictionary<LEDColorType,double>();
        /// <summary>
        /// Starts empty, since the constructor adds no colours, so a fresh instance has no loss
        /// ratio for any colour.
        /// </summary>
        public  SerializableDictionary<LEDColorType, double> LoseLumRatio
        {
            get { return _loseLumRatio ; }
            set { _loseLumRatio = value; }
        }
        //目标值中间亮度值
        private SerializableDictionary<LEDColorType,double> _targetLumRatio = new SerializableDictionary<LEDColorType,double>();
        /// <summary>
        /// The constructor sets 0.1 for R, G, B and White.
        /// </summary>
        public  SerializableDictionary<LEDColorType, double> TargetLumRatio
        {
            get { return _targetLumRatio; }
            set { _targetLumRatio = value; }
        }
        
        //目标值中间亮度值
        private SerializableDictionary<LEDColorType, double> _targetColorRatio = new SerializableDictionary<LEDColorType, double>();
        /// <summary>
        /// The constructor sets 0.01 for R, G, B and White, one tenth of the TargetLumRatio
        /// default.
        /// </summary>
        public SerializableDictionary<LEDColorType, double> TargetColorRatio
        {
            get { return _targetColorRatio; }
            set { _targetColorRatio = value; }
        }

        //上次的箱体ID
        private string _cabinetLastID = "";
        /// <summary>
        /// Starts as an empty string, not null.
        /// </summary>
        public string CabinetLastID
        {
            get { return _cabinetLastID ; }
            set { _cabinetLastID = value; }
        }

        //设置指定配置文件名称string配置文件名称
        private string _configFile;
        /// <summary>
        /// No initializer, so this is null on a fresh instance.
        /// </summary>
        public string ConfigFile
        {
            get { return _configFile; }
            set { _configFile = value; }
        }
        //调灰度蓝光盘是否使用间隔
        private bool _isGap = true;
        /// <summary>
        /// True by default.
        /// </summary>
        public bool IsGap
        {
            get { return _isGap; }
            set { _isGap = value; }
        }

        //稳定期间是否不上行
        private bool _isSteadyUpload = false;
        /// <summary>
        /// False by default.
        /// </summary>
        public bool IsSteadyUpload
        {
            get { return _isSteadyUpload; }
            set { _isSteadyUpload = value; }
        }
        //白平衡预热时间
        private int _preWarmTime = 300;
        /// <summary>
        /// Defaults to 300; this class does not fix the unit.
        /// </summary>
        public int PreWarmTime
        {
            get { return _preWarmTime; }
            set { _preWarmTime = value; }
        }
        //白平衡预热所用灰度
        private int _preWarmIntensity = 30;
        /// <summary>
        /// Defaults to 30.
        /// </summary>
        public int PreWarmIntensity
        {
            get { return _preWarmIntensity; }
            set { _preWarmIntensity = value; }
        }
        //自动矫正指令
        private SerializableDictionary<CorrectStepsType, CorrectStepsType> _autoCorrectCmdList =
            new SerializableDictionary<CorrectStepsType, CorrectStepsType>();
        /// <summary>
        /// The constructor maps each of nine steps to itself, from SendParaFile through
        /// SaveCainetNameToFlash, so each key equals its value.
        /// </summary>
        public SerializableDictionary<CorrectStepsType, CorrectStepsType> AutoCorrectCmdList
        {
            get { return _autoCorrectCmdList; }
            set { _autoCorrectCmdList = value; }
        }
        //测量延时时间
        private int _delayTime = 500;
        /// <summary>
        /// Defaults to 500; this class does not fix the unit.
        /// </summary>
        public int DelayTime
        {
            get { return _delayTime; }
            set { _delayTime = value; }
        }

        //是否为设定色度目标值
        private bool _isSettingTarget = false;
        /// <summary>
        /// False by default.
        /// </summary>
        public bool IsSettingTarget
        {
            get { return _isSettingTarget; }
            set { _isSettingTarget = value; }
        }

        //自动矫正时，是否第二次按下矫正按键
        private CorrectCabinetMode _correctCabinetMode;
        /// <summary>
        /// No initializer; stored separately from CorrectBaseCabinetMode although both use the same
        /// enum.
        /// </summary>
        public CorrectCabinetMode CorrectCabinetMode
        {
            get { return _correctCabinetMode; }
            set { _correctCabinetMode = value; }
        }

        //自动矫正时，是否设置的矫正圈的位置
        private bool _isSetGunCirclePosition = false;
        /// <summary>
        /// False by default; GunCirclePosition below is stored whether or not this flag is set.
        /// </summary>
        public bool IsSetGunCirclePosition
        {
            get { return _isSetGunCirclePosition; }
            set { _isSetGunCirclePosition = value; }
        }

        //自动矫正时，矫正圈的位置
        private GunCirclePosition _gunCirclePosition;
        /// <summary>
        /// No initializer, so this holds the default value of its type until set.
        /// </summary>
        public GunCirclePosition GunCirclePosition
        {
            get { return _gunCirclePosition; }
            set { _gunCirclePosition = value; }
        }
        //目标值选择色度模式:lmddc 要走cct,dmdc,dd这么多模式了
        private CorrectTargetMode _correctTargetMode = CorrectTargetMode.NormalChroma;
        /// <summary>
        /// Defaults to NormalChroma and is independent of CorrectBaseTargetMode.
        /// </summary>
        public CorrectTargetMode CorrectTargetMode
        {
            get { return _correctTargetMode; }
            set { _correctTargetMode = value; }
        }

        //目标值选择色度模式:是否保持色温
        private bool _isKeepColorTemperature = true;
        /// <summary>
        /// True by default.
        /// </summary>
        public bool IsKeepColorTemperature
        {
            get { return _isKeepColorTemperature; }
            set { _isKeepColorTemperature = value; }
        }
        //矫正色温比
        private decimal _correctTemprature;
        /// <summary>
        /// A decimal defaulting to 0.
        /// </summary>
        public decimal CorrectTemprature
        {
            get { return _correctTemprature; }
            set { _correctTemprature = value; }
        }
        //矫正色温比
        private decimal _correctTempratureDiff;
        /// <summary>
        /// The property CorrectTempratureFiff is backed by _correctTempratureDiff, and the property
        /// name is what the serializer writes by default.
        /// </summary>
        public decimal CorrectTempratureFiff
        {
            get { return _correctTempratureDiff; }
            set { _correctTempratureDiff = value; }
        }

        //矫正色温行程过远次数
        private decimal _outOfReachTimeCout = 0;
        /// <summary>
        /// A decimal counter starting at 0; this class never increments it, so any counting is done
        /// by callers.
        /// </summary>
        public decimal OutOfReachTimeCout
        {
            get { return _outOfReachTimeCout; }
            set { _outOfReachTimeCout = value; }
        }

        //牺牲色度类型字典
        private SerializableDictionary<LEDColorType, ChromaSacrificeType> _chromaSacrificeTypeDic = new SerializableDictionary<LEDColorType, ChromaSacrificeType>();
        /// <summary>
        /// The constructor sets Low for R, G and B; there is no White entry.
        /// </summary>
        public SerializableDictionary<LEDColorType, ChromaSacrificeType> ChromaSacrificeTypeDic
        {
            get { return _chromaSacrificeTypeDic; }
            set { _chromaSacrificeTypeDic = value; }
        }

        //色温类型
        private ColorTemperature _colorTemperature = new ColorTemperature();

        /// <summary>
        /// 色温类型
        /// </summary>
        public ColorTemperature ColorTemperature
        {
            // Created at construction so a fresh instance has a colour temperature object.
            get { return _colorTemperature; }
            set { _colorTemperature = value; }
        }
        private int _targrtTemperature = 25;

        /// <summary>
        /// 色温
        /// </summary>
        public int TargrtTemperature
        {
            // Defaults to 25.
            get { return _targrtTemperature; }
            set { _targrtTemperature = value; }
        }
        /// <summary>
        /// 是否使用数字接口相机
        /// </summary>
        private bool _isUsingDigital=true;

        /// <summary>
        /// 是否使用数字接口相机
        /// </summary>
        public bool IsUseDigitalCamera
        {
            // The property IsUseDigitalCamera is backed by _isUsingDigital and defaults to true.
            get { return _isUsingDigital; }
            set { _isUsingDigital = value; }
        }
        //保存的导入lct的道数
        private LCTImportInfo _lCTImportInfo = new LCTImportInfo();

        /// <summary>
        /// Created at construction so the import info is present on a fresh instance.
        /// </summary>
        public LCTImportInfo LCTImportInfo
        {
            get { return _lCTImportInfo; }
            set { _lCTImportInfo = value; }
        }

        //蓝色增益是否使用色度比变换
        private bool _blueIsXyChange = false;
        /// <summary>
        /// False by default; this flag and the two ratios below are separate from the Base-prefixed
        /// blue settings.
        /// </summary>
        public bool BlueIsXyChange
        {
            get { return _blueIsXyChange; }
            set { _blueIsXyChange = value; }
        }

        //蓝色增益色度比变换系数X
        private float _blueXyCxRatio = 0.9f;
        /// <summary>
        /// Defaults to 0.9f.
        /// </summary>
        public float BlueXyCxRatio
        {
            get { return _blueXyCxRatio; }
            set { _blueXyCxRatio = value; }
        }

        //蓝色增益色度比变换系数Y
        private float _blueXyCyRatio = 0.5f;
        /// <summary>
        /// Defaults to 0.5f.
        /// </summary>
        public float BlueXyCyRatio
        {
            get { return _blueXyCyRatio; }
            set { _blueXyCyRatio = value; }
        }

        //是否使用蓝光盘进行增益校正
        private bool isUseBlueAndWhiteCorrect=false;
        /// <summary>
        /// False by default.
        /// </summary>
        public bool IsUseBlueAndWhiteCorrect
        {
            get { return isUseBlueAndWhiteCorrect; }
            set { isUseBlueAndWhiteCorrect = value; }
        }

        //是否使用相对色度
        private bool isRelativeChroma=false;
        /// <summary>
        /// False by default.
        /// </summary>
        public bool IsRelativeChroma
        {
            get { return isRelativeChroma; }
            set { isRelativeChroma = value; }
        }

        //计算差异化的差异矩阵
        private double[] _resultDifferenceMatrix;
        public double[] ResultDifferenceMatrix
        {
            // No initializer, so this is null until a caller assigns an array; no length is
            // implied by this class.
            get { return _resultDifferenceMatrix; }
            set { _resultDifferenceMatrix = value; }
        }

        //是否使用差异化计算 
        private bool _isUseDifferenceCoef;
        /// <summary>
        /// No initializer, so false by default.
        /// </summary>
        public bool IsUseDifferenceCoef
        {
            get { return _isUseDifferenceCoef; }
            set { _isUseDifferenceCoef = value; }
        }

        private ClearDifferenceConfig _clearDifferenceConfig = new ClearDifferenceConfig();
        //新增清屏差异配置
        public ClearDifferenceConfig ClearDifferenceConfig
        {
            // Created at construction so a fresh instance has a config object.
            get { return _clearDifferenceConfig; }
            set { _clearDifferenceConfig = value; }
        }

        /// <summary>
        /// 色温亮度(当前生效的映射表)
        /// </summary>
        private TemperatureLumDic _temperatureAndLumDic = new TemperatureLumDic();
        /// <summary>
        /// 色温亮度
        /// </summary>
        public TemperatureLumDic TemperatureAndLumDic
        {
            // Created at construction; the setter swaps in a whole new map.
            get { return _temperatureAndLumDic; }
            set { _temperatureAndLumDic = value; }
        }

        /// <summary>
        /// 是否使用过色温亮度
        /// </summary>
        private bool _useTemperatureLum = false;
        /// <summary>
        /// 是否使用过色温亮度
        /// </summary>
        public bool IsUseTemperatureLum
        {
            // False by default.
            get
            {
                return _useTemperatureLum;
            }
            set
            {
                _useTemperatureLum = value;
            }
        }

        /// <summary>
        /// 高减环境光背景值
        /// </summary>
        private float fMeanBluexProp;
        /// <summary>
        /// 高减环境光背景值
        /// </summary>
        public float FMeanBluexProp
        {
            // A float with no initializer, so 0 by default.
            get
            {
                return fMeanBluexProp;
            }
            set
            {
                fMeanBluexProp = value;
            }
        }

        /// <summary>
        /// 低减环境光背景值
        /// </summary>
        private float fMeanBlueyProp;
        /// <summary>
        /// 低减环境光背景值
        /// </summary>
        public float FMeanBlueyProp
        {
            // A float with no initializer, so 0 by default.
            get
            {
                return fMeanBlueyProp;
            }
            set
            {
                fMeanBlueyProp = value;
            }
        }

        /// <summary>
        /// 是否修正模组差异
        /// </summary>
        private bool bAmendModuleDifference;
        /// <summary>
        /// 是否修正模组差异
        /// </summary>
        public bool BAmendModuleDifference
        {
            // False by default.
            get
            {
                return bAmendModuleDifference;
            }
            set
            {
                bAmendModuleDifference = value;
            }
        }

        /// <summary>
        /// 是否统一亮度
        /// </summary>
        private bool bAmendLum=true;
        /// <summary>
        /// 是否统一亮度
        /// </summary>
        public bool BAmendLum
        {
            // True by default, unlike the neighbouring correction flags.
            get
            {
                return bAmendLum;
            }
            set
            {
                bAmendLum = value;
            }
        }

        /// <summary>
        /// 是否进行绝对矫正
        /// </summary>
        private bool bAbsoluteCorrect;
        /// <summary>
        /// 是否进行绝对矫正
        /// </summary>
        public bool BAbsoluteCorrect
        {
            // False by default.
            get
            {
                return bAbsoluteCorrect;
            }
            set
            {
                bAbsoluteCorrect = value;
            }
        }

        /// <summary>
        /// 生成补偿模组的列数
        /// </summary>
        private int amendModuleCol=16;
        /// <summary>
        /// 生成补偿模组的列数
        /// </summary>
        public int AmendModuleCol
        {
            // AmendModuleCol and AmendMoudleRow both default to 16, a 16 × 16 = 256 cell grid.
            get { return amendModuleCol; }
            set { amendModuleCol = value; }
        }

        /// <summary>
        /// 生成补偿模组行数
        /// </summary>
        private int amendMoudleRow = 16 ;
        /// <summary>
        ///  生成补偿模组行数
        /// </summary>
        public int AmendMoudleRow
        {
            get { return amendMoudleRow; }
            set { amendMoudleRow = value; }
        }

        /// <summary>
        /// 数据交互时。普通4:3-》调整(0)  16：9-》正常(1)   16：10时-》暗室(2)
        /// </summary>
        private bool isUseNormalScreen=true;
        /// <summary>
        /// 数据交互时。普通4:3-》调整(0)  16：9-》正常(1)   16：10时-》暗室(2)
        /// </summary>
        public bool IsUseNormalScreen
        {
            // A bool defaulting to true.
            get { return isUseNormalScreen; }
            set { isUseNormalScreen = value; }
        }


        /// <summary>
        /// 是否使用自定义LED序列 修复后两位
        /// </summary>
        private string _fixedBitOne = "";
        /// <summary>
        /// 是否使用自定义LED序列
        /// </summary>
        public string FixedBitOne
        {
            // Starts as an empty string.
            get { return _fixedBitOne; }
            set { _fixedBitOne = value; }
        }

        /// <summary>
        ///    是否使用自定义LED序列 修复后 二位
        /// </summary>
        private string _fixedBitTwo = "";
        /// <summary>
        ///     是否使用自定义LED序列
        /// </summary>
        public string FixedBitTwo
        {
            // Starts as an empty string.
            get { return _fixedBitTwo; }
            set { _fixedBitTwo = value; }
        }
     
        /// <summary>
        /// 连接符
        /// </summary>
        private string _separator = "";
        /// <summary>
        /// 连接符
        /// </summary>
        public string Separator
        {
            // Starts as an empty string.
            get { return _separator; }
            set { _separator = value; }
        }

        /// <summary>
        /// 色度序列字典
        /// </summary>
        private SerializableDictionary<string, ModuleIDInfo> _moduleIdDic = new SerializableDictionary<string,ModuleIDInfo>();
        /// <summary>
        /// 色度序列字典
        /// </summary>
        public SerializableDictionary<string, ModuleIDInfo> ModuleIdDic
        {
            // Starts empty; the constructor adds nothing to it.
            get { return _moduleIdDic; }
            set { _moduleIdDic = value; }
        }

        #endregion
        /// <summary>
        /// 构造函数
        /// </summary>
        public CabinetParasData()
        {
            // Field initializers have already created every dictionary before this body runs, so
            // these Add calls never see a null collection, and each key is added once to a fresh
            // map.
            _cameraSaturationBaseInfos.Add(LEDColorType.R, new CameraSaturationBaseClass("R", "20", "300", "22", "N/A", "分析", "N/A", "300", "300", "20", "20"));
            _cameraSaturationBaseInfos.Add(LEDColorType.G, new CameraSaturationBaseClass("G", "20", "300", "22", "N/A", "分析", "N/A", "300", "300", "20", "20"));
            _cameraSaturationBaseInfos.Add(LEDColorType.B, new CameraSaturationBaseClass("B", "20", "300", "22", "N/A", "分析", "N/A", "300", "300", "20", "20"));

            // The three numeric arguments per colour come as given and are not derived from other
            // fields.
            _ledCIE.Add(LEDColorType.R, new MonoChroma(LEDColorType.R, 902, 0.69, 0.3));
            _ledCIE.Add(LEDColorType.G, new MonoChroma(LEDColorType.G, 1990, 0.17, 0.74));
            _ledCIE.Add(LEDColorType.B, new MonoChroma(LEDColorType.B, 327, 0.13, 0.08));
            // 50 is the same for every colour.
            _ledMeasLum.Add(LEDColorType.R, 50);
            _ledMeasLum.Add(LEDColorType.G, 50);
            _ledMeasLum.Add(LEDColorType.B, 50);


            // Label keys map to the three virtual modes; adding a mode here makes it part of every
            // new instance's lookup table.
            _ledVirtualModeList.Add("实像素", LedVirtualType.TrueScreen);
            _ledVirtualModeList.Add("虚拟模式一", LedVirtualType.VirtualScreen);
            _ledVirtualModeList.Add("虚拟模式二", LedVirtualType.MiddleScreen);

            // Three labelled entries for Low, Middle and High.
            _environmentBackValueList.Add("低", EnvironmentBackValueType.Low);
            _environmentBackValueList.Add("中", EnvironmentBackValueType.Middle);
            _environmentBackValueList.Add("高", EnvironmentBackValueType.High);

            // Four labels, one per LocateDirectionType value, so each key maps to a different
            // direction.
            _locateDirectionList.Add("↘左上到右下", LocateDirectionType.UpleftToDownright);
            _locateDirectionList.Add("↗左下到右上", LocateDirectionType.DownleftToUpright);
            _locateDirectionList.Add("↙右上到左下", LocateDirectionType.UprightToDownleft);
            _locateDirectionList.Add("↖右下到左上", LocateDirectionType.DownrightToUpleft);
            // Unlike _ledCIE, this map also gets a White entry, making four entries in all.
            _ledCIEAim.Add(LEDColorType.R, new MonoChroma(LEDColorType.R, 805.624, 0.687, 0.3));
            _ledCIEAim.Add(LEDColorType.G, new MonoChroma(LEDColorType.G, 1790.6438, 0.173, 0.7306));
            _ledCIEAim.Add(LEDColorType.B, new MonoChroma(LEDColorType.B, 300.832153, 0.133, 0.082));
            _ledCIEAim.Add(LEDColorType.White, new MonoChroma(LEDColorType.White, 2901, 0.313, 0.329));
            
            // Only R, G and B get a sacrifice type.
            _chromaSacrificeTypeDic.Add(LEDColorType.R, ChromaSacrificeType.Low);
            _chromaSacrificeTypeDic.Add(LEDColorType.G, ChromaSacrificeType.Low);
            _chromaSacrificeTypeDic.Add(LEDColorType.B, ChromaSacrificeType.Low);

            // The same 0.1 is set for all four colours, White included.
            _targetLumRatio.Add(LEDColorType.R, 0.1);
            _targetLumRatio.Add(LEDColorType.G, 0.1);
            _targetLumRatio.Add(LEDColorType.B, 0.1);
            _targetLumRatio.Add(LEDColorType.White, 0.1);


            // The same 0.01 is set for all four colours.
            _targetColorRatio.Add(LEDColorType.R, 0.01);
            _targetColorRatio.Add(LEDColorType.G, 0.01);
            _targetColorRatio.Add(LEDColorType.B, 0.01);
            _targetColorRatio.Add(LEDColorType.White, 0.01);

            // Insertion order follows the step sequence from SendParaFile to
            // SaveCainetNameToFlash; each step is both key and value.
            _autoCorrectCmdList.Add( CorrectStepsType.SendParaFile,  CorrectStepsType.SendParaFile);
            _autoCorrectCmdList.Add( CorrectStepsType.AnalyseRLed,  CorrectStepsType.AnalyseRLed);
            _autoCorrectCmdList.Add( CorrectStepsType.AnalyseGLed,  CorrectStepsType.AnalyseGLed);
            _autoCorrectCmdList.Add( CorrectStepsType.AnalyseBLed,  CorrectStepsType.AnalyseBLed);
            _autoCorrectCmdList.Add( CorrectStepsType.CreateCoefs,  CorrectStepsType.CreateCoefs);
            _autoCorrectCmdList.Add( CorrectStepsType.UpLoadCoefs,  CorrectStepsType.UpLoadCoefs);
            _autoCorrectCmdList.Add( CorrectStepsType.SaveToDataBase,  CorrectStepsType.SaveToDataBase);
            _autoCorrectCmdList.Add( CorrectStepsType.SaveToFlash,  CorrectStepsType.SaveToFlash);
            _autoCorrectCmdList.Add( CorrectStepsType.SaveCainetNameToFlash,  CorrectStepsType.SaveCainetNameToFlash);
  
        }
        /// <summary>
        /// 释放
        /// </summary>
        public void Dispose()
        {
            // Only these four references are set to null, and their contents are not cleared; the
            // other collections stay in place, calling Dispose twice just assigns null again, and
            // afterwards the matching properties return null.
            _cameraSaturationBaseInfos = null;
            _ledCIE = null;
            _ledVirtualModeList = null;
            _locateDirectionList = null;
        }
    }
}
