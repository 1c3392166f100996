namespace Nova.Correct.CorrectProcess
{
    /// <summary>
    /// The colour-difference (clear difference) settings of a run: when IsUseDifferenceCoef is
    /// set, each pixel's coefficients are multiplied on the right by ResultDifferenceMatrix
    /// (3 x 3, row by row). The automatic clear-difference settings are the cabinet
    /// parameters' ClearDifferenceConfig.
    /// </summary>
    public class ClearDifferenceSetting : BriraRia.Cabinet.ClearDifferenceConfig
    {
        public double[] ResultDifferenceMatrix { get; set; }
        public bool IsUseDifferenceCoef { get; set; }

        /// <summary>
        /// Multiplies each pixel's 3 x 3 coefficients (2048 standing for 1.0) by the difference
        /// matrix; negative results become 0.
        /// </summary>
        public void Apply(ushort[] coefs)
        {
            double[] d = ResultDifferenceMatrix;
            if (d == null || d.Length < 9)
            {
                return;
            }
            double[] m = new double[9];
            for (int p = 0; p + 9 <= coefs.Length; p += 9)
            {
                for (int k = 0; k < 9; k++) m[k] = coefs[p + k];
                for (int i = 0; i < 3; i++)
                {
                    for (int j = 0; j < 3; j++)
                    {
                        double value = m[i * 3] * d[j] + m[i * 3 + 1] * d[3 + j] + m[i * 3 + 2] * d[6 + j];
                        coefs[p + i * 3 + j] = (ushort)System.Math.Max(0, System.Math.Min(ushort.MaxValue, value));
                    }
                }
            }
        }
    }
}
