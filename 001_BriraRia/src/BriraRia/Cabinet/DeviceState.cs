/*
 * Holds the connection flags and names of a camera, a color gun and a barcode gun as plain public
 * fields.
 */
using Nova.LCT.GigabitSystem.DataClass;

namespace BriraRia.Cabinet
{
    public class DeviceState
    {
        public bool CameraConnect;
        public bool ColorGunConnect;
        public string ColorGunName = "CS2000";
        public bool BarcodeGunConnect;
        public FixedMethod BarcodeGunType;
        public string BarcodeGunComName = "";
    }
}
