using System;
using System.Drawing;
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
        /// Whether CreateBitmap writes each area's number (1-based) into it; on at first, as
        /// frmAutoModule2's "显示编号" box is (its Load sets the box from this, and a change of the box
        /// divides the screen again on a worker thread).
        /// </summary>
        public static bool IsDrawNumber { get; set; } = true;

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
        /// their numbers when IsDrawNumber is set, and returns the file it is saved in (a new one each
        /// call). The picture is written as a plain 24-bit BMP without GDI+, as frmAutoModule2 also
        /// calls this from a worker thread.
        /// </summary>
        public static string CreateBitmap(int startCol, int startRow, int cols, int rows, DisplayColorType color, int bright,
            Rectangle[] areas)
        {
            cols = Math.Max(1, cols);
            rows = Math.Max(1, rows);
            byte level = (byte)Math.Max(0, Math.Min(255, bright * 255 / 100));
            byte[] bgr = new byte[3];
            bgr[2] = color == DisplayColorType.Red || color == DisplayColorType.White || color == DisplayColorType.Yellow ? level : (byte)0;
            bgr[1] = color == DisplayColorType.Green || color == DisplayColorType.White || color == DisplayColorType.Yellow ? level : (byte)0;
            bgr[0] = color == DisplayColorType.Blue || color == DisplayColorType.White ? level : (byte)0;
            int stride = (cols * 3 + 3) / 4 * 4;
            byte[] pixels = new byte[stride * rows];
            Action<int, int> set = delegate(int x, int y)
            {
                if (x >= 0 && y >= 0 && x < cols && y < rows)
                {
                    // BMP rows run bottom-up.
                    Buffer.BlockCopy(bgr, 0, pixels, (rows - 1 - y) * stride + x * 3, 3);
                }
            };
            for (int i = 0; i < (areas == null ? 0 : areas.Length); i++)
            {
                Rectangle r = areas[i];
                r.Offset(-startCol, -startRow);
                for (int x = r.Left; x < r.Right; x++)
                {
                    set(x, r.Top);
                    set(x, r.Bottom - 1);
                }
                for (int y = r.Top; y < r.Bottom; y++)
                {
                    set(r.Left, y);
                    set(r.Right - 1, y);
                }
                if (IsDrawNumber)
                {
                    DrawNumber((i + 1).ToString(), r.Left + 2, r.Top + 2, Math.Max(1, Math.Min(r.Width, r.Height) / 24), set);
                }
            }
            string file = Path.Combine(Path.GetTempPath(), "ModuleCorrectArea_" + Guid.NewGuid().ToString("N") + ".bmp");
            using (BinaryWriter writer = new BinaryWriter(File.Create(file)))
            {
                writer.Write((byte)'B');
                writer.Write((byte)'M');
                writer.Write(54 + pixels.Length);
                writer.Write(0);
                writer.Write(54);
                writer.Write(40);
                writer.Write(cols);
                writer.Write(rows);
                writer.Write((short)1);
                writer.Write((short)24);
                writer.Write(0);
                writer.Write(pixels.Length);
                writer.Write(2835);
                writer.Write(2835);
                writer.Write(0);
                writer.Write(0);
                writer.Write(pixels);
            }
            return file;
        }

        /// <summary>
        /// The digits 0-9 as 3 x 5 dots, a row of three bits each, top row first.
        /// </summary>
        private static readonly int[][] Digits =
        {
            new[] { 7, 5, 5, 5, 7 }, new[] { 2, 6, 2, 2, 7 }, new[] { 7, 1, 7, 4, 7 }, new[] { 7, 1, 7, 1, 7 }, new[] { 5, 5, 7, 1, 1 },
            new[] { 7, 4, 7, 1, 7 }, new[] { 7, 4, 7, 5, 7 }, new[] { 7, 1, 1, 1, 1 }, new[] { 7, 5, 7, 5, 7 }, new[] { 7, 5, 7, 1, 7 }
        };

        private static void DrawNumber(string number, int left, int top, int scale, Action<int, int> set)
        {
            for (int n = 0; n < number.Length; n++)
            {
                int[] glyph = Digits[number[n] - '0'];
                for (int row = 0; row < 5 * scale; row++)
                {
                    for (int col = 0; col < 3 * scale; col++)
                    {
                        if ((glyph[row / scale] & (4 >> (col / scale))) != 0)
                        {
                            set(left + n * 4 * scale + col, top + row);
                        }
                    }
                }
            }
        }
    }
}
