/*
 * Holds the settings for one cabinet correction run as a flat set of private fields. Each field
 * has a public property whose getter returns the field and whose setter stores the value without
 * checks. The scalar settings cover the control connection, capture geometry, LED layout, cabinet
 * naming and algorithm choices. Keyed collections hold per-colour targets, thresholds and camera
 * data, plus lists that map labels or steps to enum values. Callers read and write the properties
 * directly, so the object is shared mutable state, and a collection getter hands back the live
 * instance rather than a copy. Dispose nulls four of the collections; later reads of them return
 * null.
 */
using System;
using Nova.Diagnostics.ExceptionHandle;
using System.Drawing;
using Nova.Correct.ColorGamut;
using Nova.Correct.Base;
using BriraRia.Cabinet;
using Nova.Correct.Application;
using Nova.Correct.Cabinet.EdgeManager;

namespace BriraRia.Cabinet
{
    /// <summary>
    /// Marks the class for runtime serialization so the whole settings object can be saved and
    /// restored. The field initializer defaults below describe a freshly constructed instance;
    /// values restored from a saved copy take their place.
    /// </summary>
    [Serializable]

    //Core contral board parameter config data save
    public class CabinetParasData:IDisposable
    {
        /// <summary>
        /// 校正类型
        /// </summary>
        private CorrectType _correctType = CorrectType.Cabinet;
        /// <summary>
        /// Defaults to CorrectType.Cabinet. The setter accepts any enum value, including an integer
        /// cast that matches no declared member, because nothing here checks it.
        /// </summary>
        public CorrectType CorrectType
        {
            get
            {
                return _correctType;
            }
            set
            {
                _correctType = value;
            }
        }

        /// <summary>
        /// CR2保存路径
        /// </summary>
        private string _cr2FileSavePath = "";
        /// <summary>
        /// Starts as an empty string rather than null, so string calls on it before the first
        /// assignment do not meet a null reference. A caller can still set it to null, since the
        /// setter stores whatever it is given.
        /// </summary>
        public string Cr2FileSavePath
        {
            get
            {
                return _cr2FileSavePath;
            }
            set
            {
                _cr2FileSavePath = value;
            }
        }

        /// <summary>
        /// 是否保存所有CR2
        /// </summary>
        private bool _isSaveAllCr2File = false;
        /// <summary>
        /// Both this flag and IsSaveToProjectPath start false and are independent. Nothing in this
        /// class ties either flag to Cr2FileSavePath, so setting one does not change the others.
        /// </summary>
        public bool IsSaveAllCr2File
        {
            get
            {
                return _isSaveAllCr2File;
            }
            set
            {
                _isSaveAllCr2File = value;
            }
        }

        /// <summary>
        /// 是否CR2保存至项目
        /// </summary>
        private bool _isSaveToProjectPath = false;
        public bool IsSaveToProjectPath
        {
            get
            {
                return _isSaveToProjectPath;
            }
            set
            {
                _isSaveToProjectPath = value;
            }
        }

        /// <summary>
        /// LCT版本类型
        /// </summary>
        private LCTVerType _lctVer = LCTVerType.LCT;
        /// <summary>
        /// Defaults to LCTVerType.LCT. It is grouped with ControlIP, ControlPort and
        /// LCTConfigFileName, which each keep their own value whatever version is chosen.
        /// </summary>
        public LCTVerType LCTVer
        {
            get
            {
                return _lctVer;
            }
            set
            {
                _lctVer = value;
            }
        }

        /// <summary>
        /// Defaults to the loopback address, so an unconfigured instance points at the local
        /// machine. It is stored as a plain string and never parsed or validated here.
        /// </summary>
        private string _controlIP = "127.0.0.1";
        /// <summary>
        /// LCT软件对应的IP地址
        /// </summary>
        public string ControlIP
        {
            get
            {
                return _controlIP;
            }
            set
            {
                _controlIP = value;
            }
        }

        /// <summary>
        /// Defaults to 8080. Being an int, the setter also accepts negatives and values above
        /// 65535; nothing here limits it to the valid port range.
        /// </summary>
        private int _controlPort = 8080;
        /// <summary>
        /// LCT软件对应的IP地址对应的端口号
        /// </summary>
        public int ControlPort
        {
            get
            {
                return _controlPort;
            }
            set
            {
                _controlPort = value;
            }
        }

        /// <summary>
        /// Has no initializer, so it is null until set, unlike Cr2FileSavePath and CabinetLastID,
        /// which start as empty strings. Callers should check for null before using it as a path.
        /// </summary>
        private string _lctConfigFileName;
        /// <summary>
        /// LCT专用系统配置文件
        /// </summary>
        public string LCTConfigFileName
        {
            get
            {
                return _lctConfigFileName;
            }
            set
            {
                _lctConfigFileName = value;
            }
        }

        /// <summary>
        /// Each instance gets its own LedZoneInfo, and the getter returns that same object, so
        /// edits made through CurrentZone persist in this settings object. The setter may replace
        /// it with another instance or with null.
        /// </summary>
        private LedZoneInfo _currentZone = new LedZoneInfo();
        /// <summary>
        /// 当前屏体的LCT3.0的分区名字信息
        /// </summary>
        public LedZoneInfo CurrentZone
        {
            get
            {
                return _currentZone;
            }
            set
            {
                _currentZone = value;
            }
        }

        /// <summary>
        /// PixelCol and PixelRow both start at 1 rather than 0. No check keeps them positive after
        /// a caller assigns them.
        /// </summary>
        private int _pixelCol = 1;
        /// <summary>
        /// 屏体的水平分辨率
        /// </summary>
        public int PixelCol
        {
            get
            {
                return _pixelCol;
            }
            set
            {
                _pixelCol = value;
            }
        }

        private int _pixelRow = 1;
        /// <summary>
        /// 屏体的垂直分辨率
        /// </summary>
        public int PixelRow
        {
            get
            {
                return _pixelRow;
            }
            set
            {
                _pixelRow = value;
            }
        }


        /// <summary>
        /// 不规则屏用。 
        /// </summary>
        private bool _isMoudleSizeSame = true;
        /// <summary>
        /// Defaults to true. The two fields below, ledMoudleWidth and ledMoubleHeight, have no
        /// initializer, so both read 0 until something assigns them.
        /// </summary>
        public bool IsMoudleSizeSame
        {
            get
            {
                return _isMoudleSizeSame;
            }
            set
            {
                _isMoudleSizeSame = value;
            }
        }
        /// <summary>
        /// 用去调整分割线，鼠标拖拉时显示像素个数
        /// </summary>
        private int ledMoudleWidth;
        /// <summary>
        /// 用去调整分割线，鼠标拖拉时显示像素个数
        /// </summary>
        public int LedMoudleWidth
        {
            get { return ledMoudleWidth; }
            set { ledMoudleWidth = value; }
        }
        /// <summary>
        /// 用去调整分割线，鼠标拖拉时显示像素个数
        /// </summary>
        private int ledMoubleHeight;
        /// <summary>
        /// 用去调整分割线，鼠标拖拉时显示像素个数
        /// </summary>
        public int LedMoubleHeight
        {
            get { return ledMoubleHeight; }
            set { ledMoubleHeight = value; }
        }


        /// <summary>
        /// 保存MRV0或者界面上修改值或界面切换区域后的值
        /// </summary>
        private SerializableDictionary<string, string> _mrvConfigFile = new SerializableDictionary<string, string>();
        /// <summary>
        /// MrvConfigFile starts with no entries and maps string keys to string values.
        /// MrvBaseConfigFile below is a separate instance, so filling or clearing one leaves the
        /// other untouched.
        /// </summary>
        public SerializableDictionary<string, string> MrvConfigFile
        {
            get
            {
                return _mrvConfigFile;
            }
            set
            {
                _mrvConfigFile = value;
            }
        }

        private SerializableDictionary<string, string> _mrvBaseConfigFile = new SerializableDictionary<string, string>();
        /// <summary>
        /// 保存底灰校正用到的MRV
        /// </summary>
        public SerializableDictionary<string, string> MrvBaseConfigFile
        {
            get
            {
                return _mrvBaseConfigFile;
            }
            set
            {
                _mrvBaseConfigFile = value;
            }
        }



        /// <summary>
        /// 相机饱和度测试的数据
        /// </summary>
        private SerializableDictionary<LEDColorType, CameraSaturationBaseClass> _cameraSaturationBaseInfos = new SerializableDictionary<LEDColorType, CameraSaturationBaseClass>
        {
            { LEDColorType.Red,new CameraSaturationBaseClass("R","20","300","22","N/A","分析","N/A","300","300")},
            { LEDColorType.Green,new CameraSaturationBaseClass("G","20","300","22","N/A","分析","N/A","300","300")},
            { LEDColorType.Blue,new CameraSaturationBaseClass("B","20","300","22","N/A","分析","N/A","300","300")}
        };
        /// <summary>
        /// Starts with three entries, Red, Green and Blue. Each is a CameraSaturationBaseClass
        /// built from nine string arguments, with the first argument naming the colour. There is no
        /// White entry, so a White lookup finds nothing. Dispose sets this field to null.
        /// </summary>
        public SerializableDictionary<LEDColorType, CameraSaturationBaseClass> CameraSaturationBaseInfos
        {
            get
            {
                return _cameraSaturationBaseInfos;
            }
            set
            {
                _cameraSaturationBaseInfos = value;
            }
        }


        /// <summary>
        /// 分析饱和度用的数据
        /// </summary>
        private SerializableDictionary<LEDColorType, CameraSaturationBaseClass> _analyzeSaturationBaseInfos = new SerializableDictionary<LEDColorType, CameraSaturationBaseClass>
        {
        };
        /// <summary>
        /// Uses the same key and value types as CameraSaturationBaseInfos but starts with no
        /// entries at all. Any colour must be added before it can be looked up.
        /// </summary>
        public SerializableDictionary<LEDColorType, CameraSaturationBaseClass> AnalyzeSaturationBaseInfos
        {
            get
            {
                return _analyzeSaturationBaseInfos;
            }
            set
            {
                _analyzeSaturationBaseInfos = value;
            }
        }


        /// <summary>
        /// 是否需要相机保网和
        /// </summary>
        private bool _isAnalyzeSaturation = false;
        /// <summary>
        /// Defaults to false. The two unit sizes below, AnalyzeSaturationUintCol and
        /// AnalyzeSaturationUintRow, keep their values whether or not this flag is set.
        /// </summary>
        public bool IsAnalyzeSaturation
        {
            get
            {
                return _isAnalyzeSaturation;
            }
            set
            {
                _isAnalyzeSaturation = value;
            }
        }

        /// <summary>
        /// 分析饱和度的宽度
        /// </summary>
        private int _analyzeSaturationUintCol = 1;
        /// <summary>
        /// AnalyzeSaturationUintCol and AnalyzeSaturationUintRow both start at 1. Their setters
        /// accept zero or negative values without complaint.
        /// </summary>
        public int AnalyzeSaturationUintCol
        {
            get
            {
                return _analyzeSaturationUintCol;
            }
            set
            {
                _analyzeSaturationUintCol = value;
            }
        }

        /// <summary>
        /// 分析饱和度的高度
        /// </summary>
        private int _analyzeSaturationUintRow = 1;
        public int AnalyzeSaturationUintRow
        {
            get
            {
                return _analyzeSaturationUintRow;
            }
            set
            {
                _analyzeSaturationUintRow = value;
            }
        }

        //Red,Green,Blue
        /// <summary>
        /// 单色坐标
        /// </summary>
        private SerializableDictionary<LEDColorType, MonoChroma> _ledCIE = new SerializableDictionary<LEDColorType, MonoChroma>
        {
            { LEDColorType.Red,new MonoChroma(LEDColorType.Red, 902, 0.69, 0.3) },
            { LEDColorType.Green,new MonoChroma(LEDColorType.Green, 1990, 0.17, 0.74) },
            { LEDColorType.Blue,new MonoChroma(LEDColorType.Blue, 327, 0.13, 0.08) }
            
        };
        /// <summary>
        /// Holds Red, Green and Blue only, while LedCIEAim also holds White. Each MonoChroma is
        /// built with the same colour as its key, so keep key and colour in step when editing
        /// entries. Dispose sets this field to null, after which LedCIE[LEDColorType.Red] throws.
        /// </summary>
        public SerializableDictionary<LEDColorType, MonoChroma> LedCIE
        {
            get
            {
                return _ledCIE;
            }
            set
            {
                _ledCIE = value;
            }
        }

        /// <summary>
        /// 单色亮度
        /// </summary>
        private SerializableDictionary<LEDColorType, int> _ledMeasLum = new SerializableDictionary<LEDColorType, int>
        {
            { LEDColorType.Red,50 },
            { LEDColorType.Green,50 },
            { LEDColorType.Blue,50 }
        };
        /// <summary>
        /// Starts with the int value 50 for each of Red, Green and Blue, with no White entry. Being
        /// int, only whole numbers can be stored.
        /// </summary>
        public SerializableDictionary<LEDColorType, int> LedMeasLum
        {
            get
            {
                return _ledMeasLum;
            }
            set
            {
                _ledMeasLum = value;
            }
        }



        /// <summary>
        /// 互色度用
        /// </summary>
        private bool isCarryColorimeter = false;
        /// <summary>
        /// 是否带色度计
        /// </summary>
        public bool IsCarryColorimeter
        {
            get { return isCarryColorimeter; }
            set { isCarryColorimeter = value; }
        }

       

        /// <summary>
        /// LED间距
        /// </summary>
        private double _ledInterval = 20;
        /// <summary>
        /// LedInterval defaults to 20 and CabinetCorrectDistance below defaults to 15. Both are
        /// doubles and neither has a range check.
        /// </summary>
        public double LedInterval
        {
            get
            {
                return _ledInterval;
            }
            set
            {
                _ledInterval = value;
            }
        }

        /// <summary>
        /// 屏体相机拍摄距离
        /// </summary>
        private double _cabinetCorrectDistance = 15;
        public double CabinetCorrectDistance
        {
            get
            {
                return _cabinetCorrectDistance;
            }
            set
            {
                _cabinetCorrectDistance = value;
            }
        }

        /// <summary>
        /// 屏下位角度
        /// </summary>
        private int _ledDownAngle = 0;
        /// <summary>
        /// Defaults to 0. It is an int, so only whole-number angles can be held.
        /// </summary>
        public int LedDownAngle
        {
            get
            {
                return _ledDownAngle;
            }
            set
            {
                _ledDownAngle = value;
            }
        }



        /// <summary>
        /// 屏体弧度
        /// </summary>
        private CabArcType _cabinetArc = CabArcType.Plane;
        /// <summary>
        /// Defaults to CabArcType.Plane, while CabinetRaian below holds the angle separately and
        /// defaults to 0. Nothing here keeps the arc type and the angle consistent with each other.
        /// </summary>
        public CabArcType CabinetArc
        {
            get
            {
                return _cabinetArc;
            }
            set
            {
                _cabinetArc = value;
            }
        }

        /// <summary>
        /// 屏体弧度角度
        /// </summary>
        private int _cabinetRaian = 0;
        public int CabinetRaian
        {
            get
            {
                return _cabinetRaian;
            }
            set
            {
                _cabinetRaian = value;
            }
        }

        /// <summary>
        /// 微点数
        /// </summary>
        private int _ledCountInPix = 3;
        /// <summary>
        /// Defaults to 3. It is stored as given, with no lower or upper bound.
        /// </summary>
        public int LedCountInPix
        {
            get
            {
                return _ledCountInPix;
            }
            set
            {
                _ledCountInPix = value;
            }
        }


        /// <summary>
        /// 虚实列表
        /// </summary>
        private SerializableDictionary<string, LedVirtualType> _ledVirtualModeList = new SerializableDictionary<string, LedVirtualType>
        {            
            {"实像素",LedVirtualType.Normal},
            {"虚拟模式一",LedVirtualType.Virtual1},
            {"虚拟模式二",LedVirtualType.Virtual2}
        };
        /// <summary>
        /// Maps three string keys to Normal, Virtual1 and Virtual2. The chosen mode is held
        /// separately in LedVirtualMode, which starts at Normal, the value of the first entry.
        /// Nothing here checks that LedVirtualMode is one of the list's values. Dispose sets this
        /// list to null but leaves LedVirtualMode as it is.
        /// </summary>
        public SerializableDictionary<string, LedVirtualType> LedVirtualModeList
        {
            get
            {
                return _ledVirtualModeList;
            }
            set
            {
                _ledVirtualModeList = value;
            }
        }

        /// <summary>
        /// 虚实模式
        /// </summary>
        private LedVirtualType _ledVirtualMode = LedVirtualType.Normal;
        public LedVirtualType LedVirtualMode
        {
            get
            {
                return _ledVirtualMode;
            }
            set
            {
                _ledVirtualMode = value;
            }
        }


        /// <summary>
        /// 屏体报错头信息
        /// </summary>
        private CabinetErrorTitle _cabinetErrorTitle = new CabinetErrorTitle();
        /// <summary>
        /// Each instance gets its own CabinetErrorTitle object. The getter returns that object, so
        /// changes made through it are kept here.
        /// </summary>
        public CabinetErrorTitle CabinetErrorTitle
        {
            get
            {
                return _cabinetErrorTitle;
            }
            set
            {
                _cabinetErrorTitle = value;
            }
        }


        /// <summary>
        /// 方式类型
        /// </summary>
        private SoundPlayType _soundPlayType = SoundPlayType.Normal;
        /// <summary>
        /// Defaults to SoundPlayType.Normal.
        /// </summary>
        public SoundPlayType SoundPlayType
        {
            get
            {
                return _soundPlayType;
            }
            set
            {
                _soundPlayType = value;
            }
        }


        /// <summary>
        /// 环境背景亮值配置
        /// </summary>
        private SerializableDictionary<string, EnvironmentBackValueType> _environmentBackValueList = new SerializableDictionary<string, EnvironmentBackValueType>
        {
            { "低",EnvironmentBackValueType.Low },
            { "中",EnvironmentBackValueType.Middle },
            { "高",EnvironmentBackValueType.High }
        };
        /// <summary>
        /// Maps three string keys to Low, Middle and High. The selected value,
        /// EnvironmentBackValue, defaults to High, the value of the last entry, and is stored
        /// independently of this list.
        /// </summary>
        public SerializableDictionary<string, EnvironmentBackValueType> EnvironmentBackValueList
        {
            get
            {
                return _environmentBackValueList;
            }
            set
            {
                _environmentBackValueList = value;
            }
        }

        /// <summary>
        /// 环境背值
        /// </summary>
        private EnvironmentBackValueType _environmentBackValue = EnvironmentBackValueType.High;
        public EnvironmentBackValueType EnvironmentBackValue
        {
            get
            {
                return _environmentBackValue;
            }
            set
            {
                _environmentBackValue = value;
            }
        }


        /// <summary>
        /// 模宽比
        /// </summary>
        private double _modWidthRatio = 0.8;
        /// <summary>
        /// ModWidthRatio and ModHeightRatio both default to 0.8 and are doubles with no range
        /// check.
        /// </summary>
        public double ModWidthRatio
        {
            get
            {
                return _modWidthRatio;
            }
            set
            {
                _modWidthRatio = value;
            }
        }

        /// <summary>
        /// 模高比
        /// </summary>
        private double _modHeightRatio = 0.8;
        public double ModHeightRatio
        {
            get
            {
                return _modHeightRatio;
            }
            set
            {
                _modHeightRatio = value;
            }
        }

        /// <summary>
        /// 定位方向类型
        /// </summary>
        private SerializableDictionary<string, LocateDirectionType> _locateDirectionList = new SerializableDictionary<string, LocateDirectionType>
        {

            {"↘左上到右下",LocateDirectionType.From_NW_To_SE},
            {"↗左下到右上",LocateDirectionType.From_SW_To_NE},
            {"↙右上到左下",LocateDirectionType.From_NE_To_SW},
            {"↖右下到左上",LocateDirectionType.From_SE_To_NW}
        };
        /// <summary>
        /// Maps four string keys to the four LocateDirectionType values. LocateDirection defaults
        /// to From_NW_To_SE, the value of the first entry. Dispose nulls this list but keeps
        /// LocateDirection.
        /// </summary>
        public SerializableDictionary<string, LocateDirectionType> LocateDirectionList
        {
            get
            {
                return _locateDirectionList;
            }
            set
            {
                _locateDirectionList = value;
            }
        }

        /// <summary>
        /// 定位方向类型
        /// </summary>
        private LocateDirectionType _locateDirection = LocateDirectionType.From_NW_To_SE;
        public LocateDirectionType LocateDirection
        {
            get
            {
                return _locateDirection;
            }
            set
            {
                _locateDirection = value;
            }
        }

        /// <summary>
        /// 找不到标志线后允许坏LED占的比例
        /// </summary>
        private int _deadLedRatio = 10;
        /// <summary>
        /// Defaults to 10. Being int, it holds only whole numbers, with no bound enforced.
        /// </summary>
        public int DeadLedRatio
        {
            get
            {
                return _deadLedRatio;
            }
            set
            {
                _deadLedRatio = value;
            }
        }

        /// <summary>
        /// R\G\B的光谱方式
        /// [0]=0,主波长, =1,峰值波长
        /// </summary>
        private int[] _rgbSpectrumMode = { 1, 1, 1 };
        /// <summary>
        /// The getter returns the array itself, so writing RGBSpectrumMode[2] = 0 changes blue's
        /// mode in this object. The default {1, 1, 1} gives index 0 red, 1 green and 2 blue, all
        /// set to 1. The setter accepts an array of any length, so code reading index 2 needs at
        /// least three elements.
        /// </summary>
        public int[] RGBSpectrumMode
        {
            get
            {
                return _rgbSpectrumMode;
            }
            set
            {
                _rgbSpectrumMode = value;
            }
        }

        /// <summary>
        /// 表示存到flash的方式
        /// </summary>
        private SaveModuleFlashMode _saveModuleFlashMode = SaveModuleFlashMode.ByPixel;
        /// <summary>
        /// Defaults to SaveModuleFlashMode.ByPixel.
        /// </summary>
        public SaveModuleFlashMode SaveModuleFlashMode
        {
            get
            {
                return _saveModuleFlashMode;
            }
            set
            {
                _saveModuleFlashMode = value;
            }
        }

        #region 箱体苗条修正模式
        /// <summary>
        /// EdgeRatioMode defaults to Default. EdgeRatioInfo below is a separate object created per
        /// instance, and switching the mode does not reset it.
        /// </summary>
        private EdgeRatioMode _edgeRatioMode = EdgeRatioMode.Default;
        public EdgeRatioMode EdgeRatioMode
        {
            get
            {
                return _edgeRatioMode;
            }
            set
            {
                _edgeRatioMode = value;
            }
        }
        /// <summary>
        /// 比例
        /// </summary>
        private EdgeRatioInfo _edgeRatioInfo = new EdgeRatioInfo();
        public EdgeRatioInfo EdgeRatioInfo
        {
            get
            {
                return _edgeRatioInfo;
            }
            set
            {
                _edgeRatioInfo = value;
            }
        }

        #endregion

        /// <summary>
        /// 标记是否逐点发送rgb图片
        /// </summary>
        private bool _useGaugeOnebyOne = false;
        /// <summary>
        /// Defaults to false.
        /// </summary>
        public bool UseGaugeOnebyOne
        {
            get
            {
                return _useGaugeOnebyOne;
            }
            set
            {
                _useGaugeOnebyOne = value;
            }
        }


        /// <summary>
        /// 标记校正出来的底色
        /// </summary>
        private Color _correctedColor = Color.White;
        /// <summary>
        /// Defaults to Color.White. Color is a value type, so the setter stores a copy, and later
        /// changes to the caller's variable do not reach this field.
        /// </summary>
        public Color CorrectedColor
        {
            get
            {
                return _correctedColor;
            }
            set
            {
                _correctedColor = value;
            }
        }

        private bool _isAutoCabinetName = false;
        /// <summary>
        /// The automatic naming settings start as follows: this flag false, prefix "A-",
        /// AutoCabinetNameNumeric 2, start number 1, and IsUseAutoStartAutoNumberic false. This
        /// class only stores them; nothing here combines them into a name.
        /// </summary>
        public bool IsAutoCabinetName
        {
            get
            {
                return _isAutoCabinetName;
            }
            set
            {
                _isAutoCabinetName = value;
            }
        }
        private string _autoCabinetNameFixation = "A-";
        public string AutoCabinetNameFixation
        {
            get
            {
                return _autoCabinetNameFixation;
            }
            set
            {
                _autoCabinetNameFixation = value;
            }
        }
        private int _autoCabinetNameNumeric = 2;
        public int AutoCabinetNameNumeric
        {
            get
            {
                return _autoCabinetNameNumeric;
            }
            set
            {
                _autoCabinetNameNumeric = value;
            }
        }
        private int _autoCabinetNameStartNumberic = 1;
        public int AutoCabinetNameStartNumberic
        {
            get
            {
                return _autoCabinetNameStartNumberic;
            }
            set
            {
                _autoCabinetNameStartNumberic = value;
            }
        }

        private bool _isUseAutoStartAutoNumberic = false;
        public bool IsUseAutoStartAutoNumberic
        {
            get
            {
                return _isUseAutoStartAutoNumberic;
            }
            set
            {
                _isUseAutoStartAutoNumberic = value;
            }
        }

        /// <summary>
        /// 标记是否是色差算法还是亮度差算法
        /// </summary>
        private bool _bChromaMode = true;
        /// <summary>
        /// The property name IsChromaMode differs from its field _bChromaMode. The default is true.
        /// </summary>
        public bool IsChromaMode
        {
            get
            {
                return _bChromaMode;
            }
            set
            {
                _bChromaMode = value;
            }
        }

        /// <summary>
        /// 30k下工厂目标坐标
        /// </summary>
        private SerializableDictionary<LEDColorType, MonoChroma> _ledCIEAim = new SerializableDictionary<LEDColorType, MonoChroma>
        {
            { LEDColorType.Red,new MonoChroma(LEDColorType.Red, 805.624, 0.687, 0.300) },
            { LEDColorType.Green,new MonoChroma(LEDColorType.Green, 1790.6438, 0.173, 0.7306) },
            { LEDColorType.Blue,new MonoChroma(LEDColorType.Blue, 300.832153, 0.133, 0.082) },
            { LEDColorType.White,new MonoChroma(LEDColorType.White, 2901, 0.313, 0.329) }
        };
        /// <summary>
        /// Holds four entries, including White, which has no counterpart in LedCIE. Code pairing
        /// the two dictionaries by key therefore finds White only here. Dispose does not clear this
        /// dictionary.
        /// </summary>
        public SerializableDictionary<LEDColorType, MonoChroma> LedCIEAim
        {
            get
            {
                return _ledCIEAim;
            }
            set
            {
                _ledCIEAim = value;
            }
        }

        /// <summary>
        /// 底灰校正，色饱和度算法，每个颜色对应的工厂坐标
        /// </summary>
        private SerializableDictionary<LEDColorType, MonoChroma> _ledBaseCIEAim = new SerializableDictionary<LEDColorType, MonoChroma>();
        /// <summary>
        /// Starts with no entries and is separate from LedCIEAim, so no targets are shared between
        /// the two until some are added.
        /// </summary>
        public SerializableDictionary<LEDColorType, MonoChroma> LedBaseCIEAim
        {
            get
            {
                return _ledBaseCIEAim;
            }
            set
            {
                _ledBaseCIEAim = value;
            }
        }
        private CorrectTargetMode _correctBaseTargetMode = CorrectTargetMode.NormalChroma;
        /// <summary>
        /// CorrectBaseTargetMode and CorrectTargetMode share the same enum and the same
        /// NormalChroma default. They are separate fields, so changing one leaves the other as it
        /// was.
        /// </summary>
        public CorrectTargetMode CorrectBaseTargetMode
        {
            get
            {
                return _correctBaseTargetMode;
            }
            set
            {
                _correctBaseTargetMode = value;
            }
        }

        /// <summary>
        /// 设置设备的工作模式 
        /// </summary>
        private CorrectCabinetMode _correctBaseCabinetMode = CorrectCabinetMode.UseNormalCCD;
        /// <summary>
        /// CorrectBaseCabinetMode and CorrectCabinetMode both default to UseNormalCCD and are
        /// independent of each other.
        /// </summary>
        public CorrectCabinetMode CorrectBaseCabinetMode
        {
            get
            {
                return _correctBaseCabinetMode;
            }
            set
            {
                _correctBaseCabinetMode = value;
            }
        }
        /// <summary>
        /// 是否更改三刺激值
        /// </summary>
        private bool _blueBaseIsXyChange = false;
        /// <summary>
        /// BlueBaseIsXyChange defaults to false, separate from BlueIsXyChange.
        /// </summary>
        public bool BlueBaseIsXyChange
        {
            get
            {
                return _blueBaseIsXyChange;
            }
            set
            {
                _blueBaseIsXyChange = value;
            }
        }
        /// <summary>
        /// 蓝光坐标更改的比例
        /// </summary>
        private float _blueBaseXyCxRatio;
        /// <summary>
        /// Has no initializer, so it starts at 0f. By contrast, BlueXyCxRatio starts at 0.9f, while
        /// both Cy ratios start at 0.5f.
        /// </summary>
        public float BlueBaseXyCxRatio
        {
            get
            {
                return _blueBaseXyCxRatio;
            }
            set
            {
                _blueBaseXyCxRatio = value;
            }
        }
        /// <summary>
        /// 蓝光坐标更改的比例
        /// </summary>
        private float _blueBaseXyCyRatio = 0.5f;
        public float BlueBaseXyCyRatio
        {
            get
            {
                return _blueBaseXyCyRatio;
            }
            set
            {
                _blueBaseXyCyRatio = value;
            }
        }
        /// <summary>
        /// 底灰校正时亮度损失比例
        /// </summary>
        private SerializableDictionary<LEDColorType, double> _loseLumRatio = new SerializableDictionary<LEDColorType, double>
        {
            
        };
        /// <summary>
        /// Starts with no entries, so every colour must be added before it can be looked up.
        /// </summary>
        public SerializableDictionary<LEDColorType, double> LoseLumRatio
        {
            get
            {
                return _loseLumRatio;
            }
            set
            {
                _loseLumRatio = value;
            }
        }

        /// <summary>
        /// 底灰校正亮度误差收敛点
        /// </summary>
        private SerializableDictionary<LEDColorType, double> _targetLumRatio = new SerializableDictionary<LEDColorType, double>
        {
            { LEDColorType.Red,0.1 },
            { LEDColorType.Green,0.1 },
            { LEDColorType.Blue,0.1 },
            { LEDColorType.White,0.1 }
        };
        /// <summary>
        /// Starts with 0.1 for each of Red, Green, Blue and White. TargetColorRatio below uses the
        /// same four keys with 0.01 each.
        /// </summary>
        public SerializableDictionary<LEDColorType, double> TargetLumRatio
        {
            get
            {
                return _targetLumRatio;
            }
            set
            {
                _targetLumRatio = value;
            }
        }
        /// <summary>
        /// 底灰校正色度误差收敛点 ，如果是60补偿
        /// </summary>
        private SerializableDictionary<LEDColorType, double> _targetColorRatio = new SerializableDictionary<LEDColorType, double>
        {
            { LEDColorType.Red,0.01 },
            { LEDColorType.Green,0.01 },
            { LEDColorType.Blue,0.01 },
            { LEDColorType.White,0.01 }
        };
        public SerializableDictionary<LEDColorType, double> TargetColorRatio
        {
            get
            {
                return _targetColorRatio;
            }
            set
            {
                _targetColorRatio = value;
            }
        }
        private string _cabinetLastID="";
        /// <summary>
        /// Starts as an empty string rather than null.
        /// </summary>
        public string CabinetLastID
        {
            get
            {
                return _cabinetLastID;
            }
            set
            {
                _cabinetLastID = value;
            }
        }
        /// <summary>
        /// 配置文件。
        /// </summary>
        private string _configFile;
        /// <summary>
        /// Has no initializer, so it is null until set. It is distinct from LCTConfigFileName, and
        /// the two do not affect each other.
        /// </summary>
        public string ConfigFile
        {
            get
            {
                return _configFile;
            }
            set
            {
                _configFile = value;
            }
        }

        
        /// <summary>
        /// 是否保留缝隙
        /// </summary>
        private bool _isGap=true;
        /// <summary>
        /// Defaults to true.
        /// </summary>
        public bool IsGap
        {
            get
            {
                return _isGap;
            }
            set
            {
                _isGap = value;
            }
        }
        /// <summary>
        /// 自动校正时，过程需要执行的步骤
        /// </summary>
        private SerializableDictionary<CorrectStepsType, CorrectStepsType> _autoCorrectCmdList = new SerializableDictionary<CorrectStepsType, CorrectStepsType>
        {
            { CorrectStepsType.SendParaFile,CorrectStepsType.SendParaFile },
            { CorrectStepsType.AnalyseRLed,CorrectStepsType.AnalyseRLed },
            { CorrectStepsType.AnalyseGLed,CorrectStepsType.AnalyseGLed },
            { CorrectStepsType.AnalyseBLed,CorrectStepsType.AnalyseBLed },
            { CorrectStepsType.CreateCoefs,CorrectStepsType.CreateCoefs },
            { CorrectStepsType.UpLoadCoefs,CorrectStepsType.UpLoadCoefs },
            { CorrectStepsType.SaveToDataBase,CorrectStepsType.SaveToDataBase },
            { CorrectStepsType.SaveToFlash,CorrectStepsType.SaveToFlash },
            { CorrectStepsType.SaveToFactory,CorrectStepsType.SaveToFactory },
            { CorrectStepsType.SaveCainetNameToFlash,CorrectStepsType.SaveCainetNameToFlash }
        };
        /// <summary>
        /// Holds ten entries, and each correction step is mapped to itself. Removing a key drops
        /// that step from the collection, and no ordering is enforced by this class.
        /// </summary>
        public SerializableDictionary<CorrectStepsType, CorrectStepsType> AutoCorrectCmdList
        {
            get
            {
                return _autoCorrectCmdList;
            }
            set
            {
                _autoCorrectCmdList = value;
            }
        }
        /// <summary>
        /// 标记是否重新调整目标点,true,重新调整
        /// </summary>
        private bool _isSettingTarget=false;
        /// <summary>
        /// Defaults to false.
        /// </summary>
        public bool IsSettingTarget
        {
            get
            {
                return _isSettingTarget;
            }
            set
            {
                _isSettingTarget = value;
            }
        }

        private CorrectCabinetMode _correctCabinetMode = CorrectCabinetMode.UseNormalCCD;
        /// <summary>
        /// 设置设备的工作模式 
        /// </summary>
        public CorrectCabinetMode CorrectCabinetMode
        {
            get
            {
                return _correctCabinetMode;
            }
            set
            {
                _correctCabinetMode = value;
            }
        }

        /// <summary>
        /// 测试用。防止参数污染。
        /// </summary>
        private bool _isSetGunCirclePosition=false;
        /// <summary>
        /// IsSetGunCirclePosition defaults to false, and GunCirclePosition below defaults to
        /// CenterPosition. The two are stored independently.
        /// </summary>
        public bool IsSetGunCirclePosition
        {
            get
            {
                return _isSetGunCirclePosition;
            }
            set
            {
                _isSetGunCirclePosition = value;
            }
        }


        /// <summary>
        /// 标记emu的构型，有的摄像头中心和emu中心不在一块。防止参数污染。
        /// </summary>
        private GunCirclePosition _gunCirclePosition=GunCirclePosition.CenterPosition;
        public GunCirclePosition GunCirclePosition
        {
            get
            {
                return _gunCirclePosition;
            }
            set
            {
                _gunCirclePosition = value;
            }
        }

        
        private CorrectTargetMode _correctTargetMode = CorrectTargetMode.NormalChroma;

        public CorrectTargetMode CorrectTargetMode
        {
            get { return _correctTargetMode; }
            set { _correctTargetMode = value; }
        }

        /// <summary>
        /// Defaults to true. The ColorTemperature object further down is kept whatever this flag
        /// holds.
        /// </summary>
        private bool _isKeepColorTemperature=true;
        public bool IsKeepColorTemperature
        {
            get
            {
                return _isKeepColorTemperature;
            }
            set
            {
                _isKeepColorTemperature = value;
            }
        }

        /// <summary>
        /// 饱和度算法，要求的色饱和度增益
        /// </summary>
        private SerializableDictionary<LEDColorType, ChromaSacrificeType> _chromaSacrificeTypeDic = new SerializableDictionary<LEDColorType, ChromaSacrificeType>
        {
            { LEDColorType.Red,ChromaSacrificeType.Low },
            { LEDColorType.Green,ChromaSacrificeType.Low },
            { LEDColorType.Blue,ChromaSacrificeType.Low }
        };
        /// <summary>
        /// Maps Red, Green and Blue to ChromaSacrificeType.Low, with no White entry.
        /// </summary>
        public SerializableDictionary<LEDColorType, ChromaSacrificeType> ChromaSacrificeTypeDic
        {
            get
            {
                return _chromaSacrificeTypeDic;
            }
            set
            {
                _chromaSacrificeTypeDic = value;
            }
        }

        /// <summary>
        /// 色温信息
        /// </summary>
        private ColorTemperature _colorTemperature = new ColorTemperature();
        public ColorTemperature ColorTemperature
        {
            get
            {
                return _colorTemperature;
            }
            set
            {
                _colorTemperature = value;
            }
        }

        /// <summary>
        /// LCT导入校正结果后创建的一些内容
        /// </summary>
        private LCTImportInfo _lCTImportInfo = new LCTImportInfo();
        /// <summary>
        /// Each instance gets its own LCTImportInfo object, and the getter returns that shared
        /// reference.
        /// </summary>
        public LCTImportInfo LCTImportInfo
        {
            get
            {
                return _lCTImportInfo;
            }
            set
            {
                _lCTImportInfo = value;
            }
        }

        /// <summary>
        /// Defaults to false and is independent of BlueBaseIsXyChange.
        /// </summary>
        private bool _blueIsXyChange=false;
       /// <summary>
        /// 是否更改三刺激值
        /// </summary>
        public bool BlueIsXyChange
        {
            get { return _blueIsXyChange; }
            set { _blueIsXyChange = value; }
        }

        /// <summary>
        /// BlueXyCxRatio starts at 0.9f and BlueXyCyRatio at 0.5f; both are floats with no range
        /// check.
        /// </summary>
        private  float _blueXyCxRatio=0.9f;
        /// <summary>
        /// 蓝光坐标更改的比例
        /// </summary>
        public float BlueXyCxRatio
        {
            get { return _blueXyCxRatio; }
            set { _blueXyCxRatio = value; }
        }
        private  float _blueXyCyRatio=0.5f;
        /// <summary>
        /// 蓝光坐标更改的比例
        /// </summary>
        public float BlueXyCyRatio
        {
            get { return _blueXyCyRatio; }
            set { _blueXyCyRatio = value; }
        }

        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool isRelativeChroma = false;
        /// <summary>
        /// 在计算色差算法上使用相对色域(以K1为100%面积)
        /// </summary>
        public bool IsRelativeChroma
        {
            get { return isRelativeChroma; }
            set { isRelativeChroma = value; }
        }
      
        /// <summary>
        /// Has no access modifier, so it is private, and no initializer, so it starts at 0f. The
        /// same holds for fMeanBlueyProp.
        /// </summary>
        float fMeanBluexProp;

        public float FMeanBluexProp
        {
            get { return fMeanBluexProp; }
            set { fMeanBluexProp = value; }
        }
        float fMeanBlueyProp;

        public float FMeanBlueyProp
        {
            get { return fMeanBlueyProp; }
            set { fMeanBlueyProp = value; }
        }

    
        /// <summary>
        /// 是否需要补偿块间误差: true 需要，false 不需要
        /// 
        /// 补块间误差和补亮度对应
        /// </summary>
        private bool bAmendModuleDifference;
        /// <summary>
        /// Has no initializer, so it defaults to false. BAmendLum below defaults to true.
        /// </summary>
        public bool BAmendModuleDifference
        {

            get { return bAmendModuleDifference; }
            set { bAmendModuleDifference = value; }
        }

        /// <summary>
        /// 补偿亮度，true是补亮度，false是补色度
        /// </summary>
        private bool bAmendLum = true;
        public bool BAmendLum
        {
            get { return bAmendLum; }
            set { bAmendLum = value; }
        }

        /// <summary>
        /// 补偿块间亮度水平方向上的最大值，还有垂直方向上的最大值
        /// </summary>
        private int amendModuleCol=16;
        /// <summary>
        /// AmendModuleCol and AmendMoudleRow both start at 16 and can be set to any int.
        /// </summary>
        public int AmendModuleCol
        {
            get { return amendModuleCol; }
            set { amendModuleCol = value; }
        }
        private int amendMoudleRow=16;

        public int AmendMoudleRow
        {
            get { return amendMoudleRow; }
            set { amendMoudleRow = value; }
        }


        /// <summary>
        /// Sets _cameraSaturationBaseInfos, _ledCIE, _ledVirtualModeList and _locateDirectionList
        /// to null, so their getters return null afterwards and indexing them throws. Every other
        /// field keeps its value. A second call only assigns null again, and the properties'
        /// setters can give these collections new instances after disposal.
        /// </summary>
        public void Dispose()
        {
            _cameraSaturationBaseInfos = null;
            _ledCIE = null;
            _ledVirtualModeList = null;
            _locateDirectionList = null;
        }
    }
}
