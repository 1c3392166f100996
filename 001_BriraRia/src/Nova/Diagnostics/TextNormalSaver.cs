using System;
using System.IO;

namespace Nova.Diagnostics
{
    /// <summary>
    /// A text file that the program adds to, e.g. its error and correction logs. Opened to append
    /// to what the file holds, or to start it anew.
    /// </summary>
    public class TextNormalSaver : IDisposable
    {
        private readonly string _fileName;
        private readonly object _lock = new object();

        public TextNormalSaver(string fileName, bool append)
        {
            _fileName = fileName;
            string folder = Path.GetDirectoryName(Path.GetFullPath(fileName));
            Directory.CreateDirectory(folder);
            if (!append || !File.Exists(fileName))
            {
                File.WriteAllText(fileName, "");
            }
        }

        public void AddText(string text)
        {
            lock (_lock)
            {
                File.AppendAllText(_fileName, text);
            }
        }

        public void Dispose()
        {
        }
    }
}
