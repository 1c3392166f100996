using System.ComponentModel;
using System.Windows.Forms;

namespace Nova.Control.Panel
{
    /// <summary>PictureBox painted through a back buffer, so that redrawing a large image does not flicker.</summary>
    public class PictureBox_doubleBuffer : PictureBox
    {
        public PictureBox_doubleBuffer(IContainer container)
        {
            if (container != null) container.Add(this);
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }
    }
}
