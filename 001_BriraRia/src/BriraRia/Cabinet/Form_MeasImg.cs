/*
 * Shows one of three per-colour captured measurement images in a zoomable viewer on panel1, and
 * switches the image when a colour radio button is chosen. The caller sets LedColor before showing
 * the form. On load, SetColorIndex checks the matching button and RefreshShow loads Red.jpg,
 * Green.jpg or Blue.jpg from the save folder of the first bound cabinet parameter set. Each load
 * copies the colour file to show.jpg and decodes that copy from memory. The viewer and the bitmap
 * are disposed when the form closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Nova.Correct.Log;
using Nova.Control;
using Nova.Resource.Language;
using Nova.Correct.Base;

namespace BriraRia.Cabinet
{
    /// <summary>
    /// 采集测试图像 窗口
    /// </summary>
    public partial class Form_MeasImg : Form
    {
        /// <summary>
        /// Bitmap handed to the viewer; it is replaced on each successful reload and disposed on
        /// closing.
        /// </summary>
        private Bitmap _myImage;
        /// <summary>
        /// Colour currently shown, and the colour SetColorIndex selects on load.
        /// </summary>
        private LEDColorType _ledColor;
        private netPicview _viewer;
        private bool _isUsingDigital = true;

        public Form_MeasImg()
        {
            InitializeComponent();

            this.AutoScaleMode = AutoScaleMode.None;
            //picviewer
            _viewer = new netPicview(this.panel1, null);
            _viewer.ZoomChanged += new netPicview.ZoomChangedEventHandler(view_ZoomChanged);
            // The viewer draws inside panel1, with zoom limited to 0.15 to 2.5; each reload starts
            // at the 0.15 minimum.
            _viewer.MinZoom = 0.15f;
            _viewer.MaxZoom = 2.5f;
        }

        /// <summary>
        /// 设置颜色类型
        /// </summary>
        public LEDColorType LedColor
        {
            set { _ledColor = value; }
        }

        public Boolean IsUseDigitalCamera
        {
            get { return _isUsingDigital; }
            set { _isUsingDigital = value; }
        }

        private void view_ZoomChanged(float CurZoom)
        {
        }

        /// <summary>
        /// 刷新颜色选择
        /// </summary>
        public void SetColorIndex()
        {
            // Any value other than these three leaves the buttons as the designer set them, with
            // red checked.
            switch (_ledColor)
            {
                case LEDColorType.RED:
                    radioButton_RedColor.Checked = true;
                    break;

                case LEDColorType.GREEN:
                    radioButton_GreenColor.Checked = true;
                    break;

                case LEDColorType.BLUE:
                    radioButton_BlueColor.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// 刷新图像显示
        /// </summary>
        private void RefreshShow(LEDColorType ledColor)
        {
            try
            {
                // Recorded first, so later SetColorIndex calls see the colour now requested.
                _ledColor = ledColor;
                string strPath = Form_Main.StrFileFloder + @"\";
                string strFileName;
                string strSavePath = ((CabinetParasData)Form_Main.BindingParas.List[0]).Cr2FileSavePath;     // cr2文件保存路径
                // The first item of Form_Main.BindingParas is read as the cabinet parameters, and
                // a missing save folder is created before image files are looked up in it.
                if (!System.IO.Directory.Exists(((CabinetParasData)Form_Main.BindingParas.List[0]).Cr2FileSavePath))
                {
                    System.IO.Directory.CreateDirectory(strSavePath);
                }
                strPath = strSavePath;
                switch (_ledColor)
                {
                    case LEDColorType.RED:
                        strFileName = "Red";
                        break;
                    case LEDColorType.GREEN:
                        strFileName = "Green";
                        break;
                    case LEDColorType.BLUE:
                        strFileName = "Blue";
                        break;
                    default:
                        strFileName = "red";
                        break;
                }
                // For GREEN and save folder F, this gives F\Green.jpg, which is then copied over
                // F\show.jpg.
                string strRgbFile = Path.Combine(strPath, strFileName + ".jpg");
                string strShowFile = Path.Combine(strPath, "show" + ".jpg");
                if (File.Exists(strRgbFile))
                {
                    // Detaches the old image from the viewer before show.jpg is overwritten.
                    this._viewer.Image = null;

                    File.Copy(strRgbFile, strShowFile, true);


                    //以二进制方式读入图像，因为直接读入，会锁文件，削减数字相机的DLL的文件锁定影响，
                    //造成数字相机不能释放文件资源影响取图。
                    FileStream o = new FileStream(strShowFile, FileMode.Open, FileAccess.Read);
                    System.Int32 length = (int)o.Length;  //获取流长度
                    Byte[] pReadByte = new Byte[length];  //建立一个字节数组 
                    o.Read(pReadByte, 0, length);         //按字节流读取   
                    o.Close();
                    o.Dispose();

                    //把byte[]转换成Image
                    _myImage = (Bitmap)System.Drawing.Image.FromStream(new MemoryStream(pReadByte));
                    // The bitmap is decoded from an in-memory copy of the bytes, so show.jpg is
                    // not held open. The MemoryStream stays unclosed because GDI+ needs a bitmap's
                    // source stream for as long as the bitmap lives.
                    this._viewer.Image = _myImage;
                    this._viewer.CurZoom = 0.15f;
                    o.Close();
                    o.Dispose();

                }
                else
                {
                    // There is no file for this colour, so the viewer is emptied and the panel is
                    // redrawn blank.
                    this._viewer.Image = null;
                    this.panel1.Refresh();
                }

            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, such as an unreadable file or a first bound
                // item that is not CabinetParasData. The form stays open with whatever image state
                // had been reached.
                ErrMessageWrite.OutputErrorString(AppDomain.CurrentDomain.FriendlyName + ">>>>>>" + "Form_MeasImg:测量图像"
                                  + "RefreshShow" + ex.ToString());
            }
        }

        private void Form_measImg_Load(object sender, EventArgs e)
        {
            // If _ledColor is RED, the designer already checked red, so no CheckedChanged fires
            // and the explicit RefreshShow does the loading. For GREEN, checking green fires its
            // handler and loads once, then this call loads again.
            SetColorIndex();
            RefreshShow(_ledColor);
            MultiLanguageUtils.UpdateLanguage(Form_Main.LangResFile, this);
        }

        private void radioButton_R_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires on the button that becomes unchecked. Switching from red
            // to green therefore calls both handlers, and only green's handler reloads.
            if (this.radioButton_RedColor.Checked == true)
            {
                RefreshShow(LEDColorType.RED);
            }
        }

        private void radioButton_G_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButton_GreenColor.Checked == true)
            {
                RefreshShow(LEDColorType.GREEN);
            }
        }

        private void radioButton_B_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButton_BlueColor.Checked == true)
            {
                RefreshShow(LEDColorType.BLUE);
            }
        }

        /// <summary>
        /// The viewer is disposed before the bitmap it displays.
        /// </summary>
        private void Form_MeasImg_FormClosing(object sender, FormClosingEventArgs e)
        {
            //释放资源
            _viewer.Dispose();

            if (_myImage != null)
            {
                _myImage.Dispose();
            }
        }
    }
}
