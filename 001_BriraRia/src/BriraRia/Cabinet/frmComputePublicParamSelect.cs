/*
 * Modal dialog that asks how to proceed when public parameters have not been generated yet:
 * continue, force generation, or continue for five more cabinets before asking again. The caller
 * can preset a choice through ComputePublicOperType, which checks the matching radio button. After
 * OK, the caller reads the property back to get the checked option; Cancel returns without
 * changing it.
 */
using System;
using System.Windows.Forms;
using Nova.Resource.Language;


namespace BriraRia.Cabinet
{
    public partial class frmComputePublicParamSelect : Form
    {
        private ComputePublicOperType _computePublicOperType;//选择公共参数操作类型

        public ComputePublicOperType ComputePublicOperType
        {
            get { return _computePublicOperType; }
            // Setting the value also checks the matching radio button, which unchecks the others
            // in the group; a value not listed here leaves the buttons as they are.
            set
            {
                _computePublicOperType = value;
                switch (value)
                {
                    case ComputePublicOperType.Continue: rbtnContinue.Checked = true; break;
                    case ComputePublicOperType.Constraint: rbtnConstraint.Checked = true; break;
                    case ComputePublicOperType.CorrectFiveAndTitle: rbtnCorrectFiveAndTitle.Checked = true; break;
                    default:
                        break;
                }
            }
        }

        public frmComputePublicParamSelect()
        {
            InitializeComponent();
        }

        private void frmComputePublicParamSelect_Load(object sender, EventArgs e)
        {
            //加载语言接口
            MultiLanguageUtils.UpdateLanguage(Form_Main.LangResFile, this);//多语言接口
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            // If no button is checked, the earlier value is kept.
            if (rbtnContinue.Checked)
            {
                _computePublicOperType = ComputePublicOperType.Continue;
            }
            else if (rbtnConstraint.Checked)
            {
                _computePublicOperType = ComputePublicOperType.Constraint;
            }
            else if (rbtnCorrectFiveAndTitle.Checked)
            {
                _computePublicOperType = ComputePublicOperType.CorrectFiveAndTitle;
            }
            // Setting DialogResult on a modally shown form closes it and returns OK to the
            // ShowDialog caller.
            DialogResult = DialogResult.OK;
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
