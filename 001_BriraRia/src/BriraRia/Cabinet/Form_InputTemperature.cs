/*
 * Modal dialog that asks for the current cabinet temperature. The caller reads T1 after the dialog
 * returns OK; Cancel closes it without parsing the text box.
 */
using System;
using Nova.Windows.Forms;

namespace BriraRia.Cabinet
{
    /// <summary>
    /// 弹出窗体：输入当前温度值
    /// </summary>
    public partial class Form_InputTemperature : System.Windows.Forms.Form
    {
        public Form_InputTemperature()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Backing value of T1, which the OK handler also writes directly through TryParse.
        /// </summary>
        private double T = 0;

        /// <summary>
        /// 设 置/返 回 温度值
        /// </summary>
        public double T1
        {
            get { return T; }
            set { T = value; }
        }
       
        /// <summary>
        /// “确定”
        /// </summary>        
        private void crystalButton_Ok_Click(object sender, EventArgs e)
        {
            // TryParse writes into T even on failure and sets it to 0. Input " 25.5 " gives 25.5
            // and closes with OK, while "abc" leaves T at 0, shows a message and keeps the dialog
            // open.
            if (double.TryParse(textBox1.Text.Trim(), out T) == true)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
            else
            {
                CustomMessageBox.ShowTopMostCustomMessageBox(this, "输入值不正确，请重新输入！");
            }
        }

        /// <summary>
        /// “取消”
        /// </summary>
        private void btn_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

    }
}
