namespace BriraRia.Cabinet
{
    /// <summary>
    /// 色度牺牲枚举
    /// </summary>
    public enum ChromaSacrificeType
    {
        /// <summary>
        /// UnKown is 0 and the default, so an unset value is not None.
        /// </summary>
        UnKown,
        /// <summary>
        /// 无色度牺牲
        /// </summary>
        None,

        /// <summary>
        /// 低色度牺牲
        /// </summary>
        Low,

        /// <summary>
        /// 中色度牺牲
        /// </summary>
        Middle,

        /// <summary>
        /// 高色度牺牲
        /// </summary>
        High
    } ;
}
