namespace Nova.Correct.Application
{
    /// <summary>
    /// Where the colorimeter's measuring circle lies on the cabinet, in cabinet pixels.
    /// </summary>
    public struct GunCirclePosition
    {
        public int Xoff;
        public int Yoff;
        public int Radius;
    }
}
