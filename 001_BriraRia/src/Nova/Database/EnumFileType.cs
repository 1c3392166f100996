namespace Nova.Database
{
    /// <summary>
    /// The kind of a database file, found by FileProperty.IsAllowedExtension. The callers name the
    /// same kind in several ways (Access, PC, LED_DB, ...); those names share one value.
    /// </summary>
    public enum EnumFileType
    {
        /// <summary>
        /// 文件类型错误
        /// </summary>
        Err = 0,
        Wrong = Err,
        /// <summary>
        /// Access文件,mdb
        /// </summary>
        Access = 1,
        AllowedAccess = Access, PC = Access, LED_DB = Access, NCPro = Access,
        /// <summary>
        /// A SQLite database (.db).
        /// </summary>
        Sqlite = 2,
        AllowedSqlite = Sqlite, CabinetSqliteFile = Sqlite, Mobile = Sqlite, Cabinet_DB = Sqlite, Nova = Sqlite,
        /// <summary>
        /// The mobile database type that the calibration program starts with before a file is
        /// opened.
        /// </summary>
        MobileDB = 3,
        MDB = MobileDB,
    }
}
