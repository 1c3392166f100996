namespace BriraRia.Cabinet
{
    /// <summary>
    /// Raised by Tab_CreatDB when the correction type changes.
    /// </summary>
    public delegate void CorrectModeChangedEventHandler(object sender, CorrectModeChangedEventArgs args);
}
