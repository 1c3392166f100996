// Stand-in for the two outside tools that the calibration program starts from its Tools panel
// (CabinetToCabinet\Nova.CabinetToCabinet.exe and CabinetToScreen\CabinetToScreen.exe): the tools
// themselves can't be had here. Each stand-in (this file, built by stubs/CabinetToCabinet and
// stubs/CabinetToScreen under those names) shows that it was started and with what arguments, and
// adds a line saying so to started.log beside itself.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace StandIn
{
    internal static class OutsideProgram
    {
        [STAThread]
        private static void Main(string[] args)
        {
            // Started as "Tool\\Tool.exe" under Mono the path keeps its backslash: read it as a separator.
            string location = typeof(OutsideProgram).Assembly.Location.Replace('\\', Path.DirectorySeparatorChar);
            string name = Path.GetFileNameWithoutExtension(location);
            string arguments = string.Join(" ", args);
            string started = string.Format("{0:yyyy-MM-dd HH:mm:ss} {1} started with arguments: {2}", DateTime.Now, name, arguments);
            File.AppendAllText(Path.Combine(Path.GetDirectoryName(location), "started.log"), started + Environment.NewLine);

            Application.EnableVisualStyles();
            Form form = new Form();
            form.Text = name + " (stand-in)";
            form.ClientSize = new Size(480, 120);
            form.StartPosition = FormStartPosition.CenterScreen;
            Label label = new Label();
            label.Dock = DockStyle.Fill;
            label.TextAlign = ContentAlignment.MiddleCenter;
            label.Text = name + " is a stand-in for the outside tool.\r\nStarted with arguments: " + (args.Length == 0 ? "(none)" : arguments);
            form.Controls.Add(label);
            Application.Run(form);
        }
    }
}
