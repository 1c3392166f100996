namespace Nova.ColourGamut
{
    /// <summary>
    /// What a SetBatchEvent of ColourGamut hands on: the selected batch's gamut or the common target.
    /// </summary>
    public enum SetBatchMode
    {
        Batch,
        Target
    }
}
