/*
 * Lets the user edit the width and height ratios of the recognition template and, on OK, writes
 * them into the first CabinetParasData item of Form_Main.BindingParas. Load first applies the
 * language file to the controls and reads this form's string table into _infoTable. Entries in
 * that table replace the default title and range-error texts, and the OK handler uses the same
 * table for its empty-field messages. OK checks width before height and stops at the first failure
 * with a message, so only values in the open range (0, _maxRatio) reach the shared data. Cancel
 * closes without writing anything.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace BriraRia.Cabinet
{
    public partial class FrmCorrectLedParaSetting : Form
    {
        /// <summary>
        /// Localized strings keyed by lowercase names; it is null until Load runs, which is why
        /// every lookup checks it first.
        /// </summary>
        private Hashtable _infoTable;
        /// <summary>
        /// Exclusive upper bound for both ratios; it also fills the {0} in the range error texts,
        /// giving e.g. (0-1.5).
        /// </summary>
        private double _maxRatio = 1.5;
        /// <summary>
        /// Value written back into a text box whose ratio is rejected, so the user sees 0.8 after
        /// closing the message.
        /// </summary>
        private double _defaultRatio = 0.8;
        /// <summary>
        /// Templates with a {0} placeholder for _maxRatio; UpdateMessageString may replace them
        /// with localized text.
        /// </summary>
        private string str_TemplateHeightRatioError = "识别模板的高度比例设置超出范围(0-{0})，请重新设置！";
        private string str_TemplateWidthRatioError = "识别模板的宽度比例设置超出范围(0-{0})，请重新设置！";

        private string str_TitleInfo = "提示";

        #region 构造函数

        public FrmCorrectLedParaSetting()
        {
            InitializeComponent();
        }

        #endregion

        #region 窗体事件

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Empty or whitespace-only input gets its own message before any parsing, and the text
            // box is left as typed.
            if (string.IsNullOrEmpty(textBox_modWidthRatio.Text.Trim()))
            {
                var str_WidthRatioNotNull = "识别模板的宽度比例不能为空！";
                // Keys are stored in lowercase, so the name is lowered before lookup; a missing
                // key keeps the built-in text.
                if (_infoTable != null && _infoTable.Contains("str_WidthRatioNotNull".ToLower()))
                    str_WidthRatioNotNull = (string)_infoTable["str_WidthRatioNotNull".ToLower()];
                Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(ParentForm, str_WidthRatioNotNull, str_TitleInfo, MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Information);
                return;
            }
            if (string.IsNullOrEmpty(textBox_modHeightRatio.Text.Trim()))
            {
                var str_HeightRatioNotNull = "识别模板的高度比例不能为空！";
                if (_infoTable != null && _infoTable.Contains("str_HeightRatioNotNull".ToLower()))
                    str_HeightRatioNotNull = (string)_infoTable["str_HeightRatioNotNull".ToLower()];
                Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(ParentForm, str_HeightRatioNotNull, str_TitleInfo, MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Information);
                return;
            }
            double _widthRaito;
            double _heightRaito;
            // Both boxes are parsed before either is checked, but width is reported first, so with
            // both invalid only the width error shows on this click.
            bool _widthParsed = double.TryParse(textBox_modWidthRatio.Text, out _widthRaito);
            bool _heightParsed = double.TryParse(textBox_modHeightRatio.Text, out _heightRaito);
            // Both ends are excluded: with _maxRatio 1.5, "1.4" passes, while "0", "1.5" or
            // unparseable text such as "abc" is rejected.
            if (!_widthParsed || _widthRaito <= 0 || _widthRaito >= _maxRatio)
            {
                // The formatted text is stored back into the field, so {0} is replaced by the
                // bound value, e.g. 1.5.
                str_TemplateWidthRatioError = string.Format(str_TemplateWidthRatioError, _maxRatio);
                // Resetting to the default leaves the box holding a value that passes the next OK.
                textBox_modWidthRatio.Text = _defaultRatio.ToString();
                Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(ParentForm, str_TemplateWidthRatioError, str_TitleInfo, MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Information);
                return;
            }
            if (!_heightParsed || _heightRaito <= 0 || _heightRaito >= _maxRatio)
            {
                str_TemplateHeightRatioError = string.Format(str_TemplateHeightRatioError, _maxRatio);
                textBox_modHeightRatio.Text = _defaultRatio.ToString();
                Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(ParentForm, str_TemplateHeightRatioError, str_TitleInfo, MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Information);
                return;
            }
            ((CabinetParasData)Form_Main.BindingParas.List[0]).ModWidthRatio = double.Parse(textBox_modWidthRatio.Text);
            ((CabinetParasData)Form_Main.BindingParas.List[0]).ModHeightRatio = double.Parse(textBox_modHeightRatio.Text);
            // Both texts parsed successfully above, so the Parse calls cannot throw, and both
            // ratios are written to the shared first list item before the form closes.
            Close();
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion 窗体事件

        #region 私有函数

        /// <summary>
        /// Overrides the title and the two range-error templates when the table has them; the
        /// parameter shadows the field, and a null table keeps all defaults.
        /// </summary>
        private void UpdateMessageString(Hashtable _infoTable)
        {
            if (_infoTable != null && _infoTable.Contains("str_TitleInfo".ToLower()))
                str_TitleInfo = (string)_infoTable["str_TitleInfo".ToLower()];
            if (_infoTable != null && _infoTable.Contains("str_TemplateWidthRatioError".ToLower()))
                str_TemplateWidthRatioError = (string)_infoTable["str_TemplateWidthRatioError".ToLower()];
            if (_infoTable != null && _infoTable.Contains("str_TemplateHeightRatioError".ToLower()))
                str_TemplateHeightRatioError = (string)_infoTable["str_TemplateHeightRatioError".ToLower()];
        }

        /// <summary>
        /// Loads the window's texts and messages from the language file.
        /// </summary>
        private void FrmCorrectLedParaSetting_Load(object sender, EventArgs e)
        {
            // Control texts are set from the language file first; UpdateMessageString must run
            // after the read so that _infoTable is already filled.
            Nova.Resource.Language.MultiLanguageUtils.UpdateLanguage(Form_Main.LangResFile, this);
            Nova.Resource.Language.MultiLanguageUtils.ReadLanguageResource(Form_Main.LangResFile, "FrmCorrectLedParaSetting_String", out _infoTable);
            UpdateMessageString(_infoTable);
        }

        #endregion 私有函数
    }
}
