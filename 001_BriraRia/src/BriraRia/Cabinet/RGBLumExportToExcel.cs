/*
 * Writes up to three row-major luminance arrays into the red, green and blue worksheets of a new
 * Aspose.Cells workbook and saves it in xlsx format at the given path.
 */
using Aspose.Cells;

namespace BriraRia.Cabinet
{
    public class RGBLumExportToExcel
    {
        private uint[] _rLum;
        /// <summary> 红色模组亮度 </summary>
        public uint[] RLum
        {
            get { return _rLum; }
            set { _rLum = value; }
        }

        private uint[] _gLum;
        /// <summary> 绿色模组亮度 </summary>
        public uint[] GLum
        {
            get { return _gLum; }
            set { _gLum = value; }
        }

        private uint[] _bLum;
        /// <summary> 蓝色模组亮度 </summary>
        public uint[] BLum
        {
            get { return _bLum; }
            set { _bLum = value; }
        }

        /// <summary>
        /// 把RGB的亮度输出到excel中
        /// </summary>
        /// <param name="rLum">红色亮度数据</param>
        /// <param name="gLum">绿色亮度数据</param>
        /// <param name="bLum">蓝色亮度数据</param>
        /// <param name="filePath">excel文件保存的路径</param>
        /// <param name="cabinetName">箱体名称</param>
        /// <param name="cols">水平方向的数据</param>
        /// <param name="rows">垂直方向的数据</param>
        /// <returns>是否成功</returns>
        public bool ExportLumToExcel(double[] rLum, double[] gLum, double[] bLum, string filePath, string cabinetName, int cols, int rows)
        {
            Workbook book = null;
            Worksheet sheet = null;
            // A new workbook starts with one worksheet, so adding two gives indices 0, 1 and 2 for
            // red, green and blue.
            book = new Workbook();
            book.Worksheets.Add("green");
            book.Worksheets.Add("blue");
            sheet = book.Worksheets[0];
            // An array is written only when it is non-null and exactly rows*cols long, and its
            // sheet stays empty otherwise. Element i*cols+j goes to row i, column j; for example,
            // with cols 4, index 9 lands in row 2, column 1.
            if (rLum != null && rLum.Length == rows * cols)
            {
                for (int i = 0; i < rows; ++i)
                {
                    for (int j = 0; j < cols; ++j)
                    {
                        sheet.Cells[i, j].Value = rLum[i * cols + j];
                    }
                }
                // The first sheet is renamed only when red data is written; otherwise it keeps its
                // default name.
                sheet.Name = "red";
            }

            if (gLum != null && gLum.Length == rows * cols)
            {
                Worksheet sheet2 = book.Worksheets[1];
                for (int i = 0; i < rows; ++i)
                {
                    for (int j = 0; j < cols; ++j)
                    {
                        sheet2.Cells[i, j].Value = gLum[i * cols + j];
                    }
                }
            }

            if (bLum != null && bLum.Length == rows * cols)
            {
                Worksheet sheet3 = book.Worksheets[2];
                for (int i = 0; i < rows; ++i)
                {
                    for (int j = 0; j < cols; ++j)
                    {
                        sheet3.Cells[i, j].Value = bLum[i * cols + j];
                    }
                }
            }

            // Returns true once Save completes; any failure surfaces as an exception from
            // Aspose.Cells rather than as a false result.
            book.Save(filePath, SaveFormat.Xlsx);

            return true;
        }
    }
}
