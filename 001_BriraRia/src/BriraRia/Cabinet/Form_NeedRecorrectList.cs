/*
 * Keeps a list of cabinets that need another correction, keyed by CabinetName, and a NeedRecorrect
 * object that holds the counts. AddRecorrectCainet merges new entries into the list, and
 * RefreshValue redraws the label and list view from both. The counts are only read here, so
 * whoever changes them must call RefreshValue to show them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Nova.Database;

namespace BriraRia.Cabinet
{
    /// <summary>
    /// The recheck window docked at Form_Main's right: how many cabinets are corrected out of how
    /// many, and the cabinets that need correcting again (name, time, state code).
    /// </summary>
    public class Form_NeedRecorrectList : Form
    {
        private Label label_count;
        private ListView listView_cabinets;

        /// <summary>
        /// Never null: the property setter turns a null assignment into an empty list.
        /// </summary>
        private List<CabinetReCorrectInfo> _reCorrectCabinetList = new List<CabinetReCorrectInfo>();

        public Form_NeedRecorrectList()
        {
            InitializeComponent();
            NeedRecorrect = new NeedRecorrect();
        }

        public NeedRecorrect NeedRecorrect { get; set; }

        public List<CabinetReCorrectInfo> ReCorrectCabinetList
        {
            get { return _reCorrectCabinetList; }
            set { _reCorrectCabinetList = value ?? new List<CabinetReCorrectInfo>(); }
        }

        /// <summary>
        /// Adds the cabinets to the list (a cabinet already listed is replaced) and shows it again.
        /// </summary>
        public void AddRecorrectCainet(List<CabinetReCorrectInfo> cabinets)
        {
            foreach (CabinetReCorrectInfo cabinet in cabinets)
            {
                // Matching is by name: adding B to the list A, B removes the old B and appends the
                // new one, so the result is A, B with B's new time and state. A null cabinets
                // argument throws in the foreach.
                _reCorrectCabinetList.RemoveAll(c => c.CabinetName == cabinet.CabinetName);
                _reCorrectCabinetList.Add(cabinet);
            }
            RefreshValue();
        }

        /// <summary>
        /// Shows NeedRecorrect's counts and ReCorrectCabinetList.
        /// </summary>
        public void RefreshValue()
        {
            // Callers may still hold the window after it is closed; a disposed form is left
            // untouched.
            if (IsDisposed)
            {
                return;
            }
            // The first two figures come from NeedRecorrect; the third is the length of the list
            // shown below it.
            label_count.Text = string.Format("已校正：{0}   未校正：{1}   需复检：{2}",
                NeedRecorrect.CorrectedCount, NeedRecorrect.CorrectCount, _reCorrectCabinetList.Count);
            // BeginUpdate and EndUpdate keep the list view from redrawing once per added row.
            listView_cabinets.BeginUpdate();
            listView_cabinets.Items.Clear();
            foreach (CabinetReCorrectInfo cabinet in _reCorrectCabinetList)
            {
                ListViewItem item = new ListViewItem(cabinet.CabinetName);
                item.SubItems.Add(cabinet.CabinetCorrectTime.ToString("yyyy-MM-dd HH:mm:ss"));
                item.SubItems.Add(cabinet.CabinetCorrectState.ToString());
                listView_cabinets.Items.Add(item);
            }
            listView_cabinets.EndUpdate();
        }

        private void Form_NeedRecorrectList_Load(object sender, EventArgs e)
        {
            Nova.Resource.Language.MultiLanguageUtils.UpdateLanguage(Form_Main.LangResFile, this);
            RefreshValue();
        }

        private void InitializeComponent()
        {
            this.label_count = new Label();
            this.listView_cabinets = new ListView();
            this.SuspendLayout();
            this.label_count.Dock = DockStyle.Top;
            this.label_count.Name = "label_count";
            this.label_count.Size = new Size(260, 30);
            this.label_count.TextAlign = ContentAlignment.MiddleLeft;
            this.listView_cabinets.Dock = DockStyle.Fill;
            this.listView_cabinets.FullRowSelect = true;
            this.listView_cabinets.Name = "listView_cabinets";
            this.listView_cabinets.View = View.Details;
            this.listView_cabinets.Columns.Add("箱体", 80);
            this.listView_cabinets.Columns.Add("校正时间", 120);
            this.listView_cabinets.Columns.Add("状态", 50);
            this.ClientSize = new Size(260, 400);
            this.Controls.Add(this.listView_cabinets);
            this.Controls.Add(this.label_count);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.Name = "Form_NeedRecorrectList";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "复检列表";
            this.Load += new EventHandler(this.Form_NeedRecorrectList_Load);
            this.ResumeLayout(false);
        }
    }
}
