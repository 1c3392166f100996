using System.Collections.Generic;

namespace Nova.Correct.Application
{
    /// <summary>
    /// The colours captured and analysed, in order (StepsType.Red, Green, Blue).
    /// </summary>
    public class CaptureAnalyseConfig
    {
        public List<StepsType> CaptureAnalyseStep { get; set; }
    }
}
