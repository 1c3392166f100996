namespace Nova.Database
{
    /// <summary>
    /// Edge correction factors of one colour: top, bottom, left and right.
    /// </summary>
    public struct EdgeCoeValue
    {
        public double CoeTop1;
        public double CoeBottom1;
        public double CoeLeft1;
        public double CoeRight1;

        public EdgeCoeValue(double top, double bottom, double left, double right)
        {
            CoeTop1 = top;
            CoeBottom1 = bottom;
            CoeLeft1 = left;
            CoeRight1 = right;
        }
    }
}
