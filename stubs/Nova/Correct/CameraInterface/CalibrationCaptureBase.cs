// Stand-in for the capture step of the camera libraries (shared by Nova.Correct.AppCaptureImage and
// Nova.Correct.QSICaptureImage): sets the camera to the colour's aperture, exposure and ISO, waits
// for the screen to settle, takes the picture and waits for it. Works with any ICameraController,
// here the stand-in cameras.
using System;
using System.IO;
using System.Threading;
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

        public bool Capture(int colorIndex, string imagePath, int timeoutMs)
        {
            ICameraController camera = ICameraController;
            CameraProperty settings = CameraProperys == null ? null : CameraProperys.ForColor(colorIndex);
            if (camera == null || !camera.IsConnect || settings == null || string.IsNullOrEmpty(imagePath))
            {
                return false;
            }
            if (!PrepareCamera(camera, colorIndex) || !camera.SetCameraAv(settings.Av) || !camera.SetCameraTv(settings.Tv)
                || (!string.IsNullOrEmpty(settings.Iso) && !camera.SetCameraIso(settings.Iso)))
            {
                return false;
            }
            if (DelayTime > 0)
            {
                Thread.Sleep(DelayTime);
            }
            CaptureEventArgs result = null;
            using (ManualResetEvent done = new ManualResetEvent(false))
            {
                CaptureEventHandler handler = delegate (object sender, CaptureEventArgs e)
                {
                    result = e;
                    done.Set();
                };
                camera.CaptureImageEvent += handler;
                try
                {
                    if (!camera.Capture(CaptureTarget(imagePath)) || !done.WaitOne(timeoutMs))
                    {
                        return false;
                    }
                }
                finally
                {
                    camera.CaptureImageEvent -= handler;
                }
            }
            if (!result.CaptureResult)
            {
                return false;
            }
            if (!string.Equals(Path.GetFullPath(result.ImagePath), Path.GetFullPath(imagePath), StringComparison.Ordinal))
            {
                File.Copy(result.ImagePath, imagePath, true);
            }
            return true;
        }

        /// <summary>Readies the camera for the colour (the scientific camera turns its filter wheel).</summary>
        protected virtual bool PrepareCamera(ICameraController camera, int colorIndex)
        {
            return true;
        }

        /// <summary>Where the camera is told to write (the digital camera writes into its own folder).</summary>
        protected virtual string CaptureTarget(string imagePath)
        {
            return imagePath;
        }
    }
}
