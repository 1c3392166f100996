using System;
using System.Collections.Generic;

namespace Nova.Correct.CorrectProcess
{
    /// <summary>
    /// The computing of a correction: per-LED luminance from the camera's brightness and the
    /// colorimeter's measurement, dead LEDs, the cabinet's edge ratios, edge and seam handling,
    /// and the 3 x 3 coefficients (2048 standing for 1.0) that bring each pixel's red, green
    /// and blue to the target colours.
    /// </summary>
    public static class CoefficientCreator
    {
        /// <summary>The coefficient value standing for 1.0.</summary>
        public const int One = 2048;

        /// <summary>
        /// Per-LED luminance: each LED's camera brightness over the mean brightness of the lit
        /// LEDs, times the luminance the colorimeter measured for the cabinet.
        /// </summary>
        public static double[] ToLuminance(double[] brightness, double measuredLum)
        {
            double sum = 0;
            int lit = 0;
            foreach (double value in brightness)
            {
                if (value > 0)
                {
                    sum += value;
                    lit++;
                }
            }
            double[] lum = new double[brightness.Length];
            if (lit == 0)
            {
                return lum;
            }
            double mean = sum / lit;
            for (int i = 0; i < lum.Length; i++)
            {
                lum[i] = brightness[i] / mean * measuredLum;
            }
            return lum;
        }

        /// <summary>The mean of the LEDs brighter than 0.</summary>
        public static double LitMean(double[] lum)
        {
            double sum = 0;
            int lit = 0;
            foreach (double value in lum)
            {
                if (value > 0)
                {
                    sum += value;
                    lit++;
                }
            }
            return lit == 0 ? 0 : sum / lit;
        }

        /// <summary>
        /// The mean of the lit LEDs within radius (in LEDs) of (centerX, centerY), where the
        /// colorimeter measures the cabinet; the mean of all lit LEDs when the circle holds none.
        /// </summary>
        public static double CircleMean(double[] values, int cols, int centerX, int centerY, int radius)
        {
            double sum = 0;
            int lit = 0;
            for (int i = 0; i < values.Length; i++)
            {
                int dx = i % cols - centerX, dy = i / cols - centerY;
                if (values[i] > 0 && dx * dx + dy * dy <= radius * radius)
                {
                    sum += values[i];
                    lit++;
                }
            }
            return lit == 0 ? LitMean(values) : sum / lit;
        }

        /// <summary>
        /// The LEDs (indexes, row by row) darker than deadRatio times the cabinet's mean.
        /// </summary>
        public static List<int> FindDeadLeds(double[] lum, double deadRatio)
        {
            double mean = LitMean(lum);
            List<int> dead = new List<int>();
            for (int i = 0; i < lum.Length; i++)
            {
                if (lum[i] <= 0 || lum[i] < mean * deadRatio)
                {
                    dead.Add(i);
                }
            }
            return dead;
        }

        /// <summary>
        /// The cabinet's edge ratios: the mean luminance of its top, bottom, left and right
        /// line of LEDs over the mean of the line next to it inside. A cabinet narrower than
        /// three lines gives 1.
        /// </summary>
        public static double[] EdgeRatios(double[] lum, int cols, int rows)
        {
            double top = 1, bottom = 1, left = 1, right = 1;
            if (rows >= 3)
            {
                top = Ratio(RowMean(lum, cols, 0), RowMean(lum, cols, 1));
                bottom = Ratio(RowMean(lum, cols, rows - 1), RowMean(lum, cols, rows - 2));
            }
            if (cols >= 3)
            {
                left = Ratio(ColMean(lum, cols, rows, 0), ColMean(lum, cols, rows, 1));
                right = Ratio(ColMean(lum, cols, rows, cols - 1), ColMean(lum, cols, rows, cols - 2));
            }
            return new double[] { top, bottom, left, right };
        }

        /// <summary>
        /// Divides the measured luminance of the edge lines by the edge divisors (top, bottom,
        /// left, right): what the camera sees of the edges is taken back to what the eye sees,
        /// so the coefficients don't over-correct the seams between cabinets. A divisor of 0 or
        /// less is left out.
        /// </summary>
        public static void ApplyEdgeDivisor(double[] lum, int cols, int rows, double top, double bottom, double left, double right)
        {
            for (int col = 0; col < cols; col++)
            {
                if (top > 0) lum[col] /= top;
                if (bottom > 0) lum[(rows - 1) * cols + col] /= bottom;
            }
            for (int row = 0; row < rows; row++)
            {
                if (left > 0) lum[row * cols] /= left;
                if (right > 0) lum[row * cols + cols - 1] /= right;
            }
        }

        /// <summary>
        /// Takes the overall level of each seam line (the LED lines on both sides of a module
        /// border) back to the level of the line next to it inside the module, so that the
        /// coefficients correct the LEDs of a seam among themselves but not the seam as a line.
        /// Used when the gap (seam) correction is off.
        /// </summary>
        public static void KeepSeamLevel(double[] lum, int cols, int rows, int colInMod, int rowInMod)
        {
            if (colInMod >= 3)
            {
                for (int border = colInMod; border < cols; border += colInMod)
                {
                    ScaleCol(lum, cols, rows, border - 1, Ratio(ColMean(lum, cols, rows, border - 1), ColMean(lum, cols, rows, border - 2)));
                    ScaleCol(lum, cols, rows, border, Ratio(ColMean(lum, cols, rows, border), ColMean(lum, cols, rows, Math.Min(cols - 1, border + 1))));
                }
            }
            if (rowInMod >= 3)
            {
                for (int border = rowInMod; border < rows; border += rowInMod)
                {
                    ScaleRow(lum, cols, border - 1, Ratio(RowMean(lum, cols, border - 1), RowMean(lum, cols, border - 2)));
                    ScaleRow(lum, cols, border, Ratio(RowMean(lum, cols, border), RowMean(lum, cols, Math.Min(rows - 1, border + 1))));
                }
            }
        }

        /// <summary>
        /// The coefficients of a zone (cols x rows, nine per pixel, row by row).
        /// lum[c], cx[c], cy[c] are the per-LED luminance and chromaticity of colour c (0 red,
        /// 1 green, 2 blue); cx or cy of a colour may be null, then stanX, stanY (the cabinet's
        /// measured chromaticity) stand for every LED. aimX, aimY, aimLum are the target colours;
        /// an aim luminance of 0 or less takes the darkest working LED of that colour, so every
        /// pixel can reach it. With chroma false only the luminance is corrected (a diagonal
        /// matrix); with chroma true each pixel's three primaries are mapped onto the target
        /// primaries (C = M^-1 * T, M and T the XYZ columns of the measured and target primaries).
        /// A pixel with a dead LED keeps the identity.
        /// </summary>
        public static ushort[] Create(int cols, int rows, double[][] lum, double[][] cx, double[][] cy,
            double[] stanX, double[] stanY, double[] aimX, double[] aimY, double[] aimLum, bool chroma, ICollection<int> deadLeds)
        {
            int count = cols * rows;
            HashSet<int> dead = new HashSet<int>(deadLeds ?? new int[0]);
            double[] targetLum = new double[3];
            for (int c = 0; c < 3; c++)
            {
                targetLum[c] = aimLum[c];
                if (!(targetLum[c] > 0))
                {
                    targetLum[c] = double.MaxValue;
                    for (int i = 0; i < count; i++)
                    {
                        if (!dead.Contains(i) && lum[c][i] > 0)
                        {
                            targetLum[c] = Math.Min(targetLum[c], lum[c][i]);
                        }
                    }
                    if (targetLum[c] == double.MaxValue) targetLum[c] = 0;
                }
            }

            double[,] target = new double[3, 3];
            for (int c = 0; c < 3; c++)
            {
                double x = aimX[c] > 0 ? aimX[c] : stanX[c];
                double y = aimY[c] > 0 ? aimY[c] : stanY[c];
                SetColumn(target, c, x, y, targetLum[c]);
            }

            ushort[] coefs = new ushort[count * 9];
            for (int i = 0; i < count; i++)
            {
                double[,] matrix = new double[3, 3];
                bool usable = !dead.Contains(i);
                for (int c = 0; c < 3 && usable; c++)
                {
                    usable = lum[c][i] > 0;
                }
                if (!usable)
                {
                    matrix[0, 0] = matrix[1, 1] = matrix[2, 2] = 1;
                }
                else if (!chroma)
                {
                    for (int c = 0; c < 3; c++)
                    {
                        matrix[c, c] = targetLum[c] / lum[c][i];
                    }
                }
                else
                {
                    double[,] measured = new double[3, 3];
                    for (int c = 0; c < 3; c++)
                    {
                        double x = cx[c] != null ? cx[c][i] : stanX[c];
                        double y = cy[c] != null ? cy[c][i] : stanY[c];
                        SetColumn(measured, c, x, y, lum[c][i]);
                    }
                    double[,] inverse = Invert(measured);
                    if (inverse == null)
                    {
                        matrix[0, 0] = matrix[1, 1] = matrix[2, 2] = 1;
                    }
                    else
                    {
                        matrix = Multiply(inverse, target);
                    }
                }
                for (int k = 0; k < 9; k++)
                {
                    double value = Math.Round(matrix[k / 3, k % 3] * One);
                    coefs[i * 9 + k] = (ushort)Math.Max(0, Math.Min(ushort.MaxValue, value));
                }
            }
            return coefs;
        }

        /// <summary>Column c of an XYZ matrix from chromaticity x, y and luminance Y.</summary>
        private static void SetColumn(double[,] matrix, int c, double x, double y, double lum)
        {
            if (y <= 0)
            {
                return;
            }
            matrix[0, c] = x / y * lum;
            matrix[1, c] = lum;
            matrix[2, c] = (1 - x - y) / y * lum;
        }

        private static double[,] Multiply(double[,] a, double[,] b)
        {
            double[,] r = new double[3, 3];
            for (int i = 0; i < 3; i++)
                for (int j = 0; j < 3; j++)
                    for (int k = 0; k < 3; k++)
                        r[i, j] += a[i, k] * b[k, j];
            return r;
        }

        private static double[,] Invert(double[,] m)
        {
            double det = m[0, 0] * (m[1, 1] * m[2, 2] - m[1, 2] * m[2, 1])
                       - m[0, 1] * (m[1, 0] * m[2, 2] - m[1, 2] * m[2, 0])
                       + m[0, 2] * (m[1, 0] * m[2, 1] - m[1, 1] * m[2, 0]);
            if (Math.Abs(det) < 1e-12)
            {
                return null;
            }
            double[,] r = new double[3, 3];
            r[0, 0] = (m[1, 1] * m[2, 2] - m[1, 2] * m[2, 1]) / det;
            r[0, 1] = (m[0, 2] * m[2, 1] - m[0, 1] * m[2, 2]) / det;
            r[0, 2] = (m[0, 1] * m[1, 2] - m[0, 2] * m[1, 1]) / det;
            r[1, 0] = (m[1, 2] * m[2, 0] - m[1, 0] * m[2, 2]) / det;
            r[1, 1] = (m[0, 0] * m[2, 2] - m[0, 2] * m[2, 0]) / det;
            r[1, 2] = (m[0, 2] * m[1, 0] - m[0, 0] * m[1, 2]) / det;
            r[2, 0] = (m[1, 0] * m[2, 1] - m[1, 1] * m[2, 0]) / det;
            r[2, 1] = (m[0, 1] * m[2, 0] - m[0, 0] * m[2, 1]) / det;
            r[2, 2] = (m[0, 0] * m[1, 1] - m[0, 1] * m[1, 0]) / det;
            return r;
        }

        private static double Ratio(double value, double reference)
        {
            return reference > 0 && value > 0 ? value / reference : 1;
        }

        private static double RowMean(double[] lum, int cols, int row)
        {
            double sum = 0;
            for (int col = 0; col < cols; col++) sum += lum[row * cols + col];
            return sum / cols;
        }

        private static double ColMean(double[] lum, int cols, int rows, int col)
        {
            double sum = 0;
            for (int row = 0; row < rows; row++) sum += lum[row * cols + col];
            return sum / rows;
        }

        private static void ScaleRow(double[] lum, int cols, int row, double ratio)
        {
            for (int col = 0; col < cols; col++) lum[row * cols + col] /= ratio;
        }

        private static void ScaleCol(double[] lum, int cols, int rows, int col, double ratio)
        {
            for (int row = 0; row < rows; row++) lum[row * cols + col] /= ratio;
        }
    }
}
