using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;

namespace Nova.Control.Utils
{
    /// <summary>Waits on the UI thread without freezing the window.</summary>
    public static class WaitForTime
    {
        /// <summary>Returns after milliseconds have passed, handling the window's messages meanwhile.</summary>
        public static void WaitDoEvent(int milliseconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }
    }
}
