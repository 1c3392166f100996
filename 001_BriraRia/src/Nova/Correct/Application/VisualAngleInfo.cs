namespace Nova.Correct.Application
{
    /// <summary>
    /// The unit of the dot patterns a cabinet is captured in. With a big visual angle the
    /// camera can't tell neighbouring LEDs apart, so each capture lights one LED of every
    /// PixelCol x PixelRow unit, and PixelCol * PixelRow captures cover the cabinet.
    /// </summary>
    public class VisualAngleInfo
    {
        private int _pixelCol = 1;
        private int _pixelRow = 1;

        public bool IsBigVisualAngle { get; set; }
        public int PixelCol { get { return _pixelCol; } set { _pixelCol = value; } }
        public int PixelRow { get { return _pixelRow; } set { _pixelRow = value; } }
        public int CurrentCol { get; set; }
        public int CurrentRow { get; set; }
    }
}
