namespace Nova.Database
{
    /// <summary>
    /// A measured or target colour: luminance and chromaticity (x, y).
    /// </summary>
    public struct CIE_XYZ
    {
        public double Lum;
        public double Cx;
        public double Cy;

        public CIE_XYZ(double lum, double cx, double cy)
        {
            Lum = lum;
            Cx = cx;
            Cy = cy;
        }
    }
}
