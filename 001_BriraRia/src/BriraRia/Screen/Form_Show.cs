using System.Drawing;
using System.Windows.Forms;

namespace BriraRia.Screen
{
    /// <summary>
    /// The magnifier beside Form_GetQSIImage: while the mouse is held on the picture, that form draws
    /// the region around the cursor into pictureBox1.
    /// </summary>
    public class Form_Show : Form
    {
        public PictureBox pictureBox1;

        public Form_Show()
        {
            this.pictureBox1 = new PictureBox();
            this.SuspendLayout();
            this.pictureBox1.Dock = DockStyle.Fill;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.BackColor = Color.Black;
            this.ClientSize = new Size(200, 200);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "Form_Show";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "放大";
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
