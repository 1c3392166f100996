namespace Nova.Correct.ComputeCommon
{
    /// <summary>
    /// The colour of a target or measured point: one of the three primaries, white, or none. The
    /// callers name each value in several ways; every name of a value is the same value.
    /// </summary>
    public enum LEDColorType
    {
        Red = 0,
        RED = Red, red = Red,
        Green = 1,
        GREEN = Green, green = Green,
        Blue = 2,
        BLUE = Blue, blue = Blue,
        White = 3,
        None = 4,
        NULL = None,
    }
}
