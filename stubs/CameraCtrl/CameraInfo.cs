// Stand-in for the scientific camera library's sensor descriptions (CameraCtrl): the size of the
// images a camera takes. No camera can be had here: the size is the one the camera setting gives
// (StandIn.Camera: width=...;height=...), else that of the first picture in its folder.
using Nova.Correct.CameraInterface;

namespace CameraCtrl
{
    public interface ICameraInfo
    {
        int NImageWidth { get; }

        int NImageHeight { get; }
    }

    /// <summary>The sensor of the stand-in camera, whichever model the program names.</summary>
    public abstract class StandInCameraInfo : ICameraInfo
    {
        public int NImageWidth
        {
            get { return StandInCamera.ImageSize().Width; }
        }

        public int NImageHeight
        {
            get { return StandInCamera.ImageSize().Height; }
        }
    }

    /// <summary>The C1200 scientific camera.</summary>
    public class QSI6120 : StandInCameraInfo
    {
    }

    /// <summary>The test scientific camera.</summary>
    public class QSI683 : StandInCameraInfo
    {
    }

    /// <summary>The digital camera's raw pictures.</summary>
    public class XPRawData7D : StandInCameraInfo
    {
    }
}
