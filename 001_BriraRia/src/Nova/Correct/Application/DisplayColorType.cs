namespace Nova.Correct.Application
{
    /// <summary>
    /// Colour the screen shows; the value is what LCT3_SetDisplaySection takes.
    /// </summary>
    public enum DisplayColorType
    {
        Black,
        Red,
        Green,
        Blue,
        White,
        Grey,
        Yellow,
        RGB,
        DIS_RED,
        DIS_GREEN,
        DIS_BLUE
    }
}
