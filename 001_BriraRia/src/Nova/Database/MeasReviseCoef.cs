namespace Nova.Database
{
    /// <summary>
    /// The horizontal and vertical revise coefficients of one colour.
    /// </summary>
    public struct MeasReviseCoef
    {
        public double Hx1;
        public double Hx2;
        public double Hx3;
        public double Vx1;
        public double Vx2;
        public double Vx3;

        public MeasReviseCoef(double hx1, double hx2, double hx3, double vx1, double vx2, double vx3)
        {
            Hx1 = hx1;
            Hx2 = hx2;
            Hx3 = hx3;
            Vx1 = vx1;
            Vx2 = vx2;
            Vx3 = vx3;
        }
    }
}
