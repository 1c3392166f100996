/*
 * Finds a top-level window by its title and synchronously sends it WM_DELETECABINET with a
 * parameter structure, reporting whether the receiver accepted it.
 */
using System;
using System.Windows.Forms;


using System.Runtime.InteropServices;


namespace Nova.CabinetDatabaseManager
{
    /// <summary>
    /// 通信类：向其他软件发送消息
    /// </summary>
    public class FormMessage
    {
        #region 成员变量
        //软件自身的预先定义的消息值
        public const int USER = 1024;
        /// <summary>
        /// USER equals Win32 WM_USER (0x400), so this is 1024 + 101 = 1125, in the
        /// application-private message range.
        /// </summary>
        public const int WM_DELETECABINET = USER + 101;
        #endregion

        #region 系统函数 : DllImport
        [DllImport("User32.dll", EntryPoint = "FindWindow")]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);
        [DllImport("User32.dll", EntryPoint = "SendMessage")]
        private static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, ref MessageParam MessageParam);
        #endregion

        #region 方法 : bool
        /// <summary>
        /// 向其他窗口发送消息
        /// </summary>
        /// <param name="formText">接收消息的主窗口名</param>
        /// <param name="MessageParam">格式上参数结构体</param>
        /// <returns></returns>
        public bool SendMessage(string formText, MessageParam messageParam)
        {
            // A null class name matches on the exact title alone. A zero handle means no window
            // matched, and nothing is sent.
            IntPtr ptr = FindWindow(null, formText);
            if (ptr == IntPtr.Zero)
            {
                return false;
            }
            // The four-argument call resolves to the extern overload, and it blocks until the
            // receiver returns. Only a return of 0 counts as success.
            int c = SendMessage(ptr, WM_DELETECABINET, 1, ref messageParam);
            if (c == 0)
            {
                return true;
            }
            return false;
        }
        #endregion
    }
}
