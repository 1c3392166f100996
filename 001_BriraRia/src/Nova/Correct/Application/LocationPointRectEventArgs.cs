using System;

namespace Nova.Correct.Application
{
    public delegate void LocationPointRectHandler(object sender, LocationPointRectEventArgs e);

    /// <summary>
    /// Asks the screen how the located LED rectangles are to be ordered.
    /// </summary>
    public class LocationPointRectEventArgs : EventArgs
    {
        public CorrectSelfType PointType { get; set; }
    }
}
