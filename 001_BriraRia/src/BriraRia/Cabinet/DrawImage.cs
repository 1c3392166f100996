using System;
using System.Drawing;
using System.Drawing.Imaging;
using Nova.Correct.Base;

namespace BriraRia.Cabinet
{
    /// <summary>
    /// Pictures of what the camera measured, saved for the operator to look at.
    /// </summary>
    public static class DrawImage
    {
        /// <summary>
        /// Saves the width x height grey image (one byte a pixel) as a JPEG in the LED's colour, with
        /// the located area (rect) outlined in white.
        /// </summary>
        public static void DrawRectImage(string file, byte[] gray, Rectangle rect, int width, int height, LEDColorType color)
        {
            if (gray == null || width <= 0 || height <= 0 || gray.Length < width * height)
            {
                return;
            }
            using (Bitmap bmp = new Bitmap(width, height, PixelFormat.Format24bppRgb))
            {
                BitmapData data = bmp.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
                byte[] row = new byte[data.Stride];
                for (int y = 0; y < height; y++)
                {
                    for (int x = 0; x < width; x++)
                    {
                        byte v = gray[y * width + x];
                        row[x * 3] = color == LEDColorType.Blue ? v : (byte)0;
                        row[x * 3 + 1] = color == LEDColorType.Green ? v : (byte)0;
                        row[x * 3 + 2] = color == LEDColorType.Red ? v : (byte)0;
                    }
                    System.Runtime.InteropServices.Marshal.Copy(row, 0, data.Scan0 + y * data.Stride, data.Stride);
                }
                bmp.UnlockBits(data);
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.DrawRectangle(Pens.White, rect);
                }
                bmp.Save(file, ImageFormat.Jpeg);
            }
        }
    }
}
