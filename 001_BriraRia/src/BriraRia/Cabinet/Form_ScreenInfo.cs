/*
 * A modal dialog for editing a screen's pixel column count, pixel row count, cabinet count and
 * description. The caller builds it with current values, may set CorrectNum, and shows it. The OK
 * button or Enter runs CheckValue, which validates the three number boxes and checks the cabinet
 * count against CorrectNum. If every check passes, it copies the control values into the private
 * fields behind the read-only properties and closes the dialog with DialogResult.OK. Message and
 * title texts come from a hashtable filled on Load, and each lookup falls back to built-in text
 * when the table or key is missing.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Nova.Resource.Language;
using Nova.Windows.Forms;

namespace BriraRia.Cabinet
{
    /// <summary>
    /// 屏体参数设置窗口
    /// </summary>
    public partial class Form_ScreenInfo : Form
    {
        /// <summary>
        /// 屏体像素列数
        /// </summary>
        public long PixelCols
        {
            get
            {
                return _pixcols;
            }
        }

        /// <summary>
        /// 屏体像素行数
        /// </summary>
        public long PixelRows
        {
            get
            {
                return _pixRows;
            }
        }

        /// <summary>
        /// 屏体箱体个数
        /// </summary>
        public long CabinetsNum
        {
            get
            {
                return _cabinetsNum;
            }
        }

        /// <summary>
        /// 屏体描述
        /// </summary>
        public string ScreenDescription
        {
            get
            {
                return _screenDescription;
            }
        }

        /// <summary>
        /// 矫正箱体个数
        /// </summary>
        public int CorrectNum
        {
            get
            {
                return _correctNum;
            }
            // Set this before showing the dialog; it is the lower bound for the cabinet count.
            set
            {
                _correctNum = value;
            }
        }

        /// <summary>
        /// 标题数据哈希表
        /// </summary>
        private Hashtable _infoTable;

        /// <summary>
        /// Default returned by PixelCols when the parameterless constructor is used and OK has not
        /// been accepted.
        /// </summary>
        private long _pixcols = 1024;

        /// <summary>
        /// Default for PixelRows under the same conditions.
        /// </summary>
        private long _pixRows = 768;

        /// <summary>
        /// Default for CabinetsNum under the same conditions.
        /// </summary>
        private long _cabinetsNum = 100;

        /// <summary>
        /// Starts empty rather than null, so ScreenDescription is non-null unless a caller passes
        /// null to the four-argument constructor.
        /// </summary>
        private string _screenDescription = "";

        /// <summary>
        /// Defaults to 0, which puts no limit beyond the control's own minimum of 1.
        /// </summary>
        private int _correctNum;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label_CabsInScreen;
        private System.Windows.Forms.Label label_ColsInScreen;
        private Nova.NVControl.CrystalButton btn_ok;
        private System.Windows.Forms.Label label_RowsInScreen;
        private System.Windows.Forms.NumericUpDownEx numericUpdown_cabinetNum;
        private System.Windows.Forms.NumericUpDownEx numericUpdown_pixCols;
        private System.Windows.Forms.NumericUpDownEx numericUpdown_pixRows;
        private System.Windows.Forms.Label label_screenDescription;
        private System.Windows.Forms.TextBox textBox_screenDescription;
        private System.Windows.Forms.GroupBox groupBox_screenInfo;

        /// <summary>
        /// Leaves the properties at the field defaults of 1024 columns, 768 rows, 100 cabinets and
        /// an empty description.
        /// </summary>
        public Form_ScreenInfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the caller's values as the property results; CheckValue replaces them only when
        /// OK passes every check.
        /// </summary>
        public Form_ScreenInfo(long ScreenPixCols, long ScreenPixRows, long ScreenCabNums, string Description)
        {
            InitializeComponent();

            _pixcols = ScreenPixCols;
            _pixRows = ScreenPixRows;
            _cabinetsNum = ScreenCabNums;
            _screenDescription = Description;
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // On failure the message has already been shown, and the dialog stays open with
            // DialogResult unchanged.
            if (CheckValue())
            {
                // DialogResult is set before Close, so a caller using ShowDialog gets OK and can
                // then read the updated properties.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private bool CheckValue()
        {
            // Built-in title used when the language table is still null or lacks the key; every
            // lookup below uses the same fallback pattern with a lower-cased key.
            string titleMessageBox = "提示";

            //获取提示标题
            if (_infoTable != null && _infoTable.Contains("str_TitleInfo".ToLower()))
            {
                titleMessageBox = (string)_infoTable["str_TitleInfo".ToLower()];
            }

            // Text is tested rather than Value because a box the user has cleared shows empty text
            // while Value still holds the last accepted number.
            if (string.IsNullOrEmpty(this.numericUpdown_pixCols.Text.Trim()))
            {
                // Checks run in the order columns, rows, cabinet count, and only the first failure
                // is reported before returning.
                string strPixColsEmpty = "像素列不能为空！";

                //像素列不能为空
                if (_infoTable != null && _infoTable.Contains("str_PixelColsEmpty".ToLower()))
                {
                    strPixColsEmpty = (string)_infoTable["str_PixelColsEmpty".ToLower()];
                }

                CustomMessageBox.ShowTopMostCustomMessageBox(this,
                                strPixColsEmpty,
                                titleMessageBox,
                                MessageBoxButtons.OK);

                return false;
            }

            if (string.IsNullOrEmpty(this.numericUpdown_pixRows.Text.Trim()))
            {
                string strPixRowsEmpty = "像素行不能为空！";

                //像素行不能为空
                if (_infoTable != null && _infoTable.Contains("str_PixelRowsEmpty".ToLower()))
                {
                    strPixRowsEmpty = (string)_infoTable["str_PixelRowsEmpty".ToLower()];
                }
                CustomMessageBox.ShowTopMostCustomMessageBox(this,
                               strPixRowsEmpty,
                               titleMessageBox,
                               MessageBoxButtons.OK);

                return false;
            }

            if (string.IsNullOrEmpty(this.numericUpdown_cabinetNum.Text.Trim()))
            {
                string strNumEmpty = "箱体个数不能为空！";

                //箱体个数不能为空
                if (_infoTable != null && _infoTable.Contains("str_NumEmpty".ToLower()))
                {
                    strNumEmpty = (string)_infoTable["str_NumEmpty".ToLower()];
                }

                CustomMessageBox.ShowTopMostCustomMessageBox(this,
                                strNumEmpty,
                                titleMessageBox,
                                MessageBoxButtons.OK);

                return false;
            }

            // The controls limit every value to 1..10000, so Convert.ToInt64 always fits. Any
            // exception is shown as text and counts as a failed check.
            try
            {
                // The cabinet count may not fall below the number of cabinets already corrected,
                // set through CorrectNum. With CorrectNum at 12, entering 10 is rejected; with the
                // default of 0, only the control's minimum of 1 applies.
                if (Convert.ToInt64(this.numericUpdown_cabinetNum.Value) < _correctNum)
                {
                    string strCabinetNumErr = "箱体个数异常，请仔细查看！";

                    //箱体个数异常提示
                    if (_infoTable != null && _infoTable.Contains("str_CabinetNumErr".ToLower()))
                    {
                        strCabinetNumErr = (string)_infoTable["str_CabinetNumErr".ToLower()];
                    }

                    CustomMessageBox.ShowTopMostCustomMessageBox(this,
                                strCabinetNumErr,
                                titleMessageBox,
                                MessageBoxButtons.OK);

                    return false;
                }

                // Fields are overwritten only after every check passes, so a rejected entry or a
                // cancelled dialog leaves the properties returning the values given to the
                // constructor.
                _pixcols = Convert.ToInt64(this.numericUpdown_pixCols.Value);
                _pixRows = Convert.ToInt64(this.numericUpdown_pixRows.Value);
                _cabinetsNum = Convert.ToInt64(this.numericUpdown_cabinetNum.Value);
                // The description is taken as typed, untrimmed and possibly empty; the text box
                // caps it at 30 characters.
                _screenDescription = this.textBox_screenDescription.Text;

                return true;
            }
            catch (Exception ex)
            {
                // The full exception text, stack trace included, is shown with an information
                // icon; control then falls through to return false.
                CustomMessageBox.ShowTopMostCustomMessageBox(this,
                                ex.ToString(),
                                titleMessageBox,
                                MessageBoxButtons.OK,
                                Nova.Windows.Forms.MessageBoxIconType.Information);
            }
            // Reached only after the catch block, so any exception during conversion or assignment
            // counts as a failed check.
            return false;
        }

        private void Form_screenInfo_Shown(object sender, EventArgs e)
        {
            // Focus is set on Shown because a control cannot take focus before the form is
            // visible.
            this.numericUpdown_pixCols.Focus();
        }
        /// <summary>
        /// Loads the window's texts and messages from the language file.
        /// </summary>
        private void Form_screenInfo_Load(object sender, EventArgs e)
        {
            // Relies on Form_Main.LangResFile naming the language resource file; Load runs before
            // the user can press OK.
            Nova.Resource.Language.MultiLanguageUtils.UpdateLanguage(Form_Main.LangResFile, this);
            // Fills _infoTable from the section named "Form_screenInfo_String". Until this runs,
            // _infoTable is null and every message falls back to its built-in text.
            Nova.Resource.Language.MultiLanguageUtils.ReadLanguageResource(Form_Main.LangResFile, "Form_screenInfo_String", out _infoTable);
        }


        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose call, not from the finalizer
            // path, and only when it has been created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AcceptButton sends Enter to btn_ok_Click, so Enter goes through the same checks. The
        /// description is capped at 30 characters, and the pixel spinners step by 8.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_ScreenInfo));
            this.label_CabsInScreen = new System.Windows.Forms.Label();
            this.label_ColsInScreen = new System.Windows.Forms.Label();
            this.btn_ok = new Nova.NVControl.CrystalButton();
            this.label_RowsInScreen = new System.Windows.Forms.Label();
            this.numericUpdown_cabinetNum = new System.Windows.Forms.NumericUpDownEx();
            this.numericUpdown_pixCols = new System.Windows.Forms.NumericUpDownEx();
            this.numericUpdown_pixRows = new System.Windows.Forms.NumericUpDownEx();
            this.label_screenDescription = new System.Windows.Forms.Label();
            this.textBox_screenDescription = new System.Windows.Forms.TextBox();
            this.groupBox_screenInfo = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpdown_cabinetNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpdown_pixCols)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpdown_pixRows)).BeginInit();
            this.groupBox_screenInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_CabsInScreen
            // 
            this.label_CabsInScreen.AutoSize = true;
            this.label_CabsInScreen.Location = new System.Drawing.Point(269, 22);
            this.label_CabsInScreen.Name = "label_CabsInScreen";
            this.label_CabsInScreen.Size = new System.Drawing.Size(59, 12);
            this.label_CabsInScreen.TabIndex = 124;
            this.label_CabsInScreen.Text = "箱体个数:";
            // 
            // label_ColsInScreen
            // 
            this.label_ColsInScreen.AutoSize = true;
            this.label_ColsInScreen.Location = new System.Drawing.Point(17, 22);
            this.label_ColsInScreen.Name = "label_ColsInScreen";
            this.label_ColsInScreen.Size = new System.Drawing.Size(59, 12);
            this.label_ColsInScreen.TabIndex = 121;
            this.label_ColsInScreen.Text = "像素列数:";
            // 
            // btn_ok
            // 
            this.btn_ok.BackColor = System.Drawing.Color.DodgerBlue;
            this.btn_ok.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_ok.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_ok.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_ok.ButtonCornorRadius = 3;
            this.btn_ok.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.btn_ok.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.btn_ok.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btn_ok.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_ok.IsButtonFoucs = false;
            this.btn_ok.Location = new System.Drawing.Point(291, 144);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(77, 31);
            this.btn_ok.TabIndex = 134;
            this.btn_ok.Text = "确定";
            this.btn_ok.UseVisualStyleBackColor = false;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // label_RowsInScreen
            // 
            this.label_RowsInScreen.AutoSize = true;
            this.label_RowsInScreen.Location = new System.Drawing.Point(143, 22);
            this.label_RowsInScreen.Name = "label_RowsInScreen";
            this.label_RowsInScreen.Size = new System.Drawing.Size(59, 12);
            this.label_RowsInScreen.TabIndex = 135;
            this.label_RowsInScreen.Text = "像素行数:";
            // 
            // numericUpdown_cabinetNum
            // 
            this.numericUpdown_cabinetNum.Location = new System.Drawing.Point(273, 52);
            this.numericUpdown_cabinetNum.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericUpdown_cabinetNum.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpdown_cabinetNum.Name = "numericUpdown_cabinetNum";
            this.numericUpdown_cabinetNum.Size = new System.Drawing.Size(70, 21);
            this.numericUpdown_cabinetNum.TabIndex = 138;
            this.numericUpdown_cabinetNum.Value = new decimal(new int[] { 100, 0, 0, 0 });
            // 
            // numericUpdown_pixCols
            // 
            this.numericUpdown_pixCols.Increment = new decimal(new int[] { 8, 0, 0, 0 });
            this.numericUpdown_pixCols.Location = new System.Drawing.Point(18, 52);
            this.numericUpdown_pixCols.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericUpdown_pixCols.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpdown_pixCols.Name = "numericUpdown_pixCols";
            this.numericUpdown_pixCols.Size = new System.Drawing.Size(70, 21);
            this.numericUpdown_pixCols.TabIndex = 139;
            this.numericUpdown_pixCols.Value = new decimal(new int[] { 1024, 0, 0, 0 });
            // 
            // numericUpdown_pixRows
            // 
            this.numericUpdown_pixRows.Increment = new decimal(new int[] { 8, 0, 0, 0 });
            this.numericUpdown_pixRows.Location = new System.Drawing.Point(144, 52);
            this.numericUpdown_pixRows.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericUpdown_pixRows.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpdown_pixRows.Name = "numericUpdown_pixRows";
            this.numericUpdown_pixRows.Size = new System.Drawing.Size(70, 21);
            this.numericUpdown_pixRows.TabIndex = 141;
            this.numericUpdown_pixRows.Value = new decimal(new int[] { 1024, 0, 0, 0 });
            // 
            // label_screenDescription
            // 
            this.label_screenDescription.Location = new System.Drawing.Point(19, 82);
            this.label_screenDescription.Name = "label_screenDescription";
            this.label_screenDescription.Size = new System.Drawing.Size(88, 39);
            this.label_screenDescription.TabIndex = 142;
            this.label_screenDescription.Text = "屏体描述:";
            this.label_screenDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_screenDescription
            // 
            this.textBox_screenDescription.Location = new System.Drawing.Point(124, 92);
            this.textBox_screenDescription.MaxLength = 30;
            this.textBox_screenDescription.Name = "textBox_screenDescription";
            this.textBox_screenDescription.Size = new System.Drawing.Size(221, 21);
            this.textBox_screenDescription.TabIndex = 143;
            // 
            // groupBox_screenInfo
            // 
            this.groupBox_screenInfo.Controls.Add(this.label_ColsInScreen);
            this.groupBox_screenInfo.Controls.Add(this.textBox_screenDescription);
            this.groupBox_screenInfo.Controls.Add(this.label_CabsInScreen);
            this.groupBox_screenInfo.Controls.Add(this.label_screenDescription);
            this.groupBox_screenInfo.Controls.Add(this.label_RowsInScreen);
            this.groupBox_screenInfo.Controls.Add(this.numericUpdown_pixRows);
            this.groupBox_screenInfo.Controls.Add(this.numericUpdown_cabinetNum);
            this.groupBox_screenInfo.Controls.Add(this.numericUpdown_pixCols);
            this.groupBox_screenInfo.Location = new System.Drawing.Point(7, 9);
            this.groupBox_screenInfo.Name = "groupBox_screenInfo";
            this.groupBox_screenInfo.Size = new System.Drawing.Size(361, 129);
            this.groupBox_screenInfo.TabIndex = 144;
            this.groupBox_screenInfo.TabStop = false;
            this.groupBox_screenInfo.Text = "屏体参数";
            // 
            // Form_ScreenInfo
            // 
            this.AcceptButton = this.btn_ok;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(385, 184);
            this.Controls.Add(this.groupBox_screenInfo);
            this.Controls.Add(this.btn_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_ScreenInfo";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "修改屏体参数";
            this.Load += new System.EventHandler(this.Form_screenInfo_Load);
            this.Shown += new System.EventHandler(this.Form_screenInfo_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpdown_cabinetNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpdown_pixCols)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpdown_pixRows)).EndInit();
            this.groupBox_screenInfo.ResumeLayout(false);
            this.groupBox_screenInfo.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
