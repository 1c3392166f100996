namespace Nova.Correct.Application
{
    /// <summary>
    /// Order the located LED rectangles of a cabinet are numbered in.
    /// </summary>
    public enum CorrectSelfType
    {
        Normal,
        NTX
    }
}
