/*
 * Stores an LED screen's calibration data in one relational file through ADO.NET: a single
 * ScreenInfo row with the screen size and type, one Cabinet row per cabinet, each cabinet's
 * coefficient and measurement grids as binary blobs, its curves in CurveCoe, and every other
 * per-cabinet or whole-screen value as a named blob in CabinetData. A caller first runs
 * CreatDatabase or LoadDatabase, which opens the connection through the subclass, checks the
 * schema and caches the ScreenInfo row. Most later calls go through Read or Write, which return
 * NoDBCon while nothing is open and run their work on the connection behind one lock. Numbers are
 * packed as raw doubles or ushorts, and named lists as "name=values" text lines, so each reader
 * has to use the layout its writer used. Records are replaced by deleting and re-inserting them,
 * and coefficient and measurement writes merge a rectangle into the cabinet's whole stored grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using Nova.Correct.Application;

namespace Nova.Database
{
    /// <summary>
    /// The cabinet database over ADO.NET, shared by the SQLite and the Access store: the tables
    /// are those of pCabinetSqlite.sql (ScreenInfo, Config, Cabinet, Coefficient, Measure,
    /// CurveCoe, CabinetData) and every value goes in as a parameter. A subclass opens the
    /// connection and creates a new file.
    /// </summary>
    public abstract class CabinetDatabaseAccessor : ICabinetScreenAccessor
    {
        /// <summary>
        /// The coefficients of a rectangle of a cabinet's pixels (inclusive bounds), row by row,
        /// the same count of coefficients for each pixel.
        /// </summary>
        public class CabinetCoefsInfo
        {
            public string CabinetName { get; set; }
            public int BegPixCol { get; set; }
            public int BegPixRow { get; set; }
            public int EndPixCol { get; set; }
            public int EndPixRow { get; set; }
            /// <summary>
            /// Holds width times height times the per-pixel count, where width and height come from
            /// the inclusive bounds; for example columns 0..1 and rows 0..1 with 3 coefficients a
            /// pixel need 12 values.
            /// </summary>
            public ushort[] Coefficients { get; set; }
        }

        /// <summary>The name under which the public (whole screen) records are kept.</summary>
        protected const string PublicName = "";
        /// <summary>The longest cabinet name the Cabinet table takes.</summary>
        public const int MaxCabinetNameLength = 64;
        /// <summary>
        /// The fixed-width, zero-padded invariant format makes text order match time order, so
        /// ORDER BY CorrectTime and MIN/MAX over the stored strings sort chronologically. ToTime
        /// parses only this exact format, so a time stored any other way reads back as
        /// DateTime.MinValue, and seconds are the finest precision kept.
        /// </summary>
        private const string TimeFormat = "yyyy-MM-dd HH:mm:ss";

        /// <summary>
        /// One lock guards the connection for each command: Read, Write, Exec, Rows,
        /// CheckTableIsHas and GetCabinetNum take it. Monitor locks re-enter on the same thread, so
        /// a Write delegate can call Exec and Rows, and ReadScreenInfo inside a Write can call
        /// GetReportInfo, without blocking itself.
        /// </summary>
        private readonly object _sync = new object();
        private DbConnection _connection;
        /// <summary>
        /// Count of Write calls in progress, changed only through Interlocked, so IsDatabaseBusy is
        /// true while any writer is inside Write, including one still waiting for the lock.
        /// </summary>
        private int _busy;
        /// <summary>
        /// Replaced as a whole by GetReportInfo once the new report is filled, so CabinetReport
        /// never shows a half-built report; DataBasePath is carried from the previous report, which
        /// ReadScreenInfo sets first.
        /// </summary>
        private ReportInfo _report = new ReportInfo();
        /// <summary>
        /// This field and those below cache the ScreenInfo row; only ReadScreenInfo sets them, and
        /// they keep their last values after CloseDatabase.
        /// </summary>
        private string _description = "";
        private long _pixelCols;
        private long _pixelRows;
        private long _cabinetNum;
        private IsFull _isFull;
        private AccessDatabaseType _dbType;

        /// <summary>
        /// Raised by CloseDatabase on the caller's thread, once for each connection actually
        /// closed; the two write events below are raised on a thread-pool thread by RaiseCompleted,
        /// and only after a successful write.
        /// </summary>
        public event EventHandler DBCloseEvent;
        public event CabinetDBWriteCompletedEventHandler WriteCoefsCompletedEvent;
        public event CabinetDBWriteCompletedEventHandler WriteMeasuresCompletedEvent;

        /// <summary>Opens a connection to an existing database file.</summary>
        protected abstract DbConnection OpenConnection(string fileName, string passWord);
        /// <summary>Creates an empty database file.</summary>
        protected abstract void CreateFile(string fileName, string passWord);
        /// <summary>The table definitions of pCabinetSqlite.sql in this store's SQL.</summary>
        protected virtual string SchemaSql(string schema)
        {
            // The default passes the script through unchanged. CreatDatabase hands it the
            // comment-free text of the embedded script and splits what comes back at each ';' into
            // statements, so a subclass that rewrites it must keep ';' as the only separator.
            return schema;
        }

        #region state

        public ConnectionState DBConnectionState
        {
            get { return _connection == null ? ConnectionState.Closed : _connection.State; }
        }

        public bool IsDatabaseBusy
        {
            get { return _busy > 0; }
        }

        public ReportInfo CabinetReport
        {
            get { return _report; }
        }

        public IsFull isFull
        {
            get { return _isFull; }
        }

        public long TotalPixelCols
        {
            get { return _pixelCols; }
        }

        public long TotalPixelRows
        {
            get { return _pixelRows; }
        }

        public long CabinetNum
        {
            get { return _cabinetNum; }
        }

        public long CorrectedCabNum
        {
            // Counts by running the CompletedCabinetNameList query on each call, so it is 0 while
            // no database is open and follows every coefficient write without any cached number.
            get { return CompletedCabinetNameList.Count; }
        }

        public Dictionary<string, DateTime> CabNameTimeDictory
        {
            get
            {
                Dictionary<string, DateTime> result = new Dictionary<string, DateTime>();
                if (IsOpen)
                {
                    // Rows come in the order of the stored time text; a name met again overwrites
                    // its earlier entry, and a time that does not parse becomes DateTime.MinValue.
                    foreach (object[] row in Rows("SELECT CabinetName, CorrectTime FROM Cabinet ORDER BY CorrectTime"))
                    {
                        result[Str(row[0])] = ToTime(row[1]);
                    }
                }
                return result;
            }
        }

        public List<string> CompletedCabinetNameList
        {
            get
            {
                List<string> result = new List<string>();
                if (IsOpen)
                {
                    // A cabinet counts as completed when its CompleteRatio, which WriteCoefs sets
                    // to the share of pixels with any non-zero coefficient, has reached 1.0, so
                    // every one of its pixels has coefficients.
                    foreach (object[] row in Rows("SELECT CabinetName FROM Cabinet WHERE CompleteRatio >= ? ORDER BY CorrectTime", 1.0))
                    {
                        result.Add(Str(row[0]));
                    }
                }
                return result;
            }
        }

        #endregion

        #region database

        public CabinetDBOperateResType CreatDatabase(string fileName, string passWord, string description, long pixelCols, long pixelRows, long cabinetNum, AccessDatabaseType dbType)
        {
            // Any open database is closed first, raising DBCloseEvent, so a create that fails
            // leaves the accessor with no connection rather than with the previous one.
            CloseDatabase();
            if (string.IsNullOrEmpty(fileName))
            {
                return CabinetDBOperateResType.InvalidParas;
            }
            try
            {
                // An existing file is reused as it is: the schema script runs only when it has no
                // ScreenInfo table, so a file that already has the tables keeps its cabinet data
                // while its ScreenInfo row is replaced below.
                if (!System.IO.File.Exists(fileName))
                {
                    CreateFile(fileName, passWord);
                }
                _connection = OpenConnection(fileName, passWord);
                if (!CheckTableIsHas("ScreenInfo"))
                {
                    foreach (string statement in SchemaSql(ReadSchema()).Split(';'))
                    {
                        // Splitting at ';' leaves whitespace after the last statement; pieces that
                        // are blank after trimming are skipped so only real statements reach Exec.
                        if (statement.Trim().Length > 0)
                        {
                            Exec(statement);
                        }
                    }
                }
                // ScreenInfo holds one row, and ReadScreenInfo reads only the first; clearing the
                // table first keeps that row equal to the values just given. IsFull is written as
                // Full here whatever the screen is; WriteScreenInfo can change it later.
                Exec("DELETE FROM ScreenInfo");
                Exec("INSERT INTO ScreenInfo (Description, PixelCols, PixelRows, CabinetNum, DBType, IsFull, CreateTime) VALUES (?, ?, ?, ?, ?, ?, ?)",
                    description ?? "", pixelCols, pixelRows, cabinetNum, (int)dbType, (int)IsFull.Full, DateTime.Now.ToString(TimeFormat, CultureInfo.InvariantCulture));
                // ReadScreenInfo reloads the cached fields and the report from the row just
                // written, so the result is Success only when the file reads back as a valid
                // cabinet database.
                return ReadScreenInfo(fileName);
            }
            catch (Exception ex)
            {
                Trace("CreatDatabase", ex);
                CloseDatabase();
                return CabinetDBOperateResType.Others;
            }
        }

        public CabinetDBOperateResType LoadDatabase(string fileName, string passWord, out string description, out long pixelCols, out long pixelRows, out AccessDatabaseType dbType)
        {
            // The out values are set before any check, so each failing return hands back these
            // empty defaults.
            description = "";
            pixelCols = 0;
            pixelRows = 0;
            dbType = AccessDatabaseType.NONE;
            CloseDatabase();
            // A missing file is reported without opening anything, so LoadDatabase never creates a
            // file; only CreatDatabase does that.
            if (string.IsNullOrEmpty(fileName) || !System.IO.File.Exists(fileName))
            {
                return CabinetDBOperateResType.FileNotExisted;
            }
            try
            {
                _connection = OpenConnection(fileName, passWord);
            }
            catch (Exception ex)
            {
                Trace("LoadDatabase", ex);
                CloseDatabase();
                return CabinetDBOperateResType.Others;
            }
            // A file that opens but has no ScreenInfo table or row gives IllegalDataBase and is
            // closed again, so after any result other than Success IsOpen is false.
            CabinetDBOperateResType res = ReadScreenInfo(fileName);
            if (res != CabinetDBOperateResType.Success)
            {
                CloseDatabase();
                return res;
            }
            description = _description;
            pixelCols = _pixelCols;
            pixelRows = _pixelRows;
            dbType = _dbType;
            return CabinetDBOperateResType.Success;
        }

        private CabinetDBOperateResType ReadScreenInfo(string fileName)
        {
            try
            {
                if (!CheckTableIsHas("ScreenInfo"))
                {
                    return CabinetDBOperateResType.IllegalDataBase;
                }
                // Only the first row is used; DBType and IsFull are stored as integers and cast
                // straight to the enums, so a number without a named member passes through as that
                // number.
                List<object[]> rows = Rows("SELECT Description, PixelCols, PixelRows, CabinetNum, DBType, IsFull FROM ScreenInfo");
                if (rows.Count == 0)
                {
                    return CabinetDBOperateResType.IllegalDataBase;
                }
                _description = Str(rows[0][0]);
                _pixelCols = ToLong(rows[0][1]);
                _pixelRows = ToLong(rows[0][2]);
                _cabinetNum = ToLong(rows[0][3]);
                _dbType = (AccessDatabaseType)ToLong(rows[0][4]);
                _isFull = (IsFull)ToLong(rows[0][5]);
                // The report is reset to just the path before GetReportInfo fills it;
                // GetReportInfo runs through Read on the connection already open, and its result
                // becomes the result of the create or load.
                _report = new ReportInfo();
                _report.DataBasePath = fileName;
                return GetReportInfo();
            }
            catch (Exception ex)
            {
                Trace("ReadScreenInfo", ex);
                return CabinetDBOperateResType.DatabaseReadFail;
            }
        }

        public void CloseDatabase()
        {
            DbConnection connection;
            lock (_sync)
            {
                // The connection is taken out and the field cleared under the lock, so a second
                // CloseDatabase call finds null and returns at once; disposing and raising
                // DBCloseEvent happen outside the lock, and calls made after the field is cleared
                // get NoDBCon.
                connection = _connection;
                _connection = null;
            }
            if (connection == null)
            {
                return;
            }
            connection.Dispose();
            if (DBCloseEvent != null)
            {
                DBCloseEvent(this, EventArgs.Empty);
            }
        }

        public CabinetDBOperateResType ModifyDatabase(string description, long cabinetNum, long pixelCols, long pixelRows, AccessDatabaseType dbType)
        {
            return Write(delegate
            {
                // The update has no WHERE clause, so it changes the single ScreenInfo row;
                // ReadScreenInfo then refreshes the cached fields and the report, and its result
                // is returned.
                Exec("UPDATE ScreenInfo SET Description = ?, CabinetNum = ?, PixelCols = ?, PixelRows = ?, DBType = ?",
                    description ?? "", cabinetNum, pixelCols, pixelRows, (int)dbType);
                return ReadScreenInfo(_report.DataBasePath);
            });
        }

        public CabinetDBOperateResType WriteScreenInfo(string description, long cabinetNum, long pixelRows, long pixelCols, IsFull isFull)
        {
            return Write(delegate
            {
                // Takes rows before cols, in the order of its placeholders; unlike ModifyDatabase
                // it sets IsFull and leaves DBType as stored.
                Exec("UPDATE ScreenInfo SET Description = ?, CabinetNum = ?, PixelRows = ?, PixelCols = ?, IsFull = ?",
                    description ?? "", cabinetNum, pixelRows, pixelCols, (int)isFull);
                return ReadScreenInfo(_report.DataBasePath);
            });
        }

        public CabinetDBOperateResType GetReportInfo()
        {
            return Read(delegate
            {
                ReportInfo report = new ReportInfo();
                report.DataBasePath = _report.DataBasePath;
                report.DBName = Path.GetFileNameWithoutExtension(_report.DataBasePath ?? "");
                // Resolutions groups the cabinets by pixel size with how many of each size are
                // complete.
                report.Resolution = Resolutions();
                report.isFull = _isFull;
                // On an empty Cabinet table MIN and MAX give NULL, which ToTime turns into
                // DateTime.MinValue for both times; otherwise they are the earliest and latest
                // stored times, compared as text.
                List<object[]> times = Rows("SELECT MIN(CorrectTime), MAX(CorrectTime) FROM Cabinet");
                report.StartTime = ToTime(times[0][0]);
                report.EndTime = ToTime(times[0][1]);
                foreach (object[] row in Rows("SELECT DISTINCT SoftwareVersion FROM Cabinet"))
                {
                    // Empty version strings are left out; each other distinct version is listed
                    // once.
                    if (Str(row[0]).Length > 0)
                    {
                        report.SoftwareVersion.Add(Str(row[0]));
                    }
                }
                _report = report;
                return CabinetDBOperateResType.Success;
            });
        }

        public bool CheckTableIsHas(string tableName)
        {
            if (!IsOpen)
            {
                return false;
            }
            lock (_sync)
            {
                // Uses the provider's "Tables" schema collection and compares TABLE_NAME ignoring
                // case. This does not go through Read, so a failing schema query raises instead of
                // returning a result.
                DataTable tables = _connection.GetSchema("Tables");
                foreach (DataRow row in tables.Rows)
                {
                    if (string.Equals(Convert.ToString(row["TABLE_NAME"]), tableName, StringComparison.OrdinalIgnoreCase))
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>Runs one statement as given; the rows it changed, or -1 when it fails.</summary>
        public int ExecuteSql(string sql)
        {
            if (!IsOpen)
            {
                return -1;
            }
            try
            {
                // ExecuteNonQuery reports -1 for statements that change no rows, such as table
                // definitions, so it is raised to 0 here and -1 keeps meaning only a closed
                // database or an exception.
                return Math.Max(0, Exec(sql));
            }
            catch (Exception ex)
            {
                Trace("ExecuteSql", ex);
                return -1;
            }
        }

        #endregion

        #region config

        public CabinetDBOperateResType ReadConfig(out Dictionary<string, string> configDic)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            CabinetDBOperateResType res = Read(delegate
            {
                foreach (object[] row in Rows("SELECT ConfigName, ConfigValue FROM Config"))
                {
                    // Read runs this under the lock; the dictionary is handed out even when the
                    // read fails part way, holding the entries read so far.
                    dic[Str(row[0])] = Str(row[1]);
                }
                return CabinetDBOperateResType.Success;
            });
            configDic = dic;
            return res;
        }

        public CabinetDBOperateResType InsertConfig(string name, string value)
        {
            // Identical to UpdateConfig: either one replaces an entry that already exists.
            return UpdateConfig(name, value);
        }

        /// <summary>Sets a config value, adding the entry where it isn't there yet.</summary>
        public CabinetDBOperateResType UpdateConfig(string name, string value)
        {
            if (string.IsNullOrEmpty(name))
            {
                return CabinetDBOperateResType.InvalidParas;
            }
            return Write(delegate
            {
                // Delete then insert leaves exactly one row for the name whether or not it
                // existed; both run in the same locked section, and a null value is stored as an
                // empty string.
                Exec("DELETE FROM Config WHERE ConfigName = ?", name);
                Exec("INSERT INTO Config (ConfigName, ConfigValue) VALUES (?, ?)", name, value ?? "");
                return CabinetDBOperateResType.Success;
            });
        }

        public CabinetDBOperateResType ReadCabinetSoftParasCfg(string name, out byte[] buffer)
        {
            // Kept as a PublicName entry in CabinetData under "SoftParasCfg_" plus the name, one
            // blob per name for the whole screen; an unknown name gives NoData and a null buffer.
            return ReadData(PublicName, "SoftParasCfg_" + name, out buffer);
        }

        public CabinetDBOperateResType WriteCabinetSoftParasCfg(string name, byte[] buffer)
        {
            return WriteData(PublicName, "SoftParasCfg_" + name, buffer);
        }

        #endregion

        #region cabinets

        public CabinetDBOperateResType AddNewCabinetInfo(string cabinetName, long cols, long rows, DateTime correctTime, string softwareVersion, out double completeRatio)
        {
            completeRatio = 0;
            // The checks run in this order, so a whitespace-only name gives AddCabinetFailed
            // before length or size are looked at, and a 65-character name gives
            // IdNameTooLongFailed.
            if (string.IsNullOrEmpty(cabinetName) || cabinetName.Trim().Length == 0)
            {
                return CabinetDBOperateResType.AddCabinetFailed;
            }
            if (cabinetName.Length > MaxCabinetNameLength)
            {
                return CabinetDBOperateResType.IdNameTooLongFailed;
            }
            if (cols <= 0 || rows <= 0)
            {
                return CabinetDBOperateResType.InvalidCabResolution;
            }
            return Write(delegate
            {
                // The existence check and the insert run inside one Write under the lock, so a
                // second add of the same name returns AddCabinetFailed instead of making a
                // duplicate row.
                if (CabinetSize(cabinetName) != null)
                {
                    return CabinetDBOperateResType.AddCabinetFailed;
                }
                // New cabinets start with state 0 and CompleteRatio 0, which is why completeRatio
                // is 0 on every path.
                Exec("INSERT INTO Cabinet (CabinetName, Cols, Rows, CorrectTime, SoftwareVersion, CabinetState, CompleteRatio) VALUES (?, ?, ?, ?, ?, ?, ?)",
                    cabinetName, cols, rows, correctTime.ToString(TimeFormat, CultureInfo.InvariantCulture), softwareVersion ?? "", 0, 0.0);
                return CabinetDBOperateResType.Success;
            });
        }

        public CabinetDBOperateResType GetCabinetInfo(string cabinetName, out bool isComplete, out double completeRatio, out long cols, out long rows, out DateTime correctTime, out string softwareVersion)
        {
            // The out parameters can't be used inside the anonymous method, so values are gathered
            // in locals and copied out after Read; when the cabinet is missing or the read fails
            // they keep these defaults, with correctTime set to the current time.
            bool complete = false;
            double ratio = 0;
            long c = 0, r = 0;
            DateTime time = DateTime.Now;
            string version = "";
            CabinetDBOperateResType res = Read(delegate
            {
                List<object[]> found = Rows("SELECT Cols, Rows, CorrectTime, SoftwareVersion, CompleteRatio FROM Cabinet WHERE CabinetName = ?", cabinetName);
                if (found.Count == 0)
                {
                    return CabinetDBOperateResType.NoKeyRecord;
                }
                c = ToLong(found[0][0]);
                r = ToLong(found[0][1]);
                time = ToTime(found[0][2]);
                version = Str(found[0][3]);
                ratio = ToDouble(found[0][4]);
                // A ratio of 1.0 is reached only when every pixel has coefficients, as WriteCoefs
                // computes it.
                complete = ratio >= 1.0;
                return CabinetDBOperateResType.Success;
            });
            isComplete = complete;
            completeRatio = ratio;
            cols = c;
            rows = r;
            correctTime = time;
            softwareVersion = version;
            return res;
        }

        public CabinetDBOperateResType DeleteCabinetInfo(string cabinetName)
        {
            return Write(delegate
            {
                if (CabinetSize(cabinetName) == null)
                {
                    return CabinetDBOperateResType.NoKeyRecord;
                }
                // The cabinet's rows leave each table in CabinetTables, its coefficients,
                // measurements, curves and CabinetData entries included, inside the one Write.
                foreach (string table in CabinetTables)
                {
                    Exec("DELETE FROM " + table + " WHERE CabinetName = ?", cabinetName);
                }
                return CabinetDBOperateResType.Success;
            });
        }

        /// <summary>
        /// Removes the cabinet from the file, as the database tool's delete and its merge (which
        /// removes a clashing cabinet before it adds the other one) take it.
        /// </summary>
        public CabinetDBOperateResType DeleteCabinetCoef(string cabinetName)
        {
            return DeleteCabinetInfo(cabinetName);
        }

        public CabinetDBOperateResType ModifyCabinetName(string oldName, string newName)
        {
            if (string.IsNullOrEmpty(newName) || newName.Trim().Length == 0)
            {
                return CabinetDBOperateResType.InvalidParas;
            }
            if (newName.Length > MaxCabinetNameLength)
            {
                return CabinetDBOperateResType.IdNameTooLongFailed;
            }
            return Write(delegate
            {
                if (CabinetSize(oldName) == null)
                {
                    return CabinetDBOperateResType.NoKeyRecord;
                }
                // Renaming a cabinet to its own name gives InvalidParas because the new name is
                // then found, and so does renaming it to another cabinet's name, so no two
                // cabinets end up sharing rows.
                if (CabinetSize(newName) != null)
                {
                    return CabinetDBOperateResType.InvalidParas;
                }
                foreach (string table in CabinetTables)
                {
                    // Each table is renamed, so every CabinetData entry, curve and grid follows
                    // the cabinet to its new name.
                    Exec("UPDATE " + table + " SET CabinetName = ? WHERE CabinetName = ?", newName, oldName);
                }
                return CabinetDBOperateResType.Success;
            });
        }

        public CabinetDBOperateResType GetAllCabinet(out List<CainetCorrectInfo> cabinets)
        {
            List<CainetCorrectInfo> list = new List<CainetCorrectInfo>();
            CabinetDBOperateResType res = Read(delegate
            {
                foreach (object[] row in Rows("SELECT CabinetName, Cols, Rows FROM Cabinet ORDER BY CorrectTime"))
                {
                    // Only name and size are filled, in the order of the stored time text.
                    list.Add(new CainetCorrectInfo { CabinetName = Str(row[0]), Cols = (int)ToLong(row[1]), Rows = (int)ToLong(row[2]) });
                }
                return CabinetDBOperateResType.Success;
            });
            cabinets = list;
            return res;
        }

        public CabinetDBOperateResType GetOneCabinetResolution(string cabinetName, out int rows, out int cols)
        {
            int r = 0, c = 0;
            CabinetDBOperateResType res = Read(delegate
            {
                long[] size = CabinetSize(cabinetName);
                if (size == null)
                {
                    return CabinetDBOperateResType.NoKeyRecord;
                }
                c = (int)size[0];
                r = (int)size[1];
                return CabinetDBOperateResType.Success;
            });
            rows = r;
            cols = c;
            return res;
        }

        public CabinetDBOperateResType ReadAllResolution(out List<ResolutionInfo> resolutions)
        {
            List<ResolutionInfo> list = null;
            CabinetDBOperateResType res = Read(delegate
            {
                list = Resolutions();
                return CabinetDBOperateResType.Success;
            });
            resolutions = list ?? new List<ResolutionInfo>();
            return res;
        }

        private List<ResolutionInfo> Resolutions()
        {
            List<ResolutionInfo> list = new List<ResolutionInfo>();
            foreach (object[] row in Rows("SELECT Cols, Rows, CompleteRatio FROM Cabinet ORDER BY CorrectTime"))
            {
                // Cabinets are grouped by exact size: three 64-by-64 cabinets with ratios 1, 0.5
                // and 1 make one entry with TotalNum 3 and SucceedNum 2.
                ResolutionInfo info = list.Find(r => r.Col == ToLong(row[0]) && r.Row == ToLong(row[1]));
                if (info == null)
                {
                    info = new ResolutionInfo { Col = (int)ToLong(row[0]), Row = (int)ToLong(row[1]) };
                    list.Add(info);
                }
                info.TotalNum++;
                info.SucceedNum += ToDouble(row[2]) >= 1.0 ? 1 : 0;
            }
            return list;
        }

        /// <summary>The pixel size of the cabinets stored (the first corrected one).</summary>
        public CabinetDBOperateResType GetCabinetPixel(ref CainetCorrectInfo cabinetInfo)
        {
            CainetCorrectInfo info = null;
            CabinetDBOperateResType res = Read(delegate
            {
                // The cabinet returned is the one with the earliest stored time text.
                List<object[]> found = Rows("SELECT CabinetName, Cols, Rows FROM Cabinet ORDER BY CorrectTime");
                if (found.Count == 0)
                {
                    return CabinetDBOperateResType.NoData;
                }
                info = new CainetCorrectInfo { CabinetName = Str(found[0][0]), Cols = (int)ToLong(found[0][1]), Rows = (int)ToLong(found[0][2]) };
                return CabinetDBOperateResType.Success;
            });
            // A project without a corrected cabinet has no size yet: none is given back.
            if (info != null || res == CabinetDBOperateResType.NoData)
            {
                // On NoData the caller's object is set to null; on any other failure it is left as
                // given.
                cabinetInfo = info;
            }
            return res;
        }

        public CabinetDBOperateResType GetCorrectTimeByName(string cabinetName, out DateTime correctTime)
        {
            bool complete;
            double ratio;
            long cols, rows;
            string version;
            // Only correctTime is passed on; for a cabinet without a record it is the current
            // time, from GetCabinetInfo's defaults.
            return GetCabinetInfo(cabinetName, out complete, out ratio, out cols, out rows, out correctTime, out version);
        }

        /// <summary>The number of cabinets whose coefficients are complete ("true") or not ("false").</summary>
        public int GetCabinetNum(string isComplete)
        {
            bool complete;
            // bool.TryParse takes "true" or "false" in any letter case; any other text, or a
            // closed database, gives 0.
            if (!IsOpen || !bool.TryParse(isComplete, out complete))
            {
                return 0;
            }
            lock (_sync)
            {
                // Only the comparison operator is spliced into the text; the 1.0 threshold goes in
                // as a parameter. "false" counts cabinets below 1.0, those never written included.
                string sql = "SELECT COUNT(*) FROM Cabinet WHERE CompleteRatio " + (complete ? ">=" : "<") + " ?";
                return (int)ToLong(Rows(sql, 1.0)[0][0]);
            }
        }

        public CabinetDBOperateResType WriteCabinetState(string cabinetName, int state)
        {
            return Write(delegate
            {
                if (CabinetSize(cabinetName) == null)
                {
                    return CabinetDBOperateResType.NoKeyRecord;
                }
                // The state is any integer; GetReCorrectCabinet lists every cabinet whose state is
                // not 0, and new cabinets start at 0.
                Exec("UPDATE Cabinet SET CabinetState = ? WHERE CabinetName = ?", state, cabinetName);
                return CabinetDBOperateResType.Success;
            });
        }

        public CabinetDBOperateResType ReadAllCabinetState(out Dictionary<string, int> states)
        {
            Dictionary<string, int> dic = new Dictionary<string, int>();
            CabinetDBOperateResType res = Read(delegate
            {
                foreach (object[] row in Rows("SELECT CabinetName, CabinetState FROM Cabinet"))
                {
                    dic[Str(row[0])] = (int)ToLong(row[1]);
                }
                return CabinetDBOperateResType.Success;
            });
            states = dic;
            return res;
        }

        /// <summary>The cabinets whose stored state is not good (not 0).</summary>
        public CabinetDBOperateResType GetReCorrectCabinet(out List<CabinetReCorrectInfo> cabinets)
        {
            List<CabinetReCorrectInfo> list = new List<CabinetReCorrectInfo>();
            CabinetDBOperateResType res = Read(delegate
            {
                foreach (object[] row in Rows("SELECT CabinetName, CorrectTime, CabinetState FROM Cabinet WHERE CabinetState <> ? ORDER BY CorrectTime", 0))
                {
                    list.Add(new CabinetReCorrectInfo { CabinetName = Str(row[0]), CabinetCorrectTime = ToTime(row[1]), CabinetCorrectState = (int)ToLong(row[2]) });
                }
                return CabinetDBOperateResType.Success;
            });
            cabinets = list;
            return res;
        }

        #endregion

        #region coefficients

        /// <summary>
        /// Writes the coefficients of a rectangle of the cabinet's pixels (cabinet coordinates,
        /// bounds included) into its stored coefficients, then raises WriteCoefsCompletedEvent
        /// from a worker thread.
        /// </summary>
        public CabinetDBOperateResType WriteCabCoefficients(string cabinetName, long begCol, long begRow, long endCol, long endRow, ushort[] coefs)
        {
            CabinetDBOperateResType res = WriteCoefs(cabinetName, begCol, begRow, endCol, endRow, coefs);
            if (res == CabinetDBOperateResType.Success)
            {
                // The event follows only a successful write through this method;
                // WriteCoefficientsByPixel and WriteCoficientEx's own add raise none of their own,
                // though WriteCoficientEx ends here.
                RaiseCompleted(WriteCoefsCompletedEvent, cabinetName, res);
            }
            return res;
        }

        public CabinetDBOperateResType WriteCoefficientsByPixel(string cabinetName, long col, long row, ushort[] coefs)
        {
            // A one-by-one rectangle, so the array's whole length becomes the per-pixel count; if
            // that differs from the stored grid's count, WriteCoefs starts a new all-zero grid.
            return WriteCoefs(cabinetName, col, row, col, row, coefs);
        }

        /// <summary>
        /// Writes a whole cabinet's coefficients given with its place on the screen; the cabinet
        /// record is added when it isn't there.
        /// </summary>
        public CabinetDBOperateResType WriteCoficientEx(CabinetScreenAccessor.CabinetCoefsInfo coefsInfo)
        {
            if (coefsInfo == null || string.IsNullOrEmpty(coefsInfo.CabinetName))
            {
                return CabinetDBOperateResType.InvalidParas;
            }
            // Bounds are inclusive: BegPixCol 128 and EndPixCol 191 give 64 columns. Only the size
            // is used; the coefficients are written at cabinet coordinates 0,0, not at the screen
            // place.
            long cols = coefsInfo.EndPixCol - coefsInfo.BegPixCol + 1;
            long rows = coefsInfo.EndPixRow - coefsInfo.BegPixRow + 1;
            bool exists = false;
            // The existence check and the add are separate locked sections and the Read result is
            // not looked at; on a closed database exists stays false and AddNewCabinetInfo then
            // returns NoDBCon.
            Read(delegate { exists = CabinetSize(coefsInfo.CabinetName) != null; return CabinetDBOperateResType.Success; });
            if (!exists)
            {
                double ratio;
                CabinetDBOperateResType added = AddNewCabinetInfo(coefsInfo.CabinetName, cols, rows, DateTime.Now, "", out ratio);
                if (added != CabinetDBOperateResType.Success)
                {
                    return added;
                }
            }
            // A cabinet that already exists keeps its stored size, so a rectangle bigger than that
            // gives InvalidParas from WriteCoefs.
            return WriteCabCoefficients(coefsInfo.CabinetName, 0, 0, cols - 1, rows - 1, coefsInfo.Coefficients);
        }

        private CabinetDBOperateResType WriteCoefs(string cabinetName, long begCol, long begRow, long endCol, long endRow, ushort[] coefs)
        {
            return Write(delegate
            {
                long[] size = CabinetSize(cabinetName);
                if (size == null)
                {
                    return CabinetDBOperateResType.NoKeyRecord;
                }
                long cols = size[0], rows = size[1];
                long width = endCol - begCol + 1, height = endRow - begRow + 1;
                // Bounds are inclusive and in the cabinet's own pixels: in a 4-by-2 cabinet,
                // columns 1..2 and rows 0..1 give width 2 and height 2, while an endCol of 4 is
                // rejected.
                if (begCol < 0 || begRow < 0 || width <= 0 || height <= 0 || endCol >= cols || endRow >= rows)
                {
                    return CabinetDBOperateResType.InvalidParas;
                }
                // Each pixel of the rectangle needs the same whole number of values: with 4
                // pixels, 12 values mean 3 a pixel, 3 values give DataLack and 13 give OverFlow.
                if (coefs == null || coefs.Length < width * height)
                {
                    return CabinetDBOperateResType.DataLack;
                }
                if (coefs.Length % (width * height) != 0)
                {
                    return CabinetDBOperateResType.OverFlow;
                }
                int perPixel = (int)(coefs.Length / (width * height));
                ushort[] all = null;
                List<object[]> found = Rows("SELECT Coefs FROM Coefficient WHERE CabinetName = ?", cabinetName);
                if (found.Count > 0)
                {
                    // The stored grid is merged into only when its length fits this call's
                    // per-pixel count; otherwise a new all-zero grid is used, so pixels outside
                    // the rectangle become empty and CompleteRatio drops.
                    all = ToUShorts(found[0][0] as byte[]);
                    if (all.Length != cols * rows * perPixel)
                    {
                        all = null;
                    }
                }
                if (all == null)
                {
                    all = new ushort[cols * rows * perPixel];
                }
                for (long r = 0; r < height; r++)
                {
                    // Rows are copied one at a time because the rectangle can be narrower than the
                    // cabinet: in the 4-by-2 example with 3 values a pixel, rectangle row 1 reads
                    // from offset 6 and lands at ((0+1)*4+1)*3 = 15, 6 values long.
                    Array.Copy(coefs, r * width * perPixel, all, ((begRow + r) * cols + begCol) * perPixel, width * perPixel);
                }
                // Delete and insert in the same locked section keep one Coefficient row per
                // cabinet.
                Exec("DELETE FROM Coefficient WHERE CabinetName = ?", cabinetName);
                Exec("INSERT INTO Coefficient (CabinetName, Cols, Rows, Coefs) VALUES (?, ?, ?, ?)", cabinetName, cols, rows, ToBytes(all));
                // A pixel counts as filled when any of its coefficients is non-zero; 6 filled
                // pixels out of 8 give CompleteRatio 0.75, and only 1.0 marks the cabinet
                // complete.
                long filled = 0;
                for (long p = 0; p < cols * rows; p++)
                {
                    if (!IsEmptyPixel(all, p, perPixel))
                    {
                        filled++;
                    }
                }
                Exec("UPDATE Cabinet SET CompleteRatio = ? WHERE CabinetName = ?", (double)filled / (cols * rows), cabinetName);
                return CabinetDBOperateResType.Success;
            });
        }

        /// <summary>
        /// Reads the coefficients of a rectangle of the cabinet's pixels; emptyPoints are the
        /// pixels of the rectangle that have no coefficients yet.
        /// </summary>
        public CabinetDBOperateResType ReadCoefficients(string cabinetName, long begCol, long begRow, long endCol, long endRow, out CabinetScreenAccessor.CabinetCoefsInfo coefsInfo, out List<Point> emptyPoints)
        {
            CabinetScreenAccessor.CabinetCoefsInfo info = null;
            List<Point> empty = new List<Point>();
            CabinetDBOperateResType res = Read(delegate
            {
                long cols, rows;
                int perPixel;
                // The per-pixel count comes from the stored blob, so the rectangle read has as
                // many values a pixel as were last written.
                ushort[] all = LoadCoefs(cabinetName, out cols, out rows, out perPixel);
                if (all == null)
                {
                    return CabinetDBOperateResType.NoData;
                }
                long width = endCol - begCol + 1, height = endRow - begRow + 1;
                if (begCol < 0 || begRow < 0 || width <= 0 || height <= 0 || endCol >= cols || endRow >= rows)
                {
                    return CabinetDBOperateResType.InvalidParas;
                }
                ushort[] part = new ushort[width * height * perPixel];
                for (long r = 0; r < height; r++)
                {
                    // Each rectangle row is copied out, and its all-zero pixels are noted as
                    // points in cabinet coordinates, not coordinates inside the rectangle.
                    Array.Copy(all, ((begRow + r) * cols + begCol) * perPixel, part, r * width * perPixel, width * perPixel);
                    for (long c = 0; c < width; c++)
                    {
                        if (IsEmptyPixel(part, r * width + c, perPixel))
                        {
                            empty.Add(new Point((int)(begCol + c), (int)(begRow + r)));
                        }
                    }
                }
                // The result is made only on success; on any failure coefsInfo is null and
                // emptyPoints is empty.
                info = new CabinetScreenAccessor.CabinetCoefsInfo
                {
                    CabinetName = cabinetName,
                    BegPixCol = (int)begCol,
                    BegPixRow = (int)begRow,
                    EndPixCol = (int)endCol,
                    EndPixRow = (int)endRow,
                    Coefficients = part
                };
                return CabinetDBOperateResType.Success;
            });
            coefsInfo = info;
            emptyPoints = empty;
            return res;
        }

        public CabinetDBOperateResType GetCoefByCabinetName(string cabinetName, long cols, long rows, out ushort[] coefs)
        {
            ushort[] result = null;
            CabinetDBOperateResType res = Read(delegate
            {
                long storedCols, storedRows;
                int perPixel;
                result = LoadCoefs(cabinetName, out storedCols, out storedRows, out perPixel);
                if (result == null)
                {
                    return CabinetDBOperateResType.NoData;
                }
                // The stored size must equal the requested one exactly; a mismatch gives
                // InvalidParas and null even though coefficients exist. The array given back is
                // the whole stored grid with its own per-pixel count.
                if (storedCols != cols || storedRows != rows)
                {
                    result = null;
                    return CabinetDBOperateResType.InvalidParas;
                }
                return CabinetDBOperateResType.Success;
            });
            coefs = result;
            return res;
        }

        public CabinetDBOperateResType GetCoefByCabinetNames(string[] cabinetNames, long cols, long rows, out Dictionary<string, double[]> coefs)
        {
            Dictionary<string, double[]> dic = new Dictionary<string, double[]>();
            CabinetDBOperateResType res = CabinetDBOperateResType.Success;
            // Stops at the first cabinet that fails and returns that result, keeping the cabinets
            // read before it; a null or empty list gives Success and an empty dictionary. Values
            // are widened from ushort to double.
            foreach (string name in cabinetNames ?? new string[0])
            {
                ushort[] one;
                res = GetCoefByCabinetName(name, cols, rows, out one);
                if (res != CabinetDBOperateResType.Success)
                {
                    break;
                }
                dic[name] = one.Select(v => (double)v).ToArray();
            }
            coefs = dic;
            return res;
        }

        /// <summary>The mean of each coefficient over the pixels of the cabinets that have coefficients.</summary>
        public CabinetDBOperateResType ReadCabinetAvgCoef(string[] cabinetNames, out double[] avgCoef)
        {
            double[] sum = null;
            long count = 0;
            CabinetDBOperateResType res = Read(delegate
            {
                // Each listed cabinet must have coefficients with the same per-pixel count, or the
                // whole call fails; all-zero pixels are skipped. Pixels [10,20] and [30,40] plus
                // one empty pixel give count 2 and mean [20,30].
                foreach (string name in cabinetNames ?? new string[0])
                {
                    long cols, rows;
                    int perPixel;
                    ushort[] all = LoadCoefs(name, out cols, out rows, out perPixel);
                    if (all == null)
                    {
                        return CabinetDBOperateResType.NoData;
                    }
                    if (sum == null)
                    {
                        sum = new double[perPixel];
                    }
                    if (sum.Length != perPixel)
                    {
                        return CabinetDBOperateResType.InvalidParas;
                    }
                    for (long p = 0; p < cols * rows; p++)
                    {
                        if (IsEmptyPixel(all, p, perPixel))
                        {
                            continue;
                        }
                        for (int k = 0; k < perPixel; k++)
                        {
                            sum[k] += all[p * perPixel + k];
                        }
                        count++;
                    }
                }
                // An empty name list, or cabinets whose pixels are all empty, give NoData and a
                // null avgCoef.
                return sum == null || count == 0 ? CabinetDBOperateResType.NoData : CabinetDBOperateResType.Success;
            });
            // count runs over the pixels of all cabinets together, so a cabinet with more filled
            // pixels weighs more in the mean.
            avgCoef = res == CabinetDBOperateResType.Success ? sum.Select(s => s / count).ToArray() : null;
            return res;
        }

        private ushort[] LoadCoefs(string cabinetName, out long cols, out long rows, out int perPixel)
        {
            // Gives null when the cabinet has no row, a zero size or an empty blob, with cols,
            // rows and perPixel left at 0.
            cols = rows = perPixel = 0;
            List<object[]> found = Rows("SELECT Cols, Rows, Coefs FROM Coefficient WHERE CabinetName = ?", cabinetName);
            if (found.Count == 0)
            {
                return null;
            }
            cols = ToLong(found[0][0]);
            rows = ToLong(found[0][1]);
            ushort[] all = ToUShorts(found[0][2] as byte[]);
            if (cols * rows == 0 || all.Length == 0)
            {
                return null;
            }
            // Integer division: a 4-by-2 grid with 24 values has 3 a pixel, and a blob that
            // doesn't divide evenly leaves values past the last pixel unread.
            perPixel = (int)(all.Length / (cols * rows));
            return all;
        }

        private static bool IsEmptyPixel(ushort[] coefs, long pixel, int perPixel)
        {
            // A pixel is empty when all its coefficients are zero; with perPixel 0 every pixel
            // counts as empty.
            for (int k = 0; k < perPixel; k++)
            {
                if (coefs[pixel * perPixel + k] != 0)
                {
                    return false;
                }
            }
            return true;
        }

        #endregion

        #region measurements and targets

        /// <summary>
        /// Writes the camera's measurements of a rectangle of the cabinet's pixels, three values
        /// (red, green, blue) a pixel, then raises WriteMeasuresCompletedEvent from a worker thread.
        /// </summary>
        public CabinetDBOperateResType WriteCabMeasures(string cabinetName, long begCol, long begRow, long endCol, long endRow, CIE_XYZ[] measures)
        {
            CabinetDBOperateResType res = Write(delegate
            {
                long[] size = CabinetSize(cabinetName);
                if (size == null)
                {
                    return CabinetDBOperateResType.NoKeyRecord;
                }
                long cols = size[0], rows = size[1];
                long width = endCol - begCol + 1, height = endRow - begRow + 1;
                // Same inclusive, cabinet-relative bounds as WriteCoefs.
                if (begCol < 0 || begRow < 0 || width <= 0 || height <= 0 || endCol >= cols || endRow >= rows)
                {
                    return CabinetDBOperateResType.InvalidParas;
                }
                // Three CIE_XYZ values a pixel, in red, green, blue order; values beyond the
                // rectangle's need are ignored, so there is no OverFlow case here.
                if (measures == null || measures.Length < width * height * 3)
                {
                    return CabinetDBOperateResType.DataLack;
                }
                double[] all = null;
                List<object[]> found = Rows("SELECT Lums FROM Measure WHERE CabinetName = ?", cabinetName);
                if (found.Count > 0)
                {
                    all = ToDoubles(found[0][0] as byte[]);
                }
                // The stored grid keeps 9 doubles a pixel; a missing one or one of another length
                // is replaced by zeros, so pixels outside the rectangle then read as 0.
                if (all == null || all.Length != cols * rows * 9)
                {
                    all = new double[cols * rows * 9];
                }
                for (long r = 0; r < height; r++)
                {
                    for (long c = 0; c < width; c++)
                    {
                        // For pixel column 2, row 1 of a rectangle starting at 0,0 in a 4-column
                        // cabinet, dst is (1*4+2)*9 = 54; its green Lum, Cx and Cy go to 57, 58
                        // and 59.
                        long src = (r * width + c) * 3, dst = ((begRow + r) * cols + begCol + c) * 9;
                        for (int k = 0; k < 3; k++)
                        {
                            all[dst + k * 3] = measures[src + k].Lum;
                            all[dst + k * 3 + 1] = measures[src + k].Cx;
                            all[dst + k * 3 + 2] = measures[src + k].Cy;
                        }
                    }
                }
                Exec("DELETE FROM Measure WHERE CabinetName = ?", cabinetName);
                Exec("INSERT INTO Measure (CabinetName, Cols, Rows, Lums) VALUES (?, ?, ?, ?)", cabinetName, cols, rows, ToBytes(all));
                return CabinetDBOperateResType.Success;
            });
            if (res == CabinetDBOperateResType.Success)
            {
                RaiseCompleted(WriteMeasuresCompletedEvent, cabinetName, res);
            }
            return res;
        }

        public CabinetDBOperateResType ReadCabMeasures(string[] cabinetNames, long cols, long rows, out Dictionary<string, CabinetPixelLum[]> measures)
        {
            Dictionary<string, CabinetPixelLum[]> dic = new Dictionary<string, CabinetPixelLum[]>();
            CabinetDBOperateResType res = Read(delegate
            {
                foreach (string name in cabinetNames ?? new string[0])
                {
                    List<object[]> found = Rows("SELECT Cols, Rows, Lums FROM Measure WHERE CabinetName = ?", name);
                    if (found.Count == 0)
                    {
                        return CabinetDBOperateResType.NoMeasureData;
                    }
                    // The stored size must match the one asked for; a missing measurement or a
                    // mismatch fails the whole call, and cabinets read before it stay in the
                    // dictionary.
                    if (ToLong(found[0][0]) != cols || ToLong(found[0][1]) != rows)
                    {
                        return CabinetDBOperateResType.InvalidParas;
                    }
                    double[] all = ToDoubles(found[0][2] as byte[]);
                    CabinetPixelLum[] pixels = new CabinetPixelLum[cols * rows];
                    for (long p = 0; p < pixels.Length; p++)
                    {
                        // Each pixel's 9 doubles are red Lum, Cx, Cy, then green, then blue, as
                        // WriteCabMeasures laid them out.
                        long i = p * 9;
                        pixels[p] = new CabinetPixelLum
                        {
                            RLum = all[i], RCx = all[i + 1], RCy = all[i + 2],
                            GLum = all[i + 3], GCx = all[i + 4], GCy = all[i + 5],
                            BLum = all[i + 6], BCx = all[i + 7], BCy = all[i + 8]
                        };
                    }
                    dic[name] = pixels;
                }
                return CabinetDBOperateResType.Success;
            });
            measures = dic;
            return res;
        }

        public CabinetDBOperateResType WriteCabMeasValues(string cabinetName, CIE_XYZ red, CIE_XYZ green, CIE_XYZ blue, CorrectModeType mode)
        {
            // Stored as 10 doubles under "MeasValues": the mode as a number, then Lum, Cx and Cy
            // for red, green and blue.
            return WriteNumbers(cabinetName, "MeasValues", Flatten(mode, red, green, blue));
        }

        public CabinetDBOperateResType ReadCabMeasValues(string cabinetName, out CIE_XYZ red, out CIE_XYZ green, out CIE_XYZ blue, out CorrectModeType mode)
        {
            CIE_XYZ[] cie;
            // On failure ReadNumbers gives zeros, so the colours come back all zero and the mode
            // is the enum's zero value, together with the failing result.
            CabinetDBOperateResType res = ReadCie(cabinetName, "MeasValues", 3, out cie, out mode);
            red = cie[0];
            green = cie[1];
            blue = cie[2];
            return res;
        }

        public CabinetDBOperateResType WriteCabTargets(string cabinetName, CIE_XYZ red, CIE_XYZ green, CIE_XYZ blue, CIE_XYZ white, CorrectModeType mode)
        {
            // Stored as 13 doubles under "Targets": the mode, then Lum, Cx and Cy for red, green,
            // blue and white.
            return WriteNumbers(cabinetName, "Targets", Flatten(mode, red, green, blue, white));
        }

        public CabinetDBOperateResType ReadCabTargets(string cabinetName, out CIE_XYZ red, out CIE_XYZ green, out CIE_XYZ blue, out CIE_XYZ white, out CorrectModeType mode)
        {
            CIE_XYZ[] cie;
            CabinetDBOperateResType res = ReadCie(cabinetName, "Targets", 4, out cie, out mode);
            red = cie[0];
            green = cie[1];
            blue = cie[2];
            white = cie[3];
            return res;
        }

        /// <summary>True when every cabinet with targets has the same targets.</summary>
        public CabinetDBOperateResType JudgeIsOneTarget(out bool isOneTarget)
        {
            bool one = true;
            CabinetDBOperateResType res = Read(delegate
            {
                double[] first = null;
                // Compares the stored numbers exactly, mode included, and leaves out PublicName
                // rows; with no cabinet or one cabinet the answer is true.
                foreach (object[] row in Rows("SELECT DataValue FROM CabinetData WHERE DataName = ? AND CabinetName <> ?", "Targets", PublicName))
                {
                    double[] values = ToDoubles(row[0] as byte[]);
                    if (first == null)
                    {
                        first = values;
                    }
                    else if (!first.SequenceEqual(values))
                    {
                        one = false;
                    }
                }
                return CabinetDBOperateResType.Success;
            });
            isOneTarget = one;
            return res;
        }

        /// <summary>True when the database holds cabinets corrected one by one (a cabinet database).</summary>
        public CabinetDBOperateResType JudgeIsByCabinet(out bool isByCabinet)
        {
            // Decided from the type cached by the last create or load, not from the cabinet rows,
            // so the out value is set even while no database is open.
            isByCabinet = _dbType == AccessDatabaseType.Cabinet || _dbType == AccessDatabaseType.OwnConnection;
            return IsOpen ? CabinetDBOperateResType.Success : CabinetDBOperateResType.NoDBCon;
        }

        public CabinetDBOperateResType ReadCabPixelPrecision(string cabinetName, LedColorType color, out double lumUniformity, out double chromaPrecision, out double lumPrecision, out CorrectModeType mode)
        {
            // Reads four numbers under "PixelPrecision_" plus the colour's integer value:
            // lumUniformity, chromaPrecision, lumPrecision and the mode as a number; the
            // coefficient precision uses the same layout under "CofPrecision_".
            return ReadPrecision(cabinetName, "PixelPrecision_" + (int)color, out lumUniformity, out chromaPrecision, out lumPrecision, out mode);
        }

        public CabinetDBOperateResType ReadCabCofPrecision(string cabinetName, LedColorType color, out double lumUniformity, out double chromaPrecision, out double lumPrecision, out CorrectModeType mode)
        {
            return ReadPrecision(cabinetName, "CofPrecision_" + (int)color, out lumUniformity, out chromaPrecision, out lumPrecision, out mode);
        }

        private CabinetDBOperateResType ReadPrecision(string cabinetName, string dataName, out double lumUniformity, out double chromaPrecision, out double lumPrecision, out CorrectModeType mode)
        {
            double[] values;
            CabinetDBOperateResType res = ReadNumbers(cabinetName, dataName, 4, out values);
            lumUniformity = values[0];
            chromaPrecision = values[1];
            lumPrecision = values[2];
            mode = (CorrectModeType)(int)values[3];
            return res;
        }

        #endregion

        #region module luminance and revise values

        public CabinetDBOperateResType WriteCabModLum(string cabinetName, LedColorType color, long modCols, long modRows, uint[] lums)
        {
            // lums must hold exactly modCols times modRows values.
            if (lums == null || lums.Length != modCols * modRows)
            {
                return CabinetDBOperateResType.InvalidParas;
            }
            // Layout [modCols, modRows, lums...]: 2 by 3 modules store 8 doubles, which
            // ReadCabModLum reads back.
            return WriteNumbers(cabinetName, "ModLum_" + (int)color, new double[] { modCols, modRows }.Concat(lums.Select(l => (double)l)).ToArray());
        }

        public CabinetDBOperateResType ReadCabModLum(string cabinetName, LedColorType color, out long modCols, out long modRows, out uint[] lums)
        {
            double[] values;
            // Only the two-number header is required; the luminances are whatever follows, so
            // their count is not checked against the module size here. On failure lums is null and
            // both sizes are 0.
            CabinetDBOperateResType res = ReadNumbers(cabinetName, "ModLum_" + (int)color, 2, out values);
            modCols = (long)values[0];
            modRows = (long)values[1];
            lums = res == CabinetDBOperateResType.Success ? values.Skip(2).Select(v => (uint)v).ToArray() : null;
            return res;
        }

        public CabinetDBOperateResType ReadCabModLumEx(string cabinetName, out long modCols, out long modRows, out uint[] redLums, out uint[] greenLums, out uint[] blueLums)
        {
            // Colours are read red, green, blue, stopping at the first failure and leaving the
            // later arrays null; modCols and modRows are those of the last colour read.
            greenLums = blueLums = null;
            CabinetDBOperateResType res = ReadCabModLum(cabinetName, LedColorType.Red, out modCols, out modRows, out redLums);
            if (res == CabinetDBOperateResType.Success)
            {
                res = ReadCabModLum(cabinetName, LedColorType.Green, out modCols, out modRows, out greenLums);
            }
            if (res == CabinetDBOperateResType.Success)
            {
                res = ReadCabModLum(cabinetName, LedColorType.Blue, out modCols, out modRows, out blueLums);
            }
            return res;
        }

        public CabinetDBOperateResType WriteCabModRevise(string cabinetName, LedColorType color, long modCols, long modRows, double[] hvs, int weight)
        {
            if (hvs == null)
            {
                return CabinetDBOperateResType.InvalidParas;
            }
            // Layout [modCols, modRows, weight, hvs...]; the length of hvs is not checked against
            // the module size.
            return WriteNumbers(cabinetName, "ModRevise_" + (int)color, new double[] { modCols, modRows, weight }.Concat(hvs).ToArray());
        }

        public CabinetDBOperateResType WriteCabinetModAvgLum(long modCols, long modRows, Dictionary<string, double[]> modAvgLum)
        {
            if (modAvgLum == null)
            {
                return CabinetDBOperateResType.InvalidParas;
            }
            // The module size is not stored; the dictionary goes in as text lines under
            // PublicName, one per key, through JoinArrays.
            return WriteData(PublicName, "ModAvgLum", Encoding.UTF8.GetBytes(JoinArrays(modAvgLum)));
        }

        public CabinetDBOperateResType ReadCabinetModAvgLum(out Dictionary<string, double[]> modAvgLum)
        {
            byte[] data;
            CabinetDBOperateResType res = ReadData(PublicName, "ModAvgLum", out data);
            // On any failure the dictionary is empty.
            modAvgLum = res == CabinetDBOperateResType.Success ? SplitArrays(Encoding.UTF8.GetString(data)) : new Dictionary<string, double[]>();
            return res;
        }

        public CabinetDBOperateResType WriteCabMeasReviseHV(string cabinetName, long pixelCols, long pixelRows, MeasReviseValue red, MeasReviseValue green, MeasReviseValue blue)
        {
            // 23 numbers: the pixel size, then 7 a colour (Hx1, Hx2, Hx3, Vx1, Vx2, Vx3, Weight),
            // so the reader takes red, green and blue from offsets 2, 9 and 16.
            return WriteNumbers(cabinetName, "MeasReviseHV", new double[] { pixelCols, pixelRows }.Concat(Flatten(red, green, blue)).ToArray());
        }

        public CabinetDBOperateResType ReadCabMeasReviseHV(string cabinetName, out long pixelCols, out long pixelRows, out MeasReviseValue red, out MeasReviseValue green, out MeasReviseValue blue)
        {
            double[] values;
            CabinetDBOperateResType res = ReadNumbers(cabinetName, "MeasReviseHV", 23, out values);
            pixelCols = (long)values[0];
            pixelRows = (long)values[1];
            red = ToRevise(values, 2);
            green = ToRevise(values, 9);
            blue = ToRevise(values, 16);
            return res;
        }

        /// <summary>The revise values kept for all cabinets of one pixel size.</summary>
        public CabinetDBOperateResType WriteGlobleReviseValue(long pixelCols, long pixelRows, MeasReviseValue red, MeasReviseValue green, MeasReviseValue blue)
        {
            // The key holds the size, such as "GlobleRevise_64x32", so each pixel size keeps its
            // own 21 numbers, read from offsets 0, 7 and 14.
            return WriteNumbers(PublicName, "GlobleRevise_" + pixelCols + "x" + pixelRows, Flatten(red, green, blue));
        }

        public CabinetDBOperateResType ReadGlobleReviseValue(long pixelCols, long pixelRows, out MeasReviseValue red, out MeasReviseValue green, out MeasReviseValue blue)
        {
            double[] values;
            CabinetDBOperateResType res = ReadNumbers(PublicName, "GlobleRevise_" + pixelCols + "x" + pixelRows, 21, out values);
            red = ToRevise(values, 0);
            green = ToRevise(values, 7);
            blue = ToRevise(values, 14);
            return res;
        }

        public CabinetDBOperateResType ReadFirstXYZRatio(out float[] ratio)
        {
            double[] values;
            // A count of 0 accepts any stored length; on failure the ratio is an empty array.
            CabinetDBOperateResType res = ReadNumbers(PublicName, "FirstXYZRatio", 0, out values);
            ratio = values.Select(v => (float)v).ToArray();
            return res;
        }

        #endregion

        #region edges and curves

        public CabinetDBOperateResType WriteCabinetCorrectEdge(string cabinetName, bool isPublic, EdgeCoeValue red, EdgeCoeValue green, EdgeCoeValue blue)
        {
            // 12 numbers, four a colour in Flatten's order CoeTop1, CoeBottom1, CoeLeft1,
            // CoeRight1; with isPublic the PublicName entry is written and cabinetName is not
            // used.
            return WriteNumbers(isPublic ? PublicName : cabinetName, "Edge", Flatten(red, green, blue));
        }

        public CabinetDBOperateResType GetCabinetCorrectEdge(string cabinetName, bool isPublic, out EdgeCoeValue red, out EdgeCoeValue green, out EdgeCoeValue blue)
        {
            double[] values;
            CabinetDBOperateResType res = ReadNumbers(isPublic ? PublicName : cabinetName, "Edge", 12, out values);
            red = new EdgeCoeValue(values[0], values[1], values[2], values[3]);
            green = new EdgeCoeValue(values[4], values[5], values[6], values[7]);
            blue = new EdgeCoeValue(values[8], values[9], values[10], values[11]);
            return res;
        }

        /// <summary>A cabinet without edge factors of its own uses the public ones.</summary>
        public CabinetDBOperateResType JudgeCabinetEdgeIsPublic(string cabinetName, out bool isPublic)
        {
            byte[] data;
            // Only whether the cabinet has its own "Edge" entry is checked: NoData means it uses
            // the public factors, with Success; any other failure is passed on with isPublic
            // false.
            CabinetDBOperateResType res = ReadData(cabinetName, "Edge", out data);
            isPublic = res == CabinetDBOperateResType.NoData;
            return res == CabinetDBOperateResType.NoData ? CabinetDBOperateResType.Success : res;
        }

        public CabinetDBOperateResType WritePreCorrectEdge(bool isPublic, LedColorType color, EdgeCoeValue edge)
        {
            // Each colour has its own PublicName entry, named by the colour's integer value and
            // holding four numbers in Flatten's edge order.
            return WriteNumbers(PublicName, "PreCorrectEdge_" + (int)color, Flatten(edge));
        }

        public CabinetDBOperateResType ReadPreCorrectEdge(out Dictionary<LedColorType, EdgeCoeValue> edges)
        {
            Dictionary<LedColorType, EdgeCoeValue> dic = new Dictionary<LedColorType, EdgeCoeValue>();
            CabinetDBOperateResType res = CabinetDBOperateResType.NoData;
            // The result stays NoData until some colour is found, then becomes Success; colours
            // without an entry are skipped, and any other failure stops the loop and is returned.
            // With only green stored, the dictionary holds green and the result is Success.
            foreach (LedColorType color in new[] { LedColorType.Red, LedColorType.Green, LedColorType.Blue })
            {
                double[] values;
                CabinetDBOperateResType one = ReadNumbers(PublicName, "PreCorrectEdge_" + (int)color, 4, out values);
                if (one == CabinetDBOperateResType.Success)
                {
                    dic[color] = new EdgeCoeValue(values[0], values[1], values[2], values[3]);
                    res = one;
                }
                else if (one != CabinetDBOperateResType.NoData)
                {
                    res = one;
                    break;
                }
            }
            edges = dic;
            return res;
        }

        public CabinetDBOperateResType WriteCabinetCurveCoef(string cabinetName, CabinetCurveInfo curveInfo)
        {
            if (curveInfo == null)
            {
                return CabinetDBOperateResType.InvalidParas;
            }
            // Keeps the per-colour public flags of the info and stores a PublicCount of 0.
            return WriteCurve(cabinetName, curveInfo.RedCurve, curveInfo.GreenCurve, curveInfo.BlueCurve,
                curveInfo.IsRedUsePublic, curveInfo.IsGreenUsePublic, curveInfo.IsBlueUsePublic, 0);
        }

        /// <summary>Writes the public curves (isPublic) with the number of cabinets they were made from, or a cabinet's own.</summary>
        public CabinetDBOperateResType WriteCabinetCurveCoef(string cabinetName, double[] redCurve, double[] greenCurve, double[] blueCurve, bool isPublic, int cabinetCount)
        {
            // All three flags are stored as false, and cabinetCount goes into PublicCount.
            return WriteCurve(isPublic ? PublicName : cabinetName, redCurve, greenCurve, blueCurve, false, false, false, cabinetCount);
        }

        private CabinetDBOperateResType WriteCurve(string name, double[] red, double[] green, double[] blue, bool redPublic, bool greenPublic, bool bluePublic, int count)
        {
            return Write(delegate
            {
                // One CurveCoe row per name; a null curve is stored as an empty blob and reads
                // back as an empty array.
                Exec("DELETE FROM CurveCoe WHERE CabinetName = ?", name);
                Exec("INSERT INTO CurveCoe (CabinetName, RedCurve, GreenCurve, BlueCurve, IsRedUsePublic, IsGreenUsePublic, IsBlueUsePublic, PublicCount) VALUES (?, ?, ?, ?, ?, ?, ?, ?)",
                    name, ToBytes(red ?? new double[0]), ToBytes(green ?? new double[0]), ToBytes(blue ?? new double[0]),
                    redPublic ? 1 : 0, greenPublic ? 1 : 0, bluePublic ? 1 : 0, count);
                return CabinetDBOperateResType.Success;
            });
        }

        /// <summary>The public curves (isPublic), or the curves a cabinet uses: its own, or the public one where it is marked so.</summary>
        public CabinetDBOperateResType GetCurve(string cabinetName, bool isPublic, out double[] redCurve, out double[] greenCurve, out double[] blueCurve)
        {
            bool redPublic, greenPublic, bluePublic;
            CabinetDBOperateResType res = GetCurve(isPublic ? PublicName : cabinetName, out redCurve, out greenCurve, out blueCurve, out redPublic, out greenPublic, out bluePublic);
            // The own row is read first; each colour it marks as public is then taken from the
            // PublicName row, and the public read's result is returned. A cabinet without a row
            // already gets the public curves, all marked public, from the lookup below.
            if (res == CabinetDBOperateResType.Success && !isPublic && (redPublic || greenPublic || bluePublic))
            {
                double[] r, g, b;
                bool p1, p2, p3;
                res = GetCurve(PublicName, out r, out g, out b, out p1, out p2, out p3);
                redCurve = redPublic ? r : redCurve;
                greenCurve = greenPublic ? g : greenCurve;
                blueCurve = bluePublic ? b : blueCurve;
            }
            return res;
        }

        /// <summary>
        /// A cabinet's curves with whether each is the public one: a cabinet without curves of its
        /// own (the correction stores only the public ones) gets the public curves, all marked
        /// public.
        /// </summary>
        public CabinetDBOperateResType GetCurve(string cabinetName, out double[] redCurve, out double[] greenCurve, out double[] blueCurve, out bool isRedUsePublic, out bool isGreenUsePublic, out bool isBlueUsePublic)
        {
            double[] r = null, g = null, b = null;
            bool rp = false, gp = false, bp = false;
            CabinetDBOperateResType res = Read(delegate
            {
                const string sql = "SELECT RedCurve, GreenCurve, BlueCurve, IsRedUsePublic, IsGreenUsePublic, IsBlueUsePublic FROM CurveCoe WHERE CabinetName = ?";
                List<object[]> found = Rows(sql, cabinetName ?? "");
                // The fallback applies only to a name that is neither null nor empty; the fallback
                // row's three flags are set to 1 in memory, not in the file.
                if (found.Count == 0 && !string.IsNullOrEmpty(cabinetName))
                {
                    found = Rows(sql, PublicName);
                    if (found.Count > 0)
                    {
                        found[0][3] = found[0][4] = found[0][5] = 1;
                    }
                }
                if (found.Count == 0)
                {
                    return CabinetDBOperateResType.NoData;
                }
                r = ToDoubles(found[0][0] as byte[]);
                g = ToDoubles(found[0][1] as byte[]);
                b = ToDoubles(found[0][2] as byte[]);
                rp = ToLong(found[0][3]) != 0;
                gp = ToLong(found[0][4]) != 0;
                bp = ToLong(found[0][5]) != 0;
                return CabinetDBOperateResType.Success;
            });
            redCurve = r;
            greenCurve = g;
            blueCurve = b;
            isRedUsePublic = rp;
            isGreenUsePublic = gp;
            isBlueUsePublic = bp;
            return res;
        }

        #endregion

        #region per-cabinet values

        public CabinetDBOperateResType WriteCabinetAvgLum(string cabinetName, Dictionary<string, double> avgLum, string lumType)
        {
            if (avgLum == null)
            {
                return CabinetDBOperateResType.InvalidParas;
            }
            // Each value is stored as a one-element list, one "key=value" line per entry, under
            // "AvgLum_" plus lumType.
            return WriteData(cabinetName, "AvgLum_" + lumType, Encoding.UTF8.GetBytes(JoinArrays(avgLum.ToDictionary(p => p.Key, p => new[] { p.Value }))));
        }

        public CabinetDBOperateResType GetCabinetAvgLumByCabinetName(string cabinetName, string lumType, out Dictionary<string, double> avgLum)
        {
            byte[] data;
            CabinetDBOperateResType res = ReadData(cabinetName, "AvgLum_" + lumType, out data);
            avgLum = new Dictionary<string, double>();
            if (res == CabinetDBOperateResType.Success)
            {
                foreach (KeyValuePair<string, double[]> pair in SplitArrays(Encoding.UTF8.GetString(data)))
                {
                    // An empty list reads as 0.
                    avgLum[pair.Key] = pair.Value.Length > 0 ? pair.Value[0] : 0;
                }
            }
            return res;
        }

        /// <summary>Each cabinet's average luminance of one kind, by colour ("red", "green", "blue").</summary>
        public CabinetDBOperateResType GetAllCabinetAvgLum(out Dictionary<string, double> redLum, out Dictionary<string, double> greenLum, out Dictionary<string, double> blueLum, string lumType)
        {
            redLum = new Dictionary<string, double>();
            greenLum = new Dictionary<string, double>();
            blueLum = new Dictionary<string, double>();
            List<CainetCorrectInfo> cabinets;
            CabinetDBOperateResType res = GetAllCabinet(out cabinets);
            // Goes over the cabinets GetAllCabinet lists; a cabinet without an entry of this type,
            // or without one of the colour keys, is left out of that colour's dictionary. The
            // result is GetAllCabinet's.
            foreach (CainetCorrectInfo cabinet in res == CabinetDBOperateResType.Success ? cabinets : new List<CainetCorrectInfo>())
            {
                Dictionary<string, double> one;
                if (GetCabinetAvgLumByCabinetName(cabinet.CabinetName, lumType, out one) != CabinetDBOperateResType.Success)
                {
                    continue;
                }
                double value;
                if (one.TryGetValue("red", out value)) redLum[cabinet.CabinetName] = value;
                if (one.TryGetValue("green", out value)) greenLum[cabinet.CabinetName] = value;
                if (one.TryGetValue("blue", out value)) blueLum[cabinet.CabinetName] = value;
            }
            return res;
        }

        public CabinetDBOperateResType WriteCabinetNMSE(string cabinetName, double red, double green, double blue, bool isPublic)
        {
            // Three numbers, red, green, blue; with isPublic the PublicName entry is used instead
            // of the cabinet's.
            return WriteNumbers(isPublic ? PublicName : cabinetName, "NMSE", new[] { red, green, blue });
        }

        public CabinetDBOperateResType ReadCabinetNMSE(string cabinetName, bool isPublic, out double red, out double green, out double blue)
        {
            double[] values;
            CabinetDBOperateResType res = ReadNumbers(isPublic ? PublicName : cabinetName, "NMSE", 3, out values);
            red = values[0];
            green = values[1];
            blue = values[2];
            return res;
        }

        public CabinetDBOperateResType WriteCabinetMeasureRatio(string cabinetName, double red, double green, double blue)
        {
            // Three numbers, red, green, blue, for the cabinet only.
            return WriteNumbers(cabinetName, "MeasureRatio", new[] { red, green, blue });
        }

        public CabinetDBOperateResType ReadCabinetMeasureRatio(string cabinetName, out double red, out double green, out double blue)
        {
            double[] values;
            CabinetDBOperateResType res = ReadNumbers(cabinetName, "MeasureRatio", 3, out values);
            red = values[0];
            green = values[1];
            blue = values[2];
            return res;
        }

        public CabinetDBOperateResType WriteCabinetAreaInfo(string cabinetName, CabinetAreaInfo areaInfo)
        {
            if (areaInfo == null)
            {
                return CabinetDBOperateResType.InvalidParas;
            }
            Dictionary<string, double[]> areas = new Dictionary<string, double[]>();
            // A null area is stored as an empty list, so it reads back as an empty array.
            areas["red"] = areaInfo.CabinetRedArea ?? new double[0];
            areas["green"] = areaInfo.CabinetGreenArea ?? new double[0];
            areas["blue"] = areaInfo.CabinetBlueArea ?? new double[0];
            return WriteData(cabinetName, "AreaInfo", Encoding.UTF8.GetBytes(JoinArrays(areas)));
        }

        public CabinetDBOperateResType ReadCabinetAreaInfo(string cabinetName, out CabinetAreaInfo areaInfo)
        {
            byte[] data;
            CabinetDBOperateResType res = ReadData(cabinetName, "AreaInfo", out data);
            // Without a stored area the cabinet has none: the database tool goes on with the
            // areas' lengths (FormMain.GetCabinetLum).
            areaInfo = new CabinetAreaInfo { CabinetName = cabinetName, CabinetRedArea = new double[0], CabinetGreenArea = new double[0], CabinetBlueArea = new double[0] };
            if (res == CabinetDBOperateResType.Success)
            {
                Dictionary<string, double[]> areas = SplitArrays(Encoding.UTF8.GetString(data));
                areaInfo = new CabinetAreaInfo
                {
                    CabinetName = cabinetName,
                    CabinetRedArea = areas["red"],
                    CabinetGreenArea = areas["green"],
                    CabinetBlueArea = areas["blue"]
                };
            }
            return res;
        }

        public CabinetDBOperateResType WriteCabinetAskew(CabinetAskewInfo askewInfo)
        {
            if (askewInfo == null || string.IsNullOrEmpty(askewInfo.CabinetName))
            {
                return CabinetDBOperateResType.InvalidParas;
            }
            Dictionary<string, double[]> points = new Dictionary<string, double[]>();
            // Points are stored as x,y pairs: (3,4) and (5,6) become the line "red=3,4,5,6".
            points["red"] = FlattenPoints(askewInfo.RedLocationPoint);
            points["green"] = FlattenPoints(askewInfo.GreenLocationPoint);
            points["blue"] = FlattenPoints(askewInfo.BlueLocationPoint);
            return WriteData(askewInfo.CabinetName, "Askew", Encoding.UTF8.GetBytes(JoinArrays(points)));
        }

        public CabinetDBOperateResType ReadCabinetAskew(string cabinetName, out CabinetAskewInfo askewInfo)
        {
            byte[] data;
            CabinetDBOperateResType res = ReadData(cabinetName, "Askew", out data);
            askewInfo = new CabinetAskewInfo { CabinetName = cabinetName };
            if (res == CabinetDBOperateResType.Success)
            {
                Dictionary<string, double[]> points = SplitArrays(Encoding.UTF8.GetString(data));
                // ToPoints truncates each number to int and drops an unpaired last number.
                askewInfo.RedLocationPoint = ToPoints(points["red"]);
                askewInfo.GreenLocationPoint = ToPoints(points["green"]);
                askewInfo.BlueLocationPoint = ToPoints(points["blue"]);
            }
            return res;
        }

        public CabinetDBOperateResType AddCabDeadLed(string cabinetName, DeadPixPos deadLed)
        {
            return Write(delegate
            {
                // Read, append and rewrite run inside one Write under the lock, so two adds keep
                // both entries; each LED adds three numbers (column, row, colour as an integer),
                // and the same LED added twice is stored twice.
                List<object[]> found = Rows("SELECT DataValue FROM CabinetData WHERE CabinetName = ? AND DataName = ?", cabinetName, "DeadLed");
                double[] old = found.Count > 0 ? ToDoubles(found[0][0] as byte[]) : new double[0];
                double[] all = old.Concat(new double[] { deadLed.PixCol, deadLed.PixRow, (int)deadLed.Color }).ToArray();
                Exec("DELETE FROM CabinetData WHERE CabinetName = ? AND DataName = ?", cabinetName, "DeadLed");
                Exec("INSERT INTO CabinetData (CabinetName, DataName, DataValue) VALUES (?, ?, ?)", cabinetName, "DeadLed", ToBytes(all));
                return CabinetDBOperateResType.Success;
            });
        }

        public CabinetDBOperateResType ReadCabDeadLed(string cabinetName, out long count, out DeadPixPos[] deadLeds)
        {
            double[] values;
            // A count of 0 accepts any stored length; on failure no LEDs come back and count is 0,
            // and numbers that don't make a whole triple are dropped.
            CabinetDBOperateResType res = ReadNumbers(cabinetName, "DeadLed", 0, out values);
            deadLeds = new DeadPixPos[values.Length / 3];
            for (int i = 0; i < deadLeds.Length; i++)
            {
                deadLeds[i] = new DeadPixPos { PixCol = (int)values[i * 3], PixRow = (int)values[i * 3 + 1], Color = (LedColorType)(int)values[i * 3 + 2] };
            }
            count = deadLeds.Length;
            return res;
        }

        #endregion

        #region helpers

        /// <summary>The tables that hold rows of a cabinet.</summary>
        private static readonly string[] CabinetTables = { "Cabinet", "Coefficient", "Measure", "CurveCoe", "CabinetData" };

        protected bool IsOpen
        {
            // True only while a connection exists and reports Open; a connection the provider has
            // left in any other state counts as closed.
            get { return _connection != null && _connection.State == ConnectionState.Open; }
        }

        /// <summary>The schema kept in the repository (pCabinetSqlite.sql), built into the assembly.</summary>
        private static string ReadSchema()
        {
            // The manifest resource name must be exactly "pCabinetSqlite.sql".
            using (Stream stream = typeof(CabinetDatabaseAccessor).Assembly.GetManifestResourceStream("pCabinetSqlite.sql"))
            using (StreamReader reader = new StreamReader(stream))
            {
                StringBuilder text = new StringBuilder();
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    // Whole-line "--" comments are dropped before the script is split at ';', so a
                    // ';' inside such a comment can't cut a statement; a comment after code on the
                    // same line is kept.
                    if (!line.TrimStart().StartsWith("--"))
                    {
                        text.AppendLine(line);
                    }
                }
                return text.ToString();
            }
        }

        private CabinetDBOperateResType Read(Func<CabinetDBOperateResType> action)
        {
            // A closed database gives NoDBCon without taking the lock; an exception from the
            // delegate gives DatabaseReadFail, otherwise the delegate's own result is returned.
            if (!IsOpen)
            {
                return CabinetDBOperateResType.NoDBCon;
            }
            try
            {
                lock (_sync)
                {
                    return action();
                }
            }
            catch (Exception ex)
            {
                Trace("Read", ex);
                return CabinetDBOperateResType.DatabaseReadFail;
            }
        }

        private CabinetDBOperateResType Write(Func<CabinetDBOperateResType> action)
        {
            // Same as Read, but an exception gives Others and the busy count covers the whole
            // call.
            if (!IsOpen)
            {
                return CabinetDBOperateResType.NoDBCon;
            }
            Interlocked.Increment(ref _busy);
            try
            {
                lock (_sync)
                {
                    return action();
                }
            }
            catch (Exception ex)
            {
                Trace("Write", ex);
                return CabinetDBOperateResType.Others;
            }
            finally
            {
                Interlocked.Decrement(ref _busy);
            }
        }

        private void RaiseCompleted(CabinetDBWriteCompletedEventHandler handler, string cabinetName, CabinetDBOperateResType res)
        {
            if (handler == null)
            {
                return;
            }
            int rows, cols;
            // Size looked up again under the lock before queueing; if the lookup fails, cols and
            // rows stay 0.
            GetOneCabinetResolution(cabinetName, out rows, out cols);
            CabinetDBWriteCompletedEventArgs args = new CabinetDBWriteCompletedEventArgs
            {
                WriteRes = res,
                WriteZoneInfo = new CainetCorrectInfo { CabinetName = cabinetName, Cols = cols, Rows = rows }
            };
            // The handler runs on a thread-pool thread, possibly after the write method has
            // returned, with arguments built on the caller's thread.
            ThreadPool.QueueUserWorkItem(delegate { handler(this, args); });
        }

        private DbCommand Command(string sql, object[] args)
        {
            DbCommand command = _connection.CreateCommand();
            command.CommandText = sql;
            // Placeholders are positional '?' marks without names, so the count and order of args
            // must match them; a null argument is bound as DBNull.
            foreach (object arg in args)
            {
                DbParameter parameter = command.CreateParameter();
                parameter.Value = arg ?? DBNull.Value;
                command.Parameters.Add(parameter);
            }
            return command;
        }

        protected int Exec(string sql, params object[] args)
        {
            lock (_sync)
            {
                using (DbCommand command = Command(sql, args))
                {
                    // Returns the provider's count of changed rows; exceptions pass to the caller,
                    // and Read or Write turns them into a result.
                    return command.ExecuteNonQuery();
                }
            }
        }

        private List<object[]> Rows(string sql, params object[] args)
        {
            List<object[]> rows = new List<object[]>();
            // All rows are copied into memory and the reader disposed before the lock is left, so
            // a caller can run further commands on the connection while it goes through the list.
            lock (_sync)
            {
                using (DbCommand command = Command(sql, args))
                using (DbDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        object[] row = new object[reader.FieldCount];
                        reader.GetValues(row);
                        rows.Add(row);
                    }
                }
            }
            return rows;
        }

        /// <summary>The cabinet's cols and rows, or null when it has no record.</summary>
        private long[] CabinetSize(string cabinetName)
        {
            List<object[]> found = Rows("SELECT Cols, Rows FROM Cabinet WHERE CabinetName = ?", cabinetName ?? "");
            // Size as [cols, rows]; a null name is looked up as an empty one.
            return found.Count == 0 ? null : new[] { ToLong(found[0][0]), ToLong(found[0][1]) };
        }

        private CabinetDBOperateResType WriteData(string cabinetName, string dataName, byte[] data)
        {
            // PublicName is a valid owner; a null owner or null data gives InvalidParas before the
            // connection is checked.
            if (cabinetName == null || data == null)
            {
                return CabinetDBOperateResType.InvalidParas;
            }
            return Write(delegate
            {
                // Delete and insert keep one CabinetData row per owner and data name.
                Exec("DELETE FROM CabinetData WHERE CabinetName = ? AND DataName = ?", cabinetName, dataName);
                Exec("INSERT INTO CabinetData (CabinetName, DataName, DataValue) VALUES (?, ?, ?)", cabinetName, dataName, data);
                return CabinetDBOperateResType.Success;
            });
        }

        private CabinetDBOperateResType ReadData(string cabinetName, string dataName, out byte[] data)
        {
            byte[] found = null;
            CabinetDBOperateResType res = Read(delegate
            {
                List<object[]> rows = Rows("SELECT DataValue FROM CabinetData WHERE CabinetName = ? AND DataName = ?", cabinetName ?? "", dataName);
                if (rows.Count == 0)
                {
                    return CabinetDBOperateResType.NoData;
                }
                // A NULL blob reads as an empty array with Success.
                found = rows[0][0] as byte[] ?? new byte[0];
                return CabinetDBOperateResType.Success;
            });
            data = found;
            return res;
        }

        private CabinetDBOperateResType WriteNumbers(string cabinetName, string dataName, double[] values)
        {
            return WriteData(cabinetName, dataName, ToBytes(values));
        }

        /// <summary>Reads numbers written by WriteNumbers; on failure, or when fewer than count were stored, count zeros.</summary>
        private CabinetDBOperateResType ReadNumbers(string cabinetName, string dataName, int count, out double[] values)
        {
            byte[] data;
            CabinetDBOperateResType res = ReadData(cabinetName, dataName, out data);
            // NoData still hands back count zeros, so callers can index the values directly; a
            // stored blob shorter than count doubles becomes zeros with DataLack. An "Edge" entry
            // of 8 numbers read with count 12 gives 12 zeros and DataLack.
            values = res == CabinetDBOperateResType.Success ? ToDoubles(data) : new double[count];
            if (values.Length < count)
            {
                values = new double[count];
                res = CabinetDBOperateResType.DataLack;
            }
            return res;
        }

        private CabinetDBOperateResType ReadCie(string cabinetName, string dataName, int count, out CIE_XYZ[] cie, out CorrectModeType mode)
        {
            double[] values;
            // Layout [mode, then Lum, Cx, Cy per colour], so 4 colours need 13 numbers.
            CabinetDBOperateResType res = ReadNumbers(cabinetName, dataName, count * 3 + 1, out values);
            mode = (CorrectModeType)(int)values[0];
            cie = new CIE_XYZ[count];
            for (int i = 0; i < count; i++)
            {
                cie[i] = new CIE_XYZ(values[1 + i * 3], values[2 + i * 3], values[3 + i * 3]);
            }
            return res;
        }

        private static double[] Flatten(CorrectModeType mode, params CIE_XYZ[] cie)
        {
            // The mode goes first, as its integer value held in a double.
            List<double> values = new List<double> { (int)mode };
            foreach (CIE_XYZ one in cie)
            {
                values.AddRange(new[] { one.Lum, one.Cx, one.Cy });
            }
            return values.ToArray();
        }

        private static double[] Flatten(params EdgeCoeValue[] edges)
        {
            return edges.SelectMany(e => new[] { e.CoeTop1, e.CoeBottom1, e.CoeLeft1, e.CoeRight1 }).ToArray();
        }

        private static double[] Flatten(params MeasReviseValue[] values)
        {
            // Seven numbers per value, in the same order ToRevise reads them; Weight returns to
            // int there.
            return values.SelectMany(v => new double[] { v.Hx1, v.Hx2, v.Hx3, v.Vx1, v.Vx2, v.Vx3, v.Weight }).ToArray();
        }

        private static MeasReviseValue ToRevise(double[] values, int at)
        {
            return new MeasReviseValue
            {
                Hx1 = values[at], Hx2 = values[at + 1], Hx3 = values[at + 2],
                Vx1 = values[at + 3], Vx2 = values[at + 4], Vx3 = values[at + 5],
                Weight = (int)values[at + 6]
            };
        }

        private static double[] FlattenPoints(Point[] points)
        {
            return (points ?? new Point[0]).SelectMany(p => new double[] { p.X, p.Y }).ToArray();
        }

        private static Point[] ToPoints(double[] values)
        {
            Point[] points = new Point[values.Length / 2];
            for (int i = 0; i < points.Length; i++)
            {
                points[i] = new Point((int)values[i * 2], (int)values[i * 2 + 1]);
            }
            return points;
        }

        /// <summary>Named number lists as text, one "name=v1,v2,..." a line.</summary>
        private static string JoinArrays(Dictionary<string, double[]> arrays)
        {
            StringBuilder text = new StringBuilder();
            foreach (KeyValuePair<string, double[]> pair in arrays)
            {
                text.Append(pair.Key).Append('=')
                    .Append(string.Join(",", (pair.Value ?? new double[0]).Select(v => v.ToString("R", CultureInfo.InvariantCulture))))
                    .Append('\n');
            }
            return text.ToString();
        }

        private static Dictionary<string, double[]> SplitArrays(string text)
        {
            Dictionary<string, double[]> arrays = new Dictionary<string, double[]>();
            foreach (string line in text.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                // Splits at the last '=' because formatted numbers never contain one, so a key
                // with '=' still parses; "red=1.5,2" gives key "red" and [1.5, 2], "red=" gives an
                // empty array, and a repeated key keeps its last line.
                int at = line.LastIndexOf('=');
                string values = line.Substring(at + 1);
                arrays[line.Substring(0, at)] = values.Length == 0 ? new double[0]
                    : values.Split(',').Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToArray();
            }
            return arrays;
        }

        private static byte[] ToBytes(double[] values)
        {
            byte[] bytes = new byte[values.Length * sizeof(double)];
            // Buffer.BlockCopy copies the raw in-memory bytes, 8 per double, in the machine's byte
            // order.
            Buffer.BlockCopy(values, 0, bytes, 0, bytes.Length);
            return bytes;
        }

        private static double[] ToDoubles(byte[] bytes)
        {
            // A null blob gives an empty array, and bytes past the last whole double are ignored:
            // 20 bytes give 2 doubles.
            double[] values = new double[(bytes ?? new byte[0]).Length / sizeof(double)];
            if (values.Length > 0)
            {
                Buffer.BlockCopy(bytes, 0, values, 0, values.Length * sizeof(double));
            }
            return values;
        }

        private static byte[] ToBytes(ushort[] values)
        {
            // Two bytes per coefficient, raw, in the machine's byte order, matching ToUShorts.
            byte[] bytes = new byte[values.Length * sizeof(ushort)];
            Buffer.BlockCopy(values, 0, bytes, 0, bytes.Length);
            return bytes;
        }

        private static ushort[] ToUShorts(byte[] bytes)
        {
            ushort[] values = new ushort[(bytes ?? new byte[0]).Length / sizeof(ushort)];
            if (values.Length > 0)
            {
                Buffer.BlockCopy(bytes, 0, values, 0, values.Length * sizeof(ushort));
            }
            return values;
        }

        private static string Str(object value)
        {
            // NULL and DBNull become "", 0 and 0 in these three helpers; Convert handles whichever
            // integer, decimal or text type the provider returns.
            return value == null || value is DBNull ? "" : Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        private static long ToLong(object value)
        {
            return value == null || value is DBNull ? 0 : Convert.ToInt64(value, CultureInfo.InvariantCulture);
        }

        private static double ToDouble(object value)
        {
            return value == null || value is DBNull ? 0 : Convert.ToDouble(value, CultureInfo.InvariantCulture);
        }

        private static DateTime ToTime(object value)
        {
            DateTime time;
            // Only the exact TimeFormat text parses; anything else, an empty or NULL value
            // included, gives DateTime.MinValue.
            return DateTime.TryParseExact(Str(value), TimeFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out time) ? time : DateTime.MinValue;
        }

        private static void Trace(string where, Exception ex)
        {
            // Only the exception message goes to the trace listeners; the caller sees only the
            // result value.
            System.Diagnostics.Trace.WriteLine("Nova.Database." + where + ": " + ex.Message);
        }

        #endregion
    }
}
