namespace BriraRia.Cabinet
{
    /// <summary>
    /// 当前环境背亮所处值类型
    /// </summary>
    public enum EnvironmentBackValueType
    {
        /// <summary>
        /// 低背亮
        /// </summary>
        Low,

        /// <summary>
        /// 中背亮
        /// </summary>
        Middle,

        /// <summary>
        /// 高背亮
        /// </summary>
        High
    }
}
