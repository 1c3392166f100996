namespace Nova.Correct.Application
{
    /// <summary>
    /// Raised with the result of a single-colour step; e carries it.
    /// </summary>
    public delegate void SingleColorResultHandler(object sender, SingleColorResultEventArgs e);
}
