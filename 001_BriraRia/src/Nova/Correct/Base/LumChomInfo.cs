namespace Nova.Correct.Base
{
    /// <summary>
    /// A luminance with its chromaticity x, y.
    /// </summary>
    public struct LumChomInfo
    {
        public double Lum;
        public double Cx;
        public double Cy;
    }
}
