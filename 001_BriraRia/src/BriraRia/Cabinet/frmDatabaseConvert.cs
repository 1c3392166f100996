/*
 * A modal dialog that converts an Access database into a new .mdb file chosen by the user. The
 * constructor receives the source path and password, the table list and the file to copy. The
 * browse button sets the target path. OK copies the old file onto the target, then runs
 * AccessConvert for the listed tables. After that it adds ID primary keys and merges in any Config
 * rows the target lacks. On Load, the control texts and message strings are replaced from the
 * language resource file.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Nova.Database;
using Nova.NVControl;
using Nova.Correct.Log;
using Nova.Windows.Forms;

namespace BriraRia.Cabinet
{
    public partial class frmDatabaseConvert : System.Windows.Forms.Form
    {
        #region Filed

        /// <summary>
        /// Password used to open the converted file for adding primary keys and merging Config;
        /// ConvertAccess uses _passWord1 and _passWord2 instead.
        /// </summary>
        private const string CoefDatabasePassword = "<coef-database-password>";

        /// <summary>
        /// Source database, read by ConvertAccess and by the Config merge query.
        /// </summary>
        private string _accessPath1;

        /// <summary>
        /// Target path, set by the browse button or NewAccessPath; the copy in OK overwrites
        /// whatever file is there.
        /// </summary>
        private string _accessPath2;

        private string _passWord1;

        /// <summary>
        /// Starts equal to _passWord1, so the target is treated as having the same password as the
        /// source.
        /// </summary>
        private string _passWord2;

        /// <summary>
        /// File copied onto the target before conversion, giving ConvertAccess an existing file to
        /// write into.
        /// </summary>
        private string _accessOldPath;

        /// <summary>
        /// Tables passed to ConvertAccess; each table name also receives an ID primary key after
        /// conversion.
        /// </summary>
        private List<AccessTable> _list;

        /// <summary>
        /// Message texts keyed by lower-cased field names; null until Load reads the resource file.
        /// </summary>
        private Hashtable _infoTable;

        #endregion

        #region Function

        public string NewAccessPath
        {
            get { return _accessPath2; }
            set { _accessPath2 = value; }
        }

        public frmDatabaseConvert(string accessPath1, string passWord1, List<AccessTable> list, string accessOldPath)
        {
            InitializeComponent();
            _accessPath1 = accessPath1;
            _passWord1 = passWord1;
            _passWord2 = passWord1;
            _list = list;
            _accessOldPath = accessOldPath;
        }

        private string str_SavePath = "保存地址";
        /// <summary>
        /// Appends .mdb when the chosen name lacks that extension, so "backup" becomes
        /// "backup.mdb". Cancelling clears the text box but leaves _accessPath2 as it was, and OK
        /// then stops at its empty-path check.
        /// </summary>
        private void vistaButton_SelectSavePath_Click(object sender, EventArgs e)
        {
            this.saveFileDialog.Filter = "(*.mdb)|*.mdb";
            this.saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            this.saveFileDialog.Title = str_SavePath;
            if (this.saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.txtSavePath.Text = this.saveFileDialog.FileName;
                if (Path.GetExtension(this.txtSavePath.Text) != ".mdb")
                {
                    this.txtSavePath.Text += ".mdb";
                }
                this._accessPath2 = this.txtSavePath.Text;
            }
            else
            {
                this.txtSavePath.Text = "";
            }
        }

        private string str_CopyFail = "复制文件失败！";
        private string str_ConvertSuccess = "转换成功!";
        private string str_ConvertFail = "转换失败!";
        private string str_Title = "提示";
        private string str_PathNotEmpty = "路径不能为空！";
        private void vistaButton_ok_Click(object sender, EventArgs e)
        {
            // The text box is read-only, so it is empty until a path has been picked with the
            // browse button.
            if (string.IsNullOrEmpty(this.txtSavePath.Text))
            {
                CustomMessageBox.ShowTopMostCustomMessageBox(this, str_PathNotEmpty, str_Title, MessageBoxButtons.OK, MessageBoxIconType.Exclamation);
                return;
            }
            try            
             {
                // The true argument allows an existing file at the target to be replaced. Any
                // failure is logged and the conversion does not run.
                File.Copy(_accessOldPath, _accessPath2, true);
                 
            }
            catch (Exception exception)
            {
                ErrMessageWrite.OutputErrorString(AppDomain.CurrentDomain.FriendlyName.ToString() + " 复制文件 " + exception.Message);
                CustomMessageBox.ShowTopMostCustomMessageBox(this, str_CopyFail, str_Title, MessageBoxButtons.OK, MessageBoxIconType.Exclamation);
                return;
            }
          
            
            AccessConvert accessConvert = new AccessConvert();
            if (accessConvert.ConvertAccess(this._accessPath1, this._accessPath2,this._passWord1,this._passWord2, _list))
            {
                 // Four fixed cabinet tables plus each listed table are keyed on "ID". The
                 // ContainsKey guard skips repeats, because Dictionary.Add throws on a duplicate
                 // key.
                 Dictionary<string, string> conditioin=new Dictionary<string, string>();
                 conditioin.Add("CabinetNMSE","ID");
                conditioin.Add("CabinetReCorrectState","ID");
                conditioin.Add("CabinetArea","ID");
                conditioin.Add("CabinetAskew","ID");
                for (int i = 0; i < _list.Count; i++)
                {
                    if (!conditioin.ContainsKey(_list[i].TableName))
                    {
                        conditioin.Add(_list[i].TableName, "ID");
                    }
                }
                 accessConvert.CreatePrimaryKey(conditioin, this._accessPath2, CoefDatabasePassword);
                CabinetScreenAccessor dataAccessor = new CabinetScreenAccessor();
                long lngPageOffset = 0;
                long lngPageMaximum = 0;
                AccessDatabaseType accessDatabaseType = AccessDatabaseType.OffLine;
                string strErrMsg = "";
                // The error text and page values returned by LoadDatabase are not checked here.
                dataAccessor.LoadDatabase(this._accessPath2, CoefDatabasePassword, out strErrMsg, out lngPageOffset, out lngPageMaximum, out accessDatabaseType);
                // A cross-database query copies source Config rows whose configname is missing
                // from the target, so settings already in the target are kept.
                dataAccessor.ExecuteSql(string.Format("insert into [;database={0};PWD={1}].Config select * from Config where configname not in (select configname from [;database={0};PWD={1}].Config)", _accessPath1, _passWord1));
                dataAccessor.CloseDatabase();

                CustomMessageBox.ShowTopMostCustomMessageBox(this, str_ConvertSuccess ,str_Title , MessageBoxButtons.OK, MessageBoxIconType.Exclamation);
            }
            else
            {
                CustomMessageBox.ShowTopMostCustomMessageBox(this, str_ConvertFail, str_Title, MessageBoxButtons.OK, MessageBoxIconType.Exclamation);
                return;
            }
            // Reached only after a successful conversion, so the caller sees OK only when the new
            // file is complete.
            this.DialogResult = DialogResult.OK;
        }

        private void vistaButton_cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void UpdateMessageString(Hashtable _infoTable)
        {
            // Each lookup uses the field name in lower case, e.g. "str_Title" is looked up as
            // "str_title". A missing key keeps the default text, and a value that is not a string
            // sets the field to null.
            if (_infoTable != null && _infoTable.Contains("str_SavePath".ToLower()))
            {
                this.str_SavePath = (_infoTable["str_SavePath".ToLower()] as string);
            }
            if (_infoTable != null && _infoTable.Contains("str_CopyFail".ToLower()))
            {
                this.str_CopyFail = (_infoTable["str_CopyFail".ToLower()] as string);
            }
            if (_infoTable != null && _infoTable.Contains("str_ConvertSuccess".ToLower()))
            {
                this.str_ConvertSuccess = (_infoTable["str_ConvertSuccess".ToLower()] as string);
            }
            if (_infoTable != null && _infoTable.Contains("str_ConvertFail".ToLower()))
            {
                this.str_ConvertFail = (_infoTable["str_ConvertFail".ToLower()] as string);
            }
            if (_infoTable != null && _infoTable.Contains("str_Title".ToLower()))
            {
                this.str_Title = (_infoTable["str_Title".ToLower()] as string);
            }
            if (_infoTable != null && _infoTable.Contains("str_PathNotEmpty".ToLower()))
            {
                this.str_PathNotEmpty = (_infoTable["str_PathNotEmpty".ToLower()] as string);
            }
        }
        /// <summary>
        /// Loads the window's texts and messages from the language file.
        /// </summary>
        private void frmDatabaseConvert_Load(object sender, EventArgs e)
        {
            // Control texts are updated first; then the message strings used by the click handlers
            // are read and applied.
            Nova.Resource.Language.MultiLanguageUtils.UpdateLanguage(Form_Main.LangResFile, this);
            Nova.Resource.Language.MultiLanguageUtils.ReadLanguageResource(Form_Main.LangResFile, "frmDatabaseConvert_String", out _infoTable);
            UpdateMessageString(_infoTable);
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private IContainer components = null;

        private CrystalButton vistaButton_ok;

        private CrystalButton vistaButton_cancel;

        private Label lblSavePath;

        private TextBox txtSavePath;

        private CrystalButton vistaButton_SelectSavePath;

        private SaveFileDialog saveFileDialog;

        /// <summary>
        /// Designer layout. The OK, cancel and browse buttons are anchored bottom-right, and Load
        /// handles the language update.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDatabaseConvert));
            this.vistaButton_ok = new Nova.NVControl.CrystalButton();
            this.vistaButton_cancel = new Nova.NVControl.CrystalButton();
            this.lblSavePath = new System.Windows.Forms.Label();
            this.txtSavePath = new System.Windows.Forms.TextBox();
            this.vistaButton_SelectSavePath = new Nova.NVControl.CrystalButton();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.SuspendLayout();
            //
            // vistaButton_ok
            //
            this.vistaButton_ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.vistaButton_ok.BackColor = System.Drawing.Color.DodgerBlue;
            this.vistaButton_ok.BottonActivatedColor = System.Drawing.Color.RoyalBlue;
            this.vistaButton_ok.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.vistaButton_ok.ButtonClickColor = System.Drawing.Color.LightSkyBlue;
            this.vistaButton_ok.ButtonCornorRadius = 3;
            this.vistaButton_ok.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.vistaButton_ok.ButtonSelectedColor = System.Drawing.Color.LightSkyBlue;
            this.vistaButton_ok.ForeColor = System.Drawing.Color.MidnightBlue;
            this.vistaButton_ok.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.vistaButton_ok.IsButtonFoucs = false;
            this.vistaButton_ok.Location = new System.Drawing.Point(318, 62);
            this.vistaButton_ok.Name = "vistaButton_ok";
            this.vistaButton_ok.Size = new System.Drawing.Size(65, 32);
            this.vistaButton_ok.TabIndex = 231;
            this.vistaButton_ok.Text = "确定";
            this.vistaButton_ok.UseVisualStyleBackColor = false;
            this.vistaButton_ok.Click += new System.EventHandler(this.vistaButton_ok_Click);
            //
            // vistaButton_cancel
            //
            this.vistaButton_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.vistaButton_cancel.BackColor = System.Drawing.Color.DodgerBlue;
            this.vistaButton_cancel.BottonActivatedColor = System.Drawing.Color.RoyalBlue;
            this.vistaButton_cancel.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.vistaButton_cancel.ButtonClickColor = System.Drawing.Color.LightSkyBlue;
            this.vistaButton_cancel.ButtonCornorRadius = 3;
            this.vistaButton_cancel.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.vistaButton_cancel.ButtonSelectedColor = System.Drawing.Color.LightSkyBlue;
            this.vistaButton_cancel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.vistaButton_cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.vistaButton_cancel.IsButtonFoucs = false;
            this.vistaButton_cancel.Location = new System.Drawing.Point(394, 62);
            this.vistaButton_cancel.Name = "vistaButton_cancel";
            this.vistaButton_cancel.Size = new System.Drawing.Size(65, 32);
            this.vistaButton_cancel.TabIndex = 230;
            this.vistaButton_cancel.Text = "取消";
            this.vistaButton_cancel.UseVisualStyleBackColor = false;
            this.vistaButton_cancel.Click += new System.EventHandler(this.vistaButton_cancel_Click);
            //
            // lblSavePath
            //
            this.lblSavePath.AutoSize = true;
            this.lblSavePath.Location = new System.Drawing.Point(12, 30);
            this.lblSavePath.Name = "lblSavePath";
            this.lblSavePath.Size = new System.Drawing.Size(65, 12);
            this.lblSavePath.TabIndex = 232;
            this.lblSavePath.Text = "保存路径：";
            //
            // txtSavePath
            //
            this.txtSavePath.Location = new System.Drawing.Point(105, 24);
            this.txtSavePath.Name = "txtSavePath";
            this.txtSavePath.ReadOnly = true;
            this.txtSavePath.Size = new System.Drawing.Size(283, 21);
            this.txtSavePath.TabIndex = 233;
            //
            // vistaButton_SelectSavePath
            //
            this.vistaButton_SelectSavePath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.vistaButton_SelectSavePath.BackColor = System.Drawing.Color.DodgerBlue;
            this.vistaButton_SelectSavePath.BottonActivatedColor = System.Drawing.Color.RoyalBlue;
            this.vistaButton_SelectSavePath.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.vistaButton_SelectSavePath.ButtonClickColor = System.Drawing.Color.LightSkyBlue;
            this.vistaButton_SelectSavePath.ButtonCornorRadius = 3;
            this.vistaButton_SelectSavePath.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.vistaButton_SelectSavePath.ButtonSelectedColor = System.Drawing.Color.LightSkyBlue;
            this.vistaButton_SelectSavePath.ForeColor = System.Drawing.Color.MidnightBlue;
            this.vistaButton_SelectSavePath.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.vistaButton_SelectSavePath.IsButtonFoucs = false;
            this.vistaButton_SelectSavePath.Location = new System.Drawing.Point(394, 16);
            this.vistaButton_SelectSavePath.Name = "vistaButton_SelectSavePath";
            this.vistaButton_SelectSavePath.Size = new System.Drawing.Size(65, 32);
            this.vistaButton_SelectSavePath.TabIndex = 232;
            this.vistaButton_SelectSavePath.Text = "...";
            this.vistaButton_SelectSavePath.UseVisualStyleBackColor = false;
            this.vistaButton_SelectSavePath.Click += new System.EventHandler(this.vistaButton_SelectSavePath_Click);
            //
            // frmDatabaseConvert
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(471, 104);
            this.Controls.Add(this.vistaButton_SelectSavePath);
            this.Controls.Add(this.txtSavePath);
            this.Controls.Add(this.lblSavePath);
            this.Controls.Add(this.vistaButton_ok);
            this.Controls.Add(this.vistaButton_cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDatabaseConvert";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "数据库转换";
            this.Load += new System.EventHandler(this.frmDatabaseConvert_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
