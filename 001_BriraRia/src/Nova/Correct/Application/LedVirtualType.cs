namespace Nova.Correct.Application
{
    /// <summary>
    /// Pixel arrangement of the LED screen (real or virtual pixels).
    /// </summary>
    public enum LedVirtualType
    {
        TrueScreen,
        VirtualScreen,
        MiddleScreen,
        Normal,
        Virtual1,
        Virtual2
    }
}
