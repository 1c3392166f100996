using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Nova.Correct.Application;

namespace BriraRia.Cabinet.ModuleCorrect
{
    /// <summary>
    /// Dividing the screen into areas of whole modules, and the picture that shows them on the
    /// screen (frmAutoModule1..3 of the module-area wizard).
    /// </summary>
    public static class ModuleCorrectCommon
    {
        /// <summary>
        /// Whether CreateBitmap writes each area's number (1-based) into it.
        /// </summary>
        public static bool IsDrawNumber { get; set; }

        /// <summary>
        /// Divides the area (startCol, startRow, cols x rows) into divCols x divRows areas, each a whole
        /// number of unitCols x unitRows modules (0 divisions: one area per module); the last ones are
        /// cut to the area. width and height give the size of one area.
        /// </summary>
        public static Rectangle[] SubArea(int startCol, int startRow, int cols, int rows, int unitCols, int unitRows,
            int divCols, int divRows, out int width, out int height)
        {
            width = Step(cols, unitCols, divCols);
            height = Step(rows, unitRows, divRows);
            int nCols = (cols + width - 1) / width;
            int nRows = (rows + height - 1) / height;
            Rectangle[] areas = new Rectangle[nCols * nRows];
            for (int r = 0; r < nRows; r++)
            {
                for (int c = 0; c < nCols; c++)
                {
                    areas[r * nCols + c] = new Rectangle(startCol + c * width, startRow + r * height,
                        Math.Min(width, cols - c * width), Math.Min(height, rows - r * height));
                }
            }
            return areas;
        }

        private static int Step(int length, int unit, int divisions)
        {
            unit = Math.Max(1, unit);
            int units = Math.Max(1, (length + unit - 1) / unit);
            int perArea = divisions > 0 ? (units + divisions - 1) / divisions : 1;
            return Math.Max(1, Math.Min(length, perArea * unit));
        }

        /// <summary>
        /// Draws the areas' outlines (in color, at bright percent) on a black cols x rows picture, with
        /// their numbers when IsDrawNumber is set, and returns the file it is saved in.
        /// </summary>
        public static string CreateBitmap(int startCol, int startRow, int cols, int rows, DisplayColorType color, int bright,
            Rectangle[] areas)
        {
            int level = Math.Max(0, Math.Min(255, bright * 255 / 100));
            Color line = Color.FromArgb(color == DisplayColorType.Red || color == DisplayColorType.White || color == DisplayColorType.Yellow ? level : 0,
                color == DisplayColorType.Green || color == DisplayColorType.White || color == DisplayColorType.Yellow ? level : 0,
                color == DisplayColorType.Blue || color == DisplayColorType.White ? level : 0);
            string file = Path.Combine(Path.GetTempPath(), "ModuleCorrectArea.bmp");
            using (Bitmap bmp = new Bitmap(Math.Max(1, cols), Math.Max(1, rows)))
            using (Graphics g = Graphics.FromImage(bmp))
            using (Pen pen = new Pen(line))
            using (Brush brush = new SolidBrush(line))
            using (Font font = new Font(FontFamily.GenericSansSerif, 10f))
            {
                g.Clear(Color.Black);
                for (int i = 0; i < (areas == null ? 0 : areas.Length); i++)
                {
                    Rectangle r = areas[i];
                    r.Offset(-startCol, -startRow);
                    g.DrawRectangle(pen, r.X, r.Y, r.Width - 1, r.Height - 1);
                    if (IsDrawNumber)
                    {
                        g.DrawString((i + 1).ToString(), font, brush, r.X + 2, r.Y + 2);
                    }
                }
                bmp.Save(file, ImageFormat.Bmp);
            }
            return file;
        }
    }
}
