/*
 * Holds a cabinet name, a file name, a begin and end pixel column and row, an array of ushort
 * coefficients and a list of points, each as a settable property with no checks.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace Nova.CabinetDatabaseManager
{
    public class AreaCoefInfo
    {
        /// <summary>
        /// Until set, the long fields read as 0 and the strings and the coefficient array read as
        /// null.
        /// </summary>
        private long _begPixCol;
        private long _begPixRow;
        private string _cabinetName;
        private long _endPixCol;
        private long _endPixRow;
        private ushort[] _coefficients;
        private string _fileName;

        /// <summary>
        /// Starts as an empty list, so ResultPoint is non-null until a caller assigns null through
        /// the setter.
        /// </summary>
        private List<Point> _resultPointList = new List<Point>();

        public long BegPixCol
        {
            get { return _begPixCol; }
            set { _begPixCol = value; }
        }

        public long BegPixRow
        {
            get { return _begPixRow; }
            set { _begPixRow = value; }
        }

        public string CabinetName
        {
            get { return _cabinetName; }
            set { _cabinetName = value; }
        }

        public long EndPixCol
        {
            get { return _endPixCol; }
            set { _endPixCol = value; }
        }

        public long EndPixRow
        {
            get { return _endPixRow; }
            set { _endPixRow = value; }
        }

        /// <summary>
        /// The getter and setter pass the array reference itself, so element changes made through
        /// one holder show through every other.
        /// </summary>
        public ushort[] Coefficients
        {
            get { return _coefficients; }
            set { _coefficients = value; }
        }

        public string FileName
        {
            get { return _fileName; }
            set { _fileName = value; }
        }

        /// <summary>
        /// The getter returns the stored list rather than a copy, so callers that add points change
        /// this object's list.
        /// </summary>
        public List<Point> ResultPoint
        {
            get { return _resultPointList; }
            set { _resultPointList = value; }
        }

    }
}
