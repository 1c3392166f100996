/*
 * A dialog for adjusting red, green and blue separately: scroll bars set each channel's luminance
 * attenuation, and combo boxes set each channel's chroma sacrifice level. Each change goes out
 * through LumAttenuationEvent or ChromaSacrificeEvent. Scroll handlers either update one channel
 * or, when the sync box is checked, hand off to UniformAdjustLum, which moves all three bars and
 * raises one luminance event per channel. Both raise helpers mark IsSynchro when the sync box is
 * checked or all three bars match. Callers push values in through the write-only properties, and
 * _isLoadSet mutes combo-box events while it is true.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Nova.Correct.Base;
using Nova.Correct.CorrectProcess;
using Nova.Correct.Log;
using System.Drawing;

namespace BriraRia.Cabinet
{
    public partial class Form_LumAdjust : Form
    {
        /// <summary>
        /// Written through IsLumCorrect; when true, the chroma sacrifice group box is disabled.
        /// </summary>
        private bool _bLumCorrect = false;
        /// <summary>
        /// Filled on load with the "Form_LumAdjust_String" section of the language resource file.
        /// </summary>
        private Hashtable _infoTable;
        /// <summary>
        /// While true, the three combo-box handlers return early, so selections changed then raise
        /// no ChromaSacrificeEvent.
        /// </summary>
        private bool _isLoadSet;
        private bool _isEnableColorTemperature;
        /// <summary>
        /// Disposed in Dispose when not null.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// 亮度校正开关
        /// </summary>
        public bool IsLumCorrect
        {
            // Write-only; turning luminance correction on disables the chroma sacrifice group, and
            // turning it off enables it again.
            set
            {
                _bLumCorrect = value;
                groupBox_chromaSacrifice.Enabled = !_bLumCorrect;
            }
        }
        /// <summary>
        /// 红色衰减比例
        /// </summary>
        public int RedLumAttenuation
        {
            // The label shows the raw value before clamping, so 95 shows "95%" while the bar stops
            // at its Maximum of 80. Values below the bar's Minimum are not clamped, and HScrollBar
            // rejects them with an exception. Setting Value this way does not fire Scroll, so no
            // event is raised.
            set
            {
                label_redAttennuation.Text = value + "%";
                if (value > hScrollBar_redAttennuation.Maximum)
                {
                    value = hScrollBar_redAttennuation.Maximum;
                }
                hScrollBar_redAttennuation.Value = value;
            }
        }
        /// <summary>
        /// 绿色衰减比例
        /// </summary>
        public int GreenLumAttenuation
        {
            // Same clamping and label behaviour as RedLumAttenuation, for the green bar.
            set
            {
                label_greenAttennuation.Text = value + "%";
                if (value > hScrollBar_greenAttennuation.Maximum)
                {
                    value = hScrollBar_greenAttennuation.Maximum;
                }
                hScrollBar_greenAttennuation.Value = value;
            }
        }
        /// <summary>
        /// 蓝色衰减比例
        /// </summary>
        public int BlueLumAttenuation
        {
            // Same clamping and label behaviour as RedLumAttenuation, for the blue bar.
            set
            {
                label_blueAttennuation.Text = value + "%";
                if (value > hScrollBar_blueAttennuation.Maximum)
                {
                    value = hScrollBar_blueAttennuation.Maximum;
                }
                hScrollBar_blueAttennuation.Value = value;
            }
        }
        /// <summary>
        /// 是否启用色温
        /// </summary>
        public bool IsEnableColorTemperature
        {
            get { return _isEnableColorTemperature; }
            set { _isEnableColorTemperature = value; }
        }

        /// <summary>
        /// Carries the attenuation as a fraction of 100, e.g. bar value 30 gives 0.3.
        /// </summary>
        public event LumAttenuationEventHandler LumAttenuationEvent;
        public event ChromaSacrificeEventHandler ChromaSacrificeEvent;
        /// <summary>
        /// Display texts in the order the constructor adds the enum keys; index 0, used for UnKown,
        /// is empty.
        /// </summary>
        private string[] Str_ChromaSacrifice = new string[] { "", "无", "低", "中", "高" };
        private Dictionary<ChromaSacrificeType, string> _chromaSacrificeList = new Dictionary<ChromaSacrificeType, string>();
        /// <summary>
        /// Each combo box gets its own BindingSource over the shared dictionary, so their
        /// selections move independently. The bound items are key/value pairs: the key is the enum
        /// and the value is the text. Any selection change raised during binding finds no
        /// subscriber, since handlers can only attach after construction.
        /// </summary>
        public Form_LumAdjust()
        {
            InitializeComponent();
            _chromaSacrificeList.Clear();
            _chromaSacrificeList.Add(ChromaSacrificeType.UnKown, Str_ChromaSacrifice[0]);
            _chromaSacrificeList.Add(ChromaSacrificeType.None, Str_ChromaSacrifice[1]);
            _chromaSacrificeList.Add(ChromaSacrificeType.Low, Str_ChromaSacrifice[2]);
            _chromaSacrificeList.Add(ChromaSacrificeType.Middle, Str_ChromaSacrifice[3]);
            _chromaSacrificeList.Add(ChromaSacrificeType.High, Str_ChromaSacrifice[4]);

            comboBox_redSacrifice.ValueMember = "Key";
            comboBox_redSacrifice.DisplayMember = "Value";
            this.comboBox_redSacrifice.DataSource = new BindingSource(_chromaSacrificeList, null);

            comboBox_greenSacrifice.ValueMember = "Key";
            comboBox_greenSacrifice.DisplayMember = "Value";
            this.comboBox_greenSacrifice.DataSource = new BindingSource(_chromaSacrificeList, null);

            comboBox_blueSacrifice.ValueMember = "Key";
            comboBox_blueSacrifice.DisplayMember = "Value";
            this.comboBox_blueSacrifice.DataSource = new BindingSource(_chromaSacrificeList, null);
        }
        #region 事件处理
        /// <summary>
        /// In sync mode, this returns early because UniformAdjustLum already updates every bar and
        /// label and raises all three events.
        /// </summary>
        private void hScrollBar_redAttennuation_Scroll(object sender, ScrollEventArgs e)
        {
            ErrMessageWrite.OutputTraceString("红：" + e.NewValue);
            if (checkBox_syn.Checked)
            {
                UniformAdjustLum(e.NewValue);
                return;
            }
            label_redAttennuation.Text = e.NewValue + "%";
            hScrollBar_redAttennuation.Value = e.NewValue;
            // Bar range 0..80 maps to an attenuation of 0.0..0.8.
            OnLumAttenuationEvent(LEDColorType.red, (double)e.NewValue / 100);
        }
        private void hScrollBar_greenAttennuation_Scroll(object sender, ScrollEventArgs e)
        {
            ErrMessageWrite.OutputTraceString("绿：" + e.NewValue);
            if (checkBox_syn.Checked)
            {
                UniformAdjustLum(e.NewValue);
                return;
            }
            label_greenAttennuation.Text = e.NewValue + "%";
            hScrollBar_greenAttennuation.Value = e.NewValue;
            OnLumAttenuationEvent(LEDColorType.green, (double)e.NewValue / 100);
        }
        private void hScrollBar_blueAttennuation_Scroll(object sender, ScrollEventArgs e)
        {
            ErrMessageWrite.OutputTraceString("蓝：" + e.NewValue);
            if (checkBox_syn.Checked)
            {
                UniformAdjustLum(e.NewValue);
                return;
            }
            label_blueAttennuation.Text = e.NewValue + "%";
            hScrollBar_blueAttennuation.Value = e.NewValue;
            OnLumAttenuationEvent(LEDColorType.blue, (double)e.NewValue / 100);
        }
        /// <summary>
        /// SelectedValue is the dictionary key; its ToString name is parsed back into the enum. It
        /// is null while nothing is selected.
        /// </summary>
        private void comboBox_redSacrifice_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isLoadSet)
            {
                return;
            }
            if (comboBox_redSacrifice.SelectedValue != null)
            {
                OnChromaSacrificeEvent(LEDColorType.red, (ChromaSacrificeType)Enum.Parse(typeof(ChromaSacrificeType), comboBox_redSacrifice.SelectedValue.ToString()));
            }
        }

        private void comboBox_greenSacrifice_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isLoadSet)
            {
                return;
            }
            if (comboBox_greenSacrifice.SelectedValue != null)
            {
                OnChromaSacrificeEvent(LEDColorType.green, (ChromaSacrificeType)Enum.Parse(typeof(ChromaSacrificeType), comboBox_greenSacrifice.SelectedValue.ToString()));
            }
        }

        private void comboBox_blueSacrifice_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isLoadSet)
            {
                return;
            }
            if (comboBox_blueSacrifice.SelectedValue != null)
            {
                OnChromaSacrificeEvent(LEDColorType.blue, (ChromaSacrificeType)Enum.Parse(typeof(ChromaSacrificeType), comboBox_blueSacrifice.SelectedValue.ToString()));
            }
        }

        /// <summary>
        /// Puts keyboard focus on the red bar when the form first shows.
        /// </summary>
        private void Form_AuxiliaryAdjust_Shown(object sender, EventArgs e)
        {
            hScrollBar_redAttennuation.Focus();
        }

        /// <summary>
        /// 亮度调节
        /// 调亮度衰减值
        /// </summary>
        private void OnLumAttenuationEvent(LEDColorType LedColor, double AttenuationValue)
        {
            // IsSynchro is true when the sync box is checked, and also when it is unchecked but
            // the bars happen to match. For example, red 20, green 20, blue 20 after moving one
            // bar reports true.
            if (LumAttenuationEvent != null)
            {
                LumAttenuationEventArgs myArgs = new LumAttenuationEventArgs(LedColor, AttenuationValue);
                myArgs.IsSynchro = checkBox_syn.Checked;
                if ((hScrollBar_redAttennuation.Value == hScrollBar_greenAttennuation.Value)
                    && (hScrollBar_greenAttennuation.Value == hScrollBar_blueAttennuation.Value))
                {
                    myArgs.IsSynchro = true;
                }
                LumAttenuationEvent(this, myArgs);
            }
        }

        /// <summary>
        /// 色度调节
        /// 调色域牺牲程度
        /// </summary>
        private void OnChromaSacrificeEvent(LEDColorType LedColor, ChromaSacrificeType SacrificeType)
        {
            // AttenuationValue is filled only when all three bars match. It uses the red bar's
            // value, e.g. 40 gives 0.4. Otherwise it keeps whatever the args constructor sets.
            if (ChromaSacrificeEvent != null)
            {
                ChromaSacrificeEventArgs myArgs = new ChromaSacrificeEventArgs(LedColor, SacrificeType);
                myArgs.IsSynchro = checkBox_syn.Checked;
                if ((hScrollBar_redAttennuation.Value == hScrollBar_greenAttennuation.Value)
                    && (hScrollBar_greenAttennuation.Value == hScrollBar_blueAttennuation.Value))
                {
                    myArgs.IsSynchro = true;
                    myArgs.AttenuationValue = (double)hScrollBar_redAttennuation.Value / 100;
                }
                ChromaSacrificeEvent(this, myArgs);
            }
        }
        /// <summary>
        /// 选中同步框时均匀调节
        /// 调整：亮度衰减
        /// </summary>
        /// <param name="IntensityValue">亮度衰减值</param>
        private void UniformAdjustLum(int IntensityValue)
        {
            // All three bars are set before any event fires, so each of the three events sees
            // equal bars and reports IsSynchro true. For example, 40 yields red, green and blue
            // events each carrying 0.4.
            hScrollBar_redAttennuation.Value = IntensityValue;
            hScrollBar_greenAttennuation.Value = IntensityValue;
            hScrollBar_blueAttennuation.Value = IntensityValue;

            label_redAttennuation.Text = IntensityValue + "%";
            OnLumAttenuationEvent(LEDColorType.red, (double)IntensityValue / 100);

            label_greenAttennuation.Text = IntensityValue + "%";
            OnLumAttenuationEvent(LEDColorType.green, (double)IntensityValue / 100);

            label_blueAttennuation.Text = IntensityValue + "%";
            OnLumAttenuationEvent(LEDColorType.blue, (double)IntensityValue / 100);
        }
        #endregion
        #region 窗体自动变化函数
        /// <summary>
        /// Loads the window's texts and messages from the language file.
        /// </summary>
        private void Form_luminanceAdjust_Load(object sender, EventArgs e)
        {
            // Control texts are replaced from the language file first, then the string table is
            // loaded into _infoTable.
            Nova.Resource.Language.MultiLanguageUtils.UpdateLanguage(Form_Main.LangResFile, this);
            Nova.Resource.Language.MultiLanguageUtils.ReadLanguageResource(Form_Main.LangResFile, "Form_LumAdjust_String", out _infoTable);
        }


        /// <summary>
        /// Disposes the designer component container, then lets the base form release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the layout. Each bar ranges 0..80, starts at 20 with a LargeChange of 1, and its
        /// label starts at "20%". The combo boxes are DropDownList, so only listed items can be
        /// chosen. Scroll, SelectedIndexChanged, Load and Shown are wired to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_LumAdjust));
            this.label_redBrightness = new System.Windows.Forms.Label();
            this.label_redAttennuation = new System.Windows.Forms.Label();
            this.hScrollBar_redAttennuation = new System.Windows.Forms.HScrollBar();
            this.hScrollBar_blueAttennuation = new System.Windows.Forms.HScrollBar();
            this.label_blueBrightness = new System.Windows.Forms.Label();
            this.label_blueAttennuation = new System.Windows.Forms.Label();
            this.hScrollBar_greenAttennuation = new System.Windows.Forms.HScrollBar();
            this.label_greenBrightness = new System.Windows.Forms.Label();
            this.label_greenAttennuation = new System.Windows.Forms.Label();
            this.groupBox_lumAttenuation = new System.Windows.Forms.GroupBox();
            this.checkBox_syn = new System.Windows.Forms.CheckBox();
            this.groupBox_chromaSacrifice = new System.Windows.Forms.GroupBox();
            this.comboBox_blueSacrifice = new System.Windows.Forms.ComboBox();
            this.comboBox_greenSacrifice = new System.Windows.Forms.ComboBox();
            this.comboBox_redSacrifice = new System.Windows.Forms.ComboBox();
            this.label_greenSacrifice = new System.Windows.Forms.Label();
            this.label_redSacrifice = new System.Windows.Forms.Label();
            this.label_blueSacrifice = new System.Windows.Forms.Label();
            this.groupBox_lumAttenuation.SuspendLayout();
            this.groupBox_chromaSacrifice.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_redBrightness
            // 
            this.label_redBrightness.AutoSize = true;
            this.label_redBrightness.ForeColor = System.Drawing.Color.Red;
            this.label_redBrightness.Location = new System.Drawing.Point(8, 21);
            this.label_redBrightness.Name = "label_redBrightness";
            this.label_redBrightness.Size = new System.Drawing.Size(35, 12);
            this.label_redBrightness.TabIndex = 142;
            this.label_redBrightness.Text = "红色:";
            // 
            // label_redAttennuation
            // 
            this.label_redAttennuation.AutoSize = true;
            this.label_redAttennuation.Location = new System.Drawing.Point(324, 21);
            this.label_redAttennuation.Name = "label_redAttennuation";
            this.label_redAttennuation.Size = new System.Drawing.Size(23, 12);
            this.label_redAttennuation.TabIndex = 148;
            this.label_redAttennuation.Text = "20%";
            // 
            // hScrollBar_redAttennuation
            // 
            this.hScrollBar_redAttennuation.LargeChange = 1;
            this.hScrollBar_redAttennuation.Location = new System.Drawing.Point(46, 17);
            this.hScrollBar_redAttennuation.Maximum = 80;
            this.hScrollBar_redAttennuation.Name = "hScrollBar_redAttennuation";
            this.hScrollBar_redAttennuation.Size = new System.Drawing.Size(270, 18);
            this.hScrollBar_redAttennuation.TabIndex = 151;
            this.hScrollBar_redAttennuation.Value = 20;
            this.hScrollBar_redAttennuation.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_redAttennuation_Scroll);
            // 
            // hScrollBar_blueAttennuation
            // 
            this.hScrollBar_blueAttennuation.LargeChange = 1;
            this.hScrollBar_blueAttennuation.Location = new System.Drawing.Point(46, 72);
            this.hScrollBar_blueAttennuation.Maximum = 80;
            this.hScrollBar_blueAttennuation.Name = "hScrollBar_blueAttennuation";
            this.hScrollBar_blueAttennuation.Size = new System.Drawing.Size(270, 18);
            this.hScrollBar_blueAttennuation.TabIndex = 154;
            this.hScrollBar_blueAttennuation.Tag = "";
            this.hScrollBar_blueAttennuation.Value = 20;
            this.hScrollBar_blueAttennuation.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_blueAttennuation_Scroll);
            // 
            // label_blueBrightness
            // 
            this.label_blueBrightness.AutoSize = true;
            this.label_blueBrightness.ForeColor = System.Drawing.Color.Blue;
            this.label_blueBrightness.Location = new System.Drawing.Point(8, 76);
            this.label_blueBrightness.Name = "label_blueBrightness";
            this.label_blueBrightness.Size = new System.Drawing.Size(29, 12);
            this.label_blueBrightness.TabIndex = 152;
            this.label_blueBrightness.Text = "蓝色";
            // 
            // label_blueAttennuation
            // 
            this.label_blueAttennuation.AutoSize = true;
            this.label_blueAttennuation.Location = new System.Drawing.Point(324, 76);
            this.label_blueAttennuation.Name = "label_blueAttennuation";
            this.label_blueAttennuation.Size = new System.Drawing.Size(23, 12);
            this.label_blueAttennuation.TabIndex = 153;
            this.label_blueAttennuation.Text = "20%";
            // 
            // hScrollBar_greenAttennuation
            // 
            this.hScrollBar_greenAttennuation.LargeChange = 1;
            this.hScrollBar_greenAttennuation.Location = new System.Drawing.Point(46, 43);
            this.hScrollBar_greenAttennuation.Maximum = 80;
            this.hScrollBar_greenAttennuation.Name = "hScrollBar_greenAttennuation";
            this.hScrollBar_greenAttennuation.Size = new System.Drawing.Size(270, 18);
            this.hScrollBar_greenAttennuation.TabIndex = 157;
            this.hScrollBar_greenAttennuation.Tag = "";
            this.hScrollBar_greenAttennuation.Value = 20;
            this.hScrollBar_greenAttennuation.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_greenAttennuation_Scroll);
            // 
            // label_greenBrightness
            // 
            this.label_greenBrightness.AutoSize = true;
            this.label_greenBrightness.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.label_greenBrightness.Location = new System.Drawing.Point(8, 47);
            this.label_greenBrightness.Name = "label_greenBrightness";
            this.label_greenBrightness.Size = new System.Drawing.Size(35, 12);
            this.label_greenBrightness.TabIndex = 155;
            this.label_greenBrightness.Text = "绿色:";
            // 
            // label_greenAttennuation
            // 
            this.label_greenAttennuation.AutoSize = true;
            this.label_greenAttennuation.Location = new System.Drawing.Point(324, 47);
            this.label_greenAttennuation.Name = "label_greenAttennuation";
            this.label_greenAttennuation.Size = new System.Drawing.Size(23, 12);
            this.label_greenAttennuation.TabIndex = 156;
            this.label_greenAttennuation.Text = "20%";
            // 
            // groupBox_lumAttenuation
            // 
            this.groupBox_lumAttenuation.Controls.Add(this.checkBox_syn);
            this.groupBox_lumAttenuation.Controls.Add(this.hScrollBar_redAttennuation);
            this.groupBox_lumAttenuation.Controls.Add(this.hScrollBar_greenAttennuation);
            this.groupBox_lumAttenuation.Controls.Add(this.label_redAttennuation);
            this.groupBox_lumAttenuation.Controls.Add(this.label_greenBrightness);
            this.groupBox_lumAttenuation.Controls.Add(this.label_redBrightness);
            this.groupBox_lumAttenuation.Controls.Add(this.label_greenAttennuation);
            this.groupBox_lumAttenuation.Controls.Add(this.label_blueAttennuation);
            this.groupBox_lumAttenuation.Controls.Add(this.hScrollBar_blueAttennuation);
            this.groupBox_lumAttenuation.Controls.Add(this.label_blueBrightness);
            this.groupBox_lumAttenuation.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox_lumAttenuation.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox_lumAttenuation.Location = new System.Drawing.Point(12, 72);
            this.groupBox_lumAttenuation.Name = "groupBox_lumAttenuation";
            this.groupBox_lumAttenuation.Size = new System.Drawing.Size(355, 118);
            this.groupBox_lumAttenuation.TabIndex = 158;
            this.groupBox_lumAttenuation.TabStop = false;
            this.groupBox_lumAttenuation.Text = "亮度调节(按衰减比例)";
            // 
            // checkBox_syn
            // 
            this.checkBox_syn.AutoSize = true;
            this.checkBox_syn.Location = new System.Drawing.Point(10, 97);
            this.checkBox_syn.Margin = new System.Windows.Forms.Padding(2);
            this.checkBox_syn.Name = "checkBox_syn";
            this.checkBox_syn.Size = new System.Drawing.Size(48, 16);
            this.checkBox_syn.TabIndex = 158;
            this.checkBox_syn.Text = "同步";
            this.checkBox_syn.UseVisualStyleBackColor = true;
            // 
            // groupBox_chromaSacrifice
            // 
            this.groupBox_chromaSacrifice.Controls.Add(this.comboBox_blueSacrifice);
            this.groupBox_chromaSacrifice.Controls.Add(this.comboBox_greenSacrifice);
            this.groupBox_chromaSacrifice.Controls.Add(this.comboBox_redSacrifice);
            this.groupBox_chromaSacrifice.Controls.Add(this.label_greenSacrifice);
            this.groupBox_chromaSacrifice.Controls.Add(this.label_redSacrifice);
            this.groupBox_chromaSacrifice.Controls.Add(this.label_blueSacrifice);
            this.groupBox_chromaSacrifice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox_chromaSacrifice.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox_chromaSacrifice.Location = new System.Drawing.Point(10, 10);
            this.groupBox_chromaSacrifice.Name = "groupBox_chromaSacrifice";
            this.groupBox_chromaSacrifice.Size = new System.Drawing.Size(355, 49);
            this.groupBox_chromaSacrifice.TabIndex = 159;
            this.groupBox_chromaSacrifice.TabStop = false;
            this.groupBox_chromaSacrifice.Text = "色度调节(按色域牺牲程度)";
            // 
            // comboBox_blueSacrifice
            // 
            this.comboBox_blueSacrifice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_blueSacrifice.FormattingEnabled = true;
            this.comboBox_blueSacrifice.Items.AddRange(new object[] {
            "无",
            "低",
            "中",
            "高"});
            this.comboBox_blueSacrifice.Location = new System.Drawing.Point(288, 17);
            this.comboBox_blueSacrifice.Name = "comboBox_blueSacrifice";
            this.comboBox_blueSacrifice.Size = new System.Drawing.Size(52, 20);
            this.comboBox_blueSacrifice.TabIndex = 158;
            this.comboBox_blueSacrifice.SelectedIndexChanged += new System.EventHandler(this.comboBox_blueSacrifice_SelectedIndexChanged);
            // 
            // comboBox_greenSacrifice
            // 
            this.comboBox_greenSacrifice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_greenSacrifice.FormattingEnabled = true;
            this.comboBox_greenSacrifice.Items.AddRange(new object[] {
            "无",
            "低",
            "中",
            "高"});
            this.comboBox_greenSacrifice.Location = new System.Drawing.Point(167, 18);
            this.comboBox_greenSacrifice.Name = "comboBox_greenSacrifice";
            this.comboBox_greenSacrifice.Size = new System.Drawing.Size(52, 20);
            this.comboBox_greenSacrifice.TabIndex = 157;
            this.comboBox_greenSacrifice.SelectedIndexChanged += new System.EventHandler(this.comboBox_greenSacrifice_SelectedIndexChanged);
            // 
            // comboBox_redSacrifice
            // 
            this.comboBox_redSacrifice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_redSacrifice.FormattingEnabled = true;
            this.comboBox_redSacrifice.Items.AddRange(new object[] {
            "无",
            "低",
            "中",
            "高"});
            this.comboBox_redSacrifice.Location = new System.Drawing.Point(51, 17);
            this.comboBox_redSacrifice.Name = "comboBox_redSacrifice";
            this.comboBox_redSacrifice.Size = new System.Drawing.Size(52, 20);
            this.comboBox_redSacrifice.TabIndex = 156;
            this.comboBox_redSacrifice.SelectedIndexChanged += new System.EventHandler(this.comboBox_redSacrifice_SelectedIndexChanged);
            // 
            // label_greenSacrifice
            // 
            this.label_greenSacrifice.AutoSize = true;
            this.label_greenSacrifice.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.label_greenSacrifice.Location = new System.Drawing.Point(124, 21);
            this.label_greenSacrifice.Name = "label_greenSacrifice";
            this.label_greenSacrifice.Size = new System.Drawing.Size(35, 12);
            this.label_greenSacrifice.TabIndex = 155;
            this.label_greenSacrifice.Text = "绿色:";
            // 
            // label_redSacrifice
            // 
            this.label_redSacrifice.AutoSize = true;
            this.label_redSacrifice.ForeColor = System.Drawing.Color.Red;
            this.label_redSacrifice.Location = new System.Drawing.Point(8, 21);
            this.label_redSacrifice.Name = "label_redSacrifice";
            this.label_redSacrifice.Size = new System.Drawing.Size(35, 12);
            this.label_redSacrifice.TabIndex = 142;
            this.label_redSacrifice.Text = "红色:";
            // 
            // label_blueSacrifice
            // 
            this.label_blueSacrifice.AutoSize = true;
            this.label_blueSacrifice.ForeColor = System.Drawing.Color.Blue;
            this.label_blueSacrifice.Location = new System.Drawing.Point(248, 21);
            this.label_blueSacrifice.Name = "label_blueSacrifice";
            this.label_blueSacrifice.Size = new System.Drawing.Size(35, 12);
            this.label_blueSacrifice.TabIndex = 152;
            this.label_blueSacrifice.Text = "蓝色:";
            // 
            // Form_LumAdjust
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(376, 203);
            this.Controls.Add(this.groupBox_chromaSacrifice);
            this.Controls.Add(this.groupBox_lumAttenuation);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_LumAdjust";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "亮色度调节";
            this.Load += new System.EventHandler(this.Form_luminanceAdjust_Load);
            this.Shown += new System.EventHandler(this.Form_AuxiliaryAdjust_Shown);
            this.groupBox_lumAttenuation.ResumeLayout(false);
            this.groupBox_lumAttenuation.PerformLayout();
            this.groupBox_chromaSacrifice.ResumeLayout(false);
            this.groupBox_chromaSacrifice.PerformLayout();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Controls created in InitializeComponent; the handlers and properties read and write them
        /// directly.
        /// </summary>
        private Label label_redBrightness;
        private Label label_redAttennuation;
        private HScrollBar hScrollBar_redAttennuation;
        private HScrollBar hScrollBar_blueAttennuation;
        private Label label_blueBrightness;
        private Label label_blueAttennuation;
        private HScrollBar hScrollBar_greenAttennuation;
        private Label label_greenBrightness;
        private Label label_greenAttennuation;
        private GroupBox groupBox_lumAttenuation;
        private GroupBox groupBox_chromaSacrifice;
        private Label label_greenSacrifice;
        private Label label_redSacrifice;
        private Label label_blueSacrifice;
        private ComboBox comboBox_greenSacrifice;
        private ComboBox comboBox_redSacrifice;
        private ComboBox comboBox_blueSacrifice;
        private CheckBox checkBox_syn;
        #endregion
    }
}
