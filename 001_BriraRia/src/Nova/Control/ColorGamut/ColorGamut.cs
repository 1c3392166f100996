/*
 * Converts chromaticity to pixels through Origin, ScaleX and ScaleY, which every drawing and hit
 * test shares, so zoom and pan change all of them in one place. The property setters store a value
 * and call Invalidate, and OnPaint then redraws the layers from the background image up to the
 * triangles. The mouse handlers share the drag fields: OnMouseDown records the pressed vertex, the
 * press point and the starting vertices, and OnMouseMove rebuilds the target's Triangle from them.
 * OnMouseUp clears the fields before it raises the events. Panning and zooming change only _pan
 * and _magnification.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ColorTriangleObject = Nova.Correct.ComputeCommon.ColorTriangleObject;

namespace Nova.Control.ColorGamut
{
    /// <summary>
    /// CIE 1931 chromaticity chart. It draws the spectral locus (and BackgroundImage under it),
    /// optionally the axes, the black-body line and the wavelengths, the points of ListLxy and the
    /// triangles of ChromaList. The last triangle of ChromaList is the target: with DragType set,
    /// the mouse drags its vertices (LimitTriangle keeps them inside every other triangle), and
    /// at the end of a drag TargetInfoChangedEvent and AddCxCyPointEvent report the change. The
    /// wheel zooms (MultiplyingPower a step, between MixMultiple and MaxMultiple) and the right
    /// button pans, unless SetFunctionKey is Disable.
    /// The chart's origin lies at (27, 483) of a 512 x 512 control, 540 pixels a unit, scaled
    /// with the control's size and MagnificationTimes.
    /// </summary>
    public class ColorGamut : System.Windows.Forms.Control
    {
        /// <summary>
        /// Raised from OnMouseUp with the edited target and the primary that moved, or UnKnown when
        /// the whole triangle moved.
        /// </summary>
        public delegate void TargetInfoChangedEventHandler(object sender, TargetInfoChangedEventArgs targetInfo);
        /// <summary>
        /// Raised from OnMouseUp only after a single vertex has moved.
        /// </summary>
        public delegate void AddCxCyPointEventHandler(object sender, AddCxCyPointEventArgs Args);

        /// <summary>What the left mouse button may drag.</summary>
        public enum ControlDragType
        {
            /// <summary>Nothing.</summary>
            none,
            /// <summary>The target's vertices, kept inside every other triangle of ChromaList.</summary>
            LimitTriangle,
            /// <summary>The target's vertices, anywhere.</summary>
            All
        }

        /// <summary>The keys and buttons that work the chart.</summary>
        public enum FunctionKeyShortcuts
        {
            /// <summary>Wheel zoom, right-button pan and left-button drag, with no key.</summary>
            none,
            /// <summary>As none, but a vertex moves only while Ctrl is held.</summary>
            ctrRdragLock,
            /// <summary>No zoom and no pan; vertices still drag as DragType allows.</summary>
            Disable
        }

        public event TargetInfoChangedEventHandler TargetInfoChangedEvent;
        public event AddCxCyPointEventHandler AddCxCyPointEvent;

        // CIE 1931 2-degree spectral locus: wavelength (nm), x, y.
        private static readonly float[,] SpectralLocus =
        {
            { 380, 0.1741f, 0.0050f }, { 400, 0.1733f, 0.0048f }, { 420, 0.1714f, 0.0051f }, { 430, 0.1689f, 0.0069f },
            { 440, 0.1644f, 0.0109f }, { 450, 0.1566f, 0.0177f }, { 460, 0.1440f, 0.0297f }, { 470, 0.1241f, 0.0578f },
            { 475, 0.1096f, 0.0868f }, { 480, 0.0913f, 0.1327f }, { 485, 0.0687f, 0.2007f }, { 490, 0.0454f, 0.2950f },
            { 495, 0.0235f, 0.4127f }, { 500, 0.0082f, 0.5384f }, { 505, 0.0039f, 0.6548f }, { 510, 0.0139f, 0.7502f },
            { 515, 0.0389f, 0.8120f }, { 520, 0.0743f, 0.8338f }, { 525, 0.1142f, 0.8262f }, { 530, 0.1547f, 0.8059f },
            { 540, 0.2296f, 0.7543f }, { 550, 0.3016f, 0.6923f }, { 560, 0.3731f, 0.6245f }, { 570, 0.4441f, 0.5547f },
            { 580, 0.5125f, 0.4866f }, { 590, 0.5752f, 0.4242f }, { 600, 0.6270f, 0.3725f }, { 610, 0.6658f, 0.3340f },
            { 620, 0.6915f, 0.3083f }, { 640, 0.7190f, 0.2809f }, { 660, 0.7300f, 0.2700f }, { 700, 0.7347f, 0.2653f }
        };

        /// <summary>
        /// Never null: the setter turns null into an empty list, so Target and InLimit can read
        /// Count without a check.
        /// </summary>
        private List<ColorTriangleObject> _chromaList = new List<ColorTriangleObject>();
        private List<float[]> _listLxy;
        private int _xIndex;
        private int _yIndex;
        /// <summary>
        /// Never null for the same reason, so DrawBlackBody can loop over it directly.
        /// </summary>
        private int[] _commonColorT = new int[0];
        /// <summary>
        /// Multiplies both scales; the setter keeps it positive.
        /// </summary>
        private float _magnification = 1f;
        private float _maxMultiple = 1.5f;
        private float _minMultiple = 0.5f;
        private float _multiplyingPower = 0.1f;
        private float _bigCircle = 12f;
        private float _smallCircle = 6f;
        /// <summary>
        /// Cell size in pixels used to thin out the points of ListLxy.
        /// </summary>
        private float _distributionFiltrate = 1f;
        private Color _hoverColor = Color.White;
        /// <summary>
        /// Pixel offset added to Origin by right-button panning and by wheel anchoring;
        /// RefreshDefaultView resets it.
        /// </summary>
        private PointF _pan = PointF.Empty;

        /// <summary>
        /// The target vertex being dragged (0 red, 1 green, 2 blue), or -1; set in OnMouseDown and
        /// cleared in OnMouseUp.
        /// </summary>
        private int _dragVertex = -1;
        private bool _dragWhole;
        /// <summary>
        /// A whole-triangle move offsets the start vertices rather than the current ones, so the
        /// triangle does not drift over many moves. OnMouseUp compares against the start vertices
        /// to decide whether anything changed.
        /// </summary>
        private PointF _dragStartChroma;
        private PointF[] _dragStartVertices;
        /// <summary>
        /// The vertex under the pointer when no drag is active, or -1; it only chooses where the
        /// ring is drawn.
        /// </summary>
        private int _hoverVertex = -1;
        private Point _panStart;
        private bool _panning;

        public ColorGamut()
        {
            // Double buffering, with all painting done in WM_PAINT, stops flicker. ResizeRedraw
            // repaints on resize because the scales depend on Width and Height, and Selectable
            // lets OnMouseDown take focus.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw
                | ControlStyles.UserPaint | ControlStyles.Selectable, true);
            // Grey, so that both the white and the black triangles show on it.
            BackColor = Color.Gray;
            ForeColor = Color.White;
            IsMouseOper = true;
        }

        #region Properties

        /// <summary>The triangles to draw; the last one is the target that the mouse may edit.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<ColorTriangleObject> ChromaList
        {
            get { return _chromaList; }
            // The getter returns the live list, so a caller that edits it in place must call
            // RefreshArea to see the change.
            set { _chromaList = value ?? new List<ColorTriangleObject>(); Invalidate(); }
        }

        /// <summary>Measured points; each array holds the x at XIndex and the y at YIndex.</summary>
        [Browsable(false)]
        public List<float[]> ListLxy
        {
            get { return _listLxy; }
            // Null is allowed; DrawPoints then draws nothing.
            set { _listLxy = value; Invalidate(); }
        }

        public int XIndex
        {
            get { return _xIndex; }
            set { _xIndex = value; Invalidate(); }
        }

        public int YIndex
        {
            get { return _yIndex; }
            set { _yIndex = value; Invalidate(); }
        }

        /// <summary>
        /// The grid, in pixels, of the points of ListLxy: one point is drawn in each cell, so a
        /// large list draws quickly.
        /// </summary>
        public float ChromaDistributionFiltrate
        {
            get { return _distributionFiltrate; }
            set { _distributionFiltrate = value; Invalidate(); }
        }

        /// <summary>Colour temperatures (K) marked on the black-body line.</summary>
        public int[] CommonColorT
        {
            get { return _commonColorT; }
            set { _commonColorT = value ?? new int[0]; Invalidate(); }
        }

        public ControlDragType DragType { get; set; }

        public FunctionKeyShortcuts SetFunctionKey { get; set; }

        public bool IsDrawBlackBodyLine { get; set; }

        /// <summary>Writes the temperatures of CommonColorT beside their marks.</summary>
        public bool IsDrawColorTempertureValue { get; set; }

        public bool IsDrawRectCoordinateSystem { get; set; }

        /// <summary>Writes the wavelengths along the spectral locus.</summary>
        public bool IsDrawWavelength { get; set; }

        /// <summary>Whether the mouse works the chart at all.</summary>
        public bool IsMouseOper { get; set; }

        /// <summary>Whether a drag inside the target, away from its vertices, moves the whole triangle.</summary>
        public bool IsMoveWhite { get; set; }

        /// <summary>The zoom; 1 shows the whole chart.</summary>
        public float MagnificationTimes
        {
            get { return _magnification; }
            // A zero or negative zoom becomes 1.
            set { _magnification = value > 0 ? value : 1f; Invalidate(); }
        }

        /// <summary>The largest zoom the wheel reaches.</summary>
        public float MaxMultiple
        {
            get { return _maxMultiple; }
            // No Invalidate here: MaxMultiple, MixMultiple and MultiplyingPower take effect only
            // at the next wheel notch.
            set { _maxMultiple = value; }
        }

        /// <summary>The smallest zoom the wheel reaches.</summary>
        public float MixMultiple
        {
            get { return _minMultiple; }
            set { _minMultiple = value; }
        }

        /// <summary>The zoom step of one wheel notch.</summary>
        public float MultiplyingPower
        {
            get { return _multiplyingPower; }
            set { _multiplyingPower = value; }
        }

        /// <summary>Diameter of the ring drawn round the vertex under the mouse.</summary>
        public float BigCircle
        {
            get { return _bigCircle; }
            set { _bigCircle = value; Invalidate(); }
        }

        /// <summary>Diameter of the dot drawn on each vertex of the target.</summary>
        public float SmallCircle
        {
            get { return _smallCircle; }
            set { _smallCircle = value; Invalidate(); }
        }

        public Color MouserHoverColor
        {
            get { return _hoverColor; }
            set { _hoverColor = value; Invalidate(); }
        }

        #endregion

        /// <summary>Redraws the chart with the current triangles and points.</summary>
        public void RefreshArea()
        {
            // Clears the hover so that a ring from the old triangles is not drawn again.
            _hoverVertex = -1;
            Invalidate();
        }

        /// <summary>Back to the whole chart: zoom 1, no pan.</summary>
        public void RefreshDefaultView()
        {
            _magnification = 1f;
            _pan = PointF.Empty;
            RefreshArea();
        }

        #region Coordinates

        /// <summary>
        /// At zoom 1 on a 512-pixel control, one chromaticity unit is 540 pixels. Width and Height
        /// scale separately, so a control that is not square stretches the chart.
        /// </summary>
        private float ScaleX { get { return 540f * Width / 512f * _magnification; } }
        private float ScaleY { get { return 540f * Height / 512f * _magnification; } }
        /// <summary>
        /// This is the pixel of chromaticity (0, 0). At 512 x 512 with no pan it is (27, 483), so
        /// (0.3, 0.6) lands at (27 + 162, 483 − 324) = (189, 159).
        /// </summary>
        private PointF Origin { get { return new PointF(27f * Width / 512f + _pan.X, 483f * Height / 512f + _pan.Y); } }

        /// <summary>The pixel of chromaticity (x, y).</summary>
        public PointF ChromaToPixel(PointF chroma)
        {
            PointF o = Origin;
            // Y is subtracted because pixel rows grow downwards while chromaticity y grows
            // upwards.
            return new PointF(o.X + chroma.X * ScaleX, o.Y - chroma.Y * ScaleY);
        }

        /// <summary>The chromaticity under a pixel.</summary>
        public PointF PixelToChroma(PointF pixel)
        {
            PointF o = Origin;
            return new PointF((pixel.X - o.X) / ScaleX, (o.Y - pixel.Y) / ScaleY);
        }

        private ColorTriangleObject Target
        {
            // Null when the list is empty; otherwise the last entry.
            get { return _chromaList.Count > 0 ? _chromaList[_chromaList.Count - 1] : null; }
        }

        private static PointF[] Vertices(ColorTriangleObject t)
        {
            // The order red, green, blue fixes the vertex indices 0, 1 and 2 that the drag fields
            // and OnMouseUp use.
            return new PointF[] { t.Triangle.Red, t.Triangle.Green, t.Triangle.Blue };
        }

        private static void SetVertex(ColorTriangleObject t, int vertex, PointF value)
        {
            PointF[] v = Vertices(t);
            v[vertex] = value;
            // Rebuilds the TrianglePoint with the one changed vertex and assigns it back to the
            // target.
            t.Triangle = new Nova.Correct.ComputeCommon.TrianglePoint(v[0], v[1], v[2]);
        }

        private static bool InTriangle(PointF p, PointF[] v)
        {
            float d1 = Cross(p, v[0], v[1]), d2 = Cross(p, v[1], v[2]), d3 = Cross(p, v[2], v[0]);
            bool hasNeg = d1 < 0 || d2 < 0 || d3 < 0, hasPos = d1 > 0 || d2 > 0 || d3 > 0;
            // p is inside unless the three cross products have both signs; a zero goes with either
            // sign, so points on an edge or a corner count as inside.
            return !(hasNeg && hasPos);
        }

        private static float Cross(PointF p, PointF a, PointF b)
        {
            // The sign tells which side of the line through a and b the point p lies on.
            return (p.X - b.X) * (a.Y - b.Y) - (a.X - b.X) * (p.Y - b.Y);
        }

        /// <summary>Whether p lies inside every triangle of ChromaList but the target.</summary>
        private bool InLimit(PointF p)
        {
            // Stops before the last entry, which is the target itself. With a single triangle
            // nothing limits, and every point passes; null entries and null triangles add no
            // limit.
            for (int i = 0; i < _chromaList.Count - 1; i++)
                if (_chromaList[i] != null && _chromaList[i].Triangle != null && !InTriangle(p, Vertices(_chromaList[i])))
                    return false;
            return true;
        }

        private int VertexAt(Point location)
        {
            ColorTriangleObject target = Target;
            if (target == null || target.Triangle == null) return -1;
            PointF[] v = Vertices(target);
            // Square hit box: with the default diameters 12 and 6, the reach is 12/2 + 2 = 8
            // pixels each way. When vertices overlap, the lower index wins, red first.
            float reach = Math.Max(_bigCircle, _smallCircle) / 2f + 2f;
            for (int i = 0; i < 3; i++)
            {
                PointF p = ChromaToPixel(v[i]);
                if (Math.Abs(p.X - location.X) <= reach && Math.Abs(p.Y - location.Y) <= reach) return i;
            }
            return -1;
        }

        #endregion

        #region Mouse

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (!IsMouseOper) return;
            // Taking focus lets wheel messages reach this control.
            Focus();
            // The right button pans before any drag logic runs, even when DragType is none.
            if (e.Button == MouseButtons.Right && SetFunctionKey != FunctionKeyShortcuts.Disable)
            {
                _panning = true;
                _panStart = e.Location;
                return;
            }
            if (e.Button != MouseButtons.Left || DragType == ControlDragType.none) return;
            // In ctrRdragLock mode Ctrl is checked only at the press; a press without it starts no
            // drag.
            if (SetFunctionKey == FunctionKeyShortcuts.ctrRdragLock && (ModifierKeys & Keys.Control) == 0) return;
            ColorTriangleObject target = Target;
            if (target == null || target.Triangle == null) return;
            // A press away from every vertex leaves -1 here but still records the start point and
            // vertices, which a whole-triangle move needs.
            _dragVertex = VertexAt(e.Location);
            _dragStartChroma = PixelToChroma(e.Location);
            _dragStartVertices = Vertices(target);
            // A whole move needs a press off all vertices, IsMoveWhite, and a press inside the
            // target.
            _dragWhole = _dragVertex < 0 && IsMoveWhite && InTriangle(_dragStartChroma, _dragStartVertices);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (!IsMouseOper) return;
            if (_panning)
            {
                // Adds the pointer's travel since the last move and then restarts from here, so
                // the chart follows the pointer pixel for pixel.
                _pan = new PointF(_pan.X + e.X - _panStart.X, _pan.Y + e.Y - _panStart.Y);
                _panStart = e.Location;
                Invalidate();
                return;
            }
            ColorTriangleObject target = Target;
            PointF chroma = PixelToChroma(e.Location);
            if (_dragVertex >= 0 && target != null)
            {
                // A vertex takes the new spot only under DragType All, or when the spot lies
                // inside every other triangle. Otherwise it stays at its last allowed place while
                // the pointer moves on.
                if (DragType == ControlDragType.All || InLimit(chroma))
                    SetVertex(target, _dragVertex, chroma);
                Invalidate();
            }
            else if (_dragWhole && target != null)
            {
                // The offset is measured from the press point and applied to the start vertices:
                // moving 0.01 to the right puts every vertex 0.01 to the right of where it began.
                float dx = chroma.X - _dragStartChroma.X, dy = chroma.Y - _dragStartChroma.Y;
                PointF[] moved = new PointF[3];
                bool inside = true;
                for (int i = 0; i < 3; i++)
                {
                    moved[i] = new PointF(_dragStartVertices[i].X + dx, _dragStartVertices[i].Y + dy);
                    // Under LimitTriangle all three moved vertices must stay inside; under All
                    // nothing is checked.
                    if (DragType == ControlDragType.LimitTriangle && !InLimit(moved[i])) inside = false;
                }
                // A rejected move leaves the triangle where it last was.
                if (inside) target.Triangle = new Nova.Correct.ComputeCommon.TrianglePoint(moved[0], moved[1], moved[2]);
                Invalidate();
            }
            else
            {
                // Repaints only when the hovered vertex changes, not on every move.
                int hover = DragType == ControlDragType.none ? -1 : VertexAt(e.Location);
                if (hover != _hoverVertex)
                {
                    _hoverVertex = hover;
                    Invalidate();
                }
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Any button release ends a pan.
            _panning = false;
            ColorTriangleObject target = Target;
            int vertex = _dragVertex;
            bool whole = _dragWhole;
            // Clears the drag state before raising the events, so the handlers see an idle chart.
            _dragVertex = -1;
            _dragWhole = false;
            // Plain clicks, clicks away from the target, and the end of a pan stop here.
            if (target == null || (vertex < 0 && !whole)) return;
            PointF[] now = Vertices(target);
            bool changed = false;
            // A drag that returned to its start, or that the limit blocked throughout, counts as
            // unchanged and raises nothing.
            for (int i = 0; i < 3; i++) changed |= now[i] != _dragStartVertices[i];
            if (!changed) return;
            // Maps the vertex index to Nova.ColourGamut.LEDColorType; a whole-triangle move gives
            // UnKnown.
            Nova.ColourGamut.LEDColorType moved = vertex == 0 ? Nova.ColourGamut.LEDColorType.RedLed
                : vertex == 1 ? Nova.ColourGamut.LEDColorType.GreenLed
                : vertex == 2 ? Nova.ColourGamut.LEDColorType.BlueLed : Nova.ColourGamut.LEDColorType.UnKnown;
            if (TargetInfoChangedEvent != null) TargetInfoChangedEvent(this, new TargetInfoChangedEventArgs(target, moved));
            // This event uses the other enum, Nova.Correct.ComputeCommon.LEDColorType, and rounds
            // x and y to four decimals, so 0.64037 becomes 0.6404.
            if (vertex >= 0 && AddCxCyPointEvent != null)
            {
                Nova.Correct.ComputeCommon.LEDColorType led = vertex == 0 ? Nova.Correct.ComputeCommon.LEDColorType.Red
                    : vertex == 1 ? Nova.Correct.ComputeCommon.LEDColorType.Green : Nova.Correct.ComputeCommon.LEDColorType.Blue;
                AddCxCyPointEvent(this, new AddCxCyPointEventArgs(led, Math.Round(now[vertex].X, 4), Math.Round(now[vertex].Y, 4)));
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            // Only the sign of Delta counts, so an event that reports several notches still moves
            // one step.
            if (!IsMouseOper || SetFunctionKey == FunctionKeyShortcuts.Disable || e.Delta == 0) return;
            // The chromaticity under the pointer, taken before the zoom changes.
            PointF anchor = PixelToChroma(e.Location);
            float zoom = _magnification + (e.Delta > 0 ? _multiplyingPower : -_multiplyingPower);
            // Clamps to MixMultiple..MaxMultiple: from 1.45 with a step of 0.1 and a maximum of
            // 1.5, the zoom becomes 1.5, and a further notch up leaves it unchanged and returns.
            zoom = Math.Max(_minMultiple, Math.Min(_maxMultiple, zoom));
            if (zoom == _magnification) return;
            _magnification = zoom;
            // Keeps the chromaticity under the pointer where it was.
            PointF p = ChromaToPixel(anchor);
            // Shifts the pan by the gap between the pointer and the anchor's new pixel.
            _pan = new PointF(_pan.X + e.X - p.X, _pan.Y + e.Y - p.Y);
            Invalidate();
        }

        #endregion

        #region Painting

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            using (SolidBrush back = new SolidBrush(BackColor))
                e.Graphics.FillRectangle(back, ClientRectangle);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            if (BackgroundImage != null)
            {
                // The image covers the whole control at zoom 1, and follows the zoom and the pan.
                PointF topLeft = ChromaToPixel(new PointF(-27f / 540f, 483f / 540f));
                // At 512 x 512 with no pan, the corner above maps to pixel (0, 0) and this one to
                // (27 + 485, 483 + 29) = (512, 512).
                PointF bottomRight = ChromaToPixel(new PointF(485f / 540f, -29f / 540f));
                g.DrawImage(BackgroundImage, RectangleF.FromLTRB(topLeft.X, topLeft.Y, bottomRight.X, bottomRight.Y));
            }
            // The layers are drawn in this order so that the triangles sit on top of the points,
            // the locus and the image.
            if (IsDrawRectCoordinateSystem) DrawAxes(g);
            DrawLocus(g);
            if (IsDrawBlackBodyLine) DrawBlackBody(g);
            DrawPoints(g);
            DrawTriangles(g);
            base.OnPaint(e);
        }

        private void DrawAxes(Graphics g)
        {
            using (Pen grid = new Pen(Color.FromArgb(60, ForeColor)))
            using (Pen axis = new Pen(ForeColor))
            using (SolidBrush text = new SolidBrush(ForeColor))
            {
                PointF o = ChromaToPixel(PointF.Empty);
                PointF xEnd = ChromaToPixel(new PointF(0.8f, 0f)), yEnd = ChromaToPixel(new PointF(0f, 0.9f));
                // Grid lines run at x = 0.1 to 0.8 and y = 0.1 to 0.9, matching the axis ends xEnd
                // and yEnd.
                for (int i = 1; i <= 9; i++)
                {
                    float v = i / 10f;
                    if (i <= 8)
                    {
                        PointF px = ChromaToPixel(new PointF(v, 0f));
                        g.DrawLine(grid, px.X, o.Y, px.X, yEnd.Y);
                        g.DrawString(v.ToString("0.0"), Font, text, px.X - 8, o.Y + 2);
                    }
                    PointF py = ChromaToPixel(new PointF(0f, v));
                    g.DrawLine(grid, o.X, py.Y, xEnd.X, py.Y);
                    // Math.Max keeps the y labels from starting left of the control's edge when
                    // the chart is panned.
                    g.DrawString(v.ToString("0.0"), Font, text, Math.Max(0, o.X - 24), py.Y - 6);
                }
                g.DrawLine(axis, o, xEnd);
                g.DrawLine(axis, o, yEnd);
                g.DrawString("x", Font, text, xEnd.X + 2, xEnd.Y - 8);
                g.DrawString("y", Font, text, yEnd.X + 2, yEnd.Y - 2);
            }
        }

        private void DrawLocus(Graphics g)
        {
            int n = SpectralLocus.GetLength(0);
            PointF[] points = new PointF[n];
            for (int i = 0; i < n; i++)
                points[i] = ChromaToPixel(new PointF(SpectralLocus[i, 1], SpectralLocus[i, 2]));
            using (Pen pen = new Pen(ForeColor))
                g.DrawPolygon(pen, points);
            if (!IsDrawWavelength) return;
            using (SolidBrush text = new SolidBrush(ForeColor))
                for (int i = 0; i < n; i++)
                {
                    int nm = (int)SpectralLocus[i, 0];
                    // Labels 460 to 620 nm only, keeping multiples of 20 below 480 and multiples
                    // of 10 above 520. So 460, 480, 485, 490 … 520, 530 … 620 are written, and
                    // 470, 475 and 525 are not.
                    if (nm < 460 || nm > 620 || (nm % 10 != 0 && nm > 520) || (nm % 20 != 0 && nm < 480)) continue;
                    // Points with x below 0.2 are labelled to the left of the locus, the others to
                    // the right.
                    float dx = SpectralLocus[i, 1] < 0.2f ? -30f : 4f;
                    g.DrawString(nm.ToString(), Font, text, points[i].X + dx, points[i].Y - 6f);
                }
        }

        /// <summary>The chromaticity of a black body at t kelvin (1667-25000 K).</summary>
        public static PointF BlackBody(double t)
        {
            // Temperatures outside the range are clamped, so they land on the ends of the line.
            t = Math.Max(1667, Math.Min(25000, t));
            // x is a cubic in 1/t, with one set of coefficients up to 4000 K and another above it.
            double x = t <= 4000
                ? -0.2661239e9 / (t * t * t) - 0.2343589e6 / (t * t) + 0.8776956e3 / t + 0.179910
                : -3.0258469e9 / (t * t * t) + 2.1070379e6 / (t * t) + 0.2226347e3 / t + 0.240390;
            // y is a cubic in x, split at 2222 K and 4000 K; for 6500 K this gives about (0.3135,
            // 0.3237).
            double y = t <= 2222
                ? -1.1063814 * x * x * x - 1.34811020 * x * x + 2.18555832 * x - 0.20219683
                : t <= 4000
                    ? -0.9549476 * x * x * x - 1.37418593 * x * x + 2.09137015 * x - 0.16748867
                    : 3.0817580 * x * x * x - 5.87338670 * x * x + 3.75112997 * x - 0.37001483;
            return new PointF((float)x, (float)y);
        }

        private void DrawBlackBody(Graphics g)
        {
            List<PointF> line = new List<PointF>();
            // Samples every 5% from 1667 K, which gives 56 points, the last near 24400 K.
            for (double t = 1667; t <= 25000; t *= 1.05) line.Add(ChromaToPixel(BlackBody(t)));
            using (Pen pen = new Pen(Color.FromArgb(200, ForeColor)))
                g.DrawLines(pen, line.ToArray());
            using (SolidBrush mark = new SolidBrush(ForeColor))
                foreach (int t in _commonColorT)
                {
                    PointF p = ChromaToPixel(BlackBody(t));
                    g.FillEllipse(mark, p.X - 2, p.Y - 2, 4, 4);
                    // Marks use BlackBody, so a temperature outside 1667–25000 K is drawn at the
                    // nearer end.
                    if (IsDrawColorTempertureValue) g.DrawString(t + "K", Font, mark, p.X + 3, p.Y + 3);
                }
        }

        private void DrawPoints(Graphics g)
        {
            if (_listLxy == null) return;
            // The cell is at least one pixel.
            float cell = Math.Max(1f, _distributionFiltrate);
            HashSet<long> drawn = new HashSet<long>();
            using (SolidBrush dot = new SolidBrush(ForeColor))
                foreach (float[] point in _listLxy)
                {
                    // Skips null arrays and arrays too short for XIndex or YIndex.
                    if (point == null || point.Length <= Math.Max(_xIndex, _yIndex)) continue;
                    PointF p = ChromaToPixel(new PointF(point[_xIndex], point[_yIndex]));
                    // Keys a point by its grid cell, with the column in the high 32 bits and the
                    // row in the low 32 bits. With a cell of 4, pixels (10.5, 7) and (11.9, 6.2)
                    // both fall in cell (2, 1), so only the first is drawn.
                    long key = ((long)Math.Floor(p.X / cell) << 32) ^ (uint)(int)Math.Floor(p.Y / cell);
                    if (!drawn.Add(key)) continue;
                    g.FillRectangle(dot, p.X, p.Y, 1.5f, 1.5f);
                }
        }

        private void DrawTriangles(Graphics g)
        {
            ColorTriangleObject target = Target;
            foreach (ColorTriangleObject t in _chromaList)
            {
                if (t == null || t.Triangle == null) continue;
                PointF[] v = Vertices(t);
                PointF[] pixels = { ChromaToPixel(v[0]), ChromaToPixel(v[1]), ChromaToPixel(v[2]) };
                // Each triangle uses its own colour, with a line width of at least 1.
                using (Pen pen = new Pen(t.ForeColor, Math.Max(1, t.TrigleLineWidth)))
                    g.DrawPolygon(pen, pixels);
                // Only the target gets vertex dots and the ring, and only while DragType allows
                // dragging.
                if (t != target || DragType == ControlDragType.none) continue;
                using (SolidBrush dot = new SolidBrush(t.ForeColor))
                    foreach (PointF p in pixels)
                        g.FillEllipse(dot, p.X - _smallCircle / 2, p.Y - _smallCircle / 2, _smallCircle, _smallCircle);
                // While dragging, the ring follows the dragged vertex; otherwise it marks the
                // hovered one.
                int ring = _dragVertex >= 0 ? _dragVertex : _hoverVertex;
                if (ring >= 0)
                    using (Pen hover = new Pen(_hoverColor))
                        g.DrawEllipse(hover, pixels[ring].X - _bigCircle / 2, pixels[ring].Y - _bigCircle / 2, _bigCircle, _bigCircle);
            }
        }

        #endregion
    }
}
