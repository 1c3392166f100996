namespace Nova.Correct.ComputeCommon
{
    /// <summary>
    /// The colour of a target or measured point: one of the three primaries, white, or none.
    /// </summary>
    public enum LEDColorType
    {
        Red,
        Green,
        Blue,
        White,
        None
    }
}
