// Stand-in for the digital camera's capture step (Nova.Correct.AppCaptureImage); see
// Nova/Correct/CameraInterface/CalibrationCaptureBase.cs.
using Nova.Correct.CameraInterface;

namespace Nova.Correct.AppCaptureImage
{
    public class CalibrationCapture : CalibrationCaptureBase
    {
    }
}
