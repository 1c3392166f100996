namespace Nova.Database
{
    /// <summary>
    /// Edge correction factors of one colour, as the public parameters hand them on.
    /// </summary>
    public class EdgeCoeValueEx
    {
        public double CoeTop;
        public double CoeBottom;
        public double CoeLeft;
        public double CoeRight;

        public EdgeCoeValueEx()
        {
        }

        public EdgeCoeValueEx(double top, double bottom, double left, double right)
        {
            CoeTop = top;
            CoeBottom = bottom;
            CoeLeft = left;
            CoeRight = right;
        }
    }
}
