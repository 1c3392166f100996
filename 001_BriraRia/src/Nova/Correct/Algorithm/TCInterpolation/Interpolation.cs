using System;
using System.Collections.Generic;
using System.Linq;

namespace Nova.Correct.Algorithm.TCInterpolation
{
    /// <summary>
    /// The luminance of a colour's LEDs against their temperature, as measured at a few
    /// temperatures: read off at any temperature for the temperature compensation of a
    /// correction.
    /// </summary>
    public static class Interpolation
    {
        /// <summary>
        /// Orders the points by temperature (points at one temperature become their mean) and
        /// fills every gap wider than step with points step apart on the line between its ends,
        /// so the curve keeps its slope between measurements.
        /// </summary>
        public static void ProcessTAndL(double step, ref double[] temperature, ref double[] lum)
        {
            var points = temperature.Zip(lum, (t, l) => new { t, l })
                .GroupBy(p => p.t).Select(g => new { t = g.Key, l = g.Average(p => p.l) })
                .OrderBy(p => p.t).ToList();
            List<double> ts = new List<double>(), ls = new List<double>();
            for (int i = 0; i < points.Count; i++)
            {
                ts.Add(points[i].t);
                ls.Add(points[i].l);
                if (i + 1 == points.Count || step <= 0)
                {
                    continue;
                }
                double slope = (points[i + 1].l - points[i].l) / (points[i + 1].t - points[i].t);
                for (double t = points[i].t + step; t < points[i + 1].t - 1e-9; t += step)
                {
                    ts.Add(t);
                    ls.Add(points[i].l + slope * (t - points[i].t));
                }
            }
            temperature = ts.ToArray();
            lum = ls.ToArray();
        }

        /// <summary>
        /// The luminance at temperature x on the curve through the points (ordered by
        /// temperature), continued beyond its ends with the slope of its end segment. One point
        /// gives its luminance; none gives 0.
        /// </summary>
        public static double LinearInterpolation(double[] temperature, double[] lum, double x)
        {
            int n = Math.Min(temperature.Length, lum.Length);
            if (n == 0)
            {
                return 0;
            }
            if (n == 1)
            {
                return lum[0];
            }
            int i = 0;
            while (i < n - 2 && x > temperature[i + 1])
            {
                i++;
            }
            double span = temperature[i + 1] - temperature[i];
            return span == 0 ? lum[i] : lum[i] + (lum[i + 1] - lum[i]) * (x - temperature[i]) / span;
        }
    }
}
