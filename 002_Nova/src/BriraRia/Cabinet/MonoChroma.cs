/*
 * Holds one LED color's luminance and chromaticity coordinates Cx and Cy together with its
 * LEDColorType. CopyMonoChrama builds a separate object with the same four values, and the static
 * Equals compares all four.
 */
using System;
using Nova.Correct.Base;

namespace BriraRia.Cabinet
{
    /// <summary>
    /// Serializable, so the four fields are written when an instance is serialized.
    /// </summary>
    [Serializable]
    public class MonoChroma : IDisposable
    {
        private LEDColorType _ledColor;

        public LEDColorType LedColor
        {
            get { return _ledColor; }
            set { _ledColor = value; }
        }

        private double _ledLum;

        public double LedLum
        {
            get { return _ledLum; }
            set { _ledLum = value; }
        }

        private double _ledCx;

        public double LedCx
        {
            get { return _ledCx; }
            set { _ledCx = value; }
        }

        private double _ledCy;

        public double LedCy
        {
            get { return _ledCy; }
            set { _ledCy = value; }
        }

        public MonoChroma(LEDColorType ledColor, double ledLum, double ledCx, double ledCy)
        {
            _ledColor = ledColor;
            _ledLum = ledLum;
            _ledCx = ledCx;
            _ledCy = ledCy;
        }

        public MonoChroma()
        {
        }

        /// <summary>
        /// 复制完成之后，各属性可以独立修改，而不受原对象的影响。
        /// </summary>
        /// <returns></returns>
        public MonoChroma CopyMonoChrama()
        {
            var ledchroma = new MonoChroma();
            ledchroma.LedColor = _ledColor;
            ledchroma.LedCx = _ledCx;
            ledchroma.LedCy = _ledCy;
            ledchroma.LedLum = _ledLum;
            return ledchroma;
        }

        /// <summary>
        /// Both arguments must be non-null, because GetType is called on each. The doubles are
        /// compared exactly, so 0.3127 and 0.31270000001 differ, and a NaN in either object makes
        /// the result false.
        /// </summary>
        public static bool Equals(MonoChroma objectOne, MonoChroma objectTwo)
        {
            // 首先比较两个对象的类型, 不一致返回 false

            if (objectOne.GetType() != objectTwo.GetType()) return false;
            if (objectOne.LedColor != objectTwo.LedColor) return false;
            if (objectOne.LedLum != objectTwo.LedLum) return false;
            if (objectOne.LedCx != objectTwo.LedCx) return false;
            if (objectOne.LedCy != objectTwo.LedCy) return false;

            return true;
        }


        #region IDisposable 成员

        public void Dispose()
        {
        }

        #endregion
    }
}
