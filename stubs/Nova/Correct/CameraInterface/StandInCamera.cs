// Stand-in camera (behind Nova.Correct.CameraInterface.CameraCtrl and CameraCtrl.QSICameratrl): no
// camera can be had here. The setting StandIn.Camera describes the one "plugged in":
//   folder=<pictures>;id=<serial>;model=<name>;av=5.6,8,11;tv=1/30,1/15,300;iso=100,200;width=..;height=..
// It is found when its folder exists, takes only the apertures and exposures listed (and offers
// the ISOs listed), and a picture is a copy of a file of the folder: the one named after the
// colour the stand-in screen controller shows (red*/r*, green*/g*, blue*/b*, white*/w*), else the
// next in name order.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using LCT3Lib;
using StandIn;

namespace Nova.Correct.CameraInterface
{
    public abstract class StandInCamera : ICameraController
    {
        private const string Setting = "StandIn.Camera";
        private static readonly string[][] ColorNames =
        {
            new string[0],
            new[] { "red", "r" },
            new[] { "green", "g" },
            new[] { "blue", "b" },
            new[] { "white", "w" }
        };

        private string[] _avMode = new string[0];
        private int _nextPicture;
        private volatile bool _isCapturing;

        public event EventHandler ShutDownEvent;
        public event CaptureEventHandler CaptureImageEvent;
        public event SendCaptureData SendCaptureDataEvent;
        public event ConnectCameraResultEventHandler OpenSucceedEvent;
        public event LensStatusChangeEventHandler LensStatusChangeEvent;

        public bool IsConnect { get; set; }

        public bool IsCapturing
        {
            get { return _isCapturing; }
        }

        public string CameraType
        {
            get { return Get("model") ?? ""; }
        }

        public global::CameraCtrl.ICameraInfo ICameraInfo
        {
            get { return IsConnect ? CreateCameraInfo() : null; }
        }

        public string[] AVSupport
        {
            get { return GetAvMode(); }
        }

        public string[] TVSupport
        {
            get { return List("tv"); }
        }

        public string[] ISOSupport
        {
            get { return List("iso"); }
        }

        /// <summary>The aperture, exposure and filter-wheel position set now.</summary>
        public string Av { get; private set; }

        public string Tv { get; private set; }

        public int FilterWheelPosition { get; private set; }

        /// <summary>The folder picture the last capture copied.</summary>
        public string LastPictureSource { get; private set; }

        protected abstract global::CameraCtrl.ICameraInfo CreateCameraInfo();

        public short GetCameraCount()
        {
            string folder = Get("folder");
            return (short)(folder != null && Directory.Exists(folder) ? 1 : 0);
        }

        public string EnumCamera(short index)
        {
            if (index < 0 || index >= GetCameraCount())
            {
                return "";
            }
            return Get("model") ?? GetCameraID();
        }

        public bool ConnectToCamera(short index)
        {
            if (index < 0 || index >= GetCameraCount())
            {
                return false;
            }
            IsConnect = true;
            GetCameraAvMode();
            ThreadPool.QueueUserWorkItem(delegate
            {
                Thread.Sleep(100);
                OpenSucceedEvent?.Invoke(this, new ConnectCameraResultEventArgs(true));
            });
            return true;
        }

        public bool DisconnectCamera()
        {
            IsConnect = false;
            return true;
        }

        public string GetCameraID()
        {
            if (GetCameraCount() == 0)
            {
                return "";
            }
            return Get("id") ?? Path.GetFileName(Path.GetFullPath(Get("folder")).TrimEnd(Path.DirectorySeparatorChar));
        }

        public void GetCameraAvMode()
        {
            string[] avMode = List("av");
            bool changed = IsConnect && _avMode.Length > 0 && !avMode.SequenceEqual(_avMode);
            _avMode = avMode;
            if (changed)
            {
                LensStatusChangeEvent?.Invoke(this, new LensStatusChangeEventArgs());
            }
        }

        public string[] GetAvMode()
        {
            return (string[])_avMode.Clone();
        }

        public string[] GetTvMode()
        {
            return TVSupport;
        }

        public bool SetCameraAv(string av)
        {
            if (!IsConnect || !GetAvMode().Contains(av))
            {
                return false;
            }
            Av = av;
            return true;
        }

        public bool SetCameraTv(string tv)
        {
            if (!IsConnect || !TVSupport.Contains(tv))
            {
                return false;
            }
            Tv = tv;
            return true;
        }

        public bool SetFilterWheelPosition(int position)
        {
            if (!IsConnect || position < 0)
            {
                return false;
            }
            FilterWheelPosition = position;
            return true;
        }

        public bool Capture(string imagePath)
        {
            if (!IsConnect || _isCapturing)
            {
                return false;
            }
            if (GetCameraCount() == 0)
            {
                IsConnect = false;
                ShutDownEvent?.Invoke(this, EventArgs.Empty);
                return false;
            }
            string source = ChoosePicture();
            if (source == null)
            {
                return false;
            }
            _isCapturing = true;
            ThreadPool.QueueUserWorkItem(delegate
            {
                string target = imagePath;
                bool ok = true;
                try
                {
                    if (string.IsNullOrEmpty(target))
                    {
                        string folder = Path.Combine(Path.GetTempPath(), "StandInCamera");
                        Directory.CreateDirectory(folder);
                        target = Path.Combine(folder, DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + Path.GetExtension(source));
                    }
                    File.Copy(source, target, true);
                    LastPictureSource = source;
                }
                catch (Exception)
                {
                    ok = false;
                }
                _isCapturing = false;
                CaptureEventArgs args = new CaptureEventArgs(ok, target);
                CaptureImageEvent?.Invoke(this, args);
                SendCaptureDataEvent?.Invoke(this, args);
            });
            return true;
        }

        /// <summary>The size of the stand-in camera's pictures.</summary>
        internal static Size ImageSize()
        {
            int width, height;
            if (int.TryParse(Get("width"), out width) && int.TryParse(Get("height"), out height))
            {
                return new Size(width, height);
            }
            foreach (string picture in Pictures())
            {
                try
                {
                    using (Image image = Image.FromFile(picture))
                    {
                        return image.Size;
                    }
                }
                catch (Exception)
                {
                }
            }
            return Size.Empty;
        }

        private string ChoosePicture()
        {
            List<string> pictures = Pictures();
            if (pictures.Count == 0)
            {
                return null;
            }
            LCTCorrection screen = LCTCorrection.Connected;
            ShownSection shown = screen == null ? null : screen.LastShown;
            if (shown != null && shown.ColorIndex > 0 && shown.ColorIndex < ColorNames.Length)
            {
                foreach (string picture in pictures)
                {
                    string first = Path.GetFileNameWithoutExtension(picture).Split('_', '-', '.', ' ')[0].ToLowerInvariant();
                    if (ColorNames[shown.ColorIndex].Contains(first))
                    {
                        return picture;
                    }
                }
            }
            return pictures[_nextPicture++ % pictures.Count];
        }

        private static List<string> Pictures()
        {
            string folder = Get("folder");
            if (folder == null || !Directory.Exists(folder))
            {
                return new List<string>();
            }
            List<string> pictures = Directory.GetFiles(folder).Where(f => !Path.GetFileName(f).StartsWith(".")).ToList();
            pictures.Sort(StringComparer.OrdinalIgnoreCase);
            return pictures;
        }

        private static string Get(string name)
        {
            string value;
            return StandInSettings.GetPairs(Setting).TryGetValue(name, out value) && value.Length > 0 ? value : null;
        }

        private static string[] List(string name)
        {
            string value = Get(name);
            return value == null ? new string[0] : value.Split(',').Select(v => v.Trim()).Where(v => v.Length > 0).ToArray();
        }
    }
}
