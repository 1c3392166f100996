// Stand-in for the scientific (QSI) camera's controller (CameraCtrl.QSICameratrl). The camera can't
// be had here: this one connects to the stand-in camera that the setting StandIn.Camera describes
// and "captures" the pictures of its folder (see Nova/Correct/CameraInterface/StandInCamera.cs).
using Nova.Correct.CameraInterface;

namespace CameraCtrl
{
    public class QSICameratrl : StandInCamera
    {
        protected override ICameraInfo CreateCameraInfo()
        {
            return string.Equals(CameraType, "683") ? (ICameraInfo)new QSI683() : new QSI6120();
        }
    }
}
