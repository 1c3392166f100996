using System.Data.Common;
using Mono.Data.Sqlite;

namespace Nova.Database
{
    /// <summary>
    /// The project database in a SQLite file (.db), through Mono.Data.Sqlite. New files get the
    /// tables of pCabinetSqlite.sql.
    /// </summary>
    public class CabinetSqliteHandler : CabinetDatabaseAccessor
    {
        /// <summary>
        /// The password the programs pass is taken as given and not used as a key: the template
        /// pCabinetSqlite.db is a plain SQLite file, the system's SQLite has no encryption, and the
        /// two programs pass different passwords for the same project.
        /// </summary>
        protected override DbConnection OpenConnection(string fileName, string passWord)
        {
            SqliteConnection connection = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = fileName, Version = 3 }.ConnectionString);
            connection.Open();
            return connection;
        }

        protected override void CreateFile(string fileName, string passWord)
        {
            SqliteConnection.CreateFile(fileName);
        }
    }
}
