/*
 * Preview window that takes pictures repeatedly from the camera behind Form_Main.CameraController
 * and shows each one as a grayscale image. The start button subscribes to the controller's capture
 * and shutdown events and runs Capture on a worker thread. Each pass, CaptureImage triggers a shot
 * and blocks on _manualWaitEvent until an event handler sets it or 12000 ms pass. On success,
 * DrawImageData turns the picture file into an 8-bit bitmap and ShowPIC hands it to the UI thread.
 * A failure sets _captureFailed, which ends the loop, restores the buttons and detaches the
 * handlers. Holding the mouse on the image shows a second window beside this form and drags marker
 * points.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Nova.Correct.Base;
using CameraCtrl;
using System.IO;
using Nova.Correct.Log;

namespace BriraRia.Cabinet
{
    public partial class Form_GetQSIImage : Form
    {
        /// <summary>
        /// Either camera event handler sets it; CaptureImage resets it just before each shot, so a
        /// signal left from an earlier shot cannot end the wait early.
        /// </summary>
        ManualResetEvent _manualWaitEvent = new ManualResetEvent(false);
        /// <summary>
        /// Created, shown and closed only on the UI thread; the worker reaches it through Invoke or
        /// BeginInvoke.
        /// </summary>
        private Form_Processing _frmProcessing = null;

        /// <summary>
        /// Set only by the capture event when the result is good and the path matches _filePath,
        /// and cleared at the start of each loop pass.
        /// </summary>
        private Boolean _captureOK = false;
        /// <summary>
        /// Every shot writes to this same file and overwrites the one before; the capture event's
        /// path is compared against it.
        /// </summary>
        private string _filePath = Path.Combine(Application.StartupPath, "testpic.pic");
        private Hashtable _infoTable = null;
        /// <summary>
        /// Read at the top of each loop pass; the stop button and form closing set it.
        /// </summary>
        private bool _isStopCapture = false;
        private Size _size;
        /// <summary>
        /// Worker thread running Capture; a new one is made on each start click.
        /// </summary>
        private Thread o;
        // 采集图像次数
        private int _num = 0;
        //采集图像不成功
        private bool _captureFailed = false;

        //需要更改语言的string，提示信息
        string str_cameraDisconnect = "相机已断开，请重新连接！";
        /// <summary>
        /// Default texts, replaced in UpdateMessageString when the language table has the
        /// lowercased key.
        /// </summary>
        string str_Capturing = "正在采集图像，请稍候...";
        string str_CaptureFailed = "采集图像失败，请重试！";
        string strTitle = "提示";

        //放大
        double _dZoomRatio = 1.0;

        /// <summary>
        /// Used to marshal parameterless work to the UI thread through Invoke.
        /// </summary>
        private delegate void NoParasDelegate();

        // 手工晃动
        private bool _isMouseDown = false;
        //定义一个图片对象,
        private Bitmap _bitMapImage;
        // 图像大小
        private Size _bitMapImageSize;

        Thread t;
        /// <summary>
        /// Four marker points in image pixel coordinates, all starting at the origin, which
        /// MouseMove drags.
        /// </summary>
        Point p1 = new Point();
        Point p2 = new Point();
        Point p3 = new Point();
        Point p4 = new Point();
        /// <summary>
        /// Top-left corner, in picture box coordinates, of a 100-by-100 square around the cursor,
        /// clamped by MouseMove to stay inside the box.
        /// </summary>
        Point _pt = new Point();
        /// <summary>
        /// Last mouse position mapped to image pixel coordinates.
        /// </summary>
        Point _point = new Point();
        Point _newPoint = new Point();

        /// <summary>
        /// Secondary window shown beside this form while a mouse button is held on the picture.
        /// </summary>
        BriraRia.Screen.Form_Show frm = new BriraRia.Screen.Form_Show();
        /// <summary>
        /// 32 bpp copy of the grayscale image that the picture box shows after Repaint.
        /// </summary>
        Bitmap _bit;

        delegate void myDrawRectangel();
        myDrawRectangel mydraw=null;

        bool _isRuning = true;

        public Form_GetQSIImage()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The connected camera's sensor, whose pictures the window reads (Tab_Camera's preview button).
        /// </summary>
        private CameraCtrl.ICameraInfo _cameraInfo;

        /// <summary>
        /// Without this call DrawImageData uses a new QSI683 for the image width and height.
        /// </summary>
        public void setCameraInfo(CameraCtrl.ICameraInfo cameraInfo)
        {
            _cameraInfo = cameraInfo;
        }

        private void button_ZoomIn_Click(object sender, EventArgs e)
        {
            this.pictureBox.Size = new Size((int)(this.pictureBox.Size.Width * (this._dZoomRatio + 0.1)), (int)(this.pictureBox.Size.Height * (this._dZoomRatio + 0.1)));
        }

        private void button_ZoomOut_Click(object sender, EventArgs e)
        {
            this.pictureBox.Size = new Size((int)(this.pictureBox.Size.Width * (this._dZoomRatio - 0.1)), (int)(this.pictureBox.Size.Height * (this._dZoomRatio - 0.1)));
        }

        /// <summary>
        /// 开始采集
        /// </summary>
        private void crystalButton_start_Click(object sender, EventArgs e)
        {
            // The buttons are switched before the connection check; if the camera is missing, the
            // form closes anyway.
            this.crystalButton_start.Enabled = false;
            this.crystalButton_end.Enabled = true;

            // A missing controller and a disconnected controller are handled the same way.
            if (Form_Main.CameraController == null || (Form_Main.CameraController != null && !Form_Main.CameraController.IsConnect))
            {
                MessageBoxShow(str_cameraDisconnect, strTitle);
                this.Close();
                return;
            }

            //防止相机意外断开，需要做异常处理
            Form_Main.CameraController.ShutDownEvent += new EventHandler(this.CameraController_ShutDownEvent);
            // Handlers are attached before the thread starts, so the first shot's events are not
            // missed. The end button, form closing and the failure path in Capture each detach
            // them.
            Form_Main.CameraController.CaptureImageEvent += new Nova.Correct.CameraInterface.CaptureEventHandler(this.CameraController_CaptureImageEvent);
            this._isStopCapture = false;
            this._captureFailed = false;
            // Each click starts a new worker thread running Capture.
            o = new Thread(Capture);
            o.Start();
        }

        /// <summary>
        /// 结束采集
        /// </summary>

        private void crystalButton_end_Click(object sender, EventArgs e)
        {
            this.crystalButton_start.Enabled = true;
            this.crystalButton_end.Enabled = false;
            // The flag is set before Abort, so the loop also stops at its next check if the abort
            // does not land at once.
            this._isStopCapture = true;
            o.Abort();
            Form_Main.CameraController.ShutDownEvent -= new EventHandler(this.CameraController_ShutDownEvent);
            Form_Main.CameraController.CaptureImageEvent -= new Nova.Correct.CameraInterface.CaptureEventHandler(this.CameraController_CaptureImageEvent);
        }

        //窗体关闭
        private void Form_GetQSIImage_FormClosing(object sender, FormClosingEventArgs e)
        {
            this._isStopCapture = true;
            // Closing stops both threads and detaches the camera handlers; the handlers are
            // detached only while the controller exists.
            if (o != null) o.Abort();
            if (t != null) t.Abort();
            if (Form_Main.CameraController != null)
            {
                Form_Main.CameraController.ShutDownEvent -= new EventHandler(this.CameraController_ShutDownEvent);
                Form_Main.CameraController.CaptureImageEvent -= new Nova.Correct.CameraInterface.CaptureEventHandler(this.CameraController_CaptureImageEvent);
            }

            if (_bitMapImage != null) { _bitMapImage = null; }
            if (pictureBox != null) { pictureBox.Dispose(); pictureBox = null; }
        }

        private void pictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            _isMouseDown = true;
            System.Drawing.Rectangle rec = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea;
            Size size = rec.Size;
            // The second window goes to the right of this form if the primary screen's working
            // area has room, otherwise to the left. E.g. width 1920, form at X=800 with width 892
            // leaves 228; a 300-wide window then goes at X=500.
            if (size.Width - Location.X - this.Size.Width >= frm.Size.Width)
            {
                frm.Location = new Point(Location.X + this.Size.Width, Location.Y);
                frm.Show();
            }
            else
            {
                frm.Location = new Point(Location.X - frm.Size.Width, Location.Y);
                frm.Show();
            }
        }

        private void pictureBox_MouseMove(object sender, MouseEventArgs e)
        {
            Size b = pictureBox.Size;
            // Only a zero width is guarded before the division.
            if (b.Width != 0)
            {
                // Mouse coordinates scale to image pixels by the image-to-box ratio. E.g. a
                // 3000-pixel-wide image in an 846-wide box gives e.X=423 → 1500.
                _point.X = (this._bitMapImageSize.Width * e.X) / this.pictureBox.Size.Width;
                _point.Y = (this._bitMapImageSize.Height * e.Y) / this.pictureBox.Size.Height;

                // Each marker within ±500 image pixels of the cursor jumps to it. The four checks
                // are separate, so markers close together move together.
                if (_isMouseDown && _point.X >= p1.X - 500 && _point.X <= p1.X + 500 && _point.Y >= p1.Y - 500 && _point.Y <= p1.Y + 500)
                {
                    p1.X = _point.X;
                    p1.Y = _point.Y;
                    Repaint();
                }
                if (_isMouseDown && _point.X >= p2.X - 500 && _point.X <= p2.X + 500 && _point.Y >= p2.Y - 500 && _point.Y <= p2.Y + 500)
                {
                    p2.X = _point.X;
                    p2.Y = _point.Y;
                    Repaint();
                }
                if (_isMouseDown && _point.X >= p3.X - 500 && _point.X <= p3.X + 500 && _point.Y >= p3.Y - 500 && _point.Y <= p3.Y + 500)
                {
                    p3.X = _point.X;
                    p3.Y = _point.Y;
                    Repaint();
                }
                if (_isMouseDown && _point.X >= p4.X - 500 && _point.X <= p4.X + 500 && _point.Y >= p4.Y - 500 && _point.Y <= p4.Y + 500)
                {
                    p4.X = _point.X;
                    p4.Y = _point.Y;
                    Repaint();
                }

                if (_isMouseDown)
                {
                    // The square is centred on the cursor and clamped at the edges. E.g. box width
                    // 846: e.X=30 → 0, e.X=820 → 746, e.X=400 → 350.
                    if (e.X <= 50) _pt.X = 0;
                    else if (pictureBox.Size.Width - e.X <= 50) _pt.X = pictureBox.Size.Width - 100;
                    else _pt.X = e.X - 50;
                    if (e.Y <= 50) _pt.Y = 0;
                    else if (pictureBox.Size.Height - e.Y <= 50) _pt.Y = pictureBox.Size.Height - 100;
                    else _pt.Y = e.Y - 50;
                    pictureBox.Refresh();
                }
            }
            
        }

        private void pictureBox_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing the button ends dragging and hides the second window.
            _isMouseDown = false;
            this.frm.Hide();
        }

        private void CameraController_CaptureImageEvent(object sender, Nova.Correct.CameraInterface.CaptureEventArgs e)
        {
            // The handler runs on whatever thread the controller raises it on. It always sets the
            // wait event so the worker wakes, but it records success only for this window's file.
            if (e.CaptureResult && e.ImagePath == this._filePath)
            {
                this._captureOK = true;
            }
            this._manualWaitEvent.Set();
        }

        private void CameraController_ShutDownEvent(object sender, EventArgs e)
        {
            // A shutdown wakes the worker with no success and without _captureFailed. The loop
            // then tries again, and the next pass fails if GetCameraCount returns 0.
            this._captureOK = false;
            this._manualWaitEvent.Set();
        }

        /*
        *函数说明：获取图像
        *参数说明：相机指定文件夹下的文件名，需要获取灰度值的图像变量_testImage
        */
        private void Capture()
        {
            while (!this._isStopCapture)
            {
                this._captureOK = false;
                // _num is never reset, so the progress window appears only on the first shot of
                // this form instance, not after a restart.
                this._num++;

                if (this._num == 1)
                    this.ShowProcessingTextDialog(str_Capturing, false, false);

                //调用 mic 的拍照函数
                this.CaptureImage();

                //拍照成功，需要绘制，并显示结果图像
                if (this._captureOK)
                {
                    // The bitmap is built on the worker thread; ShowPIC moves the display step
                    // onto the UI thread.
                    this.DrawImageData(this._filePath, ref this._bitMapImage);

                    this.ShowPIC();

                    this._captureOK = false;
                }

                //拍照失败，在循环中进行错误处理
                if (this._captureFailed)
                {
                    //提示拍照失败
                    MessageBoxShow(str_CaptureFailed, strTitle);
                    // MessageBoxShow blocks the worker until the message is dismissed. The button
                    // and handler changes then run on the UI thread, and return ends the thread.
                    this.Invoke(new NoParasDelegate(delegate
                    {
                        this.crystalButton_start.Enabled = true;
                        this.crystalButton_end.Enabled = false;
                        Form_Main.CameraController.ShutDownEvent -= new EventHandler(this.CameraController_ShutDownEvent);
                        Form_Main.CameraController.CaptureImageEvent -= new Nova.Correct.CameraInterface.CaptureEventHandler(this.CameraController_CaptureImageEvent);
                    }));//关闭采集
                    return;
                }

            }
        }

        /*
       *函数说明：绘制图像位图
       *参数说明：path相机指定文件夹下的文件名，_bitMapImage绘制图像_testImage
       *返回值：无
       */
        private void DrawImageData(string path, ref Bitmap _bitMapImage)
        {
            // Width and height come from the sensor set by setCameraInfo, otherwise from a new
            // QSI683.
            CameraCtrl.ICameraInfo camera = _cameraInfo ?? new QSI683();//相机信息
            // The read buffer holds three ushort values per pixel.
            ushort[] imageBuffer = new ushort[(int)(camera.NImageWidth * camera.NImageHeight * 3)];//创建内存块

            Nova.Correct.Base.CameraImageProcessor.ReadImageByQSI(path, camera, ref imageBuffer);//读取图像数组

            // The gray result holds one byte per pixel, row by row, indexed as row × width +
            // column.
            byte[] greyarray = Nova.Correct.Base.CameraImageProcessor.ColorToGrayByQSI(imageBuffer, camera.NImageWidth, camera.NImageHeight);//将读取的图像通过灰度化转化数组

            ///将数组赋给新的灰度数据(每行需要补齐字节)
            int nWidth = camera.NImageWidth; if ((camera.NImageWidth % 4) != 0) nWidth = ((camera.NImageWidth / 4) + 1) * 4;
            // Rows are padded to a multiple of 4 bytes, e.g. width 1001 → 1004 while 1000 stays.
            // Padding bytes stay 0 because the copy loop skips columns at or past the real width.
            byte[] newGrayArray = new byte[camera.NImageHeight * nWidth];

            for (int i = 0; i < camera.NImageHeight; i++)
                for (int j = 0; j < nWidth; j++)
                    if (j < camera.NImageWidth)
                        newGrayArray[i * nWidth + j] = (byte)greyarray[i * camera.NImageWidth + j];

            //绘制图像
            Bitmap oldImage = _bitMapImage;
            Bitmap newImage = new Bitmap(nWidth, camera.NImageHeight, System.Drawing.Imaging.PixelFormat.Format8bppIndexed);
            Rectangle rect = new Rectangle(0, 0, nWidth, camera.NImageHeight);
            // With 8 bits per pixel and a width that is a multiple of 4, the locked stride equals
            // nWidth, so one Marshal.Copy fills the whole image.
            System.Drawing.Imaging.BitmapData bmpData = newImage.LockBits(rect, System.Drawing.Imaging.ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format8bppIndexed);
            int r = 1, g = 1, b = 1;

            //将位图人为设置为灰度图，图形数据为从0-255灰度值，默认为黑白图像
            System.Drawing.Imaging.ColorPalette palette = newImage.Palette;
            // Since r, g and b are all 1, palette entry i is the gray (i, i, i), so byte values
            // show as black to white.
            for (Int32 i = 0; i < 256; i++)
            {
                palette.Entries[i] = Color.FromArgb(i * r, i * b, i * g);
            }
            // The palette is assigned back because reading Image.Palette gives a copy.
            newImage.Palette = palette;

            System.Runtime.InteropServices.Marshal.Copy(newGrayArray, 0, bmpData.Scan0, newGrayArray.Length);
            newImage.UnlockBits(bmpData);
            // The ref parameter replaces the field. The previous bitmap is disposed on the UI
            // thread, where the picture box paints it.
            _bitMapImage = newImage;
            if (oldImage != null) this.Invoke(new NoParasDelegate(oldImage.Dispose));


            camera = null;
            newGrayArray = null;
            greyarray = null;
            imageBuffer = null;
        }

        /*
        *函数说明：更新页面文字显示
        *参数说明：infoTable多语言词典
        */
        private void UpdateMessageString(Hashtable infoTable)
        {
            // Keys are matched in lowercase; a null table or a missing key keeps the default text.
            if (infoTable != null && infoTable.Contains("str_CaptureFailed".ToLower()))
            {
                this.str_CaptureFailed = (string)infoTable["str_CaptureFailed".ToLower()];
            }
            if (infoTable != null && infoTable.Contains("str_Capturing".ToLower()))
            {
                this.str_Capturing = (string)infoTable["str_Capturing".ToLower()];
            }
            if (infoTable != null && infoTable.Contains("str_cameraDisconnect".ToLower()))
            {
                this.str_cameraDisconnect = (string)infoTable["str_cameraDisconnect".ToLower()];
            }
            if (infoTable != null && infoTable.Contains(" strTitle".ToLower()))
            {
                this.strTitle = (string)infoTable[" strTitle".ToLower()];
            }
            this.toolTip1.SetToolTip(this.crystalButton_end, "ddf");
        }

        /*
       *函数说明：相机拍照
       *参数说明：无
       */
        private void CaptureImage()
        {
            // No camera found: the controller is disconnected, the error logged, the progress
            // window closed and the failure flag set for Capture.
            if (Form_Main.CameraController.GetCameraCount() == 0)
            {
                Form_Main.CameraController.DisconnectCamera();
                ErrMessageWrite.OutputErrorString("相机未连接！");
                this.CloseProcessingText();
                this._captureFailed = true;
                return;
            }
            //转换至灰度档
            Form_Main.CameraController.SetFilterWheelPosition(1);

            //相机设置获取时间
            bool bTv = Form_Main.CameraController.SetCameraTv("0.3");
            // A failed exposure setting ends the shot with the same failure steps.
            if (bTv != true)
            {
                ErrMessageWrite.OutputErrorString("设置曝光时间失败！");
                this.CloseProcessingText();
                this._captureFailed = true;
                return;
            }
            //拍照
            this._manualWaitEvent.Reset();
            // The wait event was reset just before this call, so a capture event raised while
            // Capture is still running still counts.
            bool bCapture = Form_Main.CameraController.Capture(this._filePath);

            if (bCapture != true)
            {
                ErrMessageWrite.OutputErrorString("拍照失败！");
                this.CloseProcessingText();
                this._captureFailed = true;
                return;
            }

            //等待相机发消息
            if (!this._manualWaitEvent.WaitOne(12000, true))
            {
                // The wait lasts at most 12000 ms; a timeout counts as a failure.
                ErrMessageWrite.OutputErrorString("拍照超时，失败！");
                this.CloseProcessingText();
                this._captureFailed = true;
                return;
            }
            // After a signal the outcome is left in _captureOK for Capture to read.
            this.CloseProcessingText();
        }

        #region 绘制图形
      /// <summary>
      /// 绘制图形
      /// </summary>
        void Repaint()
        {
            // GDI+ cannot make a Graphics on an indexed bitmap, so the 8-bit image is first copied
            // into a new default-format bitmap. The picture box switches to that copy before the
            // previous copy is disposed.
            if (_bitMapImage != null)
            {

                if (_bitMapImage.PixelFormat == System.Drawing.Imaging.PixelFormat.Indexed || _bitMapImage.PixelFormat == System.Drawing.Imaging.PixelFormat.Format8bppIndexed)
                {
                    Bitmap oldBit = _bit;
                    _bit = new Bitmap(_bitMapImage.Width, _bitMapImage.Height);
                    using (Graphics g = Graphics.FromImage(_bit))
                        g.DrawImage(_bitMapImage, new Point(0, 0));
                    pictureBox.Image = _bit;
                    if (oldBit != null) oldBit.Dispose();
                }

                Graphics g2 = Graphics.FromImage(_bit);
                g2.Dispose();
                // Invalidate asks for a repaint without blocking the caller.
                pictureBox.Invalidate();
            }
               
        }
        void ShowDrawRectangle()
        {
            Rectangle rect = new Rectangle(_pt.X * _bitMapImageSize.Width / this.pictureBox.Size.Width, _pt.Y * this._bitMapImageSize.Height / this.pictureBox.Size.Height, 100 * this._bitMapImageSize.Width / this.pictureBox.Size.Width, 100 * this._bitMapImageSize.Height / this.pictureBox.Size.Height);
            Graphics g = frm.pictureBox1.CreateGraphics();
            g.DrawImage(this.pictureBox.Image, frm.pictureBox1.ClientRectangle, rect, GraphicsUnit.Pixel);
        }
        void Run()
        {
            while (_isRuning)
            {
                if (pictureBox.Image != null)
                {
                    this.BeginInvoke(mydraw);
                }
                Thread.Sleep(50);
            }
        }
        private delegate void ShowPICDelegate();
        /// <summary>
        /// 显示图像
        /// </summary>
        private void ShowPIC()
        {
            // BeginInvoke does not wait, so the worker goes on to the next shot while the UI
            // thread shows this one.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new ShowPICDelegate(ShowPIC));
            }
            else
            {
                if (this._bitMapImage != null)
                {
                    // The image size is stored here for MouseMove's coordinate mapping; Repaint
                    // then swaps in the 32 bpp copy.
                    this.pictureBox.Image = this._bitMapImage;
                    this._bitMapImageSize = this._bitMapImage.Size;
                    Repaint();
                }
            }
        }
        #endregion

        #region 提示内容

        //用于“采集图像”，“测量反射率”需要显示处理中窗口
        private delegate void ShowProcessTextDelegate(string processText, bool isShowCancelBtn, bool isShowPauseButton);
        /// <summary>
        /// 显示提示内容
        /// </summary>
        /// <param name="processText">正文</param>
        private void ShowProcessingTextDialog(string processText, bool isShowCancelBtn, bool isShowPauseButton)
        {
            // BeginInvoke queues the dialog on the UI thread without blocking the worker.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new ShowProcessTextDelegate(ShowProcessingTextDialog), processText, isShowCancelBtn, isShowPauseButton);
            }
            else
            {
                // A disposed window is replaced, and a visible one is closed and replaced, so each
                // call shows a fresh window.
                if (_frmProcessing == null || _frmProcessing.IsDisposed)
                {
                    _frmProcessing = new Form_Processing(50);
                }
                if (_frmProcessing.Visible)
                {
                    _frmProcessing.Close();
                    _frmProcessing = new Form_Processing(50);
                }
                _frmProcessing.IsShowCancelButton = isShowCancelBtn;
                ErrMessageWrite.OutputTraceString(System.AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>ShowProcessingTextDialog>>>>" + processText);
                _frmProcessing.ShowProcessTextDialog(this, processText);
            }
        }

        private void CloseProcessingText()
        {
            if (this.InvokeRequired)
            {
                // Invoke waits, so the window is gone before the worker goes on.
                this.Invoke(new NoParasDelegate(CloseProcessingText));
            }
            else
            {
                if (_frmProcessing != null)
                {
                    // The field is set to null so the next ShowProcessingTextDialog creates a new
                    // window.
                    _frmProcessing.Hide();
                    _frmProcessing.Close();
                    _frmProcessing.Dispose();
                    _frmProcessing = null;
                }
            }
        }
        #endregion

        #region 信息提示窗口
        private delegate void MessageBoxShowDel(string message, string strTitle);
        /// <summary>
        /// 信息提示窗口函数（信息显示与确定窗口）
        /// </summary>
        /// <param name="message"></param>
        public void MessageBoxShow(string message, string strTitle)
        {
            // Invoke blocks the calling thread until the top-most message box, owned by the parent
            // form, is dismissed.
            if (this.InvokeRequired)
            {
                this.Invoke(new MessageBoxShowDel(MessageBoxShow), message, strTitle);
            }
            else
            {
                Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, message, strTitle, MessageBoxButtons.OK);
            }
        }
        /// <summary>
        /// Loads the window's texts and messages from the language file.
        /// </summary>
        private void Form_GetQSIImage_Load(object sender, EventArgs e)
        {
            // Control texts are applied first; then the "Form_GetQSIImage_String" table is read
            // into _infoTable and used for the message strings.
            Nova.Resource.Language.MultiLanguageUtils.UpdateLanguage(Form_Main.LangResFile, this);
            Nova.Resource.Language.MultiLanguageUtils.ReadLanguageResource(Form_Main.LangResFile, "Form_GetQSIImage_String", out _infoTable);
            UpdateMessageString(_infoTable);
        }

        #endregion  
    }
}
