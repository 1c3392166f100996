/*
 * Relays the operator's choices to Tab_Camera through public delegate fields and the AnalysisClick
 * event, and receives pictures, the saturation table and state back through public methods. The
 * chosen colour selects a table row, whose brightness and exposure are copied into the slider and
 * drop-down. While the code itself sets controls, _isLoading keeps those changes from being sent
 * back as if the operator had made them. Pictures can arrive on any thread through
 * SendCaptureDataEvent and are shown on the UI thread.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Nova.Correct.Base;
using Nova.Correct.CameraInterface;

namespace BriraRia.Cabinet
{
    /// <summary>
    /// Tab_Camera's preview of the scientific camera: the last picture the camera sent, the
    /// saturation table of Tab_Camera (its BindingSource; "分析" analyses a colour through
    /// AnalysisClick), and for the chosen colour the screen's brightness (OnChangeLum), the exposure
    /// (OnChangeExposureTime, in seconds), a preview picture (OnRequestPreviewImage, analysed at once
    /// when real-time analysis is on), the automatic/manual choice (OnAnalysisModeChanged) and the
    /// one-click automatic analysis (OnButtonClick).
    /// </summary>
    public class Form_Preview : Form
    {
        public delegate void buttonClick();
        public delegate void ChangeLum(LEDColorType color, int iLum);
        public delegate void ChangeExposureTime(LEDColorType color, string strExposureTime);
        public delegate void AnalysisModeChanged(bool isAuto);
        public delegate void RequestPreviewImage(LEDColorType color, bool isRtAnalysis);

        /// <summary>
        /// These are plain delegate fields, each null until Tab_Camera assigns it. Every handler
        /// checks for null first, so an unassigned field just makes its control do nothing.
        /// </summary>
        public buttonClick OnButtonClick;
        public ChangeLum OnChangeLum;
        public ChangeExposureTime OnChangeExposureTime;
        public AnalysisModeChanged OnAnalysisModeChanged;
        public RequestPreviewImage OnRequestPreviewImage;

        /// <summary>
        /// A cell of the saturation table was clicked; the analyse column comes as column 7, as in
        /// Tab_Camera's own table.
        /// </summary>
        public event DataGridViewCellEventHandler AnalysisClick;

        private const int AnalyseColumn = 7;

        private PictureBox pictureBox_preview;
        private DataGridView dataGridView_saturation;
        private RadioButton radioButton_red;
        private RadioButton radioButton_green;
        private RadioButton radioButton_blue;
        private TrackBar trackBar_lum;
        private ComboBox comboBox_exposure;
        private CheckBox checkBox_rtAnalysis;
        private RadioButton radioButton_auto;
        private RadioButton radioButton_manual;
        private Button btn_preview;
        private Button btn_allAuto;
        private Label label_info;

        private readonly string[] _tvMode;
        private readonly CameraCtrl.ICameraInfo _cameraInfo;
        private ICameraController _cameraController;
        private string _imageFolder;
        private string _savePath;
        /// <summary>
        /// Set while SetAutoAnalysisState or ShowCurrentRow changes controls, so their change
        /// events don't call OnChangeLum, OnChangeExposureTime or OnAnalysisModeChanged.
        /// </summary>
        private bool _isLoading;

        public Form_Preview(string[] tvMode, string langResFile, CameraCtrl.ICameraInfo cameraInfo, bool isRtAnalysis)
        {
            InitializeComponent();
            // A null exposure list is treated as empty, so the drop-down has no choices.
            _tvMode = tvMode ?? new string[0];
            _cameraInfo = cameraInfo;
            comboBox_exposure.Items.AddRange(_tvMode);
            checkBox_rtAnalysis.Checked = isRtAnalysis;
            if (!string.IsNullOrEmpty(langResFile))
            {
                Nova.Resource.Language.MultiLanguageUtils.UpdateLanguage(langResFile, this);
            }
        }

        private LEDColorType CurrentColor
        {
            get
            {
                // When neither red nor blue is checked the colour is green, which is also the
                // button checked at start.
                return radioButton_red.Checked ? LEDColorType.RedLed : radioButton_blue.Checked ? LEDColorType.BlueLed : LEDColorType.GreenLed;
            }
        }

        public void SetAutoAnalysisState(bool isAuto)
        {
            // Without the flag, checking these buttons would raise OnAnalysisModeChanged back to
            // the caller that just set the state.
            _isLoading = true;
            radioButton_auto.Checked = isAuto;
            radioButton_manual.Checked = !isAuto;
            _isLoading = false;
        }

        /// <summary>
        /// The folder the pictures are written to, and the save path of the camera's files.
        /// </summary>
        public void setImagePath(string imageFolder, string savePath)
        {
            _imageFolder = imageFolder;
            _savePath = savePath;
        }

        public void setDataSource(BindingSource source)
        {
            dataGridView_saturation.DataSource = source;
            // The button column is added only once, so calling this again with a new source still
            // leaves a single Analyse column.
            if (!dataGridView_saturation.Columns.Contains("Analyse"))
            {
                DataGridViewButtonColumn analyse = new DataGridViewButtonColumn();
                analyse.Name = "Analyse";
                analyse.HeaderText = "";
                analyse.Text = "分析";
                analyse.UseColumnTextForButtonValue = true;
                dataGridView_saturation.Columns.Add(analyse);
            }
            ShowCurrentRow();
        }

        /// <summary>
        /// The table may be used again (after an analysis ended).
        /// </summary>
        public void setGridViewEnable()
        {
            dataGridView_saturation.Enabled = true;
        }

        /// <summary>
        /// How many LED units the cabinet is shown in across and down.
        /// </summary>
        public void setLedSquare(int cols, int rows)
        {
            label_info.Text = string.Format("{0} x {1}", cols, rows);
        }

        public void SetCameraController(ICameraController cameraController)
        {
            _cameraController = cameraController;
        }

        /// <summary>
        /// The camera sent a picture: it is shown when it can be read.
        /// </summary>
        public void SendCaptureDataEvent(object sender, CaptureEventArgs e)
        {
            if (IsDisposed)
            {
                return;
            }
            // After the disposal check, a call from another thread is re-posted to the UI thread.
            // BeginInvoke does not wait, so the sender is not held up by the drawing.
            if (InvokeRequired)
            {
                BeginInvoke(new SendCaptureData(SendCaptureDataEvent), sender, e);
                return;
            }
            // Failed captures, empty paths and missing files leave the current picture in place.
            if (!e.CaptureResult || string.IsNullOrEmpty(e.ImagePath) || !File.Exists(e.ImagePath))
            {
                return;
            }
            try
            {
                using (Image image = Image.FromFile(e.ImagePath))
                {
                    Image old = pictureBox_preview.Image;
                    // The picture is copied into a new Bitmap so the using block can release the
                    // file, which Image.FromFile keeps open for the image's lifetime. The old
                    // picture is disposed only after the new one is shown.
                    pictureBox_preview.Image = new Bitmap(image);
                    if (old != null)
                    {
                        old.Dispose();
                    }
                }
            }
            catch (Exception)
            {
                // A raw camera file GDI+ can't read is not previewed.
            }
        }

        /// <summary>
        /// Shows the chosen colour's brightness and exposure from the table (rows red, green, blue;
        /// columns Lum and ExposureTime in ms).
        /// </summary>
        private void ShowCurrentRow()
        {
            // Rows are fixed by colour: red 0, green 1, blue 2. A table with fewer rows, or fewer
            // than three columns, leaves the controls as they are.
            int row = radioButton_red.Checked ? 0 : radioButton_blue.Checked ? 2 : 1;
            if (dataGridView_saturation.Rows.Count <= row || dataGridView_saturation.Columns.Count < 3)
            {
                return;
            }
            _isLoading = true;
            int lum;
            if (int.TryParse(Convert.ToString(dataGridView_saturation.Rows[row].Cells[1].Value), out lum))
            {
                // The value is clamped to the slider's 0 to 255 range, so a stored 300 shows as
                // 255 and -5 as 0. Text that isn't a whole number leaves the slider where it was.
                trackBar_lum.Value = Math.Max(trackBar_lum.Minimum, Math.Min(trackBar_lum.Maximum, lum));
            }
            // The exposure is matched by text equality against the tvMode strings in the
            // drop-down.
            comboBox_exposure.SelectedItem = Convert.ToString(dataGridView_saturation.Rows[row].Cells[2].Value);
            _isLoading = false;
        }

        private void Color_CheckedChanged(object sender, EventArgs e)
        {
            // Both the button being unchecked and the one being checked raise CheckedChanged; only
            // the checked one reloads, so each colour switch reads the table once.
            if (((RadioButton)sender).Checked)
            {
                ShowCurrentRow();
            }
        }

        private void trackBar_lum_Scroll(object sender, EventArgs e)
        {
            if (!_isLoading && OnChangeLum != null)
            {
                OnChangeLum(CurrentColor, trackBar_lum.Value);
            }
        }

        private void comboBox_exposure_SelectedIndexChanged(object sender, EventArgs e)
        {
            double ms;
            if (_isLoading || OnChangeExposureTime == null || !double.TryParse(Convert.ToString(comboBox_exposure.SelectedItem), out ms))
            {
                return;
            }
            // The drop-down lists milliseconds but the callback takes seconds as text: choosing
            // "40" sends "0.04".
            OnChangeExposureTime(CurrentColor, (ms / 1000d).ToString());
        }

        private void AnalysisMode_CheckedChanged(object sender, EventArgs e)
        {
            // As with the colours, only the newly checked button reports, passing true for
            // automatic.
            if (!_isLoading && ((RadioButton)sender).Checked && OnAnalysisModeChanged != null)
            {
                OnAnalysisModeChanged(radioButton_auto.Checked);
            }
        }

        private void btn_preview_Click(object sender, EventArgs e)
        {
            if (OnRequestPreviewImage != null)
            {
                OnRequestPreviewImage(CurrentColor, checkBox_rtAnalysis.Checked);
            }
        }

        private void btn_allAuto_Click(object sender, EventArgs e)
        {
            if (OnButtonClick != null)
            {
                OnButtonClick();
            }
        }

        private void dataGridView_saturation_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks (row -1), clicks outside the Analyse column, and all clicks while no
            // handler is attached are ignored.
            if (e.RowIndex < 0 || AnalysisClick == null || dataGridView_saturation.Columns[e.ColumnIndex].Name != "Analyse")
            {
                return;
            }
            // The table stays disabled until setGridViewEnable is called, so it can't be clicked
            // again while an analysis runs.
            dataGridView_saturation.Enabled = false;
            // The column index sent is always 7, wherever the added column actually sits here;
            // only the row index comes from the click.
            AnalysisClick(this, new DataGridViewCellEventArgs(AnalyseColumn, e.RowIndex));
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // The preview bitmap is a copy owned by this form, so it is disposed when the window
            // closes.
            if (pictureBox_preview.Image != null)
            {
                pictureBox_preview.Image.Dispose();
                pictureBox_preview.Image = null;
            }
            base.OnFormClosed(e);
        }

        private static RadioButton NewRadio(string name, string text, int x, int y)
        {
            RadioButton radio = new RadioButton();
            radio.AutoSize = true;
            radio.Location = new Point(x, y);
            radio.Name = name;
            radio.Text = text;
            return radio;
        }

        private void InitializeComponent()
        {
            this.pictureBox_preview = new PictureBox();
            this.dataGridView_saturation = new DataGridView();
            this.radioButton_red = NewRadio("radioButton_red", "红", 660, 12);
            this.radioButton_green = NewRadio("radioButton_green", "绿", 710, 12);
            this.radioButton_blue = NewRadio("radioButton_blue", "蓝", 760, 12);
            this.trackBar_lum = new TrackBar();
            this.comboBox_exposure = new ComboBox();
            this.checkBox_rtAnalysis = new CheckBox();
            this.radioButton_auto = NewRadio("radioButton_auto", "自动分析", 660, 150);
            this.radioButton_manual = NewRadio("radioButton_manual", "手动分析", 750, 150);
            this.btn_preview = new Button();
            this.btn_allAuto = new Button();
            this.label_info = new Label();
            Panel panel_auto = new Panel();
            this.SuspendLayout();
            this.pictureBox_preview.BackColor = Color.Black;
            this.pictureBox_preview.Location = new Point(12, 12);
            this.pictureBox_preview.Name = "pictureBox_preview";
            this.pictureBox_preview.Size = new Size(640, 400);
            this.pictureBox_preview.SizeMode = PictureBoxSizeMode.Zoom;
            this.dataGridView_saturation.AllowUserToAddRows = false;
            this.dataGridView_saturation.AllowUserToDeleteRows = false;
            this.dataGridView_saturation.Location = new Point(12, 420);
            this.dataGridView_saturation.Name = "dataGridView_saturation";
            this.dataGridView_saturation.ReadOnly = true;
            this.dataGridView_saturation.RowHeadersVisible = false;
            this.dataGridView_saturation.Size = new Size(840, 110);
            this.dataGridView_saturation.CellContentClick += new DataGridViewCellEventHandler(this.dataGridView_saturation_CellContentClick);
            this.radioButton_green.Checked = true;
            this.radioButton_red.CheckedChanged += new EventHandler(this.Color_CheckedChanged);
            this.radioButton_green.CheckedChanged += new EventHandler(this.Color_CheckedChanged);
            this.radioButton_blue.CheckedChanged += new EventHandler(this.Color_CheckedChanged);
            this.trackBar_lum.Location = new Point(660, 40);
            this.trackBar_lum.Maximum = 255;
            this.trackBar_lum.Name = "trackBar_lum";
            this.trackBar_lum.Size = new Size(190, 45);
            this.trackBar_lum.TickFrequency = 16;
            this.trackBar_lum.Value = 50;
            this.trackBar_lum.Scroll += new EventHandler(this.trackBar_lum_Scroll);
            this.comboBox_exposure.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_exposure.Location = new Point(660, 90);
            this.comboBox_exposure.Name = "comboBox_exposure";
            this.comboBox_exposure.Size = new Size(190, 20);
            this.comboBox_exposure.SelectedIndexChanged += new EventHandler(this.comboBox_exposure_SelectedIndexChanged);
            this.checkBox_rtAnalysis.AutoSize = true;
            this.checkBox_rtAnalysis.Location = new Point(660, 120);
            this.checkBox_rtAnalysis.Name = "checkBox_rtAnalysis";
            this.checkBox_rtAnalysis.Text = "实时分析";
            panel_auto.Location = new Point(656, 146);
            panel_auto.Size = new Size(196, 26);
            this.radioButton_auto.Location = new Point(4, 4);
            this.radioButton_manual.Location = new Point(94, 4);
            this.radioButton_auto.CheckedChanged += new EventHandler(this.AnalysisMode_CheckedChanged);
            this.radioButton_manual.CheckedChanged += new EventHandler(this.AnalysisMode_CheckedChanged);
            panel_auto.Controls.Add(this.radioButton_auto);
            panel_auto.Controls.Add(this.radioButton_manual);
            this.btn_preview.Location = new Point(660, 180);
            this.btn_preview.Name = "btn_preview";
            this.btn_preview.Size = new Size(92, 26);
            this.btn_preview.Text = "预览";
            this.btn_preview.Click += new EventHandler(this.btn_preview_Click);
            this.btn_allAuto.Location = new Point(758, 180);
            this.btn_allAuto.Name = "btn_allAuto";
            this.btn_allAuto.Size = new Size(92, 26);
            this.btn_allAuto.Text = "一键自动分析";
            this.btn_allAuto.Click += new EventHandler(this.btn_allAuto_Click);
            this.label_info.AutoSize = true;
            this.label_info.Location = new Point(660, 216);
            this.label_info.Name = "label_info";
            this.ClientSize = new Size(864, 542);
            this.Controls.AddRange(new Control[] { this.pictureBox_preview, this.dataGridView_saturation, this.radioButton_red, this.radioButton_green,
                this.radioButton_blue, this.trackBar_lum, this.comboBox_exposure, this.checkBox_rtAnalysis, panel_auto, this.btn_preview,
                this.btn_allAuto, this.label_info });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "Form_Preview";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "预览";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
