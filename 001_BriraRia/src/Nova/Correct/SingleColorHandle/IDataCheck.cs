namespace Nova.Correct.SingleColorHandle
{
    /// <summary>
    /// Checks the per-LED luminance of a colour before coefficients are made from it.
    /// </summary>
    public interface IDataCheck
    {
        /// <summary>The limits the data is judged by; null means no check.</summary>
        AnalyseMeasure NeedDataInfo { get; set; }

        /// <summary>
        /// Checks one colour's per-LED luminance (row by row, cols x rows); true when it may be
        /// used.
        /// </summary>
        bool CheckData(string color, double[] ledLum, int cols, int rows);
    }
}
