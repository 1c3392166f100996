namespace BriraRia.Cabinet
{
    /// <summary>
    /// State that Tab_Correct marks on a step's (or a colour's) picture box and label.
    /// </summary>
    public enum MarkImagStateType
    {
        Wait,
        Doing,
        Succeed,
        Failed,
        Unvalable
    }
}
