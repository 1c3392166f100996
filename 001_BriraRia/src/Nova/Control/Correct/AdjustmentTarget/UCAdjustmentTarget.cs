using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using LEDColorType = Nova.Correct.ComputeCommon.LEDColorType;

namespace Nova.Control.Correct.AdjustmentTarget
{
    /// <summary>
    /// Editor of a target colour gamut: for red, green, blue and white the measured x, y and
    /// luminance (MeasureGamutInfo, shown) beside the target ones (TargetGamutInfo, edited in
    /// place). With IsAdjustToolDisplay a chromaticity chart shows the measured triangle (white)
    /// and the target (black), whose vertices drag, and the points of ListLxy. With
    /// IsEnableTemprature the white target follows the colour temperature typed in.
    /// </summary>
    public class UCAdjustmentTarget : UserControl
    {
        /// <summary>
        /// Row order R, G, B, W must match RowOf, Values and SetValues, which number the rows 0 to
        /// 3.
        /// </summary>
        private static readonly string[] RowNames = { "R", "G", "B", "W" };
        private const int ColumnWidth = 62;

        private readonly TableLayoutPanel _table = new TableLayoutPanel();
        /// <summary>
        /// Indexed [row, column]: rows follow RowNames and columns are x, y, luminance. The
        /// measured labels sit in table columns 1 to 3 and the target boxes in columns 4 to 6.
        /// </summary>
        private readonly Label[,] _measure = new Label[4, 3];
        private readonly FloatNumberTextbox[,] _target = new FloatNumberTextbox[4, 3];
        private readonly Label _temperatureLabel = new Label();
        private readonly FloatNumberTextbox _temperature = new FloatNumberTextbox();
        private readonly Nova.Control.ColorGamut.ColorGamut _chart = new Nova.Control.ColorGamut.ColorGamut();
        private TargetGamutInfo _measureInfo = new TargetGamutInfo();
        private TargetGamutInfo _targetInfo = new TargetGamutInfo();
        private bool _isSetChroma = true;
        private bool _isEnableTemperature;
        private double _temperatureValue = 6500;
        /// <summary>Set while the boxes are filled from the values, so that no edit is reported.</summary>
        protected bool IsFilling;

        public UCAdjustmentTarget()
        {
            _table.ColumnCount = 7;
            _table.RowCount = 5;
            _table.AutoSize = true;
            _table.Location = new Point(3, 3);
            string[] heads = { "", "x", "y", "Lum", "x", "y", "Lum" };
            for (int c = 0; c < 7; c++)
            {
                // Column 0 holds the row names and stays 24 wide; OnLayout resizes only columns 1
                // to 6.
                _table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, c == 0 ? 24 : ColumnWidth));
                _table.Controls.Add(NewLabel(heads[c]), c, 0);
            }
            for (int r = 0; r < 4; r++)
            {
                _table.Controls.Add(NewLabel(RowNames[r]), 0, r + 1);
                for (int c = 0; c < 3; c++)
                {
                    _measure[r, c] = NewLabel("");
                    _table.Controls.Add(_measure[r, c], c + 1, r + 1);
                    FloatNumberTextbox box = new FloatNumberTextbox();
                    // Luminance takes three decimals and x and y take four, the same digits as the
                    // formats in FillBoxes.
                    box.DecimalDigitCapacity = c == 2 ? 3 : 4;
                    box.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                    // Validated runs when focus leaves the box, so a value counts only once the
                    // user moves on.
                    box.Validated += delegate { OnTargetEdited(); };
                    _target[r, c] = box;
                    _table.Controls.Add(box, c + 4, r + 1);
                }
            }
            Controls.Add(_table);

            _temperatureLabel.Text = "K";
            _temperatureLabel.AutoSize = true;
            _temperature.DecimalDigitCapacity = 0;
            _temperature.Width = ColumnWidth;
            _temperature.Validated += delegate { OnTemperatureEdited(); };
            Controls.Add(_temperatureLabel);
            Controls.Add(_temperature);

            _chart.DragType = Nova.Control.ColorGamut.ColorGamut.ControlDragType.All;
            _chart.IsDrawRectCoordinateSystem = true;
            _chart.IsDrawBlackBodyLine = true;
            _chart.AddCxCyPointEvent += Chart_AddCxCyPointEvent;
            Controls.Add(_chart);

            Size = new Size(760, 280);
            IsEnableTemprature = false;
            FillBoxes();
        }

        private static Label NewLabel(string text)
        {
            Label label = new Label();
            label.Text = text;
            label.AutoSize = false;
            label.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            label.TextAlign = ContentAlignment.MiddleCenter;
            return label;
        }

        #region Properties

        /// <summary>The measured gamut, shown beside the target.</summary>
        [Browsable(false)]
        public TargetGamutInfo MeasureGamutInfo
        {
            get { return _measureInfo; }
            // Null becomes an all-default info, so Values and Triangle never see null.
            set { _measureInfo = value ?? new TargetGamutInfo(); FillBoxes(); }
        }

        /// <summary>The target gamut; edits in the boxes and on the chart are written into this object.</summary>
        [Browsable(false)]
        public TargetGamutInfo TargetGamutInfo
        {
            get { return _targetInfo; }
            // The object is kept, not copied: edits in the boxes and on the chart change the
            // caller's instance.
            set { _targetInfo = value ?? new TargetGamutInfo(); FillBoxes(); }
        }

        /// <summary>Whether the target chromaticities may be edited (false: luminance only).</summary>
        public bool IsSetChrama
        {
            get { return _isSetChroma; }
            set { _isSetChroma = value; FillBoxes(); }
        }

        /// <summary>Whether the white target is set through its colour temperature.</summary>
        public bool IsEnableTemprature
        {
            get { return _isEnableTemperature; }
            set { _isEnableTemperature = value; _temperature.Enabled = value; FillBoxes(); }
        }

        /// <summary>The colour temperature (K) of the white target.</summary>
        public double TemperatureValue
        {
            get { return _temperatureValue; }
            set { _temperatureValue = value; FillBoxes(); }
        }

        /// <summary>Whether the chart is shown.</summary>
        public bool IsAdjustToolDisplay
        {
            get { return _chart.Visible; }
            set { _chart.Visible = value; }
        }

        /// <summary>Measured points drawn on the chart (x at XIndex and y at YIndex of each array).</summary>
        [Browsable(false)]
        public List<float[]> ListLxy
        {
            get { return _chart.ListLxy; }
            set { _chart.ListLxy = value; }
        }

        public int XIndex
        {
            get { return _chart.XIndex; }
            set { _chart.XIndex = value; }
        }

        public int YIndex
        {
            get { return _chart.YIndex; }
            set { _chart.YIndex = value; }
        }

        #endregion

        /// <summary>Colours the target luminance box of one colour.</summary>
        public void SetLumBackColor(LEDColorType color, Color backColor)
        {
            // Colours other than red, green, blue and white are ignored.
            int row = RowOf(color);
            if (row >= 0) _target[row, 2].BackColor = backColor;
        }

        /// <summary>Colours the target x and y boxes of one colour.</summary>
        public void setCxCyBackColor(LEDColorType color, Color backColor)
        {
            int row = RowOf(color);
            if (row < 0) return;
            _target[row, 0].BackColor = backColor;
            _target[row, 1].BackColor = backColor;
        }

        /// <summary>Loads this control's texts from a language resource file.</summary>
        public void ReloadLanguage(string fileName)
        {
            Nova.Resource.Language.MultiLanguageUtils.UpdateLanguage(fileName, this);
        }

        /// <summary>Reads the boxes into TargetGamutInfo and returns it.</summary>
        public TargetGamutInfo GetTargetInfo()
        {
            // The boxes are read first, so a value typed but not yet validated is included.
            ReadBoxes();
            return _targetInfo;
        }

        /// <summary>
        /// Gives the row in _measure and _target, or -1 for any other colour; callers must check
        /// for -1.
        /// </summary>
        private static int RowOf(LEDColorType color)
        {
            switch (color)
            {
                case LEDColorType.Red: return 0;
                case LEDColorType.Green: return 1;
                case LEDColorType.Blue: return 2;
                case LEDColorType.White: return 3;
                default: return -1;
            }
        }

        /// <summary>
        /// Any row past 2 is read as white.
        /// </summary>
        private static float[] Values(TargetGamutInfo info, int row)
        {
            switch (row)
            {
                case 0: return new float[] { info.RCx, info.RCy, info.RLum };
                case 1: return new float[] { info.GCx, info.GCy, info.GLum };
                case 2: return new float[] { info.BCx, info.BCy, info.BLum };
                default: return new float[] { info.WCx, info.WCy, info.WLum };
            }
        }

        private static void SetValues(TargetGamutInfo info, int row, float x, float y, float lum)
        {
            switch (row)
            {
                case 0: info.RCx = x; info.RCy = y; info.RLum = lum; break;
                case 1: info.GCx = x; info.GCy = y; info.GLum = lum; break;
                case 2: info.BCx = x; info.BCy = y; info.BLum = lum; break;
                default: info.WCx = x; info.WCy = y; info.WLum = lum; break;
            }
        }

        /// <summary>Shows the measured and target values, and redraws the chart.</summary>
        protected void FillBoxes()
        {
            // Any edit handler that runs while the texts are set returns at once. The finally
            // clears the flag even if filling throws.
            IsFilling = true;
            try
            {
                for (int r = 0; r < 4; r++)
                {
                    float[] m = Values(_measureInfo, r), t = Values(_targetInfo, r);
                    for (int c = 0; c < 3; c++)
                    {
                        // ToString and the TryParse in ReadBoxes both use the current culture, so
                        // the shown text parses back under a comma-decimal culture too.
                        string format = c == 2 ? "0.000" : "0.0000";
                        _measure[r, c].Text = m[c].ToString(format);
                        _target[r, c].Text = t[c].ToString(format);
                        // Luminance is always editable. x and y are read-only when chroma editing
                        // is off, and for white also while the temperature drives it.
                        _target[r, c].ReadOnly = c < 2 && (!_isSetChroma || (r == 3 && _isEnableTemperature));
                    }
                }
                _temperature.Text = _temperatureValue.ToString("0", CultureInfo.CurrentCulture);
                UpdateChart();
            }
            finally
            {
                IsFilling = false;
            }
        }

        /// <summary>Writes the boxes into TargetGamutInfo; a box that holds no number keeps its value.</summary>
        protected void ReadBoxes()
        {
            for (int r = 0; r < 4; r++)
            {
                // Starting from the stored values lets a box that does not parse, such as an empty
                // one, keep its old value.
                float[] t = Values(_targetInfo, r);
                for (int c = 0; c < 3; c++)
                {
                    float v;
                    if (float.TryParse(_target[r, c].Text, NumberStyles.Float, CultureInfo.CurrentCulture, out v)) t[c] = v;
                }
                SetValues(_targetInfo, r, t[0], t[1], t[2]);
            }
        }

        private void OnTargetEdited()
        {
            if (IsFilling) return;
            // Reading comes before the chart is redrawn and before OnTargetChanged, so both see
            // the new values.
            ReadBoxes();
            UpdateChart();
            OnTargetChanged();
        }

        private void OnTemperatureEdited()
        {
            double k;
            // A non-number, zero or negative temperature is ignored; the typed text stays but
            // nothing is stored.
            if (IsFilling || !double.TryParse(_temperature.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out k) || k <= 0) return;
            // Stored even when the temperature does not drive white; in that case nothing else
            // changes.
            _temperatureValue = k;
            if (_isEnableTemperature)
            {
                PointF white = Nova.Control.ColorGamut.ColorGamut.BlackBody(k);
                // Rounded to the four decimals the x and y boxes show, so reading the boxes back
                // gives the same value (0.31271 becomes 0.3127).
                _targetInfo.WCx = (float)Math.Round(white.X, 4);
                _targetInfo.WCy = (float)Math.Round(white.Y, 4);
                FillBoxes();
                OnTargetChanged();
            }
        }

        private void Chart_AddCxCyPointEvent(object sender, Nova.Control.ColorGamut.AddCxCyPointEventArgs args)
        {
            int row = RowOf(args.LedColor);
            // Chart drags are ignored while chroma editing is off.
            if (row < 0 || !_isSetChroma) return;
            float[] t = Values(_targetInfo, row);
            // Only x and y move; the luminance of that colour is kept.
            SetValues(_targetInfo, row, (float)args.LedCx, (float)args.LedCy, t[2]);
            FillBoxes();
            OnTargetChanged();
        }

        /// <summary>Called after the user changed the target.</summary>
        protected virtual void OnTargetChanged()
        {
        }

        private void UpdateChart()
        {
            List<Nova.Correct.ComputeCommon.ColorTriangleObject> list = new List<Nova.Correct.ComputeCommon.ColorTriangleObject>();
            // The measured triangle is drawn first, wide and white; the target goes over it, thin
            // and black.
            list.Add(Triangle(_measureInfo, Color.White, 2));
            list.Add(Triangle(_targetInfo, Color.Black, 1));
            _chart.ChromaList = list;
            // Vertex dragging follows IsSetChrama, as the read-only state of the boxes does.
            _chart.DragType = _isSetChroma ? Nova.Control.ColorGamut.ColorGamut.ControlDragType.All : Nova.Control.ColorGamut.ColorGamut.ControlDragType.none;
            _chart.RefreshArea();
        }

        private static Nova.Correct.ComputeCommon.ColorTriangleObject Triangle(TargetGamutInfo info, Color color, int width)
        {
            return new Nova.Correct.ComputeCommon.ColorTriangleObject(new Nova.Correct.ComputeCommon.TrianglePoint(
                new PointF(info.RCx, info.RCy), new PointF(info.GCx, info.GCy), new PointF(info.BCx, info.BCy)), color, width);
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            // The columns narrow to fit a control smaller than the table (part 002's is 328 wide).
            int width = Math.Max(30, Math.Min(ColumnWidth, (ClientSize.Width - 36) / 6));
            // Column 0 keeps its 24 pixels. Widths stay between 30 and 62: a 328-wide control
            // gives (328 - 36) / 6 = 48, and a 760-wide one is capped at 62.
            for (int c = 1; c < 7; c++) _table.ColumnStyles[c].Width = width;
            // The base layout runs first so the table has its new size before the temperature box
            // and chart are placed from its edges.
            base.OnLayout(e);
            _temperatureLabel.Location = new Point(_table.Left + 4, _table.Bottom + 10);
            _temperature.Location = new Point(_temperatureLabel.Right + 4, _table.Bottom + 6);
            int left = _table.Right + 6;
            // The chart is a square that fits both the remaining width and the height. Below 60
            // pixels it collapses to zero size.
            int side = Math.Max(0, Math.Min(ClientSize.Width - left - 3, ClientSize.Height - 6));
            _chart.SetBounds(left, 3, side < 60 ? 0 : side, side < 60 ? 0 : side);
        }
    }
}
