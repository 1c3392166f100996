/*
 * Shows the measured red, green or blue photo in a zoomable viewer hosted on panel_MeasureImage.
 * The constructor sets up the viewer with fixed zoom limits. Form load and each colour radio
 * change call RefreshShow, which finds the save folder from the first CabinetParasData binding
 * item, copies the chosen colour file to show.jpg and loads that copy into _curImg for the viewer.
 * _curImg is the one image this control creates and disposes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Nova.Control;
using Nova.Correct.Log;

namespace BriraRia.Cabinet
{
    public partial class Tab_MeasureImage : UserControl
    {
        /// <summary>
        /// Image currently handed to the viewer; it is replaced and disposed on each successful
        /// load in RefreshShow and by DisposeSomeObject.
        /// </summary>
        private Image _curImg = null;
        private netPicview _viewer = null;
        private int xoff, yoff;

        public Tab_MeasureImage()
        {
            InitializeComponent();
            panel_MeasureImage.AutoScroll = false;//为了使得自定义的拖动起作用
            this.radioButton_RMeas.Checked = true;

            _viewer = new netPicview(panel_MeasureImage, null);
            _viewer.ZoomChanged += new netPicview.ZoomChangedEventHandler(view_ZoomChanged);
            // Zoom may range from 0.15 to 2.5; RefreshShow resets each newly loaded image to the
            // 0.15 floor.
            _viewer.MinZoom = 0.15f;
            _viewer.MaxZoom = 2.5f;        
        }

        public void DisposeSomeObject()
        {
            if (_curImg != null)
            {
                _curImg.Dispose();
            }
        }        

        /// <summary>
        /// 窗口加载时，初始化相关数据
        /// </summary>
        private void Tab_MeasureImage_Load(object sender, EventArgs e)
        {
            seperatePanel_NoText.Text = "";
            RefreshShow();
        }
      
        /// <summary>
        /// CheckedChanged fires for both the button losing the check and the one gaining it, so a
        /// single colour switch runs RefreshShow twice.
        /// </summary>
        private void radioButton_R_CheckedChanged(object sender, EventArgs e)
        {
            RefreshShow();
        }

        private void radioButton_G_CheckedChanged(object sender, EventArgs e)
        {
            RefreshShow();
        }

        private void radioButton_B_CheckedChanged(object sender, EventArgs e)
        {
            RefreshShow();
        }

        private void RefreshShow()
        {
            try
            {
                #region 读取图像文件，显示图像
                string PictureFilePath = Form_Main.StrFileFloder;

                // 将客户目录关联到Cr2的图片保存路径;
                string tempPath = ((CabinetParasData)Form_Main.BindingParas.List[0]).Cr2FileSavePath;
                // The folder is created when missing so the existence check and copy below run
                // against a real directory; an empty folder just leaves the viewer blank.
                if (!System.IO.Directory.Exists(((CabinetParasData)Form_Main.BindingParas.List[0]).Cr2FileSavePath))
                {
                    System.IO.Directory.CreateDirectory(tempPath);
                }

                PictureFilePath = tempPath;    
                string Name = "red";
                // The checked radio picks the file name; with red checked the path becomes the
                // save folder plus Red.jpg.
                if (radioButton_RMeas.Checked)
                {
                    Name = "Red";
                }

                if (radioButton_GMeas.Checked)
                {
                    Name = "Green";
                }

                if (radioButton_BMeas.Checked)
                {
                    Name = "Blue";
                }

                string FilePath = System.IO.Path.Combine(PictureFilePath, Name + ".jpg");
                string CopyPath = System.IO.Path.Combine(PictureFilePath, "show.jpg");

                if (System.IO.File.Exists(FilePath))
                {
                    // The viewer lets go of the old bitmap before _curImg is disposed further
                    // down.
                    _viewer.Image = null;
                    System.IO.File.Copy(FilePath, CopyPath, true);

                    String strPicPath = CopyPath;
                    // The bytes are read into memory and the file stream closed, so the Image
                    // built from a MemoryStream holds no handle on show.jpg and the next copy can
                    // overwrite it.
                    System.IO.FileStream fs = new System.IO.FileStream(strPicPath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                    int byteLen = (int)fs.Length;
                    byte[] bytes = new byte[byteLen];
                    fs.Read(bytes, 0, byteLen);
                    fs.Close();
                    fs.Dispose();
                    if (_curImg != null)
                    {
                        _curImg.Dispose();
                        _curImg = null;
                    }
                    _curImg = Image.FromStream(new System.IO.MemoryStream(bytes));
                    _viewer.Image = (Bitmap)_curImg;
                    _viewer.CurZoom = 0.15f;

                }
                else
                {
                    // No file exists for the chosen colour, so the viewer is cleared and the black
                    // panel repainted.
                    _viewer.Image = null;
                    panel_MeasureImage.Refresh();
                }
                #endregion

            }
            catch (Exception E)
            {
                // Failures, such as a missing binding entry or an IO error, are only traced, never
                // shown or rethrown.
                ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>Tab_MeasureImg:测量图像RefreshShow" + E.ToString());
            }
        }

        private void view_ZoomChanged(float CurZoom)
        {
        }
    }
}
