// Stand-in for the scientific (QSI) camera's capture step (Nova.Correct.QSICaptureImage): the
// filter wheel is turned to the colour's filter (1 red, 2 green, 3 blue) before the picture is
// written straight to the file the correction run asks for (see
// Nova/Correct/CameraInterface/CalibrationCaptureBase.cs).
using Nova.Correct.CameraInterface;

namespace Nova.Correct.QSICaptureImage
{
    public class QSICalibrationCapture : CalibrationCaptureBase
    {
        protected override bool PrepareCamera(ICameraController camera, int colorIndex)
        {
            return camera.SetFilterWheelPosition(colorIndex);
        }
    }
}
