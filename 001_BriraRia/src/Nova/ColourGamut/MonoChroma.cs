/*
 * Holds one LED primary's color together with its luminance and xy chromaticity, and supports
 * copying and exact field-by-field comparison.
 */
using System;
using System.Xml.Serialization;

namespace Nova.ColourGamut
{
    public class MonoChroma : IDisposable
    {
        private LedColorClass _ledColor = null;
        private double _ledLum = 0.0;
        private double _ledCx = 0.0;
        private double _ledCy = 0.0;

        public LedColorClass LedColor
        {
            get { return _ledColor; }
            set { _ledColor = value; }
        }

        public double LedLum
        {
            get { return _ledLum; }
            set {  _ledLum = value; }
        }

        public double LedCx
        {
            get { return _ledCx; }
            set { _ledCx = value; }
        }

        public double LedCy
        {
            get { return _ledCy; }
            set { _ledCy = value; }
        }

        public MonoChroma(LedColorClass ledColor, double ledLum, double ledCx, double ledCy)
        {
            this._ledColor = ledColor;
            this._ledLum = ledLum;
            this._ledCx = ledCx;
            this._ledCy = ledCy;
        }

        public MonoChroma()
        {
        }

        /// <summary>
        /// A shallow copy: the new object refers to the same LedColorClass instance, so changing
        /// that instance's LedColor affects both copies.
        /// </summary>
        public MonoChroma Clone()
        {
            return new MonoChroma()
            {
                LedColor = this._ledColor,
                _ledLum = this._ledLum,
                LedCx = this._ledCx,
                LedCy = this._ledCy
            };
        }

        /// <summary>
        /// Returns false as soon as the runtime types, the colors (through LedColorClass.Equals) or
        /// any of the three values differ. The doubles are compared exactly, with no tolerance. A
        /// null objectOne, or a null LedColor on it, throws NullReferenceException.
        /// </summary>
        public static bool Equals(MonoChroma objectOne, MonoChroma objectTwo)
        {
            if (objectOne.GetType() != objectTwo.GetType())
            {
                return false;
            }
            if (objectOne.LedColor.Equals(objectTwo.LedColor) == false)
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

        public void Dispose()
        {
        }
    }
}
