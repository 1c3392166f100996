/*
 * Sets up the merge of two source projects into a new project from the form's inputs, plus a few
 * unrelated form handlers. The click handler checks every input, reads the single .NCPro file in
 * each source folder, and gives one source the target role and the other the original role on a
 * reused combiner, based on the radio buttons. It then builds the output folder and project file
 * from the target project, subscribes the four combiner handlers and starts the merge. The
 * completion, exit and failure handlers each detach those handlers and close the progress text.
 * The log handler appends timestamped lines on the UI thread.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Nova.Cabinet.ProjectManage;


namespace Nova.CabinetDatabaseManager
{
    public partial class FormMain : Form
    {

        #region 界面响应事件

        /// <summary>
        /// 源工程合并按钮功能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_CombineProject_Click(object sender, EventArgs e)
        {
            // The checks run in order and return at the first empty field, so nothing on disk is
            // touched until all five inputs are present.
            if(textBox_SourceFileAPath.Text == "")
            {
                ShowMessage("源工程路径A为空！", str_Tips);
                return;
            }
            if (textBox_SourceFileBPath.Text == "")
            {
                ShowMessage("源工程路径B为空！", str_Tips);
                return;
            }
            if (textBox_CombineProjectPath.Text == "")
            {
                ShowMessage("合并工程路径为空！", str_Tips);
                return;
            }
            if (textBox_ProjectName.Text == "")
            {
                ShowMessage("合并工程名称为空！", str_Tips);
                return;
            }
            // The checked radio button decides which source becomes the target project whose file
            // the merged project is built from.
            if(!radioButton_SourceProjectA.Checked && !radioButton_SourceProjectB.Checked)
            {
                ShowMessage("未选择合并标准！", str_Tips);
                return;
            }
            
            // The combiner is created once and reused on later clicks, so each run overwrites the
            // target and original fields before starting.
            if(combiner==null)
            {
                combiner = new PorjectCombiner();
            }
            
            if (!Directory.Exists(textBox_SourceFileAPath.Text))
            {
                ShowMessage("源工程路径A不存在，请检查源工程路径A是否正确！", str_Tips);
                return;
            }
            DirectoryInfo dyinfo_A = new DirectoryInfo(textBox_SourceFileAPath.Text);
            // GetFiles searches only the folder itself, not subfolders, and exactly one .NCPro
            // file must be found there.
            FileInfo[] Finfo_All_A = dyinfo_A.GetFiles("*.NCPro");
            if (Finfo_All_A.Length == 0)
            {
                ShowMessage("选中工程文件夹内无工程文件(*.NCPro)，请检查源工程路径A是否正确！", str_Tips);
                return;
            }
            else if (Finfo_All_A.Length > 1)
            {
                ShowMessage("选中工程文件夹内含多个工程文件(*.NCPro)，请检查源工程路径A是否正确！", str_Tips);
                return;
            }

            ProjectFile projectFile = new ProjectFile();
            // Only the file name of the first database entry is kept; any further database entries
            // are ignored.
            ProjectInfo project_info = projectFile.OpenProjectFile(Finfo_All_A[0].FullName);

            if (project_info.DataBaseFiles.Length == 0)
            {
                ShowMessage("工程文件A内无数据库路径！", str_Tips);
                return;
            }
            else
            {
                // For example, with A checked, A's folder, project name and database name fill the
                // target fields, and B later fills the original fields.
                if (radioButton_SourceProjectA.Checked)
                {
                    combiner.StrOrgFileTargetPath = textBox_SourceFileAPath.Text;
                    combiner.StrOrgPorjectTargetName = Path.GetFileNameWithoutExtension(Finfo_All_A[0].Name);
                    combiner.StrOrgDBTargetName = Path.GetFileName(project_info.DataBaseFiles[0]);
                }
                else
                {
                    combiner.StrOrgFileOrgPath = textBox_SourceFileAPath.Text;
                    combiner.StrOrgPorjectOrgName = Path.GetFileNameWithoutExtension(Finfo_All_A[0].Name);
                    combiner.StrOrgDBOrgName = Path.GetFileName(project_info.DataBaseFiles[0]);
                }
            }

            if (!Directory.Exists(textBox_SourceFileBPath.Text))
            {
                ShowMessage("源工程路径B不存在，请检查源工程路径B是否正确！", str_Tips);
                return;
            }
            // The variables used for A are reused for B; the B checks mirror the A checks with the
            // roles reversed.
            dyinfo_A = new DirectoryInfo(textBox_SourceFileBPath.Text);
            Finfo_All_A = dyinfo_A.GetFiles("*.NCPro");
            if (Finfo_All_A.Length == 0)
            {
                ShowMessage("选中工程文件夹内无工程文件(*.NCPro)，请检查源工程路径B是否正确！", str_Tips);
                return;
            }
            else if (Finfo_All_A.Length > 1)
            {
                ShowMessage("选中工程文件夹内含多个工程文件(*.NCPro)，请检查源工程路径B是否正确！", str_Tips);
                return;
            }

            projectFile = new ProjectFile();
            project_info = projectFile.OpenProjectFile(Finfo_All_A[0].FullName);

            if (project_info.DataBaseFiles.Length == 0)
            {
                ShowMessage("工程文件B内无数据库路径！", str_Tips);
                return;
            }
            else
            {
                if (radioButton_SourceProjectB.Checked)
                {
                    combiner.StrOrgFileTargetPath = textBox_SourceFileBPath.Text;
                    combiner.StrOrgPorjectTargetName = Path.GetFileNameWithoutExtension(Finfo_All_A[0].Name);
                    combiner.StrOrgDBTargetName = Path.GetFileName(project_info.DataBaseFiles[0]);
                }
                else
                {
                    combiner.StrOrgFileOrgPath = textBox_SourceFileBPath.Text;
                    combiner.StrOrgPorjectOrgName = Path.GetFileNameWithoutExtension(Finfo_All_A[0].Name);
                    combiner.StrOrgDBOrgName = Path.GetFileName(project_info.DataBaseFiles[0]);
                }
            }

            // Paths are joined with "/", so an output folder "D:\Out" and name "P1" give the
            // folder "D:\Out/P1" and the database "D:\Out/P1/P1.db".
            combiner.StrCombineProPath = this.textBox_CombineProjectPath.Text + "/" + this.textBox_ProjectName.Text;
            Directory.CreateDirectory(combiner.StrCombineProPath);
            combiner.StrCombineProName = this.textBox_ProjectName.Text;
            combiner.StrCombineDBPath = combiner.StrCombineProPath + "/" + combiner.StrCombineProName + ".db";

            string str_TargetFilePath = combiner.StrCombineProPath + "/" + combiner.StrCombineProName + ".NCPro";

            //创建工程文件
            projectFile = new ProjectFile();
            // The new project file copies the target project's settings, reopened from its folder
            // and name, and only the database fields are replaced. DataBasePath gets the chosen
            // parent folder, not the new project folder.
            project_info = projectFile.OpenProjectFile(combiner.StrOrgFileTargetPath + "/" + combiner.StrOrgPorjectTargetName + ".NCPro");
            project_info.DataBaseFiles = new string[]
            {
                combiner.StrCombineDBPath
            };
            project_info.DataBasePath = this.textBox_CombineProjectPath.Text;
            project_info.LastDataBaseFile = combiner.StrCombineDBPath;
            projectFile.CreateProjectFile(str_TargetFilePath, project_info);

            //开始合并
            combiner.CambinerProcessMessageEvent -= PorjectCombiner_CambinerProcessMessageEvent;
            combiner.CompleteEvent -= PorjectCombiner_CompleteEvent;
            combiner.ExitEvent -= PorjectCombiner_ExitEvent;
            combiner.ResultMessageEvent -= PorjectCombiner_UpDate;
            // The removals just above mean repeated clicks on the reused combiner still leave
            // exactly one subscription per handler, so each message is handled once.
            combiner.CambinerProcessMessageEvent += PorjectCombiner_CambinerProcessMessageEvent;
            combiner.CompleteEvent += PorjectCombiner_CompleteEvent;
            combiner.ExitEvent += PorjectCombiner_ExitEvent;
            combiner.ResultMessageEvent += PorjectCombiner_UpDate;
            // The progress text is shown before StartCombine so that messages raised during the
            // merge have text to update.
            this.ShowProcessingText("开始合并工程", true);
            combiner.StartCombine();
        }
        
        private void textBox_ProjectName_TextChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// All four handlers are detached so that a stopped run leaves no subscriptions behind for
        /// the next click.
        /// </summary>
        private void PorjectCombiner_ExitEvent(object sender, EventArgs e)
        {
            combiner.CambinerProcessMessageEvent -= PorjectCombiner_CambinerProcessMessageEvent;
            combiner.CompleteEvent -= PorjectCombiner_CompleteEvent;
            combiner.ExitEvent -= PorjectCombiner_ExitEvent;
            combiner.ResultMessageEvent -= PorjectCombiner_UpDate;
            CloseProcessingText();
            ShowMessage("已停止工程合并",str_Tips);
        }

        /// <summary>
        /// Same teardown as the exit handler, followed by a success message.
        /// </summary>
        private void PorjectCombiner_CompleteEvent(object sender, EventArgs e)
        {
            combiner.CambinerProcessMessageEvent -= PorjectCombiner_CambinerProcessMessageEvent;
            combiner.CompleteEvent -= PorjectCombiner_CompleteEvent;
            combiner.ExitEvent -= PorjectCombiner_ExitEvent;
            combiner.ResultMessageEvent -= PorjectCombiner_UpDate;
            CloseProcessingText();
            ShowMessage("合并工程成功！", str_Tips);
        }

        private void PorjectCombiner_CambinerProcessMessageEvent(object sender, ProcessMessageEventArgs Args)
        {
            // A message marked unsuccessful ends the run for the UI: handlers are detached, the
            // progress text closes and the content is shown as an error. Successful messages only
            // update the progress text.
            if (Args.IsSucess == false)
            { 
                combiner.CambinerProcessMessageEvent -= PorjectCombiner_CambinerProcessMessageEvent;
                combiner.CompleteEvent -= PorjectCombiner_CompleteEvent;
                combiner.ExitEvent -= PorjectCombiner_ExitEvent;
                combiner.ResultMessageEvent -= PorjectCombiner_UpDate;
                CloseProcessingText();
                ShowMessage(Args.Content, "错误信息");
            }
            else
            {
                RefreshProcessText(Args.Content);
            }
        }

        private void PorjectCombiner_UpDate(object sender, ResultMessageEventArgs e)
        {
            string msg = e.Content;
            // When called off the UI thread, the append is posted with BeginInvoke and does not
            // wait. The message is captured first, but the timestamp is taken when the delegate
            // runs.
            if (this.InvokeRequired)
            {
                MethodInvoker invoker = delegate
                {
                    // Each entry adds a new line holding the message, four spaces and a
                    // "yyyy-MM-dd HH:mm:ss" timestamp. The whole text is rebuilt on every append.
                    richTextBox_Log.Text = richTextBox_Log.Text + Environment.NewLine + msg + "    " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                };
                this.BeginInvoke(invoker);
            }
            else
            {
                richTextBox_Log.Text = richTextBox_Log.Text + Environment.NewLine + msg + "    " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            }
        }

        #endregion

        private void uC_CabinetAvgCoef_Load(object sender, EventArgs e)
        {

        }

        private void Button_ClearLog_Click(object sender, EventArgs e)
        {
            richTextBox_Log.Text = "";
        }

        private void crystalButton_BlueRatiodvanceSetting_Click(object sender, EventArgs e)
        {
            // The dialog is created once, and the stored ratios are passed in only at creation.
            // Later openings reuse the same dialog with whatever values it holds.
            if (frmBLueAmendment == null)
            {
                frmBLueAmendment = new frmBLueAmendment();
                frmBLueAmendment._blueCx = _blueXyCxRatio;
                frmBLueAmendment._blueCy = _blueXyCyRatio;

            }
            // Removing the handler before adding it keeps a single subscription however many times
            // the dialog is opened.
            frmBLueAmendment.setTextValueEvent -= SetTextValueEvent;
            frmBLueAmendment.setTextValueEvent += SetTextValueEvent;
            frmBLueAmendment.ShowDialog(this);

        }



        /// <summary>
        /// Callback from the dialog: the first value is stored as the Cx ratio and the second as
        /// Cy, matching the fields seeded at creation. Both flags take the checkbox state at the
        /// time of the callback.
        /// </summary>
        private void SetTextValueEvent(float _arg1, float _arg2)
        {
            bool _isBlueXyChange = checkBox_isChangeBlueXy.Checked;
            _isStartBlueFunction = checkBox_isChangeBlueXy.Checked;//开启蓝光矫正校正
            _blueIsXyChange = _isBlueXyChange;//由界面设置开启蓝光矫正补偿
            _blueXyCxRatio = _arg1;
            _blueXyCyRatio = _arg2;
        }


        /// <summary>
        /// A typed character is dropped if it matches any entry in UnormalChars; setting Handled
        /// stops the text box from receiving it.
        /// </summary>
        private void txtTargetName_KeyPress(object sender, KeyPressEventArgs e)
        {
            for (int i = 0; i < UnormalChars.Length; i++)
            {
                if (e.KeyChar == UnormalChars[i])
                {
                    e.Handled = true;
                    break;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, and the base Form
            // cleanup always runs after.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


    }
}
