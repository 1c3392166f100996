namespace Nova.Correct.Application
{
    /// <summary>
    /// Where the edge (seam) ratios of a cabinet come from.
    /// </summary>
    public enum EdgeRatioMode
    {
        Default,
        Auto,
        Manual,
        Use
    }
}
