/*
 * Small file checks for database handling. One method tells whether a file can be opened for
 * reading. The other methods read the first two bytes of a file and map them, through GetFileType,
 * to an EnumFileType. The two IsAllowedExtension overloads differ in result. The instance method
 * answers yes only for Access. The static method returns the type itself, or Wrong when the file
 * can't be read.
 */
using System.IO;
using Nova.Correct.Log;
using System;
using Nova.Database;

namespace BriraRia.Cabinet
{
    public class FileProperty
    {
        /// <summary>
        /// 是否能打开（写）
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static bool CheckFileOccuping(string fileName)
        {
            try
            {
                // Any exception, such as a missing file or a lock held by another process, makes
                // the method return false.
                FileStream LxsFile = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                BinaryReader LxsReader = new BinaryReader(LxsFile);
                LxsReader.Close();
                LxsFile.Close();
                LxsFile.Dispose();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 判断是否是允许的文件扩展名
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public bool IsAllowedExtension(string strFilePath, EnumFileType fileType)
        {
            try
            {
                FileStream fs = new FileStream(strFilePath, FileMode.Open, FileAccess.Read);
                BinaryReader r = new BinaryReader(fs);
                string fileHex = "";

                // A file shorter than two bytes ends the read early. fileHex then holds one byte
                // or none, and GetFileType returns Err for it.
                try
                {
                    fileHex = r.ReadByte().ToString();
                    byte b = r.ReadByte();
                    fileHex += b.ToString();
                }
                catch
                {
                }

                r.Close();
                fs.Close();
                fs.Dispose();
                // The fileType argument is not consulted. Only an Access result gives true.
                EnumFileType eType = GetFileType(fileHex);
                if (eType == EnumFileType.Access)
                {
                    return true;
                }
                else
                    return false;
            }
            catch (Exception err)
            {
                ErrMessageWrite.OutputErrorString("转换数据库异常:" + err.Message);
                return false;
            }
        }

        /// <summary>
        /// The type of a database file, told by its first two bytes as the overload above reads
        /// them; a file that can't be read is Wrong.
        /// </summary>
        public static EnumFileType IsAllowedExtension(string strFilePath)
        {
            try
            {
                byte[] head = new byte[2];
                using (FileStream fs = new FileStream(strFilePath, FileMode.Open, FileAccess.Read))
                {
                    fs.Read(head, 0, 2);
                }
                // Each byte is written as a decimal string with no separator. For example, bytes
                // 12 and 34 give "1234".
                return new FileProperty().GetFileType(head[0].ToString() + head[1].ToString());
            }
            catch (Exception)
            {
                return EnumFileType.Wrong;
            }
        }

        /// <summary>
        /// 根据字符串判断文件类型
        /// </summary>
        /// <param name="strFile"></param>
        /// <returns></returns>
        private EnumFileType GetFileType(string strFile)
        {
            EnumFileType eType = EnumFileType.Err;

            // The key is the joined decimal text of the first two bytes, as built by the callers.
            switch (strFile)
            {
                case "01":
                    eType = EnumFileType.Access;
                    break;
                case "8381": // "SQLite format 3"
                    eType = EnumFileType.CabinetSqliteFile;
                    break;
                // Any other key, including an empty string from an empty file, stays Err.
                default:
                    break;
            }

            return eType;
        }
    }

}
