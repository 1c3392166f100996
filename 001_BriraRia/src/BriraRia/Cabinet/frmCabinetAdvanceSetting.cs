/*
 * Lets the user set the correction zone inside the LCT-loaded screen, a basic unit size and a
 * cabinet tiling count, and writes them into static state on Form_Main and into the first
 * CabinetParasData in Form_Main.BindingParas. Load swaps in language texts and fills the unit and
 * tiling boxes from that parameter entry. The set button checks the zone boxes, builds or updates
 * Form_Main.CurrentZone and its light-gun circle, narrows the LCT display to the zone, and, with a
 * camera connected, derives a square unit size. The test button only calls the delegate given to
 * the constructor. OK checks the unit size, may mark saturation for reanalysis, stores everything
 * and closes.
 */
using System;
using System.Configuration;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Nova.Correct.Application;
using Nova.Correct.Cabinet;
using Nova.Resource.Language;
using Nova.Correct.ComputeCommon;
using Nova.Windows.Forms;
namespace BriraRia.Cabinet
{
    /// <summary>
    /// 箱体 -- 设置形态
    /// </summary>
    public partial class frmCabinetAdvanceSetting : Form
    {
        /// <summary>
        /// The delegate is kept only for btn_imgTest_Click, which calls it with no arguments.
        /// </summary>
        public frmCabinetAdvanceSetting(CabImgCtrlDelegate ImageDelegate)
        {
            _imageDelegate = ImageDelegate;
            InitializeComponent();
        }

        /// <summary>
        /// 是否需要分析饱和度
        /// </summary>
        public bool IsAnalyzeSaturation
        {
            // OK resets this to false on each pass and sets it true only after the user agrees to
            // change a unit size used for saturation analysis.
            get { return _isAnalyzeSaturation; }
            set { _isAnalyzeSaturation = value; }
        }

        /// <summary>
        /// 响应“设置”按钮的点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_setCabCoeSize_Click(object sender, EventArgs e)
        {
            SetZoneSizeFromLCTToCoefZone();
            // The shared flag decides whether to go on, not the method's return value. The method
            // sets the flag only after the range check passes, and nothing in this form clears it.
            if (!Form_Main.IsCabSizeSetted)
            {
                return;
            }
            //如果当前的区域范围比LCT的区域范围要小,则需要刷新LCT显示的内容
            Form_Main.LCTCorrection.LCT3_SetDisplaySection(Form_Main.CurrentZone.PixelBegCol,
                                                           Form_Main.CurrentZone.PixelBegRow,
                                                           Form_Main.CurrentZone.PixelBegCol +
                                                           Form_Main.CurrentZone.PixelColCount - 1,
                                                           Form_Main.CurrentZone.PixelBegRow +
                                                           Form_Main.CurrentZone.PixelRowCount - 1,
                                                           30, 1, 0);
            //计算白基色视角大小
            if (Form_Main.CameraController.IsConnect)
            {
                int nUnitRow, nUnitCol, nActualUnitRowNum, nActualUnitColNum;
                AutoCompute.AutoComputeUintSizeAndAreaResolution(Form_Main.CurrentZone.PixelColCount, Form_Main.CurrentZone.PixelRowCount, out nUnitRow, out nUnitCol, out nActualUnitRowNum, out nActualUnitColNum);
                // The larger actual unit count is used for both sides, so the unit is square. For
                // example, 12 and 16 give 16 by 16, and OK's unequal-size warning then stays
                // silent unless the user edits a box.
                int nEdgeWidth = Math.Max(nActualUnitRowNum, nActualUnitColNum);
                Form_Main.VisualAngleInfo.PixelRow = nEdgeWidth;
                Form_Main.VisualAngleInfo.PixelCol = nEdgeWidth;
                ((CabinetParasData)Form_Main.BindingParas.List[0]).PixelCol = Form_Main.VisualAngleInfo.PixelCol;
                ((CabinetParasData)Form_Main.BindingParas.List[0]).PixelRow = Form_Main.VisualAngleInfo.PixelRow;
                // Showing the computed size in the unit boxes means a later OK writes this value
                // back, not the one loaded at start.
                numericUpDownWithoutNull_UnitRow.Value = nEdgeWidth;
                numericUpDownWithoutNull_UnitCol.Value = nEdgeWidth;
            }
        }

        /// <summary>
        /// 响应“画面测试”按钮的点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_imgTest_Click(object sender, EventArgs e)
        {
            // The zone boxes are not read or passed here. Only the zone set by the set button is
            // in shared state.
            _imageDelegate();
        }
        #region 事件响应
        /// <summary>
        /// 响应“确定”按钮的点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Unequal unit sizes only warn. Cancel keeps the dialog open with nothing saved, while
            // OK carries on.
            if (numericUpDownWithoutNull_UnitCol.Value != numericUpDownWithoutNull_UnitRow.Value)
            {
                if (CustomMessageBox.ShowTopMostCustomMessageBox(this, str_UnitSizeError, str_TitleInfo,
                                                                                                MessageBoxButtons.OKCancel, MessageBoxIconType.Warning) ==
                    DialogResult.Cancel)
                {
                    return;
                }
            }
            // Reset each time so that a value from an earlier confirmation does not carry over.
            _isAnalyzeSaturation = false;
            // The second prompt appears only when saturation analysis is on and the new size
            // differs from the size saved for it. For example, with a saved 16 by 16 and a new
            // entry of 16 by 12, both prompts show. No leaves everything unsaved.
            if (((CabinetParasData)Form_Main.BindingParas.List[0]).IsAnalyzeSaturation)
            {
                if (numericUpDownWithoutNull_UnitCol.Value !=
                                                                                    (decimal)((CabinetParasData)Form_Main.BindingParas.List[0]).AnalyzeSaturationUintCol
                 || numericUpDownWithoutNull_UnitRow.Value !=
                                                                                    (decimal)((CabinetParasData)Form_Main.BindingParas.List[0]).AnalyzeSaturationUintRow)
                {
                    if (CustomMessageBox.ShowTopMostCustomMessageBox(this, str_UnitSizeChanged, str_TitleInfo, MessageBoxButtons.YesNo, MessageBoxIconType.Warning) ==
                    DialogResult.No)
                    {
                        return;
                    }
                    _isAnalyzeSaturation = true;
                }
            }
            // The unit size goes to the same two places the set button writes: VisualAngleInfo and
            // the first parameter entry.
            Form_Main.VisualAngleInfo.PixelCol = (int)numericUpDownWithoutNull_UnitCol.Value;
            Form_Main.VisualAngleInfo.PixelRow = (int)numericUpDownWithoutNull_UnitRow.Value;

            ((CabinetParasData)Form_Main.BindingParas.List[0]).PixelCol = Form_Main.VisualAngleInfo.PixelCol;
            ((CabinetParasData)Form_Main.BindingParas.List[0]).PixelRow = Form_Main.VisualAngleInfo.PixelRow;

            ((CabinetParasData)Form_Main.BindingParas.List[0]).CabinetCol = (int)numericUpDown_CabinetColsCount.Value;
            ((CabinetParasData)Form_Main.BindingParas.List[0]).CabinetRow = (int)numericUpDown_CabinetRowsCount.Value;

            // The tiling counts, limited to 1–5 by the controls, are also saved in the program's
            // configuration file under CabinetRow and CabinetCol, which Form_Main reads at start.
            System.Configuration.Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            config.AppSettings.Settings["CabinetRow"].Value = numericUpDown_CabinetRowsCount.Value.ToString();
            config.AppSettings.Settings["CabinetCol"].Value = numericUpDown_CabinetColsCount.Value.ToString();
            // Save writes the application's own .config next to the executable. Close follows only
            // after every value above is stored.
            config.Save();
            this.Close();
        }
        #endregion
        #region 私有方法
        #region 界面提示语
        /// <summary>
        /// 更新系统提示中的文字
        /// </summary>
        /// <param name="_infoTable"></param>
        private void UpdateMessageString(System.Collections.Hashtable _infoTable)
        {
            // Each key is looked up in lower case, so the language table must use lower-case keys.
            // A null table or a missing key keeps the built-in Chinese default.
            if (_infoTable != null && _infoTable.Contains("str_TitleInfo".ToLower()))
            {
                this.str_TitleInfo = (string)_infoTable["str_TitleInfo".ToLower()];
            }
            if (_infoTable != null && _infoTable.Contains("str_CabCoefCols".ToLower()))
            {
                this.str_CabCoefCols = (string)_infoTable["str_CabCoefCols".ToLower()];
            }
            if (_infoTable != null && _infoTable.Contains("str_CabCoefRows".ToLower()))
            {
                this.str_CabCoefRows = (string)_infoTable["str_CabCoefRows".ToLower()];
            }
            if (_infoTable != null && _infoTable.Contains("str_StartCols".ToLower()))
            {
                this.str_StartCols = (string)_infoTable["str_StartCols".ToLower()];
            }
            if (_infoTable != null && _infoTable.Contains("str_StartRows".ToLower()))
            {
                this.str_StartRows = (string)_infoTable["str_StartRows".ToLower()];
            }
            if (_infoTable != null && _infoTable.Contains("str_SetCoefOutRange".ToLower()))
            {
                this.str_SetCoefOutRange = (string)_infoTable["str_SetCoefOutRange".ToLower()];
            }
            if (_infoTable != null && _infoTable.Contains("str_UnitSizeError".ToLower()))
            {
                this.str_UnitSizeError = (string)_infoTable["str_UnitSizeError".ToLower()];
            }
            if (_infoTable != null && _infoTable.Contains("str_UnitSizeChanged".ToLower()))
            {
                this.str_UnitSizeChanged = (string)_infoTable["str_UnitSizeChanged".ToLower()];
            }
        }

        #endregion

        /// <summary>
        /// 从LED参数区域分配到箱体区域
        /// </summary>
        private bool SetZoneSizeFromLCTToCoefZone()
        {
            // The start boxes are 1-based and are turned into 0-based zone offsets here, so start
            // 1 becomes 0. The column and row counts are used as they are.
            int startCol = (int)this.numericUpDown_cabCoeStartCol.Value - 1;
            int startRow = (int)this.numericUpDown_cabCoeStartRow.Value - 1;
            int cols = (int)this.numericUpDown_cabcoefCols.Value;
            int rows = (int)this.numericUpDown_cabCoeRows.Value;
            // Value is read above, and these Text checks catch a box left empty. Only the first
            // empty box is reported, and the method returns false without changing the zone.
            if (string.IsNullOrEmpty(this.numericUpDown_cabcoefCols.Text))
            {
                //箱体分辨率列数不能为空，请重新设置！
                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, str_CabCoefCols, str_TitleInfo,
                         MessageBoxButtons.OK, MessageBoxIconType.Error);
                return false;
            }
            else if (string.IsNullOrEmpty(this.numericUpDown_cabCoeRows.Text))
            {
                //箱体分辨率行数不能为空，请重新设置！
                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, str_CabCoefRows, str_TitleInfo,
                           MessageBoxButtons.OK, MessageBoxIconType.Error);
                return false;
            }
            if (string.IsNullOrEmpty(this.numericUpDown_cabCoeStartCol.Text))
            {
                //开始列数不能为空，请重新设置！
                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, str_StartCols, str_TitleInfo,
                                   MessageBoxButtons.OK, MessageBoxIconType.Error);
                return false;
            }
            else if (string.IsNullOrEmpty(this.numericUpDown_cabCoeStartRow.Text))
            {
                //开始行数不能为空，请重新设置！
                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, str_StartRows, str_TitleInfo,
                                   MessageBoxButtons.OK, MessageBoxIconType.Error);
                return false;
            }
            // The check uses the 0-based start. On a 128-column screen, start 1 with 128 columns
            // fits (0+128), but start 2 does not. With no zone yet, the controller's screen size,
            // which a zone's counts are copied from, is the bound.
            if (startCol + cols > (Form_Main.CurrentZone == null ? Form_Main.ScreenPixCols : Form_Main.CurrentZone.ScreenColCount) ||
                startRow + rows > (Form_Main.CurrentZone == null ? Form_Main.ScreenPixRows : Form_Main.CurrentZone.ScreenRowCount))
            {
                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, str_SetCoefOutRange,
                                                             str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Error);
                return false;
            }
            // The flag is raised before the zone is written, and no later step in this method can
            // fail.
            Form_Main.IsCabSizeSetted = true; //设置箱体参数区域

            if (Form_Main.CurrentZone == null)
            {
                Form_Main.CurrentZone = new LedZoneInfo();
            }
            // Only the counts decide whether the zone changed. Moving the start while keeping the
            // same size counts as unchanged and keeps the stored gun circle.
            bool isZoneChange = false;
            if (Form_Main.CurrentZone.PixelColCount != cols ||
                Form_Main.CurrentZone.PixelRowCount != rows)
            {
                isZoneChange = true; //区域变化了，需要重新定位中心点
            }
            // Every successful call resets the zone's state and offsets, whether or not the size
            // changed.
            Form_Main.CurrentZone.CurrentState = LedState.lsConnectingLCT;
            Form_Main.CurrentZone.PixelBegCol = startCol;
            Form_Main.CurrentZone.PixelBegRow = startRow;
            Form_Main.CurrentZone.PixelColCount = cols;
            Form_Main.CurrentZone.PixelRowCount = rows;
            // The module size is the smallest divisor of the count from 8 to 15, or 8 when none
            // divides it. For example, 128 gives 8, 90 gives 9, 100 gives 10, and 97 stays at 8.
            Form_Main.CurrentZone.PixelColInMod = 8;
            Form_Main.CurrentZone.PixelRowInMod = 8;
            for (int i = 8; i < 16; i++)
            {
                if (cols%i == 0)
                {
                    Form_Main.CurrentZone.PixelColInMod = i;
                    break;
                }
            }
            for (int i = 8; i < 16; i++)
            {
                if (rows%i == 0)
                {
                    Form_Main.CurrentZone.PixelRowInMod = i;
                    break;
                }
            }

            ((CabinetParasData)Form_Main.BindingParas.List[0]).CurrentZone = Form_Main.CurrentZone;

            if (!isZoneChange)
            {
                // With the size unchanged, the center and radius are restored from the saved
                // GunCirclePosition, and CorrectManager is not called again.
                GunCirclePosition posOld = ((CabinetParasData) Form_Main.BindingParas.List[0]).GunCirclePosition;
                Form_Main.LightGunLocateCircleCenter = new Point(posOld.Xoff, posOld.Yoff);
                Form_Main.LightGunLocateCircleRadius = posOld.Radius;
            }
            else //重新定位色彩原点区域和半径
            {
                // A changed size puts the circle at the zone's middle, with a radius of one eighth
                // of the shorter side, using integer division. For example, 128 by 96 gives center
                // (64, 48) and radius 12, while a side under 8 gives radius 0. CorrectManager then
                // receives the circle and the zone size.
                Form_Main.LightGunLocateCircleCenter = new Point(Form_Main.CurrentZone.PixelColCount / 2,
                                                                 Form_Main.CurrentZone.PixelRowCount / 2);
                Form_Main.LightGunLocateCircleRadius = Math.Max(
                    Math.Min(Form_Main.CurrentZone.PixelColCount, Form_Main.CurrentZone.PixelRowCount)/8, 0);
                Form_Main.CorrectManager.SetCIEMeasureCircle(Form_Main.LightGunLocateCircleCenter.X,
                                                      Form_Main.LightGunLocateCircleCenter.Y,
                                                      Form_Main.LightGunLocateCircleRadius,
                                                      Form_Main.CurrentZone.PixelColCount,
                                                      Form_Main.CurrentZone.PixelRowCount);
            }
            return true;
        }
        #endregion
        #region 私有成员
        private CabImgCtrlDelegate _imageDelegate;
        #region 提示语
        // 提示语字符串
        private string str_TitleInfo = "提示";
        private string str_CabCoefCols = "箱体分辨率列数不能为空，请重新设置！";
        private string str_CabCoefRows = "箱体分辨率行数不能为空，请重新设置！";
        private string str_StartCols = "开始列数不能为空，请重新设置！";
        private string str_StartRows = "开始行数不能为空，请重新设置！";
        private string str_SetCoefOutRange = "校正区域设置超出了LCT带载区域，无法进行校正，请重新设置!";
        private string str_UnitSizeError = "单元行和单元列大小不一致，可能会影响校正效果，确认继续吗？";
        private string str_UnitSizeChanged = "修改单元大小，需要重新分析相机参数，是否继续修改？";
        #endregion
        /// <summary>
        /// Filled by ReadLanguageResource in Load and read only by UpdateMessageString.
        /// </summary>
        private Hashtable _infoTable;//系统提示语的hash表
        private bool _isAnalyzeSaturation;//是否需要分析饱和度
        /// <summary>
        /// Loads the window's texts and messages from the language file, and shows the unit size
        /// and tiling that OK last wrote to the parameters.
        /// </summary>
        private void frmCabinetAdvanceSetting_Load(object sender, EventArgs e)
        {
            // Control texts are translated first. The message table is then read, so that its
            // strings replace the defaults before any prompt can show.
            Nova.Resource.Language.MultiLanguageUtils.UpdateLanguage(Form_Main.LangResFile, this);
            Nova.Resource.Language.MultiLanguageUtils.ReadLanguageResource(Form_Main.LangResFile, "frmCabinetAdvanceSetting_String", out _infoTable);
            UpdateMessageString(_infoTable);
            // Only the unit and tiling boxes come from the parameters. The zone boxes keep their
            // designer values: start 1 and 1, 128 columns and 96 rows.
            CabinetParasData paras = (CabinetParasData)Form_Main.BindingParas.List[0];
            numericUpDownWithoutNull_UnitCol.Value = paras.PixelCol;
            numericUpDownWithoutNull_UnitRow.Value = paras.PixelRow;
            numericUpDown_CabinetColsCount.Value = paras.CabinetCol;
            numericUpDown_CabinetRowsCount.Value = paras.CabinetRow;
        }

        #endregion
    }
}
