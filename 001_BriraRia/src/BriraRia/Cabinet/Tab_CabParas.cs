/*
 * Edits the cabinet and screen settings used for correction and pushes them into the correction
 * core. The constructor binds the pitch, distance, down-angle and arc controls to the shared data
 * object at Form_Main.BindingParas.List[0], fills both LED-mode combos, then applies once.
 * SetCurTabParasCfg reads the controls, builds a CabinetInfo and a position for
 * Form_Main.CorrectManager, and on a zero result snapshots every control value into its Tag.
 * ResetLastEffectiveParasCfg and IsTabParasChanged both read those Tags, so they only give
 * meaningful results after one successful apply. The VisibleChanged handler loads screen type,
 * temperature and border values when the tab is shown and writes them back when it is hidden.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Nova.Resource.Language;
using Nova.Correct.Log;
using Aspose.Cells;
using System.Data;
using Nova.Windows.Forms;

namespace BriraRia.Cabinet
{
    public partial class Tab_CabParas : UserControl
    {
        /// <summary>
        /// Optional table of localized text keyed by lowercase names. Every lookup checks it for
        /// null and for the key, and falls back to the built-in Chinese default otherwise.
        /// </summary>
        Hashtable _infoTable;

        #region 弹出信息
        string str_NoLoadDB = "数据库未载入！";
        /// <summary>
        /// Message texts used by the two Excel readers when a sheet fails the column-count or
        /// row-count checks, or when parsing throws.
        /// </summary>
        string str_ExcelNotExist = "选择的Excel文件不存在！";
        string str_ExcelFormatError = "选择的Excel文件格式不对！";
        string str_ExcelDataShort = "选择的Excel文件中数据过少！";
        string str_ExcelDataError = "选择的Excel文件中数据错误！";
        /// <summary>
        /// Used as the title of every message box here. SetResultValue may replace it from
        /// _infoTable before showing one.
        /// </summary>
        string str_TitleInfo = "提示";
        #endregion
        /// <summary>
        /// 窗体是否发生了改变
        /// </summary>
        public bool IsTabParasChanged
        {
            // Recomputed on every read. It is true as soon as one control differs from the
            // snapshot in its Tag. It is false when nothing differs or when the comparison throws,
            // for example because no snapshot exists yet.
            get { return JuageIsTabParasChanged(); }
        }
        
        public Tab_CabParas()
        {
            InitializeComponent();

            //以下实现界面与数据的绑定
            this.textBox_ledInterval.DataBindings.Add("Text", Form_Main.BindingParas, "LedInterval", true, DataSourceUpdateMode.OnPropertyChanged);
            this.floatTextBoxFiveDecimal_correctDistance.DataBindings.Add("Text", Form_Main.BindingParas, "CabinetCorrectDistance",
                                                                          true, DataSourceUpdateMode.OnPropertyChanged);
            // These two bindings use the default update mode, so the down angle and arc are pushed
            // to the data object only on validation.
            this.numericUpDown_ledDownAngle.DataBindings.Add("Value", Form_Main.BindingParas, "LedDownAngle");
            this.numericUpDown_cabArc.DataBindings.Add("Value", Form_Main.BindingParas, "CabinetRaian");
            this.comboBox_ledThree.DisplayMember = "Key";
            this.comboBox_ledThree.ValueMember = "Value";
            // Each combo gets its own BindingSource over the same list, so the two selections move
            // independently. SetCurTabParasCfg unboxes SelectedValue as LedVirtualType, so the
            // Value members of the list must be of that type.
            this.comboBox_ledThree.DataSource = new BindingSource(((CabinetParasData)Form_Main.BindingParas.List[0]).LedVirtualModeList, null);
            this.comboBox_ledFour.DisplayMember = "Key";
            this.comboBox_ledFour.ValueMember = "Value";
            this.comboBox_ledFour.DataSource = new BindingSource(((CabinetParasData)Form_Main.BindingParas.List[0]).LedVirtualModeList, null);

            // First apply, with no user prompt and without reloading from the data object. If it
            // succeeds, it fills the Tag snapshot that rollback and change detection depend on.
            SetCurTabParasCfg(false, false);
        }

        /// <summary>
        /// 设置当前tabpage中各参数
        /// 跳转时:不提示设置不成功
        /// </summary>
        public bool SetCurTabParasCfg(bool IsJudgeSettings,bool IsLoadFromBinding)
        {
            // Applies the controls in a fixed order: arrangement and arc go into the data object,
            // then CabinetInfo goes to CorrectManager, then the position is set. Only the
            // SetCorrectionPosition result decides success. Zero backs up the Tags and returns
            // true. Any other value restores the controls from the Tags and returns false.
            try
            {
                // When requested, the controls are first overwritten from the data object, so the
                // rest of the method reads them in either case.
                if (IsLoadFromBinding == true)
                {
                    LoadFromBidingsObject();
                }

                // Three-LED maps to 3 with the three-LED combo's mode, four-LED maps to 4 with the
                // four-LED combo's mode, and "other" maps to 0 with the default mode. With no
                // combo selection the unboxing cast throws, and the outer catch turns that into a
                // false return.
                int ledArrageMode = 0;
                Nova.Correct.Application.LedVirtualType ledVitualMode = default(Nova.Correct.Application.LedVirtualType);
                if (radioButton_ledThree.Checked == true)
                {
                    ledArrageMode = 3;
                    ledVitualMode = (Nova.Correct.Application.LedVirtualType)comboBox_ledThree.SelectedValue;
                }
                else if (radioButton_ledFour.Checked == true)
                {
                    ledArrageMode = 4;
                    ledVitualMode = (Nova.Correct.Application.LedVirtualType)comboBox_ledFour.SelectedValue;
                }
                else
                {
                    ledArrageMode = 0;
                    ledVitualMode = default(Nova.Correct.Application.LedVirtualType);
                }
                // The checked arc radio sets both the local CabArcType (stored in the data object)
                // and the core CabinetType. If none is checked, Plane/NormalCabinet stays.
                Nova.Correct.Application.CabinetType cabinetType = Nova.Correct.Application.CabinetType.NormalCabinet;
                CabArcType curCabArcType = CabArcType.Plane;
                if (radioButton_innerArc.Checked)
                {
                    curCabArcType = CabArcType.InnerArc;
                    cabinetType = Nova.Correct.Application.CabinetType.InnerArcCabinet;
                }
                else if (radioButton_outerArc.Checked)
                {
                    curCabArcType = CabArcType.OuterArc;
                    cabinetType = Nova.Correct.Application.CabinetType.OuterArcCabinet;
                }
                else if (radioButton_noArc.Checked)
                {
                    curCabArcType = CabArcType.Plane;
                    cabinetType = Nova.Correct.Application.CabinetType.NormalCabinet;
                }
                else if (radioButton_unRect.Checked)
                {
                    curCabArcType = CabArcType.UnRect;
                    cabinetType = Nova.Correct.Application.CabinetType.UnRectCabinet;
                }

                ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCountInPix = ledArrageMode;
                ((CabinetParasData)Form_Main.BindingParas.List[0]).LedVirtualMode = ledVitualMode;
                ((CabinetParasData)Form_Main.BindingParas.List[0]).CabinetArc = curCabArcType;

                // Zone pixel counts are cast to ushort, so values above 65535 wrap. The pitch text
                // is parsed with double.Parse, which throws on empty or non-numeric text. The down
                // angle goes through a string round-trip into double.
                Nova.Correct.Cabinet.CabinetInfo cabInfo = new Nova.Correct.Cabinet.CabinetInfo(
                          (ushort)Form_Main.CurrentZone.PixelColCount,                                                      //1.cab pixel cols
                          (ushort)Form_Main.CurrentZone.PixelRowCount,                                                      //2.cab pixel rows
                          double.Parse(textBox_ledInterval.Text.Trim()),                                                    //3.led interval 
                          System.Convert.ToDouble(numericUpDown_ledDownAngle.Value.ToString()),                             //4.down angle
                          ledArrageMode,                                                                                    //分光方式
                          ledVitualMode,
                          cabinetType
                            );

                // CabInfo is assigned before the position call, so SetCorrectionPosition works
                // against the new cabinet description.
                Form_Main.CorrectManager.CabInfo = cabInfo;

                Nova.Correct.Cabinet.Position pos = new Nova.Correct.Cabinet.Position();

                // The angle is always 0. The distance field is entered in metres and multiplied by
                // 1000, so "15" becomes 15000.
                pos.angle = 0;

                //单位为 米
                pos.distance = double.Parse(floatTextBoxFiveDecimal_correctDistance.Text.Trim()) * 1000;     

                // A return of 0 counts as success. Every other value takes the rollback branch
                // below.
                UInt32 setPositionResult = Form_Main.CorrectManager.SetCorrectionPosition(pos);

                #region 判断是否值一到内核库（已经添加各种验证）值设置是否有效(不管是否成功，增加函数参数进行控制，如果是跳转则不提示不成功和成功，如果是直接设置则提示)

                //1：返回0：确认成功
                if (IsJudgeSettings == true)
                {
                    // Only explicit applies pass the code to ErrCorrectManager, with this control
                    // as owner. Calls made on tab switches and at construction skip it entirely.
                    Form_Main.ErrCorrectManager(setPositionResult, this);
                }
                #endregion

                //2.保存成功的设置，防止下次设置失败后
                if (setPositionResult == 0)
                {
                    // The snapshot is taken only here, so the Tags always hold the last values the
                    // core accepted.
                    BackUpEffectiveTabParasCfg();
                    return true;
                }
                else
                {
                    //reset 为最后一次有效的正测量
                    ResetLastEffectiveParasCfg();
                    // Only the controls are restored. The arrangement, virtual-mode and arc fields
                    // written to the data object earlier in this call keep the values that were
                    // just tried.
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Any exception (parse, cast, null) is logged with the application name and
                // reported as false. Neither the Tags nor the controls are touched in this path.
                ErrMessageWrite.OutputErrorString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>tab_cabinetParas----SetCurTabParasCfg----ERROR!!" + ex.ToString());
                return false;
            }
        }
        /// <summary>
        /// 对当前界面上的值进行保存
        /// </summary>
        private void BackUpEffectiveTabParasCfg()
        {
            #region 保存正确测试时的参数
            // Text fields are stored as strings, numeric fields as decimal and radios as bool. The
            // Reset and compare methods convert them back through ToString.
            this.textBox_ledInterval.Tag = this.textBox_ledInterval.Text;
            this.floatTextBoxFiveDecimal_correctDistance.Tag = this.floatTextBoxFiveDecimal_correctDistance.Text;
            this.numericUpDown_ledDownAngle.Tag = this.numericUpDown_ledDownAngle.Value;

            this.radioButton_innerArc.Tag = this.radioButton_innerArc.Checked;
            this.radioButton_outerArc.Tag = this.radioButton_outerArc.Checked;
            this.radioButton_noArc.Tag = this.radioButton_noArc.Checked;
            this.radioButton_unRect.Tag = this.radioButton_unRect.Checked;

            this.numericUpDown_cabArc.Tag = this.numericUpDown_cabArc.Value;

            this.radioButton_ledThree.Tag = this.radioButton_ledThree.Checked;
            // SelectedValue is stored boxed as LedVirtualType. Reset unboxes it with a cast, and
            // the change check compares its ToString.
            this.comboBox_ledThree.Tag = this.comboBox_ledThree.SelectedValue;

            this.radioButton_ledFour.Tag = this.radioButton_ledFour.Checked;
            this.comboBox_ledFour.Tag = this.comboBox_ledFour.SelectedValue;

            this.radioButton_ledUnkown.Tag = this.radioButton_ledUnkown.Checked;

            #endregion
        }
        /// <summary>
        /// 对界面进行复位成最后一次正确测量时的值
        /// </summary>
        public void ResetLastEffectiveParasCfg()
        {
            // Restores each control from its Tag. A Tag that is still null before the first
            // successful apply throws here. Controls restored before that point keep their
            // restored values.
            try
            {
                this.textBox_ledInterval.Text = this.textBox_ledInterval.Tag.ToString();
                this.floatTextBoxFiveDecimal_correctDistance.Text = this.floatTextBoxFiveDecimal_correctDistance.Tag.ToString();
                this.numericUpDown_ledDownAngle.Value = decimal.Parse(this.numericUpDown_ledDownAngle.Tag.ToString());

                // Setting a radio to true unchecks its siblings in the same panel. Setting one to
                // false does nothing to the others, so the radio whose Tag is true ends up
                // checked.
                this.radioButton_innerArc.Checked = bool.Parse(this.radioButton_innerArc.Tag.ToString());
                this.radioButton_outerArc.Checked = bool.Parse(this.radioButton_outerArc.Tag.ToString());
                this.radioButton_unRect.Checked = bool.Parse(this.radioButton_unRect.Tag.ToString());
                this.radioButton_noArc.Checked = bool.Parse(this.radioButton_noArc.Tag.ToString());
                // The arc value is restored after the radios because their CheckedChanged handlers
                // call SelectScreenMode, which resets this value and its range.
                this.numericUpDown_cabArc.Value = decimal.Parse(this.numericUpDown_cabArc.Tag.ToString());

                this.radioButton_ledThree.Checked = bool.Parse(this.radioButton_ledThree.Tag.ToString());
                // The Tag is unboxed as LedVirtualType. comboBox_ledFour starts with a string Tag
                // from the designer, so this cast only succeeds after BackUpEffectiveTabParasCfg
                // has replaced it.
                comboBox_ledThree.SelectedItem = ((Nova.Correct.Application.LedVirtualType)comboBox_ledThree.Tag).ToString();

                this.radioButton_ledFour.Checked = bool.Parse(this.radioButton_ledFour.Tag.ToString());
                comboBox_ledFour.SelectedItem = ((Nova.Correct.Application.LedVirtualType)comboBox_ledFour.Tag).ToString();

                this.radioButton_ledUnkown.Checked = bool.Parse(this.radioButton_ledUnkown.Tag.ToString());
            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed, so the caller cannot tell whether a partial
                // restore happened.
                ErrMessageWrite.OutputErrorString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:tab_cabinetParas---ResetLastEffectiveParasCfg---Error!!" + ex.ToString());
            }
        }

        /// <summary>
        /// 判断界面上的值是否被更改
        /// </summary>
        private bool JuageIsTabParasChanged()
        {
            // Checks run in control order and return on the first mismatch. All comparisons use
            // string forms, except the two numeric fields, which are compared as decimals.
            try
            {
                if (this.textBox_ledInterval.Tag.ToString() != this.textBox_ledInterval.Text)
                {
                    return true;
                }
                if (this.floatTextBoxFiveDecimal_correctDistance.Tag.ToString() != this.floatTextBoxFiveDecimal_correctDistance.Text)
                {
                    return true;
                }
                // Comparing as decimal means a Tag of "2" and a current value of 2.0 count as
                // unchanged.
                if (decimal.Parse(this.numericUpDown_ledDownAngle.Tag.ToString()) != this.numericUpDown_ledDownAngle.Value)
                {
                    return true;
                }
                if (this.radioButton_innerArc.Tag.ToString() != this.radioButton_innerArc.Checked.ToString())
                {
                    return true;
                }
                if (this.radioButton_outerArc.Tag.ToString() != this.radioButton_outerArc.Checked.ToString())
                {
                    return true;
                }
                if (this.radioButton_noArc.Tag.ToString() != this.radioButton_noArc.Checked.ToString())
                {
                    return true;
                }
                if (this.radioButton_unRect.Tag.ToString() != this.radioButton_unRect.Checked.ToString())
                {
                    return true;
                }
                if (decimal.Parse(this.numericUpDown_cabArc.Tag.ToString()) != this.numericUpDown_cabArc.Value)
                {
                    return true;
                }
                if (this.radioButton_ledThree.Tag.ToString() != this.radioButton_ledThree.Checked.ToString())
                {
                    return true;
                }
                // The boxed enum in the Tag and the current SelectedValue are compared by their
                // ToString names.
                if (this.comboBox_ledThree.Tag.ToString() != this.comboBox_ledThree.SelectedValue.ToString()) 
                {
                    return true;
                }
                if (this.radioButton_ledFour.Tag.ToString() != this.radioButton_ledFour.Checked.ToString())
                {
                    return true;
                }
                if (this.comboBox_ledFour.Tag.ToString() != this.comboBox_ledFour.SelectedValue.ToString())
                {
                    return true;
                }
                if (this.radioButton_ledUnkown.Tag.ToString() != this.radioButton_ledUnkown.Checked.ToString())
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                // A null Tag or a null SelectedValue lands here. The method then falls through and
                // reports "unchanged".
                ErrMessageWrite.OutputErrorString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>tab_cabinetParas----JuageIsTabParasChanged---ERROR!!" + ex.ToString());
            }
            return false;
        }

        /// <summary>
        ///  以下实现从绑定的对象到界面的转换
        /// </summary>

        private void LoadFromBidingsObject()
        {
            // Every value comes from the single data object at List[0], which the rest of the
            // control reads and writes too.
            textBox_ledInterval.Text = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedInterval.ToString();
      
            floatTextBoxFiveDecimal_correctDistance.Text =
                               ((CabinetParasData)Form_Main.BindingParas.List[0]).CabinetCorrectDistance.ToString();

            // Assigning Value outside the control's Minimum/Maximum range (0 to 15 from the
            // designer) throws ArgumentOutOfRangeException to the caller's catch.
            numericUpDown_ledDownAngle.Value = (decimal)((CabinetParasData)Form_Main.BindingParas.List[0]).LedDownAngle;

            CabArcType curCabArcType = ((CabinetParasData)Form_Main.BindingParas.List[0]).CabinetArc;
            // An arc value not listed here leaves the current radio selection unchanged.
            switch (curCabArcType)
            {
                case CabArcType.InnerArc:
                    radioButton_innerArc.Checked = true;
                    break;
                case CabArcType.OuterArc:
                    radioButton_outerArc.Checked = true;
                    break;
                case CabArcType.Plane:
                    radioButton_noArc.Checked = true;
                    break;
                case CabArcType.UnRect:
                    radioButton_unRect.Checked = true;
                    break;
                default:
                    break;
            }
            // This runs after the arc radio is set. Plane or UnRect locks the range to 0..0, so
            // any nonzero CabinetRaian would throw at this point.
            numericUpDown_cabArc.Value = (decimal)((CabinetParasData)Form_Main.BindingParas.List[0]).CabinetRaian;
            int ledArrageMode = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCountInPix;
            Nova.Correct.Application.LedVirtualType vitualLightType = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedVirtualMode;
            // An LED count of 3 or 4 selects that radio and its combo's mode. Any other count
            // selects "other", and the stored virtual mode is ignored.
            switch (ledArrageMode)
            {
                case 3:
                    radioButton_ledThree.Checked = true;
                    comboBox_ledThree.SelectedValue = vitualLightType;
                    break;
                case 4:
                    radioButton_ledFour.Checked = true;
                    comboBox_ledFour.SelectedValue = vitualLightType;
                    break;
                default:
                    radioButton_ledUnkown.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// 计算理论校正距离范围
        /// </summary>
        private void ComputeRange(bool isUpdateDistance = false)
        {
            // Uses the longer side of the zone in pixels and the pitch in mm. Each bound is the
            // distance at which half that side subtends the given angle: 2° gives the far limit
            // and 5° the near one. For example, pitch 20 and 128 pixels give
            // 2560/(2000·tan2°)≈36.7 m and 2560/(2000·tan5°)≈14.6 m.
            string str_SuggestionCorrectDis = "提示：建议的校正距离为:";
            if (_infoTable != null)
            {
                if (_infoTable.Contains("str_SuggestionCorrectDis".ToLower()))
                {
                    str_SuggestionCorrectDis = (string)_infoTable["str_SuggestionCorrectDis".ToLower()];
                }
            }

            int pixel = (Form_Main.CurrentZone.PixelColCount > Form_Main.CurrentZone.PixelRowCount) ?
                        Form_Main.CurrentZone.PixelColCount : Form_Main.CurrentZone.PixelRowCount;
            // float.Parse throws on empty or non-numeric pitch text. Nothing in this method
            // catches it, so the exception reaches VisibleChanged or Validated.
            float interval = float.Parse(textBox_ledInterval.Text.Trim());
            double featureAngle = 2;
            double maxDistanceAngle = 5;
            double featureRadian = Math.PI * featureAngle / 180;
            double maxDistanceRadian = Math.PI * maxDistanceAngle / 180;

            // Dividing by 1000 turns the mm span into metres, and the factor 2 takes half of it.
            double maxDistance = interval * pixel / (2 * 1000 * Math.Tan(featureRadian));
            double minDistance = interval * pixel / (2 * 1000 * Math.Tan(maxDistanceRadian));
            label_adviceDistance.Text = str_SuggestionCorrectDis + minDistance.ToString("0.0") + "m-" + maxDistance.ToString("0.0") + "m";

            if (isUpdateDistance)
            {
                // Only the Validated path asks for this. The distance becomes the midpoint of the
                // range: (14.630+36.654)/2 gives "25.6" for the example above.
                floatTextBoxFiveDecimal_correctDistance.Text = ((minDistance + maxDistance) / 2).ToString("0.0");
            }            
        }

        #region 事件
        /// <summary>
        /// 设置箱体环境参数
        /// </summary>
        private void btn_SetCabinetParas_Click(object sender, EventArgs e)
        {
            SetResultValue();
        }

        /// <summary>
        /// Checks the four inputs for empty text in order and stops at the first failure with a
        /// message. A true result only means those checks passed, because the result of
        /// SetCurTabParasCfg is not returned.
        /// </summary>
        public bool SetResultValue()
        {
            if (_infoTable != null)
            {
                if (_infoTable.Contains("str_TitleInfo".ToLower()))
                {
                    str_TitleInfo = (string)_infoTable["str_TitleInfo".ToLower()];
                }
            }
            //2017/12/04增加参数不能为空的判断
            if (string.IsNullOrEmpty(textBox_ledInterval.Text.Trim()))
            {
                string str_LedInterval = "点间距不能为空！";
                if (_infoTable != null)
                {
                    if (_infoTable.Contains("str_LedInterval".ToLower()))
                    {
                        str_LedInterval = (string)_infoTable["str_LedInterval".ToLower()];
                    }
                }
                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm,
                    str_LedInterval, str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Information);
                return false;
            }

            if (string.IsNullOrEmpty(floatTextBoxFiveDecimal_correctDistance.Text.Trim()))
            {
                string str_CorrectDistance = "校正距离不能为空！";
                if (_infoTable != null)
                {
                    if (_infoTable.Contains("str_CorrectDistance".ToLower()))
                    {
                        str_CorrectDistance = (string)_infoTable["str_CorrectDistance".ToLower()];
                    }
                }
                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm,
                    str_CorrectDistance, str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Information);
                return false;
            }

            if (string.IsNullOrEmpty(numericUpDown_ledDownAngle.Text.Trim()))
            {
                string str_LedDownAngle = "下倾角不能为空！";
                if (_infoTable != null)
                {
                    if (_infoTable.Contains("str_LedDownAngle".ToLower()))
                    {
                        str_LedDownAngle = (string)_infoTable["str_LedDownAngle".ToLower()];
                    }
                }
                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm,
                    str_LedDownAngle, str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Information);
                return false;
            }

            // The arc field is only required while it is editable, which SelectScreenMode allows
            // for inner and outer arc.
            if ((numericUpDown_cabArc.ReadOnly == false) && string.IsNullOrEmpty(numericUpDown_cabArc.Text.Trim()))
            {
                string str_CabArc = "箱体弧度不能为空！";
                if (_infoTable != null)
                {
                    if (_infoTable.Contains("str_CabArc".ToLower()))
                    {
                        str_CabArc = (string)_infoTable["str_CabArc".ToLower()];
                    }
                }
                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm,
                    str_CabArc, str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Information);
                return false;
            }
            // Applies with prompting, so ErrCorrectManager receives the position result.
            SetCurTabParasCfg(true, false);
            return true;
        }

        private void Tab_CabtParas_MouseClick(object sender, MouseEventArgs e)
        {
            this.Focus();
        }

        private void radioButton_noArc_CheckedChanged(object sender, EventArgs e)
        {
            SelectScreenMode();
        }

        /// <summary>
        /// 当选择平面或者异型时禁止输入
        /// </summary>
        private void SelectScreenMode()
        {
            // Plane and UnRect pin the arc at 0 by setting Minimum and Maximum to 0 and making it
            // read-only. Inner and outer arc reopen the range to 0..10, matching the "no more than
            // 10 degrees" hint text.
            if ((radioButton_noArc.Checked == true) ||
                (radioButton_unRect.Checked == true))
            {
                this.numericUpDown_cabArc.Value = 0;
                this.numericUpDown_cabArc.ReadOnly = true;
                this.numericUpDown_cabArc.Minimum = 0;
                this.numericUpDown_cabArc.Maximum = 0;
            }
            else
            {
                this.numericUpDown_cabArc.Minimum = 0;
                this.numericUpDown_cabArc.Maximum = 10;
                this.numericUpDown_cabArc.ReadOnly = false;
            }
        }
        /// <summary>
        /// Opens the down-angle topic in the CHM help when a help path is set. The topic name is
        /// the help index plus ".html". The explanatory tooltip is set either way.
        /// </summary>
        private void linkLabel_downAngle_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string str_DownAngleDircription = "箱体中LED灯轴方向和箱体表面法线方向的夹角，当LED灯轴垂直于箱体表面，该值为0。";
            if (_infoTable != null)
            {
                if (_infoTable.Contains("str_DownAngleDircription".ToLower()))
                {
                    str_DownAngleDircription = (string)_infoTable["str_DownAngleDircription".ToLower()];
                }
            }            
            if (Form_Main.ChmLangPath != null)
            {
                Help.ShowHelp(this.ParentForm, Form_Main.ChmLangPath, HelpNavigator.Topic, Form_Main.GetHelpLikIndex(HelpLinkType.DownwardAngle)+".html");
            }
            toolTip_downAngle.SetToolTip(this.linkLabel_downAngle, str_DownAngleDircription);
        }

        private void linkLabel_downAngle_MouseEnter(object sender, EventArgs e)
        {
            // Uses the same text as the link click: the localized entry if present, otherwise the
            // default.
            string str_DownAngleDircription = "箱体中LED灯轴方向和箱体表面法线方向的夹角，当LED灯轴垂直于箱体表面，该值为0。";
            if (_infoTable != null)
            {
                if (_infoTable.Contains("str_DownAngleDircription".ToLower()))
                {
                    str_DownAngleDircription = (string)_infoTable["str_DownAngleDircription".ToLower()];
                }
            }         
            

            toolTip_downAngle.SetToolTip(this.linkLabel_downAngle, str_DownAngleDircription);
        }

        private void linkLabel_downAngle_MouseLeave(object sender, EventArgs e)
        {
            // An empty string clears the tooltip while the pointer is away.
            toolTip_downAngle.SetToolTip(this.linkLabel_downAngle, "");
        }

        /// <summary>
        /// Inner arc, outer arc and UnRect are all wired to this handler in the designer, and plane
        /// to its own. Both handlers only re-evaluate the arc field.
        /// </summary>
        private void radioButton_unRect_CheckedChanged(object sender, EventArgs e)
        {
            SelectScreenMode();
        }

        /// <summary>
        /// Pitch text for which the distance range was last computed. It lets Validated skip work
        /// when focus leaves without a real edit.
        /// </summary>
        string _strBaseledInterval = "";
        private void textBox_ledInterval_Validated(object sender, EventArgs e)
        {
            if (_strBaseledInterval == textBox_ledInterval.Text)
                return;

            // A changed pitch overwrites the distance with the new midpoint before the baseline is
            // updated. A later Validated with the same text therefore keeps any distance the user
            // typed.
            ComputeRange(true);
            _strBaseledInterval = textBox_ledInterval.Text;
        }

        private void Tab_CabParas_Click(object sender, EventArgs e)
        {
            // A plain click on the background asks label_meter for focus. MouseClick separately
            // focuses the control itself.
            this.label_meter.Focus();
        }
        private void Tab_CabParas_VisibleChanged(object sender, EventArgs e)
        {
            // Shown: pull values from the data object and the zone into the controls. Hidden: push
            // the temperature settings, and for unusual screens the border counts, back out.
            if (this.Visible)
            {
                // The pitch can only be edited while the LCT connection reports connected.
                textBox_ledInterval.Enabled = Form_Main.LCTCorrection.IsConnect;
                checkBox_tempLum.Checked = ((CabinetParasData)Form_Main.BindingParas.List[0]).IsUseTemperatureLum;
                checkBox_tempLum.Visible = Form_Main.IsSupportTemperatureLum;
                numericUpDown_T.Value = ((CabinetParasData)Form_Main.BindingParas.List[0]).TargrtTemperature;
                numericUpDown_T.Visible = Form_Main.IsSupportTemperatureLum;
                label_T.Visible = Form_Main.IsSupportTemperatureLum;
                radioButton_NormalScreen.Checked = ((CabinetParasData)Form_Main.BindingParas.List[0]).IsUseNormalScreen;
                radioButton_UnusualScreen.Checked = !((CabinetParasData)Form_Main.BindingParas.List[0]).IsUseNormalScreen;
                groupBox_Border.Visible = radioButton_UnusualScreen.Checked;
                // Integer division caps each border at a fifth of the screen size. For example,
                // 130 columns give a left/right maximum of 26.
                numericUpDown_Left.Maximum = Form_Main.ScreenPixCols / 5;
                numericUpDown_Right.Maximum = Form_Main.ScreenPixCols / 5;
                numericUpDown_Top.Maximum = Form_Main.ScreenPixRows / 5;
                numericUpDown_Botto.Maximum = Form_Main.ScreenPixRows / 5;
                // Stored borders are clamped first because assigning a Value above the new Maximum
                // would throw. The clamped values are written back to the zone as well.
                if (Form_Main.CurrentZone.StructBorder.Top > numericUpDown_Top.Maximum)
                    Form_Main.CurrentZone.StructBorder.Top = (int)numericUpDown_Top.Maximum;
                if (Form_Main.CurrentZone.StructBorder.Bottom > numericUpDown_Botto.Maximum)
                    Form_Main.CurrentZone.StructBorder.Bottom = (int)numericUpDown_Botto.Maximum;
                if (Form_Main.CurrentZone.StructBorder.Left > numericUpDown_Left.Maximum)
                    Form_Main.CurrentZone.StructBorder.Left = (int)numericUpDown_Left.Maximum;
                if (Form_Main.CurrentZone.StructBorder.Right > numericUpDown_Right.Maximum)
                    Form_Main.CurrentZone.StructBorder.Right = (int)numericUpDown_Right.Maximum;
                numericUpDown_Top.Value = Form_Main.CurrentZone.StructBorder.Top;
                numericUpDown_Botto.Value = Form_Main.CurrentZone.StructBorder.Bottom;
                numericUpDown_Left.Value = Form_Main.CurrentZone.StructBorder.Left;
                numericUpDown_Right.Value = Form_Main.CurrentZone.StructBorder.Right;
                // The point-location mode in PublicData follows the stored screen type: LEDBoard
                // for normal screens, ArralyModeFour otherwise.
                if (((CabinetParasData)Form_Main.BindingParas.List[0]).IsUseNormalScreen)
                {
                    Nova.Correct.Application.PublicData._type = Nova.Correct.Application.PointLocationType.LEDBoard;
                }
                else {
                    Nova.Correct.Application.PublicData._type = Nova.Correct.Application.PointLocationType.ArralyModeFour; 
                }
                SetLoadExcelState();
                //计算理论校正距离
                ComputeRange();
                // Called without updating the distance, so showing the tab keeps the stored
                // distance. Resetting the baseline here stops the first Validated from replacing
                // it.
                _strBaseledInterval = textBox_ledInterval.Text;
            }
            else
            {
                ((CabinetParasData)Form_Main.BindingParas.List[0]).IsUseTemperatureLum = checkBox_tempLum.Checked;
                ((CabinetParasData)Form_Main.BindingParas.List[0]).TargrtTemperature = (int)numericUpDown_T.Value;
                // Border counts are only written back for unusual screens. For normal screens the
                // zone keeps whatever values were clamped on show.
                if (radioButton_UnusualScreen.Checked)
                {
                    Form_Main.CurrentZone.StructBorder.Top = (int)numericUpDown_Top.Value;
                    Form_Main.CurrentZone.StructBorder.Bottom = (int)numericUpDown_Botto.Value;
                    Form_Main.CurrentZone.StructBorder.Left = (int)numericUpDown_Left.Value;
                    Form_Main.CurrentZone.StructBorder.Right = (int)numericUpDown_Right.Value;
                }
            }
        }
        private void SetLoadExcelState()
        {
            // Both status labels are hidden when temperature compensation is not supported.
            // Otherwise exactly one of them shows, depending on whether the dictionary holds data.
            if (Form_Main.IsSupportTemperatureLum)
            {
                if (((CabinetParasData)Form_Main.BindingParas.List[0]).TemperatureAndLumDic.IsHasDic)
                {
                    label_loadOK.Visible = true;
                    label_loadnotok.Visible = false;
                }
                else {
                    label_loadOK.Visible = false;
                    label_loadnotok.Visible = true;
                }
            }
            else {
                label_loadOK.Visible = false;
                label_loadnotok.Visible = false;
            }
        }
        /// <summary>
        /// 读取公共数据字典Excel
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="temperatureLumDic"></param>
        private void ReadTemperatureLumExcel(string filePath, TemperatureLumDic temperatureLumDic)
        {
            // The dictionary is cleared first, so every early return and every failure leaves it
            // empty rather than holding stale data.
            temperatureLumDic.ClearAll();
            try
            {
                Workbook xls = new Workbook();
                xls.Open(filePath);
                Worksheet mysheet = xls.Worksheets[0];
                Cells cells = mysheet.Cells;
                // Exports the whole used range of the first sheet as strings, without a header
                // row, so row 0 is the sheet's title row.
                DataTable newTable= cells.ExportDataTableAsString(0, 0, cells.MaxDataRow+1, cells.MaxDataColumn+1,false);
                List<string> delList = new List<string>();
                // Column names are collected first and removed afterwards, because removing inside
                // this loop would shift the indexes. A column is dropped when its title cell is
                // empty.
                for (int i = 0; i < newTable.Columns.Count; i++)
                {
                    if (newTable.Rows[0][i].ToString() == "")
                    {
                        delList.Add(newTable.Columns[i].ColumnName);
                    }
                }
                for (int i = 0; i < delList.Count; i++)
                {
                    newTable.Columns.Remove(delList[i]);
                }
                // After pruning, exactly four columns must remain: temperature, then red, green
                // and blue luminance.
                if (newTable.Columns.Count != 4)
                {
                    CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, str_ExcelFormatError, str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Information);
                    return;          
                }
                // At least three rows are required: the title row plus two data rows.
                if (newTable.Rows.Count < 3)
                {
                    CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, str_ExcelDataShort, str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Information);
                    return;
                }
                // Row 0 is skipped as titles, and rows with an empty temperature are skipped too.
                // The same temperature is added to all three channels so their lists stay
                // index-aligned. A row 25,100,98,97 gives red (25,100), green (25,98) and blue
                // (25,97).
                for (int i = 1; i < newTable.Rows.Count; i++)
                {
                    if (newTable.Rows[i][0].ToString() == "")
                    {
                        continue;
                    }
                    temperatureLumDic.RedTemperatureLum.TemperatureList.Add(double.Parse(newTable.Rows[i][0].ToString()));
                    temperatureLumDic.GreenTemperatureLum.TemperatureList.Add(double.Parse(newTable.Rows[i][0].ToString()));
                    temperatureLumDic.BlueTemperatureLum.TemperatureList.Add(double.Parse(newTable.Rows[i][0].ToString()));
                    temperatureLumDic.RedTemperatureLum.LumList.Add(double.Parse(newTable.Rows[i][1].ToString()));
                    temperatureLumDic.GreenTemperatureLum.LumList.Add(double.Parse(newTable.Rows[i][2].ToString()));
                    temperatureLumDic.BlueTemperatureLum.LumList.Add(double.Parse(newTable.Rows[i][3].ToString()));
                }
            }
            catch (Exception ex)
            {
                // A non-numeric cell or a missing sheet lands here. Clearing again discards any
                // rows added before the failure.
                temperatureLumDic.ClearAll();
                ErrMessageWrite.OutputErrorString("读取Excel失败，失败原因：" + ex.Message);
                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, str_ExcelDataError, str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Information);
            }
        }
        /// <summary>
        /// 读取整机灯点亮度数据
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="temperatureLumDic"></param>
        private void ReadTemperatureLumExcel2(string filePath, TemperatureLumDic temperatureLumDic)
        {
            // Reads one sheet per channel in red, green, blue order. A workbook with fewer than
            // three sheets throws and is handled by the catch.
            temperatureLumDic.ClearAll();
            try
            {
                Workbook xls = new Workbook();
                xls.Open(filePath);
                //Red
                Worksheet mysheet = xls.Worksheets[0];
                Cells cells = mysheet.Cells;
                DataTable redTable = cells.ExportDataTableAsString(0, 0, cells.MaxDataRow + 1, cells.MaxDataColumn + 1, false);
                //Green
                Worksheet mysheet2 = xls.Worksheets[1];
                Cells cells2 = mysheet2.Cells;
                DataTable greenTable = cells2.ExportDataTableAsString(0, 0, cells2.MaxDataRow + 1, cells2.MaxDataColumn + 1, false);
                //Blue
                Worksheet mysheet3 = xls.Worksheets[2];
                Cells cells3 = mysheet3.Cells;
                DataTable blueTable = cells3.ExportDataTableAsString(0, 0, cells3.MaxDataRow + 1, cells3.MaxDataColumn + 1, false);

                // Unlike the single-sheet reader, empty columns are not pruned here. Each sheet
                // must export exactly two columns: temperature and luminance.
                if (redTable.Columns.Count != 2 || greenTable.Columns.Count != 2 || blueTable.Columns.Count != 2)
                {
                    CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, str_ExcelFormatError, str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Information);                   
                    return;
                }
                if (redTable.Rows.Count < 3 || greenTable.Rows.Count < 3 || blueTable.Rows.Count < 3)
                {
                    CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, str_ExcelDataShort, str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Information);
                    return;
                }


                // Each channel is filled from its own sheet, so the red, green and blue lists can
                // differ in length and in temperatures.
                for (int i = 1; i < redTable.Rows.Count; i++)
                {
                    if (redTable.Rows[i][0].ToString() == "")
                    {
                        continue;
                    }
                    temperatureLumDic.RedTemperatureLum.TemperatureList.Add(double.Parse(redTable.Rows[i][0].ToString()));
                    temperatureLumDic.RedTemperatureLum.LumList.Add(double.Parse(redTable.Rows[i][1].ToString()));
                }
                for (int i = 1; i < greenTable.Rows.Count; i++)
                {
                    if (greenTable.Rows[i][0].ToString() == "")
                    {
                        continue;
                    }
                    temperatureLumDic.GreenTemperatureLum.TemperatureList.Add(double.Parse(greenTable.Rows[i][0].ToString()));
                    temperatureLumDic.GreenTemperatureLum.LumList.Add(double.Parse(greenTable.Rows[i][1].ToString()));
                }
                for (int i = 1; i < blueTable.Rows.Count; i++)
                {
                    if (blueTable.Rows[i][0].ToString() == "")
                    {
                        continue;
                    }
                    temperatureLumDic.BlueTemperatureLum.TemperatureList.Add(double.Parse(blueTable.Rows[i][0].ToString()));
                    temperatureLumDic.BlueTemperatureLum.LumList.Add(double.Parse(blueTable.Rows[i][1].ToString()));
                }
            }
            catch (Exception ex)
            {
                // Any partially filled channel lists are cleared before the error is logged and
                // shown.
                temperatureLumDic.ClearAll();
                ErrMessageWrite.OutputErrorString("读取Excel失败，失败原因：" + ex.Message);
                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, str_ExcelDataError, str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Information);
            }
        }
        private void checkBox_tempLum_CheckedChanged(object sender, EventArgs e)
        {
           
        }
        /// <summary>
        /// Runs on every CheckedChanged of this radio, including when it is being unchecked, and
        /// marks the data object as a normal screen.
        /// </summary>
        private void radioButton_NormalScreen_CheckedChanged(object sender, EventArgs e)
        {
            Nova.Correct.Application.PublicData._type = Nova.Correct.Application.PointLocationType.LEDBoard;
            ((CabinetParasData)Form_Main.BindingParas.List[0]).IsUseNormalScreen = true;
            // The dead-LED ratio is capped at 500 only when this radio is actually checked.
            if ((((CabinetParasData)Form_Main.BindingParas.List[0]).DeadLedRatio) > 500 && radioButton_NormalScreen.Checked)
            {
                ((CabinetParasData)Form_Main.BindingParas.List[0]).DeadLedRatio=500;
            }
            groupBox_Border.Visible = false;
        }
        private void radioButton_UnusualScreen_CheckedChanged(object sender, EventArgs e)
        {
            // Switches the point-location mode to ArralyModeFour and shows the border settings.
            Nova.Correct.Application.PublicData._type = Nova.Correct.Application.PointLocationType.ArralyModeFour; 
            ((CabinetParasData)Form_Main.BindingParas.List[0]).IsUseNormalScreen = false;
            groupBox_Border.Visible = true;
        }
        #endregion

        /// <summary>
        /// Stores the left border and asks the LCT to display the columns from 0 to that count over
        /// the full height. With Left 3 on 64 rows the section is (0,0,3,63).
        /// </summary>
        private void button_CheckLeft_Click(object sender, EventArgs e)
        {
            Form_Main.CurrentZone.StructBorder.Left = (int)numericUpDown_Left.Value;
            Form_Main.LCTCorrection.LCT3_SetDisplaySection(0, 0, Form_Main.CurrentZone.StructBorder.Left, Form_Main.ScreenPixRows-1, 80, 4, 0);
        }

        private void button_CheckRight_Click(object sender, EventArgs e)
        {
            // With 128 columns and Right 3, the section starts at 128-3-1=124 and runs to column
            // 127 over the full height.
            Form_Main.CurrentZone.StructBorder.Right = (int)numericUpDown_Right.Value;
            Form_Main.LCTCorrection.LCT3_SetDisplaySection(Form_Main.ScreenPixCols- Form_Main.CurrentZone.StructBorder.Right -1, 0, Form_Main.ScreenPixCols-1, Form_Main.ScreenPixRows - 1, 80, 4, 0);
        }

        private void button_CheckTop_Click(object sender, EventArgs e)
        {
            // Stores the top border and shows rows 0 to that count across the full width.
            Form_Main.CurrentZone.StructBorder.Top = (int)numericUpDown_Top.Value;
            Form_Main.LCTCorrection.LCT3_SetDisplaySection(0, 0, Form_Main.ScreenPixCols-1, Form_Main.CurrentZone.StructBorder.Top, 80, 4, 0);
        }

        private void button_CheckBottom_Click(object sender, EventArgs e)
        {
            // With 64 rows and Bottom 3, the section starts at row 64-3-1=60 and runs to 63 across
            // the full width.
            Form_Main.CurrentZone.StructBorder.Bottom = (int)numericUpDown_Botto.Value;
            Form_Main.LCTCorrection.LCT3_SetDisplaySection(0, Form_Main.ScreenPixRows - Form_Main.CurrentZone.StructBorder.Bottom-1, Form_Main.ScreenPixCols - 1, Form_Main.ScreenPixRows-1, 80, 4, 0);
        }

        private void linkLabel_BorderInstructions_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The border help topic is only opened when a CHM path is set.
            if (Form_Main.ChmLangPath != null)
            {
                Help.ShowHelp(this.ParentForm, Form_Main.ChmLangPath, HelpNavigator.Topic, Form_Main.GetHelpLikIndex(HelpLinkType.BorderSettings) + ".html");
            }
        }

        private void floatTextBoxFiveDecimal_correctDistance_TextChanged(object sender, EventArgs e)
        {

        }

        private void textBox_ledInterval_TextChanged(object sender, EventArgs e)
        {

        }

        private void textBox_ledInterval_Validating(object sender, CancelEventArgs e)
        {
           
        }
    }
}
