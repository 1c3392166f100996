// Stand-in for the LED screen controller's link library (LCT3Lib.LCTCorrection): the controller
// (LCT) that lights the cabinet, shows test patterns and takes the correction coefficients can't be
// had here. This one "is" a controller on this machine: it accepts a connection only to an address
// of this machine (no address is dialled), answers the display it is configured with (setting
// StandIn.LCT.Display, e.g. "width=256;height=128;moduleWidth=64;moduleHeight=32;comPort=COM3;
// version=3.0;cards=0-0-0,0-0-1;config=C:\cfg\cabinet.rcfg"), keeps what is sent to it (the
// sections and bitmaps shown, the coefficients uploaded and saved, the files and gamma sent), and
// reports each result (quick-view files included) as the real link does: a return code
// (0 = success), then an event raised from another thread a moment later.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;
using Nova.LCT.CorrectionProtocol;
using StandIn;

namespace LCT3Lib
{
    public class LCTCorrection
    {
        private const string DisplaySetting = "StandIn.LCT.Display";
        private const int ReplyDelay = 200;

        /// <summary>The controller stand-in that is connected now, if any (the camera and the colorimeter stand-ins look at what it shows).</summary>
        internal static LCTCorrection Connected;

        private readonly object _lock = new object();
        private bool _isConnect;
        private readonly List<ShownSection> _shown = new List<ShownSection>();
        private readonly List<UploadedCoefficients> _uploaded = new List<UploadedCoefficients>();
        private readonly List<Rectangle> _savedToFlash = new List<Rectangle>();
        private readonly Dictionary<string, byte[]> _files = new Dictionary<string, byte[]>();
        private byte[] _quickViewCoefficients;

        public event EventHandler DisconnectedLCT;
        public event GetDisplayCountEventHandler GetDisplayCount;
        public event GetDisplayInfoEventHandler GetDisplayInfo;
        public event GetDisplayComPortEventHandler GetDisplayComPortEvent;
        public event GetControllerVersionEventHandler GetControllerVersionEvent;
        public event OperationFileEventHandler SendFileEvent;
        public event OperationFileEventHandler GetFileEvent;
        public event OperateFileEventHandler SendFileRequestEvent;
        public event NotifyScanBdPropConfigSendResultEventHandler NotifyScanBdPropConfigSendResultEvent;
        public event NotifyCustomBmpSettedEventHandler NotifyCustomBmpSettedEvent;
        public event UpLoadCoefficientsEventHandler LCTUploadCoefficientsResult;

        public bool IsConnect
        {
            get { return _isConnect; }
        }

        /// <summary>Whether the controller applies the uploaded coefficients now.</summary>
        public bool CorrectionEnabled { get; private set; }

        /// <summary>The gamma curve last sent.</summary>
        public GammaInfo Gamma { get; private set; }

        /// <summary>What is lit on the screen now (null before anything was shown).</summary>
        public ShownSection LastShown
        {
            get { lock (_lock) { return _shown.Count == 0 ? null : _shown[_shown.Count - 1]; } }
        }

        /// <summary>Every section and bitmap shown since the connection, oldest first.</summary>
        public List<ShownSection> Shown
        {
            get { lock (_lock) { return new List<ShownSection>(_shown); } }
        }

        /// <summary>Every block of coefficients uploaded, oldest first.</summary>
        public List<UploadedCoefficients> Uploaded
        {
            get { lock (_lock) { return new List<UploadedCoefficients>(_uploaded); } }
        }

        /// <summary>The areas whose coefficients were saved into the controller's flash.</summary>
        public List<Rectangle> SavedToFlash
        {
            get { lock (_lock) { return new List<Rectangle>(_savedToFlash); } }
        }

        /// <summary>The files sent to the controller, by their receiving-card address ("" for all).</summary>
        public Dictionary<string, byte[]> ReceivedFiles
        {
            get { lock (_lock) { return new Dictionary<string, byte[]>(_files); } }
        }

        public long LCT3_Connect(string ip, int port)
        {
            if (!IsThisMachine(ip) || port <= 0 || port > 65535)
            {
                return (long)NetFreamResults.Net_Err;
            }
            lock (_lock)
            {
                _shown.Clear();
                _quickViewCoefficients = null;
                _isConnect = true;
            }
            Connected = this;
            return 0;
        }

        public long LCT3_Disconnect()
        {
            bool wasConnected = _isConnect;
            _isConnect = false;
            CorrectionEnabled = false;
            if (Connected == this)
            {
                Connected = null;
            }
            if (wasConnected)
            {
                Reply(() => { DisconnectedLCT?.Invoke(this, EventArgs.Empty); });
            }
            return 0;
        }

        public void LCT3_GetCorrectionConfig(Action<CorrectionFunctionConfig> callback)
        {
            if (!_isConnect || callback == null)
            {
                return;
            }
            string version;
            Display().TryGetValue("version", out version);
            CorrectionFunctionConfig config = new CorrectionFunctionConfig();
            config.Version = version;
            config.Has_NotifyScanBdPropConfigSendResultEvent = !string.IsNullOrEmpty(version);
            callback(config);
        }

        public long LCT3_GetDisplayCount()
        {
            if (!_isConnect)
            {
                return (long)NetFreamResults.NoResp;
            }
            int count = ScreenInfo() == null ? 0 : 1;
            Reply(() => { GetDisplayCount?.Invoke(this, new GetDisplayCountEventArgs(count)); });
            return 0;
        }

        public long LCT3_GetDisplayInfo(int displayIndex)
        {
            DisplayInfo info = ScreenInfo();
            if (!_isConnect)
            {
                return (long)NetFreamResults.NoResp;
            }
            if (info == null || displayIndex != 0)
            {
                return (long)NetFreamResults.ErrParas;
            }
            Reply(() => { GetDisplayInfo?.Invoke(this, new GetDisplayInfoEventArgs(info)); });
            return 0;
        }

        public long LCT3_GetDisplayComPort(int displayIndex)
        {
            if (!_isConnect)
            {
                return (long)NetFreamResults.NoResp;
            }
            if (ScreenInfo() == null || displayIndex != 0)
            {
                return (long)NetFreamResults.ErrParas;
            }
            string comPort;
            Display().TryGetValue("comPort", out comPort);
            Reply(() => { GetDisplayComPortEvent?.Invoke(this, new GetDisplayComPortEventArgs(comPort ?? "")); });
            return 0;
        }

        public long LCT3_GetControllerVersion()
        {
            if (!_isConnect)
            {
                return (long)NetFreamResults.NoResp;
            }
            string version;
            Display().TryGetValue("version", out version);
            Reply(() => { GetControllerVersionEvent?.Invoke(this, new GetControllerVersionEventArgs(version ?? "")); });
            return 0;
        }

        public long LCT3_GetFirstCabinetID()
        {
            return _isConnect ? 0 : (long)NetFreamResults.NoResp;
        }

        /// <summary>Lights the section [beginCol..endCol] x [beginRow..endRow] in one colour (1 red, 2 green, 3 blue, 4 white).</summary>
        public long LCT3_SetDisplaySection(long beginCol, long beginRow, long endCol, long endRow, long intensity, long colorIndex, long pattern)
        {
            return Show(beginCol, beginRow, endCol, endRow, intensity, colorIndex, pattern, null, null);
        }

        /// <summary>Lights the section in units of unit.UintCol x unit.UintRow pixels, starting at unit.CurrentCol, unit.CurrentRow.</summary>
        public long LCT3_SetDisplaySection(long beginCol, long beginRow, long endCol, long endRow, long intensity, long colorIndex, DisplayInfo unit)
        {
            return Show(beginCol, beginRow, endCol, endRow, intensity, colorIndex, 0, unit, null);
        }

        /// <summary>Shows the bitmap file over the section; the result also comes by NotifyCustomBmpSettedEvent.</summary>
        public long LCT3_SetDisplayCustomBitmap(long beginCol, long beginRow, long endCol, long endRow, long mode, string bitmapFile)
        {
            if (string.IsNullOrEmpty(bitmapFile) || !File.Exists(bitmapFile))
            {
                return (long)NetFreamResults.FileHandleErr;
            }
            long result = Show(beginCol, beginRow, endCol, endRow, 0, 0, mode, null, bitmapFile);
            if (result == 0)
            {
                Reply(() => { NotifyCustomBmpSettedEvent?.Invoke(this, new NotifyCustomBmpSettedEventArgs(NetFreamResults.Success)); });
            }
            return result;
        }

        public long LCT3_EnableCorrection(bool enable)
        {
            if (!_isConnect)
            {
                return (long)NetFreamResults.NoResp;
            }
            CorrectionEnabled = enable;
            return 0;
        }

        public long LCT3_SetGamma(GammaInfo gammaInfo)
        {
            if (!_isConnect)
            {
                return (long)NetFreamResults.NoResp;
            }
            if (gammaInfo == null || gammaInfo.GammaTable == null || gammaInfo.GammaTable.Length != 512)
            {
                return (long)NetFreamResults.ErrParas;
            }
            Gamma = gammaInfo;
            return 0;
        }

        /// <summary>1 uploads steadily (slower, checked), 0 at full speed.</summary>
        public long LCT3_SetUploadCoefsMode(int mode)
        {
            if (!_isConnect)
            {
                return (long)NetFreamResults.NoResp;
            }
            UploadMode = mode;
            return 0;
        }

        public int UploadMode { get; private set; }

        /// <summary>
        /// Takes the coefficients of the section (a whole number of values for each pixel); the
        /// result also comes by LCTUploadCoefficientsResult.
        /// </summary>
        public long LCT3_WriteCoefficients(long beginCol, long beginRow, long endCol, long endRow, ushort[] coefficients)
        {
            if (!_isConnect)
            {
                return (long)NetFreamResults.NoResp;
            }
            Rectangle area;
            if (!TryArea(beginCol, beginRow, endCol, endRow, out area) || coefficients == null || coefficients.Length == 0
                || coefficients.Length % (area.Width * area.Height) != 0)
            {
                return (long)NetFreamResults.ErrParas;
            }
            lock (_lock)
            {
                _uploaded.Add(new UploadedCoefficients(area, (ushort[])coefficients.Clone()));
            }
            Reply(() => { LCTUploadCoefficientsResult?.Invoke(this, new UpLoadCoefficientEventArgs(NetFreamResults.Success)); });
            return 0;
        }

        /// <summary>Saves the coefficients uploaded for the section into the controller's flash.</summary>
        public long LCT3_WriteFlash(long beginCol, long beginRow, long endCol, long endRow)
        {
            if (!_isConnect)
            {
                return (long)NetFreamResults.NoResp;
            }
            Rectangle area;
            if (!TryArea(beginCol, beginRow, endCol, endRow, out area) || FindUpload(area) == null)
            {
                return (long)NetFreamResults.ErrParas;
            }
            lock (_lock)
            {
                _savedToFlash.Add(area);
            }
            return 0;
        }

        /// <summary>Saves (or erases, or backs up) the section's coefficients in the modules' own flash.</summary>
        public long LCT3_SetModuleFlashOperation(long beginCol, long beginRow, long endCol, long endRow, ModuleFlashOperation operation, ushort checkSum)
        {
            if (!_isConnect)
            {
                return (long)NetFreamResults.NoResp;
            }
            Rectangle area;
            if (!TryArea(beginCol, beginRow, endCol, endRow, out area))
            {
                return (long)NetFreamResults.ErrParas;
            }
            if (operation != ModuleFlashOperation.ET_OPERATION_ERASE && FindUpload(area) == null)
            {
                return (long)NetFreamResults.ErrParas;
            }
            lock (_lock)
            {
                ModuleFlash.Add(new KeyValuePair<Rectangle, ModuleFlashOperation>(area, operation));
            }
            return 0;
        }

        /// <summary>The module flash operations done, oldest first.</summary>
        public List<KeyValuePair<Rectangle, ModuleFlashOperation>> ModuleFlash { get; } = new List<KeyValuePair<Rectangle, ModuleFlashOperation>>();

        /// <summary>
        /// Keeps the file for the receiving-card address (group 1, command 1: receiving-card
        /// configuration; group 1, command 2: quick-view command file); the result comes by
        /// NotifyScanBdPropConfigSendResultEvent on controllers that report a version, else by SendFileEvent.
        /// A quick-view file is then answered by SendFileRequestEvent (AnswerQuickView).
        /// </summary>
        public long LCT3_SendFile(byte group, byte command, string addInfo, string filePath)
        {
            if (!_isConnect)
            {
                return (long)NetFreamResults.NoResp;
            }
            if (string.IsNullOrEmpty(filePath) || !File.Exists(filePath))
            {
                return (long)NetFreamResults.FileHandleErr;
            }
            byte[] content = File.ReadAllBytes(filePath);
            lock (_lock)
            {
                _files[addInfo ?? ""] = content;
            }
            string version;
            bool newController = Display().TryGetValue("version", out version) && !string.IsNullOrEmpty(version);
            if (group == 1 && command == 1 && newController)
            {
                Reply(() => { NotifyScanBdPropConfigSendResultEvent?.Invoke(this, new ScanBdPropConfigSendResultEventArgs((int)NetFreamResults.Success)); });
            }
            else
            {
                Reply(() => { SendFileEvent?.Invoke(this, new OperationFileEventArgs(group, command, filePath, NetFreamResults.Success)); });
            }
            if (group == 1 && command == 2)
            {
                Reply(() => AnswerQuickView(content));
            }
            return 0;
        }

        /// <summary>
        /// Answers a quick-view file (group 1, command 2: "QVCF", a type byte, the length of the
        /// request XML as a 32-bit little-endian integer, the XML, then the data) by
        /// SendFileRequestEvent (group 1, command 3) with a result file: first its receipt
        /// (FileResultType 0), then the outcome of the operation the request names (FileResultType
        /// 1). A Coef file must carry coefficients, and a View needs those of a Coef file sent
        /// before it. A file whose request can't be read gets no answer.
        /// </summary>
        private void AnswerQuickView(byte[] file)
        {
            string operation = null;
            int length = file.Length >= 9 && Encoding.ASCII.GetString(file, 0, 4) == "QVCF" ? BitConverter.ToInt32(file, 5) : 0;
            if (length > 0 && length <= file.Length - 9)
            {
                try
                {
                    XmlDocument request = new XmlDocument();
                    request.Load(new MemoryStream(file, 9, length));
                    operation = request.DocumentElement["QuickViewCorrectOperType"]?.InnerText.Trim();
                }
                catch (XmlException)
                {
                }
            }
            if (string.IsNullOrEmpty(operation))
            {
                return;
            }
            QuickViewResult(0, operation, "FileOperSucceeded");
            string outcome = "FileOperSucceeded";
            lock (_lock)
            {
                if (operation == "Coef")
                {
                    byte[] coefficients = new byte[file.Length - 9 - length];
                    Array.Copy(file, 9 + length, coefficients, 0, coefficients.Length);
                    _quickViewCoefficients = coefficients.Length > 0 ? coefficients : _quickViewCoefficients;
                    outcome = coefficients.Length > 0 ? outcome : "FileOperFailed";
                }
                else if (operation == "View" && _quickViewCoefficients == null)
                {
                    outcome = "NoApplicableCorrectcoeFileFound";
                }
            }
            QuickViewResult(1, operation, outcome);
        }

        /// <summary>Hands the program a quick-view result file (the XML of Nova's QuickViewCorrectResultXMLFile).</summary>
        private void QuickViewResult(int fileResultType, string operation, string outcome)
        {
            string path = Path.Combine(Path.GetTempPath(), "LCT3Lib-QuickViewResult-" + Guid.NewGuid().ToString("N") + ".xml");
            using (XmlWriter writer = XmlWriter.Create(path))
            {
                writer.WriteStartElement("QuickViewCorrectResultXMLFile");
                writer.WriteElementString("FileResultType", fileResultType.ToString());
                writer.WriteElementString("QuickViewCorrectOperType", operation);
                writer.WriteElementString("CommunicationFileFileOperResult", outcome);
                writer.WriteEndElement();
            }
            try
            {
                SendFileRequestEvent?.Invoke(this, new OperateFileEventArgs(1, 3, path));
            }
            finally
            {
                File.Delete(path);
            }
        }

        /// <summary>
        /// Writes the receiving-card configuration held for the address to filePath: the file last
        /// sent for it, else the one the display setting names (config=...); else it fails.
        /// </summary>
        public long LCT3_GetFile(byte group, byte command, string addInfo, string filePath)
        {
            if (!_isConnect)
            {
                return (long)NetFreamResults.NoResp;
            }
            byte[] content;
            lock (_lock)
            {
                if (!_files.TryGetValue(addInfo ?? "", out content) && !_files.TryGetValue("", out content))
                {
                    content = null;
                }
            }
            string configured;
            if (content == null && Display().TryGetValue("config", out configured) && File.Exists(configured))
            {
                content = File.ReadAllBytes(configured);
            }
            NetFreamResults result = NetFreamResults.FileHandleErr;
            if (content != null)
            {
                try
                {
                    File.WriteAllBytes(filePath, content);
                    result = NetFreamResults.Success;
                }
                catch (IOException)
                {
                }
                catch (UnauthorizedAccessException)
                {
                }
            }
            Reply(() => { GetFileEvent?.Invoke(this, new OperationFileEventArgs(group, command, filePath, result)); });
            return 0;
        }

        /// <summary>The screen as the display setting describes it, or null when none is set.</summary>
        internal DisplayInfo ScreenInfo()
        {
            Dictionary<string, string> display = Display();
            int width, height, moduleWidth = 0, moduleHeight = 0;
            string value;
            if (!display.TryGetValue("width", out value) || !int.TryParse(value, out width) || width <= 0
                || !display.TryGetValue("height", out value) || !int.TryParse(value, out height) || height <= 0)
            {
                return null;
            }
            if (display.TryGetValue("moduleWidth", out value))
            {
                int.TryParse(value, out moduleWidth);
            }
            if (display.TryGetValue("moduleHeight", out value))
            {
                int.TryParse(value, out moduleHeight);
            }
            DisplayInfo info = new DisplayInfo();
            info.ScreenWidth = width;
            info.ScreenHeight = height;
            info.MoudelWidth = moduleWidth;
            info.MoudelHeight = moduleHeight;
            if (display.TryGetValue("cards", out value))
            {
                info.MrvInfoList = new List<MrvInfo>();
                foreach (string card in value.Split(','))
                {
                    string[] indexes = card.Trim().Split('-');
                    int sender, port, connect;
                    if (indexes.Length == 3 && int.TryParse(indexes[0], out sender) && int.TryParse(indexes[1], out port) && int.TryParse(indexes[2], out connect))
                    {
                        info.MrvInfoList.Add(new MrvInfo(sender, port, connect));
                    }
                }
            }
            display.TryGetValue("comPort", out value);
            info.CommPort = value ?? "";
            return info;
        }

        private static Dictionary<string, string> Display()
        {
            return StandInSettings.GetPairs(DisplaySetting);
        }

        private long Show(long beginCol, long beginRow, long endCol, long endRow, long intensity, long colorIndex, long pattern, DisplayInfo unit, string bitmapFile)
        {
            if (!_isConnect)
            {
                return (long)NetFreamResults.NoResp;
            }
            Rectangle area;
            if (!TryArea(beginCol, beginRow, endCol, endRow, out area) || intensity < 0 || intensity > 255)
            {
                return (long)NetFreamResults.ErrParas;
            }
            lock (_lock)
            {
                _shown.Add(new ShownSection(area, intensity, colorIndex, pattern, unit, bitmapFile));
            }
            return 0;
        }

        private bool TryArea(long beginCol, long beginRow, long endCol, long endRow, out Rectangle area)
        {
            area = Rectangle.Empty;
            DisplayInfo screen = ScreenInfo();
            if (screen == null || beginCol < 0 || beginRow < 0 || endCol < beginCol || endRow < beginRow
                || endCol >= screen.ScreenWidth || endRow >= screen.ScreenHeight)
            {
                return false;
            }
            area = new Rectangle((int)beginCol, (int)beginRow, (int)(endCol - beginCol + 1), (int)(endRow - beginRow + 1));
            return true;
        }

        private UploadedCoefficients FindUpload(Rectangle area)
        {
            lock (_lock)
            {
                for (int i = _uploaded.Count - 1; i >= 0; i--)
                {
                    if (_uploaded[i].Area.Contains(area))
                    {
                        return _uploaded[i];
                    }
                }
            }
            return null;
        }

        private static bool IsThisMachine(string ip)
        {
            if (string.IsNullOrEmpty(ip))
            {
                return false;
            }
            ip = ip.Trim();
            if (string.Equals(ip, "localhost", StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }
            IPAddress address;
            if (!IPAddress.TryParse(ip, out address))
            {
                return false;
            }
            if (IPAddress.IsLoopback(address))
            {
                return true;
            }
            try
            {
                foreach (IPAddress own in Dns.GetHostAddresses(Dns.GetHostName()))
                {
                    if (own.Equals(address))
                    {
                        return true;
                    }
                }
            }
            catch (SocketException)
            {
            }
            return false;
        }

        private void Reply(Action reply)
        {
            ThreadPool.QueueUserWorkItem(delegate
            {
                Thread.Sleep(ReplyDelay);
                reply();
            });
        }
    }

    /// <summary>A section or bitmap the stand-in controller was told to show.</summary>
    public class ShownSection
    {
        public ShownSection(Rectangle area, long intensity, long colorIndex, long pattern, DisplayInfo unit, string bitmapFile)
        {
            Area = area;
            Intensity = intensity;
            ColorIndex = colorIndex;
            Pattern = pattern;
            Unit = unit;
            BitmapFile = bitmapFile;
        }

        public Rectangle Area { get; private set; }

        public long Intensity { get; private set; }

        /// <summary>1 red, 2 green, 3 blue, 4 white; 0 for a bitmap.</summary>
        public long ColorIndex { get; private set; }

        public long Pattern { get; private set; }

        public DisplayInfo Unit { get; private set; }

        public string BitmapFile { get; private set; }
    }

    /// <summary>A block of coefficients uploaded to the stand-in controller.</summary>
    public class UploadedCoefficients
    {
        public UploadedCoefficients(Rectangle area, ushort[] coefficients)
        {
            Area = area;
            Coefficients = coefficients;
        }

        public Rectangle Area { get; private set; }

        public ushort[] Coefficients { get; private set; }
    }
}
