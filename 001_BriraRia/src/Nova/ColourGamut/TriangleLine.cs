/*
 * Two plain value structs describe a triangle by its three edge lines, each line held as a
 * Y-axis-parallel flag plus a slope and a constant. The code here only stores these values through
 * constructors and property setters and never computes with them.
 */
namespace Nova.ColourGamut
{
    /// <summary>
    /// 从上往下以坐标系左上角为起始点，顺时针画的三角形
    /// </summary>
    public struct TriangleLine
    {
        private StraightLineProp _leftLine;
        public StraightLineProp LeftLine
        {
            get { return _leftLine; }
            set { _leftLine = value; }
        }

        private StraightLineProp _rightLine;
        public StraightLineProp RightLine
        {
            get { return _rightLine; }
            set { _rightLine = value; }
        }

        private StraightLineProp _belowLine;
        public StraightLineProp BelowLine
        {
            get { return _belowLine; }
            set { _belowLine = value; }
        }

        /// <summary>
        /// Arguments are stored in the order left, right, below. The default struct constructor
        /// leaves all three lines zeroed: not parallel, with slope and constant 0.
        /// </summary>
        public TriangleLine(StraightLineProp Left, StraightLineProp Right, StraightLineProp Below)
        {
            _leftLine = Left;
            _rightLine = Right;
            _belowLine = Below;
        }
    }

    /// <summary>
    /// 直线的属性：是否平行Y轴；k值；b值
    /// </summary>
    public struct StraightLineProp
    {
        #region Member

        private bool _bParallel;
        public bool IsParallelY
        {
            get { return _bParallel; }
            set { _bParallel = value; }
        }

        private double _slope;
        public double Slope
        {
            get { return _slope; }
            set { _slope = value; }
        }

        private double _const;
        public double Const
        {
            get { return _const; }
            set { _const = value; }
        }

        #endregion

        #region Construct

        /// <summary>
        /// K becomes Slope and B becomes Const, the k and b of y = kx + b. Parallel is stored
        /// without any check against them.
        /// </summary>
        public StraightLineProp(bool Parallel, double K, double B)
        {
            _bParallel = Parallel;
            _slope = K;
            _const = B;
        }

        #endregion
    }
}
