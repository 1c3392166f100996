using System.Drawing;
using System.Windows.Forms;

namespace Nova.CabinetDatabaseManager
{
    /// <summary>
    /// Shows the simulated screen image at full size in its own window, with scroll bars when it
    /// is larger than the window.
    /// </summary>
    public class LargeImage : Form
    {
        private PictureBox pictureBox_Large;

        public LargeImage()
        {
            pictureBox_Large = new PictureBox();
            pictureBox_Large.Name = "pictureBox_Large";
            pictureBox_Large.Location = new Point(0, 0);
            pictureBox_Large.SizeMode = PictureBoxSizeMode.AutoSize;
            AutoScroll = true;
            BackColor = Color.AliceBlue;
            ClientSize = new Size(800, 600);
            Controls.Add(pictureBox_Large);
            Name = "LargeImage";
            WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// The image shown; the window shares it with its sender rather than copying it.
        /// </summary>
        public Image SimulateImage
        {
            get { return pictureBox_Large.Image; }
            set { pictureBox_Large.Image = value; }
        }
    }
}
