/*
 * Edits two blue-correction ratios and a blue-and-white flag stored on the first entry of
 * Form_Main.BindingParas, cast to CabinetParasData. Load copies them into the track bars and
 * labels, scrolling rewrites a label, and OK parses the labels back into that entry and
 * PublicData. Cancel leaves the entry untouched.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;


using Nova.Cabinet.ProjectManage;
using Nova.Correct.CorrectProcess;
using Nova.Correct.Application;
using Nova.LCT.CorrectionProtocol;
using Nova.Runtime.Serialization;
using Nova.Diagnostics;

using Nova.NVControl;

namespace BriraRia.Cabinet
{
    public partial class frmBLueAmendment :Form 
    {
        public frmBLueAmendment()
        {
            InitializeComponent();
        }

        private void frmBLueAmendment_Load(object sender, EventArgs e)
        {
            Nova.Resource.Language.MultiLanguageUtils.UpdateLanguage(Form_Main.LangResFile, this);
            // The check box is hidden in the designer, so OK writes back the flag loaded here.
            checkBox_UseBlueAndWhiteCorrect.Checked = ((CabinetParasData)Form_Main.BindingParas.List[0]).IsUseBlueAndWhiteCorrect;
            PublicData.IsUseBlueAndWhiteCorrect = ((CabinetParasData)Form_Main.BindingParas.List[0]).IsUseBlueAndWhiteCorrect;

            // Each ratio is scaled by 100 onto the 0–100 track range, so 0.37 becomes 37. A stored
            // ratio outside 0 to 1 makes this assignment throw.
            trackBar_XRatio.Value = (int)(((CabinetParasData)Form_Main.BindingParas.List[0]).BlueXyCxRatio * 100);
            trackBar_YRatio.Value = (int)(((CabinetParasData)Form_Main.BindingParas.List[0]).BlueXyCyRatio * 100);
            // The label keeps the stored text, so an unscrolled ratio is saved exactly as loaded.
            label_XParamResult.Text = ((CabinetParasData)Form_Main.BindingParas.List[0]).BlueXyCxRatio.ToString();
            label_YParamResult.Text = ((CabinetParasData)Form_Main.BindingParas.List[0]).BlueXyCyRatio.ToString();
        }

        private void crystalButton_OK_Click(object sender, EventArgs e)
        {
            ((CabinetParasData)Form_Main.BindingParas.List[0]).BlueXyCxRatio = float.Parse(label_XParamResult.Text);
            ((CabinetParasData)Form_Main.BindingParas.List[0]).BlueXyCyRatio = float.Parse(label_YParamResult.Text);
            PublicData.IsUseBlueAndWhiteCorrect = checkBox_UseBlueAndWhiteCorrect.Checked;
            ((CabinetParasData)Form_Main.BindingParas.List[0]).IsUseBlueAndWhiteCorrect = checkBox_UseBlueAndWhiteCorrect.Checked;
            // Lets a ShowDialog caller tell confirmation from cancel.
            this.DialogResult = DialogResult.OK;

            this.Close();
        }

        private void crystalButton_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void trackBar_XRatio_Scroll(object sender, EventArgs e)
        {
            // This reverses the load scaling: position 37 shows "0.37", which OK later parses.
            label_XParamResult.Text = (((double)trackBar_XRatio.Value )/ 100).ToString();
        }

        private void trackBar_YRatio_Scroll(object sender, EventArgs e)
        {
            label_YParamResult.Text = (((double)trackBar_YRatio.Value)/ 100).ToString();
        }
    }


}
