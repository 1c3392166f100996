namespace Nova.Correct.Application
{
    /// <summary>
    /// Error code a step ends with (CurrentStepEndEventArgs.ErrType).
    /// </summary>
    public enum StepsErrType
    {
        None,
        CameraDisConSud,
        CameraNotConnected,
        CaptureFailed,
        LocateFailed,
        NoLedData,
        NoMeasureData,
        NoCoefficient,
        LctFailed,
        DatabaseFailed,
        Canceled
    }
}
