/*
 * Draws an area's LED result points as white pixels on a gray bitmap in a scrollable picture box,
 * and lets the user exclude points by dragging a rectangle. The caller sets AreaCoefInfo and
 * LedResultPoint before the form loads, because Load draws the image. The mouse handlers share
 * downPoint and movePoint, and four thin panels show the dragged outline. The context-menu command
 * then removes the enclosed points from the shared list, raises DeleteLedsEvent with them, redraws
 * and hides the outline.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Nova.Control.ColorGamut;
using Nova.Control.Panel;
using Nova.Correct.Log;
using Nova.Resource.Language;
using Nova.Correct;

namespace Nova.CabinetDatabaseManager
{
	public class frm_ViewLED : Form
	{
		public delegate void DeleteLedsEventHandler(object sender, DeleteLedsEventArgs args);

		private AreaCoefInfo _areaCoefInfo;
		/// <summary>
		/// Stores the caller's list reference, so deletions made here also change the caller's
		/// list.
		/// </summary>
		private List<ResultPoint> _ledResultPoint;
		private bool _isEnglish;

		private IContainer components;
		private System.Windows.Forms.Panel panel1;
		private PictureBox_doubleBuffer pictureBox;
		private DoubleBufferPanel pRight;
		private DoubleBufferPanel pLeft;
		private DoubleBufferPanel pBottom;
		private DoubleBufferPanel pTop;
		private ContextMenuStrip contextMenuStrip;
		private ToolStripMenuItem ToolStripMenuItem_DelLed;

		public AreaCoefInfo AreaCoefInfo
		{ 
			get { return _areaCoefInfo; }
			set { _areaCoefInfo = value; }
		}
		public List<ResultPoint> LedResultPoint
		{
			get { return _ledResultPoint; }
			set { _ledResultPoint = value; }
		}

		public bool IsEnglish
		{
			get { return _isEnglish; }
			set { _isEnglish = value; }
		}

		public frm_ViewLED()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Does nothing while AreaCoefInfo is null. Bounds are inclusive, so BegPixCol 10 and
		/// EndPixCol 19 give a width of 10.
		/// </summary>
		public void DrawImage()
		{
			if (_areaCoefInfo != null)
			{
				//图像宽度
				int bitmapWidth = (int)(_areaCoefInfo.EndPixCol - _areaCoefInfo.BegPixCol + 1);
				//图像高度
				int bitmapHeight = (int)(_areaCoefInfo.EndPixRow - _areaCoefInfo.BegPixRow + 1);
				// Three bytes per pixel, packed with no row padding.
				byte[] rgb24Value = new byte[bitmapWidth * bitmapHeight * 3];
				//初始化 图像数组
				int pos = 0;
				for (int row = 0; row < bitmapHeight; row++)
				{
					for (int col = 0; col < bitmapWidth; col++)
					{
						pos = (row * bitmapWidth + col) * 3;
						rgb24Value[pos + 0] = 75;
						rgb24Value[pos + 1] = 75;
						rgb24Value[pos + 2] = 75;

					}
				}

				// Col and Row are offsets from the image's top-left corner, so they must lie
				// within the computed width and height.
				for (int i = 0; i < _ledResultPoint.Count; i++)
				{
					int col = _ledResultPoint[i].Col;
					int row = _ledResultPoint[i].Row;
					pos = (row * bitmapWidth + col) * 3;
					rgb24Value[pos + 0] = 255;
					rgb24Value[pos + 1] = 255;
					rgb24Value[pos + 2] = 255;
				}

				// The bitmap stores 24bpp bytes as B,G,R, but the gray and white values are equal
				// in every channel, so the order does not matter.
				Bitmap bitmap = new Bitmap(bitmapWidth, bitmapHeight);
				BitmapData data = bitmap.LockBits(new Rectangle(0, 0, bitmapWidth, bitmapHeight), ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);
				IntPtr iDataPtr = data.Scan0;
				// 复制 RGBValues 数组到位图
				for (int line = 0; line < bitmapHeight; line++)
				{
					// Copies one row at a time because Stride is padded to a multiple of 4; a
					// width of 10 gives 30 data bytes but a stride of 32.
					Marshal.Copy(rgb24Value, line * bitmapWidth * 3, iDataPtr + line * data.Stride, bitmapWidth * 3);
				}
				bitmap.UnlockBits(data);
				// Sizing the box to the image makes mouse coordinates map one to one to image
				// pixels.
				pictureBox.Size = bitmap.Size;
				pictureBox.Image = bitmap;
				pictureBox.Refresh();
			}

		}

		private void frm_ViewLED_Load(object sender, EventArgs e)
		{
			string Language = FormMain.LanFileName;
			Font = new Font("宋体", 9f);
			// Only direct child controls get the font; nested controls keep theirs.
			foreach (System.Windows.Forms.Control control in Controls)
			{
				control.Font = new Font("宋体", 9f);
			}
			MultiLanguageUtils.UpdateLanguage(Language, this);
			DrawImage();
		}

		private bool MouseIsDown = false;
		private Point downPoint = new Point();
		private Point movePoint = new Point();
		private void pictureBox_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				MouseIsDown = true;
				downPoint = e.Location;
				ErrMessageWrite.OutputTraceString("按下坐标  " + e.X + "," + e.Y);
			}
		}

		private void pictureBox_MouseMove(object sender, MouseEventArgs e)
		{
			if (MouseIsDown)
			{
				movePoint = e.Location;
				DrawRect();
				ErrMessageWrite.OutputTraceString("坐标  " + e.X + "," + e.Y);
			}
		}

		/// <summary>
		/// Ending the drag leaves the outline and both points in place, so the delete command uses
		/// the last rectangle.
		/// </summary>
		private void pictureBox_MouseUp(object sender, MouseEventArgs e)
		{
			MouseIsDown = false;
		}

		private void StopDraw()
		{
			pTop.Visible = false;
			pBottom.Visible = false;
			pLeft.Visible = false;
			pRight.Visible = false;

		}
		/// <summary>
		/// Orders the corners so dragging in any direction gives the same box, then draws it as
		/// four 1-pixel panels, with bottom and right at the far edges.
		/// </summary>
		private void DrawRect()
		{
			int w = Math.Abs(movePoint.X - downPoint.X);
			int h = Math.Abs(movePoint.Y - downPoint.Y);
			int minx = downPoint.X;
			int maxx = movePoint.X;
			int miny = downPoint.Y;
			int maxy = movePoint.Y;
			if (movePoint.X < downPoint.X)
			{
				minx = movePoint.X;
				maxx = downPoint.X;
			}
			if (movePoint.Y < downPoint.Y)
			{
				miny = movePoint.Y;
				maxy = downPoint.Y;
			}
			// The outline panels sit in the scrolled panel, so they move with the picture.
			pTop.Location = new Point(pictureBox.Left + minx, pictureBox.Top + miny);
			pLeft.Location = new Point(pictureBox.Left + minx, pictureBox.Top + miny);
			pBottom.Location = new Point(pictureBox.Left + minx, pictureBox.Top + maxy);
			pRight.Location = new Point(pictureBox.Left + maxx, pictureBox.Top + miny);

			pTop.Width = w;
			pTop.Height = 1;

			pBottom.Width = w;
			pBottom.Height = 1;

			pLeft.Width = 1;
			pLeft.Height = h;

			pRight.Width = 1;
			pRight.Height = h;
			pTop.Visible = true;
			pBottom.Visible = true;
			pLeft.Visible = true;
			pRight.Visible = true;
		}

		/// <summary>
		/// Selection is inclusive on all edges and shifted by the picture box padding. Before any
		/// drag, both points are (0,0), so only the pixel at the padding offset is tested.
		/// </summary>
		private void ToolStripMenuItem_DelLed_Click(object sender, EventArgs e)
		{

			List<ResultPoint> removeList = new List<ResultPoint>();
			int Xbegin = downPoint.X + pictureBox.Padding.Left;
			int Xend = movePoint.X + pictureBox.Padding.Left;
			int Ybegin = downPoint.Y + pictureBox.Padding.Top;
			int Yend = movePoint.Y + pictureBox.Padding.Top;
			if (movePoint.X < downPoint.X)
			{
				Xbegin = movePoint.X + pictureBox.Padding.Left;
				Xend = downPoint.X + pictureBox.Padding.Left;
			}
			if (movePoint.Y < downPoint.Y)
			{
				Ybegin = movePoint.Y + pictureBox.Padding.Top;
				Yend = downPoint.Y + pictureBox.Padding.Top;
			}
			for (int i = 0; i < _ledResultPoint.Count; i++)
			{
				if (_ledResultPoint[i].Col >= Xbegin && _ledResultPoint[i].Col <= Xend && _ledResultPoint[i].Row >= Ybegin && _ledResultPoint[i].Row <= Yend)
				{
					removeList.Add(_ledResultPoint[i]);
				}
			}
			// Matches are collected first, so the scan above is not disturbed by removals.
			for (int i = 0; i < removeList.Count; i++)
			{
				_ledResultPoint.Remove(removeList[i]);
			}
			// Raised even when nothing was removed, and before the redraw.
			OnDeleteLedsEvent(this, new DeleteLedsEventArgs(removeList));
			DrawImage();
			StopDraw();
		}

		public event DeleteLedsEventHandler DeleteLedsEvent;

		private void OnDeleteLedsEvent(object sender, DeleteLedsEventArgs args)
		{
			if (DeleteLedsEvent != null)
			{
				DeleteLedsEvent(sender, args);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Outline panels are added to panel1 before the picture box, so they sit in front of it in
		/// z-order.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			panel1 = new System.Windows.Forms.Panel();
			pRight = new DoubleBufferPanel();
			pLeft = new DoubleBufferPanel();
			pBottom = new DoubleBufferPanel();
			pTop = new DoubleBufferPanel();
			pictureBox = new PictureBox_doubleBuffer(components);
			contextMenuStrip = new ContextMenuStrip(components);
			ToolStripMenuItem_DelLed = new ToolStripMenuItem();
			panel1.SuspendLayout();
			((ISupportInitialize)pictureBox).BeginInit();
			contextMenuStrip.SuspendLayout();
			SuspendLayout();
			// 
			// panel1
			// 
			panel1.AutoScroll = true;
			panel1.BackColor = SystemColors.ActiveCaptionText;
			panel1.Controls.Add(pRight);
			panel1.Controls.Add(pLeft);
			panel1.Controls.Add(pBottom);
			panel1.Controls.Add(pTop);
			panel1.Controls.Add(pictureBox);
			panel1.Dock = DockStyle.Fill;
			panel1.Location = new Point(0, 0);
			panel1.Name = "panel1";
			panel1.Size = new Size(515, 513);
			panel1.TabIndex = 1;
			// 
			// pRight
			// 
			pRight.Location = new Point(229, 113);
			pRight.Name = "pRight";
			pRight.Size = new Size(10, 80);
			pRight.TabIndex = 3;
			pRight.Visible = false;
			// 
			// pLeft
			// 
			pLeft.Location = new Point(88, 113);
			pLeft.Name = "pLeft";
			pLeft.Size = new Size(10, 80);
			pLeft.TabIndex = 2;
			pLeft.Visible = false;
			// 
			// pBottom
			// 
			pBottom.Location = new Point(103, 214);
			pBottom.Name = "pBottom";
			pBottom.Size = new Size(211, 10);
			pBottom.TabIndex = 2;
			pBottom.Visible = false;
			// 
			// pTop
			// 
			pTop.Location = new Point(103, 91);
			pTop.Name = "pTop";
			pTop.Size = new Size(211, 10);
			pTop.TabIndex = 1;
			pTop.Visible = false;
			// 
			// pictureBox
			// 
			pictureBox.BackColor = Color.Black;
			pictureBox.ContextMenuStrip = contextMenuStrip;
			pictureBox.Dock = DockStyle.None;
			pictureBox.Location = new Point(0, 0);
			pictureBox.Name = "pictureBox";
			pictureBox.Size = new Size(515, 513);
			pictureBox.TabIndex = 0;
			pictureBox.TabStop = false;
			pictureBox.MouseMove += new MouseEventHandler(pictureBox_MouseMove);
			pictureBox.MouseDown += new MouseEventHandler(pictureBox_MouseDown);
			pictureBox.MouseUp += new MouseEventHandler(pictureBox_MouseUp);
			// 
			// contextMenuStrip
			// 
			contextMenuStrip.Items.AddRange(new ToolStripItem[] { ToolStripMenuItem_DelLed });
			contextMenuStrip.Name = "contextMenuStrip";
			contextMenuStrip.Size = new Size(137, 26);
			// 
			// ToolStripMenuItem_DelLed
			// 
			ToolStripMenuItem_DelLed.Name = "ToolStripMenuItem_DelLed";
			ToolStripMenuItem_DelLed.Size = new Size(136, 22);
			ToolStripMenuItem_DelLed.Text = "排除选中点";
			ToolStripMenuItem_DelLed.Click += new EventHandler(ToolStripMenuItem_DelLed_Click);
			// 
			// frm_ViewLED
			// 
			AutoScaleMode = AutoScaleMode.None;
			ClientSize = new Size(515, 513);
			Controls.Add(panel1);
			Name = "frm_ViewLED";
			ShowIcon = false;
			Text = "辅助图像";
			Load += new EventHandler(frm_ViewLED_Load);
			panel1.ResumeLayout(false);
			((ISupportInitialize)pictureBox).EndInit();
			contextMenuStrip.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
