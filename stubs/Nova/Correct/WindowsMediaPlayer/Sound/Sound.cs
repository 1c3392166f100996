// Stand-in for the sound player library (Nova.Correct.WindowsMediaPlayer.Sound), which played the
// "correction finished" sound through Windows Media Player: neither the player nor a sound device
// can be had here. The stand-in plays nothing aloud: it takes the file, checks it is there, and
// keeps what it is playing, once or in a loop, until stopped (a single play ends after the file's
// length when it is a WAV file, else at once).
using System;
using System.IO;
using System.Threading;

namespace Nova.Correct.WindowsMediaPlayer.Sound
{
    public interface IPlayer
    {
        bool IsLoop { get; set; }

        void Play(string fileName);

        void Stop();
    }

    public class Sound : IPlayer
    {
        private Timer _end;

        public bool IsLoop { get; set; }

        /// <summary>The file playing now, or null.</summary>
        public string Playing { get; private set; }

        /// <summary>Every file played, oldest first.</summary>
        public System.Collections.Generic.List<string> Played { get; } = new System.Collections.Generic.List<string>();

        public void Play(string fileName)
        {
            Stop();
            if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName))
            {
                return;
            }
            Playing = fileName;
            Played.Add(fileName);
            if (!IsLoop)
            {
                _end = new Timer(delegate { Playing = null; }, null, (int)WavLength(fileName).TotalMilliseconds, Timeout.Infinite);
            }
        }

        public void Stop()
        {
            if (_end != null)
            {
                _end.Dispose();
                _end = null;
            }
            Playing = null;
        }

        /// <summary>The length of a PCM WAV file from its header; zero for anything else.</summary>
        private static TimeSpan WavLength(string fileName)
        {
            try
            {
                using (BinaryReader reader = new BinaryReader(File.OpenRead(fileName)))
                {
                    if (reader.BaseStream.Length < 44 || new string(reader.ReadChars(4)) != "RIFF")
                    {
                        return TimeSpan.Zero;
                    }
                    reader.BaseStream.Position = 28;
                    int bytesPerSecond = reader.ReadInt32();
                    reader.BaseStream.Position = 40;
                    int dataLength = reader.ReadInt32();
                    return bytesPerSecond > 0 ? TimeSpan.FromSeconds((double)dataLength / bytesPerSecond) : TimeSpan.Zero;
                }
            }
            catch (IOException)
            {
                return TimeSpan.Zero;
            }
        }
    }
}
