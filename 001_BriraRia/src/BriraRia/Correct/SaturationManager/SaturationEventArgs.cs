using System;
using Nova.CameraCtrl;
using Nova.Correct.Base;

namespace BriraRia.Correct.SaturationManager
{
    public delegate void SaturationHandler(object sender, SaturationEventArgs e);

    /// <summary>The camera settings a colour's saturation run found, how bright and how large its LEDs image.</summary>
    public class SaturationEventArgs : EventArgs
    {
        public LEDColorType LedColorType { get; set; }
        public CameraProperty CameraProperty { get; set; }
        public int SatuationPercent { get; set; }
        public int ImageArea { get; set; }
    }
}
