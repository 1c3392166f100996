/*
 * A dialog for editing the target CIE x,y chromaticity of the red, green and blue primaries, kept
 * inside the native triangle. On load it applies language texts, then ViewInfo fills the labels
 * with the native points (LedCIE) and the six text boxes with the current aims (LedCIEAim), both
 * taken from the first entry of Form_Main.BindingParas. All six boxes share one Validating
 * handler, which parses every value and rejects any point outside the native triangle. After a box
 * passes, the Validated handler redraws the chart with the native and edited triangles. OK copies
 * the six values into TargetGamutInfo for the caller and sets DialogResult.OK; Cancel writes
 * nothing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Nova.Control.Correct.AdjustmentTarget;
using System.Collections;
using System.ComponentModel;

using Nova.Correct.Base;
using Nova.Control.ColorGamut;
using Nova.Windows.Forms;
using Nova.Correct.ComputeCommon;
using LEDColorType = Nova.Correct.Base.LEDColorType;

namespace BriraRia.Cabinet
{
    public partial class frmNoColorGunColorGamut : Form
    {
        public frmNoColorGunColorGamut()
        {
            InitializeComponent();
        }

        #region 横纵坐标
        /// <summary>
        /// Caller-supplied target. crystalButton_OK_Click writes its six chromaticity fields, and
        /// nothing else in this form changes it.
        /// </summary>
        private Nova.Control.Correct.AdjustmentTarget.TargetGamutInfo _targetGamutInfo;

        public Nova.Control.Correct.AdjustmentTarget.TargetGamutInfo TargetGamutInfo
        {
            get { return _targetGamutInfo; }
            set { _targetGamutInfo = value; }
        }
        #endregion
        //色域超范围提示
        string str_ColorChromaOut = "设置的值超出了原始色域，请重新输入";
        /// <summary>
        /// Default warning texts, which RefreshText replaces when the language table has them. The
        /// same message is shown both for unreadable numbers and for points outside the native
        /// triangle.
        /// </summary>
        string str_Title = "提示";
        /// <summary>
        /// Keys are looked up in lowercase ("str_title", "str_colorchromaout"), so the table must
        /// store them that way. A null table or a missing key leaves the Chinese default in place.
        /// </summary>
        private void RefreshText(Hashtable hashTable)
        { 
            if (hashTable != null && hashTable.Contains("str_Title".ToLower()))
            {
                str_Title = (string)hashTable["str_Title".ToLower()];
            }

            if (hashTable != null && hashTable.Contains("str_ColorChromaOut".ToLower()))
            {
                str_ColorChromaOut = (string)hashTable["str_ColorChromaOut".ToLower()];
            } 
        }

        /// <summary>
        /// 显示
        /// </summary>
        private void ViewInfo()
        {
            // Every value comes from the first entry of Form_Main.BindingParas, so that list must
            // be non-empty. Native points use the default ToString, without fixed decimals.
            label_OrgRedCx.Text = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[LEDColorType.Red].LedCx.ToString();
            label_OrgRedCy.Text = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[LEDColorType.Red].LedCy.ToString();

            label_OrgGreenCx.Text = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[LEDColorType.Green].LedCx.ToString();
            label_OrgGreenCy.Text = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[LEDColorType.Green].LedCy.ToString();

            label_OrgBlueCx.Text = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[LEDColorType.Blue].LedCx.ToString();
            label_OrgBlueCy.Text = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[LEDColorType.Blue].LedCy.ToString();


            // Aims use four decimals: for example, 0.69 becomes "0.6900", exactly six characters,
            // which matches the boxes' MaxLength of 6. Setting Text does not raise Validating, so
            // these values are not checked against the native triangle until a box loses focus.
            textBox_rCx.Text = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.Red].LedCx.ToString("0.0000");

            textBox_rCy.Text = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.Red].LedCy.ToString("0.0000");

            textBox_gCx.Text = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.Green].LedCx.ToString("0.0000");

            textBox_gCy.Text = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.Green].LedCy.ToString("0.0000");

            textBox_bCx.Text = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.Blue].LedCx.ToString("0.0000");

            textBox_bCy.Text = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.Blue].LedCy.ToString("0.0000");
        }

        /// <summary>
        /// Writes a chart point's coordinates into the box pair for its color, in the same
        /// four-decimal format as ViewInfo. Colors other than red, green and blue match no case and
        /// change nothing. It switches on Nova.Correct.ComputeCommon.LEDColorType, not the
        /// Nova.Correct.Base alias used elsewhere in the file.
        /// </summary>
        private void colorGamut_AddCxCyPointEvent(object sender, AddCxCyPointEventArgs Args)
        {
            switch (Args.LedColor)
            {
                case Nova.Correct.ComputeCommon.LEDColorType.Red:
                    textBox_rCx.Text = Args.LedCx.ToString("0.0000");
                    textBox_rCy.Text = Args.LedCy.ToString("0.0000");
                    break;
                case Nova.Correct.ComputeCommon.LEDColorType.Green:
                    textBox_gCx.Text = Args.LedCx.ToString("0.0000");
                    textBox_gCy.Text = Args.LedCy.ToString("0.0000");
                    break;
                case Nova.Correct.ComputeCommon.LEDColorType.Blue:
                    textBox_bCx.Text = Args.LedCx.ToString("0.0000");
                    textBox_bCy.Text = Args.LedCy.ToString("0.0000");
                    break;
            }
        }
        /// <summary>
        /// 获取原始信息
        /// </summary>
        /// <returns></returns>
        private static TargetGamutInfo GetOrgInfo()
        {
            // Builds the native triangle, with luminance, from LedCIE of the first binding entry.
            // It is static because it reads no control.
            return new TargetGamutInfo()
            {
                RLum = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[LEDColorType.Red].LedLum,
                RCx = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[LEDColorType.Red].LedCx,
                RCy = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[LEDColorType.Red].LedCy,

                GLum = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[LEDColorType.Green].LedLum,
                GCx = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[LEDColorType.Green].LedCx,
                GCy = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[LEDColorType.Green].LedCy,

                BLum = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[LEDColorType.Blue].LedLum,
                BCx = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[LEDColorType.Blue].LedCx,
                BCy = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[LEDColorType.Blue].LedCy
            };
        }
        /// <summary>
        /// 获取测量目标三角列表
        /// </summary>
        /// <param name="_measureGamutInfo"></param>
        /// <param name="targetGamutInfo"></param>
        /// <returns></returns>
        private List<ColorTriangleObject> GetMeasTargetsTriList(TargetGamutInfo _measureGamutInfo, TargetGamutInfo targetGamutInfo)
        {
            // Returns two entries in a fixed order: the first argument's triangle in white at
            // width 2, then the second's in black at width 1. textBox_rCy_Validated passes the
            // native triangle first and the edited target second.
            List<ColorTriangleObject> GammutList = new List<ColorTriangleObject>();
            ColorTriangleObject colorTriangel = new ColorTriangleObject();
            colorTriangel.Triangle = new TrianglePoint(
                new System.Drawing.PointF(_measureGamutInfo.RCx, _measureGamutInfo.RCy)
                , new System.Drawing.PointF(_measureGamutInfo.GCx, _measureGamutInfo.GCy)
                , new System.Drawing.PointF(_measureGamutInfo.BCx, _measureGamutInfo.BCy));
            colorTriangel.ForeColor = System.Drawing.Color.White;
            colorTriangel.TrigleLineWidth = 2;
            GammutList.Add(colorTriangel);
            colorTriangel = new ColorTriangleObject();
            colorTriangel.Triangle = new TrianglePoint(
                new System.Drawing.PointF(targetGamutInfo.RCx, targetGamutInfo.RCy)
                , new System.Drawing.PointF(targetGamutInfo.GCx, targetGamutInfo.GCy)
                , new System.Drawing.PointF(targetGamutInfo.BCx, targetGamutInfo.BCy));
            colorTriangel.ForeColor = System.Drawing.Color.Black;
            colorTriangel.TrigleLineWidth = 1;
            GammutList.Add(colorTriangel);
            return GammutList;
        }

        private void crystalButton_OK_Click(object sender, EventArgs e)
        {
            // Only the six chromaticity fields are written; the luminance fields keep whatever the
            // caller set. Parsing uses the current culture, which is the same culture ViewInfo
            // formats with, so the four-decimal text reads back.
            _targetGamutInfo.RCx = float.Parse(textBox_rCx.Text.Trim());
            _targetGamutInfo.RCy = float.Parse(textBox_rCy.Text.Trim());
            _targetGamutInfo.GCx = float.Parse(textBox_gCx.Text.Trim());
            _targetGamutInfo.GCy = float.Parse(textBox_gCy.Text.Trim());
            _targetGamutInfo.BCx = float.Parse(textBox_bCx.Text.Trim());
            _targetGamutInfo.BCy = float.Parse(textBox_bCy.Text.Trim());
            // On a form shown with ShowDialog, setting DialogResult closes it. The caller then
            // reads TargetGamutInfo when the result is OK.
            DialogResult = DialogResult.OK;
        }

        private void crystalButton_Cancel_Click(object sender, EventArgs e)
        {
            // Leaves _targetGamutInfo untouched.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Shared Validating handler for all six target boxes. It checks all three target points
        /// against the native triangle, not just the edited one, so each point outside it shows its
        /// own warning, up to three. Setting e.Cancel keeps focus in the box. Text that float.Parse
        /// cannot read raises the warning once and keeps focus in the box.
        /// </summary>
        private void textBox_gCx_Validating(object sender, CancelEventArgs e)
        {
            // Builds the native triangle, indexed by the LEDColorType value cast to int. Red,
            // Green and Blue must therefore map to 0, 1 and 2 in some order, or the three-slot
            // arrays are indexed out of range.
            PointF[] triangle = new PointF[3];
            triangle[(int)LEDColorType.Red] = new PointF((float)((CabinetParasData)(Form_Main.BindingParas.List[0])).LedCIE[LEDColorType.Red].LedCx, (float)((CabinetParasData)(Form_Main.BindingParas.List[0])).LedCIE[LEDColorType.Red].LedCy);
            triangle[(int)LEDColorType.Green] = new PointF((float)((CabinetParasData)(Form_Main.BindingParas.List[0])).LedCIE[LEDColorType.Green].LedCx, (float)((CabinetParasData)(Form_Main.BindingParas.List[0])).LedCIE[LEDColorType.Green].LedCy);
            triangle[(int)LEDColorType.Blue] = new PointF((float)((CabinetParasData)(Form_Main.BindingParas.List[0])).LedCIE[LEDColorType.Blue].LedCx, (float)((CabinetParasData)(Form_Main.BindingParas.List[0])).LedCIE[LEDColorType.Blue].LedCy);

            PointF[] curppanel = new PointF[3];


            float rCx, rCy, gCx, gCy, bCx, bCy;
            // The || chain stops at the first box that fails to parse. One unreadable value
            // therefore gives exactly one warning, and the in-triangle checks are skipped.
            if (!float.TryParse(textBox_rCx.Text.Trim(), out rCx) || !float.TryParse(textBox_rCy.Text.Trim(), out rCy)
                || !float.TryParse(textBox_gCx.Text.Trim(), out gCx) || !float.TryParse(textBox_gCy.Text.Trim(), out gCy)
                || !float.TryParse(textBox_bCx.Text.Trim(), out bCx) || !float.TryParse(textBox_bCy.Text.Trim(), out bCy))
            {
                e.Cancel = true;
                CustomMessageBox.ShowTopMostCustomMessageBox(this, str_ColorChromaOut, str_Title, MessageBoxButtons.OK, MessageBoxIconType.Warn);
                (sender as TextBox).SelectAll();
                return;
            }
            curppanel[(int)LEDColorType.Red] = new PointF(rCx, rCy);
            curppanel[(int)LEDColorType.Green] = new PointF(gCx, gCy);
            curppanel[(int)LEDColorType.Blue] = new PointF(bCx, bCy);

            // The three checks are separate ifs, not else-ifs. Once any check sets e.Cancel, a
            // later passing check never clears it.
            if (!ChromaPointLocator.PointInFences(curppanel[(int)LEDColorType.Red], triangle))
            {
                e.Cancel = true;
                CustomMessageBox.ShowTopMostCustomMessageBox(this, str_ColorChromaOut, str_Title, MessageBoxButtons.OK, MessageBoxIconType.Warn);
            }
            if (!ChromaPointLocator.PointInFences(curppanel[(int)LEDColorType.Green], triangle))
            {
                e.Cancel = true;
                CustomMessageBox.ShowTopMostCustomMessageBox(this, str_ColorChromaOut, str_Title, MessageBoxButtons.OK, MessageBoxIconType.Warn);
            }
            if (!ChromaPointLocator.PointInFences(curppanel[(int)LEDColorType.Blue], triangle))
            {
                e.Cancel = true;
                CustomMessageBox.ShowTopMostCustomMessageBox(this, str_ColorChromaOut, str_Title, MessageBoxButtons.OK, MessageBoxIconType.Warn);
            }
            (sender as TextBox).SelectAll();
        }

        /// <summary>
        /// Runs for any of the six boxes once its Validating was not cancelled. At that point all
        /// six values have parsed and all three points have passed, so the float.Parse calls in
        /// GetViewTargetInfo receive readable text. It replaces the chart's whole ChromaList with
        /// the native and edited triangles, then redraws.
        /// </summary>
        private void textBox_rCy_Validated(object sender, EventArgs e)
        {
            colorGamut.ChromaList = (List<ColorTriangleObject>)GetMeasTargetsTriList(GetOrgInfo(), GetViewTargetInfo());
            colorGamut.IsMoveWhite = false;
            colorGamut.RefreshArea();
        }
        /// <summary>
        /// 获取视图目标
        /// </summary>
        /// <returns></returns>
        private TargetGamutInfo GetViewTargetInfo()
        {
            // Luminance comes from the stored aims (LedCIEAim), while chromaticity comes from the
            // boxes. The result therefore mixes saved luminance with the values currently being
            // edited.
            return new TargetGamutInfo()
            {
                RLum = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.Red].LedLum,
                RCx = float.Parse(textBox_rCx.Text.Trim()),
                RCy = float.Parse(textBox_rCy.Text.Trim()),

                GLum = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.Green].LedLum,
                GCx = float.Parse(textBox_gCx.Text.Trim()),
                GCy = float.Parse(textBox_gCy.Text.Trim()),

                BLum = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.Blue].LedLum,
                BCx = float.Parse(textBox_bCx.Text.Trim()),
                BCy = float.Parse(textBox_bCy.Text.Trim())
            };
        }

        /// <summary>
        /// Loads the window's texts and messages from the language file.
        /// </summary>
        private void frmNoColorGunColorGamut_Load(object sender, EventArgs e)
        {
            // UpdateLanguage translates the controls first, then the string table for the message
            // texts is read. ViewInfo runs last and fills the labels and boxes with data,
            // overwriting the designer's placeholder texts such as "900" and "0.690".
            Nova.Resource.Language.MultiLanguageUtils.UpdateLanguage(Form_Main.LangResFile, this);
            System.Collections.Hashtable infoTable;
            Nova.Resource.Language.MultiLanguageUtils.ReadLanguageResource(Form_Main.LangResFile, "frmNoColorGunColorGamut_String", out infoTable);
            RefreshText(infoTable);
            ViewInfo();
        }
    }
}
