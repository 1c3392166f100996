using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BriraRia.Cabinet;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The device jobs of the calibration program, run through its own screens on the device
    /// stand-ins (stubs/).
    /// </summary>
    public class DevicesTests
    {
        private readonly List<string> _messages = new List<string>();

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        private static void SetField(object owner, string name, object value)
        {
            owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(owner, value);
        }

        /// <summary>
        /// Keeps the window's messages coming until done holds (at most 15 s), recording and
        /// closing every message box the program opens meanwhile.
        /// </summary>
        private void PumpUntil(Func<bool> done)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().FullName == "Nova.Windows.Forms.CustomMessageBox").ToList())
                {
                    _messages.Add(box.Controls["label_Text"].Text);
                    box.Close();
                }
            };
            timer.Start();
            for (int i = 0; i < 1500 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            timer.Dispose();
        }

        [Fact]
        public void AQuickViewIsAnsweredByTheScreenWithoutWaitingOutItsTimeout()
        {
            Environment.SetEnvironmentVariable("StandIn_LCT_Display", "width=8;height=4");
            Assert.Equal(0, Form_Main.LCTCorrection.LCT3_Connect("127.0.0.1", 5200));
            try
            {
                using (frmViewCorrectMode form = new frmViewCorrectMode(ViewMode.SetOrModifyTarget))
                {
                    form.Show();
                    // After a preview, a colour change sends the gamma file, then the view file.
                    SetField(form, "_isPriview", true);
                    DateTime start = DateTime.Now;
                    Field<RadioButton>(form, "radioButton_red").PerformClick();
                    PumpUntil(() => !Field<Thread>(form, "_threadQuickView").IsAlive);

                    Assert.True(DateTime.Now - start < TimeSpan.FromSeconds(5));
                    Assert.True(Field<bool>(form, "_isSetGamma"));
                    // No coefficients were sent to the screen's quick view: it asks for a preview first.
                    Assert.Equal(new[] { Field<string>(form, "str_FirstPriView") }, _messages.ToArray());
                    SetField(form, "_closeManual", true);
                }
            }
            finally
            {
                Form_Main.LCTCorrection.LCT3_Disconnect();
                Environment.SetEnvironmentVariable("StandIn_LCT_Display", null);
            }
        }

        [Fact]
        public void NoAuthorizationFilePassesTheDongleCheck()
        {
            string folder = Path.Combine(Path.GetTempPath(), "DevicesTests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                File.WriteAllText(Path.Combine(folder, "a.dat"), "authorization");
                File.WriteAllText(Path.Combine(folder, "b.dat"), "authorization");
                EncodeDogDataCheck check = new EncodeDogDataCheck { SetupPathAuthorDogInfos = folder, DataFilePath = Path.Combine(folder, "none", "EncodeDogData") };
                string file;
                // Without the data file, the folder's first file is named to the user.
                Assert.False(check.CheckEncodeDog(out file));
                Assert.Equal(Path.Combine(folder, "a.dat"), file);

                check.DataFilePath = Path.Combine(folder, "b.dat");
                Assert.False(check.CheckEncodeDog(out file));
                Assert.Equal(check.DataFilePath, file);
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
