namespace Nova.Correct.Base
{
    /// <summary>
    /// A colour in CIE terms: its chromaticity x, y, z (z = 1 - x - y) and XYZ, the sum X + Y + Z
    /// (luminance / y).
    /// </summary>
    public struct CIEValue
    {
        public double x;
        public double y;
        public double z;
        public double XYZ;
    }
}
