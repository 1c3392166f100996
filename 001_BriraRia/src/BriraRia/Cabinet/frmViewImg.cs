/*
 * Shows a bitmap scaled to fit the picture box and lets the operator drag the marked corners,
 * which are kept in image pixels rather than screen pixels. ImageScale works out the same
 * fit-and-centre mapping the box uses to draw the image. Painting and hit-testing convert each
 * corner into box coordinates with it, and dragging converts the mouse position back. MouseDown
 * picks a corner, MouseMove moves it and repaints, and MouseUp lets it go. Both the corners passed
 * in and the corners read out are copies of the array.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace BriraRia.Cabinet
{
    /// <summary>
    /// Shows a captured picture with the four corners the analysis located (OriginalPoint, in image
    /// pixels), joined by lines when BIsDrawLine is set. The operator drags a corner to where it
    /// belongs; on OK ScreenPointInfo holds the four corners.
    /// </summary>
    public class frmViewImg : Form
    {
        private PictureBox pictureBox;
        private Button btn_ok;
        private Button btn_cancel;
        private Panel panel_buttons;

        /// <summary>
        /// Corners in image pixels. It is an empty array rather than null, so the paint and
        /// hit-test loops need no null check.
        /// </summary>
        private Point[] _points = new Point[0];
        /// <summary>
        /// Index into _points of the corner being dragged, or -1 while none is held.
        /// </summary>
        private int _dragging = -1;

        public frmViewImg()
        {
            InitializeComponent();
        }

        public Bitmap BitMapImage
        {
            get { return pictureBox.Image as Bitmap; }
            set { pictureBox.Image = value; }
        }

        public Point[] OriginalPoint
        {
            get { return _points; }
            // Stores a copy, so dragging does not change the caller's array.
            set { _points = value == null ? new Point[0] : (Point[])value.Clone(); }
        }

        public bool BIsDrawLine { get; set; }

        /// <summary>
        /// The corners as the operator left them.
        /// </summary>
        public Point[] ScreenPointInfo
        {
            // Returns a copy, so the caller's array cannot be moved by later drags.
            get { return (Point[])_points.Clone(); }
        }

        private void frmViewImg_Load(object sender, EventArgs e)
        {
            Nova.Resource.Language.MultiLanguageUtils.UpdateLanguage(Form_Main.LangResFile, this);
        }

        /// <summary>
        /// Mirrors Zoom sizing: the smaller of the two ratios fits the whole image, and the spare
        /// space is split evenly on both sides. For example, a 1440x1080 image in a 720x504 box
        /// gives scale = min(0.5, 0.4667) = 0.4667, a drawn width of 672, and an offset of (24, 0).
        /// </summary>
        private float ImageScale(out PointF offset)
        {
            offset = PointF.Empty;
            if (pictureBox.Image == null)
            {
                // With no image the mapping is the identity.
                return 1f;
            }
            float scale = Math.Min((float)pictureBox.ClientSize.Width / pictureBox.Image.Width, (float)pictureBox.ClientSize.Height / pictureBox.Image.Height);
            offset = new PointF((pictureBox.ClientSize.Width - pictureBox.Image.Width * scale) / 2, (pictureBox.ClientSize.Height - pictureBox.Image.Height * scale) / 2);
            return scale;
        }

        private PointF ToControl(Point p)
        {
            PointF offset;
            float scale = ImageScale(out offset);
            return new PointF(offset.X + p.X * scale, offset.Y + p.Y * scale);
        }

        private void pictureBox_Paint(object sender, PaintEventArgs e)
        {
            if (_points.Length == 0)
            {
                return;
            }
            PointF[] pts = Array.ConvertAll(_points, ToControl);
            // The polygon needs at least two points and joins the last corner back to the first.
            if (BIsDrawLine && pts.Length > 1)
            {
                e.Graphics.DrawPolygon(Pens.Yellow, pts);
            }
            foreach (PointF p in pts)
            {
                e.Graphics.FillEllipse(Brushes.Red, p.X - 4, p.Y - 4, 8, 8);
            }
        }

        private void pictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            // Cleared first, so a click away from every corner drags nothing.
            _dragging = -1;
            for (int i = 0; i < _points.Length; i++)
            {
                PointF p = ToControl(_points[i]);
                // The hit box is ±8 box pixels around the dot. When corners overlap, the lowest
                // index wins.
                if (Math.Abs(p.X - e.X) <= 8 && Math.Abs(p.Y - e.Y) <= 8)
                {
                    _dragging = i;
                    return;
                }
            }
        }

        private void pictureBox_MouseMove(object sender, MouseEventArgs e)
        {
            if (_dragging < 0 || pictureBox.Image == null)
            {
                return;
            }
            PointF offset;
            float scale = ImageScale(out offset);
            // Inverse of ToControl. With scale 0.4667 and offset 24, e.X = 258 gives (258 - 24) /
            // 0.4667 ≈ 501.4, which rounds to 501.
            int x = (int)Math.Round((e.X - offset.X) / scale);
            int y = (int)Math.Round((e.Y - offset.Y) / scale);
            // Clamped to 0..Width-1 and 0..Height-1, so a corner never leaves the image.
            _points[_dragging] = new Point(Math.Max(0, Math.Min(pictureBox.Image.Width - 1, x)), Math.Max(0, Math.Min(pictureBox.Image.Height - 1, y)));
            pictureBox.Invalidate();
        }

        private void pictureBox_MouseUp(object sender, MouseEventArgs e)
        {
            _dragging = -1;
        }

        /// <summary>
        /// OK and Cancel close a modal ShowDialog through their DialogResult. The picture box uses
        /// Zoom, which ImageScale reproduces.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBox = new PictureBox();
            this.panel_buttons = new Panel();
            this.btn_ok = new Button();
            this.btn_cancel = new Button();
            this.SuspendLayout();
            this.pictureBox.BackColor = Color.Black;
            this.pictureBox.Dock = DockStyle.Fill;
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox.Paint += new PaintEventHandler(this.pictureBox_Paint);
            this.pictureBox.MouseDown += new MouseEventHandler(this.pictureBox_MouseDown);
            this.pictureBox.MouseMove += new MouseEventHandler(this.pictureBox_MouseMove);
            this.pictureBox.MouseUp += new MouseEventHandler(this.pictureBox_MouseUp);
            this.panel_buttons.Dock = DockStyle.Bottom;
            this.panel_buttons.Height = 36;
            this.panel_buttons.Name = "panel_buttons";
            this.btn_ok.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btn_ok.DialogResult = DialogResult.OK;
            this.btn_ok.Location = new Point(552, 6);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new Size(75, 23);
            this.btn_ok.Text = "确定";
            this.btn_cancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btn_cancel.DialogResult = DialogResult.Cancel;
            this.btn_cancel.Location = new Point(633, 6);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new Size(75, 23);
            this.btn_cancel.Text = "取消";
            this.panel_buttons.Controls.Add(this.btn_ok);
            this.panel_buttons.Controls.Add(this.btn_cancel);
            this.AcceptButton = this.btn_ok;
            this.CancelButton = this.btn_cancel;
            this.ClientSize = new Size(720, 540);
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.panel_buttons);
            this.Name = "frmViewImg";
            this.Text = "确认校正区域";
            this.Load += new EventHandler(this.frmViewImg_Load);
            this.ResumeLayout(false);
        }
    }
}
