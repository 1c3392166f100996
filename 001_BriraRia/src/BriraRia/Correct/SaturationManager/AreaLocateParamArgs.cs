using System;
using System.Drawing;
using Nova.Correct.Base;

namespace BriraRia.Correct.SaturationManager
{
    public delegate void AreaLocateParamHandler(object sender, AreaLocateParamArgs args);

    /// <summary>
    /// The LEDs' rectangle (its four corners in the image) found in a saturation capture; a
    /// handler may move the corners or cancel the run.
    /// </summary>
    public class AreaLocateParamArgs : EventArgs
    {
        public LEDColorType ColorType { get; set; }
        public byte[] GrayDataBuffer { get; set; }
        public Point[] RectPoint { get; set; }
        public bool IsCancel { get; set; }
    }
}
