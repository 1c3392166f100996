/*
 * Edits one edge correction record: a name plus twelve factors, one for each colour (red, green,
 * blue) and each edge (top, bottom, left, right). The record passed to the constructor is changed
 * in place, and only when OK passes every check: the name is not empty, the name is not used by
 * another entry in Edgelist, and all twelve boxes parse as doubles. Values outside 0.95–1.05 are
 * allowed, but only after the user confirms a warning. On load, language resources replace the
 * control texts and the message strings. Closing the window any way other than the two buttons
 * asks the user to confirm.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Nova.Resource.Language;
using Nova.Windows.Forms;
using Nova.Correct.Cabinet.EdgeManager;

namespace BriraRia.Cabinet
{
    public partial class frmModifyEdge : Form
    {
        #region 变量定义 ------
        /// <summary>
        /// Language table filled in Load, keyed by the lowercased names of the message fields
        /// below.
        /// </summary>
        private Hashtable _infoTable;
        /// <summary>
        /// The caller's record; OK writes the entered values into its properties rather than
        /// creating a new object.
        /// </summary>
        EdgeRatioInfo _edgeRatioInfo;
        /// <summary>
        /// Both buttons set this before Close, so FormClosing knows not to ask for confirmation.
        /// </summary>
        private bool _isButtonClick = false;
        /// <summary>
        /// Must be set before OK is clicked, because GetSelectEdge walks it to detect duplicate
        /// names.
        /// </summary>
        private List<EdgeRatioInfo> _edgelist;

        /// <summary>
        /// Default message texts; RefreshText replaces each one whose key is found in the language
        /// table.
        /// </summary>
        private string str_Titile = "提示";
        private string str_ExistEdgeName = "该名称已经存在，请重新输入！";
        private string str_CheckTitile = "检测到设置的边缘修正因子不在 0.95-1.05之间，继续设置可能会影响以后箱体的效果，确认要继续设置吗？";
        private string str_EdgeNameNotEmpty = "名称不能为空，请输入！";
        private string str_ConfirmCancel = "确认取消当前操作吗？";
        private string str_InvalidValue = "边缘修正因子必须为数字，请重新输入！";
        #endregion ----------End

        #region 窗体 ------
        /// <summary>
        /// 构造函数
        /// </summary>
        public frmModifyEdge(EdgeRatioInfo edgeRatioInfo)
        {
            InitializeComponent();
            _edgeRatioInfo = edgeRatioInfo;
        }

        public EdgeRatioInfo EdgeRatioInfo
        {
            get { return _edgeRatioInfo; }
            set { _edgeRatioInfo = value; }
        }

        /// <summary>
        /// 边缘修正因子信息列表
        /// </summary>
        public List<EdgeRatioInfo> Edgelist
        {
            get { return _edgelist; }
            set { _edgelist = value; }
        }

        /// <summary>
        /// Checks run in a fixed order: empty name, then duplicate name, then number format, then
        /// range. Each failure returns before anything is written, so the record stays unchanged.
        /// </summary>
        private void crystalButton_Add_Click(object sender, EventArgs e)
        {
            //判断名称是否为空
            if (string.IsNullOrEmpty(textBox_EdgeName.Text.Trim()))
            {
                CustomMessageBox.ShowTopMostCustomMessageBox(this, str_EdgeNameNotEmpty, str_Titile,
                                                             MessageBoxButtons.OK);
                return;
            }

            //判断名称是否存在
            if (GetSelectEdge(Edgelist, textBox_EdgeName.Text.Trim()) != null)
            {
                CustomMessageBox.ShowTopMostCustomMessageBox(this, str_ExistEdgeName, str_Titile,
                                                               MessageBoxButtons.OKCancel, MessageBoxIconType.Error);
                return;
            }


            //数据检测
            bool isValueInRange;
            try
            {
                // double.Parse inside CheckValue throws FormatException for empty or non-numeric
                // text; it is caught here and reported with str_InvalidValue.
                isValueInRange = CheckValue(0.95, 1.05);
            }
            catch (FormatException)
            {
                CustomMessageBox.ShowTopMostCustomMessageBox(this, str_InvalidValue, str_Titile,
                                                             MessageBoxButtons.OK, MessageBoxIconType.Error);
                return;
            }
            // An out-of-range value is only a warning: OK continues with the save, and any other
            // answer returns without saving.
            if (!isValueInRange)
            {
                if (CustomMessageBox.ShowTopMostCustomMessageBox(this, str_CheckTitile, str_Titile,
                                                           MessageBoxButtons.OKCancel, MessageBoxIconType.Warning) != DialogResult.OK)
                {
                    return;
                }
            }
            // Values are copied as the raw box texts, not as the parsed doubles.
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
            // Flag set before Close so the closing handler does not ask the user to confirm
            // cancelling.
            _isButtonClick = true;
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// 刷新语言
        /// </summary>
        /// <param name="hashTable"></param>
        private void RefreshText(Hashtable hashTable)
        {
            // A missing table or a missing key leaves the default text in place. Keys are the
            // lowercased field names, for example "str_titile".
            if (hashTable != null && hashTable.Contains("str_Titile".ToLower()))
            {
                str_Titile = (string)hashTable["str_Titile".ToLower()];
            }
            if (hashTable != null && hashTable.Contains("str_ExistEdgeName".ToLower()))
            {
                str_ExistEdgeName = (string)hashTable["str_ExistEdgeName".ToLower()];
            }
            if (hashTable != null && hashTable.Contains("str_CheckTitile".ToLower()))
            {
                str_CheckTitile = (string)hashTable["str_CheckTitile".ToLower()];
            }
            if (hashTable != null && hashTable.Contains("str_EdgeNameNotEmpty".ToLower()))
            {
                str_EdgeNameNotEmpty = (string)hashTable["str_EdgeNameNotEmpty".ToLower()];
            }
            if (hashTable != null && hashTable.Contains("str_ConfirmCancel".ToLower()))
            {
                str_ConfirmCancel = (string)hashTable["str_ConfirmCancel".ToLower()];
            }
            if (hashTable != null && hashTable.Contains("str_InvalidValue".ToLower()))
            {
                str_InvalidValue = (string)hashTable["str_InvalidValue".ToLower()];
            }
        }

        /// <summary>
        /// Cancel closes without a prompt, because the flag skips the check in FormClosing.
        /// </summary>
        private void crystalButton_Cancel_Click(object sender, EventArgs e)
        {
            _isButtonClick = true;
            DialogResult = DialogResult.Cancel;
            Close(); 
        }
        #endregion ----------End

        #region 函数定义 ------

        /// <summary>
        /// 根据名称查找该编辑因子是否已经存在
        /// </summary>
        /// <param name="strEdgename"></param>
        /// <returns></returns>
        private EdgeRatioInfo GetSelectEdge(List<EdgeRatioInfo> list, string strEdgename)
        {
            // Returns the first entry with the given name, but only when that name differs from
            // the edited record's current name. For example, while editing "A" in the list [A, B],
            // typing "A" returns null and the save is allowed, while typing "B" returns B and is
            // rejected.
            EdgeRatioInfo edge = null;
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].EdgeRatioName == strEdgename && _edgeRatioInfo.EdgeRatioName!=strEdgename)
                {
                    return list[i];
                } 
            }
            return edge;
        }

        /// <summary>
        /// 判断数据是否超出合理范围之内
        /// </summary>
        /// <param name="nMim">最小值</param>
        /// <param name="nMax">最大值</param>
        /// <returns></returns>
        private bool CheckValue(double nMim ,double nMax)
        {
            // Both bounds are inclusive, so 0.95 and 1.05 pass. The method returns false at the
            // first value out of range, so the boxes after it are never parsed. A parse failure
            // throws out to the caller instead of returning.
            if (double.Parse(textBox_redBottom.Text.Trim()) > nMax || double.Parse(textBox_redBottom.Text.Trim()) < nMim)
            {
                return false;
            }

            if (double.Parse(textBox_redLeft.Text.Trim()) > nMax || double.Parse(textBox_redLeft.Text.Trim()) < nMim)
            {
                return false;
            }

            if (double.Parse(textBox_redRight.Text.Trim()) > nMax || double.Parse(textBox_redRight.Text.Trim()) < nMim)
            {
                return false;
            }

            if (double.Parse(textBox_redTop.Text.Trim()) > nMax || double.Parse(textBox_redTop.Text.Trim()) < nMim)
            {
                return false;
            }

            if (double.Parse(textBox_greenBottom.Text.Trim()) > nMax || double.Parse(textBox_greenBottom.Text.Trim()) < nMim)
            {
                return false;
            }

            if (double.Parse(textBox_greenLeft.Text.Trim()) > nMax || double.Parse(textBox_greenLeft.Text.Trim()) < nMim)
            {
                return false;
            }

            if (double.Parse(textBox_greenRight.Text.Trim()) > nMax || double.Parse(textBox_greenRight.Text.Trim()) < nMim)
            {
                return false;
            }

            if (double.Parse(textBox_greenTop.Text.Trim()) > nMax || double.Parse(textBox_greenTop.Text.Trim()) < nMim)
            {
                return false;
            }


            if (double.Parse(textBox_blueBottom.Text.Trim()) > nMax || double.Parse(textBox_blueBottom.Text.Trim()) < nMim)
            {
                return false;
            }

            if (double.Parse(textBox_blueLeft.Text.Trim()) > nMax || double.Parse(textBox_blueLeft.Text.Trim()) < nMim)
            {
                return false;
            }

            if (double.Parse(textBox_blueRight.Text.Trim()) > nMax || double.Parse(textBox_blueRight.Text.Trim()) < nMim)
            {
                return false;
            }

            if (double.Parse(textBox_blueTop.Text.Trim()) > nMax || double.Parse(textBox_blueTop.Text.Trim()) < nMim)
            {
                return false;
            }

            return true;
            
        }
        #endregion ----------End

        private void frmModifyEdge_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only user-initiated closes are checked. The flag tells a button close apart from a
            // click on the window's close box.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                if (!_isButtonClick)
                {
                    if (CustomMessageBox.ShowTopMostCustomMessageBox(this, str_ConfirmCancel, str_Titile,
                                                           MessageBoxButtons.OKCancel, MessageBoxIconType.Warning) ==
                        DialogResult.Cancel)
                    {
                        // Keeps the dialog open. Answering OK lets the close go ahead without
                        // saving anything.
                        e.Cancel = true;
                    }
                }
            }

        }

        /// <summary>
        /// Loads the window's texts and messages from the language file.
        /// </summary>
        private void frmModifyEdge_Load(object sender, EventArgs e)
        {
            // Control texts are updated first. The "frmModifyEdge_String" table must then be read
            // into _infoTable before RefreshText can use it.
            Nova.Resource.Language.MultiLanguageUtils.UpdateLanguage(Form_Main.LangResFile, this);
            Nova.Resource.Language.MultiLanguageUtils.ReadLanguageResource(Form_Main.LangResFile, "frmModifyEdge_String", out _infoTable);
            RefreshText(_infoTable);
        }
    }
}
