namespace BriraRia.Cabinet
{
    /// <summary>
    /// How Tab_ModuleCorrect runs its steps: all in turn (Auto) or one at a time (Manual).
    /// </summary>
    public enum CorrectMethodType
    {
        Auto,
        Manual
    }
}
