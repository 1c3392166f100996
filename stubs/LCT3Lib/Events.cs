// Stand-in for the LED screen controller's link library (LCT3Lib): the display descriptions, the
// event arguments and the delegates of the events by which the stand-in controller answers
// (see LCTCorrection.cs).
using System;
using System.Collections.Generic;
using System.Drawing;
using Nova.LCT.CorrectionProtocol;

namespace LCT3Lib
{
    /// <summary>A receiving card, by sending card, port and place on the port.</summary>
    public class MrvInfo
    {
        public MrvInfo(int senderIndex, int portIndex, int connectIndex)
        {
            SenderIndex = senderIndex;
            PortIndex = portIndex;
            ConnectIndex = connectIndex;
        }

        public int SenderIndex { get; private set; }

        public int PortIndex { get; private set; }

        public int ConnectIndex { get; private set; }
    }

    /// <summary>
    /// A display: the screen the controller drives, as the controller answers it, and the unit
    /// grid of a section shown "point by point" (one lit pixel every UintCol x UintRow, starting
    /// at CurrentCol, CurrentRow), as the program sends it.
    /// </summary>
    public class DisplayInfo
    {
        public int ScreenWidth { get; set; }

        public int ScreenHeight { get; set; }

        public int MoudelWidth { get; set; }

        public int MoudelHeight { get; set; }

        /// <summary>The receiving cards, or null when the controller doesn't list them.</summary>
        public List<MrvInfo> MrvInfoList { get; set; }

        /// <summary>The serial port of the receiving cards' scanner link.</summary>
        public string CommPort { get; set; }

        public int UintCol { get; set; }

        public int UintRow { get; set; }

        public int CurrentCol { get; set; }

        public int CurrentRow { get; set; }
    }

    public delegate void GetDisplayCountEventHandler(object sender, GetDisplayCountEventArgs e);
    public delegate void GetDisplayInfoEventHandler(object sender, GetDisplayInfoEventArgs e);
    public delegate void GetDisplayComPortEventHandler(object sender, GetDisplayComPortEventArgs e);
    public delegate void GetControllerVersionEventHandler(object sender, GetControllerVersionEventArgs e);
    public delegate void OperationFileEventHandler(object sender, OperationFileEventArgs e);
    public delegate void NotifyScanBdPropConfigSendResultEventHandler(object sender, ScanBdPropConfigSendResultEventArgs e);
    public delegate void NotifyCustomBmpSettedEventHandler(object sender, NotifyCustomBmpSettedEventArgs e);
    public delegate void UpLoadCoefficientsEventHandler(object sender, UpLoadCoefficientEventArgs e);
    public delegate void NotifyModuleFlashResEventHandler(object sender, NotifyModuleFlashResEventArgs e);
    public delegate void NotifySpecifyModuleFlashResEventHandler(object sender, NotifySpecifyModuleFlashResEventArgs e);
    public delegate void OperationDataEventHandler(object sender, OperationDataEventArgs e);

    public class GetDisplayCountEventArgs : EventArgs
    {
        public GetDisplayCountEventArgs(int displayCount)
        {
            DisplayCount = displayCount;
        }

        public int DisplayCount { get; private set; }
    }

    public class GetDisplayInfoEventArgs : EventArgs
    {
        public GetDisplayInfoEventArgs(DisplayInfo displayInfo)
        {
            DisplayInfo = displayInfo;
        }

        public DisplayInfo DisplayInfo { get; private set; }
    }

    public class GetDisplayComPortEventArgs : EventArgs
    {
        public GetDisplayComPortEventArgs(string comPort)
        {
            ComPort = comPort;
        }

        public string ComPort { get; private set; }
    }

    public class GetControllerVersionEventArgs : EventArgs
    {
        public GetControllerVersionEventArgs(string controllerVersion)
        {
            ControllerVersion = controllerVersion;
        }

        public string ControllerVersion { get; private set; }
    }

    /// <summary>The result of a file sent to or read from the controller.</summary>
    public class OperationFileEventArgs : EventArgs
    {
        public OperationFileEventArgs(byte group, byte cmd, string filePath, NetFreamResults results)
        {
            Group = group;
            Cmd = cmd;
            FilePath = filePath;
            Results = results;
        }

        public byte Group { get; private set; }

        public byte Cmd { get; private set; }

        public string FilePath { get; private set; }

        public NetFreamResults Results { get; private set; }
    }

    /// <summary>The receiving cards' answer to a configuration sent to them (a NetFreamResults value).</summary>
    public class ScanBdPropConfigSendResultEventArgs : EventArgs
    {
        public ScanBdPropConfigSendResultEventArgs(int result)
        {
            Result = result;
        }

        public int Result { get; private set; }
    }

    public class NotifyCustomBmpSettedEventArgs : EventArgs
    {
        public NotifyCustomBmpSettedEventArgs(NetFreamResults netResult)
        {
            NetResult = netResult;
        }

        public NetFreamResults NetResult { get; private set; }
    }

    public class UpLoadCoefficientEventArgs : EventArgs
    {
        public UpLoadCoefficientEventArgs(NetFreamResults results)
        {
            Results = results;
        }

        public NetFreamResults Results { get; private set; }
    }

    public class NotifyModuleFlashResEventArgs : EventArgs
    {
        public NotifyModuleFlashResEventArgs(NetFreamResults results)
        {
            Results = results;
        }

        public NetFreamResults Results { get; private set; }
    }

    /// <summary>The modules' answer to a flash operation on a section.</summary>
    public class ModuleFlashNotifyParams
    {
        public ModuleFlashOperationRes Result { get; set; }

        /// <summary>Each module that failed, with where it is on the screen.</summary>
        public List<ErrorModuleFlashInfo> AllErrorInfo { get; set; }
    }

    public class ErrorModuleFlashInfo
    {
        public Rectangle ModuleRectInScreen { get; set; }

        public ModuleFlashOperationRes Result { get; set; }
    }

    public class NotifySpecifyModuleFlashResEventArgs : EventArgs
    {
        public NotifySpecifyModuleFlashResEventArgs(ModuleFlashNotifyParams notifyParams)
        {
            NotifyParams = notifyParams;
        }

        public ModuleFlashNotifyParams NotifyParams { get; private set; }
    }

    public class NotifySpecifyModuleFlashResExEventArgs : EventArgs
    {
        public NotifySpecifyModuleFlashResExEventArgs(ModuleFlashNotifyParams notifyParams)
        {
            NotifyParams = notifyParams;
        }

        public ModuleFlashNotifyParams NotifyParams { get; private set; }
    }

    /// <summary>Data read back from the controller, with what it is (AddInfo).</summary>
    public class OperationDataEventArgs : EventArgs
    {
        public OperationDataEventArgs(string addInfo, byte[] data, NetFreamResults results)
        {
            AddInfo = addInfo;
            Data = data;
            Results = results;
        }

        public string AddInfo { get; private set; }

        public byte[] Data { get; private set; }

        public NetFreamResults Results { get; private set; }
    }
}
