/*
 * Holds one set of camera saturation readings, with every value kept as a string and nothing
 * parsed or validated. Field initializers supply defaults, and the full constructor then
 * overwrites the eleven values passed to it. Clone builds a copy through the parameterless
 * constructor plus property setters. The static Equals compares only a subset of the properties.
 */
using System;
namespace BriraRia.Cabinet
{
    /// <summary>
    /// 相机饱和度采集数据基类
    /// </summary>
    [Serializable]
    public class CameraSaturationBaseClass
    {
        /// <summary>
        /// Used by Clone and by object initializers. It leaves every field at the default declared
        /// in the members region, for example ExposureTime "300", Iso "100" and Result "N/A".
        /// </summary>
        public CameraSaturationBaseClass()
        {

        }

        #region 构造函数

        /// <summary>
        /// 相机饱和度数据基类构造函数
        /// </summary>
        /// <param name="color">颜色</param>
        /// <param name="lum">亮度</param>
        /// <param name="exposureTime">曝光时间</param>
        /// <param name="aperture">光圈</param>
        /// <param name="saturation">饱和度</param>
        /// <param name="analysis">解析度</param>
        /// <param name="result">结果</param>
        public CameraSaturationBaseClass(string color, string lum, string exposureTime,string aperture,string saturation,string analysis, string result,string xExposureTime,string zExposureTime,string xLum,string zLum)
        {
            // Field initializers run before this body, so each argument replaces its default even
            // when the argument is null. Iso, ImageArea and ImageAreaResult are not parameters, so
            // they keep "100", "N/A" and "N/A".
            _color = color;
            _lum = lum;
            _exposureTime = exposureTime;
            _aperture = aperture;
            _saturation = saturation;
            _analysis = analysis;
            _result = result;
            _xExposureTime = xExposureTime;
            _zExposureTime = zExposureTime;
            _xlum = xLum;
            _zlum = zLum;
        }
        #endregion

        #region 公用属性
        public string XExposureTime
        {
            get { return _xExposureTime; }
            set { _xExposureTime = value; }
        }
        public string ZExposureTime
        {
            get { return _zExposureTime; }
            set { _zExposureTime = value; }
        }
        /// <summary>
        /// ISO
        /// </summary>
        public string Iso
        {
            get { return _iso; }
            set { _iso = value; }
        }
        /// <summary>
        /// 色坐标
        /// </summary>
        public string Color
        {
            get { return _color; }
            set { _color = value; }
        }

        /// <summary>
        /// 开窗亮度
        /// </summary>
        public string Lum
        {
            get { return _lum; }
            set { _lum = value; }
        }
        /// <summary>
        /// 开窗红色亮度
        /// </summary>
        public string XLum
        {
            get { return _xlum; }
            set { _xlum = value; }
        }

        /// <summary>
        /// 开窗蓝色亮度
        /// </summary>
        public string ZLum
        {
            get { return _zlum; }
            set { _zlum = value; }
        }

        /// <summary>
        /// 曝光时间
        /// </summary>
        public string ExposureTime
        {
            get { return _exposureTime; }
            set { _exposureTime = value; }
        }
        /// <summary>
        /// 光圈
        /// </summary>
        public string Aperture
        {
            get { return _aperture; }
            set { _aperture = value; }
        }

        /// <summary>
        /// 饱和度
        /// </summary>
        public string Saturation
        {
            get { return _saturation; }
            set{_saturation = value;}
        }
        /// <summary>
        /// 解析度
        /// </summary>
        public string Analyse
        {
            get { return _analysis; }
            set { _analysis = value; }
        }
        /// <summary>
        /// 判断结果
        /// </summary>
        public string Result
        {
            get { return _result; }
            set { _result = value; }
        }
        public string ImageArea
        {
            get { return _imageArea; }
            set { _imageArea = value; }
        }

        public string ImageAreaResult
        {
            get { return _imageAreaResult; }
            set { _imageAreaResult = value; }
        }
        #endregion

        #region 静态函数

        /// <summary>
        /// 克隆
        /// </summary>
        public CameraSaturationBaseClass Clone()
        {
            // Every one of the fourteen backing fields is copied. Because strings are immutable,
            // sharing the references still leaves the copy independent: setting a property on
            // either object never changes the other.
            return new CameraSaturationBaseClass
                       {
                           Iso = _iso,
                           Color = _color,
                           Lum = _lum,
                           XLum = _xlum,
                           ZLum = _zlum,
                           ExposureTime = _exposureTime,
                           Aperture = _aperture,
                           Saturation = _saturation,
                           Analyse = _analysis,
                           Result = _result,
                           ImageArea = _imageArea,
                           ImageAreaResult = _imageAreaResult,
                           XExposureTime = _xExposureTime,
                           ZExposureTime = _zExposureTime
                       };
        }
        /// <summary>
        /// Equals函数用来判断两个基类对象是否相等
        /// </summary>
        public static bool Equals(CameraSaturationBaseClass objectOne, CameraSaturationBaseClass objectTwo)
        {
            //判断两个对象是否是同一个类对象， 如果是的话继续比较，如果不是就返回false
            if (objectOne.GetType() != objectTwo.GetType())
            {
                // Both arguments must be non-null, because GetType is called on each. A
                // derived-class instance compared with a plain CameraSaturationBaseClass therefore
                // returns false even if every compared property matches.
                return false;
            }

            //比较各种属性
            if (objectOne.Color != objectTwo.Color)
            {
                // String != compares content ordinally and case-sensitively. For example, "300"
                // and "300.0" count as different, and null only matches null.
                return false;
            }
            if (objectOne.Lum != objectTwo.Lum)
            {
                return false;
            } 
            if (objectOne.ExposureTime != objectTwo.ExposureTime)
            {
                return false;
            }
            if (objectOne.Aperture != objectTwo.Aperture)
            {
                return false;
            }
            if (objectOne.Saturation != objectTwo.Saturation)
            {
                return false;
            }
            if (objectOne.Result != objectTwo.Result)
            {
                return false;
            }
            if (objectOne.XExposureTime != objectTwo.XExposureTime)
            {
                return false;
            }
            if (objectOne.ZExposureTime != objectTwo.ZExposureTime)
            {
                return false;
            }
            ////如果各属性都相等，那么两个对象就相等
            return true;
        }
        #endregion

        #region 成员
        /// <summary>
        /// These initializers are the values a parameterless-constructed object starts with. All
        /// three exposure times default to "300".
        /// </summary>
        private string _exposureTime = "300";
        private string _result = "N/A";
        private string _iso = "100";
        private string _xExposureTime = "300";
        /// <summary>
        /// Color, Lum, Aperture, Saturation and Analysis have no initializer, so they stay null
        /// unless the full constructor or a setter assigns them. In that case Equals treats two
        /// unset values as equal.
        /// </summary>
        private string _color;
        /// <summary>
        /// XLum and ZLum both start at "20", while Lum has no default of its own.
        /// </summary>
        private string _xlum = "20";
        private string _lum;
        private string _zlum = "20";
        private string _zExposureTime = "300";
        private string _aperture;
        private string _saturation;
        private string _analysis;
        /// <summary>
        /// ImageArea and ImageAreaResult can only be set through their properties, because neither
        /// constructor takes them. Until then they read "N/A", the same default used for Result.
        /// </summary>
        private string _imageArea = "N/A";
        private string _imageAreaResult = "N/A";
        #endregion
    }
}
