namespace Nova.Correct.Application
{
    /// <summary>
    /// How the coefficients are saved to the modules' flash (CabinetParasData.SaveModuleFlashMode):
    /// the parameter screen's Normal/Fast choice, the module-save modes of the correction run, and the
    /// erase or recover-write operation of the upload.
    /// </summary>
    public enum SaveModuleFlashMode
    {
        Normal,
        Fast,
        SaveModeOne,
        SaveModeAll,
        Erase_SaveAll,
        Recover_Write,
        ByPixel
    }
}
