/*
 * Edits the shared public colour gamut of LED batches. On load it reads any saved configuration
 * file and turns each zone's red, green and blue luminance and chromaticity into a
 * ColorGamutTriangle for the embedded ColourGamut control. It also turns the public gamut into an
 * LEDRgb made of strings. On OK, it either deletes the file when no batch is left, or converts the
 * triangles and the public gamut back into ColorGamut records and exports them to the same file.
 * SetBatchMode must be assigned before the form loads, because Load hands that value to the
 * control.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Nova.Windows.Forms;
using System.IO;
using Nova.Correct.Log;
using Nova.Correct.ColorGamutInfo;
using Nova.ColourGamut;

namespace BriraRia.Cabinet
{
    public partial class frmBatchColorGamut : Form
    {
        /// <summary>
        /// Language strings filled by RelaodLangMsg; their keys are lower-cased message names.
        /// </summary>
        Hashtable _infoTable;
        SetBatchMode _setBatchMode;
        /// <summary>
        /// Last LEDRgb reported by the control's SetBatchEvent; null until that event fires, and
        /// exposed through ColourGamut.
        /// </summary>
        LEDRgb _colourGamut;

        private IContainer components = null;
        private Nova.ColourGamut.ColourGamut colourGamut1;
        private Nova.NVControl.CrystalButton vistaButton_ok;
        private Nova.NVControl.CrystalButton vistaButton_cancel;

        /// <summary>
        /// One file holds both the batch gamuts and the public gamut; it is read on load, rewritten
        /// on OK and deleted when all batches are removed.
        /// </summary>
        string strConfigPath = Path.Combine(Application.StartupPath, "configFiles\\PublicColorGamut");
        /// <summary>
        /// Default texts used when the language table lacks a key; UpdateMessageString replaces
        /// each one that is found.
        /// </summary>
        string str_TitleInfo = "提示";
        string str_PleaseSetValue = "请先设置值！";
        string str_LoadConfigFail = "加载配置失败！";
        string str_CreatePublicGamutFirst = "请先生成公共色域！";
        string str_SaveConfigFail = "保存配置失败！";
        string str_PiciEmpty = "不存在批次信息，继续操作会清空原有批次信息，确认继续吗？";

        /// <summary>
        /// 设置批次类型
        /// </summary>
        public SetBatchMode SetBatchMode
        {
            set { _setBatchMode = value; }
        }

        /// <summary>
        /// 获取色域信息
        /// </summary>
        public LEDRgb ColourGamut
        {
            get { return _colourGamut; }
        }

        public frmBatchColorGamut()
        {
            InitializeComponent();
        }

        private void frmBatchColorGamut_Load(object sender, EventArgs e)
        {
            this.StartPosition = FormStartPosition.CenterParent;
            RelaodLangMsg();

            // The control gets the batch mode and its event is hooked before any data is read, so
            // the early returns below still leave it wired up.
            this.colourGamut1.SetBatchMode = _setBatchMode;
            this.colourGamut1.SetBatchEvent += new Nova.ColourGamut.ColourGamut.SetBatchEventDel(colourGamut1_SetBatchEvent);

            //配置文件不存在则直接返回
            if (!File.Exists(strConfigPath))
            {
                // Without a saved file the control receives no batch list or public gamut from
                // this method.
                return;
            }

            Nova.Correct.ColorGamutInfo.ColorGamut publicGamut;
            Dictionary<string, Nova.Correct.ColorGamutInfo.ColorGamut> dicBatchGamut;

            ColorGamutInfoOpertion opertion = new ColorGamutInfoOpertion();
            //获得批次色域
            bool isSuccess = opertion.GetBatchColorGamut(strConfigPath, out dicBatchGamut);
            // Both reads use the same file; if either fails, the load error is shown and the
            // control keeps no saved data.
            if (!isSuccess)
            {
                CustomMessageBox.ShowTopMostCustomMessageBox(this, str_LoadConfigFail, str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Error);
                return;
            }

            //获得公共色域
            isSuccess = opertion.GetTargetColorGamut(strConfigPath, out publicGamut);
            if (!isSuccess)
            {
                CustomMessageBox.ShowTopMostCustomMessageBox(this, str_LoadConfigFail, str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Error);
                return;
            }

            //将配置信息转为色域对象
            List<ColorGamutTriangle> colorGamutList = new List<ColorGamutTriangle>();

            LEDRgb rgb = new LEDRgb();
            ColorGamutTriangle gamutInfo;

            // One triangle per saved zone, named by the zone key so that saving can map it back to
            // the same name.
            foreach (string zoneName in dicBatchGamut.Keys)
            {
                Nova.Correct.ColorGamutInfo.ColorGamut iter = dicBatchGamut[zoneName];
                gamutInfo = new ColorGamutTriangle(
                    new Nova.ColourGamut.MonoChroma(new LedColorClass(LEDColorType.RedLed), iter.RedLum, iter.RedCx, iter.RedCy),
                    new Nova.ColourGamut.MonoChroma(new LedColorClass(LEDColorType.GreenLed), iter.GreenLum, iter.GreenCx, iter.GreenCy),
                    new Nova.ColourGamut.MonoChroma(new LedColorClass(LEDColorType.BlueLed), iter.BlueLum, iter.BlueCx, iter.BlueCy),
                    zoneName);
                colorGamutList.Add(gamutInfo);
            }

            // The control holds the public gamut as strings; ToString here and Double.Parse on
            // save both use the current culture, so values round-trip under the same settings.
            rgb.RLum = publicGamut.RedLum.ToString();
            rgb.RX = publicGamut.RedCx.ToString();
            rgb.RY = publicGamut.RedCy.ToString();
            rgb.GLum = publicGamut.GreenLum.ToString();
            rgb.GX = publicGamut.GreenCx.ToString();
            rgb.GY = publicGamut.GreenCy.ToString();
            rgb.BLum = publicGamut.BlueLum.ToString();
            rgb.BX = publicGamut.BlueCx.ToString();
            rgb.BY = publicGamut.BlueCy.ToString();

            this.colourGamut1.MeasGamutList = colorGamutList;
            this.colourGamut1.PublicColourGamut = rgb;
        }

        /// <summary>
        /// Loads this window's texts and messages from the language file.
        /// </summary>
        private void RelaodLangMsg()
        {
            Nova.Resource.Language.MultiLanguageUtils.UpdateLanguage(Form_Main.LangResFile, this);
            Nova.Resource.Language.MultiLanguageUtils.ReadLanguageResource(Form_Main.LangResFile, "frmBatchColorGamut_String", out _infoTable);
            UpdateMessageString(_infoTable);
        }

        /// <summary>
        /// 提示信息
        /// </summary>
        /// <param name="infoTable"></param>
        private void UpdateMessageString(Hashtable infoTable)
        {
            // Each message is replaced only when the table exists and holds its lower-cased key;
            // the lookup reads the _infoTable field filled by RelaodLangMsg.
            if (this._infoTable != null && this._infoTable.Contains("str_TitleInfo".ToLower()))
            {
                str_TitleInfo = (string)this._infoTable["str_TitleInfo".ToLower()];
            }
            if (this._infoTable != null && this._infoTable.Contains("str_PleaseSetValue".ToLower()))
            {
                str_PleaseSetValue = (string)this._infoTable["str_PleaseSetValue".ToLower()];
            }
            if (this._infoTable != null && this._infoTable.Contains("str_LoadConfigFail".ToLower()))
            {
                str_LoadConfigFail = (string)this._infoTable["str_LoadConfigFail".ToLower()];
            }

            if (this._infoTable != null && this._infoTable.Contains("str_CreatePublicGamutFirst".ToLower()))
            {
                str_CreatePublicGamutFirst = (string)this._infoTable["str_CreatePublicGamutFirst".ToLower()];
            }
            if (this._infoTable != null && this._infoTable.Contains("str_SaveConfigFail".ToLower()))
            {
                str_SaveConfigFail = (string)this._infoTable["str_SaveConfigFail".ToLower()];
            }

            if (this._infoTable != null && this._infoTable.Contains("str_PiciEmpty".ToLower()))
            {
                str_PiciEmpty = (string)this._infoTable["str_PiciEmpty".ToLower()];
            }
        }

        /// <summary>
        /// Keeps the LEDRgb the control reports, for callers to read through ColourGamut.
        /// </summary>
        private void colourGamut1_SetBatchEvent(object sender, SetBatchEventArgs args)
        {
            _colourGamut = args.LEDRgb;
        }

        private void crystalButton_OK_Click(object sender, EventArgs e)
        {
            if (_colourGamut == null)
            {
                CustomMessageBox.ShowTopMostCustomMessageBox(this, str_PleaseSetValue, str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Error);
                return;
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void crystalButton_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void vistaButton_ok_Click(object sender, EventArgs e)
        {
            // An empty batch list leaves nothing to save. After confirmation, the config file is
            // deleted so no stale batches load next time, and the form closes even if the delete
            // fails and is only logged. Cancel leaves the form open.
            if (this.colourGamut1.MeasGamutList.Count == 0)
            {
                if (CustomMessageBox.ShowTopMostCustomMessageBox(this, str_PiciEmpty, str_TitleInfo, MessageBoxButtons.OKCancel, MessageBoxIconType.Error) == DialogResult.OK)
                {
                    //删除配置文件
                    try
                    {
                        if (File.Exists(strConfigPath))
                        {
                            File.Delete(strConfigPath);
                        }
                    }
                    catch (Exception ex)
                    {
                        ErrMessageWrite.OutputErrorString("删除批次配置文件异常：" + ex.Message);
                    }
                    this.Close();
                }
                return;
            }

            //是否创建公共色域
            if (this.colourGamut1.IsCreateColorGamut)
            {
                // While the control reports IsCreateColorGamut, nothing is saved and the user is
                // told to create the public gamut first.
                CustomMessageBox.ShowTopMostCustomMessageBox(this, str_CreatePublicGamutFirst, str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Error);
                return;
            }
            if (this.colourGamut1.PublicColourGamut == null)
            {
                // Without a public gamut the method returns silently and the form stays open.
                return;
            }

            //保存配置文件
            Dictionary<string, Nova.Correct.ColorGamutInfo.ColorGamut> batchGamutColor = new Dictionary<string, Nova.Correct.ColorGamutInfo.ColorGamut>();
            Nova.Correct.ColorGamutInfo.ColorGamut publicColorGamut = new Nova.Correct.ColorGamutInfo.ColorGamut();
            Nova.Correct.ColorGamutInfo.ColorGamut iter;
            List<ColorGamutTriangle> gamuList = this.colourGamut1.MeasGamutList;

            // Each triangle becomes a ColorGamut keyed by its zone name; two zones with the same
            // name would make Dictionary.Add throw.
            for (int i = 0; i < gamuList.Count; i++)
            {
                iter = new Nova.Correct.ColorGamutInfo.ColorGamut();
                iter.RedCx = gamuList[i].R.LedCx;
                iter.RedCy = gamuList[i].R.LedCy;
                iter.RedLum = gamuList[i].R.LedLum;
                iter.GreenCx = gamuList[i].G.LedCx;
                iter.GreenCy = gamuList[i].G.LedCy;
                iter.GreenLum = gamuList[i].G.LedLum;
                iter.BlueCx = gamuList[i].B.LedCx;
                iter.BlueCy = gamuList[i].B.LedCy;
                iter.BlueLum = gamuList[i].B.LedLum;
                batchGamutColor.Add(gamuList[i].ZoneName, iter);
            }

            LEDRgb rgb = this.colourGamut1.PublicColourGamut;
            publicColorGamut = new Nova.Correct.ColorGamutInfo.ColorGamut();
            // Double.Parse throws on text that is not a number in the current culture, for example
            // an empty field, before anything is written.
            publicColorGamut.RedLum = Double.Parse(rgb.RLum);
            publicColorGamut.RedCx = Double.Parse(rgb.RX);
            publicColorGamut.RedCy = Double.Parse(rgb.RY);
            publicColorGamut.GreenLum = Double.Parse(rgb.GLum);
            publicColorGamut.GreenCx = Double.Parse(rgb.GX);
            publicColorGamut.GreenCy = Double.Parse(rgb.GY);
            publicColorGamut.BlueLum = Double.Parse(rgb.BLum);
            publicColorGamut.BlueCx = Double.Parse(rgb.BX);
            publicColorGamut.BlueCy = Double.Parse(rgb.BY);

            ColorGamutInfoOpertion opertion = new ColorGamutInfoOpertion();
            // Batches and public gamut are written together to the file Load reads; on failure the
            // form stays open so the user can try again.
            bool isSuccess = opertion.ExportColorGamut(batchGamutColor, publicColorGamut, strConfigPath);
            if (!isSuccess)
            {
                CustomMessageBox.ShowTopMostCustomMessageBox(this, str_SaveConfigFail, str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Error);
                return;
            }
            this.Close();
        }

        private void vistaButton_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void colourGamut1_Load(object sender, EventArgs e)
        {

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
            this.colourGamut1 = new Nova.ColourGamut.ColourGamut();
            this.vistaButton_ok = new Nova.NVControl.CrystalButton();
            this.vistaButton_cancel = new Nova.NVControl.CrystalButton();
            this.SuspendLayout();
            // 
            // colourGamut1
            // 
            this.colourGamut1.BackColor = Color.AliceBlue;
            this.colourGamut1.Location = new Point(0, 0);
            this.colourGamut1.Name = "colourGamut1";
            this.colourGamut1.Size = new Size(800, 545);
            this.colourGamut1.TabIndex = 0;
            this.colourGamut1.Load += new EventHandler(this.colourGamut1_Load);
            // 
            // vistaButton_ok
            // 
            this.vistaButton_ok.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.vistaButton_ok.BackColor = Color.DodgerBlue;
            this.vistaButton_ok.BottonActivatedColor = Color.RoyalBlue;
            this.vistaButton_ok.ButtonBusyBorderColor = Color.LightSlateGray;
            this.vistaButton_ok.ButtonClickColor = Color.LightSkyBlue;
            this.vistaButton_ok.ButtonCornorRadius = 3;
            this.vistaButton_ok.ButtonFreeBorderColor = Color.LightSlateGray;
            this.vistaButton_ok.ButtonSelectedColor = Color.LightSkyBlue;
            this.vistaButton_ok.ForeColor = Color.MidnightBlue;
            this.vistaButton_ok.ImageAlign = ContentAlignment.MiddleLeft;
            this.vistaButton_ok.IsButtonFoucs = false;
            this.vistaButton_ok.Location = new Point(605, 539);
            this.vistaButton_ok.Name = "vistaButton_ok";
            this.vistaButton_ok.Size = new Size(65, 32);
            this.vistaButton_ok.TabIndex = 233;
            this.vistaButton_ok.Text = "确定";
            this.vistaButton_ok.UseVisualStyleBackColor = false;
            this.vistaButton_ok.Click += new EventHandler(this.vistaButton_ok_Click);
            // 
            // vistaButton_cancel
            // 
            this.vistaButton_cancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.vistaButton_cancel.BackColor = Color.DodgerBlue;
            this.vistaButton_cancel.BottonActivatedColor = Color.RoyalBlue;
            this.vistaButton_cancel.ButtonBusyBorderColor = Color.LightSlateGray;
            this.vistaButton_cancel.ButtonClickColor = Color.LightSkyBlue;
            this.vistaButton_cancel.ButtonCornorRadius = 3;
            this.vistaButton_cancel.ButtonFreeBorderColor = Color.LightSlateGray;
            this.vistaButton_cancel.ButtonSelectedColor = Color.LightSkyBlue;
            this.vistaButton_cancel.ForeColor = Color.MidnightBlue;
            this.vistaButton_cancel.ImageAlign = ContentAlignment.MiddleLeft;
            this.vistaButton_cancel.IsButtonFoucs = false;
            this.vistaButton_cancel.Location = new Point(707, 539);
            this.vistaButton_cancel.Name = "vistaButton_cancel";
            this.vistaButton_cancel.Size = new Size(65, 32);
            this.vistaButton_cancel.TabIndex = 232;
            this.vistaButton_cancel.Text = "取消";
            this.vistaButton_cancel.UseVisualStyleBackColor = false;
            this.vistaButton_cancel.Click += new EventHandler(this.vistaButton_cancel_Click);
            // 
            // frmBatchColorGamut
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.AliceBlue;
            this.ClientSize = new Size(811, 583);
            this.Controls.Add(this.vistaButton_ok);
            this.Controls.Add(this.vistaButton_cancel);
            this.Controls.Add(this.colourGamut1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBatchColorGamut";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "公共色域工具";
            this.Load += new EventHandler(this.frmBatchColorGamut_Load);
            this.ResumeLayout(false);
        }
    }
}
