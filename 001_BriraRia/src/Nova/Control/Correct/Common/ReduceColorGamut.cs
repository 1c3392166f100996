using System;

namespace Nova.Control.Correct.Common
{
    /// <summary>Draws a primary of a target gamut in, towards the white point, to leave a margin.</summary>
    public static class ReduceColorGamut
    {
        // D65, the white point the primaries are drawn towards.
        private const double WhiteX = 0.3127;
        private const double WhiteY = 0.3290;

        /// <summary>
        /// Moves the primary (cx, cy) ratio chromaticity units along the line to the white point
        /// (no further than the white point); its luminance stays. ledColor is the primary's
        /// colour, as Nova.ColourGamut.LEDColorType's value.
        /// </summary>
        public static void CalculateReduceColorGamutByColor(double ratio, int ledColor, double lum, double cx, double cy,
            out double newLum, out double newCx, out double newCy)
        {
            double dx = WhiteX - cx, dy = WhiteY - cy;
            double distance = Math.Sqrt(dx * dx + dy * dy);
            double step = distance > 0 ? Math.Min(1.0, Math.Max(0.0, ratio) / distance) : 0;
            newLum = lum;
            newCx = cx + dx * step;
            newCy = cy + dy * step;
        }
    }
}
