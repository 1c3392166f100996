namespace Nova.Database
{
    /// <summary>
    /// The coefficients of a rectangle of a zone's pixels, row by row.
    /// </summary>
    public class CoefsZoneInfo : ZoneBaseInfo
    {
        public ushort[] Coefficients { get; set; }
    }
}
