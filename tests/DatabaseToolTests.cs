/*
 * Drives the cabinet database tool's main window end to end under xUnit. Each test builds one or
 * more project databases, with their Lum and Area folders, through CreateProjectIn. It then starts
 * a FormMain on them with Start and calls the form's private click handlers by reflection. Every
 * such action runs inside Answer, whose timer answers message boxes, file and folder dialogs,
 * processing windows and dialogs that a test has scripted in _dialogs, and records what it saw in
 * _messages. Results are checked by reading the database back with Read, by reading private fields
 * and controls with Get, or by opening an exported workbook with Cell. Start clears the form's
 * static lists first, and Dispose closes the last form and deletes the temporary folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Nova.CabinetDatabaseManager;
using Nova.Correct.Base;
using Nova.Correct.RGBAreaDataOper;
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
        /// <summary>
        /// A fresh folder for each instance; xUnit makes a new instance for every test, so tests
        /// never share databases or LED files.
        /// </summary>
        internal readonly string _dir = Path.Combine(Path.GetTempPath(), "DatabaseToolTests-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Filled in order with the text of each message box that Answer answers and the class name
        /// of each unscripted modal dialog it closes. Tests wait for a tool string to appear here,
        /// and WaitFor joins the list into its failure text.
        /// </summary>
        internal readonly List<string> _messages = new List<string>();
        /// <summary>
        /// What the user does in a dialog of the tool, by the dialog's class name; the dialogs
        /// without an entry are closed.
        /// </summary>
        internal readonly Dictionary<string, Action<Form>> _dialogs = new Dictionary<string, Action<Form>>();
        /// <summary>
        /// Dialogs already handed to their _dialogs action, so that later timer ticks do not run
        /// the action again while the same dialog is still open.
        /// </summary>
        private readonly HashSet<Form> _handled = new HashSet<Form>();
        /// <summary>
        /// The form last made by Start; Dispose closes only this one, so tests that restart dispose
        /// the previous form themselves first.
        /// </summary>
        private FormMain _form;

        public DatabaseToolTests()
        {
            // CreateProject writes every database, and the project folder beside it, under this
            // folder.
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            if (_form != null && !_form.IsDisposed)
            {
                // Closing the tool may ask for confirmation; Yes is given so that Dispose does not
                // block on a modal box.
                Answer(() => _form.Close(), DialogResult.Yes);
            }
            // An IOException, such as a file still held open, is ignored so that cleanup never
            // fails a test that has already passed.
            try { Directory.Delete(_dir, true); } catch (IOException) { }
        }

        /// <summary>
        /// A project as the calibration program saves it: its database name-1.db, with cabinets of
        /// 4 x 2 pixels, each with its measured and target primaries, coefficients, pixel
        /// measurements, average luminance, LED areas and own edge factors, the public curves and
        /// edge factors of the screen and the program's settings; and beside it the project
        /// folder, whose Lum and Area folders hold the camera's response of every LED to each lit
        /// colour and each LED's light area.
        /// </summary>
        internal string CreateProject(string name, params string[] cabinets)
        {
            // The database is written at _dir/name-1.db, with the LED files under _dir/name.
            return CreateProjectIn(_dir, name, cabinets);
        }

        private string CreateProjectIn(string folder, string name, params string[] cabinets)
        {
            // The "-1.db" suffix matches what the tests expect from the tool's own outputs, such
            // as merged/merged-1.db.
            string file = Path.Combine(folder, name + "-1.db");
            ICabinetScreenAccessor db = new CabinetSqliteHandler();
            // A 1024 x 768 screen; the creation must succeed, or the writes below would have no
            // file to go to.
            Assert.Equal(CabinetDBOperateResType.OperateOK, db.CreatDatabase(file, "<sqlite-password>", name, 1024, 768, 10, AccessDatabaseType.Cabinet));
            string protocol;
            long cols, rows;
            AccessDatabaseType type;
            // The database has to be loaded on this handler before any of the writes below can
            // reach it.
            Assert.Equal(CabinetDBOperateResType.OperateOK, db.LoadDatabase(file, "<sqlite-password>", out protocol, out cols, out rows, out type));
            // Static paths, pointed at this project's Lum and Area folders before its LED files
            // are written; the project created last leaves them set to its own folders.
            FilePathCommon.MergeRGBPath = Path.Combine(folder, name, "Lum");
            FilePathCommon.MergeAreaPath = Path.Combine(folder, name, "Area");
            FileDbOperation files = new FileDbOperation(Path.Combine(folder, name));
            // One value for each of the 8 LEDs of a 4 x 2 cabinet.
            Func<double, double[]> all = v => Enumerable.Repeat(v, 8).ToArray();
            for (int c = 0; c < cabinets.Length; c++)
            {
                string cabinet = cabinets[c];
                double ratio;
                // Each cabinet is 4 columns by 2 rows, which is why Read calls elsewhere pass 4
                // and 2 as the size.
                Assert.Equal(CabinetDBOperateResType.SUCCESS, db.AddNewCabinetInfo(cabinet, 4, 2, DateTime.Now, "1.0", out ratio));
                // Measured red luminance is 300 plus the cabinet's index, so the second cabinet of
                // any project (C2, W2) reads 301; tests check for that value.
                db.WriteCabMeasValues(cabinet, new CIE_XYZ(300 + c, 0.69, 0.3), new CIE_XYZ(600, 0.17, 0.7), new CIE_XYZ(80, 0.14, 0.05), CorrectModeType.Chroma);
                db.WriteCabTargets(cabinet, new CIE_XYZ(280, 0.68, 0.31), new CIE_XYZ(560, 0.18, 0.69), new CIE_XYZ(70, 0.15, 0.06), new CIE_XYZ(900, 0.31, 0.33), CorrectModeType.Chroma);
                // The average red also grows with the index: the second cabinet's average of 301
                // is the one the luminance export scales to.
                db.WriteCabinetAvgLum(cabinet, new Dictionary<string, double> { { "red", 300 + c }, { "green", 600 }, { "blue", 80 } }, "0");
                // Nine coefficients per LED, a 3 x 3 matrix. i % 9 % 4 == 0 keeps positions 0, 4
                // and 8, the diagonal, and the others are zero. A diagonal entry is 2048 + 10 per
                // cabinet index + the LED index. For C2 (c = 1), LED 0 gets 2058 and LED 1's red
                // (i = 9) gets 2059; for C1, the reds run from 2048 to 2055 with an average of
                // 2051.5.
                ushort[] coefs = Enumerable.Range(0, 8 * 9).Select(i => (ushort)(i % 9 % 4 == 0 ? 2048 + 10 * c + i / 9 : 0)).ToArray();
                // The region from column 0, row 0 to column 3, row 1 covers the whole cabinet, so
                // all 72 values are written.
                Assert.Equal(CabinetDBOperateResType.OK, db.WriteCabCoefficients(cabinet, 0, 0, 3, 1, coefs));
                // 24 values, 8 LEDs times 3 colours, with luminance 100 + i + c; C2 therefore
                // holds 101 to 124, whose mean is 112.5.
                db.WriteCabMeasures(cabinet, 0, 0, 3, 1, Enumerable.Range(0, 24).Select(i => new CIE_XYZ(100 + i + c, 0.3, 0.4)).ToArray());
                EdgeCoeValue edge = new EdgeCoeValue(1.01, 0.99, 1.02, 0.98);
                // false stores these as the cabinet's own factors (top 1.01), not as the screen's
                // public ones.
                db.WriteCabinetCorrectEdge(cabinet, false, edge, edge, edge);
                db.WriteCabinetAreaInfo(cabinet, new CabinetAreaInfo { CabinetName = cabinet, CabinetRedArea = all(1), CabinetGreenArea = all(1), CabinetBlueArea = all(1) });
                // The camera's response of every LED to red lit: red 200 + c, green 20, blue 5;
                // green and blue lit follow the same pattern.
                files.WriteRgb(LEDColorType.Red, cabinet, all(200 + c), all(20), all(5));
                files.WriteRgb(LEDColorType.Green, cabinet, all(30), all(300), all(40));
                files.WriteRgb(LEDColorType.Blue, cabinet, all(10), all(15), all(400));
                foreach (LEDColorType color in new[] { LEDColorType.Red, LEDColorType.Green, LEDColorType.Blue })
                {
                    files.WriteArea(color, cabinet, all(1));
                }
            }
            // Only the first curve coefficient is set, to 100, so tests can tell by curve[0] that
            // a curve was carried over.
            double[] curve = new double[Curve.CoefLength];
            curve[0] = 100;
            // Stored under the name "1" and marked public, the same key later read back with
            // GetCabinetCorrectEdge("1", true, ...).
            db.WriteCabinetCurveCoef("1", curve, curve, curve, true, cabinets.Length);
            EdgeCoeValue publicEdge = new EdgeCoeValue(1.03, 0.97, 1.01, 0.99);
            // The public factors 1.03, 0.97, 1.01 and 0.99 are the ones the edge grid shows first,
            // formatted to six decimals.
            db.WriteCabinetCorrectEdge("1", true, publicEdge, publicEdge, publicEdge);
            // The calibration program's settings, kept in the project database as XML.
            using (MemoryStream settings = new MemoryStream())
            {
                // A default settings object, serialized to XML bytes and stored under the key
                // CabinetParasCfg.
                new System.Xml.Serialization.XmlSerializer(typeof(BriraRia.Cabinet.CabinetParasData)).Serialize(settings, new BriraRia.Cabinet.CabinetParasData());
                db.WriteCabinetSoftParasCfg("CabinetParasCfg", settings.ToArray());
            }
            // Closed so that the tool, and the later Read calls, can open the file themselves.
            db.CloseDatabase();
            return file;
        }

        /// <summary>
        /// Starts the tool as its Program does, with a database path and a language, and lets its
        /// Load (which loads the path) finish. The language files are read from beside the program
        /// that runs the tests; where a test has not put them there, the language is left empty
        /// and the window keeps its designer's (Chinese) texts.
        /// </summary>
        internal FormMain Start(string path, string language = "")
        {
            // The loaded databases are static (one FormMain to a process): each test starts empty.
            foreach (string list in new[] { "dBInfo", "subFilePaths", "TempList", "arraylist", "searchResultOK" })
            {
                // Found among static non-public fields. If one of these names is missing, GetField
                // returns null and the next line throws.
                object value = typeof(FormMain).GetField(list, BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
                // Clear is called by reflection because the field's type is not fixed here.
                value.GetType().GetMethod("Clear").Invoke(value, null);
            }
            // Path and language go to the constructor; the work of loading happens in Load, which
            // Show raises.
            _form = new FormMain(path, language);
            // Any box that Load opens is answered OK while Show runs.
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
            // A Windows Forms timer ticks on the UI thread, and only while messages are pumped:
            // inside a modal loop that the action opens or during the DoEvents below. Every 50 ms
            // it scans the open windows.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // A copy is iterated because closing a form inside the loop changes
                // Application.OpenForms.
                foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Hidden windows and the main window itself are never answered.
                    if (!open.Visible || open == _form)
                    {
                        continue;
                    }
                    // The tool's own message box is recognised by its full class name.
                    if (open.GetType().FullName == "Nova.Windows.Forms.CustomMessageBox")
                    {
                        _messages.Add(open.Controls["label_Text"].Text);
                        // The button whose DialogResult equals answer is chosen; when the box has
                        // none (a box with only OK asked for Yes), its accept button is used
                        // instead.
                        Button button = open.Controls.OfType<FlowLayoutPanel>().SelectMany(p => p.Controls.OfType<Button>()).FirstOrDefault(b => b.DialogResult == answer)
                            ?? (Button)open.AcceptButton;
                        button.PerformClick();
                    }
                    else if (open.GetType().FullName.Contains("CommonDialog") && answer == DialogResult.Cancel)
                    {
                        ((Button)open.CancelButton).PerformClick();
                    }
                    else if (open.GetType().FullName.Contains("CommonDialog"))
                    {
                        // A file dialog takes the name; a folder dialog takes it as its folder,
                        // or keeps the folder that the test chose before it opened.
                        ComboBox name = open.Controls.OfType<ComboBox>().ElementAtOrDefault(1);
                        // The second combo box is taken to be the file-name box; when there is
                        // none, the window is handled as a folder dialog.
                        if (name != null)
                        {
                            name.Text = fileName;
                        }
                        else if (fileName != null)
                        {
                            // The FolderBrowserDialog is reached through the window's field named
                            // owner.
                            Get<FolderBrowserDialog>(open, "owner").SelectedPath = fileName;
                        }
                        ((Button)open.AcceptButton).PerformClick();
                    }
                    else if (open.GetType().Name == "Form_Processing")
                    {
                        // A job's worker shows its processing window through BeginInvoke and
                        // closes it through Invoke; under Mono the close can come while the modal
                        // window is still being mapped, and the window then stays. It is closed
                        // once the worker has ended.
                        System.Threading.Thread worker = open.Owner == null ? null : Get<System.Threading.Thread>(open.Owner, "othread");
                        // The worker is the owner's othread field. The window is closed only if it
                        // is modal and that thread is unknown or no longer alive, so a job still
                        // running keeps its window.
                        if (open.Modal && (worker == null || !worker.IsAlive))
                        {
                            open.Close();
                        }
                    }
                    else if (_dialogs.ContainsKey(open.GetType().Name))
                    {
                        // Add returns false on the second and later ticks for the same dialog, so
                        // its scripted action runs exactly once. This matters because an action
                        // that pumps messages lets the timer tick again inside it.
                        if (_handled.Add(open))
                        {
                            // The scripted action runs on the UI thread from within the tick and
                            // is expected to close the dialog itself.
                            _dialogs[open.GetType().Name](open);
                        }
                    }
                    else if (open.Modal)
                    {
                        // Recording the class name lets a test that asserts _messages is empty
                        // also catch unexpected dialogs.
                        _messages.Add(open.GetType().Name);
                        open.Close();
                    }
                }
            };
            // The timer starts before the action, so dialogs that the action opens in its own
            // modal loop are answered.
            timer.Start();
            try
            {
                // Exceptions from a handler invoked by reflection come out here wrapped in
                // TargetInvocationException.
                action();
                // About 200 ms of pumping after the action returns, so work posted with
                // BeginInvoke, and any dialogs it opens, still run and get answered.
                for (int i = 0; i < 20; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                }
            }
            finally
            {
                // The timer is stopped and disposed even when the action throws, so it cannot
                // answer windows during later steps.
                timer.Stop();
                timer.Dispose();
            }
        }

        /// <summary>
        /// Lets the form work (its jobs run on worker threads) until done holds.
        /// </summary>
        internal void WaitFor(Func<bool> done)
        {
            // Polls done every 10 ms for up to 1000 rounds (about 10 s), pumping messages and
            // answering dialogs with OK meanwhile.
            Answer(() =>
            {
                for (int i = 0; i < 1000 && !done(); i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                }
            }, DialogResult.OK);
            // On timeout the recorded messages, joined with " / ", become the failure text.
            Assert.True(done(), string.Join(" / ", _messages));
        }

        /// <summary>
        /// Reads a field declared on the object's runtime type, public or not, instance or static;
        /// inherited private fields are not found, and a missing name makes GetField return null
        /// and this line throw.
        /// </summary>
        internal static T Get<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
        }

        internal void Click(string handler, DialogResult answer = DialogResult.Yes, string fileName = null)
        {
            // Clicks a handler of the main form.
            Click(_form, handler, answer, fileName);
        }

        /// <summary>
        /// Clicks a button of the form or of one of its controls.
        /// </summary>
        private void Click(object owner, string handler, DialogResult answer = DialogResult.Yes, string fileName = null)
        {
            // The handler is found by name among non-public instance methods and receives the
            // owner itself as sender, with EventArgs.Empty.
            MethodInfo method = owner.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic);
            Answer(() => method.Invoke(owner, new object[] { owner, EventArgs.Empty }), answer, fileName);
        }

        /// <summary>
        /// Adds a database through the Load menu, keeping those already loaded.
        /// </summary>
        private void AddDatabase(string file)
        {
            // The Load menu's file dialog is given file as its name, and confirmation boxes are
            // answered Yes.
            Click("ToolStripMenuItem_AddDB_Click", DialogResult.Yes, file);
        }

        /// <summary>
        /// Opens a database as the tool does and reads what a job wrote.
        /// </summary>
        private static T Read<T>(string file, Func<ICabinetScreenAccessor, T> read)
        {
            // A new handler for each read, so nothing stays open between steps.
            ICabinetScreenAccessor db = new CabinetSqliteHandler();
            string description;
            long cols, rows;
            AccessDatabaseType type;
            // The read must find the file loadable; a job that left it damaged fails here.
            Assert.Equal(CabinetDBOperateResType.Success, db.LoadDatabase(file, "<SQLITE_DB_PASSWORD>", out description, out cols, out rows, out type));
            try
            {
                return read(db);
            }
            finally
            {
                // Closed even if read throws, so the file is free for the next step and for
                // Dispose.
                db.CloseDatabase();
            }
        }

        /// <summary>
        /// Simulates every cabinet of the selected database, as the adjustment tabs need first.
        /// </summary>
        private void SimulateAll(FormMain form, int cabinets)
        {
            // Simulation of all cabinets is chosen before the click.
            Get<RadioButton>(form, "radioButton_SimulateAll").Checked = true;
            Click("button_Simulate_Click");
            // Simulation is done when the curve tab's cabinet list holds every cabinet.
            WaitFor(() => Get<ComboBox>(form, "comboBox_CurveCabinet").Items.Count == cabinets);
        }

        /// <summary>
        /// Opens a tab of the coefficient adjustment (0 simulation, 1 luminance and chromaticity,
        /// 2 curve, 3 edge, 4 fine-tuning) after simulating every cabinet.
        /// </summary>
        internal void OpenAdjustment(FormMain form, int cabinets, int tab)
        {
            SimulateAll(form, cabinets);
            // The recompute page is selected first, then the sub-tab inside it.
            Get<TabControl>(form, "tabControl_OperateInfo").SelectedTab = Get<TabPage>(form, "tabPage_RecomputeCoef");
            Get<TabControl>(form, "tabControl_CoefAdjust").SelectedIndex = tab;
        }

        private static string[] EdgeGridRow(FormMain form, int row)
        {
            // The four edge columns are read as strings, so they compare with the "f6" forms used
            // by the tests.
            DataGridViewRow cells = Get<DataGridView>(form, "dataGridView_EdgeAdjust").Rows[row];
            return new[] { "Top1", "Bottom1", "Left1", "Right1" }.Select(c => (string)cells.Cells[c].Value).ToArray();
        }

        /// <summary>
        /// The text of a cell of an exported workbook.
        /// </summary>
        internal static string Cell(string workbook, int sheet, int row, int column)
        {
            using (FileStream stream = File.OpenRead(workbook))
            {
                // Opened as a legacy .xls workbook with NPOI's HSSF reader; sheet, row and column
                // are zero-based.
                NPOI.SS.UserModel.ICell cell = new NPOI.HSSF.UserModel.HSSFWorkbook(stream).GetSheetAt(sheet).GetRow(row).GetCell(column);
                // A numeric cell is returned through double.ToString in the current culture, so
                // 301 comes back as "301".
                return cell.CellType == NPOI.SS.UserModel.CellType.Numeric ? cell.NumericCellValue.ToString() : cell.StringCellValue;
            }
        }

        [Fact]
        public void TheDatabaseGivenAtStartIsLoadedWithItsBaseInformation()
        {
            // Two cabinets, so the count label should read 2.
            string db = CreateProject("hall", "C1", "C2");
            FormMain form = Start(db, "en");

            ListView list = Get<ListView>(form, "listView_DatabaseInfo");
            // The list shows only the file name, and the item's Tag carries the full path and its
            // cabinets.
            Assert.Equal(new[] { "hall-1.db" }, list.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray());
            Assert.True(list.Items[0].Selected);
            Assert.Equal(db, ((CommonDataType.DBInfo)list.Items[0].Tag).path);
            Assert.Equal(new[] { "C1", "C2" }, ((CommonDataType.DBInfo)list.Items[0].Tag).cabinetsVSPath.Keys.OrderBy(k => k).ToArray());
            // Loading a database enables the first operation tab.
            Assert.True(Get<TabControl>(form, "tabControl_OperateInfo").TabPages[0].Enabled);
            Assert.Equal("2", Get<Label>(form, "label_CabTotalNum").Text);
            // Nothing was asked or shown during the load.
            Assert.Empty(_messages);

            // A project one of whose databases is gone is refused with the tool's own message.
            _form.Dispose();
            // The project lists hall-2.db, which was never created.
            string project = Path.Combine(_dir, "hall.NCPro");
            new Nova.Cabinet.ProjectManage.ProjectFile().CreateProjectFile(project, new Nova.Cabinet.ProjectManage.ProjectInfo
            {
                DataBasePath = _dir, LastDataBaseFile = db, DataBaseFiles = new[] { db, Path.Combine(_dir, "hall-2.db") }
            });
            form = Start(project, "en");
            // Exactly one box, holding the tool's message for a missing database, and nothing is
            // loaded.
            Assert.Equal(new[] { Get<string>(form, "str_NCProDelete") }, _messages);
            Assert.Empty(Get<ListView>(form, "listView_DatabaseInfo").Items);

            // A project of two databases, its extension in lower case, shows the cabinets of both
            // and, as its start, the earlier of their start times.
            _form.Dispose();
            // Cleared so that this case's empty check sees only its own messages.
            _messages.Clear();
            string south = CreateProject("south", "S1");
            // The extension in lower case must still be recognised as a project.
            project = Path.Combine(_dir, "site.ncpro");
            new Nova.Cabinet.ProjectManage.ProjectFile().CreateProjectFile(project, new Nova.Cabinet.ProjectManage.ProjectInfo
            {
                DataBasePath = _dir, LastDataBaseFile = db, DataBaseFiles = new[] { db, south }
            });
            form = Start(project, "en");
            Assert.Empty(_messages);
            // 2 cabinets from hall plus 1 from south.
            Assert.Equal("3", Get<Label>(form, "label_CabTotalNum").Text);
            // The expected start is read directly from each database's report, and the earlier one
            // is kept.
            DateTime start = new[] { db, south }.Min(f => Read(f, d => { d.GetReportInfo(); return d.CabinetReport.StartTime; }));
            Assert.Equal(start, ((CommonDataType.DBInfo)Get<ListView>(form, "listView_DatabaseInfo").Items[0].Tag).report.StartTime);
        }

        [Fact]
        public void AFolderListsEachOfItsDatabasesOnceWithItsOwnCabinets()
        {
            // Both databases sit in one subfolder, so the folder holds exactly two.
            string folder = Path.Combine(_dir, "site");
            Directory.CreateDirectory(folder);
            string south = CreateProjectIn(folder, "south", "S1");
            string hall = CreateProjectIn(folder, "hall", "H1", "H2");
            // Started on an empty path, so nothing is loaded before the folder is added.
            FormMain form = Start("");
            // The folder dialog has no file-name box, so Answer gives it the folder as its
            // SelectedPath.
            Click("ToolStripMenuItem_AddFolder_Click", DialogResult.OK, folder);
            // ToDictionary throws on a repeated path, which is how this checks that each database
            // is listed once.
            Dictionary<string, string[]> listed = Get<ListView>(form, "listView_DatabaseInfo").Items.Cast<ListViewItem>()
                .Select(i => (CommonDataType.DBInfo)i.Tag).ToDictionary(i => i.path, i => i.cabinetsVSPath.Keys.OrderBy(k => k).ToArray());
            Assert.Equal(new[] { hall, south }, listed.Keys.OrderBy(k => k).ToArray());
            Assert.Equal(new[] { "H1", "H2" }, listed[hall]);
            Assert.Equal(new[] { "S1" }, listed[south]);
        }

        [Fact]
        public void ACabinetIsFoundAndExportedToADatabaseThatTheToolLoadsAgain()
        {
            FormMain form = Start(CreateProject("hall", "C1", "C2"));
            // The search is by cabinet name; only C2 should match.
            Get<TextBox>(form, "textBox_searchName").Text = "C2";
            Click("button_Search_Click");
            DataGridView found = Get<DataGridView>(form, "dataGridView_SearchResult");
            Assert.Equal(1, found.Rows.Count);
            Assert.Equal("C2", found.Rows[0].Cells["CabinetName"].Value);

            string export = Path.Combine(_dir, "C2.CabCoef");
            // The save dialog is given C2.CabCoef as its file name.
            Click("button_CabinetExport_Click", DialogResult.OK, export);
            Assert.True(File.Exists(export), string.Join(" / ", _messages));

            _form.Dispose();
            // The exported file is opened at start like any database and holds only C2.
            form = Start(export);
            ListView list = Get<ListView>(form, "listView_DatabaseInfo");
            Assert.Equal(new[] { "C2" }, ((CommonDataType.DBInfo)list.Items[0].Tag).cabinetsVSPath.Keys.ToArray());
        }

        [Fact]
        public void SimulationShowsTheChosenCabinetsAndFillsTheAdjustmentTabs()
        {
            FormMain form = Start(CreateProject("hall", "C1", "C2"));
            // All cabinets are chosen, so both appear in the curve list once simulation ends.
            Get<RadioButton>(form, "radioButton_SimulateAll").Checked = true;
            Click("button_Simulate_Click");
            WaitFor(() => Get<ComboBox>(form, "comboBox_CurveCabinet").Items.Count == 2);
            Assert.Equal(new[] { "C1", "C2" }, Get<ComboBox>(form, "comboBox_CurveCabinet").Items.Cast<object>().Select(o => o.ToString()).ToArray());
            // The simulation control's picture box holds the rendered image.
            Assert.NotNull(Get<PictureBox>(Get<UC_Simulate>(form, "uC_Simulate1"), "pictureBox_Simulate").Image);

            // A database marked Coefs is not one of coefficients only (Coef): its tabs are filled too.
            _form.Dispose();
            string db = CreateProject("south", "S1", "S2");
            // Read is used to write here: the screen information is rewritten with the Coefs mark
            // before the tool loads it.
            Read(db, d => d.WriteScreenInfo("south", 2, 768, 1024, IsFull.Coefs));
            // Waiting for both cabinets in the curve list is this case's assertion.
            SimulateAll(Start(db), 2);
        }

        [Fact]
        public void TwoSelectedDatabasesAreMergedIntoANewProject()
        {
            FormMain form = Start(CreateProject("east", "E1"));
            // west is added beside east, so the list holds both in load order.
            AddDatabase(CreateProject("west", "W1", "W2"));
            ListView list = Get<ListView>(form, "listView_DatabaseInfo");
            Assert.Equal(2, list.Items.Count);
            foreach (ListViewItem item in list.Items)
            {
                // Selecting both items enables the merge tab, index 4.
                item.Selected = true;
            }
            Assert.True(Get<TabControl>(form, "tabControl_OperateInfo").TabPages[4].Enabled);
            // A full merge, as opposed to one of coefficients only.
            Get<RadioButton>(form, "radioButton_MergeTotal").Checked = true;

            string project = Path.Combine(_dir, "merged.NCPro");
            // The tool puts the project in a folder named after it, holding merged.NCPro and
            // merged-1.db.
            Click("button_Merge_Click", DialogResult.OK, project);
            // The merge runs on a worker; completion is marked by the tool's merge-OK box.
            WaitFor(() => _messages.Contains(Get<string>(form, "str_MergeOK")));

            string merged = Path.Combine(_dir, "merged", "merged-1.db");
            Assert.True(File.Exists(Path.Combine(_dir, "merged", "merged.NCPro")));
            Assert.Equal(new[] { "E1", "W1", "W2" }, Read(merged, db =>
            {
                List<Nova.Correct.Application.CainetCorrectInfo> cabinets;
                db.GetAllCabinet(out cabinets);
                return cabinets.Select(c => c.CabinetName).OrderBy(n => n).ToArray();
            }));
            ushort[] coefs = Read(merged, db =>
            {
                ushort[] read;
                db.GetCoefByCabinetName("W2", 4, 2, out read);
                return read;
            });
            // W2 is west's second cabinet (c = 1), so its first red coefficient is 2048 + 10.
            Assert.Equal(2048 + 10, coefs[0]);
            // A full merge: the measurements, curves and cabinet data come along.
            Assert.True(Get<RadioButton>(form, "radioButton_MergeTotal").Checked);
            Read(merged, db =>
            {
                CIE_XYZ red, green, blue;
                CorrectModeType mode;
                Assert.Equal(CabinetDBOperateResType.OK, db.ReadCabMeasValues("W2", out red, out green, out blue, out mode));
                // W2's measured red was written as 300 + 1.
                Assert.Equal(301, red.Lum);
                Dictionary<string, CabinetPixelLum[]> measures;
                Assert.Equal(CabinetDBOperateResType.OK, db.ReadCabMeasures(new[] { "W2" }, 4, 2, out measures));
                double[] curve, g, b;
                bool r1, g1, b1;
                Assert.Equal(CabinetDBOperateResType.OK, db.GetCurve("W2", out curve, out g, out b, out r1, out g1, out b1));
                // The curve's first coefficient of 100 shows that the curves were carried over.
                Assert.Equal(100, curve[0]);
                return 0;
            });

            // A cabinet not yet calibrated (no coefficients) is passed over with a message; the
            // cabinet after it in the same database is still merged.
            string north = CreateProject("north", "N1");
            // N0 gets cabinet information only, with no coefficients, dated a day earlier.
            Read(north, db => { double ratio; return db.AddNewCabinetInfo("N0", 4, 2, DateTime.Now.AddDays(-1), "1.0", out ratio); });
            AddDatabase(north);
            // Indexes follow load order: 0 is east and 2 is north.
            Select(list, 0, 2);
            _messages.Clear();
            Click("button_Merge_Click", DialogResult.OK, Path.Combine(_dir, "north-merged.NCPro"));
            WaitFor(() => _messages.Contains(Get<string>(form, "str_MergeOK")));
            // The message ends with the cabinet's name followed by the tool's coefficient-read
            // error text.
            Assert.Contains(_messages, m => m.EndsWith("N0" + Get<string>(form, "str_ReadCoefError")));
            // E1 and N1 are merged, and N0 is left out.
            Assert.Equal(new[] { "E1", "N1" }, Cabinets(Path.Combine(_dir, "north-merged", "north-merged-1.db")));

            // W1 stands in west and south too: deleting south's copy in frm_SameTips and then
            // cancelling the save dialog leaves it in south; the merge itself deletes it.
            string south = CreateProject("south", "W1", "S2");
            AddDatabase(south);
            // Selects west (1) and south (3), the two that share W1.
            Select(list, 1, 3);
            // In the duplicates dialog, south's row gets the second choice of its Action column,
            // and the dialog is confirmed.
            _dialogs["frm_SameTips"] = dialog =>
            {
                DataGridView same = (DataGridView)dialog.Controls["dataGridView_Same"];
                same.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["DBPath"].Value == south).Cells["Action"].Value = ((DataGridViewComboBoxColumn)same.Columns["Action"]).Items[1];
                ((Button)dialog.Controls["button_OK"]).PerformClick();
            };
            // Cancel is given to the save dialog, so the merge never runs.
            Click("button_Merge_Click", DialogResult.Cancel);
            // The deletion chosen in the dialog has not touched south yet.
            Assert.Equal(new[] { "S2", "W1" }, Cabinets(south));
            _messages.Clear();
            Click("button_Merge_Click", DialogResult.OK, Path.Combine(_dir, "south-merged.NCPro"));
            WaitFor(() => _messages.Contains(Get<string>(form, "str_MergeOK")));
            // After the merge, south's copy of W1 is gone.
            Assert.Equal(new[] { "S2" }, Cabinets(south));
            // The merged database holds W1 once, taken from west, and S2 from south.
            Assert.Equal(new[] { "S2", "W1", "W2" }, Cabinets(Path.Combine(_dir, "south-merged", "south-merged-1.db")));
        }

        private static void Select(ListView list, params int[] items)
        {
            foreach (ListViewItem item in list.Items)
            {
                // Every item not listed is deselected, so exactly the given indexes stay selected.
                item.Selected = items.Contains(item.Index);
            }
        }

        private static string[] Cabinets(string file)
        {
            // Names of all cabinets in a database, sorted.
            return Read(file, db =>
            {
                List<Nova.Correct.Application.CainetCorrectInfo> cabinets;
                db.GetAllCabinet(out cabinets);
                return cabinets.Select(c => c.CabinetName).OrderBy(n => n).ToArray();
            });
        }

        [Fact]
        public void AFoundCabinetIsDeletedFromItsDatabaseAndTheCalibrationProgramIsTold()
        {
            // The calibration program is told through user32 (FindWindow, SendMessage), which the
            // stand-in stubs/Win32/user32.c answers under Mono: it has no window, as on Windows
            // when the calibration program isn't running, and the job goes on to its message.
            string db = CreateProject("hall", "C1", "C2");
            FormMain form = Start(db);
            Get<TextBox>(form, "textBox_searchName").Text = "C2";
            Click("button_Search_Click");
            // The found row must be selected for the delete to know its cabinet.
            Get<DataGridView>(form, "dataGridView_SearchResult").Rows[0].Selected = true;
            // The delete confirmation is answered Yes.
            Click("button_DeleteCabinet_Click", DialogResult.Yes);

            // The success box is the last message, after any others.
            Assert.Equal(Get<string>(form, "str_DeleteOK"), _messages.Last());
            // Coefficients, colorimeter values and pixel measurements all read NoData for C2.
            Assert.Equal(new[] { CabinetDBOperateResType.NoData, CabinetDBOperateResType.NoData, CabinetDBOperateResType.NoData }, Read(db, d =>
            {
                ushort[] coefs;
                CIE_XYZ red, green, blue;
                CorrectModeType mode;
                Dictionary<string, CabinetPixelLum[]> measures;
                return new[] { d.GetCoefByCabinetName("C2", 4, 2, out coefs), d.ReadCabMeasValues("C2", out red, out green, out blue, out mode), d.ReadCabMeasures(new[] { "C2" }, 4, 2, out measures) };
            }));
            // The search results and the counts on the window follow the deletion.
            Assert.Empty(Get<DataGridView>(form, "dataGridView_SearchResult").Rows);
            Assert.Equal("1", Get<Label>(form, "label_CabTotalNum").Text);
            Assert.Equal(new[] { "C1" }, ((CommonDataType.DBInfo)Get<ListView>(form, "listView_DatabaseInfo").Items[0].Tag).cabinetsVSPath.Keys.ToArray());

            // Loaded again, the database holds C1 alone.
            _form.Dispose();
            // A fresh start reads the file again, so this checks the database itself rather than
            // the window's lists.
            form = Start(db);
            Assert.Equal(new[] { "C1" }, ((CommonDataType.DBInfo)Get<ListView>(form, "listView_DatabaseInfo").Items[0].Tag).cabinetsVSPath.Keys.ToArray());
        }

        [Fact]
        public void TheCommonTargetOfAllCabinetsIsSimulatedAndSavedAsNewCoefficients()
        {
            string db = CreateProject("hall", "C1", "C2");
            FormMain form = Start(db);
            SimulateAll(form, 2);
            // Sub-tab 1 is luminance and chromaticity.
            Get<TabControl>(form, "tabControl_CoefAdjust").SelectedIndex = 1;

            Click("button_AutoTarget_Click");
            var target = Get<Nova.Control.Correct.AdjustmentTarget.UCAdjustmentTarget>(form, "ucAdjustmentTarget1").TargetGamutInfo;
            // The target's red luminance is compared rounded to whole numbers.
            Assert.Equal(300f, target.RLum, 0);

            Click("button_LumApply_Click");
            // The cabinets the apply worked on are kept in the field cabinetApplyLum; both are
            // there.
            List<Nova.CabinetDatabaseManager.Common.SimulateCabinet> applied = Get<List<Nova.CabinetDatabaseManager.Common.SimulateCabinet>>(form, "cabinetApplyLum");
            Assert.Equal(2, applied.Count);
            Assert.Empty(_messages);

            // The save passes the settings through SoftWareConfig.xml beside the program that runs
            // it (here the test host), which the test removes again.
            string settings = Path.Combine(Application.StartupPath, "SoftWareConfig.xml");
            // Remembered so that a settings file already present is kept, and only one made by the
            // save is deleted.
            bool hadSettings = File.Exists(settings);
            try
            {
                Click("button_LumSave_Click", DialogResult.Yes);
                WaitFor(() => _messages.Contains(Get<string>(form, "str_SaveOK")));
            }
            finally
            {
                if (!hadSettings)
                {
                    File.Delete(settings);
                }
            }
            ushort[] saved = Read(db, d =>
            {
                ushort[] read;
                d.GetCoefByCabinetName("C1", 4, 2, out read);
                return read;
            });
            // C1's saved coefficients equal the applied ones cast to ushort, which drops the
            // fractions.
            Assert.Equal(applied[0].Coef.Select(c => (ushort)c).ToArray(), saved);

            // A cabinet without its camera data keeps its coefficients: applied twice, the stored
            // ones stay as simulated.
            _form.Dispose();
            _messages.Clear();
            db = CreateProject("south", "S1", "S2");
            // Without this red camera file, S2 lacks its camera data.
            File.Delete(Path.Combine(_dir, "south", "Lum", "S2_Red.txt"));
            form = Start(db);
            SimulateAll(form, 2);
            Get<TabControl>(form, "tabControl_CoefAdjust").SelectedIndex = 1;
            Click("button_AutoTarget_Click");
            // Cloned, so that the snapshot cannot change if an apply alters the stored array in
            // place.
            double[] stored = (double[])Get<Dictionary<string, double[]>>(form, "simCoefsDic")["S2"].Clone();
            Click("button_LumApply_Click");
            Click("button_LumApply_Click");
            // After two applies, S2's simulated coefficients are still those stored before.
            Assert.Equal(stored, Get<Dictionary<string, double[]>>(form, "simCoefsDic")["S2"]);

            // A database that no longer loads ends the apply with a message.
            File.WriteAllText(db, "damaged");
            _messages.Clear();
            Click("button_LumApply_Click");
            // The apply reports only the load failure.
            Assert.Equal(new[] { Get<string>(form, "str_LoadFailed") }, _messages);
        }

        [Fact]
        public void ACabinetsRedCurveIsSwappedFromThePublicToItsOwnAndSaved()
        {
            string db = CreateProject("hall", "C1", "C2");
            FormMain form = Start(db);
            // Sub-tab 2 is the curves.
            OpenAdjustment(form, 2, 2);
            // Selecting C1 in the combo box shows its curve state.
            Answer(() => Get<ComboBox>(form, "comboBox_CurveCabinet").SelectedIndex = 0, DialogResult.OK);
            // The calibration program stores only the public curves: the cabinet uses them.
            Assert.True(Get<Label>(form, "label_CurvePublic").Visible);
            Assert.False(Get<Label>(form, "label1_CurveSelf").Visible);

            // Applying gives C1 its own red curve.
            Click("button_CurveApply_Click");
            Assert.True(Get<Label>(form, "label1_CurveSelf").Visible);
            Assert.False(Get<Label>(form, "label_CurvePublic").Visible);

            // The save confirmation is answered Yes, and the save ends with the save-OK box.
            Click("button_CurveSave_Click", DialogResult.Yes);
            WaitFor(() => _messages.Contains(Get<string>(form, "str_SaveOK")));
            bool[] usePublic = Read(db, d =>
            {
                double[] red, green, blue;
                bool r, g, b;
                d.GetCurve("C1", out red, out green, out blue, out r, out g, out b);
                Assert.Equal(100, red[0]);
                return new[] { r, g, b };
            });
            // Red is now stored as C1's own (false), while green and blue stay public (true); the
            // red values still start with 100.
            Assert.Equal(new[] { false, true, true }, usePublic);
        }

        [Fact]
        public void TheScreensEdgeFactorsAreGeneratedExportedSimulatedSavedAndSwappedPerCabinet()
        {
            string db = CreateProject("hall", "C1", "C2");
            // C2 as an older database holds it: without edge factors of its own.
            Read(db, d => typeof(CabinetDatabaseAccessor).GetMethod("Exec", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(d, new object[] { "DELETE FROM CabinetData WHERE CabinetName = ? AND DataName = ?", new object[] { "C2", "Edge" } }));
            FormMain form = Start(db);
            OpenAdjustment(form, 2, 3);
            // The first row shows the public factors written by CreateProject.
            Assert.Equal(new[] { "1.030000", "0.970000", "1.010000", "0.990000" }, EdgeGridRow(form, 0));

            // Generated from the cabinets the user picks in frm_AutoEdge.
            List<double[]> previews = new List<double[]>();
            // Selects every cabinet, computes the factors, waits up to 5 s for the edge grid to
            // fill, previews twice, then confirms.
            _dialogs["frm_AutoEdge"] = dialog =>
            {
                DataGridView cabinets = (DataGridView)dialog.Controls.Find("dataGridView_CabinetList", true)[0];
                foreach (DataGridViewRow row in cabinets.Rows)
                {
                    row.Selected = true;
                }
                // The dialog's handlers are invoked directly, since the dialog is driven from
                // inside a tick.
                dialog.GetType().GetMethod("button_ComputeEdge_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, new object[] { dialog, EventArgs.Empty });
                DataGridView edges = (DataGridView)dialog.Controls.Find("dataGridView_Edge", true)[0];
                for (int i = 0; i < 500 && edges.Rows.Count == 0; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                }
                // Simulated twice: the preview's coefficients after each.
                MethodInfo simulate = dialog.GetType().GetMethod("button_Simulate_Click", BindingFlags.Instance | BindingFlags.NonPublic);
                for (int i = 0; i < 2; i++)
                {
                    simulate.Invoke(dialog, new object[] { dialog, EventArgs.Empty });
                    // After each preview, the first cabinet's coefficients are taken from the
                    // dialog's cabinetsList.
                    previews.Add(Get<List<Nova.CabinetDatabaseManager.Common.SimulateCabinet>>(dialog, "cabinetsList")[0].Coef);
                }
                dialog.GetType().GetMethod("button_OK_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, new object[] { dialog, EventArgs.Empty });
            };
            Click("button_EdgeAuto_Click");
            Assert.Equal(2, previews.Count);
            // Equal previews show that a second simulation starts again from the stored
            // coefficients rather than from the first preview.
            Assert.Equal(previews[0], previews[1]);
            string[] generated = EdgeGridRow(form, 0);
            // The generated factors replace the public ones in the grid.
            Assert.NotEqual(new[] { "1.030000", "0.970000", "1.010000", "0.990000" }, generated);

            string export = Path.Combine(_dir, "hall.edge");
            // The export's save dialog is given hall.edge as its file name.
            Click("button_ExportEdge_Click", DialogResult.OK, export);
            Assert.True(File.Exists(export), string.Join(" / ", _messages));

            // Applied first, then saved as the screen's public factors.
            Click("button_EdgeApply_Click");
            Click("button_EdgeSave_Click", DialogResult.Yes);
            WaitFor(() => _messages.Contains(Get<string>(form, "str_SaveOK")));
            EdgeCoeValue saved = Read(db, d =>
            {
                EdgeCoeValue r, g, b;
                d.GetCabinetCorrectEdge("1", true, out r, out g, out b);
                return r;
            });
            // The saved public factors, formatted to six decimals, match the grid.
            Assert.Equal(generated, new[] { saved.CoeTop1, saved.CoeBottom1, saved.CoeLeft1, saved.CoeRight1 }.Select(v => v.ToString("f6")).ToArray());
            // Each cabinet's top-row red (its second LED's) moves by the saved factor over the
            // cabinet's own stored one: 1.01 for C1, and 1 for C2, which had none.
            double top = double.Parse(generated[0]);
            ushort[][] coefs = new[] { "C1", "C2" }.Select(c => Read(db, d =>
            {
                ushort[] read;
                d.GetCoefByCabinetName(c, 4, 2, out read);
                return read;
            })).ToArray();
            // C1's second LED red was 2049 (2048 + 0 + 1) under its own top factor of 1.01. For
            // example, a top factor of 1.05 gives 2049 * 1.05 / 1.01 ≈ 2130.15, and the range from
            // 2129.15 to 2130.15 accepts the truncated 2130.
            Assert.InRange(coefs[0][9], 2049 * top / 1.01 - 1.001, 2049 * top / 1.01 + 0.001);
            // C2's second LED red was 2059 (2048 + 10 + 1); it had no own factor, so it is divided
            // by 1.
            Assert.InRange(coefs[1][9], 2059 * top - 1.001, 2059 * top + 0.001);

            // A cabinet's own factors, swapped with the public ones.
            Get<RadioButton>(form, "radioButton_EdgeSelf").Checked = true;
            Answer(() => Get<ComboBox>(form, "comboBox_EdgeCabinet").SelectedIndex = 0, DialogResult.OK);
            EdgeCoeValue own = Read(db, d =>
            {
                EdgeCoeValue r, g, b;
                d.GetCabinetCorrectEdge("C1", false, out r, out g, out b);
                return r;
            });
            // The grid now shows C1's own stored factors.
            Assert.Equal(new[] { own.CoeTop1, own.CoeBottom1, own.CoeLeft1, own.CoeRight1 }.Select(v => v.ToString("f6")).ToArray(), EdgeGridRow(form, 0));
            // Swapping puts the generated public factors into the grid.
            Click("button_SwapEdge_Click");
            Assert.Equal(generated, EdgeGridRow(form, 0));
        }

        [Fact]
        public void ACabinetsRedIsTunedByTheSliderAndSaved()
        {
            string db = CreateProject("hall", "C1", "C2");
            FormMain form = Start(db);
            // Sub-tab 4 is fine-tuning; index 1 in the cabinet combo box is C2.
            OpenAdjustment(form, 2, 4);
            Answer(() => Get<ComboBox>(form, "comboBox_TotalCabinet").SelectedIndex = 1, DialogResult.OK);
            TrackBar slider = Get<TrackBar>(form, "trackBar_TotalRatio");
            slider.Value = 10;
            // Setting Value does not raise Scroll, so the handler is called by reflection; a value
            // of 10 shows the ratio 0.90.
            typeof(FormMain).GetMethod("trackBar_TotalRatio_Scroll", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { slider, EventArgs.Empty });
            Assert.Equal("0.90", Get<Label>(form, "label_ratio").Text);

            Click("button_TotalSave_Click", DialogResult.Yes);
            WaitFor(() => _messages.Contains(Get<string>(form, "str_SaveOK")));
            ushort[] saved = Read(db, d =>
            {
                ushort[] read;
                d.GetCoefByCabinetName("C2", 4, 2, out read);
                return read;
            });
            // Red of every LED at 90%, green and blue as they were.
            Assert.Equal((ushort)((2048 + 10) * 0.9), saved[0]);
            // Index 4 is LED 0's green diagonal, still 2058.
            Assert.Equal(2048 + 10, saved[4]);
            // Index 17 (9 + 8) is LED 1's blue diagonal, still 2059.
            Assert.Equal(2048 + 10 + 1, saved[9 + 8]);

            // Green at 110% next starts from the red just saved.
            _messages.Clear();
            Get<RadioButton>(form, "radioButton_TotalGreen").Checked = true;
            // A value of 30 is expected to mean 110%, as the check below shows.
            slider.Value = 30;
            typeof(FormMain).GetMethod("trackBar_TotalRatio_Scroll", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { slider, EventArgs.Empty });
            Click("button_TotalSave_Click", DialogResult.Yes);
            WaitFor(() => _messages.Contains(Get<string>(form, "str_SaveOK")));
            saved = Read(db, d =>
            {
                ushort[] read;
                d.GetCoefByCabinetName("C2", 4, 2, out read);
                return read;
            });
            // Red keeps the 1852 saved before.
            Assert.Equal((ushort)((2048 + 10) * 0.9), saved[0]);
            // Green: 2058 * 1.1 = 2263.8, stored as 2263.
            Assert.Equal((ushort)((2048 + 10) * 1.1), saved[4]);
        }

        [Fact]
        public void ACabinetsLuminanceBeforeCorrectionIsExported()
        {
            FormMain form = Start(CreateProject("hall", "C1", "C2"));
            // Opening this page fills its cabinet combo box with both cabinets.
            Get<TabControl>(form, "tabControl_OperateInfo").SelectedTab = Get<TabPage>(form, "tabPage_LumAnalysis");
            ComboBox cabinet = Get<ComboBox>(form, "comboBox_LumCabinet");
            Assert.Equal(2, cabinet.Items.Count);
            // Selecting C2 loads its histograms.
            Answer(() => cabinet.SelectedItem = "C2", DialogResult.OK);
            // The histograms mark the cabinet's red, green and blue targets.
            Assert.Equal(new double[] { 280, 560, 70 }, Get<double[]>(Get<UC_CabinetLumAnalysis>(form, "uC_CabinetLumAnalysis1"), "targetRGB"));

            string export = Path.Combine(_dir, "C2.xls");
            // The export's save dialog is given C2.xls as its file name.
            Click("button_LumExport_Click", DialogResult.OK, export);
            WaitFor(() => _messages.Contains(Get<string>(form, "str_ExportOK")));
            // The red block first, 4 LEDs a row: the luminance measured at each LED (101, 102,
            // ...), brought to the cabinet's average of 301.
            Assert.InRange(double.Parse(Cell(export, 0, 1, 0)), 101 * 301 / 112.5 * 0.95, 101 * 301 / 112.5 * 1.05);
            // Values grow along the row (LED 0 to LED 3) and on to the next row (LED 4), following
            // the rising measurements.
            Assert.True(double.Parse(Cell(export, 0, 1, 0)) < double.Parse(Cell(export, 0, 1, 3)));
            Assert.True(double.Parse(Cell(export, 0, 1, 3)) < double.Parse(Cell(export, 0, 2, 0)));
        }

        [Fact]
        public void TheColorimeterMeasurementsAndTheCorrectionReportAreExported()
        {
            FormMain form = Start(CreateProject("hall", "C1", "C2"));
            string measurements = Path.Combine(_dir, "guns.xls");
            // The colorimeter measurements are exported to guns.xls.
            Click("button_ExportGuns_Click", DialogResult.OK, measurements);
            WaitFor(() => _messages.Contains(Get<string>(form, "str_ExportOK")));
            Assert.Equal("C2", Cell(measurements, 0, 2, 0));
            // Row 2 holds C2, with its measured red of 301 in the column beside its name.
            Assert.Equal("301", Cell(measurements, 0, 2, 1));

            _messages.Clear();
            string report = Path.Combine(_dir, "report.xls");
            Click("button_Report_Click", DialogResult.OK, report);
            WaitFor(() => _messages.Contains(Get<string>(form, "str_ExportOK")));
            // The report names the database, without its .db extension, in the cell at row 0,
            // column 1.
            Assert.Equal("hall-1", Cell(report, 0, 0, 1));
        }

        [Fact]
        public void ACabinetIsRenamedInItsDatabaseAndItsLedFiles()
        {
            string db = CreateProject("hall", "C1", "C2");
            FormMain form = Start(db);
            // The rename page takes the old and new names from its two text boxes.
            Get<TabControl>(form, "tabControl_OperateInfo").SelectedTab = Get<TabPage>(form, "tabPage_ModifyCabinetName");
            Get<TextBox>(form, "txtOrgName").Text = "C2";
            Get<TextBox>(form, "txtTargetName").Text = "C9";
            // Beside the database, a folder without Area or Lum, met before the project's folder.
            for (int i = 0; Directory.Exists(Path.Combine(new DirectoryInfo(_dir).GetDirectories()[0].FullName, "Lum")); i++)
            {
                Directory.CreateDirectory(Path.Combine(_dir, "old" + i));
            }
            // The result box is answered OK.
            Click("crystalButton_Modify_Click", DialogResult.OK);
            Assert.Contains(Get<string>(form, "str_ModifyCabinetNameOk"), _messages);

            Assert.Equal(new[] { "C1", "C9" }, Read(db, d =>
            {
                List<Nova.Correct.Application.CainetCorrectInfo> cabinets;
                d.GetAllCabinet(out cabinets);
                return cabinets.Select(c => c.CabinetName).OrderBy(n => n).ToArray();
            }));
            // The LED files under Lum were renamed along with the cabinet.
            Assert.True(File.Exists(Path.Combine(_dir, "hall", "Lum", "C9_Red.txt")));
            Assert.False(File.Exists(Path.Combine(_dir, "hall", "Lum", "C2_Red.txt")));
            // The window's list of cabinets follows the rename.
            Assert.Equal(new[] { "C1", "C9" }, ((CommonDataType.DBInfo)Get<ListView>(form, "listView_DatabaseInfo").Items[0].Tag).cabinetsVSPath.Keys.OrderBy(k => k).ToArray());

            // A cabinet whose name holds the renamed one's keeps its files; a file that cannot
            // be renamed is reported as a failure.
            _form.Dispose();
            _messages.Clear();
            form = Start(CreateProject("yard", "A1", "A10"));
            Get<TabControl>(form, "tabControl_OperateInfo").SelectedTab = Get<TabPage>(form, "tabPage_ModifyCabinetName");
            Get<TextBox>(form, "txtOrgName").Text = "A1";
            Get<TextBox>(form, "txtTargetName").Text = "B1";
            // A file with the target name already exists, so A1_Blue.txt cannot take its name.
            File.Create(Path.Combine(_dir, "yard", "Lum", "B1_Blue.txt")).Dispose();
            Click("crystalButton_Modify_Click", DialogResult.OK);
            // Only the failure message is shown.
            Assert.Equal(new[] { Get<string>(form, "str_ModifyCabinetNameFail") }, _messages);
            // The Area file was renamed before the failure.
            Assert.True(File.Exists(Path.Combine(_dir, "yard", "Area", "B1_Red.txt")));
            // A10 begins with A1, yet its files keep their names.
            Assert.True(File.Exists(Path.Combine(_dir, "yard", "Area", "A10_Red.txt")));
        }

        [Fact]
        public void BrightLedsAreFoundShownAndSetToTheAverageInANewDatabase()
        {
            string db = CreateProject("hall", "C1");
            FormMain form = Start(db);
            // The bright and dead LED page holds its own user control, reached through Get.
            Get<TabControl>(form, "tabControl_OperateInfo").SelectedTab = Get<TabPage>(form, "tabPage_LEDCoefModify");
            UC_BrightDeadLedHandler leds = Get<UC_BrightDeadLedHandler>(form, "uC_BrightDeadLedHandler");
            // C1 is selected in the control's own cabinet combo box.
            Answer(() => Get<ComboBox>(leds, "comboBox_cabinetSelect").SelectedItem = "C1", DialogResult.OK);
            Click(leds, "crystalButton_ReadData_Click");
            // C1's reds run from 2048 (LED 0) to 2055 (LED 7); reading is done when the maximum
            // shows.
            WaitFor(() => Get<Label>(leds, "label_MaxRR").Text == "2055");
            Assert.Equal("2048", Get<Label>(leds, "label_MinRR").Text);
            // The target is the red average, 2051.5.
            Assert.Equal("2051.50", Get<Control>(leds, "fntTargetRR").Text);

            // The two brightest red LEDs; green and blue are searched in a range none reaches.
            Get<Control>(leds, "fnt_RRMin").Text = "2054";
            foreach (string colour in new[] { "GG", "BB" })
            {
                Get<Control>(leds, "fnt_" + colour + "Min").Text = "3000";
                Get<Control>(leds, "fnt_" + colour + "Max").Text = "3001";
            }
            Click(leds, "crystalButton_SearchLED_Click");
            DataGridView found = Get<DataGridView>(leds, "dataGridView_SearchResult");
            WaitFor(() => found.Rows.Count == 2);
            // With 4 columns, LED 6 sits at column 2, row 1 and LED 7 at column 3, row 1, both
            // zero-based.
            Assert.Equal(new[] { "2/1", "3/1" }, found.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Column_Col"].Value + "/" + r.Cells["Column_Row"].Value).ToArray());

            // The view window is kept in the control's frm_ViewLED field.
            Click(leds, "crystalButton_LedImageView_Click");
            frm_ViewLED view = Get<frm_ViewLED>(leds, "frm_ViewLED");
            Assert.True(view.Visible);
            Assert.NotNull(Get<PictureBox>(view, "pictureBox").Image);
            view.Close();

            string copies = Path.Combine(_dir, "copies");
            Directory.CreateDirectory(copies);
            // The folder is set on the control's dialog before the click; with no fileName, Answer
            // leaves that folder as it is.
            Get<FolderBrowserDialog>(leds, "folderBrowserDialog").SelectedPath = copies;
            Click(leds, "crystalButton_CrateNewLEDDb_Click");
            // The copy keeps the database's name with "(new)" added, in the chosen folder.
            string copy = Path.Combine(copies, "hall-1(new).db");
            WaitFor(() => File.Exists(copy));
            // The coefficients are saved to the new copy.
            Click(leds, "crystalButton_LEDSaveCoef_Click");
            WaitFor(() => _messages.Contains(Get<string>(leds, "str_SavingSuccess")));
            ushort[] saved = Read(copy, d =>
            {
                ushort[] read;
                d.GetCoefByCabinetName("C1", 4, 2, out read);
                return read;
            });
            // LED 6's diagonal (indexes 54 to 62) becomes 2051, the average of 2051.5 truncated,
            // in all three colours.
            Assert.Equal(new ushort[] { 2051, 0, 0, 0, 2051, 0, 0, 0, 2051 }, saved.Skip(6 * 9).Take(9).ToArray());
            // LED 5 (2053) was outside the search, so it is unchanged.
            Assert.Equal(2053, saved[5 * 9]);
            // The project's own database is left as it was.
            Assert.Equal(2055, Read(db, d =>
            {
                ushort[] read;
                d.GetCoefByCabinetName("C1", 4, 2, out read);
                return read;
            })[7 * 9]);
        }

        [Fact]
        public void EachCabinetsAverageCoefficientsAreListed()
        {
            string db = CreateProject("hall", "C1", "C2");
            FormMain form = Start(db);
            Get<TabControl>(form, "tabControl_OperateInfo").SelectedTab = Get<TabPage>(form, "tabPage_CabinetAvgCoef");
            // The average-coefficient page's own user control.
            UC_CabinetAvgCoef averages = Get<UC_CabinetAvgCoef>(form, "uC_CabinetAvgCoef");
            Click(averages, "crystalButton_ReadData_Click");
            DataGridView grid = Get<DataGridView>(averages, "dataGridViewAvgCoef");
            WaitFor(() => grid.Rows.Count == 2);
            Assert.Equal(new object[] { "C1", "C2" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Column_CabinetName"].Value).ToArray());
            // C2's reds are 2058 to 2065, so the average is 2058 + 3.5.
            Assert.Equal(2048 + 10 + 3.5, Convert.ToDouble(grid.Rows[1].Cells["Column_RR"].Value));
            // Off-diagonal coefficients are all zero, so their average is 0.
            Assert.Equal(0.0, Convert.ToDouble(grid.Rows[1].Cells["Column_RG"].Value));

            // A cabinet of another size, calibrated last but listed first by name.
            Read(db, d =>
            {
                double ratio;
                // C0 is 2 x 1 and dated a minute later than the others.
                d.AddNewCabinetInfo("C0", 2, 1, DateTime.Now.AddMinutes(1), "1.0", out ratio);
                // Two LEDs, with coefficients at i = 0 and i = 9 (1000 and 1009) and the rest
                // zero, so C0's red average is 1004.5.
                return d.WriteCabCoefficients("C0", 0, 0, 1, 0, Enumerable.Range(0, 18).Select(i => (ushort)(i % 9 == 0 ? 1000 + i : 0)).ToArray());
            });
            Click(averages, "crystalButton_ReadData_Click");
            WaitFor(() => grid.Rows.Count == 3);
            // Listed by name, so C0 comes first despite being added last.
            Assert.Equal(new object[] { "C0", "C1", "C2" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Column_CabinetName"].Value).ToArray());
            Assert.Equal(1004.5, Convert.ToDouble(grid.Rows[0].Cells["Column_RR"].Value));
            Assert.Equal(2048 + 10 + 3.5, Convert.ToDouble(grid.Rows[2].Cells["Column_RR"].Value));
        }

        [Fact]
        public void TwoProjectsAreCombinedIntoANewOne()
        {
            // The tab of this job is taken off the window at load (FormMain_Load); its controls and
            // handler are still the form's.
            FormMain form = Start(CreateProject("hall", "C1"));
            string[] sources = { "east", "west" };
            foreach (string name in sources)
            {
                string folder = Path.Combine(_dir, name);
                Directory.CreateDirectory(folder);
                // east gets two cabinets and west one; each gets a project file in its own folder.
                string db = CreateProjectIn(folder, name, name == "east" ? new[] { "E1", "E2" } : new[] { "W1" });
                new Nova.Cabinet.ProjectManage.ProjectFile().CreateProjectFile(Path.Combine(folder, name + ".NCPro"),
                    new Nova.Cabinet.ProjectManage.ProjectInfo { DataBasePath = folder, LastDataBaseFile = db, DataBaseFiles = new[] { db } });
            }
            // The two source folders, the output folder and the project's name are filled as a
            // user would type them.
            Get<TextBox>(form, "textBox_SourceFileAPath").Text = Path.Combine(_dir, "east");
            Get<TextBox>(form, "textBox_SourceFileBPath").Text = Path.Combine(_dir, "west");
            Get<TextBox>(form, "textBox_CombineProjectPath").Text = _dir;
            Get<TextBox>(form, "textBox_ProjectName").Text = "both";
            Get<RadioButton>(form, "radioButton_SourceProjectA").Checked = true;
            Click("button_CombineProject_Click", DialogResult.OK);
            // Started without a language, the tool shows its designer text on success, so the test
            // waits for that fixed string.
            WaitFor(() => _messages.Contains("合并工程成功！"));

            // The combined project gets its own folder, whose database is both.db, without the -1
            // suffix.
            Assert.True(File.Exists(Path.Combine(_dir, "both", "both.NCPro")));
            Assert.Equal(new[] { "E1", "E2", "W1" }, Read(Path.Combine(_dir, "both", "both.db"), d =>
            {
                List<Nova.Correct.Application.CainetCorrectInfo> cabinets;
                d.GetAllCabinet(out cabinets);
                return cabinets.Select(c => c.CabinetName).OrderBy(n => n).ToArray();
            }));
        }
    }
}
