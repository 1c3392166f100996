using System;
using Nova.Database;

namespace Nova.Correct.Base
{
    /// <summary>
    /// Reworks a cabinet's stored coefficients: nine per pixel, pixel by pixel along each row and
    /// row after row, the 3 x 3 matrix of the pixel in row-major order. Column c (slots c, c + 3,
    /// c + 6) drives the colour c (0 red, 1 green, 2 blue), so scaling a column scales that
    /// colour's luminance and keeps its chromaticity.
    /// </summary>
    public class CoefBaseDealer
    {
        /// <summary>
        /// The edge factors of the three colours.
        /// </summary>
        public class EdgeCoeValueRGB
        {
            public EdgeCoeValue Red { get; set; }

            public EdgeCoeValue Green { get; set; }

            public EdgeCoeValue Blue { get; set; }
        }

        private const double MaxCoef = 65535;

        /// <summary>
        /// The coefficients with the colour's luminance scaled by ratio in every pixel.
        /// </summary>
        public static double[] CreatCoefRatio(LedColorType color, double[] coef, double ratio)
        {
            double[] result = (double[])coef.Clone();
            int column = ColumnOf(color);
            for (int pixel = 0; pixel < result.Length / 9; pixel++)
            {
                Scale(result, pixel, column, ratio);
            }
            return result;
        }

        /// <summary>
        /// Moves the edges of all three colours from the factors original to the factors
        /// target, see the one-colour form.
        /// </summary>
        public static void CreatCoefChangeEdge(double[] coef, int row, int col, EdgeCoeValueRGB original, EdgeCoeValueRGB target, out double[] newCoef)
        {
            double[] red, green;
            CreatCoefChangeEdge(LedColorType.Red, coef, row, col, original.Red, target.Red, out red);
            CreatCoefChangeEdge(LedColorType.Green, red, row, col, original.Green, target.Green, out green);
            CreatCoefChangeEdge(LedColorType.Blue, green, row, col, original.Blue, target.Blue, out newCoef);
        }

        /// <summary>
        /// Moves one colour's edges from the factors original (already in coef) to the factors
        /// target: the colour's coefficients in the top row are multiplied by target.CoeTop1 /
        /// original.CoeTop1, and likewise the bottom row, left and right columns (a corner takes
        /// both of its factors). Results are held within 0 to 65535.
        /// </summary>
        public static void CreatCoefChangeEdge(LedColorType color, double[] coef, int row, int col, EdgeCoeValue original, EdgeCoeValue target, out double[] newCoef)
        {
            newCoef = (double[])coef.Clone();
            int column = ColumnOf(color);
            double top = target.CoeTop1 / original.CoeTop1;
            double bottom = target.CoeBottom1 / original.CoeBottom1;
            double left = target.CoeLeft1 / original.CoeLeft1;
            double right = target.CoeRight1 / original.CoeRight1;
            for (int c = 0; c < col; c++)
            {
                Scale(newCoef, c, column, top);
                Scale(newCoef, (row - 1) * col + c, column, bottom);
            }
            for (int r = 0; r < row; r++)
            {
                Scale(newCoef, r * col, column, left);
                Scale(newCoef, r * col + col - 1, column, right);
            }
        }

        private static int ColumnOf(LedColorType color)
        {
            switch (color)
            {
                case LedColorType.Green:
                    return 1;
                case LedColorType.Blue:
                    return 2;
                default:
                    return 0;
            }
        }

        private static void Scale(double[] coef, int pixel, int column, double ratio)
        {
            for (int i = column; i < 9; i += 3)
            {
                int index = pixel * 9 + i;
                coef[index] = Math.Max(0, Math.Min(MaxCoef, coef[index] * ratio));
            }
        }
    }
}
