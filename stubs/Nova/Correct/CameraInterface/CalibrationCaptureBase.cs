// Stand-in for the capture step of the camera libraries (shared by Nova.Correct.AppCaptureImage and
// Nova.Correct.QSICaptureImage): what the correction run is handed to take its pictures with, the
// camera, the screen controller, the camera settings of each colour, and the settle time.
using LCT3Lib;
using Nova.CameraCtrl;

namespace Nova.Correct.CameraInterface
{
    public abstract class CalibrationCaptureBase : ICalibrationCapture
    {
        public ICameraController ICameraController { get; set; }

        public LCTCorrection LctCorrection { get; set; }

        public CameraProperys CameraProperys { get; set; }

        public int DelayTime { get; set; }
    }
}
