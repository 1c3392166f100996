/*
 * Collects a name and twelve edge correction factors, one for each of red, green and blue on the
 * top, bottom, left and right edges, either typed in or loaded from an .edge file, and writes them
 * into an EdgeRatioInfo the caller reads back after the dialog returns OK. On Load, the control
 * texts and the message strings are replaced from the language resource file. On confirm, the
 * name, import path, uniqueness against Edgelist and the numeric range are checked in that order.
 * Edgelist must be set before confirm is clicked, because the name check reads its Count.
 * _isButtonClick lets FormClosing tell a button close from a title-bar close, so only the latter
 * asks for confirmation.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using Nova.Correct.Cabinet.EdgeManager;
using Nova.Windows.Forms;

namespace BriraRia.Cabinet
{
    public partial class frmEdgeManage : Form
    {
        /// <summary>
        /// Filled on Load from the "frmEdgeManage_String" section; RefreshText looks up keys as the
        /// lowercased field names.
        /// </summary>
        private Hashtable _infoTable;
        /// <summary>
        /// Set to true by both buttons just before Close, so FormClosing skips the
        /// cancel-confirmation prompt for those closes.
        /// </summary>
        private bool _isButtonClick;

        /// <summary>
        /// Existing entries; used here only to reject a name that is already taken.
        /// </summary>
        private List<EdgeRatioInfo> _edgelist;

        /// <summary>
        /// Default message texts; RefreshText replaces each one whose lowercased field name is
        /// present in the language table.
        /// </summary>
        string str_Titile = "提示";
        string str_ExistEdgeName = "该名称已经存在，请重新输入！";
        string str_CheckTitile = "检测到设置的边缘修正因子不在 0.95-1.05之间，继续设置可能会影响以后箱体的效果，确认要继续设置吗？";
        string str_EdgeOperErr = "请选择正确的边缘修正因子参数文件！";
        string str_NotExistEdgeRatioInfo = "不存在边缘修正因子信息！";
        string str_FirstSelectFile = "请先选择文件！";
        string str_EdgeNameNotEmpty = "名称不能为空，请输入！";
        string str_EdgeFileName = "边缘修正参数文件";
        string str_EdgeRatioDefualtName = "新建边缘修正参数";
        string str_ConfirmCancel = "确认取消当前操作吗？";
        string str_ValueInvalid = "边缘修正因子必须为数字，请重新输入！";

        /// <summary>
        /// Result object; the confirm handler overwrites its fields, so a caller that assigned one
        /// through EdgeRatioInfo gets that same instance filled in.
        /// </summary>
        EdgeRatioInfo _edgeRatioInfo = new EdgeRatioInfo();
        public frmEdgeManage()
        {
            InitializeComponent();
        }
        public EdgeRatioInfo EdgeRatioInfo
        {
            get
            {
                return _edgeRatioInfo;
            }
            set
            {
                _edgeRatioInfo = value;
            }
        }

        public List<EdgeRatioInfo> Edgelist
        {
            get
            {
                return _edgelist;
            }
            set
            {
                _edgelist = value;
            }
        }

        /// <summary>
        /// A later check runs only when every earlier one passed, and each failure returns with the
        /// dialog still open.
        /// </summary>
        private void crystalButton_Add_Click(object sender, EventArgs e)
        {
            //判断名称是否为空
            if (string.IsNullOrEmpty(textBox_EdgeName.Text.Trim()))
            {
                CustomMessageBox.ShowTopMostCustomMessageBox(this, str_EdgeNameNotEmpty, str_Titile, MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return;
            }

            // In import mode the factor boxes were already filled by the import handler, so the
            // same range check and copy below apply to imported values.
            if (this.checkBox_ImportFile.Checked)
            {
                //判断是否导入了文件
                if (string.IsNullOrEmpty(textBox_importFilePath.Text.Trim()))
                {
                    CustomMessageBox.ShowTopMostCustomMessageBox(this, str_FirstSelectFile, str_Titile, MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    return;
                }
            }

            //判断是否已经存在该名称  
            EdgeRatioInfo edgeRatioInfo = GetSelectEdge(_edgelist, textBox_EdgeName.Text.Trim());
            // The name is matched exactly after trimming; the message offers OK and Cancel, but
            // either answer returns without saving.
            if (edgeRatioInfo != null)
            {
                CustomMessageBox.ShowTopMostCustomMessageBox(this, str_ExistEdgeName, str_Titile, MessageBoxButtons.OKCancel, MessageBoxIconType.Error);
                return;
            }

            // CheckValue throws FormatException for a non-numeric box. Example: "abc" shows the
            // invalid-value warning, while "0.9" parses but is below 0.95, so the user is only
            // asked to confirm.
            bool bInRange;
            try
            {
                bInRange = CheckValue(0.95, 1.05);
            }
            catch (FormatException)
            {
                CustomMessageBox.ShowTopMostCustomMessageBox(this, str_ValueInvalid, str_Titile, MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return;
            }
            if (!bInRange)
            {
                if (CustomMessageBox.ShowTopMostCustomMessageBox(this, str_CheckTitile, str_Titile, MessageBoxButtons.OKCancel, MessageBoxIconType.Question) != DialogResult.OK)
                {
                    return;
                }
            }

            // The name and factors are stored as the raw box text: the name keeps any spaces the
            // check trimmed off, and the numbers are not reformatted.
            _edgeRatioInfo.EdgeRatioName = textBox_EdgeName.Text;
            _edgeRatioInfo.RedTop = textBox_redTop.Text;
            _edgeRatioInfo.RedBottom = textBox_redBottom.Text;
            _edgeRatioInfo.RedLeft = textBox_redLeft.Text;
            _edgeRatioInfo.RedRight = textBox_redRight.Text;
            _edgeRatioInfo.GreenTop = textBox_greenTop.Text;
            _edgeRatioInfo.GreenBottom = textBox_greenBottom.Text;
            _edgeRatioInfo.GreenLeft = textBox_greenLeft.Text;
            _edgeRatioInfo.GreenRight = textBox_greenRight.Text;
            _edgeRatioInfo.BlueTop = textBox_blueTop.Text;
            _edgeRatioInfo.BlueBottom = textBox_blueBottom.Text;
            _edgeRatioInfo.BlueLeft = textBox_blueLeft.Text;
            _edgeRatioInfo.BlueRight = textBox_blueRight.Text;

            // The flag must be set before Close, otherwise FormClosing would treat this as a user
            // close and prompt again.
            _isButtonClick = true;
            this.DialogResult = DialogResult.OK;
            this.Close();

        }
        /// <summary>
        /// Closes with Cancel and leaves _edgeRatioInfo untouched.
        /// </summary>
        private void crystalButton_Cancel_Click(object sender, EventArgs e)
        {
            _isButtonClick = true;
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// The path box is set as soon as a file is chosen. Only the first entry in the file is
        /// loaded.
        /// </summary>
        private void crystalButton1_Click(object sender, EventArgs e)
        {
            this.openFileDialog.Filter = this.str_EdgeFileName + "|*.edge";
            if (this.openFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.textBox_importFilePath.Text = this.openFileDialog.FileName;

                bool bBak;
                EdgeXmlManager edgeXmlManager = new EdgeXmlManager(this.openFileDialog.FileName, out bBak);
                List<EdgeRatioInfo> edgeRatioInfo;
                if (!edgeXmlManager.ReadEdgeInfo(out edgeRatioInfo))
                {
                    CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, this.str_EdgeOperErr, this.str_Titile, MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    return;
                }

                // A file that reads successfully but holds no entries is reported separately from
                // a read failure.
                if (edgeRatioInfo.Count == 0)
                {
                    CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, this.str_NotExistEdgeRatioInfo, this.str_Titile, MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    return;
                }
                // LoadEdgeRatioInfo throws FormatException for a non-numeric value and
                // ArgumentNullException for a missing one; both show the same wrong-file message.
                try
                {
                    this.LoadEdgeRatioInfo(edgeRatioInfo[0]);
                }
                catch (FormatException)
                {
                    CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, this.str_EdgeOperErr, this.str_Titile, MessageBoxButtons.OK, MessageBoxIconType.Warning);
                }
                catch (ArgumentNullException)
                {
                    CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, this.str_EdgeOperErr, this.str_Titile, MessageBoxButtons.OK, MessageBoxIconType.Warning);
                }
            }
        }

        /// <summary>
        /// Each key is the lowercased name of the field it replaces. Missing keys, or a null table,
        /// leave the defaults unchanged.
        /// </summary>
        private void RefreshText(Hashtable hashTable)
        {
            if(hashTable != null && hashTable.Contains("str_Titile".ToLower()))
            {
                str_Titile = (string)hashTable["str_Titile".ToLower()];
            }

            if(hashTable != null && hashTable.Contains("str_ExistEdgeName".ToLower()))
            {
                str_ExistEdgeName = (string)hashTable["str_ExistEdgeName".ToLower()];
            }

            if(hashTable != null && hashTable.Contains("str_CheckTitile".ToLower()))
            {
                str_CheckTitile = (string)hashTable["str_CheckTitile".ToLower()];
            }

            if(hashTable != null && hashTable.Contains("str_EdgeOperErr".ToLower()))
            {
                str_EdgeOperErr = (string)hashTable["str_EdgeOperErr".ToLower()];
            }

            if(hashTable != null && hashTable.Contains("str_NotExistEdgeRatioInfo".ToLower()))
            {
                str_NotExistEdgeRatioInfo = (string)hashTable["str_NotExistEdgeRatioInfo".ToLower()];
            }

            if(hashTable != null && hashTable.Contains("str_FirstSelectFile".ToLower()))
            {
                str_FirstSelectFile = (string)hashTable["str_FirstSelectFile".ToLower()];
            }

            if (hashTable != null && hashTable.Contains("str_EdgeNameNotEmpty".ToLower()))
            {
                str_EdgeNameNotEmpty = (string)hashTable["str_EdgeNameNotEmpty".ToLower()];
            }

            if (hashTable != null && hashTable.Contains("str_EdgeFileName".ToLower()))
            {
                str_EdgeFileName = (string)hashTable["str_EdgeFileName".ToLower()];
            }

            if (hashTable != null && hashTable.Contains("str_EdgeRatioDefualtName".ToLower()))
            {
                str_EdgeRatioDefualtName = (string)hashTable["str_EdgeRatioDefualtName".ToLower()];
                // The localized default name also replaces whatever name the box holds at that
                // moment.
                textBox_EdgeName.Text = str_EdgeRatioDefualtName;
            }

            if (hashTable != null && hashTable.Contains("str_ConfirmCancel".ToLower()))
            {
                str_ConfirmCancel = (string)hashTable["str_ConfirmCancel".ToLower()];
            }

            if (hashTable != null && hashTable.Contains("str_ValueInvalid".ToLower()))
            {
                str_ValueInvalid = (string)hashTable["str_ValueInvalid".ToLower()];
            }
        }

        /// <summary>
        /// Linear scan that returns the first entry whose name equals the given string
        /// (case-sensitive), or null if none matches.
        /// </summary>
        private EdgeRatioInfo GetSelectEdge(List<EdgeRatioInfo> list, string strEdgename)
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].EdgeRatioName == strEdgename)
                {
                    return list[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Bounds are inclusive, so 0.95 and 1.05 both pass, while 1.0500001 fails. Boxes are
        /// parsed with the current culture and checked one by one. The method returns false at the
        /// first out-of-range box, so the boxes after it are not parsed in that call.
        /// </summary>
        private bool CheckValue(double nMim, double nMax)
        {
            if ((double.Parse(textBox_redBottom.Text.Trim()) > nMax) || (double.Parse(textBox_redBottom.Text.Trim()) < nMim))
            {
                return false;
            }
            if ((double.Parse(textBox_redLeft.Text.Trim()) > nMax) || (double.Parse(textBox_redLeft.Text.Trim()) < nMim))
            {
                return false;
            }
            if ((double.Parse(textBox_redRight.Text.Trim()) > nMax) || (double.Parse(textBox_redRight.Text.Trim()) < nMim))
            {
                return false;
            }
            if ((double.Parse(textBox_redTop.Text.Trim()) > nMax) || (double.Parse(textBox_redTop.Text.Trim()) < nMim))
            {
                return false;
            }
            if ((double.Parse(textBox_greenBottom.Text.Trim()) > nMax) || (double.Parse(textBox_greenBottom.Text.Trim()) < nMim))
            {
                return false;
            }
            if ((double.Parse(textBox_greenLeft.Text.Trim()) > nMax) || (double.Parse(textBox_greenLeft.Text.Trim()) < nMim))
            {
                return false;
            }
            if ((double.Parse(textBox_greenRight.Text.Trim()) > nMax) || (double.Parse(textBox_greenRight.Text.Trim()) < nMim))
            {
                return false;
            }
            if ((double.Parse(textBox_greenTop.Text.Trim()) > nMax) || (double.Parse(textBox_greenTop.Text.Trim()) < nMim))
            {
                return false;
            }
            if ((double.Parse(textBox_blueBottom.Text.Trim()) > nMax) || (double.Parse(textBox_blueBottom.Text.Trim()) < nMim))
            {
                return false;
            }
            if ((double.Parse(textBox_blueLeft.Text.Trim()) > nMax) || (double.Parse(textBox_blueLeft.Text.Trim()) < nMim))
            {
                return false;
            }
            if ((double.Parse(textBox_blueRight.Text.Trim()) > nMax) || (double.Parse(textBox_blueRight.Text.Trim()) < nMim))
            {
                return false;
            }
            if ((double.Parse(textBox_blueTop.Text.Trim()) > nMax) || (double.Parse(textBox_blueTop.Text.Trim()) < nMim))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The name is taken from the entry only when the name box is empty, so a typed or default
        /// name is kept. Each factor is rounded to six decimals, for example "0.98765432" becomes
        /// 0.987654, and written back using the current culture's format.
        /// </summary>
        public void LoadEdgeRatioInfo(EdgeRatioInfo edgeRatioInfo)
        {
            if (string.IsNullOrEmpty(textBox_EdgeName.Text.Trim()))
                textBox_EdgeName.Text = edgeRatioInfo.EdgeRatioName;
            textBox_redTop.Text = Math.Round(double.Parse(edgeRatioInfo.RedTop), 6).ToString();
            textBox_redBottom.Text = Math.Round(double.Parse(edgeRatioInfo.RedBottom), 6).ToString();
            textBox_redLeft.Text = Math.Round(double.Parse(edgeRatioInfo.RedLeft), 6).ToString();
            textBox_redRight.Text = Math.Round(double.Parse(edgeRatioInfo.RedRight), 6).ToString();
            textBox_greenTop.Text = Math.Round(double.Parse(edgeRatioInfo.GreenTop), 6).ToString();
            textBox_greenBottom.Text = Math.Round(double.Parse(edgeRatioInfo.GreenBottom), 6).ToString();
            textBox_greenLeft.Text = Math.Round(double.Parse(edgeRatioInfo.GreenLeft), 6).ToString();
            textBox_greenRight.Text = Math.Round(double.Parse(edgeRatioInfo.GreenRight), 6).ToString();
            textBox_blueTop.Text = Math.Round(double.Parse(edgeRatioInfo.BlueTop), 6).ToString();
            textBox_blueBottom.Text = Math.Round(double.Parse(edgeRatioInfo.BlueBottom), 6).ToString();
            textBox_blueLeft.Text = Math.Round(double.Parse(edgeRatioInfo.BlueLeft), 6).ToString();
            textBox_blueRight.Text = Math.Round(double.Parse(edgeRatioInfo.BlueRight), 6).ToString();
        }

        /// <summary>
        /// Import mode shows the path box and the import button and disables manual entry of the
        /// factors; unticking reverses all three.
        /// </summary>
        private void checkBox_ImportFile_Click(object sender, EventArgs e)
        {
            textBox_importFilePath.Visible = checkBox_ImportFile.Checked;
            crystalButton_import.Visible = checkBox_ImportFile.Checked;
            groupBox_EdgeInfo.Enabled = !checkBox_ImportFile.Checked;
        }

        /// <summary>
        /// Only a user close that is not from the buttons asks for confirmation; answering Cancel
        /// keeps the dialog open.
        /// </summary>
        private void frmEdgeManage_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing&&!_isButtonClick)
            {
                if (CustomMessageBox.ShowTopMostCustomMessageBox(this, str_ConfirmCancel, str_Titile, MessageBoxButtons.OKCancel, MessageBoxIconType.Question) == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Loads the window's texts and messages from the language file.
        /// </summary>
        private void frmEdgeManage_Load(object sender, EventArgs e)
        {
            // The string table is read after the control texts are updated, so RefreshText's
            // default name overrides the name box set earlier.
            Nova.Resource.Language.MultiLanguageUtils.UpdateLanguage(Form_Main.LangResFile, this);
            Nova.Resource.Language.MultiLanguageUtils.ReadLanguageResource(Form_Main.LangResFile, "frmEdgeManage_String", out _infoTable);
            RefreshText(_infoTable);
        }
    }
}
