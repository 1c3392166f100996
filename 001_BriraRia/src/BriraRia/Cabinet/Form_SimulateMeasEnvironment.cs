/*
 * Lets the user place a locating circle, given as a centre and radius in cabinet pixels, on a
 * cabinet of _cabPixCols by _cabPixRows pixels. Every change to a spin box redraws a zoomed
 * preview of the pixel grid and sends a matching white disc bitmap to the LCT device through
 * SetCabinetRGBDisplay. The settings group is disabled while a bitmap is sent. It is re-enabled
 * when the device raises its bitmap-set or disconnected event, or when a send fails. Only the OK
 * button copies the spin box values into Center and Radius.
 */
using Nova.Correct.Cabinet;
using Nova.Runtime.Serialization;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Nova.Correct.Log;
using BriraRia.Correct.LCTScannerCommunicate;
using Nova.Resource.Language;
using Nova.Correct.Cabinet.EdgeManager;
using System.Drawing.Drawing2D;

namespace BriraRia.Cabinet
{
    public partial class Form_SimulateMeasEnvironment : Form
    {
        /// <summary>
        /// Preview pixels per cabinet pixel. Each cabinet pixel is drawn as an Interval-wide dot on
        /// a Step grid, leaving a 3-pixel gap between dots.
        /// </summary>
        private const int Step = 8;
        private const int Interval = 5;

        /// <summary>
        /// These defaults match the designer's spin box values and are kept when the parameterless
        /// constructor is used.
        /// </summary>
        private int _cabPixCols = 64;
        private int _cabPixRows = 64;
        private Point _center = new Point(32, 32);
        private int _radius = 10;
        /// <summary>
        /// Offsets added to the circle's bounding box before it is sent to the device. They stay 0
        /// with the parameterless constructor.
        /// </summary>
        private int _beginCols;
        private int _beginRows;
        private bool _isSetValue = false;


        /// <summary>
        /// Returns the constructor's value until OK is clicked. It is in cabinet pixels, not
        /// preview pixels.
        /// </summary>
        public Point Center
        {
            get { return _center; }
        }
        public int Radius
        {
            get { return _radius; }
        }

        public Form_SimulateMeasEnvironment()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Only stores the arguments. The spin boxes and their ranges are filled from these fields
        /// in the Load handler.
        /// </summary>
        public Form_SimulateMeasEnvironment(int CabPixCols, int CabPixRows, Point LocationCircleCenter, int LocationCircleRadius, int beginCols, int beginRows)
        {
            InitializeComponent();
            this._beginCols = beginCols;
            this._beginRows = beginRows;
            _cabPixCols = CabPixCols;
            _cabPixRows = CabPixRows;
            _center = LocationCircleCenter;
            _radius = LocationCircleRadius;
        }

        /// <summary>
        /// Renders a white filled disc, 2×radius on a side, saves it as Ellipse.bmp in the startup
        /// folder, and sends it with its bounding box in cabinet coordinates. It returns false and
        /// re-enables the group if the device returns non-zero or an exception occurs. On success
        /// the group stays disabled until LCTCorrection_NotifyCustomBmpSettedEvent or
        /// LCTCorrection_DisconnectedLCT runs.
        /// </summary>
        private bool SetCabinetRGBDisplay(long Intensity, long ColorIndex, bool EnableCorrection)
        {
            try
            {
                this.groupBox_colorimeterParas.Enabled = false;
                #region  通过调用LCT.DLL生成圆   第一種方式
                // The radius minimum is 1, so the bitmap is at least 2×2.
                int bmpLen = (int)this.numericUpDown_radius.Value * 2;

                using (Bitmap bitMap = new Bitmap(bmpLen, bmpLen))
                {
                    Graphics g = Graphics.FromImage(bitMap);
                    Pen pen = new Pen(Color.White);

                    g.Clear(Color.Black);

                    g.DrawEllipse(pen, 0, 0, (int)this.numericUpDown_radius.Value * 2, (int)this.numericUpDown_radius.Value * 2);
                    g.FillEllipse(Brushes.White, 0, 0, (int)this.numericUpDown_radius.Value * 2, (int)this.numericUpDown_radius.Value * 2);
                    string sFile = System.IO.Path.Combine(Application.StartupPath, "Ellipse.bmp");
                    bitMap.Save(sFile);
                    // Example: centre (32,32), radius 10 and begin offsets (0,0) give the box
                    // (22,22)–(42,42).
                    long nRet = Form_Main.LCTCorrection.LCT3_SetDisplayCustomBitmap(
                           (long)(numericUpDown_centerX.Value - this.numericUpDown_radius.Value + this._beginCols),
                           (long)(numericUpDown_centerY.Value - this.numericUpDown_radius.Value + this._beginRows),
                           (long)(numericUpDown_centerX.Value + numericUpDown_radius.Value + this._beginCols),
                           (long)(numericUpDown_centerY.Value + numericUpDown_radius.Value + this._beginRows),
                           2,
                           sFile);
                    if (0 != nRet)
                    {
                        Form_Main.ErrLCTManager(nRet, this);
                        this.groupBox_colorimeterParas.Enabled = true;
                        return false;
                    }
                    // Correction is switched only after the bitmap was accepted. DrawCabPixs
                    // always passes false here.
                    nRet = Form_Main.LCTCorrection.LCT3_EnableCorrection(EnableCorrection);
                    if (0 != nRet)
                    {
                        this.groupBox_colorimeterParas.Enabled = true;
                        Form_Main.ErrLCTManager(nRet, this);
                        return false;
                    }
                }
                #endregion

            }
            catch (Exception ex)
            {
                ErrMessageWrite.OutputErrorString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:Tab_Correct--SetCabinetRGBDisplay---ERROR！！" + ex.ToString());
                this.groupBox_colorimeterParas.Enabled = true;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Expects preview coordinates, already multiplied by Step. The preview is left unchanged
        /// when either dimension is zero or the device call fails.
        /// </summary>
        private void DrawCabPixs(Point CircleCenter, int CircleRadius)
        {
            if (_cabPixCols == 0 || _cabPixRows == 0)
            {
                return;
            }

            if (!SetCabinetRGBDisplay(30, 4, false)) return;//设置色度箱体显示模式，打开亮度自动调谐矫正模块。

            // A 64×64 cabinet gives a 512×512 image, which the PictureBox zooms to fit.
            Bitmap bitMap = new Bitmap(Step * _cabPixCols, Step * _cabPixRows);
            Graphics g = Graphics.FromImage(bitMap);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            Pen pen = new Pen(Color.Red, 2);

            g.Clear(Color.Black);
            // The outline and grey fill are drawn before the dots, so the pixel grid stays visible
            // inside the circle.
            g.DrawEllipse(pen, CircleCenter.X - CircleRadius, CircleCenter.Y - CircleRadius, CircleRadius * 2, CircleRadius * 2);
            g.FillEllipse(new SolidBrush(Color.DarkGray), CircleCenter.X - CircleRadius, CircleCenter.Y - CircleRadius, CircleRadius * 2, CircleRadius * 2);
            SolidBrush solidbrush = new SolidBrush(Color.Lime);
            for (int i = 0; i < _cabPixRows; i++)
            {
                for (int j = 0; j < _cabPixCols; j++)
                {
                    g.FillEllipse(solidbrush, j * Step, i * Step, Interval, Interval);
                }
            }

            // The crosshair reaches 2×Step = 16 preview pixels to each side of the centre.
            g.DrawLine(pen, CircleCenter.X - Step * 2, CircleCenter.Y, CircleCenter.X + Step * 2, CircleCenter.Y);
            g.DrawLine(pen, CircleCenter.X, CircleCenter.Y - Step * 2, CircleCenter.X, CircleCenter.Y + Step * 2);

            this.pictureBox_simulateBmp.Image = bitMap;
        }

        /// <summary>
        /// Scales cabinet values to the preview. Example: centre (32,32) and radius 10 become
        /// (256,256) and 80.
        /// </summary>
        private void numericUpDown_radius_ValueChanged(object sender, EventArgs e)
        {
            DrawCabPixs(
                      new Point((int)numericUpDown_centerX.Value * Step, (int)numericUpDown_centerY.Value * Step),
                      (int)numericUpDown_radius.Value * Step);
        }

        /// <summary>
        /// Values are assigned while the designer's maximum of 1000 still applies, and only then
        /// narrowed to the cabinet size. Each assignment that changes a value raises ValueChanged,
        /// which can redraw and call the device before the event handlers below are attached.
        /// </summary>
        private void Form_SimulateMeasEnvironment_Load(object sender, EventArgs e)
        {
            this.textBox_cabPixCols.Text = _cabPixCols.ToString();
            this.textBox_cabPixRows.Text = _cabPixRows.ToString();

            this.numericUpDown_centerX.Value = _center.X;
            this.numericUpDown_centerY.Value = _center.Y;
            this.numericUpDown_radius.Value = _radius;




            this.numericUpDown_centerX.Minimum = new decimal(1);
            this.numericUpDown_centerX.Maximum = _cabPixCols;

            this.numericUpDown_centerY.Minimum = new decimal(1);
            this.numericUpDown_centerY.Maximum = _cabPixRows;


            this.numericUpDown_radius.Minimum = new decimal(1);
            // The radius is capped by half the column count only, for example 64 / 2 = 32. Rows
            // are not considered here.
            this.numericUpDown_radius.Maximum = _cabPixCols / 2;

            // Removing each handler before adding it keeps a single subscription if Load runs
            // again on the same instance.
            Form_Main.LCTCorrection.NotifyCustomBmpSettedEvent -= new LCT3Lib.NotifyCustomBmpSettedEventHandler(LCTCorrection_NotifyCustomBmpSettedEvent);
            Form_Main.LCTCorrection.NotifyCustomBmpSettedEvent += new LCT3Lib.NotifyCustomBmpSettedEventHandler(LCTCorrection_NotifyCustomBmpSettedEvent);
            Form_Main.LCTCorrection.DisconnectedLCT -= new EventHandler(LCTCorrection_DisconnectedLCT);
            Form_Main.LCTCorrection.DisconnectedLCT += new EventHandler(LCTCorrection_DisconnectedLCT);

            DrawCabPixs(
                     new Point((int)numericUpDown_centerX.Value * Step, (int)numericUpDown_centerY.Value * Step),
                     (int)numericUpDown_radius.Value * Step);
            // The language resources are applied after the first drawing.
            MultiLanguageUtils.UpdateLanguage(Form_Main.LangResFile, this);
        }

        private void LCTCorrection_DisconnectedLCT(object sender, EventArgs e)
        {
            this.groupBox_colorimeterParas.Enabled = true;
        }

        /// <summary>
        /// The event can arrive off the UI thread, so the call is marshalled with Invoke before the
        /// control is touched.
        /// </summary>
        private void LCTCorrection_NotifyCustomBmpSettedEvent(object sender, LCT3Lib.NotifyCustomBmpSettedEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new LCT3Lib.NotifyCustomBmpSettedEventHandler(LCTCorrection_NotifyCustomBmpSettedEvent),
                    new object[] { sender, e });
                return;
            }

            this.groupBox_colorimeterParas.Enabled = true;
        }

        private void numericUpDown_centerX_ValueChanged(object sender, EventArgs e)
        {
            DrawCabPixs(
                 new Point((int)numericUpDown_centerX.Value * Step, (int)numericUpDown_centerY.Value * Step),
                 (int)numericUpDown_radius.Value * Step);
        }

        private void numericUpDown_centerY_ValueChanged(object sender, EventArgs e)
        {
            DrawCabPixs(
                      new Point((int)numericUpDown_centerX.Value * Step, (int)numericUpDown_centerY.Value * Step),
                      (int)numericUpDown_radius.Value * Step);
        }
        /// <summary>
        /// Stores the unscaled cabinet-pixel values that the caller reads through Center and
        /// Radius.
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            _center = new Point((int)numericUpDown_centerX.Value, (int)numericUpDown_centerY.Value);
            _radius = (int)numericUpDown_radius.Value;
            this.DialogResult = DialogResult.OK;
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Closing from the title bar therefore reports Cancel to the caller.
        /// </summary>
        private void Form_SimulateMeasEnvironment_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                this.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Cancelling keeps focus in the spin box while the circle would cross the left edge or
        /// pass PixelColCount of Form_Main.CurrentZone. For example, centre 5 with radius 10 gives
        /// −5 and is rejected.
        /// </summary>
        private void numericUpDown_centerX_Validating(object sender, CancelEventArgs e)
        {
            if ((this.numericUpDown_centerX.Value - this.numericUpDown_radius.Value) < 0)
            {
                e.Cancel = true;
            }
            if ((this.numericUpDown_centerX.Value + this.numericUpDown_radius.Value) > Form_Main.CurrentZone.PixelColCount)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Same check as for X, applied vertically against PixelRowCount of the current zone.
        /// </summary>
        private void numericUpDown_centerY_Validating(object sender, CancelEventArgs e)
        {
            if ((this.numericUpDown_centerY.Value - this.numericUpDown_radius.Value) < 0)
            {
                e.Cancel = true;
            }
            if ((this.numericUpDown_centerY.Value + this.numericUpDown_radius.Value) > Form_Main.CurrentZone.PixelRowCount)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// A radius change can push the circle past any edge, so all four bounds are checked
        /// against the current zone.
        /// </summary>
        private void numericUpDown_radius_Validating(object sender, CancelEventArgs e)
        {
            if ((this.numericUpDown_centerX.Value - this.numericUpDown_radius.Value) < 0)
            {
                e.Cancel = true;
            }
            if ((this.numericUpDown_centerX.Value + this.numericUpDown_radius.Value) > Form_Main.CurrentZone.PixelColCount)
            {
                e.Cancel = true;
            }
            if ((this.numericUpDown_centerY.Value - this.numericUpDown_radius.Value) < 0)
            {
                e.Cancel = true;
            }
            if ((this.numericUpDown_centerY.Value + this.numericUpDown_radius.Value) > Form_Main.CurrentZone.PixelRowCount)
            {
                e.Cancel = true;
            }
        }
    }
}
