using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using BriraRia.Cabinet;
using BaseColorType = Nova.Correct.Base.LEDColorType;

namespace Nova.Control.Correct.AdjustmentTarget
{
    /// <summary>
    /// The target gamut editor with the correction mode (luminance, chromaticity, chromaticity of
    /// several bins; the chromaticity modes need a colorimeter, the bins IsHasMultiColorCorrect),
    /// the relative-chromaticity choice and, per colour, the luminance ratio (target luminance
    /// over measured; typing one sets the other) and the colour ratio. Each edit of the target
    /// raises TargetColorGamutEvent, each pick of a mode CorrectModeChangeEvent.
    /// </summary>
    public class UCAdjustmentTargetAndMode : UCAdjustmentTarget
    {
        public delegate void CorrectModeChangeEventHandle(object sender, CorrectModeChangeEventArgs args);

        public event CorrectModeChangeEventHandle CorrectModeChangeEvent;
        public event TargetColorGamutHandler TargetColorGamutEvent;

        private static readonly BaseColorType[] Colors = { BaseColorType.Red, BaseColorType.Green, BaseColorType.Blue, BaseColorType.White };

        private readonly GroupBox _modeBox = new GroupBox();
        private readonly RadioButton _lum = new RadioButton();
        private readonly RadioButton _normalColor = new RadioButton();
        private readonly RadioButton _binColor = new RadioButton();
        private readonly CheckBox _relativeChroma = new CheckBox();
        private readonly FloatNumberTextbox[] _lumRatio = new FloatNumberTextbox[4];
        private readonly FloatNumberTextbox[] _colorRatio = new FloatNumberTextbox[4];
        private readonly Label _lumRatioLabel = new Label();
        private readonly Label _colorRatioLabel = new Label();
        private SerializableDictionary<BaseColorType, double> _targetLumRatio = new SerializableDictionary<BaseColorType, double>();
        private SerializableDictionary<BaseColorType, double> _targetColorRatio = new SerializableDictionary<BaseColorType, double>();
        private bool _isHasColorimeter = true;
        private bool _isHasMultiColorCorrect = true;

        public UCAdjustmentTargetAndMode()
        {
            IsAdjustToolDisplay = false;
            _modeBox.Text = "Mode";
            _lum.Text = "Lum";
            _normalColor.Text = "Chroma";
            _binColor.Text = "Bin chroma";
            RadioButton[] radios = { _lum, _normalColor, _binColor };
            for (int i = 0; i < radios.Length; i++)
            {
                radios[i].AutoSize = true;
                radios[i].Location = new Point(8 + i * 100, 18);
                radios[i].CheckedChanged += Mode_CheckedChanged;
                _modeBox.Controls.Add(radios[i]);
            }
            _modeBox.Size = new Size(320, 44);
            _normalColor.Checked = true;
            _relativeChroma.Text = "Relative chroma";
            _relativeChroma.AutoSize = true;
            _lumRatioLabel.Text = "Lum ratio";
            _colorRatioLabel.Text = "Color ratio";
            _lumRatioLabel.AutoSize = _colorRatioLabel.AutoSize = true;
            Controls.Add(_modeBox);
            Controls.Add(_relativeChroma);
            Controls.Add(_lumRatioLabel);
            Controls.Add(_colorRatioLabel);
            for (int i = 0; i < 4; i++)
            {
                int index = i;
                _lumRatio[i] = new FloatNumberTextbox();
                _lumRatio[i].DecimalDigitCapacity = 3;
                _lumRatio[i].Width = 56;
                _lumRatio[i].Validated += delegate { OnLumRatioEdited(index); };
                _colorRatio[i] = new FloatNumberTextbox();
                _colorRatio[i].DecimalDigitCapacity = 3;
                _colorRatio[i].Width = 56;
                _colorRatio[i].Validated += delegate { OnColorRatioEdited(index); };
                Controls.Add(_lumRatio[i]);
                Controls.Add(_colorRatio[i]);
            }
            Size = new Size(480, 300);
        }

        /// <summary>The mode picked; setting it reports no change.</summary>
        public AdjustmentTargetAndModeCorrectMode AdjustmentTargetAndModeCorrectMode
        {
            get
            {
                if (_lum.Checked) return AdjustmentTargetAndModeCorrectMode.Lum;
                return _binColor.Checked ? AdjustmentTargetAndModeCorrectMode.BinColor : AdjustmentTargetAndModeCorrectMode.NormalColor;
            }
            set
            {
                IsFilling = true;
                try
                {
                    _lum.Checked = value == AdjustmentTargetAndModeCorrectMode.Lum;
                    _normalColor.Checked = value == AdjustmentTargetAndModeCorrectMode.NormalColor;
                    _binColor.Checked = value == AdjustmentTargetAndModeCorrectMode.BinColor;
                }
                finally
                {
                    IsFilling = false;
                }
                IsSetChrama = value != AdjustmentTargetAndModeCorrectMode.Lum;
            }
        }

        /// <summary>Without a colorimeter only the luminance mode can be picked.</summary>
        public bool IsHasColorimeter
        {
            get { return _isHasColorimeter; }
            set { _isHasColorimeter = value; UpdateModeChoices(); }
        }

        /// <summary>Whether the chromaticity mode of several bins is offered.</summary>
        public bool IsHasMultiColorCorrect
        {
            get { return _isHasMultiColorCorrect; }
            set { _isHasMultiColorCorrect = value; UpdateModeChoices(); }
        }

        public bool IsRelativeChroma
        {
            get { return _relativeChroma.Checked; }
            set { _relativeChroma.Checked = value; }
        }

        /// <summary>Per colour, the target luminance over the measured one.</summary>
        [Browsable(false)]
        public SerializableDictionary<BaseColorType, double> TargetLumRatio
        {
            get { return _targetLumRatio; }
            set { _targetLumRatio = value ?? new SerializableDictionary<BaseColorType, double>(); FillRatios(); }
        }

        /// <summary>Per colour, the colour ratio of the target.</summary>
        [Browsable(false)]
        public SerializableDictionary<BaseColorType, double> TargetColorRatio
        {
            get { return _targetColorRatio; }
            set { _targetColorRatio = value ?? new SerializableDictionary<BaseColorType, double>(); FillRatios(); }
        }

        private void UpdateModeChoices()
        {
            _normalColor.Enabled = _isHasColorimeter;
            _binColor.Enabled = _isHasColorimeter;
            _binColor.Visible = _isHasMultiColorCorrect;
        }

        private void Mode_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton radio = (RadioButton)sender;
            if (!radio.Checked || IsFilling) return;
            IsSetChrama = radio != _lum;
            if (CorrectModeChangeEvent != null)
                CorrectModeChangeEvent(this, new CorrectModeChangeEventArgs(AdjustmentTargetAndModeCorrectMode));
        }

        private void FillRatios()
        {
            for (int i = 0; i < 4; i++)
            {
                double v;
                _lumRatio[i].Text = _targetLumRatio.TryGetValue(Colors[i], out v) ? v.ToString("0.000") : "";
                _colorRatio[i].Text = _targetColorRatio.TryGetValue(Colors[i], out v) ? v.ToString("0.000") : "";
            }
        }

        private float MeasuredLum(int i)
        {
            return i == 0 ? MeasureGamutInfo.RLum : i == 1 ? MeasureGamutInfo.GLum : i == 2 ? MeasureGamutInfo.BLum : MeasureGamutInfo.WLum;
        }

        private void OnLumRatioEdited(int i)
        {
            double ratio;
            if (!double.TryParse(_lumRatio[i].Text, NumberStyles.Float, CultureInfo.CurrentCulture, out ratio)) return;
            _targetLumRatio[Colors[i]] = ratio;
            float lum = (float)(MeasuredLum(i) * ratio);
            TargetGamutInfo t = TargetGamutInfo;
            if (i == 0) t.RLum = lum; else if (i == 1) t.GLum = lum; else if (i == 2) t.BLum = lum; else t.WLum = lum;
            TargetGamutInfo = t;
            OnTargetChanged();
        }

        private void OnColorRatioEdited(int i)
        {
            double ratio;
            if (double.TryParse(_colorRatio[i].Text, NumberStyles.Float, CultureInfo.CurrentCulture, out ratio))
                _targetColorRatio[Colors[i]] = ratio;
        }

        protected override void OnTargetChanged()
        {
            TargetGamutInfo t = TargetGamutInfo;
            float[] lums = { t.RLum, t.GLum, t.BLum, t.WLum };
            for (int i = 0; i < 4; i++)
                if (MeasuredLum(i) > 0)
                {
                    _targetLumRatio[Colors[i]] = Math.Round(lums[i] / MeasuredLum(i), 3);
                    _lumRatio[i].Text = _targetLumRatio[Colors[i]].ToString("0.000");
                }
            if (TargetColorGamutEvent != null) TargetColorGamutEvent(this, new TargetColorGamutEventArgs(t));
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            // The base constructor lays out before this constructor has made the ratio boxes.
            if (_colorRatio[_colorRatio.Length - 1] == null) return;
            int top = 170;
            _modeBox.Location = new Point(3, top);
            _relativeChroma.Location = new Point(_modeBox.Right + 8, top + 18);
            _lumRatioLabel.Location = new Point(3, _modeBox.Bottom + 10);
            _colorRatioLabel.Location = new Point(3, _modeBox.Bottom + 38);
            for (int i = 0; i < 4; i++)
            {
                _lumRatio[i].Location = new Point(80 + i * 62, _modeBox.Bottom + 6);
                _colorRatio[i].Location = new Point(80 + i * 62, _modeBox.Bottom + 34);
            }
        }
    }
}
