/*
 * Edits the LED correction targets for red, green and blue (luminance, CIE x and y) and derives a
 * white target from them, or splits a white target into RGB when colour temperature is on. The
 * text boxes are bound to LedCIEAim of the first CabinetParasData in Form_Main.BindingParas, while
 * the measured base values are read from LedCIE. Edits are clamped in Validating handlers, then
 * Validated handlers recompute white, the attenuation labels and the gamut sacrifice.
 * SetResultValue checks ranges and triangle containment, then SetCurPageParasCfg writes everything
 * back and hands the targets to Form_Main.CorrectManager. Each box's Tag keeps the last applied
 * value for change detection and reset, and the flags _isLoadConfig, _isSetValue and
 * _isSetAutoValue stop handlers from reacting to the control's own writes.
 */
#region using

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.Data;
using System.Drawing;
using System.IO;
using System.ComponentModel;

using Nova.Correct.Base;
using Nova.Correct.ComputeCommon;
using Nova.Correct.Log;
using Nova.Windows.Forms;
using Nova.Correct.ColorGamutInfo;
using LEDColorType = Nova.Correct.Base.LEDColorType;

#endregion using

namespace BriraRia.Cabinet
{
    /// <summary>
    /// Every read and write goes through Form_Main.BindingParas.List[0] cast to CabinetParasData,
    /// so that list must hold at least one entry before the constructor runs. The LedCIE and
    /// LedCIEAim dictionaries must contain RED, GREEN, BLUE and White, because each is indexed
    /// directly and a missing key throws.
    /// </summary>
    public class Tab_Targets : UserControl
    {
        #region 参数

        #region Member Fields

        /// <summary>
        /// Of these offsets, the class reads only GCySacrificeScale. It serves as the lower clamp
        /// for the blue x box, in textBox_bCx_Validating and again on visibility change.
        /// </summary>
        private const double RCxSacrificeScale = 0.013, RCySacrificeScale = 0.009, GCxSacrificeScale = 0.020, GCySacrificeScale = 0.030, BCxSacrificeScale = 0.005, BCySacrificeScale = 0.008;

        /// <summary>
        /// Fixed prompt texts for message boxes. Unlike most prompts in this class, they are used
        /// directly and are not looked up in _infoTable first.
        /// </summary>
        private string str_TitleInfo = "提示",
               str_SelectTargetInfo = "目标值文件",
               str_SelectFileIsDelete = "选择的文件已被删除，请重新选择！",
               str_PleaseSelectCorrectFile = "请选择正确的目标值文件！",
               str_ConfirmTargetInfo = "确认设置当前值为目标值？",
               str_Red = "红色",
               str_Green = "绿色",
               str_Blue = "蓝色",
               str_ConfirmDeleteLCTFile = "确认要删除文件导入信息！",
               str_ImportTargetNotOk = "导入的目标色域超出原始色域，可能原因：1.导入文件不正确；2.原始值未进行导入。",
               str_ImportToolTargetNotOk = "导入的目标色域超出原始色域，可能原因：1.原始值未进行导入。";

        /// <summary>
        /// Optional table of replacement prompts keyed by lower-cased names. Every lookup first
        /// checks for null and for the key, and falls back to the built-in text written beside it.
        /// </summary>
        private System.Collections.Hashtable _infoTable;
        /// <summary>
        /// Chroma diagram window, created on first use and created again once disposed. Its
        /// AddPointToTargetsEvent writes picked points into the RGB x/y boxes through
        /// _formColorGumat_AddPointToChromaEvent.
        /// </summary>
        private Form_ColorGamut _formColorGumat = null;
        /// <summary>
        /// Adjustment tool window, newly created on every tool button click. Its two events drive
        /// luminance attenuation and gamut sacrifice. While it is non-null, textBox_Lum_Validated
        /// pushes the label percentages back into it.
        /// </summary>
        private Form_LumAdjust _frmAuxiliaryAdjust = null;

        /// <summary>
        /// Last accepted white x. textBox_CxCy_Validated compares against it to skip repeated work.
        /// A value of 0 counts as not yet set, so the comparison is bypassed.
        /// </summary>
        private double _dWCx;

        /// <summary>
        /// Last accepted white y, with the same zero-means-unset rule as _dWCx.
        /// </summary>
        private double _dWCy;

        /// <summary>
        /// Last accepted white luminance. It is resynchronised whenever code writes the white
        /// boxes, so a later Validated sees those values as already known.
        /// </summary>
        private double _dWlum;

        /// <summary>
        /// Last colour temperature accepted by textBox_ColorTemperature_Validating. Zero means none
        /// yet, so the first entry is always processed.
        /// </summary>
        private double _dTempruature;

        /// <summary>
        /// 当前使用的色域信息
        /// </summary>
        private ColorGamut _colorGamut;

        /// <summary>
        ///当前的校正目标值
        /// </summary>
        private readonly Dictionary<Nova.Correct.Base.LEDColorType, MonoChroma> _curChromaTargets = new Dictionary<Nova.Correct.Base.LEDColorType, MonoChroma>();

        /// <summary>
        /// Backup folder under the application start path. It is watched by watcher, listed in
        /// comboBox_targetsFileName and created on the first save.
        /// </summary>
        private string Dir = Application.StartupPath + "\\TargetsFiles";

        /// <summary>
        /// 当前Xml文件备份
        /// </summary>
        private readonly Nova.IO.FileWatcher watcher = new Nova.IO.FileWatcher();

        /// <summary>
        /// 执行了界面点击或者其它所有操作使当前值发送变化时触发的事件
        /// </summary>
        public event EventHandler ShowNeedRecorrectList;

        /// <summary>
        /// 值检查是否为编辑用户;
        /// </summary>
        private bool _isSetAutoValue;

        /// <summary>
        ///判断是否加载数据
        /// </summary>
        private bool _isLoadConfig;
        /// <summary>
        /// True only while SetResultValue runs SetCurPageParasCfg. LoadFromBidingsObject then skips
        /// SetTemperature, leaving the colour temperature box as it was.
        /// </summary>
        private bool _isSetValue;

        /// <summary>
        /// 是否由本界面触发的设置
        /// </summary>
        private bool _isThisForm = true;

        /// <summary>
        /// 公共计算方法
        /// </summary>
        private CommonMethod commonMethod = new CommonMethod();

        /// <summary>
        /// 当前目标值模式
        /// </summary>
        private TargetMode _targetMode = TargetMode.RGBFirst;

        #endregion Member Fields

        #region Property


        /// <summary>
        /// 可设置的标志作用是判断数据发生变化，若在变化的状态下用户点击了转到另一个界面但没保存则提示是否保存
        /// </summary>
        public bool IsTabParasChanged => JudgeIsPageParasChanged();

        #endregion Member Properties

        #endregion 参数

        #region Event Define Method


        /// <summary>
        /// 触发执行校正时事件
        /// </summary>
        public void OnShowNeedRecorrectList()
        {
            // CorrectCount is the database cabinet count minus the count Form_Main reports,
            // floored at zero. For example, 12 in the database and 9 reported gives 3, while 9 and
            // 12 gives 0.
            NeedRecorrect needRecorrect = new NeedRecorrect();

            //检查当前系统中箱体数量与以前箱体个数是否相同，如果相同则继续检查所有箱体的超差时间，如果不相同则提示
            needRecorrect.CorrectCount = (int)Math.Max(Form_Main.DBOperation.CabinetNum - Form_Main.GetCabinetCount(), 0L);
            needRecorrect.CorrectedCount = Form_Main.GetCabinetCount();

            // The empty list is replaced: GetReCorrectCabinet fills it through its out parameter.
            List<Nova.Database.CabinetReCorrectInfo> timeList = new List<Nova.Database.CabinetReCorrectInfo>();
            Form_Main.DBOperation.GetReCorrectCabinet(out timeList);
            // Both results are stored on the static Form_Main before the event fires, so
            // subscribers read fresh values rather than receiving them in the event arguments,
            // which are null.
            Form_Main.NeedRecorrect = needRecorrect;
            Form_Main.RecorrectCabTimeDic = timeList;

            //触发事件
            ShowNeedRecorrectList?.Invoke(null, null);
        }

        #endregion Event Define Method

        #region Class Constructor


        /// <summary>
        /// Builds the controls, binds the twelve target boxes to LedCIEAim, then loads the page
        /// from the bound data and takes the first Tag snapshot.
        /// </summary>
        public Tab_Targets()
        {
            // Must run first: the bindings below attach to text boxes that InitializeComponent
            // creates.
            this.InitializeComponent();

            //光度计测量时，用对应颜色测量大值
            this.textBox_rLum.DataBindings.Add("Text", ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[Nova.Correct.Base.LEDColorType.RED], "LedLum", true, DataSourceUpdateMode.OnPropertyChanged);
            // Each box binds Text to one property of the matching LedCIEAim entry, with formatting
            // on and OnPropertyChanged updates. Every Text change, typed or set by code, therefore
            // reaches the shared parameters at once, not only when the page is applied.
            this.textBox_rCx.DataBindings.Add("Text", ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[Nova.Correct.Base.LEDColorType.RED], "LedCx", true, DataSourceUpdateMode.OnPropertyChanged);
            this.textBox_rCy.DataBindings.Add("Text", ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[Nova.Correct.Base.LEDColorType.RED], "LedCy", true, DataSourceUpdateMode.OnPropertyChanged);

            this.textBox_gLum.DataBindings.Add("Text", ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[Nova.Correct.Base.LEDColorType.GREEN], "LedLum", true, DataSourceUpdateMode.OnPropertyChanged);
            this.textBox_gCx.DataBindings.Add("Text", ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[Nova.Correct.Base.LEDColorType.GREEN], "LedCx", true, DataSourceUpdateMode.OnPropertyChanged);
            this.textBox_gCy.DataBindings.Add("Text", ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[Nova.Correct.Base.LEDColorType.GREEN], "LedCy", true, DataSourceUpdateMode.OnPropertyChanged);

            this.textBox_bLum.DataBindings.Add("Text", ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[Nova.Correct.Base.LEDColorType.BLUE], "LedLum", true, DataSourceUpdateMode.OnPropertyChanged);
            this.textBox_bCx.DataBindings.Add("Text", ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[Nova.Correct.Base.LEDColorType.BLUE], "LedCx", true, DataSourceUpdateMode.OnPropertyChanged);
            this.textBox_bCy.DataBindings.Add("Text", ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[Nova.Correct.Base.LEDColorType.BLUE], "LedCy", true, DataSourceUpdateMode.OnPropertyChanged);

            // The white boxes are bound the same way, so each programmatic white recomputation
            // also lands in LedCIEAim[White].
            this.textBox_wLum.DataBindings.Add("Text", ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[Nova.Correct.Base.LEDColorType.White], "LedLum", true, DataSourceUpdateMode.OnPropertyChanged);
            this.textBox_wCx.DataBindings.Add("Text", ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[Nova.Correct.Base.LEDColorType.White], "LedCx", true, DataSourceUpdateMode.OnPropertyChanged);
            this.textBox_wCy.DataBindings.Add("Text", ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[Nova.Correct.Base.LEDColorType.White], "LedCy", true, DataSourceUpdateMode.OnPropertyChanged);


            //目标值页
            this.SetCurPageParasCfg(true);
        }

        /// <summary>
        /// Public switch for the whole control. It has no link to the private SetEnable(TargetMode,
        /// bool) overload, which sets the per-box read-only layout.
        /// </summary>
        public void SetEnable(bool enable)
        {
            Enabled = enable;
        }

        #endregion Class Constructor

        #region Event Handler

        /// <summary>
        /// 色度图响应用户添加点击并修改当前控件值
        /// </summary>
        /// <param name="Color"></param>
        /// <param name="LedCx"></param>
        /// <param name="LedCy"></param>
        private void _formColorGumat_AddPointToChromaEvent(Nova.Correct.Base.LEDColorType Color, double LedCx, double LedCy)
        {
            // Writes the picked point with four decimals into the x and y boxes of that colour. It
            // then passes only the x box to textBox_CxCy_Validated, which handles the x and y of a
            // colour as one group.
            switch (Color)
            {
                case Nova.Correct.Base.LEDColorType.RED:
                    this.textBox_rCx.Text = LedCx.ToString("0.0000");
                    this.textBox_rCy.Text = LedCy.ToString("0.0000");
                    this.textBox_CxCy_Validated(textBox_rCx, null);
                    break;

                case Nova.Correct.Base.LEDColorType.GREEN:
                    this.textBox_gCx.Text = LedCx.ToString("0.0000");
                    this.textBox_gCy.Text = LedCy.ToString("0.0000");
                    this.textBox_CxCy_Validated(textBox_gCx, null);
                    break;

                case Nova.Correct.Base.LEDColorType.BLUE:
                    this.textBox_bCx.Text = LedCx.ToString("0.0000");
                    this.textBox_bCy.Text = LedCy.ToString("0.0000");
                    this.textBox_CxCy_Validated(textBox_bCx, null);
                    break;

                case Nova.Correct.Base.LEDColorType.White:
                    // White points are not written anywhere; the call only leaves a trace line.
                    ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:Tab_CorrectTargets--_formColorGumat_AddPointToChromaEvent添加未知颜色！！！");
                    break;

                default:
                    break;
            }

            //非模式对话则实时更新
            if (this._formColorGumat != null && this._formColorGumat.Visible)
            {
                // Only a visible diagram is redrawn. A hidden or closed one picks up the values
                // the next time it is opened.
                this._formColorGumat.UpdateColorBmpToPicBox();
            }

            // The sacrifice is recomputed from LedCIEAim, which already holds the new x/y through
            // the text box bindings.
            this.CalculateChromaSacrifice();
        }

        /// <summary>
        /// 当辅助调节工具调节完色域饱和度时触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="Args"></param>
        private void _frmAuxiliaryAdjust_ChromaSacrificeEvent(object sender, ChromaSacrificeEventArgs Args)
        {
            // None leaves everything unchanged. Both sides are cast to int, so the check compares
            // enum values directly.
            if ((int)Args.ChromaSacrifice == (int)ChromaSacrificeType.None)
            {
                return;
            }

            // The shift always starts from the measured point in LedCIE, not from the current
            // target. Repeated tool events therefore replace the earlier shift instead of adding
            // to it.
            MonoChroma baseValue = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[Args.LEDColor];

            double cxNew = 0, cyNew = 0;

            ((CabinetParasData)Form_Main.BindingParas.List[0]).ChromaSacrificeTypeDic[Args.LEDColor] = Args.ChromaSacrifice;
            // Maps the sacrifice level to a ratio and moves the measured point that fraction of
            // the way toward the fixed reference point used in CalculateManyChromaValue.
            CalculateDetaileChromaValue(baseValue.LedCx, baseValue.LedCy, Args.LEDColor, Args.ChromaSacrifice, out cxNew, out cyNew);

            switch (Args.LEDColor)
            {
                case Nova.Correct.Base.LEDColorType.RED:
                    this.textBox_rCx.Text = string.Format("{0:f4}", cxNew);
                    this.textBox_rCy.Text = string.Format("{0:f4}", cyNew);
                    // The Validating handlers are called directly with null event arguments.
                    // textBoxValidating never touches its CancelEventArgs, so this only clamps the
                    // new values into the per-colour range and reformats them to four decimals.
                    textBox_rCx_Validating(this.textBox_rCx, null);
                    textBox_rCy_Validating(this.textBox_rCy, null);
                    this.textBox_CxCy_Validated(textBox_rCx, null);
                    break;

                case Nova.Correct.Base.LEDColorType.GREEN:
                    this.textBox_gCx.Text = string.Format("{0:f4}", cxNew);
                    this.textBox_gCy.Text = string.Format("{0:f4}", cyNew);
                    textBox_gCx_Validating(this.textBox_gCx, null);
                    textBox_gCy_Validating(this.textBox_gCy, null);
                    this.textBox_CxCy_Validated(textBox_gCx, null);
                    break;

                case Nova.Correct.Base.LEDColorType.BLUE:
                    this.textBox_bCx.Text = string.Format("{0:f4}", cxNew);
                    this.textBox_bCy.Text = string.Format("{0:f4}", cyNew);
                    textBox_bCx_Validating(this.textBox_bCx, null);
                    textBox_bCy_Validating(this.textBox_bCy, null);
                    this.textBox_CxCy_Validated(textBox_bCx, null);
                    break;

                case Nova.Correct.Base.LEDColorType.White:
                    break;

                default:
                    break;
            }

            //修改亮度衰减值
            if (Args.IsSynchro && checkBox_EnableColorTemperature.Checked)
            {
                // While this flag is set, textBox_Lum_Validated does not write the recomputed
                // attenuation back into the tool that raised the event.
                _isSetAutoValue = true;
                // SetNewTarget takes a luminance ratio, so the attenuation is inverted: an
                // attenuation of 0.2 scales the base white luminance to 0.8 of itself.
                SetNewTarget(1d - Args.AttenuationValue);
                _isSetAutoValue = false;
            }
            else
            {
                // Without the synchronised temperature path, only the chromaticity changed, so
                // white is rebuilt from the edited RGB boxes.
                ReComputeWhite();
            }

            // Reflects the new target triangle in the sacrifice label.
            this.CalculateChromaSacrifice();
        }

        /// <summary>
        /// 当辅助调节工具调节完亮度衰减时触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="Args"></param>
        private void _frmAuxiliaryAdjust_LumAttenuationEvent(object sender, LumAttenuationEventArgs Args)
        {
            // The synchronised path retargets all three channels from white. It applies only when
            // the tool asks for it and colour temperature is enabled.
            if (Args.IsSynchro && checkBox_EnableColorTemperature.Checked)
            {
                _isSetAutoValue = true;
                SetNewTarget(1d - Args.AttenuationValue);
                _isSetAutoValue = false;
            }
            else
            {
                // Luminance is rebuilt from the measured base, keeping the base X+Y+Z total at the
                // target y and then attenuating it.
                MonoChroma baseValue = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[Args.LEDColor];
                switch (Args.LEDColor)
                {
                    case Nova.Correct.Base.LEDColorType.RED:
                        // Base Lum/y is that colour's X+Y+Z. Multiplying by the target y gives a Y
                        // with the same total. For example, base 600 at y 0.30 gives 2000; at
                        // target y 0.31 that is 620, and with 0.1 attenuation the box shows
                        // 558.000.
                        this.textBox_rLum.Text = ((baseValue.LedLum / baseValue.LedCy) * double.Parse(this.textBox_rCy.Text) * (1 - Args.AttenuationValue)).ToString("0.000");
                        // Shows the raw percentage with default formatting, such as 12.5%. The
                        // CalCulateAttenuationRatio calls at the end of this handler rewrite it as
                        // a whole number.
                        this.label_strRedAttenuation.Text = (Args.AttenuationValue * 100).ToString() + "%";
                        textBox_rCx_Validating(this.textBox_rCx, null);
                        textBox_rCy_Validating(this.textBox_rCy, null);
                        this.textBox_CxCy_Validated(textBox_rCx, null);
                        break;

                    case Nova.Correct.Base.LEDColorType.GREEN:
                        this.textBox_gLum.Text = ((baseValue.LedLum / baseValue.LedCy) * double.Parse(this.textBox_gCy.Text) * (1 - Args.AttenuationValue)).ToString("0.000");
                        this.label_strGreenAttenuation.Text = (Args.AttenuationValue * 100).ToString() + "%";

                        textBox_gCx_Validating(this.textBox_gCx, null);
                        textBox_gCy_Validating(this.textBox_gCy, null);
                        this.textBox_CxCy_Validated(textBox_gCx, null);
                        break;

                    case Nova.Correct.Base.LEDColorType.BLUE:
                        this.textBox_bLum.Text = ((baseValue.LedLum / baseValue.LedCy) * double.Parse(this.textBox_bCy.Text) * (1 - Args.AttenuationValue)).ToString("0.000");
                        this.label_strBlueAttenuation.Text = (Args.AttenuationValue * 100).ToString() + "%";

                        textBox_bCx_Validating(this.textBox_bCx, null);
                        textBox_bCy_Validating(this.textBox_bCy, null);
                        this.textBox_CxCy_Validated(textBox_bCx, null);
                        break;

                    case Nova.Correct.Base.LEDColorType.White:
                        break;

                    default:
                        break;
                }

                // Only one channel changed, so white is recomputed from all three RGB boxes.
                ReComputeWhite();
            }

            // Each call also rewrites the white luminance box as the sum of the three channels and
            // refreshes the white attenuation label.
            this.CalCulateAttenuationRatio(Nova.Correct.Base.LEDColorType.RED);
            this.CalCulateAttenuationRatio(Nova.Correct.Base.LEDColorType.GREEN);
            this.CalCulateAttenuationRatio(Nova.Correct.Base.LEDColorType.BLUE);
        }

        #endregion Event Handler

        #region Private Method

        /// <summary>
        /// 根据RGB的值重新计算白色的亮度与色坐标
        /// </summary>
        private void ReComputeWhite()
        {
            // Every RGB box is parsed with double.Parse, so an empty or non-numeric box throws
            // here. Results are written as three decimals for luminance and four for x/y.
            double wLum = 0, wCx = 0, wCy = 0;

            // With the designer defaults (R 900 at 0.69/0.30, G 1800 at 0.17/0.74, B 300 at
            // 0.13/0.08), this yields white luminance 3000 at about 0.3236/0.3267.
            RGBCxCyToWhiteCxCy(
                double.Parse(this.textBox_rLum.Text),
                double.Parse(this.textBox_rCx.Text),
                double.Parse(this.textBox_rCy.Text),
                double.Parse(this.textBox_gLum.Text),
                double.Parse(this.textBox_gCx.Text),
                double.Parse(this.textBox_gCy.Text),
                double.Parse(this.textBox_bLum.Text),
                double.Parse(this.textBox_bCx.Text),
                double.Parse(this.textBox_bCy.Text),
                out wLum, out wCx, out wCy);

            this.textBox_wLum.Text = wLum.ToString("0.000");
            this.textBox_wCx.Text = wCx.ToString("0.0000");
            this.textBox_wCy.Text = wCy.ToString("0.0000");
        }

        /// <summary>
        /// 根据白色xy值计算RGB的
        /// </summary>
        private void ReComputeRGBLum()
        {
            // Splits the white box values into RGB luminances, using the current RGB
            // chromaticities as the primaries.
            double rLum, gLum, bLum;
            this.commonMethod.RGBCxCyFromWhiteCxCy(out rLum, double.Parse(this.textBox_rCx.Text), double.Parse(this.textBox_rCy.Text),
                out gLum, double.Parse(this.textBox_gCx.Text), double.Parse(this.textBox_gCy.Text), out bLum, double.Parse(this.textBox_bCx.Text), double.Parse(this.textBox_bCy.Text),
                double.Parse(textBox_wLum.Text.Trim()), double.Parse(textBox_wCx.Text.Trim()), double.Parse(textBox_wCy.Text.Trim()));

            this.textBox_rLum.Text = rLum.ToString("0.000");
            this.textBox_gLum.Text = gLum.ToString("0.000");
            this.textBox_bLum.Text = bLum.ToString("0.000");

            // Without an imported gamut, the plain split stands. With one, ComputeLum lowers the
            // white luminance until every channel fits that gamut's limits.
            if (_colorGamut == null) return;

            double wLum;
            // The search starts from the sum of the three channel values just computed, not from
            // the text in the white box.
            ComputeLum((rLum + gLum + bLum), out rLum, out gLum, out bLum, out wLum);

            this.textBox_rLum.Text = rLum.ToString("0.000");
            this.textBox_gLum.Text = gLum.ToString("0.000");
            this.textBox_bLum.Text = bLum.ToString("0.000");
            this.textBox_wLum.Text = wLum.ToString("0.000");
        }

        #region 功能函数

        #region 界面参数的一些操作

        /// <summary>
        /// 从绑定的参数对象中获取当前页参数并直接显示到界面上
        /// </summary>
        /// <param name="IsLoadFromBindingsObject">设置是否者是从数据集绑定类中重新获取数据显示到界面上</param>
        public void SetCurPageParasCfg(bool IsLoadFromBindingsObject)
        {
            // While this is true, radioButton_Chroma_CheckedChanged ignores Checked changes made
            // by the loading code. The flag is cleared again at the end of this method.
            _isLoadConfig = IsLoadFromBindingsObject;
            // The first pass always refreshes the value boxes from LedCIEAim. Only a full load
            // adds the second pass, which also restores the mode radio and the imported gamut
            // state.
            LoadFromBidingsObject(true);
            if (IsLoadFromBindingsObject)
            {
                LoadFromBidingsObject(false);
            }

            //显示到界面控件上
            CIEValue LED_R = new CIEValue();
            LED_R.x = Convert.ToDouble(this.textBox_rCx.Text);
            LED_R.y = Convert.ToDouble(this.textBox_rCy.Text);
            LED_R.z = 1 - LED_R.x - LED_R.y;
            LED_R.XYZ = (Convert.ToDouble(this.textBox_rLum.Text)) / LED_R.y;

            CIEValue LED_G = new CIEValue();
            LED_G.x = Convert.ToDouble(this.textBox_gCx.Text);
            LED_G.y = Convert.ToDouble(this.textBox_gCy.Text);
            LED_G.z = 1 - LED_G.x - LED_G.y;
            LED_G.XYZ = (Convert.ToDouble(this.textBox_gLum.Text)) / LED_G.y;


            CIEValue LED_B = new CIEValue();
            LED_B.x = Convert.ToDouble(this.textBox_bCx.Text);
            LED_B.y = Convert.ToDouble(this.textBox_bCy.Text);
            LED_B.z = 1 - LED_B.x - LED_B.y;
            LED_B.XYZ = (Convert.ToDouble(this.textBox_bLum.Text)) / LED_B.y;

            //目标值页参数发生变化时，重新检查箱体状态，避免重复校正
            if (!IsLoadFromBindingsObject && IsTabParasChanged)
            {
                //打开数据库的情况下断字亮色度修数值重置
                if (Form_Main.DBOperation.DBConnectionState == ConnectionState.Open)
                {
                    // Runs only on apply (argument false), when some box differs from its Tag
                    // snapshot, and only with an open database connection. Luminance and NMSE
                    // state checks are skipped when UseGaugeOnebyOne is set.
                    CheckCabinetState checkStateClass = new CheckCabinetState();
                    checkStateClass.IsCheckLum = !((CabinetParasData)Form_Main.BindingParas.List[0]).UseGaugeOnebyOne;
                    checkStateClass.IsCheckNMSE = !((CabinetParasData)Form_Main.BindingParas.List[0]).UseGaugeOnebyOne;
                    checkStateClass.Target = true;
                    checkStateClass.ApplyTargetCabinet = "";
                    checkStateClass.CheckAllState();

                    //触发校正提示事件
                    this.OnShowNeedRecorrectList();
                }
            }

            //保存当前参数
            BackUpCurChromaParasInfo();

            //设置给校正单元函数的数据
            Form_Main.CorrectManager.SetLedCIEAim(LED_R, LED_G, LED_B);

            ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[Nova.Correct.Base.LEDColorType.RED].LedLum = double.Parse(this.textBox_rLum.Text.Trim());
            ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[Nova.Correct.Base.LEDColorType.RED].LedCx = double.Parse(this.textBox_rCx.Text.Trim());
            ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[Nova.Correct.Base.LEDColorType.RED].LedCy = double.Parse(this.textBox_rCy.Text.Trim());

            ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[Nova.Correct.Base.LEDColorType.GREEN].LedLum = double.Parse(this.textBox_gLum.Text.Trim());
            ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[Nova.Correct.Base.LEDColorType.GREEN].LedCx = double.Parse(this.textBox_gCx.Text.Trim());
            ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[Nova.Correct.Base.LEDColorType.GREEN].LedCy = double.Parse(this.textBox_gCy.Text.Trim());

            ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[Nova.Correct.Base.LEDColorType.BLUE].LedLum = double.Parse(this.textBox_bLum.Text.Trim());
            ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[Nova.Correct.Base.LEDColorType.BLUE].LedCx = double.Parse(this.textBox_bCx.Text.Trim());
            ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[Nova.Correct.Base.LEDColorType.BLUE].LedCy = double.Parse(this.textBox_bCy.Text.Trim());

            ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[Nova.Correct.Base.LEDColorType.White].LedLum = double.Parse(this.textBox_wLum.Text.Trim());
            ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[Nova.Correct.Base.LEDColorType.White].LedCx = double.Parse(this.textBox_wCx.Text.Trim());
            ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[Nova.Correct.Base.LEDColorType.White].LedCy = double.Parse(this.textBox_wCy.Text.Trim());

            ((CabinetParasData)Form_Main.BindingParas.List[0]).ColorTemperature.IsEnableColorTemperature = this.checkBox_EnableColorTemperature.Checked;

            // By this point the Tag snapshot has been taken after the change check, and all twelve
            // values plus the temperature flag have been copied into LedCIEAim. The next
            // IsTabParasChanged therefore compares against this apply.
            _isLoadConfig = false;
        }

        /// <summary>
        /// 判断 调节方式 及 目标值校正目标 页的界面参数与绑定类中的参数是不是相同
        /// </summary>
        /// <returns></returns>
        private bool JudgeIsPageParasChanged()
        {
            // The radio Tags become "True" or "False" through ToString whether they hold a bool or
            // a string, so they compare equal to Checked.ToString(). Numbers are compared after
            // parsing, so "900" against "900.000" counts as unchanged. White values and the
            // temperature checkbox are not compared.
            try
            {
                if (this.radioButton_Lum.Tag.ToString() != this.radioButton_Lum.Checked.ToString())
                {
                    return true;
                }
                else if (this.radioButton_Chroma.Tag.ToString() != this.radioButton_Chroma.Checked.ToString())
                {
                    return true;
                }
                else if (double.Parse(this.textBox_rLum.Tag.ToString()) != double.Parse(this.textBox_rLum.Text))
                {
                    return true;
                }
                else if (double.Parse(this.textBox_rCx.Tag.ToString()) != double.Parse(this.textBox_rCx.Text))
                {
                    return true;
                }
                else if (double.Parse(this.textBox_rCy.Tag.ToString()) != double.Parse(this.textBox_rCy.Text))
                {
                    return true;
                }
                else if (double.Parse(this.textBox_gLum.Tag.ToString()) != double.Parse(this.textBox_gLum.Text))
                {
                    return true;
                }
                else if (double.Parse(this.textBox_gCx.Tag.ToString()) != double.Parse(this.textBox_gCx.Text))
                {
                    return true;
                }
                else if (double.Parse(this.textBox_gCy.Tag.ToString()) != double.Parse(this.textBox_gCy.Text))
                {
                    return true;
                }
                else if (double.Parse(this.textBox_bLum.Tag.ToString()) != double.Parse(this.textBox_bLum.Text))
                {
                    return true;
                }
                else if (double.Parse(this.textBox_bCx.Tag.ToString()) != double.Parse(this.textBox_bCx.Text))
                {
                    return true;
                }
                else if (double.Parse(this.textBox_bCy.Tag.ToString()) != double.Parse(this.textBox_bCy.Text))
                {
                    return true;
                }
            }
            catch (Exception se)
            {
                ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:" + "Tab_CorrectTargets " + "--JudgeIsPageParasChanged--" + se.ToString());
            }
            // Any exception, such as a null Tag or unparsable text, is logged and reported as no
            // change.
            return false;
        }

        /// <summary>
        /// 重置上次一保存的有效参数
        /// </summary>
        public void ResetLastEffectiveParasCfg()
        {
            // Restores the Tag snapshot taken by BackUpCurChromaParasInfo. bool.Parse works on
            // both Tag forms because each prints as True or False. Through the bindings, the
            // restored text also flows back into LedCIEAim.
            this.radioButton_Lum.Checked = bool.Parse(radioButton_Lum.Tag.ToString());
            this.radioButton_Chroma.Checked = bool.Parse(radioButton_Chroma.Tag.ToString());

            this.textBox_rLum.Text = this.textBox_rLum.Tag.ToString();
            this.textBox_rCx.Text = this.textBox_rCx.Tag.ToString();
            this.textBox_rCy.Text = this.textBox_rCy.Tag.ToString();

            this.textBox_gLum.Text = this.textBox_gLum.Tag.ToString();
            this.textBox_gCx.Text = this.textBox_gCx.Tag.ToString();
            this.textBox_gCy.Text = this.textBox_gCy.Tag.ToString();

            this.textBox_bLum.Text = this.textBox_bLum.Tag.ToString();
            this.textBox_bCx.Text = this.textBox_bCx.Tag.ToString();
            this.textBox_bCy.Text = this.textBox_bCy.Tag.ToString();

            this.textBox_wLum.Text = this.textBox_wLum.Tag.ToString();
            this.textBox_wCx.Text = this.textBox_wCx.Tag.ToString();
            this.textBox_wCy.Text = this.textBox_wCy.Tag.ToString();
            // The white caches are synchronised so the next Validated event treats the restored
            // values as already applied.
            _dWCx = double.Parse(textBox_wCx.Text);
            _dWCy = double.Parse(textBox_wCy.Text);
            _dWlum = double.Parse(textBox_wLum.Text);

            checkBox_EnableColorTemperature.Checked = bool.Parse(checkBox_EnableColorTemperature.Tag.ToString());

            //刷新色域衰减值
            this.RefreshAllAttenuationInfo();
        }

        /// <summary>
        /// 备份当前界面上的数据值
        /// </summary>
        private void BackUpCurChromaParasInfo()
        {
            // radioButton_Lum gets a bool Tag while the others get strings.
            // JudgeIsPageParasChanged and ResetLastEffectiveParasCfg only call ToString on them,
            // so both forms work.
            this.radioButton_Lum.Tag = bool.Parse(this.radioButton_Lum.Checked.ToString());
            this.radioButton_Chroma.Tag = this.radioButton_Chroma.Checked.ToString();

            this.textBox_rLum.Tag = this.textBox_rLum.Text;
            this.textBox_rCx.Tag = this.textBox_rCx.Text;
            this.textBox_rCy.Tag = this.textBox_rCy.Text;

            this.textBox_gLum.Tag = this.textBox_gLum.Text;
            this.textBox_gCx.Tag = this.textBox_gCx.Text;
            this.textBox_gCy.Tag = this.textBox_gCy.Text;

            this.textBox_bLum.Tag = this.textBox_bLum.Text;
            this.textBox_bCx.Tag = this.textBox_bCx.Text;
            this.textBox_bCy.Tag = this.textBox_bCy.Text;

            this.textBox_wLum.Tag = this.textBox_wLum.Text;
            this.textBox_wCx.Tag = this.textBox_wCx.Text;
            this.textBox_wCy.Tag = this.textBox_wCy.Text;
            // The temperature checkbox Tag is restored by ResetLastEffectiveParasCfg but is not
            // part of the change check.
            this.checkBox_EnableColorTemperature.Tag = this.checkBox_EnableColorTemperature.Checked;
        }

        /// <summary>
        ///  从绑定的参数对象中获取当前页参数并直接显示到界面上
        /// </summary>
        /// <param name="IfOnlyRefreshTargetValue"></param>
        private void LoadFromBidingsObject(bool IfOnlyRefreshTargetValue)
        {
            //亮度校正模式
            if (!IfOnlyRefreshTargetValue)
            {
                // Setting Checked here fires radioButton_Chroma_CheckedChanged, which returns at
                // once because _isLoadConfig is true during SetCurPageParasCfg.
                if (((CabinetParasData)Form_Main.BindingParas.List[0]).IsChromaMode)
                {
                    this.radioButton_Chroma.Checked = true;
                }
                else
                {
                    this.radioButton_Lum.Checked = true;
                }

                // A stored import brings back the gamut and locks the page into import mode,
                // exactly as after choosing the file.
                if (((CabinetParasData)Form_Main.BindingParas.List[0]).LCTImportInfo.IsImportFile)
                {
                    _colorGamut = ((CabinetParasData)Form_Main.BindingParas.List[0]).LCTImportInfo.ColorGamut;
                    SetLCTImportMode();
                }
            }

            //显示到界面上
            this.textBox_rLum.Text = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[Nova.Correct.Base.LEDColorType.RED].LedLum.ToString("0.000");
            // Luminance is written with three decimals and x/y with four. Because the boxes are
            // bound, these writes also reach the bound properties.
            this.textBox_rCx.Text = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[Nova.Correct.Base.LEDColorType.RED].LedCx.ToString("0.0000");
            this.textBox_rCy.Text = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[Nova.Correct.Base.LEDColorType.RED].LedCy.ToString("0.0000");

            this.textBox_gLum.Text = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[Nova.Correct.Base.LEDColorType.GREEN].LedLum.ToString("0.000");
            this.textBox_gCx.Text = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[Nova.Correct.Base.LEDColorType.GREEN].LedCx.ToString("0.0000");
            this.textBox_gCy.Text = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[Nova.Correct.Base.LEDColorType.GREEN].LedCy.ToString("0.0000");

            this.textBox_bLum.Text = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[Nova.Correct.Base.LEDColorType.BLUE].LedLum.ToString("0.000");
            this.textBox_bCx.Text = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[Nova.Correct.Base.LEDColorType.BLUE].LedCx.ToString("0.0000");
            this.textBox_bCy.Text = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[Nova.Correct.Base.LEDColorType.BLUE].LedCy.ToString("0.0000");

            this.textBox_wLum.Text = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[Nova.Correct.Base.LEDColorType.White].LedLum.ToString("0.000");
            this.textBox_wCx.Text = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[Nova.Correct.Base.LEDColorType.White].LedCx.ToString("0.0000");
            this.textBox_wCy.Text = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[Nova.Correct.Base.LEDColorType.White].LedCy.ToString("0.0000");

            this.checkBox_EnableColorTemperature.Checked = ((CabinetParasData)Form_Main.BindingParas.List[0]).ColorTemperature.IsEnableColorTemperature;
            this.textBox_ColorTemperature.Text = ((CabinetParasData)Form_Main.BindingParas.List[0]).ColorTemperature.ColorTemperatureValue.ToString();

            //设置值时由于跳转设置界面会清空检查值重新设置了黑屏矫正值，而目标值页点击确定无需再次设置，于是设置从设置界面调用此函数时不调用设置（第一次加载时需设置先，保证设置值的时候颜色模式已知）
            if (!_isSetValue)
            {
                // Skipped only while SetResultValue applies the page; on every other load the
                // temperature box follows the white x/y.
                SetTemperature();
            }
            //刷新色域衰减值
            this.RefreshAllAttenuationInfo();
            //设置只读状态
            SetCxCyTextBoxRedonly(!this.radioButton_Chroma.Checked);
        }

        /// <summary>
        /// Makes the RGB x/y boxes read-only in luminance-only mode and greys them with
        /// SystemColors.Control; editable boxes get SystemColors.Window.
        /// </summary>
        private void SetCxCyTextBoxRedonly(bool bReadonly)
        {
            textBox_rCx.ReadOnly = bReadonly;
            textBox_rCy.ReadOnly = bReadonly;
            textBox_gCx.ReadOnly = bReadonly;
            textBox_gCy.ReadOnly = bReadonly;
            textBox_bCx.ReadOnly = bReadonly;
            textBox_bCy.ReadOnly = bReadonly;

            if (bReadonly)
            {
                textBox_rCx.BackColor = SystemColors.Control;
                textBox_rCy.BackColor = SystemColors.Control;
                textBox_gCx.BackColor = SystemColors.Control;
                textBox_gCy.BackColor = SystemColors.Control;
                textBox_bCx.BackColor = SystemColors.Control;
                textBox_bCy.BackColor = SystemColors.Control;
            }
            else
            {
                textBox_rCx.BackColor = SystemColors.Window;
                textBox_rCy.BackColor = SystemColors.Window;
                textBox_gCx.BackColor = SystemColors.Window;
                textBox_gCy.BackColor = SystemColors.Window;
                textBox_bCx.BackColor = SystemColors.Window;
                textBox_bCy.BackColor = SystemColors.Window;
            }
        }

        #endregion 界面参数的一些操作

        #region 目标值备份与载入

        /// <summary>
        /// 色度数据持久化
        /// </summary>
        /// <param name="FilePath">数据文件物理路径</param>
        /// <returns></returns>
        private bool SaveTargetsInfo(string FilePath)
        {
            // Serialises the whole LedCIEAim dictionary, all four colours, as XML. StreamWriter
            // overwrites an existing file at that path. Any failure is logged and reported as
            // false.
            try
            {
                XmlSerializer Ser = new XmlSerializer(typeof(SerializableDictionary<Nova.Correct.Base.LEDColorType, MonoChroma>));
                TextWriter tw = new StreamWriter(FilePath);
                Ser.Serialize(tw, ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim);
                tw.Close();
                return true;
            }
            catch (Exception se)
            {
                ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:" + "Tab_CorrectTargets" + "--SaveTargetsInfo---Serialize--ERROR!" + se.ToString());
                return false;
            }
        }

        /// <summary>
        /// 校正目标值数据反序列化
        /// </summary>
        /// <param name="FilePath">数据文件物理地址</param>
        /// <param name="ChromaTargets">反序列化后的数据对象</param>
        /// <returns></returns>
        private bool LoadTargetsInfo(string FilePath, out SerializableDictionary<Nova.Correct.Base.LEDColorType, MonoChroma> ChromaTargets)
        {
            // ChromaTargets stays null whenever the method returns false.
            ChromaTargets = null;
            try
            {
                XmlSerializer Ser = new XmlSerializer(typeof(SerializableDictionary<Nova.Correct.Base.LEDColorType, MonoChroma>));
                Stream fs = new FileStream(FilePath, FileMode.Open, FileAccess.Read, FileShare.Read);
                // DTD processing is prohibited and no resolver is set, so a file containing a DTD
                // fails to read and the method returns false.
                XmlReaderSettings settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
                XmlReader reader = XmlReader.Create(fs, settings);
                ChromaTargets = (SerializableDictionary<Nova.Correct.Base.LEDColorType, MonoChroma>)Ser.Deserialize(reader);
                reader.Close();
                fs.Close();
                return true;
            }
            catch (Exception se)
            {
                ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:" + "Tab_CorrectTargets" + "---Deserialize--ERROR!!" + se.ToString());
                return false;
            }
        }

        /// <summary>
        /// 刷新目标值备份界面
        /// </summary>
        /// <param name="curFileName">当前载入备份的文件名</param>
        private void RefreshTargetsBackUps(string curFileName)
        {
            // A missing or empty folder leaves the list empty and the load controls as they were.
            if (Directory.Exists(Dir) == false || Directory.GetFiles(Dir).Length == 0)
            {
                this.comboBox_targetsFileName.Items.Clear();
                return;
            }
            this.comboBox_targetsFileName.Items.Clear();
            // Every file in the folder is listed, whatever its extension, by file name only.
            string[] Files = Directory.GetFiles(Dir);
            for (int i = 0; i < Files.Length; i++)
            {
                this.comboBox_targetsFileName.Items.Add(Path.GetFileName(Files[i]));
            }

            // Passing an empty name, as the watcher and radio handlers do, always selects the
            // first entry.
            if (this.comboBox_targetsFileName.Items.Contains(Path.GetFileName(curFileName)))
            {
                this.comboBox_targetsFileName.SelectedItem = Path.GetFileName(curFileName);
            }
            else
            {
                this.comboBox_targetsFileName.SelectedIndex = 0;
            }

            // Only enables. Disabling is left to radioButton_loadTargetsFile_CheckedChanged.
            if (this.radioButton_loadTargetsFile.Checked == true)
            {
                this.comboBox_targetsFileName.Enabled = true;
                this.btn_loadTargets.Enabled = true;
            }
        }

        #endregion 目标值备份与载入

        #region 计算当前白的良度值对应RGB的亮度衰减,并重新计算RGB混色后的白色良度值

        /// <summary>
        /// 计算当前白色的衰减比例
        /// </summary>
        private void CalculeteWhiteLumAttenuation()
        {
            // Each measured Lum/y is that primary's X+Y+Z. Their sum is the denominator, and
            // pixLum is the total measured Y.
            double pixLum = 0, pixLumDenominator = 0, wLum = 0;
            double wR, wG, wB;
            MonoChroma curChroma = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[Nova.Correct.Base.LEDColorType.RED];

            //红绿蓝亮度之和为最大亮度，据此计算白色的衰减比例
            wR = curChroma.LedLum / curChroma.LedCy;
            pixLum = pixLum + curChroma.LedLum;
            pixLumDenominator = pixLumDenominator + wR;

            curChroma = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[Nova.Correct.Base.LEDColorType.GREEN];
            wG = curChroma.LedLum / curChroma.LedCy;
            pixLum = pixLum + curChroma.LedLum;
            pixLumDenominator = pixLumDenominator + wG;

            curChroma = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[Nova.Correct.Base.LEDColorType.BLUE];
            wB = curChroma.LedLum / curChroma.LedCy;
            pixLum = pixLum + curChroma.LedLum;
            pixLumDenominator = pixLumDenominator + wB;

            // wLum is Y over X+Y+Z of the measured mix, in other words the y chromaticity of the
            // full-power white, despite the name.
            wLum = pixLum / pixLumDenominator;

            double wAttenuation = double.Parse(textBox_wLum.Text);//当前设置的白光亮度
            double wnmse = double.Parse(textBox_wCy.Text);//修正Y值
            // The result compares the target's X+Y+Z (Lum/y) with the measured total. For example,
            // measured primaries R 600/0.30, G 1800/0.60 and B 300/0.06 give 2700 over 10000 =
            // 0.27. A target of 2430 at y 0.27 then gives 100-90 = 10.
            double wattenuationValue = 100 - ((wAttenuation / pixLum) * (wLum / wnmse)) * 100;

            // Negative values show as 0%. The value is rounded to two decimals, then printed with
            // none.
            this.label_strWhiteAttenuation.Text = ((wattenuationValue < 0 ? 0 : double.Parse(wattenuationValue.ToString("0.00"))).ToString("0")) + "%";
        }

        /// <summary>
        /// 根据RGB的值计算当前白色的亮度值
        /// </summary>
        /// <param name="rLum">R分量亮度</param>
        /// <param name="rCx"></param>
        /// <param name="rCy">R分量y</param>
        /// <param name="gLum"></param>
        /// <param name="gCx"></param>
        /// <param name="gCy"></param>
        /// <param name="bLum"></param>
        /// <param name="bCx"></param>
        /// <param name="bCy"></param>
        /// <param name="wLum"></param>
        /// <param name="wCx"></param>
        /// <param name="wCy"></param>
        private void RGBCxCyToWhiteCxCy(double rLum, double rCx, double rCy, double gLum, double gCx, double gCy, double bLum, double bCx, double bCy,
            out double wLum, out double wCx, out double wCy)
        {
            // Converts each primary to XYZ with X = x·Y/y and Z = (1-x-y)·Y/y, sums the three, and
            // takes white Y as the sum of Y. White x and y are the summed X and Y over X+Y+Z. A y
            // of 0 yields infinity or NaN, not an exception.
            wLum = 0;
            wCx = 0;
            wCy = 0;

            double rX, rZ, gX, gZ, bX, bZ;
            double xSum, ySum, zSum;

            //R/G/B
            double rY = rLum;
            rX = rCx * (rY / rCy);
            rZ = (1.0 - rCx - rCy) * (rY / rCy);

            double gY = gLum;
            gX = gCx * (gY / gCy);
            gZ = (1.0 - gCx - gCy) * (gY / gCy);

            double bY = bLum;
            bX = bCx * (bY / bCy);
            bZ = (1.0 - bCx - bCy) * (bY / bCy);

            //计算白色的合成叠加量，用于获取X和Y
            xSum = rX + gX + bX;
            ySum = rY + gY + bY;
            zSum = rZ + gZ + bZ;
            wLum = ySum;
            wCx = xSum / (xSum + ySum + zSum);
            wCy = ySum / (xSum + ySum + zSum);
        }

        #endregion 计算当前白的良度值对应RGB的亮度衰减,并重新计算RGB混色后的白色良度值

        #region 关键函数

        /// <summary>
        ///  计算色域牺牲比（屏干预软件）
        /// </summary>
        private void CalculateChromaSacrifice()
        {
            // Shows (measured area − target area) / measured area as a whole percent. A measured
            // triangle of 0.10 with a target of 0.09 shows 10%, and a target larger than the
            // measured triangle shows a negative value. Exceptions are logged and the label keeps
            // its previous text.
            try
            {
                CabinetParasData parasData = ((CabinetParasData)Form_Main.BindingParas.List[0]);

                //底色三角形的面积
                double smS = 0;
                //校正目标三角形的面积
                double smTargetS = 0;
                HiLenFormula(
                    new PointF((float)parasData.LedCIE[Nova.Correct.Base.LEDColorType.RED].LedCx, (float)parasData.LedCIE[Nova.Correct.Base.LEDColorType.RED].LedCy),
                new PointF((float)parasData.LedCIE[Nova.Correct.Base.LEDColorType.GREEN].LedCx, (float)parasData.LedCIE[Nova.Correct.Base.LEDColorType.GREEN].LedCy),
                new PointF((float)parasData.LedCIE[Nova.Correct.Base.LEDColorType.BLUE].LedCx, (float)parasData.LedCIE[Nova.Correct.Base.LEDColorType.BLUE].LedCy), out smS);

                HiLenFormula(
                    new PointF((float)parasData.LedCIEAim[Nova.Correct.Base.LEDColorType.RED].LedCx, (float)parasData.LedCIEAim[Nova.Correct.Base.LEDColorType.RED].LedCy),
                new PointF((float)parasData.LedCIEAim[Nova.Correct.Base.LEDColorType.GREEN].LedCx, (float)parasData.LedCIEAim[Nova.Correct.Base.LEDColorType.GREEN].LedCy),
                new PointF((float)parasData.LedCIEAim[Nova.Correct.Base.LEDColorType.BLUE].LedCx, (float)parasData.LedCIEAim[Nova.Correct.Base.LEDColorType.BLUE].LedCy), out smTargetS);

                double chromaValue = (smS - smTargetS) / smS;
                this.label_chromaSacrificeValue.Text = (chromaValue * 100).ToString("0") + "%";
            }
            catch (Exception se)
            {
                ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:" + "Tab_CorrectTargets" + "--CalculateChromaSacrifice -----error!!" + se.ToString());
            }
        }

        // 海伦公式计算三角形面积
        private void HiLenFormula(PointF p1, PointF p2, PointF p3, out double s)
        {
            // Heron's formula: the semi-perimeter p gives the area sqrt(p(p−a)(p−b)(p−c)). Sides
            // 3, 4 and 5 give p = 6 and an area of 6. Collinear points give 0.
            double a, b, c, p;
            a = Math.Sqrt((p1.X - p2.X) * (p1.X - p2.X) + (p1.Y - p2.Y) * (p1.Y - p2.Y));
            b = Math.Sqrt((p1.X - p3.X) * (p1.X - p3.X) + (p1.Y - p3.Y) * (p1.Y - p3.Y));
            c = Math.Sqrt((p2.X - p3.X) * (p2.X - p3.X) + (p2.Y - p3.Y) * (p2.Y - p3.Y));
            p = (a + b + c) / 2.0;
            s = Math.Sqrt(p * (p - a) * (p - b) * (p - c));
        }

        /// <summary>
        /// 刷新所有颜色的色域衰减值
        /// </summary>
        private void RefreshAllAttenuationInfo()
        {
            // Each per-colour call also resets the white luminance box to R+G+B and refreshes the
            // white label before the sacrifice is recomputed.
            this.CalCulateAttenuationRatio(Nova.Correct.Base.LEDColorType.RED);
            this.CalCulateAttenuationRatio(Nova.Correct.Base.LEDColorType.GREEN);
            this.CalCulateAttenuationRatio(Nova.Correct.Base.LEDColorType.BLUE);

            //计算色域牺牲比
            this.CalculateChromaSacrifice();
        }

        /// <summary>
        /// 检查Text文本控件输入是否合法
        /// </summary>
        /// <param name="textBox">输入框</param>
        /// <param name="e"></param>
        private void CheckTextEmpty(TextBox textBox, CancelEventArgs e)
        {
            // Checks in order: empty text, then a value of zero or below, then (unless gauge mode
            // with a connected light gun) a minimum of 20% of the measured luminance. Each failure
            // shows a message and sets Cancel, which keeps focus in the box.
            string listMsg;
            if (string.IsNullOrEmpty(textBox.Text.Trim()))
            {
                listMsg = "值不能为空！";
                if (_infoTable != null && _infoTable.Contains("str_NotEmpty".ToLower()))
                {
                    listMsg = (string)_infoTable["str_NotEmpty".ToLower()];
                }
                CustomMessageBox.ShowTopMostCustomMessageBox(ParentForm, listMsg, str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Error);
                e.Cancel = true;
                return;
            }

            // The text must parse as a number here. double.Parse throws otherwise.
            if (double.Parse(textBox.Text.Trim()) <= 0)
            {
                listMsg = "目标值不能为0！";
                if (_infoTable != null && _infoTable.Contains("str_NotZero".ToLower()))
                {
                    listMsg = (string)_infoTable["str_NotZero".ToLower()];
                }
                CustomMessageBox.ShowTopMostCustomMessageBox(ParentForm, listMsg, str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Error);
                e.Cancel = true;
                return;
            }

            if (((CabinetParasData)Form_Main.BindingParas.List[0]).UseGaugeOnebyOne && Form_Main.LightgunManager.IsLightGunConnected)//如果是c3010模式下就不比较最小值
            {
                return;
            }

            //目标值亮度不能小于色彩模型亮度的20%
            string listMsg1 = "红色亮度不能低于 {0} ！";
            if (_infoTable != null && _infoTable.Contains("str_RedMin".ToLower()))
            {
                listMsg1 = (string)_infoTable["str_RedMin".ToLower()];
            }
            string listMsg2 = "绿色亮度不能低于 {0} ！";
            if (_infoTable != null && _infoTable.Contains("str_GreenMin".ToLower()))
            {
                listMsg2 = (string)_infoTable["str_GreenMin".ToLower()];
            }
            string listMsg3 = "蓝色亮度不能低于 {0} ！";
            if (_infoTable != null && _infoTable.Contains("str_BlueMin".ToLower()))
            {
                listMsg3 = (string)_infoTable["str_BlueMin".ToLower()];
            }
            // Defaults to White. A box that is not one of the three luminance boxes matches no
            // branch below, so no minimum applies to it.
            Nova.Correct.Base.LEDColorType ledType = Nova.Correct.Base.LEDColorType.White;
            if (textBox == this.textBox_rLum)
            {
                ledType = Nova.Correct.Base.LEDColorType.RED;
            }
            else if (textBox == this.textBox_gLum)
            {
                ledType = Nova.Correct.Base.LEDColorType.GREEN;
            }
            else if (textBox == this.textBox_bLum)
            {
                ledType = Nova.Correct.Base.LEDColorType.BLUE;
            }
            MonoChroma baseValue = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[ledType];
            if (ledType == Nova.Correct.Base.LEDColorType.RED && double.Parse(textBox_rLum.Text.Trim()) < (baseValue.LedLum * 0.2))
            {
                // The box is replaced by the minimum itself, in default formatting. A measured red
                // of 600 turns an entry of 100 into 120.
                textBox_rLum.Text = (baseValue.LedLum * 0.2).ToString();
                CustomMessageBox.ShowTopMostCustomMessageBox(ParentForm, string.Format(listMsg1, baseValue.LedLum * 0.2), str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Error);
                e.Cancel = true;
                return;
            }
            else if (ledType == Nova.Correct.Base.LEDColorType.GREEN && double.Parse(textBox_gLum.Text.Trim()) < (baseValue.LedLum * 0.2))
            {
                textBox_gLum.Text = (baseValue.LedLum * 0.2).ToString();
                CustomMessageBox.ShowTopMostCustomMessageBox(ParentForm, string.Format(listMsg2, baseValue.LedLum * 0.2), str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Error);
                e.Cancel = true;
                return;
            }
            else if (ledType == Nova.Correct.Base.LEDColorType.BLUE && double.Parse(textBox_bLum.Text.Trim()) < (baseValue.LedLum * 0.2))
            {
                textBox_bLum.Text = (baseValue.LedLum * 0.2).ToString();
                CustomMessageBox.ShowTopMostCustomMessageBox(ParentForm, string.Format(listMsg3, baseValue.LedLum * 0.2), str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Error);
                e.Cancel = true;
                return;
            }
        }

        /// <summary>
        /// Shows the colour temperature for the white box's x, y, rounded to whole kelvin. It runs
        /// on every text change of the three white boxes; while x or y does not parse as float,
        /// the shown temperature is left as it is.
        /// </summary>
        private void SetTemperature()
        {
            // Besides the text-change handlers, this runs from LoadFromBidingsObject (unless
            // _isSetValue), the temperature checkbox and the white branches of
            // textBox_CxCy_Validated.
            float fWCx, fWCy;
            if (!float.TryParse(textBox_wCx.Text.Trim(), out fWCx) || !float.TryParse(textBox_wCy.Text.Trim(), out fWCy))
            {
                return;
            }
            double t = commonMethod.GetColorTemperature(fWCx, fWCy);

            textBox_ColorTemperature.Text = t.ToString("0");
        }

        /// <summary>
        /// 更改页面控件可否编辑状态
        /// </summary>
        /// <param name="targetMode">对应目标值模式</param>
        /// <param name="isChroma">当前是否为亮度色度校正模式</param>
        private void SetEnable(TargetMode targetMode, bool isChroma)
        {
            // WhiteFirst locks the RGB luminances and opens white and temperature. RGBFirst does
            // the reverse. Import mode locks all nine RGB boxes and leaves white and temperature
            // editable. Any other value keeps the current ReadOnly flags and only reapplies
            // colours and Enabled.
            switch (targetMode)
            {
                case TargetMode.WhiteFirst:
                    textBox_rLum.ReadOnly = true;
                    textBox_rCx.ReadOnly = false;
                    textBox_rCy.ReadOnly = false;

                    textBox_gLum.ReadOnly = true;
                    textBox_gCx.ReadOnly = false;
                    textBox_gCy.ReadOnly = false;

                    textBox_bLum.ReadOnly = true;
                    textBox_bCx.ReadOnly = false;
                    textBox_bCy.ReadOnly = false;

                    textBox_wLum.ReadOnly = false;
                    textBox_wCx.ReadOnly = false;
                    textBox_wCy.ReadOnly = false;

                    textBox_ColorTemperature.ReadOnly = false;
                    break;
                case TargetMode.RGBFirst:
                    textBox_rLum.ReadOnly = false;
                    textBox_rCx.ReadOnly = false;
                    textBox_rCy.ReadOnly = false;

                    textBox_gLum.ReadOnly = false;
                    textBox_gCx.ReadOnly = false;
                    textBox_gCy.ReadOnly = false;

                    textBox_bLum.ReadOnly = false;
                    textBox_bCx.ReadOnly = false;
                    textBox_bCy.ReadOnly = false;

                    textBox_wLum.ReadOnly = true;
                    textBox_wCx.ReadOnly = true;
                    textBox_wCy.ReadOnly = true;

                    textBox_ColorTemperature.ReadOnly = true;
                    break;
                case TargetMode.LCTTargetFileImport:
                    textBox_rLum.ReadOnly = true;
                    textBox_rCx.ReadOnly = true;
                    textBox_rCy.ReadOnly = true;

                    textBox_gLum.ReadOnly = true;
                    textBox_gCx.ReadOnly = true;
                    textBox_gCy.ReadOnly = true;

                    textBox_bLum.ReadOnly = true;
                    textBox_bCx.ReadOnly = true;
                    textBox_bCy.ReadOnly = true;

                    textBox_wLum.ReadOnly = false;
                    textBox_wCx.ReadOnly = false;
                    textBox_wCy.ReadOnly = false;

                    textBox_ColorTemperature.ReadOnly = false;
                    break;
                default:
                    break;
            }

            // Each box's look follows its ReadOnly flag: read-only boxes are greyed and disabled,
            // editable ones are white and enabled.
            if (textBox_rLum.ReadOnly)
            {
                textBox_rLum.BackColor = SystemColors.Control;
            }
            else
            {
                textBox_rLum.BackColor = SystemColors.Window;
            }
            textBox_rLum.Enabled = !textBox_rLum.ReadOnly;

            if (textBox_rCx.ReadOnly)
            {
                textBox_rCx.BackColor = SystemColors.Control;
            }
            else
            {
                textBox_rCx.BackColor = SystemColors.Window;
            }
            textBox_rCx.Enabled = !textBox_rCx.ReadOnly;

            if (textBox_rCy.ReadOnly)
            {
                textBox_rCy.BackColor = SystemColors.Control;
            }
            else
            {
                textBox_rCy.BackColor = SystemColors.Window;
            }
            textBox_rCy.Enabled = !textBox_rCy.ReadOnly;

            if (textBox_gLum.ReadOnly)
            {
                textBox_gLum.BackColor = SystemColors.Control;
            }
            else
            {
                textBox_gLum.BackColor = SystemColors.Window;
            }
            textBox_gLum.Enabled = !textBox_gLum.ReadOnly;

            if (textBox_gCx.ReadOnly)
            {
                textBox_gCx.BackColor = SystemColors.Control;
            }
            else
            {
                textBox_gCx.BackColor = SystemColors.Window;
            }
            textBox_gCx.Enabled = !textBox_gCx.ReadOnly;

            if (textBox_gCy.ReadOnly)
            {
                textBox_gCy.BackColor = SystemColors.Control;
            }
            else
            {
                textBox_gCy.BackColor = SystemColors.Window;
            }
            textBox_gCy.Enabled = !textBox_gCy.ReadOnly;

            if (textBox_bLum.ReadOnly)
            {
                textBox_bLum.BackColor = SystemColors.Control;
            }
            else
            {
                textBox_bLum.BackColor = SystemColors.Window;
            }
            textBox_bLum.Enabled = !textBox_bLum.ReadOnly;

            if (textBox_bCx.ReadOnly)
            {
                textBox_bCx.BackColor = SystemColors.Control;
            }
            else
            {
                textBox_bCx.BackColor = SystemColors.Window;
            }
            textBox_bCx.Enabled = !textBox_bCx.ReadOnly;

            if (textBox_bCy.ReadOnly)
            {
                textBox_bCy.BackColor = SystemColors.Control;
            }
            else
            {
                textBox_bCy.BackColor = SystemColors.Window;
            }
            textBox_bCy.Enabled = !textBox_bCy.ReadOnly;

            if (textBox_wCx.ReadOnly)
            {
                textBox_wCx.BackColor = SystemColors.Control;
            }
            else
            {
                textBox_wCx.BackColor = SystemColors.Window;
            }
            textBox_wCx.Enabled = !textBox_wCx.ReadOnly;

            if (textBox_wCy.ReadOnly)
            {
                textBox_wCy.BackColor = SystemColors.Control;
            }
            else
            {
                textBox_wCy.BackColor = SystemColors.Window;
            }
            textBox_wCy.Enabled = !textBox_wCy.ReadOnly;

            if (textBox_wLum.ReadOnly)
            {
                textBox_wLum.BackColor = SystemColors.Control;
            }
            else
            {
                textBox_wLum.BackColor = SystemColors.Window;
            }
            textBox_wLum.Enabled = !textBox_wLum.ReadOnly;

            if (textBox_ColorTemperature.ReadOnly)
            {
                textBox_ColorTemperature.BackColor = SystemColors.Control;
            }
            else
            {
                textBox_ColorTemperature.BackColor = SystemColors.Window;
            }
            textBox_ColorTemperature.Enabled = !textBox_ColorTemperature.ReadOnly;

            // This runs after the colour and Enabled pass. In luminance mode the RGB x/y boxes
            // therefore end up read-only while keeping the Enabled state and background set just
            // above.
            if (!isChroma)//修复导入LCT色域文件后颜色模式的调节存在BUG的问题
            {
                this.textBox_rCx.ReadOnly = true;
                this.textBox_rCy.ReadOnly = true;
                this.textBox_gCx.ReadOnly = true;
                this.textBox_gCy.ReadOnly = true;
                this.textBox_bCx.ReadOnly = true;
                this.textBox_bCy.ReadOnly = true;
            }
        }

        /// <summary>
        /// 色温改变时重新计算亮度值
        /// </summary>
        /// <param name="wihteLum"></param>
        /// <param name="rlum"></param>
        /// <param name="glum"></param>
        /// <param name="blum"></param>
        /// <param name="wlum"></param>
        private void ComputeLum(double wihteLum, out double rlum, out double glum, out double blum, out double wlum)
        {
            // Splits the given white luminance into RGB using the current box chromaticities.
            // _colorGamut must be non-null, which ReComputeRGBLum checks before calling.
            commonMethod.RGBCxCyFromWhiteCxCy(out rlum, double.Parse(textBox_rCx.Text.Trim()), double.Parse(textBox_rCy.Text.Trim()),
                out glum, double.Parse(textBox_gCx.Text.Trim()), double.Parse(textBox_gCy.Text.Trim()), out blum, double.Parse(textBox_bCx.Text.Trim()), double.Parse(textBox_bCy.Text.Trim()),
                wihteLum, double.Parse(textBox_wCx.Text.Trim()), double.Parse(textBox_wCy.Text.Trim()));

            // Set before the range check. A recursive call below overwrites it with the luminance
            // that finally fits.
            wlum = wihteLum;

            //判断是否超出色域范围
            if (rlum > _colorGamut.RedLum || glum > _colorGamut.GreenLum || blum > _colorGamut.BlueLum)
            {
                // Each retry lowers white by 10 in a nested call. Starting 500 over a channel
                // limit takes about 50 calls, so the depth grows with the overshoot.
                wihteLum = wihteLum - 10;
                ComputeLum(wihteLum, out rlum, out glum, out blum, out wlum);
            }
        }

        /// <summary>
        /// LCT颜色色域文件导入模式参数值设置
        /// </summary>
        private void SetLCTImportMode()
        {
            // Import mode disables the tools, the backup panel and both mode radios, so the
            // imported targets can only be changed through the white values.
            this.checkBox_EnableColorTemperature.Enabled = false;//色温设置不能用
            this.crystalButton_tool.Enabled = false;//调节工具不能用
            this.btn_chroma.Enabled = false;//色度工具不能用
            btn_chroma.BackgroundImage = global::BriraRia.Cabinet.Properties.Resources.ChromaticDiagram_gray;

            crystalButton_BatchColorGamut.Enabled = false;//色域工具不能用
            this.panel1.Enabled = false;//目标值备份与载入不支持
            this.radioButton_Chroma.Enabled = false;//色度调整不能点
            this.radioButton_Lum.Enabled = false;//亮度调整不能点

            // Setting Checked from code does not raise Click, so the handler is called directly to
            // store the flag and switch to the white-first layout.
            checkBox_EnableColorTemperature.Checked = true;
            checkBox_EnableColorTemperature_Click(null, null);
            // Runs after the click handler so the import layout replaces the WhiteFirst layout
            // that handler applied. The import is then also recorded in LCTImportInfo so a later
            // full load can restore it.
            SetEnable(TargetMode.LCTTargetFileImport, true);

            ((CabinetParasData)Form_Main.BindingParas.List[0]).LCTImportInfo.IsImportFile = true;
            ((CabinetParasData)Form_Main.BindingParas.List[0]).LCTImportInfo.ColorGamut = _colorGamut;
        }

        /// <summary>
        /// 清空LCT颜色色域文件导入模式参数
        /// </summary>
        private void ClearLCTImportMode()
        {
            // Reverses SetLCTImportMode. It unchecks temperature without calling the click
            // handler, so ColorTemperature.IsEnableColorTemperature keeps its old value until
            // SetCurPageParasCfg next copies the checkbox state.
            this.checkBox_EnableColorTemperature.Enabled = true;
            this.crystalButton_tool.Enabled = true;
            this.btn_chroma.Enabled = true;
            btn_chroma.BackgroundImage = global::BriraRia.Cabinet.Properties.Resources.ChromaticDiagram;
            crystalButton_BatchColorGamut.Enabled = true;
            this.panel1.Enabled = true;
            this.radioButton_Chroma.Enabled = true;
            this.radioButton_Lum.Enabled = true;

            checkBox_EnableColorTemperature.Checked = false;
            // Passing false as the chroma flag leaves the RGB x/y boxes read-only whichever mode
            // radio is checked.
            SetEnable(TargetMode.RGBFirst, false);
            _colorGamut = null;
            ((CabinetParasData)Form_Main.BindingParas.List[0]).LCTImportInfo.IsImportFile = false;
            ((CabinetParasData)Form_Main.BindingParas.List[0]).LCTImportInfo.ColorGamut = null;
        }

        /// <summary>
        /// 检查导入色域值是否包含在当前值内
        /// </summary>
        /// <param name="colorGamut"></param>
        /// <returns></returns>
        private bool CheckImportTargetIsOk(ColorGamut colorGamut)
        {
            // All three imported points are tested against the measured RGB triangle, without
            // stopping at the first failure. Imported luminances are not checked.
            PointF[] basePoints = new PointF[3];
            basePoints[0] = new PointF((float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[Nova.Correct.Base.LEDColorType.RED].LedCx, (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[Nova.Correct.Base.LEDColorType.RED].LedCy);
            basePoints[1] = new PointF((float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[Nova.Correct.Base.LEDColorType.GREEN].LedCx, (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[Nova.Correct.Base.LEDColorType.GREEN].LedCy);
            basePoints[2] = new PointF((float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[Nova.Correct.Base.LEDColorType.BLUE].LedCx, (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[Nova.Correct.Base.LEDColorType.BLUE].LedCy);
            
            bool isInTriangle = true;
            
            if (!ChromaPointLocator.InTriangle(new PointF((float)colorGamut.RedCx, (float)colorGamut.RedCy), basePoints))
            {
                isInTriangle = false;
            }
            if (!ChromaPointLocator.InTriangle(new PointF((float)colorGamut.GreenCx, (float)colorGamut.GreenCy), basePoints))
            {
                isInTriangle = false;
            }
            if (!ChromaPointLocator.InTriangle(new PointF((float)colorGamut.BlueCx, (float)colorGamut.BlueCy), basePoints))
            {
                isInTriangle = false;
            }

            return isInTriangle;
        }

        #endregion 关键函数

        #endregion 功能函数

        #endregion Private Method

        #region User Interface Event Handler


        /// <summary>
        /// 加载时启动目标值备份目录的监视
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Tab_CorrectTargets_Load(object sender, EventArgs e)
        {
            // Starts watching the backup folder before subscribing. Any change then relists the
            // files, selecting the first.
            this.watcher.FilePath = this.Dir;
            this.watcher.Start(this.Dir);
            this.watcher.FloderFileChangeEvent += new Nova.IO.FileWatcher.FloderFileChangeHandle(wahcher_FloderFileChangeEvent);
        }

        /// <summary>
        /// 文件备份状态发生改变触发的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="arg"></param>
        private void wahcher_FloderFileChangeEvent(object sender, FileSystemEventArgs arg)
        {
            // An empty name makes RefreshTargetsBackUps select the first file.
            this.RefreshTargetsBackUps("");
        }

        /// <summary>
        /// 数据检查点按钮，
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            // The result is ignored here. SetNewTarget relies on the null sender this same path
            // can carry.
            SetResultValue(sender);
        }

        /// <summary>
        /// Validates and applies. All checks are skipped in gauge mode with a connected light gun,
        /// and also whenever an imported gamut is set. Failing boxes turn LightPink and the method
        /// returns false. Success ends in SetCurPageParasCfg(false) and returns true.
        /// </summary>
        public bool SetResultValue(object sender)
        {
            //目标值不能大于测量色彩端模型的150%
            if (!((CabinetParasData)Form_Main.BindingParas.List[0]).UseGaugeOnebyOne || !Form_Main.LightgunManager.IsLightGunConnected)//如果是C3010模式就不进行最大值的比较
            {
                //if there is no measure value use instrument model value.
                if (_colorGamut == null)
                {
                    MonoChroma modelR = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[Nova.Correct.Base.LEDColorType.RED];
                    MonoChroma modelG = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[Nova.Correct.Base.LEDColorType.GREEN];
                    MonoChroma modelB = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[Nova.Correct.Base.LEDColorType.BLUE];

                    bool isValidated = true;
                    // The current values come from Form_Main.CurChromaList when it has entries,
                    // otherwise from the measured LedCIE model.
                    double curR = (Form_Main.CurChromaList.Count == 0 ? modelR.LedLum : Form_Main.CurChromaList[Nova.Correct.Base.LEDColorType.RED].LedLum);
                    double curG = (Form_Main.CurChromaList.Count == 0 ? modelG.LedLum : Form_Main.CurChromaList[Nova.Correct.Base.LEDColorType.GREEN].LedLum);
                    double curB = (Form_Main.CurChromaList.Count == 0 ? modelB.LedLum : Form_Main.CurChromaList[Nova.Correct.Base.LEDColorType.BLUE].LedLum);
                    // In chroma mode this is an extra absolute cap of 1.5× the current blue
                    // luminance, on top of the X+Y+Z check below.
                    double oldB = curB * 1.5;
                    double bLum = double.Parse(this.textBox_bLum.Text.Trim());
                    double curRY = (Form_Main.CurChromaList.Count == 0 ? modelR.LedCy : Form_Main.CurChromaList[Nova.Correct.Base.LEDColorType.RED].LedCy);
                    double curGY = (Form_Main.CurChromaList.Count == 0 ? modelG.LedCy : Form_Main.CurChromaList[Nova.Correct.Base.LEDColorType.GREEN].LedCy);
                    double curBY = (Form_Main.CurChromaList.Count == 0 ? modelB.LedCy : Form_Main.CurChromaList[Nova.Correct.Base.LEDColorType.BLUE].LedCy);
                    // Each limit is the current X+Y+Z total (Lum/y). The curRN/curGN/curBN values
                    // are the same total computed for the targets.
                    double RMax = curR / curRY;
                    double GMax = curG / curGY;
                    double BMax = curB / curBY;
                    double curRN = double.Parse(this.textBox_rLum.Text.Trim()) / double.Parse(this.textBox_rCy.Text.Trim());
                    double curGN = double.Parse(this.textBox_gLum.Text.Trim()) / double.Parse(this.textBox_gCy.Text.Trim());
                    double curBN = double.Parse(this.textBox_bLum.Text.Trim()) / double.Parse(this.textBox_bCy.Text.Trim());

                    // Luminance-only mode caps each channel at 1.2× its current luminance and
                    // requires at least 1. A current red of 600 allows up to 720, so 721 fails,
                    // and so does 0.5.
                    if (this.radioButton_Lum.Checked)
                    {
                        RMax = curR * 1.2;
                        GMax = curG * 1.2;
                        oldB = curB * 1.2;
                        if (double.Parse(this.textBox_rLum.Text.Trim()) > RMax || double.Parse(this.textBox_rLum.Text.Trim()) < 1)
                        {
                            this.textBox_rLum.BackColor = System.Drawing.Color.LightPink;
                            isValidated = false;
                        }
                        if (double.Parse(this.textBox_gLum.Text.Trim()) > GMax || double.Parse(this.textBox_gLum.Text.Trim()) < 1)
                        {
                            this.textBox_gLum.BackColor = System.Drawing.Color.LightPink;
                            isValidated = false;
                        }
                        if (double.Parse(this.textBox_bLum.Text.Trim()) > oldB || double.Parse(this.textBox_bLum.Text.Trim()) < 1)
                        {
                            this.textBox_bLum.BackColor = System.Drawing.Color.LightPink;
                            isValidated = false;
                        }
                    }
                    else
                    {
                        // Chroma mode compares totals: a current red of 600 at y 0.30 allows 2000.
                        // A target of 570 at 0.29 (≈1965.5) passes; 620 at 0.30 (≈2066.7) fails.
                        if (curRN > RMax || curRN < 1)
                        {
                            this.textBox_rLum.BackColor = System.Drawing.Color.LightPink;
                            isValidated = false;
                        }
                        if (curGN > GMax || curGN < 1)
                        {
                            this.textBox_gLum.BackColor = System.Drawing.Color.LightPink;
                            isValidated = false;
                        }
                        // Blue must pass both the total check and the absolute 1.5× cap.
                        if (curBN > BMax || bLum > oldB || curBN < 1)
                        {
                            this.textBox_bLum.BackColor = System.Drawing.Color.LightPink;
                            isValidated = false;
                        }
                    }

                    // Every failing channel is marked before the single message. The luminance
                    // boxes lose the pink on their next text change.
                    if (!isValidated)
                    {
                        string listMsg = "红色框内的值超出了正常色域范围，请修改！";
                        if (_infoTable != null && _infoTable.Contains("str_strNotInValidZone".ToLower()))
                        {
                            listMsg = (string)_infoTable["str_strNotInValidZone".ToLower()];
                        }
                        CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, listMsg, str_TitleInfo, MessageBoxButtons.OK);
                        return false;
                    }

                    //检测色度坐标是否越界色域
                    if (!this.radioButton_Lum.Checked)
                    {
                        // The six coordinates are passed in the order red x, red y, green x, green
                        // y, blue x, blue y. validDic then reports which colours failed.
                        bool isColorZoneValid;
                        Dictionary<LEDColorType, bool> validDic;
                        ChromaPointLocator.JudgeColorZoneValid(new double[] { double.Parse(this.textBox_rCx.Text), double.Parse(this.textBox_rCy.Text), double.Parse(this.textBox_gCx.Text), double.Parse(this.textBox_gCy.Text), double.Parse(this.textBox_bCx.Text), double.Parse(this.textBox_bCy.Text) }, out isColorZoneValid, out validDic);
                        if (!isColorZoneValid)
                        {
                            if (!validDic[Nova.Correct.Base.LEDColorType.RED])
                            {
                                this.textBox_rCx.BackColor = System.Drawing.Color.LightPink;
                                this.textBox_rCy.BackColor = System.Drawing.Color.LightPink;
                            }
                            if (!validDic[Nova.Correct.Base.LEDColorType.GREEN])
                            {
                                this.textBox_gCx.BackColor = System.Drawing.Color.LightPink;
                                this.textBox_gCy.BackColor = System.Drawing.Color.LightPink;
                            }
                            if (!validDic[Nova.Correct.Base.LEDColorType.BLUE])
                            {
                                this.textBox_bCx.BackColor = System.Drawing.Color.LightPink;
                                this.textBox_bCy.BackColor = System.Drawing.Color.LightPink;
                            }

                            // btn_ok_Click forwards its own sender, so a null sender arrives from
                            // SetNewTarget's btn_ok_Click(null, null) call. That caller gets false
                            // with no message.
                            if (sender == null)//sender == null时为批量修改后的判断：此时进行批量修改
                            {
                                return false;
                            }

                            string listMsg = "红色框内的值超出了正常色域范围，请修改！";
                            if (_infoTable != null && _infoTable.Contains("str_strNotInValidZone".ToLower()))
                            {
                                listMsg = (string)_infoTable["str_strNotInValidZone".ToLower()];
                            }
                            CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, listMsg, str_TitleInfo, MessageBoxButtons.OK);
                            return false;
                        }

                        //目标值校正色度修坐标不能超出色彩测量三角形
                        PointF[] points = new PointF[3];
                        // The triangle uses the measured LedCIE primaries. Target x/y are parsed
                        // as float for the containment test.
                        points[0] = new PointF((float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[Nova.Correct.Base.LEDColorType.RED].LedCx, (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[Nova.Correct.Base.LEDColorType.RED].LedCy);
                        points[1] = new PointF((float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[Nova.Correct.Base.LEDColorType.GREEN].LedCx, (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[Nova.Correct.Base.LEDColorType.GREEN].LedCy);
                        points[2] = new PointF((float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[Nova.Correct.Base.LEDColorType.BLUE].LedCx, (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[Nova.Correct.Base.LEDColorType.BLUE].LedCy);

                        bool isValidate = true;
                        if (!ChromaPointLocator.InTriangle(new PointF(float.Parse(this.textBox_rCx.Text), float.Parse(this.textBox_rCy.Text)), points))
                        {
                            isValidate = false;
                            this.textBox_rCx.BackColor = Color.LightPink;
                            this.textBox_rCy.BackColor = Color.LightPink;
                        }

                        if (!ChromaPointLocator.InTriangle(new PointF(float.Parse(this.textBox_gCx.Text), float.Parse(this.textBox_gCy.Text)), points))
                        {
                            isValidate = false;
                            this.textBox_gCx.BackColor = Color.LightPink;
                            this.textBox_gCy.BackColor = Color.LightPink;
                        }

                        if (!ChromaPointLocator.InTriangle(new PointF(float.Parse(this.textBox_bCx.Text), float.Parse(this.textBox_bCy.Text)), points))
                        {
                            isValidate = false;
                            this.textBox_bCx.BackColor = Color.LightPink;
                            this.textBox_bCy.BackColor = Color.LightPink;
                        }

                        if (!isValidate)
                        {
                            string listMsg = "红色框内的值超出了测量色域，请修改！";
                            if (_infoTable != null && _infoTable.Contains("str_StdNotInMeasZone".ToLower()))
                            {
                                listMsg = (string)_infoTable["str_StdNotInMeasZone".ToLower()];
                            }
                            CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, listMsg, str_TitleInfo, MessageBoxButtons.OK);
                            return false;
                        }
                    }
                }
            }

            // Brackets the apply so LoadFromBidingsObject skips SetTemperature.
            // SetCurPageParasCfg(false) first rewrites the boxes from LedCIEAim, then runs the
            // change check and the database re-check.
            _isSetValue = true;
            SetCurPageParasCfg(false);
            _isSetValue = false;
            return true;
        }

        /// <summary>
        /// 点击色度图按钮触发的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_chroma_Click(object sender, EventArgs e)
        {
            // The diagram is created once and reused. The handler is attached only when a new
            // instance is made, so it is never subscribed twice to the same window.
            if (this._formColorGumat == null || this._formColorGumat.IsDisposed)
            {
                this._formColorGumat = new Form_ColorGamut();
                this._formColorGumat.AddPointToTargetsEvent += new AddPointToTargetsEventHandler(_formColorGumat_AddPointToChromaEvent);
            }
            this._formColorGumat.WindowState = FormWindowState.Normal;
            this._formColorGumat.Activate();
            // In gauge mode with a connected light gun, IsHasMeasureCIE is false; otherwise it is
            // true.
            if (((CabinetParasData)Form_Main.BindingParas.List[0]).UseGaugeOnebyOne && Form_Main.LightgunManager.IsLightGunConnected)//如果是c3010，就只有点测量时才能往添加测量的那个色度点
            {
                _formColorGumat.IsHasMeasureCIE = false;
            }
            else
            {
                _formColorGumat.IsHasMeasureCIE = true;
            }
            //显示的位置在主界面的右上方
            Point location;
            Rectangle tangle;
            Point mainFormLocation = this.ParentForm.DesktopLocation;
            // The window is placed 270 pixels left of the parent's right edge and 20 below its
            // top, then clamped into the working area of the screen holding this control. With a
            // 0–1920 area, a width of 400 and a computed X of 1800, it lands at 1520.
            location = new Point(mainFormLocation.X + this.ParentForm.Width - 270, this.ParentForm.DesktopLocation.Y + 20);
            tangle = System.Windows.Forms.Screen.GetWorkingArea(this);
            //检测不超出边界
            if (location.X < tangle.Left)
            {
                location.X = tangle.Left;
            }
            else if (location.X > tangle.Right - this._formColorGumat.Width)
            {
                location.X = tangle.Right - this._formColorGumat.Width;
            }

            if (location.Y < tangle.Top)
            {
                location.Y = tangle.Top;
            }
            else if (location.Y > tangle.Bottom - this._formColorGumat.Height)
            {
                location.Y = tangle.Bottom - this._formColorGumat.Height;
            }
            this._formColorGumat.DesktopLocation = location;
            this._formColorGumat.Show();
        }

        /// <summary>
        /// 当用户选择调节方式为亮度调节时切换校正目标设置页面禁用状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButton_Chroma_CheckedChanged(object sender, EventArgs e)
        {
            // Only radioButton_Chroma is wired to this handler. It fires both when that radio is
            // checked and when switching to radioButton_Lum unchecks it. A non-RadioButton sender
            // and changes made during loading are ignored.
            if (!(sender is RadioButton))
            {
                return;
            }
            if (this._isLoadConfig == true)
            {
                return;
            }

            MonoChroma baseValue;
            if (this.radioButton_Chroma.Checked)
            {
                // Applies a fresh target right away. The stored sacrifice levels are read as
                // arguments before SetNewTarget resets all three to Low.
                SetNewTarget(((CabinetParasData)Form_Main.BindingParas.List[0]).ChromaSacrificeTypeDic[Nova.Correct.Base.LEDColorType.RED],
                    ((CabinetParasData)Form_Main.BindingParas.List[0]).ChromaSacrificeTypeDic[Nova.Correct.Base.LEDColorType.GREEN],
                    ((CabinetParasData)Form_Main.BindingParas.List[0]).ChromaSacrificeTypeDic[Nova.Correct.Base.LEDColorType.BLUE]);

                // _curChromaTargets is filled only by the luminance branch below. Before any
                // switch to luminance mode it is empty and this loop does nothing. The index is
                // cast directly to LEDColorType.
                for (int i = 0; i < this._curChromaTargets.Count; i++)
                {
                    baseValue = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[(Nova.Correct.Base.LEDColorType)i];
                    // Each saved target point goes through the diagram handler, which writes the
                    // boxes and recomputes the sacrifice.
                    _formColorGumat_AddPointToChromaEvent(baseValue.LedColor, baseValue.LedCx, baseValue.LedCy);
                }

                this.btn_chroma.Enabled = true;
                ((CabinetParasData)Form_Main.BindingParas.List[0]).IsChromaMode = true;
                btn_chroma.BackgroundImage = global::BriraRia.Cabinet.Properties.Resources.ChromaticDiagram;
            }
            else
            {
                // Snapshots copies of the current targets, then writes the measured x/y into the
                // boxes, so luminance mode targets use the measured chromaticities. A White entry
                // reaching the diagram handler is only logged.
                _curChromaTargets.Clear();
                MonoChroma baseTargetValue;
                for (int i = 0; i < ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE.Count; i++)
                {
                    baseValue = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[(Nova.Correct.Base.LEDColorType)i];
                    baseTargetValue = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[(Nova.Correct.Base.LEDColorType)i];
                    _curChromaTargets.Add((Nova.Correct.Base.LEDColorType)i, new MonoChroma(baseTargetValue.LedColor, baseTargetValue.LedLum, baseTargetValue.LedCx, baseTargetValue.LedCy));
                    _formColorGumat_AddPointToChromaEvent(baseValue.LedColor, baseValue.LedCx, baseValue.LedCy);
                }
                this.btn_chroma.Enabled = false;
                ((CabinetParasData)Form_Main.BindingParas.List[0]).IsChromaMode = false;
                btn_chroma.BackgroundImage = global::BriraRia.Cabinet.Properties.Resources.ChromaticDiagram_gray;
            }

            // Refreshes the labels for the new mode. The checkbox handler then reapplies the
            // temperature layout with the new chroma flag.
            this.CalCulateAttenuationRatio(Nova.Correct.Base.LEDColorType.RED);
            this.CalCulateAttenuationRatio(Nova.Correct.Base.LEDColorType.GREEN);
            this.CalCulateAttenuationRatio(Nova.Correct.Base.LEDColorType.BLUE);
            checkBox_EnableColorTemperature_Click(sender, e);
        }

        /// <summary>
        /// Allows backspace (8), digits and one decimal point, and blocks every other key, so minus
        /// signs and letters cannot be typed. With "0.69" already present, a second '.' is dropped.
        /// </summary>
        private void TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            if (e.KeyChar == 8)
            {
                e.Handled = false;
            }
            else if (textBox.Text.Contains(".") && e.KeyChar == '.')
            {
                e.Handled = true;
            }
            else if (e.KeyChar != 8 && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// The x/y clamp ranges are: red x 0.38–0.74, red y 0.12–0.51, green x 0.001–0.48, green y
        /// 0.33–1, blue x GCySacrificeScale–0.42, blue y 0.001–0.33.
        /// </summary>
        private void textBox_rCx_Validating(object sender, CancelEventArgs e)
        {
            textBoxValidating((TextBox)sender, e, 0.74, 0.38);
        }

        private void textBox_rCy_Validating(object sender, CancelEventArgs e)
        {
            textBoxValidating((TextBox)sender, e, 0.51, 0.12);
        }

        private void textBox_gCx_Validating(object sender, CancelEventArgs e)
        {
            textBoxValidating((TextBox)sender, e, 0.48, 0.001);
        }

        private void textBox_gCy_Validating(object sender, CancelEventArgs e)
        {
            textBoxValidating((TextBox)sender, e, 1, 0.33);
        }

        private void textBox_bCx_Validating(object sender, CancelEventArgs e)
        {
            textBoxValidating((TextBox)sender, e, 0.42, GCySacrificeScale);
        }

        private void textBox_bCy_Validating(object sender, CancelEventArgs e)
        {
            textBoxValidating((TextBox)sender, e, 0.33, 0.001);
        }

        /// <summary>
        /// Empty text shows a message and returns false, leaving the text as it is. Otherwise the
        /// value is clamped and written with four decimals: red x 0.80 becomes 0.7400 and 0.2
        /// becomes 0.3800. e is never read or set, so focus is not held and callers may pass null.
        /// </summary>
        private bool textBoxValidating(TextBox textBox, CancelEventArgs e, double max, double min)
        {
            string listMsg;
            if (string.IsNullOrEmpty(textBox.Text.Trim()))
            {
                listMsg = "值不能为空！";
                if (_infoTable != null && _infoTable.Contains("str_NotEmpty".ToLower()))
                {
                    listMsg = (string)_infoTable["str_NotEmpty".ToLower()];
                }
                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, listMsg, str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Error);
                return false;
            }

            // Text that is not a number throws here. The empty-text check above only catches blank
            // input.
            double d = double.Parse(textBox.Text);

            if (d < min)
            {
                d = min;
            }
            else if (d > max)
            {
                d = max;
            }

            textBox.Text = d.ToString("0.0000");
            return true;
        }

        /// <summary>
        /// 鼠标离开当前编辑框更改其对应修改后的值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_CxCy_Validated(object sender, EventArgs e)
        {
            // Runs after any RGB x/y edit and after the white boxes validate. A null sender, as
            // from SetNewTarget, skips the recomputation and colour steps and only redraws the
            // diagram and refreshes the three ratios.
            TextBox handleSender;
            if (sender != null)
            {
                handleSender = sender as System.Windows.Forms.TextBox;
                // With an imported gamut, an unchanged white value (non-zero cache) returns before
                // anything is recomputed. A changed one updates its cache and, for x or y, the
                // temperature.
                if (_colorGamut != null)
                {
                    if (handleSender.Name == "textBox_wCx")
                    {
                        if (_dWCx != 0 && double.Parse(handleSender.Text.Trim()) == _dWCx) return;
                        _dWCx = double.Parse(handleSender.Text.Trim());
                        SetTemperature();
                    }
                    if (handleSender.Name == "textBox_wCy")
                    {
                        if (_dWCy != 0 && double.Parse(handleSender.Text.Trim()) == _dWCy) return;
                        _dWCy = double.Parse(handleSender.Text.Trim());
                        SetTemperature();
                    }
                    if (handleSender.Name == "textBox_wLum")
                    {
                        if (_dWlum != 0 && double.Parse(handleSender.Text.Trim()) == _dWlum) return;
                        _dWlum = double.Parse(handleSender.Text.Trim());
                        textBox_wLum.Text = _dWlum.ToString();
                    }

                }

                // Temperature off means RGB drives white. Temperature on means white drives RGB,
                // which ReComputeRGBLum also fits to an imported gamut.
                if (!checkBox_EnableColorTemperature.Checked)
                {
                    ReComputeWhite();
                }
                else
                {
                    ReComputeRGBLum();
                }
                _dWlum = double.Parse(handleSender.Text.Trim());
                CalculeteWhiteLumAttenuation();

                // With an imported gamut, the block above has already stored this value. For a
                // white x or y box this check therefore returns here, and the colour and ratio
                // steps below are skipped.
                if (handleSender.Name == "textBox_wCx")
                {
                    if (_dWCx != 0 && double.Parse(handleSender.Text.Trim()) == _dWCx) return;
                    _dWCx = double.Parse(handleSender.Text.Trim());
                    SetTemperature();
                }
                if (handleSender.Name == "textBox_wCy")
                {
                    if (_dWCy != 0 && double.Parse(handleSender.Text.Trim()) == _dWCy) return;
                    _dWCy = double.Parse(handleSender.Text.Trim());
                    SetTemperature();
                }
            }
            // A null sender casts to null and matches no branch. An RGB x/y box in chroma mode
            // gets its white background back, which clears any LightPink mark.
            TextBox txb = (TextBox)sender;
            if (txb == this.textBox_rCx || txb == this.textBox_rCy)
            {
                if (this.radioButton_Chroma.Checked)
                {
                    this.textBox_rCx.BackColor = SystemColors.Window;
                    this.textBox_rCy.BackColor = SystemColors.Window;
                }
                this.CalCulateAttenuationRatio(Nova.Correct.Base.LEDColorType.RED);
            }
            else if (txb == this.textBox_gCx || txb == this.textBox_gCy)
            {
                if (this.radioButton_Chroma.Checked)
                {
                    this.textBox_gCx.BackColor = SystemColors.Window;
                    this.textBox_gCy.BackColor = SystemColors.Window;
                }
                this.CalCulateAttenuationRatio(Nova.Correct.Base.LEDColorType.GREEN);
            }
            else if (txb == this.textBox_bCx || txb == this.textBox_bCy)
            {
                if (this.radioButton_Chroma.Checked)
                {
                    this.textBox_bCx.BackColor = SystemColors.Window;
                    this.textBox_bCy.BackColor = SystemColors.Window;
                }
                this.CalCulateAttenuationRatio(Nova.Correct.Base.LEDColorType.BLUE);
            }

            //色图已经打开则显示当前控件值修改后的点的变化
            if (this._formColorGumat != null && this._formColorGumat.Visible)
            {
                this._formColorGumat.WindowState = FormWindowState.Normal;
                this._formColorGumat.UpdateColorBmpToPicBox();
            }

            // All three ratios are refreshed because a white or RGB change can move every
            // channel's luminance.
            this.CalCulateAttenuationRatio(Nova.Correct.Base.LEDColorType.RED);
            this.CalCulateAttenuationRatio(Nova.Correct.Base.LEDColorType.GREEN);
            this.CalCulateAttenuationRatio(Nova.Correct.Base.LEDColorType.BLUE);
        }

        /// <summary>
        /// Shows the channel's attenuation against its measured value, floored at 0 and rounded to
        /// a whole percent. In chroma mode the X+Y+Z totals are compared: measured 600 at y 0.30
        /// with a target of 540 at 0.30 gives 10%, and 540 at 0.27 gives 0%. Luminance mode uses
        /// 100 − 100·target/measured.
        /// </summary>
        private void CalCulateAttenuationRatio(Nova.Correct.Base.LEDColorType LEDColor)
        {
            bool isChroma = this.radioButton_Chroma.Checked;
            double attenuationValue = 0;
            MonoChroma curChroma = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[LEDColor];
            double curLum = 0, curCxOrCy = 0;

            switch (LEDColor)
            {
                case Nova.Correct.Base.LEDColorType.RED:
                    curLum = double.Parse(textBox_rLum.Text);
                    if (isChroma)
                    {
                        curCxOrCy = double.Parse(textBox_rCy.Text);
                        attenuationValue = 100 - ((curLum / curChroma.LedLum) * (curChroma.LedCy / curCxOrCy) * 100);
                        this.label_strRedAttenuation.Text = ((attenuationValue < 0 ? 0 : attenuationValue).ToString("0")) + "%";
                    }
                    else
                    {
                        attenuationValue = 100 - ((curLum / curChroma.LedLum) * 100);
                        this.label_strRedAttenuation.Text = ((attenuationValue < 0 ? 0 : attenuationValue).ToString("0")) + "%";
                    }
                    break;

                case Nova.Correct.Base.LEDColorType.GREEN:
                    curLum = double.Parse(textBox_gLum.Text);
                    if (isChroma)
                    {
                        curCxOrCy = double.Parse(textBox_gCy.Text);
                        attenuationValue = 100 - ((curLum / curChroma.LedLum) * (curChroma.LedCy / curCxOrCy) * 100);
                        this.label_strGreenAttenuation.Text = ((attenuationValue < 0 ? 0 : attenuationValue).ToString("0")) + "%";
                    }
                    else
                    {
                        attenuationValue = 100 - ((curLum / curChroma.LedLum) * 100);
                        this.label_strGreenAttenuation.Text = ((attenuationValue < 0 ? 0 : attenuationValue).ToString("0")) + "%";
                    }
                    break;

                case Nova.Correct.Base.LEDColorType.BLUE:
                    curLum = double.Parse(textBox_bLum.Text);
                    if (isChroma)
                    {
                        curCxOrCy = double.Parse(textBox_bCy.Text);
                        attenuationValue = 100 - ((curLum / curChroma.LedLum) * (curChroma.LedCy / curCxOrCy) * 100);
                        this.label_strBlueAttenuation.Text = ((attenuationValue < 0 ? 0 : attenuationValue).ToString("0")) + "%";
                    }
                    else
                    {
                        attenuationValue = 100 - ((curLum / curChroma.LedLum) * 100);
                        this.label_strBlueAttenuation.Text = ((attenuationValue < 0 ? 0 : attenuationValue).ToString("0")) + "%";
                    }
                    break;

                case Nova.Correct.Base.LEDColorType.White:
                    break;

                default:
                    break;
            }
            // White luminance is always reset to R+G+B here, which also fires
            // textBox_wLum_TextChanged and the binding update.
            this.textBox_wLum.Text =
                (double.Parse(this.textBox_rLum.Text) + double.Parse(this.textBox_gLum.Text) +
                double.Parse(this.textBox_bLum.Text)).ToString("0.000");

            CalculeteWhiteLumAttenuation();
        }

        /// <summary>
        /// 鼠标离开当前编辑框更改其对应修改后的值并计算出白色对应的值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_Lum_Validated(object sender, EventArgs e)
        {
            // Wired to the three luminance boxes. Any other sender leaves ledType as White, which
            // recomputes white but updates no channel label.
            Nova.Correct.Base.LEDColorType ledType = Nova.Correct.Base.LEDColorType.White;
            TextBox curTextBox = (TextBox)sender;
            if (curTextBox == this.textBox_rLum)
            {
                ledType = Nova.Correct.Base.LEDColorType.RED;
            }
            else if (curTextBox == this.textBox_gLum)
            {
                ledType = Nova.Correct.Base.LEDColorType.GREEN;
            }
            else if (curTextBox == this.textBox_bLum)
            {
                ledType = Nova.Correct.Base.LEDColorType.BLUE;
            }
            ReComputeWhite();
            this.CalCulateAttenuationRatio(ledType);
            // Pushes the label's whole-percent value into the tool. int.Parse reads the text
            // before '%', which the rounded labels written by CalCulateAttenuationRatio satisfy.
            if (this._frmAuxiliaryAdjust != null)
            {
                if (this._isSetAutoValue)
                {
                    return;
                }

                switch (ledType)
                {
                    case Nova.Correct.Base.LEDColorType.RED:
                        this._frmAuxiliaryAdjust.RedLumAttenuation = int.Parse(this.label_strRedAttenuation.Text.Remove(this.label_strRedAttenuation.Text.LastIndexOf('%')));
                        break;

                    case Nova.Correct.Base.LEDColorType.GREEN:
                        this._frmAuxiliaryAdjust.GreenLumAttenuation = int.Parse(this.label_strGreenAttenuation.Text.Remove(this.label_strGreenAttenuation.Text.LastIndexOf('%')));
                        break;

                    case Nova.Correct.Base.LEDColorType.BLUE:
                        this._frmAuxiliaryAdjust.BlueLumAttenuation = int.Parse(this.label_strBlueAttenuation.Text.Remove(this.label_strBlueAttenuation.Text.LastIndexOf('%')));
                        break;

                    case Nova.Correct.Base.LEDColorType.White:
                        break;

                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// 打开调节工具
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_adjust_Click(object sender, EventArgs e)
        {
            // A new tool is made on every click, starting from the current label percentages.
            // ShowDialog blocks, so the Activate and WindowState lines after it run only once the
            // dialog has closed.
            this._frmAuxiliaryAdjust = new Form_LumAdjust();
            this._frmAuxiliaryAdjust.RedLumAttenuation = int.Parse(this.label_strRedAttenuation.Text.Remove(this.label_strRedAttenuation.Text.LastIndexOf('%')));
            this._frmAuxiliaryAdjust.GreenLumAttenuation = int.Parse(this.label_strGreenAttenuation.Text.Remove(this.label_strGreenAttenuation.Text.LastIndexOf('%')));
            this._frmAuxiliaryAdjust.BlueLumAttenuation = int.Parse(this.label_strBlueAttenuation.Text.Remove(this.label_strBlueAttenuation.Text.LastIndexOf('%')));

            //亮度校正
            this._frmAuxiliaryAdjust.IsLumCorrect = this.radioButton_Lum.Checked;
            this._frmAuxiliaryAdjust.IsEnableColorTemperature = checkBox_EnableColorTemperature.Checked;
            this._frmAuxiliaryAdjust.LumAttenuationEvent += new LumAttenuationEventHandler(_frmAuxiliaryAdjust_LumAttenuationEvent);
            this._frmAuxiliaryAdjust.ChromaSacrificeEvent += new ChromaSacrificeEventHandler(_frmAuxiliaryAdjust_ChromaSacrificeEvent);
            //计算窗口的位置
            int x, y;
            // Same placement rule as the diagram window, except 100 pixels below the parent's top
            // and based on Location, not DesktopLocation.
            Point location = this.ParentForm.Location;
            x = location.X + this.ParentForm.Width - 270;
            y = this.ParentForm.Location.Y + 100;
            Point point = new Point(x, y);
            Rectangle rct = System.Windows.Forms.Screen.GetWorkingArea(this);
            //检测不超出边界
            if (point.X < rct.Left)
            {
                point.X = rct.Left;
            }
            else if (point.X > rct.Right - this._frmAuxiliaryAdjust.Width)
            {
                point.X = rct.Right - this._frmAuxiliaryAdjust.Width;
            }

            if (point.Y < rct.Top)
            {
                point.Y = rct.Top;
            }
            else if (point.Y > rct.Bottom - this._frmAuxiliaryAdjust.Height)
            {
                point.Y = rct.Bottom - this._frmAuxiliaryAdjust.Height;
            }
            this._frmAuxiliaryAdjust.DesktopLocation = point;
            this._frmAuxiliaryAdjust.ShowDialog();
            this._frmAuxiliaryAdjust.Activate();
            this._frmAuxiliaryAdjust.WindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// 备份校正目标值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_saveTargets_Click(object sender, EventArgs e)
        {
            // The folder is created on demand so the first save works on a fresh install.
            bool b = Directory.Exists(Dir);
            if (!b)
            {
                Directory.CreateDirectory(Dir);
            }

            Form_FileName frmFileName = new Form_FileName();
            string listMsg = "请输入目标色域备份文件名称：";
            if (_infoTable != null && _infoTable.Contains("str_PleaseInputTargetBackUpName".ToLower()))
            {
                listMsg = (string)_infoTable["str_PleaseInputTargetBackUpName".ToLower()];
            }
            frmFileName.LabelInfo = listMsg;
            // The default name is year-month-day followed by TargetsBackUp, with no zero padding
            // for month and day.
            frmFileName.BackUpFileName = DateTime.Now.Year.ToString() + "-" + DateTime.Now.Month.ToString() + "-" + DateTime.Now.Day.ToString() + "-" + "TargetsBackUp";
            DialogResult dr = frmFileName.ShowDialog(this);
            if (dr == DialogResult.OK)
            {
                // .xml is always appended, so the name typed must not include an extension.
                string path = this.Dir + "\\" + frmFileName.BackUpFileName + ".xml";
                if (File.Exists(path))
                {
                    listMsg = "文件已存在，是否覆盖？";
                    if (_infoTable != null && _infoTable.Contains("str_IfCoverExistedFile".ToLower()))
                    {
                        listMsg = (string)_infoTable["str_IfCoverExistedFile".ToLower()];
                    }
                    // Declining to overwrite reopens the name dialog by calling this handler
                    // again. Each refusal adds one nested call.
                    dr = CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, listMsg, str_TitleInfo, MessageBoxButtons.YesNo, MessageBoxIconType.Question);
                    if (dr == DialogResult.No)
                    {
                        this.btn_saveTargets_Click(null, null);
                        return;
                    }
                }
                b = this.SaveTargetsInfo(path);
                if (b)
                {
                    listMsg = "备份成功！";
                    if (_infoTable != null && _infoTable.Contains("str_BackUpSucceed".ToLower()))
                    {
                        listMsg = (string)_infoTable["str_BackUpSucceed".ToLower()];
                    }
                    CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, listMsg, str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Error);
                    //刷新备份窗体
                    this.RefreshTargetsBackUps(path);
                }
                else
                {
                    listMsg = "备份失败！";
                    if (_infoTable != null && _infoTable.Contains("str_BackUpFailed".ToLower()))
                    {
                        listMsg = (string)_infoTable["str_BackUpFailed".ToLower()];
                    }
                    CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, listMsg, str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
            }
        }

        /// <summary>
        /// 载入备份
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_loadTargets_Click(object sender, EventArgs e)
        {
            // Shows a message when nothing is selectable. Otherwise it reads the chosen file and
            // copies its twelve values into the bound targets. Exceptions, including a colour
            // missing from the file, are only logged.
            try
            {
                string path = "";
                string listMsg;
                if (this.comboBox_targetsFileName.SelectedIndex == -1 || Directory.GetFiles(Dir).Length == 0 || this.comboBox_targetsFileName.SelectedItem == null)
                {
                    listMsg = "对不起不存在校正目标文件！";
                    if (_infoTable != null && _infoTable.Contains("str_NotConfigXml".ToLower()))
                    {
                        listMsg = (string)_infoTable["str_NotConfigXml".ToLower()];
                    }
                    CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, listMsg, str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
                else
                {
                    path = Dir + "\\" + this.comboBox_targetsFileName.SelectedItem.ToString();
                    SerializableDictionary<Nova.Correct.Base.LEDColorType, MonoChroma> chromaTarget;
                    bool isLoadSucceed = this.LoadTargetsInfo(path, out chromaTarget);
                    if (isLoadSucceed)
                    {
                        CabinetParasData info = ((CabinetParasData)Form_Main.BindingParas.List[0]);
                        // Values are copied field by field into the existing LedCIEAim objects.
                        // The constructor's bindings hold those objects, so replacing the
                        // dictionary entries would leave the boxes bound to stale ones.
                        info.LedCIEAim[Nova.Correct.Base.LEDColorType.RED].LedLum = chromaTarget[Nova.Correct.Base.LEDColorType.RED].LedLum;
                        info.LedCIEAim[Nova.Correct.Base.LEDColorType.RED].LedCx = chromaTarget[Nova.Correct.Base.LEDColorType.RED].LedCx;
                        info.LedCIEAim[Nova.Correct.Base.LEDColorType.RED].LedCy = chromaTarget[Nova.Correct.Base.LEDColorType.RED].LedCy;
                        info.LedCIEAim[Nova.Correct.Base.LEDColorType.GREEN].LedLum = chromaTarget[Nova.Correct.Base.LEDColorType.GREEN].LedLum;
                        info.LedCIEAim[Nova.Correct.Base.LEDColorType.GREEN].LedCx = chromaTarget[Nova.Correct.Base.LEDColorType.GREEN].LedCx;
                        info.LedCIEAim[Nova.Correct.Base.LEDColorType.GREEN].LedCy = chromaTarget[Nova.Correct.Base.LEDColorType.GREEN].LedCy;
                        info.LedCIEAim[Nova.Correct.Base.LEDColorType.BLUE].LedLum = chromaTarget[Nova.Correct.Base.LEDColorType.BLUE].LedLum;
                        info.LedCIEAim[Nova.Correct.Base.LEDColorType.BLUE].LedCx = chromaTarget[Nova.Correct.Base.LEDColorType.BLUE].LedCx;
                        info.LedCIEAim[Nova.Correct.Base.LEDColorType.BLUE].LedCy = chromaTarget[Nova.Correct.Base.LEDColorType.BLUE].LedCy;
                        info.LedCIEAim[Nova.Correct.Base.LEDColorType.White].LedLum = chromaTarget[Nova.Correct.Base.LEDColorType.White].LedLum;
                        info.LedCIEAim[Nova.Correct.Base.LEDColorType.White].LedCx = chromaTarget[Nova.Correct.Base.LEDColorType.White].LedCx;
                        info.LedCIEAim[Nova.Correct.Base.LEDColorType.White].LedCy = chromaTarget[Nova.Correct.Base.LEDColorType.White].LedCy;

                        // Only the boxes are refreshed. The Tags are not, so IsTabParasChanged
                        // reports the load as a change until the page is applied.
                        this.LoadFromBidingsObject(true);
                        listMsg = "导入成功！";
                        if (_infoTable != null && _infoTable.Contains("str_ImportSucceed".ToLower()))
                        {
                            listMsg = (string)_infoTable["str_ImportSucceed".ToLower()];
                        }
                        CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, listMsg, str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Error);
                    }
                    else
                    {
                        listMsg = "导入失败！";
                        if (_infoTable != null && _infoTable.Contains("str_ImportFailed".ToLower()))
                        {
                            listMsg = (string)_infoTable["str_ImportFailed".ToLower()];
                        }
                        CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, listMsg, str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Error);
                    }
                }
            }
            catch (Exception se)
            {
                ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:" + "Tab_CorrectTargets" + "--btn_importTargets_Click--ERROR!" + se.ToString());
            }
        }

        /// <summary>
        /// The save button follows its radio. The load controls are handled by the other radio's
        /// handler.
        /// </summary>
        private void radioButton_saveTargetsToFile_CheckedChanged(object sender, EventArgs e)
        {
            this.btn_saveTargets.Enabled = this.radioButton_saveTargetsToFile.Checked;
        }

        /// <summary>
        /// Enables the list and load button with their radio and relists the folder, selecting the
        /// first file.
        /// </summary>
        private void radioButton_loadTargetsFile_CheckedChanged(object sender, EventArgs e)
        {
            this.btn_loadTargets.Enabled = this.radioButton_loadTargetsFile.Checked;
            this.comboBox_targetsFileName.Enabled = this.radioButton_loadTargetsFile.Checked;
            this.RefreshTargetsBackUps("");
        }

        /// <summary>
        /// 清空文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItem_clearTargetsFiles_Click(object sender, EventArgs e)
        {
            // After confirmation, every file directly inside the folder is deleted and the list is
            // refreshed.
            string listMsg = "\r\n确定要清除该目录下的所有文件吗？";
            if (_infoTable != null && _infoTable.Contains("str_SureToDelete".ToLower()))
            {
                listMsg = (string)_infoTable["str_SureToDelete".ToLower()];
            }
            string listMsg1 = "文件目录:\r\n";
            if (_infoTable != null && _infoTable.Contains("str_FileDir".ToLower()))
            {
                listMsg1 = (string)_infoTable["str_FileDir".ToLower()];
            }

            DialogResult dr = CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, listMsg1 + Dir + listMsg, str_TitleInfo, MessageBoxButtons.YesNo, MessageBoxIconType.Question);
            if (dr == DialogResult.No)
            {
                return;
            }

            if (Directory.Exists(Dir) && Directory.GetFiles(Dir).Length > 0)
            {
                string[] files = Directory.GetFiles(Dir);
                for (int i = 0; i < files.Length; i++)
                {
                    File.Delete(files[i]);
                }
                this.RefreshTargetsBackUps("");
            }
        }

        /// <summary>
        /// Shared by the three luminance boxes. The first text change after a failed apply removes
        /// the LightPink mark, setting Color.White rather than SystemColors.Window.
        /// </summary>
        private void textBox_rLum_TextChanged(object sender, EventArgs e)
        {
            if (((TextBox)sender).BackColor == Color.LightPink)
                ((TextBox)sender).BackColor = Color.White;
        }

        private void textBox_rLum_Validating(object sender, CancelEventArgs e)
        {
            CheckTextEmpty(sender as TextBox, e);
        }

        private void textBox_gLum_Validating(object sender, CancelEventArgs e)
        {
            CheckTextEmpty(sender as TextBox, e);
        }

        private void textBox_bLum_Validating(object sender, CancelEventArgs e)
        {
            CheckTextEmpty(sender as TextBox, e);
        }

        /// <summary>
        /// Runs when the page is shown and when it is hidden. It clamps the x/y boxes, reruns the
        /// luminance logic for each channel, reformats the luminances and refreshes the white
        /// label.
        /// </summary>
        private void Tab_Targets_VisibleChanged(object sender, EventArgs e)
        {
            textBoxValidating(textBox_rCx,null,0.74, 0.38);
            textBoxValidating(textBox_rCy,null,0.51, 0.12);
            // Here the lower bound for green x and blue y is 0, where the Validating handlers use
            // 0.001.
            textBoxValidating(textBox_gCx,null,0.48, 0);
            textBoxValidating(textBox_gCy,null,1, 0.33);
            textBoxValidating(textBox_bCx, null, 0.42, GCySacrificeScale);
            textBoxValidating(textBox_bCy, null, 0.33, 0);
            textBox_Lum_Validated(textBox_rLum, null);
            textBox_Lum_Validated(textBox_gLum, null);
            textBox_Lum_Validated(textBox_bLum, null);
            textBox_rLum.Text = double.Parse(textBox_rLum.Text).ToString("0.000");
            textBox_gLum.Text = double.Parse(textBox_gLum.Text).ToString("0.000");
            textBox_bLum.Text = double.Parse(textBox_bLum.Text).ToString("0.000");
            CalculeteWhiteLumAttenuation();
            // With an open database, the page is disabled once Form_Main.GetCabinetCount() reaches
            // 10. Gauge mode with a connected light gun also disables the tool button.
            if (this.Visible)
            {
                if (Form_Main.DBOperation.DBConnectionState == ConnectionState.Open)
                {
                    if (Form_Main.GetCabinetCount() >= 10)
                    {
                        this.Enabled = false;
                    }
                    else
                    {
                        this.Enabled = true;
                    }
                }
                if (((CabinetParasData)Form_Main.BindingParas.List[0]).UseGaugeOnebyOne && Form_Main.LightgunManager.IsLightGunConnected)//如果是C3010光度计模式屏蔽生成色域工具按钮
                {
                    crystalButton_tool.Enabled = false;
                }
                else
                {
                    crystalButton_tool.Enabled = true;
                }
            }
        }
        #endregion User Interface Event Handler

        #region Auto Set Color Temperature

        /// <summary>
        /// Sets targets from the base primaries reported by CorrectManager, scaled by a luminance
        /// ratio. It writes the boxes, the white caches and all twelve LedCIEAim values directly,
        /// without updating the Tags.
        /// </summary>
        public void SetNewTarget(double dLumRatio)
        {
            CIEValue baseR = new CIEValue();
            CIEValue baseG = new CIEValue();
            CIEValue baseB = new CIEValue();
            Form_Main.CorrectManager.GetBaseLedCIE(ref baseR, ref baseG, ref baseB);

            CommonMethod cm = new CommonMethod();
            double wLum = 0, wCx = 0, wCy = 0;
            // XYZ·y restores each base primary's luminance; for example, XYZ 3000 at y 0.30 gives
            // 900. The call returns the base white luminance and x/y through ref parameters.
            cm.RGBCxCyToWhiteCxCy(
                baseR.XYZ * baseR.y, baseR.x, baseR.y,
                baseG.XYZ * baseG.y, baseG.x, baseG.y,
                baseB.XYZ * baseB.y, baseB.x, baseB.y,
                ref wLum, ref wCx, ref wCy);

            // A ratio of -1 becomes 1 minus the box-to-base quotient. A base white of 3000 and a
            // white box of 2400 give 0.2. Callers in this class pass 1 − attenuation instead.
            if (dLumRatio == -1)//-1表示取在一开始启用色温出取得的比值
            {
                dLumRatio = 1 - (double.Parse(textBox_wLum.Text.Trim()) / wLum);
            }
            wLum = wLum * dLumRatio;
            double rLumNew = 0;
            double gLumNew = 0;
            double bLumNew = 0;
            // Luminance mode resets the RGB x/y boxes to the base chromaticities, unformatted,
            // before splitting white.
            if (this.radioButton_Lum.Checked)
            {
                this.textBox_rCx.Text = baseR.x.ToString();
                this.textBox_rCy.Text = baseR.y.ToString();
                this.textBox_gCx.Text = baseG.x.ToString();
                this.textBox_gCy.Text = baseG.y.ToString();
                this.textBox_bCx.Text = baseB.x.ToString();
                this.textBox_bCy.Text = baseB.y.ToString();
            }

            // White x/y stay at the base mix. Only its luminance is scaled before it is split over
            // the box chromaticities.
            cm.RGBCxCyFromWhiteCxCy(out rLumNew, double.Parse(this.textBox_rCx.Text.Trim()), double.Parse(this.textBox_rCy.Text.Trim()),
                out gLumNew, double.Parse(this.textBox_gCx.Text.Trim()), double.Parse(this.textBox_gCy.Text.Trim()), out bLumNew, double.Parse(this.textBox_bCx.Text.Trim()), double.Parse(this.textBox_bCy.Text.Trim()),
                wLum, wCx, wCy);

            // A non-positive split value becomes 1 so later divisions and the minimum checks keep
            // a positive luminance.
            if (rLumNew <= 0)
            {
                rLumNew = 1;
            }
            if (gLumNew <= 0)
            {
                gLumNew = 1;
            }
            if (bLumNew <= 0)
            {
                bLumNew = 1;
            }

            this.textBox_wLum.Text = wLum.ToString("0.000");
            this.textBox_wCx.Text = wCx.ToString("0.0000");
            this.textBox_wCy.Text = wCy.ToString("0.0000");
            _dWCx = double.Parse(textBox_wCx.Text);
            _dWCy = double.Parse(textBox_wCy.Text);
            _dWlum = double.Parse(textBox_wLum.Text);
            this.textBox_rLum.Text = rLumNew.ToString("0.000");
            this.textBox_gLum.Text = gLumNew.ToString("0.000");
            this.textBox_bLum.Text = bLumNew.ToString("0.000");
            // The white luminance is replaced by the sum of the three rounded channel values. The
            // twelve values below are then copied into LedCIEAim, so the targets change without an
            // apply step.
            this.textBox_wLum.Text = (double.Parse(textBox_rLum.Text) + double.Parse(textBox_gLum.Text) + double.Parse(textBox_bLum.Text)).ToString("0.000");

            ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[Nova.Correct.Base.LEDColorType.RED].LedLum = double.Parse(this.textBox_rLum.Text.Trim());
            ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[Nova.Correct.Base.LEDColorType.RED].LedCx = double.Parse(this.textBox_rCx.Text.Trim());
            ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[Nova.Correct.Base.LEDColorType.RED].LedCy = double.Parse(this.textBox_rCy.Text.Trim());

            ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[Nova.Correct.Base.LEDColorType.GREEN].LedLum = double.Parse(this.textBox_gLum.Text.Trim());
            ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[Nova.Correct.Base.LEDColorType.GREEN].LedCx = double.Parse(this.textBox_gCx.Text.Trim());
            ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[Nova.Correct.Base.LEDColorType.GREEN].LedCy = double.Parse(this.textBox_gCy.Text.Trim());

            ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[Nova.Correct.Base.LEDColorType.BLUE].LedLum = double.Parse(this.textBox_bLum.Text.Trim());
            ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[Nova.Correct.Base.LEDColorType.BLUE].LedCx = double.Parse(this.textBox_bCx.Text.Trim());
            ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[Nova.Correct.Base.LEDColorType.BLUE].LedCy = double.Parse(this.textBox_bCy.Text.Trim());

            ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[Nova.Correct.Base.LEDColorType.White].LedLum = double.Parse(this.textBox_wLum.Text.Trim());
            ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[Nova.Correct.Base.LEDColorType.White].LedCx = double.Parse(this.textBox_wCx.Text.Trim());
            ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[Nova.Correct.Base.LEDColorType.White].LedCy = double.Parse(this.textBox_wCy.Text.Trim());
        }

        /// <summary>
        /// Rebuilds all targets at 90% of the base luminance, moves x/y by the given sacrifice
        /// levels in chroma mode, then applies the page and runs the apply checks.
        /// </summary>
        public void SetNewTarget(ChromaSacrificeType redSacrifice, ChromaSacrificeType greenSacrifice, ChromaSacrificeType blueSacrifice)
        {
            // Set so the mode radio handler ignores changes made here. SetCurPageParasCfg near the
            // end sets it to false, and the last line clears it again.
            _isLoadConfig = true;

            // A 0.9 factor is a 10% luminance attenuation; it is also passed to the tool handler
            // below as 1 − baseLum.
            double baseLum = 0.9;

            ((CabinetParasData)Form_Main.BindingParas.List[0]).ChromaSacrificeTypeDic[Nova.Correct.Base.LEDColorType.RED] = ChromaSacrificeType.Low;
            ((CabinetParasData)Form_Main.BindingParas.List[0]).ChromaSacrificeTypeDic[Nova.Correct.Base.LEDColorType.GREEN] = ChromaSacrificeType.Low;
            ((CabinetParasData)Form_Main.BindingParas.List[0]).ChromaSacrificeTypeDic[Nova.Correct.Base.LEDColorType.BLUE] = ChromaSacrificeType.Low;

            CIEValue baseR = new CIEValue();
            CIEValue baseG = new CIEValue();
            CIEValue baseB = new CIEValue();

            Form_Main.CorrectManager.GetBaseLedCIE(ref baseR, ref baseG, ref baseB);

            CabinetParasData parasData = ((CabinetParasData)Form_Main.BindingParas.List[0]);

            parasData.LedCIEAim[Nova.Correct.Base.LEDColorType.RED].LedColor = Nova.Correct.Base.LEDColorType.RED;
            parasData.LedCIEAim[Nova.Correct.Base.LEDColorType.RED].LedCx = baseR.x;
            parasData.LedCIEAim[Nova.Correct.Base.LEDColorType.RED].LedCy = baseR.y;
            // Each start target keeps the base x/y with 90% of base luminance: XYZ 3000 at y 0.30
            // gives 810.
            parasData.LedCIEAim[Nova.Correct.Base.LEDColorType.RED].LedLum = baseR.XYZ * baseR.y * baseLum;

            parasData.LedCIEAim[Nova.Correct.Base.LEDColorType.GREEN].LedColor = Nova.Correct.Base.LEDColorType.GREEN;
            parasData.LedCIEAim[Nova.Correct.Base.LEDColorType.GREEN].LedCx = baseG.x;
            parasData.LedCIEAim[Nova.Correct.Base.LEDColorType.GREEN].LedCy = baseG.y;
            parasData.LedCIEAim[Nova.Correct.Base.LEDColorType.GREEN].LedLum = baseG.XYZ * baseG.y * baseLum;

            parasData.LedCIEAim[Nova.Correct.Base.LEDColorType.BLUE].LedColor = Nova.Correct.Base.LEDColorType.BLUE;
            parasData.LedCIEAim[Nova.Correct.Base.LEDColorType.BLUE].LedCx = baseB.x;
            parasData.LedCIEAim[Nova.Correct.Base.LEDColorType.BLUE].LedCy = baseB.y;
            parasData.LedCIEAim[Nova.Correct.Base.LEDColorType.BLUE].LedLum = baseB.XYZ * baseB.y * baseLum;

            ErrMessageWrite.OutputTraceString(string.Format("设置目标值，原始值：红({0},{1})绿({2},{3})蓝({4},{5})", baseR.x, baseR.y, baseG.x, baseG.y, baseB.x, baseB.y));

            // Only chroma mode moves the target points toward the reference point. Luminance mode
            // keeps the base chromaticities.
            if (!this.radioButton_Lum.Checked)//如果是亮度模式是不必计算出色坐标的
            {
                double newCx, newCy;
                CalculateDetaileChromaValue(baseR.x, baseR.y, Nova.Correct.Base.LEDColorType.RED, redSacrifice, out newCx, out newCy);

                parasData.LedCIEAim[Nova.Correct.Base.LEDColorType.RED].LedCx = newCx;
                parasData.LedCIEAim[Nova.Correct.Base.LEDColorType.RED].LedCy = newCy;

                CalculateDetaileChromaValue(baseG.x, baseG.y, Nova.Correct.Base.LEDColorType.GREEN, greenSacrifice, out newCx, out newCy);

                parasData.LedCIEAim[Nova.Correct.Base.LEDColorType.GREEN].LedCx = newCx;
                parasData.LedCIEAim[Nova.Correct.Base.LEDColorType.GREEN].LedCy = newCy;

                CalculateDetaileChromaValue(baseB.x, baseB.y, Nova.Correct.Base.LEDColorType.BLUE, blueSacrifice, out newCx, out newCy);

                parasData.LedCIEAim[Nova.Correct.Base.LEDColorType.BLUE].LedCx = newCx;
                parasData.LedCIEAim[Nova.Correct.Base.LEDColorType.BLUE].LedCy = newCy;
            }

            ErrMessageWrite.OutputTraceString(string.Format("设置目标值，目标值：红({0},{1})绿({2},{3})蓝({4},{5})", parasData.LedCIEAim[LEDColorType.RED].LedCx, parasData.LedCIEAim[LEDColorType.RED].LedCy,
                parasData.LedCIEAim[LEDColorType.GREEN].LedCx, parasData.LedCIEAim[LEDColorType.GREEN].LedCy, parasData.LedCIEAim[LEDColorType.BLUE].LedCx, parasData.LedCIEAim[LEDColorType.BLUE].LedCy));

            CommonMethod cm = new CommonMethod();

            double wLum = 0, wCx = 0, wCy = 0;
            if (this.radioButton_Lum.Checked)
            {
                this.textBox_rCx.Text = baseR.x.ToString();
                this.textBox_rCy.Text = baseR.y.ToString();
                this.textBox_gCx.Text = baseG.x.ToString();
                this.textBox_gCy.Text = baseG.y.ToString();
                this.textBox_bCx.Text = baseB.x.ToString();
                this.textBox_bCy.Text = baseB.y.ToString();
            }

            // White is the base mix at 90% luminance. It is split over the target chromaticities,
            // so every channel shares that white's x/y.
            cm.RGBCxCyToWhiteCxCy(
                baseR.XYZ * baseR.y, baseR.x, baseR.y,
                baseG.XYZ * baseG.y, baseG.x, baseG.y,
                baseB.XYZ * baseB.y, baseB.x, baseB.y,
                ref wLum, ref wCx, ref wCy);
            wLum = wLum * baseLum;

            double rLumNew = 0;
            double gLumNew = 0;
            double bLumNew = 0;

            cm.RGBCxCyFromWhiteCxCy(out rLumNew, parasData.LedCIEAim[Nova.Correct.Base.LEDColorType.RED].LedCx, parasData.LedCIEAim[Nova.Correct.Base.LEDColorType.RED].LedCy,
                out gLumNew, parasData.LedCIEAim[Nova.Correct.Base.LEDColorType.GREEN].LedCx, parasData.LedCIEAim[Nova.Correct.Base.LEDColorType.GREEN].LedCy, out bLumNew, parasData.LedCIEAim[Nova.Correct.Base.LEDColorType.BLUE].LedCx,
                parasData.LedCIEAim[Nova.Correct.Base.LEDColorType.BLUE].LedCy, wLum, wCx, wCy);

            // Non-positive channels are lifted to 1, the same rule as in the ratio overload.
            if (rLumNew <= 0)
            {
                rLumNew = 1;
            }
            if (gLumNew <= 0)
            {
                gLumNew = 1;
            }
            if (bLumNew <= 0)
            {
                bLumNew = 1;
            }

            // The white caches follow the new boxes so the next Validated does not treat them as
            // user changes.
            this.textBox_wLum.Text = wLum.ToString("0.000");
            this.textBox_wCx.Text = wCx.ToString("0.0000");
            this.textBox_wCy.Text = wCy.ToString("0.0000");
            _dWCx = double.Parse(textBox_wCx.Text);
            _dWCy = double.Parse(textBox_wCy.Text);
            _dWlum = double.Parse(textBox_wLum.Text);

            parasData.LedCIEAim[Nova.Correct.Base.LEDColorType.RED].LedLum = rLumNew;
            parasData.LedCIEAim[Nova.Correct.Base.LEDColorType.GREEN].LedLum = gLumNew;
            parasData.LedCIEAim[Nova.Correct.Base.LEDColorType.BLUE].LedLum = bLumNew;

            this.textBox_rLum.Text = rLumNew.ToString("0.000");
            this.textBox_gLum.Text = gLumNew.ToString("0.000");
            this.textBox_bLum.Text = bLumNew.ToString("0.000");
            this.textBox_rCx.Text = parasData.LedCIEAim[Nova.Correct.Base.LEDColorType.RED].LedCx.ToString("0.0000");
            this.textBox_rCy.Text = parasData.LedCIEAim[Nova.Correct.Base.LEDColorType.RED].LedCy.ToString("0.0000");

            this.textBox_gCx.Text = parasData.LedCIEAim[Nova.Correct.Base.LEDColorType.GREEN].LedCx.ToString("0.0000");
            this.textBox_gCy.Text = parasData.LedCIEAim[Nova.Correct.Base.LEDColorType.GREEN].LedCy.ToString("0.0000");

            this.textBox_bCx.Text = parasData.LedCIEAim[Nova.Correct.Base.LEDColorType.BLUE].LedCx.ToString("0.0000");
            this.textBox_bCy.Text = parasData.LedCIEAim[Nova.Correct.Base.LEDColorType.BLUE].LedCy.ToString("0.0000");

            ErrMessageWrite.OutputTraceString(string.Format("设置目标值，界面目标值：红({0},{1})绿({2},{3})蓝({4},{5})", textBox_rCx.Text, textBox_rCy.Text, textBox_gCx.Text, textBox_gCy.Text, textBox_bCx.Text, textBox_bCy.Text));

            // White luminance becomes the sum of the three rounded channel values.
            this.textBox_wLum.Text = (double.Parse(textBox_rLum.Text) + double.Parse(textBox_gLum.Text) + double.Parse(textBox_bLum.Text)).ToString("0.000");

            // Feeds a 10% attenuation through the tool handler for each colour. With temperature
            // on, the synchronised branch calls SetNewTarget(0.9); otherwise each luminance is
            // rebuilt from the measured base at the current y.
            LumAttenuationEventArgs Args = new LumAttenuationEventArgs(Nova.Correct.Base.LEDColorType.RED, 1 - baseLum);
            Args.IsSynchro = true;
            this._frmAuxiliaryAdjust_LumAttenuationEvent(null, Args);

            Args = new LumAttenuationEventArgs(Nova.Correct.Base.LEDColorType.GREEN, 1 - baseLum);
            Args.IsSynchro = true;
            this._frmAuxiliaryAdjust_LumAttenuationEvent(null, Args);

            Args = new LumAttenuationEventArgs(Nova.Correct.Base.LEDColorType.BLUE, 1 - baseLum);
            Args.IsSynchro = true;
            this._frmAuxiliaryAdjust_LumAttenuationEvent(null, Args);

            parasData.LedCIEAim[Nova.Correct.Base.LEDColorType.White].LedLum = double.Parse(this.textBox_wLum.Text.Trim());
            parasData.LedCIEAim[Nova.Correct.Base.LEDColorType.White].LedCx = double.Parse(this.textBox_wCx.Text.Trim());
            parasData.LedCIEAim[Nova.Correct.Base.LEDColorType.White].LedCy = double.Parse(this.textBox_wCy.Text.Trim());

            // Applies the page, so the database re-check and the CorrectManager update run now.
            this.SetCurPageParasCfg(false);
            // A null sender only redraws the diagram and refreshes the three ratios.
            this.textBox_CxCy_Validated(null, null);
            CalculeteWhiteLumAttenuation();
            SetCxCyTextBoxRedonly(!this.radioButton_Chroma.Checked);
            _isThisForm = false;
            // Runs the apply checks with a null sender, so a chroma zone failure returns quietly
            // instead of showing a message.
            this.btn_ok_Click(null, null);
            _isThisForm = true;
            _isLoadConfig = false;
        }

        // 计算色域自动调节时色度坐标
        private void CalculateDetaileChromaValue(double cx, double cy, Nova.Correct.Base.LEDColorType ledColor, ChromaSacrificeType sacrifice, out double cxNew, out double cyNew)
        {
            // Maps the level to a ratio: None 0, Low 0.01, Middle 0.02, High 0.04. Any other value
            // keeps 0.01.
            double scale = 0.01;
            switch (sacrifice)
            {
                case ChromaSacrificeType.None:
                    scale = 0.000;
                    break;

                case ChromaSacrificeType.Low:
                    scale = 0.010;
                    break;

                case ChromaSacrificeType.Middle:
                    scale = 0.020;
                    break;

                case ChromaSacrificeType.High:
                    scale = 0.040;
                    break;

                default:
                    break;
            }

            CalculateManyChromaValue(cx, cy, ledColor, scale, out cxNew, out cyNew);
        }

        private void CalculateManyChromaValue(double cx, double cy, Nova.Correct.Base.LEDColorType ledColor, double ratio, out double newCx, out double newCy)
        {
            //基准点选取白色做为基准点
            PointF baseChroma = new PointF(0.433f, 0.329f);

            // Coordinates are narrowed to float, so the returned x/y carry float precision.
            PointF orginalChroma = new PointF()
            {
                X = (float)cx,
                Y = (float)cy
            };
            PointF targetChroma = new PointF();
            GetTargetValue(baseChroma, orginalChroma, out targetChroma, ratio);
            newCx = targetChroma.X;
            newCy = targetChroma.Y;
        }

        /// <summary>
        /// 通过调整比例自动计算缩减后的色域X,Y值
        /// </summary>
        /// <param name="basePoint">底色点</param>
        /// <param name="orginalPoint">校正点</param>
        /// <param name="targetPoint">输出目标坐标点</param>
        /// <param name="ratio">饱和度调节比例</param>
        public void GetTargetValue(PointF basePoint, PointF orginalPoint, out PointF targetPoint, double ratio)
        {
            // Moves orginalPoint toward basePoint by ratio of their distance along the line
            // joining them. Quadrant cases step x by ratio·|dx| and read y off that line;
            // axis-aligned cases step the single differing coordinate. When the points coincide,
            // no case matches and the result stays (0, 0).
            targetPoint = new PointF();
            //基本三角型的斜长
            double baseZ = Math.Pow((Math.Pow((double)(basePoint.Y - orginalPoint.Y), 2)) + (Math.Pow((double)(basePoint.X - orginalPoint.X), 2)), 0.5);
            //调整后的斜长
            double targetZ = baseZ * ratio;
            //调整后的长X
            double diffX = (targetZ / baseZ) * Math.Abs(basePoint.X - orginalPoint.X);
            //情况1 扩大色域 增长校正点靠近底色点的长度
            if (orginalPoint.Y > basePoint.Y && orginalPoint.X < basePoint.X)
            {
                // From red at 0.690/0.300 toward 0.433/0.329 with ratio 0.02: diffX is 0.00514, so
                // x becomes 0.68486, and the line gives y ≈ 0.30058, which is 2% of the y gap.
                targetPoint.X = (float)(orginalPoint.X + diffX);
                targetPoint.Y = (((basePoint.Y - orginalPoint.Y) / (basePoint.X - orginalPoint.X)) * (targetPoint.X - basePoint.X) + basePoint.Y);
            }

            if (orginalPoint.Y > basePoint.Y && orginalPoint.X > basePoint.X)
            {
                targetPoint.X = (float)(orginalPoint.X - diffX);
                targetPoint.Y = (((basePoint.Y - orginalPoint.Y) / (basePoint.X - orginalPoint.X)) * (targetPoint.X - basePoint.X) + basePoint.Y);
            }

            // x小于底色点时
            if (orginalPoint.Y < basePoint.Y && orginalPoint.X < basePoint.X)
            {
                targetPoint.X = (float)(orginalPoint.X + diffX);
                targetPoint.Y = (((basePoint.Y - orginalPoint.Y) / (basePoint.X - orginalPoint.X)) * (targetPoint.X - basePoint.X) + basePoint.Y);
            }

            if (orginalPoint.Y < basePoint.Y && orginalPoint.X > basePoint.X)
            {
                targetPoint.X = (float)(orginalPoint.X - diffX);
                targetPoint.Y = (((basePoint.Y - orginalPoint.Y) / (basePoint.X - orginalPoint.X)) * (targetPoint.X - basePoint.X) + basePoint.Y);
            }
            //在X相等，Y不相等的情况下
            if (orginalPoint.X == basePoint.X && orginalPoint.Y > basePoint.Y)
            {
                // A vertical line has no slope, so y moves directly by ratio of the gap.
                targetPoint.X = basePoint.X;
                targetPoint.Y = (float)(orginalPoint.Y - Math.Abs(basePoint.Y - orginalPoint.Y) * ratio);
            }

            if (orginalPoint.X == basePoint.X && orginalPoint.Y < basePoint.Y)
            {
                targetPoint.X = basePoint.X;
                targetPoint.Y = (float)(orginalPoint.Y + Math.Abs(basePoint.Y - orginalPoint.Y) * ratio);
            }
            //在Y相等，X不相等的情况下
            if (orginalPoint.X < basePoint.X && orginalPoint.Y == basePoint.Y)
            {
                // A horizontal line keeps y and moves x by ratio of the gap.
                targetPoint.X = (float)(orginalPoint.X + Math.Abs(basePoint.X - orginalPoint.X) * ratio);
                targetPoint.Y = basePoint.Y;
            }

            if (orginalPoint.X > basePoint.X && orginalPoint.Y == basePoint.Y)
            {
                targetPoint.X = (float)(orginalPoint.X - Math.Abs(basePoint.X - orginalPoint.X) * ratio);
                targetPoint.Y = basePoint.Y;
            }
        }
        #endregion Auto Set Color Temperature

        #region Enable Color Temperature

        /// <summary>
        /// Also called directly with a null or forwarded sender, because setting Checked from code
        /// does not raise Click. It stores the flag, picks the layout for the current chroma mode,
        /// disables the tool while temperature is on and refreshes the temperature.
        /// </summary>
        private void checkBox_EnableColorTemperature_Click(object sender, EventArgs e)
        {
            ((CabinetParasData)Form_Main.BindingParas.List[0]).ColorTemperature.IsEnableColorTemperature = this.checkBox_EnableColorTemperature.Checked;
            if (checkBox_EnableColorTemperature.Checked)
            {
                SetEnable(TargetMode.WhiteFirst, radioButton_Chroma.Checked);
                _targetMode = TargetMode.WhiteFirst;
            }
            else
            {
                SetEnable(TargetMode.RGBFirst, radioButton_Chroma.Checked);
                _targetMode = TargetMode.RGBFirst;
            }

            this.crystalButton_tool.Enabled = !this.checkBox_EnableColorTemperature.Checked;

            SetTemperature();
        }

        /// <summary>
        /// Moving focus to the label makes the edited box raise Validating and Validated.
        /// </summary>
        private void Tab_Targets_Click(object sender, EventArgs e)
        {
            //用于保证失去焦点
            label_ColorTemperature.Focus();
        }

        private void panel_targetsValues_Click(object sender, EventArgs e)
        {
            //用于保证失去焦点
            label_ColorTemperature.Focus();
        }

        /// <summary>
        /// Text that does not parse cancels, keeping focus in the box. An unchanged value (non-zero
        /// cache) returns early. A convertible temperature rewrites white x/y and the caches.
        /// ReComputeRGBLum runs even when the conversion reports failure.
        /// </summary>
        private void textBox_ColorTemperature_Validating(object sender, CancelEventArgs e)
        {
            TextBox txb = sender as TextBox;
            double dInputTemperature;
            if (!double.TryParse(txb.Text.Trim(), out dInputTemperature))
            {
                e.Cancel = true;
                return;
            }
            if (_dTempruature != 0 && double.Parse(txb.Text.Trim()) == _dTempruature) return;
            _dTempruature = double.Parse(txb.Text.Trim());
            //色温改变时更改色坐标
            double x, y;
            if (commonMethod.GetXYFromTemperature(double.Parse(textBox_ColorTemperature.Text.Trim()), out x, out y ))
            {
                textBox_wCx.Text = x.ToString("0.0000");
                textBox_wCy.Text = y.ToString("0.0000");
                _dWCx = double.Parse(textBox_wCx.Text);
                _dWCy = double.Parse(textBox_wCy.Text);
                _dWlum = double.Parse(textBox_wLum.Text);
            }
            ReComputeRGBLum();
        }

        /// <summary>
        /// White y is clamped to 0.001–0.9.
        /// </summary>
        private void textBox_wCy_Validating(object sender, CancelEventArgs e)
        {
            textBoxValidating((TextBox)sender, e, 0.9, 0.001);
        }

        /// <summary>
        /// Zero or unparsable text becomes "1". This never cancels, so focus always moves on.
        /// </summary>
        private void textBox_wLum_Validating(object sender, CancelEventArgs e)
        {
            double wL = 0;
            double.TryParse((sender as TextBox).Text.Trim(), out wL);
            if ((sender as TextBox).Text.Trim() == "0" || wL == 0)
            {
                (sender as TextBox).Text = "1";
            }
        }

        /// <summary>
        /// White x is clamped to 0.001–0.8.
        /// </summary>
        private void textBox_wCx_Validating(object sender, CancelEventArgs e)
        {
            textBoxValidating((TextBox)sender, e, 0.8, 0.001);
        }

        #endregion Enable Color Temperature

        #region Lct files target

        /// <summary>
        /// The button toggles. With an import active it only offers removal. Otherwise it reads an
        /// .lxy file, checks the extended gamut against the measured triangle, asks for
        /// confirmation, writes the nine RGB boxes and enters import mode.
        /// </summary>
        private void crystalButton_ImportFileName_Click(object sender, EventArgs e)
        {
            if (_colorGamut != null)
            {
                if (CustomMessageBox.ShowTopMostCustomMessageBox(ParentForm, str_ConfirmDeleteLCTFile, str_TitleInfo, MessageBoxButtons.OKCancel, MessageBoxIconType.Error) == DialogResult.OK)
                {
                    ClearLCTImportMode();
                }
                return;
            }

            openFileDialog.FileName = "";
            openFileDialog.Filter = str_SelectTargetInfo + "|*.lxy";
            string fileName = "";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                fileName = openFileDialog.FileName;
                if (!File.Exists(fileName))
                {
                    CustomMessageBox.ShowTopMostCustomMessageBox(ParentForm, str_SelectFileIsDelete, str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Error);
                    return;
                }

                ColorGamut colorGamut;
                ColorGamutInfoOpertion op = new ColorGamutInfoOpertion();
                ColorGamutInfo extendResultInfo;
                if (op.GetExtendCoefResult(fileName, true, out extendResultInfo))
                {
                    colorGamut = extendResultInfo.ExtendCG;
                    //提示是否确定应用目标色域值
                    string tipInfo = string.Format("{9} Lum:{0}  Cx:{1}  Cy:{2}\r\n\r\n{10} Lum:{3}  Cx:{4}  Cy:{5}\r\n\r\n{11} Lum: {6}  Cx:{7}  Cy:{8}",
                        colorGamut.RedLum.ToString("0.000"), colorGamut.RedCx.ToString("0.0000"), colorGamut.RedCy.ToString("0.0000"),
                        colorGamut.GreenLum.ToString("0.000"), colorGamut.GreenCx.ToString("0.0000"), colorGamut.GreenCy.ToString("0.0000"),
                        colorGamut.BlueLum.ToString("0.000"), colorGamut.BlueCx.ToString("0.0000"), colorGamut.BlueCy.ToString("0.0000"), str_Red, str_Green, str_Blue);

                    // The containment check runs before the confirmation, so the user never
                    // confirms a gamut that would be refused.
                    if (!CheckImportTargetIsOk(colorGamut))
                    {
                        CustomMessageBox.ShowTopMostCustomMessageBox(ParentForm, str_ImportTargetNotOk, str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Error);
                        return;
                    }

                    if (CustomMessageBox.ShowTopMostCustomMessageBox(ParentForm, str_ConfirmTargetInfo + "\r\n\r\n" + tipInfo, str_TitleInfo, MessageBoxButtons.OKCancel, MessageBoxIconType.Question) == DialogResult.Cancel)
                    {
                        return;
                    }

                    textBox_rLum.Text = colorGamut.RedLum.ToString("0.000");
                    textBox_rCx.Text = colorGamut.RedCx.ToString("0.0000");
                    textBox_rCy.Text = colorGamut.RedCy.ToString("0.0000");

                    textBox_gLum.Text = colorGamut.GreenLum.ToString("0.000");
                    textBox_gCx.Text = colorGamut.GreenCx.ToString("0.0000");
                    textBox_gCy.Text = colorGamut.GreenCy.ToString("0.0000");

                    textBox_bLum.Text = colorGamut.BlueLum.ToString("0.000");
                    textBox_bCx.Text = colorGamut.BlueCx.ToString("0.0000");
                    textBox_bCy.Text = colorGamut.BlueCy.ToString("0.0000");

                    // White is derived from the imported RGB before the caches are set, so the
                    // first later white edit is compared with these values.
                    ReComputeWhite();
                    _dWCx = double.Parse(textBox_wCx.Text.Trim());
                    _dWCy = double.Parse(textBox_wCy.Text.Trim());
                    _dWlum = double.Parse(textBox_wLum.Text.Trim());

                    // Setting _colorGamut also makes SetResultValue skip its range checks and
                    // makes ReComputeRGBLum fit channels to this gamut.
                    _colorGamut = colorGamut;
                    SetLCTImportMode();
                }
                else
                {
                    CustomMessageBox.ShowTopMostCustomMessageBox(ParentForm, str_PleaseSelectCorrectFile, str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
            }
        }

        #endregion Lct files target

        #region Color Gamut 生成工具

        private void crystalButton_BatchColorGamut_Click(object sender, EventArgs e)
        {
            // Reads a fixed file under configFiles beside the executable. Unlike a file import, it
            // only writes the boxes and white; it does not set _colorGamut or enter import mode.
            string backupColorGamutFile = Path.Combine(Application.StartupPath, "configFiles\\PublicColorGamut");
            if (!File.Exists(backupColorGamutFile))
            {
                CustomMessageBox.ShowTopMostCustomMessageBox(ParentForm, str_SelectFileIsDelete, str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Error);
                return;
            }

            ColorGamut colorGamut;
            ColorGamutInfoOpertion op = new ColorGamutInfoOpertion();
            if (op.GetTargetColorGamut(backupColorGamutFile, out colorGamut))
            {
                string tipInfo = string.Format("{9} Lum:{0}  Cx:{1}  Cy:{2}\r\n\r\n{10} Lum:{3}  Cx:{4}  Cy:{5}\r\n\r\n{11} Lum: {6}  Cx:{7}  Cy:{8}",
                        colorGamut.RedLum.ToString("0.000"), colorGamut.RedCx.ToString("0.0000"), colorGamut.RedCy.ToString("0.0000"),
                        colorGamut.GreenLum.ToString("0.000"), colorGamut.GreenCx.ToString("0.0000"), colorGamut.GreenCy.ToString("0.0000"),
                        colorGamut.BlueLum.ToString("0.000"), colorGamut.BlueCx.ToString("0.0000"), colorGamut.BlueCy.ToString("0.0000"), str_Red, str_Green, str_Blue);

                if (!CheckImportTargetIsOk(colorGamut))
                {
                    CustomMessageBox.ShowTopMostCustomMessageBox(ParentForm, str_ImportToolTargetNotOk, str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Error);
                    return;
                }

                if (CustomMessageBox.ShowTopMostCustomMessageBox(ParentForm, str_ConfirmTargetInfo + "\r\n\r\n" + tipInfo, str_TitleInfo, MessageBoxButtons.OKCancel, MessageBoxIconType.Question) == DialogResult.Cancel)
                {
                    return;
                }

                textBox_rLum.Text = colorGamut.RedLum.ToString("0.000");
                textBox_rCx.Text = colorGamut.RedCx.ToString("0.0000");
                textBox_rCy.Text = colorGamut.RedCy.ToString("0.0000");

                textBox_gLum.Text = colorGamut.GreenLum.ToString("0.000");
                textBox_gCx.Text = colorGamut.GreenCx.ToString("0.0000");
                textBox_gCy.Text = colorGamut.GreenCy.ToString("0.0000");

                textBox_bLum.Text = colorGamut.BlueLum.ToString("0.000");
                textBox_bCx.Text = colorGamut.BlueCx.ToString("0.0000");
                textBox_bCy.Text = colorGamut.BlueCy.ToString("0.0000");

                ReComputeWhite();
            }
            else
            {
                CustomMessageBox.ShowTopMostCustomMessageBox(ParentForm, str_PleaseSelectCorrectFile, str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Error);
            }
        }

        #endregion Color Gamut 生成工具

        private void crystalButton_ClearLCTImport_Click(object sender, EventArgs e)
        {
            ClearLCTImportMode();
        }

        /// <summary>
        /// Each white text change refreshes the temperature. Text that does not parse as float
        /// leaves it as it is.
        /// </summary>
        private void textBox_wCx_TextChanged(object sender, EventArgs e)
        {
            SetTemperature();
        }

        /// <summary>
        /// InitializeComponent wires textBox_wCy to textBox_wCx_TextChanged, not to this handler;
        /// both call SetTemperature.
        /// </summary>
        private void textBox_wCy_TextChanged(object sender, EventArgs e)
        {
            SetTemperature();
        }

        /// <summary>
        /// White luminance does not enter the temperature. This refresh only repeats the x/y
        /// conversion.
        /// </summary>
        private void textBox_wLum_TextChanged(object sender, EventArgs e)
        {
            SetTemperature();
        }

        #region Component Designer generated code

        /// <summary>
        /// Holds container-owned parts such as contextMenuStrip1 so Dispose can release them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.RadioButton radioButton_Chroma;
        private System.Windows.Forms.RadioButton radioButton_Lum;
        private System.Windows.Forms.Label label_standardRed;
        private System.Windows.Forms.Label label_standardWhite;
        private System.Windows.Forms.Label label_standardBlue;
        private System.Windows.Forms.Label label_standardGreen;
        private System.Windows.Forms.Label lable_standardCy;
        private System.Windows.Forms.Label lable_standardCx;
        private System.Windows.Forms.Label lable_standardLv;
        private System.Windows.Forms.TextBox textBox_rLum;
        private System.Windows.Forms.TextBox textBox_gLum;
        private System.Windows.Forms.TextBox textBox_wLum;
        private System.Windows.Forms.TextBox textBox_wCx;
        private System.Windows.Forms.TextBox textBox_gCx;
        private System.Windows.Forms.TextBox textBox_bCx;
        private System.Windows.Forms.TextBox textBox_rCx;
        private System.Windows.Forms.TextBox textBox_wCy;
        private System.Windows.Forms.TextBox textBox_gCy;
        private System.Windows.Forms.TextBox textBox_bCy;
        private System.Windows.Forms.TextBox textBox_rCy;
        private System.Windows.Forms.Button btn_chroma;
        private Nova.NVControl.CrystalButton btn_setStandard;
        private System.Windows.Forms.Panel panel_correctMode;
        private System.Windows.Forms.Panel panel_targetsValues;
        private System.Windows.Forms.Label label_chromaSacrificeValue;
        private System.Windows.Forms.Label label_chromaDecay;
        private System.Windows.Forms.Label label_strGreenAttenuation;
        private System.Windows.Forms.Label label_strRedAttenuation;
        private System.Windows.Forms.Label label_strGreenDecay;
        private System.Windows.Forms.Label label_strBlueDecay;
        private System.Windows.Forms.Label label_strRedDecay;
        private System.Windows.Forms.Label label_brightDecay;
        private Nova.NVControl.CrystalButton crystalButton_tool;
        private System.Windows.Forms.Label label_strBlueAttenuation;
        private System.Windows.Forms.Label label_strWhiteAttenuation;
        private System.Windows.Forms.Label label_strWhiteDecay;
        private Nova.NVControl.CrystalButton btn_loadTargets;
        private Nova.NVControl.CrystalButton btn_saveTargets;
        private System.Windows.Forms.ComboBox comboBox_targetsFileName;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton radioButton_saveTargetsToFile;
        private System.Windows.Forms.RadioButton radioButton_loadTargetsFile;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_clearTargetsFiles;
        private Nova.Control.Panel.SeperatePanel seperatePanel_targets;
        private Nova.Control.Panel.SeperatePanel seperatePanel_targetsEstimate;
        private Nova.Control.Panel.SeperatePanel seperatePanel_targetsFile;
        private System.Windows.Forms.TextBox textBox_bLum;
        private System.Windows.Forms.CheckBox checkBox_EnableColorTemperature;
        private Nova.Control.FloatNumberTextbox textBox_ColorTemperature;
        private System.Windows.Forms.Label label_ColorTemperature;
        private Nova.NVControl.CrystalButton crystalButton_ImportFileName;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private Nova.NVControl.CrystalButton crystalButton_BatchColorGamut;
        private System.Windows.Forms.Panel panel_Target;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Components are disposed only on explicit disposal. The control's own controls are
            // released by the base class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls and wires their handlers. Defaults: chroma mode
        /// checked, white boxes read-only, the temperature box disabled and read-only, load button
        /// and file list disabled, and btn_setStandard hidden but still wired to btn_ok_Click. Only
        /// radioButton_Chroma has a CheckedChanged handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Tab_Targets));
            this.radioButton_Chroma = new System.Windows.Forms.RadioButton();
            this.radioButton_Lum = new System.Windows.Forms.RadioButton();
            this.label_standardRed = new System.Windows.Forms.Label();
            this.label_standardWhite = new System.Windows.Forms.Label();
            this.label_standardBlue = new System.Windows.Forms.Label();
            this.label_standardGreen = new System.Windows.Forms.Label();
            this.lable_standardCy = new System.Windows.Forms.Label();
            this.lable_standardCx = new System.Windows.Forms.Label();
            this.lable_standardLv = new System.Windows.Forms.Label();
            this.textBox_rLum = new System.Windows.Forms.TextBox();
            this.textBox_gLum = new System.Windows.Forms.TextBox();
            this.textBox_wLum = new System.Windows.Forms.TextBox();
            this.textBox_wCx = new System.Windows.Forms.TextBox();
            this.textBox_gCx = new System.Windows.Forms.TextBox();
            this.textBox_bCx = new System.Windows.Forms.TextBox();
            this.textBox_rCx = new System.Windows.Forms.TextBox();
            this.textBox_wCy = new System.Windows.Forms.TextBox();
            this.textBox_gCy = new System.Windows.Forms.TextBox();
            this.textBox_bCy = new System.Windows.Forms.TextBox();
            this.textBox_rCy = new System.Windows.Forms.TextBox();
            this.btn_setStandard = new Nova.NVControl.CrystalButton();
            this.panel_correctMode = new System.Windows.Forms.Panel();
            this.panel_targetsValues = new System.Windows.Forms.Panel();
            this.label_ColorTemperature = new System.Windows.Forms.Label();
            this.textBox_ColorTemperature = new Nova.Control.FloatNumberTextbox();
            this.checkBox_EnableColorTemperature = new System.Windows.Forms.CheckBox();
            this.textBox_bLum = new System.Windows.Forms.TextBox();
            this.label_chromaSacrificeValue = new System.Windows.Forms.Label();
            this.label_chromaDecay = new System.Windows.Forms.Label();
            this.label_strGreenAttenuation = new System.Windows.Forms.Label();
            this.label_strRedAttenuation = new System.Windows.Forms.Label();
            this.label_strGreenDecay = new System.Windows.Forms.Label();
            this.label_strBlueDecay = new System.Windows.Forms.Label();
            this.label_strRedDecay = new System.Windows.Forms.Label();
            this.label_brightDecay = new System.Windows.Forms.Label();
            this.crystalButton_tool = new Nova.NVControl.CrystalButton();
            this.label_strBlueAttenuation = new System.Windows.Forms.Label();
            this.label_strWhiteAttenuation = new System.Windows.Forms.Label();
            this.label_strWhiteDecay = new System.Windows.Forms.Label();
            this.btn_loadTargets = new Nova.NVControl.CrystalButton();
            this.btn_saveTargets = new Nova.NVControl.CrystalButton();
            this.comboBox_targetsFileName = new System.Windows.Forms.ComboBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem_clearTargetsFiles = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radioButton_loadTargetsFile = new System.Windows.Forms.RadioButton();
            this.radioButton_saveTargetsToFile = new System.Windows.Forms.RadioButton();
            this.seperatePanel_targets = new Nova.Control.Panel.SeperatePanel();
            this.seperatePanel_targetsEstimate = new Nova.Control.Panel.SeperatePanel();
            this.seperatePanel_targetsFile = new Nova.Control.Panel.SeperatePanel();
            this.crystalButton_ImportFileName = new Nova.NVControl.CrystalButton();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.btn_chroma = new System.Windows.Forms.Button();
            this.crystalButton_BatchColorGamut = new Nova.NVControl.CrystalButton();
            this.panel_Target = new System.Windows.Forms.Panel();
            this.panel_correctMode.SuspendLayout();
            this.panel_targetsValues.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel_Target.SuspendLayout();
            this.SuspendLayout();
            // 
            // radioButton_Chroma
            // 
            this.radioButton_Chroma.AutoSize = true;
            this.radioButton_Chroma.Checked = true;
            this.radioButton_Chroma.Location = new System.Drawing.Point(138, 8);
            this.radioButton_Chroma.Name = "radioButton_Chroma";
            this.radioButton_Chroma.Size = new System.Drawing.Size(95, 16);
            this.radioButton_Chroma.TabIndex = 10000;
            this.radioButton_Chroma.TabStop = true;
            this.radioButton_Chroma.Text = "亮度色度校正";
            this.radioButton_Chroma.CheckedChanged += new System.EventHandler(this.radioButton_Chroma_CheckedChanged);
            // 
            // radioButton_Lum
            // 
            this.radioButton_Lum.AutoSize = true;
            this.radioButton_Lum.Location = new System.Drawing.Point(10, 8);
            this.radioButton_Lum.Name = "radioButton_Lum";
            this.radioButton_Lum.Size = new System.Drawing.Size(71, 16);
            this.radioButton_Lum.TabIndex = 999;
            this.radioButton_Lum.Text = "亮度校正";
            // 
            // label_standardRed
            // 
            this.label_standardRed.AutoSize = true;
            this.label_standardRed.Location = new System.Drawing.Point(8, 66);
            this.label_standardRed.Name = "label_standardRed";
            this.label_standardRed.Size = new System.Drawing.Size(17, 12);
            this.label_standardRed.TabIndex = 111;
            this.label_standardRed.Text = "红";
            // 
            // label_standardWhite
            // 
            this.label_standardWhite.AutoSize = true;
            this.label_standardWhite.Location = new System.Drawing.Point(8, 168);
            this.label_standardWhite.Name = "label_standardWhite";
            this.label_standardWhite.Size = new System.Drawing.Size(17, 12);
            this.label_standardWhite.TabIndex = 112;
            this.label_standardWhite.Text = "白";
            // 
            // label_standardBlue
            // 
            this.label_standardBlue.AutoSize = true;
            this.label_standardBlue.Location = new System.Drawing.Point(8, 136);
            this.label_standardBlue.Name = "label_standardBlue";
            this.label_standardBlue.Size = new System.Drawing.Size(17, 12);
            this.label_standardBlue.TabIndex = 113;
            this.label_standardBlue.Text = "蓝";
            // 
            // label_standardGreen
            // 
            this.label_standardGreen.AutoSize = true;
            this.label_standardGreen.Location = new System.Drawing.Point(8, 100);
            this.label_standardGreen.Name = "label_standardGreen";
            this.label_standardGreen.Size = new System.Drawing.Size(17, 12);
            this.label_standardGreen.TabIndex = 114;
            this.label_standardGreen.Text = "绿";
            // 
            // lable_standardCy
            // 
            this.lable_standardCy.AutoSize = true;
            this.lable_standardCy.Location = new System.Drawing.Point(189, 35);
            this.lable_standardCy.Name = "lable_standardCy";
            this.lable_standardCy.Size = new System.Drawing.Size(17, 12);
            this.lable_standardCy.TabIndex = 115;
            this.lable_standardCy.Text = "Cy";
            // 
            // lable_standardCx
            // 
            this.lable_standardCx.AutoSize = true;
            this.lable_standardCx.Location = new System.Drawing.Point(136, 35);
            this.lable_standardCx.Name = "lable_standardCx";
            this.lable_standardCx.Size = new System.Drawing.Size(17, 12);
            this.lable_standardCx.TabIndex = 116;
            this.lable_standardCx.Text = "Cx";
            // 
            // lable_standardLv
            // 
            this.lable_standardLv.Location = new System.Drawing.Point(41, 35);
            this.lable_standardLv.Name = "lable_standardLv";
            this.lable_standardLv.Size = new System.Drawing.Size(58, 12);
            this.lable_standardLv.TabIndex = 117;
            this.lable_standardLv.Text = "亮度(K)";
            this.lable_standardLv.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBox_rLum
            // 
            this.textBox_rLum.Location = new System.Drawing.Point(43, 63);
            this.textBox_rLum.MaxLength = 7;
            this.textBox_rLum.Name = "textBox_rLum";
            this.textBox_rLum.Size = new System.Drawing.Size(56, 21);
            this.textBox_rLum.TabIndex = 118;
            this.textBox_rLum.Text = "900";
            this.textBox_rLum.TextChanged += new System.EventHandler(this.textBox_rLum_TextChanged);
            this.textBox_rLum.Validated += new System.EventHandler(this.textBox_Lum_Validated);
            this.textBox_rLum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            this.textBox_rLum.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_rLum_Validating);
            // 
            // textBox_gLum
            // 
            this.textBox_gLum.Location = new System.Drawing.Point(43, 96);
            this.textBox_gLum.MaxLength = 7;
            this.textBox_gLum.Name = "textBox_gLum";
            this.textBox_gLum.Size = new System.Drawing.Size(56, 21);
            this.textBox_gLum.TabIndex = 120;
            this.textBox_gLum.Text = "1800";
            this.textBox_gLum.TextChanged += new System.EventHandler(this.textBox_rLum_TextChanged);
            this.textBox_gLum.Validated += new System.EventHandler(this.textBox_Lum_Validated);
            this.textBox_gLum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            this.textBox_gLum.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_gLum_Validating);
            // 
            // textBox_wLum
            // 
            this.textBox_wLum.AcceptsTab = true;
            this.textBox_wLum.Location = new System.Drawing.Point(43, 165);
            this.textBox_wLum.Name = "textBox_wLum";
            this.textBox_wLum.ReadOnly = true;
            this.textBox_wLum.Size = new System.Drawing.Size(56, 21);
            this.textBox_wLum.TabIndex = 121;
            this.textBox_wLum.Text = "3000";
            this.textBox_wLum.TextChanged += new System.EventHandler(this.textBox_wLum_TextChanged);
            this.textBox_wLum.Validated += new System.EventHandler(this.textBox_CxCy_Validated);
            this.textBox_wLum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            this.textBox_wLum.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_wLum_Validating);
            // 
            // textBox_wCx
            // 
            this.textBox_wCx.Location = new System.Drawing.Point(120, 165);
            this.textBox_wCx.Name = "textBox_wCx";
            this.textBox_wCx.ReadOnly = true;
            this.textBox_wCx.Size = new System.Drawing.Size(43, 21);
            this.textBox_wCx.TabIndex = 125;
            this.textBox_wCx.Text = "0.258";
            this.textBox_wCx.TextChanged += new System.EventHandler(this.textBox_wCx_TextChanged);
            this.textBox_wCx.Validated += new System.EventHandler(this.textBox_CxCy_Validated);
            this.textBox_wCx.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            this.textBox_wCx.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_wCx_Validating);
            // 
            // textBox_gCx
            // 
            this.textBox_gCx.Location = new System.Drawing.Point(120, 96);
            this.textBox_gCx.Name = "textBox_gCx";
            this.textBox_gCx.Size = new System.Drawing.Size(43, 21);
            this.textBox_gCx.TabIndex = 124;
            this.textBox_gCx.Text = "0.170";
            this.textBox_gCx.Validated += new System.EventHandler(this.textBox_CxCy_Validated);
            this.textBox_gCx.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            this.textBox_gCx.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_gCx_Validating);
            // 
            // textBox_bCx
            // 
            this.textBox_bCx.Location = new System.Drawing.Point(120, 130);
            this.textBox_bCx.Name = "textBox_bCx";
            this.textBox_bCx.Size = new System.Drawing.Size(43, 21);
            this.textBox_bCx.TabIndex = 123;
            this.textBox_bCx.Text = "0.130";
            this.textBox_bCx.Validated += new System.EventHandler(this.textBox_CxCy_Validated);
            this.textBox_bCx.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            this.textBox_bCx.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_bCx_Validating);
            // 
            // textBox_rCx
            // 
            this.textBox_rCx.Location = new System.Drawing.Point(120, 63);
            this.textBox_rCx.Name = "textBox_rCx";
            this.textBox_rCx.Size = new System.Drawing.Size(43, 21);
            this.textBox_rCx.TabIndex = 122;
            this.textBox_rCx.Text = "0.690";
            this.textBox_rCx.Validated += new System.EventHandler(this.textBox_CxCy_Validated);
            this.textBox_rCx.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            this.textBox_rCx.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_rCx_Validating);
            // 
            // textBox_wCy
            // 
            this.textBox_wCy.Location = new System.Drawing.Point(175, 165);
            this.textBox_wCy.Name = "textBox_wCy";
            this.textBox_wCy.ReadOnly = true;
            this.textBox_wCy.Size = new System.Drawing.Size(43, 21);
            this.textBox_wCy.TabIndex = 129;
            this.textBox_wCy.Text = "0.332";
            this.textBox_wCy.TextChanged += new System.EventHandler(this.textBox_wCx_TextChanged);
            this.textBox_wCy.Validated += new System.EventHandler(this.textBox_CxCy_Validated);
            this.textBox_wCy.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            this.textBox_wCy.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_wCy_Validating);
            // 
            // textBox_gCy
            // 
            this.textBox_gCy.Location = new System.Drawing.Point(175, 96);
            this.textBox_gCy.Name = "textBox_gCy";
            this.textBox_gCy.Size = new System.Drawing.Size(43, 21);
            this.textBox_gCy.TabIndex = 128;
            this.textBox_gCy.Text = "0.740";
            this.textBox_gCy.Validated += new System.EventHandler(this.textBox_CxCy_Validated);
            this.textBox_gCy.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            this.textBox_gCy.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_gCy_Validating);
            // 
            // textBox_bCy
            // 
            this.textBox_bCy.Location = new System.Drawing.Point(175, 130);
            this.textBox_bCy.Name = "textBox_bCy";
            this.textBox_bCy.Size = new System.Drawing.Size(43, 21);
            this.textBox_bCy.TabIndex = 127;
            this.textBox_bCy.Text = "0.080";
            this.textBox_bCy.Validated += new System.EventHandler(this.textBox_CxCy_Validated);
            this.textBox_bCy.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            this.textBox_bCy.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_bCy_Validating);
            // 
            // textBox_rCy
            // 
            this.textBox_rCy.Location = new System.Drawing.Point(175, 63);
            this.textBox_rCy.Name = "textBox_rCy";
            this.textBox_rCy.Size = new System.Drawing.Size(43, 21);
            this.textBox_rCy.TabIndex = 126;
            this.textBox_rCy.Text = "0.300";
            this.textBox_rCy.Validated += new System.EventHandler(this.textBox_CxCy_Validated);
            this.textBox_rCy.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            this.textBox_rCy.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_rCy_Validating);
            // 
            // btn_setStandard
            // 
            this.btn_setStandard.BackColor = System.Drawing.Color.DodgerBlue;
            this.btn_setStandard.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_setStandard.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_setStandard.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_setStandard.ButtonCornorRadius = 3;
            this.btn_setStandard.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.btn_setStandard.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.btn_setStandard.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btn_setStandard.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_setStandard.IsButtonFoucs = false;
            this.btn_setStandard.Location = new System.Drawing.Point(442, 524);
            this.btn_setStandard.Name = "btn_setStandard";
            this.btn_setStandard.Size = new System.Drawing.Size(79, 32);
            this.btn_setStandard.TabIndex = 132;
            this.btn_setStandard.Text = "应用";
            this.btn_setStandard.UseVisualStyleBackColor = false;
            this.btn_setStandard.Visible = false;
            this.btn_setStandard.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // panel_correctMode
            // 
            this.panel_correctMode.Controls.Add(this.radioButton_Chroma);
            this.panel_correctMode.Controls.Add(this.radioButton_Lum);
            this.panel_correctMode.Location = new System.Drawing.Point(27, 42);
            this.panel_correctMode.Name = "panel_correctMode";
            this.panel_correctMode.Size = new System.Drawing.Size(283, 31);
            this.panel_correctMode.TabIndex = 146;
            // 
            // panel_targetsValues
            // 
            this.panel_targetsValues.Controls.Add(this.label_ColorTemperature);
            this.panel_targetsValues.Controls.Add(this.textBox_ColorTemperature);
            this.panel_targetsValues.Controls.Add(this.checkBox_EnableColorTemperature);
            this.panel_targetsValues.Controls.Add(this.label_standardRed);
            this.panel_targetsValues.Controls.Add(this.label_standardWhite);
            this.panel_targetsValues.Controls.Add(this.label_standardBlue);
            this.panel_targetsValues.Controls.Add(this.label_standardGreen);
            this.panel_targetsValues.Controls.Add(this.lable_standardCy);
            this.panel_targetsValues.Controls.Add(this.lable_standardCx);
            this.panel_targetsValues.Controls.Add(this.lable_standardLv);
            this.panel_targetsValues.Controls.Add(this.textBox_rLum);
            this.panel_targetsValues.Controls.Add(this.textBox_wCy);
            this.panel_targetsValues.Controls.Add(this.textBox_bLum);
            this.panel_targetsValues.Controls.Add(this.textBox_gCy);
            this.panel_targetsValues.Controls.Add(this.textBox_gLum);
            this.panel_targetsValues.Controls.Add(this.textBox_bCy);
            this.panel_targetsValues.Controls.Add(this.textBox_wLum);
            this.panel_targetsValues.Controls.Add(this.textBox_rCy);
            this.panel_targetsValues.Controls.Add(this.textBox_rCx);
            this.panel_targetsValues.Controls.Add(this.textBox_wCx);
            this.panel_targetsValues.Controls.Add(this.textBox_bCx);
            this.panel_targetsValues.Controls.Add(this.textBox_gCx);
            this.panel_targetsValues.Location = new System.Drawing.Point(27, 79);
            this.panel_targetsValues.Name = "panel_targetsValues";
            this.panel_targetsValues.Size = new System.Drawing.Size(258, 199);
            this.panel_targetsValues.TabIndex = 147;
            this.panel_targetsValues.Click += new System.EventHandler(this.panel_targetsValues_Click);
            // 
            // label_ColorTemperature
            // 
            this.label_ColorTemperature.AutoSize = true;
            this.label_ColorTemperature.Location = new System.Drawing.Point(167, 11);
            this.label_ColorTemperature.Name = "label_ColorTemperature";
            this.label_ColorTemperature.Size = new System.Drawing.Size(11, 12);
            this.label_ColorTemperature.TabIndex = 212;
            this.label_ColorTemperature.Text = "K";
            // 
            // textBox_ColorTemperature
            // 
            this.textBox_ColorTemperature.DecimalDigitCapacity = -1;
            this.textBox_ColorTemperature.Enabled = false;
            this.textBox_ColorTemperature.Location = new System.Drawing.Point(120, 7);
            this.textBox_ColorTemperature.Name = "textBox_ColorTemperature";
            this.textBox_ColorTemperature.ReadOnly = true;
            this.textBox_ColorTemperature.Size = new System.Drawing.Size(46, 21);
            this.textBox_ColorTemperature.TabIndex = 211;
            this.textBox_ColorTemperature.Text = "6500";
            this.textBox_ColorTemperature.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_ColorTemperature_Validating);
            // 
            // checkBox_EnableColorTemperature
            // 
            this.checkBox_EnableColorTemperature.Location = new System.Drawing.Point(9, 0);
            this.checkBox_EnableColorTemperature.Name = "checkBox_EnableColorTemperature";
            this.checkBox_EnableColorTemperature.Size = new System.Drawing.Size(111, 35);
            this.checkBox_EnableColorTemperature.TabIndex = 210;
            this.checkBox_EnableColorTemperature.Text = "启用色温";
            this.checkBox_EnableColorTemperature.UseVisualStyleBackColor = true;
            this.checkBox_EnableColorTemperature.Click += new System.EventHandler(this.checkBox_EnableColorTemperature_Click);
            // 
            // textBox_bLum
            // 
            this.textBox_bLum.Location = new System.Drawing.Point(43, 130);
            this.textBox_bLum.MaxLength = 7;
            this.textBox_bLum.Name = "textBox_bLum";
            this.textBox_bLum.Size = new System.Drawing.Size(56, 21);
            this.textBox_bLum.TabIndex = 119;
            this.textBox_bLum.Text = "300";
            this.textBox_bLum.TextChanged += new System.EventHandler(this.textBox_rLum_TextChanged);
            this.textBox_bLum.Validated += new System.EventHandler(this.textBox_Lum_Validated);
            this.textBox_bLum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            this.textBox_bLum.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_bLum_Validating);
            // 
            // label_chromaSacrificeValue
            // 
            this.label_chromaSacrificeValue.AutoSize = true;
            this.label_chromaSacrificeValue.Location = new System.Drawing.Point(403, 340);
            this.label_chromaSacrificeValue.Name = "label_chromaSacrificeValue";
            this.label_chromaSacrificeValue.Size = new System.Drawing.Size(23, 12);
            this.label_chromaSacrificeValue.TabIndex = 193;
            this.label_chromaSacrificeValue.Tag = "";
            this.label_chromaSacrificeValue.Text = "10%";
            // 
            // label_chromaDecay
            // 
            this.label_chromaDecay.AutoSize = true;
            this.label_chromaDecay.Location = new System.Drawing.Point(304, 341);
            this.label_chromaDecay.Name = "label_chromaDecay";
            this.label_chromaDecay.Size = new System.Drawing.Size(77, 12);
            this.label_chromaDecay.TabIndex = 192;
            this.label_chromaDecay.Text = "色域牺牲值：";
            // 
            // label_strGreenAttenuation
            // 
            this.label_strGreenAttenuation.AutoSize = true;
            this.label_strGreenAttenuation.Location = new System.Drawing.Point(285, 545);
            this.label_strGreenAttenuation.Name = "label_strGreenAttenuation";
            this.label_strGreenAttenuation.Size = new System.Drawing.Size(23, 12);
            this.label_strGreenAttenuation.TabIndex = 191;
            this.label_strGreenAttenuation.Text = "20%";
            this.label_strGreenAttenuation.Visible = false;
            // 
            // label_strRedAttenuation
            // 
            this.label_strRedAttenuation.AutoSize = true;
            this.label_strRedAttenuation.Location = new System.Drawing.Point(187, 547);
            this.label_strRedAttenuation.Name = "label_strRedAttenuation";
            this.label_strRedAttenuation.Size = new System.Drawing.Size(23, 12);
            this.label_strRedAttenuation.TabIndex = 190;
            this.label_strRedAttenuation.Tag = "";
            this.label_strRedAttenuation.Text = "20%";
            this.label_strRedAttenuation.Visible = false;
            // 
            // label_strGreenDecay
            // 
            this.label_strGreenDecay.AutoSize = true;
            this.label_strGreenDecay.Location = new System.Drawing.Point(235, 546);
            this.label_strGreenDecay.Name = "label_strGreenDecay";
            this.label_strGreenDecay.Size = new System.Drawing.Size(41, 12);
            this.label_strGreenDecay.TabIndex = 189;
            this.label_strGreenDecay.Text = "Green:";
            this.label_strGreenDecay.Visible = false;
            // 
            // label_strBlueDecay
            // 
            this.label_strBlueDecay.AutoSize = true;
            this.label_strBlueDecay.Location = new System.Drawing.Point(334, 545);
            this.label_strBlueDecay.Name = "label_strBlueDecay";
            this.label_strBlueDecay.Size = new System.Drawing.Size(35, 12);
            this.label_strBlueDecay.TabIndex = 188;
            this.label_strBlueDecay.Text = "Blue:";
            this.label_strBlueDecay.Visible = false;
            // 
            // label_strRedDecay
            // 
            this.label_strRedDecay.AutoSize = true;
            this.label_strRedDecay.Location = new System.Drawing.Point(148, 547);
            this.label_strRedDecay.Name = "label_strRedDecay";
            this.label_strRedDecay.Size = new System.Drawing.Size(29, 12);
            this.label_strRedDecay.TabIndex = 187;
            this.label_strRedDecay.Text = "Red:";
            this.label_strRedDecay.Visible = false;
            // 
            // label_brightDecay
            // 
            this.label_brightDecay.AutoSize = true;
            this.label_brightDecay.Location = new System.Drawing.Point(45, 341);
            this.label_brightDecay.Name = "label_brightDecay";
            this.label_brightDecay.Size = new System.Drawing.Size(77, 12);
            this.label_brightDecay.TabIndex = 186;
            this.label_brightDecay.Text = "亮度衰减值：";
            // 
            // crystalButton_tool
            // 
            this.crystalButton_tool.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_tool.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_tool.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_tool.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_tool.ButtonCornorRadius = 3;
            this.crystalButton_tool.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_tool.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_tool.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_tool.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_tool.IsButtonFoucs = false;
            this.crystalButton_tool.Location = new System.Drawing.Point(311, 131);
            this.crystalButton_tool.Name = "crystalButton_tool";
            this.crystalButton_tool.Size = new System.Drawing.Size(85, 41);
            this.crystalButton_tool.TabIndex = 194;
            this.crystalButton_tool.Text = "辅助调\r\n节工具";
            this.crystalButton_tool.UseVisualStyleBackColor = false;
            this.crystalButton_tool.Click += new System.EventHandler(this.btn_adjust_Click);
            // 
            // label_strBlueAttenuation
            // 
            this.label_strBlueAttenuation.AutoSize = true;
            this.label_strBlueAttenuation.Location = new System.Drawing.Point(379, 545);
            this.label_strBlueAttenuation.Name = "label_strBlueAttenuation";
            this.label_strBlueAttenuation.Size = new System.Drawing.Size(23, 12);
            this.label_strBlueAttenuation.TabIndex = 196;
            this.label_strBlueAttenuation.Text = "20%";
            this.label_strBlueAttenuation.Visible = false;
            // 
            // label_strWhiteAttenuation
            // 
            this.label_strWhiteAttenuation.AutoSize = true;
            this.label_strWhiteAttenuation.Location = new System.Drawing.Point(209, 341);
            this.label_strWhiteAttenuation.Name = "label_strWhiteAttenuation";
            this.label_strWhiteAttenuation.Size = new System.Drawing.Size(23, 12);
            this.label_strWhiteAttenuation.TabIndex = 198;
            this.label_strWhiteAttenuation.Text = "20%";
            // 
            // label_strWhiteDecay
            // 
            this.label_strWhiteDecay.AutoSize = true;
            this.label_strWhiteDecay.Location = new System.Drawing.Point(164, 341);
            this.label_strWhiteDecay.Name = "label_strWhiteDecay";
            this.label_strWhiteDecay.Size = new System.Drawing.Size(41, 12);
            this.label_strWhiteDecay.TabIndex = 197;
            this.label_strWhiteDecay.Text = "White:";
            // 
            // btn_loadTargets
            // 
            this.btn_loadTargets.BackColor = System.Drawing.Color.DodgerBlue;
            this.btn_loadTargets.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_loadTargets.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_loadTargets.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_loadTargets.ButtonCornorRadius = 3;
            this.btn_loadTargets.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.btn_loadTargets.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.btn_loadTargets.Enabled = false;
            this.btn_loadTargets.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btn_loadTargets.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_loadTargets.IsButtonFoucs = false;
            this.btn_loadTargets.Location = new System.Drawing.Point(410, 53);
            this.btn_loadTargets.Name = "btn_loadTargets";
            this.btn_loadTargets.Size = new System.Drawing.Size(63, 22);
            this.btn_loadTargets.TabIndex = 199;
            this.btn_loadTargets.Text = "载入";
            this.btn_loadTargets.UseVisualStyleBackColor = false;
            this.btn_loadTargets.Click += new System.EventHandler(this.btn_loadTargets_Click);
            // 
            // btn_saveTargets
            // 
            this.btn_saveTargets.BackColor = System.Drawing.Color.DodgerBlue;
            this.btn_saveTargets.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_saveTargets.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_saveTargets.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_saveTargets.ButtonCornorRadius = 3;
            this.btn_saveTargets.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.btn_saveTargets.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.btn_saveTargets.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btn_saveTargets.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_saveTargets.IsButtonFoucs = false;
            this.btn_saveTargets.Location = new System.Drawing.Point(408, 15);
            this.btn_saveTargets.Name = "btn_saveTargets";
            this.btn_saveTargets.Size = new System.Drawing.Size(65, 22);
            this.btn_saveTargets.TabIndex = 200;
            this.btn_saveTargets.Tag = "";
            this.btn_saveTargets.Text = "保存";
            this.btn_saveTargets.UseVisualStyleBackColor = false;
            this.btn_saveTargets.Click += new System.EventHandler(this.btn_saveTargets_Click);
            // 
            // comboBox_targetsFileName
            // 
            this.comboBox_targetsFileName.ContextMenuStrip = this.contextMenuStrip1;
            this.comboBox_targetsFileName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_targetsFileName.Enabled = false;
            this.comboBox_targetsFileName.FormattingEnabled = true;
            this.comboBox_targetsFileName.Location = new System.Drawing.Point(129, 55);
            this.comboBox_targetsFileName.Margin = new System.Windows.Forms.Padding(2);
            this.comboBox_targetsFileName.Name = "comboBox_targetsFileName";
            this.comboBox_targetsFileName.Size = new System.Drawing.Size(262, 20);
            this.comboBox_targetsFileName.TabIndex = 201;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_clearTargetsFiles});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(101, 26);
            // 
            // ToolStripMenuItem_clearTargetsFiles
            // 
            this.ToolStripMenuItem_clearTargetsFiles.Name = "ToolStripMenuItem_clearTargetsFiles";
            this.ToolStripMenuItem_clearTargetsFiles.Size = new System.Drawing.Size(100, 22);
            this.ToolStripMenuItem_clearTargetsFiles.Text = "清空";
            this.ToolStripMenuItem_clearTargetsFiles.Click += new System.EventHandler(this.ToolStripMenuItem_clearTargetsFiles_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.radioButton_loadTargetsFile);
            this.panel1.Controls.Add(this.radioButton_saveTargetsToFile);
            this.panel1.Controls.Add(this.btn_saveTargets);
            this.panel1.Controls.Add(this.comboBox_targetsFileName);
            this.panel1.Controls.Add(this.btn_loadTargets);
            this.panel1.Location = new System.Drawing.Point(32, 411);
            this.panel1.Margin = new System.Windows.Forms.Padding(2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(491, 96);
            this.panel1.TabIndex = 206;
            // 
            // radioButton_loadTargetsFile
            // 
            this.radioButton_loadTargetsFile.AutoSize = true;
            this.radioButton_loadTargetsFile.Location = new System.Drawing.Point(15, 56);
            this.radioButton_loadTargetsFile.Margin = new System.Windows.Forms.Padding(2);
            this.radioButton_loadTargetsFile.Name = "radioButton_loadTargetsFile";
            this.radioButton_loadTargetsFile.Size = new System.Drawing.Size(83, 16);
            this.radioButton_loadTargetsFile.TabIndex = 1;
            this.radioButton_loadTargetsFile.Text = "选择并载入\r\n";
            this.radioButton_loadTargetsFile.UseVisualStyleBackColor = true;
            this.radioButton_loadTargetsFile.CheckedChanged += new System.EventHandler(this.radioButton_loadTargetsFile_CheckedChanged);
            // 
            // radioButton_saveTargetsToFile
            // 
            this.radioButton_saveTargetsToFile.AutoSize = true;
            this.radioButton_saveTargetsToFile.Checked = true;
            this.radioButton_saveTargetsToFile.Location = new System.Drawing.Point(15, 18);
            this.radioButton_saveTargetsToFile.Margin = new System.Windows.Forms.Padding(2);
            this.radioButton_saveTargetsToFile.Name = "radioButton_saveTargetsToFile";
            this.radioButton_saveTargetsToFile.Size = new System.Drawing.Size(107, 16);
            this.radioButton_saveTargetsToFile.TabIndex = 0;
            this.radioButton_saveTargetsToFile.TabStop = true;
            this.radioButton_saveTargetsToFile.Text = "保存当前到本地";
            this.radioButton_saveTargetsToFile.UseVisualStyleBackColor = true;
            this.radioButton_saveTargetsToFile.CheckedChanged += new System.EventHandler(this.radioButton_saveTargetsToFile_CheckedChanged);
            // 
            // seperatePanel_targets
            // 
            this.seperatePanel_targets.ColorGradualType = default(Nova.Control.Panel.GradualColorPanel.GradualType);
            this.seperatePanel_targets.GradualStartColor = System.Drawing.Color.RoyalBlue;
            this.seperatePanel_targets.GradualStopColor = System.Drawing.Color.White;
            this.seperatePanel_targets.Location = new System.Drawing.Point(27, 3);
            this.seperatePanel_targets.Name = "seperatePanel_targets";
            this.seperatePanel_targets.SeperateLineHeight = 2;
            this.seperatePanel_targets.Size = new System.Drawing.Size(524, 19);
            this.seperatePanel_targets.TabIndex = 207;
            this.seperatePanel_targets.Text = "校正目标值";
            // 
            // seperatePanel_targetsEstimate
            // 
            this.seperatePanel_targetsEstimate.ColorGradualType = default(Nova.Control.Panel.GradualColorPanel.GradualType);
            this.seperatePanel_targetsEstimate.GradualStartColor = System.Drawing.Color.RoyalBlue;
            this.seperatePanel_targetsEstimate.GradualStopColor = System.Drawing.Color.White;
            this.seperatePanel_targetsEstimate.Location = new System.Drawing.Point(42, 307);
            this.seperatePanel_targetsEstimate.Name = "seperatePanel_targetsEstimate";
            this.seperatePanel_targetsEstimate.SeperateLineHeight = 2;
            this.seperatePanel_targetsEstimate.Size = new System.Drawing.Size(524, 19);
            this.seperatePanel_targetsEstimate.TabIndex = 208;
            this.seperatePanel_targetsEstimate.Text = "校正后亮色度评估";
            // 
            // seperatePanel_targetsFile
            // 
            this.seperatePanel_targetsFile.ColorGradualType = default(Nova.Control.Panel.GradualColorPanel.GradualType);
            this.seperatePanel_targetsFile.GradualStartColor = System.Drawing.Color.RoyalBlue;
            this.seperatePanel_targetsFile.GradualStopColor = System.Drawing.Color.White;
            this.seperatePanel_targetsFile.Location = new System.Drawing.Point(42, 377);
            this.seperatePanel_targetsFile.Name = "seperatePanel_targetsFile";
            this.seperatePanel_targetsFile.SeperateLineHeight = 2;
            this.seperatePanel_targetsFile.Size = new System.Drawing.Size(524, 19);
            this.seperatePanel_targetsFile.TabIndex = 209;
            this.seperatePanel_targetsFile.Text = "“校正目标”文件";
            // 
            // crystalButton_ImportFileName
            // 
            this.crystalButton_ImportFileName.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_ImportFileName.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_ImportFileName.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_ImportFileName.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_ImportFileName.ButtonCornorRadius = 3;
            this.crystalButton_ImportFileName.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_ImportFileName.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_ImportFileName.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_ImportFileName.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_ImportFileName.IsButtonFoucs = false;
            this.crystalButton_ImportFileName.Location = new System.Drawing.Point(418, 215);
            this.crystalButton_ImportFileName.Name = "crystalButton_ImportFileName";
            this.crystalButton_ImportFileName.Size = new System.Drawing.Size(85, 41);
            this.crystalButton_ImportFileName.TabIndex = 210;
            this.crystalButton_ImportFileName.Text = "文件导入/删除";
            this.crystalButton_ImportFileName.UseVisualStyleBackColor = false;
            this.crystalButton_ImportFileName.Click += new System.EventHandler(this.crystalButton_ImportFileName_Click);
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "openFileDialog1";
            // 
            // btn_chroma
            // 
            this.btn_chroma.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_chroma.BackgroundImage")));
            this.btn_chroma.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_chroma.Location = new System.Drawing.Point(418, 131);
            this.btn_chroma.Name = "btn_chroma";
            this.btn_chroma.Size = new System.Drawing.Size(85, 41);
            this.btn_chroma.TabIndex = 131;
            this.btn_chroma.UseVisualStyleBackColor = true;
            this.btn_chroma.Click += new System.EventHandler(this.btn_chroma_Click);
            // 
            // crystalButton_BatchColorGamut
            // 
            this.crystalButton_BatchColorGamut.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_BatchColorGamut.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_BatchColorGamut.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_BatchColorGamut.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_BatchColorGamut.ButtonCornorRadius = 3;
            this.crystalButton_BatchColorGamut.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_BatchColorGamut.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_BatchColorGamut.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_BatchColorGamut.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_BatchColorGamut.IsButtonFoucs = false;
            this.crystalButton_BatchColorGamut.Location = new System.Drawing.Point(311, 215);
            this.crystalButton_BatchColorGamut.Name = "crystalButton_BatchColorGamut";
            this.crystalButton_BatchColorGamut.Size = new System.Drawing.Size(85, 41);
            this.crystalButton_BatchColorGamut.TabIndex = 214;
            this.crystalButton_BatchColorGamut.Text = "公共色域工具";
            this.crystalButton_BatchColorGamut.UseVisualStyleBackColor = false;
            this.crystalButton_BatchColorGamut.Click += new System.EventHandler(this.crystalButton_BatchColorGamut_Click);
            // 
            // panel_Target
            // 
            this.panel_Target.Controls.Add(this.seperatePanel_targets);
            this.panel_Target.Controls.Add(this.btn_chroma);
            this.panel_Target.Controls.Add(this.crystalButton_BatchColorGamut);
            this.panel_Target.Controls.Add(this.panel_targetsValues);
            this.panel_Target.Controls.Add(this.crystalButton_ImportFileName);
            this.panel_Target.Controls.Add(this.panel_correctMode);
            this.panel_Target.Controls.Add(this.crystalButton_tool);
            this.panel_Target.Location = new System.Drawing.Point(20, 10);
            this.panel_Target.Name = "panel_Target";
            this.panel_Target.Size = new System.Drawing.Size(565, 291);
            this.panel_Target.TabIndex = 215;
            // 
            // Tab_Targets
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.panel_Target);
            this.Controls.Add(this.seperatePanel_targetsEstimate);
            this.Controls.Add(this.seperatePanel_targetsFile);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label_strWhiteAttenuation);
            this.Controls.Add(this.label_strWhiteDecay);
            this.Controls.Add(this.label_chromaSacrificeValue);
            this.Controls.Add(this.label_strBlueAttenuation);
            this.Controls.Add(this.label_brightDecay);
            this.Controls.Add(this.label_strGreenAttenuation);
            this.Controls.Add(this.label_chromaDecay);
            this.Controls.Add(this.label_strRedAttenuation);
            this.Controls.Add(this.label_strGreenDecay);
            this.Controls.Add(this.label_strBlueDecay);
            this.Controls.Add(this.label_strRedDecay);
            this.Controls.Add(this.btn_setStandard);
            this.Name = "Tab_Targets";
            this.Size = new System.Drawing.Size(588, 559);
            this.Load += new System.EventHandler(this.Tab_CorrectTargets_Load);
            this.VisibleChanged += new System.EventHandler(this.Tab_Targets_VisibleChanged);
            this.Click += new System.EventHandler(this.Tab_Targets_Click);
            this.panel_correctMode.ResumeLayout(false);
            this.panel_correctMode.PerformLayout();
            this.panel_targetsValues.ResumeLayout(false);
            this.panel_targetsValues.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel_Target.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Component Designer generated code
    }
}
