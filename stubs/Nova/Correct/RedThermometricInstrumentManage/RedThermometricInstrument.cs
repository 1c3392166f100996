// Stand-in for the infrared thermometer's library (Nova.Correct.RedThermometricInstrumentManage):
// the thermometer that reads the cabinet's temperature can't be had here. The stand-in is plugged
// in when the file the setting StandIn.Thermometer.File names exists; once started, its reading
// is the last number written in that file (in degrees Celsius), read again every second.
using System.Globalization;
using System.IO;
using System.Threading;
using StandIn;

namespace Nova.Correct.RedThermometricInstrumentManage
{
    public interface IRedThermometricInstrument
    {
        string ComName { get; set; }

        int Baud { get; set; }

        bool IsOpen { get; }

        /// <summary>The temperature the cabinet is corrected at, the tolerance, and how long to wait for it (minutes).</summary>
        decimal CorrectTmpreture { get; set; }

        decimal CorrectTmpretureDiff { get; set; }

        int StopTimeCount { get; set; }

        /// <summary>The last reading, as text ("" before the first).</summary>
        string CurrentTmpreture { get; }

        bool Start();

        bool Stop();

        /// <summary>Asks the instrument to read continuously.</summary>
        void SendData();
    }

    /// <summary>Makes the program's thermometer.</summary>
    public abstract class Creator
    {
        public abstract IRedThermometricInstrument CreateRedThermometricInstrumentFactory();
    }

    public class RedThermometricInstrument : IRedThermometricInstrument
    {
        private const string Setting = "StandIn.Thermometer.File";
        private Timer _timer;
        private string _file;

        public string ComName { get; set; }

        public int Baud { get; set; }

        public bool IsOpen
        {
            get { return _file != null; }
        }

        public decimal CorrectTmpreture { get; set; }

        public decimal CorrectTmpretureDiff { get; set; }

        public int StopTimeCount { get; set; }

        public string CurrentTmpreture { get; private set; } = "";

        public bool Start()
        {
            string file = StandInSettings.Get(Setting);
            if (_file != null || string.IsNullOrEmpty(ComName) || Baud <= 0 || file == null || !File.Exists(file))
            {
                return false;
            }
            _file = file;
            return true;
        }

        public bool Stop()
        {
            if (_file == null)
            {
                return false;
            }
            if (_timer != null)
            {
                _timer.Dispose();
                _timer = null;
            }
            _file = null;
            return true;
        }

        public void SendData()
        {
            if (_file == null)
            {
                return;
            }
            Read(null);
            if (_timer == null)
            {
                _timer = new Timer(Read, null, 1000, 1000);
            }
        }

        private void Read(object state)
        {
            string file = _file;
            if (file == null)
            {
                return;
            }
            try
            {
                string[] lines = File.ReadAllLines(file);
                for (int i = lines.Length - 1; i >= 0; i--)
                {
                    decimal value;
                    if (decimal.TryParse(lines[i].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                    {
                        CurrentTmpreture = value.ToString(CultureInfo.InvariantCulture);
                        return;
                    }
                }
            }
            catch (IOException)
            {
            }
        }
    }
}
