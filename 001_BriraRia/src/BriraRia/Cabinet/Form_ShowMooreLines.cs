/*
 * Shows a simple viewer of example pictures. On load, each file in the MooreExample folder under
 * the startup path that opens as a Bitmap is stored in a dictionary keyed from 1 upward, and the
 * first one is displayed. The picture box's Tag holds the current key. The previous and next
 * buttons read it, step with wrap-around, write it back and refresh the "k/n" counter in label1.
 * Closing drops the image and the dictionary, then forces a garbage collection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace BriraRia.Cabinet
{
    public class Form_ShowMooreLines : Form
    {
        string directory = Path.Combine(Application.StartupPath, "MooreExample");
        /// <summary>
        /// Total number of loaded pictures, set once on load and used as the denominator of the
        /// counter text.
        /// </summary>
        private int num;
        /// <summary>
        /// Maps a 1-based position to its picture; keys run contiguously from 1 to Count, which
        /// both navigation handlers rely on.
        /// </summary>
        Dictionary<int, Bitmap> _allPictureFiles = new Dictionary<int, Bitmap>() { };

        private IContainer components = null;
        private PictureBox pictureBox1;
        private Label label_MooreTips;
        private VistaButtonTest.VistaButton vistaButton_Up;
        private VistaButtonTest.VistaButton vistaButton_Down;
        private VistaButtonTest.VistaButton vistaButton_Close;
        private Label label1;
        private Label label2;

        public Form_ShowMooreLines()
        {
            InitializeComponent();
        }

        private void Form_ShowMooreLines_Load(object sender, EventArgs e)
        {
            Nova.Resource.Language.MultiLanguageUtils.UpdateLanguage(Form_Main.LangResFile, this);
            //默认加载第一张图片
            int m_picNum = 0;
            Bitmap m_picture;
            string[] m_allFiles = Directory.GetFiles(directory);
            for (int i = 0; i < m_allFiles.Length; i++)
            {
                try
                {
                    m_picture = null;
                    m_picture = new Bitmap(m_allFiles[i]);
                    // The key grows only after the Bitmap opens, so files that fail to load leave
                    // no gaps: with a.png, notes.txt and b.png the keys are 1 and 2.
                    m_picNum++;
                    _allPictureFiles.Add(m_picNum, m_picture);
                }
                catch { }
            }
            m_picNum = 1;
            // Key 1 exists only when at least one file in the folder loaded as a picture.
            this.pictureBox1.Image = this._allPictureFiles[m_picNum];
            this.pictureBox1.Tag = m_picNum;
            this.num = this._allPictureFiles.Count;
            this.label1.Text = "1/" + num;
        }

        private void vistaButton_Up_Click(object sender, EventArgs e)
        {
            int m_num = (int)this.pictureBox1.Tag;
            int pictureNum = 0;
            // Going back from the first picture wraps to the last; with 3 pictures, Tag 1 becomes
            // 3 and the counter reads "3/3".
            if (m_num == 1)
            {
                pictureNum = this._allPictureFiles.Count;
                this.pictureBox1.Image = this._allPictureFiles[this._allPictureFiles.Count];
                this.pictureBox1.Tag = this._allPictureFiles.Count;
            }
            else
            {
                pictureNum = m_num - 1;
                this.pictureBox1.Image = this._allPictureFiles[m_num - 1];
                this.pictureBox1.Tag = (m_num - 1);
            }
            this.label1.Text = pictureNum.ToString() + "/" + num;
        }

        private void vistaButton_Down_Click(object sender, EventArgs e)
        {
            int m_num = (int)this.pictureBox1.Tag;
            int pictureNum = 0;
            // Going forward from the last picture wraps to the first, so Tag 3 of 3 becomes 1 and
            // the counter reads "1/3".
            if (m_num == this._allPictureFiles.Count)
            {
                pictureNum = 1;
                this.pictureBox1.Image = this._allPictureFiles[pictureNum];
                this.pictureBox1.Tag = pictureNum;
            }
            else
            {
                pictureNum = m_num + 1;
                this.pictureBox1.Image = this._allPictureFiles[m_num + 1];
                this.pictureBox1.Tag = (m_num + 1);

            }
            this.label1.Text = pictureNum.ToString() + "/" + num;
        }

        private void vistaButton_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void Form_ShowMooreLines_FormClosing(object sender, FormClosingEventArgs e)
        {
            //释放资源
            if (this.pictureBox1.Image != null)
            {
                // Dropping these references lets the bitmaps become collectable before the forced
                // collection below.
                this.pictureBox1.Image = null;
            }
            if (this._allPictureFiles != null)
            {
                this._allPictureFiles = null;
            }
            GC.Collect();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pictureBox1 = new PictureBox();
            this.label_MooreTips = new Label();
            this.vistaButton_Up = new VistaButtonTest.VistaButton();
            this.vistaButton_Down = new VistaButtonTest.VistaButton();
            this.vistaButton_Close = new VistaButtonTest.VistaButton();
            this.label1 = new Label();
            this.label2 = new Label();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new Point(19, 50);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(517, 349);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // label_MooreTips
            // 
            this.label_MooreTips.AutoSize = true;
            this.label_MooreTips.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label_MooreTips.Location = new Point(19, 22);
            this.label_MooreTips.Name = "label_MooreTips";
            this.label_MooreTips.Size = new Size(371, 14);
            this.label_MooreTips.TabIndex = 1;
            this.label_MooreTips.Text = "摩尔纹是由于高频干扰出现的无规律的条纹，如以下图片：";
            // 
            // vistaButton_Up
            // 
            this.vistaButton_Up.BackColor = Color.Transparent;
            this.vistaButton_Up.Location = new Point(289, 410);
            this.vistaButton_Up.Name = "vistaButton_Up";
            this.vistaButton_Up.Size = new Size(75, 28);
            this.vistaButton_Up.TabIndex = 23;
            this.vistaButton_Up.Text = "上一张";
            this.vistaButton_Up.Click += new EventHandler(this.vistaButton_Up_Click);
            // 
            // vistaButton_Down
            // 
            this.vistaButton_Down.BackColor = Color.Transparent;
            this.vistaButton_Down.Location = new Point(376, 410);
            this.vistaButton_Down.Name = "vistaButton_Down";
            this.vistaButton_Down.Size = new Size(75, 28);
            this.vistaButton_Down.TabIndex = 23;
            this.vistaButton_Down.Text = "下一张";
            this.vistaButton_Down.Click += new EventHandler(this.vistaButton_Down_Click);
            // 
            // vistaButton_Close
            // 
            this.vistaButton_Close.BackColor = Color.Transparent;
            this.vistaButton_Close.Location = new Point(461, 410);
            this.vistaButton_Close.Name = "vistaButton_Close";
            this.vistaButton_Close.Size = new Size(75, 28);
            this.vistaButton_Close.TabIndex = 23;
            this.vistaButton_Close.Text = "关闭";
            this.vistaButton_Close.Click += new EventHandler(this.vistaButton_Close_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new Point(109, 407);
            this.label1.Name = "label1";
            this.label1.Size = new Size(49, 14);
            this.label1.TabIndex = 24;
            this.label1.Text = "label1";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(20, 408);
            this.label2.Name = "label2";
            this.label2.Size = new Size(89, 12);
            this.label2.TabIndex = 25;
            this.label2.Text = "正在查看图像：";
            // 
            // Form_ShowMooreLines
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.AliceBlue;
            this.ClientSize = new Size(554, 446);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.vistaButton_Close);
            this.Controls.Add(this.vistaButton_Down);
            this.Controls.Add(this.vistaButton_Up);
            this.Controls.Add(this.label_MooreTips);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_ShowMooreLines";
            this.Text = "什么是摩尔纹";
            this.Load += new EventHandler(this.Form_ShowMooreLines_Load);
            this.FormClosing += new FormClosingEventHandler(this.Form_ShowMooreLines_FormClosing);
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
