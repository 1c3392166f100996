/*
 * Stores the four corners of a screen area as mutable System.Drawing.Point values. Each corner has
 * its own getter and setter. Either constructor may be used to set the starting values.
 */
using System.Drawing;
namespace BriraRia.Cabinet
{
    public class ScreenPointInfo
    {
        /// <summary>
        /// Like the other corners, this one has an initializer, so it starts at Point (1000,500).
        /// </summary>
        private Point _pointLeftTop = new Point(1000, 500);
        public Point PointLeftTop
        {
            set { _pointLeftTop = value; }
            get { return _pointLeftTop; }
        }

        /// <summary>
        /// The right corners share x 4000, so the default width is 4000 − 1000 = 3000.
        /// </summary>
        private Point _pointRightTop = new Point(4000, 500);
        public Point PointRightTop
        {
            set { _pointRightTop = value; }
            get { return _pointRightTop; }
        }

        /// <summary>
        /// The bottom corners share y 3000, so the default height is 3000 − 500 = 2500.
        /// </summary>
        private Point _pointLeftBottom = new Point(1000, 3000);
        public Point PointLeftBottom
        {
            set { _pointLeftBottom = value; }
            get { return _pointLeftBottom; }
        }

        private Point _pointRightBottom = new Point(4000, 3000);
        public Point PointRightBottom
        {
            set { _pointRightBottom = value; }
            get { return _pointRightBottom; }
        }

        /// <summary>
        /// This constructor keeps the field initializer defaults.
        /// </summary>
        public ScreenPointInfo()
        { 
        }

        /// <summary>
        /// Each Point is a struct, so it is copied into its field. The corners are not checked to
        /// form a rectangle.
        /// </summary>
        public ScreenPointInfo(Point pointLeftTop, Point pointRightTop, Point pointLeftBottom, Point pointRightBottom)
        {
            _pointLeftTop = pointLeftTop;
            _pointRightTop = pointRightTop;
            _pointLeftBottom = pointLeftBottom;
            _pointRightBottom = pointRightBottom;
        }
    }
}
