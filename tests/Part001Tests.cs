using System;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BriraRia.Cabinet;
using LCT3Lib;
using Nova.Correct.Application;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The calibration program's screens and dialogs (part 001), driven as the operator does.
    /// </summary>
    public class Part001Tests
    {
        internal static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        internal static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
            Application.DoEvents();
        }

        /// <summary>
        /// Closes every window but main that comes up (message boxes, modal dialogs) while action
        /// runs, and gives their titles and texts.
        /// </summary>
        internal static string WithPopUpsClosed(Form main, Action action, Func<Form, bool> answer = null)
        {
            string seen = "";
            using (Timer closer = new Timer { Interval = 300 })
            {
                closer.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f != main && f.Visible).ToList())
                    {
                        seen += form.GetType().Name + ":" + form.Text + ":" + string.Join("|", AllControls(form).OfType<Label>().Select(l => l.Text)) + ";";
                        bool answered = false;
                        try
                        {
                            answered = answer != null && answer(form);
                        }
                        catch (Exception)
                        {
                        }
                        if (!answered)
                        {
                            form.Close();
                        }
                    }
                };
                closer.Start();
                action();
                Application.DoEvents();
            }
            return seen;
        }

        private static System.Collections.Generic.IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in AllControls(child))
                {
                    yield return grandChild;
                }
            }
        }

        /// <summary>
        /// The main window as the program's start makes and shows it. Its Load ends the process
        /// when another process of its name runs (one copy of the program at a time), and test
        /// hosts share their name: it waits for other test hosts to end first. Closing it ends the
        /// process too (Environment.Exit), so the tests put it away with PutAway.
        /// </summary>
        internal static Form_Main ShowMainWindow()
        {
            // Every page reads the parameters of the first main window made (BindingParas.List[0]);
            // the program makes one, the tests many: each test's window starts with its own.
            Form_Main.BindingParas.Clear();
            Form_Main main = new Form_Main(false);
            string name = System.Diagnostics.Process.GetCurrentProcess().ProcessName;
            int i = 0;
            for (; i < 1200 && System.Diagnostics.Process.GetProcessesByName(name).Length > 1; i++)
            {
                System.Threading.Thread.Sleep(500);
            }
            Assert.True(i < 1200, "Other test hosts ran for ten minutes; showing the main window would end this one.");
            WithPopUpsClosed(main, main.Show);
            return main;
        }

        /// <summary>
        /// Puts the main window away with its timers, without the close that ends the process.
        /// </summary>
        internal static void PutAway(Form_Main main)
        {
            main.Hide();
            main.FormClosing -= (FormClosingEventHandler)Delegate.CreateDelegate(typeof(FormClosingEventHandler), main, "Form_main_FormClosing");
            WithPopUpsClosed(main, main.Dispose);
        }

        /// <summary>
        /// Closes the project a test opened, and the recheck list that it showed beside the main
        /// window, then puts the main window away.
        /// </summary>
        internal static void CloseProjectAndPutAway(Form_Main main)
        {
            Form_Main.FileBackup.StopBackupFile();
            Form_Main.DBOperation.CloseDatabase();
            if (Form_Main.frmRecorrect != null)
            {
                Form_Main.frmRecorrect.Dispose();
            }
            PutAway(main);
        }

        /// <summary>
        /// A new project database in the folder dir, to open with OpenProject. Every main window's
        /// first page listens for the shared parameters that an opened project loads; the program
        /// makes one main window, the tests many: only main's page is left to hear them.
        /// </summary>
        internal static string NewProjectDatabase(Form_Main main, string dir)
        {
            string db = Path.Combine(dir, "Hall.db");
            Directory.CreateDirectory(dir);
            Assert.Equal(Nova.Database.CabinetDBOperateResType.OperateOK, Form_Main.DBOperation.CreatDatabase(db, Form_Main.SqlitePassword, "Hall", 64, 32, 4, Nova.Database.AccessDatabaseType.Cabinet));
            Form_Main.DBOperation.CloseDatabase();
            typeof(PublicParamData).GetField("LoadPublicParamDataEvent", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(Form_Main.PublicParamData,
                Delegate.CreateDelegate(typeof(LoadPublicParamDataEventHandler), Field(main, "_tabCreatDB"), "PublicParamData_LoadPublicParamDataEvent"));
            return db;
        }

        /// <summary>
        /// Opens the project database db with the preparation page's open button: its file dialog
        /// (Mono's) takes the file, and each question on the way is answered with its first button.
        /// </summary>
        internal static void OpenProject(Form_Main main, string db)
        {
            WithPopUpsClosed(main, () => Click(Find<Control>(Field(main, "_tabCreatDB"), "btn_openDatabase")), form =>
            {
                if (form is Nova.Windows.Forms.CustomMessageBox) form.DialogResult = ((Button)form.AcceptButton).DialogResult;
                if (form.GetType().Name != "DialogForm") return form is Nova.Windows.Forms.CustomMessageBox;
                object dialog = form.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                ((Control)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog)).Text = db;
                ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog)).PerformClick();
                return true;
            });
            Assert.Equal(db, Form_Main.DbName);
        }

        internal static Control Field(Form_Main main, string name)
        {
            return (Control)typeof(Form_Main).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static).GetValue(main);
        }

        private static string ShownScreen(Form main)
        {
            Func<Control, bool> isScreen = c => c is UserControl && c.GetType().Name.StartsWith("Tab_");
            Func<Control, bool> inScreen = c => { for (Control p = c.Parent; p != null; p = p.Parent) if (isScreen(p)) return true; return false; };
            return string.Join(",", AllControls(main).Where(c => isScreen(c) && c.Visible && !inScreen(c)).Select(c => c.GetType().Name));
        }

        /// <summary>
        /// The main window, made as the program's start makes it: each button of its navigation bar
        /// shows its screen; the correction screen, shown, asks for a project database; about shows
        /// the version.
        /// </summary>
        [Fact]
        public void MainWindow_EachNavigationButtonShowsItsScreen()
        {
            Form_Main main = ShowMainWindow();
            try
            {
                string[][] buttons =
                {
                    new[] { "childButton_creatDB", "Tab_CreatDB" }, new[] { "childButton_cabninetCtrl", "Tab_Net" },
                    new[] { "childButton_camera", "Tab_Camera" }, new[] { "childButton_lightGun", "Tab_Colorimeter" },
                    new[] { "childButton_BarcodeGun", "Tab_BarcodeGun" }, new[] { "childButton_PLC", "Tab_Equipment" },
                    new[] { "childButton_MeasureTemprature", "Tab_MeasureTemprature" }, new[] { "childButton_CabinetParam", "Tab_CabParas" },
                    new[] { "childButton_CorrectParam", "Tab_CorrectParas" }, new[] { "childButton_TargetView", "Tab_TargetSettingStep" },
                    new[] { "childButton_cabRecordManage", "Tab_ReacordManage" }, new[] { "childButton_measImage", "Tab_MeasureImage" },
                    new[] { "childButton_ModuleCorrect", "Tab_ModuleCorrect" }, new[] { "childButton_AuthorizationManage", "Tab_Authorization" },
                    new[] { "childButton_TargetModify", "Tab_ClearDifference" }
                };
                foreach (string[] button in buttons)
                {
                    WithPopUpsClosed(main, () => Click(Field(main, button[0])));
                    Assert.Equal(button[1], ShownScreen(main));
                }

                string refused = WithPopUpsClosed(main, () => Click(Field(main, "childButton_correct")));
                Assert.Contains("数据库没有打开", refused);
                Assert.Equal("Tab_Correct", ShownScreen(main));
                string about = WithPopUpsClosed(main, () => Click(Field(main, "cbAbout")));
                Assert.Contains("BriraRia-Cabinet", about);
            }
            finally
            {
                PutAway(main);
            }
        }

        /// <summary>
        /// The two parameter pages, with a new project open: a value changed on one is applied
        /// when the operator leaves the page, into the project's parameters and the correction
        /// core, and the page shows it again; the correction parameters page first asks, and
        /// refuses a template ratio out of range with a warning.
        /// </summary>
        [Fact]
        public void ParameterPages_ApplyAChangeOnLeavingAndKeepIt()
        {
            Form_Main main = ShowMainWindow();
            CabinetParasData paras = (CabinetParasData)Form_Main.BindingParas.List[0];
            string defaultPath = Form_Main.SysData.StrDefaultPath;
            string dir = Path.Combine(Path.GetTempPath(), "Part001Tests-" + Guid.NewGuid().ToString("N"));
            try
            {
                Form_Main.SysData.StrDefaultPath = dir;
                WithPopUpsClosed(main, () => Click(Field(main, "childButton_creatDB")));
                WithPopUpsClosed(main, () => Click(Find<Control>(Field(main, "_tabCreatDB"), "btn_newScreenFile")), form =>
                {
                    if (form.GetType().Name != "frmCreateProjectFile") return false;
                    Find<TextBox>(form, "textBox_ProjectName").Text = "Hall";
                    form.GetType().GetMethod("btn_OK_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { form, EventArgs.Empty });
                    return true;
                });
                Assert.Equal(System.Data.ConnectionState.Open, Form_Main.DBOperation.DBConnectionState);

                WithPopUpsClosed(main, () => Click(Field(main, "childButton_CabinetParam")));
                Find<RadioButton>(Field(main, "_tabCabinetParas"), "radioButton_ledThree").Checked = true;
                WithPopUpsClosed(main, () => Click(Field(main, "childButton_CorrectParam")));
                Assert.Equal(3, paras.LedCountInPix);
                Assert.Equal(3, Form_Main.CorrectManager.CabInfo.LedArrangeMode);

                // Leaving the correction parameters page asks whether to save its change.
                Func<Form, bool> yes = form =>
                {
                    if (!(form is Nova.Windows.Forms.CustomMessageBox)) return false;
                    form.DialogResult = DialogResult.Yes;
                    return true;
                };
                double widthBefore = paras.ModWidthRatio;
                TextBox widthRatio = Find<TextBox>(Field(main, "_tabCorretParasSet"), "textBox_modWidthRatio");
                widthRatio.Text = "1.6";
                Assert.Contains("超出范围", WithPopUpsClosed(main, () => Click(Field(main, "childButton_CabinetParam")), yes));
                Assert.Equal(widthBefore, paras.ModWidthRatio);
                Assert.Equal("", widthRatio.Text);

                WithPopUpsClosed(main, () => Click(Field(main, "childButton_CorrectParam")));
                widthRatio.Text = "1.2";
                Assert.Contains("是否要保存", WithPopUpsClosed(main, () => Click(Field(main, "childButton_CabinetParam")), yes));
                Assert.Equal(1.2, paras.ModWidthRatio);
                Assert.Equal(1.2, Form_Main.CorrectManager.LedCorrectInfo.ModWidthRatio);
                Assert.Equal("Tab_CabParas", ShownScreen(main));
                Assert.True(Find<RadioButton>(Field(main, "_tabCabinetParas"), "radioButton_ledThree").Checked);
                WithPopUpsClosed(main, () => Click(Field(main, "childButton_CorrectParam")));
                Assert.Equal("1.2", widthRatio.Text);
            }
            finally
            {
                Form_Main.SysData.StrDefaultPath = defaultPath;
                CloseProjectAndPutAway(main);
                try { Directory.Delete(dir, true); } catch (IOException) { }
            }
        }

        /// <summary>
        /// The correction parameters page's new edge factor dialog: Add with a factor box left
        /// empty warns and keeps the dialog open.
        /// </summary>
        [Fact]
        public void EdgeFactorDialog_WarnsOfAnEmptyFactorAndStaysOpen()
        {
            using (frmEdgeManage dialog = new frmEdgeManage { Edgelist = new System.Collections.Generic.List<Nova.Correct.Cabinet.EdgeManager.EdgeRatioInfo>() })
            {
                dialog.Show();
                Find<Control>(dialog, "textBox_redTop").Text = "";
                Assert.NotEqual("", WithPopUpsClosed(dialog, () => Click(Find<Control>(dialog, "crystalButton_Add"))));
                Assert.Equal(DialogResult.None, dialog.DialogResult);
                Assert.True(dialog.Visible);
            }
        }

        /// <summary>
        /// The target setting page (target view): OK takes a target that the LEDs can reach, and
        /// refuses, naming the LED, a red target outside the gamut the LEDs span.
        /// </summary>
        [Fact]
        public void TargetSetting_TakesAReachableTargetAndRefusesOneOutsideTheGamut()
        {
            Form_Main main = ShowMainWindow();
            CabinetParasData paras = (CabinetParasData)Form_Main.BindingParas.List[0];
            Control page = Field(main, "_tabTargetSettingStep");
            int taken = 0;
            EventHandler over = delegate { taken++; };
            ((Tab_TargetSettingStep)page).SetTargetOverEvent += over;
            double[][] leds = { new[] { 0.68, 0.31, 100 }, new[] { 0.17, 0.72, 300 }, new[] { 0.14, 0.05, 50 } };
            double[][] aims = { new[] { 0.66, 0.32, 40 }, new[] { 0.20, 0.68, 120 }, new[] { 0.15, 0.07, 20 } };
            Nova.Correct.Base.LEDColorType[] colours = { Nova.Correct.Base.LEDColorType.Red, Nova.Correct.Base.LEDColorType.Green, Nova.Correct.Base.LEDColorType.Blue };
            try
            {
                for (int i = 0; i < 3; i++)
                {
                    paras.LedCIE[colours[i]].LedCx = leds[i][0];
                    paras.LedCIE[colours[i]].LedCy = leds[i][1];
                    paras.LedCIE[colours[i]].LedLum = leds[i][2];
                    paras.LedCIEAim[colours[i]].LedCx = aims[i][0];
                    paras.LedCIEAim[colours[i]].LedCy = aims[i][1];
                    paras.LedCIEAim[colours[i]].LedLum = aims[i][2];
                }
                WithPopUpsClosed(main, () => Click(Field(main, "childButton_TargetView")));
                Assert.DoesNotContain("目标", WithPopUpsClosed(main, () => Click(Find<Control>(page, "button_ok"))));
                Assert.Equal(1, taken);

                // Just under the line from the red LED to the blue one.
                paras.LedCIEAim[Nova.Correct.Base.LEDColorType.Red].LedCy = 0.29;
                WithPopUpsClosed(main, () => Click(Field(main, "childButton_TargetView")));
                Assert.Contains("目标红色色域超出原始色域", WithPopUpsClosed(main, () => Click(Find<Control>(page, "button_ok"))));
                Assert.Equal(1, taken);
            }
            finally
            {
                ((Tab_TargetSettingStep)page).SetTargetOverEvent -= over;
                PutAway(main);
            }
        }

        /// <summary>
        /// The measured image page shows the camera's picture of the colour picked, from the
        /// project's picture folder, and nothing for a colour not yet measured.
        /// </summary>
        [Fact]
        public void MeasuredImage_ShowsThePictureOfTheColourPicked()
        {
            Form_Main main = ShowMainWindow();
            CabinetParasData paras = (CabinetParasData)Form_Main.BindingParas.List[0];
            string pictures = paras.Cr2FileSavePath;
            string dir = Path.Combine(Path.GetTempPath(), "Part001Tests-" + Guid.NewGuid().ToString("N"));
            try
            {
                paras.Cr2FileSavePath = dir;
                Directory.CreateDirectory(dir);
                using (Bitmap green = new Bitmap(40, 30))
                {
                    green.Save(Path.Combine(dir, "Green.jpg"), System.Drawing.Imaging.ImageFormat.Jpeg);
                }
                WithPopUpsClosed(main, () => Click(Field(main, "childButton_measImage")));
                Control page = Field(main, "_tabMeaImg");
                Nova.Control.netPicview viewer = (Nova.Control.netPicview)typeof(Tab_MeasureImage).GetField("_viewer", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page);
                Find<RadioButton>(page, "radioButton_GMeas").Checked = true;
                Assert.Equal(new Size(40, 30), viewer.Image.Size);
                Find<RadioButton>(page, "radioButton_BMeas").Checked = true;
                Assert.Null(viewer.Image);
            }
            finally
            {
                paras.Cr2FileSavePath = pictures;
                PutAway(main);
                try { Directory.Delete(dir, true); } catch (IOException) { }
            }
        }

        /// <summary>
        /// The common colour gamut tool: two batches' gamuts, the public gamut computed from them,
        /// OK saves both to the tool's file, and the tool opened again shows them.
        /// </summary>
        [Fact]
        public void CommonColourGamutTool_SavesTheBatchesAndThePublicGamutAndShowsThemAgain()
        {
            Form_Main main = ShowMainWindow();
            string file = Path.Combine(Application.StartupPath, "configFiles", "PublicColorGamut");
            Func<string, double[], Nova.ColourGamut.ColorGamutTriangle> batch = (name, c) => new Nova.ColourGamut.ColorGamutTriangle(
                new Nova.ColourGamut.MonoChroma(new Nova.ColourGamut.LedColorClass(Nova.ColourGamut.LEDColorType.RedLed), 100, c[0], c[1]),
                new Nova.ColourGamut.MonoChroma(new Nova.ColourGamut.LedColorClass(Nova.ColourGamut.LEDColorType.GreenLed), 300, c[2], c[3]),
                new Nova.ColourGamut.MonoChroma(new Nova.ColourGamut.LedColorClass(Nova.ColourGamut.LEDColorType.BlueLed), 50, c[4], c[5]),
                name);
            Func<Nova.ColourGamut.ColourGamut> tool = () => Find<Nova.ColourGamut.ColourGamut>((Form)Field(main, "frmBatchColorGamut"), "colourGamut1");
            // The program ships the folder beside itself; the tests' host has none.
            bool madeFolder = !Directory.Exists(Path.GetDirectoryName(file));
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            try
            {
                Assert.False(File.Exists(file));
                WithPopUpsClosed(main, () => Click(Field(main, "childButton_PublicColorGamut")), form => form is frmBatchColorGamut);
                // A batch whose blue was never measured (x and y 0) is named in a message and no
                // public gamut is computed; the batches given next replace both pages.
                tool().MeasGamutList = new System.Collections.Generic.List<Nova.ColourGamut.ColorGamutTriangle>
                {
                    batch("批次1", new[] { 0.68, 0.31, 0.17, 0.72, 0.14, 0.05 }), batch("批次2", new[] { 0.67, 0.32, 0.19, 0.70, 0, 0 })
                };
                string unmeasured = Find<TabControl>(tool(), "tb").TabPages[1].Name;
                Assert.Contains("'" + unmeasured + "'", WithPopUpsClosed(main, () => Click(Find<Control>(tool(), "btnComput")), form => form is frmBatchColorGamut));
                tool().MeasGamutList = new System.Collections.Generic.List<Nova.ColourGamut.ColorGamutTriangle>
                {
                    batch("批次1", new[] { 0.68, 0.31, 0.17, 0.72, 0.14, 0.05 }), batch("批次2", new[] { 0.67, 0.32, 0.19, 0.70, 0.15, 0.06 })
                };
                WithPopUpsClosed(main, () => Click(Find<Control>(tool(), "btnComput")), form => form is frmBatchColorGamut);
                string publicRedX = tool().PublicColourGamut.RX;
                string[] batches = tool().MeasGamutList.Select(t => t.ZoneName).ToArray();
                Assert.Equal(2, batches.Length);
                WithPopUpsClosed(main, () => Click(Find<Control>(Field(main, "frmBatchColorGamut"), "vistaButton_ok")), form => form is frmBatchColorGamut);
                Assert.True(File.Exists(file));
                Assert.True(Field(main, "frmBatchColorGamut").IsDisposed);

                WithPopUpsClosed(main, () => Click(Field(main, "childButton_PublicColorGamut")), form => form is frmBatchColorGamut);
                Assert.Equal(batches, tool().MeasGamutList.Select(t => t.ZoneName));
                Assert.Equal(double.Parse(publicRedX), double.Parse(tool().PublicColourGamut.RX), 6);
            }
            finally
            {
                if (Field(main, "frmBatchColorGamut") != null)
                {
                    Field(main, "frmBatchColorGamut").Dispose();
                }
                File.Delete(file);
                if (madeFolder)
                {
                    Directory.Delete(Path.GetDirectoryName(file));
                }
                PutAway(main);
            }
        }

        /// <summary>
        /// A correction tried as the operator would, with no licence dongle: connecting the LED
        /// controller on the display-control screen is refused for want of the licence file, and
        /// the correction screen's start then stops, the controller having told no module size.
        /// </summary>
        [Fact]
        public void ACorrection_StopsBehindTheLicenceCheck()
        {
            Form_Main main = ShowMainWindow();
            try
            {
                WithPopUpsClosed(main, () => Click(Field(main, "childButton_cabninetCtrl")));
                string connecting = WithPopUpsClosed(main, () => Click(Find<Control>(Field(main, "_tabControl"), "btn_connect")));
                Assert.Contains("授权文件不存在", connecting);
                Assert.False(Form_Main.IsLCTConnected);
                Assert.False(Form_Main.LCTCorrection.IsConnect);

                WithPopUpsClosed(main, () => Click(Field(main, "childButton_correct")));
                int shownBefore = Form_Main.LCTCorrection.Shown.Count;
                string starting = WithPopUpsClosed(main, () => Click(Find<Control>(Field(main, "_tabCorrect"), "btn_startCorrect")));
                // The module size the controller reports is missing, so the start stops at once.
                Assert.Contains("灯板信息错误", starting);
                Assert.Equal(shownBefore, Form_Main.LCTCorrection.Shown.Count);
            }
            finally
            {
                PutAway(main);
            }
        }

        /// <summary>
        /// A correction running when the controller's link drops: its button, showing the stop
        /// caption, still stops it after the usual question.
        /// </summary>
        [Fact]
        public void ARunningCorrection_StopsFromItsButtonWhenTheControllerLinkIsLost()
        {
            Form_Main main = ShowMainWindow();
            try
            {
                WithPopUpsClosed(main, () => Click(Field(main, "childButton_correct")));
                Control correct = Field(main, "_tabCorrect");
                Control start = Find<Control>(correct, "btn_startCorrect");
                string[] captions = (string[])correct.GetType().GetField("str_CorrectInstruction", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(correct);
                start.Text = captions[1];
                Form_Main.IsLCTConnected = false;
                string stopping = WithPopUpsClosed(main, () => Click(start), form =>
                {
                    if (form is Nova.Windows.Forms.CustomMessageBox) form.DialogResult = DialogResult.Yes;
                    return form is Nova.Windows.Forms.CustomMessageBox;
                });
                Assert.Contains("确认要终止校正吗", stopping);
                Assert.DoesNotContain("LCT没有连接", stopping);
                Assert.Equal(captions[0], start.Text);
            }
            finally
            {
                PutAway(main);
            }
        }

        /// <summary>
        /// The module correction and the clearing of differences, started with no controller
        /// (its connection is refused for want of the licence) and no cabinet corrected: each
        /// stops at once with its own message.
        /// </summary>
        [Fact]
        public void ModuleCorrectionAndClearingDifferences_StopBeforeTheControllerOrACorrection()
        {
            Form_Main main = ShowMainWindow();
            try
            {
                WithPopUpsClosed(main, () => Click(Field(main, "childButton_ModuleCorrect")));
                Control moduleCorrect = Field(main, "_tabModuleCorrect");
                int shownBefore = Form_Main.LCTCorrection.Shown.Count;
                Assert.Contains("LCT没有连接", WithPopUpsClosed(main, () => Click(Find<Control>(moduleCorrect, "btn_startCorrect"))));
                Assert.Contains("校正系数为空", WithPopUpsClosed(main, () => Click(Find<Control>(moduleCorrect, "btn_saveToDatabase"))));
                Assert.Equal(shownBefore, Form_Main.LCTCorrection.Shown.Count);

                WithPopUpsClosed(main, () => Click(Field(main, "childButton_TargetModify")));
                Control clearDifference = Field(main, "_tab_ClearDifference");
                Assert.Contains("请先完成一个箱体的校正", WithPopUpsClosed(main, () => Click(Find<Control>(clearDifference, "crystalButton_ClearDifference"))));
                Assert.Contains("请先进行消除差异", WithPopUpsClosed(main, () => Click(Find<Control>(clearDifference, "crystalButton_Ok"))));
            }
            finally
            {
                PutAway(main);
            }
        }

        /// <summary>
        /// The navigation bar as the program starts: only the preparation group is unfolded, and
        /// every group lies within the window.
        /// </summary>
        [Fact]
        public void NavigationBar_StartsWithOnlyPreparationUnfoldedAndFitsTheWindow()
        {
            Form_Main main = ShowMainWindow();
            try
            {
                Nova.Control.ToolBar.ToolBarContainer bar = ((Nova.Control.ToolBar.NavigateToolBar)Field(main, "navigateToolBar1")).toolBarContainer;
                Assert.Equal(new[] { Field(main, "navigatePanel_correctPrepare") }, bar.PanelCollection.Where(p => !p.PanelFold));
                Assert.All(bar.PanelCollection, p => Assert.InRange(p.Right, 1, bar.ClientSize.Width));
            }
            finally
            {
                PutAway(main);
            }
        }

        /// <summary>
        /// The display-control screen's advanced window, opened once the controller has told the
        /// screen's size: OK saves the cabinet tiling in the program's configuration file, and the
        /// next start takes it from there; opened again, the window shows the unit size and tiling
        /// OK took, and OK after changing only the tiling keeps the unit size.
        /// </summary>
        [Fact]
        public void CabinetAdvanceSetting_SavesTheTilingForTheNextStartAndShowsItAgain()
        {
            Form_Main main = ShowMainWindow();
            CabinetParasData paras = (CabinetParasData)Form_Main.BindingParas.List[0];
            int[] tiling = { paras.CabinetRow, paras.CabinetCol };
            string file = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).FilePath;
            byte[] settings = File.ReadAllBytes(file);
            try
            {
                WithPopUpsClosed(main, () => Click(Field(main, "childButton_cabninetCtrl")));
                Control advanced = Find<Control>(Field(main, "_tabControl"), "crystalButton_CabinetAdvanceSetting");
                // What the connect button does once the licence check has passed.
                Assert.Equal(0, Form_Main.LCTCorrection.LCT3_Connect("127.0.0.1", 5200));
                Assert.Equal(0, Form_Main.LCTCorrection.LCT3_GetDisplayCount());
                for (int i = 0; i < 100 && !advanced.Enabled; i++)
                {
                    System.Threading.Thread.Sleep(50);
                    Application.DoEvents();
                }
                Assert.True(advanced.Enabled);
                string[] boxes = { "numericUpDownWithoutNull_UnitCol", "numericUpDownWithoutNull_UnitRow", "numericUpDown_CabinetColsCount", "numericUpDown_CabinetRowsCount" };
                decimal[] shown = null;
                // Sets the boxes given (null leaves a box as the window shows it) and presses OK.
                Action<decimal?[]> setAndOk = values => WithPopUpsClosed(main, () => Click(advanced), form =>
                {
                    if (!(form is frmCabinetAdvanceSetting)) return false;
                    shown = boxes.Select(b => Find<NumericUpDown>(form, b).Value).ToArray();
                    for (int i = 0; i < boxes.Length; i++)
                    {
                        if (values[i] != null) Find<NumericUpDown>(form, boxes[i]).Value = values[i].Value;
                    }
                    Click(Find<Control>(form, "btn_ok"));
                    return true;
                });
                setAndOk(new decimal?[] { 20, 20, 2, 3 });
                KeyValueConfigurationCollection saved = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings;
                Assert.Equal(new[] { "3", "2" }, new[] { saved["CabinetRow"].Value, saved["CabinetCol"].Value });
                setAndOk(new decimal?[] { null, null, 4, 1 });
                Assert.Equal(new decimal[] { 20, 20, 2, 3 }, shown);
                Assert.Equal(new[] { 20, 20, 4, 1 }, new[] { paras.PixelCol, paras.PixelRow, paras.CabinetCol, paras.CabinetRow });
            }
            finally
            {
                File.WriteAllBytes(file, settings);
                paras.CabinetRow = tiling[0];
                paras.CabinetCol = tiling[1];
                SharedController.Disconnect();
                PutAway(main);
            }
        }

        /// <summary>
        /// The difference page's advanced settings, with a project open: what OK takes is saved in
        /// the project when the operator leaves the page, and the project opened again by a
        /// program that holds the defaults (a new start) shows it.
        /// </summary>
        [Fact]
        public void ClearDifferenceSettings_AreShownAgainWhenTheProjectIsOpenedAgain()
        {
            Form_Main main = ShowMainWindow();
            CabinetParasData paras = (CabinetParasData)Form_Main.BindingParas.List[0];
            ClearDifferenceConfig config = paras.ClearDifferenceConfig;
            string dir = Path.Combine(Path.GetTempPath(), "Part001Tests-" + Guid.NewGuid().ToString("N"));
            string db = NewProjectDatabase(main, dir);
            Func<Form, NumericUpDown> times = form => Find<NumericUpDown>(form, "numericUpDown_times");
            try
            {
                WithPopUpsClosed(main, () => Click(Field(main, "childButton_creatDB")));
                OpenProject(main, db);
                WithPopUpsClosed(main, () => Click(Field(main, "childButton_TargetModify")));
                Control setting = Find<Control>(Field(main, "_tab_ClearDifference"), "childButton_HighSetting");
                WithPopUpsClosed(main, () => Click(setting), form =>
                {
                    if (!(form is frm_ClearDifferenceConfig)) return false;
                    times(form).Value = 4;
                    Click(Find<Button>(form, "btn_ok"));
                    return true;
                });
                WithPopUpsClosed(main, () => Click(Field(main, "childButton_creatDB")));

                paras.ClearDifferenceConfig = new ClearDifferenceConfig();
                OpenProject(main, db);
                WithPopUpsClosed(main, () => Click(Field(main, "childButton_TargetModify")));
                decimal shown = 0;
                WithPopUpsClosed(main, () => Click(setting), form =>
                {
                    if (!(form is frm_ClearDifferenceConfig)) return false;
                    shown = times(form).Value;
                    form.Close();
                    return true;
                });
                Assert.Equal(4, shown);
            }
            finally
            {
                paras.ClearDifferenceConfig = config;
                CloseProjectAndPutAway(main);
                try { Directory.Delete(dir, true); } catch (IOException) { }
            }
        }

        /// <summary>
        /// The thresholds window, typed open on the main window with a project open: it shows the
        /// project's thresholds, and OK after one of them is changed stores that one and keeps the
        /// others.
        /// </summary>
        [Fact]
        public void Thresholds_ShowTheProjectsAndOKKeepsThoseNotChanged()
        {
            Form_Main main = ShowMainWindow();
            string dir = Path.Combine(Path.GetTempPath(), "Part001Tests-" + Guid.NewGuid().ToString("N"));
            string db = NewProjectDatabase(main, dir);
            string[] boxes = { "textBox_ModMin", "textBox_ModMax", "textBox_AskewMin", "textBox_AskewMax", "textBox_NMSEMin", "textBox_NmseMax", "textBox_EdgeMin", "textBox_EdgeMax" };
            string[] shown = null;
            try
            {
                WithPopUpsClosed(main, () => Click(Field(main, "childButton_creatDB")));
                OpenProject(main, db);
                WithPopUpsClosed(main, () =>
                {
                    foreach (char c in "briraria")
                    {
                        typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(main, new object[] { new KeyPressEventArgs(c) });
                    }
                }, form =>
                {
                    if (form is Nova.Windows.Forms.CustomMessageBox) form.DialogResult = ((Button)form.AcceptButton).DialogResult;
                    if (!(form is frmCorrectParams)) return form is Nova.Windows.Forms.CustomMessageBox;
                    if (shown == null)
                    {
                        shown = boxes.Select(b => Find<TextBox>(form, b).Text).ToArray();
                        Find<TextBox>(form, "textBox_ModMax").Text = "1.3";
                        form.BeginInvoke((Action)(() => Click(Find<Control>(form, "btn_OK"))));
                    }
                    return true;
                });
                Assert.Equal(new[] { "0.8", "1.2", "0.9", "1.1", "0", "0.1", "0.8", "1.2" }, shown);
                System.Collections.Generic.Dictionary<string, string> stored;
                Form_Main.DBOperation.ReadConfig(out stored);
                Assert.Equal(new[] { "0.8", "1.3", "0.9", "1.1", "0", "0.1", "0.8", "1.2" },
                    new[] { "AthresholdMin", "AthresholdMax", "BthresholdMin", "BthresholdMax", "NMSELower", "NMSEHigh", "EdgeMin", "EdgeMax" }.Select(k => stored[k]));
            }
            finally
            {
                CloseProjectAndPutAway(main);
                try { Directory.Delete(dir, true); } catch (IOException) { }
            }
        }

        /// <summary>
        /// Tab_Net's module-area wizard on a 128 x 64 screen of 32 x 16 modules: the module size,
        /// then the screen divided into areas of whole modules and shown on the screen with their
        /// numbers, then the module picked in the chosen area; the captured area is that module with
        /// its neighbours, cut to the screen.
        /// </summary>
        [Fact]
        public void ModuleAreaWizard_DividesTheScreenShowsItAndPicksTheModule()
        {
            Environment.SetEnvironmentVariable("StandIn_LCT_Display", "width=128;height=64;moduleWidth=32;moduleHeight=16");
            Assert.Equal(0, Form_Main.LCTCorrection.LCT3_Connect("127.0.0.1", 5200));
            Form_Main.ScreenPixCols = 128;
            Form_Main.ScreenPixRows = 64;

            try
            {
                using (frmAutoModule1 size = new frmAutoModule1())
                using (frmAutoModule2 areas = new frmAutoModule2())
                using (frmAutoModule3 module = new frmAutoModule3())
                {
                    size.ModuleCols = 32;
                    size.ModuleRows = 16;
                    size.Show();
                    Click(Find<Button>(size, "btn_next"));
                    Assert.Equal(DialogResult.OK, size.DialogResult);
                    Assert.Equal(32, Form_Main.ModuleCorrectConfig.LampCol);

                    areas.AreaRectangle = size.AreaRectangle;
                    areas.ModuleCols = size.ModuleCols;
                    areas.ModuleRows = size.ModuleRows;
                    areas.Show();
                    Application.DoEvents();
                    ComboBox areaIds = Find<ComboBox>(areas, "cbxAreaID");
                    Assert.Equal(16, areaIds.Items.Count);
                    Assert.True(File.Exists(Form_Main.LCTCorrection.LastShown.BitmapFile));
                    areaIds.SelectedIndex = 5;
                    Click(Find<Control>(areas, "vistaButton_next"));
                    Assert.Equal(DialogResult.OK, areas.DialogResult);

                    module.ModuleCols = size.ModuleCols;
                    module.ModuleRows = size.ModuleRows;
                    module.AreaRectangle = areas.AreaRectangle;
                    module.SelectItem = areas.SelectItem;
                    module.Show();
                    Application.DoEvents();
                    Click(Find<Button>(module, "btn_ok"));
                    SubAreaInfo picked = module.ModuleAreaInfo;
                    Assert.Equal(new Rectangle(32, 16, 32, 16), Rectangle.FromLTRB(picked.SubStartCol, picked.SubStartRow, picked.SubStopCol + 1, picked.SubStopRow + 1));

                    Form_Main.ModuleCorrectConfig.ModuleAreaInfo = picked;
                    SubAreaInfo captured = Form_Main.ModuleCorrectConfig.GetFinallyAreaInfo(128, 64);
                    Assert.Equal(new Rectangle(0, 0, 96, 48), Rectangle.FromLTRB(captured.SubStartCol, captured.SubStartRow, captured.SubStopCol + 1, captured.SubStopRow + 1));
                }
            }
            finally
            {
                // The controller is shared by every test: the next finds it unconnected.
                SharedController.Disconnect();
                Environment.SetEnvironmentVariable("StandIn_LCT_Display", null);
            }
        }
    }
}
