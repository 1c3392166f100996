namespace Nova.Database
{
    /// <summary>
    /// One cabinet resolution found in a database, how many cabinets have it and how many of
    /// those have complete coefficients.
    /// </summary>
    public class ResolutionInfo
    {
        public int Col { get; set; }
        public int Row { get; set; }
        public int TotalNum { get; set; }
        public int SucceedNum { get; set; }
    }
}
