using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BriraRia.Cabinet;
using Nova.Cabinet.ProjectManage;
using Nova.CabinetDatabaseManager;
using Nova.Correct.Application;
using Nova.Correct.Base;
using Nova.Correct.Cabinet;
using Nova.Database;
using Nova.FileBackUp;
using Nova.Runtime.Serialization;
using Nova.Windows.Forms;
using NPOI.SS.UserModel;
using Xunit;
using LEDColorType = Nova.Correct.Base.LEDColorType;

namespace Tests
{
    /// <summary>
    /// Where the programs keep their data: the project database (made by the calibration program,
    /// merged and read by the database tool), the project file, the settings file, the backup and
    /// the Excel exports.
    /// </summary>
    public class DataLayerTests : IDisposable
    {
        // Inside the tests' build folder, which the tests remove again.
        private readonly string _dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DataLayerTests", Guid.NewGuid().ToString("N"));
        private readonly List<string> _messages = new List<string>();
        /// <summary>What the operator does in a dialog, by the dialog's class name; others are closed.</summary>
        private readonly Dictionary<string, Action<Form>> _dialogs = new Dictionary<string, Action<Form>>();
        private readonly HashSet<Form> _handled = new HashSet<Form>();
        private readonly string _programSettings = SysInfo.StrFileName;
        private Form _host;
        private Form_Main _main;

        private readonly HashSet<Form> _openBefore = new HashSet<Form>(Application.OpenForms.Cast<Form>());

        public DataLayerTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            Form_Main.FileBackup.StopBackupFile();
            Form_Main.DBOperation.CloseDatabase();
            // The windows this test opened, such as the list of cabinets to correct again.
            foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => !_openBefore.Contains(f) && f != _main).ToList())
            {
                open.Dispose();
            }
            if (_main != null)
            {
                _main.Dispose();
            }
            SysInfo.StrFileName = _programSettings;
            // What the settings save writes beside the program (the tests' host).
            File.Delete(Path.Combine(Application.StartupPath, "SoftWareConfig.xml"));
            try { Directory.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DataLayerTests"), true); } catch (IOException) { }
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        private static object Call(object owner, string method, params object[] args)
        {
            return owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, args);
        }

        /// <summary>
        /// Starts the calibration program as far as it runs here: its main window is made, and
        /// what its Load does for the data is done (the settings file read, the backup folder set;
        /// the Load itself ends the process when another of the same name runs, as the tests'
        /// hosts do). Its pages sit in a window of their own, as in the main window's panel.
        /// </summary>
        private void StartProgram()
        {
            // The program started before goes, with its pages' window and the windows it opened.
            foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => !_openBefore.Contains(f) && f != _main).ToList())
            {
                open.Dispose();
            }
            if (_main != null)
            {
                _main.Dispose();
            }
            SysInfo.StrFileName = Path.Combine(_dir, "SysConfig.bin");
            Form_Main.DBOperation.CloseDatabase();
            typeof(PublicParamData).GetField("LoadPublicParamDataEvent", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(Form_Main.PublicParamData, null);
            typeof(PublicParamData).GetField("fileBasePath", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(Form_Main.PublicParamData, Path.Combine(_dir, "TempData"));
            _main = new Form_Main(false);
            Form_Main.SysData = (SysInfo)Form_Main.ConfigDataAccessor.LoadInfo() ?? new SysInfo();
            Form_Main.BackupDirectory = Path.Combine(_dir, "backup");
            Directory.CreateDirectory(Form_Main.BackupDirectory);
            _host = new Form();
            foreach (string page in new[] { "_tabCreatDB", "_tabCorrect", "_tabReacordManage" })
            {
                Field<UserControl>(_main, page).Parent = _host;
            }
            // The correction page, shown, asks for a project database.
            Answer(() => _host.Show());
        }

        /// <summary>
        /// Runs an action of the program, answering every modal window it opens: a file dialog
        /// gets fileName, a message box is recorded and answered with answer, a dialog listed in
        /// _dialogs is handled so, any other dialog is recorded and closed.
        /// </summary>
        private void Answer(Action action, DialogResult answer = DialogResult.OK, string fileName = null)
        {
            // Only the windows this action opens are answered; the timer never throws.
            HashSet<Form> before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (before.Contains(open) || open.IsDisposed || !open.Visible || open == _host || open == _main)
                    {
                        continue;
                    }
                    try
                    {
                        AnswerWindow(open, answer, fileName);
                    }
                    catch (Exception ex)
                    {
                        _messages.Add(ex.GetType().Name);
                        try { open.Close(); } catch (Exception) { }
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
                    Thread.Sleep(10);
                }
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
        }

        private void AnswerWindow(Form open, DialogResult answer, string fileName)
        {
            if (open is CustomMessageBox)
            {
                Label text = open.Controls.OfType<Label>().FirstOrDefault(l => l.Name == "label_Text");
                _messages.Add(text == null ? "" : text.Text);
                Button button = open.Controls.OfType<FlowLayoutPanel>().SelectMany(p => p.Controls.OfType<Button>()).FirstOrDefault(b => b.DialogResult == answer)
                    ?? open.AcceptButton as Button;
                if (button != null) button.PerformClick(); else open.Close();
            }
            else if (open.GetType().FullName.Contains("CommonDialog") || open.GetType().FullName.Contains("FolderBrowser"))
            {
                ComboBox name = open.Controls.OfType<ComboBox>().Skip(1).FirstOrDefault();
                if (name != null && fileName != null)
                {
                    name.Text = fileName;
                }
                Button ok = open.AcceptButton as Button;
                if (ok != null) ok.PerformClick(); else open.Close();
            }
            else if (open is Form_Processing)
            {
                // Closed by the job's worker once it ends; one the worker closed while it was
                // still being shown is closed here.
                Thread loader = Field<Thread>(Form_Main.PublicParamData, "_loadThread");
                if (open.Modal && (loader == null || !loader.IsAlive))
                {
                    open.Close();
                }
            }
            else if (_dialogs.ContainsKey(open.GetType().Name))
            {
                if (_handled.Add(open))
                {
                    // Posted, so that a window it opens in turn is answered by this timer too.
                    Action<Form> handle = _dialogs[open.GetType().Name];
                    open.BeginInvoke((MethodInvoker)(() => handle(open)));
                }
            }
            else if (open.Modal)
            {
                _messages.Add(open.GetType().Name);
                open.Close();
            }
        }

        private void Click(object owner, string handler, DialogResult answer = DialogResult.OK, string fileName = null)
        {
            Answer(() => Call(owner, handler, owner, EventArgs.Empty), answer, fileName);
        }

        private static ushort[] Coefs(int pixels, int seed)
        {
            return Enumerable.Range(0, pixels * 9).Select(i => (ushort)(4096 + 32 * (seed + i))).ToArray();
        }

        /// <summary>
        /// A new project as the operator makes it on the first page (Tab_CreatDB, New): named in
        /// frmCreateProjectFile, in the default folder kept in the settings file. Its project file.
        /// </summary>
        private string NewProject(string name)
        {
            _dialogs["frmCreateProjectFile"] = dialog =>
            {
                Field<TextBox>(dialog, "textBox_ProjectName").Text = name;
                Call(dialog, "btn_OK_Click", dialog, EventArgs.Empty);
            };
            Click(Field<Tab_CreatDB>(_main, "_tabCreatDB"), "btn_newScreenFile_Click");
            return Path.Combine(Form_Main.SysData.StrDefaultPath, name, name + ".NCPro");
        }

        /// <summary>
        /// A cabinet's correction saved as Tab_Correct saves it (its SaveToDataBase step), with
        /// what a correction of a 4 x 2 cabinet on a Nepture controller leaves in the correction
        /// manager: the colorimeter's values, the mean and module luminance, the non-linearity,
        /// the measure ratios and the LEDs' areas, and the coefficients uploaded.
        /// </summary>
        private void SaveCorrection(string cabinet, int seed)
        {
            Tab_Correct correct = Form_Main._tabCorrect;
            object cabinetObject = Field<object>(correct, "_curCoefCabObject");
            foreach (KeyValuePair<string, object> value in new Dictionary<string, object> { { "ID", cabinet }, { "PixCols", 4 }, { "PixRows", 2 }, { "Coefs", Coefs(8, seed) } })
            {
                cabinetObject.GetType().GetProperty(value.Key).SetValue(cabinetObject, value.Value, null);
            }
            System.Collections.IDictionary measured = (System.Collections.IDictionary)cabinetObject.GetType().GetProperty("MeasLvList").GetValue(cabinetObject, null);
            measured[LEDColorType.Red] = new CIE_XYZ(300 + seed, 0.69, 0.3);
            measured[LEDColorType.Green] = new CIE_XYZ(600, 0.17, 0.7);
            measured[LEDColorType.Blue] = new CIE_XYZ(80, 0.14, 0.05);
            Form_Main.LCTVer = LCTVerType.Nepture;
            Form_Main.CurrentZone.PixelColInMod = 2;
            Form_Main.CurrentZone.PixelRowInMod = 2;
            CorrectManager manager = Form_Main.CorrectManager;
            foreach (string colour in new[] { "red", "green", "blue" })
            {
                manager.CabinetAvgLum[colour] = 100 + seed;
                manager.CabinetModAvgLum[colour] = new uint[] { 99, 101 };
                manager.DicCabinetNMSE[colour] = 0.01;
            }
            foreach (LEDColorType colour in new[] { LEDColorType.red, LEDColorType.green, LEDColorType.blue })
            {
                manager.DicCabinetMesasureRatio[colour] = 1.5;
                manager.DicAreaInfo[colour] = Enumerable.Repeat(2.5, 8).ToArray();
            }
            Answer(() => Assert.True((bool)Call(correct, "ExecuteCorrectCmd", CorrectStepsType.SaveToDataBase)));
        }

        /// <summary>The project's first database, as the first page names it.</summary>
        private static string Database(string project)
        {
            return project.Replace(".NCPro", "-1.db");
        }

        /// <summary>Opens a project on the first page (Open, the file picked in the dialog).</summary>
        private void OpenProject(string project, DialogResult answer = DialogResult.OK)
        {
            Click(Field<Tab_CreatDB>(_main, "_tabCreatDB"), "btn_openDatabase_Click", answer, project);
        }

        /// <summary>A 4 x 2 cabinet's record, as the correction page adds it once the cabinet is named.</summary>
        private static void AddCabinet(string cabinet)
        {
            double ratio;
            Assert.Equal(CabinetDBOperateResType.OperateOK, Form_Main.DBOperation.AddNewCabinetInfo(cabinet, 4, 2, DateTime.Now, "1", out ratio));
        }

        /// <summary>A corrected 4 x 2 cabinet written straight into the open database.</summary>
        private static void WriteCabinet(string cabinet)
        {
            AddCabinet(cabinet);
            Form_Main.DBOperation.WriteCabCoefficients(cabinet, 0, 0, 3, 1, Coefs(8, 0));
        }

        /// <summary>
        /// The operator picks the projects' folder in the new-project dialog, which the settings
        /// file keeps at once, and the program started again offers it.
        /// </summary>
        [Fact]
        public void TheFolderPickedForNewProjectsIsKeptInTheSettingsFile()
        {
            StartProgram();
            string projects = Path.Combine(_dir, "projects");
            Directory.CreateDirectory(projects);
            _dialogs["frmCreateProjectFile"] = dialog =>
            {
                Field<FolderBrowserDialog>(dialog, "folderBrowserDialog").SelectedPath = projects;
                Call(dialog, "linkLabel_ModifyDefaultPath_LinkClicked", dialog, null);
                Call(dialog, "btn_cancel_Click", dialog, EventArgs.Empty);
            };
            Click(Field<Tab_CreatDB>(_main, "_tabCreatDB"), "btn_newScreenFile_Click");
            Assert.False(Form_Main.DBOperation.DBConnectionState == System.Data.ConnectionState.Open);

            StartProgram();
            Assert.Equal(projects, Form_Main.SysData.StrDefaultPath);
        }

        /// <summary>
        /// A project made on the first page gets its folder, its project file listing its first
        /// database as the one it opens with, the database (with the settings the correction
        /// reads) and the main window's title.
        /// </summary>
        [Fact]
        public void ANewProjectIsMadeOnTheFirstPage()
        {
            StartProgram();
            Form_Main.SysData.StrDefaultPath = _dir;
            Field<TextBox>(Field<Tab_CreatDB>(_main, "_tabCreatDB"), "textBox_ScreenCabinetNum").Text = "12";
            string project = NewProject("Hall");
            string database = Path.Combine(_dir, "Hall", "Hall-1.db");
            Assert.Contains("创建数据库成功！", _messages);

            ProjectInfo info = new ProjectFile().OpenProjectFile(project);
            Assert.Equal(new[] { database }, info.DataBaseFiles);
            Assert.Equal(database, info.LastDataBaseFile);
            Assert.Equal(database, Form_Main.DBOperation.CabinetReport.DataBasePath);
            Assert.Equal(12, Form_Main.DBOperation.CabinetNum);
            Dictionary<string, string> config;
            Form_Main.DBOperation.ReadConfig(out config);
            Assert.Equal("true", config["IsUseDigitalCamera"]);
            Assert.Equal("0", config["IsOver3"]);
            Assert.EndsWith(" - Hall.NCPro", _main.Text);
        }

        /// <summary>
        /// The program started again opens the project on the first page: its last database, with
        /// the project's databases and the cabinets count.
        /// </summary>
        [Fact]
        public void AProjectIsOpenedOnTheFirstPage()
        {
            StartProgram();
            Form_Main.SysData.StrDefaultPath = _dir;
            Field<TextBox>(Field<Tab_CreatDB>(_main, "_tabCreatDB"), "textBox_ScreenCabinetNum").Text = "7";
            string project = NewProject("Hall");

            StartProgram();
            OpenProject(project);
            Assert.Equal(System.Data.ConnectionState.Open, Form_Main.DBOperation.DBConnectionState);
            Assert.Equal(Database(project), Form_Main.DbName);
            Assert.Equal(new[] { Database(project) }, Form_Main.DataBaseFiles);
            Assert.Equal(project, Field<Label>(Field<Tab_CreatDB>(_main, "_tabCreatDB"), "label_infoFileName").Text);
            Assert.Equal("7", Field<TextBox>(Field<Tab_CreatDB>(_main, "_tabCreatDB"), "textBox_ScreenCabinetNum").Text);
        }

        /// <summary>
        /// Save as on the first page copies a project with two databases: the copy lists both,
        /// each copied to a file of its own.
        /// </summary>
        [Fact]
        public void SaveAsCopiesEachDatabaseOfTheProject()
        {
            StartProgram();
            Form_Main.SysData.StrDefaultPath = _dir;
            string project = NewProject("Hall");
            string second = project.Replace(".NCPro", "-2.db");
            File.Copy(Database(project), second);
            ProjectFile file = new ProjectFile();
            file.OpenProjectFile(project);
            file.AddDataBasePath(second);

            string copy = Path.Combine(_dir, "Copy", "Copy.NCPro");
            Directory.CreateDirectory(Path.GetDirectoryName(copy));
            Click(Field<Tab_CreatDB>(_main, "_tabCreatDB"), "btn_saveAsDB_Click", DialogResult.OK, copy);
            ProjectInfo info = new ProjectFile().OpenProjectFile(copy);
            Assert.Equal(2, info.DataBaseFiles.Distinct().Count());
            Assert.All(info.DataBaseFiles, db => Assert.True(File.Exists(db)));
        }

        /// <summary>
        /// The open database is copied to the backup folder; a database that no longer opens is
        /// restored from that copy when the project is opened, on the operator's word.
        /// </summary>
        [Fact]
        public void ADamagedDatabaseIsRestoredFromItsBackup()
        {
            StartProgram();
            Form_Main.SysData.StrDefaultPath = _dir;
            string project = NewProject("Hall");
            string backup = Path.Combine(Form_Main.BackupDirectory, "Hall-1-1.db");
            for (int i = 0; i < 500 && !File.Exists(backup); i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(File.Exists(backup));
            Form_Main.FileBackup.StopBackupFile();
            Form_Main.DBOperation.CloseDatabase();
            // Still an SQLite file by its first bytes, but its pages are gone.
            byte[] head = new byte[4096];
            using (FileStream stream = File.OpenRead(Database(project)))
            {
                stream.Read(head, 0, 16);
            }
            File.WriteAllBytes(Database(project), head);

            StartProgram();
            OpenProject(project, DialogResult.Yes);
            Assert.Contains("当前数据库已损坏，是否恢复至备份数据库？", _messages);
            Assert.Equal(System.Data.ConnectionState.Open, Form_Main.DBOperation.DBConnectionState);
            Assert.Equal(EnumFileType.CabinetSqliteFile, BriraRia.Cabinet.FileProperty.IsAllowedExtension(Database(project)));
        }

        /// <summary>
        /// A cabinet's correction saved on the correction page is in the database, complete, with
        /// its coefficients.
        /// </summary>
        [Fact]
        public void ACorrectionIsSavedOnTheCorrectionPage()
        {
            StartProgram();
            Form_Main.SysData.StrDefaultPath = _dir;
            NewProject("Hall");
            AddCabinet("C1");
            SaveCorrection("C1", 0);

            bool complete;
            double ratio;
            long cols, rows;
            DateTime time;
            string version;
            Assert.Equal(CabinetDBOperateResType.OperateOK, Form_Main.DBOperation.GetCabinetInfo("C1", out complete, out ratio, out cols, out rows, out time, out version));
            Assert.True(complete);
            Assert.Equal(new long[] { 4, 2 }, new[] { cols, rows });
            Assert.Equal(new[] { "C1" }, Form_Main.DBOperation.CompletedCabinetNameList);
        }

        /// <summary>
        /// The records page lists the project's cabinets and reads one back: its size, how
        /// complete it is and its coefficients.
        /// </summary>
        [Fact]
        public void TheRecordsPageReadsACabinetBack()
        {
            StartProgram();
            Form_Main.SysData.StrDefaultPath = _dir;
            NewProject("Hall");
            WriteCabinet("C1");

            Tab_ReacordManage records = Field<Tab_ReacordManage>(_main, "_tabReacordManage");
            Answer(() => Call(records, "linkLabel_readFromDB_LinkClicked", records, null));
            Assert.Equal("C1", Field<DataGridView>(records, "dataGridView_cabNames").Rows[0].Cells["Column_cabName"].Value);
            Field<TextBox>(records, "textBox_cabName").Text = "C1";
            Click(records, "btn_readCabInfo_Click");
            Assert.Equal("4", Field<Label>(records, "label_cabWidth").Text);
            Assert.Equal("100%", Field<Label>(records, "label_finishRatio").Text);
            System.Data.DataTable coefs = (System.Data.DataTable)Field<DataGridView>(records, "dataGridView_coefs").DataSource;
            Assert.Equal(8, coefs.Rows.Count);
            // The grid shows a pixel's first three coefficients as x1, x5 and x9.
            Assert.Equal(new object[] { "4096", "4128", "4160" }, new[] { coefs.Rows[0]["x1"], coefs.Rows[0]["x5"], coefs.Rows[0]["x9"] });
        }

        /// <summary>
        /// The threshold check of all cabinets (as saving the correction parameters runs it) passes
        /// a corrected cabinet without edge factors of its own, which uses the public ones.
        /// </summary>
        [Fact]
        public void TheThresholdCheckPassesACabinetUsingThePublicEdgeFactors()
        {
            StartProgram();
            Form_Main.SysData.StrDefaultPath = _dir;
            NewProject("Hall");
            WriteCabinet("C1");
            EdgeCoeValue edge = new EdgeCoeValue(1, 1, 1, 1);
            Form_Main.DBOperation.WriteCabinetCorrectEdge("1", true, edge, edge, edge);

            new CheckCabinetState().CheckAllState();
            Dictionary<string, int> states;
            Form_Main.DBOperation.ReadAllCabinetState(out states);
            Assert.Equal(0, states["C1"]);
        }

        /// <summary>
        /// The records page uploads a cabinet's coefficients to a Nepture controller, scaled for
        /// it, and the same again when the operator uploads a second time.
        /// </summary>
        [Fact]
        public void TheRecordsPageUploadsTheSameCoefficientsEachTime()
        {
            StartProgram();
            Form_Main.SysData.StrDefaultPath = _dir;
            NewProject("Hall");
            AddCabinet("C1");
            Form_Main.DBOperation.WriteCabCoefficients("C1", 0, 0, 3, 1, Enumerable.Repeat((ushort)1024, 8 * 9).ToArray());
            Tab_ReacordManage records = Field<Tab_ReacordManage>(_main, "_tabReacordManage");
            Field<TextBox>(records, "textBox_cabName").Text = "C1";
            Click(records, "btn_readCabInfo_Click");

            // A controller of its own, so that what it takes stays out of the shared one's list.
            LCT3Lib.LCTCorrection shared = Form_Main.LCTCorrection;
            Form_Main.LCTCorrection = new LCT3Lib.LCTCorrection();
            Environment.SetEnvironmentVariable("StandIn_LCT_Display", "width=8;height=4");
            LCTVerType version = Form_Main.LCTVer;
            int cols = Form_Main.CurrentZone.PixelColCount, rows = Form_Main.CurrentZone.PixelRowCount;
            try
            {
                Assert.Equal(0, Form_Main.LCTCorrection.LCT3_Connect("127.0.0.1", 5200));
                Form_Main.IsLCTConnected = true;
                Form_Main.IsCabSizeSetted = true;
                Form_Main.LCTVer = LCTVerType.Nepture;
                Form_Main.CurrentZone.PixelColCount = 4;
                Form_Main.CurrentZone.PixelRowCount = 2;
                for (int i = 0; i < 2; i++)
                {
                    Answer(() =>
                    {
                        Call(records, "btn_recordUpLoadCoefs_Click", records, EventArgs.Empty);
                        for (int wait = 0; wait < 500 && Form_Main.IsRecordUploadCoefs; wait++)
                        {
                            Application.DoEvents();
                            Thread.Sleep(10);
                        }
                    });
                }
                List<LCT3Lib.UploadedCoefficients> uploads = Form_Main.LCTCorrection.Uploaded;
                Assert.Equal(2, uploads.Count);
                Assert.Equal((ushort)(1024 * 32), uploads[0].Coefficients[1]);
                Assert.Equal(uploads[0].Coefficients, uploads[1].Coefficients);
            }
            finally
            {
                Form_Main.IsLCTConnected = false;
                Form_Main.IsCabSizeSetted = false;
                Form_Main.LCTVer = version;
                Form_Main.CurrentZone.PixelColCount = cols;
                Form_Main.CurrentZone.PixelRowCount = rows;
                Form_Main.LCTCorrection.LCT3_Disconnect();
                Form_Main.LCTCorrection = shared;
                Environment.SetEnvironmentVariable("StandIn_LCT_Display", null);
            }
        }

        /// <summary>
        /// The database tool, started with what the calibration program passes it (the project),
        /// loads the project with its cabinet.
        /// </summary>
        [Fact]
        public void TheDatabaseToolLoadsTheProjectTheCalibrationProgramMade()
        {
            StartProgram();
            Form_Main.SysData.StrDefaultPath = _dir;
            string project = NewProject("Hall");
            WriteCabinet("C1");

            foreach (string list in new[] { "dBInfo", "subFilePaths", "TempList", "arraylist", "searchResultOK" })
            {
                object value = typeof(FormMain).GetField(list, BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
                value.GetType().GetMethod("Clear").Invoke(value, null);
            }
            Assert.Equal(project, Form_Main.StrProjectName);
            using (FormMain tool = new FormMain(Form_Main.StrProjectName, ""))
            {
                Answer(() => tool.Show());
                ListView databases = Field<ListView>(tool, "listView_DatabaseInfo");
                Assert.Equal(new[] { "C1" }, ((CommonDataType.DBInfo)databases.Items[0].Tag).cabinetsVSPath.Keys.ToArray());
                Answer(() => tool.Close(), DialogResult.Yes);
            }
        }

        [Fact]
        public void DatabaseOpensAsTheCalibrationProgramChecksItAndTracksHowCompleteACabinetIs()
        {
            // New project databases start as a copy of the template beside the program (Tab_Correct).
            string file = Path.Combine(_dir, "p.db");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "pCabinetSqlite.db"), file);
            Assert.Equal(EnumFileType.CabinetSqliteFile, BriraRia.Cabinet.FileProperty.IsAllowedExtension(file));
            ICabinetScreenAccessor db = new CabinetSqliteHandler();
            Assert.Equal(CabinetDBOperateResType.Success, db.CreatDatabase(file, "<sqlite-password>", "one", 64, 32, 4, AccessDatabaseType.Cabinet));
            string protocol;
            long cols, rows;
            AccessDatabaseType type;
            Assert.Equal(CabinetDBOperateResType.OperateOK, db.LoadDatabase(file, "<sqlite-password>", out protocol, out cols, out rows, out type));
            // Tab_CreatDB accepts a database only when its type reads "cabinet" and it is full.
            Assert.Equal("cabinet", type.ToString().ToLower());
            Assert.Equal(IsFull.IsFull, db.isFull);
            Assert.Equal(new long[] { 64, 32, 4 }, new[] { cols, rows, db.CabinetNum });

            double ratio;
            Assert.Equal(CabinetDBOperateResType.CABID_TOO_LONG, db.AddNewCabinetInfo(new string('x', 65), 4, 2, DateTime.Now, "1", out ratio));
            Assert.Equal(CabinetDBOperateResType.InvalidCabResolution, db.AddNewCabinetInfo("c1", 0, 2, DateTime.Now, "1", out ratio));
            Assert.Equal(CabinetDBOperateResType.NoKeyRecord, db.WriteCabCoefficients("c1", 0, 0, 3, 1, Coefs(8, 0)));
            bool complete;
            long c, rw;
            DateTime time;
            string version;
            Assert.Equal(CabinetDBOperateResType.ERROR_NO_RECORD, db.GetCabinetInfo("c1", out complete, out ratio, out c, out rw, out time, out version));
            db.AddNewCabinetInfo("c1", 4, 2, DateTime.Now, "1", out ratio);
            Assert.Equal(CabinetDBOperateResType.AddCabinetFailed, db.AddNewCabinetInfo("c1", 4, 2, DateTime.Now, "1", out ratio));
            // A record without coefficients is neither complete nor partly filled: Tab_Correct
            // deletes and adds it again.
            db.GetCabinetInfo("c1", out complete, out ratio, out c, out rw, out time, out version);
            Assert.False(complete);
            Assert.Equal(0, ratio);
            Assert.Equal(CabinetDBOperateResType.DataLack, db.WriteCabCoefficients("c1", 0, 0, 3, 1, new ushort[3]));
            db.WriteCabCoefficients("c1", 0, 0, 1, 1, Coefs(4, 0));
            db.GetCabinetInfo("c1", out complete, out ratio, out c, out rw, out time, out version);
            Assert.Equal(0.5, ratio);
            Assert.Empty(db.CompletedCabinetNameList);
            db.WriteCabCoefficients("c1", 2, 0, 3, 1, Coefs(4, 1));
            Assert.Equal(new[] { "c1" }, db.CompletedCabinetNameList);
            Assert.Equal(1, db.GetCabinetNum("True"));

            // State bits other than 0 put the cabinet on the list to correct again.
            List<CabinetReCorrectInfo> again;
            db.GetReCorrectCabinet(out again);
            Assert.Empty(again);
            db.WriteCabinetState("c1", 4096);
            db.GetReCorrectCabinet(out again);
            Assert.Equal(4096, again.Single().CabinetCorrectState);

            db.InsertConfig("IsUseDigitalCamera", "true");
            db.UpdateConfig("IsUseDigitalCamera", "false");
            Dictionary<string, string> config;
            db.ReadConfig(out config);
            Assert.Equal("false", config["IsUseDigitalCamera"]);
            db.CloseDatabase();
            Assert.Equal(CabinetDBOperateResType.NoDBCon, db.UpdateConfig("a", "b"));
            Assert.Equal(EnumFileType.Wrong, BriraRia.Cabinet.FileProperty.IsAllowedExtension(Path.Combine(_dir, "none.db")));
        }

        /// <summary>
        /// The exports are real workbooks: module luminance one sheet a colour (part 001), the
        /// colorimeter's values a row a cabinet (part 002), the latter not written when cancelled.
        /// </summary>
        [Fact]
        public void LuminanceAndColorimeterValuesExportAsRealWorkbooks()
        {
            string file = Path.Combine(_dir, "lum.xlsx");
            double[] red = { 1, 2, 3, 4, 5, 6 }, green = { 7, 8, 9, 10, 11, 12 };
            Assert.True(new RGBLumExportToExcel().ExportLumToExcel(red, green, new double[5], file, "c1", 3, 2));
            using (FileStream stream = File.OpenRead(file))
            {
                IWorkbook book = WorkbookFactory.Create(stream);
                Assert.Equal(new[] { "red", "green", "blue" }, Enumerable.Range(0, 3).Select(i => book.GetSheetAt(i).SheetName));
                Assert.Equal(6, book.GetSheet("red").GetRow(1).GetCell(2).NumericCellValue);
                Assert.Equal(10, book.GetSheet("green").GetRow(1).GetCell(0).NumericCellValue);
                // A colour whose data doesn't fit cols x rows leaves its sheet empty.
                Assert.Null(book.GetSheet("blue").GetRow(0));
            }

            file = Path.Combine(_dir, "guns.xlsx");
            List<CIE_XYZ> guns = new List<CIE_XYZ> { new CIE_XYZ(300, 0.69, 0.3), new CIE_XYZ(310, 0.68, 0.31) };
            ExportToExcel.IsCancel = false;
            Assert.Equal(ExportToExcel.ExcelOperateIbfo.成功, ExportToExcel.ExportGunValues(file, new List<string> { "c1", "c2" }, guns, guns, guns));
            using (FileStream stream = File.OpenRead(file))
            {
                ISheet sheet = WorkbookFactory.Create(stream).GetSheetAt(0);
                Assert.Equal("c2", sheet.GetRow(2).GetCell(0).StringCellValue);
                Assert.Equal(0.31, sheet.GetRow(2).GetCell(3).NumericCellValue);
            }
            ExportToExcel.IsCancel = true;
            Assert.Equal(ExportToExcel.ExcelOperateIbfo.用户取消, ExportToExcel.ExportGunValues(Path.Combine(_dir, "x.xlsx"), new List<string> { "c1", "c2" }, guns, guns, guns));
            ExportToExcel.IsCancel = false;
            Assert.False(File.Exists(Path.Combine(_dir, "x.xlsx")));
        }
    }
}
