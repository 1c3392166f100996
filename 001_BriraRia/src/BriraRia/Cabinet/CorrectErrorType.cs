namespace BriraRia.Cabinet
{
    /// <summary>
    /// Error codes of a module-correction step, compared against the uint error of the step-end
    /// events; 0 is success. The faults that the engine reports with its StepsErrType codes have the
    /// same values; the others follow from 0x100.
    /// </summary>
    public enum CorrectErrorType : uint
    {
        OperationOk = (uint)Nova.Correct.Application.StepsErrType.None,
        ErrCameraNULL = (uint)Nova.Correct.Application.StepsErrType.CameraNotConnected,
        ErrLocationPoint = (uint)Nova.Correct.Application.StepsErrType.LocateFailed,
        ErrNoCapture = (uint)Nova.Correct.Application.StepsErrType.CaptureFailed,
        ErrCoefsNull = (uint)Nova.Correct.Application.StepsErrType.NoCoefficient,
        ErrDomain = 0x100,
        ErrDomainMid,
        ErrDomainMin,
        ErrDomainUN,
        ErrDomainUND,
        ErrDomainName,
        ErrBlockSize,
        ErrBlockCol,
        ErrBlockRow,
        ErrPicSave,
        ErrDomainIllegal,
        ErrPicValueTooBig,
        ErrImageReadSize,
        ErrModuleCorrectArea,
        ErrAnalysisBackGroundImage,
        ErrCaptureTimeout,
        ErrReadCorrectImage,
        ErrSetParam,
        ErrStructBorder,
        ErrSpeedLctNoConnect,
        ErrSetNewLightCo,
        ErrSetSingleLed,
        ErrReadParam,
        ErrReadRefinePara,
        ErrWriteCoefs,
        ErrWriteNewCoefs,
        ErrWriteRefinePara,
        ErrReadLCTPort,
        ErrParam,
        ErrMoveResolution,
        ErrContorllor_None,
        ErrSetDispaly,
        ErrReadLCTVersion,
        ErrCurve,
        ErrCaptureUnfinished,
        ErrCoefsInvalid,
        ErrReadAvgCoef,
        ErrDiskNotFree,
        ErrInParaIllegal,
        ErrCaptureAnalyseAsign,
        ErrNetworkInvalid,
        CORRECT_ERRORTYPE_UNKNOW
    }
}
