/* Stand-in for the window functions of Windows' user32 that the programs call through P/Invoke
 * (FindWindow, FindWindowEx, SendMessage, GetForegroundWindow): user32 can't be had under Mono
 * here, and there are no Win32 windows to find or to message. So no window is ever found, no
 * window has the focus, and a message sent goes nowhere: SendMessage returns 0, as Windows does
 * for a handle that names no window. Part 002 tells the calibration program of a deleted cabinet
 * this way (FormMessage); with no window to hear it, the delete job goes on as it does on Windows
 * when the calibration program isn't running. Built by stubs/Stubs.csproj into libuser32.so, the
 * name Mono probes for DllImport("user32"); the programs' App.config maps "User32.dll" to it. */
#include <stdint.h>

void *FindWindow(const char *className, const char *windowName)
{
    (void)className; (void)windowName;
    return 0;
}

void *FindWindowEx(void *parent, void *childAfter, const char *className, const char *windowName)
{
    (void)parent; (void)childAfter; (void)className; (void)windowName;
    return 0;
}

/* Both of the callers' forms: lParam a number, or a pointer to the message's structure. */
int32_t SendMessage(void *window, uint32_t message, intptr_t wParam, intptr_t lParam)
{
    (void)window; (void)message; (void)wParam; (void)lParam;
    return 0;
}

/* Declared Int64 by its caller. */
int64_t GetForegroundWindow(void)
{
    return 0;
}
