/*
 * Edits the correction target of a cabinet: luminance and CIE x,y chromaticity for red, green and
 * blue, plus the white point and color temperature derived from them. All values are read from and
 * written back to the CabinetParasData at Form_Main.BindingParas.List[0], where LedCIE holds the
 * measured primaries and LedCIEAim the targets. SetNewTarget builds targets from the measurement,
 * and LoadFromBidingsObject copies stored targets into the text boxes. After that, validating
 * handlers clamp or reject input and recompute either white from RGB or RGB luminance from white,
 * depending on the color temperature checkbox. The _isLoadConfig flag must stay set while controls
 * are filled from code, and Next checks the stored targets before the caller moves on.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;


using Nova.Correct.Base;
using Nova.Correct.ComputeCommon;
using Nova.Windows.Forms;
using Nova.Control.Correct.AdjustmentTarget;
using Nova.Control.Correct;
using Nova.Database;
using LEDColorType = Nova.Correct.Base.LEDColorType;
namespace BriraRia.Cabinet
{
    /// <summary>
    /// 箱体校正
    /// </summary>
    public partial class Tab_MeasureTargetValue : UserControl
    {
        /// <summary>
        /// 多语言资源信息表
        /// </summary>
        private Hashtable _infoTable;

        /// <summary>
        /// 标题信息
        /// </summary>
        private string str_TitleInfo = "提示";
        /// <summary>
        /// 值不能为空
        /// </summary>
        private string str_NotEmpty = "值不能为空！";
        /// <summary>
        /// 目标值不能为0
        /// </summary>
        private string str_NotZero = "目标值不能为0！";
        /// <summary>
        /// 红色亮度不能低于
        /// </summary>
        private string str_RedMin = "红色亮度不能低于 {0} ！";
        /// <summary>
        /// 绿色亮度不能低于
        /// </summary>
        private string str_GreenMin = "绿色亮度不能低于 {0} ！";
        /// <summary>
        /// 蓝色亮度不能低于
        /// </summary>
        private string str_BlueMin = "蓝色亮度不能低于 {0} ！";

        /// <summary>
        /// 目标值设置不合理，红色亮度不能实现
        /// </summary>
        private string strRedLumError = "目标值不合理，显示白色图像时亮度无法实现，请降低目标值中红色的亮度。";
        /// <summary>
        /// 目标值设置不合理，绿色亮度不能实现
        /// </summary>
        private string strGreenLumError = "目标值不合理，显示白色图像时亮度无法实现，请降低目标值中绿色的亮度。";
        /// <summary>
        /// 目标值设置不合理，蓝色亮度不能实现
        /// </summary>
        private string strBlueLumError = "目标值不合理，显示白色图像时亮度无法实现，请降低目标值中蓝色的亮度。";

        /// <summary>
        /// 目标红色色域超出原始色域，请修改目标红色Cx、Cy到合理值
        /// </summary>
        private string strRedColorError = "目标红色色域超出原始色域，请修改目标红色Cx、Cy到合理值";
        /// <summary>
        /// 目标绿色色域超出原始色域，请修改目标绿色Cx、Cy到合理值
        /// </summary>
        private string strGreenColorError = "目标绿色色域超出原始色域，请修改目标绿色Cx、Cy到合理值";
        /// <summary>
        /// 目标蓝色色域超出原始色域，请修改目标蓝色Cx、Cy到合理值
        /// </summary>
        private string strBlueColorError = "目标蓝色色域超出原始色域，请修改目标蓝色Cx、Cy到合理值";


        /// <summary>
        /// 公共计算方法
        /// </summary>
        CommonMethod commonMethod = new CommonMethod();
        /// <summary>
        /// 白点色坐标x
        /// </summary>
        private double _dWCx = 0;
        /// <summary>
        /// 白点色坐标y
        /// </summary>
        private double _dWCy = 0;
        /// <summary>
        /// 白点亮度
        /// </summary>
        private double _dWlum = 0;
        /// <summary>
        /// 色温
        /// </summary>
        private double _dTempruature = 0;
        /// <summary>
        /// 是否读取配置
        /// </summary>
        private bool _isLoadConfig = false;

        /// <summary>
        /// 色域控件
        /// </summary>
        private Form_ColorGamut _formColorGumat;

        /// <summary>
        /// 构造方法
        /// </summary>
        public Tab_MeasureTargetValue()
        {
            // InitializeComponent has to run first because it creates ucAdjustmentTargetAndMode,
            // the object whose event is subscribed on the next line.
            InitializeComponent();

            // Keeps CorrectTargetMode in the shared parameters in step with the mode the user
            // picks inside the embedded adjustment control.
            ucAdjustmentTargetAndMode.CorrectModeChangeEvent += new UCAdjustmentTargetAndMode.CorrectModeChangeEventHandle(ucAdjustmentTargetAndMode_CorrectModeChangeEvent);
        }

        /// <summary>
        /// 下一步：获取目标值并校验
        /// </summary>
        /// <returns></returns>
        public bool Next()
        {
            // Moves focus onto a label before anything is read. The embedded control is then asked
            // for its target info, and only after that are the stored measured and aim values
            // checked. The result is true only if the luminance check and all three gamut checks
            // pass.
            label_strWhiteAttenuation.Focus();
            ucAdjustmentTargetAndMode.GetTargetInfo();
            return CheckColorGamutAndLum();
        }

        /// <summary>
        /// 校正模式改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        void ucAdjustmentTargetAndMode_CorrectModeChangeEvent(object sender, CorrectModeChangeEventArgs args)
        {
            // Maps the embedded control's mode onto CorrectTargetMode one to one. Any other mode
            // value leaves the stored mode as it was.
            switch (args.AdjustmentTargetAndModeCorrectMode)
            {
                case AdjustmentTargetAndModeCorrectMode.Lum:
                    (Form_Main.BindingParas.List[0] as CabinetParasData).CorrectTargetMode = CorrectTargetMode.Lum;
                    break;
                case AdjustmentTargetAndModeCorrectMode.NormalColor:
                    (Form_Main.BindingParas.List[0] as CabinetParasData).CorrectTargetMode = CorrectTargetMode.NormalChroma;
                    break;
                case AdjustmentTargetAndModeCorrectMode.BinColor:
                    (Form_Main.BindingParas.List[0] as CabinetParasData).CorrectTargetMode = CorrectTargetMode.BinChroma;
                    break;

            }
        }

        /// <summary>
        /// 加载该控件页
        /// </summary>
        /// <param name="IfOnlyRefreshTargetValue"></param>
        public void LoadFromBidingsObject(bool IfOnlyRefreshTargetValue)
        {
            // The flag stays set for the whole load. Checking a radio button below would otherwise
            // make radioButton_Lum_CheckedChanged rebuild the targets through SetNewTarget and
            // overwrite the stored ones. It is cleared only on the last line.
            _isLoadConfig = true;
            //选择按何种方式进行矫正
            if (IfOnlyRefreshTargetValue)
            {
                // The radio buttons and the embedded control's mode are synced from the stored
                // CorrectTargetMode only when IfOnlyRefreshTargetValue is true. With false, only
                // the value boxes and the temperature settings below are refreshed.
                if ((Form_Main.BindingParas.List[0] as CabinetParasData).CorrectTargetMode == CorrectTargetMode.NormalChroma)
                {
                    radioButton_Chroma.Checked = true;//色度校正
                }
                else if ((Form_Main.BindingParas.List[0] as CabinetParasData).CorrectTargetMode == CorrectTargetMode.Lum) //LED流明值校正
                {
                    radioButton_Lum.Checked = true;
                }
                else if ((Form_Main.BindingParas.List[0] as CabinetParasData).CorrectTargetMode == CorrectTargetMode.BinChroma)
                {
                    radioButton_BinChroma.Checked = true;//多BIN色度校正
                }

                // Mirrors the same stored mode into the embedded control, translating
                // CorrectTargetMode into AdjustmentTargetAndModeCorrectMode.
                switch ((Form_Main.BindingParas.List[0] as CabinetParasData).CorrectTargetMode)
                {
                    case CorrectTargetMode.Lum:
                        ucAdjustmentTargetAndMode.AdjustmentTargetAndModeCorrectMode = AdjustmentTargetAndModeCorrectMode.Lum;
                        break;
                    case CorrectTargetMode.NormalChroma:
                        ucAdjustmentTargetAndMode.AdjustmentTargetAndModeCorrectMode = AdjustmentTargetAndModeCorrectMode.NormalColor;
                        break;
                    case CorrectTargetMode.BinChroma:
                        ucAdjustmentTargetAndMode.AdjustmentTargetAndModeCorrectMode = AdjustmentTargetAndModeCorrectMode.BinColor;
                        break;
                }
            }

            // Luminance is shown with three decimals and Cx/Cy with four, the same formats
            // SetNewTarget uses. For example, 810.12345 shows as "810.123" and 0.68486 as
            // "0.6849".
            textBox_rLum.Text = ((Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[Nova.Correct.Base.LEDColorType.Red].LedLum).ToString("0.000");
            textBox_rCx.Text = ((Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[Nova.Correct.Base.LEDColorType.Red].LedCx).ToString("0.0000");
            textBox_rCy.Text = ((Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[Nova.Correct.Base.LEDColorType.Red].LedCy).ToString("0.0000");

            textBox_gLum.Text = ((Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[Nova.Correct.Base.LEDColorType.Green].LedLum).ToString("0.000");
            textBox_gCx.Text = ((Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[Nova.Correct.Base.LEDColorType.Green].LedCx).ToString("0.0000");
            textBox_gCy.Text = ((Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[Nova.Correct.Base.LEDColorType.Green].LedCy).ToString("0.0000");

            textBox_bLum.Text = ((Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[Nova.Correct.Base.LEDColorType.Blue].LedLum).ToString("0.000");
            textBox_bCx.Text = ((Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[Nova.Correct.Base.LEDColorType.Blue].LedCx).ToString("0.0000");
            textBox_bCy.Text = ((Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[Nova.Correct.Base.LEDColorType.Blue].LedCy).ToString("0.0000");

            textBox_wLum.Text = ((Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[Nova.Correct.Base.LEDColorType.White].LedLum).ToString("0.000");
            textBox_wCx.Text = ((Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[Nova.Correct.Base.LEDColorType.White].LedCx).ToString("0.0000");
            textBox_wCy.Text = ((Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[Nova.Correct.Base.LEDColorType.White].LedCy).ToString("0.0000");

            // Restores the stored choice of whether the white point is driven by a color
            // temperature, together with the stored temperature value.
            checkBox_EnableColorTemperature.Checked = (Form_Main.BindingParas.List[0] as CabinetParasData).ColorTemperature.IsEnableColorTemperature;
            textBox_ColorTemperature.Text = (Form_Main.BindingParas.List[0] as CabinetParasData).ColorTemperature.ColorTemperatureValue.ToString();
            // Caches the temperature as a whole number, for example 6504.6 becomes "6505" and then
            // 6505. This matches what SetTemperature writes, so
            // textBox_ColorTemperature_Validating can tell when the value has not changed.
            _dTempruature = double.Parse((Form_Main.BindingParas.List[0] as CabinetParasData).ColorTemperature.ColorTemperatureValue.ToString("0"));
            this.textBox_ColorTemperature.Enabled = this.checkBox_EnableColorTemperature.Checked;
            this.textBox_ColorTemperature.ReadOnly = !this.checkBox_EnableColorTemperature.Checked;
            // Setting Checked from code does not raise Click, so the handler is called directly.
            // It applies the read-only and enabled states for the loaded setting and refreshes the
            // temperature from the white boxes.
            checkBox_EnableColorTemperature_Click(null, null);

            // Runs after the Click handler, which chose Cx/Cy read-only from radioButton_Chroma.
            // This later call sets the final Cx/Cy read-only state from luminance mode alone, so
            // in multi-bin mode the coordinates end up editable.
            SetCxCyTextBoxRedonly(radioButton_Lum.Checked);
            ReComputeRatio();
            _isLoadConfig = false;
        }

        /// <summary>
        /// 设置新的目标值
        /// </summary>
        public void SetNewTarget(ChromaSacrificeType redSacrifice, ChromaSacrificeType greenSacrifice, ChromaSacrificeType blueSacrifice)
        {
            // Stays set until the end of the method. The text box writes below raise TextChanged
            // handlers, and radio handlers must not start a second target generation while this
            // one runs.
            _isLoadConfig = true;
            (Form_Main.BindingParas.List[0] as CabinetParasData).ChromaSacrificeTypeDic[Nova.Correct.Base.LEDColorType.Red] = redSacrifice;
            (Form_Main.BindingParas.List[0] as CabinetParasData).ChromaSacrificeTypeDic[Nova.Correct.Base.LEDColorType.Green] = greenSacrifice;
            (Form_Main.BindingParas.List[0] as CabinetParasData).ChromaSacrificeTypeDic[Nova.Correct.Base.LEDColorType.Blue] = blueSacrifice;

            // Each target luminance first becomes 90% of the measured one, for example red 900
            // gives 810, and each target chromaticity starts as a copy of the measured point.
            // Later steps replace these luminances with values derived from the reduced white
            // point.
            double TargetLumRatio = 0.9;//目标值比源值低10%

            (Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[Nova.Correct.Base.LEDColorType.Red].LedColor = Nova.Correct.Base.LEDColorType.Red;
            (Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[Nova.Correct.Base.LEDColorType.Red].LedCx = (Form_Main.BindingParas.List[0] as CabinetParasData).LedCIE[Nova.Correct.Base.LEDColorType.Red].LedCx;
            (Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[Nova.Correct.Base.LEDColorType.Red].LedCy = (Form_Main.BindingParas.List[0] as CabinetParasData).LedCIE[Nova.Correct.Base.LEDColorType.Red].LedCy;
            (Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[Nova.Correct.Base.LEDColorType.Red].LedLum = (Form_Main.BindingParas.List[0] as CabinetParasData).LedCIE[Nova.Correct.Base.LEDColorType.Red].LedLum * TargetLumRatio;

            (Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[Nova.Correct.Base.LEDColorType.Green].LedColor = Nova.Correct.Base.LEDColorType.Green;
            (Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[Nova.Correct.Base.LEDColorType.Green].LedCx = (Form_Main.BindingParas.List[0] as CabinetParasData).LedCIE[Nova.Correct.Base.LEDColorType.Green].LedCx;
            (Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[Nova.Correct.Base.LEDColorType.Green].LedCy = (Form_Main.BindingParas.List[0] as CabinetParasData).LedCIE[Nova.Correct.Base.LEDColorType.Green].LedCy;
            (Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[Nova.Correct.Base.LEDColorType.Green].LedLum = (Form_Main.BindingParas.List[0] as CabinetParasData).LedCIE[Nova.Correct.Base.LEDColorType.Green].LedLum * TargetLumRatio;

            (Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[Nova.Correct.Base.LEDColorType.Blue].LedColor = Nova.Correct.Base.LEDColorType.Blue;
            (Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[Nova.Correct.Base.LEDColorType.Blue].LedCx = (Form_Main.BindingParas.List[0] as CabinetParasData).LedCIE[Nova.Correct.Base.LEDColorType.Blue].LedCx;
            (Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[Nova.Correct.Base.LEDColorType.Blue].LedCy = (Form_Main.BindingParas.List[0] as CabinetParasData).LedCIE[Nova.Correct.Base.LEDColorType.Blue].LedCy;
            (Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[Nova.Correct.Base.LEDColorType.Blue].LedLum = (Form_Main.BindingParas.List[0] as CabinetParasData).LedCIE[Nova.Correct.Base.LEDColorType.Blue].LedLum * TargetLumRatio;

            // Traces the aim chromaticities before any sacrifice is applied, so at this point they
            // equal the measured ones.
            Nova.Correct.Log.ErrMessageWrite.OutputTraceString(System.String.Format("设置目标值，原始值：红({0},{1})绿({2},{3})蓝({4},{5})",
                                                                               (Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[LEDColorType.Red].LedCx,
                                (Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[LEDColorType.Red].LedCy,
                                (Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[LEDColorType.Green].LedCx,
                                (Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[LEDColorType.Green].LedCy,
                                (Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[LEDColorType.Blue].LedCx,
                                (Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[LEDColorType.Blue].LedCy));


            // Only the chroma modes move the targets toward the fixed point. In luminance mode the
            // aim Cx/Cy stay equal to the measured values.
            if (!this.radioButton_Lum.Checked)
            {
                // cxNew and cyNew are reused for all three colors. Each result is rounded to four
                // decimals before it is stored in LedCIEAim.
                double cxNew, cyNew;

                // Example: measured red at (0.69, 0.30) with a Middle sacrifice moves 2% of the
                // way toward (0.433, 0.329). That gives about (0.68486, 0.30058), stored as
                // (0.6849, 0.3006).
                this.CalculateDetaileChromaValue((Form_Main.BindingParas.List[0] as CabinetParasData).LedCIE[Nova.Correct.Base.LEDColorType.Red].LedCx, (Form_Main.BindingParas.List[0] as CabinetParasData).LedCIE[Nova.Correct.Base.LEDColorType.Red].LedCy, Nova.Correct.Base.LEDColorType.Red, redSacrifice, out cxNew, out cyNew);
                (Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[Nova.Correct.Base.LEDColorType.Red].LedCx = Math.Round(cxNew, 4);
                (Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[Nova.Correct.Base.LEDColorType.Red].LedCy = Math.Round(cyNew, 4);

                this.CalculateDetaileChromaValue((Form_Main.BindingParas.List[0] as CabinetParasData).LedCIE[Nova.Correct.Base.LEDColorType.Green].LedCx, (Form_Main.BindingParas.List[0] as CabinetParasData).LedCIE[Nova.Correct.Base.LEDColorType.Green].LedCy, Nova.Correct.Base.LEDColorType.Green, greenSacrifice, out cxNew, out cyNew);
                (Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[Nova.Correct.Base.LEDColorType.Green].LedCx = Math.Round(cxNew, 4);
                (Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[Nova.Correct.Base.LEDColorType.Green].LedCy = Math.Round(cyNew, 4);

                this.CalculateDetaileChromaValue((Form_Main.BindingParas.List[0] as CabinetParasData).LedCIE[Nova.Correct.Base.LEDColorType.Blue].LedCx, (Form_Main.BindingParas.List[0] as CabinetParasData).LedCIE[Nova.Correct.Base.LEDColorType.Blue].LedCy, Nova.Correct.Base.LEDColorType.Blue, blueSacrifice, out cxNew, out cyNew);
                (Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[Nova.Correct.Base.LEDColorType.Blue].LedCx = Math.Round(cxNew, 4);
                (Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[Nova.Correct.Base.LEDColorType.Blue].LedCy = Math.Round(cyNew, 4);
            }
            // Traces the aim chromaticities again after the sacrifice, so the two log lines show
            // how far each primary moved.
            Nova.Correct.Log.ErrMessageWrite.OutputTraceString(System.String.Format("设置目标值，目标值：红({0},{1})绿({2},{3})蓝({4},{5})",
                                               (Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[LEDColorType.Red].LedCx,
                                (Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[LEDColorType.Red].LedCy,
                                (Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[LEDColorType.Green].LedCx,
                                (Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[LEDColorType.Green].LedCy,
                                (Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[LEDColorType.Blue].LedCx,
                                (Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[LEDColorType.Blue].LedCy));

            CommonMethod colorCompute = new CommonMethod();
            // The next call computes the white point of the measured primaries from their measured
            // luminance and chromaticity. Its luminance is then cut by TargetLumRatio, so the
            // white target keeps the measured white's chromaticity at 90% of its brightness.
            double WhiteLuminance = 0;
            double WhiteCieX_estimated = 0;
            double WhiteCieY_estimated = 0;

            //lum被认为是计算出最终图像最亮的点的，由于可能只能最终限定在近似平方根（因为不是所有点都是最亮），需要在这里再乘以0.9，也就是给调色老师留有余地。
            colorCompute.RGBCxCyToWhiteCxCy((Form_Main.BindingParas.List[0] as CabinetParasData).LedCIE[Nova.Correct.Base.LEDColorType.Red].LedLum,
                (Form_Main.BindingParas.List[0] as CabinetParasData).LedCIE[Nova.Correct.Base.LEDColorType.Red].LedCx, (Form_Main.BindingParas.List[0] as CabinetParasData).LedCIE[Nova.Correct.Base.LEDColorType.Red].LedCy,
                (Form_Main.BindingParas.List[0] as CabinetParasData).LedCIE[Nova.Correct.Base.LEDColorType.Green].LedLum,
                (Form_Main.BindingParas.List[0] as CabinetParasData).LedCIE[Nova.Correct.Base.LEDColorType.Green].LedCx, (Form_Main.BindingParas.List[0] as CabinetParasData).LedCIE[Nova.Correct.Base.LEDColorType.Green].LedCy,
                (Form_Main.BindingParas.List[0] as CabinetParasData).LedCIE[Nova.Correct.Base.LEDColorType.Blue].LedLum,
                (Form_Main.BindingParas.List[0] as CabinetParasData).LedCIE[Nova.Correct.Base.LEDColorType.Blue].LedCx, (Form_Main.BindingParas.List[0] as CabinetParasData).LedCIE[Nova.Correct.Base.LEDColorType.Blue].LedCy, ref WhiteLuminance, ref WhiteCieX_estimated, ref WhiteCieY_estimated);
            //必须乘0.9因为在下一行显示白色而不是显示RGB
            WhiteLuminance = WhiteLuminance * TargetLumRatio;

            // RGBCxCyFromWhiteCxCy splits the reduced white target into one luminance per primary,
            // using the aim chromaticities. The three targets therefore mix back to that white.
            double ResultRedLum = 0;
            double ResultGreenLum = 0;
            double ResultBlueLum = 0;
            colorCompute.RGBCxCyFromWhiteCxCy(out ResultRedLum, (Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[Nova.Correct.Base.LEDColorType.Red].LedCx, (Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[Nova.Correct.Base.LEDColorType.Red].LedCy,
                out ResultGreenLum, (Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[Nova.Correct.Base.LEDColorType.Green].LedCx, (Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[Nova.Correct.Base.LEDColorType.Green].LedCy,
                out ResultBlueLum, (Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[Nova.Correct.Base.LEDColorType.Blue].LedCx, (Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[Nova.Correct.Base.LEDColorType.Blue].LedCy, WhiteLuminance, WhiteCieX_estimated, WhiteCieY_estimated);
            // A zero or negative luminance from the split is replaced by 1, so every primary keeps
            // a positive target.
            if (ResultRedLum <= 0)
            {
                ResultRedLum = 1;
            }
            if (ResultGreenLum <= 0)
            {
                ResultGreenLum = 1;
            }
            if (ResultBlueLum <= 0)
            {
                ResultBlueLum = 1;
            }
            // The white boxes are written before the RGB ones. Writing wCx and wCy raises their
            // TextChanged handler, which recomputes the color temperature box.
            textBox_wLum.Text = WhiteLuminance.ToString("0.000");
            textBox_wCx.Text = WhiteCieX_estimated.ToString("0.0000");
            textBox_wCy.Text = WhiteCieY_estimated.ToString("0.0000");

            // The caches are parsed back from the formatted text rather than taken from the raw
            // doubles, so they hold the rounded values. For example, 0.32671 is cached as 0.3267,
            // which is what later comparisons in textBox_CxCy_Validated read from the boxes.
            _dWCx = double.Parse(textBox_wCx.Text);
            _dWCy = double.Parse(textBox_wCy.Text);
            _dWlum = double.Parse(textBox_wLum.Text);

            (Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[Nova.Correct.Base.LEDColorType.Red].LedLum = Math.Round(ResultRedLum, 4);
            (Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[Nova.Correct.Base.LEDColorType.Green].LedLum = Math.Round(ResultGreenLum, 4);
            (Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[Nova.Correct.Base.LEDColorType.Blue].LedLum = Math.Round(ResultBlueLum, 4);

            // The displayed RGB target luminances come from the unrounded split results. The
            // stored values just above are rounded to four decimals.
            textBox_rLum.Text = ResultRedLum.ToString("0.000");
            textBox_gLum.Text = ResultGreenLum.ToString("0.000");
            textBox_bLum.Text = ResultBlueLum.ToString("0.000");

            // The coordinate boxes are filled from the already rounded aim values, so the screen
            // and LedCIEAim agree to four decimals.
            textBox_rCx.Text = (Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[Nova.Correct.Base.LEDColorType.Red].LedCx.ToString("0.0000");
            textBox_rCy.Text = (Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[Nova.Correct.Base.LEDColorType.Red].LedCy.ToString("0.0000");
            textBox_gCx.Text = (Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[Nova.Correct.Base.LEDColorType.Green].LedCx.ToString("0.0000");
            textBox_gCy.Text = (Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[Nova.Correct.Base.LEDColorType.Green].LedCy.ToString("0.0000");
            textBox_bCx.Text = (Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[Nova.Correct.Base.LEDColorType.Blue].LedCx.ToString("0.0000");
            textBox_bCy.Text = (Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[Nova.Correct.Base.LEDColorType.Blue].LedCy.ToString("0.0000");
            Nova.Correct.Log.ErrMessageWrite.OutputTraceString(System.String.Format("设置目标值，界面目标值：红({0},{1})绿({2},{3})蓝({4},{5})",
               this.textBox_rCx.Text,
               this.textBox_rCy.Text,
               this.textBox_gCx.Text,
               this.textBox_gCy.Text,
               this.textBox_bCx.Text,
               this.textBox_bCy.Text
                ));
            // The white luminance target becomes the sum of the three displayed RGB luminances,
            // for example 810 + 1620 + 270 gives "2700.000". The stored white aim takes this sum
            // together with the white coordinates computed above.
            textBox_wLum.Text = (Double.Parse(textBox_rLum.Text) + Double.Parse(textBox_gLum.Text) + Double.Parse(textBox_bLum.Text)).ToString("0.000");
            (Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[Nova.Correct.Base.LEDColorType.White].LedLum = Double.Parse(this.textBox_wLum.Text.ToString().Trim());
            (Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[Nova.Correct.Base.LEDColorType.White].LedCx = Double.Parse(this.textBox_wCx.Text.ToString().Trim());
            (Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[Nova.Correct.Base.LEDColorType.White].LedCy = Double.Parse(this.textBox_wCy.Text.ToString().Trim());

            // With a null sender, textBox_CxCy_Validated skips its whole body.
            textBox_CxCy_Validated(null, null);
            // Refreshes the attenuation label from the new white luminance and white y.
            CalculeteWhiteLumAttenuation();
            // Makes Cx/Cy read-only again if luminance mode is selected.
            SetCxCyTextBoxRedonly(radioButton_Lum.Checked);

            // Clears the flag so later user changes to the mode radios rebuild targets again.
            _isLoadConfig = false;
        }


        /// <summary>
        /// 计算单色色域详细值
        /// </summary>
        /// <param name="cx"></param>
        /// <param name="cy"></param>
        /// <param name="ledColor"></param>
        /// <param name="cxNew"></param>
        /// <param name="cyNew"></param>
        private void CalculateDetaileChromaValue(double cx, double cy, Nova.Correct.Base.LEDColorType ledColor, ChromaSacrificeType sacrifice, out double cxNew, out double cyNew)
        {
            // Turns the sacrifice level into the fraction of the distance to the fixed point that
            // a primary moves: None 0, Low 0.01, Middle 0.02, High 0.04. An enum value not listed
            // keeps the initial 0.01.
            double sacrificeValue = 0.01;
            switch (sacrifice)
            {
                case ChromaSacrificeType.None:
                    sacrificeValue = 0;
                    break;
                case ChromaSacrificeType.Low:
                    sacrificeValue = 0.01;
                    break;
                case ChromaSacrificeType.Middle:
                    sacrificeValue = 0.02;
                    break;
                case ChromaSacrificeType.High:
                    sacrificeValue = 0.04;
                    break;
                default:
                    break;
            }
            // The actual move along the line to the fixed point is done by
            // CalculateManyChromaValue and GetTargetValue.
            this.CalculateManyChromaValue(cx, cy, ledColor, sacrificeValue, out cxNew, out cyNew);
        }

        /// <summary>
        /// 计算牺牲色度后详细值
        /// </summary>
        /// <param name="cx"></param>
        /// <param name="cy"></param>
        /// <param name="ledColor"></param>
        /// <param name="newCx"></param>
        /// <param name="newCy"></param>
        private void CalculateManyChromaValue(double cx, double cy, Nova.Correct.Base.LEDColorType ledColor, double ratio, out double newCx, out double newCy)
        {

            // Every primary is pulled toward this same fixed chromaticity, (0.433, 0.329).
            PointF basePoint = new PointF(0.433f, 0.329f);
            // The inputs are narrowed to float, so the returned coordinates carry float precision
            // even though the outputs are doubles.
            PointF orginalPoint = new PointF();
            orginalPoint.X = (float)cx;
            orginalPoint.Y = (float)cy;
            PointF targetPoint = new PointF();
            GetTargetValue(basePoint, orginalPoint, out targetPoint, ratio);
            newCx = targetPoint.X;
            newCy = targetPoint.Y;
        }

        /// <summary>
        /// 获取目标值
        /// </summary>
        /// <param name="basePoint">等能白</param>
        /// <param name="orginalPoint">原始点</param>
        /// <param name="targetPoint">目标值</param>
        /// <param name="ratio">ratio</param>
        public void GetTargetValue(PointF basePoint, PointF orginalPoint, out PointF targetPoint, double ratio)
        {
            // The result starts at (0, 0). If the original point equals the base point, no branch
            // below matches and the result stays (0, 0).
            targetPoint = new PointF();
            // Straight-line distance between the two points in the x,y plane.
            double length = Math.Pow(Math.Pow((basePoint.Y - orginalPoint.Y), 2) + Math.Pow((basePoint.X - orginalPoint.X), 2), 0.5);
            double destroyLenth = length * ratio;
            // Because destroyLenth / length equals ratio, xLength is simply ratio times the x
            // distance. For red at (0.69, 0.30) with ratio 0.02, that is 0.02 * 0.257 = 0.00514.
            double xLength = (destroyLenth / length) * Math.Abs(basePoint.X - orginalPoint.X);

            //Y > Y0 & X < X0
            if (orginalPoint.Y > basePoint.Y && orginalPoint.X < basePoint.X)
            {
                // In each diagonal quadrant, X moves by xLength toward the base point. Y is then
                // placed on the line through both points, so the point slides the fraction ratio
                // of its distance along that line.
                targetPoint.X = (float)(orginalPoint.X + xLength);
                targetPoint.Y = ((basePoint.Y - orginalPoint.Y) / (basePoint.X - orginalPoint.X)) * (targetPoint.X - basePoint.X) + basePoint.Y;
            }

            //Y > Y0 & X > X0
            if (orginalPoint.Y > basePoint.Y && orginalPoint.X > basePoint.X)
            {
                targetPoint.X = (float)(orginalPoint.X - xLength);
                targetPoint.Y = ((basePoint.Y - orginalPoint.Y) / (basePoint.X - orginalPoint.X)) * (targetPoint.X - basePoint.X) + basePoint.Y;
            }

            //Y < Y0 & X < X0
            if (orginalPoint.Y < basePoint.Y && orginalPoint.X < basePoint.X)
            {
                targetPoint.X = (float)(orginalPoint.X + xLength);
                targetPoint.Y = ((basePoint.Y - orginalPoint.Y) / (basePoint.X - orginalPoint.X)) * (targetPoint.X - basePoint.X) + basePoint.Y;
            }

            //Y < Y0 & X > X0
            if (orginalPoint.Y < basePoint.Y && orginalPoint.X > basePoint.X)
            {
                // Worked case from (0.69, 0.30): X becomes 0.69 - 0.00514 = 0.68486. The slope is
                // 0.029 / -0.257 = -0.11284, so Y = -0.11284 * (0.68486 - 0.433) + 0.329 =
                // 0.30058, which is 0.30 plus 2% of the 0.029 gap.
                targetPoint.X = (float)(orginalPoint.X - xLength);
                targetPoint.Y = ((basePoint.Y - orginalPoint.Y) / (basePoint.X - orginalPoint.X)) * (targetPoint.X - basePoint.X) + basePoint.Y;
            }

            //特殊点--X = X0, Y > Y0
            if (orginalPoint.X == basePoint.X && orginalPoint.Y > basePoint.Y)
            {
                // When X equals the base X, a slope would divide by zero, so only Y moves, by
                // ratio times the y gap toward the base point.
                targetPoint.X = basePoint.X;
                targetPoint.Y = (float)(orginalPoint.Y - Math.Abs(basePoint.Y - orginalPoint.Y) * ratio);
            }

            //特殊点--X = X0, Y < Y0
            if (orginalPoint.X == basePoint.X && orginalPoint.Y < basePoint.Y)
            {
                targetPoint.X = basePoint.X;
                targetPoint.Y = (float)(orginalPoint.Y + Math.Abs(basePoint.Y - orginalPoint.Y) * ratio);
            }

            //特殊点--X < X0, Y = Y0
            if (orginalPoint.X < basePoint.X && orginalPoint.Y == basePoint.Y)
            {
                // When Y equals the base Y, only X moves, by ratio times the x gap toward the base
                // point, and Y stays on the base line.
                targetPoint.X = (float)(orginalPoint.X + (Math.Abs(basePoint.X - orginalPoint.X) * ratio));
                targetPoint.Y = basePoint.Y;
            }

            //特殊点--X > X0, Y = Y0
            if (orginalPoint.X > basePoint.X && orginalPoint.Y == basePoint.Y)
            {
                targetPoint.X = (float)(orginalPoint.X - (Math.Abs(basePoint.X - orginalPoint.X) * ratio));
                targetPoint.Y = basePoint.Y;
            }
        }

        /// <summary>
        /// 根据新目标亮度值计算比例
        /// </summary>
        private void ReComputeRatio()
        {
            // Each ratio is the fraction by which the target luminance sits below the measured
            // one. For example, measured 900 and aim 810 give (900 - 810) / 900 = 0.1. A measured
            // luminance of 0 gives NaN or infinity in double arithmetic, not an exception.
            double targetRedRatio = ((Form_Main.BindingParas.List[0] as CabinetParasData).LedCIE[Nova.Correct.Base.LEDColorType.Red].LedLum - (Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[Nova.Correct.Base.LEDColorType.Red].LedLum) / (Form_Main.BindingParas.List[0] as CabinetParasData).LedCIE[Nova.Correct.Base.LEDColorType.Red].LedLum;
            double targetGreenRatio = ((Form_Main.BindingParas.List[0] as CabinetParasData).LedCIE[Nova.Correct.Base.LEDColorType.Green].LedLum - (Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[Nova.Correct.Base.LEDColorType.Green].LedLum) / (Form_Main.BindingParas.List[0] as CabinetParasData).LedCIE[Nova.Correct.Base.LEDColorType.Green].LedLum;
            double targetBlueRatio = ((Form_Main.BindingParas.List[0] as CabinetParasData).LedCIE[Nova.Correct.Base.LEDColorType.Blue].LedLum - (Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[Nova.Correct.Base.LEDColorType.Blue].LedLum) / (Form_Main.BindingParas.List[0] as CabinetParasData).LedCIE[Nova.Correct.Base.LEDColorType.Blue].LedLum;
        }
        private void hScrollBar_redAttennuation_Scroll(object sender, ScrollEventArgs e)
        {
            MonoChroma originRed = (Form_Main.BindingParas.List[0] as CabinetParasData).LedCIE[Nova.Correct.Base.LEDColorType.Red];
            // A scroll recomputes the white boxes from the current RGB boxes, then the attenuation
            // label, which reads those white boxes.
            ReComputeWhite();
            CalculeteWhiteLumAttenuation();//计算校正衰减百分比
        }
        private void hScrollBar_greenAttennuation_Scroll(object sender, ScrollEventArgs e)
        {
            MonoChroma originGreen = (Form_Main.BindingParas.List[0] as CabinetParasData).LedCIE[Nova.Correct.Base.LEDColorType.Green];
            ReComputeWhite();
            CalculeteWhiteLumAttenuation();//计算校正衰减百分比
        }
        private void hScrollBar_blueAttennuation_Scroll(object sender, ScrollEventArgs e)
        {
            MonoChroma originBlue = (Form_Main.BindingParas.List[0] as CabinetParasData).LedCIE[Nova.Correct.Base.LEDColorType.Blue];
            ReComputeWhite();
            CalculeteWhiteLumAttenuation();//计算校正衰减百分比
        }

        private void textBox_rCx_Validating(object sender, CancelEventArgs e)
        {
            // Each coordinate box has its own range, with the maximum passed first and the minimum
            // second. Red Cx is kept within 0.38 to 0.74, and a value outside the range is clamped
            // rather than rejected, so 0.80 becomes "0.7400".
            this.textBoxValidating(sender as TextBox, e, 0.74, 0.38);
        }

        private void textBox_rCy_Validating(object sender, CancelEventArgs e)
        {
            // Red Cy is kept within 0.12 to 0.51.
            this.textBoxValidating(sender as TextBox, e, 0.51, 0.12);
        }

        private void textBox_gCx_Validating(object sender, CancelEventArgs e)
        {
            // Green Cx is kept within 0.001 to 0.48, so an entered 0 becomes "0.0010".
            this.textBoxValidating(sender as TextBox, e, 0.48, 0.001);
        }

        private void textBox_gCy_Validating(object sender, CancelEventArgs e)
        {
            // Green Cy is kept within 0.33 to 1.0.
            this.textBoxValidating(sender as TextBox, e, 1.0, 0.33);
        }

        private void textBox_bCx_Validating(object sender, CancelEventArgs e)
        {
            // Blue Cx is kept within 0.03 to 0.42.
            this.textBoxValidating(sender as TextBox, e, 0.42, 0.03);
        }

        private void textBox_bCy_Validating(object sender, CancelEventArgs e)
        {
            // Blue Cy is kept within 0.001 to 0.33.
            this.textBoxValidating(sender as TextBox, e, 0.33, 0.001);
        }

        private void SynchronizationChange(int value)
        {
            MonoChroma ledCIE = (Form_Main.BindingParas.List[0] as CabinetParasData).LedCIE[Nova.Correct.Base.LEDColorType.Red];
            // Sets each RGB luminance box to the measured luminance reduced by value percent. For
            // example, value 20 with measured red 900 gives 900 * 80 / 100 = "720.000". LedLum is
            // a double, so the int percentage does not truncate the result.
            textBox_rLum.Text = (ledCIE.LedLum * (100 - value) / 100).ToString("0.000");
            ledCIE = (Form_Main.BindingParas.List[0] as CabinetParasData).LedCIE[Nova.Correct.Base.LEDColorType.Green];
            textBox_gLum.Text = (ledCIE.LedLum * (100 - value) / 100).ToString("0.000");
            ledCIE = (Form_Main.BindingParas.List[0] as CabinetParasData).LedCIE[Nova.Correct.Base.LEDColorType.Blue];
            textBox_bLum.Text = (ledCIE.LedLum * (100 - value) / 100).ToString("0.000");
        }

        #region 色域
        /// <summary>
        /// 采集色坐标
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_chroma_Click(object sender, EventArgs e)
        {
            // One color gamut window is reused. A new one is created only when none exists or the
            // old one was closed and disposed, and the event is attached only at creation, so the
            // handler runs once per pick.
            if (this._formColorGumat == null || this._formColorGumat.IsDisposed)
            {
                this._formColorGumat = new Form_ColorGamut();
                this._formColorGumat.AddPointToTargetsEvent += new AddPointToTargetsEventHandler(_formColorGumat_AddPointToChromaEvent);
            }
            // Restores a minimized window and brings it to the front before it is repositioned and
            // shown.
            this._formColorGumat.WindowState = FormWindowState.Normal;
            _formColorGumat.Activate();
            // The window is told it has no measured chromaticity only when one-by-one gauging is
            // on and the light gun is connected. In every other case it is told it has one.
            if ((Form_Main.BindingParas.List[0] as CabinetParasData).UseGaugeOnebyOne && Form_Main.LightgunManager.IsLightGunConnected)
            {
                this._formColorGumat.IsHasMeasureCIE = false;
            }
            else
            {
                this._formColorGumat.IsHasMeasureCIE = true;
            }

            Point location = new Point();
            // The window is placed near the parent's top-right corner: 270 px left of the parent's
            // right edge and 20 px below its top. A parent at (1500, 100) and 800 px wide gives
            // (2030, 120).
            location = new Point(this.ParentForm.DesktopLocation.X + this.ParentForm.Width - 270, this.ParentForm.DesktopLocation.Y + 20);
            // Clamps the position into the working area of the screen showing this control. With a
            // right edge of 1920 and a 400 px wide window, X = 2030 becomes 1520. The left and top
            // clamps are checked first and win if both sides overflow.
            Rectangle rect = System.Windows.Forms.Screen.GetWorkingArea(this);
            if (location.X < rect.Left)
            {
                location.X = rect.Left;
            }
            else if (location.X + this._formColorGumat.Width > rect.Right)
            {
                location.X = rect.Right - this._formColorGumat.Width;
            }
            if (location.Y < rect.Top)
            {
                location.Y = rect.Top;
            }
            else if (location.Y + this._formColorGumat.Height > rect.Bottom)
            {
                location.Y = rect.Bottom - this._formColorGumat.Height;
            }
            this._formColorGumat.DesktopLocation = location;
            _formColorGumat.Show();
        }

        private void _formColorGumat_AddPointToChromaEvent(Nova.Correct.Base.LEDColorType Color, double LedCx, double LedCy)
        {
            // Writes the picked point into that color's Cx/Cy boxes and runs the shared post-edit
            // logic, passing the Cx box as the sender. Setting Text from code does not raise
            // Validating, so the per-box range clamps do not run on picked points.
            switch (Color)
            {
                case LEDColorType.Red:

                    this.textBox_rCx.Text = LedCx.ToString("0.0000");
                    this.textBox_rCy.Text = LedCy.ToString("0.0000");
                    this.textBox_CxCy_Validated(this.textBox_rCx, null);
                    break;
                case LEDColorType.Green:
                    this.textBox_gCx.Text = LedCx.ToString("0.0000");
                    this.textBox_gCy.Text = LedCy.ToString("0.0000");
                    this.textBox_CxCy_Validated(this.textBox_gCx, null);
                    break;

                case LEDColorType.Blue:
                    this.textBox_bCx.Text = LedCx.ToString("0.0000");
                    this.textBox_bCy.Text = LedCy.ToString("0.0000");
                    this.textBox_CxCy_Validated(this.textBox_bCx, null);
                    break;
                // White is not a pickable primary here. A White entry is only written to the trace
                // log, and no box changes.
                case LEDColorType.White:
                    Nova.Correct.Log.ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:Tab_CorrectTargets--_formColorGumat_AddPointToChromaEvent添加未知颜色！！！");
                    break;
            }
            // Redraws the gamut picture only while the window is open, so the plot follows the new
            // coordinates.
            if (this._formColorGumat != null && this._formColorGumat.Visible)
            {

                this._formColorGumat.UpdateColorBmpToPicBox();
            }
            CalculateChromaSacrifice();
        }

        /// <summary>
        /// 计算色度牺牲
        /// </summary>
        private void CalculateChromaSacrifice()
        {
        }
        #endregion
        #region 色坐标验证事件
        /// <summary>
        /// cx-cy输入校验
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_CxCy_Validated(object sender, EventArgs e)
        {
            // With a null sender nothing happens, so callers that want the recomputation must pass
            // the edited box.
            if (sender != null)
            {
                TextBox textBox = sender as TextBox;
                // The checkbox decides the direction of the recomputation. When it is off, the
                // white point is derived from RGB; when it is on, the white point stays fixed and
                // the RGB luminances are derived from it.
                if (!this.checkBox_EnableColorTemperature.Checked)
                {
                    ReComputeWhite();
                }
                else
                {
                    ReComputeRGBLum();
                }

                _dWlum = double.Parse(textBox.Text.Trim());
                // The attenuation label is refreshed on every validation, before the
                // white-coordinate checks below can end the method early.
                CalculeteWhiteLumAttenuation();
                // For the white Cx/Cy boxes, an unchanged value ends the method before
                // SetTemperature. For example, with a cache of 0.3267 and a box showing "0.3267"
                // it returns. A cache of 0 never skips, and any other box always reaches
                // SetTemperature.
                if (textBox.Name == "textBox_wCx")
                {
                    if (_dWCx != 0)
                    {
                        if (double.Parse(textBox.Text.Trim()) == _dWCx)
                        {
                            return;
                        }
                    }
                    _dWCx = double.Parse(textBox.Text.Trim());
                }
                if (textBox.Name == "textBox_wCy")
                {
                    if (_dWCy != 0)
                    {
                        if (double.Parse(textBox.Text.Trim()) == _dWCy)
                        {
                            return;
                        }
                    }
                    _dWCy = double.Parse(textBox.Text.Trim());
                }
                // Refreshes the color temperature from whatever the white boxes now hold.
                SetTemperature();
            }
        }
        /// <summary>
        /// 计算校正衰减百分比
        /// </summary>
        private void CalculeteWhiteLumAttenuation()
        {
            // Over the measured primaries, the code sums Lum / Cy, which is the X + Y + Z total of
            // the mix, and Lum, which is the Y total. Their ratio, kept in dMinX, is the y
            // chromaticity of the measured white.
            double dCAfterCorrect = 0;
            double dLAfterCorrect = 0;
            double dMinX = 0;
            MonoChroma ledCie = (Form_Main.BindingParas.List[0] as CabinetParasData).LedCIE[Nova.Correct.Base.LEDColorType.Red];
            dCAfterCorrect = dCAfterCorrect + ledCie.LedLum / ledCie.LedCy;
            dLAfterCorrect = dLAfterCorrect + ledCie.LedLum;
            ledCie = (Form_Main.BindingParas.List[0] as CabinetParasData).LedCIE[Nova.Correct.Base.LEDColorType.Green];
            dCAfterCorrect = dCAfterCorrect + ledCie.LedLum / ledCie.LedCy;
            dLAfterCorrect = dLAfterCorrect + ledCie.LedLum;
            ledCie = (Form_Main.BindingParas.List[0] as CabinetParasData).LedCIE[Nova.Correct.Base.LEDColorType.Blue];
            dCAfterCorrect = dCAfterCorrect + ledCie.LedLum / ledCie.LedCy;
            dLAfterCorrect = dLAfterCorrect + ledCie.LedLum;
            // Example with measured red 900 at y 0.30, green 1800 at y 0.74 and blue 300 at y
            // 0.08: the sum is 3000 + 2432.43 + 3750 = 9182.43. With a total luminance of 3000,
            // dMinX = 3000 / 9182.43 ≈ 0.32671.
            dMinX = dLAfterCorrect / dCAfterCorrect;
            double newLum = double.Parse(textBox_wLum.Text);
            double newminY = double.Parse(textBox_wCy.Text);
            // Attenuation percent = 100 - 100 * (target white luminance / measured white
            // luminance) * (measured white y / target white y). With a target of 2700 at y 0.3267,
            // this is 100 - 100 * 0.9 * 1.00004 ≈ 9.997.
            double Result = 100 - (newLum / (dLAfterCorrect) * (dMinX / newminY)) * 100;
            // A negative result shows as 0%. Otherwise the value is rounded to two decimals and
            // then shown as a whole number, so 9.997 gives "10%" and -3.2 gives "0%".
            label_strWhiteAttenuation.Text = (Result < 0 ? 0 : double.Parse(Result.ToString("0.00"))).ToString("0") + "%";
        }

        /// <summary>
        /// 重新计算RGB亮度值
        /// </summary>
        private void ReComputeRGBLum()
        {
            double dRLum, dGLum, dBLum;
            // Parses all nine RGB coordinate boxes and the three white boxes, then lets
            // RGBCxCyFromWhiteCxCy derive one luminance per primary that mixes to the given white.
            // double.Parse throws on non-numeric text, so this relies on the validators having run
            // on every box first.
            commonMethod.RGBCxCyFromWhiteCxCy(out dRLum, double.Parse(textBox_rCx.Text), double.Parse(textBox_rCy.Text),
                out dGLum, double.Parse(textBox_gCx.Text), double.Parse(textBox_gCy.Text),
                out dBLum, double.Parse(textBox_bCx.Text), double.Parse(textBox_bCy.Text),
                double.Parse(textBox_wLum.Text.Trim()), double.Parse(textBox_wCx.Text.Trim()), double.Parse(textBox_wCy.Text.Trim()));

            // The results are written with three decimals exactly as returned. Unlike
            // SetNewTarget, no clamp is applied to zero or negative values here.
            textBox_rLum.Text = dRLum.ToString("0.000");
            textBox_gLum.Text = dGLum.ToString("0.000");
            textBox_bLum.Text = dBLum.ToString("0.000");

        }
        /// <summary>
        /// 校正后亮度评估输入-计算白点
        /// </summary>
        private void ReComputeWhite()
        {
            double WhiteLuminance = 0;
            double WhiteCieX_estimated = 0;
            double WhiteCieY_estimated = 0;
            // Runs in the opposite direction to ReComputeRGBLum: it mixes the nine RGB values from
            // the boxes into one white luminance and white x,y.
            commonMethod.RGBCxCyToWhiteCxCy(double.Parse(this.textBox_rLum.Text), double.Parse(this.textBox_rCx.Text), double.Parse(this.textBox_rCy.Text),
                double.Parse(this.textBox_gLum.Text), double.Parse(this.textBox_gCx.Text), double.Parse(this.textBox_gCy.Text),
                double.Parse(this.textBox_bLum.Text), double.Parse(this.textBox_bCx.Text), double.Parse(this.textBox_bCy.Text), ref WhiteLuminance, ref WhiteCieX_estimated, ref WhiteCieY_estimated);

            // Writing wCx and wCy raises their TextChanged handler, so the temperature box follows
            // the new white point without an explicit call.
            textBox_wLum.Text = WhiteLuminance.ToString("0.000");
            textBox_wCx.Text = WhiteCieX_estimated.ToString("0.0000");
            textBox_wCy.Text = WhiteCieY_estimated.ToString("0.0000");
        }

        /// <summary>
        /// 重新计算色温
        /// </summary>
        private void SetTemperature()
        {
            float fWCx, fWCy;
            // Returns quietly when either white box cannot be parsed, leaving the temperature box
            // and its cache unchanged.
            if (!float.TryParse(textBox_wCx.Text.Trim(), out fWCx) || !float.TryParse(textBox_wCy.Text.Trim(), out fWCy))
            {
                return;
            }
            double dTempruature = commonMethod.GetColorTemperature(fWCx, fWCy);
            textBox_ColorTemperature.Text = dTempruature.ToString("0");
            // The cache is taken from the whole-number text, so it equals what the box shows. For
            // example, 6504.6 becomes 6505.
            _dTempruature = double.Parse(dTempruature.ToString("0"));
        }

        /// <summary>
        /// 校验输入框内容
        /// </summary>
        /// <param name="textBox">TextBox</param>
        /// <param name="e">事件</param>
        /// <param name="max">最大值</param>
        /// <param name="min">最小值</param>
        /// <returns>成功/失败</returns>
        private bool textBoxValidating(TextBox textBox, CancelEventArgs e, double max, double min)
        {
            // Empty text shows a warning and returns false without setting e.Cancel. The
            // unparsable case below is the only one that cancels.
            if (string.IsNullOrEmpty(textBox.Text.Trim()))
            {
                string warnningText = "值不能为空！";
                // Localized texts are looked up by lower-cased key. If the table is missing or has
                // no entry, the built-in Chinese text is kept.
                if (_infoTable != null && _infoTable.Contains("str_NotEmpty".ToLower()))
                {
                    warnningText = _infoTable["str_NotEmpty".ToLower()] as string;
                }
                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, warnningText, str_TitleInfo,
                    MessageBoxButtons.OK);
                return false;
            }
            else
            {
                double cxcyRealValue;
                // Parses with the current culture, the same culture the ToString formats in this
                // class use.
                if (!double.TryParse(textBox.Text, out cxcyRealValue))
                {
                    CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, str_NotEmpty, str_TitleInfo,
                        MessageBoxButtons.OK);
                    e.Cancel = true;
                    return false;
                }
                // Out-of-range values are pulled to the nearest bound instead of being rejected.
                // Only the max and min passed by the calling handler decide the range.
                if (cxcyRealValue < min)
                {
                    cxcyRealValue = min;
                }
                else if (cxcyRealValue > max)
                {
                    cxcyRealValue = max;
                }
                // The text is rewritten with four decimals even when it is in range, so "0.69"
                // becomes "0.6900".
                textBox.Text = cxcyRealValue.ToString("0.0000");
            }
            return true;
        }

        /// <summary>
        /// 检查输入框不能为空
        /// </summary>
        /// <param name="textBox">TextBox</param>
        /// <param name="e"></param>
        private void CheckTextEmpty(TextBox textBox, CancelEventArgs e)
        {
            // Empty luminance text shows the localized "value cannot be empty" message and
            // cancels, so focus stays in the box.
            if (string.IsNullOrEmpty(textBox.Text.Trim()))
            {

                // The localized text replaces the field itself, so later messages that use
                // str_NotEmpty show it too.
                if (_infoTable != null && _infoTable.Contains("str_NotEmpty".ToLower()))
                {
                    str_NotEmpty = _infoTable["str_NotEmpty".ToLower()] as string;
                }
                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm,
                    str_NotEmpty,
                    str_TitleInfo, MessageBoxButtons.OK);
                e.Cancel = true;
                return;
            }
            double dLum;
            // Unparsable text and any value of zero or below share the "target cannot be 0"
            // message and cancel. For example, "-5", "0" and "abc" are all refused.
            if (!double.TryParse(textBox.Text.Trim(), out dLum) || dLum <= 0)
            {

                if (_infoTable != null && _infoTable.Contains("str_NotZero".ToLower()))
                {
                    str_NotZero = _infoTable["str_NotZero".ToLower()] as string;
                }
                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm,
                    str_NotZero,
                    str_TitleInfo, MessageBoxButtons.OK);
                e.Cancel = true;
                return;
            }
            else
            {
                // When one-by-one gauging is on and the light gun is connected, the
                // minimum-luminance rule is skipped, and any positive value is accepted.
                if ((Form_Main.BindingParas.List[0] as CabinetParasData).UseGaugeOnebyOne && Form_Main.LightgunManager.IsLightGunConnected)
                {
                    return;
                }
                // Loads the localized minimum-luminance message templates. Each keeps a {0}
                // placeholder for the computed minimum.
                if (_infoTable != null && _infoTable.Contains("str_RedMin".ToLower()))
                {
                    str_RedMin = _infoTable["str_RedMin".ToLower()] as string;
                }

                if (_infoTable != null && _infoTable.Contains("str_GreenMin".ToLower()))
                {
                    str_GreenMin = _infoTable["str_GreenMin".ToLower()] as string;
                }

                if (_infoTable != null && _infoTable.Contains("str_BlueMin".ToLower()))
                {
                    str_BlueMin = _infoTable["str_BlueMin".ToLower()] as string;
                }
                // Maps the box to its primary. Any other box stays White, matches none of the
                // branches below and passes unchecked.
                Nova.Correct.Base.LEDColorType eColor = Nova.Correct.Base.LEDColorType.White;
                if (textBox == textBox_rLum)
                {
                    eColor = Nova.Correct.Base.LEDColorType.Red;
                }
                else if (textBox == textBox_gLum)
                {
                    eColor = Nova.Correct.Base.LEDColorType.Green;
                }
                else if (textBox == textBox_bLum)
                {
                    eColor = Nova.Correct.Base.LEDColorType.Blue;
                }

                // Each primary's target must be at least 20% of its measured luminance. With a
                // measured red of 900, the minimum is 180, so an entered 150 resets the box to the
                // minimum, shows the red message with that number and cancels.
                MonoChroma ledCIE = (Form_Main.BindingParas.List[0] as CabinetParasData).LedCIE[eColor];
                //根据实际测量值判断
                if (eColor == Nova.Correct.Base.LEDColorType.Red && double.Parse(textBox_rLum.Text.Trim()) < ledCIE.LedLum * 0.2)
                {
                    textBox_rLum.Text = (ledCIE.LedLum * 0.2).ToString();
                    CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, String.Format(str_RedMin, ledCIE.LedLum * 0.2), str_TitleInfo,
                                MessageBoxButtons.OK);
                    e.Cancel = true;
                    return;
                }
                else if (eColor == Nova.Correct.Base.LEDColorType.Green && double.Parse(textBox_gLum.Text.Trim()) < ledCIE.LedLum * 0.2)
                {
                    textBox_gLum.Text = (ledCIE.LedLum * 0.2).ToString();
                    CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, String.Format(str_GreenMin, ledCIE.LedLum * 0.2), str_TitleInfo,
                                MessageBoxButtons.OK);
                    e.Cancel = true;
                    return;
                }
                else if (eColor == Nova.Correct.Base.LEDColorType.Blue && double.Parse(textBox_bLum.Text.Trim()) < ledCIE.LedLum * 0.2)
                {
                    textBox_bLum.Text = (ledCIE.LedLum * 0.2).ToString();
                    CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, String.Format(str_BlueMin, ledCIE.LedLum * 0.2), str_TitleInfo,
                                MessageBoxButtons.OK);
                    e.Cancel = true;
                    return;
                }
            }

        }

        /// <summary>
        /// 控件可见性改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Tab_MeasureConventionValue_VisibleChanged(object sender, EventArgs e)
        {
            // This handler is also attached to ucAdjustmentTargetAndMode's VisibleChanged, but it
            // always tests this tab's own Visible. On show it pushes the stored values into the
            // embedded control; on hide it asks that control for its target info.
            if (this.Visible)//可见性为true标识页面被激活，这时候需要刷新页面数据
            {
                SetTargetToControl();
            }
            else
            {
                //从页面获取目标值
                ucAdjustmentTargetAndMode.GetTargetInfo();
            }
        }
        #endregion

        #region 目标值

        /// <summary>
        /// 色温输入验证
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_ColorTemperature_Validating(object sender, CancelEventArgs e)
        {
            // Used by the color temperature box only, which is enabled just while temperature mode
            // is on.
            TextBox textBox = sender as TextBox;
            double dInputTemperature;
            // Unparsable text cancels, so focus stays in the box and nothing is recomputed.
            if (!double.TryParse(textBox.Text.Trim(), out dInputTemperature))
            {
                e.Cancel = true;
                return;
            }
            //校验是否需要计算白点色坐标并刷新到界面
            if (_dTempruature != 0)
            {
                // A temperature equal to the nonzero cache ends the method, so retabbing without
                // an edit neither moves the white point nor recalculates RGB.
                if (double.Parse(textBox.Text.Trim()) == _dTempruature)
                {
                    return;
                }
            }
            if (!_dTempruature.Equals(double.Parse(textBox.Text.Trim())))//前后两次传入色温值一样时，直接退出
            {
                double x, y;
                // Only when the temperature converts to x,y are the white coordinates replaced. If
                // the conversion fails, the RGB recalculation below still runs against the old
                // white point.
                if (commonMethod.GetXYFromTemperature(Convert.ToDouble(textBox_ColorTemperature.Text.Trim()), out x, out y))
                {
                    // Writing the white boxes raises their TextChanged handler. That handler
                    // rewrites the temperature box from the rounded coordinates, and the cache at
                    // the end of this method takes whatever the box then holds.
                    textBox_wCx.Text = x.ToString("0.0000");
                    textBox_wCy.Text = y.ToString("0.0000");
                    _dWCx = double.Parse(textBox_wCx.Text);
                    _dWCy = double.Parse(textBox_wCy.Text);
                    _dWlum = double.Parse(textBox_wLum.Text);
                }
            }
            // Must follow the coordinate update, because ReComputeRGBLum reads the white boxes to
            // derive the three primary luminances.
            ReComputeRGBLum();
            CalculeteWhiteLumAttenuation();
            _dTempruature = double.Parse(textBox.Text.Trim());
        }

        /// <summary>
        /// 启用色温
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_EnableColorTemperature_Click(object sender, EventArgs e)
        {
            (Form_Main.BindingParas.List[0] as CabinetParasData).ColorTemperature.IsEnableColorTemperature = checkBox_EnableColorTemperature.Checked;
            // When checked, the white point and temperature become the inputs and the RGB
            // luminances are read-only outputs. When unchecked, RGB is the input and the white
            // point is read-only. Chroma coordinates are also locked unless plain chroma mode is
            // selected.
            if (checkBox_EnableColorTemperature.Checked)
            {
                //启用色温的场合，输入三基色的cxcy后，安装色温和白点不变的原则来计算三基色的亮度并刷新到界面显示
                SetEnable(TargetMode.WhiteFirst, radioButton_Chroma.Checked);
            }
            else
            {
                //如果不启用色温，则输入完三基色的亮度后，白点的色坐标作为目标值。
                //输入完校正衰减后，计算校正衰减百分比，根据结果设置白点的色坐标，
                //如果校正衰减大于0即保证白点的色坐标不变，如果小于0则手动上调白点色坐标
                SetEnable(TargetMode.RGBFirst, radioButton_Chroma.Checked);
            }
            // Refreshes the temperature from the current white boxes in either mode, so the box
            // shows a value even when it is read-only.
            SetTemperature();
            textBox_ColorTemperature.Enabled = checkBox_EnableColorTemperature.Checked;
            textBox_ColorTemperature.ReadOnly = !checkBox_EnableColorTemperature.Checked;
        }

        /// <summary>
        /// 设置文本框可见
        /// </summary>
        /// <param name="targetMode">目标模式</param>
        /// <param name="isChroma"></param>
        private void SetEnable(TargetMode targetMode, bool isChroma)
        {
            // The first part sets which boxes are editable for the given mode. LCTTargetFileImport
            // fixes every RGB value and leaves the white boxes and temperature editable, while an
            // unknown mode keeps the current ReadOnly flags.
            switch (targetMode)
            {
                case TargetMode.WhiteFirst://启用色温
                    this.textBox_rLum.ReadOnly = true;
                    this.textBox_rCx.ReadOnly = false;
                    this.textBox_rCy.ReadOnly = false;
                    this.textBox_gLum.ReadOnly = true;
                    this.textBox_gCx.ReadOnly = false;
                    this.textBox_gCy.ReadOnly = false;
                    this.textBox_bLum.ReadOnly = true;
                    this.textBox_bCx.ReadOnly = false;
                    this.textBox_bCy.ReadOnly = false;
                    //白点
                    this.textBox_wLum.ReadOnly = false;
                    this.textBox_wCx.ReadOnly = false;
                    this.textBox_wCy.ReadOnly = false;
                    //色温
                    this.textBox_ColorTemperature.ReadOnly = false;
                    break;
                case TargetMode.RGBFirst://不启用色温
                    this.textBox_rLum.ReadOnly = false;
                    this.textBox_rCx.ReadOnly = false;
                    this.textBox_rCy.ReadOnly = false;
                    this.textBox_gLum.ReadOnly = false;
                    this.textBox_gCx.ReadOnly = false;
                    this.textBox_gCy.ReadOnly = false;
                    this.textBox_bLum.ReadOnly = false;
                    this.textBox_bCx.ReadOnly = false;
                    this.textBox_bCy.ReadOnly = false;
                    //白点
                    this.textBox_wLum.ReadOnly = true;
                    this.textBox_wCx.ReadOnly = true;
                    this.textBox_wCy.ReadOnly = true;
                    //色温
                    this.textBox_ColorTemperature.ReadOnly = true;
                    break;
                //导入色品文件后的状态
                case TargetMode.LCTTargetFileImport:
                    this.textBox_rLum.ReadOnly = true;
                    this.textBox_rCx.ReadOnly = true;
                    this.textBox_rCy.ReadOnly = true;
                    this.textBox_gLum.ReadOnly = true;
                    this.textBox_gCx.ReadOnly = true;
                    this.textBox_gCy.ReadOnly = true;
                    this.textBox_bLum.ReadOnly = true;
                    this.textBox_bCx.ReadOnly = true;
                    this.textBox_bCy.ReadOnly = true;
                    //白点
                    this.textBox_wLum.ReadOnly = false;
                    this.textBox_wCx.ReadOnly = false;
                    this.textBox_wCy.ReadOnly = false;
                    //色温
                    this.textBox_ColorTemperature.ReadOnly = false;
                    break;
                default:
                    break;
            }

            //红
            if (this.textBox_rLum.ReadOnly)
            {
                // For every box, read-only means a Control-colored background and disabled, while
                // editable means a Window background and enabled. Enabled always follows ReadOnly,
                // so read-only boxes cannot take focus or run validation.
                this.textBox_rLum.BackColor = SystemColors.Control;
            }
            else
            {
                this.textBox_rLum.BackColor = SystemColors.Window;
            }
            this.textBox_rLum.Enabled = !this.textBox_rLum.ReadOnly;
            if (this.textBox_rCx.ReadOnly)
            {
                this.textBox_rCx.BackColor = SystemColors.Control;
            }
            else
            {
                this.textBox_rCx.BackColor = SystemColors.Window;
            }
            this.textBox_rCx.Enabled = !this.textBox_rCx.ReadOnly;
            if (this.textBox_rCy.ReadOnly)
            {
                this.textBox_rCy.BackColor = SystemColors.Control;
            }
            else
            {
                this.textBox_rCy.BackColor = SystemColors.Window;
            }
            this.textBox_rCy.Enabled = !this.textBox_rCy.ReadOnly;
            //绿
            if (this.textBox_gLum.ReadOnly)
            {
                this.textBox_gLum.BackColor = SystemColors.Control;
            }
            else
            {
                this.textBox_gLum.BackColor = SystemColors.Window;
            }
            this.textBox_gLum.Enabled = !this.textBox_gLum.ReadOnly;
            if (this.textBox_gCx.ReadOnly)
            {
                this.textBox_gCx.BackColor = SystemColors.Control;
            }
            else
            {
                this.textBox_gCx.BackColor = SystemColors.Window;
            }
            this.textBox_gCx.Enabled = !this.textBox_gCx.ReadOnly;
            if (this.textBox_gCy.ReadOnly)
            {
                this.textBox_gCy.BackColor = SystemColors.Control;
            }
            else
            {
                this.textBox_gCy.BackColor = SystemColors.Window;
            }
            this.textBox_gCy.Enabled = !this.textBox_gCy.ReadOnly;
            //蓝
            if (this.textBox_bLum.ReadOnly)
            {
                this.textBox_bLum.BackColor = SystemColors.Control;
            }
            else
            {
                this.textBox_bLum.BackColor = SystemColors.Window;
            }
            this.textBox_bLum.Enabled = !this.textBox_bLum.ReadOnly;
            if (this.textBox_bCx.ReadOnly)
            {
                this.textBox_bCx.BackColor = SystemColors.Control;
            }
            else
            {
                this.textBox_bCx.BackColor = SystemColors.Window;
            }
            this.textBox_bCx.Enabled = !this.textBox_bCx.ReadOnly;
            if (this.textBox_bCy.ReadOnly)
            {
                this.textBox_bCy.BackColor = SystemColors.Control;
            }
            else
            {
                this.textBox_bCy.BackColor = SystemColors.Window;
            }
            this.textBox_bCy.Enabled = !this.textBox_bCy.ReadOnly;
            //白
            if (this.textBox_wCx.ReadOnly)
            {
                this.textBox_wCx.BackColor = SystemColors.Control;
            }
            else
            {
                this.textBox_wCx.BackColor = SystemColors.Window;
            }
            this.textBox_wCx.Enabled = !this.textBox_wCx.ReadOnly;
            if (this.textBox_wCy.ReadOnly)
            {
                this.textBox_wCy.BackColor = SystemColors.Control;
            }
            else
            {
                this.textBox_wCy.BackColor = SystemColors.Window;
            }
            this.textBox_wCy.Enabled = !this.textBox_wCy.ReadOnly;
            if (this.textBox_wLum.ReadOnly)
            {
                this.textBox_wLum.BackColor = SystemColors.Control;
            }
            else
            {
                this.textBox_wLum.BackColor = SystemColors.Window;
            }
            this.textBox_wLum.Enabled = !this.textBox_wLum.ReadOnly;
            //色温
            if (this.textBox_ColorTemperature.ReadOnly)
            {
                this.textBox_ColorTemperature.BackColor = SystemColors.Control;
            }
            else
            {
                this.textBox_ColorTemperature.BackColor = SystemColors.Window;
            }
            this.textBox_ColorTemperature.Enabled = !this.textBox_ColorTemperature.ReadOnly;
            // This chroma lock runs after the color and enabled sync above, so those boxes keep
            // the BackColor and Enabled values chosen there. SetCxCyTextBoxRedonly is what later
            // changes their background.
            if (!isChroma)
            {
                textBox_rCx.ReadOnly = true;
                textBox_rCy.ReadOnly = true;
                textBox_gCx.ReadOnly = true;
                textBox_gCy.ReadOnly = true;
                textBox_bCx.ReadOnly = true;
                textBox_bCy.ReadOnly = true;
            }

        }

        /// <summary>
        /// 根据是否选择亮度校正 设置CXCY是否对外设置
        /// </summary>
        /// <param name="bReadonly"></param>
        private void SetCxCyTextBoxRedonly(bool bReadonly)
        {
            // Sets ReadOnly and background together for the six RGB coordinate boxes but leaves
            // Enabled alone. Called last, it decides whether the coordinates can be typed into.
            textBox_rCx.ReadOnly = bReadonly;
            textBox_rCy.ReadOnly = bReadonly;
            textBox_gCx.ReadOnly = bReadonly;
            textBox_gCy.ReadOnly = bReadonly;
            textBox_bCx.ReadOnly = bReadonly;
            textBox_bCy.ReadOnly = bReadonly;
            if (bReadonly)
            {
                this.textBox_rCx.BackColor = System.Drawing.SystemColors.Control;
                this.textBox_rCy.BackColor = System.Drawing.SystemColors.Control;
                this.textBox_gCx.BackColor = System.Drawing.SystemColors.Control;
                this.textBox_gCy.BackColor = System.Drawing.SystemColors.Control;
                this.textBox_bCx.BackColor = System.Drawing.SystemColors.Control;
                this.textBox_bCy.BackColor = System.Drawing.SystemColors.Control;
            }
            else
            {
                this.textBox_rCx.BackColor = System.Drawing.SystemColors.Window;
                this.textBox_rCy.BackColor = System.Drawing.SystemColors.Window;
                this.textBox_gCx.BackColor = System.Drawing.SystemColors.Window;
                this.textBox_gCy.BackColor = System.Drawing.SystemColors.Window;
                this.textBox_bCx.BackColor = System.Drawing.SystemColors.Window;
                this.textBox_bCy.BackColor = System.Drawing.SystemColors.Window;
            }
        }
        /// <summary>
        /// 校验输入值是否为空
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_bLum_Validating(object sender, CancelEventArgs e)
        {
            // Shared by the red, green and blue luminance boxes. CheckTextEmpty applies the empty,
            // non-positive and 20% minimum rules.
            CheckTextEmpty(sender as TextBox, e);
        }

        /// <summary>
        /// 白点亮度文本框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_wLum_Validating(object sender, CancelEventArgs e)
        {
            //校验白点亮度是否为0
            double dwLum = 0.0;
            // A failed parse leaves dwLum at 0, so empty text, "abc", "0" and "0.000" all become
            // "1". This handler never cancels.
            double.TryParse((sender as TextBox).Text.Trim(), out dwLum);
            if ((sender as TextBox).Text.Trim() == "0" || dwLum == 0)
            {
                (sender as TextBox).Text = "1";
            }
        }
        /// <summary>
        /// 白点亮度变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_wLum_TextChanged(object sender, EventArgs e)
        {
            // Refreshes the temperature whenever the white luminance text changes.
            SetTemperature();
        }

        /// <summary>
        /// 三色亮度变化（改变文本框背景色）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_rLum_TextChanged(object sender, EventArgs e)
        {
            // Shared by the four luminance boxes. A box highlighted in LightPink goes back to
            // white as soon as its text is edited.
            if ((sender as TextBox).BackColor == Color.LightPink)
            {
                (sender as TextBox).BackColor = Color.White;
            }
        }

        /// <summary>
        /// 绿色亮度验证
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_gLum_Validated(object sender, EventArgs e)
        {
            MonoChroma ledCIE = new MonoChroma();
            TextBox textBox = (sender as TextBox);
            // Shared by the red, green and blue luminance boxes on Validated. The shared post-edit
            // logic runs first, then ReComputeWhite, so the white boxes always end up derived from
            // the RGB boxes, followed by the temperature and ratios.
            textBox_CxCy_Validated(sender, e);
            ReComputeWhite();
            SetTemperature();
            ReComputeRatio();
        }
        private void Tab_MeasureConventionValue_Click(object sender, EventArgs e)
        {
            // A click on the tab background or its panels moves focus onto a label.
            label_ColorTemperature.Focus();
        }

        /// <summary>
        /// 校正模式改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButton_Chroma_Click(object sender, EventArgs e)
        {
            // Stores the mode of whichever radio button is checked. If none is checked,
            // CorrectTargetMode stays unchanged.
            if (radioButton_Lum.Checked)
            {
                (Form_Main.BindingParas.List[0] as CabinetParasData).CorrectTargetMode = CorrectTargetMode.Lum;
            }
            else if (radioButton_Chroma.Checked)
            {
                (Form_Main.BindingParas.List[0] as CabinetParasData).CorrectTargetMode = CorrectTargetMode.NormalChroma;
            }
            else if (radioButton_BinChroma.Checked)
            {
                (Form_Main.BindingParas.List[0] as CabinetParasData).CorrectTargetMode = CorrectTargetMode.BinChroma;
            }
        }

        /// <summary>
        /// 白点色坐标转化色温
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_wCy_TextChanged(object sender, EventArgs e)
        {
            // Shared by the white Cx and Cy boxes, so a change to either coordinate recomputes the
            // temperature.
            SetTemperature();
        }

        /// <summary>
        /// 亮度校正
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButton_Lum_CheckedChanged(object sender, EventArgs e)
        {
            // Shared by all three mode radios, so it runs for both the button losing the check and
            // the one gaining it. It does nothing while targets are being loaded or generated,
            // because stored targets must not be replaced by freshly generated ones.
            if (this._isLoadConfig) //读取配置的时候不计算牺牲 因为配置里有目标值
            {
                return;
            }
            // Any chroma mode rebuilds the targets from the measurement using the stored per-color
            // sacrifice levels, then enables the gamut picker and records chroma mode.
            if (radioButton_Lum.Checked == false)
            {
                SetNewTarget((Form_Main.BindingParas.List[0] as CabinetParasData).ChromaSacrificeTypeDic[LEDColorType.Red],(Form_Main.BindingParas.List[0] as CabinetParasData).ChromaSacrificeTypeDic[LEDColorType.Green],(Form_Main.BindingParas.List[0] as CabinetParasData).ChromaSacrificeTypeDic[LEDColorType.Blue]);

                btn_chroma.Enabled = true;
                (Form_Main.BindingParas.List[0] as CabinetParasData).IsChromaMode = true;
                btn_chroma.BackgroundImage = BriraRia.Cabinet.Properties.Resources.ChromaticDiagram;
            }
            else
            {
                MonoChroma ledCIE;
                // Luminance mode writes each measured chromaticity back into its boxes through the
                // pick handler, so the targets equal the measured points and the white
                // recalculation runs for each color. LedCIE is indexed by casting each position
                // from 0 to Count-1 to LEDColorType.
                for (int i = 0; i < (Form_Main.BindingParas.List[0] as CabinetParasData).LedCIE.Count; i++)
                {

                    ledCIE = (Form_Main.BindingParas.List[0] as CabinetParasData).LedCIE[(LEDColorType)i];
                    MonoChroma ledCIEAim = (Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[(LEDColorType)i];
                    _formColorGumat_AddPointToChromaEvent(ledCIE.LedColor, ledCIE.LedCx, ledCIE.LedCy);
                }
                // The gamut picker is disabled in luminance mode and shows its gray image, since
                // the coordinates are not user targets there.
                btn_chroma.Enabled = false;
                (Form_Main.BindingParas.List[0] as CabinetParasData).IsChromaMode = false;
                btn_chroma.BackgroundImage = BriraRia.Cabinet.Properties.Resources.ChromaticDiagram_gray;
            }
        }

        /// <summary>
        /// 将控件数据复制到显示图像界面
        /// </summary>
        private void SetTargetToControl()
        {
            //目标值
            //设置衰减设置区
            Nova.Control.Correct.AdjustmentTarget.TargetGamutInfo TargetGamutInfo_;

            // The measured gamut carries only the red, green and blue values from LedCIE. Its
            // white fields are not set here.
            TargetGamutInfo_ = new TargetGamutInfo();

            TargetGamutInfo_.RLum =(float) (Form_Main.BindingParas.List[0] as CabinetParasData).LedCIE[LEDColorType.Red].LedLum;
            TargetGamutInfo_.RCx = (float)(Form_Main.BindingParas.List[0] as CabinetParasData).LedCIE[LEDColorType.Red].LedCx;
            TargetGamutInfo_.RCy = (float)(Form_Main.BindingParas.List[0] as CabinetParasData).LedCIE[LEDColorType.Red].LedCy;

            TargetGamutInfo_.GLum = (float)(Form_Main.BindingParas.List[0] as CabinetParasData).LedCIE[LEDColorType.Green].LedLum;
            TargetGamutInfo_.GCx = (float)(Form_Main.BindingParas.List[0] as CabinetParasData).LedCIE[LEDColorType.Green].LedCx;
            TargetGamutInfo_.GCy = (float)(Form_Main.BindingParas.List[0] as CabinetParasData).LedCIE[LEDColorType.Green].LedCy;

            TargetGamutInfo_.BLum = (float)(Form_Main.BindingParas.List[0] as CabinetParasData).LedCIE[LEDColorType.Blue].LedLum;
            TargetGamutInfo_.BCx = (float)(Form_Main.BindingParas.List[0] as CabinetParasData).LedCIE[LEDColorType.Blue].LedCx;
            TargetGamutInfo_.BCy = (float)(Form_Main.BindingParas.List[0] as CabinetParasData).LedCIE[LEDColorType.Blue].LedCy;

            // The target gamut carries all four colors from LedCIEAim, including the white target
            // stored by SetNewTarget.
            Nova.Control.Correct.AdjustmentTarget.TargetGamutInfo TargetGamutInfo_Target = new TargetGamutInfo();

            TargetGamutInfo_Target.RLum = (float)(Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[LEDColorType.Red].LedLum;
            TargetGamutInfo_Target.RCx = (float)(Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[LEDColorType.Red].LedCx;
            TargetGamutInfo_Target.RCy = (float)(Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[LEDColorType.Red].LedCy;

            TargetGamutInfo_Target.GLum = (float)(Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[LEDColorType.Green].LedLum;
            TargetGamutInfo_Target.GCx = (float)(Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[LEDColorType.Green].LedCx;
            TargetGamutInfo_Target.GCy = (float)(Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[LEDColorType.Green].LedCy;

            TargetGamutInfo_Target.BLum = (float)(Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[LEDColorType.Blue].LedLum;
            TargetGamutInfo_Target.BCx = (float)(Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[LEDColorType.Blue].LedCx;
            TargetGamutInfo_Target.BCy = (float)(Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[LEDColorType.Blue].LedCy;

            TargetGamutInfo_Target.WLum = (float)(Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[LEDColorType.White].LedLum;
            TargetGamutInfo_Target.WCx = (float)(Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[LEDColorType.White].LedCx;
            TargetGamutInfo_Target.WCy = (float)(Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[LEDColorType.White].LedCy;


            // Hands both gamuts to the embedded control, which then shows measured and target side
            // by side.
            ucAdjustmentTargetAndMode.MeasureGamutInfo = TargetGamutInfo_;

            ucAdjustmentTargetAndMode.TargetGamutInfo = TargetGamutInfo_Target;

            // Mirrors the stored mode into the embedded control. An unlisted mode leaves the
            // control's mode as it was.
            switch ((Form_Main.BindingParas.List[0] as CabinetParasData).CorrectTargetMode)
            {
                case CorrectTargetMode.Lum:
                    ucAdjustmentTargetAndMode.AdjustmentTargetAndModeCorrectMode = AdjustmentTargetAndModeCorrectMode.Lum;
                    break;
                case CorrectTargetMode.NormalChroma:
                    ucAdjustmentTargetAndMode.AdjustmentTargetAndModeCorrectMode = AdjustmentTargetAndModeCorrectMode.NormalColor;
                    break;
                case CorrectTargetMode.BinChroma:
                    ucAdjustmentTargetAndMode.AdjustmentTargetAndModeCorrectMode = AdjustmentTargetAndModeCorrectMode.BinColor;
                    break;

                default:
                    break;
            }
            // Copies the remaining stored settings into the embedded control: whether a
            // colorimeter is carried, the color and luminance ratios, and whether relative chroma
            // is used.
            ucAdjustmentTargetAndMode.IsHasColorimeter = (Form_Main.BindingParas.List[0] as CabinetParasData).IsCarryColorimeter;
            ucAdjustmentTargetAndMode.TargetColorRatio = (Form_Main.BindingParas.List[0] as CabinetParasData).TargetColorRatio;
            ucAdjustmentTargetAndMode.TargetLumRatio = (Form_Main.BindingParas.List[0] as CabinetParasData).TargetLumRatio;
            ucAdjustmentTargetAndMode.IsRelativeChroma = (Form_Main.BindingParas.List[0] as CabinetParasData).IsRelativeChroma;
        }

        /// <summary>
        /// Tab_MeasureTargetValue_加载时事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Tab_MeasureTargetValue_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// ucAdjustmentTargetAndMode_加载时事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucAdjustmentTargetAndMode_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// ucAdjustmentTargetAndMode_可见性改变后事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucAdjustmentTargetAndMode_VisibleChanged(object sender, EventArgs e)
        {
            // Runs only while the tab is visible. Multi-bin correction is offered when ConfigDic
            // is null or contains the key "IsSaveTempLum"; it is hidden only when ConfigDic exists
            // without that key.
            if (this.Visible)
            {
                //对应局方案里的参数，如果不有同色多bin，就只有正常色度或者亮度校正；有同色多bin的话加上多bin色度。
                if (Form_Main.ConfigDic != null && Form_Main.ConfigDic.ContainsKey("IsSaveTempLum"))
                {

                    ucAdjustmentTargetAndMode.IsHasMultiColorCorrect = true;
                }
                else
                {
                    ucAdjustmentTargetAndMode.IsHasMultiColorCorrect = false;
                    if (Form_Main.ConfigDic == null)
                    {
                        ucAdjustmentTargetAndMode.IsHasMultiColorCorrect = true;
                    }
                }
            }
        }

        /// <summary>
        /// 校验是否达到目标
        /// </summary>
        /// <returns></returns>
        bool CheckColorGamutAndLum()
        {
            //目标值
            //设置衰减设置区
            Nova.Control.Correct.AdjustmentTarget.TargetGamutInfo TargetGamutInfo_;

            // The measured gamut uses LedCIE red, green and blue only.
            TargetGamutInfo_ = new TargetGamutInfo();

            TargetGamutInfo_.RLum = (float)(Form_Main.BindingParas.List[0] as CabinetParasData).LedCIE[LEDColorType.Red].LedLum;
            TargetGamutInfo_.RCx = (float)(Form_Main.BindingParas.List[0] as CabinetParasData).LedCIE[LEDColorType.Red].LedCx;
            TargetGamutInfo_.RCy = (float)(Form_Main.BindingParas.List[0] as CabinetParasData).LedCIE[LEDColorType.Red].LedCy;

            TargetGamutInfo_.GLum = (float)(Form_Main.BindingParas.List[0] as CabinetParasData).LedCIE[LEDColorType.Green].LedLum;
            TargetGamutInfo_.GCx = (float)(Form_Main.BindingParas.List[0] as CabinetParasData).LedCIE[LEDColorType.Green].LedCx;
            TargetGamutInfo_.GCy = (float)(Form_Main.BindingParas.List[0] as CabinetParasData).LedCIE[LEDColorType.Green].LedCy;

            TargetGamutInfo_.BLum = (float)(Form_Main.BindingParas.List[0] as CabinetParasData).LedCIE[LEDColorType.Blue].LedLum;
            TargetGamutInfo_.BCx = (float)(Form_Main.BindingParas.List[0] as CabinetParasData).LedCIE[LEDColorType.Blue].LedCx;
            TargetGamutInfo_.BCy = (float)(Form_Main.BindingParas.List[0] as CabinetParasData).LedCIE[LEDColorType.Blue].LedCy;

            // The target gamut uses LedCIEAim red, green and blue only. White is left out of this
            // check.
            Nova.Control.Correct.AdjustmentTarget.TargetGamutInfo TargetGamutInfo_Target = new TargetGamutInfo();

            TargetGamutInfo_Target.RLum = (float)(Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[LEDColorType.Red].LedLum;
            TargetGamutInfo_Target.RCx = (float)(Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[LEDColorType.Red].LedCx;
            TargetGamutInfo_Target.RCy = (float)(Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[LEDColorType.Red].LedCy;

            TargetGamutInfo_Target.GLum = (float)(Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[LEDColorType.Green].LedLum;
            TargetGamutInfo_Target.GCx = (float)(Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[LEDColorType.Green].LedCx;
            TargetGamutInfo_Target.GCy = (float)(Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[LEDColorType.Green].LedCy;

            TargetGamutInfo_Target.BLum = (float)(Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[LEDColorType.Blue].LedLum;
            TargetGamutInfo_Target.BCx = (float)(Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[LEDColorType.Blue].LedCx;
            TargetGamutInfo_Target.BCy = (float)(Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[LEDColorType.Blue].LedCy;

            // Starts as White. If the check fails and reports White or any color not listed, no
            // message is shown, but false is still returned.
            Nova.Correct.ComputeCommon.LEDColorType eOutDarkRGB = Nova.Correct.ComputeCommon.LEDColorType.White;

            // Luminance reachability is checked first. A failure shows the message for the primary
            // CheckTargetIsOk reports and stops, so the gamut checks below only run once luminance
            // passes.
            if (!CheckTarget.CheckTargetIsOk(TargetGamutInfo_, TargetGamutInfo_Target, ref eOutDarkRGB))
            {
                switch (eOutDarkRGB)
                {
                    case Nova.Correct.ComputeCommon.LEDColorType.Blue:

                        CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, strBlueLumError, str_TitleInfo, MessageBoxButtons.OK);
                        break;
                    case Nova.Correct.ComputeCommon.LEDColorType.Green:

                        CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, strGreenLumError, str_TitleInfo, MessageBoxButtons.OK);
                        break;
                    case Nova.Correct.ComputeCommon.LEDColorType.Red:

                        CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, strRedLumError, str_TitleInfo, MessageBoxButtons.OK);
                        break;
                    default:
                        break;
                }
                return false;
            }

           //检验目标色域
            PointF[] googyyGamut =new PointF[3];
            // The triangle is formed by the measured red, green and blue points and is the gamut
            // any target chromaticity must stay inside.
            googyyGamut[0] = new PointF((float)((Form_Main.BindingParas.List[0] as CabinetParasData).LedCIE[LEDColorType.Red].LedCx), (float)((Form_Main.BindingParas.List[0] as CabinetParasData).LedCIE[LEDColorType.Red].LedCy));
            googyyGamut[1] = new PointF((float)((Form_Main.BindingParas.List[0] as CabinetParasData).LedCIE[LEDColorType.Green].LedCx), (float)((Form_Main.BindingParas.List[0] as CabinetParasData).LedCIE[LEDColorType.Green].LedCy));
            googyyGamut[2] = new PointF((float)((Form_Main.BindingParas.List[0] as CabinetParasData).LedCIE[LEDColorType.Blue].LedCx), (float)((Form_Main.BindingParas.List[0] as CabinetParasData).LedCIE[LEDColorType.Blue].LedCy));

            // Each target point is tested in turn, red then green then blue. The first one outside
            // the measured triangle shows its message and returns false, so at most one message
            // appears per call.
            if (!ChromaPointLocator.InTriangle(new PointF((float)((Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[LEDColorType.Red].LedCx), (float)((Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[LEDColorType.Red].LedCy)), googyyGamut))
            {
                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, strRedColorError, str_TitleInfo, MessageBoxButtons.OK);
                return false;
            }
            if (!ChromaPointLocator.InTriangle(new PointF((float)((Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[LEDColorType.Green].LedCx), (float)((Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[LEDColorType.Green].LedCy)), googyyGamut))
            {
                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, strGreenColorError, str_TitleInfo, MessageBoxButtons.OK);
                return false;
            }
            if (!ChromaPointLocator.InTriangle(new PointF((float)((Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[LEDColorType.Blue].LedCx), (float)((Form_Main.BindingParas.List[0] as CabinetParasData).LedCIEAim[LEDColorType.Blue].LedCy)), googyyGamut))
            {
                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, strBlueColorError, str_TitleInfo, MessageBoxButtons.OK);
                return false;
            }
            
            // Reached only when luminance is reachable and all three target points lie inside the
            // measured gamut.
            return true;
        }
        #endregion

    }
}
