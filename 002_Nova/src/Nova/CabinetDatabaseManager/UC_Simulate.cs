/*
 * Renders a preview of LED cabinets' brightness coefficients as one spliced bitmap, laid out on a
 * near-square grid of equal cells, and lets the user pick a cabinet from it. A list handed in
 * through CopyCabinets is drawn by PaintSimulation. PaintSimulation lays out the grid, shuffles
 * the order in random style, and calls DrawCabinet for each cabinet to turn coefficients into
 * pixels. DisplaySimulate then puts the bitmap into the picture box. Radio buttons change the mode
 * fields and repaint, while the context menu hit-tests the last mouse position against
 * cabinetGridInfo and raises TestEvent with the cabinet name. UpdateOneSimulation redraws one
 * cabinet from edited coefficients on top of a fresh repaint, and Clear drops the data.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using Nova.Correct.Log;
using Nova.Database;
namespace Nova.CabinetDatabaseManager
{
    /// <summary>
    /// 模块名：CabinetCorrect-->预览模拟
    /// </summary>
    public partial class UC_Simulate : UserControl
    {
        #region 预先定义的参数


        // 用于模拟界面组合的枚举
        //20160801
        // 顺序和随机拼接方式
        public enum SplicedStyle
        {
            /// <summary>
            /// Order keeps the list order; random makes PaintSimulation shuffle the cabinets before
            /// placing them into grid cells.
            /// </summary>
            order,  //顺序
            random  //随机

        }


        // 有没有编号
        public enum SplicedPaintNum
        {
            /// <summary>
            /// Decides whether the label pass draws cell frames and cabinet names; the context menu
            /// also refuses to open while the no-number button is checked.
            /// </summary>
            paintNum,  //绘制编号
            noNum  //不绘制编号

        }


        // 三种不同的显示界面
        //20160801
        public enum SplicedImgEnhanceMode
        {
            /// <summary>
            /// Picks how GetConvertedRGB maps a display value of 0..255: into the channel of the
            /// chosen LED colour, into all three channels, or through the rgbs table.
            /// </summary>
            OrgColor,   //原色
            Gray,       //灰度
            FalseColor  //伪彩色

        }

        // 定义颜色
        public struct RGB
        {
            /// <summary>
            /// Channel values kept as ints; GetConvertedRGB fills them and the drawing code
            /// truncates each to a byte.
            /// </summary>
            public int Red;
            public int Green;
            public int Blue;

            public RGB(int red, int green, int blue)
            {
                Red = red;
                Green = green;
                Blue = blue;
            }
        }

        /// <summary>
        /// 伪彩色显示使用的颜色表
        /// </summary>
        //20160801  
        static RGB[] rgbs = { new RGB(0, 51, 0),
                           new RGB(0, 51, 102),
                           new RGB(51, 51, 102),
                           new RGB(51, 102, 51),
                           new RGB(51, 51, 153),
                           new RGB(102, 51, 102),
                           new RGB(153, 153, 0),
                           new RGB(51, 102, 153),
                           new RGB(153, 102, 51),
                           new RGB(153, 204, 102),
                           new RGB(204, 153, 102),
                           new RGB(102, 204, 102),
                           new RGB(153, 204, 153),
                           new RGB(204, 204, 102),
                           new RGB(204, 255, 204),
                           new RGB(255, 255, 204),
        };


        //保存图像路径所包含的 箱体信息,选中时显示
        public struct CabinetGrid
        {
            /// <summary>
            /// Per-cell record of the grid, indexed row * bmpCol + col. location_row and
            /// location_col are the cell coordinates the hit tests compare with, while the other
            /// fields are filled only for cells that received a cabinet, so spare cells keep a null
            /// name.
            /// </summary>
            public int location_row;
            public int location_col;
            public string cabinetName;
            /// <summary>
            /// Display values after the 100 / x transform but before the lumScale division, one per
            /// pixel in row-major order.
            /// </summary>
            public int[] Lums;
            public int rows;
            public int cols;
            /// <summary>
            /// Set by DrawCabinet when the name equals selectedCabinet; the label pass draws such
            /// cells with a yellow frame.
            /// </summary>
            public bool isSelected;
        }

        /// <summary>
        /// Used by DisplaySimulate to re-invoke itself on the control's thread.
        /// </summary>
        public delegate void DisplaySimulateDel();

        /// <summary>
        /// 调用系数微调、亮色修正、边缘修正界面是配合右键操作的定义
        /// </summary>
        //20160801
        public enum Operation
        {
            /// <summary>
            /// Tells the TestEvent subscriber which context menu item was chosen.
            /// </summary>
            Curve,
            Edge,
            totalAdjust

        }
        /// <summary>
        /// 引用系数微调、亮色修正、边缘修正界面时提供判断界面类型的辅助字段
        /// </summary>
        //20160801
        public class TestEventArgs : EventArgs
        {
            /// <summary>
            /// Filled by GetTestEventArgs; stays null when no cell holding a cabinet lies under the
            /// mouse.
            /// </summary>
            private string _cabinetName;
            private Operation _operation;
            public string CabinetName
            {
                get { return _cabinetName; }
                set { _cabinetName = value; }
            }

            public Operation Operation
            {
                get { return _operation; }
                set { _operation = value; }
            }

            public TestEventArgs()
            {

            }

        }



        public delegate void TestDel(object sender, TestEventArgs e);
        /// <summary>
        /// Raised by the three context menu items after the hit test; the handlers read CabinetName
        /// back from the args after the call, and whatever name it then holds becomes
        /// selectedCabinet.
        /// </summary>
        public event TestDel TestEvent;


        /// <summary>
        /// 系数微调、亮色修正、边缘修正界面唯一标识
        /// </summary>
        private string selectedCabinet = null;
        /// <summary>
        /// Name of the highlighted cabinet; DrawCabinet compares each cabinet's name with it to set
        /// isSelected, so it must be set before a repaint for the highlight to show.
        /// </summary>
        public string SelectedCabinet
        {
            get { return selectedCabinet; }
            set { selectedCabinet = value; }
        }
        //值为false时冻结右键菜单功能
        private bool _rightHand = true;
        /// <summary>
        /// Checked first in contextMenuStrip1_Opening; false keeps the menu from opening.
        /// </summary>
        public bool RightHand
        {
            get { return _rightHand; }
            set { _rightHand = value; }

        }

       // 界面变量
        private SplicedPaintNum paintNum;
        /// <summary>
        /// Read by PaintSimulation; several handlers switch it to order while the random button
        /// stays checked, so cabinetRandom is redrawn in its existing shuffled order.
        /// </summary>
        private SplicedStyle style; //顺序和随机枚举
        /// <summary>
        /// Selects which coefficient offset (0, 1 or 2) is summed for each pixel and, in OrgColor
        /// mode, which channel is lit.
        /// </summary>
        private LedColorType color; //L,R,G实例化
        private SplicedImgEnhanceMode splicingMode;  //原色、灰度、伪彩色三种显示方法

        /// <summary>
        /// Bitmap of the whole grid, created anew by every PaintSimulation; DisplaySimulate hands
        /// this same object to the picture box, and UpdateOneSimulation draws straight into it.
        /// </summary>
        private Bitmap spliceingImage; //拼接成功后的图像
        /// <summary>
        /// Scratch bitmap of one cabinet at its own pixel size, later scaled into a cell by
        /// DrawImage.
        /// </summary>
        private Bitmap tempImage;  //将发送来的原始数据转成Bitmap后保存的临时变量

        /// <summary>
        /// Lower clamp for coefficient / 2047, so the transformed value 100 / x never exceeds 100 /
        /// 0.05 = 2000.
        /// </summary>
        private double _minCoef = 0.05; //微调倍数阈值下限

        #endregion

        #region 模拟显示预览界面变量

        // 作为参照，保存原始的亮度系数的拼接数据
        private List<Common.SimulateCabinet> cabinetss;
        // 原始亮度系数的拼接数据
        public void CopyCabinets(List<Common.SimulateCabinet> cabinets)
        {
            // Stores the reference itself; later handlers and RefreshAll repaint from this list.
            cabinetss = cabinets;
        }

        // 作为参照，保存随机模拟的拼接数据
        private List<Common.SimulateCabinet> cabinetRandom;

        /// <summary>
        /// Cabinet with edited coefficients; DrawCabinet substitutes it for the list entry of the
        /// same name until RefreshAll or Clear sets it back to null.
        /// </summary>
        private Common.SimulateCabinet updateCabinet; // 用于根据左键选中的模组，刷新模拟的拼接效果

        //将每个箱体信息临时保存
        private CabinetGrid[] cabinetGridInfo;

        //当前临时全局的图片的坐标位置
        private int colMax;
        /// <summary>
        /// Cell height and width in pixels of the spliced image, taken by PaintSimulation as the
        /// smallest nonzero Row and Col over all cabinets; the hit tests divide mouse coordinates
        /// by them.
        /// </summary>
        private int rowMax;
        /// <summary>
        /// Last mouse position over the picture box in its client coordinates, read by the hit
        /// tests when the menu opens or an item is clicked.
        /// </summary>
        private int mouseX;
        private int mouseY;

        //图像中心的偏移值
        private int _imgXOff = 0;
        /// <summary>
        /// Left and top margin between the picture box and its centred image, recomputed before
        /// each hit test.
        /// </summary>
        private int _imgYOff = 0;

        //点击光标所在的箱体后大图显示场景拼接的新窗口
        private LargeImage frm; 


        /// <summary>
        /// Grid columns and rows chosen by PaintSimulation from the cabinet count; bmpCol also
        /// fixes the cell index row * bmpCol + col.
        /// </summary>
        private int bmpCol;  //拼接图像的列数，即模块间隔拼接的列数
        private int bmpRow;  

        #endregion


        #region 模拟显示后对其的操作
        
        // 20160802 
        public UC_Simulate()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Checking the defaults raises the CheckedChanged handlers, but these store a mode and
        /// repaint only when cabinetss or cabinetRandom is set, so before data arrives the mode
        /// fields keep their prior values.
        /// </summary>
        private void UC_Simulate_Load(object sender, EventArgs e)
        {
            //默认设置 顺序和原色拼接
            radioButton_Order.Checked = true;
            radioButton_PaintNum.Checked = true;
            radioButton_OriginalColor.Checked = true;
            radioButton_SimulateRed.Checked = true;
        }




        // 20160801
        #region 选中原色、伪彩色、灰度三种显示方法
        private void radioButton_OriginalColor_CheckedChanged(object sender, EventArgs e)
        {

            //根据有无数据拼接情况，查看三种模式显示方法
            if (cabinetRandom != null || cabinetss != null)
            {

                // CheckedChanged also fires for the button being cleared, so the Checked test
                // limits the work to the newly selected button.
                if (radioButton_OriginalColor.Checked)
                {

                    this.splicingMode = SplicedImgEnhanceMode.OrgColor;

                    // 随机和顺序显示情况
                    if (radioButton_Order.Checked)
                    {
                        PaintSimulation(cabinetss);
                        DisplaySimulate();
                    }
                    else
                    {
                        // With random checked, style is switched to order so PaintSimulation draws
                        // cabinetRandom as it stands instead of shuffling again; if no shuffle has
                        // happened yet, cabinetRandom is null and nothing is drawn.
                        style = SplicedStyle.order;
                        PaintSimulation(cabinetRandom);
                        DisplaySimulate();
                    }
                }
            }

        }


        private void radioButton_FalseColor_CheckedChanged(object sender, EventArgs e)
        {

            if (cabinetRandom != null || cabinetss != null)
            {


                if (radioButton_FalseColor.Checked)
                {

                    // Same path as the original-colour handler, with FalseColor passed on to
                    // GetConvertedRGB.
                    this.splicingMode = SplicedImgEnhanceMode.FalseColor;

                    if (radioButton_Order.Checked)
                    {
                        PaintSimulation(cabinetss);
                        DisplaySimulate();
                    }
                    else
                    {
                        style = SplicedStyle.order;
                        PaintSimulation(cabinetRandom);
                        DisplaySimulate();
                    }
                }
            }
        }

        private void radioButton_Gray_CheckedChanged(object sender, EventArgs e)
        {
            if (cabinetRandom != null || cabinetss != null)
            {


                if (radioButton_Gray.Checked)
                {
                    // Same path as the original-colour handler, copying each value into all three
                    // channels.
                    this.splicingMode = SplicedImgEnhanceMode.Gray;

                    
                    if (radioButton_Order.Checked)//防止重绘随机的
                    {
                        PaintSimulation(cabinetss);
                        DisplaySimulate();
                    }
                    else
                    {
                        style = SplicedStyle.order;
                        PaintSimulation(cabinetRandom);
                        DisplaySimulate();
                    }
                }
            }
        }
        #endregion


      //20160801
        #region 随机 顺序 R G B功能
        private void radioButton_Order_CheckedChanged(object sender, EventArgs e)
        {
            if (cabinetRandom != null || cabinetss != null)
            {
                if (radioButton_Order.Checked)
                {

                    // Order repaints the original list in its stored order.
                    this.style = SplicedStyle.order;
                    PaintSimulation(cabinetss);
                    DisplaySimulate();
                }
            }
        }

        private void radioButton_Random_CheckedChanged(object sender, EventArgs e)
        {
            if (cabinetRandom != null || cabinetss != null)
            {
                if (radioButton_Random.Checked)
                {

                    // Random style makes PaintSimulation shuffle cabinetss afresh on each
                    // selection and store the result in cabinetRandom for the other handlers.
                    this.style = SplicedStyle.random;
                    PaintSimulation(cabinetss);
                    DisplaySimulate();
                }
            }
        }

        private void radioButton_SimulateRed_CheckedChanged(object sender, EventArgs e)
        {
            if (cabinetRandom != null || cabinetss != null)
            {
                if (radioButton_SimulateRed.Checked)
                {
                    // Red uses coefficient offset 0; the green and blue handlers below give
                    // offsets 1 and 2.
                    color = LedColorType.Red;

                    if (radioButton_Order.Checked)
                    {
                        PaintSimulation(cabinetss);
                        DisplaySimulate();
                    }
                    else
                    {
                        style = SplicedStyle.order;
                        PaintSimulation(cabinetRandom);
                        DisplaySimulate();
                    }
                }
            }
        }

        private void radioButton_SimulateGreen_CheckedChanged(object sender, EventArgs e)
        {

            if (cabinetRandom != null || cabinetss != null)
            {
                if (radioButton_SimulateGreen.Checked)
                {
                    // Same repaint path as red, with offset 1.
                    color = LedColorType.Green;

                    if (radioButton_Order.Checked)
                    {
                        PaintSimulation(cabinetss);
                        DisplaySimulate();
                    }
                    else
                    {
                        style = SplicedStyle.order;
                        PaintSimulation(cabinetRandom);
                        DisplaySimulate();
                    }
                }
            }

        }

        private void radioButton_SimulateBlue_CheckedChanged(object sender, EventArgs e)
        {

            if (cabinetRandom != null || cabinetss != null)
            {
                if (radioButton_SimulateBlue.Checked)
                {
                    // Same repaint path as red, with offset 2.
                    color = LedColorType.Blue;

                    if (radioButton_Order.Checked)
                    {
                        PaintSimulation(cabinetss);
                        DisplaySimulate();
                    }
                    else
                    {
                        style = SplicedStyle.order;
                        PaintSimulation(cabinetRandom);
                        DisplaySimulate();
                    }

                }
            }
        }
#endregion


        //20160801 有无数据显示界面
        #region 绘制编号
        private void radioButton_PaintNum_CheckedChanged(object sender, EventArgs e)
        {
            if (cabinetRandom != null || cabinetss != null)
            {
                if (radioButton_PaintNum.Checked)
                {
                    // Frames and names are drawn on the next repaint, and the context menu may
                    // open again.
                    paintNum = SplicedPaintNum.paintNum;

                    if (radioButton_Order.Checked)
                    {
                        PaintSimulation(cabinetss);
                        DisplaySimulate();
                    }
                    else
                    {
                        style = SplicedStyle.order;
                        PaintSimulation(cabinetRandom);
                        DisplaySimulate();
                    }
                }
            }
        }

        private void radioButton_NoPaintNUm_CheckedChanged(object sender, EventArgs e)
        {
            if (cabinetRandom != null || cabinetss != null)
            {
                if (radioButton_NoPaintNUm.Checked)
                {
                    // Labels are left off, and contextMenuStrip1_Opening refuses the menu while
                    // this button is checked.
                    paintNum = SplicedPaintNum.noNum;

                    if (radioButton_Order.Checked)
                    {
                        PaintSimulation(cabinetss);
                        DisplaySimulate();
                    }
                    else
                    {
                        style = SplicedStyle.order;
                        PaintSimulation(cabinetRandom);
                        DisplaySimulate();
                    }
                }
            }

        } 
       #endregion


        #region 右键菜单操作,获得需要触发事件的参数
        /// <summary>
        /// Does nothing when no subscriber is attached. Otherwise it hit-tests the mouse position,
        /// raises TestEvent, keeps the returned name as selectedCabinet and repaints so that
        /// cabinet gets the yellow frame.
        /// </summary>
        private void ToolStripMenuItem_Total_Click(object sender, EventArgs e)
        {

            if (TestEvent != null)
            {

                TestEventArgs args = GetTestEventArgs(Operation.totalAdjust);
                TestEvent(sender, args);


                // Must precede the repaint: PaintSimulation rebuilds cabinetGridInfo, dropping the
                // isSelected marks set by GetTestEventArgs, and DrawCabinet restores the highlight
                // from this name.
                selectedCabinet = args.CabinetName;


                // 显示界面选择
                if (radioButton_Order.Checked)
                {
                    PaintSimulation(cabinetss);
                    DisplaySimulate();
                }
                else
                {
                    style = SplicedStyle.order;
                    PaintSimulation(cabinetRandom);
                    DisplaySimulate();
                }
            }
        }
        /// <summary>
        /// Same sequence as ToolStripMenuItem_Total_Click, passing Operation.Curve.
        /// </summary>
        private void ToolStripMenuItem_Curve_Click(object sender, EventArgs e)
        {

            if (TestEvent != null)
            {
                TestEventArgs args = GetTestEventArgs(Operation.Curve);
                TestEvent(sender, args);


                selectedCabinet = args.CabinetName;


                if (radioButton_Order.Checked)
                {
                    PaintSimulation(cabinetss);
                    DisplaySimulate();
                }
                else
                {
                    style = SplicedStyle.order;
                    PaintSimulation(cabinetRandom);
                    DisplaySimulate();
                }
            }
        }
        /// <summary>
        /// Same sequence as ToolStripMenuItem_Total_Click, passing Operation.Edge.
        /// </summary>
        private void ToolStripMenuItem_Edge_Click(object sender, EventArgs e)
        {

            if (TestEvent != null)
            {

                TestEventArgs args = GetTestEventArgs(Operation.Edge);

                TestEvent(sender, args);


                selectedCabinet = args.CabinetName;


                if (radioButton_Order.Checked)
                {
                    PaintSimulation(cabinetss);
                    DisplaySimulate();
                }
                else
                {
                    style = SplicedStyle.order;
                    PaintSimulation(cabinetRandom);
                    DisplaySimulate();
                }
            }
        }
        /// <summary>
        /// Only records the position; the cell under the cursor is worked out later from these
        /// values.
        /// </summary>
        private void pictureBox_Simulate_MouseMove(object sender, MouseEventArgs e)
        {

            mouseX = e.X;
            mouseY = e.Y;
        }
        #endregion


        #region 显示界面的放大缩小的调整
        //图像增大新窗口显示
        private void button_Large_Click(object sender, EventArgs e)
        {
            // Each click opens a new LargeImage window showing spliceingImage; frm keeps only the
            // latest one.
            if (pictureBox_Simulate.BackgroundImage != null || pictureBox_Simulate.Image != null)
            {
                frm = new LargeImage();

                frm.StartPosition = FormStartPosition.CenterScreen;
                // Passes the full-resolution spliced bitmap, not the scaled view in the picture
                // box.
                frm.SimulateImage = spliceingImage;
                frm.Show();
            }
        }
        //缩小
        private void button_ZoomOut_Click(object sender, EventArgs e)
        {
            if (pictureBox_Simulate.BackgroundImage != null || pictureBox_Simulate.Image != null)
            {
                Size size = pictureBox_Simulate.Size;
                int width = size.Width;   //原数值整型 width
                int height = size.Height;
                // Shrinks by dividing by 1.1, so 200 becomes 182. The picture box is in Zoom mode,
                // so the image scales with it; DisplaySimulate later resets the size to the image
                // size.
                size.Width = (int)Math.Round((double)(width / 1.1));    //缩小成几倍调整
                size.Height = (int)Math.Round((double)(height / 1.1));
                pictureBox_Simulate.Size = size;
            }
        }
        //放大
        private void button_ZoomIn_Click(object sender, EventArgs e)
        {
            if (pictureBox_Simulate.BackgroundImage != null || pictureBox_Simulate.Image != null)
            {
                Size size = pictureBox_Simulate.Size;
                int width = size.Width;
                int height = size.Height;
                // Enlarges by dividing by 0.9, about 11 percent, so 200 becomes 222.
                size.Width = (int)Math.Round((double)(width / 0.9));
                size.Height = (int)Math.Round((double)(height / 0.9));
                pictureBox_Simulate.Size = size;
            }
        }
        #endregion


        #region  右键菜单关闭的情况

        /// <summary>
        /// 所在箱体不存在时无法打开右键菜单
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            // Refuses the menu in this order: when RightHand is false, when numbers are hidden,
            // when nothing has been painted, or when the cursor is over a cell without a cabinet.
            if (!_rightHand)
            {
                e.Cancel = true;
                return;
            }
            if (radioButton_NoPaintNUm.Checked)
            {
                e.Cancel = true;
                return;
            }
            if (radioButton_PaintNum.Checked)
            {
                // 尚未拼接图像时没有可选的箱体
                if (pictureBox_Simulate.Image == null || cabinetGridInfo == null)
                {
                    e.Cancel = true;
                    return;
                }

                e.Cancel = false;

                // The image is centred, so half the size difference is its offset. Example: a box
                // 300 wide with an image 240 wide gives an offset of 30; with colMax 80, a mouse x
                // of 130 gives column (130 - 30) / 80 = 1.
                _imgXOff = (pictureBox_Simulate.Size.Width - pictureBox_Simulate.Image.Size.Width) / 2;
                _imgYOff = (pictureBox_Simulate.Size.Height - pictureBox_Simulate.Image.Size.Height) / 2;
                int x = (mouseX - _imgXOff) / colMax;
                int y = (mouseY - _imgYOff) / rowMax;//修改SIZE时

                // Stops at the first cell with matching coordinates; if no cell matches, the menu
                // opens anyway.
                for (int i = 0; i < cabinetGridInfo.Length; i++)
                {
                    if (x == cabinetGridInfo[i].location_col && y == cabinetGridInfo[i].location_row)
                    {
                        // Spare cells beyond the cabinet count carry no name, so the menu is
                        // refused over them.
                        if ((cabinetGridInfo[i].cabinetName == "") || (cabinetGridInfo[i].cabinetName == null))
                        {
                            e.Cancel = true;
                            return;
                        }
                        else
                        {
                            break;
                        }
                    }
                }


            }
        } 
        #endregion
        #endregion



        #region 触发右键系数微调、亮色修正、边缘修正调用相应界面功能

        /// <summary>
        /// Uses the same centring and cell division as contextMenuStrip1_Opening, which has already
        /// checked that an image and cabinetGridInfo exist. Every cell is visited: the one under
        /// the cursor is marked selected and supplies its name, and all others are cleared.
        /// </summary>
        private TestEventArgs GetTestEventArgs(Operation opertion)
        {
            TestEventArgs e = new TestEventArgs();

            _imgXOff = (pictureBox_Simulate.Size.Width - pictureBox_Simulate.Image.Size.Width) / 2;
            _imgYOff = (pictureBox_Simulate.Size.Height - pictureBox_Simulate.Image.Size.Height) / 2;

            int x = (mouseX - _imgXOff) / colMax;        // 鼠标的坐标 用于碰撞检查       X值  
            int y = (mouseY - _imgYOff) / rowMax;//修改SIZE时                           // Y值

            // 若与选中箱体的名字对应，将存储该箱体名字
            for (int i = 0; i < cabinetGridInfo.Length; i++)
            {
                if (x == cabinetGridInfo[i].location_col && y == cabinetGridInfo[i].location_row)
                {
                    // For a spare cell this copies null.
                    e.CabinetName = cabinetGridInfo[i].cabinetName;
                    // 标记选中的矩形
                    cabinetGridInfo[i].isSelected = true;
                }
                else
                {
                    cabinetGridInfo[i].isSelected = false;
                }

            }
            //将事先定义的枚举值加载到运行实例中存储
            e.Operation = opertion;
            return e;




        } 
        #endregion

        /// <summary>
        /// 图像存储转换
        /// </summary>
        /// <param name="greyValue"></param>
        /// <param name="imageEnhance"></param>
        /// <param name="obj"></param>
        /// <returns></returns>
        private static RGB GetConvertedRGB(int greyValue, SplicedImgEnhanceMode imageEnhance, object obj)
        {
            // Maps a display value, expected in 0..255, to a colour. OrgColor puts it in the
            // channel named by obj, which must be a LedColorType; Gray copies it into all three
            // channels; FalseColor looks it up in rgbs. Any exception is logged and black is
            // returned.
            int R, G, B;

            try
            {
                R = 0;
                G = 0;
                B = 0;

                switch (imageEnhance)
                {
                    case SplicedImgEnhanceMode.OrgColor:
                        // obj is unboxed as LedColorType; a value other than red, green or blue
                        // leaves the colour black.
                        LedColorType t = (LedColorType)obj;
                        if (t == LedColorType.Red)
                        {
                            R = greyValue;
                            G = 0;
                            B = 0;
                        }
                        else if (t == LedColorType.Green)
                        {
                            R = 0;
                            G = greyValue;
                            B = 0;
                        }
                        else if (t == LedColorType.Blue)
                        {
                            R = 0;
                            G = 0;
                            B = greyValue;
                        }

                        break;
                    case SplicedImgEnhanceMode.Gray:
                        R = greyValue;
                        G = greyValue;
                        B = greyValue;
                        break;
                    case SplicedImgEnhanceMode.FalseColor:
                        // Example: a value of 200 selects entry 200 / 16 = 12.
                        FalseColorConvert3(greyValue, out R, out G, out B);
                        break;

                    default:
                        break;
                }

                return new RGB(R, G, B);
            }
            catch (Exception ex)
            {
                ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + "--GetConvertedRGB:>>>>>>ERROR!!!" + ex.ToString());
                // A failure yields a black pixel instead of stopping the drawing.
                return new RGB(0, 0, 0);
            }
        }


        /// <summary>
        /// 伪彩色转换
        /// </summary>
        /// <param name="GrayValue"></param>
        /// <param name="RValue"></param>
        /// <param name="GValue"></param>
        /// <param name="BValue"></param>
        private static void FalseColorConvert3(int GrayValue, out int RValue, out int GValue, out int BValue)
        {
            // Integer division splits 0..255 into 16 bands of 16, one per rgbs entry: 0..15 uses
            // entry 0 and 240..255 entry 15. The lumScale step in the callers keeps values at 255
            // or below, inside the table.
            int i = GrayValue / 16;

            RValue = rgbs[i].Red;
            GValue = rgbs[i].Green;
            BValue = rgbs[i].Blue;
        }

        /// <summary>
        /// 随机打乱数组顺序
        /// </summary>
        /// <param name="array"></param>
        /// <returns></returns>
        private static int[] RandomSort(int[] array)
        {
            // Builds a permutation by drawing indices 0..Len-1 at random and keeping only those
            // not drawn before, until all Len are used; random[k] is the array element at the k-th
            // new index. An empty array gives an empty result.
            int Len = array.Length;
            List<int> list = new List<int>();
            int[] random = new int[Len];

            Random rand = new Random();
            int index = 0;
            while (list.Count < Len)
            {
                //以下通过Random类取生成一个从0到元素个数范围之内的一个随机数
                int i = rand.Next(0, Len);

                if (!list.Contains(i))
                {
                    list.Add(i);
                    random[index] = array[i];
                    index++;
                }
            }

            return random;
        }

        /// <summary>
        /// 将各箱体的亮度系数拼接成模拟图像
        /// </summary>
        /// <param name="cabinets"></param>
        public void PaintSimulation(List<Common.SimulateCabinet> cabinets)
        {
            // A null list draws nothing and leaves spliceingImage and cabinetGridInfo as they
            // were, so passing cabinetRandom before any shuffle just leaves the picture unchanged.
            if (cabinets == null)
            {
                return;
            }

            int count = cabinets.Count;
            // side is the floor of the square root. A perfect square gives side by side cells.
            // Otherwise one row is added, plus a column when the remainder exceeds side: 10
            // cabinets give side 3 and remainder 1, so 3 columns and 4 rows; 14 give remainder 5 >
            // 3, so 4 by 4. Leftover cells stay black and unnamed.
            int side = (int)Math.Sqrt((double)count);

            // 根据箱体数量计算拼接的行列数
            if (count == side * side)
            {
                bmpCol = side;
                bmpRow = bmpCol;
            }
            else
            {
                if (count - side * side > side)
                {
                    bmpCol = side + 1;
                }
                else
                {
                    bmpCol = side;
                }
                bmpRow = side + 1;
            }

            // 以最小的箱体尺寸作为每一格的大小
            rowMax = 1000000;
            colMax = 1000000;
            for (int i = 0; i < count; i++)
            {
                if (cabinets[i].Row != 0 && cabinets[i].Col != 0)
                {
                    if (cabinets[i].Row < rowMax)
                    {
                        rowMax = cabinets[i].Row;
                    }
                    if (cabinets[i].Col < colMax)
                    {
                        colMax = cabinets[i].Col;
                    }
                }
            }

            // Example: 3 columns of cells 64 wide and 4 rows 32 high give a 192 by 128 image.
            int width = bmpCol * colMax;
            int height = bmpRow * rowMax;

            // 先将整幅拼接图像填充为黑色
            byte[] background = new byte[height * width * 3];
            // The zeroed byte array is copied into the 24-bit pixel buffer, turning the whole
            // image black before any cabinet is drawn, so spare cells stay black.
            spliceingImage = new Bitmap(width, height);
            BitmapData bitmapData = spliceingImage.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);
            Marshal.Copy(background, 0, bitmapData.Scan0, height * width * 3);
            spliceingImage.UnlockBits(bitmapData);

            Graphics g = Graphics.FromImage(spliceingImage);

            // Each pixel has nine coefficients; the drawing code sums those at offsets colorType,
            // colorType + 3 and colorType + 6, so red uses 0, 3 and 6.
            int colorType = 0;
            switch (color)
            {
                case LedColorType.Red:
                    colorType = 0;
                    break;
                case LedColorType.Green:
                    colorType = 1;
                    break;
                case LedColorType.Blue:
                    colorType = 2;
                    break;
            }

            // Rebuilt on every paint, which drops the names, Lums and selection of the previous
            // paint; cells are numbered row-major, so with 3 columns index 7 is row 2, column 1.
            cabinetGridInfo = new CabinetGrid[bmpCol * bmpRow];
            for (int row = 0; row < bmpRow; row++)
            {
                for (int col = 0; col < bmpCol; col++)
                {
                    cabinetGridInfo[row * bmpCol + col].location_col = col;
                    cabinetGridInfo[row * bmpCol + col].location_row = row;
                    cabinetGridInfo[row * bmpCol + col].isSelected = false;
                }
            }

            // 顺序拼接直接使用传入的箱体，随机拼接先打乱顺序
            List<Common.SimulateCabinet> splicedCabinets;
            // Random style shuffles the index positions and stores the result in cabinetRandom; a
            // single cabinet needs no shuffle, and the passed list itself is reused.
            if (style == SplicedStyle.random)
            {
                splicedCabinets = new List<Common.SimulateCabinet>();
                if (cabinets.Count == 1)
                {
                    splicedCabinets = cabinets;
                }
                else
                {
                    int[] indexes = new int[cabinets.Count];
                    for (int i = 0; i < cabinets.Count; i++)
                    {
                        indexes[i] = i;
                    }
                    int[] randomIndexes = RandomSort(indexes);
                    for (int i = 0; i < cabinets.Count; i++)
                    {
                        splicedCabinets.Add(cabinets[randomIndexes[i]]);
                    }
                }
                cabinetRandom = splicedCabinets;
            }
            else
            {
                splicedCabinets = cabinets;
            }

            // Cabinet i goes to cell i, so with 3 columns the fifth cabinet (i = 4) lands in row
            // 1, column 1.
            for (int i = 0; i < count; i++)
            {
                DrawCabinet(g, splicedCabinets[i], colorType, i);
            }

            // Second pass over every cell, empty ones included, run after all cabinets are drawn
            // so frames and names sit on top of the pixels.
            if (paintNum == SplicedPaintNum.paintNum)
            {
                Rectangle rectangle;
                int index = 0;
                for (int m = 0; m < this.bmpRow; m++)
                {
                    for (int n = 0; n < this.bmpCol; n++)
                    {
                        // The frame is inset by 2 pixels on each side of the cell, so a 64 by 32
                        // cell gets a 60 by 28 rectangle.
                        rectangle = new Rectangle((int)((this.cabinetGridInfo[index].location_col * colMax) + 2), (int)((this.cabinetGridInfo[index].location_row * rowMax) + 2), (int)(colMax - 4), (int)(rowMax - 4));
                        Pen pen = new Pen(Color.White);

                        pen.DashStyle = DashStyle.Custom;
                        pen.DashPattern = new float[] { 1, 1 };
                        float whiteRectXaxis;
                        // The name is centred horizontally by subtracting half its measured width
                        // from the cell centre; the top of the text is placed at the cell's
                        // vertical middle.
                        if (cabinetGridInfo[index].cabinetName != null)
                        {
                            Font fo = new Font("宋体", 10);
                            Size sz = TextRenderer.MeasureText(cabinetGridInfo[index].cabinetName, fo);
                            whiteRectXaxis = (float)((this.cabinetGridInfo[index].location_col * colMax) + ((double)colMax / 2) - ((double)sz.Width / 2));
                        }
                        else
                        {
                            whiteRectXaxis = (float)((this.cabinetGridInfo[index].location_col * colMax) + ((double)colMax / 2));
                        }

                        float whiteRectYaxis = (float)((this.cabinetGridInfo[index].location_row * rowMax) + ((double)rowMax / 2));
                        // Unselected cells get a white dotted frame (one pixel on, one off) and 10
                        // point text; the selected cell gets a 3-pixel yellow frame and bold 12
                        // point text.
                        if (!this.cabinetGridInfo[index].isSelected)
                        {
                            pen = new Pen(Color.White);
                            pen.DashStyle = DashStyle.Custom;
                            pen.DashPattern = new float[] { 1, 1 };
                            g.DrawRectangle(pen, rectangle);
                            pen.DashStyle = DashStyle.Solid;
                            g.DrawString(cabinetGridInfo[index].cabinetName, new Font("宋体", 10), new SolidBrush(pen.Color), whiteRectXaxis, whiteRectYaxis);
                        }
                        else
                        {
                            pen = new Pen(Brushes.Yellow, 3);
                            g.DrawRectangle(pen, rectangle);
                            pen.DashStyle = DashStyle.Solid;
                            g.DrawString(cabinetGridInfo[index].cabinetName, new Font("宋体", 12, FontStyle.Bold), new SolidBrush(pen.Color), whiteRectXaxis, whiteRectYaxis);
                        }
                        index++;
                    }
                }
            }
        }

        /// <summary>
        /// 将一个箱体的亮度系数绘制到拼接图像的指定格子中
        /// </summary>
        private void DrawCabinet(Graphics g, Common.SimulateCabinet cabinet, int colorType, int gridIndex)
        {
            // 正在修改的箱体使用修改后的系数
            Common.SimulateCabinet source = cabinet;
            // Turns one cabinet's coefficients into a small bitmap, scales it into its grid cell
            // and records the cabinet in cabinetGridInfo. The edited cabinet replaces the list
            // entry only for its coefficients; the pixel count still comes from the list entry's
            // Col and Row.
            if (updateCabinet != null && cabinet.CabinetName == updateCabinet.CabinetName)
            {
                source = updateCabinet;
            }

            int length = cabinet.Col * cabinet.Row;
            int[] Grays = new int[length];  //灰度数组
            for (int j = 0; j < length; j++)
            {
                // Sums the three coefficients for the selected colour at offsets colorType, +3 and
                // +6 within the pixel's group of nine.
                Grays[j] = (int)(source.Coef[j * 9 + colorType] + source.Coef[j * 9 + colorType + 3] + source.Coef[j * 9 + colorType + 6]);
            }

            double x;
            int maxColorPotion = 0;
            for (int j = 0; j < length; j++)
            {
                // Divides by 2047, clamps to 0.05..1.2 and inverts, so smaller coefficients give
                // larger values: 2047 gives 100, 1023 gives 200, 2456 and above give 83, and zero
                // gives 2000.
                x = Grays[j] / 2047d;
                if (x > 1.2)
                {
                    x = 1.2;
                }
                else if (x < _minCoef)
                {
                    x = _minCoef;
                }
                Grays[j] = (int)(1d / x * 100d);
                if (Grays[j] > maxColorPotion)
                {
                    maxColorPotion = Grays[j];
                }
            }

            // 归一化到0-255
            double lumScale = 1d;
            // Only when the largest value exceeds 255 is everything divided by max / 255, so the
            // brightest pixel maps to 255: a max of 2000 gives lumScale 7.84 and a value of 100
            // becomes 12. Each cabinet is scaled by its own maximum.
            if (maxColorPotion > 255)
            {
                lumScale = maxColorPotion / 255d;
            }

            RGB rgb;
            byte[] bGray = new byte[length * 3];
            for (int s = 0; s < Grays.Length; s++)
            {
                rgb = GetConvertedRGB((int)(Grays[s] / lumScale), splicingMode, color);
                // Stored blue, green, red, the byte order of Format24bppRgb pixels in memory.
                bGray[s * 3] = (byte)rgb.Blue;
                bGray[s * 3 + 1] = (byte)rgb.Green;
                bGray[s * 3 + 2] = (byte)rgb.Red;
            }

            // 位图每行字节数需为4的倍数，不足时补0
            byte[] bGray2;
            // Rows of the locked bitmap start on 4-byte boundaries, so when Col * 3 is not a
            // multiple of 4 each row is copied into the next multiple: 5 columns need 15 bytes and
            // get 16, and 6 columns need 18 and get 20.
            if (cabinet.Col * 3 % 4 == 0)
            {
                bGray2 = new byte[bGray.Length];
                bGray.CopyTo(bGray2, 0);
            }
            else
            {
                int len = ((cabinet.Col * 3 / 4) + 1) * 4;
                int HEIGHT = cabinet.Row;

                bGray2 = new byte[len * HEIGHT];

                for (int num = 0; num < HEIGHT; num++)
                {
                    for (int num1 = 0; num1 < cabinet.Col * 3; num1++)
                        bGray2[num * len + num1] = bGray[num * cabinet.Col * 3 + num1];
                }
            }
            bGray = null;

            // A new bitmap on each call; the padded buffer is the row stride times Row, so one
            // Marshal.Copy fills it.
            tempImage = new Bitmap(cabinet.Col, cabinet.Row);
            BitmapData bitmapData = tempImage.LockBits(new Rectangle(0, 0, cabinet.Col, cabinet.Row), ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);
            Marshal.Copy(bGray2, 0, bitmapData.Scan0, bGray2.Length);
            tempImage.UnlockBits(bitmapData);

            // Stretches the cabinet's Col by Row pixels into the colMax by rowMax cell at its grid
            // position.
            g.DrawImage(tempImage, cabinetGridInfo[gridIndex].location_col * colMax, cabinetGridInfo[gridIndex].location_row * rowMax, colMax, rowMax);

            //保存 cabinetGridInfo信息
            cabinetGridInfo[gridIndex].Lums = Grays;
            cabinetGridInfo[gridIndex].cabinetName = cabinet.CabinetName;
            cabinetGridInfo[gridIndex].rows = cabinet.Row;
            cabinetGridInfo[gridIndex].cols = cabinet.Col;
            // The highlight follows selectedCabinet and replaces any isSelected set by a hit test.
            cabinetGridInfo[gridIndex].isSelected = (selectedCabinet == cabinet.CabinetName);
        }

    /// <summary>
    /// 显示界面
    /// </summary>
        public void DisplaySimulate()
    {

        // Called from another thread, it re-enters itself through Invoke and waits; on the
        // control's thread it sizes the picture box to the image, which undoes any zoom, and shows
        // spliceingImage. Does nothing before the first paint.
        if (this.InvokeRequired)

        {

            // 当一个控件的 InvokeRequired 属性值为真时，说明有一个创建它以外的线程想访问它。

            this.Invoke(new DisplaySimulateDel(this.DisplaySimulate));

        }

        else

        {
            if (spliceingImage != null)
            {
                Size picsize = spliceingImage.Size;
                pictureBox_Simulate.Size = picsize;

                this.pictureBox_Simulate.Image = spliceingImage;
            }
        }


    }



    #region 对场景拼接进行操作（指左键选中编辑后刷新模拟拼接效果）

    /// <summary>
    /// 在刷新拼接界面前做的清除后的初始化工作
    /// </summary>
        public void RefreshAll()
        {
            //前面点击了其他箱体，才能出现修改的那款箱体刷新
            if (spliceingImage != null)
            {
                // Acts only after a first paint: drops the edited cabinet, repaints cabinetss in
                // the current style and shows it, then clears selectedCabinet. Because the clear
                // comes after the paint, that repaint still highlights the previous selection; in
                // random style the list is shuffled again.
                updateCabinet = null;

                PaintSimulation(cabinetss); 
                //传入cabinetss的目的：用来刷新发送亮色修正之前的原始系数p
                //修正模拟预览只是利用了这些绘制出的图片再做了调整q

                DisplaySimulate();

                selectedCabinet = "";
            }

        }
    /// <summary>
    /// 显示拼接的模块亮度系数分布的伪色彩图
    /// </summary>
    /// <param name="cabinet"></param>
        public bool UpdateOneSimulation(Common.SimulateCabinet cabinet)
        {
            // Needs a painted image, since after RefreshAll it draws into spliceingImage and reads
            // cabinetGridInfo. Every cell whose name equals the given cabinet's is redrawn from
            // its coefficients with the same math as DrawCabinet, and the labels are redrawn with
            // that name in yellow. Since updateCabinet and selectedCabinet stay set, later
            // repaints keep the edit and the highlight.
            RefreshAll();//先刷新掉拼接界面的类变量

            this.updateCabinet = cabinet;

            selectedCabinet = cabinet.CabinetName;//赋值给选中时的箱体名称

            bool isEditor = false;
            // 写入pictureBox.Image指向的图片
            Graphics g = Graphics.FromImage(spliceingImage);

            //query cabinet in cabinetGrid
            for (int i = 0; i < cabinetGridInfo.Length; i++)
            {
                //若是选中的键值名称，点击调用修改系数文件值的修改方法
                if (cabinetGridInfo[i].cabinetName == cabinet.CabinetName)
                {
                    isEditor = true;

                    int colorType = 0;
                    switch (color)
                    {
                        case LedColorType.Red:
                            colorType = 0;
                            break;
                        case LedColorType.Green:
                            colorType = 1;
                            break;
                        case LedColorType.Blue:
                            colorType = 2;
                            break;
                    }

                    int length = cabinet.Col * cabinet.Row;
                    int[] Grays = new int[length];  //灰度数组
                    for (int j = 0; j < length; j++)  /// 62*8计算出十进制
                    {

                        // Unlike DrawCabinet, both the coefficients and Col and Row come from the
                        // passed cabinet.
                        Grays[j] = ((int)(cabinet.Coef[j * 9 + colorType] + cabinet.Coef[j * 9 + colorType + 3] + cabinet.Coef[j * 9 + colorType + 6]));       //计算出十进制

                    }

                    double x = 0;
                    int maxColorPotion = 0;
                    for (int j = 0; j < length; j++)      //循环求出系数，并找出最大的系数值
                    {

                        x = ((double)Grays[j] / 2047);//虽然是10位的系数，但是99%的情况都小于1
                        if (x > 1.2)    // 防止差值过大    限制5~1.2
                        {
                            x = 1.2;

                        }
                        else if (x < _minCoef)
                        {
                            x = _minCoef;
                        }
                        Grays[j] = (int)(1d / x * 100);   //  防止差值过大     1/x 扩大倍数  并且保存数据类型
                        if (Grays[j] > (int)maxColorPotion)     //找出最大系数值  
                        {
                            maxColorPotion = Grays[j];
                        }
                    }
                    // 这里将进行归一化处理，即所有数值范围为0-255

                    /// 将不同的模组的拼接显示时都归一化到255
                    double lumScale = 1;
                    if (maxColorPotion > 255)//若超过255,则将非255的数等比例放大到255
                        lumScale = maxColorPotion / 255d;

                    RGB rgb;

                    //然后将灰度数组转换成RGB值数组
                    byte[] bGray = new byte[length * 3];    // 创建一个人临时系数数组 长度为 *3是把一个颜色看成一个整体，这样RGB的数组长度变为三倍
                    for (int s = 0; s < Grays.Length; s++)
                    {
                        rgb = GetConvertedRGB((int)(Grays[s] / lumScale), splicingMode, color);

                        bGray[s * 3] = (byte)rgb.Blue;          //为三位RGB临时数组赋值
                        bGray[s * 3 + 1] = (byte)rgb.Green;
                        bGray[s * 3 + 2] = (byte)rgb.Red;
                    }
                    // 从Bitmap图构造BitmapData
                    //在图像中，是用列宽来存储的，在技术中，是根据行宽来处理。按我的理解，当之前图像为3*3的恰好字节时，可用。
                    ///p根据经验，将于拼接时股存在模块下面填补黑色条。而根据对位图的理解，它满足的条件是:当每行像素信息所占字节不是4的倍数时，
                    ///则用0补充，导致图片向左方便容易出现拖影现象。所以将坐标向右平移，发生显示位置上的偏移。
                    //这样便增加了摄像头对应模组到实拍偏差之间的偏差。
                    // add 20150723 
                    byte[] bGray2;
                    if (cabinet.Col * 3 % 4 == 0)             //判断数组是否是4的倍数，原始传入的bGray是一种不规范的BMP图  p我理解的是位图中一个像紊赂行存储是要求是4字节的
                    {
                        bGray2 = new byte[bGray.Length];    //然后新建一个数组，用于值保存bGray数组
                        bGray.CopyTo(bGray2, 0);

                    }
                    else
                    {
                        int len = ((cabinet.Col * 3 / 4) + 1) * 4;    // 创建一个规范的位图
                        int HEIGHT = cabinet.Row;

                        bGray2 = new byte[len * HEIGHT];

                        for (int num = 0; num < HEIGHT; num++)
                        {
                            for (int num1 = 0; num1 < cabinet.Col * 3; num1++)
                                bGray2[num * len + num1] = bGray[num * cabinet.Col * 3 + num1];
                        }
                    }
                    bGray = null;

                    tempImage = new Bitmap(cabinet.Col, cabinet.Row);
                    BitmapData bitmapData = tempImage.LockBits(new Rectangle(0, 0, cabinet.Col, cabinet.Row), ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);

                    IntPtr intPtr = bitmapData.Scan0;
                    Marshal.Copy(bGray2, 0, intPtr, bGray2.Length);  // 将数据拷贝到tempImage容器里面

                    tempImage.UnlockBits(bitmapData);
                    
                    // Draws into the bitmap the picture box already holds; this method does not
                    // call DisplaySimulate.
                    g.DrawImage(tempImage, cabinetGridInfo[i].location_col * colMax, cabinetGridInfo[i].location_row * rowMax, colMax, rowMax);
                    //利用箱体的行列属性在g指向的图像中进行位置划分，确保写入的正确性

                    //保存 cabinetGridInfo信息
                    this.cabinetGridInfo[i].Lums = Grays;   
                    // Name and isSelected are left as they were; the label pass below compares
                    // names directly.
                    this.cabinetGridInfo[i].rows = cabinet.Row;
                    this.cabinetGridInfo[i].cols = cabinet.Col;
                }
            }
            if (paintNum == SplicedPaintNum.paintNum)
            {
                Rectangle rectangle;
                int index = 0;///修改模块的标号从0位底行行开始
                for (int m = 0; m < this.bmpRow; m++)
                {
                    for (int n = 0; n < this.bmpCol; n++)
                    {
                        rectangle = new Rectangle((int)((this.cabinetGridInfo[index].location_col * colMax) + 2), (int)((this.cabinetGridInfo[index].location_row * rowMax) + 2), (int)(colMax - 4), (int)(rowMax - 4));
                        Pen pen = new Pen(Color.White);

                        pen.DashStyle = DashStyle.Custom;
                        pen.DashPattern = new float[] { 1, 1 };
                        float whiteRectXaxis;
                        if (cabinetGridInfo[index].cabinetName != null)
                        {
                            Font fo = new Font("宋体", 10);
                            Size sz = TextRenderer.MeasureText(cabinetGridInfo[index].cabinetName, fo);
                            whiteRectXaxis = (float)((this.cabinetGridInfo[index].location_col * colMax) + ((double)colMax / 2) - ((double)sz.Width / 2));
                        }
                        else
                        {
                            whiteRectXaxis = (float)((this.cabinetGridInfo[index].location_col * colMax) + ((double)colMax / 2));
                        }

                        float whiteRectYaxis = (float)((this.cabinetGridInfo[index].location_row * rowMax) + ((double)rowMax / 2));
                        // The highlight is decided by name equality with the edited cabinet, not
                        // by isSelected.
                        if (this.cabinetGridInfo[index].cabinetName != cabinet.CabinetName)
                        {
                            pen = new Pen(Color.White);
                            pen.DashStyle = DashStyle.Custom;
                            pen.DashPattern = new float[] { 1, 1 };
                            g.DrawRectangle(pen, rectangle);
                            pen.DashStyle = DashStyle.Solid;
                            g.DrawString(cabinetGridInfo[index].cabinetName, new Font("宋体", 10), new SolidBrush(pen.Color), whiteRectXaxis, whiteRectYaxis);
                        }
                        else
                        {
                            pen = new Pen(Brushes.Yellow, 3);
                            g.DrawRectangle(pen, rectangle);
                            pen.DashStyle = DashStyle.Solid;
                            g.DrawString(cabinetGridInfo[index].cabinetName, new Font("宋体", 12, FontStyle.Bold), new SolidBrush(pen.Color), whiteRectXaxis, whiteRectYaxis);
                        }
                        index++;
                    }
                }
            }
            // False when no cell holds a cabinet of that name.
            return isEditor;
        }


    #endregion
        
    /// <summary>
    /// Acts only while an image is shown: removes it from the picture box and drops the edited
    /// cabinet and both lists, after which the radio handlers stop repainting. spliceingImage and
    /// cabinetGridInfo are kept.
    /// </summary>
    public void Clear()
    {
        if (pictureBox_Simulate.Image != null)
        {
            pictureBox_Simulate.Image = null;
            updateCabinet = null;
            cabinetss = null;    //保存原始的系数
            cabinetRandom = null;
        }

    }
}
}
