/*
 * Number text box whose DecimalDigitCapacity only passes through to the base class, re-declared so
 * the form designer shows it.
 */
using System.ComponentModel;
using System.Windows.Forms;


using Nova.Control;

namespace BriraRia.Cabinet
{
    public class FloatTextBoxFiveDecimal : FloatNumberTextbox
    {
        /// <summary>
        /// These attributes put the property in the designer's property grid under a custom
        /// category.
        /// </summary>
        [Description("数据位数")]
        [DefaultValue("")]
        [Browsable(true)]
        [Category("自定义控件界面显示")]
        public override int DecimalDigitCapacity
        {
            get
            {
                return base.DecimalDigitCapacity;
            }
            set
            {
                base.DecimalDigitCapacity = value;
            }
        }
    }
}
