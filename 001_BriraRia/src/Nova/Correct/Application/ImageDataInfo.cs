using System.Drawing;

namespace Nova.Correct.Application
{
    /// <summary>
    /// The grey data of the last image analysed and the rectangle the LEDs were found in.
    /// </summary>
    public class ImageDataInfo
    {
        public byte[] GrayDataBuffer { get; set; }
        public Rectangle CutRect { get; set; }
    }
}
