using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Nova.CabinetDatabaseManager;
using Nova.Database;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The cabinet database tool (part 002): each job run from FormMain's tabs as the user runs it,
    /// on project databases made as the calibration program makes them.
    /// </summary>
    public class DatabaseToolTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "DatabaseToolTests-" + Guid.NewGuid().ToString("N"));
        private readonly List<string> _messages = new List<string>();
        private FormMain _form;

        public DatabaseToolTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            if (_form != null && !_form.IsDisposed)
            {
                Answer(() => _form.Close(), DialogResult.Yes);
            }
            try { Directory.Delete(_dir, true); } catch (IOException) { }
        }

        /// <summary>
        /// A project database as the calibration program saves it: cabinets of 4 x 2 pixels, each
        /// with its measured and target primaries, coefficients, pixel measurements and the public
        /// curves of the screen.
        /// </summary>
        private string CreateProject(string name, params string[] cabinets)
        {
            string file = Path.Combine(_dir, name + ".db");
            ICabinetScreenAccessor db = new CabinetSqliteHandler();
            Assert.Equal(CabinetDBOperateResType.OperateOK, db.CreatDatabase(file, "<sqlite-password>", name, 1024, 768, 10, AccessDatabaseType.Cabinet));
            string protocol;
            long cols, rows;
            AccessDatabaseType type;
            Assert.Equal(CabinetDBOperateResType.OperateOK, db.LoadDatabase(file, "<sqlite-password>", out protocol, out cols, out rows, out type));
            for (int c = 0; c < cabinets.Length; c++)
            {
                string cabinet = cabinets[c];
                double ratio;
                Assert.Equal(CabinetDBOperateResType.SUCCESS, db.AddNewCabinetInfo(cabinet, 4, 2, DateTime.Now, "1.0", out ratio));
                db.WriteCabMeasValues(cabinet, new CIE_XYZ(300 + c, 0.69, 0.3), new CIE_XYZ(600, 0.17, 0.7), new CIE_XYZ(80, 0.14, 0.05), CorrectModeType.Chroma);
                db.WriteCabTargets(cabinet, new CIE_XYZ(280, 0.68, 0.31), new CIE_XYZ(560, 0.18, 0.69), new CIE_XYZ(70, 0.15, 0.06), new CIE_XYZ(900, 0.31, 0.33), CorrectModeType.Chroma);
                ushort[] coefs = Enumerable.Range(0, 8 * 9).Select(i => (ushort)(i % 9 % 4 == 0 ? 2048 + 10 * c + i / 9 : 0)).ToArray();
                Assert.Equal(CabinetDBOperateResType.OK, db.WriteCabCoefficients(cabinet, 0, 0, 3, 1, coefs));
                db.WriteCabMeasures(cabinet, 0, 0, 3, 1, Enumerable.Range(0, 24).Select(i => new CIE_XYZ(100 + i + c, 0.3, 0.4)).ToArray());
            }
            db.WriteCabinetCurveCoef("1", new[] { 1.0, 0.5 }, new[] { 2.0 }, new[] { 3.0 }, true, 1);
            db.CloseDatabase();
            return file;
        }

        /// <summary>
        /// Starts the tool as its Program does, with a database path and a language, and lets its
        /// Load (which loads the path) finish.
        /// </summary>
        private FormMain Start(string path, string language)
        {
            // The loaded databases are static (one FormMain to a process): each test starts empty.
            foreach (string list in new[] { "dBInfo", "subFilePaths", "TempList", "arraylist", "searchResultOK" })
            {
                object value = typeof(FormMain).GetField(list, BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
                value.GetType().GetMethod("Clear").Invoke(value, null);
            }
            _form = new FormMain(path, language);
            Answer(() => _form.Show(), DialogResult.OK);
            return _form;
        }

        /// <summary>
        /// Runs an action of the form, answering every modal window it opens: a file dialog gets
        /// fileName, a message box is recorded and answered with answer, any other dialog is recorded
        /// and closed.
        /// </summary>
        private void Answer(Action action, DialogResult answer, string fileName = null)
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!open.Visible || open == _form)
                    {
                        continue;
                    }
                    if (open.GetType().FullName == "Nova.Windows.Forms.CustomMessageBox")
                    {
                        _messages.Add(open.Controls["label_Text"].Text);
                        Button button = open.Controls.OfType<FlowLayoutPanel>().SelectMany(p => p.Controls.OfType<Button>()).FirstOrDefault(b => b.DialogResult == answer)
                            ?? (Button)open.AcceptButton;
                        button.PerformClick();
                    }
                    else if (open.GetType().FullName.Contains("CommonDialog"))
                    {
                        open.Controls.OfType<ComboBox>().ElementAt(1).Text = fileName;
                        ((Button)open.AcceptButton).PerformClick();
                    }
                    else if (open.Modal && open.GetType().Name != "Form_Processing")
                    {
                        _messages.Add(open.GetType().Name);
                        open.Close();
                    }
                }
            };
            timer.Start();
            try
            {
                action();
                for (int i = 0; i < 20; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                }
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
        }

        /// <summary>
        /// Lets the form work (its jobs run on worker threads) until done holds.
        /// </summary>
        private void WaitFor(Func<bool> done)
        {
            Answer(() =>
            {
                for (int i = 0; i < 1000 && !done(); i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                }
            }, DialogResult.OK);
            Assert.True(done(), string.Join(" / ", _messages));
        }

        private static T Get<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
        }

        private void Click(string handler, DialogResult answer = DialogResult.Yes, string fileName = null)
        {
            MethodInfo method = typeof(FormMain).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic);
            Answer(() => method.Invoke(_form, new object[] { _form, EventArgs.Empty }), answer, fileName);
        }

        [Fact]
        public void TheDatabaseGivenAtStartIsLoadedWithItsBaseInformation()
        {
            string db = CreateProject("hall", "C1", "C2");
            FormMain form = Start(db, "en");

            ListView list = Get<ListView>(form, "listView_DatabaseInfo");
            Assert.Equal(new[] { "hall.db" }, list.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray());
            Assert.True(list.Items[0].Selected);
            Assert.Equal(db, ((CommonDataType.DBInfo)list.Items[0].Tag).path);
            Assert.Equal(new[] { "C1", "C2" }, ((CommonDataType.DBInfo)list.Items[0].Tag).cabinetsVSPath.Keys.OrderBy(k => k).ToArray());
            Assert.True(Get<TabControl>(form, "tabControl_OperateInfo").TabPages[0].Enabled);
            Assert.Equal("2", Get<Label>(form, "label_CabTotalNum").Text);
            Assert.Empty(_messages);
        }

        [Fact]
        public void TheLanguageMenuSwitchesEveryTextOfTheWindow()
        {
            // The tool reads its language files from lan beside the program that runs it (here
            // the test host): they are put there for the test if they are not.
            string lan = Path.Combine(Application.StartupPath, "lan");
            bool made = !Directory.Exists(lan);
            Directory.CreateDirectory(lan);
            List<string> copied = new List<string>();
            foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "lan")))
            {
                string target = Path.Combine(lan, Path.GetFileName(file));
                if (!File.Exists(target))
                {
                    File.Copy(file, target);
                    copied.Add(target);
                }
            }
            try
            {
                FormMain form = Start(CreateProject("hall", "C1"), "en");
                Assert.Equal("Cabinet Database Manager V1.1", form.Text.Trim());
                Assert.Equal("Simulate", Get<Control>(form, "button_Simulate").Text);
                Assert.Equal("Color", Get<DataGridView>(form, "dataGridView_EdgeAdjust").Columns["Color1"].HeaderText);
                Assert.Equal("Tips", Get<string>(form, "str_Tips"));

                Click("ToolStripMenuItem_KoKR_Click");
                Assert.Equal("시뮬레이션", Get<Control>(form, "button_Simulate").Text);
                Assert.Equal("ko-KR", FormMain.LanType);
                Click("ToolStripMenuItem_Ch_Click");
                Assert.Equal("仿真", Get<Control>(form, "button_Simulate").Text);
                Assert.Equal("提示", Get<string>(form, "str_Tips"));
                Assert.False(FormMain._isEnglish);
            }
            finally
            {
                copied.ForEach(File.Delete);
                if (made)
                {
                    Directory.Delete(lan, true);
                }
            }
        }

        [Fact]
        public void ACabinetIsFoundAndExportedToADatabaseThatTheToolLoadsAgain()
        {
            FormMain form = Start(CreateProject("hall", "C1", "C2"), "en");
            Get<TextBox>(form, "textBox_searchName").Text = "C2";
            Click("button_Search_Click");
            DataGridView found = Get<DataGridView>(form, "dataGridView_SearchResult");
            Assert.Equal(1, found.Rows.Count);
            Assert.Equal("C2", found.Rows[0].Cells["CabinetName"].Value);

            string export = Path.Combine(_dir, "C2.CabCoef");
            Click("button_CabinetExport_Click", DialogResult.OK, export);
            Assert.True(File.Exists(export), string.Join(" / ", _messages));

            _form.Dispose();
            form = Start(export, "en");
            ListView list = Get<ListView>(form, "listView_DatabaseInfo");
            Assert.Equal(new[] { "C2" }, ((CommonDataType.DBInfo)list.Items[0].Tag).cabinetsVSPath.Keys.ToArray());
        }

        [Fact]
        public void SimulationShowsTheChosenCabinetsAndFillsTheAdjustmentTabs()
        {
            FormMain form = Start(CreateProject("hall", "C1", "C2"), "en");
            Get<RadioButton>(form, "radioButton_SimulateAll").Checked = true;
            Click("button_Simulate_Click");
            WaitFor(() => Get<ComboBox>(form, "comboBox_CurveCabinet").Items.Count == 2);
            Assert.Equal(new[] { "C1", "C2" }, Get<ComboBox>(form, "comboBox_CurveCabinet").Items.Cast<object>().Select(o => o.ToString()).ToArray());
            Assert.NotNull(Get<PictureBox>(Get<UC_Simulate>(form, "uC_Simulate1"), "pictureBox_Simulate").Image);
        }

        [Fact]
        public void DeletingACabinetTellsTheCalibrationProgramAndReportsSuccess()
        {
            // The calibration program is told through user32 (FindWindow, SendMessage), which the
            // stand-in stubs/Win32/user32.c answers under Mono: it has no window, as on Windows
            // when the calibration program isn't running, and the job goes on to its message.
            FormMain form = Start(CreateProject("hall", "C1", "C2"), "en");
            Get<TextBox>(form, "textBox_searchName").Text = "C2";
            Click("button_Search_Click");
            Get<DataGridView>(form, "dataGridView_SearchResult").Rows[0].Selected = true;
            Click("button_DeleteCabinet_Click", DialogResult.Yes);

            Assert.Equal(Get<string>(form, "str_DeleteOK"), _messages.Last());
            Assert.Equal(0, Get<DataGridView>(form, "dataGridView_SearchResult").Rows.Count);
            ListView list = Get<ListView>(form, "listView_DatabaseInfo");
            Assert.Equal(new[] { "C1" }, ((CommonDataType.DBInfo)list.Items[0].Tag).cabinetsVSPath.Keys.ToArray());
        }
    }
}
