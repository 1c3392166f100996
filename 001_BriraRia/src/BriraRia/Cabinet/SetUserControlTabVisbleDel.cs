namespace BriraRia.Cabinet
{
    /// <summary>
    /// Asks the main window to show another page.
    /// </summary>
    public delegate void SetUserControlTabVisbleDel(object sender, UserControlTabType userControlTabType);
}
