// Stand-in for the camera interface library (Nova.Correct.CameraInterface): the interface through
// which the calibration program drives a camera, its events, and the capture interface that the
// correction run is handed. The cameras can't be had here: the stand-in cameras (StandInCamera.cs)
// implement it.
using System;
using LCT3Lib;
using Nova.CameraCtrl;

namespace Nova.Correct.CameraInterface
{
    public delegate void CaptureEventHandler(object sender, CaptureEventArgs e);
    public delegate void SendCaptureData(object sender, CaptureEventArgs e);
    public delegate void ConnectCameraResultEventHandler(object sender, ConnectCameraResultEventArgs e);
    public delegate void LensStatusChangeEventHandler(object sender, LensStatusChangeEventArgs e);

    /// <summary>A picture taken (or not): where it was written.</summary>
    public class CaptureEventArgs : EventArgs
    {
        public CaptureEventArgs(bool captureResult, string imagePath)
        {
            CaptureResult = captureResult;
            ImagePath = imagePath;
        }

        public bool CaptureResult { get; private set; }

        public string ImagePath { get; private set; }
    }

    public class ConnectCameraResultEventArgs : EventArgs
    {
        public ConnectCameraResultEventArgs(bool connectResult)
        {
            BConnectResult = connectResult;
        }

        public bool BConnectResult { get; private set; }
    }

    /// <summary>The lens was changed or moved, so the apertures it offers may differ.</summary>
    public class LensStatusChangeEventArgs : EventArgs
    {
    }

    public interface ICameraController
    {
        bool IsConnect { get; set; }

        /// <summary>Whether a picture is being taken now.</summary>
        bool IsCapturing { get; }

        /// <summary>The camera's model ("6120", "683", or the digital camera's name).</summary>
        string CameraType { get; }

        global::CameraCtrl.ICameraInfo ICameraInfo { get; }

        string[] AVSupport { get; }

        string[] TVSupport { get; }

        string[] ISOSupport { get; }

        event EventHandler ShutDownEvent;

        event CaptureEventHandler CaptureImageEvent;

        event SendCaptureData SendCaptureDataEvent;

        event ConnectCameraResultEventHandler OpenSucceedEvent;

        event LensStatusChangeEventHandler LensStatusChangeEvent;

        short GetCameraCount();

        string EnumCamera(short index);

        bool ConnectToCamera(short index);

        bool DisconnectCamera();

        string GetCameraID();

        /// <summary>Asks the camera again for the apertures its lens offers.</summary>
        void GetCameraAvMode();

        string[] GetAvMode();

        string[] GetTvMode();

        bool SetCameraAv(string av);

        bool SetCameraTv(string tv);

        bool SetFilterWheelPosition(int position);

        /// <summary>Takes a picture into imagePath (the camera's own folder when empty); the result comes by CaptureImageEvent.</summary>
        bool Capture(string imagePath);
    }

    /// <summary>What the correction run takes its pictures with: the camera, the screen, each colour's camera settings and the settle time.</summary>
    public interface ICalibrationCapture
    {
        ICameraController ICameraController { get; set; }

        LCTCorrection LctCorrection { get; set; }

        CameraProperys CameraProperys { get; set; }

        /// <summary>Milliseconds to wait after the screen changes before the picture is taken.</summary>
        int DelayTime { get; set; }
    }
}
