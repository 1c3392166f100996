/*
 * Groups small data holders used by the cabinet database code. SimulateCabinet pairs a coefficient
 * array with row and column counts and a cabinet name, LumChom holds a luminance with Cx and Cy,
 * and LumChomRGB holds one LumChom per primary color. None of them checks its values.
 */
using Nova.Database;

namespace Nova.CabinetDatabaseManager
{
    public class Common
    {
        public class SimulateCabinet
        {
            /// <summary>
            /// Coef is stored by reference: the setter keeps the caller's array, so later changes
            /// to that array show through the property.
            /// </summary>
            double[] coef;
            int row, col;
            string cabinetName;
            /// <summary>
            /// 系数矩阵
            /// </summary>
            public double[] Coef
            {
                get { return coef; }
                set { coef = value; }
            }
            /// <summary>
            /// 彩屏的行数
            /// </summary>
            public int Row
            {
                get { return row; }
                set { row = value; }
            }
            /// <summary>
            /// 彩屏的列数
            /// </summary>
            public int Col
            {
                get { return col; }
                set { col = value; }
            }
            public string CabinetName
            {
                get { return cabinetName; }
                set { cabinetName = value; }
            }
        }

        public class LumChom
        {
            double lum;

            public double Lum
            {
                get { return lum; }
                set { lum = value; }
            }
            double cx;

            public double Cx
            {
                get { return cx; }
                set { cx = value; }
            }
            double cy;

            public double Cy
            {
                get { return cy; }
                set { cy = value; }
            }
        }

        public class LumChomRGB
        {
            /// <summary>
            /// Each color starts with its own LumChom, so Red, Green and Blue are non-null on a new
            /// instance and read zero luminance and chromaticity until assigned.
            /// </summary>
            LumChom red = new LumChom();

            public LumChom Red
            {
                get { return red; }
                set { red = value; }
            }
            LumChom green = new LumChom();

            public LumChom Green
            {
                get { return green; }
                set { green = value; }
            }
            LumChom blue = new LumChom();

            public LumChom Blue
            {
                get { return blue; }
                set { blue = value; }
            }
        }
    }
}
