using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using BriraRia.Cabinet;
using Nova.Cabinet.ProjectManage;
using Nova.CabinetDatabaseManager;
using Nova.Correct.Application;
using Nova.Correct.Base;
using Nova.Database;
using Nova.FileBackUp;
using Nova.Runtime.Serialization;
using NPOI.SS.UserModel;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Where the programs keep their data: the project database (made by the calibration program,
    /// merged and read by the database tool), the project file, the settings file, the backup and
    /// the Excel exports.
    /// </summary>
    public class DataLayerTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "DataLayerTests-" + Guid.NewGuid().ToString("N"));

        public DataLayerTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            try { Directory.Delete(_dir, true); } catch (IOException) { }
        }

        private static ushort[] Coefs(int pixels, int seed)
        {
            return Enumerable.Range(0, pixels * 9).Select(i => (ushort)(4096 + seed + i)).ToArray();
        }

        /// <summary>
        /// A project database as the calibration program makes it: created and opened (Tab_CreatDB),
        /// then one 4 x 2 cabinet saved by a correction (Tab_Correct's SaveToDataBase step), with
        /// the public curves of the screen.
        /// </summary>
        private static void CreateProject(string file, string cabinet, int seed)
        {
            ICabinetScreenAccessor db = new CabinetSqliteHandler();
            Assert.Equal(CabinetDBOperateResType.OperateOK, db.CreatDatabase(file, "<sqlite-password>", "hall", 1024, 768, 10, AccessDatabaseType.Cabinet));
            string protocol;
            long cols, rows;
            AccessDatabaseType type;
            Assert.Equal(CabinetDBOperateResType.OperateOK, db.LoadDatabase(file, "<sqlite-password>", out protocol, out cols, out rows, out type));
            double ratio;
            Assert.Equal(CabinetDBOperateResType.SUCCESS, db.AddNewCabinetInfo(cabinet, 4, 2, DateTime.Now, "1.0", out ratio));
            db.WriteCabMeasValues(cabinet, new CIE_XYZ(300 + seed, 0.69, 0.3), new CIE_XYZ(600, 0.17, 0.7), new CIE_XYZ(80, 0.14, 0.05), CorrectModeType.Chroma);
            db.WriteCabinetAvgLum(cabinet, new Dictionary<string, double> { { "red", 300 + seed }, { "green", 600 }, { "blue", 80 } }, "0");
            db.WriteCabTargets(cabinet, new CIE_XYZ(280, 0.68, 0.31), new CIE_XYZ(560, 0.18, 0.69), new CIE_XYZ(70, 0.15, 0.06), new CIE_XYZ(900, 0.31, 0.33), CorrectModeType.Chroma);
            db.WriteCabinetAreaInfo(cabinet, new CabinetAreaInfo { CabinetName = cabinet, CabinetRedArea = new[] { 1.5 }, CabinetGreenArea = new[] { 2.5 }, CabinetBlueArea = new[] { 3.5 } });
            Assert.Equal(CabinetDBOperateResType.OK, db.WriteCabCoefficients(cabinet, 0, 0, 3, 1, Coefs(8, seed)));
            db.WriteCabMeasures(cabinet, 0, 0, 3, 1, Enumerable.Range(0, 24).Select(i => new CIE_XYZ(i + seed, 0.3, 0.4)).ToArray());
            db.WriteCabinetCurveCoef("1", new[] { 1.0, 0.5 }, new[] { 2.0 }, new[] { 3.0 }, true, 1);
            db.CloseDatabase();
        }

        [Fact]
        public void ProjectMadeByTheCalibrationProgramIsMergedAndReadBackByTheDatabaseTool()
        {
            string dirA = Path.Combine(_dir, "A"), dirB = Path.Combine(_dir, "B"), dirC = Path.Combine(_dir, "C");
            Directory.CreateDirectory(dirA);
            Directory.CreateDirectory(dirB);
            Directory.CreateDirectory(dirC);
            CreateProject(Path.Combine(dirA, "A.db"), "A-01", 0);
            CreateProject(Path.Combine(dirB, "B.db"), "B-07", 7);

            PorjectCombiner combiner = new PorjectCombiner
            {
                StrOrgFileTargetPath = dirA, StrOrgPorjectTargetName = "A", StrOrgDBTargetName = "A.db",
                StrOrgFileOrgPath = dirB, StrOrgPorjectOrgName = "B", StrOrgDBOrgName = "B.db",
                StrCombineProPath = dirC, StrCombineProName = "C", StrCombineDBPath = Path.Combine(dirC, "C.db")
            };
            List<string> failures = new List<string>();
            combiner.ResultMessageEvent += (s, e) => { if (!e.IsSucess) failures.Add(e.Content); };
            ManualResetEvent done = new ManualResetEvent(false);
            combiner.CompleteEvent += (s, e) => done.Set();
            combiner.StartCombine();
            Assert.True(done.WaitOne(30000));
            Assert.Empty(failures);

            // Read back as the database tool opens a database (its own password for SQLite files).
            ICabinetScreenAccessor db = new CabinetSqliteHandler();
            string description;
            long cols, rows;
            AccessDatabaseType type;
            Assert.Equal(CabinetDBOperateResType.Success, db.LoadDatabase(combiner.StrCombineDBPath, "<SQLITE_DB_PASSWORD>", out description, out cols, out rows, out type));
            List<CainetCorrectInfo> cabinets;
            db.GetAllCabinet(out cabinets);
            Assert.Equal(new[] { "A-01", "B-07" }, cabinets.Select(c => c.CabinetName).OrderBy(n => n).ToArray());

            CabinetScreenAccessor.CabinetCoefsInfo coefs;
            List<Point> empty;
            Assert.Equal(CabinetDBOperateResType.Success, db.ReadCoefficients("B-07", 0, 0, 3, 1, out coefs, out empty));
            Assert.Equal(Coefs(8, 7), coefs.Coefficients);
            Assert.Empty(empty);
            Dictionary<string, CabinetPixelLum[]> measures;
            Assert.Equal(CabinetDBOperateResType.Success, db.ReadCabMeasures(new[] { "B-07" }, 4, 2, out measures));
            Assert.Equal(new[] { 7.0, 10.0, 13.0 }, measures["B-07"].Take(3).Select(p => p.RLum));
            CIE_XYZ r, g, b, w;
            CorrectModeType mode;
            db.ReadCabMeasValues("B-07", out r, out g, out b, out mode);
            Assert.Equal(307, r.Lum);
            Assert.Equal(CorrectModeType.Chroma, mode);
            db.ReadCabTargets("B-07", out r, out g, out b, out w, out mode);
            Assert.Equal(0.33, w.Cy);
            double[] red, green, blue;
            Assert.Equal(CabinetDBOperateResType.Success, db.GetCurve("B-07", false, out red, out green, out blue));
            Assert.Equal(new[] { 1.0, 0.5 }, red);
            Assert.Equal(2, db.CorrectedCabNum);
            db.CloseDatabase();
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

        [Fact]
        public void ProjectFileKeepsItsDatabasesAndTheOneItOpensWith()
        {
            string file = Path.Combine(_dir, ProjectFileManage.GetProjectFile(Path.Combine(_dir, "hall.NCPro")));
            ProjectFile project = new ProjectFile();
            Assert.Equal(OperationResult.LE_SYSTEM_COMMON_ERROR_SUCCESS, project.CreateProjectFile(file, new ProjectInfo { DataBasePath = _dir, DataBaseFiles = new string[0] }));
            Assert.Equal(OperationResult.NoProjectFile, project.AddDataBasePath("x.db"));
            Assert.NotNull(project.OpenProjectFile(file));
            string db = Path.Combine(_dir, "hall-1.db");
            Assert.Equal(OperationResult.Successful, project.AddDataBasePath(db));
            Assert.Equal(OperationResult.Successful, project.ModifyValue(ElementType.LastDataBase, db));

            ProjectInfo info = new ProjectFile().OpenProjectFile(file);
            Assert.Equal(new[] { db }, info.DataBaseFiles);
            Assert.Equal(db, info.LastDataBaseFile);
            Assert.Equal(_dir, info.DataBasePath);
            Assert.Null(new ProjectFile().OpenProjectFile(Path.Combine(_dir, "missing.NCPro")));
        }

        [Fact]
        public void SettingsFileRoundTripsAndAMissingOneLoadsAsNull()
        {
            string file = Path.Combine(_dir, "SysConfig.bin");
            DataAccessor accessor = new DataAccessor(FormatterCreator.CreateFormatter(FormatterCreator.FormatType.Xml), file);
            Assert.Null(accessor.LoadInfo());
            SysInfo info = new SysInfo { language = "en-US", StrDefaultPath = @"D:\Projects" };
            Assert.True(accessor.SaveInfo(info));
            Assert.StartsWith("<", File.ReadAllText(file).TrimStart());
            SysInfo loaded = (SysInfo)new DataAccessor(FormatterCreator.CreateFormatter(FormatterCreator.FormatType.Xml), file).LoadInfo();
            Assert.Equal("en-US", loaded.language);
            Assert.Equal(@"D:\Projects", loaded.StrDefaultPath);
        }

        [Fact]
        public void DatabaseIsBackedUpBesideItsNameAndAMissingOneIsReported()
        {
            string file = Path.Combine(_dir, "Hall.db"), backups = Path.Combine(_dir, "backup");
            File.WriteAllText(file, "data");
            List<BackUpResult> results = new List<BackUpResult>();
            AutoResetEvent reported = new AutoResetEvent(false);
            FileBackUp backup = new FileBackUp();
            backup.FileBackupEvent += (s, e) => { lock (results) results.Add(e.BackupResult); backup.StopBackupFile(); reported.Set(); };
            backup.StartBackupFile(file, backups, 3);
            Assert.True(reported.WaitOne(10000));
            Assert.Equal("data", File.ReadAllText(Path.Combine(backups, "Hall-1.db")));
            backup.StartBackupFile(Path.Combine(_dir, "none.db"), backups, 3);
            Assert.True(reported.WaitOne(10000));
            Assert.Equal(new[] { BackUpResult.Completion, BackUpResult.NotExist }, results.ToArray());
        }

        [Fact]
        public void ModuleLuminanceIsWrittenAsARealWorkbookOneSheetAColour()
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
        }

        [Fact]
        public void ColorimeterValuesExportAsAWorkbookUnlessCancelled()
        {
            string file = Path.Combine(_dir, "guns.xlsx");
            List<CIE_XYZ> red = new List<CIE_XYZ> { new CIE_XYZ(300, 0.69, 0.3), new CIE_XYZ(310, 0.68, 0.31) };
            ExportToExcel.IsCancel = false;
            Assert.Equal(ExportToExcel.ExcelOperateIbfo.成功, ExportToExcel.ExportGunValues(file, new List<string> { "c1", "c2" }, red, red, red));
            using (FileStream stream = File.OpenRead(file))
            {
                ISheet sheet = WorkbookFactory.Create(stream).GetSheetAt(0);
                Assert.Equal("c2", sheet.GetRow(2).GetCell(0).StringCellValue);
                Assert.Equal(0.31, sheet.GetRow(2).GetCell(3).NumericCellValue);
            }
            Assert.Equal(ExportToExcel.ExcelOperateIbfo.写数据失败, ExportToExcel.ExportGunValues(file, new List<string> { "c1" }, red, red, red));
            ExportToExcel.IsCancel = true;
            Assert.Equal(ExportToExcel.ExcelOperateIbfo.用户取消, ExportToExcel.ExportGunValues(Path.Combine(_dir, "x.xlsx"), new List<string> { "c1", "c2" }, red, red, red));
            ExportToExcel.IsCancel = false;
            Assert.False(File.Exists(Path.Combine(_dir, "x.xlsx")));
        }
    }
}
