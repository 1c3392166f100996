using System;
using Nova.Correct.Application;

namespace Nova.Correct.Cabinet
{
    public delegate void SetDisplaySectionEventHandler(object sender, SetDisplaySectionEventArgs e);

    /// <summary>
    /// Asks the screen to show a colour on a zone (intensity 0..100, pattern 0 for the whole
    /// zone), with the correction on or off.
    /// </summary>
    public class SetDisplaySectionEventArgs : EventArgs
    {
        public LedZoneInfo DisplayZone { get; set; }
        public int Intensity { get; set; }
        public DisplayColorType DisplayColor { get; set; }
        public int Pattern { get; set; }
        public bool bCorrection { get; set; }
    }
}
