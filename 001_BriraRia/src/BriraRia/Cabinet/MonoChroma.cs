/*
 * Holds one LED color channel's color type, luminance and chromaticity coordinates as a mutable,
 * serializable record. CopyMonoChrama builds a new instance carrying the same four values, and the
 * static Equals compares two instances value by value.
 */
using System;
using     Nova.Correct.Base;

namespace BriraRia.Cabinet
{
    [Serializable]
    public class MonoChroma : IDisposable
    {
        private LEDColorType _ledColor;
        private double _ledLum;
        private double _ledCx;
        private double _ledCy;

        #region Property Members

        /// <summary>
        /// LED对应的颜色类型
        /// </summary>
        public LEDColorType LedColor
        {
            get { return _ledColor; }
            set { _ledColor = value; }
        }

        /// <summary>
        /// LED的亮度值
        /// </summary>
        public Double LedLum
        {
            get { return _ledLum; }
            set { _ledLum = value; }
        }

        /// <summary>
        /// LED的色度X值
        /// </summary>
        public Double LedCx
        {
            get { return _ledCx; }
            set { _ledCx = value; }
        }

        /// <summary>
        /// LED的色度Y值
        /// </summary>
        public Double LedCy
        {
            get { return _ledCy; }
            set { _ledCy = value; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Stores the four values exactly as given, with no range checks.
        /// </summary>
        public MonoChroma(LEDColorType ledColor, double ledLum, double ledCx, double ledCy)
        {
            _ledColor = ledColor;
            _ledLum = ledLum;
            _ledCx = ledCx;
            _ledCy = ledCy;
        }

        /// <summary>
        /// Leaves the color at its default value and the three doubles at 0; CopyMonoChrama relies
        /// on it before filling the properties in its initializer.
        /// </summary>
        public MonoChroma()
        {
        }

        #endregion

        #region Overriden Members

        public MonoChroma CopyMonoChrama()
        {
            return new MonoChroma
            {
                LedColor = _ledColor,
                LedCx =_ledCx,
                LedCy=_ledCy,
                LedLum=_ledLum
            };
        }

        /// <summary>
        /// Passing null for either argument throws at the GetType call. The doubles are compared
        /// with exact equality, so a difference in the last bit makes the result false, and a NaN
        /// field never matches.
        /// </summary>
        public static bool Equals(MonoChroma objectOne, MonoChroma objectTwo)
        {
            // Instances of different runtime types never compare equal, even when all four values
            // match.
            if (objectOne.GetType() != objectTwo.GetType())
            {
                return false;
            }
            if (objectOne.LedColor != objectTwo.LedColor)
            {
                return false;
            }
            if (objectOne.LedLum != objectTwo.LedLum)
            {
                return false;
            }
            if (objectOne.LedCx != objectTwo.LedCx)
            {
                return false;
            }
            if (objectOne.LedCy != objectTwo.LedCy)
            {
                return false;
            }
            return true;
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// The class holds no resources, so there is nothing to release.
        /// </summary>
        public void Dispose()
        {
        }

        #endregion
    }
}
