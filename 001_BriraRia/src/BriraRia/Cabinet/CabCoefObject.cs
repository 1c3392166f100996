/*
 * Holds one cabinet's correction data: its id, a coefficient array, its pixel rectangle on the
 * screen, dead LED counts per colour and measured CIE XYZ values per colour. The begin and end
 * coordinates read as -1 until the matching pixel size is non-zero, so a position is only reported
 * once a size is set. Dispose drops only the dead LED dictionary.
 */
using System;
using System.Collections.Generic;
using Nova.Correct.Base;
namespace BriraRia.Cabinet
{
    class CabCoefObject : IDisposable
    {
        ushort[] _coefs;
        string _id = "A-1";
        int _beginPixCol;
        int _beginPixRow;
        int _pixCols;
        int _pixRows;
        Dictionary<LEDColorType, int> _deadLedList = new Dictionary<LEDColorType, int>();
        Dictionary<LEDColorType, Nova.Database.CIE_XYZ> _measLvList = new Dictionary<LEDColorType, Nova.Database.CIE_XYZ>();
        /// <summary>
        /// Both constructors seed dead LED counts of 0 for red, green and blue, and MeasLvList
        /// starts empty. This one keeps the id "A-1" and a zero size.
        /// </summary>
        public CabCoefObject()
        {
            _deadLedList.Add(LEDColorType.RED, 0);
            _deadLedList.Add(LEDColorType.GREEN, 0);
            _deadLedList.Add(LEDColorType.BLUE, 0);
        }
        public CabCoefObject(string CabId, int CabPixCols, int CabPixRows)
        {
            _id = CabId;
            _pixCols = CabPixCols;
            _pixRows = CabPixRows;
            _deadLedList.Add(LEDColorType.RED, 0);
            _deadLedList.Add(LEDColorType.GREEN, 0);
            _deadLedList.Add(LEDColorType.BLUE, 0);
        }
        public string ID { get { return _id; } set { _id = value; } }
        public ushort[] Coefs { get { return _coefs; } set { _coefs = value; } }
        /// <summary>
        /// Returns -1 whenever PixCols is 0, even if a begin column was set; the setter stores the
        /// value either way.
        /// </summary>
        public int BeginPixCol
        {
            get
            {
                if (_pixCols == 0)
                {
                    return -1;
                }
                else
                    return _beginPixCol;
            }
            set { _beginPixCol = value; }
        }
        public int BeginPixRow
        {
            get
            {
                if (_pixRows == 0)
                {
                    return -1;
                }
                else
                    return _beginPixRow;
            }
            set { _beginPixRow = value; }
        }
        /// <summary>
        /// Last column covered, inclusive: a begin of 64 with 32 columns gives 95.
        /// </summary>
        public int EndPixCol
        {
            get
            {
                if (_pixCols == 0)
                {
                    return -1;
                }
                return (_beginPixCol + _pixCols - 1);
            }
        }
        public int EndPixRow
        {
            get
            {
                if (_pixRows == 0)
                {
                    return -1;
                }
                return (_beginPixRow + PixRows - 1);
            }
        }
        public int PixCols { get { return _pixCols; } set { _pixCols = value; } }
        public int PixRows { get { return _pixRows; } set { _pixRows = value; } }

        /// <summary>
        /// Assigning replaces the dictionary, so the seeded red, green and blue entries are lost
        /// unless the new dictionary has them.
        /// </summary>
        public Dictionary<LEDColorType, int> DeadLedList
        {
            get { return _deadLedList; }
            set { _deadLedList = value; }
        }
        public Dictionary<LEDColorType, Nova.Database.CIE_XYZ> MeasLvList
        {
            get { return _measLvList; }
            set { _measLvList = value; }
        }

        /// <summary>
        /// Only the dead LED dictionary is cleared; afterwards DeadLedList returns null, while the
        /// coefficients and measurements stay reachable.
        /// </summary>
        public void Dispose()
        {
            _deadLedList = null;
        }

    }
}
