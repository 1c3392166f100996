/*
 * Divides the chosen area into module rectangles, lists them as 1..n in a drop-down, and shows a
 * numbered white image of the division on the whole screen. After sending the image through
 * LCTCorrection, the dialog waits up to 20 s for its bitmap-set event, which signals a
 * ManualResetEvent. The handler is attached in Load and detached on closing. On OK, the picked
 * rectangle becomes a SubAreaInfo with inclusive stop column and row; on Cancel, ModuleAreaInfo
 * stays unset.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using BriraRia.Cabinet.ModuleCorrect;
using Nova.Correct.Application;
using Nova.Windows.Forms;

namespace BriraRia.Cabinet
{
    /// <summary>
    /// Last step of Tab_Net's module-area wizard: the area chosen in frmAutoModule2 (SelectRectangle,
    /// or AreaRectangle[SelectItem]) is divided into ModuleCols x ModuleRows modules, shown numbered on
    /// the screen, and the operator picks the new module's number. On OK ModuleAreaInfo holds its
    /// pixels (inclusive).
    /// </summary>
    public class frmAutoModule3 : Form
    {
        private Label label_module;
        private ComboBox cbxModuleID;
        private Button btn_ok;
        private Button btn_cancel;

        /// <summary>
        /// Entry i is module number i + 1 in the drop-down; the array is filled in Load.
        /// </summary>
        private Rectangle[] _modules = new Rectangle[0];
        /// <summary>
        /// It starts unsignalled; the bitmap-set notification signals it and Load waits on it.
        /// </summary>
        private readonly ManualResetEvent _shownEvent = new ManualResetEvent(false);

        public frmAutoModule3()
        {
            InitializeComponent();
        }

        public int SubCols { get; set; }

        public int SubRows { get; set; }

        public int ModuleCols { get; set; }

        public int ModuleRows { get; set; }

        public Rectangle SelectRectangle { get; set; }

        public Rectangle[] AreaRectangle { get; set; }

        public int SelectItem { get; set; }

        public SubAreaInfo ModuleAreaInfo { get; private set; }

        private Rectangle SelectedArea()
        {
            // A non-empty SelectRectangle wins, then a valid index into AreaRectangle, then the
            // whole screen.
            if (!SelectRectangle.IsEmpty)
            {
                return SelectRectangle;
            }
            if (AreaRectangle != null && SelectItem >= 0 && SelectItem < AreaRectangle.Length)
            {
                return AreaRectangle[SelectItem];
            }
            return new Rectangle(0, 0, Form_Main.ScreenPixCols, Form_Main.ScreenPixRows);
        }

        private void frmAutoModule3_Load(object sender, EventArgs e)
        {
            Nova.Resource.Language.MultiLanguageUtils.UpdateLanguage(Form_Main.LangResFile, this);
            Rectangle area = SelectedArea();
            int width, height;
            _modules = ModuleCorrectCommon.SubArea(area.X, area.Y, area.Width, area.Height, ModuleCols, ModuleRows, SubCols, SubRows, out width, out height);
            cbxModuleID.Items.Clear();
            for (int i = 0; i < _modules.Length; i++)
            {
                cbxModuleID.Items.Add(i + 1);
            }
            // With no modules the selection stays at -1, and OK asks for a number.
            if (_modules.Length > 0)
            {
                cbxModuleID.SelectedIndex = 0;
            }
            // IsDrawNumber is shared static state; it is forced on so the image carries the module
            // numbers, and restored right after.
            bool isDrawNumber = ModuleCorrectCommon.IsDrawNumber;
            ModuleCorrectCommon.IsDrawNumber = true;
            string bitmap = ModuleCorrectCommon.CreateBitmap(0, 0, Form_Main.ScreenPixCols, Form_Main.ScreenPixRows, DisplayColorType.White, 30, _modules);
            ModuleCorrectCommon.IsDrawNumber = isDrawNumber;
            // Reset before subscribing and sending, so an earlier signal can't end the wait at
            // once.
            _shownEvent.Reset();
            Form_Main.LCTCorrection.NotifyCustomBmpSettedEvent += LCTCorrection_NotifyCustomBmpSettedEvent;
            // A nonzero return skips the wait; otherwise the UI thread blocks for up to 20000 ms.
            // Either failure only shows a message, and the dialog stays open.
            if (Form_Main.LCTCorrection.LCT3_SetDisplayCustomBitmap(0, 0, Form_Main.ScreenPixCols - 1, Form_Main.ScreenPixRows - 1, 0, bitmap) != 0
                || !_shownEvent.WaitOne(20000, false))
            {
                CustomMessageBox.ShowTopMostCustomMessageBox(this, "显示划分区域图像超时！请重新划分！", "提示", MessageBoxButtons.OK, MessageBoxIconType.Information);
            }
        }

        private void LCTCorrection_NotifyCustomBmpSettedEvent(object sender, LCT3Lib.NotifyCustomBmpSettedEventArgs e)
        {
            _shownEvent.Set();
        }

        private void frmAutoModule3_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, OK or Cancel, so LCTCorrection holds no handler of a closed
            // form.
            Form_Main.LCTCorrection.NotifyCustomBmpSettedEvent -= LCTCorrection_NotifyCustomBmpSettedEvent;
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            if (cbxModuleID.SelectedIndex < 0)
            {
                CustomMessageBox.ShowTopMostCustomMessageBox(this, "请选择新灯板的编号！", "提示", MessageBoxButtons.OK, MessageBoxIconType.Information);
                return;
            }
            Rectangle module = _modules[cbxModuleID.SelectedIndex];
            SubAreaInfo info = new SubAreaInfo();
            info.SubID = "1";
            info.IsCorrected = false;
            info.SubStartCol = module.Left;
            info.SubStartRow = module.Top;
            // Rectangle's Right and Bottom are exclusive, so 1 is subtracted: a module at x 0 with
            // width 64 ends at column 63.
            info.SubStopCol = module.Right - 1;
            info.SubStopRow = module.Bottom - 1;
            ModuleAreaInfo = info;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            this.label_module = new Label();
            this.cbxModuleID = new ComboBox();
            this.btn_ok = new Button();
            this.btn_cancel = new Button();
            this.SuspendLayout();
            this.label_module.AutoSize = true;
            this.label_module.Location = new Point(12, 18);
            this.label_module.Name = "label_module";
            this.label_module.Text = "新灯板的编号为：";
            this.cbxModuleID.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxModuleID.Location = new Point(130, 15);
            this.cbxModuleID.Name = "cbxModuleID";
            this.cbxModuleID.Size = new Size(80, 20);
            this.btn_ok.Location = new Point(54, 52);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new Size(75, 23);
            this.btn_ok.Text = "完成";
            this.btn_ok.Click += new EventHandler(this.btn_ok_Click);
            this.btn_cancel.DialogResult = DialogResult.Cancel;
            this.btn_cancel.Location = new Point(135, 52);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new Size(75, 23);
            this.btn_cancel.Text = "取消";
            this.CancelButton = this.btn_cancel;
            this.ClientSize = new Size(224, 87);
            this.Controls.AddRange(new Control[] { this.label_module, this.cbxModuleID, this.btn_ok, this.btn_cancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAutoModule3";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "灯板选择";
            this.Load += new EventHandler(this.frmAutoModule3_Load);
            this.FormClosing += new FormClosingEventHandler(this.frmAutoModule3_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
