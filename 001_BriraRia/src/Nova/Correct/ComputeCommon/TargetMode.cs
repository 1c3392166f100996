namespace Nova.Correct.ComputeCommon
{
    /// <summary>
    /// How a correction target is entered: the white point first (the primaries' luminances are
    /// solved from it), the primaries first (white is computed from them), or from an imported
    /// LCT target file.
    /// </summary>
    public enum TargetMode
    {
        WhiteFirst,
        RGBFirst,
        LCTTargetFileImport
    }
}
