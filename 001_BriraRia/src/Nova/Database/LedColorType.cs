namespace Nova.Database
{
    /// <summary>
    /// The LED colour a stored record belongs to.
    /// </summary>
    public enum LedColorType
    {
        Red = 0,
        red = Red, RED = Red, ColorR = Red, LedRed = Red,
        Green = 1,
        green = Green, GREEN = Green, ColorG = Green, LedGreen = Green,
        Blue = 2,
        blue = Blue, BLUE = Blue, ColorB = Blue, LedBlue = Blue,
        white = 3,
    }
}
