namespace Nova.Correct.SingleColorHandle
{
    /// <summary>
    /// The data check for a whole screen's data: the data must hold one value per LED, and
    /// some LED must be lit.
    /// </summary>
    public class ScreenDataCheck : IDataCheck
    {
        public AnalyseMeasure NeedDataInfo { get; set; }

        public virtual bool CheckData(string color, double[] ledLum, int cols, int rows)
        {
            if (ledLum == null || cols <= 0 || rows <= 0 || ledLum.Length != cols * rows)
            {
                return false;
            }
            foreach (double lum in ledLum)
            {
                if (lum > 0)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
