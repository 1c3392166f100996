namespace Nova.Correct.QuickViewCorrect.CommunicationFile
{
    /// <summary>
    /// What a quick-view file asks the controller for: a compatibility check with its server,
    /// showing coefficients, a gamma table, the view, the grey gamma view, or compatibility data.
    /// </summary>
    public enum QuickViewCorrectOperType
    {
        Server,
        Coef,
        Gamma,
        View,
        ViewGrayGamma,
        Compatibility
    }
}
