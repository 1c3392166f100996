/*
 * Defines the argument objects that the cabinet database operations pass around; most pair a
 * DBInfo, which describes one loaded database, with paths, cabinet names or edge coefficients. The
 * classes do no work. Each setter stores the given reference, so lists, dictionaries and DBInfo
 * objects are shared with whoever built the holder rather than copied. DBInfo and SearchInfo
 * expose public fields while the rest wrap private fields in properties, and SearchInfo is a
 * struct, so it is copied on assignment.
 */
using System;
using System.Collections.Generic;
using Nova.Database;
using Nova.Correct.Base;

namespace Nova.CabinetDatabaseManager
{
    public class CommonDataType
    {
        /// <summary>
        /// Pairs a cabinet name with a database path and a flag; the flag starts false and the
        /// strings null.
        /// </summary>
        public class CurveObj
        {
            string databasePath;

            public string DatabasePath
            {
                get { return databasePath; }
                set { databasePath = value; }
            }
            string cabinetName;

            public string CabinetName
            {
                get { return cabinetName; }
                set { cabinetName = value; }
            }
            bool isUsePublc;

            public bool IsUsePublc
            {
                get { return isUsePublc; }
                set { isUsePublc = value; }
            }

        }
        /// <summary>
        /// Pairs a database with a Common.SimulateCabinet held as UpdateEdge; both start null.
        /// </summary>
        public class TotalSaveObj
        {
            DBInfo databaseInfo;

            public DBInfo DatabaseInfo
            {
                get { return databaseInfo; }
                set { databaseInfo = value; }
            }
            Common.SimulateCabinet updateEdge;

            public Common.SimulateCabinet UpdateEdge
            {
                get { return updateEdge; }
                set { updateEdge = value; }
            }
        }

        /// <summary>
        /// 发送到模拟箱体函数的结构体
        /// </summary>
        public class SimulateObj
        {
            /// <summary>
            /// The list is shared with the caller, so adding to it after assignment changes what
            /// this object holds.
            /// </summary>
            List<string> cabinetNames;

            public List<string> CabinetNames
            {
                get { return cabinetNames; }
                set { cabinetNames = value; }
            }
            DBInfo dbInfo;

            public DBInfo DbInfo
            {
                get { return dbInfo; }
                set { dbInfo = value; }
            }

        }

        /// <summary>
        /// Carries a database and an Excel file path; both start null.
        /// </summary>
        public class ExportGunsObj
        {
            DBInfo databaseInfo;

            public DBInfo DatabaseInfo
            {
                get { return databaseInfo; }
                set { databaseInfo = value; }
            }
            string excelPath;

            public string ExcelPath
            {
                get { return excelPath; }
                set { excelPath = value; }
            }
        }

        /// <summary>
        /// Carries a database path with a list of int indexes, a dictionary of DBInfo keyed by int,
        /// and a list of cabinet name changes. Only DbPath has an initial value; the collections
        /// start null, so code that reads them must handle null or set them first.
        /// </summary>
        public class MergeStruct
        {
            string dbPath = "";

            public string DbPath
            {
                get { return dbPath; }
                set { dbPath = value; }
            }
            List<int> selectedIndex;

            public List<int> SelectedIndex
            {
                get { return selectedIndex; }
                set { selectedIndex = value; }
            }
            Dictionary<int, DBInfo> selectedDBInfo;

            public Dictionary<int, DBInfo> SelectedDBInfo
            {
                get { return selectedDBInfo; }
                set { selectedDBInfo = value; }
            }
            List<frm_SameTips.ModifyCabinetName> modify;

            public List<frm_SameTips.ModifyCabinetName> Modify
            {
                get { return modify; }
                set { modify = value; }
            }
        }

        /// <summary>
        /// All three strings start as empty strings rather than null, so reading a property before
        /// it is set gives no null reference.
        /// </summary>
        public class ExpLumStruct
        {
            string xlsPath = "";

            public string XlsPath
            {
                get { return xlsPath; }
                set { xlsPath = value; }
            }
            string dbPath = "";

            public string DbPath
            {
                get { return dbPath; }
                set { dbPath = value; }
            }
            string cabinetName = "";

            public string CabinetName
            {
                get { return cabinetName; }
                set { cabinetName = value; }
            }
        }

        /// <summary>
        /// Holds a database and an Excel path; both start null.
        /// </summary>
        public class ReportObj
        {
            DBInfo dbInfo;

            public DBInfo DbInfo
            {
                get { return dbInfo; }
                set { dbInfo = value; }
            }
            string excelPath;

            public string ExcelPath
            {
                get { return excelPath; }
                set { excelPath = value; }
            }
        }

        /// <summary>
        /// Pairs a database with one CoefBaseDealer.EdgeCoeValueRGB value.
        /// </summary>
        public class EdgeSaveAllObj
        {
            DBInfo dbInfo;

            public DBInfo DbInfo
            {
                get { return dbInfo; }
                set { dbInfo = value; }
            }
            CoefBaseDealer.EdgeCoeValueRGB edgeRGB;

            public CoefBaseDealer.EdgeCoeValueRGB EdgeRGB
            {
                get { return edgeRGB; }
                set { edgeRGB = value; }
            }
        }

        /// <summary>
        /// Holds the same two members as EdgeSaveAllObj plus a list of cabinet names, kept by
        /// reference.
        /// </summary>
        public class ReComputeEdgeCoefObj
        {
            List<string> cabinetNames;

            public List<string> CabinetNames
            {
                get { return cabinetNames; }
                set { cabinetNames = value; }
            }
            DBInfo dbInfo;

            public DBInfo DbInfo
            {
                get { return dbInfo; }
                set { dbInfo = value; }
            }
            CoefBaseDealer.EdgeCoeValueRGB edgeRGB;

            public CoefBaseDealer.EdgeCoeValueRGB EdgeRGB
            {
                get { return edgeRGB; }
                set { edgeRGB = value; }
            }
        }

        /// <summary>
        /// One loaded database, kept in the Tag of its list item (FormMain.4 reads it back with
        /// "as" and starts from null, so it is a class). A new DBInfo has null collections and
        /// DateTime.MinValue for LastCorrectTime.
        /// </summary>
        public class DBInfo
        {
            public string DBName;
            public DateTime LastCorrectTime;
            /// <summary>
            /// row and col are plain ints with no check against each other or against the number of
            /// entries in cabinetsVSPath.
            /// </summary>
            public int row;
            public int col;
            public string DBType;
            public string path;
            public IsFull isFull;
            public List<string> subFilePath;
            public Dictionary<string, string> cabinetsVSPath;
            /// <summary>
            /// 报告结构体
            /// </summary>
            public ReportInfo report;
            /// <summary>
            /// 是按箱体校正
            /// </summary>
            public bool isByCabinet;
            /// <summary>
            /// 箱体数据是否可以编辑标志位
            /// </summary>
            public bool isOriginal;
            /// <summary>
            /// 是否存在配置文件
            /// </summary>
            public bool isHasProject;
        }

        /// <summary>
        /// A value type: if it is stored in a List and a field of a retrieved copy is changed, the
        /// stored element stays unchanged until it is reassigned. A default SearchInfo has null
        /// strings, zero counts and DateTime.MinValue.
        /// </summary>
        public struct SearchInfo
        {
            /// <summary>
            /// 箱体名称
            /// </summary>
            public string CabinetName;
            /// <summary>
            /// 数据库名称
            /// </summary>
            public string DBName;
            /// <summary>
            /// 列数
            /// </summary>
            public int Col;
            /// <summary>
            /// 行数
            /// </summary>
            public int Row;
            /// <summary>
            /// 数据库的lastcorrecttime
            /// </summary>
            public DateTime LastCorrectTime;
            public int dBInfonum;
        }

        /// <summary>
        /// Carries an export target string, a database, an int Number and a cabinet name; Number
        /// starts at zero and the others null.
        /// </summary>
        public class ExportObj
        {
            string target;

            public string Target
            {
                get { return target; }
                set { target = value; }
            }
            DBInfo dbinfo;

            public DBInfo Dbinfo
            {
                get { return dbinfo; }
                set { dbinfo = value; }
            }
            int number;

            public int Number
            {
                get { return number; }
                set { number = value; }
            }
            string cabinetName;

            public string CabinetName
            {
                get { return cabinetName; }
                set { cabinetName = value; }
            }
        }

        /// <summary>
        /// Pairs a cabinet name with a database path; both start null.
        /// </summary>
        public class EdgeSaveOneObj
        {
            string cabinetName;

            public string CabinetName
            {
                get { return cabinetName; }
                set { cabinetName = value; }
            }
            string databasePath;

            public string DatabasePath
            {
                get { return databasePath; }
                set { databasePath = value; }
            }
        }
    }
}
