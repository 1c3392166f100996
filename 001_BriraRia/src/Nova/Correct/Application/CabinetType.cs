namespace Nova.Correct.Application
{
    /// <summary>
    /// Shape of the cabinet surface the camera looks at.
    /// </summary>
    public enum CabinetType
    {
        Plane,
        InnerArc,
        OuterArc,
        Normal,
        NormalCabinet,
        InnerArcCabinet,
        UnRect,
        UnRectCabinet,
        Square,
        OuterArcCabinet
    }
}
