using System;
using System.Drawing;
using System.IO;
using System.Threading;
using Nova.Correct.CameraInterface;
using Nova.Correct.SingleColorHandle;

namespace Nova.Correct.Base
{
    /// <summary>
    /// Takes and reads the camera's images; reads and converts the images of the QSI camera: 16
    /// bits per channel, three channels per pixel, row by row.
    /// </summary>
    public class CameraImageProcessor
    {
        /// <summary>
        /// Takes a picture into imagePath and waits for it (a camera asked with an empty
        /// cameraPath writes into its own folder: its picture is copied), then reads the picture's
        /// red, green and blue planes. Null when no picture came.
        /// </summary>
        public static byte[][] CaptureAndRead(ICameraController camera, string cameraPath, string imagePath,
            out int width, out int height)
        {
            width = height = 0;
            AutoResetEvent done = new AutoResetEvent(false);
            bool captured = false;
            string shot = null;
            CaptureEventHandler onCaptured = delegate(object sender, CaptureEventArgs e)
            {
                captured = e.CaptureResult;
                shot = e.ImagePath;
                done.Set();
            };
            camera.CaptureImageEvent += onCaptured;
            try
            {
                if (!camera.Capture(cameraPath) || !done.WaitOne(60000) || !captured)
                {
                    return null;
                }
            }
            finally
            {
                camera.CaptureImageEvent -= onCaptured;
            }
            if (!string.IsNullOrEmpty(shot) && shot != imagePath && File.Exists(shot))
            {
                File.Copy(shot, imagePath, true);
            }
            if (!File.Exists(imagePath))
            {
                return null;
            }
            return LedImageAnalyser.ReadPlanes(imagePath, out width, out height);
        }

        /// <summary>
        /// Reads the image at path into buffer (width x height x 3 values of the camera). An
        /// image file that Windows Forms can open (bmp, png, tif, jpg) gives its 8-bit channels
        /// widened to 16 bits; any other file is taken as the raw 16-bit values, low byte first.
        /// A smaller image leaves the rest of buffer 0.
        /// </summary>
        public static void ReadImageByQSI(string path, global::CameraCtrl.ICameraInfo camera, ref ushort[] buffer)
        {
            int width = camera.NImageWidth;
            int height = camera.NImageHeight;
            if (buffer == null || buffer.Length < width * height * 3)
            {
                buffer = new ushort[width * height * 3];
            }
            Bitmap image = null;
            try
            {
                image = new Bitmap(path);
            }
            catch (ArgumentException)
            {
            }
            catch (OutOfMemoryException)
            {
            }
            if (image == null)
            {
                byte[] raw = File.ReadAllBytes(path);
                Buffer.BlockCopy(raw, 0, buffer, 0, Math.Min(raw.Length / 2, buffer.Length) * 2);
                return;
            }
            using (image)
            {
                for (int y = 0; y < Math.Min(height, image.Height); y++)
                {
                    for (int x = 0; x < Math.Min(width, image.Width); x++)
                    {
                        Color c = image.GetPixel(x, y);
                        int i = (y * width + x) * 3;
                        buffer[i] = (ushort)(c.R * 257);
                        buffer[i + 1] = (ushort)(c.G * 257);
                        buffer[i + 2] = (ushort)(c.B * 257);
                    }
                }
            }
        }

        /// <summary>
        /// The 8-bit grey of each pixel: the luma of its three 16-bit channels (0.299, 0.587,
        /// 0.114), high byte.
        /// </summary>
        public static byte[] ColorToGrayByQSI(ushort[] buffer, int width, int height)
        {
            byte[] grey = new byte[width * height];
            for (int p = 0; p < grey.Length; p++)
            {
                double luma = 0.299 * buffer[p * 3] + 0.587 * buffer[p * 3 + 1] + 0.114 * buffer[p * 3 + 2];
                grey[p] = (byte)Math.Min(255, (int)luma >> 8);
            }
            return grey;
        }
    }
}
