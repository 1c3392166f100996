using System.Drawing;

namespace Nova.Correct.ComputeCommon
{
    /// <summary>
    /// Locates chromaticity points against a gamut triangle on the CIE 1931 xy diagram.
    /// </summary>
    public class ChromaPointLocator
    {
        private const double Tolerance = 1e-6;

        /// <summary>
        /// True when point lies inside the triangle of the first three vertices, or on its edges
        /// (within Tolerance, as the points come as floats).
        /// </summary>
        public static bool InTriangle(PointF point, PointF[] triangle)
        {
            double d1 = Cross(triangle[0], triangle[1], point);
            double d2 = Cross(triangle[1], triangle[2], point);
            double d3 = Cross(triangle[2], triangle[0], point);
            bool hasNegative = d1 < -Tolerance || d2 < -Tolerance || d3 < -Tolerance;
            bool hasPositive = d1 > Tolerance || d2 > Tolerance || d3 > Tolerance;
            return !(hasNegative && hasPositive);
        }

        private static double Cross(PointF a, PointF b, PointF p)
        {
            return ((double)b.X - a.X) * ((double)p.Y - a.Y) - ((double)b.Y - a.Y) * ((double)p.X - a.X);
        }
    }
}
