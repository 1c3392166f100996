/*
 * Manages project database files: checks whether a file exceeds a size limit, creates a new
 * numbered database by copying a template beside the project, copies shared parameters into it,
 * and compacts an Access database. CreateNewDataBase gives the new file name that CopyPublicParam
 * then fills through SQL statements from Copy.sql. Compacting writes a temporary copy in the
 * startup directory and then overwrites the original. Failures are logged and reported as false
 * rather than thrown, except where noted on each method.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Nova.Correct.Log;

namespace BriraRia.Cabinet
{
    public class ProjectDatabaseFileSizeManage
    {
       /// <summary>
       /// Limit in bytes used by CheckSizeIsOver.
       /// </summary>
       private const int MAXSIZE = 1932735283;

        private string _projectName;     //工程名
        public string ProjectName
        {
            get { return _projectName; }
            set { _projectName = value; }
        }

        /// <summary>
        /// Template and SQL files are all read from the application's startup directory.
        /// </summary>
        string _baseDataBaseName = Path.Combine(Application.StartupPath, "pcabinetdb.db");       //数据库模板
        string _baseDataBaseNameSqlite = Path.Combine(Application.StartupPath, "pCabinetSqlite.db");   //Sqlite数据库模板
        string _strSqlPath = Path.Combine(Application.StartupPath, "Copy.sql");    //拼帖片内容JET_SQL语句

        /// <summary>
        /// 构造函数
        /// </summary>
        public ProjectDatabaseFileSizeManage()
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="strProjectName">Project</param>
        public ProjectDatabaseFileSizeManage(string strProjectName)
        {
            _projectName = strProjectName;
        }

        /// <summary>
        /// 获取Databse文件大小
        /// </summary>
        public static bool CheckSizeIsOver(string fileName)
        {
            FileInfo fileInfo = new FileInfo(fileName);
            // Strictly greater: a file exactly MAXSIZE bytes long is not over the limit, and a
            // missing file makes FileInfo.Length throw.
            if (fileInfo.Length > MAXSIZE)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 压缩数据库
        /// </summary>
        /// <param name="fileName">文件名称</param>
        /// <param name="passWord">密码</param>
        /// <returns></returns>
        public bool CondenseDataBase(string fileName, string passWord)
        {
            // Only delegates to CompactAccessDB and returns its result.
            if (!CompactAccessDB(fileName, passWord))
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// 新建数据库文件
        /// </summary>
        /// <param name="newFileName">新建文件名</param>
        /// <returns></returns>
        public bool CreateNewDataBase(out string newFileName)
        {
            //取得数据库文件路径
            string fileName = _projectName.Replace(Path.GetExtension(_projectName), "-1.db");           
            // The extension is replaced with "-1.db", e.g. "D:\proj\a.prj" becomes
            // "D:\proj\a-1.db", and that name is passed to ProjectFileManage.GetDataBaseFile
            // together with the project name.
            string tempDataBase = ProjectFileManage.GetDataBaseFile(fileName, _projectName);

            newFileName = Path.Combine(Path.GetDirectoryName(fileName), tempDataBase);

            try
            {
                // File.Copy without overwrite throws if the target exists, so an existing file
                // leads to a logged stack trace and false.
                File.Copy(_baseDataBaseName, newFileName);
            }
            catch (Exception ex)
            {
                ErrMessageWrite.OutputTraceString("新建数据库时异常,异常错误：" + ex.StackTrace.ToString());
                return false;
            }

            return true;
        }

        /// <summary>
        /// 将公共参数复制到新数据库
        /// </summary>
        /// <param name="strNewFileName"></param>
        /// <returns></returns>
        public bool CopyPublicParam( string strNewFileName)
        {
            //--读取SQL语句
            string[] arrSql = File.ReadAllLines(_strSqlPath);
            int ExecuteResult = 0;  //执行获得的结果
            string password = "";   //密码
            // The password depends on the runtime type of the shared DBOperation; for any other
            // type it stays "".
            if (Form_Main.DBOperation is Nova.Database.CabinetSqliteHandler)
            {
                //从屏箱参数中读取Sqlite数据库的密码
                password = Form_Main.SqlitePassword;
            }
            else if (Form_Main.DBOperation is Nova.Database.CabinetScreenAccessor)
            {
                //从屏箱参数中读取Access的密码
                password = Form_Main.AccessPassword;
            }
            for (int i = 0; i < arrSql.Length; i++)
            {
                // Each line of Copy.sql is a format string with {0} for the new file and {1} for
                // the password; the first negative result stops the loop and returns false, and
                // statements already run are not undone.
                ExecuteResult = Form_Main.DBOperation.ExecuteSql(string.Format(arrSql[i], strNewFileName, password));
                if (ExecuteResult < 0)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 注	释：	压缩数据库
        /// 返	回：	bool
        /// 参	数：	filePath 数据库路径 	string
        ///                 passWord 数据库密码     string
        /// </summary>
        public bool CompactAccessDB(string filePath, string passWord)
        {
            try
            {               
                // Empty or missing paths return false before any COM work.
                if (filePath == string.Empty || !File.Exists(filePath))
                {
                    return false;
                }

                // The compacted copy goes to a fixed temp file in the startup directory, so two
                // compactions at once would share it.
                string tempFilePath = Path.Combine(Application.StartupPath, "CondenseTem.mdb");
                string sourceConnectString;
                object[] parameters;
                if (passWord == string.Empty)
                {
                    sourceConnectString = sourceConnectString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + filePath
                        + ";Jet OLEDB:Engine Type=5";

                    parameters = new object[] {
                        sourceConnectString,
                        "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + tempFilePath 
                        + ";Jet OLEDB:Engine Type=5"
                    };


                }
                else
                {
                    sourceConnectString = sourceConnectString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + filePath 
                        +";Jet OLEDB:Database password=" + passWord + ";Jet OLEDB:Engine Type=5";
                    sourceConnectString = sourceConnectString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + filePath 
                        + ";Jet OLEDB:Database password=" + passWord + ";Jet OLEDB:Engine Type=5";
                    parameters = new object[] {
                        sourceConnectString,
                        "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + tempFilePath 
                        + ";Jet OLEDB:Database password=" + passWord+ ";Jet OLEDB:Engine Type=5"
                    };

                }

                // JRO is bound late by ProgID; CompactDatabase takes the source and destination
                // connection strings from parameters, and the destination must use the same
                // password for the copy to open again.
                object objJRO = Activator.CreateInstance(Type.GetTypeFromProgID("JRO.JetEngine")); //创建JRO.JetEngineCLASS对象实例
                //--执行CompactDatabase方法
                objJRO.GetType().InvokeMember("CompactDatabase", System.Reflection.BindingFlags.InvokeMethod,
                    null, objJRO, parameters);
                // The compacted copy overwrites the original; if that fails, the original stays
                // and the temp file is removed.
                try
                {
                    File.Copy(tempFilePath, filePath, true);
                    File.Delete(tempFilePath);
                }
                catch (Exception ex)
                {
                    ErrMessageWrite.OutputTraceString("压缩数据库时异常，异常错误：" + ex.Message.ToString());
                    try
                    {
                        File.Delete(tempFilePath);
                    }
                    catch (Exception)
                    {
                    }
                    return false;
                }
                Marshal.ReleaseComObject(objJRO);
                objJRO = null;

                return true;
            }
            catch (Exception ex)
            {
                // Failures before the copy step, such as a missing JRO registration, land here and
                // return false.
                ErrMessageWrite.OutputErrorString(AppDomain.CurrentDomain.FriendlyName.ToString()
                    + ">>>>>>:CabinetScreenAccessor--CompactAccessDB--ERROR!!" + ex.ToString());
                return false;
            }
        }
    }
}
