/*
 * Lets the user edit cabinet correction settings kept in the first entry of Form_Main.BindingParas
 * (a CabinetParasData), then pushes them to Form_Main.CorrectManager and the database. The
 * constructor loads language texts and calls SetCurPageParasCfg(true). That call fills the
 * controls from the bound data, checks the template ratios, writes them back and stores each
 * control's state in its Tag. JudgeIsPageParasChanged compares the controls with those Tags, and
 * ResetLastEffectiveParasCfg restores from them. Edge correction presets come from an XML file in
 * the startup folder, read through EdgeXmlManager into _edgetList and the grid. Add, delete and
 * modify rewrite that file and rebind the grid, with _isAdd set so SetManualEdgeRatio stays out of
 * those rebinds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;using Nova.Control;
using Nova.Correct.Cabinet;
using Nova.Correct.Cabinet.EdgeManager;

namespace BriraRia.Cabinet
{
    public partial class Tab_CorrectParas : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Raised by OnShowNeedRecorrectList once the recorrection figures on Form_Main have been
        /// refreshed; sender and arguments are both passed as null, so handlers must read
        /// Form_Main.NeedRecorrect and Form_Main.RecorrectCabTimeDic instead.
        /// </summary>
        public event System.EventHandler ShowNeedRecorrectList;
        public void OnShowNeedRecorrectList()
        {
            // CorrectCount is DBOperation.CabinetNum minus GetCabinetCount(), floored at zero by
            // Math.Max, and CorrectedCount is GetCabinetCount() itself; for example 40 and 12 give
            // 28 and 12, while 40 and 45 give 0 and 45.
            NeedRecorrect tempNeedRecorrect = new NeedRecorrect();
            tempNeedRecorrect.CorrectCount = (int)Math.Max(Form_Main.DBOperation.CabinetNum - Form_Main.GetCabinetCount(), 0);
            tempNeedRecorrect.CorrectedCount = Form_Main.GetCabinetCount();
            List<Nova.Database.CabinetReCorrectInfo> tempRecorrectCabTimeDic = new List<Nova.Database.CabinetReCorrectInfo>();
            // The empty list created above is replaced through the out parameter by the
            // recorrection records read from the database.
            Form_Main.DBOperation.GetReCorrectCabinet(out tempRecorrectCabTimeDic);
            // Both results are stored on static Form_Main members before the event fires, so
            // subscribers see the new values when they are called.
            Form_Main.NeedRecorrect = tempNeedRecorrect;
            Form_Main.RecorrectCabTimeDic = tempRecorrectCabTimeDic;
            
            // The event is raised only when at least one handler is attached; otherwise the
            // refreshed data just stays on Form_Main.
            if(ShowNeedRecorrectList!=null)
                ShowNeedRecorrectList(null, null);
        }
        /// <summary>
        /// 判断当前Tab页参数是否修改
        /// </summary>
        public bool IsTabParasChanged
        {
            // Computed on every read rather than cached, so it reflects the controls at the moment
            // it is asked; it stays false until a Tag snapshot exists.
            get
            {
                return JudgeIsPageParasChanged();
            }
        }
        /// <summary>
        /// Translated message table loaded by RelaodLangMsg; every lookup below checks for null and
        /// for the lower-cased key first, and keeps the built-in text when either check fails.
        /// </summary>
        System.Collections.Hashtable _infoTable = null;
        /// <summary>
        /// 最大比例
        /// </summary>
        private double _maxRatio = 1.5;
        /// <summary>
        /// 边缘修正参数保存的全路径
        /// </summary>
        private string _strEdgeConfigPath=null;
        /// <summary>
        /// 边缘修正参数文件名字
        /// </summary>
        private string _strFileName = "configFiles\\BriraRia-Cabinet-EdgeConfig.edge";
        /// <summary>
        /// 边缘修正参数集合
        /// </summary>
        private System.Collections.Generic.List<EdgeRatioInfo> _edgetList;

        /// <summary>
        /// 标识是否是新增了一条记录
        /// </summary>
        private bool _isAdd=false;

        /// <summary>
        /// 选中的DataGrideView颜色
        /// </summary>
        private Color _selectEdgeColor = SystemColors.MenuHighlight;

        /// <summary>
        /// 提示信息
        /// </summary>
        private string str_TitleInfo="提示";

        /// <summary>
        /// 确认是否删除边缘修正参数
        /// </summary>
        private string str_ConfirmInfo = "确认要删除'{0}'边缘修正因子配置?";

        /// <summary>
        /// 删除成功
        /// </summary>
        private string str_DelEdgeSuccess="删除成功！";

        /// <summary>
        /// 修改成功
        /// </summary>
        private string str_modifySuccess="修改成功";

        /// <summary>
        /// 修改失败
        /// </summary>
        private string str_modifyFailure="修改失败";

        /// <summary>
        /// 添加成功
        /// </summary>
        private string str_AddSuccess="添加成功！";

        /// <summary>
        /// 添加失败！
        /// </summary>
        private string str_AddFailure="添加失败！";

        /// <summary>
        /// 边缘修正参数文件操作失败！
        /// </summary>
        private string str_EdgeOperErr="文件操作失败！";

        /// <summary>
        /// 无边缘修正参数选择
        /// </summary>
        private string str_NoSelectEdge = "请先选择边缘修正参数！";

        /// <summary>
        /// 写入边缘修正参数失败
        /// </summary>
        private string str_WirteConfigErr = "写入边缘修正参数失败！";

        /// <summary>
        /// Loads this page's texts and its message table from the language file.
        /// </summary>
        public void RelaodLangMsg()
        {
            // Applies translated captions from the language resource file to this control and its
            // children.
            Nova.Resource.Language.MultiLanguageUtils.UpdateLanguage(Form_Main.LangResFile, this);
            // Fills _infoTable from the "Tab_CorrectParas_String" section; the keys are then
            // looked up in lower case throughout this class.
            Nova.Resource.Language.MultiLanguageUtils.ReadLanguageResource(Form_Main.LangResFile, "Tab_CorrectParas_String", out _infoTable);
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public Tab_CorrectParas()
        {
            // The designer controls must exist before texts and bound values can be applied to
            // them.
            InitializeComponent();
            // Run before SetCurPageParasCfg so its validation messages can already use the
            // translated table.
            this.RelaodLangMsg();
            // Loads the bound values into the controls and takes the first Tag snapshot, which
            // gives the change check a baseline from construction onward.
            SetCurPageParasCfg(true);
        }
        /// <summary>
        /// 将当前Tab页参数设置到主页面
        /// </summary>
        public bool SetCurPageParasCfg(bool IsLoadFromBindings)
        {
            // Any exception, such as a non-numeric ratio, an out-of-range combo index or spinner
            // value, or a missing bound entry, is logged in the catch below and the method returns
            // false.
            try
            {
                // With true the bound data is the source: the controls are filled first, so the
                // write-back below stores the same values again; with false the controls as edited
                // by the user are the source.
                if (IsLoadFromBindings)
                {
                    LoadFromBidingsObject();
                }
                //识别模板的宽度比例
                if (string.IsNullOrEmpty(this.textBox_modWidthRatio.Text.Trim()))
                {
                    // Unlike the later branches, which use a local, this one stores the translated
                    // title in the str_TitleInfo field, so later messages that use the field also
                    // get it.
                    if (_infoTable != null && _infoTable.Contains("str_TitleInfo".ToLower()))
                    {
                        str_TitleInfo = (string)_infoTable["str_TitleInfo".ToLower()];
                    }

                    string tempTitleInfo = "识别模板的宽度比例不能为空！";
                    if (_infoTable != null && _infoTable.Contains("str_WidthRatioNotNull".ToLower()))
                    {
                        tempTitleInfo = (string)_infoTable["str_WidthRatioNotNull".ToLower()];
                    }
                    // Shown top-most over the parent form; returning false here means nothing was
                    // written to CorrectManager or the bound data.
                    Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(
                        this.ParentForm,
                        tempTitleInfo,
                        str_TitleInfo,
                        MessageBoxButtons.OK,
                        Nova.Windows.Forms.MessageBoxIconType.Warning);
                    return false;
                }
                //识别模板的高度比例
                if (string.IsNullOrEmpty(this.textBox_modHeightRatio.Text.Trim()))
                {
                    string tempTitleInfo = "提示";
                    if (_infoTable != null && _infoTable.Contains("str_TitleInfo".ToLower()))
                    {
                        tempTitleInfo = (string)_infoTable["str_TitleInfo".ToLower()];
                    }

                    string tempInfo = "识别模板的高度比例不能为空！";
                    if (_infoTable != null && _infoTable.Contains("str_HeightRatioNotNull".ToLower()))
                    {
                        tempInfo = (string)_infoTable["str_HeightRatioNotNull".ToLower()];
                    }
                    Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(
                        this.ParentForm,
                        tempInfo,
                        tempTitleInfo,
                        MessageBoxButtons.OK,
                        Nova.Windows.Forms.MessageBoxIconType.Warning);
                    return false;
                }

                double modWidthRatio = Convert.ToDouble(this.textBox_modWidthRatio.Text);
                double modHeightRatio = Convert.ToDouble(this.textBox_modHeightRatio.Text);
                // The accepted range is open at both ends: 0 and 1.5 are rejected, 0.8 or 1.49
                // pass; a rejected value clears the box, so the next attempt stops at the empty
                // check until a value is typed.
                if (modWidthRatio <= 0 || modWidthRatio >= _maxRatio)
                {
                    string tempTitleInfo = "提示";
                    if (_infoTable != null && _infoTable.Contains("str_TitleInfo".ToLower()))
                    {
                        tempTitleInfo = (string)_infoTable["str_TitleInfo".ToLower()];
                    }
                    string tempInfo = "识别模板的宽度比例设置超出范围(0-{0})，请重新设置！";
                    if (_infoTable != null && _infoTable.Contains("str_TemplateWidthRatioError".ToLower()))
                    {
                        tempInfo = (string)_infoTable["str_TemplateWidthRatioError".ToLower()];
                    }
                    // The {0} placeholder receives _maxRatio, so the message reads "(0-1.5)" with
                    // the value set in the visibility handler.
                    tempInfo = string.Format(tempInfo, _maxRatio);
                    this.textBox_modWidthRatio.Clear();
                    Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(
                        this.ParentForm,
                        tempInfo,
                        tempTitleInfo,
                        MessageBoxButtons.OK,
                        Nova.Windows.Forms.MessageBoxIconType.Warning);
                    return false;
                }
                // Same open-interval rule for the height ratio, checked only after the width has
                // passed.
                if (modHeightRatio <= 0 || modHeightRatio >= _maxRatio)
                {
                    string tempTitleInfo = "提示";
                    if (_infoTable != null && _infoTable.Contains("str_TitleInfo".ToLower()))
                    {
                        tempTitleInfo = (string)_infoTable["str_TitleInfo".ToLower()];
                    }
                    string tempInfo = "识别模板的高度比例设置超出范围(0-{0})，请重新设置！";
                    if (_infoTable != null && _infoTable.Contains("str_TemplateHeightRatioError".ToLower()))
                    {
                        tempInfo = (string)_infoTable["str_TemplateHeightRatioError".ToLower()];
                    }
                    tempInfo = string.Format(tempInfo, _maxRatio);
                    this.textBox_modHeightRatio.Clear();
                    Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(
                        this.ParentForm,
                        tempInfo,
                        tempTitleInfo,
                        MessageBoxButtons.OK,
                        Nova.Windows.Forms.MessageBoxIconType.Warning);
                    return false;
                }

                // The spinner holds a per-mille value, so 3 becomes 0.003 here; both combo indexes
                // are cast straight to their enums, so the item order in the combo lists follows
                // the enum order.
                Nova.Correct.Cabinet.LedCorrectInfo tempLedCorrectInfo = new Nova.Correct.Cabinet.LedCorrectInfo(modWidthRatio, modHeightRatio,
                    (Nova.Correct.Application.LocateDirectionType)comboBox_locateDirection.SelectedIndex,
                    Convert.ToDouble(this.numericUpDown_deadLedRatio.Value) / 1000, 
                    Convert.ToInt32((EnvironmentBackValueType)this.comboBox_backValue.SelectedIndex));
                // Replaces the whole LED locate info object on the correct manager rather than
                // changing fields on the old one.
                Form_Main.CorrectManager.LedCorrectInfo = tempLedCorrectInfo;//逐点识别参数

                // RGB模式
                int RspectrumMode = 1;
                int GspectrumMode = 1;
                int BspectrumMode = 1;
                // The first checked button of each group gives its mode; when neither mode 1 nor
                // mode 2 is checked, 3 is used. The three results are stored as an array in red,
                // green, blue order and passed to SetSpectrumMode at the end.
                if (this.radioButton_R_mode1.Checked)
                {
                    RspectrumMode = 1;
                }
                else if (this.radioButton_R_mode2.Checked)
                {
                    RspectrumMode = 2;
                }
                else
                {
                    RspectrumMode = 3;
                }
                if (this.radioButton_G_mode1.Checked)
                {
                    GspectrumMode = 1;
                }
                else if (this.radioButton_G_mode2.Checked)
                {
                    GspectrumMode = 2;
                }
                else
                {
                    GspectrumMode = 3;
                }
                if (this.radioButton_B_mode1.Checked)
                {
                    BspectrumMode = 1;
                }
                else if (this.radioButton_B_mode2.Checked)
                {
                    BspectrumMode = 2;
                }
                else
                {
                    BspectrumMode = 3;
                }               
                ((CabinetParasData)Form_Main.BindingParas.List[0]).RGBSpectrumMode = new int[3] {RspectrumMode,GspectrumMode,BspectrumMode};
                //其他页面参数
                ((CabinetParasData)Form_Main.BindingParas.List[0]).EnvironmentBackValue = (EnvironmentBackValueType)this.comboBox_backValue.SelectedIndex;
                ((CabinetParasData)Form_Main.BindingParas.List[0]).ModWidthRatio = double.Parse(textBox_modWidthRatio.Text);
                ((CabinetParasData)Form_Main.BindingParas.List[0]).ModHeightRatio = double.Parse(textBox_modHeightRatio.Text);
                ((CabinetParasData)Form_Main.BindingParas.List[0]).LocateDirection = (Nova.Correct.Application.LocateDirectionType)comboBox_locateDirection.SelectedIndex;
                ((CabinetParasData)Form_Main.BindingParas.List[0]).DeadLedRatio = int.Parse(numericUpDown_deadLedRatio.Value.ToString());
                // When neither flash radio is checked, SaveModuleFlashMode keeps its previous
                // bound value.
                if (radioButton_CheckFlashFast.Checked)
                    ((CabinetParasData)Form_Main.BindingParas.List[0]).SaveModuleFlashMode = Nova.Correct.Application.SaveModuleFlashMode.Fast;
                else if(radioButton_CheckFlashNormal.Checked)
                    ((CabinetParasData)Form_Main.BindingParas.List[0]).SaveModuleFlashMode = Nova.Correct.Application.SaveModuleFlashMode.Normal;

                // Names of all checked grid rows in row order; only the first is used below.
                List<string> tempSelelctEdgeName = GetSelectEdgeName();

                // Edge mode and the database writes happen only when applying user edits, never
                // while loading from the bound data.
                if (!IsLoadFromBindings)
                {
                    if (this.radioButton_EdgeManual.Checked)
                    {
                        (Form_Main.BindingParas.List[0] as CabinetParasData).EdgeRatioMode = Nova.Correct.Application.EdgeRatioMode.Manual;
                        // With no row checked, the bound EdgeRatioInfo keeps whatever preset it
                        // held before; GetSelectEdge returns null when the name is not in
                        // _edgetList.
                        if (tempSelelctEdgeName.Count > 0)
                        {
                            ((CabinetParasData)Form_Main.BindingParas.List[0]).EdgeRatioInfo = GetSelectEdge(this._edgetList, tempSelelctEdgeName[0]);
                        }

                        // Each side value is stored as a string and parsed with double.Parse; a
                        // string that does not parse throws into the catch after EdgeRatioMode has
                        // already been set to Manual.
                        EdgeRatioInfo edgeValue = (Form_Main.BindingParas.List[0] as CabinetParasData).EdgeRatioInfo;
                        Nova.Database.EdgeCoeValue _edgeParameterValueRed = new Nova.Database.EdgeCoeValue(double.Parse(edgeValue.RedTop), double.Parse(edgeValue.RedBottom), double.Parse(edgeValue.RedLeft), double.Parse(edgeValue.RedRight));
                        Nova.Database.EdgeCoeValue _edgeParameterValueGreen = new Nova.Database.EdgeCoeValue(double.Parse(edgeValue.GreenTop), double.Parse(edgeValue.GreenBottom), double.Parse(edgeValue.GreenLeft), double.Parse(edgeValue.GreenRight));
                        Nova.Database.EdgeCoeValue _edgeParameterValueBlue = new Nova.Database.EdgeCoeValue(double.Parse(edgeValue.BlueTop), double.Parse(edgeValue.BlueBottom), double.Parse(edgeValue.BlueLeft), double.Parse(edgeValue.BlueRight));
                        // Each colour's coefficients are built in top, bottom, left, right order,
                        // matching the order of the EdgeCoeValue constructor arguments.
                        Form_Main.DBOperation.WriteCabinetCorrectEdge("1", true, _edgeParameterValueRed, _edgeParameterValueGreen, _edgeParameterValueBlue);
                        // The preset's string form is also saved under the "EdgeRatio"
                        // configuration key.
                        Form_Main.DBOperation.InsertConfig("EdgeRatio", (Form_Main.BindingParas.List[0] as CabinetParasData).EdgeRatioInfo.EdgeRatioString);
                    }
                    else
                    {
                        (Form_Main.BindingParas.List[0] as CabinetParasData).EdgeRatioMode = Nova.Correct.Application.EdgeRatioMode.Auto;
                    }
                }
                if (!IsLoadFromBindings)
                {
                    // Luminance and NMSE checks are both turned on only when UseGaugeOnebyOne is
                    // false, and both are off when it is true.
                    CheckCabinetState tempCheckState = new CheckCabinetState();
                    tempCheckState.IsCheckLum = !((CabinetParasData)Form_Main.BindingParas.List[0]).UseGaugeOnebyOne;   //当前亮度是否符合
                    tempCheckState.IsCheckNMSE = !((CabinetParasData)Form_Main.BindingParas.List[0]).UseGaugeOnebyOne; //当前Nmse是否符合
                    tempCheckState.ApplyTargetCabinet = "";
                    // The cabinet states are re-evaluated first, so OnShowNeedRecorrectList then
                    // reads counts and recorrection records that include this change.
                    tempCheckState.CheckAllState();
                    OnShowNeedRecorrectList();
                }
                // The snapshot is taken only on this success path, so the Tags hold the last
                // values that passed validation; an early return keeps the earlier snapshot.
                BackUpCurTabEffectiveCfg();

                // The spectrum modes are applied last, after the snapshot and any database writes.
                Form_Main.CorrectManager.SetSpectrumMode(RspectrumMode, GspectrumMode, BspectrumMode);

                return true;
            }
            catch (Exception er)
            {
                // The log line names the app domain and this method; the caller sees false, just
                // as on a validation failure.
                Nova.Correct.Log.ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:Tab_CorrectParas--SetCurPageParasCfg()" + er.ToString());
                return false;
            }
        }

        #region 缓存Tag功能
        /// <summary>
        /// 备份当前Tab页可用的参数
        /// </summary>
        private void BackUpCurTabEffectiveCfg()
        {
            // A failure here is logged and swallowed, which can leave some Tags updated and others
            // not.
            try
            {
                // Combo boxes keep their SelectedIndex, while text boxes, the spinner and
                // radio buttons keep string forms that ResetLastEffectiveParasCfg parses back.
                this.comboBox_backValue.Tag = this.comboBox_backValue.SelectedIndex;
                this.comboBox_locateDirection.Tag = this.comboBox_locateDirection.SelectedIndex;
                this.textBox_modWidthRatio.Tag = this.textBox_modWidthRatio.Text;
                this.textBox_modHeightRatio.Tag = this.textBox_modHeightRatio.Text;
                this.numericUpDown_deadLedRatio.Tag = this.numericUpDown_deadLedRatio.Value.ToString();
                this.radioButton_R_mode1.Tag = this.radioButton_R_mode1.Checked.ToString();
                this.radioButton_R_mode2.Tag = this.radioButton_R_mode2.Checked.ToString();
                this.radioButton_R_mode3.Tag = this.radioButton_R_mode3.Checked.ToString();
                this.radioButton_G_mode1.Tag = this.radioButton_G_mode1.Checked.ToString();
                this.radioButton_G_mode2.Tag = this.radioButton_G_mode2.Checked.ToString();
                this.radioButton_G_mode3.Tag = this.radioButton_G_mode3.Checked.ToString();
                this.radioButton_B_mode1.Tag = this.radioButton_B_mode1.Checked.ToString();
                this.radioButton_B_mode2.Tag = this.radioButton_B_mode2.Checked.ToString();
                this.radioButton_B_mode3.Tag = this.radioButton_B_mode3.Checked.ToString();
                this.radioButton_CheckFlashFast.Tag = this.radioButton_CheckFlashFast.Checked.ToString();
                this.radioButton_CheckFlashNormal.Tag = this.radioButton_CheckFlashNormal.Checked.ToString();
                this.radioButton_EdgeManual.Tag = this.radioButton_EdgeManual.Checked.ToString();
                this.radioButton_EdgeAuto.Tag = this.radioButton_EdgeAuto.Checked.ToString();
            }
            catch (Exception er)
            {
                Nova.Correct.Log.ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:Tab_CorrectParas--BackUpCurTabEffectiveCfg" + er.ToString());
            }
        }
        /// <summary>
        /// 重置Tag缓存的参数
        /// </summary>
        public void ResetLastEffectiveParasCfg()
        {
            // Any exception is logged and the steps after it are skipped, so a restore can stop
            // partway through the controls.
            try
            {
                // BackUpCurTabEffectiveCfg stored a boxed int here, so it is unboxed directly; the
                // text and radio Tags hold strings and are parsed instead.
                this.comboBox_backValue.SelectedIndex = (int)this.comboBox_backValue.Tag;
                this.comboBox_locateDirection.SelectedIndex = (int)this.comboBox_locateDirection.Tag;
                this.textBox_modWidthRatio.Text = this.textBox_modWidthRatio.Tag.ToString();
                // Unlike the other restored values, the two ratios are also written back into the
                // bound data right after restoring the text boxes.
                this.textBox_modHeightRatio.Text = this.textBox_modHeightRatio.Tag.ToString();
                ((CabinetParasData)Form_Main.BindingParas.List[0]).ModWidthRatio = double.Parse(textBox_modWidthRatio.Text);
                ((CabinetParasData)Form_Main.BindingParas.List[0]).ModHeightRatio = double.Parse(textBox_modHeightRatio.Text);
                // The decimal's string form saved in the Tag is parsed back into the spinner
                // value, for example "3" becomes 3.
                this.numericUpDown_deadLedRatio.Value = decimal.Parse(this.numericUpDown_deadLedRatio.Tag.ToString());
                // The Tags come from one consistent snapshot, so within each group exactly the
                // button that was checked gets true again, and setting it checks it inside its
                // panel.
                this.radioButton_R_mode1.Checked = bool.Parse(this.radioButton_R_mode1.Tag.ToString());
                this.radioButton_R_mode2.Checked = bool.Parse(this.radioButton_R_mode2.Tag.ToString());
                this.radioButton_R_mode3.Checked = bool.Parse(this.radioButton_R_mode3.Tag.ToString());
                this.radioButton_G_mode1.Checked = bool.Parse(this.radioButton_G_mode1.Tag.ToString());
                this.radioButton_G_mode2.Checked = bool.Parse(this.radioButton_G_mode2.Tag.ToString());
                this.radioButton_G_mode3.Checked = bool.Parse(this.radioButton_G_mode3.Tag.ToString());
                this.radioButton_B_mode1.Checked = bool.Parse(this.radioButton_B_mode1.Tag.ToString());
                this.radioButton_B_mode2.Checked = bool.Parse(this.radioButton_B_mode2.Tag.ToString());
                this.radioButton_B_mode3.Checked = bool.Parse(this.radioButton_B_mode3.Tag.ToString());
                this.radioButton_CheckFlashFast.Checked = bool.Parse(this.radioButton_CheckFlashFast.Tag.ToString());
                this.radioButton_EdgeAuto.Checked=bool.Parse(this.radioButton_EdgeAuto.Tag.ToString());
                this.radioButton_EdgeManual.Checked=bool.Parse(this.radioButton_EdgeManual.Tag.ToString());                
            }
            catch (Exception er)
            {
                Nova.Correct.Log.ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:Tab_CorrectParas--ResetLastEffectiveParasCfg" + er.ToString());
            }
        }
        /// <summary>
        /// 判断当前Tab页参数是否修改
        /// </summary>
        private bool JudgeIsPageParasChanged()
        {
            // comboBox_backValue is the first control tagged by the backup, so a null Tag here
            // means no snapshot exists yet and nothing counts as changed.
            if (this.comboBox_backValue.Tag == null)
                return false;
            // All comparisons are made on strings, for example a spinner snapshot of "3" against a
            // current value of 5 gives "3" != "5" and reports a change at that point.
            if (this.comboBox_backValue.Tag.ToString() != this.comboBox_backValue.SelectedIndex.ToString())
                return true;
            if (this.comboBox_locateDirection.Tag.ToString() != this.comboBox_locateDirection.SelectedIndex.ToString())
                return true;
            // Text is compared literally, so "0.80" against a snapshot of "0.8" counts as changed
            // even though the numbers are equal.
            if (this.textBox_modWidthRatio.Tag.ToString() != this.textBox_modWidthRatio.Text)
                return true;
            if (this.textBox_modHeightRatio.Tag.ToString() != this.textBox_modHeightRatio.Text)
                return true;
            if (this.numericUpDown_deadLedRatio.Tag.ToString() != this.numericUpDown_deadLedRatio.Value.ToString())
                return true;
            if (this.radioButton_R_mode1.Tag.ToString() != this.radioButton_R_mode1.Checked.ToString())
                return true;
            if (this.radioButton_R_mode2.Tag.ToString() != this.radioButton_R_mode2.Checked.ToString())
                return true;
            if (this.radioButton_R_mode3.Tag.ToString() != this.radioButton_R_mode3.Checked.ToString())
                return true;
            if (this.radioButton_G_mode1.Tag.ToString() != this.radioButton_G_mode1.Checked.ToString())
                return true;
            if (this.radioButton_G_mode2.Tag.ToString() != this.radioButton_G_mode2.Checked.ToString())
                return true;
            if (this.radioButton_G_mode3.Tag.ToString() != this.radioButton_G_mode3.Checked.ToString())
                return true;
            if (this.radioButton_B_mode1.Tag.ToString() != this.radioButton_B_mode1.Checked.ToString())
                return true;
            if (this.radioButton_B_mode2.Tag.ToString() != this.radioButton_B_mode2.Checked.ToString())
                return true;
            if (this.radioButton_B_mode3.Tag.ToString() != this.radioButton_B_mode3.Checked.ToString())
                return true;
            if (this.radioButton_CheckFlashFast.Tag.ToString() != this.radioButton_CheckFlashFast.Checked.ToString())
                return true;
            if (this.radioButton_CheckFlashNormal.Tag.ToString() != this.radioButton_CheckFlashNormal.Checked.ToString())
                return true;
            if (this.radioButton_EdgeManual.Tag.ToString() != this.radioButton_EdgeManual.Checked.ToString())
                return true;
            if (this.radioButton_EdgeAuto.Tag.ToString() != this.radioButton_EdgeAuto.Checked.ToString())
                return true;
            // In manual mode the checked grid row is also compared with the bound preset name; in
            // auto mode the grid selection is ignored.
            if (this.radioButton_EdgeManual.Checked)
            {
                EdgeRatioInfo edgeValue = (Form_Main.BindingParas.List[0] as CabinetParasData).EdgeRatioInfo;
                List<String> tempSelelctEdgeName = GetSelectEdgeName();

                // Changed if the bound name is empty while a row is checked, if a name is bound
                // but no row is checked, or if the first checked name differs from the bound name.
                if (string.IsNullOrEmpty(edgeValue.EdgeRatioName))
                {
                    if (tempSelelctEdgeName != null && tempSelelctEdgeName.Count > 0)
                    {
                        return true;
                    }
                }
                else
                {
                    if (tempSelelctEdgeName == null || tempSelelctEdgeName.Count == 0 )
                    {
                        return true;
                    }
                    else if (edgeValue.EdgeRatioName != tempSelelctEdgeName[0])
                    {
                        return true;
                    }
                }

            }
            return false;
        }
        #endregion
        /// <summary>
        /// Copies bound values into the controls without checking them; SetCurPageParasCfg
        /// validates them afterwards.
        /// </summary>
        private void LoadFromBidingsObject()
        {
            // The enum is cast to a combo index; an index outside the item list makes
            // SelectedIndex throw, which the caller's catch handles.
            this.comboBox_backValue.SelectedIndex = (int)((CabinetParasData)Form_Main.BindingParas.List[0]).EnvironmentBackValue;
            this.textBox_modWidthRatio.Text = ((CabinetParasData)Form_Main.BindingParas.List[0]).ModWidthRatio.ToString();
            this.textBox_modHeightRatio.Text = ((CabinetParasData)Form_Main.BindingParas.List[0]).ModHeightRatio.ToString();
            this.comboBox_locateDirection.SelectedIndex = (int)((CabinetParasData)Form_Main.BindingParas.List[0]).LocateDirection;
            // The spinner allows 0 to 999, and assigning a value outside that range throws.
            this.numericUpDown_deadLedRatio.Value = ((CabinetParasData)Form_Main.BindingParas.List[0]).DeadLedRatio;

            // Indices 0, 1 and 2 hold red, green and blue, the same order SetCurPageParasCfg
            // writes.
            int Rmode = ((CabinetParasData)Form_Main.BindingParas.List[0]).RGBSpectrumMode[0];
            int Gmode = ((CabinetParasData)Form_Main.BindingParas.List[0]).RGBSpectrumMode[1];
            int Bmode = ((CabinetParasData)Form_Main.BindingParas.List[0]).RGBSpectrumMode[2];
            
            // Any mode other than 2 or 3 falls back to mode 1, and the same applies to green and
            // blue below.
            switch (Rmode)
            {
                case 1:
                    this.radioButton_R_mode1.Checked = true;
                    break;
                case 2:
                    this.radioButton_R_mode2.Checked = true;
                    break;
                case 3:
                    this.radioButton_R_mode3.Checked = true;
                    break;
                default:
                    this.radioButton_R_mode1.Checked = true;
                    break;
            }
            switch (Gmode)
            {
                case 1:
                    this.radioButton_G_mode1.Checked = true;
                    break;
                case 2:
                    this.radioButton_G_mode2.Checked = true;
                    break;
                case 3:
                    this.radioButton_G_mode3.Checked = true;
                    break;
                default:
                    this.radioButton_G_mode1.Checked = true;
                    break;
            }
            switch (Bmode)
            {
                case 1:
                    this.radioButton_B_mode1.Checked = true;
                    break;
                case 2:
                    this.radioButton_B_mode2.Checked = true;
                    break;
                case 3:
                    this.radioButton_B_mode3.Checked = true;
                    break;
                default:
                    this.radioButton_B_mode1.Checked = true;
                    break;
            }

            // Any other flash mode value leaves both flash buttons as they are.
            switch (((CabinetParasData)Form_Main.BindingParas.List[0]).SaveModuleFlashMode)
            {
                case Nova.Correct.Application.SaveModuleFlashMode.Normal:
                    this.radioButton_CheckFlashNormal.Checked = true;
                    this.radioButton_CheckFlashFast.Checked = false;
                    break;
                case Nova.Correct.Application.SaveModuleFlashMode.Fast:
                    this.radioButton_CheckFlashNormal.Checked = false;
                    this.radioButton_CheckFlashFast.Checked = true;
                    break;
            }
            // A play type with no case here leaves the sound buttons unchanged.
            switch(((CabinetParasData)Form_Main.BindingParas.List[0]).SoundPlayType)
            {
                case SoundPlayType.Continue:
                    this.radioButtonSoundContinue.Checked = true;
                    break;
                case SoundPlayType.Once:
                    this.radioButtonSoundOnce.Checked = true;
                    break;
                case SoundPlayType.Close:
                    this.radioButtonSoundClose.Checked = true;
                    break;
            }
            // The presets are reloaded from the file and the bound edge mode is applied, then the
            // preset panel is shown or hidden to match the checked edge radio.
            BindDvEdge();
            SetEdgeEnable();
        }

        /// <summary>
        /// 手动设置边缘修正因子
        /// </summary>
        private void SetManualEdgeRatio()
        {
            // Skipped during the rebinds done by add, delete and modify, which restore the
            // previously checked row themselves through setSelectedEdge.
            if (_isAdd) return;
            switch ((Form_Main.BindingParas.List[0] as CabinetParasData).EdgeRatioMode)
            {
                case Nova.Correct.Application.EdgeRatioMode.Auto:
                    this.radioButton_EdgeAuto.Checked = true;
                    break;
                case Nova.Correct.Application.EdgeRatioMode.Manual:
                    this.radioButton_EdgeManual.Checked = true;
                    // In manual mode with rows present, every row whose name equals the bound
                    // preset name is checked and highlighted; with an empty grid, both the radio
                    // and the bound mode fall back to Auto.
                    if (this.dataGridView_Edge.RowCount != 0)
                    {
                        EdgeRatioInfo edgeValue = (Form_Main.BindingParas.List[0] as CabinetParasData).EdgeRatioInfo;
                        for (int i = 0; i < dataGridView_Edge.Rows.Count; i++)
                        {
                            // Names are compared as exact strings through the cell value's
                            // ToString.
                            if (edgeValue.EdgeRatioName == this.dataGridView_Edge.Rows[i].Cells["EdgeRatioName"].Value.ToString())
                            {
                                (this.dataGridView_Edge.Rows[i].Cells["select"] as DataGridViewCheckBoxCell).Value = true;

                                // Each matching row gets its own style object with the selection
                                // colour and a bold 9-point font.
                                DataGridViewCellStyle cs = new DataGridViewCellStyle();
                                cs.BackColor = _selectEdgeColor;
                                cs.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
                                this.dataGridView_Edge.Rows[i].DefaultCellStyle = cs;
                            }
                        }
                        
                    }
                    else
                    {
                        this.radioButton_EdgeAuto.Checked = true;
                        (Form_Main.BindingParas.List[0] as CabinetParasData).EdgeRatioMode = Nova.Correct.Application.EdgeRatioMode.Auto;
                    }
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// 将当前设置保存到主窗体
        /// </summary>
        public bool SetResultValue()
        {
            // Returns false only in manual mode with no row checked; a closed database shows a
            // warning but still returns true, and btn_SetCorrectParas_Click tests the connection
            // again itself.
            string tempTitleInfo = "提示";
            if (_infoTable != null && _infoTable.Contains("str_TitleInfo".ToLower()))
            {
                tempTitleInfo = (string)_infoTable["str_TitleInfo".ToLower()];
            }
            // Any connection state other than Open, including Connecting, is treated as not open.
            if (Form_Main.DBOperation.DBConnectionState != System.Data.ConnectionState.Open)
            {
                string tempTitleInfo2 = "数据库没有打开！";
                if (_infoTable != null && _infoTable.Contains("str_DBNoConn".ToLower()))
                {
                    tempTitleInfo2 = (string)_infoTable["str_DBNoConn".ToLower()];
                }
                Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, tempTitleInfo2, tempTitleInfo, MessageBoxButtons.OK,
                    Nova.Windows.Forms.MessageBoxIconType.Warning);
                return true;
            }
            if (this.radioButton_EdgeManual.Checked)
            {
                List<String> tempSelelctEdgeName = GetSelectEdgeName();
                // Only zero checked rows is rejected; several checked rows pass, and
                // SetCurPageParasCfg then uses the first.
                if (tempSelelctEdgeName.Count == 0)
                {
                    Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, str_NoSelectEdge, tempTitleInfo,
                        MessageBoxButtons.OK,
                        Nova.Windows.Forms.MessageBoxIconType.Warning);
                    return false;
                }
                
            }
            return true;
        }

        #region 事件
        /// <summary>
        /// 保存各项参数到主窗体
        /// </summary>
        private void btn_SetCorrectParas_Click(object sender, System.EventArgs e)
        {
            // Applies only when SetResultValue accepts the edge choice and the database is open;
            // SetCurPageParasCfg(false) then treats the controls as the source.
            if (!SetResultValue() || Form_Main.DBOperation.DBConnectionState != System.Data.ConnectionState.Open)
            {
                return;
            }
            SetCurPageParasCfg(false);
        }
        /// <summary>
        /// 鼠标点击比例系数注意字样
        /// </summary>
        private void linkLabel_deadLedRatio_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Built-in text used when the language table has no translation for this note.
            string tempString = "若在逐点识别时实际得到的死灯比例超过上述设定的死点比例，则此次识别过程将会结束。";
            if (_infoTable != null && _infoTable.Contains("str_deadLedRatioFunction".ToLower()))
            {
                tempString = (string)_infoTable["str_deadLedRatioFunction".ToLower()];
            }
            // When a help file path is set, the topic page named by GetHelpLikIndex for DeadRatio
            // plus ".html" is opened; the tooltip is set in either case.
            if (Form_Main.ChmLangPath != null)
            {
                Help.ShowHelp(this.ParentForm, Form_Main.ChmLangPath, HelpNavigator.Topic, Form_Main.GetHelpLikIndex(HelpLinkType.DeadRatio) + ".html");
            }
            this.toolTip_deadLedRatio.SetToolTip(this.linkLabel_deadLedRatio,
                tempString);
        }
        /// <summary>
        /// Sets the same translated note as a tooltip on hover; the leave handler below replaces it
        /// with empty text.
        /// </summary>
        private void linkLabel_deadLedRatio_MouseEnter(object sender, System.EventArgs e)
        {
            string tempString = "若在逐点识别时实际得到的死灯比例超过上述设定的死点比例，则此次识别过程将会结束。";
            if (_infoTable != null && _infoTable.Contains("str_deadLedRatioFunction".ToLower()))
            {
                tempString = (string)_infoTable["str_deadLedRatioFunction".ToLower()];
            }
            this.toolTip_deadLedRatio.SetToolTip(this.linkLabel_deadLedRatio,
                tempString);
        }
        private void linkLabel_deadLedRatio_MouseLeave(object sender, System.EventArgs e)
        {
            this.toolTip_deadLedRatio.SetToolTip(this.linkLabel_deadLedRatio,
                "");
        }

        /// <summary>
        /// 死灯比例如果为空则默认为0
        /// </summary>
        private void numericUpDown_deadLedRatio_Validating(object sender, CancelEventArgs e)
        {
            // A blank spinner text is forced to a value of 0, so later reads of Value and of the
            // snapshot string see 0 rather than a stale number.
            if (string.IsNullOrEmpty(this.numericUpDown_deadLedRatio.Text.Trim()))
            {
                this.numericUpDown_deadLedRatio.Value = 0;
            }
        }

        private void Tab_CorrectParas_VisibleChanged(object sender, System.EventArgs e)
        {
            // The data refresh runs only when the tab becomes visible; the ratio limit reset and
            // the panel visibility below run on every visibility change.
            if (this.Visible)
            {
                if (Form_Main.DBOperation.DBConnectionState == System.Data.ConnectionState.Open)
                {
                    // The "IsOver2" setting disables edge management when it equals "1" and
                    // enables it for any other value; with the database not open, Enabled is left
                    // as it was.
                    if (Form_Main.ConfigDic["IsOver2"] == "1")
                    {
                        panel_edgeManage.Enabled = false;
                    }
                    else
                    {
                        panel_edgeManage.Enabled = true;
                    }
                }

                // Rebinding each time the tab is shown picks up preset file changes made
                // elsewhere.
                BindDvEdge();
                // Only the black case is pushed to the buttons; for any other colour the current
                // choice stays as it is.
                if (((CabinetParasData)Form_Main.BindingParas.List[0]).CorrectedColor == Color.Black)
                {
                    this.radioButton_black.Checked = true;
                }
                // An empty warning path is replaced by WindowsWarning.wav in the startup folder
                // and stored back into SysData before it is displayed.
                if (string.IsNullOrEmpty(Form_Main.SysData.WariningFilePath))
                {
                    Form_Main.SysData.WariningFilePath = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "WindowsWarning.wav");
                }
                this.textBoxSoundFilePath.Text = Form_Main.SysData.WariningFilePath;
            }
            // The validation limit and both hint labels are reset to 1.5 together, so the messages
            // and the check agree.
            _maxRatio = 1.5;
            this.label_widthRatio.Text = "(0-1.5)";
            this.label_heightRatio.Text = "(0-1.5)";
            // Shows the preset panel only when manual edge mode is checked.
            SetEdgeEnable();
        }

        private void BindDvEdge()
        {
            // The grid uses only the designer columns, bound to EdgeRatioInfo properties through
            // their DataPropertyName values.
            this.dataGridView_Edge.AutoGenerateColumns = false;
            // The path is rebuilt from the startup folder on every bind; add, delete and modify
            // read this field, so a bind must have run before them.
            _strEdgeConfigPath = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, _strFileName);

            // When the file is missing, the grid and _edgetList keep their previous contents, but
            // SetManualEdgeRatio still runs.
            if(System.IO.File.Exists(_strEdgeConfigPath))
            {
                bool b = false;
                // The constructor's result in b is overwritten by the ReadEdgeInfo result and not
                // otherwise used.
                Nova.Correct.Cabinet.EdgeManager.EdgeXmlManager manager = new Nova.Correct.Cabinet.EdgeManager.EdgeXmlManager(_strEdgeConfigPath, out b);

                _edgetList = new List<EdgeRatioInfo>();
                // When reading fails, the grid keeps its previous DataSource.
                b = manager.ReadEdgeInfo(out _edgetList);
                if (b)
                {
                    // Setting a new source recreates the rows, so the unbound "select" checkboxes
                    // are cleared; that is why callers re-check rows after rebinding.
                    this.dataGridView_Edge.DataSource = _edgetList;
                }

            }
            SetManualEdgeRatio();
            
        }
        /// <summary>
        /// 获取选中的边缘
        /// </summary>
        private List<string> GetSelectEdgeName()
        {
            // Returns the names of all checked rows in row order, or an empty list;
            // Convert.ToBoolean reads a null cell value and the string "false" both as false.
            List<string> selectList = new List<string>();
            DataGridViewCheckBoxCell cb = new DataGridViewCheckBoxCell();
            for (int i = 0; i < this.dataGridView_Edge.Rows.Count; i++)
            {
                cb = (DataGridViewCheckBoxCell)this.dataGridView_Edge.Rows[i].Cells["select"];
                if (Convert.ToBoolean(cb.Value))
                {
                    selectList.Add(this.dataGridView_Edge.Rows[i].Cells["EdgeRatioName"].Value.ToString());
                }
            }
            return selectList;
        }
        /// <summary>
        /// 获取选择的边缘参数
        /// </summary>
        private EdgeRatioInfo GetSelectEdge(List<EdgeRatioInfo> list, string strEdgename)
        {
            // Linear search returning the first preset whose name matches exactly, or null when
            // there is none.
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].EdgeRatioName == strEdgename)
                {
                    return list[i];
                }
            }
            return null;
        }

        private void Tab_CorrectParas_Load(object sender, EventArgs e)
        {
            // Repeats the setting from BindDvEdge so no columns are generated when the first data
            // source is attached.
            this.dataGridView_Edge.AutoGenerateColumns = false;
        }

        /// <summary>
        /// 添加边缘修正因子设置
        /// </summary>
        private void crystalButton_Add_Click(object sender, EventArgs e)
        {
            // Remembers the checked names, makes sure the folder exists, reads the presets for the
            // dialog, inserts the new one, then rebinds and re-checks the earlier selection.
            frmEdgeManage frm = new frmEdgeManage();
            EdgeXmlManager.EdgeManagerErrorType errType= EdgeXmlManager.EdgeManagerErrorType.OK;

            List<String> tempSelelctEdgeNameList = GetSelectEdgeName();

            // The folder comes from the path set by the last BindDvEdge; if creating it fails, the
            // stack trace is logged and the add-failure message is shown.
            if (!System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(_strEdgeConfigPath)))
            {
                try
                {
                    System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(_strEdgeConfigPath));
                }
                catch (System.Exception er)
                {
                    Nova.Correct.Log.ErrMessageWrite.OutputTraceString("创建保存边缘修正因子文件夹失败，失败原因："
                        + er.StackTrace);
                    Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, str_AddFailure, str_TitleInfo, MessageBoxButtons.OK,
                        Nova.Windows.Forms.MessageBoxIconType.Warning);
                    return;
                }
            }
            bool bInitEdgeXmlRet = false;
            // A new manager is opened for each operation; its initialisation result is not
            // checked, and a failed read stops the add.
            EdgeXmlManager manager = new EdgeXmlManager(_strEdgeConfigPath, out bInitEdgeXmlRet);

            List<EdgeRatioInfo> edgetList = new List<EdgeRatioInfo>();
            if (!manager.ReadEdgeInfo(out edgetList))
            {
                Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, str_EdgeOperErr, str_TitleInfo, MessageBoxButtons.OK,
                                Nova.Windows.Forms.MessageBoxIconType.Warning);
                return;
            }
            // The dialog receives the presets that were just read from the file.
            frm.Edgelist = edgetList;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // errType is passed by reference and receives the manager's error code, which is
                // logged further down.
                if (!manager.InsertEdgeInfo(frm.EdgeRatioInfo, ref errType))
                {
                    Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, str_AddFailure, str_TitleInfo, MessageBoxButtons.OK,
                        Nova.Windows.Forms.MessageBoxIconType.Warning);
                }
                else
                {
                    // _isAdd keeps SetManualEdgeRatio out of this rebind, and then the first
                    // previously checked name is checked again because the rebind cleared the
                    // checkboxes.
                    _isAdd = true;
                    BindDvEdge();
                    _isAdd = false;
                    setSelectedEdge(tempSelelctEdgeNameList);
                    Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, str_AddSuccess, str_TitleInfo, MessageBoxButtons.OK,
                        Nova.Windows.Forms.MessageBoxIconType.Warning);
                }
                // Logged after every confirmed dialog, whether the insert succeeded or not.
                Nova.Correct.Log.ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>新增错误" + errType.ToString());
            }

        }

        /// <summary>
        /// Checks and highlights the rows named by the first entry of the list; does nothing for an
        /// empty grid or list, and unlike SetManualEdgeRatio leaves the radios and bound data
        /// alone.
        /// </summary>
        private void setSelectedEdge(List<string> strSelectNameList)
        {
            if (this.dataGridView_Edge.RowCount != 0)
            {
                if (strSelectNameList != null && strSelectNameList.Count > 0)
                {
                    for (int i = 0; i < dataGridView_Edge.Rows.Count; i++)
                    {
                        if (strSelectNameList[0] == this.dataGridView_Edge.Rows[i].Cells["EdgeRatioName"].Value.ToString())
                        {
                            (this.dataGridView_Edge.Rows[i].Cells["select"] as DataGridViewCheckBoxCell).Value = true;

                            DataGridViewCellStyle cs = new DataGridViewCellStyle();
                            cs.BackColor = _selectEdgeColor;
                            cs.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
                            this.dataGridView_Edge.Rows[i].DefaultCellStyle = cs;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 删除边缘修正因子配置
        /// </summary>
        private void crystalButton_Del_Click(object sender, EventArgs e)
        {
            List<String> tempSelectEdge = GetSelectEdgeName();
            // With more than one checked row the method returns without a message; with none it
            // warns.
            if (tempSelectEdge.Count > 1)
            {
                return;
            }
            else if (tempSelectEdge.Count==0)
            {
                Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, str_NoSelectEdge, str_TitleInfo, MessageBoxButtons.OK,
                        Nova.Windows.Forms.MessageBoxIconType.Warning);
                return;
            }
            // The confirmation shows the preset name; any answer other than OK cancels the delete.
            if (Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(
                this.ParentForm,string.Format(str_ConfirmInfo,tempSelectEdge[0]),
                str_TitleInfo,
                MessageBoxButtons.OKCancel,
                Nova.Windows.Forms.MessageBoxIconType.Question) != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }
            string strSelectEdge =tempSelectEdge[0];
            EdgeXmlManager.EdgeManagerErrorType errType = EdgeXmlManager.EdgeManagerErrorType.OK;

            bool bInitEdgeXmlRet = false;
            EdgeXmlManager manager = new EdgeXmlManager(_strEdgeConfigPath, out bInitEdgeXmlRet);

            List<EdgeRatioInfo> edgetList = new List<EdgeRatioInfo>();
            // The read confirms the file can be loaded before deleting; the list it returns is not
            // used afterwards.
            if (!manager.ReadEdgeInfo(out edgetList))
            {
                Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, str_EdgeOperErr, str_TitleInfo, MessageBoxButtons.OK,
                                Nova.Windows.Forms.MessageBoxIconType.Warning);
                return;
            }

            // After deletion, setSelectedEdge gets the deleted name, which no longer matches any
            // row, so no row ends up checked.
            if (manager.DeleteEdgeByEdgeName(strSelectEdge, ref errType))
            {
                _isAdd = true;
                BindDvEdge();
                _isAdd = false;
                setSelectedEdge(tempSelectEdge);
                Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, str_DelEdgeSuccess, str_TitleInfo, MessageBoxButtons.OK,
                        Nova.Windows.Forms.MessageBoxIconType.Warning);
            }
            // The file is closed after the delete attempt, whatever its outcome.
            manager.CloseXmlFile();
        }

        /// <summary>
        /// 修改按钮
        /// </summary>
        private void crystalButton_Modify_Click(object sender, EventArgs e)
        {
            // The preset to edit comes from _edgetList as cached at the last bind, while the
            // dialog also receives the list freshly read from the file.
            List<String> tempSelectEdgeNameList = GetSelectEdgeName();
            if (tempSelectEdgeNameList.Count == 0)
            {
                Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, str_NoSelectEdge, str_TitleInfo, MessageBoxButtons.OK,
                       Nova.Windows.Forms.MessageBoxIconType.Warning);
                return;
            }
            EdgeRatioInfo selectEdge = GetSelectEdge(this._edgetList, tempSelectEdgeNameList[0]);
            frmModifyEdge frm = new frmModifyEdge(selectEdge);
            EdgeXmlManager.EdgeManagerErrorType errType = EdgeXmlManager.EdgeManagerErrorType.OK;

            bool bInitEdgeXmlRet = false;
            EdgeXmlManager manager = new EdgeXmlManager(_strEdgeConfigPath, out bInitEdgeXmlRet);

            List<EdgeRatioInfo> edgetList = new List<EdgeRatioInfo>();
            if (!manager.ReadEdgeInfo(out edgetList))
            {
                Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, str_EdgeOperErr, str_TitleInfo, MessageBoxButtons.OK,
                                Nova.Windows.Forms.MessageBoxIconType.Warning);
                return;
            }
            frm.Edgelist = edgetList;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // A modification is a delete by the old name followed by an insert of the edited
                // preset.
                if (manager.DeleteEdgeByEdgeName(tempSelectEdgeNameList[0], ref errType))
                {
                    if (!manager.InsertEdgeInfo(frm.EdgeRatioInfo, ref errType))
                    {
                        Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, str_modifyFailure, str_TitleInfo, MessageBoxButtons.OK,
                        Nova.Windows.Forms.MessageBoxIconType.Warning);
                    }
                    else
                    {
                        _isAdd = true;
                        BindDvEdge();
                        _isAdd = false;
                        // Re-checks the row under the old name; if the preset was renamed, no row
                        // matches and none is checked.
                        setSelectedEdge(tempSelectEdgeNameList);
                        Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, str_modifySuccess, str_TitleInfo, MessageBoxButtons.OK,
                            Nova.Windows.Forms.MessageBoxIconType.Warning);
                    }
                }
                else
                {
                    Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, str_modifyFailure, str_TitleInfo, MessageBoxButtons.OK,
                        Nova.Windows.Forms.MessageBoxIconType.Warning);
                }
                // Closed after the delete and insert steps once the dialog returned OK.
                manager.CloseXmlFile();
            }
        }
        /// <summary>
        /// 自动校正因子自动
        /// </summary>
        private void radioButton_EdgeAuto_Click(object sender, EventArgs e)
        {
            // Only the panel visibility changes here; the bound edge mode is updated when the
            // settings are applied.
            SetEdgeEnable();
        }
        /// <summary>
        /// 选择边缘修正参数
        /// </summary>
        private void radioButton_EdgeManual_Click(object sender, EventArgs e)
        {
            // Shows the preset grid; the bound mode and preset are written only when
            // SetCurPageParasCfg runs with false.
            SetEdgeEnable();
        }

        /// <summary>
        /// 激活或禁用边缘修正参数
        /// </summary>
        private void SetEdgeEnable()
        {
            // The panel is hidden in auto mode and shown otherwise, including when neither edge
            // radio is checked.
            if (this.radioButton_EdgeAuto.Checked)
            {
                this.panel_edge.Visible = false;
            }
            else
            {
                this.panel_edge.Visible = true;
            }
        }

        /// <summary>
        ///鼠标进入改变颜色
        /// </summary>
        private void dataGridView_Edge_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // A row index of -1 is the header row, which gets no hover colour.
            if (e.RowIndex >= 0)
            {
                this.dataGridView_Edge.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.Aqua;
            }
        }
        /// <summary>
        ///鼠标离开改变颜色
        /// </summary>
        private void dataGridView_Edge_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                // The checkbox value may be a bool or the string "false" set by the click handler;
                // lower-casing its text makes true and "True" compare the same.
                DataGridViewCheckBoxCell cb = dataGridView_Edge.Rows[e.RowIndex].Cells["select"] as DataGridViewCheckBoxCell;
                if (cb.Value != null && cb.Value.ToString().ToLower() == "true")
                {
                    this.dataGridView_Edge.Rows[e.RowIndex].DefaultCellStyle.BackColor = _selectEdgeColor;
                }
                else
                {
                    this.dataGridView_Edge.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.White;
                }

            }
        }
        /// <summary>
        /// 使所有DataGridView单选
        /// </summary>
        private void dataGridView_Edge_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the header row are ignored.
            if (e.RowIndex == -1) return;
            // EditedFormattedValue gives the pending state of the box being clicked before it is
            // committed; when it becomes checked, every other row is set to "false", so at most
            // one row stays checked, while unchecking leaves the others as they are.
            if (Convert.ToBoolean(this.dataGridView_Edge["select", e.RowIndex].EditedFormattedValue.ToString()))
            {
                for (int i = 0; i < this.dataGridView_Edge.Rows.Count; i++)
                {
                    if (e.RowIndex != i)
                    {
                        this.dataGridView_Edge["select", i].Value = "false";
                    }
                }
            }
        }
        #endregion

        private void crystalButton_LedParaAdvanceSetting_Click(object sender, EventArgs e)
        {
            // Modal dialog; afterwards both ratio boxes are refreshed from the bound data, so any
            // values now stored there show up and count in the change check.
            FrmCorrectLedParaSetting frm = new FrmCorrectLedParaSetting();
            frm.ShowDialog(this);
            this.textBox_modWidthRatio.Text = ((CabinetParasData)Form_Main.BindingParas.List[0]).ModWidthRatio.ToString();//识别横向分辨率
            this.textBox_modHeightRatio.Text = ((CabinetParasData)Form_Main.BindingParas.List[0]).ModHeightRatio.ToString();//识别纵向分辨率
        }

        private void crystalButton_CabinetNamedvanceSetting_Click(object sender, EventArgs e)
        {
            // Modal dialog; nothing is read back from it here.
            frmCabinetNameAdvanceSetting frm = new frmCabinetNameAdvanceSetting();
            frm.ShowDialog(this);
        }


        /// <summary>
        /// Shared Click handler of both colour buttons: black when the black radio is checked,
        /// otherwise white, written straight into the bound data and not part of the Tag snapshot.
        /// </summary>
        private void radioButton_white_Click(object sender, EventArgs e)
        {
            if (this.radioButton_black.Checked)
            {
                ((CabinetParasData)Form_Main.BindingParas.List[0]).CorrectedColor = Color.Black;
            }
            else
            {
                ((CabinetParasData)Form_Main.BindingParas.List[0]).CorrectedColor = Color.White;
            }
        }

        /// <summary>
        /// 声音提示参数
        /// </summary>
        private void radioButtonSoundContinue_CheckedChanged(object sender, EventArgs e)
        {
            ((CabinetParasData)Form_Main.BindingParas.List[0]).SoundPlayType = SoundPlayType.Continue;
        }
        /// <summary>
        /// Like the other sound handlers, this writes its play type straight into the bound data on
        /// every CheckedChanged, outside the snapshot and the change check.
        /// </summary>
        private void radioButtonSoundClose_CheckedChanged(object sender, EventArgs e)
        {
            ((CabinetParasData)Form_Main.BindingParas.List[0]).SoundPlayType = SoundPlayType.Close;
        }
        /// <summary>
        /// Sets the bound play type to Once whenever this radio's checked state changes.
        /// </summary>
        private void radioButtonSoundOnce_CheckedChanged(object sender, EventArgs e)
        {
            ((CabinetParasData)Form_Main.BindingParas.List[0]).SoundPlayType = SoundPlayType.Once;
        }
        /// <summary>
        /// 选择声音提示声音文件
        /// </summary>
        private void crystalButtonChange_Click(object sender, EventArgs e)
        {
            // Only .wav files are listed; the chosen path is shown and stored in SysData, and a
            // cancelled dialog leaves both unchanged.
            openFileDialog.Filter = "(*.wav)|*.wav";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.textBoxSoundFilePath.Text = openFileDialog.FileName;
                Form_Main.SysData.WariningFilePath = openFileDialog.FileName;
            }
        }
        /// <summary>
        /// 亮度修正
        /// </summary>
        private void crystalButton_AmendSet_Click(object sender, EventArgs e)
        {
            // The five luminance amendment settings are copied into the dialog and written back
            // only when it returns OK, so cancelling leaves the bound data untouched.
            BriraRia.Screen.Form_CurveEnable curveform=new BriraRia.Screen.Form_CurveEnable();
            curveform.BAmend =((CabinetParasData)Form_Main.BindingParas.List[0]).BAmendLum;
            curveform.BAbsoluteCorrect = ((CabinetParasData)Form_Main.BindingParas.List[0]).BAbsoluteCorrect;
            curveform.BAmenfModule = ((CabinetParasData)Form_Main.BindingParas.List[0]).BAmendModuleDifference;
            curveform.ModuleCol = ((CabinetParasData)Form_Main.BindingParas.List[0]).AmendModuleCol;
            curveform.ModuleRow=((CabinetParasData)Form_Main.BindingParas.List[0]).AmendMoudleRow;
            curveform.StartPosition=FormStartPosition.CenterParent ;

            if (curveform.ShowDialog() == DialogResult.OK)
            {
                ((CabinetParasData)Form_Main.BindingParas.List[0]).BAmendLum = curveform.BAmend;
                ((CabinetParasData)Form_Main.BindingParas.List[0]).BAbsoluteCorrect = curveform.BAbsoluteCorrect;
                ((CabinetParasData)Form_Main.BindingParas.List[0]).BAmendModuleDifference = curveform.BAmenfModule;
                ((CabinetParasData)Form_Main.BindingParas.List[0]).AmendModuleCol = curveform.ModuleCol;
                ((CabinetParasData)Form_Main.BindingParas.List[0]).AmendMoudleRow = curveform.ModuleRow;
            }
        }
    }
}
