using System;
using Nova.Correct.Base;

namespace Nova.Correct.Cabinet
{
    public delegate void SetSaturationResultEventHandler(object sender, SetSaturationEventArgs e);

    /// <summary>
    /// The saturation (brightest LED's share of the camera's range, in percent) found for a
    /// colour; a handler may set Error to reject it.
    /// </summary>
    public class SetSaturationEventArgs : EventArgs
    {
        public LEDColorType CurrentColor { get; set; }
        public double Saturation { get; set; }
        public uint Error { get; set; }
    }
}
