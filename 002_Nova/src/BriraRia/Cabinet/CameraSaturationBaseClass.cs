/*
 * Carries one camera saturation record as strings: color, luminance, exposure times, ISO,
 * aperture, saturation, analysis text, result and image area values. Field initializers and the
 * constructors supply defaults, Clone builds an independent copy, and the static Equals compares a
 * chosen subset of the fields. Because every field is a string, a copy made by Clone can be
 * changed without touching the original.
 */
using System;

namespace BriraRia.Cabinet
{
    /// <summary>
    /// Serializable lets the runtime serializers write an instance, and every field is a string, so
    /// all of them can be written.
    /// </summary>
    [Serializable]
    public class CameraSaturationBaseClass
    {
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

        public string Iso
        {
            get { return _iso; }
            set { _iso = value; }
        }

        public string Color
        {
            get { return _color; }
            set { _color = value; }
        }

        public string Lum
        {
            get { return _lum; }
            set { _lum = value; }
        }

        public string ExposureTime
        {
            get { return _exposureTime; }
            set { _exposureTime = value; }
        }

        public string Aperture
        {
            get { return _aperture; }
            set { _aperture = value; }
        }

        public string Saturation
        {
            get { return _saturation; }
            set { _saturation = value; }
        }

        public string Analyse
        {
            get { return _analysis; }
            set { _analysis = value; }
        }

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

        private string _color;

        private string _lum;

        /// <summary>
        /// Defaults are "300" for the three exposure times, "100" for Iso and "N/A" for Result and
        /// both image area values; the remaining fields start null.
        /// </summary>
        private string _exposureTime = "300";

        private string _aperture;

        private string _saturation;

        private string _analysis;

        private string _result = "N/A";

        private string _iso = "100";

        private string _xExposureTime = "300";
        private string _zExposureTime = "300";
        private string _imageArea = "N/A";
        private string _imageAreaResult = "N/A";
        /// <summary>
        /// 克隆本类对象
        /// </summary>
        /// <returns></returns>
        public CameraSaturationBaseClass Clone()
        {
            // Field initializers run first and the object initializer then overwrites all twelve
            // properties, so the copy matches the source exactly, including any null values.
            return new CameraSaturationBaseClass
                       {
                           Iso = _iso,
                           Color = _color,
                           Lum = _lum,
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

        public CameraSaturationBaseClass()
        {
        }

        /// <summary>
        /// Sets nine fields; Iso, ImageArea and ImageAreaResult are not parameters, so they keep
        /// their defaults of "100", "N/A" and "N/A".
        /// </summary>
        public CameraSaturationBaseClass(string color, string lum, string exposureTime, string aperture,
                                         string saturation, string analysis, string result,string xExposureTime,string zExposureTime)
        {
            _color = color;
            _lum = lum;
            _exposureTime = exposureTime;
            _aperture = aperture;
            _saturation = saturation;
            _analysis = analysis;
            _result = result;
            _xExposureTime = xExposureTime;
            _zExposureTime = zExposureTime;
        }

        /// <summary>
        /// Both arguments must be non-null, because GetType is called on each first. Strings are
        /// compared by value, and Iso, Analyse, ImageArea and ImageAreaResult are not compared, so
        /// two records that differ only in those fields return true.
        /// </summary>
        public static bool Equals(CameraSaturationBaseClass objectOne, CameraSaturationBaseClass objectTwo)
        {
            // 首先比较两个对象的类型, 不一致返回 false

            if (objectOne.GetType() != objectTwo.GetType()) return false;
            if (objectOne.Color != objectTwo.Color) return false;
            if (objectOne.Lum != objectTwo.Lum) return false;
            if (objectOne.ExposureTime != objectTwo.ExposureTime) return false;
            if (objectOne.Aperture != objectTwo.Aperture) return false;
            if (objectOne.Saturation != objectTwo.Saturation) return false;
            if (objectOne.Result != objectTwo.Result) return false;

            if (objectOne.XExposureTime != objectTwo.XExposureTime) return false;
            if (objectOne.ZExposureTime != objectTwo.ZExposureTime) return false;

            return true;
        }
    }
}
