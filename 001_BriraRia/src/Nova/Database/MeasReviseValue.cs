namespace Nova.Database
{
    /// <summary>
    /// The colorimeter's horizontal and vertical revise coefficients of one colour, with the
    /// weight (number of cabinets) they were averaged over.
    /// </summary>
    public struct MeasReviseValue
    {
        public double Hx1;
        public double Hx2;
        public double Hx3;
        public double Vx1;
        public double Vx2;
        public double Vx3;
        public int Weight;
    }
}
