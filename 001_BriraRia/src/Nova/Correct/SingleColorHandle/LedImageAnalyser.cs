using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Nova.Correct.Application;

namespace Nova.Correct.SingleColorHandle
{
    /// <summary>
    /// Finds the lit LEDs of a captured image and their brightness, and puts the dot patterns a
    /// colour was captured in together into one brightness per LED.
    /// </summary>
    public static class LedImageAnalyser
    {
        public static byte[] ToGray(Bitmap image, out int width, out int height)
        {
            return ToGray(ToPlanes(image, out width, out height));
        }

        /// <summary>
        /// Reads an image file's red, green and blue planes (0..255), each row by row. The file
        /// is read as the program's other files are (its path may be written as Windows writes
        /// it), then decoded.
        /// </summary>
        public static byte[][] ReadPlanes(string imagePath, out int width, out int height)
        {
            using (MemoryStream file = new MemoryStream(File.ReadAllBytes(imagePath)))
            using (Bitmap image = new Bitmap(file))
            {
                return ToPlanes(image, out width, out height);
            }
        }

        public static byte[][] ToPlanes(Bitmap image, out int width, out int height)
        {
            width = image.Width;
            height = image.Height;
            byte[][] planes = { new byte[width * height], new byte[width * height], new byte[width * height] };
            using (Bitmap rgb = image.Clone(new Rectangle(0, 0, width, height), PixelFormat.Format24bppRgb))
            {
                BitmapData data = rgb.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
                byte[] row = new byte[data.Stride];
                for (int y = 0; y < height; y++)
                {
                    System.Runtime.InteropServices.Marshal.Copy(new IntPtr(data.Scan0.ToInt64() + (long)y * data.Stride), row, 0, data.Stride);
                    for (int x = 0; x < width; x++)
                    {
                        // The bitmap holds blue, green, red.
                        planes[0][y * width + x] = row[x * 3 + 2];
                        planes[1][y * width + x] = row[x * 3 + 1];
                        planes[2][y * width + x] = row[x * 3];
                    }
                }
                rgb.UnlockBits(data);
            }
            return planes;
        }

        /// <summary>Grey values (the mean of red, green and blue) of an image's planes.</summary>
        public static byte[] ToGray(byte[][] planes)
        {
            byte[] gray = new byte[planes[0].Length];
            for (int i = 0; i < gray.Length; i++)
            {
                gray[i] = (byte)((planes[0][i] + planes[1][i] + planes[2][i]) / 3);
            }
            return gray;
        }

        /// <summary>
        /// Otsu's threshold of a grey image: the level that best splits dark background from
        /// lit LEDs.
        /// </summary>
        public static int OtsuThreshold(byte[] gray)
        {
            long[] histogram = new long[256];
            foreach (byte value in gray)
            {
                histogram[value]++;
            }
            double total = gray.Length;
            double sumAll = 0;
            for (int i = 0; i < 256; i++)
            {
                sumAll += i * (double)histogram[i];
            }
            double sumBack = 0, weightBack = 0, bestVariance = -1;
            int threshold = 0;
            for (int i = 0; i < 256; i++)
            {
                weightBack += histogram[i];
                if (weightBack == 0) continue;
                double weightFore = total - weightBack;
                if (weightFore == 0) break;
                sumBack += i * (double)histogram[i];
                double meanBack = sumBack / weightBack;
                double meanFore = (sumAll - sumBack) / weightFore;
                double variance = weightBack * weightFore * (meanBack - meanFore) * (meanBack - meanFore);
                if (variance > bestVariance)
                {
                    bestVariance = variance;
                    threshold = i;
                }
            }
            return threshold;
        }

        /// <summary>
        /// Locates the LEDs of a pattern in a grey image and returns their brightness on a
        /// cols x rows grid (row by row, in screen order as direction says); an LED that isn't
        /// found gets 0. Each LED's brightness is the sum of its spot above the background.
        /// Returns null when no LED is found or the spots can't fill the grid's corners.
        /// </summary>
        public static double[] LocateLeds(byte[] gray, int width, int height, int cols, int rows, LocateDirection direction, out Rectangle ledRect)
        {
            int[] ledOfPixel;
            double[] area;
            return LocateLeds(gray, width, height, cols, rows, direction, out ledRect, out area, out ledOfPixel);
        }

        /// <summary>
        /// As above; area is each LED's light area (pixels of its spots), and ledOfPixel the LED
        /// (grid index) each pixel of the image belongs to, -1 for the background.
        /// </summary>
        public static double[] LocateLeds(byte[] gray, int width, int height, int cols, int rows, LocateDirection direction, out Rectangle ledRect, out double[] area, out int[] ledOfPixel)
        {
            ledRect = Rectangle.Empty;
            area = null;
            ledOfPixel = new int[gray.Length];
            int[] spotOfPixel = new int[gray.Length];
            int threshold = OtsuThreshold(gray);
            long backSum = 0, backCount = 0;
            foreach (byte value in gray)
            {
                if (value <= threshold)
                {
                    backSum += value;
                    backCount++;
                }
            }
            double background = backCount == 0 ? 0 : (double)backSum / backCount;

            List<double[]> spots = FindSpots(gray, width, height, threshold, background, spotOfPixel);
            if (spots.Count == 0 || cols <= 0 || rows <= 0)
            {
                return null;
            }

            double[] xs = new double[spots.Count];
            double[] ys = new double[spots.Count];
            double minX = double.MaxValue, minY = double.MaxValue, maxX = double.MinValue, maxY = double.MinValue;
            for (int i = 0; i < spots.Count; i++)
            {
                xs[i] = spots[i][0];
                ys[i] = spots[i][1];
                minX = Math.Min(minX, xs[i]); maxX = Math.Max(maxX, xs[i]);
                minY = Math.Min(minY, ys[i]); maxY = Math.Max(maxY, ys[i]);
            }
            ledRect = Rectangle.FromLTRB((int)minX, (int)minY, (int)Math.Ceiling(maxX) + 1, (int)Math.Ceiling(maxY) + 1);

            double[] colCenters = Cluster(xs, cols, minX, maxX);
            double[] rowCenters = Cluster(ys, rows, minY, maxY);
            if (colCenters == null || rowCenters == null)
            {
                return null;
            }

            double[] leds = new double[cols * rows];
            area = new double[cols * rows];
            int[] ledOfSpot = new int[spots.Count];
            for (int i = 0; i < spots.Count; i++)
            {
                int col = Nearest(colCenters, xs[i]);
                int row = Nearest(rowCenters, ys[i]);
                if (direction == LocateDirection.URToBL || direction == LocateDirection.BRToUL)
                {
                    col = cols - 1 - col;
                }
                if (direction == LocateDirection.BLToUR || direction == LocateDirection.BRToUL)
                {
                    row = rows - 1 - row;
                }
                leds[row * cols + col] += spots[i][2];
                area[row * cols + col] += spots[i][3];
                ledOfSpot[i] = row * cols + col;
            }
            for (int p = 0; p < gray.Length; p++)
            {
                ledOfPixel[p] = spotOfPixel[p] < 0 ? -1 : ledOfSpot[spotOfPixel[p]];
            }
            return leds;
        }

        /// <summary>
        /// Each LED's sum of an image plane over its pixels (ledOfPixel, from LocateLeds) above
        /// the plane's background, the mean of the pixels that belong to no LED.
        /// </summary>
        public static double[] SumPerLed(byte[] plane, int[] ledOfPixel, int ledCount)
        {
            long backSum = 0, backCount = 0;
            for (int p = 0; p < plane.Length; p++)
            {
                if (ledOfPixel[p] < 0)
                {
                    backSum += plane[p];
                    backCount++;
                }
            }
            double background = backCount == 0 ? 0 : (double)backSum / backCount;
            double[] sums = new double[ledCount];
            for (int p = 0; p < plane.Length; p++)
            {
                if (ledOfPixel[p] >= 0)
                {
                    sums[ledOfPixel[p]] += plane[p] - background;
                }
            }
            return sums;
        }

        /// <summary>
        /// How many lit spots an image holds and their mean area in pixels.
        /// </summary>
        public static int CountSpots(byte[] gray, int width, int height, out double meanArea)
        {
            int threshold = OtsuThreshold(gray);
            List<double[]> spots = FindSpots(gray, width, height, threshold, 0, null);
            double area = 0;
            foreach (double[] spot in spots)
            {
                area += spot[3];
            }
            meanArea = spots.Count == 0 ? 0 : area / spots.Count;
            return spots.Count;
        }

        /// <summary>
        /// The connected spots (4-neighbours) brighter than the threshold: centre x, centre y
        /// (weighted by brightness), summed brightness above the background and area (pixels);
        /// spotOfPixel, when given, gets the spot of each pixel (-1 for none).
        /// </summary>
        private static List<double[]> FindSpots(byte[] gray, int width, int height, int threshold, double background, int[] spotOfPixel)
        {
            List<int> members = new List<int>();
            if (spotOfPixel != null)
            {
                for (int p = 0; p < spotOfPixel.Length; p++) spotOfPixel[p] = -1;
            }
            List<double[]> spots = new List<double[]>();
            bool[] seen = new bool[gray.Length];
            Stack<int> stack = new Stack<int>();
            for (int start = 0; start < gray.Length; start++)
            {
                if (seen[start] || gray[start] <= threshold)
                {
                    continue;
                }
                double sum = 0, sumX = 0, sumY = 0;
                int area = 0;
                seen[start] = true;
                stack.Push(start);
                members.Clear();
                while (stack.Count > 0)
                {
                    int p = stack.Pop();
                    members.Add(p);
                    int x = p % width, y = p / width;
                    double weight = gray[p] - background;
                    sum += weight;
                    sumX += weight * x;
                    sumY += weight * y;
                    area++;
                    if (x > 0) Visit(gray, seen, stack, p - 1, threshold);
                    if (x < width - 1) Visit(gray, seen, stack, p + 1, threshold);
                    if (y > 0) Visit(gray, seen, stack, p - width, threshold);
                    if (y < height - 1) Visit(gray, seen, stack, p + width, threshold);
                }
                if (sum > 0)
                {
                    if (spotOfPixel != null)
                    {
                        foreach (int p in members) spotOfPixel[p] = spots.Count;
                    }
                    spots.Add(new double[] { sumX / sum, sumY / sum, sum, area });
                }
            }
            return spots;
        }

        private static void Visit(byte[] gray, bool[] seen, Stack<int> stack, int p, int threshold)
        {
            if (!seen[p] && gray[p] > threshold)
            {
                seen[p] = true;
                stack.Push(p);
            }
        }

        /// <summary>
        /// One-dimensional k-means of the spots' positions into count evenly started centres;
        /// null when a centre ends with no spot (the grid doesn't fit).
        /// </summary>
        private static double[] Cluster(double[] values, int count, double min, double max)
        {
            double[] centers = new double[count];
            for (int i = 0; i < count; i++)
            {
                centers[i] = count == 1 ? (min + max) / 2 : min + (max - min) * i / (count - 1);
            }
            int[] members = new int[count];
            for (int iteration = 0; iteration < 20; iteration++)
            {
                double[] sums = new double[count];
                members = new int[count];
                foreach (double value in values)
                {
                    int nearest = Nearest(centers, value);
                    sums[nearest] += value;
                    members[nearest]++;
                }
                bool moved = false;
                for (int i = 0; i < count; i++)
                {
                    if (members[i] == 0) continue;
                    double center = sums[i] / members[i];
                    if (Math.Abs(center - centers[i]) > 1e-6) moved = true;
                    centers[i] = center;
                }
                if (!moved) break;
            }
            foreach (int member in members)
            {
                if (member == 0)
                {
                    return null;
                }
            }
            return centers;
        }

        private static int Nearest(double[] centers, double value)
        {
            int best = 0;
            for (int i = 1; i < centers.Length; i++)
            {
                if (Math.Abs(centers[i] - value) < Math.Abs(centers[best] - value))
                {
                    best = i;
                }
            }
            return best;
        }

        /// <summary>
        /// Number of LEDs a dot pattern lights along one side: every unit-th LED from start.
        /// </summary>
        public static int PatternCount(int ledCount, int unit, int start)
        {
            return start >= ledCount ? 0 : (ledCount - start + unit - 1) / unit;
        }

        /// <summary>
        /// Puts one dot pattern's located brightness (its own grid, row by row) into the
        /// per-LED brightness of the zone (zoneCols x zoneRows, row by row).
        /// </summary>
        public static void MergePattern(double[] zoneLeds, int zoneCols, int zoneRows, ScreenViewInfo view, double[] patternLeds)
        {
            int cols = PatternCount(zoneCols, view.UintCol, view.CurrentCol);
            int rows = PatternCount(zoneRows, view.UintRow, view.CurrentRow);
            for (int row = 0; row < rows; row++)
            {
                for (int col = 0; col < cols; col++)
                {
                    int ledCol = view.CurrentCol + col * view.UintCol;
                    int ledRow = view.CurrentRow + row * view.UintRow;
                    zoneLeds[ledRow * zoneCols + ledCol] = patternLeds[row * cols + col];
                }
            }
        }
    }
}
