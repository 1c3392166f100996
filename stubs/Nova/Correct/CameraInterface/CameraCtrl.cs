// Stand-in for the digital camera's controller (Nova.Correct.CameraInterface.CameraCtrl). The
// camera can't be had here: this one connects to the stand-in camera that the setting
// StandIn.Camera describes and "captures" the pictures of its folder (see StandInCamera.cs).
namespace Nova.Correct.CameraInterface
{
    public class CameraCtrl : StandInCamera
    {
        protected override global::CameraCtrl.ICameraInfo CreateCameraInfo()
        {
            return new global::CameraCtrl.XPRawData7D();
        }
    }
}
