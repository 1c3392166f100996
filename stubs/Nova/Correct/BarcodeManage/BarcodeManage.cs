// Stand-in for the barcode gun library (Nova.Correct.BarcodeManage): the gun that scans each
// cabinet's barcode can't be had here. The program loads the gun's class by reflection from the
// App.config settings NameSpace (the assembly: Stubs) and Class
// (Nova.Correct.BarcodeManage.BarcodeGunControl). The stand-in gun is plugged in when the file the
// setting StandIn.BarcodeGun.File names exists; each line added to that file once the gun is
// started is one scan, handed on by DataReceivedEvent.
using System;
using System.IO;
using System.Text;
using StandIn;

namespace Nova.Correct.BarcodeManage
{
    public delegate void ComDataReceivedHandler(object sender, ComDataReceivedAgrs e);

    /// <summary>What arrived on the serial port: the bytes, how many are valid, and as text.</summary>
    public class ComDataReceivedAgrs : EventArgs
    {
        public ComDataReceivedAgrs(byte[] data, int dataLength, string strData)
        {
            Data = data;
            DataLength = dataLength;
            StrData = strData;
        }

        public byte[] Data { get; private set; }

        public int DataLength { get; private set; }

        public string StrData { get; private set; }
    }

    public interface IBarcodeGunControl
    {
        string ComName { get; set; }

        int Baud { get; set; }

        /// <summary>Whether the gun is fixed in the rig (scans gathered) rather than held by hand.</summary>
        bool IsPermanent { get; set; }

        bool IsOpen { get; }

        event ComDataReceivedHandler DataReceivedEvent;

        bool Start();

        bool Stop();
    }

    public class BarcodeGunControl : IBarcodeGunControl
    {
        private const string Setting = "StandIn.BarcodeGun.File";
        private LineFeed _feed;

        public event ComDataReceivedHandler DataReceivedEvent;

        public string ComName { get; set; }

        public int Baud { get; set; }

        public bool IsPermanent { get; set; }

        public bool IsOpen
        {
            get { return _feed != null; }
        }

        public bool Start()
        {
            string file = StandInSettings.Get(Setting);
            if (_feed != null || string.IsNullOrEmpty(ComName) || Baud <= 0 || file == null || !File.Exists(file))
            {
                return false;
            }
            _feed = new LineFeed(file, Scanned);
            return true;
        }

        public bool Stop()
        {
            if (_feed == null)
            {
                return false;
            }
            _feed.Dispose();
            _feed = null;
            return true;
        }

        private void Scanned(string code)
        {
            byte[] data = Encoding.ASCII.GetBytes(code);
            DataReceivedEvent?.Invoke(this, new ComDataReceivedAgrs(data, data.Length, code));
        }
    }
}
