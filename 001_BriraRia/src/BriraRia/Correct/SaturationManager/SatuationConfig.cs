namespace BriraRia.Correct.SaturationManager
{
    /// <summary>Whether the exposure is searched automatically, and in how many tries at most.</summary>
    public class SatuationConfig
    {
        public bool BIsAuto { get; set; }
        public int AutoTimes { get; set; }
    }
}
