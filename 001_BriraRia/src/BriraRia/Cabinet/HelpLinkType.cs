namespace BriraRia.Cabinet
{
    /// <summary>
    /// The help topics a page opens; Form_Main.GetHelpLikIndex gives each its page in the help file.
    /// </summary>
    public enum HelpLinkType
    {
        CabControlInfo,
        DownwardAngle,
        DeadRatio,
        Recorrect,
        BorderSettings
    }
}
