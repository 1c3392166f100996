/*
 * Drives the calibration program's device jobs through its own windows and pages as xUnit facts,
 * reaching private fields and handlers by reflection. Each fact feeds the devices through
 * environment variables and temporary files, builds a Form_Main, and shows the page it needs in a
 * host form through Page so that the page loads. It then calls a handler through Click or Run and
 * asserts on the recorded message box texts and on Form_Main's static state. Run pumps the message
 * loop while a 50 ms timer records and closes every CustomMessageBox, so boxes do not hold up the
 * test. Static state on Form_Main outlives each test instance, so every fact restores what it
 * changed in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BriraRia.Cabinet;
using Nova.Database;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The device jobs of the calibration program, run through its own screens on the device
    /// stand-ins (stubs/).
    /// </summary>
    public class DevicesTests : IDisposable
    {
        /// <summary>
        /// Texts of the message boxes that Run's timer closed, in the order it met them. Click
        /// clears the list before each click, so its assertions see only that click's boxes; a
        /// direct Run call adds to whatever is already there.
        /// </summary>
        private readonly List<string> _messages = new List<string>();
        /// <summary>
        /// Host forms made by Page. xUnit disposes each test class instance after its fact, and
        /// Dispose then disposes these hosts.
        /// </summary>
        private readonly List<Form> _windows = new List<Form>();

        public void Dispose()
        {
            // Disposing a form also disposes the controls added to it, so the pages hosted here go
            // with it.
            _windows.ForEach(window => window.Dispose());
        }

        /// <summary>
        /// Searches the runtime type of owner for a public or non-public, instance or static field.
        /// A private field declared on a base class is not found; GetField then returns null and
        /// the GetValue call throws. For a static field the owner argument is ignored. A T that
        /// does not match the field's type throws InvalidCastException.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        /// <summary>
        /// Unlike Field, this searches instance fields only, so the name of a static field finds
        /// nothing and the call throws. The value must already be of the field's type, or SetValue
        /// throws ArgumentException.
        /// </summary>
        private static void SetField(object owner, string name, object value)
        {
            owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(owner, value);
        }

        /// <summary>
        /// Runs a job of the program, then keeps the window's messages coming until done holds (at
        /// most 15 s), recording and closing every message box the program opens meanwhile.
        /// </summary>
        private void Run(Action job, Func<bool> done = null)
        {
            // A Forms timer ticks on the UI thread, and only while messages are pumped. Ticks
            // therefore come from the DoEvents loop below, or, if job opens a box modally, from
            // that box's own message loop. In that case the box is closed and job can return.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Boxes are matched by the full name of their type, as a string. Hidden forms are
                // skipped. ToList takes a copy first, because Close removes forms from
                // Application.OpenForms, and removing them while enumerating it would change the
                // collection being looped over.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().FullName == "Nova.Windows.Forms.CustomMessageBox").ToList())
                {
                    // The string indexer of Controls returns null when no child has that name, so
                    // a box without label_Text would throw here.
                    _messages.Add(box.Controls["label_Text"].Text);
                    box.Close();
                }
            };
            timer.Start();
            // The job runs synchronously on the test thread, after the timer has started, so boxes
            // opened during the job are caught too.
            job();
            // Without done, the loop makes 20 passes of a pump and a 10 ms sleep, about 200 ms.
            // With done, it makes up to 1500 passes, about 15 s, and stops as soon as done holds.
            // done is checked before each pass, so if it already holds the loop runs no pass at
            // all. On a timeout Run returns quietly, and the asserts that follow report the
            // failure.
            for (int i = 0; done == null ? i < 20 : i < 1500 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            // Disposing the timer stops it, so boxes that open after Run returns are not recorded.
            timer.Dispose();
        }

        /// <summary>Clicks a button of a page, as its handler is wired.</summary>
        private void Click(object page, string handler, Func<bool> done = null)
        {
            // Looks up a private instance method on the page's runtime type. The name must match
            // the handler exactly.
            MethodInfo method = page.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic);
            _messages.Clear();
            // The page is passed as sender along with EventArgs.Empty, which fits the usual
            // (object, EventArgs) handler. Anything the handler throws reaches the test wrapped in
            // a TargetInvocationException.
            Run(() => method.Invoke(page, new object[] { page, EventArgs.Empty }), done);
        }

        /// <summary>Shows a page of the main window in a window of its own, so that it loads.</summary>
        private T Page<T>(Form_Main main, string field) where T : System.Windows.Forms.Control
        {
            // field names Form_Main's private field that holds the page. The page object itself is
            // used, not a copy.
            T page = Field<T>(main, field);
            Form host = new Form();
            _windows.Add(host);
            // Adding the page to the host reparents it. Showing the host creates the page's
            // handle, which raises its Load event, and Run's 20 passes let the messages queued
            // during loading be handled.
            host.Controls.Add(page);
            Run(host.Show);
            return page;
        }

        [Fact]
        public void AQuickViewIsAnsweredByTheScreenWithoutWaitingOutItsTimeout()
        {
            // Both this fact and later ones read this variable, so it is cleared in finally. The
            // controller is given width 8 and height 4.
            Environment.SetEnvironmentVariable("StandIn_LCT_Display", "width=8;height=4");
            // 0 is the connect result that the assertion treats as success.
            Assert.Equal(0, Form_Main.LCTCorrection.LCT3_Connect("127.0.0.1", 5200));
            try
            {
                using (frmViewCorrectMode form = new frmViewCorrectMode(ViewMode.SetOrModifyTarget))
                {
                    form.Show();
                    // After a preview, a colour change sends the gamma file, then the view file.
                    SetField(form, "_isPriview", true);
                    // Start time for the claim in the test's name: the click must finish within 5
                    // s, far below Run's 15 s cap.
                    DateTime start = DateTime.Now;
                    // PerformClick raises the radio button's Click event. done waits until the
                    // thread stored in _threadQuickView has ended, which requires that field to be
                    // set by the time the click returns.
                    Run(() => Field<RadioButton>(form, "radioButton_red").PerformClick(), () => !Field<Thread>(form, "_threadQuickView").IsAlive);

                    Assert.True(DateTime.Now - start < TimeSpan.FromSeconds(5));
                    // The colour change is expected to have set _isSetGamma.
                    Assert.True(Field<bool>(form, "_isSetGamma"));
                    // No coefficients were sent to the screen's quick view: it asks for a preview first.
                    Assert.Equal(new[] { Field<string>(form, "str_FirstPriView") }, _messages.ToArray());
                    // Set before the using block disposes the form, so that the form is closed
                    // with this flag set.
                    SetField(form, "_closeManual", true);
                }
            }
            finally
            {
                // Ends the connection opened by LCT3_Connect, so that the next fact can connect
                // again.
                SharedController.Disconnect();
                Environment.SetEnvironmentVariable("StandIn_LCT_Display", null);
            }
        }

        /// <summary>
        /// The page's serial ports are the machine's; where the machine has none, the test stands
        /// in one (the device stand-ins open no port).
        /// </summary>
        private static void ChoosePort(ComboBox ports)
        {
            if (ports.Items.Count == 0)
            {
                ports.Items.Add("COM1");
            }
            // Selects the first item, which is either the machine's first port or the added COM1.
            ports.SelectedIndex = 0;
        }

        private static string TempFile(string text)
        {
            // The GUID in "N" format is 32 hex digits without hyphens, so repeated or parallel
            // runs get distinct files.
            string file = Path.Combine(Path.GetTempPath(), "DevicesTests-" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(file, text);
            return file;
        }

        [Fact]
        public void TheBarcodeGunNamedInTheSettingsConnectsAndItsScansAreGathered()
        {
            // The file starts empty; the scans are the lines appended later at 158.
            string scans = TempFile("");
            Environment.SetEnvironmentVariable("StandIn_BarcodeGun_File", scans);
            try
            {
                using (Form_Main main = new Form_Main(false))
                {
                    Tab_BarcodeGun page = Page<Tab_BarcodeGun>(main, "_tab_BarcodeGun");
                    ChoosePort(Field<ComboBox>(page, "comboBox_portNames"));
                    // A gun fixed in the rig (the PLC's automatic equipment is on in App.config).
                    Field<ComboBox>(page, "cboBordGun").SelectedIndex = 0;
                    Click(page, "btn_connectLightGun_Click");

                    // Exactly one box is expected, showing the page's own success text.
                    Assert.Equal(new[] { Field<string>(page, "str_ConnectSuccess") }, _messages.ToArray());
                    // The static on Form_Main is expected to hold a BarcodeGunControl after the
                    // click.
                    Assert.IsType<Nova.Correct.BarcodeManage.BarcodeGunControl>(Form_Main.IBarcodeGunControl);
                    Assert.True(Form_Main.IBarcodeGunControl.IsOpen && Form_Main.IBarcodeGunControl.IsPermanent);
                    // The test sets no baud rate, so the page must have chosen 9600 without being
                    // told.
                    Assert.Equal(9600, Form_Main.IBarcodeGunControl.Baud);
                    Assert.True(Form_Main.DeviceState.BarcodeGunConnect);

                    // The correction page listens while it is shown: scans are gathered once each.
                    Tab_Correct correct = Page<Tab_Correct>(main, "_tabCorrect");
                    // The list is read by reference, so done sees entries as they are added.
                    List<string> gathered = Field<List<string>>(correct, "_lstScannedID");
                    // The last scan is the new one, so no scan is still on its way when the gun stops.
                    Run(() => File.AppendAllText(scans, "CAB-001\nCAB-001\nCAB-002\n"), () => gathered.Count == 2);
                    Assert.Equal(new[] { "CAB-001", "CAB-002" }, gathered.ToArray());
                }
            }
            finally
            {
                // IBarcodeGunControl is static and outlives the window, so it is stopped even when
                // an assertion failed. ?. covers the case where no gun was ever made.
                Form_Main.IBarcodeGunControl?.Stop();
                Environment.SetEnvironmentVariable("StandIn_BarcodeGun_File", null);
                File.Delete(scans);
            }
        }

        [Fact]
        public void TheThermometerConnectsFromItsPageAndShowsTheTemperature()
        {
            // Two readings; the page is expected to show the last one, 36.5, not 35.0.
            string readings = TempFile("35.0\n36.5\n");
            Environment.SetEnvironmentVariable("StandIn_Thermometer_File", readings);
            try
            {
                using (Form_Main main = new Form_Main(false))
                {
                    Tab_MeasureTemprature page = Page<Tab_MeasureTemprature>(main, "_tab_MeasureTemprature");
                    ChoosePort(Field<ComboBox>(page, "comboBox_portNamesTemp"));
                    // Set before connecting; at 187 the same 30 is expected as CorrectTmpreture on
                    // the instrument object.
                    Field<NumericUpDown>(page, "numericUpDown_Temprature").Value = 30;
                    Click(page, "btn_connectLightGun_Click");

                    Assert.Equal(new[] { Field<string>(page, "str_ConnectSuccess") }, _messages.ToArray());
                    // The expected label text is the page's own format string filled with "36.5".
                    Assert.Equal(string.Format(Field<string>(page, "str_lbl_CurTemprature"), "36.5"), Field<Label>(page, "lblCurrentTemprature").Text);
                    Assert.True(Form_Main.IsRedThermometricInstrumentConnected);
                    Assert.Equal(30, Form_Main.IRedThermometricInstrumentObj.CorrectTmpreture);
                }
            }
            finally
            {
                Form_Main.IRedThermometricInstrumentObj?.Stop();
                Environment.SetEnvironmentVariable("StandIn_Thermometer_File", null);
                File.Delete(readings);
            }
        }

        [Fact]
        public void TheColorimeterConnectsFromItsPageAndAMeasurementIsShownAgainstTheColourShown()
        {
            // Each line is a colour letter followed by three numbers. The G line gives the 412.5,
            // 0.172 and 0.712 expected in the green row at 230.
            string readings = TempFile("R 180 0.69 0.30\nG 412.5 0.172 0.712\n");
            Environment.SetEnvironmentVariable("StandIn_Colorimeter_File", readings);
            Environment.SetEnvironmentVariable("StandIn_LCT_Display", "width=8;height=4");
            // The zone size is saved before the try block, so finally can put back whatever the
            // test changes.
            int cols = Form_Main.CurrentZone.PixelColCount, rows = Form_Main.CurrentZone.PixelRowCount;
            // Left null unless the test reaches 234, so finally restores the green level only once
            // it may have been changed.
            CabinetParasData measLum = null;
            int greenLevel = 0;
            try
            {
                using (Form_Main main = new Form_Main(false))
                {
                    Tab_Colorimeter page = Page<Tab_Colorimeter>(main, "_tabLightGun");
                    ChoosePort(Field<ComboBox>(page, "comboBox_portNames"));
                    Click(page, "button_connect_Click");
                    // This connect is judged by the state label, not by message boxes.
                    Assert.Equal(Field<string>(page, "str_Connected"), Field<Label>(page, "label_state").Text);
                    Assert.True(Form_Main.DeviceState.ColorGunConnect);

                    // The screen shows the colour measured; its controller is connected from behind
                    // the licence check.
                    Assert.Equal(0, Form_Main.LCTCorrection.LCT3_Connect("127.0.0.1", 5200));
                    Form_Main.IsCabSizeSetted = true;
                    // The zone is sized 8 by 4, the same size given to the display through the
                    // environment variable.
                    Form_Main.CurrentZone.PixelColCount = 8;
                    Form_Main.CurrentZone.PixelRowCount = 4;
                    Tab_ClearDifference clear = Page<Tab_ClearDifference>(main, "_tab_ClearDifference");
                    // Row 1 is the row that the Green measurement at 227 is expected to fill.
                    DataGridViewRow green = Field<DataGridView>(clear, "dataGridView_chroma").Rows[1];
                    MethodInfo measure = clear.GetType().GetMethod("MeasValue", BindingFlags.Instance | BindingFlags.NonPublic);
                    bool measuring = false;
                    // MeasValue returns whether the measurement started. done waits until the
                    // green row's luminance cell holds a value.
                    Run(() => measuring = (bool)measure.Invoke(clear, new object[] { Nova.Correct.Base.LEDColorType.Green }), () => green.Cells["Column_Lum"].Value != null);

                    Assert.True(measuring);
                    // The cells are compared as boxed values, so they must hold the doubles 412.5,
                    // 0.172 and 0.712; strings would fail the comparison.
                    Assert.Equal(new object[] { 412.5, 0.172, 0.712 }, new[] { green.Cells["Column_Lum"].Value, green.Cells["Column_Cx"].Value, green.Cells["Column_Cy"].Value });
                    // The page is expected to clear its measuring flag once the reading has been
                    // filled in.
                    Assert.False(Field<bool>(clear, "_bLightGunMeasing"));

                    // The correction page's measurement of green lights the screen at green's own level.
                    measLum = (CabinetParasData)Form_Main.BindingParas.List[0];
                    greenLevel = measLum.LedMeasLum[Nova.Correct.Base.LEDColorType.Green];
                    // Green is set 30 above red, so an intensity at red's level cannot pass at
                    // 242. For example, if red is 100, green becomes 130 and LastShown.Intensity
                    // must be 130.
                    measLum.LedMeasLum[Nova.Correct.Base.LEDColorType.Green] = measLum.LedMeasLum[Nova.Correct.Base.LEDColorType.Red] + 30;
                    Tab_Correct correct = Page<Tab_Correct>(main, "_tabCorrect");
                    // Cleared first, so that done waits for the end of this measurement and not an
                    // earlier one.
                    SetField(correct, "_isMeasusreOver", false);
                    MethodInfo measureGreen = correct.GetType().GetMethod("LightGunMeasLum", BindingFlags.Instance | BindingFlags.NonPublic);
                    // Argument 2 asks for green; 241 expects colour index 2 to have been shown.
                    Run(() => measureGreen.Invoke(correct, new object[] { 2 }), () => Field<bool>(correct, "_isMeasusreOver"));
                    Assert.Equal(2, Form_Main.LCTCorrection.LastShown.ColorIndex);
                    Assert.Equal(measLum.LedMeasLum[Nova.Correct.Base.LEDColorType.Green], Form_Main.LCTCorrection.LastShown.Intensity);
                }
            }
            finally
            {
                if (measLum != null)
                {
                    measLum.LedMeasLum[Nova.Correct.Base.LEDColorType.Green] = greenLevel;
                }
                Form_Main.LightgunManager.Disconnect();
                Form_Main.IsCabSizeSetted = false;
                Form_Main.CurrentZone.PixelColCount = cols;
                Form_Main.CurrentZone.PixelRowCount = rows;
                SharedController.Disconnect();
                Environment.SetEnvironmentVariable("StandIn_Colorimeter_File", null);
                Environment.SetEnvironmentVariable("StandIn_LCT_Display", null);
                File.Delete(readings);
            }
        }

        /// <summary>
        /// The difference page uploads a cabinet's coefficients to a Nepture controller 32 times
        /// larger: 1.0 (2048) goes as the largest value, not as 0, and the page keeps 2048.
        /// </summary>
        [Fact]
        public void TheDifferencePageUploadsOneToANeptureControllerAsItsLargestValue()
        {
            Environment.SetEnvironmentVariable("StandIn_LCT_Display", "width=8;height=4");
            int cols = Form_Main.CurrentZone.PixelColCount, rows = Form_Main.CurrentZone.PixelRowCount;
            // The controller version is saved before it is set at 282, and restored in finally.
            LCTVerType version = Form_Main.LCTVer;
            // A controller of its own, so that a later test does not count this upload.
            LCT3Lib.LCTCorrection shared = Form_Main.LCTCorrection;
            // The shared controller kept in shared is put back last in finally, after
            // SharedController.Disconnect.
            Form_Main.LCTCorrection = new LCT3Lib.LCTCorrection();
            try
            {
                using (Form_Main main = new Form_Main(false))
                {
                    Assert.Equal(0, Form_Main.LCTCorrection.LCT3_Connect("127.0.0.1", 5200));
                    Form_Main.IsLCTConnected = true;
                    Form_Main.IsCabSizeSetted = true;
                    Form_Main.LCTVer = LCTVerType.Nepture;
                    Form_Main.CurrentZone.PixelColCount = 8;
                    Form_Main.CurrentZone.PixelRowCount = 4;
                    Tab_ClearDifference clear = Page<Tab_ClearDifference>(main, "_tab_ClearDifference");
                    // 8 × 4 pixels × 9 values gives 288 coefficients, each 2048. Scaled by 32,
                    // 2048 × 32 = 65536, one above ushort.MaxValue; in 16 bits that would wrap to
                    // 0, and the test expects 65535 instead.
                    ushort[] coefs = Enumerable.Repeat((ushort)2048, 8 * 4 * 9).ToArray();
                    MethodInfo upload = clear.GetType().GetMethod("UploadCoef", BindingFlags.Instance | BindingFlags.NonPublic);
                    bool uploaded = false;
                    // No done is given, so Run pumps for its fixed 20 passes after the upload
                    // returns. The arguments are the coefficients, the width 8 and the height 4.
                    Run(() => uploaded = (bool)upload.Invoke(clear, new object[] { coefs, 8, 4 }));

                    Assert.True(uploaded);
                    // Every coefficient of the last upload recorded by the controller must be
                    // 65535.
                    Assert.All(Form_Main.LCTCorrection.Uploaded.Last().Coefficients, c => Assert.Equal(ushort.MaxValue, c));
                    // The caller's array must stay unscaled: the scaling may not be written back
                    // into coefs.
                    Assert.All(coefs, c => Assert.Equal((ushort)2048, c));
                }
            }
            finally
            {
                Form_Main.IsLCTConnected = false;
                Form_Main.IsCabSizeSetted = false;
                Form_Main.LCTVer = version;
                Form_Main.CurrentZone.PixelColCount = cols;
                Form_Main.CurrentZone.PixelRowCount = rows;
                SharedController.Disconnect();
                Form_Main.LCTCorrection = shared;
                Environment.SetEnvironmentVariable("StandIn_LCT_Display", null);
            }
        }

        [Fact]
        public void TheRigsPositionIsAcknowledgedAndItsConfirmationKeptByTheCorrectionPage()
        {
            string rig = TempFile("");
            Environment.SetEnvironmentVariable("StandIn_PLC_File", rig);
            // The main window makes the PLC once; this test's is made on its own rig file.
            Form_Main.AutoDevice_PLC?.Disconnect();
            Form_Main.AutoDevice_PLC = null;
            try
            {
                using (Form_Main main = new Form_Main(false))
                {
                    Tab_Equipment page = Page<Tab_Equipment>(main, "_tab_Equipment");
                    Assert.Equal(Field<string>(page, "str_Connected"), Field<Label>(page, "label_state").Text);

                    // The correction page handles the rig's commands while it is shown.
                    Tab_Correct correct = Page<Tab_Correct>(main, "_tabCorrect");
                    Nova.Correct.AutoEquipmentMoudle.PLCStation plc = (Nova.Correct.AutoEquipmentMoudle.PLCStation)Form_Main.AutoDevice_PLC;
                    // CONFIRM is appended before POSITION. done waits for the first command the
                    // PLC sends back.
                    Run(() => File.AppendAllText(rig, "CONFIRM\nPOSITION\n"), () => plc.SentCommands.Count > 0);

                    // Exactly one ACK is expected to be sent, while CONFIRM is kept in the
                    // correction page's m_ProcedureStore (330).
                    Assert.Equal(new[] { Nova.Correct.AutoEquipmentMoudle.CmdResult.ACK }, plc.SentCommands.ToArray());
                    Assert.Equal(new[] { Nova.Correct.AutoEquipmentMoudle.CmdResult.CONFIRM }, Field<List<Nova.Correct.AutoEquipmentMoudle.CmdResult>>(correct, "m_ProcedureStore").ToArray());
                }
            }
            finally
            {
                Form_Main.AutoDevice_PLC?.Disconnect();
                Form_Main.AutoDevice_PLC = null;
                Environment.SetEnvironmentVariable("StandIn_PLC_File", null);
                File.Delete(rig);
            }
        }

        [Fact]
        public void ConnectingTheCameraStopsAtTheLicenceCheck()
        {
            // Only a path; the file is made by CreatDatabase and deleted in the inner finally.
            string db = Path.Combine(Path.GetTempPath(), "DevicesTests-" + Guid.NewGuid().ToString("N") + ".db");
            using (Form_Main main = new Form_Main(false))
            {
                // The camera is connected for an open project database.
                string protocol;
                long cols, rows;
                AccessDatabaseType type;
                Assert.Equal(CabinetDBOperateResType.OperateOK, Form_Main.DBOperation.CreatDatabase(db, "<sqlite-password>", "hall", 1024, 768, 10, AccessDatabaseType.Cabinet));
                // The out values are needed by the call's signature but are not checked.
                Form_Main.DBOperation.LoadDatabase(db, "<sqlite-password>", out protocol, out cols, out rows, out type);
                try
                {
                    Tab_Camera camera = Page<Tab_Camera>(main, "_tabCamera");
                    Click(camera, "btn_connectCamera_Click");
                    // Only the last box is checked, since others may open before the licence
                    // message.
                    Assert.Equal(Field<string>(camera, "str_NoDog"), _messages.Last());
                    // Neither the device state nor the controller may report the camera as
                    // connected.
                    Assert.False(Form_Main.DeviceState.CameraConnect);
                    Assert.False(Form_Main.CameraController.IsConnect);
                }
                finally
                {
                    Form_Main.DBOperation.CloseDatabase();
                    File.Delete(db);
                }
            }
        }

        [Fact]
        public void ACabinetThatIsNotGoodPlaysTheWarningAsTheSoundSettingSays()
        {
            string db = Path.Combine(Path.GetTempPath(), "DevicesTests-" + Guid.NewGuid().ToString("N") + ".db");
            // The warning file sits beside the database under the same name. It only has to exist,
            // since the test compares paths in sound.Played.
            string wav = Path.ChangeExtension(db, ".wav");
            File.WriteAllText(wav, "warning");
            using (Form_Main main = new Form_Main(false))
            {
                CabinetParasData paras = (CabinetParasData)Form_Main.BindingParas.List[0];
                // The sound setting and SysData are saved here and restored in finally.
                SoundPlayType soundPlayType = paras.SoundPlayType;
                SysInfo sysData = Form_Main.SysData;
                string protocol;
                long cols, rows;
                AccessDatabaseType type;
                Nova.Correct.WindowsMediaPlayer.Sound.Sound sound = null;
                try
                {
                    // The page is shown before the project opens, as at the program's start.
                    Tab_Correct correct = Page<Tab_Correct>(main, "_tabCorrect");
                    Assert.Equal(CabinetDBOperateResType.OperateOK, Form_Main.DBOperation.CreatDatabase(db, "<sqlite-password>", "hall", 1024, 768, 10, AccessDatabaseType.Cabinet));
                    Form_Main.DBOperation.LoadDatabase(db, "<sqlite-password>", out protocol, out cols, out rows, out type);
                    Form_Main.SysData = new SysInfo();
                    // The page's own player, read after the database has loaded; the test reads
                    // Played, IsLoop and Stop from it.
                    sound = Field<Nova.Correct.WindowsMediaPlayer.Sound.Sound>(correct, "_soundPlayer");
                    // The correction's manager holds the measured (standard) and target primaries.
                    Nova.Correct.CorrectProcess.CabCorrectProcessManage manage = new Nova.Correct.CorrectProcess.CabCorrectProcessManage(null);
                    SetField(correct, "_correctProcessManage", manage);
                    // The same values are used for standard and target (399–401), so the first
                    // check sees a cabinet that reaches its targets.
                    Nova.Correct.Base.CIEValue red = new Nova.Correct.Base.CIEValue { x = 0.69, y = 0.30, z = 0.01, XYZ = 100 };
                    Nova.Correct.Base.CIEValue green = new Nova.Correct.Base.CIEValue { x = 0.17, y = 0.72, z = 0.11, XYZ = 300 };
                    Nova.Correct.Base.CIEValue blue = new Nova.Correct.Base.CIEValue { x = 0.14, y = 0.05, z = 0.81, XYZ = 200 };
                    manage.ZoneCorrectInfo.RLedCIEStan = manage.ZoneCorrectInfo.RLedCIEAim = red;
                    manage.ZoneCorrectInfo.GLedCIEStan = manage.ZoneCorrectInfo.GLedCIEAim = green;
                    manage.ZoneCorrectInfo.BLedCIEStan = manage.ZoneCorrectInfo.BLedCIEAim = blue;
                    Form_Main.SysData.WariningFilePath = wav;
                    MethodInfo checkAndSave = typeof(Tab_Correct).GetMethod("CheckAndSaveCabinetState", BindingFlags.Instance | BindingFlags.NonPublic);

                    // A cabinet that reaches its targets is Good: no warning.
                    paras.SoundPlayType = SoundPlayType.Once;
                    // "C1" is the cabinet name passed to the check.
                    checkAndSave.Invoke(correct, new object[] { "C1" });
                    Assert.Empty(sound.Played);

                    // A red target twice as bright as the red measured is out of reach.
                    red.XYZ = 200;
                    manage.ZoneCorrectInfo.RLedCIEAim = red;
                    foreach (SoundPlayType play in new[] { SoundPlayType.Once, SoundPlayType.Continue, SoundPlayType.Close })
                    {
                        // Each pass stops the player and clears its record and loop flag, so each
                        // assertion sees only that pass.
                        sound.Stop();
                        sound.Played.Clear();
                        sound.IsLoop = false;
                        paras.SoundPlayType = play;
                        checkAndSave.Invoke(correct, new object[] { "C1" });
                        // Once plays the warning a single time without looping; Continue plays it
                        // and loops; Close plays nothing and leaves IsLoop false.
                        Assert.Equal(play == SoundPlayType.Close ? new string[0] : new[] { wav }, sound.Played.ToArray());
                        Assert.Equal(play == SoundPlayType.Continue, sound.IsLoop);
                    }
                }
                finally
                {
                    if (sound != null)
                    {
                        sound.Stop();
                    }
                    paras.SoundPlayType = soundPlayType;
                    Form_Main.SysData = sysData;
                    Form_Main.DBOperation.CloseDatabase();
                    File.Delete(db);
                    File.Delete(wav);
                }
            }
        }

        [Fact]
        public void TheToolButtonsStartEachOutsideToolWithItsArguments()
        {
            // Form_Main starts the tools from beside the program that runs it, here the tests'
            // host: the stand-in tools the build puts beside the calibration program are put there.
            string build = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);
            // Four ".." climb from the build folder to the folder above the tests' project. For
            // example, root/tests/bin/x86/Debug gives root/001_BriraRia/bin/x86/Debug.
            string program = Path.Combine(build, "..", "..", "..", "..", "001_BriraRia", "bin", Path.GetFileName(Path.GetDirectoryName(build)), Path.GetFileName(build));
            string[] tools = { "CabinetToCabinet", "CabinetToScreen" };
            foreach (string tool in tools)
            {
                Directory.CreateDirectory(Path.Combine(Application.StartupPath, tool));
                // started.log is not copied, so a log left by an earlier run cannot satisfy done
                // before the tool writes its own. File.Copy's true overwrites files copied by an
                // earlier run.
                foreach (string file in Directory.GetFiles(Path.Combine(program, tool)).Where(file => Path.GetFileName(file) != "started.log"))
                {
                    File.Copy(file, Path.Combine(Application.StartupPath, tool, Path.GetFileName(file)), true);
                }
            }
            // Returns the tool's started.log trimmed, or "" while the tool has not written it.
            Func<string, string> log = tool =>
            {
                string file = Path.Combine(Application.StartupPath, tool, "started.log");
                return File.Exists(file) ? File.ReadAllText(file).Trim() : "";
            };
            try
            {
                using (Form_Main main = new Form_Main(false))
                {
                    // The language "en" is expected to reach each tool as the argument -en.
                    Form_Main.SysData = new SysInfo { language = "en" };
                    // done waits until the log ends with -en, so each tool has started before the
                    // next click.
                    Click(main, "childButton_CabinetToCabinet_Click", () => log("CabinetToCabinet").EndsWith("-en"));
                    Click(main, "childButton_CabinetToScreen_Click", () => log("CabinetToScreen").EndsWith("-en"));

                    Assert.EndsWith("Nova.CabinetToCabinet started with arguments: -en", log("CabinetToCabinet"));
                    // CabinetToScreen is expected to get -s before the language argument.
                    Assert.EndsWith("CabinetToScreen started with arguments: -s -en", log("CabinetToScreen"));
                }
            }
            finally
            {
                // Under Mono a started tool is named after Mono: it is told by its command line.
                foreach (Process process in Process.GetProcesses())
                {
                    // /proc/<pid>/cmdline exists only where a proc file system does; elsewhere the
                    // string is empty and the process is left running. Its arguments are separated
                    // by NUL bytes, which Contains does not mind.
                    string commandLine = File.Exists("/proc/" + process.Id + "/cmdline") ? File.ReadAllText("/proc/" + process.Id + "/cmdline") : "";
                    // Both conditions must hold, so only tools started from this startup folder
                    // are killed, not other processes.
                    if (commandLine.Contains(Application.StartupPath) && tools.Any(tool => commandLine.Contains(tool + ".exe")))
                    {
                        process.Kill();
                        // Waits up to 5 s for the killed tool to exit before its folder is deleted
                        // below.
                        process.WaitForExit(5000);
                    }
                }
                foreach (string tool in tools)
                {
                    // Deletes each copied tool folder recursively, including its log.
                    Directory.Delete(Path.Combine(Application.StartupPath, tool), true);
                }
            }
        }
    }
}
