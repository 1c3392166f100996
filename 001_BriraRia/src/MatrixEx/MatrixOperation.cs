/*
 * Gives the matrix arithmetic the colour code needs: Multiply and GetTransportMartrix fill a new
 * Matrix entry by entry, and GetInverseMartrix inverts a square matrix on its own working array.
 * None of them changes its arguments.
 */
using System;

namespace MatrixEx
{
    /// <summary>
    /// Product, transpose and inverse of the matrices in <see cref="Matrix"/>.
    /// </summary>
    public class MatrixOperation
    {
        /// <summary>
        /// The product a × b. The columns of a must equal the rows of b.
        /// </summary>
        public Matrix Multiply(Matrix a, Matrix b)
        {
            if (a.Cols != b.Rows)
            {
                throw new ArgumentException("The columns of the first matrix must equal the rows of the second.");
            }
            // An r×n matrix times an n×c matrix gives an r×c result, so two 3x3 matrices give a
            // 3x3 matrix.
            Matrix result = new Matrix(a.Rows, b.Cols);
            for (int i = 0; i < a.Rows; i++)
            {
                for (int j = 0; j < b.Cols; j++)
                {
                    double sum = 0;
                    for (int k = 0; k < a.Cols; k++)
                    {
                        // Entry (i, j) is row i of a dotted with column j of b; for example [1
                        // 2]·[3 4] = 1·3 + 2·4 = 11.
                        sum += a[i, k] * b[k, j];
                    }
                    result[i, j] = sum;
                }
            }
            return result;
        }

        /// <summary>
        /// The transpose of m.
        /// </summary>
        public Matrix GetTransportMartrix(Matrix m)
        {
            Matrix result = new Matrix(m.Cols, m.Rows);
            for (int i = 0; i < m.Rows; i++)
            {
                for (int j = 0; j < m.Cols; j++)
                {
                    result[j, i] = m[i, j];
                }
            }
            return result;
        }

        /// <summary>
        /// The inverse of the square matrix m, by Gauss-Jordan elimination with partial pivoting.
        /// A singular matrix throws InvalidOperationException.
        /// </summary>
        public Matrix GetInverseMartrix(Matrix m)
        {
            int n = m.Rows;
            if (n != m.Cols)
            {
                throw new ArgumentException("Only a square matrix has an inverse.");
            }
            double[,] work = new double[n, 2 * n];
            for (int i = 0; i < n; i++)
            {
                for (int j = 0; j < n; j++)
                {
                    work[i, j] = m[i, j];
                }
                work[i, n + i] = 1;
            }
            for (int col = 0; col < n; col++)
            {
                // Partial pivoting: the row at or below col with the largest magnitude in this
                // column becomes the pivot, so the code does not divide by a tiny number when a
                // larger one is available.
                int pivot = col;
                for (int row = col + 1; row < n; row++)
                {
                    if (Math.Abs(work[row, col]) > Math.Abs(work[pivot, col]))
                    {
                        pivot = row;
                    }
                }
                // If even the best pivot is below 1e-12, no usable row is left for this column.
                if (Math.Abs(work[pivot, col]) < 1e-12)
                {
                    throw new InvalidOperationException("The matrix is singular.");
                }
                if (pivot != col)
                {
                    for (int j = 0; j < 2 * n; j++)
                    {
                        double t = work[col, j];
                        work[col, j] = work[pivot, j];
                        work[pivot, j] = t;
                    }
                }
                // Scales the pivot row so that its pivot is 1; for diag(2, 4), row 0 becomes [1 0
                // | 0.5 0].
                double p = work[col, col];
                for (int j = 0; j < 2 * n; j++)
                {
                    work[col, j] /= p;
                }
                for (int row = 0; row < n; row++)
                {
                    if (row == col || work[row, col] == 0)
                    {
                        continue;
                    }
                    double f = work[row, col];
                    for (int j = 0; j < 2 * n; j++)
                    {
                        work[row, j] -= f * work[col, j];
                    }
                }
            }
            Matrix result = new Matrix(n, n);
            for (int i = 0; i < n; i++)
            {
                for (int j = 0; j < n; j++)
                {
                    result[i, j] = work[i, n + j];
                }
            }
            return result;
        }
    }
}
