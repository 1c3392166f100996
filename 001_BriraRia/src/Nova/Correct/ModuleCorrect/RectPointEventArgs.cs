using System;
using System.Drawing;

namespace Nova.Correct.ModuleCorrect
{
    public delegate void RectPointEventHandler(object sender, RectPointEventArgs e);

    /// <summary>
    /// The corners of the module area in the camera's image (AreaLocate step); a handler may
    /// move them or cancel the run.
    /// </summary>
    public class RectPointEventArgs : EventArgs
    {
        public Point[] RectPoint { get; set; }
        public bool IsCancel { get; set; }
    }
}
