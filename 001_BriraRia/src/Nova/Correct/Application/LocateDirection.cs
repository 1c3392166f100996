namespace Nova.Correct.Application
{
    /// <summary>
    /// Direction the located LED grid is read in.
    /// </summary>
    public enum LocateDirection
    {
        ULToBR,
        URToBL,
        BLToUR,
        BRToUL,
        AutoDirection
    }
}
