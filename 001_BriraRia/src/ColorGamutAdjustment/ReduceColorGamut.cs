namespace ColorGamutAdjustment
{
    /// <summary>
    /// Narrows a colour gamut one primary at a time: the primary's chromaticity moves towards the
    /// white point (the centre of the colour regions, x = y = 1/3) by the given fraction of its
    /// distance from it; its luminance stays.
    /// </summary>
    public static class ReduceColorGamut
    {
        private const double WhiteX = 0.333314;
        private const double WhiteY = 0.333288;

        /// <param name="ratio">the fraction of the distance to the white point, e.g. 0.003</param>
        /// <param name="color">the primary (Nova.ColourGamut.LEDColorType as int); each moves alike</param>
        public static void CalculateReduceColorGamutByColor(double ratio, int color, double lum, double cx, double cy,
            out double reducedLum, out double reducedCx, out double reducedCy)
        {
            reducedLum = lum;
            reducedCx = cx + (WhiteX - cx) * ratio;
            reducedCy = cy + (WhiteY - cy) * ratio;
        }
    }
}
