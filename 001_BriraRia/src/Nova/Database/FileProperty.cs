using System;
using System.IO;
using System.Text;

namespace Nova.Database
{
    /// <summary>
    /// Tells the kind of a database file from its first bytes.
    /// </summary>
    public static class FileProperty
    {
        /// <summary>
        /// The kind of the database file: Sqlite for a SQLite file, Access for a Jet (.mdb) file,
        /// Wrong for anything else or a file that can't be read.
        /// </summary>
        public static EnumFileType IsAllowedExtension(string fileName)
        {
            byte[] head = new byte[20];
            int read;
            try
            {
                using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    read = fs.Read(head, 0, head.Length);
                }
            }
            catch (Exception)
            {
                return EnumFileType.Wrong;
            }
            string text = Encoding.ASCII.GetString(head, 0, read);
            if (text.StartsWith("SQLite format 3"))
            {
                return EnumFileType.Sqlite;
            }
            // A Jet database starts with 00 01 00 00 and names its engine from byte 4.
            if (read >= 19 && head[0] == 0 && head[1] == 1
                && (text.Substring(4, 15) == "Standard Jet DB" || text.Substring(4, 15) == "Standard ACE DB"))
            {
                return EnumFileType.Access;
            }
            return EnumFileType.Wrong;
        }
    }
}
