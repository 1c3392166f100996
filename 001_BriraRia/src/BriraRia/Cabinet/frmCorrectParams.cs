/*
 * Lets the user edit eight correction thresholds that the caller supplies as strings in a
 * dictionary. On load the window applies the language resource, swaps in translated prompt texts
 * through RefreshText, and then fills each textbox from its dictionary key. OK asks whether the
 * database is backed up and then whether to proceed. Only after both confirmations does it write
 * the trimmed textbox texts back under the same keys and close with DialogResult.OK. The
 * dictionary is held by reference, so the caller reads the edited values from the instance it
 * passed in, or from ConfigDic.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Nova.Control;
using Nova.Windows.Forms;

namespace BriraRia.Cabinet
{
    public partial class frmCorrectParams : Form
    {
        /// <summary>
        /// 修正系数文件内容
        /// </summary>
        private Dictionary<string, string> _configDic;
        /// <summary>
        /// 设置
        /// </summary>
        public Dictionary<string, string> ConfigDic
        {
            get { return _configDic; }
            set { _configDic = value; }
        }

        /// <summary>
        /// These are default prompt texts. RefreshText replaces each one when the language table
        /// has the field's lowercased name as a key.
        /// </summary>
        private string str_TitleInfo = "提示";
        private string str_BackupDataBase = "请先备份当前数据库，是否已备份？";
        private string str_ConfirmUpdateConfig = "手动修改阈值，可能会带来校正效果不理想，确认继续吗？";
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="configDic"></param>
        public frmCorrectParams(Dictionary<string, string> configDic)
        {
            InitializeComponent();
            _configDic = configDic;
        }

        /// <summary>
        /// This constructor leaves the dictionary null, so ConfigDic must be set before the form is
        /// shown, because Load reads from it.
        /// </summary>
        public frmCorrectParams()
        {
            InitializeComponent();
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            // Answering No here, or Cancel at the second prompt, keeps the window open and leaves
            // the dictionary unchanged.
            if (CustomMessageBox.ShowTopMostCustomMessageBox(this, str_BackupDataBase, str_TitleInfo, MessageBoxButtons.YesNo, MessageBoxIconType.Ask) == DialogResult.Yes)
            {
                if(CustomMessageBox.ShowTopMostCustomMessageBox(this, str_ConfirmUpdateConfig, str_TitleInfo, MessageBoxButtons.OKCancel, MessageBoxIconType.Ask) == DialogResult.OK)
                {
                    // The text is stored without conversion. Each key matches the one Load reads,
                    // so a value left unedited is saved back as its trimmed text.
                    _configDic["AthresholdMin"] = this.textBox_ModMin.Text.Trim();//模块阈值(下限)
                    _configDic["AthresholdMax"] = this.textBox_ModMax.Text.Trim();//模块阈值(上限)
                    _configDic["BthresholdMin"] = this.textBox_AskewMin.Text.Trim();//摆歪阈值(下限)
                    _configDic["BthresholdMax"] = this.textBox_AskewMax.Text.Trim();//摆歪阈值(上限)
                    _configDic["NMSELower"] = this.textBox_NMSEMin.Text.Trim();//均方差最小值
                    _configDic["NMSEHigh"] = this.textBox_NmseMax.Text.Trim();//均方差最大值
                    _configDic["EdgeMin"] = this.textBox_EdgeMin.Text.Trim();//边缘修正因子最小值
                    _configDic["EdgeMax"] = this.textBox_EdgeMax.Text.Trim();//边缘修正因子最大值
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void RefreshText(Hashtable hashTable)
        {
            // A null table or a missing key keeps the default text, so a partial language file
            // still gives a usable prompt.
            if (hashTable != null && hashTable.Contains("str_TitleInfo".ToLower()))
            {
                this.str_TitleInfo = (string)hashTable["str_TitleInfo".ToLower()];
            }
            if (hashTable != null && hashTable.Contains("str_BackupDataBase".ToLower()))
            {
                this.str_BackupDataBase = (string)hashTable["str_BackupDataBase".ToLower()];
            }
            if (hashTable != null && hashTable.Contains("str_ConfirmUpdateConfig".ToLower()))
            {
                this.str_ConfirmUpdateConfig = (string)hashTable["str_ConfirmUpdateConfig".ToLower()];
            }
        }

        /// <summary>
        /// Loads the window's texts and messages from the language file, and shows the stored
        /// thresholds under the keys that OK writes.
        /// </summary>
        private void frmCorrectParams_Load(object sender, EventArgs e)
        {
            Nova.Resource.Language.MultiLanguageUtils.UpdateLanguage(Form_Main.LangResFile, this);
            System.Collections.Hashtable infoTable;
            Nova.Resource.Language.MultiLanguageUtils.ReadLanguageResource(Form_Main.LangResFile, "frmCorrectParams_String", out infoTable);
            RefreshText(infoTable);
            // All eight keys must already exist in the dictionary, because the indexer throws
            // KeyNotFoundException for a missing one.
            this.textBox_ModMin.Text = _configDic["AthresholdMin"];
            this.textBox_ModMax.Text = _configDic["AthresholdMax"];
            this.textBox_AskewMin.Text = _configDic["BthresholdMin"];
            this.textBox_AskewMax.Text = _configDic["BthresholdMax"];
            this.textBox_NMSEMin.Text = _configDic["NMSELower"];
            this.textBox_NmseMax.Text = _configDic["NMSEHigh"];
            this.textBox_EdgeMin.Text = _configDic["EdgeMin"];
            this.textBox_EdgeMax.Text = _configDic["EdgeMax"];
        }
    }
}
