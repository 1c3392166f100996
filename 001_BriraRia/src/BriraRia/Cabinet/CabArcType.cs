namespace BriraRia.Cabinet
{
    /// <summary>
    /// 箱体弧状类型枚举
    /// </summary>
    public enum CabArcType
    {
        /// <summary>
        /// 里弧
        /// </summary>
        InnerArc,
        /// <summary>
        /// 外弧
        /// </summary>
        OuterArc,
        /// <summary>
        /// 平面
        /// </summary>
        Plane,
        /// <summary>
        /// 非矩形
        /// </summary>
        UnRect,
    }
}
