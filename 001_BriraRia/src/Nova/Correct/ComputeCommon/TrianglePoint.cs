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
            Red = red;
            Green = green;
            Blue = blue;
        }

        public PointF Red { get; set; }

        public PointF Green { get; set; }

        public PointF Blue { get; set; }
    }
}
