using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Nova.Control
{
    /// <summary>
    /// Shows an image in a host control: the wheel zooms it (CurZoom, kept between MinZoom and
    /// MaxZoom, reported through ZoomChanged) and the left button drags it about. Dispose lets
    /// the host go.
    /// </summary>
    public class netPicview : IDisposable
    {
        public delegate void ZoomChangedEventHandler(float CurZoom);

        public event ZoomChangedEventHandler ZoomChanged;

        private readonly System.Windows.Forms.Control _host;
        private Image _image;
        private float _zoom = 1f;
        private float _minZoom = 0.1f;
        private float _maxZoom = 10f;
        private PointF _offset;
        private Point _dragStart;
        private bool _dragging;

        /// <summary>Attaches to host, showing image (none when null).</summary>
        public netPicview(System.Windows.Forms.Control host, Image image)
        {
            _host = host;
            _image = image;
            // The host holds these handlers, and so this object, until Dispose removes them.
            host.Paint += Host_Paint;
            host.MouseWheel += Host_MouseWheel;
            host.MouseDown += Host_MouseDown;
            host.MouseMove += Host_MouseMove;
            host.MouseUp += Host_MouseUp;
            host.MouseEnter += Host_MouseEnter;
            host.Resize += Host_Resize;
        }

        /// <summary>The image shown; a new one is centred.</summary>
        public Image Image
        {
            get { return _image; }
            set
            {
                _image = value;
                // Centring keeps the current zoom.
                Center();
                _host.Invalidate();
            }
        }

        public float MinZoom
        {
            get { return _minZoom; }
            set { _minZoom = value; }
        }

        public float MaxZoom
        {
            get { return _maxZoom; }
            set { _maxZoom = value; }
        }

        /// <summary>The scale the image is drawn at, kept between MinZoom and MaxZoom; the view stays centred on the same point.</summary>
        public float CurZoom
        {
            get { return _zoom; }
            set { ZoomAt(value, new PointF(_host.ClientSize.Width / 2f, _host.ClientSize.Height / 2f)); }
        }

        private void ZoomAt(float zoom, PointF anchor)
        {
            zoom = Math.Max(_minZoom, Math.Min(_maxZoom, zoom));
            // When clamping leaves the zoom unchanged, as on the wheel at MaxZoom, there is no
            // repaint and no ZoomChanged.
            if (zoom == _zoom) return;
            // The image point under the anchor stays under it.
            _offset = new PointF(anchor.X - (anchor.X - _offset.X) * zoom / _zoom, anchor.Y - (anchor.Y - _offset.Y) * zoom / _zoom);
            _zoom = zoom;
            _host.Invalidate();
            if (ZoomChanged != null) ZoomChanged(_zoom);
        }

        private void Center()
        {
            if (_image == null) return;
            _offset = new PointF((_host.ClientSize.Width - _image.Width * _zoom) / 2f, (_host.ClientSize.Height - _image.Height * _zoom) / 2f);
        }

        private void Host_Paint(object sender, PaintEventArgs e)
        {
            if (_image == null) return;
            // Nearest neighbour keeps pixels sharp when enlarged; bilinear is used only when
            // shrinking.
            e.Graphics.InterpolationMode = _zoom < 1f ? InterpolationMode.HighQualityBilinear : InterpolationMode.NearestNeighbor;
            e.Graphics.DrawImage(_image, new RectangleF(_offset.X, _offset.Y, _image.Width * _zoom, _image.Height * _zoom));
        }

        private void Host_MouseWheel(object sender, MouseEventArgs e)
        {
            if (_image == null || e.Delta == 0) return;
            // Each wheel event changes the zoom by 1.2 whatever its Delta; five steps up from 1
            // give about 2.49.
            ZoomAt(e.Delta > 0 ? _zoom * 1.2f : _zoom / 1.2f, e.Location);
        }

        private void Host_MouseEnter(object sender, EventArgs e)
        {
            // The wheel goes to the focused control.
            _host.Focus();
        }

        private void Host_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || _image == null) return;
            _dragging = true;
            _dragStart = e.Location;
            _host.Cursor = Cursors.Hand;
        }

        private void Host_MouseMove(object sender, MouseEventArgs e)
        {
            if (!_dragging) return;
            // Moves by the step since the last event, and _dragStart follows, so the steps add up
            // to the whole drag.
            _offset = new PointF(_offset.X + e.X - _dragStart.X, _offset.Y + e.Y - _dragStart.Y);
            _dragStart = e.Location;
            _host.Invalidate();
        }

        private void Host_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing any button ends a drag.
            _dragging = false;
            _host.Cursor = Cursors.Default;
        }

        private void Host_Resize(object sender, EventArgs e)
        {
            // A resize recentres the image, dropping any offset from dragging or zooming.
            Center();
            _host.Invalidate();
        }

        public void Dispose()
        {
            _host.Paint -= Host_Paint;
            _host.MouseWheel -= Host_MouseWheel;
            _host.MouseDown -= Host_MouseDown;
            _host.MouseMove -= Host_MouseMove;
            _host.MouseUp -= Host_MouseUp;
            _host.MouseEnter -= Host_MouseEnter;
            _host.Resize -= Host_Resize;
            // After the handlers are removed this repaint leaves the host without the image.
            // Neither the image nor the host is disposed here.
            _host.Invalidate();
        }
    }
}
