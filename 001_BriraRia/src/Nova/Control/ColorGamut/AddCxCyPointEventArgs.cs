/*
 * Carries a target primary's new chromaticity, which ColorGamut's mouse-up raises only after a
 * single-vertex drag, with x and y rounded to four decimals.
 */
using System;

namespace Nova.Control.ColorGamut
{
    /// <summary>A primary of the target dragged to a new chromaticity.</summary>
    public class AddCxCyPointEventArgs : EventArgs
    {
        public AddCxCyPointEventArgs(Nova.Correct.ComputeCommon.LEDColorType ledColor, double ledCx, double ledCy)
        {
            LedColor = ledColor;
            LedCx = ledCx;
            LedCy = ledCy;
        }

        public Nova.Correct.ComputeCommon.LEDColorType LedColor { get; private set; }

        public double LedCx { get; private set; }

        public double LedCy { get; private set; }
    }
}
