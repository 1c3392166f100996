/*
 * Edits how cabinet names are generated for the first bound cabinet: either manually, or
 * automatically from a fixed prefix, a digit count, a start number and an interval. The load
 * handler copies the stored settings into the controls. Each change to the prefix, digit count or
 * start number rebuilds a preview such as "A-001" through FactoryCabinetName. OK writes the
 * controls back into the same CabinetParasData and closes with DialogResult.OK; Cancel closes
 * without writing. When the layout has more than one row or column, automatic naming is forced and
 * manual is disabled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Nova.Resource.Language;


namespace BriraRia.Cabinet
{
    public partial class frmCabinetNameAdvanceSetting : Form
    {
        /// <summary>
        /// Characters that textBox_Fixation_KeyPress drops when they are typed into the prefix box.
        /// </summary>
        private static readonly char[] _unormalChars = { '/', ':', '*', '?', '"', '<', '>', '\\', '|', '\'', '@' };

        public frmCabinetNameAdvanceSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Both radio buttons share this handler; the panel with the automatic settings is usable
        /// only while Auto is checked.
        /// </summary>
        private void radioButton_Auto_Click(object sender, EventArgs e)
        {
            if (radioButton_Auto.Checked)
            {
                panel_Auto.Enabled = true;
            }
            else if (radioButton_Manual.Checked)
            {
                panel_Auto.Enabled = false;
            }
        }

        private void frmCabinetNameAdvanceSetting_Load(object sender, EventArgs e)
        {
            radioButton_Auto.Checked = ((CabinetParasData)Form_Main.BindingParas.List[0]).IsAutoCabinetName;

            textBox_Fixation.Text = ((CabinetParasData)Form_Main.BindingParas.List[0]).AutoCabinetNameFixation;
            // The stored digit count is 1-based and the combo index 0-based, so a count of 3
            // selects index 2, item "3". Where setting the prefix, index or start number here
            // changes a value, their change handlers run and refresh the preview.
            comboBox_Numeric.SelectedIndex = ((CabinetParasData)Form_Main.BindingParas.List[0]).AutoCabinetNameNumeric - 1;
            floatNumberTextbox_StartNumber.Text = ((CabinetParasData)Form_Main.BindingParas.List[0]).AutoCabinetNameStartNumberic.ToString();
            // NumericUpDown throws if the value is outside its Minimum of 1 and its default
            // Maximum of 100.
            this.numericUpDown1.Value = ((CabinetParasData)Form_Main.BindingParas.List[0]).AutoCabinetNameInternal;

            //配置多多语言
            MultiLanguageUtils.UpdateLanguage(Form_Main.LangResFile, this);

            if (((CabinetParasData)Form_Main.BindingParas.List[0]).CabinetRow > 1 ||
                ((CabinetParasData)Form_Main.BindingParas.List[0]).CabinetCol > 1)
            {
                radioButton_Auto.Checked = true;
                // Setting Checked in code does not raise Click, so the handler is called directly
                // to enable the automatic panel.
                this.radioButton_Auto_Click(null, null);
                this.radioButton_Manual.Checked = false;
                this.radioButton_Manual.Enabled = false;
            }
        }

        private void vistaButton_ok_Click(object sender, EventArgs e)
        {
            ((CabinetParasData)Form_Main.BindingParas.List[0]).IsAutoCabinetName = radioButton_Auto.Checked;
            ((CabinetParasData)Form_Main.BindingParas.List[0]).AutoCabinetNameFixation = textBox_Fixation.Text;
            ((CabinetParasData)Form_Main.BindingParas.List[0]).AutoCabinetNameNumeric = comboBox_Numeric.SelectedIndex + 1;

            int startNumber = 1;
            // If the start number does not parse as an int, the start number already stored is
            // kept.
            if (int.TryParse(floatNumberTextbox_StartNumber.Text, out startNumber))
            {
                ((CabinetParasData)Form_Main.BindingParas.List[0]).AutoCabinetNameStartNumberic = startNumber;
            }
            ((CabinetParasData)Form_Main.BindingParas.List[0]).IsUseAutoStartAutoNumberic = false;
            ((CabinetParasData)Form_Main.BindingParas.List[0]).AutoCabinetNameInternal = (int)this.numericUpDown1.Value;
            this.DialogResult = DialogResult.OK;
        }

        private void vistaButton_cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void textBox_Fixation_TextChanged(object sender, EventArgs e)
        {
            // Like the two handlers below, this rebuilds the preview only while the start number
            // parses as an int.
            int startNumber = 1;
            if (int.TryParse(floatNumberTextbox_StartNumber.Text, out startNumber))
            {
                FactoryCabinetName(textBox_Fixation.Text, comboBox_Numeric.SelectedIndex, startNumber);
            }
        }

        private void comboBox_Numeric_SelectedIndexChanged(object sender, EventArgs e)
        {
            int startNumber = 1;
            if (int.TryParse(floatNumberTextbox_StartNumber.Text, out startNumber))
            {
                FactoryCabinetName(textBox_Fixation.Text, comboBox_Numeric.SelectedIndex, startNumber);
            }
        }

        private void floatNumberTextbox_StartNumber_TextChanged(object sender, EventArgs e)
        {
            int startNumber = 1;
            if (int.TryParse(floatNumberTextbox_StartNumber.Text, out startNumber))
            {
                FactoryCabinetName(textBox_Fixation.Text, comboBox_Numeric.SelectedIndex, startNumber);
            }

        }

        /// <summary>
        /// The combo index 0 to 4 picks a format of 1 to 5 zeros, which pads the number to at least
        /// that many digits. Prefix "A-", index 2 and start 7 give "A-007"; 1234 at index 1 stays
        /// "A-1234". Any other index, such as -1 when nothing is selected, leaves an empty format
        /// and the plain number.
        /// </summary>
        private string FactoryCabinetName(string strFixation, int numeric, int startNumber)
        {
            string result = "";
            string strNumeric = "";
            switch (numeric)
            {
                case 0:
                    strNumeric = "0";
                    break;
                case 1:
                    strNumeric = "00";
                    break;
                case 2:
                    strNumeric = "000";
                    break;
                case 3:
                    strNumeric = "0000";
                    break;
                case 4:
                    strNumeric = "00000";
                    break;
                default:
                    break;
            }
            result = string.Format("{0}{1}", strFixation, startNumber.ToString(strNumeric));
            label_CabinetNameExampleResult.Text = result;
            return result;

        }

        /// <summary>
        /// Marking the event handled stops the character from reaching the text box.
        /// </summary>
        private void textBox_Fixation_KeyPress(object sender, KeyPressEventArgs e)
        {
            for (int i = 0; i < _unormalChars.Length; i++)
            {
                if (e.KeyChar == _unormalChars[i])
                {
                    e.Handled = true;
                    return;
                }
            }
        }



    }
}
