namespace Nova.Correct.Application
{
    /// <summary>
    /// The coefficients computed for a zone: nine per pixel (a 3 x 3 matrix, row by row, 2048
    /// standing for 1.0), pixels row by row.
    /// </summary>
    public class LedZoneCoefficient
    {
        public LedZoneInfo LedZone { get; set; }
        public ushort[] Coefficient { get; set; }
    }
}
