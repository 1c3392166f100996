// Stand-in for the scientific (QSI) camera's capture step (Nova.Correct.QSICaptureImage); see
// Nova/Correct/CameraInterface/CalibrationCaptureBase.cs.
using Nova.Correct.CameraInterface;

namespace Nova.Correct.QSICaptureImage
{
    public class QSICalibrationCapture : CalibrationCaptureBase
    {
    }
}
