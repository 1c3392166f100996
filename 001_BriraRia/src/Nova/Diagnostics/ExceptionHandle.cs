/*
 * Attaches handlers once to Application.ThreadException and AppDomain.UnhandledException and
 * relays each exception to the matching public event with a timestamped text. The events are read
 * each time an exception arrives, so subscribers may attach after initialization; with no
 * subscriber, nothing is reported.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace Nova.Diagnostics
{
    /// <summary>
    /// Hands the exceptions that nothing caught to the program's handlers: those of the window
    /// thread to UIExceptionEvent, those of other threads to NonUIExceptionEvent, each with the
    /// exception's full text.
    /// </summary>
    public static class ExceptionHandle
    {
        public delegate void ExceptionEventHandler(object sender, Exception e, string ExceptionText);

        public static event ExceptionEventHandler UIExceptionEvent;

        public static event ExceptionEventHandler NonUIExceptionEvent;

        private static bool _initialized;

        public static void InitializeNonUIUnhandledExceptionHandler()
        {
            // Repeated calls return here, so the handlers are never attached twice and no event
            // fires twice per exception.
            if (_initialized)
            {
                return;
            }
            _initialized = true;
            Application.ThreadException += OnThreadException;
            AppDomain.CurrentDomain.UnhandledException += OnUnhandledException;
        }

        private static void OnThreadException(object sender, ThreadExceptionEventArgs e)
        {
            ExceptionEventHandler handler = UIExceptionEvent;
            if (handler != null)
            {
                handler(sender, e.Exception, ExceptionText(e.Exception));
            }
        }

        private static void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject may be any object; anything that is not an Exception is wrapped in a
            // new one that holds its text.
            Exception exception = e.ExceptionObject as Exception ?? new Exception(Convert.ToString(e.ExceptionObject));
            ExceptionEventHandler handler = NonUIExceptionEvent;
            if (handler != null)
            {
                handler(sender, exception, ExceptionText(exception));
            }
        }

        private static string ExceptionText(Exception e)
        {
            // The text is the local time, a line break, then the exception's ToString, which
            // includes its type, message and stack trace.
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + Environment.NewLine + e;
        }
    }
}
