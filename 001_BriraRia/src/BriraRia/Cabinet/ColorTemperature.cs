/*
 * Holds display colour-temperature pre-correction settings: an enable switch that starts off, and
 * a temperature value.
 */
namespace BriraRia.Cabinet
{
    /// <summary>
    /// 显示屏色温预校正类，主要包括是否启用色温校正、色温校正的色温值
    /// </summary>
    public class ColorTemperature
    {
        private bool _isEnableColorTemperature = false;

        /// <summary>
        /// 是否启用色温校正
        /// </summary>
        public bool IsEnableColorTemperature
        {
            get { return _isEnableColorTemperature; }
            set { _isEnableColorTemperature = value; }
        }
     
        /// <summary>
        /// Defaults to 6500.0 and accepts any value, since the setter does no range check.
        /// </summary>
        private double _colorTemperatureValue = 6500.0;

        /// <summary>
        /// 色温值
        /// </summary>
        public double ColorTemperatureValue
        {
            get { return _colorTemperatureValue; }
            set { _colorTemperatureValue = value; }
        }       
    }
}
