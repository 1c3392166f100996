namespace Nova.Correct.Application
{
    /// <summary>
    /// The outcome of computing a cabinet's coefficients (see <see cref="ICreatCoefManager"/>).
    /// </summary>
    public enum CreatCoefResult
    {
        Success,
        /// <summary>The cabinet's luminance or area files are missing or unreadable.</summary>
        ReadDataFailed,
        /// <summary>The data check refused a colour's luminance.</summary>
        DataCheckFailed,
        /// <summary>The files don't hold one value per LED of the zone.</summary>
        SizeMismatch
    }
}
