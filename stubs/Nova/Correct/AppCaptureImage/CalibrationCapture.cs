// Stand-in for the digital camera's capture step (Nova.Correct.AppCaptureImage): the camera writes
// each picture into its own folder, from where it is copied to the file the correction run asks
// for (see Nova/Correct/CameraInterface/CalibrationCaptureBase.cs).
using Nova.Correct.CameraInterface;

namespace Nova.Correct.AppCaptureImage
{
    public class CalibrationCapture : CalibrationCaptureBase
    {
        protected override string CaptureTarget(string imagePath)
        {
            return "";
        }
    }
}
