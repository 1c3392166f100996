using System;

namespace Nova.Database
{
    /// <summary>
    /// The camera's measurement of one pixel: luminance and chromaticity of its three LEDs.
    /// </summary>
    [Serializable]
    public struct CabinetPixelLum
    {
        public double RLum;
        public double RCx;
        public double RCy;
        public double GLum;
        public double GCx;
        public double GCy;
        public double BLum;
        public double BCx;
        public double BCy;
    }
}
