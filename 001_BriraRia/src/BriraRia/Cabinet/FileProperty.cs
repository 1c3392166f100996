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
        /// The kind of a database file (Nova.Database.FileProperty reads its first bytes).
        /// </summary>
        public static EnumFileType IsAllowedExtension(string fileName)
        {
            return Nova.Database.FileProperty.IsAllowedExtension(fileName);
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

                // A file shorter than two bytes leaves fileHex partial or empty, which falls
                // through to Err.
                try
                {
                    fileHex = r.ReadByte().ToString();
                    byte b = r.ReadByte();
                    // Bytes are joined as decimal text without padding, so bytes 0 and 1 give
                    // "01", while 0 and 12 give "012".
                    fileHex += b.ToString();
                }
                catch
                {
                }

                // The reader and stream are only closed on the success path; an exception thrown
                // before this point skips the close.
                r.Close();
                fs.Close();
                fs.Dispose();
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
        /// 根据字符串判断文件类型
        /// </summary>
        /// <param name="strFile"></param>
        /// <returns></returns>
        private EnumFileType GetFileType(string strFile)
        {
            EnumFileType eType = EnumFileType.Err;

            switch (strFile)
            {
                case "01":
                    eType = EnumFileType.Access;
                    break;
                default:
                    break;
            }

            return eType;
        }
    }

}
