using System.Drawing;

namespace Nova.Correct.ComputeCommon
{
    /// <summary>
    /// A gamut triangle as the colour gamut diagram draws it: its vertices, line colour and line
    /// width.
    /// </summary>
    public class ColorTriangleObject
    {
        public ColorTriangleObject()
        {
            ForeColor = Color.Black;
            TrigleLineWidth = 1;
        }

        public ColorTriangleObject(TrianglePoint triangle, Color foreColor, int trigleLineWidth)
        {
            Triangle = triangle;
            ForeColor = foreColor;
            TrigleLineWidth = trigleLineWidth;
        }

        public TrianglePoint Triangle { get; set; }

        public Color ForeColor { get; set; }

        public int TrigleLineWidth { get; set; }
    }
}
