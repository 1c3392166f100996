using System;

namespace MatrixEx
{
    /// <summary>
    /// A dense matrix of doubles, indexed [row, column] from zero. Tab_ClearDifference keeps its
    /// 3x3 colour matrices (primaries as rows of X, Y, Z) in it.
    /// </summary>
    public class Matrix
    {
        private readonly double[,] _values;

        public Matrix(int rows, int cols)
        {
            _values = new double[rows, cols];
        }

        public int Rows
        {
            get { return _values.GetLength(0); }
        }

        public int Cols
        {
            get { return _values.GetLength(1); }
        }

        public double this[int row, int col]
        {
            get { return _values[row, col]; }
            set { _values[row, col] = value; }
        }
    }
}
