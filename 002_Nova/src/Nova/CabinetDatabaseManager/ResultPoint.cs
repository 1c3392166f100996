/*
 * Holds one result point: a cabinet name, a column and row position, and separate red, green and
 * blue error flags, all plain settable properties.
 */
namespace Nova.CabinetDatabaseManager
{
    public class ResultPoint
    {
        private string _cabinetName;
        public string CabinetName
        {
            get { return _cabinetName; }
            set { _cabinetName = value; }
        }

        /// <summary>
        /// Col and Row accept any int; nothing checks their range.
        /// </summary>
        private int _col;
        public int Col
        {
            get { return _col; }
            set { _col = value; }
        }

        private int _row;
        public int Row
        {
            get { return _row; }
            set { _row = value; }
        }

        /// <summary>
        /// The colour flags are independent, so any combination may be set.
        /// </summary>
        private bool _isRedError;
        public bool IsRedError
        {
            get { return _isRedError; }
            set { _isRedError = value; }
        }

        private bool _isGreenError;
        public bool IsGreenError
        {
            get { return _isGreenError; }
            set { _isGreenError = value; }
        }

        private bool _isBlueError;
        public bool IsBlueError
        {
            get { return _isBlueError; }
            set { _isBlueError = value; }
        }

        /// <summary>
        /// Leaves CabinetName null, Col and Row 0 and all flags false.
        /// </summary>
        public ResultPoint()
        {

        }
    }
}
