// Stand-in for the camera library's settings classes (Nova.CameraCtrl): the aperture, exposure
// and ISO a picture is taken with, and the screen brightness it is taken at, for each LED colour.
// The camera library can't be had here; the stand-in cameras take these settings as they are set.
namespace Nova.CameraCtrl
{
    /// <summary>The settings for one colour: aperture (Av), exposure (Tv), ISO, and the screen brightness (lum); X and Z are the settings of the filter-wheel channels.</summary>
    public class CameraProperty
    {
        public string Av { get; set; }

        public string Tv { get; set; }

        public string Iso { get; set; }

        public byte lum { get; set; }

        public string XTv { get; set; }

        public string ZTv { get; set; }

        public byte XLum { get; set; }

        public byte ZLum { get; set; }
    }

    /// <summary>The settings for red, green and blue.</summary>
    public class CameraProperys
    {
        public CameraProperys()
        {
            RLed = new CameraProperty();
            GLed = new CameraProperty();
            BLed = new CameraProperty();
        }

        public CameraProperty RLed { get; set; }

        public CameraProperty GLed { get; set; }

        public CameraProperty BLed { get; set; }
    }

    /// <summary>The red, green and blue settings as the camera screen fills them.</summary>
    public class RGBCameraPro : CameraProperys
    {
    }
}
