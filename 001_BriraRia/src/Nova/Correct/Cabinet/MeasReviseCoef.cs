namespace Nova.Correct.Cabinet
{
    /// <summary>
    /// A cabinet's luminance profile across its width (H) and height (V) as a cubic over the
    /// position from -1 (left, top) to 1 (right, bottom): 1 + x1 t + x2 t^2 + x3 t^3.
    /// </summary>
    public class MeasReviseCoef
    {
        public MeasReviseCoef(double hx1, double hx2, double hx3, double vx1, double vx2, double vx3)
        {
            Hx1 = hx1; Hx2 = hx2; Hx3 = hx3;
            Vx1 = vx1; Vx2 = vx2; Vx3 = vx3;
        }

        public double Hx1 { get; set; }
        public double Hx2 { get; set; }
        public double Hx3 { get; set; }
        public double Vx1 { get; set; }
        public double Vx2 { get; set; }
        public double Vx3 { get; set; }

        /// <summary>The profile's value at LED (col, row) of a cols x rows cabinet.</summary>
        public double ValueAt(int col, int row, int cols, int rows)
        {
            double h = cols > 1 ? 2.0 * col / (cols - 1) - 1 : 0;
            double v = rows > 1 ? 2.0 * row / (rows - 1) - 1 : 0;
            return (1 + Hx1 * h + Hx2 * h * h + Hx3 * h * h * h) * (1 + Vx1 * v + Vx2 * v * v + Vx3 * v * v * v);
        }
    }
}
