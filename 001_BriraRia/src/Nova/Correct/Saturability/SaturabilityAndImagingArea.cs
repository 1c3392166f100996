namespace Nova.Correct.Saturability
{
    /// <summary>
    /// The judgement of a saturation capture: how bright the LEDs come out (SaturationPercent)
    /// and how large one LED images (ImageArea, pixels), with the hint for the camera's set-up.
    /// </summary>
    public static class SaturabilityAndImagingArea
    {
        public enum HintType
        {
            None,
            /// <summary>An LED images smaller than a few pixels: bring the camera nearer or zoom in.</summary>
            EnlargeImagingArea,
            /// <summary>An LED images so large that neighbours merge: move the camera away or zoom out.</summary>
            ShrinkImagingArea,
            /// <summary>Not all LEDs of the pattern are told apart: widen the dot pattern.</summary>
            ProportionAndDotinterlace,
            /// <summary>The LEDs of the pattern don't form the expected grid: check the LED spacing.</summary>
            AdjustLedInterlace
        }

        /// <summary>Fewest pixels an LED is to image to, and most.</summary>
        public const double MinImageArea = 4;
        public const double MaxImageArea = 900;

        /// <summary>Brightest pixel over the camera's full range, in percent.</summary>
        public static double SaturationPercent(byte[] gray)
        {
            int max = 0;
            foreach (byte value in gray)
            {
                if (value > max) max = value;
            }
            return max * 100.0 / 255;
        }

        /// <summary>The hint for an LED's imaged area and the share of the pattern's LEDs found.</summary>
        public static HintType Judge(double imageArea, int found, int expected)
        {
            if (found < expected)
            {
                return found == 0 ? HintType.AdjustLedInterlace : HintType.ProportionAndDotinterlace;
            }
            if (imageArea < MinImageArea)
            {
                return HintType.EnlargeImagingArea;
            }
            return imageArea > MaxImageArea ? HintType.ShrinkImagingArea : HintType.None;
        }
    }
}
