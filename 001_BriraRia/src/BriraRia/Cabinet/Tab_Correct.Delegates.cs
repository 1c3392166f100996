/*
 * Declares the delegate signatures that the Tab_Correct user control can wrap its methods in, and
 * two static fields shared by every instance: an info table that starts as null and a dialog title
 * string. It also defines the event arguments that carry the result of a coefficient upload.
 * Nothing here runs by itself; these types only fix the shape of callbacks and payloads.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Nova.Control.ColorGamut;
using Nova.Correct.AuthorManage;
using Nova.Correct.BarcodeManage;
using Nova.Correct.RedThermometricInstrumentManage;
using Nova.Correct.SingleColorHandle;
using Nova.Database;
using Nova.Diagnostics;
using Nova.LCT.CorrectionProtocol;
using Nova.Windows.Forms;

using Nova.LCT.GigabitSystem.DataClass;
using Nova.Correct.AutoEquipmentMoudle;
using Nova.Correct.QuickViewCorrect.CommunicationFile;

namespace BriraRia.Cabinet
{
	public partial class Tab_Correct : System.Windows.Forms.UserControl {
        #region TabCorrect界面信息处理
        /// <summary>
        /// 定义界面所有的信息（包括错误提示，警告信息等）
        /// </summary>
        private static Hashtable _infoTable = null;
		/// <summary>
		/// 界面上显示的标题信息
		/// </summary>
		private static string str_TitleInfo = "提示";



		private delegate void ShowDialogMessageDel(string strMsg, string strTitle);


		private delegate void NoParasDelegate();
        /// <summary>
        /// Public, unlike the other delegates here, so code outside the control can pass a callback
        /// that receives a success flag.
        /// </summary>
        public delegate void NoParasDelegateEx(bool isSuccess);

		/// <summary>
		/// 检查完成后执行的方法
		/// </summary>
		private delegate void CheckOkOverDel();

		/// <summary>
		/// 自动校正时中断时执行的方法
		/// </summary>
		/// <param name="stopReason">中断的原因</param>
		private delegate void StopFulAutoCorrectDel(string stopReason);

		/// <summary>
		/// 设置工具条栏的方法
		/// </summary>
		/// <param name="strInfo">要显示的信息</param>
		private delegate void SettoolStripStatusInfoDel(string strInfo);

		private delegate void StartCorrectFromBarcodeDEL();

		
		/// <summary>
		/// Same parameter list as an event handler taking a sender and ComDataReceivedAgrs.
		/// </summary>
		private delegate void DataReceivedEventDel(object sender, ComDataReceivedAgrs e);
		

        private delegate void RefreshPubliStateDel();
        /// <summary>
        /// 关闭数据库的时执行的方法
        /// </summary>
        private delegate void CloseDataBaseDel();


		
		private delegate void RefreshProcessTextDelegate(string processText, bool isShowCancelButton);


		
		private delegate void ManualInputMeasLvCxCy();
        #endregion
    }


    public class RecordCoefsUpLoadCompletedEventArgs : EventArgs
    {
        Nova.LCT.CorrectionProtocol.NetFreamResults _res; //上传是否成功

        /// <summary>
        /// Has a setter, so the stored result can be replaced after the arguments are created.
        /// </summary>
        public Nova.LCT.CorrectionProtocol.NetFreamResults Res {
			get { return this._res; }
			set { this._res = value; }
		}

        /// <summary>
        /// Stores the given result as is, with no checks.
        /// </summary>
        public RecordCoefsUpLoadCompletedEventArgs(Nova.LCT.CorrectionProtocol.NetFreamResults Result)
        {
            this._res = Result;
        }

    }
}
