using System;
using System.Windows.Forms;

namespace Nova.CabinetDatabaseManager
{
    /// <summary>
    /// Starts the cabinet database tool. The calibration program passes the project or database
    /// path, then "-" and the language, e.g. "C:\data\a.db" "-en".
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            string path = args.Length > 0 ? args[0] : string.Empty;
            string language = args.Length > 1 ? args[1].TrimStart('-') : string.Empty;
            Application.Run(new FormMain(path, language));
        }
    }
}
