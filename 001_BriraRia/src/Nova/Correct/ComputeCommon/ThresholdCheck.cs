namespace Nova.Correct.ComputeCommon
{
    /// <summary>
    /// Whether a corrected cabinet keeps within the project's thresholds: its NMSE margins, its
    /// edge factors against those of the strongest correction, and its mean luminance against the
    /// earlier one.
    /// </summary>
    public static class ThresholdCheck
    {
        /// <summary>
        /// True when both NMSE margins lie within lower and high.
        /// </summary>
        public static bool CheckNMSE(double weakMargin, double strongestMargin, double lower, double high)
        {
            return Within(weakMargin, lower, high) && Within(strongestMargin, lower, high);
        }

        /// <summary>
        /// True when each edge factor (top, bottom, left, right) over the matching factor of the
        /// strongest correction lies within min and max.
        /// </summary>
        public static bool CheckEdgeRatio(double[] edge, double[] strongestEdge, double min, double max)
        {
            for (int i = 0; i < edge.Length && i < strongestEdge.Length; i++)
            {
                if (strongestEdge[i] == 0 || !Within(edge[i] / strongestEdge[i], min, max))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// True when the luminance over the earlier luminance lies within min and max.
        /// </summary>
        public static bool CheckLum(double lum, double earlierLum, double min, double max)
        {
            return earlierLum != 0 && Within(lum / earlierLum, min, max);
        }

        private static bool Within(double value, double min, double max)
        {
            return value >= min && value <= max;
        }
    }
}
