using System;
using System.Collections.Generic;

namespace BriraRia.Cabinet
{
    /// <summary>
    /// Gamma tables for the quick-view correction file.
    /// </summary>
    public static class GammaTable
    {
        /// <summary>
        /// Grey level i (0..maxIn) to (i / maxIn)^gamma scaled to 0..maxOut, rounded.
        /// </summary>
        public static Dictionary<int, int> GetGamma(float gamma, int maxIn, int maxOut)
        {
            Dictionary<int, int> table = new Dictionary<int, int>();
            for (int i = 0; i <= maxIn; i++)
            {
                table[i] = (int)Math.Round(Math.Pow((double)i / maxIn, gamma) * maxOut);
            }
            return table;
        }
    }
}
