namespace Nova.Database
{
    /// <summary>
    /// A dead LED of a cabinet: its pixel and colour.
    /// </summary>
    public struct DeadPixPos
    {
        public int PixCol;
        public int PixRow;
        public LedColorType Color;
    }
}
