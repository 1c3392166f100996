namespace Nova.ColourGamut
{
    /// <summary>
    /// 颜色坐标控件用户控件
    /// </summary>
    partial class ColorGamutControl
    {
        #region Method

        /// <summary>
        /// 释放所使用的资源。
        /// </summary>
        /// <param name="disposing">值为 true 表示托管资源应予释放；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.colorGamut_view = new Nova.Control.ColorGamut.ColorGamut();
            this.SuspendLayout();
            // 
            // colorGamut_view
            // 
            this.colorGamut_view.BackgroundImage = global::BriraRia.Cabinet.Properties.Resources.ChromaticDiagram;
            this.colorGamut_view.CommonColorT = new int[0];
            this.colorGamut_view.DragType = Nova.Control.ColorGamut.ColorGamut.ControlDragType.LimitTriangle;
            this.colorGamut_view.IsDrawBlackBodyLine = true;
            this.colorGamut_view.IsDrawColorTempertureValue = false;
            this.colorGamut_view.IsDrawRectCoordinateSystem = true;
            this.colorGamut_view.IsDrawWavelength = true;
            this.colorGamut_view.IsMoveWhite = true;
            this.colorGamut_view.Location = new System.Drawing.Point(0, 0);
            this.colorGamut_view.MaxMultiple = 1.5F;
            this.colorGamut_view.MixMultiple = 0.5F;
            this.colorGamut_view.MouserHoverColor = System.Drawing.Color.White;
            this.colorGamut_view.MultiplyingPower = 0.1F;
            this.colorGamut_view.Name = "colorGamut_view";
            this.colorGamut_view.SetFunctionKey = Nova.Control.ColorGamut.ColorGamut.FunctionKeyShortcuts.Disable;
            this.colorGamut_view.Size = new System.Drawing.Size(528, 512);
            this.colorGamut_view.TabIndex = 1;
            // 
            // ColorGamutControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.colorGamut_view);
            this.Name = "ColorGamutControl";
            this.Size = new System.Drawing.Size(527, 512);
            this.Load += new System.EventHandler(this.ColorGamutControl_Load);
            this.ResumeLayout(false);

        }

        #endregion


        #endregion

        #region Variable Declare

        private System.Collections.Generic.List<LEDRgb> list = new System.Collections.Generic.List<LEDRgb>();
        private LEDRgb targetRgb;
        private System.Drawing.Point _currentPoint = new System.Drawing.Point(0, 0);

        #endregion

        /// <summary>
        /// 目标值改变后引发的事件，输出所有主机及目标值
        /// </summary>
        public event Nova.Control.ColorGamut.ColorGamut.TargetInfoChangedEventHandler TargetInfoChangedEvent;
        /// <summary>
        /// CIEXYZ右下角x坐标（以27,483为原点）
        /// </summary>
        private System.Drawing.PointF CPT = new System.Drawing.PointF(27, 483);
        private int Measure_Scale = 540;


        #region 组件设计器生成的代码

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// ColorGamut
        /// </summary>
        private Nova.Control.ColorGamut.ColorGamut colorGamut_view;
        #endregion

    }
}
