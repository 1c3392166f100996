/*
 * Shows one cabinet's empty points as a numbered grid of column and row values, with the cabinet
 * name and the point count above it. The constructor with arguments replaces the empty defaults
 * with the caller's name and list. Load copies them into the labels and the grid, and then applies
 * the language file to the form.
 */
namespace BriraRia.Cabinet
{
    using Nova.Resource.Language;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class Form_EmptyPoint : Form
    {
        private IContainer components;
        private DataGridView dataGridView_emptyPnt;
        private Label label_cabName;
        private Label label_strCabName;
        private Label label_emptyPntCnt;
        private Label label_strEmptyPntCnt;
        private string _cabName;
        private DataGridViewTextBoxColumn Column_col;
        private DataGridViewTextBoxColumn Column_row;
        /// <summary>
        /// Starts as an empty list, so Load still works after the parameterless constructor. A null
        /// list passed to the other constructor would fail in Load.
        /// </summary>
        private List<Point> _emptyPointList;

        public Form_EmptyPoint()
        {
            this._cabName = "";
            this._emptyPointList = new List<Point>();
            this.InitializeComponent();
        }

        public Form_EmptyPoint(string CabName, List<Point> EmptyPntList)
        {
            this._cabName = "";
            this._emptyPointList = new List<Point>();
            this.InitializeComponent();
            this._cabName = CabName;
            this._emptyPointList = EmptyPntList;
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void Form_EmptyPoint_Load(object sender, EventArgs e)
        {
            this.label_cabName.Text = this._cabName;
            this.label_emptyPntCnt.Text = this._emptyPointList.Count.ToString();
            // Clears any earlier rows so that row i always matches point i in the loop below.
            this.dataGridView_emptyPnt.Rows.Clear();
            // Adds all rows in one call. The guard is needed because adding a count of zero rows
            // this way throws.
            if (this._emptyPointList.Count > 0)
            {
                this.dataGridView_emptyPnt.Rows.Add(this._emptyPointList.Count);
            }
            for (int i = 0; i < this._emptyPointList.Count; i++)
            {
                // Row headers are numbered from 1, so the third point shows 3.
                this.dataGridView_emptyPnt.Rows[i].HeaderCell.Value = (i + 1).ToString();
                // Point.Y fills the column cell and Point.X fills the row cell, so X is read as
                // the row index.
                this.dataGridView_emptyPnt.Rows[i].Cells["Column_col"].Value = this._emptyPointList[i].Y.ToString();
                this.dataGridView_emptyPnt.Rows[i].Cells["Column_row"].Value = this._emptyPointList[i].X.ToString();
            }
            MultiLanguageUtils.UpdateLanguage(Form_Main.LangResFile, this);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(Form_EmptyPoint));
            this.dataGridView_emptyPnt = new DataGridView();
            this.Column_col = new DataGridViewTextBoxColumn();
            this.Column_row = new DataGridViewTextBoxColumn();
            this.label_cabName = new Label();
            this.label_strCabName = new Label();
            this.label_emptyPntCnt = new Label();
            this.label_strEmptyPntCnt = new Label();
            ((ISupportInitialize) this.dataGridView_emptyPnt).BeginInit();
            base.SuspendLayout();
            this.dataGridView_emptyPnt.AllowUserToAddRows = false;
            this.dataGridView_emptyPnt.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_emptyPnt.Columns.AddRange(new DataGridViewColumn[] { this.Column_col, this.Column_row });
            this.dataGridView_emptyPnt.Location = new Point(12, 40);
            this.dataGridView_emptyPnt.Name = "dataGridView_emptyPnt";
            this.dataGridView_emptyPnt.RowTemplate.Height = 0x17;
            this.dataGridView_emptyPnt.Size = new Size(0x10a, 0x111);
            this.dataGridView_emptyPnt.TabIndex = 0;
            this.Column_col.DataPropertyName = "Column_col";
            this.Column_col.HeaderText = "列";
            this.Column_col.Name = "Column_col";
            this.Column_col.ReadOnly = true;
            this.Column_col.Width = 150;
            this.Column_row.DataPropertyName = "Column_row";
            this.Column_row.HeaderText = "行";
            this.Column_row.Name = "Column_row";
            this.Column_row.ReadOnly = true;
            this.Column_row.Width = 150;
            this.label_cabName.Location = new Point(0x57, 0x11);
            this.label_cabName.Name = "label_cabName";
            this.label_cabName.Size = new Size(0x21, 12);
            this.label_cabName.TabIndex = 6;
            this.label_cabName.Text = "A-1";
            this.label_strCabName.Location = new Point(14, 0x12);
            this.label_strCabName.Name = "label_strCabName";
            this.label_strCabName.Size = new Size(0x41, 12);
            this.label_strCabName.TabIndex = 5;
            this.label_strCabName.Text = "箱体名称：";
            this.label_emptyPntCnt.Location = new Point(0xe2, 0x11);
            this.label_emptyPntCnt.Name = "label_emptyPntCnt";
            this.label_emptyPntCnt.Size = new Size(0x21, 12);
            this.label_emptyPntCnt.TabIndex = 8;
            this.label_emptyPntCnt.Text = "0";
            this.label_strEmptyPntCnt.Location = new Point(0x99, 0x12);
            this.label_strEmptyPntCnt.Name = "label_strEmptyPntCnt";
            this.label_strEmptyPntCnt.Size = new Size(0x41, 12);
            this.label_strEmptyPntCnt.TabIndex = 7;
            this.label_strEmptyPntCnt.Text = "空点总数：";
            base.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.AliceBlue;
            base.ClientSize = new Size(0x122, 0x145);
            base.Controls.Add(this.label_emptyPntCnt);
            base.Controls.Add(this.label_strEmptyPntCnt);
            base.Controls.Add(this.label_cabName);
            base.Controls.Add(this.label_strCabName);
            base.Controls.Add(this.dataGridView_emptyPnt);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Icon = (Icon) manager.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "Form_EmptyPoint";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "空点查看";
            base.Load += new EventHandler(this.Form_EmptyPoint_Load);
            ((ISupportInitialize) this.dataGridView_emptyPnt).EndInit();
            base.ResumeLayout(false);
        }
    }
}
