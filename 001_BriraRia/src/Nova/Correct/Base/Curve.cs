using System;

namespace Nova.Correct.Base
{
    /// <summary>
    /// The luminance curve of a cabinet: a polynomial surface L(x, y) of a chosen degree fitted by
    /// least squares to the per-LED luminance, which holds the slow fall-off across the cabinet
    /// (lens vignetting, viewing angle, supply drop) apart from the LED-to-LED differences. x and
    /// y run from -0.5 to 0.5 across the columns and rows. The coefficients are stored in
    /// CoefLength slots: for degree 0, 1, 2, ... the terms x^d, x^(d-1)·y, ..., y^d; unused slots
    /// are 0.
    /// </summary>
    public class Curve
    {
        /// <summary>Slots of a stored curve: enough for degree 6 (28 terms).</summary>
        public const int CoefLength = 30;

        private double[] _lum;
        private float[] _weights;
        private int _rows;
        private int _cols;
        private int _blockSize = 1;

        public Curve()
        {
            PartitionCols = 1;
            PartitionRows = 1;
        }

        /// <summary>
        /// Whether the luminance is amended by the curve; off, GetBrightRevise makes the curve
        /// flat, so nothing is amended.
        /// </summary>
        public static bool BAmendLum { get; set; } = true;

        /// <summary>
        /// Whether the differences between modules are taken out of the luminance before the
        /// curve is fitted, so that module steps don't bend it.
        /// </summary>
        public static bool BAmendModuleDifference { get; set; }

        /// <summary>Module width and height in pixels.</summary>
        public static int NModuleCol { get; set; }

        public static int NModuleRow { get; set; }

        /// <summary>
        /// The screen column and row of the zone's first pixel, where the module grid is
        /// anchored.
        /// </summary>
        public static int NStartCol { get; set; }

        public static int NStartRow { get; set; }

        /// <summary>The cabinet is fitted as PartitionRows x PartitionCols parts.</summary>
        public int PartitionCols { get; set; }

        public int PartitionRows { get; set; }

        /// <summary>The part that GetCurve fits.</summary>
        public int CurrentPartCol { get; set; }

        public int CurrentPartRow { get; set; }

        public double[] Curve_Coef { get; private set; }

        /// <summary>
        /// Takes the luminance of the cabinet's LEDs (row by row, rows x cols); the fit works on
        /// the means of blockSize x blockSize blocks.
        /// </summary>
        public void Initiate(double[] lum, int rows, int cols, int blockSize)
        {
            Initiate(lum, null, rows, cols, blockSize);
        }

        /// <summary>
        /// As Initiate, with a weight per LED (null: all equal).
        /// </summary>
        public void Initiate(double[] lum, float[] weights, int rows, int cols, int blockSize)
        {
            _rows = rows;
            _cols = cols;
            _blockSize = Math.Max(1, blockSize);
            _weights = weights != null && weights.Length == lum.Length ? weights : null;
            _lum = BAmendModuleDifference && NModuleCol > 0 && NModuleRow > 0 ? LevelModules(lum, rows, cols) : lum;
            Curve_Coef = null;
        }

        /// <summary>
        /// Fits the surface of the given degree to the current part. With fewer blocks than the
        /// degree needs, the degree is lowered.
        /// </summary>
        public void GetCurve(int degrees)
        {
            int rowBeg = _rows * CurrentPartRow / PartitionRows;
            int rowEnd = _rows * (CurrentPartRow + 1) / PartitionRows;
            int colBeg = _cols * CurrentPartCol / PartitionCols;
            int colEnd = _cols * (CurrentPartCol + 1) / PartitionCols;

            int blockRows = (rowEnd - rowBeg + _blockSize - 1) / _blockSize;
            int blockCols = (colEnd - colBeg + _blockSize - 1) / _blockSize;
            double[] xs = new double[blockRows * blockCols];
            double[] ys = new double[xs.Length];
            double[] zs = new double[xs.Length];
            double[] ws = new double[xs.Length];
            int count = 0;
            for (int br = 0; br < blockRows; br++)
            {
                for (int bc = 0; bc < blockCols; bc++)
                {
                    double sum = 0, weight = 0, sumRow = 0, sumCol = 0;
                    for (int r = rowBeg + br * _blockSize; r < Math.Min(rowEnd, rowBeg + (br + 1) * _blockSize); r++)
                    {
                        for (int c = colBeg + bc * _blockSize; c < Math.Min(colEnd, colBeg + (bc + 1) * _blockSize); c++)
                        {
                            double w = _weights == null ? 1 : _weights[r * _cols + c];
                            sum += w * _lum[r * _cols + c];
                            sumRow += w * r;
                            sumCol += w * c;
                            weight += w;
                        }
                    }
                    if (weight <= 0)
                    {
                        continue;
                    }
                    xs[count] = X(sumCol / weight, _cols);
                    ys[count] = X(sumRow / weight, _rows);
                    zs[count] = sum / weight;
                    ws[count] = weight;
                    count++;
                }
            }
            while (degrees > 0 && Terms(degrees) > count)
            {
                degrees--;
            }
            Curve_Coef = new double[CoefLength];
            if (count > 0)
            {
                Array.Copy(Fit(xs, ys, zs, ws, count, degrees), Curve_Coef, Terms(degrees));
            }
        }

        /// <summary>
        /// With BAmendLum off, the fitted curve is made flat at its mean over the cabinet.
        /// </summary>
        public void GetBrightRevise()
        {
            if (BAmendLum || Curve_Coef == null)
            {
                return;
            }
            double[] surface = GetCurve_Data(MaxDegree(Curve_Coef.Length), _rows, _cols, Curve_Coef);
            double mean = 0;
            foreach (double value in surface)
            {
                mean += value;
            }
            Curve_Coef = new double[CoefLength];
            Curve_Coef[0] = surface.Length == 0 ? 0 : mean / surface.Length;
        }

        /// <summary>
        /// The curve's value at each LED of a rows x cols cabinet, row by row, from the terms of
        /// coef up to the given degree.
        /// </summary>
        public double[] GetCurve_Data(int degrees, int rows, int cols, double[] coef)
        {
            degrees = Math.Min(degrees, MaxDegree(coef.Length));
            double[] data = new double[rows * cols];
            double[] terms = new double[Terms(degrees)];
            for (int r = 0; r < rows; r++)
            {
                for (int c = 0; c < cols; c++)
                {
                    FillTerms(X(c, cols), X(r, rows), degrees, terms);
                    double value = 0;
                    for (int t = 0; t < terms.Length; t++)
                    {
                        value += coef[t] * terms[t];
                    }
                    data[r * cols + c] = value;
                }
            }
            return data;
        }

        /// <summary>The highest degree whose terms fit in length slots.</summary>
        internal static int MaxDegree(int length)
        {
            int degree = 0;
            while (Terms(degree + 1) <= length)
            {
                degree++;
            }
            return degree;
        }

        private static int Terms(int degree)
        {
            return (degree + 1) * (degree + 2) / 2;
        }

        private static double X(double index, int count)
        {
            return (index + 0.5) / count - 0.5;
        }

        private static void FillTerms(double x, double y, int degrees, double[] terms)
        {
            int t = 0;
            for (int d = 0; d <= degrees; d++)
            {
                for (int i = d; i >= 0; i--)
                {
                    terms[t++] = Math.Pow(x, i) * Math.Pow(y, d - i);
                }
            }
        }

        /// <summary>
        /// Weighted least squares through the normal equations, solved by Gaussian elimination.
        /// </summary>
        private static double[] Fit(double[] xs, double[] ys, double[] zs, double[] ws, int count, int degrees)
        {
            int n = Terms(degrees);
            double[,] a = new double[n, n + 1];
            double[] terms = new double[n];
            for (int p = 0; p < count; p++)
            {
                FillTerms(xs[p], ys[p], degrees, terms);
                for (int i = 0; i < n; i++)
                {
                    for (int j = 0; j < n; j++)
                    {
                        a[i, j] += ws[p] * terms[i] * terms[j];
                    }
                    a[i, n] += ws[p] * terms[i] * zs[p];
                }
            }
            for (int col = 0; col < n; col++)
            {
                int pivot = col;
                for (int row = col + 1; row < n; row++)
                {
                    if (Math.Abs(a[row, col]) > Math.Abs(a[pivot, col]))
                    {
                        pivot = row;
                    }
                }
                for (int j = 0; j <= n; j++)
                {
                    double t = a[col, j];
                    a[col, j] = a[pivot, j];
                    a[pivot, j] = t;
                }
                if (Math.Abs(a[col, col]) < 1e-300)
                {
                    continue;
                }
                for (int row = 0; row < n; row++)
                {
                    if (row == col)
                    {
                        continue;
                    }
                    double f = a[row, col] / a[col, col];
                    for (int j = col; j <= n; j++)
                    {
                        a[row, j] -= f * a[col, j];
                    }
                }
            }
            double[] result = new double[n];
            for (int i = 0; i < n; i++)
            {
                result[i] = Math.Abs(a[i, i]) < 1e-300 ? 0 : a[i, n] / a[i, i];
            }
            return result;
        }

        /// <summary>
        /// The luminance with each module scaled to the mean of the whole cabinet.
        /// </summary>
        private static double[] LevelModules(double[] lum, int rows, int cols)
        {
            int moduleCols = (NStartCol % NModuleCol + cols + NModuleCol - 1) / NModuleCol;
            int moduleRows = (NStartRow % NModuleRow + rows + NModuleRow - 1) / NModuleRow;
            double[] sums = new double[moduleRows * moduleCols];
            int[] counts = new int[sums.Length];
            double total = 0;
            for (int r = 0; r < rows; r++)
            {
                for (int c = 0; c < cols; c++)
                {
                    int m = Module(r, c, moduleCols);
                    sums[m] += lum[r * cols + c];
                    counts[m]++;
                    total += lum[r * cols + c];
                }
            }
            double mean = lum.Length == 0 ? 0 : total / lum.Length;
            double[] result = new double[lum.Length];
            for (int r = 0; r < rows; r++)
            {
                for (int c = 0; c < cols; c++)
                {
                    int m = Module(r, c, moduleCols);
                    double moduleMean = sums[m] / counts[m];
                    result[r * cols + c] = moduleMean > 0 ? lum[r * cols + c] * mean / moduleMean : lum[r * cols + c];
                }
            }
            return result;
        }

        private static int Module(int row, int col, int moduleCols)
        {
            return ((NStartRow % NModuleRow + row) / NModuleRow) * moduleCols + (NStartCol % NModuleCol + col) / NModuleCol;
        }
    }
}
