/*
 * Lets the user settle cabinet names that are duplicated across databases before the databases are
 * merged. Each copy gets a row with a Keep, Delete or Rename choice and a suggested new name. Fill
 * builds the rows from SameName when the form loads, and Accept, run by OK, reads them back into
 * delete and rename lists. The Actions array links the two, since Accept turns the chosen text
 * back into an index, so IsEnglish must not change in between.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Nova.CabinetDatabaseManager
{
    /// <summary>
    /// Shown before a merge when one cabinet name stands in two of the databases to merge
    /// (SameName: cabinet name to the paths that hold it). For each copy the user keeps it,
    /// deletes it from its database (DeletaInfo) or gives it a new name in the merged database
    /// (ModifyInfo). OK is accepted only when at most one copy of each name keeps that name and
    /// every new name is free.
    /// </summary>
    public class frm_SameTips : Form
    {
        /// <summary>
        /// A cabinet renamed in the merge: DBName is the path of the database it comes from.
        /// </summary>
        public class ModifyCabinetName
        {
            public string DBName { get; set; }
            public string OriginalCabinetName { get; set; }
            public string ModifyCabinetName1 { get; set; }
        }

        /// <summary>
        /// A cabinet to delete from the database at DBNameDete before the merge.
        /// </summary>
        public class DeleteCabinetName
        {
            public string DBNameDete { get; set; }
            public string CabinetNameDele { get; set; }
        }

        private DataGridView dataGridView_Same;
        private DataGridViewComboBoxColumn column_Action;
        private Button button_OK;
        private Button button_Cancel;
        private Label label_Tip;

        public frm_SameTips()
        {
            label_Tip = new Label { Name = "label_Tip", Location = new Point(12, 10), AutoSize = true };
            dataGridView_Same = new DataGridView
            {
                Name = "dataGridView_Same",
                Location = new Point(12, 34),
                Size = new Size(660, 220),
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                RowHeadersVisible = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
            };
            dataGridView_Same.Columns.Add(new DataGridViewTextBoxColumn { Name = "CabinetName", ReadOnly = true });
            dataGridView_Same.Columns.Add(new DataGridViewTextBoxColumn { Name = "DBPath", ReadOnly = true, FillWeight = 200 });
            column_Action = new DataGridViewComboBoxColumn { Name = "Action" };
            dataGridView_Same.Columns.Add(column_Action);
            dataGridView_Same.Columns.Add(new DataGridViewTextBoxColumn { Name = "NewName" });
            button_OK = new Button { Name = "button_OK", Location = new Point(500, 264), Size = new Size(80, 26) };
            // Cancel closes the dialog without running Accept, so DeletaInfo and ModifyInfo keep
            // whatever they held, null if no OK has passed.
            button_Cancel = new Button { Name = "button_Cancel", Location = new Point(592, 264), Size = new Size(80, 26), DialogResult = DialogResult.Cancel };
            // OK has no DialogResult of its own, so the dialog stays open until Accept sets one.
            button_OK.Click += (sender, e) => Accept();
            Controls.AddRange(new System.Windows.Forms.Control[] { label_Tip, dataGridView_Same, button_OK, button_Cancel });
            CancelButton = button_Cancel;
            BackColor = Color.AliceBlue;
            ClientSize = new Size(684, 300);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frm_SameTips";
            Load += (sender, e) => Fill();
        }

        public bool IsEnglish { get; set; }

        public Dictionary<string, List<string>> SameName { get; set; }

        public List<DeleteCabinetName> DeletaInfo { get; private set; }

        public List<ModifyCabinetName> ModifyInfo { get; private set; }

        private string[] Actions
        {
            // Index 0 keeps, 1 deletes and 2 renames; a new array is made on each read, in the
            // language IsEnglish names at that time.
            get { return IsEnglish ? new[] { "Keep", "Delete", "Rename" } : new[] { "保留", "删除", "重命名" }; }
        }

        private void Fill()
        {
            Text = IsEnglish ? "Same cabinet names" : "箱体名称重复";
            label_Tip.Text = IsEnglish ? "These cabinet names stand in more than one database. Keep, delete or rename each copy:"
                : "以下箱体名称在多个数据库中重复，请对每个箱体选择保留、删除或重命名：";
            dataGridView_Same.Columns["CabinetName"].HeaderText = IsEnglish ? "Cabinet" : "箱体名称";
            dataGridView_Same.Columns["DBPath"].HeaderText = IsEnglish ? "Database" : "数据库";
            column_Action.HeaderText = IsEnglish ? "Action" : "操作";
            dataGridView_Same.Columns["NewName"].HeaderText = IsEnglish ? "New name" : "新名称";
            button_OK.Text = IsEnglish ? "OK" : "确定";
            button_Cancel.Text = IsEnglish ? "Cancel" : "取消";
            // Filled before the rows, since each row's Action value below must be one of these
            // items.
            column_Action.Items.Clear();
            column_Action.Items.AddRange(Actions);
            dataGridView_Same.Rows.Clear();
            if (SameName == null)
            {
                return;
            }
            foreach (KeyValuePair<string, List<string>> same in SameName)
            {
                // Example: a name "A" held in p1, p2 and p3 gives rows (A, p1, Keep, empty), (A,
                // p2, Rename, "A_2") and (A, p3, Rename, "A_3").
                for (int i = 0; i < same.Value.Count; i++)
                {
                    // The first copy keeps its name and the others are renamed unless the user
                    // chooses otherwise.
                    dataGridView_Same.Rows.Add(same.Key, same.Value[i], Actions[i == 0 ? 0 : 2], i == 0 ? "" : same.Key + "_" + (i + 1));
                }
            }
        }

        private void Accept()
        {
            // Commits a cell still being edited, so a choice or name just typed is the one read
            // below.
            dataGridView_Same.EndEdit();
            List<DeleteCabinetName> deletes = new List<DeleteCabinetName>();
            List<ModifyCabinetName> renames = new List<ModifyCabinetName>();
            // Counts, per cabinet name, the rows that keep it; having no kept row is allowed, so
            // every copy may be deleted or renamed.
            Dictionary<string, int> kept = new Dictionary<string, int>();
            // New names already taken by earlier rows, so two rows can't be given the same new
            // name.
            List<string> newNames = new List<string>();
            foreach (DataGridViewRow row in dataGridView_Same.Rows)
            {
                string name = (string)row.Cells["CabinetName"].Value;
                string path = (string)row.Cells["DBPath"].Value;
                // A text that is not in Actions, or an empty cell, gives -1 and is handled as
                // Keep.
                int action = System.Array.IndexOf(Actions, (string)row.Cells["Action"].Value);
                string newName = ((string)row.Cells["NewName"].Value ?? "").Trim();
                if (action == 1)
                {
                    deletes.Add(new DeleteCabinetName { DBNameDete = path, CabinetNameDele = name });
                }
                else if (action == 2)
                {
                    // Refused when the name is empty after trimming, unchanged, one of the
                    // duplicated names that key SameName, or already given to an earlier row. For
                    // example, renaming a copy of "A" to "B" fails when "B" is also a key of
                    // SameName.
                    if (newName == "" || newName == name || SameName.ContainsKey(newName) || newNames.Contains(newName))
                    {
                        // Returning here keeps the dialog open and drops the lists built so far,
                        // so the user can correct the row and press OK again.
                        MessageBox.Show(this, (IsEnglish ? "Give a new, unused name for " : "请为以下箱体输入未使用的新名称：") + name, Text);
                        return;
                    }
                    newNames.Add(newName);
                    renames.Add(new ModifyCabinetName { DBName = path, OriginalCabinetName = name, ModifyCabinetName1 = newName });
                }
                else
                {
                    kept[name] = kept.ContainsKey(name) ? kept[name] + 1 : 1;
                    // Example: two rows of "A" both set to Keep give a count of 2 at the second
                    // row, which is refused.
                    if (kept[name] > 1)
                    {
                        MessageBox.Show(this, (IsEnglish ? "Only one copy may keep the name " : "只能有一个箱体保留名称：") + name, Text);
                        return;
                    }
                }
            }
            // Reached only when every row has passed, so the lists never hold a partial result.
            DeletaInfo = deletes;
            ModifyInfo = renames;
            DialogResult = DialogResult.OK;
        }
    }
}
