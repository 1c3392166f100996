namespace Nova.Correct.Application
{
    /// <summary>
    /// How module flash is written when coefficients are saved to the modules.
    /// </summary>
    public enum ModuleFlashOperation
    {
        SaveAll,
        SaveModeOne,
        ET_OPERATION_ERASE,
        ET_OPERATION_BACKUP
    }
}
