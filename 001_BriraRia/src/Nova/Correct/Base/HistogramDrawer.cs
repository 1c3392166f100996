using System.Drawing;

namespace Nova.Correct.Base
{
    /// <summary>
    /// Draws a luminance histogram (see <see cref="AnalyseLuminance"/>) with the measured and
    /// the target luminance marked.
    /// </summary>
    public class HistogramDrawer
    {
        private const int Width = 400;
        private const int Height = 240;
        private const int Margin = 20;

        /// <summary>
        /// Draws the bins (0 to max) as bars in color, the measured luminance as a dashed and the
        /// target as a solid black line, into bitmap (made when null).
        /// </summary>
        public static void CreateHistogramBmp(int[] histogram, double max, double measureLum, double targetLum, Color color, ref Bitmap bitmap)
        {
            if (bitmap == null)
            {
                bitmap = new Bitmap(Width, Height);
            }
            int plotWidth = bitmap.Width - 2 * Margin;
            int plotHeight = bitmap.Height - 2 * Margin;
            int highest = 1;
            foreach (int count in histogram)
            {
                highest = System.Math.Max(highest, count);
            }
            using (Graphics g = Graphics.FromImage(bitmap))
            using (Brush bar = new SolidBrush(color))
            using (Pen target = new Pen(Color.Black, 2))
            using (Pen measure = new Pen(Color.Black, 1))
            {
                g.Clear(Color.White);
                g.DrawLine(Pens.Gray, Margin, Margin + plotHeight, Margin + plotWidth, Margin + plotHeight);
                float binWidth = (float)plotWidth / histogram.Length;
                for (int i = 0; i < histogram.Length; i++)
                {
                    float h = (float)histogram[i] / highest * plotHeight;
                    g.FillRectangle(bar, Margin + i * binWidth, Margin + plotHeight - h, System.Math.Max(1, binWidth - 1), h);
                }
                if (max > 0)
                {
                    measure.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                    DrawMark(g, measure, measureLum / max, plotWidth, plotHeight);
                    DrawMark(g, target, targetLum / max, plotWidth, plotHeight);
                }
            }
        }

        private static void DrawMark(Graphics g, Pen pen, double position, int plotWidth, int plotHeight)
        {
            if (position < 0 || position > 1)
            {
                return;
            }
            float x = Margin + (float)(position * plotWidth);
            g.DrawLine(pen, x, Margin, x, Margin + plotHeight);
        }
    }
}
