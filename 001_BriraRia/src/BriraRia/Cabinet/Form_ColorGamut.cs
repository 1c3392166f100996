/*
 * Builds a list of triangles from the parameters bound in Form_Main and hands it to the ColorGamut
 * control. The control draws the triangles and reports dragged points back, which this form relays
 * unchanged as AddPointToTargetsEvent. The chart is rebuilt only by UpdateColorBmpToPicBox, which
 * runs on Load and again whenever a caller invokes it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Nova.Control.ColorGamut;
using Nova.Correct.ComputeCommon;

namespace BriraRia.Cabinet
{
    /// <summary>
    /// The chromaticity chart of the target screens (Tab_Targets, Tab_MeasureTargetValue): the target
    /// triangle (LedCIEAim of Form_Main's parameters) over the measured one (LedCIE) when
    /// IsHasMeasureCIE is set. Dragging a target vertex (inside the measured triangle, when shown)
    /// raises AddPointToTargetsEvent with that primary's new chromaticity; UpdateColorBmpToPicBox
    /// draws the parameters again.
    /// </summary>
    public class Form_ColorGamut : Form
    {
        private ColorGamut colorGamut;

        public event AddPointToTargetsEventHandler AddPointToTargetsEvent;

        public Form_ColorGamut()
        {
            InitializeComponent();
            // Set to false before Load or before a redraw, the chart shows the target triangle
            // only and lets its vertices be dragged freely.
            IsHasMeasureCIE = true;
        }

        public bool IsHasMeasureCIE { get; set; }

        /// <summary>
        /// Returns null unless the dictionary holds all three primaries, so a partly filled colour
        /// table draws no triangle at all.
        /// </summary>
        private static TrianglePoint Triangle(SerializableDictionary<Nova.Correct.Base.LEDColorType, MonoChroma> cie)
        {
            if (cie == null || !cie.ContainsKey(Nova.Correct.Base.LEDColorType.Red) || !cie.ContainsKey(Nova.Correct.Base.LEDColorType.Green)
                || !cie.ContainsKey(Nova.Correct.Base.LEDColorType.Blue))
            {
                return null;
            }
            return new TrianglePoint(Point(cie[Nova.Correct.Base.LEDColorType.Red]), Point(cie[Nova.Correct.Base.LEDColorType.Green]),
                Point(cie[Nova.Correct.Base.LEDColorType.Blue]));
        }

        private static PointF Point(MonoChroma chroma)
        {
            return new PointF((float)chroma.LedCx, (float)chroma.LedCy);
        }

        /// <summary>
        /// Draws the measured and target triangles of Form_Main's parameters again.
        /// </summary>
        public void UpdateColorBmpToPicBox()
        {
            // The parameters are the first item of Form_Main's binding list; the cast throws if
            // that item is not a CabinetParasData.
            CabinetParasData paras = (CabinetParasData)Form_Main.BindingParas.List[0];
            List<ColorTriangleObject> list = new List<ColorTriangleObject>();
            TrianglePoint measured = IsHasMeasureCIE ? Triangle(paras.LedCIE) : null;
            if (measured != null)
            {
                list.Add(new ColorTriangleObject(measured, Color.Gray, 1));
            }
            TrianglePoint target = Triangle(paras.LedCIEAim);
            if (target != null)
            {
                list.Add(new ColorTriangleObject(target, Color.Black, 2));
            }
            colorGamut.ChromaList = list;
            // The drag mode follows whether a measured triangle was actually built, not the flag
            // alone: with IsHasMeasureCIE set but a measured primary missing, dragging is
            // unrestricted.
            colorGamut.DragType = measured != null ? ColorGamut.ControlDragType.LimitTriangle : ColorGamut.ControlDragType.All;
            colorGamut.RefreshArea();
        }

        private void colorGamut_AddCxCyPointEvent(object sender, AddCxCyPointEventArgs args)
        {
            if (AddPointToTargetsEvent != null)
            {
                // The colour is converted through int, so the chart's colour enum and
                // Nova.Correct.Base.LEDColorType are matched by numeric value.
                AddPointToTargetsEvent((Nova.Correct.Base.LEDColorType)(int)args.LedColor, args.LedCx, args.LedCy);
            }
        }

        private void Form_ColorGamut_Load(object sender, EventArgs e)
        {
            Nova.Resource.Language.MultiLanguageUtils.UpdateLanguage(Form_Main.LangResFile, this);
            UpdateColorBmpToPicBox();
        }

        private void InitializeComponent()
        {
            this.colorGamut = new ColorGamut();
            this.SuspendLayout();
            this.colorGamut.Dock = DockStyle.Fill;
            this.colorGamut.IsDrawBlackBodyLine = true;
            this.colorGamut.IsDrawRectCoordinateSystem = true;
            this.colorGamut.Name = "colorGamut";
            this.colorGamut.AddCxCyPointEvent += new ColorGamut.AddCxCyPointEventHandler(this.colorGamut_AddCxCyPointEvent);
            this.ClientSize = new Size(512, 512);
            this.Controls.Add(this.colorGamut);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.Name = "Form_ColorGamut";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "色度图";
            this.Load += new EventHandler(this.Form_ColorGamut_Load);
            this.ResumeLayout(false);
        }
    }
}
