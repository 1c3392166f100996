namespace BriraRia.Cabinet
{
    /// <summary>
    /// Form_LumAdjust changed how much of the gamut is given up.
    /// </summary>
    public delegate void ChromaSacrificeEventHandler(object sender, ChromaSacrificeEventArgs Args);
}
