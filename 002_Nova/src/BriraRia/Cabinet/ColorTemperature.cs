/*
 * Stores a color temperature setting: an enable flag that starts false and a value that starts at
 * 6500 and is kept even while disabled.
 */
namespace BriraRia.Cabinet
{
    public class ColorTemperature
    {
        public bool IsEnableColorTemperature
        {
            get { return _isEnableColorTemperature; }
            set { _isEnableColorTemperature = value; }
        }

        public double ColorTemperatureValue
        {
            get { return _colorTemperatureValue; }
            set { _colorTemperatureValue = value; }
        }

        private double _colorTemperatureValue = 6500.000D;

        private bool _isEnableColorTemperature;
    }
}
