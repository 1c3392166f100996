using System;
using System.IO;

namespace Nova.Correct.Log
{
    /// <summary>
    /// The programs' log: each call adds one time-stamped line to the day's file
    /// Log\yyyy-MM-dd.log under the program's folder, marked ERROR or TRACE.
    /// </summary>
    public static class ErrMessageWrite
    {
        private static readonly object _lock = new object();

        public static void OutputErrorString(string message)
        {
            Write("ERROR", message);
        }

        public static void OutputTraceString(string message)
        {
            Write("TRACE", message);
        }

        private static void Write(string level, string message)
        {
            DateTime now = DateTime.Now;
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");
            string line = now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " [" + level + "] " + message + Environment.NewLine;
            try
            {
                lock (_lock)
                {
                    Directory.CreateDirectory(folder);
                    File.AppendAllText(Path.Combine(folder, now.ToString("yyyy-MM-dd") + ".log"), line);
                }
            }
            catch (IOException)
            {
                // A log that can't be written must not stop the program.
            }
            catch (UnauthorizedAccessException)
            {
            }
        }
    }
}
