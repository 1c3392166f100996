using System;

namespace Nova.Control.Correct.AdjustmentTarget
{
    public delegate void TargetColorGamutHandler(object sender, TargetColorGamutEventArgs args);

    /// <summary>The target gamut after an edit in UCAdjustmentTargetAndMode.</summary>
    public class TargetColorGamutEventArgs : EventArgs
    {
        /// <summary>
        /// The reference is kept as given, so a handler sees later edits made to that same object.
        /// </summary>
        public TargetColorGamutEventArgs(TargetGamutInfo targetGamutInfo)
        {
            TargetGamutInfo = targetGamutInfo;
        }

        public TargetGamutInfo TargetGamutInfo { get; private set; }
    }
}
