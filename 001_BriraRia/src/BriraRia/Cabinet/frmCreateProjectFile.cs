/*
 * Creates a new correction project: a folder named after the entered project name under the
 * default path, with a project file inside it that is then opened. The default path comes from
 * Form_Main.SysData on load and is shown in label_DefaultPath, and that label text is the value OK
 * actually uses. OK checks the name, creates the folder, builds the file path, and asks
 * Form_Main.ProjectFile to create and then open the file. It then exposes the final path through
 * StrProjectFileName.
 */
using System;
using System.IO;
using System.Collections;
using System.Windows.Forms;
using Nova.Windows.Forms;
using Nova.Correct.Log;
using Nova.Resource.Language;
using Nova.Cabinet.ProjectManage;

namespace BriraRia.Cabinet
{
    /// <summary>
    /// 创建项目文件
    /// </summary>
    public partial class frmCreateProjectFile : Form
    {
        private Hashtable _infoTable;
        /// <summary>
        /// 项目文件路径
        /// </summary>
        private string _strProjectFileName;
        private string str_Titile = "提示";
        private string str_CreateProjectFail = "创建项目文件失败！";
        private string str_ProjectNameNotEmpty = "项目文件不能为空！";
        private string str_NewProjcet = "新建校正项目";
        /// <summary>
        /// 构造函数
        /// </summary>
        public frmCreateProjectFile()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 项目文件路径
        /// </summary>
        public string StrProjectFileName
        {
            get { return _strProjectFileName; }
            set { _strProjectFileName = value; }
        }
        
        /// <summary>
        /// 刷新语言
        /// </summary>
        /// <param name="hashTable"></param>
        private void RefreshText(Hashtable hashTable)
        {            
            if (hashTable != null && hashTable.Contains("str_Titile".ToLower()))
            {
                str_Titile = (string)hashTable["str_Titile".ToLower()];
            }
            if (hashTable != null && hashTable.Contains("str_CreateProjectFail".ToLower()))
            {
                str_CreateProjectFail = (string)hashTable["str_CreateProjectFail".ToLower()];
            }
            if (hashTable != null && hashTable.Contains("str_ProjectNameNotEmpty".ToLower()))
            {
                str_ProjectNameNotEmpty = (string)hashTable["str_ProjectNameNotEmpty".ToLower()];
            }
            if (hashTable != null && hashTable.Contains("str_NewProjcet".ToLower()))
            {
                str_NewProjcet = (string)hashTable["str_NewProjcet".ToLower()];
            }
        }

        /// <summary>
        /// The chosen folder is saved to the configuration as soon as it is picked, so it stays the
        /// default even if this dialog is later cancelled.
        /// </summary>
        private void linkLabel_ModifyDefaultPath_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (this.folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                Form_Main.SysData.StrDefaultPath = this.folderBrowserDialog.SelectedPath;
                this.label_DefaultPath.Text = Form_Main.SysData.StrDefaultPath;
                Form_Main.ConfigDataAccessor.SaveInfo(Form_Main.SysData);
            }
        }
        
        private void btn_OK_Click(object sender, EventArgs e)
        {
            // A name made only of spaces counts as empty, and the dialog stays open after the
            // warning.
            if (string.IsNullOrEmpty(this.textBox_ProjectName.Text.Trim()))
            {
                CustomMessageBox.ShowTopMostCustomMessageBox(this, this.str_ProjectNameNotEmpty, this.str_Titile, MessageBoxButtons.OK, MessageBoxIconType.Attention);
                return;
            }
            string strFileName;
            try
            {
                // For a default path D:\Proj and the name A, the project folder is D:\Proj\A. An
                // existing folder is reused rather than treated as an error.
                strFileName = Path.Combine(this.label_DefaultPath.Text.Trim(), this.textBox_ProjectName.Text.Trim());
                //文件不存在，创建文件夹
                if (!Directory.Exists(strFileName))
                {
                    Directory.CreateDirectory(strFileName);
                } 
            }
            catch (Exception ex)
            {
                // Only the stack trace is logged, not the exception message, and the dialog stays
                // open.
                ErrMessageWrite.OutputTraceString("创建项目文件时异常，异常信息：" + ex.StackTrace);
                CustomMessageBox.ShowTopMostCustomMessageBox(this, this.str_CreateProjectFail, this.str_Titile, MessageBoxButtons.OK, MessageBoxIconType.Attention);
                return;
            }
            
            //2.保存项目文件
            string strProjectFile = Path.Combine(strFileName, textBox_ProjectName.Text.Trim() + ".NCPro");            
            // In the example above the candidate is D:\Proj\A\A.NCPro.
            // ProjectFileManage.GetProjectFile turns it into the name that is combined with the
            // project folder again.
            strProjectFile = Path.Combine(strFileName, ProjectFileManage.GetProjectFile(strProjectFile));
            ProjectInfo projectInfo = new ProjectInfo();
            // DataBasePath is the parent default path, not the new project folder, and the project
            // starts with no database files.
            projectInfo.DataBasePath = this.label_DefaultPath.Text.Trim();
            projectInfo.DataBaseFiles = new string[0];
            //调用创建项目文件接口
            OperationResult result = Form_Main.ProjectFile.CreateProjectFile(strProjectFile, projectInfo);
            // On failure the created folder is left in place and the dialog stays open, so the
            // user can retry or cancel.
            if (OperationResult.LE_SYSTEM_COMMON_ERROR_SUCCESS != result)
            {
                ErrMessageWrite.OutputTraceString("创建项目文件失败，失败信息：" + result.ToString());
                CustomMessageBox.ShowTopMostCustomMessageBox(this, this.str_CreateProjectFail, this.str_Titile, MessageBoxButtons.OK, MessageBoxIconType.Attention);
                return;
            }
            //打开项目文件
            _strProjectFileName = strProjectFile;
            // The path is assigned only after creation succeeds, so callers should read
            // StrProjectFileName only when the dialog returns OK.
            Form_Main.ProjectFile.OpenProjectFile(_strProjectFileName);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Loads the window's texts and messages from the language file.
        /// </summary>
        private void frmCreateDB_Load(object sender, EventArgs e)
        {
            Nova.Resource.Language.MultiLanguageUtils.UpdateLanguage(Form_Main.LangResFile, this);
            Nova.Resource.Language.MultiLanguageUtils.ReadLanguageResource(Form_Main.LangResFile, "frmCreateProjectFile_String", out _infoTable);
            RefreshText(_infoTable);
            // This replaces the designer's placeholder path, so the label and OK both start from
            // the configured default.
            this.label_DefaultPath.Text = Form_Main.SysData.StrDefaultPath;
        }
    }
}
