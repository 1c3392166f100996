/*
 * Wraps a chromaticity-diagram view so that callers can supply LED primaries as text, and forwards
 * the view's target-change event under this control's own event. Setting RGBList or TargetRgb
 * parses each record's red, green and blue x/y strings into a triangle (white for each list entry,
 * black for the target), hands the triangles to the view and refreshes it. A crosshair readout
 * turns mouse pixels into chromaticity using the origin CP and the scale Measure_Scale. Both are
 * derived from the control's size in the Load handler, so conversions made before Load use CP
 * (0,0) and scale 540.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Nova.Correct.Log;
using Nova.Correct.ComputeCommon;

namespace Nova.ColourGamut
{
    public partial class ColorGamutControl : UserControl
    {
        /// <summary>
        /// Last pointer position inside the plot area, in client pixels; the paint handler draws
        /// the crosshair and its label from it.
        /// </summary>
        Point _currentMovePoint = new Point();
        PointF[] _measChroma = new PointF[3];
        /// <summary>
        /// 是否显示十字光标
        /// </summary>
        bool _bShowCrossCursor = false;

        public ColorGamutControl()
        {
            InitializeComponent();
            // Subscribing must follow InitializeComponent, because colorGamut_view is only created
            // there.
            colorGamut_view.TargetInfoChangedEvent += new Control.ColorGamut.ColorGamut.TargetInfoChangedEventHandler(colorGamut_view_TargetInfoChangedEvent);
        }

        void colorGamut_view_TargetInfoChangedEvent(object sender, Control.ColorGamut.TargetInfoChangedEventArgs targetInfo)
        {
            // Re-raises the inner view's event with the view, not this control, as sender, and
            // does nothing when no one has subscribed.
            if (this.TargetInfoChangedEvent != null)
                this.TargetInfoChangedEvent(sender, targetInfo);
        }

        #region Properties
        /// <summary>
        /// Set-only; the caller's list object itself is stored, and every assignment redraws at
        /// once.
        /// </summary>
        public List<LEDRgb> RGBList
        {
            set
            {
                list = value;
                UpdateColorBmpToPicBox();
            }
        }
        public LEDRgb TargetRgb
        {
            get { return targetRgb; }
            // Assigning null removes the black target triangle on the next redraw, as long as the
            // list still yields at least one triangle.
            set
            {
                targetRgb = value;
                UpdateColorBmpToPicBox();
            }
        }
        #endregion

        #region Methods

        public void ShowImage()
        {
            // Turns off white-point dragging before asking the view to redraw its default view.
            colorGamut_view.IsMoveWhite = false;
            colorGamut_view.RefreshDefaultView();
        }

        public void UpdateColorBmpToPicBox()
        {
            try
            {
                List<ColorTriangleObject> lstColorTriangleObject = new List<ColorTriangleObject>();
                ColorTriangleObject colorTriangleObj;
                // Each record becomes one white triangle. float.Parse follows the current culture,
                // so a string such as "0,68" versus "0.68" can throw; the catch below then logs it
                // and nothing is drawn.
                for (int i = 0; i < list.Count; i++)
                {
                    TrianglePoint trianglePont = new TrianglePoint(new PointF(float.Parse(list[i].RX), float.Parse(list[i].RY)),
                                                                   new PointF(float.Parse(list[i].GX), float.Parse(list[i].GY)),
                                                                   new PointF(float.Parse(list[i].BX), float.Parse(list[i].BY)));

                    colorTriangleObj = new ColorTriangleObject(trianglePont, Color.White, 1);
                    lstColorTriangleObject.Add(colorTriangleObj);
                }

                if (targetRgb != null)
                {
                    TrianglePoint trianglePont = new TrianglePoint(new PointF(float.Parse(targetRgb.RX), float.Parse(targetRgb.RY)),
                                                                   new PointF(float.Parse(targetRgb.GX), float.Parse(targetRgb.GY)),
                                                                   new PointF(float.Parse(targetRgb.BX), float.Parse(targetRgb.BY)));
                    colorTriangleObj = new ColorTriangleObject(trianglePont, Color.Black, 1);
                    lstColorTriangleObject.Add(colorTriangleObj);
                }
                // With an empty list and no target, ChromaList is left as it was, so the earlier
                // triangles stay on screen.
                if(lstColorTriangleObject.Count>0)
                {
                    colorGamut_view.ChromaList = lstColorTriangleObject;
                }
                colorGamut_view.IsMoveWhite = false;
                colorGamut_view.RefreshArea();
            }
            catch (System.Exception ex)
            {
                ErrMessageWrite.OutputErrorString(System.AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>" + ex.StackTrace);
                ErrMessageWrite.OutputErrorString(System.AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>UpdateColorBmpToPicBox-----绘制出错！" + ex.ToString());
            }
        }

        /// <summary>
        /// 获取Target
        /// </summary>
        private void GetPublicTarget()
        {
            // Starting values bound the search. Minima start at 10 and maxima at 0, so an empty
            // list yields RX 10, RY 0, GX (10+0)/2 = 5, GY 10, BX 0 and BY 0.
            double targetR_X = 10, targetR_Y = 0, targetG_X1 = 10, targetG_X2 = 0, targetG_Y = 10, targetB_X = 0, targetB_Y = 0;

            for (int i = 0; i < list.Count; i++)
            {
                if (double.Parse(list[i].RX) < targetR_X)
                    targetR_X = double.Parse(list[i].RX);
                if (double.Parse(list[i].RY) > targetR_Y)
                    targetR_Y = double.Parse(list[i].RY);

                if (double.Parse(list[i].GY) < targetG_Y)
                    targetG_Y = double.Parse(list[i].GY);
                if (double.Parse(list[i].GX) < targetG_X1)
                    targetG_X1 = double.Parse(list[i].GX);
                if (double.Parse(list[i].GX) > targetG_X2)
                    targetG_X2 = double.Parse(list[i].GX);

                if (double.Parse(list[i].BX) > targetB_X)
                    targetB_X = double.Parse(list[i].BX);
                if (double.Parse(list[i].BY) > targetB_Y)
                    targetB_Y = double.Parse(list[i].BY);
            }
            // The result is written to the field, not the TargetRgb property, so no redraw is
            // triggered. GX is the midpoint of the smallest and largest green x; for example, 0.20
            // and 0.30 give 0.25.
            targetRgb = new LEDRgb();
            targetRgb.RX = targetR_X.ToString();
            targetRgb.RY = targetR_Y.ToString();
            targetRgb.GX = ((targetG_X1 + targetG_X2) / 2).ToString();
            targetRgb.GY = targetG_Y.ToString();
            targetRgb.BX = targetB_X.ToString();
            targetRgb.BY = targetB_Y.ToString();
        }

        #endregion

        #region MyRegion

        private void pictureBox_MouseMove(object sender, MouseEventArgs e)
        {
            // Skips work when the pointer has not moved, which avoids repainting on repeated
            // events at the same pixel.
            if (e.X != _currentMovePoint.X
             || e.Y != _currentMovePoint.Y)
            {
                if (LimitInRectangle(e.Location))
                {
                    _bShowCrossCursor = true;
                    _currentMovePoint = e.Location;
                    //绘制十字光标
                    this.Cursor = Cursors.Cross;

                    //强制重绘，不重绘可能导致画面残留
                    this.Invalidate(true);
                }
                else
                {
                    _bShowCrossCursor = false;
                    this.Cursor = Cursors.Default;
                }
            }
        }

        System.Drawing.PointF CP;
        /// <summary>
        /// 屏幕区域
        /// </summary>
        bool LimitInRectangle(PointF pointIn)
        {
            // The right edge scales with width, e.g. 527 × 460 / 512 ≈ 473.5 px. The left edge is
            // the axis origin, and the vertical limits of 48 to 487 px stay fixed whatever the
            // height.
            float BoundRightxLimit = this.Width * 460f / 512f;

            float BoundLeftxLimit = CP.X;

            bool bReturn = false;
            if (pointIn.X >= BoundLeftxLimit
                && pointIn.X <= BoundRightxLimit
                && pointIn.Y >= 48f
                && pointIn.Y <= 487f)
            {
                bReturn = true;
            }
            else
            {
                bReturn = false;
            }
            return bReturn;
        }

        /// <summary>
        /// 将当前坐标值转换成色度值
        /// </summary>
        System.Drawing.PointF CurCoordinateToChroma(PointF pointIn)
        {
            try
            {
                PointF p = new PointF();

                // Pixels from the origin divided by pixels per unit; the Y term is flipped because
                // screen Y grows downward. For example, with CP (27.8, 483) and scale 555, the
                // point (300, 200) gives x ≈ 0.490 and y ≈ 0.510.
                p.X = (pointIn.X - CP.X) / Measure_Scale;
                p.Y = (CP.Y - pointIn.Y) / Measure_Scale;


                return p;
            }
            catch (System.Exception ex)
            {
                ErrMessageWrite.OutputErrorString(System.AppDomain.CurrentDomain.FriendlyName.ToString() + ":>>>>>>" +
                        "UserControl_ChromaImg:CurCoordinateToChroma----ERROR!!!" + ex.ToString());

                return (new PointF(0, 0));
            }
        }

        private void pictureBox_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            double currentChromaX = 0.0f, currentChromaY = 0.0f;
            if (_bShowCrossCursor)
            {
                //draw horizontal line
                e.Graphics.DrawLine(Pens.White, 0, _currentMovePoint.Y,
                                                this.Width, _currentMovePoint.Y);
                //draw vertical line
                e.Graphics.DrawLine(Pens.White, _currentMovePoint.X, 0,
                                                _currentMovePoint.X, this.Height);


                PointF p = CurCoordinateToChroma(_currentMovePoint);

                currentChromaX = Math.Round(p.X, 3);
                currentChromaY = Math.Round(CurCoordinateToChroma(_currentMovePoint).Y, 3);

                // Picks where the label goes so it stays near the pointer. If the sum is 0.9 or
                // more, as with (0.49, 0.51), the label goes left and below. If x − 2y is 0.1 or
                // more, as with (0.6, 0.2), it goes left and above. If the sum is 0.3 or less, as
                // with (0.1, 0.1), it goes right and above. Otherwise it goes right and below.
                if ((currentChromaX + currentChromaY) >= 0.9)//右上角
                {
                    e.Graphics.DrawString("X:" + currentChromaX.ToString() + ",Y:" + currentChromaY.ToString()
                    , new Font("宋体", 10), new SolidBrush(Color.White),
                    _currentMovePoint.X - 100, _currentMovePoint.Y + 10);
                }
                else if ((currentChromaX - 2 * currentChromaY) >= 0.1)//左上角
                {
                    e.Graphics.DrawString("X:" + currentChromaX.ToString() + ",Y:" + currentChromaY.ToString()
                    , new Font("宋体", 10), new SolidBrush(Color.White),
                    _currentMovePoint.X - 110, _currentMovePoint.Y - 15);
                }
                else if ((currentChromaX + currentChromaY) <= 0.3)//左下角
                {

                    e.Graphics.DrawString("X:" + currentChromaX.ToString() + ",Y:" + currentChromaY.ToString()
                      , new Font("宋体", 10), new SolidBrush(Color.White),
                     _currentMovePoint.X + 10, _currentMovePoint.Y - 15);
                }
                else
                {
                    e.Graphics.DrawString("X:" + currentChromaX.ToString() + ",Y:" + currentChromaY.ToString()
                  , new Font("宋体", 10), new SolidBrush(Color.White),
                  _currentMovePoint.X + 10, _currentMovePoint.Y + 10);
                }

            }
        }


        #endregion

        private void ColorGamutControl_Load(object sender, EventArgs e)
        {
            // Scales the origin, given for a 512×512 layout, to the current size. With the
            // designer's 527×512, CP becomes about (27.8, 483).
            CP = new PointF(27f * (this.Width / 512f), 483f * (this.Height / 512f));
            // Integer arithmetic truncates: 540 × 527 / 512 = 555.8, which becomes 555 pixels per
            // chromaticity unit.
            this.Measure_Scale = 540 * this.Width / 512;
        }
    }
}
