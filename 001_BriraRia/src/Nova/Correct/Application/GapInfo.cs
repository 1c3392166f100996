namespace Nova.Correct.Application
{
    /// <summary>
    /// Whether the seams (gaps) between modules are corrected with the cabinet.
    /// </summary>
    public class GapInfo
    {
        public bool IsEnableGap { get; set; }
    }
}
