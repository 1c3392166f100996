using System;

namespace Nova.Correct.Base
{
    /// <summary>
    /// Statistics of the per-LED luminance of one colour: extremes and mean, uniformity, and the
    /// histogram.
    /// </summary>
    public class AnalyseLuminance
    {
        /// <summary>Bins of the histogram, from 0 to the brightest LED.</summary>
        public const int HistogramBins = 100;

        public static void GetLumAnalysis(double[] lum, out double max, out double min, out double avg)
        {
            max = 0;
            min = 0;
            avg = 0;
            if (lum.Length == 0)
            {
                return;
            }
            max = double.MinValue;
            min = double.MaxValue;
            foreach (double value in lum)
            {
                max = Math.Max(max, value);
                min = Math.Min(min, value);
                avg += value;
            }
            avg /= lum.Length;
        }

        /// <summary>
        /// uniformity is the luminance at the percent-th percentile over that at the
        /// (100 - percent)-th, so that a few dead or stray LEDs don't decide it; avgUniformity is
        /// 1 less the mean deviation from the mean, relative to the mean. 1 is perfectly uniform.
        /// </summary>
        public static void AnalyseLuminanceUniformity(double[] lum, int percent, out double uniformity, out double avgUniformity)
        {
            uniformity = 0;
            avgUniformity = 0;
            if (lum.Length == 0)
            {
                return;
            }
            double[] sorted = (double[])lum.Clone();
            Array.Sort(sorted);
            int low = Math.Min(sorted.Length - 1, sorted.Length * percent / 100);
            double high = sorted[sorted.Length - 1 - low];
            uniformity = high > 0 ? sorted[low] / high : 0;

            double max, min, avg;
            GetLumAnalysis(lum, out max, out min, out avg);
            if (avg <= 0)
            {
                return;
            }
            double deviation = 0;
            foreach (double value in lum)
            {
                deviation += Math.Abs(value - avg);
            }
            avgUniformity = 1 - deviation / lum.Length / avg;
        }

        /// <summary>
        /// The count of LEDs in each of HistogramBins equal bins from 0 to max, the brightest
        /// LED (the brightest falls in the last bin).
        /// </summary>
        public static void AnalyseLuminanceHistogram(double[] lum, out int[] histogram, out double max)
        {
            histogram = new int[HistogramBins];
            max = 0;
            foreach (double value in lum)
            {
                max = Math.Max(max, value);
            }
            if (max <= 0)
            {
                return;
            }
            foreach (double value in lum)
            {
                int bin = (int)(Math.Max(0, value) / max * HistogramBins);
                histogram[Math.Min(HistogramBins - 1, bin)]++;
            }
        }
    }
}
