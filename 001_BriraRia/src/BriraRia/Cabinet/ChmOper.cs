/*
 * Declares User32 P/Invoke entry points for finding windows and sending them messages, together
 * with a static SetChmDown method.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace BriraRia.Cabinet
{
    public class ChmOper
    {
        [DllImport("User32.DLL")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        [DllImport("User32.DLL")]
        public static extern IntPtr FindWindowEx(IntPtr hwndParent, IntPtr hwndChildAfter, string lpszClass, string lpszWindow);
        /// <summary>
        /// FindWindow is private, so only this class can call it, while the other two imports are
        /// public.
        /// </summary>
        [DllImport("User32.dll")]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);
        /// <summary>
        /// 弹出hh程序释放后台资源
        /// </summary>
        public static void SetChmDown()
        {
        }
    }
}
