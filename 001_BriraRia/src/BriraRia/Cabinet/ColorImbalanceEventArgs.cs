/*
 * Carries a colour adjustment from whoever raises an event to its handlers: one payload for
 * luminance attenuation of one LED colour, one for chroma sacrifice. Both expose plain read-write
 * properties with no validation, so any double, including negative or NaN, reaches handlers
 * unchanged.
 */
using System;

using Nova.Correct.Base;

namespace BriraRia.Cabinet
{
    #region 事件类
    /// <summary>
    /// 偏色衰减事件参数类
    /// </summary>
    public class LumAttenuationEventArgs : EventArgs
    {
        private LEDColorType _ledColor;
        private double _attenuationValue;
        /// <summary>
        /// Neither constructor sets this, so IsSynchro stays false unless a caller assigns it
        /// afterwards.
        /// </summary>
        private bool _isSynchro;
        /// <summary>
        /// 改变LED颜色
        /// </summary>
        public LEDColorType LEDColor
        {
            get
            {
                return _ledColor;
            }
            set
            {
                _ledColor = value;
            }
        }
        /// <summary>
        /// 衰减值
        /// </summary>
        public double AttenuationValue
        {
            get
            {
                return _attenuationValue;
            }
            set
            {
                _attenuationValue = value;
            }
        }
        /// <summary>
        /// 是否联动
        /// </summary>
        public bool IsSynchro
        {
            get
            {
                return _isSynchro;
            }
            set
            {
                _isSynchro = value;
            }
        }
        /// <summary>
        /// Leaves LEDColor at the enum's zero value and AttenuationValue at 0.0, so callers must
        /// set them through the properties.
        /// </summary>
        public LumAttenuationEventArgs()
        {
        }
        /// <summary>
        /// Fills only colour and attenuation; the synchro flag keeps its default false.
        /// </summary>
        public LumAttenuationEventArgs(LEDColorType LEDColor, double Attenuation)
        {
            _ledColor = LEDColor;
            _attenuationValue = Attenuation;
        }
    }
    /// <summary>
    /// 色牺牲事件参数类
    /// </summary>
    public class ChromaSacrificeEventArgs : EventArgs
    {
        private LEDColorType _ledColor;
        /// <summary>
        /// Starts explicitly at None rather than at the enum's zero value, so an instance built
        /// with the parameterless constructor reports None.
        /// </summary>
        private ChromaSacrificeType _chromaSacrifice = ChromaSacrificeType.None;
        private bool _isSynchro;
        private double _attenuationValue;

        /// <summary>
        /// 改变LED颜色
        /// </summary>
        public LEDColorType LEDColor
        {
            get
            {
                return _ledColor;
            }
            set
            {
                _ledColor = value;
            }
        }
        /// <summary>
        /// 色牺牲类型
        /// </summary>
        public ChromaSacrificeType ChromaSacrifice { get => _chromaSacrifice; set => _chromaSacrifice = value; }
        /// <summary>
        /// 是否联动
        /// </summary>
        public bool IsSynchro
        {
            get
            {
                return _isSynchro;
            }
            set
            {
                _isSynchro = value;
            }
        }
        /// <summary>
        /// 衰减值
        /// </summary>
        public double AttenuationValue
        {
            get => _attenuationValue;
            // Handlers read whatever value was stored here, with no range check.
            set => _attenuationValue = value;
        }
        public ChromaSacrificeEventArgs()
        {
        }
        /// <summary>
        /// Sets only colour and sacrifice type; AttenuationValue stays 0.0 and IsSynchro false
        /// until assigned.
        /// </summary>
        public ChromaSacrificeEventArgs(LEDColorType LEDColor, ChromaSacrificeType Sacrifice)
        {
            _ledColor = LEDColor;
            _chromaSacrifice = Sacrifice;
        }
    }
    #endregion
}
