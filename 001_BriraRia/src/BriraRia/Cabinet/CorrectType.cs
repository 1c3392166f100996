namespace BriraRia.Cabinet
{
    /// <summary>
    /// 校正类型
    /// </summary>
    public enum CorrectType
    {
        /// <summary>
        /// 模组级校正
        /// </summary>
        Module,

        /// <summary>
        /// 屏体级校正
        /// </summary>
        Screen,

        /// <summary>
        /// 分拼接线校正
        /// </summary>
        AdjustLines,

        /// <summary>
        /// 箱体级校正
        /// </summary>
        Cabinet,

        /// <summary>
        /// 粗校正
        /// </summary>
        Rough,

        /// <summary>
        /// 初始校正
        /// </summary>
        Primary_Correct
    }
}
