// Stand-in for the automatic rig's PLC library (Nova.Correct.AutoEquipmentMoudle): the PLC that
// brings each cabinet to the camera can't be had here. The stand-in PLC is reached when the file
// the setting StandIn.PLC.File names exists; each line added to it once connected is a command
// from the rig (a CmdResult name, e.g. POSITION or CONFIRM), which arrives framed as on the serial
// link: 0xAA 0x55, station 0x01, two zero bytes, then the command code. The commands the program
// sends back are kept (SentCommands).
using System;
using System.Collections.Generic;
using System.IO;
using Nova.Correct.BarcodeManage;
using StandIn;

namespace Nova.Correct.AutoEquipmentMoudle
{
    /// <summary>The commands exchanged with the rig, by their code byte.</summary>
    public enum CmdResult : byte
    {
        None = 0x00,
        INIT = 0x01,
        ACK = 0x02,
        NAK = 0x03,
        POSITION = 0x04,
        CONFIRM = 0x05,
        CANCEL = 0x06,
        GERBER = 0x07,
        COMMUNICATING = 0x08,
        CORRECT_PREPARED = 0x09,
        CORRECT_COMPLETE = 0x0A,
        CORRECT_EXCEPTION = 0x0B,
        CORRECT_STOP = 0x0C,
        RESETCOMPLETE = 0x0D,
        SendCompleted = 0x0E,
        ResultSuccess = 0x0F,
        ResultFail = 0x10,
        cmd_CorrectOK = 0x11,
        cmd_CorrectError = 0x12,
        cmd_Request = 0x13,
        cmd_Report = 0x14
    }

    /// <summary>What a wait for the rig came to: Result -1 when it was given up.</summary>
    public class ReceiveEventArgs : EventArgs
    {
        public ReceiveEventArgs(int result)
        {
            Result = result;
        }

        public int Result { get; set; }

        public CmdResult CmdData { get; set; }
    }

    /// <summary>The delegates of the rig's events.</summary>
    public class PCLProcessHandler
    {
        public delegate void ComDataReceivedHandler(object sender, ComDataReceivedAgrs args);
        public delegate void WaitRecieveEquapmentConfirmCmdHandler(object sender, ReceiveEventArgs args);
        public delegate void WaitRecieveCanbinetReachCmdHandler(object sender, ReceiveEventArgs args);
        public delegate void WaitRecieveScanningCodeCmdHandler(object sender, ReceiveEventArgs args);
    }

    /// <summary>Finds the 6-byte frames (0xAA 0x55 ...) in what the PLC sent.</summary>
    public class DataParse
    {
        public const int FrameLength = 6;
        private readonly List<byte> _queue = new List<byte>();

        /// <summary>Where the frame found by FindEx starts and ends (both inclusive).</summary>
        public int Begin { get; private set; }

        public int End { get; private set; }

        public void Enqueue(byte[] data)
        {
            _queue.AddRange(data);
        }

        public bool FindEx()
        {
            for (int i = 0; i + FrameLength <= _queue.Count; i++)
            {
                if (_queue[i] == 0xAA && _queue[i + 1] == 0x55)
                {
                    Begin = i;
                    End = i + FrameLength - 1;
                    return true;
                }
            }
            return false;
        }

        /// <summary>Copies length bytes from begin into data and drops everything up to them.</summary>
        public void Dequeue(byte[] data, int begin, int length)
        {
            _queue.CopyTo(begin, data, 0, length);
            _queue.RemoveRange(0, begin + length);
        }

        public static byte[] Frame(CmdResult cmd)
        {
            return new byte[] { 0xAA, 0x55, 0x01, 0x00, 0x00, (byte)cmd };
        }
    }

    public interface IPLCStation
    {
        bool IsConnection { get; }

        event PCLProcessHandler.ComDataReceivedHandler DataReceivedEvent;

        /// <summary>Opens the link to the PLC on the serial port.</summary>
        bool Connect(string comName);

        bool Disconnect();

        /// <summary>Takes the command of a frame received from the rig.</summary>
        void SetDeviceCmd(byte[] frame);

        /// <summary>The rig's last command.</summary>
        CmdResult GetDeviceCmd();

        bool SendCmd(CmdResult cmd);
    }

    /// <summary>Makes the program's PLC.</summary>
    public abstract class Creator
    {
        public abstract IPLCStation CreatePLCFactory();
    }

    public class PLCStationFactory : Creator
    {
        public override IPLCStation CreatePLCFactory()
        {
            return new PLCStation();
        }
    }

    public class PLCStation : IPLCStation
    {
        private const string Setting = "StandIn.PLC.File";
        private readonly List<CmdResult> _sent = new List<CmdResult>();
        private LineFeed _feed;
        private CmdResult _deviceCmd = CmdResult.None;

        /// <summary>
        /// The program opens no link to the rig itself: the station opens it when it is made, as a
        /// PLC on the port it is configured for.
        /// </summary>
        public PLCStation()
        {
            Connect("COM1");
        }

        public event PCLProcessHandler.ComDataReceivedHandler DataReceivedEvent;

        public bool IsConnection
        {
            get { return _feed != null; }
        }

        public string ComName { get; private set; }

        /// <summary>The commands sent to the rig, oldest first.</summary>
        public List<CmdResult> SentCommands
        {
            get { lock (_sent) { return new List<CmdResult>(_sent); } }
        }

        public bool Connect(string comName)
        {
            string file = StandInSettings.Get(Setting);
            if (_feed != null || string.IsNullOrEmpty(comName) || file == null || !File.Exists(file))
            {
                return false;
            }
            ComName = comName;
            _feed = new LineFeed(file, Received);
            return true;
        }

        public bool Disconnect()
        {
            if (_feed == null)
            {
                return false;
            }
            _feed.Dispose();
            _feed = null;
            return true;
        }

        public void SetDeviceCmd(byte[] frame)
        {
            if (frame != null && frame.Length == DataParse.FrameLength && Enum.IsDefined(typeof(CmdResult), frame[frame.Length - 1]))
            {
                _deviceCmd = (CmdResult)frame[frame.Length - 1];
            }
        }

        public CmdResult GetDeviceCmd()
        {
            return _deviceCmd;
        }

        public bool SendCmd(CmdResult cmd)
        {
            if (_feed == null)
            {
                return false;
            }
            lock (_sent)
            {
                _sent.Add(cmd);
            }
            return true;
        }

        private void Received(string line)
        {
            CmdResult cmd;
            if (!Enum.TryParse(line, false, out cmd) || cmd == CmdResult.None)
            {
                return;
            }
            byte[] frame = DataParse.Frame(cmd);
            DataReceivedEvent?.Invoke(this, new ComDataReceivedAgrs(frame, frame.Length, line));
        }
    }
}
