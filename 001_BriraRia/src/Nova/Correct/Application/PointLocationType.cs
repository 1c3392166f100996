namespace Nova.Correct.Application
{
    /// <summary>
    /// How the LED points of a captured image are located.
    /// </summary>
    public enum PointLocationType
    {
        LEDBoard,
        ArralyModeFour
    }
}
