/*
 * Shows a dialog that plots two colour triangles on a chromaticity chart: the cabinet's measured
 * R, G and B LED coordinates in white with a 2-pixel line, and the aim coordinates in black with a
 * 1-pixel line. On load, both sets are read from the first entry of Form_Main.BindingParas, which
 * must be a CabinetParasData. They are turned into triangles, handed to the gamut control, and the
 * control is redrawn. Unless IsViewOnly is set, the control also gets the correction manager's
 * point list. Mouse operation and dragging of the white point are switched off, so the chart only
 * displays.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Nova.Control.ColorGamut;
using Nova.Control.Correct.AdjustmentTarget;
using Nova.Correct.Base;
using Nova.Correct.ComputeCommon;
using Nova.Correct.CorrectProcess;
using Nova.Resource.Language;
using LEDColorType = Nova.Correct.Base.LEDColorType;

namespace BriraRia.Cabinet
{
    /// <summary>
    /// 端口说明：增加ViewOnly属性，表示仅查看，不做修改
    /// </summary>
    public partial class FrmChromaDistribution : Form
    {
        private CorrectProcessManage _correctProcessManage;
        public CorrectProcessManage CabCorrectProcessManage
        {
            get { return _correctProcessManage; }
            set { _correctProcessManage = value; }
        }

        /// <summary>
        /// When true, the load handler skips attaching the correction manager's point list, so only
        /// the two triangles are drawn.
        /// </summary>
        private bool _isViewOnly;

        public bool IsViewOnly
        {
            get { return _isViewOnly; }
            set { _isViewOnly = value; }
        }

        public FrmChromaDistribution()
        {
            InitializeComponent();
        }

        private void FrmChromaDistribution_Load(object sender, EventArgs e)
        {
            // Turned off before any data is attached so the chart cannot be changed with the
            // mouse; IsMoveWhite below does the same for the white point.
            colorGamut.IsMouseOper = false;
            colorGamut.ChromaDistributionFiltrate = 1.0f;
            if (!_isViewOnly)
            {
                // A view-only form and a missing manager end the same way: ListLxy keeps the
                // designer's null, and XIndex and YIndex keep their designer default of 0.
                if (Form_Main.CorrectProcessManage != null)
                {
                    colorGamut.XIndex = 1;
                    colorGamut.YIndex = 2;
                    colorGamut.ListLxy = Form_Main.CorrectProcessManage.ListLxy;
                }
            }
            //将箱体的三基色和目标三基色同时显示在RGB三角中
            colorGamut.ChromaList = GetMeasTargetsTriList(GetOrgInfo(), GetTargetInfo(false));
            colorGamut.IsMoveWhite = false;
            // The triangles are set before RefreshArea and Invalidate, so the repaint that
            // Invalidate queues draws them together with any point list.
            colorGamut.RefreshArea();
            colorGamut.Invalidate();

            //配置多多语言
            MultiLanguageUtils.UpdateLanguage(Form_Main.LangResFile, this);
        }

        /// <summary>
        /// 测试点的范围
        /// </summary>
        /// <returns>初始的三基色坐标信息 </returns>
        private static TargetGamutInfo GetOrgInfo()
        {
            // Reads R, G and B luminance and CIE x, y from LedCIE of the first bound cabinet and
            // casts each to float. No presence check is made for any of the three colours, unlike
            // W in GetTargetInfo.
            return new TargetGamutInfo
            {
                //R
                RLum = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[LEDColorType.R].LedLum,
                RCx = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[LEDColorType.R].LedCx,
                RCy = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[LEDColorType.R].LedCy,
                //G
                GLum = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[LEDColorType.G].LedLum,
                GCx = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[LEDColorType.G].LedCx,
                GCy = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[LEDColorType.G].LedCy,
                //B
                BLum = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[LEDColorType.B].LedLum,
                BCx = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[LEDColorType.B].LedCx,
                BCy = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[LEDColorType.B].LedCy
            };
        }

        /// <summary>
        /// 当前测试出的结果
        /// </summary>
        /// <returns>目标坐标信息</returns>
        private TargetGamutInfo GetTargetInfo(bool isRestoreTarget)
        {
            // Fills the same fields as GetOrgInfo, but from LedCIEAim, the aim table.
            TargetGamutInfo targetGamutInfo = new TargetGamutInfo();

            targetGamutInfo.RLum = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.R].LedLum;
            targetGamutInfo.RCx = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.R].LedCx;
            targetGamutInfo.RCy = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.R].LedCy;

            targetGamutInfo.GLum = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.G].LedLum;
            targetGamutInfo.GCx = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.G].LedCx;
            targetGamutInfo.GCy = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.G].LedCy;

            targetGamutInfo.BLum = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.B].LedLum;
            targetGamutInfo.BCx = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.B].LedCx;
            targetGamutInfo.BCy = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.B].LedCy;

            // W is copied only when the aim table has an entry for it; otherwise the W fields keep
            // whatever a new TargetGamutInfo holds. Only the R, G and B corners are drawn later.
            if (((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim.ContainsKey(LEDColorType.W))
            {
                targetGamutInfo.WLum = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.W].LedLum;
                targetGamutInfo.WCx = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.W].LedCx;
                targetGamutInfo.WCy = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.W].LedCy;
            }

            return targetGamutInfo;
        }

        /// <summary>
        /// 获取要显示的RGB溢出状况
        /// </summary>
        /// <param name="_measureGamutInfo">测量到的RGB三角</param>
        /// <param name="targetGamutInfo">目标三角</param>
        private List<ColorTriangleObject> GetMeasTargetsTriList(TargetGamutInfo _measureGamutInfo,
            TargetGamutInfo targetGamutInfo)
        {
            // The list holds the measured triangle first and the aim triangle second. Only the x
            // and y coordinates are used; the luminance fields of both inputs play no part here.
            List<ColorTriangleObject> list = new List<ColorTriangleObject>();
            ColorTriangleObject cto = new ColorTriangleObject();
            cto.Triangle = new TrianglePoint(new PointF(_measureGamutInfo.RCx, _measureGamutInfo.RCy),
                new PointF(_measureGamutInfo.GCx, _measureGamutInfo.GCy), new PointF(
                    _measureGamutInfo.BCx, _measureGamutInfo.BCy));
            cto.ForeColor = Color.White;
            cto.TrigleLineWidth = 2;
            list.Add(cto);

            cto = new ColorTriangleObject();
            cto.Triangle = new TrianglePoint(new PointF(
                    targetGamutInfo.RCx, targetGamutInfo.RCy),
                new PointF(targetGamutInfo.GCx, targetGamutInfo.GCy), new PointF(targetGamutInfo.BCx,
                    targetGamutInfo.BCy));
            // The aim triangle is thinner and black so it can be told apart from the measured one
            // where the two overlap.
            cto.ForeColor = Color.Black;
            cto.TrigleLineWidth = 1;
            list.Add(cto);

            return list;
        }
    }
}
