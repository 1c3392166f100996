namespace BriraRia.Cabinet
{
    /// <summary>
    /// Which cabinets Tab_ReacordManage lists: all, those whose correction is completed, or not.
    /// </summary>
    public enum CabFilterType
    {
        None,
        CorrectCompleted,
        CorrectNoCompleted
    }
}
