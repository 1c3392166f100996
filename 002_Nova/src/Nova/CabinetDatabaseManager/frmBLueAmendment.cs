/*
 * Lets the user pick two blue correction ratios on sliders and hands them back to whoever opened
 * the dialog. The constructor builds the controls and wires each slider's Scroll event to write
 * its value divided by 100 into the matching label. Load applies the language file and then sets
 * the sliders and labels from _blueCx and _blueCy, so those fields must be set before the form is
 * shown. OK parses the labels, not the sliders, back into the fields, raises setTextValueEvent and
 * closes with DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Nova.CabinetDatabaseManager
{
    /// <summary>
    /// The blue correction ratios of the tool (X and Y, 0 to 1 in steps of 0.01). _blueCx and
    /// _blueCy give the ratios shown when it opens; OK hands the chosen ones to setTextValueEvent
    /// (X first, then Y), Cancel hands on nothing. Its texts are the frmBLueAmendment section of the
    /// tool's language file.
    /// </summary>
    public class frmBLueAmendment : Form
    {
        /// <summary>
        /// After OK these hold the values parsed from the labels; after Cancel they keep what they
        /// held when the dialog opened.
        /// </summary>
        public float _blueCx;
        public float _blueCy;

        /// <summary>
        /// Null when nobody subscribed, in which case OK only updates the two fields and closes.
        /// </summary>
        public event setTextValue setTextValueEvent;

        private TrackBar trackBar_XRatio;
        private TrackBar trackBar_YRatio;
        private Label label_XParamResult;
        private Label label_YParamResult;

        public frmBLueAmendment()
        {
            GroupBox groupBox_BlueAmendment = new GroupBox { Name = "groupBox_BlueAmendment", Location = new Point(13, 25), Size = new Size(404, 122), Text = "蓝色修正参数" };
            // Maximum 100 with the default Minimum of 0 gives 101 positions, so the Scroll handler
            // turns position 37 into 0.37.
            trackBar_XRatio = new TrackBar { Name = "trackBar_XRatio", Location = new Point(71, 34), Size = new Size(284, 45), Maximum = 100 };
            trackBar_YRatio = new TrackBar { Name = "trackBar_YRatio", Location = new Point(71, 71), Size = new Size(284, 45), Maximum = 100 };
            label_XParamResult = new Label { Name = "label_XParamResult", Location = new Point(351, 37), AutoSize = true };
            label_YParamResult = new Label { Name = "label_YParamResult", Location = new Point(351, 74), AutoSize = true };
            groupBox_BlueAmendment.Controls.AddRange(new System.Windows.Forms.Control[] {
                new Label { Name = "label_XParam", Location = new Point(18, 37), AutoSize = true, Text = "X参数：" },
                new Label { Name = "label_YParam", Location = new Point(18, 74), AutoSize = true, Text = "Y参数：" },
                trackBar_XRatio, trackBar_YRatio, label_XParamResult, label_YParamResult });
            Button button_OK = new Button { Name = "crystalButton_OK", Location = new Point(281, 157), Size = new Size(63, 28), Text = "确认" };
            Button button_Cancel = new Button { Name = "crystalButton_Cancel", Location = new Point(350, 157), Size = new Size(64, 28), Text = "取消", DialogResult = DialogResult.Cancel };
            // Scroll fires only when the user moves a slider, not when Load assigns Value, which
            // is why Load also writes the label texts itself.
            trackBar_XRatio.Scroll += (sender, e) => label_XParamResult.Text = (trackBar_XRatio.Value / 100.0).ToString();
            trackBar_YRatio.Scroll += (sender, e) => label_YParamResult.Text = (trackBar_YRatio.Value / 100.0).ToString();
            button_OK.Click += crystalButton_OK_Click;
            Controls.AddRange(new System.Windows.Forms.Control[] { groupBox_BlueAmendment, button_OK, button_Cancel });
            CancelButton = button_Cancel;
            BackColor = Color.AliceBlue;
            ClientSize = new Size(433, 194);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmBLueAmendment";
            StartPosition = FormStartPosition.CenterParent;
            Text = "蓝色修正参数设置";
            Load += frmBLueAmendment_Load;
        }

        private void frmBLueAmendment_Load(object sender, EventArgs e)
        {
            Nova.Resource.Language.MultiLanguageUtils.UpdateLanguage(FormMain.LanFileName, this);
            // The sliders hold whole hundredths; the labels keep the exact ratios, so OK on an
            // untouched slider hands them back unchanged.
            trackBar_XRatio.Value = Math.Max(0, Math.Min(100, (int)(_blueCx * 100)));
            // The cast truncates and the clamp keeps Value within 0 to 100, since TrackBar throws
            // on out-of-range values: 0.379 becomes 37 and 1.5 becomes 100.
            trackBar_YRatio.Value = Math.Max(0, Math.Min(100, (int)(_blueCy * 100)));
            label_XParamResult.Text = _blueCx.ToString();
            label_YParamResult.Text = _blueCy.ToString();
        }

        private void crystalButton_OK_Click(object sender, EventArgs e)
        {
            // Both texts were produced by float or double ToString in the current culture, so
            // parsing in that same culture reads them back.
            _blueCx = float.Parse(label_XParamResult.Text);
            _blueCy = float.Parse(label_YParamResult.Text);
            if (setTextValueEvent != null)
            {
                // Raised before the form closes, so handlers run while the dialog is still open.
                setTextValueEvent(_blueCx, _blueCy);
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
