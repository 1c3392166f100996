using System;
using System.Collections.Generic;
using System.Data.OleDb;

namespace Nova.Database
{
    /// <summary>
    /// Moves the data of an Access (.mdb) cabinet database into a copy of the newer template,
    /// through Jet's SQL (Windows only).
    /// </summary>
    public class AccessConvert
    {
        private static OleDbConnection Open(string fileName, string passWord)
        {
            OleDbConnection connection = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fileName
                + (string.IsNullOrEmpty(passWord) ? "" : ";Jet OLEDB:Database Password=" + passWord));
            connection.Open();
            return connection;
        }

        /// <summary>
        /// Copies the rows of each listed table from the source database into the same table of
        /// the target; false when a table can't be copied.
        /// </summary>
        public bool ConvertAccess(string sourceFile, string targetFile, string sourcePassWord, string targetPassWord, List<AccessTable> tables)
        {
            try
            {
                using (OleDbConnection target = Open(targetFile, targetPassWord))
                {
                    foreach (AccessTable table in tables ?? new List<AccessTable>())
                    {
                        using (OleDbCommand delete = new OleDbCommand("DELETE FROM [" + table.TableName + "]", target))
                        {
                            delete.ExecuteNonQuery();
                        }
                        string source = "[;database=" + sourceFile + ";PWD=" + sourcePassWord + "].[" + table.TableName + "]";
                        using (OleDbCommand copy = new OleDbCommand("INSERT INTO [" + table.TableName + "] SELECT * FROM " + source, target))
                        {
                            copy.ExecuteNonQuery();
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("Nova.Database.AccessConvert: " + ex.Message);
                return false;
            }
        }

        /// <summary>Makes the given column the primary key of each table (table name to column).</summary>
        public bool CreatePrimaryKey(Dictionary<string, string> keys, string fileName, string passWord)
        {
            try
            {
                using (OleDbConnection connection = Open(fileName, passWord))
                {
                    foreach (KeyValuePair<string, string> key in keys)
                    {
                        using (OleDbCommand command = new OleDbCommand("ALTER TABLE [" + key.Key + "] ADD CONSTRAINT [PK_" + key.Key + "] PRIMARY KEY ([" + key.Value + "])", connection))
                        {
                            command.ExecuteNonQuery();
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("Nova.Database.AccessConvert: " + ex.Message);
                return false;
            }
        }
    }
}
