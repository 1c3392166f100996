using System;
using System.Windows.Forms;

namespace BriraRia.Cabinet
{
    /// <summary>
    /// Starts the calibration program with its main window.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form_Main(false));
        }
    }
}
