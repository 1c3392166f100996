/*
 * Edits a set of correction settings through a modal dialog that keeps them in properties. On
 * load, after the language texts are applied, refreshData copies the properties into the controls.
 * OK copies the controls back into the properties only when at least one step is ticked, and then
 * ends the dialog with OK. Cancel ends it without changing any property. The dialog neither reads
 * nor changes ModuleIDInfo or FlashTopologyDic.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Nova.LCT.GigabitSystem.DataClass;

namespace BriraRia.Cabinet
{
    /// <summary>
    /// Tab_Correct's self-defined correction flow: which steps run (AutoCorrectCmdList, in the order
    /// of CorrectStepsType), the pre-warm time and intensity, whether coefficients are uploaded in the
    /// steady mode, and the rule of the module IDs saved by the SaveModuleID step (two fixed parts
    /// and a separator). refreshData shows the properties; OK takes the controls back into them.
    /// </summary>
    public class Form_SelfDefineSteps : Form
    {
        /// <summary>
        /// refreshData looks up every offered step here, so each offered step needs an entry or
        /// filling the list throws.
        /// </summary>
        private static readonly Dictionary<CorrectStepsType, string> StepNames = new Dictionary<CorrectStepsType, string>
        {
            { CorrectStepsType.SendParaFile, "发送参数配置文件" }, { CorrectStepsType.PreWarm, "箱体预热" },
            { CorrectStepsType.LightGunMeasLum, "测试亮度系数" }, { CorrectStepsType.InitCoef, "取消系数" },
            { CorrectStepsType.AnalyseRLed, "分析红色系数" }, { CorrectStepsType.AnalyseGLed, "分析绿色系数" },
            { CorrectStepsType.AnalyseBLed, "分析蓝色系数" }, { CorrectStepsType.CreateCoefs, "生成系数" },
            { CorrectStepsType.UpLoadCoefs, "上传系数" }, { CorrectStepsType.SaveToDataBase, "上传系数入数据库" },
            { CorrectStepsType.SaveToFlash, "上传系数入接收卡" }, { CorrectStepsType.SaveToFactory, "固化箱体生产参数" },
            { CorrectStepsType.SaveToModuleFlash, "固化保存模块校正ID" }, { CorrectStepsType.SaveCainetNameToFlash, "固化箱体名称" },
            { CorrectStepsType.SaveModuleID, "固化保存模块ID" }, { CorrectStepsType.SaveMrvConfig, "下载Mrv1032的配置文件" },
            { CorrectStepsType.CorrectCheck, "校正结果校验" }
        };

        /// <summary>
        /// The list shows these steps in this order, so a list index is also an index into this
        /// array; btn_ok_Click relies on that to turn ticked rows back into steps.
        /// </summary>
        private readonly CorrectStepsType[] _offeredSteps;
        /// <summary>
        /// Only the content of this list changes, and AutoCorrectCmdList hands out this same
        /// instance. A caller's edits show at the next refreshData, and OK's rebuild shows in any
        /// reference the caller kept.
        /// </summary>
        private List<CorrectStepsType> _autoCorrectCmdList = new List<CorrectStepsType>();

        protected CheckedListBox checkedListBox_steps;
        protected CheckBox checkBox_steadyUpload;
        protected GroupBox groupBox_preWarm;
        private NumericUpDown numericUpDown_preWarmTime;
        private NumericUpDown numericUpDown_preWarmIntensity;
        protected GroupBox groupBox_moduleID;
        private TextBox textBox_fixedBitOne;
        private TextBox textBox_fixedBitTwo;
        private TextBox textBox_separator;
        private Button btn_ok;
        private Button btn_cancel;

        /// <summary>
        /// Offers every value of CorrectStepsType, in the order Enum.GetValues returns them (by
        /// underlying value).
        /// </summary>
        public Form_SelfDefineSteps()
            : this((CorrectStepsType[])Enum.GetValues(typeof(CorrectStepsType)))
        {
        }

        /// <summary>
        /// A flow of the offered steps only.
        /// </summary>
        protected Form_SelfDefineSteps(CorrectStepsType[] offeredSteps)
        {
            _offeredSteps = offeredSteps;
            ModuleIDInfo = new SerializableDictionary<string, ModuleIDInfo>();
            FlashTopologyDic = new Dictionary<string, FlashTopology>();
            FixedBitOne = "";
            FixedBitTwo = "";
            Separator = "";
            InitializeComponent();
        }

        public List<CorrectStepsType> AutoCorrectCmdList
        {
            get { return _autoCorrectCmdList; }
        }

        public int PreWarmTime { get; set; }

        public int PreWarmIntensity { get; set; }

        public bool IsSteadyUpload { get; set; }

        public string FixedBitOne { get; set; }

        public string FixedBitTwo { get; set; }

        public string Separator { get; set; }

        /// <summary>
        /// The modules whose IDs are saved, handed through unchanged.
        /// </summary>
        public SerializableDictionary<string, ModuleIDInfo> ModuleIDInfo { get; set; }

        public Dictionary<string, FlashTopology> FlashTopologyDic { get; set; }

        /// <summary>
        /// Shows the properties in the controls.
        /// </summary>
        public void refreshData()
        {
            // Clearing first lets refreshData run again without doubling the rows.
            checkedListBox_steps.Items.Clear();
            foreach (CorrectStepsType step in _offeredSteps)
            {
                // A row is ticked when the list holds its step. A step that is in the list but not
                // offered gets no row, and OK drops it.
                checkedListBox_steps.Items.Add(StepNames[step], _autoCorrectCmdList.Contains(step));
            }
            checkBox_steadyUpload.Checked = IsSteadyUpload;
            // Setting Value outside Minimum..Maximum throws, so the property is clamped first: a
            // PreWarmTime of 40000 shows as 36000 and -5 shows as 0. OK then writes back the
            // clamped value.
            numericUpDown_preWarmTime.Value = Math.Max(numericUpDown_preWarmTime.Minimum, Math.Min(numericUpDown_preWarmTime.Maximum, PreWarmTime));
            numericUpDown_preWarmIntensity.Value = Math.Max(numericUpDown_preWarmIntensity.Minimum, Math.Min(numericUpDown_preWarmIntensity.Maximum, PreWarmIntensity));
            textBox_fixedBitOne.Text = FixedBitOne;
            textBox_fixedBitTwo.Text = FixedBitTwo;
            textBox_separator.Text = Separator;
        }

        private void Form_SelfDefineSteps_Load(object sender, EventArgs e)
        {
            Nova.Resource.Language.MultiLanguageUtils.UpdateLanguage(Form_Main.LangResFile, this);
            refreshData();
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // With nothing ticked, the dialog stays open and every property keeps its old value.
            if (checkedListBox_steps.CheckedIndices.Count == 0)
            {
                Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this, "请至少选择一个校正步骤！", "提示",
                    MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Information);
                return;
            }
            _autoCorrectCmdList.Clear();
            // CheckedIndices come in row order, so the new list keeps the offered order, not the
            // order in which rows were ticked.
            foreach (int index in checkedListBox_steps.CheckedIndices)
            {
                _autoCorrectCmdList.Add(_offeredSteps[index]);
            }
            IsSteadyUpload = checkBox_steadyUpload.Checked;
            PreWarmTime = (int)numericUpDown_preWarmTime.Value;
            PreWarmIntensity = (int)numericUpDown_preWarmIntensity.Value;
            FixedBitOne = textBox_fixedBitOne.Text;
            FixedBitTwo = textBox_fixedBitTwo.Text;
            Separator = textBox_separator.Text;
            DialogResult = DialogResult.OK;
            Close();
        }

        private static Label NewLabel(string text, int x, int y)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Location = new Point(x, y);
            label.Text = text;
            return label;
        }

        private void InitializeComponent()
        {
            this.checkedListBox_steps = new CheckedListBox();
            this.checkBox_steadyUpload = new CheckBox();
            this.groupBox_preWarm = new GroupBox();
            this.numericUpDown_preWarmTime = new NumericUpDown();
            this.numericUpDown_preWarmIntensity = new NumericUpDown();
            this.groupBox_moduleID = new GroupBox();
            this.textBox_fixedBitOne = new TextBox();
            this.textBox_fixedBitTwo = new TextBox();
            this.textBox_separator = new TextBox();
            this.btn_ok = new Button();
            this.btn_cancel = new Button();
            this.SuspendLayout();
            this.checkedListBox_steps.CheckOnClick = true;
            this.checkedListBox_steps.Location = new Point(12, 12);
            this.checkedListBox_steps.Name = "checkedListBox_steps";
            this.checkedListBox_steps.Size = new Size(220, 292);
            this.checkBox_steadyUpload.AutoSize = true;
            this.checkBox_steadyUpload.Location = new Point(12, 312);
            this.checkBox_steadyUpload.Name = "checkBox_steadyUpload";
            this.checkBox_steadyUpload.Text = "稳定上传系数";
            this.numericUpDown_preWarmTime.Location = new Point(90, 22);
            this.numericUpDown_preWarmTime.Maximum = 36000;
            this.numericUpDown_preWarmTime.Name = "numericUpDown_preWarmTime";
            this.numericUpDown_preWarmTime.Size = new Size(80, 21);
            this.numericUpDown_preWarmIntensity.Location = new Point(90, 50);
            this.numericUpDown_preWarmIntensity.Maximum = 255;
            this.numericUpDown_preWarmIntensity.Name = "numericUpDown_preWarmIntensity";
            this.numericUpDown_preWarmIntensity.Size = new Size(80, 21);
            this.groupBox_preWarm.Location = new Point(244, 12);
            this.groupBox_preWarm.Name = "groupBox_preWarm";
            this.groupBox_preWarm.Size = new Size(190, 82);
            this.groupBox_preWarm.Text = "预热";
            this.groupBox_preWarm.Controls.Add(NewLabel("预热时间(s)：", 8, 25));
            this.groupBox_preWarm.Controls.Add(NewLabel("预热亮度：", 8, 53));
            this.groupBox_preWarm.Controls.Add(this.numericUpDown_preWarmTime);
            this.groupBox_preWarm.Controls.Add(this.numericUpDown_preWarmIntensity);
            this.textBox_fixedBitOne.Location = new Point(90, 22);
            this.textBox_fixedBitOne.Name = "textBox_fixedBitOne";
            this.textBox_fixedBitOne.Size = new Size(90, 21);
            this.textBox_fixedBitTwo.Location = new Point(90, 50);
            this.textBox_fixedBitTwo.Name = "textBox_fixedBitTwo";
            this.textBox_fixedBitTwo.Size = new Size(90, 21);
            this.textBox_separator.Location = new Point(90, 78);
            this.textBox_separator.Name = "textBox_separator";
            this.textBox_separator.Size = new Size(90, 21);
            this.groupBox_moduleID.Location = new Point(244, 104);
            this.groupBox_moduleID.Name = "groupBox_moduleID";
            this.groupBox_moduleID.Size = new Size(190, 110);
            this.groupBox_moduleID.Text = "模组ID";
            this.groupBox_moduleID.Controls.Add(NewLabel("固定位一：", 8, 25));
            this.groupBox_moduleID.Controls.Add(NewLabel("固定位二：", 8, 53));
            this.groupBox_moduleID.Controls.Add(NewLabel("分隔符：", 8, 81));
            this.groupBox_moduleID.Controls.Add(this.textBox_fixedBitOne);
            this.groupBox_moduleID.Controls.Add(this.textBox_fixedBitTwo);
            this.groupBox_moduleID.Controls.Add(this.textBox_separator);
            this.btn_ok.Location = new Point(278, 308);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new Size(75, 23);
            this.btn_ok.Text = "确定";
            this.btn_ok.Click += new EventHandler(this.btn_ok_Click);
            this.btn_cancel.DialogResult = DialogResult.Cancel;
            this.btn_cancel.Location = new Point(359, 308);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new Size(75, 23);
            this.btn_cancel.Text = "取消";
            this.CancelButton = this.btn_cancel;
            this.ClientSize = new Size(446, 343);
            this.Controls.AddRange(new Control[] { this.checkedListBox_steps, this.checkBox_steadyUpload, this.groupBox_preWarm,
                this.groupBox_moduleID, this.btn_ok, this.btn_cancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_SelfDefineSteps";
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "自定义校正流程";
            this.Load += new EventHandler(this.Form_SelfDefineSteps_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
