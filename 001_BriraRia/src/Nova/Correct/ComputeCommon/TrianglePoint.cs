using System.Drawing;

namespace Nova.Correct.ComputeCommon
{
    /// <summary>
    /// The three vertices of a colour gamut on the CIE 1931 xy diagram: the red, green and blue
    /// primaries.
    /// </summary>
    public class TrianglePoint
    {
        public TrianglePoint(PointF red, PointF green, PointF blue)
        {
            R = red;
            G = green;
            B = blue;
        }

        public PointF R { get; set; }

        public PointF G { get; set; }

        public PointF B { get; set; }
    }
}
