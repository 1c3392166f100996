/*
 * A bar with two buttons, previous and next, that a parent form drives: it switches them on or off
 * and sets their captions through write-only properties, and it subscribes to PreClickEvent and
 * NextClickEvent, which pass each button click on. The control does no navigation itself, and its
 * column and row properties only hold values for callers.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Nova.NVControl;

namespace BriraRia.Cabinet
{
    public class CainetPreOrNextUserControl : UserControl
    {
        private IContainer components;
        private CrystalButton btn_Next;
        private CrystalButton btn_Pre;

        public CainetPreOrNextUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// There is no getter, so callers must track each button's enabled state themselves.
        /// </summary>
        public bool PreBottonEnable
        {
            set
            {
                this.btn_Pre.Enabled = value;
            }
        }

        public bool NextBottonEnable
        {
            set
            {
                this.btn_Next.Enabled = value;
            }
        }

        public string PreBottonText
        {
            set
            {
                this.btn_Pre.Text = value;
            }
        }

        public string NextBottonText
        {
            set
            {
                this.btn_Next.Text = value;
            }
        }

        /// <summary>
        /// The cabinet (column, row) shown; set by the designer code of the main window.
        /// </summary>
        public int CurDisplayCabinetCol { get; set; }
        public int CurDisplayCabinetRow { get; set; }
        public event EventHandler PreClickEvent;
        public event EventHandler NextClickEvent;

        /// <summary>
        /// With no subscriber the click does nothing; the sender passed on is the inner button, not
        /// this control.
        /// </summary>
        private void btn_Pre_Click(object sender, EventArgs e)
        {
            if (this.PreClickEvent != null)
            {
                this.PreClickEvent(sender, e);
            }
        }

        private void btn_Next_Click(object sender, EventArgs e)
        {
            if (this.NextClickEvent != null)
            {
                this.NextClickEvent(sender, e);
            }
        }

        private void CainetPreOrNextUserControl_Load(object sender, EventArgs e)
        {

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
        /// Both buttons anchor to the top right, so they keep their offset from the right edge when
        /// the bar is resized.
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_Next = new CrystalButton();
            this.btn_Pre = new CrystalButton();
            this.SuspendLayout();
            // 
            // btn_Next
            // 
            this.btn_Next.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btn_Next.BackColor = Color.DodgerBlue;
            this.btn_Next.BottonActivatedColor = SystemColors.ActiveCaption;
            this.btn_Next.ButtonBusyBorderColor = SystemColors.ActiveCaption;
            this.btn_Next.ButtonClickColor = SystemColors.ActiveCaption;
            this.btn_Next.ButtonCornorRadius = 3;
            this.btn_Next.ButtonFreeBorderColor = Color.LightSlateGray;
            this.btn_Next.ButtonSelectedColor = Color.DodgerBlue;
            this.btn_Next.ForeColor = Color.MidnightBlue;
            this.btn_Next.ImageAlign = ContentAlignment.MiddleLeft;
            this.btn_Next.IsButtonFoucs = false;
            this.btn_Next.Location = new Point(395, 5);
            this.btn_Next.Name = "btn_Next";
            this.btn_Next.Size = new Size(77, 23);
            this.btn_Next.TabIndex = 20;
            this.btn_Next.Text = "下一步";
            this.btn_Next.UseVisualStyleBackColor = false;
            this.btn_Next.Click += new EventHandler(this.btn_Next_Click);
            // 
            // btn_Pre
            // 
            this.btn_Pre.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btn_Pre.BackColor = Color.DodgerBlue;
            this.btn_Pre.BottonActivatedColor = SystemColors.ActiveCaption;
            this.btn_Pre.ButtonBusyBorderColor = SystemColors.ActiveCaption;
            this.btn_Pre.ButtonClickColor = SystemColors.ActiveCaption;
            this.btn_Pre.ButtonCornorRadius = 3;
            this.btn_Pre.ButtonFreeBorderColor = Color.LightSlateGray;
            this.btn_Pre.ButtonSelectedColor = Color.DodgerBlue;
            this.btn_Pre.ForeColor = Color.MidnightBlue;
            this.btn_Pre.ImageAlign = ContentAlignment.MiddleLeft;
            this.btn_Pre.IsButtonFoucs = false;
            this.btn_Pre.Location = new Point(303, 5);
            this.btn_Pre.Name = "btn_Pre";
            this.btn_Pre.Size = new Size(77, 23);
            this.btn_Pre.TabIndex = 19;
            this.btn_Pre.Text = "上一步";
            this.btn_Pre.UseVisualStyleBackColor = false;
            this.btn_Pre.Click += new EventHandler(this.btn_Pre_Click);
            // 
            // CainetPreOrNextUserControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.AliceBlue;
            this.Controls.Add(this.btn_Next);
            this.Controls.Add(this.btn_Pre);
            this.Name = "CainetPreOrNextUserControl";
            this.Size = new Size(484, 35);
            this.Load += new EventHandler(this.CainetPreOrNextUserControl_Load);
            this.ResumeLayout(false);
        }
    }
}
