/*
 * Finds the fixed drive with the most free space and stores or reads a backup directory path in a
 * one-line text file. The read and write methods work together on the same file: the writer puts
 * the path on the first line and the reader returns only that first line. Both catch every
 * exception, log it through ErrMessageWrite and return false instead of throwing.
 */
using System;
using System.IO;


using Nova.Correct.Log;


namespace BriraRia.Cabinet
{
    /// <summary>
    /// 硬盘类
    /// </summary>
    public class Disk
    {
        /// <summary>
        /// 获取当前电脑剩余空间最大的盘符
        /// </summary>
        /// <returns></returns>
        public static string GetComputerLastDisk()
        {
            // Only fixed drives are considered; the drive with strictly more TotalFreeSpace wins,
            // so on a tie the earlier drive in the array is kept.
            DriveInfo[] alldriver = DriveInfo.GetDrives();
            string driveNames = "";   //硬盘名称
            // Starting at zero means a drive with no free space is never chosen, and the result
            // stays "" if there is no fixed drive with free space.
            Int64 surplusSize = 0;  //硬盘剩余的空间
            for (int i = 0; i < alldriver.Length; i++)
            {
                if (alldriver[i].DriveType == DriveType.Fixed)
                {
                    if (alldriver[i].TotalFreeSpace > surplusSize)
                    {
                        // For example, C: with 10 GB free and D: with 50 GB free returns D's Name,
                        // which includes the trailing separator.
                        driveNames = alldriver[i].Name;
                        surplusSize = alldriver[i].TotalFreeSpace;
                    }
                }
            }

            return driveNames;
        }


        /// <summary>
        /// 将备份数据库的路径写进当前电脑的配置文件中
        /// </summary>
        /// <param name="directory"></param>
        /// <param name="destPath"></param>
        /// <returns></returns>
        public static bool WriteBackupDirectory(string directory, string destPath)
        {
             
            try
            {
                if (!File.Exists(destPath))
                {
                    FileStream fs = new FileStream(destPath, FileMode.Create, FileAccess.Write);
                    // Closing the writer flushes the buffered line to disk; without it the file
                    // could stay empty.
                    StreamWriter sw = new StreamWriter(fs);
                    //开始写入
                    sw.WriteLine(directory);
                    //清空缓冲区
                    sw.Close();
                    //关闭流
                    fs.Close();
                }
                else
                {

                    // FileMode.Open writes from the start of the existing file without truncating
                    // it; the reader takes only the first line.
                    FileStream fs = new FileStream(destPath, FileMode.Open, FileAccess.Write);
                    StreamWriter sw = new StreamWriter(fs);
                    //开始写入
                    sw.WriteLine(directory);
                    //清空缓冲区
                    sw.Close();
                    //关闭流
                    fs.Close();
 


                }

                return true;
            }
            catch (Exception ex)
            {
                ErrMessageWrite.OutputErrorString( "~~~~~~~写入txt失败！~~~~~~" + ex.ToString());
                return false;
            }
        }


        /// <summary>
        /// 到自动备份工程文件路径的配置文件
        /// </summary>
        /// <returns></returns>
        public static bool ReadBackupDirectory(string filePath, out string directory)
        {
            directory = "";
            // A missing file returns false with directory left as "".
            if ( !File.Exists(filePath))
            {
                return false;
            }
            try
            {
                StreamReader sr = new StreamReader(filePath);
                // ReadLine returns null for an empty file, so the method can return true with a
                // null directory.
                directory = sr.ReadLine();
                sr.Close();
                return true;
            }
            catch (Exception ex)
            {
                ErrMessageWrite.OutputErrorString( "~~~~~~~~~~~~~读取txt异常！" + ex.ToString());
                return false;
            }
        }
    }
}
