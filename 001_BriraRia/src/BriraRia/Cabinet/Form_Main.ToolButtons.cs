/*
 * Holds the main form's toolbar handlers. Some buttons start an external helper program from a
 * subfolder of the startup path, passing the current language, but only when no process of that
 * name is already running. Other buttons only switch the visible tab. Static StartCorrect and
 * StopCorrect reset and drive the shared correction timer and its status-bar text. Lens status
 * events from the camera are moved onto the UI thread and show at most one dialog at a time,
 * guarded by the _isShowAvChangeMessage flag.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Nova.Correct;
using Nova.Correct.AutoEquipmentMoudle;
using Nova.Correct.CameraInterface;
using Nova.Correct.ComputeCommon;
using Nova.Correct.Log;
using Nova.Correct.SingleColorHandle;
using Nova.Windows.Forms;
using Nova.Resource.Language;
using Nova.LCT.GigabitSystem.DataClass;

namespace BriraRia.Cabinet
{
    public partial class Form_Main : Form
    {
        /// <summary>
        /// Matches ShowDialogMessage's signature so that method can re-invoke itself through
        /// Control.Invoke.
        /// </summary>
        public delegate void ShowDialogMessageDel(string strMsg, string strTitle);

        private void childButton_CabinetToCabinet_Click(object sender, EventArgs e)
        {
            string exe = Path.Combine(Application.StartupPath, ("CabinetToCabinet\\Nova.CabinetToCabinet.exe"));
            // For a SysData.language value X, the argument becomes a space followed by "-X" in
            // quotes.
            string arg = " \"-" + SysData.language + "\"";

            // Running is judged by process name, so any process with that name blocks the launch,
            // including one started elsewhere.
            Process[] running = Process.GetProcessesByName("Nova.CabinetToCabinet");

            if (running.Length != 0)
            {
                return;
            }

            System.Diagnostics.Process newProcess = new System.Diagnostics.Process();
            ProcessStartInfo psinfo = new ProcessStartInfo();
            psinfo.FileName = exe;
            psinfo.UseShellExecute = false;
            psinfo.Arguments = arg;
            //以下设置输出和输入为false ,则开始的弹窗不在进程内弹出
            psinfo.RedirectStandardInput = false;
            psinfo.RedirectStandardOutput = false;
            psinfo.CreateNoWindow = true;
            newProcess.StartInfo = psinfo;
            // A failed Start, for example because the exe is missing, is swallowed and the click
            // does nothing visible.
            try
            {
                newProcess.Start(); //启动进程
            }
            catch
            {
            }
            finally
            {
                // Close frees only this Process object's resources; the started program keeps
                // running.
                if (newProcess != null)
                    newProcess.Close();
            }
        }

        private void childButton_TargetView_Click(object sender, EventArgs e)
        {
            SetTabsVisible(UserControlTabType.TargetView);
        }

        private void childButton_CabinetToScreen_Click(object sender, EventArgs e)
        {
            string exe = Path.Combine(Application.StartupPath, ("CabinetToScreen\\CabinetToScreen.exe"));
            // Here an "-s" switch comes before the same quoted language argument used by the other
            // launcher.
            string arg = "-s  \"-" + SysData.language + "\"";

            Process[] running = Process.GetProcessesByName("CabinetToScreen");

            if (running.Length != 0)
            {
                return;
            }

            System.Diagnostics.Process newProcess = new System.Diagnostics.Process();
            ProcessStartInfo psinfo = new ProcessStartInfo();
            psinfo.FileName = exe;
            psinfo.UseShellExecute = false;
            psinfo.Arguments = arg;
            //以下设置输出和输入为false ,则开始的弹窗不在进程内弹出
            psinfo.RedirectStandardInput = false;
            psinfo.RedirectStandardOutput = false;
            psinfo.CreateNoWindow = true;
            newProcess.StartInfo = psinfo;
            try
            {
                newProcess.Start(); //启动进程
            }
            catch
            {
            }
            finally
            {
                if (newProcess != null)
                    newProcess.Close();
            }
        }

        private void childButton_koKR_Click(object sender, EventArgs e)
        {
            // Reuses the culture menu handler, passing this button as the sender.
            newCultureItem_Click(sender, e);
        }

        private void childButton_ModuleCorrect_Click(object sender, EventArgs e)
        {
            SetTabsVisible(UserControlTabType.ModuleCorrect);
        }

        /// <summary>
        /// Resets the elapsed count to zero in both branches. True starts the shared timer. False
        /// leaves the timer as it is and writes the label at once: the prefix from _infoTable
        /// (empty if the table is null or lacks the lowercase key) followed by getTimeString(0).
        /// </summary>
        internal static void StartCorrect(bool p)
        {
            _correctTimeCount = 0U;
            if (p) _timer.Start();
            else
            {
                string str_CorrectTime = string.Empty;
                if (_infoTable != null && _infoTable.Contains("str_NoCorrectCount".ToLower()))
                    str_CorrectTime = _infoTable["str_NoCorrectCount".ToLower()] as string;
                mainform.toolStripStatusLabel_NoCorrect.Text = str_CorrectTime + getTimeString(_correctTimeCount);
            }
        }

        /// <summary>
        /// Stops the timer but keeps _correctTimeCount; only StartCorrect clears it.
        /// </summary>
        internal static void StopCorrect()
        {
            _timer.Stop();
        }

        private void childButton_MeasureTemprature_Click(object sender, EventArgs e)
        {
            SetTabsVisible(UserControlTabType.MeasureTemprature);
        }

        private void childButton_PLC_Click(object sender, EventArgs e)
        {
            SetTabsVisible(UserControlTabType.AutoDevice);
        }

        public void CameraController_LensStatusChangeEvent(object sender, LensStatusChangeEventArgs e)
        {
            // Invoke is synchronous, so the camera's thread waits until this handler finishes on
            // the UI thread.
            if (this.InvokeRequired) this.Invoke(new LensStatusChangeEventHandler(CameraController_LensStatusChangeEvent), sender, e);
            else
            {
                // While a dialog is pending or open, further lens events are dropped.
                if (_isShowAvChangeMessage) return;
                //只有校正完了才可以检测镜头焦距是否变化
                if (ConfigDic == null || !ConfigDic.ContainsKey("IsOver1") || ConfigDic["IsOver1"] != "1") return;
                _isShowAvChangeMessage = true;

                // The dialog is requested from a new thread so this UI-thread handler returns at
                // once; that thread then blocks in Invoke until the dialog is closed.
                new Thread(() => ShowDialogMessage(str_AvChange, str_TitleInfo)).Start();
            }
        }

        private void ShowDialogMessage(string strMsg, string strTitle)
        {
            if (this.InvokeRequired)
                this.Invoke(new ShowDialogMessageDel(ShowDialogMessage), strMsg, strTitle);
            else
            {
                CustomMessageBox.ShowTopMostCustomMessageBox(this, strMsg, strTitle, MessageBoxButtons.OK, MessageBoxIconType.Information);
                // Clearing the flag only after the user dismisses the box lets the next lens
                // change show a new dialog.
                _isShowAvChangeMessage = false;
            }
        }

        public void connectCameraSucesseed()
        {
            // Removing before adding leaves exactly one subscription from this form, even when a
            // reconnect calls this again.
            CameraController.LensStatusChangeEvent -= CameraController_LensStatusChangeEvent;
            CameraController.LensStatusChangeEvent += CameraController_LensStatusChangeEvent;
        }

        private void childButton_TargetModify_Click(object sender, EventArgs e)
        {
            SetTabsVisible(UserControlTabType.ModifyViewResult);
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal, not when called from a
            // finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
