/*
 * Asks for the module size in LEDs, width by height, limited by the screen's pixel size. The
 * dialog starts from the values it was given, then from the shared config's LampCol/LampRow, then
 * from 64 × 32. On Next it stores the size in its own properties and in
 * Form_Main.ModuleCorrectConfig, and divides the whole screen into module rectangles.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BriraRia.Cabinet.ModuleCorrect;
using Nova.Windows.Forms;

namespace BriraRia.Cabinet
{
    /// <summary>
    /// First step of Tab_Net's module-area wizard (then frmAutoModule2 and frmAutoModule3): the size of
    /// a module in LEDs. On OK, ModuleCols x ModuleRows hold it, Form_Main.ModuleCorrectConfig's
    /// LampCol x LampRow (which frmAutoModule2 divides by) too, and AreaRectangle the screen divided
    /// into modules.
    /// </summary>
    public class frmAutoModule1 : Form
    {
        private Label label_size;
        private NumericUpDown nudModuleCols;
        private Label label_x;
        private NumericUpDown nudModuleRows;
        private Button btn_next;
        private Button btn_cancel;

        public frmAutoModule1()
        {
            InitializeComponent();
        }

        public int ModuleCols { get; set; }

        public int ModuleRows { get; set; }

        public Rectangle[] AreaRectangle { get; set; }

        private void frmAutoModule1_Load(object sender, EventArgs e)
        {
            Nova.Resource.Language.MultiLanguageUtils.UpdateLanguage(Form_Main.LangResFile, this);
            // Max(1, …) keeps the maximum at or above the minimum of 1 even when the screen size
            // is zero.
            nudModuleCols.Maximum = Math.Max(1, Form_Main.ScreenPixCols);
            nudModuleRows.Maximum = Math.Max(1, Form_Main.ScreenPixRows);
            // The dialog's own properties come first, so when a caller passes back the sizes from
            // an earlier run, the dialog reopens on them.
            int cols = ModuleCols > 0 ? ModuleCols : Form_Main.ModuleCorrectConfig.LampCol;
            int rows = ModuleRows > 0 ? ModuleRows : Form_Main.ModuleCorrectConfig.LampRow;
            // The value is clamped into [1, Maximum]; for example, the default 64 on a screen 48
            // pixels wide shows 48.
            nudModuleCols.Value = Math.Max(1, Math.Min(nudModuleCols.Maximum, cols > 0 ? cols : 64));
            nudModuleRows.Value = Math.Max(1, Math.Min(nudModuleRows.Maximum, rows > 0 ? rows : 32));
        }

        private void btn_next_Click(object sender, EventArgs e)
        {
            // When the screen size is zero the maximum is still 1, so this test is what rejects
            // the entry.
            if (nudModuleCols.Value > Form_Main.ScreenPixCols || nudModuleRows.Value > Form_Main.ScreenPixRows)
            {
                CustomMessageBox.ShowTopMostCustomMessageBox(this, "请重新输入灯板大小，灯板大小不能大于显示屏大小！", "提示",
                    MessageBoxButtons.OK, MessageBoxIconType.Information);
                return;
            }
            ModuleCols = (int)nudModuleCols.Value;
            ModuleRows = (int)nudModuleRows.Value;
            // Written to the shared config so that later steps read the same size.
            Form_Main.ModuleCorrectConfig.LampCol = ModuleCols;
            Form_Main.ModuleCorrectConfig.LampRow = ModuleRows;
            int width, height;
            // The two zeros sit where frmAutoModule3 passes SubCols and SubRows; the width and
            // height outputs are not used.
            AreaRectangle = ModuleCorrectCommon.SubArea(0, 0, Form_Main.ScreenPixCols, Form_Main.ScreenPixRows,
                ModuleCols, ModuleRows, 0, 0, out width, out height);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            this.label_size = new Label();
            this.nudModuleCols = new NumericUpDown();
            this.label_x = new Label();
            this.nudModuleRows = new NumericUpDown();
            this.btn_next = new Button();
            this.btn_cancel = new Button();
            this.SuspendLayout();
            this.label_size.AutoSize = true;
            this.label_size.Location = new Point(12, 18);
            this.label_size.Name = "label_size";
            this.label_size.Text = "灯板大小（宽x高）：";
            this.nudModuleCols.Location = new Point(130, 15);
            this.nudModuleCols.Minimum = 1;
            this.nudModuleCols.Name = "nudModuleCols";
            this.nudModuleCols.Size = new Size(60, 21);
            this.label_x.AutoSize = true;
            this.label_x.Location = new Point(196, 18);
            this.label_x.Name = "label_x";
            this.label_x.Text = "X";
            this.nudModuleRows.Location = new Point(214, 15);
            this.nudModuleRows.Minimum = 1;
            this.nudModuleRows.Name = "nudModuleRows";
            this.nudModuleRows.Size = new Size(60, 21);
            this.btn_next.Location = new Point(118, 52);
            this.btn_next.Name = "btn_next";
            this.btn_next.Size = new Size(75, 23);
            this.btn_next.Text = "下一步";
            this.btn_next.Click += new EventHandler(this.btn_next_Click);
            this.btn_cancel.DialogResult = DialogResult.Cancel;
            this.btn_cancel.Location = new Point(199, 52);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new Size(75, 23);
            this.btn_cancel.Text = "取消";
            this.CancelButton = this.btn_cancel;
            this.ClientSize = new Size(288, 87);
            this.Controls.AddRange(new Control[] { this.label_size, this.nudModuleCols, this.label_x, this.nudModuleRows, this.btn_next, this.btn_cancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAutoModule1";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "灯板大小";
            this.Load += new EventHandler(this.frmAutoModule1_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
