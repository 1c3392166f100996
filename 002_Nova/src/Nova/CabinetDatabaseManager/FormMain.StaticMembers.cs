/*
 * Holds the main form's static state: the labels for query time ranges, the list view groups built
 * from them for combined queries, several delegate types, and the path, database and search-result
 * lists that every FormMain instance shares. Static initializers run in textual order within this
 * file, so the label strings are set before groupTime reads them. Two public fields hold a UI
 * culture name and a language file name.
 */
using System;
using System.Data.Common;
using System.Collections.Generic;
using System.Windows.Forms;
using Nova.Correct.SingleColorHandle;
using Nova.CabinetDatabaseManager.Properties;
using Microsoft.VisualBasic.Devices;

namespace Nova.CabinetDatabaseManager
{
    /// <summary>
    /// 软件的主UI
    /// </summary>
    public partial class FormMain
    {
        #region 查询时间段的字符串
        /// <summary>
        /// Headers for the time-range groups, from one week up to older than one year. groupTime
        /// reads these strings, so they must stay declared above it or its headers would be null.
        /// </summary>
        static string str_OneWeek = "最近1周";
        static string str_TwoWeek = "最近2周";
        static string str_OneMonth = "最近1个月";
        static string str_ThreeMonth = "最近3个月";
        static string str_SixMonth = "最近6个月";
        static string str_OneYear = "最近1年";
        static string str_OneYearEarlier = "一年以前";
        #endregion 

        #region 变量
        private delegate void ShowMessageDELE(string message, string messageType);
        #endregion

        #region 变量定义 : void Delegate
        /// <summary>
        /// Void delegate types matching the form's callbacks. An instance of one can be passed to
        /// Control.Invoke to run that callback on the UI thread.
        /// </summary>
        private delegate void SimulateUpdatepagesDEL();
        private delegate void UpdateEdgeOneDEL();
        private delegate void ShowPromptDEL(List<string> notCabinet);
        private delegate void EdgeUpdateDEL();
        private delegate void GetBrightnessDistributionDEL();
        private delegate void SetPublicParamStateDel(bool isVisible, bool result);


        #endregion

        #region 成员 : static string
        /// <summary>
        /// These lists are static, so every FormMain instance shares them and they keep their
        /// contents until code clears them.
        /// </summary>
        private static List<string> subFilePaths = new List<string>();
        private static List<string> TempList = new List<string>();

        //MDB切换Cabinet的时候
        private static List<string> arraylist = new List<string>();



        //仅用于联合查询的分组
        private static System.Windows.Forms.ListViewGroup[] groupTime = new System.Windows.Forms.ListViewGroup[] {
    new System.Windows.Forms.ListViewGroup("oneweek", str_OneWeek),
            new System.Windows.Forms.ListViewGroup("twoweek", str_TwoWeek),
            new System.Windows.Forms.ListViewGroup("onemonth", str_OneMonth),
            new System.Windows.Forms.ListViewGroup("threemonth", str_ThreeMonth),
            new System.Windows.Forms.ListViewGroup("sixmonth",str_SixMonth),
            new System.Windows.Forms.ListViewGroup("oneyear",str_OneYear),
            new System.Windows.Forms.ListViewGroup("oneyearearlier", str_OneYearEarlier)};
        //仅用于联合查询的分组
        private static System.Windows.Forms.ListViewGroup[] groupType = new System.Windows.Forms.ListViewGroup[] {
    new System.Windows.Forms.ListViewGroup("mdb"),
    new System.Windows.Forms.ListViewGroup("Cabcoef"),       
    new System.Windows.Forms.ListViewGroup("NCPro"),
    new System.Windows.Forms.ListViewGroup("db")
    };



        private static List<CommonDataType.DBInfo> dBInfo = new List<CommonDataType.DBInfo>();

        private static List<CommonDataType.SearchInfo> searchResultOK = new List<CommonDataType.SearchInfo>();

        /// <summary>
        /// Culture name for the UI language, defaulting to Chinese (China). LanFileName starts
        /// empty.
        /// </summary>
        public static string LanType = "zh-CN";
        public static string LanFileName = "";

        #endregion
    }
}
