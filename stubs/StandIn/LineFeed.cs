// Stand-in helper (not a device): follows a text file the way a serial device's output is read;
// each line added to the file after Start is handed on, as the stand-in barcode gun and PLC
// receive what they scan or what the rig sends.
using System;
using System.IO;
using System.Text;
using System.Threading;

namespace StandIn
{
    internal sealed class LineFeed : IDisposable
    {
        private readonly string _file;
        private readonly Action<string> _onLine;
        private readonly object _lock = new object();
        private Timer _timer;
        private long _position;
        private string _partial = "";

        public LineFeed(string file, Action<string> onLine)
        {
            _file = file;
            _onLine = onLine;
            _position = new FileInfo(file).Length;
            _timer = new Timer(Poll, null, 200, 200);
        }

        private void Poll(object state)
        {
            if (!Monitor.TryEnter(_lock))
            {
                return;
            }
            try
            {
                if (_timer == null || !File.Exists(_file))
                {
                    return;
                }
                string text;
                using (FileStream stream = new FileStream(_file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
                {
                    if (stream.Length < _position)
                    {
                        _position = 0;
                    }
                    stream.Position = _position;
                    byte[] bytes = new byte[stream.Length - _position];
                    int read = stream.Read(bytes, 0, bytes.Length);
                    _position += read;
                    text = _partial + Encoding.UTF8.GetString(bytes, 0, read);
                }
                string[] lines = text.Replace("\r\n", "\n").Split('\n');
                _partial = lines[lines.Length - 1];
                for (int i = 0; i < lines.Length - 1; i++)
                {
                    if (lines[i].Trim().Length > 0)
                    {
                        _onLine(lines[i].Trim());
                    }
                }
            }
            catch (IOException)
            {
            }
            finally
            {
                Monitor.Exit(_lock);
            }
        }

        public void Dispose()
        {
            // Not under the lock: a line being handed on may wait for the thread that stops the feed.
            Interlocked.Exchange(ref _timer, null)?.Dispose();
        }
    }
}
