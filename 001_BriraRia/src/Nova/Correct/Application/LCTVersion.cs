namespace Nova.Correct.Application
{
    /// <summary>
    /// Controller generation the coefficients are made for.
    /// </summary>
    public enum LCTVersion
    {
        Mars,
        Nepture
    }
}
