namespace BriraRia.Correct.SaturationManager
{
    /// <summary>The try of a saturation run under way (the sender of CurrentStartStepEvent).</summary>
    public class CurrentSatuationInfo
    {
        public int CurrentTime { get; set; }
        public int AutoTimes { get; set; }
    }
}
