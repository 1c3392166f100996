namespace Nova.ColourGamut
{
    /// <summary>
    /// The colour of an LED primary. ColourGamut passes it on as its integer value.
    /// </summary>
    public enum LEDColorType
    {
        RedLed,
        GreenLed,
        BlueLed,
        UnKnown
    }
}
