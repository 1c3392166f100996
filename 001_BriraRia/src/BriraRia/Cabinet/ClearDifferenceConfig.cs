/*
 * Holds serializable settings for iterative difference clearing: an iteration count, per-channel
 * ratios for luminance and for the x and y chromaticity differences, and two switches for
 * automatic processing and for checking the results.
 */
using System;
namespace BriraRia.Cabinet
{
    /// <summary>
    /// Serializable covers the private fields, so renaming or retyping one changes the state
    /// written and read by field-based formatters.
    /// </summary>
    [Serializable]
    public class ClearDifferenceConfig
    {
        /// <summary>
        /// Defaults are 3 iterations, luminance ratios of 1 and chromaticity ratios of 0.001 for
        /// every channel.
        /// </summary>
        private int _autoClearTimes = 3;
        private double _redLumRatio = 1;
        private double _greenLumRatio = 1;
        private double _blueLumRatio = 1;
        private double _redCxRatio = 0.001;
        private double _greenCxRatio = 0.001;
        private double _blueCxRatio = 0.001;
        private double _redCyRatio = 0.001;
        private double _greenCyRatio = 0.001;
        private double _blueCyRatio = 0.001;
        /// <summary>
        /// Automatic result checking starts enabled, while automatic processing starts as false.
        /// </summary>
        private bool _isAutoCheckResult = true;
        private bool _isAutoProcess;
        /// <summary>
        /// A plain pass-through; like every setter here it does no validation, so values such as
        /// negative ratios or zero iterations are stored as given.
        /// </summary>
        public bool IsAutoProcess
        {
            get { return _isAutoProcess; }
            set { _isAutoProcess = value; }
        }
        /// <summary>
        /// 迭代次数
        /// </summary>
        public int AutoClearTimes
        {
            get { return _autoClearTimes; }
            set { _autoClearTimes = value; }
        }
        /// <summary>
        /// 目标-修正亮度系数比例
        /// </summary>
        public double RedLumRatio
        {
            get { return _redLumRatio; }
            set { _redLumRatio = value; }
        }
        /// <summary>
        /// 目标-修正亮度系数比例
        /// </summary>
        public double GreenLumRatio
        {
            get { return _greenLumRatio; }
            set { _greenLumRatio = value; }
        }
        /// <summary>
        /// 目标-修正亮度系数比例
        /// </summary>
        public double BlueLumRatio
        {
            get { return _blueLumRatio; }
            set { _blueLumRatio = value; }
        }
        /// <summary>
        /// 目标-修正后的色坐标x差值的比例
        /// </summary>
        public double RedCxRatio
        {
            get { return _redCxRatio; }
            set { _redCxRatio = value; }
        }
        /// <summary>
        /// 目标-修正后的色坐标x差值的比例
        /// </summary>
        public double GreenCxRatio
        {
            get { return _greenCxRatio; }
            set { _greenCxRatio = value; }
        }
        /// <summary>
        /// 目标-修正后的色坐标x差值的比例
        /// </summary>
        public double BlueCxRatio
        {
            get { return _blueCxRatio; }
            set { _blueCxRatio = value; }
        }
        /// <summary>
        /// 目标-修正后的色坐标y差值的比例
        /// </summary>
        public double RedCyRatio
        {
            get { return _redCyRatio; }
            set { _redCyRatio = value; }
        }
        /// <summary>
        /// 目标-修正后的色坐标y差值的比例
        /// </summary>
        public double GreenCyRatio
        {
            get { return _greenCyRatio; }
            set { _greenCyRatio = value; }
        }
        /// <summary>
        /// 目标-修正后的色坐标y差值的比例
        /// </summary>
        public double BlueCyRatio
        {
            get { return _blueCyRatio; }
            set { _blueCyRatio = value; }
        }
     
        /// <summary>
        /// 运行自动校正完成之后是否自动对校正后的结果进行检测
        /// </summary>
        public bool IsAutoCheckResult
        {
            get { return _isAutoCheckResult; }
            set { _isAutoCheckResult = value; }
        }
    }
}
