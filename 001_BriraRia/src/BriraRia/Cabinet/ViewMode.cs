namespace BriraRia.Cabinet
{
    /// <summary>
    /// What frmViewCorrectMode is opened for: only viewing, setting the target before a
    /// correction, or setting/modifying the target.
    /// </summary>
    public enum ViewMode
    {
        OnlyViewMode,
        SetTargetFirst,
        SetOrModifyTarget
    }
}
