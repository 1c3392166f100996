namespace BriraRia.Cabinet
{
    /// <summary>
    /// Form_PreWarmCountDown's skip button: the pre-warm is ended at once.
    /// </summary>
    public delegate void IgnorePreWarmEventHandler();
}
