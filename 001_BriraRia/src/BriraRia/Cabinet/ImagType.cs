namespace BriraRia.Cabinet
{
    /// <summary>
    /// State that Tab_ModuleCorrect marks on a step's picture box and label.
    /// </summary>
    public enum ImagType
    {
        Wait,
        Doing,
        Succeed,
        Failed,
        Unvalable
    }
}
