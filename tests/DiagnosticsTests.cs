/*
 * Checks both reporting paths against their real output: the message-box test answers a genuine
 * modal dialog from a timer that polls open forms, records the label text and clicks No, and the
 * log test writes tagged lines and reads them back from the day's file.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Nova.Correct.Log;
using Nova.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>
    /// What every screen reports through: the message box and the log.
    /// </summary>
    public class DiagnosticsTests
    {
        [Fact]
        public void MessageBoxShowsItsTextAndReturnsTheButtonPressed()
        {
            string shownText = null;
            // A Forms timer ticks through the message loop that the modal box runs, so it can act
            // while the call below is still blocked.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Only this test's box: a window an earlier test left open is not touched.
                CustomMessageBox box = Application.OpenForms.OfType<CustomMessageBox>().FirstOrDefault(b => b.Visible && b.Controls.Find("button_No", true).Length > 0);
                if (box == null)
                {
                    // Not shown yet; the next tick, 50 ms later, looks again.
                    return;
                }
                // Stopped before the click so no later tick acts a second time.
                timer.Stop();
                shownText = box.Controls["label_Text"].Text;
                ((Button)box.Controls.Find("button_No", true)[0]).PerformClick();
            };
            timer.Start();

            DialogResult result = CustomMessageBox.ShowTopMostCustomMessageBox(null, "保存修改吗？", "提示",
                MessageBoxButtons.YesNo, MessageBoxIconType.Question);

            timer.Dispose();
            Assert.Equal(DialogResult.No, result);
            Assert.Equal("保存修改吗？", shownText);
        }

        [Fact]
        public void LogLinesGoToTheDaysFileUnderTheProgramsFolder()
        {
            // The day's file keeps lines from earlier runs; the unique marker picks out only this
            // test's two.
            string marker = Guid.NewGuid().ToString();
            ErrMessageWrite.OutputErrorString("相机未连接！" + marker);
            ErrMessageWrite.OutputTraceString("trace " + marker);

            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log", DateTime.Now.ToString("yyyy-MM-dd") + ".log");
            string[] lines = File.ReadAllLines(file).Where(l => l.Contains(marker)).ToArray();
            Assert.Equal(2, lines.Length);
            Assert.Contains("[ERROR] 相机未连接！" + marker, lines[0]);
            Assert.Contains("[TRACE] trace " + marker, lines[1]);
        }
    }
}
