/*
 * Lets the user choose whether coefficients are uploaded the fast way or the steady way. Callers
 * preset the choice with setUploadType, show the form and read the choice back with getUploadType
 * once OK has closed it.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BriraRia.Cabinet
{
    public partial class Form_UploadType : Form
    {
        /// <summary>
        /// 信息描述
        /// </summary>
        private Hashtable _infoTable;

        private IContainer components = null;
        private RadioButton radioButton_FastUpload;
        private RadioButton radioButton_SteadyUpload;
        private Button button_OK;

        public Form_UploadType()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 设置上传方式
        /// </summary>
        /// <param name="isSteadyUpload">上传方式，为true为稳定上传，为false为快速上传</param>
        public void setUploadType(bool isSteadyUpload)
        {
            // Only the steady button is set; fast starts checked in InitializeComponent, and
            // checking steady clears it because both radio buttons share the form as their
            // container.
            this.radioButton_SteadyUpload.Checked = isSteadyUpload;
        }

        /// <summary>
        /// 获取当前设置的上传方式
        /// </summary>
        /// <returns>返回false为快速上传，返回true为稳定上传</returns>
        public bool getUploadType()
        {
            // Anything other than steady being checked counts as fast.
            return this.radioButton_SteadyUpload.Checked;
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            // The result is OK whichever button is checked; the choice itself is read through
            // getUploadType.
            this.DialogResult=DialogResult.OK;
            this.Close();
        }
        /// <summary>
        /// Loads the window's texts and messages from the language file.
        /// </summary>
        private void Form_UploadType_Load(object sender, EventArgs e)
        {
            Nova.Resource.Language.MultiLanguageUtils.UpdateLanguage(Form_Main.LangResFile, this);
            Nova.Resource.Language.MultiLanguageUtils.ReadLanguageResource(Form_Main.LangResFile, "Form_UploadType_String", out _infoTable);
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
            this.radioButton_FastUpload = new RadioButton();
            this.radioButton_SteadyUpload = new RadioButton();
            this.button_OK = new Button();
            this.SuspendLayout();
            // 
            // radioButton_FastUpload
            // 
            this.radioButton_FastUpload.AutoSize = true;
            this.radioButton_FastUpload.Checked = true;
            this.radioButton_FastUpload.Location = new Point(23, 23);
            this.radioButton_FastUpload.Name = "radioButton_FastUpload";
            this.radioButton_FastUpload.Size = new Size(71, 16);
            this.radioButton_FastUpload.TabIndex = 5;
            this.radioButton_FastUpload.TabStop = true;
            this.radioButton_FastUpload.Text = "快速上传";
            this.radioButton_FastUpload.UseVisualStyleBackColor = true;
            // 
            // radioButton_SteadyUpload
            // 
            this.radioButton_SteadyUpload.AutoSize = true;
            this.radioButton_SteadyUpload.Location = new Point(153, 23);
            this.radioButton_SteadyUpload.Name = "radioButton_SteadyUpload";
            this.radioButton_SteadyUpload.Size = new Size(71, 16);
            this.radioButton_SteadyUpload.TabIndex = 4;
            this.radioButton_SteadyUpload.Text = "稳定上传";
            this.radioButton_SteadyUpload.UseVisualStyleBackColor = true;
            // 
            // button_OK
            // 
            this.button_OK.Location = new Point(85, 62);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new Size(75, 23);
            this.button_OK.TabIndex = 6;
            this.button_OK.Text = "确认";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new EventHandler(this.button_OK_Click);
            // 
            // Form_UploadType
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(282, 104);
            this.ControlBox = false;
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.radioButton_FastUpload);
            this.Controls.Add(this.radioButton_SteadyUpload);
            this.Name = "Form_UploadType";
            this.Text = "系数上传";
            this.Load += new EventHandler(this.Form_UploadType_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
