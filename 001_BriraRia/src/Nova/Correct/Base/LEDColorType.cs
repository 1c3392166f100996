namespace Nova.Correct.Base
{
    /// <summary>
    /// The colour of an LED, the key of the per-colour tables (targets, measurements, settings).
    /// Red, green and blue are 0, 1 and 2: the callers count through them with (LEDColorType)i.
    /// The callers name each colour in several ways; every name of a colour is the same value.
    /// </summary>
    public enum LEDColorType
    {
        Red = 0,
        RED = Red, red = Red, R = Red, RedLed = Red, RedLED = Red, LEDColor_Red = Red, LEDR = Red, LED_R = Red, LED_RED = Red,

        Green = 1,
        GREEN = Green, green = Green, G = Green, GreenLed = Green, GreenLED = Green, LEDColor_Green = Green, LEDG = Green, LED_G = Green, LED_GREEN = Green,

        Blue = 2,
        BLUE = Blue, blue = Blue, B = Blue, BlueLed = Blue, BlueLED = Blue, LEDColor_Blue = Blue, LEDB = Blue, LED_B = Blue, LED_BLUE = Blue,

        White = 3,
        W = White, WhiteLED = White, LEDW = White,

        /// <summary>No colour.</summary>
        Null = 4,
    }
}
