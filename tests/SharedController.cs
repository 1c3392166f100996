using System.Reflection;
using BriraRia.Cabinet;

namespace Tests
{
    /// <summary>
    /// The screen controller that every main window shares (Form_Main.LCTCorrection). The program
    /// makes one main window; the tests make many, and each listens for the controller's
    /// disconnection and warns of it in a message box. A test disconnects it through Disconnect,
    /// which the main windows of earlier tests don't hear.
    /// </summary>
    internal static class SharedController
    {
        public static void Disconnect()
        {
            typeof(LCT3Lib.LCTCorrection).GetField("DisconnectedLCT", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(Form_Main.LCTCorrection, null);
            Form_Main.LCTCorrection.LCT3_Disconnect();
        }
    }
}
