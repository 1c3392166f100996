using System;
using System.Data.Common;
using System.Data.OleDb;

namespace Nova.Database
{
    /// <summary>
    /// The older project database in an Access (.mdb) file, through OLEDB and the Jet engine
    /// (Windows only). New files are made with ADOX and get the tables of pCabinetSqlite.sql in
    /// Jet's types.
    /// </summary>
    public class CabinetScreenAccessor : CabinetDatabaseAccessor
    {
        private static string ConnectionString(string fileName, string passWord)
        {
            string text = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fileName;
            if (!string.IsNullOrEmpty(passWord))
            {
                text += ";Jet OLEDB:Database Password=" + passWord;
            }
            return text;
        }

        protected override DbConnection OpenConnection(string fileName, string passWord)
        {
            OleDbConnection connection = new OleDbConnection(ConnectionString(fileName, passWord));
            connection.Open();
            return connection;
        }

        protected override void CreateFile(string fileName, string passWord)
        {
            object catalog = Activator.CreateInstance(Type.GetTypeFromProgID("ADOX.Catalog", true));
            object connection = catalog.GetType().InvokeMember("Create", System.Reflection.BindingFlags.InvokeMethod, null, catalog,
                new object[] { ConnectionString(fileName, passWord) + ";Jet OLEDB:Engine Type=5" });
            connection.GetType().InvokeMember("Close", System.Reflection.BindingFlags.InvokeMethod, null, connection, null);
        }

        /// <summary>Jet names long text MEMO and binary data LONGBINARY.</summary>
        protected override string SchemaSql(string schema)
        {
            return schema.Replace(" TEXT", " MEMO").Replace(" BLOB", " LONGBINARY");
        }
    }
}
