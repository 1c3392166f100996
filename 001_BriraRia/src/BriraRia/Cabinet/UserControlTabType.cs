namespace BriraRia.Cabinet
{
    /// <summary>
    /// The pages of the main window; Form_Main.SetTabsVisible shows the one it is given.
    /// </summary>
    public enum UserControlTabType
    {
        CreatDB,
        CabControl,
        CabLocation,
        Camera,
        LightGun,
        BarcodeGun,
        AutoDevice,
        MeasureTemprature,
        CabParas,
        CorrectParas,
        Measure,
        CorrectStandard,
        HighSetting,
        Correct,
        ModifyViewResult,
        CabRecordManage,
        DBSwitcher,
        MeasImage,
        ModuleCorrect,
        TargetView,
        Authorization
    }
}
