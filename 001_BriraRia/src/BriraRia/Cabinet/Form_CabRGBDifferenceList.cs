/*
 * Shows each cabinet's red, green and blue difference values, with its correction time, in a
 * read-only grid. The two-argument constructor stores the caller's two dictionaries. On Load the
 * form applies the language file, sets the column headers from a string table, and then fills the
 * count label and the grid. The parameterless constructor leaves both dictionaries null, so Load
 * needs the two-argument constructor.
 */
namespace BriraRia.Cabinet
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class Form_CabRGBDifferenceList : Form
    {
        /// <summary>
        /// String table read from the language file during Load. It is null until then, and its
        /// keys are looked up in lower case.
        /// </summary>
        private Hashtable _infoTable;
        private Dictionary<string, CabRGBHVDiff> _diffs;
        private Dictionary<string, DateTime> _correctTimeDic;
        private IContainer components;
        private Label label_strCabNums;
        private Label label_cabNums;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn Column_cabName;
        private DataGridViewTextBoxColumn Column_ledColor;
        private DataGridViewTextBoxColumn Column_diffs;
        private DataGridViewTextBoxColumn Column_correctTime;

        public Form_CabRGBDifferenceList()
        {
            this.InitializeComponent();
        }

        public Form_CabRGBDifferenceList(Dictionary<string, CabRGBHVDiff> Diffs, Dictionary<string, DateTime> CorrectTimeDic)
        {
            this.InitializeComponent();
            this._diffs = Diffs;
            this._correctTimeDic = CorrectTimeDic;
        }

        /// <summary>
        /// Takes each column header from _infoTable by its lower-cased key, and keeps the built-in
        /// default when the table is null or lacks that key. Columns are found by their Name, so
        /// this must run after InitializeComponent has created and added them.
        /// </summary>
        private void UpdateMessageString()
        {
            string cabNameHeader = "箱体名称";
            string ledColorHeader = "颜色";
            string diffsHeader = "偏差";
            string correctTimeHeader = "校正时间";
            if ((this._infoTable != null) && this._infoTable.Contains("str_Column_cabName".ToLower()))
            {
                cabNameHeader = (string) this._infoTable["str_Column_cabName".ToLower()];
            }
            if ((this._infoTable != null) && this._infoTable.Contains("str_Column_ledColor".ToLower()))
            {
                ledColorHeader = (string) this._infoTable["str_Column_ledColor".ToLower()];
            }
            if ((this._infoTable != null) && this._infoTable.Contains("str_Column_diffs".ToLower()))
            {
                diffsHeader = (string) this._infoTable["str_Column_diffs".ToLower()];
            }
            if ((this._infoTable != null) && this._infoTable.Contains("str_Column_correctTime".ToLower()))
            {
                correctTimeHeader = (string) this._infoTable["str_Column_correctTime".ToLower()];
            }
            // These assignments replace the header texts set in InitializeComponent, even when
            // only the defaults chosen above are used.
            this.dataGridView1.Columns["Column_cabName"].HeaderText = cabNameHeader;
            this.dataGridView1.Columns["Column_ledColor"].HeaderText = ledColorHeader;
            this.dataGridView1.Columns["Column_diffs"].HeaderText = diffsHeader;
            this.dataGridView1.Columns["Column_correctTime"].HeaderText = correctTimeHeader;
        }
        /// <summary>
        /// Loads the window's texts and messages from the language file.
        /// </summary>
        private void Form_cabRGBDifferenceList_Load(object sender, EventArgs e)
        {
            Nova.Resource.Language.MultiLanguageUtils.UpdateLanguage(Form_Main.LangResFile, this);
            // Fills _infoTable, which UpdateMessageString reads next. Calling that method before
            // this line would leave every header at its default.
            Nova.Resource.Language.MultiLanguageUtils.ReadLanguageResource(Form_Main.LangResFile, "Form_CabRGBDifferenceList_String", out _infoTable);
            UpdateMessageString();
            // Counts cabinets, not grid rows. With two cabinets this shows 2 and the loop below
            // adds six rows.
            this.label_cabNums.Text = this._diffs.Count.ToString();
            foreach (System.Collections.Generic.KeyValuePair<string, CabRGBHVDiff> diff in this._diffs)
            {
                DateTime correctTime;
                // A cabinet with no entry in the time dictionary keeps correctTime at
                // default(DateTime). Its rows are still added with that value instead of being
                // skipped.
                this._correctTimeDic.TryGetValue(diff.Key, out correctTime);
                // Each cabinet gives three consecutive rows, tagged R, G and B, that share one
                // name and one correction time.
                this.dataGridView1.Rows.Add(diff.Key, "R", diff.Value.RedDiff, correctTime);
                this.dataGridView1.Rows.Add(diff.Key, "G", diff.Value.GreenDiff, correctTime);
                this.dataGridView1.Rows.Add(diff.Key, "B", diff.Value.BlueDiff, correctTime);
            }
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            DataGridViewCellStyle style2 = new DataGridViewCellStyle();
            DataGridViewCellStyle style3 = new DataGridViewCellStyle();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(Form_CabRGBDifferenceList));
            this.label_strCabNums = new Label();
            this.label_cabNums = new Label();
            this.dataGridView1 = new DataGridView();
            this.Column_cabName = new DataGridViewTextBoxColumn();
            this.Column_ledColor = new DataGridViewTextBoxColumn();
            this.Column_diffs = new DataGridViewTextBoxColumn();
            this.Column_correctTime = new DataGridViewTextBoxColumn();
            ((ISupportInitialize) this.dataGridView1).BeginInit();
            base.SuspendLayout();
            this.label_strCabNums.AutoSize = true;
            this.label_strCabNums.Location = new Point(15, 0x12);
            this.label_strCabNums.Margin = new Padding(2, 0, 2, 0);
            this.label_strCabNums.Name = "label_strCabNums";
            this.label_strCabNums.Size = new Size(0x41, 12);
            this.label_strCabNums.TabIndex = 1;
            this.label_strCabNums.Text = "箱体个数：";
            this.label_cabNums.AutoSize = true;
            this.label_cabNums.Location = new Point(0x69, 0x12);
            this.label_cabNums.Margin = new Padding(2, 0, 2, 0);
            this.label_cabNums.Name = "label_cabNums";
            this.label_cabNums.Size = new Size(11, 12);
            this.label_cabNums.TabIndex = 2;
            this.label_cabNums.Text = "0";
            this.dataGridView1.AllowUserToAddRows = false;
            style.BackColor = Color.AliceBlue;
            this.dataGridView1.AlternatingRowsDefaultCellStyle = style;
            this.dataGridView1.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom | AnchorStyles.Top;
            style2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style2.BackColor = SystemColors.Control;
            style2.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            style2.ForeColor = SystemColors.WindowText;
            style2.SelectionBackColor = SystemColors.Highlight;
            style2.SelectionForeColor = SystemColors.HighlightText;
            style2.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = style2;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] { this.Column_cabName, this.Column_ledColor, this.Column_diffs, this.Column_correctTime });
            this.dataGridView1.Location = new Point(13, 0x25);
            this.dataGridView1.Margin = new Padding(2);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            style3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style3.BackColor = Color.AliceBlue;
            style3.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            style3.ForeColor = SystemColors.WindowText;
            style3.SelectionBackColor = SystemColors.Highlight;
            style3.SelectionForeColor = SystemColors.HighlightText;
            style3.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = style3;
            this.dataGridView1.RowHeadersWidth = 60;
            this.dataGridView1.RowTemplate.Height = 0x1b;
            this.dataGridView1.Size = new Size(500, 0x166);
            this.dataGridView1.TabIndex = 3;
            this.Column_cabName.HeaderText = "箱体名称";
            this.Column_cabName.Name = "Column_cabName";
            this.Column_cabName.ReadOnly = true;
            this.Column_ledColor.HeaderText = "LED颜色";
            this.Column_ledColor.Name = "Column_ledColor";
            this.Column_ledColor.ReadOnly = true;
            this.Column_diffs.HeaderText = "偏差";
            this.Column_diffs.Name = "Column_diffs";
            this.Column_diffs.ReadOnly = true;
            this.Column_correctTime.HeaderText = "校正时间";
            this.Column_correctTime.Name = "Column_correctTime";
            this.Column_correctTime.ReadOnly = true;
            this.Column_correctTime.Width = 240;
            base.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.AliceBlue;
            base.ClientSize = new Size(0x210, 0x194);
            base.Controls.Add(this.dataGridView1);
            base.Controls.Add(this.label_cabNums);
            base.Controls.Add(this.label_strCabNums);
            base.Icon = (Icon) manager.GetObject("$this.Icon");
            base.Margin = new Padding(2);
            base.MinimizeBox = false;
            base.Name = "Form_CabRGBDifferenceList";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "箱体HV差异值";
            base.Load += new EventHandler(this.Form_cabRGBDifferenceList_Load);
            ((ISupportInitialize) this.dataGridView1).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
