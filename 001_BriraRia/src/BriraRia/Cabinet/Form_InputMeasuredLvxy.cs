/*
 * Collects manually measured luminance and CIE chromaticity (Cx, Cy) for the red, green and blue
 * LEDs in a modal dialog. The constructor fills read-only fields with the current zone's pixel
 * size and the light-gun circle taken from Form_Main. Load then reads the localized string table,
 * rebuilds the grid's four bound columns and sets their header text. While the user edits, key
 * filtering and cell validation keep entries numeric, clamp Cx and Cy per row, and round to four
 * decimals. Clicking a colour button drives that colour on the zone, and the OK button copies the
 * three rows into ManualLedCIEValues.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Nova.Correct.Base;


namespace BriraRia.Cabinet
{
    public partial class Form_InputMeasuredLvxy : Form
    {

        /// <summary>
        /// Localized strings keyed by lowercase names such as "str_color"; null until Load reads
        /// the language resource, so header lookups fall back to the built-in Chinese text.
        /// </summary>
        private Hashtable _infoTable;
        /// <summary>
        /// Source the grid binds to; each bound column picks its value through its DataPropertyName
        /// (LedColor, LedLum, LedCx, LedCy).
        /// </summary>
        private BindingSource _chromaBinding;

        /// <summary>
        /// Result of the dialog, filled by btn_set_Click with one MonoChroma per colour; read it
        /// only after the dialog returns OK.
        /// </summary>
        public Dictionary<LEDColorType, MonoChroma> ManualLedCIEValues
        {
            get { return _manualLedCIEValues; }
            set { _manualLedCIEValues = value; }
        }
        /// <summary>
        /// The same instance is cleared and refilled on each OK click, so a reference taken earlier
        /// sees the new values.
        /// </summary>
        private Dictionary<LEDColorType, MonoChroma> _manualLedCIEValues = new Dictionary<LEDColorType, MonoChroma>();

        public Form_InputMeasuredLvxy()
        {
            // 通过函数InitializeComponent初始化控件对象.
            InitializeComponent();

            #region 箱体数据
            // Shown read-only; the same zone rectangle is what CellContentClick sends to the
            // correction device.
            textBox_cabPixCols.Text = Form_Main.CurrentZone.PixelColCount.ToString();
            textBox_cabPixRows.Text = Form_Main.CurrentZone.PixelRowCount.ToString();
            #endregion

            #region 测量区域
            // Formats the circle center as "(x,y)", e.g. a center at 32,32 shows "(32,32)".
            label_lightCenter.Text = "(" + Form_Main.LightGunLocateCircleCenter.X.ToString() + "," + Form_Main.LightGunLocateCircleCenter.Y.ToString() + ")";

            textBox_lightGunRadius.Text = Form_Main.LightGunLocateCircleRadius.ToString();
            #endregion

        }

        /// <summary>
        /// 初始化datagridview 的显示列。
        /// </summary>
        private void AddColsToDatagridView(bool IsManualMeasure)
        {
            //清除原有“色度CIE”项目
            dataGridView_chroma.Columns.Clear();
            // Unbinding before the columns are rebuilt keeps the grid from generating columns
            // while the old ones are gone; the source is set again at the end.
            dataGridView_chroma.DataSource = null;

            // Button column so a click on a row's colour cell raises CellContentClick and lights
            // that colour; it is read-only so the label cannot be edited.
            DataGridViewButtonColumn ColorColumn = new DataGridViewButtonColumn();
            ColorColumn.DataPropertyName = "LedColor";
            ColorColumn.Name = "LedColor";
            ColorColumn.Width = 112;
            string str_Color = "颜色";
            // The table keys are lowercase, so the lookup name is lowercased before the check.
            if (_infoTable != null && _infoTable.Contains("str_Color".ToLower()))
                str_Color = (string)_infoTable["str_Color".ToLower()];

            ColorColumn.HeaderText = str_Color;
            ColorColumn.DisplayIndex = 0;
            ColorColumn.ValueType = typeof(string);
            ColorColumn.ReadOnly = true;
            dataGridView_chroma.Columns.Add(ColorColumn);

            DataGridViewTextBoxColumn LumColumn = new DataGridViewTextBoxColumn();
            LumColumn.DataPropertyName = "LedLum";
            LumColumn.Name = "LedLum";
            LumColumn.Width = 70;
            string str_Lum = "亮度";
            if (_infoTable != null && _infoTable.Contains("str_Lum".ToLower()))
                str_Lum = (string)_infoTable["str_Lum".ToLower()];

            LumColumn.HeaderText = str_Lum;
            LumColumn.DisplayIndex = 1;
            // Luminance and chromaticity columns are typed double, which CellValidating and
            // btn_set_Click rely on when they read the cell values back.
            LumColumn.ValueType = typeof(double);
            dataGridView_chroma.Columns.Add(LumColumn);

            DataGridViewTextBoxColumn LedCxColumn = new DataGridViewTextBoxColumn();
            LedCxColumn.DataPropertyName = "LedCx";
            LedCxColumn.Name = "LedCx";
            LedCxColumn.Width = 90;
            LedCxColumn.HeaderText = "Cx";
            LedCxColumn.DisplayIndex = 2;
            LedCxColumn.ValueType = typeof(double);
            dataGridView_chroma.Columns.Add(LedCxColumn);

            DataGridViewTextBoxColumn LedCyColumn = new DataGridViewTextBoxColumn();
            LedCyColumn.DataPropertyName = "LedCy";
            LedCyColumn.Name = "LedCy";
            LedCyColumn.Width = 90;
            LedCyColumn.HeaderText = "Cy";
            LedCyColumn.DisplayIndex = 3;
            LedCyColumn.ValueType = typeof(double);
            dataGridView_chroma.Columns.Add(LedCyColumn);

            // Rebinding after all four columns exist lets the grid map rows onto them by
            // DataPropertyName.
            dataGridView_chroma.DataSource = _chromaBinding;

        }

        /// <summary>
        /// 更新Datagridview的头信息。
        /// </summary>
        private void UpdateMessageString()
        {

            string str_Color = "颜色";
            string str_Lum = "亮度";

            if (_infoTable != null && _infoTable.Contains("str_Color".ToLower()))
                str_Color = (string)_infoTable["str_Color".ToLower()];

            if (_infoTable != null && _infoTable.Contains("str_Lum".ToLower()))
                str_Lum = (string)_infoTable["str_Lum".ToLower()];

            // Columns are looked up by the names given in AddColsToDatagridView, so this only
            // works after that method has run, as Load does.
            if (dataGridView_chroma.Columns.Count != 0)
            {
                dataGridView_chroma.Columns["LedColor"].HeaderText = str_Color;
                dataGridView_chroma.Columns["LedLum"].HeaderText = str_Lum;
            }

        }

        private void Form_InputMeasuredLvxy_Shown(object sender, EventArgs e)
        {
            // Puts keyboard focus on the OK button when the dialog first appears.
            btn_set.Focus();
        }


        #region 手动输入色度计测量相关
        /// <summary>
        /// 单元格数值检验
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView_chroma_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            var dgv = sender as DataGridView;
            // Columns 1 to 3 (luminance, Cx, Cy) must hold text that parses as a double or be
            // empty; otherwise the edit is cancelled and the cell stays in edit mode.
            if (e.ColumnIndex >= 1 && e.ColumnIndex <= 3)
            {
                double parsed;
                string text = e.FormattedValue.ToString();
                if (!string.IsNullOrEmpty(text) && !double.TryParse(text, out parsed))
                {
                    e.Cancel = true;
                    return;
                }
            }
            /////////////////////////////////////////////////////////
            //转数值
            /////////////////////////////////////////////////////////
            if (e.RowIndex == 0)
            {
                if (e.ColumnIndex == 2)//X
                {
                    double value;
                    if (string.IsNullOrEmpty(e.FormattedValue.ToString()))
                    {
                        // An empty Cx for row 0 becomes the range's lower bound; every row and
                        // axis below does the same with its own lower bound.
                        value = 0.38;
                    }
                    else
                    {
                        value = double.Parse(e.FormattedValue.ToString());
                    }

                    // Clamps rather than rejects, e.g. row 0 Cx typed as 0.2 becomes 0.38 and 0.9
                    // becomes 0.74.
                    if (value < 0.38)
                        value = 0.38;
                    else if (value > 0.74)
                        value = 0.74;

                    if (value < 0.38 || value > 0.74)
                    {
                        e.Cancel = true;
                    }

                    // Writes the clamped number back into the cell, and both chromaticity cells of
                    // the row return to the grid's default style.
                    dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = value;
                    dgv.Rows[e.RowIndex].Cells[2].Style = dgv.DefaultCellStyle;
                    dgv.Rows[e.RowIndex].Cells[3].Style = dgv.DefaultCellStyle;
                }
                else if (e.ColumnIndex == 3)//Y
                {
                    double value;
                    if (string.IsNullOrEmpty(e.FormattedValue.ToString()))
                    {
                        value = 0.12;
                    }
                    else
                    {
                        value = double.Parse(e.FormattedValue.ToString());
                    }

                    if (value < 0.12)
                        value = 0.12;
                    else if (value > 0.51)
                        value = 0.51;

                    if (value < 0.12 || value > 0.51)
                    {
                        e.Cancel = true;
                    }
                    dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = value;
                    dgv.Rows[e.RowIndex].Cells[2].Style = dgv.DefaultCellStyle;
                    dgv.Rows[e.RowIndex].Cells[3].Style = dgv.DefaultCellStyle;
                }
            }
            else if (e.RowIndex == 1)
            {
                if (e.ColumnIndex == 2)//X
                {
                    double value;
                    if (string.IsNullOrEmpty(e.FormattedValue.ToString()))
                    {
                        value = 0.00;
                    }
                    else
                    {
                        value = double.Parse(e.FormattedValue.ToString());
                    }

                    if (value < 0.00)
                        value = 0.00;
                    else if (value > 0.48)
                        value = 0.48;

                    if (value < 0.00 || value > 0.48)
                    {
                        e.Cancel = true;
                    }
                    dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = value;
                    dgv.Rows[e.RowIndex].Cells[2].Style = dgv.DefaultCellStyle;
                    dgv.Rows[e.RowIndex].Cells[3].Style = dgv.DefaultCellStyle;
                }
                else if (e.ColumnIndex == 3)//Y
                {
                    double value;
                    if (string.IsNullOrEmpty(e.FormattedValue.ToString()))
                    {
                        value = 0.33;
                    }
                    else
                    {
                        value = double.Parse(e.FormattedValue.ToString());
                    }

                    if (value < 0.33)
                        value = 0.33;
                    else if (value > 1.00)
                        value = 1.00;

                    if (value < 0.33 || value > 1.00)
                    {
                        e.Cancel = true;
                    }
                    dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = value;
                    dgv.Rows[e.RowIndex].Cells[2].Style = dgv.DefaultCellStyle;
                    dgv.Rows[e.RowIndex].Cells[3].Style = dgv.DefaultCellStyle;
                }
            }
            else if (e.RowIndex == 2)
            {
                if (e.ColumnIndex == 2)//X
                {
                    double value;
                    if (string.IsNullOrEmpty(e.FormattedValue.ToString()))
                    {
                        value = 0.03;
                    }
                    else
                    {
                        value = double.Parse(e.FormattedValue.ToString());
                    }

                    if (value < 0.03)
                        value = 0.03;
                    else if (value > 0.42)
                        value = 0.42;

                    if (value < 0.03 || value > 0.42)
                    {
                        e.Cancel = true;
                    }
                    dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = value;
                    dgv.Rows[e.RowIndex].Cells[2].Style = dgv.DefaultCellStyle;
                    dgv.Rows[e.RowIndex].Cells[3].Style = dgv.DefaultCellStyle;
                }
                else if (e.ColumnIndex == 3)//Y
                {
                    double value;
                    if (string.IsNullOrEmpty(e.FormattedValue.ToString()))
                    {
                        value = 0.00;
                    }
                    else
                    {
                        value = double.Parse(e.FormattedValue.ToString());
                    }

                    if (value < 0.00)
                        value = 0.00;
                    else if (value > 0.33)
                        value = 0.33;

                    if (value < 0.00 || value > 0.33)
                    {
                        e.Cancel = true;
                    }
                    dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = value;
                    dgv.Rows[e.RowIndex].Cells[2].Style = dgv.DefaultCellStyle;
                    dgv.Rows[e.RowIndex].Cells[3].Style = dgv.DefaultCellStyle;
                }
            }
            /////////////////////////////////////////////////////////
            //定长小数
            /////////////////////////////////////////////////////////
            if (e.ColumnIndex == 1)//L
            {
                // Luminance is not clamped; an empty entry becomes 1.0.
                double value = 1;
                if (string.IsNullOrEmpty(e.FormattedValue.ToString()))
                {
                    value = 1.0;
                }
                else
                {
                    value = double.Parse(e.FormattedValue.ToString());
                }

                // Rounds through a four-decimal string, e.g. 123.456789 becomes "123.4568" and
                // then 123.4568.
                value = Convert.ToDouble(value.ToString("0.0000"));//定长小数
                dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = value;
            }
            else if (e.ColumnIndex == 2 || e.ColumnIndex == 3)//Cx,Cy
            {
                // Rereads the value just written by the row branches above and rounds it the same
                // way as luminance, e.g. 0.123456 becomes 0.1235.
                double value = (double)dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                value = Convert.ToDouble(value.ToString("0.0000"));//定长小数
                dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = value;
            }
        }
        private void dataGridView_chroma_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Attaches the numeric key filter to the grid's editing control each time an edit
            // starts.
            e.Control.KeyPress += TextBox_KeyPress;
        }

        /// <summary>
        /// 限制在dgv编辑框内只能输入数值型的值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            var txt = sender as TextBox;

            // Backspace (character 8) always passes so the user can delete.
            if (e.KeyChar == (char)8) //如果是退格
            {
                e.Handled = false;
                return;
            }
            // Only one decimal point is allowed in the edit text, so a second '.' is swallowed.
            if (txt.Text.Contains(".") && e.KeyChar == '.')
            {
                e.Handled = true;
            }
            else if ((e.KeyChar != (char)8) && (!char.IsDigit(e.KeyChar)) && (e.KeyChar != '.'))//如果不是数字
            {
                // Any other character that is not a digit is swallowed, so minus signs and
                // exponents cannot be typed.
                e.Handled = true;
            }
        }

        /// <summary>
        /// 点击datagridview 单元格出发响应事件。驱动开某个色盒。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView_chroma_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // The red LED's measurement luminance from the first bound parameter set is used
                // for every colour; it is read on any click, before the column is checked.
                int currLum = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedMeasLum[LEDColorType.Red];
                // Acts only on the colour button column and ignores the header row (index -1).
                if (e.ColumnIndex == dataGridView_chroma.Columns["LedColor"].Index && e.RowIndex != -1)
                {
                    long ret = 0;
                    // Sends the zone rectangle with inclusive end coordinates, e.g. begin column 0
                    // with 128 columns gives end column 127; the colour is chosen by RowIndex + 1,
                    // so row 0 sends 1.
                    ret = Form_Main.LCTCorrection.LCT3_SetDisplaySection((long)Form_Main.CurrentZone.PixelBegCol, (long)Form_Main.CurrentZone.PixelBegRow, (long)(Form_Main.CurrentZone.PixelBegCol + Form_Main.CurrentZone.PixelColCount - 1), (long)(Form_Main.CurrentZone.PixelBegRow + Form_Main.CurrentZone.PixelRowCount - 1), currLum, e.RowIndex + 1, 0);
                    // A nonzero return code is reported through ErrLCTManager and stops the
                    // sequence, so correction stays as it was if setting the section fails.
                    if (ret != 0)
                    {
                        Form_Main.ErrLCTManager(ret, this);
                        return;
                    }
                    // Runs only after the display section was set successfully, so the colour is
                    // shown without correction applied.
                    ret = Form_Main.LCTCorrection.LCT3_EnableCorrection(false);//先关掉校正
                    if (ret != 0)
                    {
                        Form_Main.ErrLCTManager(ret, this);
                        return;
                    }

                }
            }
            catch (Exception err)
            {
                // Exceptions are logged and not shown to the user, so a failed click leaves the
                // dialog open and unchanged.
                Nova.Correct.Log.ErrMessageWrite.OutputErrorString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:Form_InputMeasuredLvxy--CellContentClick ---ERROR！" + err.ToString());
            }

        }

        /// <summary>
        /// 点击确定按钮相应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_set_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it once this handler returns.
            DialogResult = DialogResult.OK;
            // Clearing first lets Add succeed on a repeated click instead of throwing for a
            // duplicate key.
            _manualLedCIEValues.Clear();
            // Row 0 becomes Red with cells 1, 2 and 3 passed as luminance, Cx and Cy; each of the
            // nine cells must hold a value whose text parses as a double.
            _manualLedCIEValues.Add(LEDColorType.Red, new MonoChroma(LEDColorType.Red, double.Parse(dataGridView_chroma.Rows[0].Cells[1].Value.ToString()), double.Parse(dataGridView_chroma.Rows[0].Cells[2].Value.ToString()), double.Parse(dataGridView_chroma.Rows[0].Cells[3].Value.ToString())));
            _manualLedCIEValues.Add(LEDColorType.Green, new MonoChroma(LEDColorType.Green, double.Parse(dataGridView_chroma.Rows[1].Cells[1].Value.ToString()), double.Parse(dataGridView_chroma.Rows[1].Cells[2].Value.ToString()), double.Parse(dataGridView_chroma.Rows[1].Cells[3].Value.ToString())));
            _manualLedCIEValues.Add(LEDColorType.Blue, new MonoChroma(LEDColorType.Blue, double.Parse(dataGridView_chroma.Rows[2].Cells[1].Value.ToString()), double.Parse(dataGridView_chroma.Rows[2].Cells[2].Value.ToString()), double.Parse(dataGridView_chroma.Rows[2].Cells[3].Value.ToString())));
        }

        #endregion


        private void Form_InputMeasuredLvxy_FormClosing(object sender, FormClosingEventArgs e)
        {
            // When the close reason is UserClosing, the result is set to Cancel so callers can
            // tell this close apart from an OK.
            if (e.CloseReason == CloseReason.UserClosing)
                DialogResult = DialogResult.Cancel;
        }
        /// <summary>
        /// 自定义的系列单元格异常处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void dataGridView_chroma_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        #region 窗体设计器生成的代码

        /// <summary>
        /// Container for designer components; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Loads the window's texts and messages from the language file.
        /// </summary>
        private void Form_InputMeasuredLvxy_Load(object sender, EventArgs e)
        {
            // Applies the language file's text to the form's controls before the grid is built.
            Nova.Resource.Language.MultiLanguageUtils.UpdateLanguage(Form_Main.LangResFile, this);
            // The string table must be loaded before AddColsToDatagridView so the new columns get
            // localized headers.
            Nova.Resource.Language.MultiLanguageUtils.ReadLanguageResource(Form_Main.LangResFile, "Form_InputMeasuredLvxy_String", out _infoTable);
            // Passes whether the light gun is disconnected; the column layout built is the same
            // either way.
            AddColsToDatagridView(!Form_Main.LightgunManager.IsLightGunConnected);
            // Sets the header text again from the table after the columns exist.
            UpdateMessageString();
        }


        /// <summary>
        /// Standard designer dispose: releases the components container when disposing, then the
        /// base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout of the two group boxes, the grid and the OK button; the four columns
        /// added here are cleared by AddColsToDatagridView at load, and AcceptButton makes Enter
        /// trigger btn_set.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_InputMeasuredLvxy));
            this.dataGridView_chroma = new System.Windows.Forms.DataGridView();
            this.column_ledColor = new System.Windows.Forms.DataGridViewButtonColumn();
            this.columnLum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label_locateCircle = new System.Windows.Forms.Label();
            this.label_centre = new System.Windows.Forms.Label();
            this.label_lightCenter = new System.Windows.Forms.Label();
            this.label_cabResolution = new System.Windows.Forms.Label();
            this.label_strCoeRows = new System.Windows.Forms.Label();
            this.label_strcabCols = new System.Windows.Forms.Label();
            this.label_radius = new System.Windows.Forms.Label();
            this.label_tip = new System.Windows.Forms.Label();
            this.groupBox_measureArea = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBox_lightGunRadius = new System.Windows.Forms.TextBox();
            this.textBox_cabPixRows = new System.Windows.Forms.TextBox();
            this.textBox_cabPixCols = new System.Windows.Forms.TextBox();
            this.btn_set = new Nova.NVControl.CrystalButton();
            this.groupBox_measureValues = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_chroma)).BeginInit();
            this.groupBox_measureArea.SuspendLayout();
            this.groupBox_measureValues.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView_chroma
            // 
            this.dataGridView_chroma.AllowUserToAddRows = false;
            this.dataGridView_chroma.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_chroma.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView_chroma.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_chroma.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.column_ledColor,
            this.columnLum,
            this.Column3,
            this.Column4});
            this.dataGridView_chroma.Location = new System.Drawing.Point(8, 20);
            this.dataGridView_chroma.MultiSelect = false;
            this.dataGridView_chroma.Name = "dataGridView_chroma";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_chroma.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView_chroma.RowHeadersVisible = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridView_chroma.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView_chroma.RowTemplate.Height = 23;
            this.dataGridView_chroma.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dataGridView_chroma.Size = new System.Drawing.Size(396, 98);
            this.dataGridView_chroma.TabIndex = 77;
            this.dataGridView_chroma.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView_chroma_DataError);
            // 
            // column_ledColor
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.LightSkyBlue;
            this.column_ledColor.DefaultCellStyle = dataGridViewCellStyle4;
            this.column_ledColor.HeaderText = "颜色";
            this.column_ledColor.Name = "column_ledColor";
            this.column_ledColor.ReadOnly = true;
            this.column_ledColor.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.column_ledColor.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.column_ledColor.Text = "R";
            // 
            // columnLum
            // 
            this.columnLum.HeaderText = "亮度";
            this.columnLum.Name = "columnLum";
            this.columnLum.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.columnLum.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "Cx";
            this.Column3.Name = "Column3";
            this.Column3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "Cy";
            this.Column4.Name = "Column4";
            this.Column4.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // label_locateCircle
            // 
            this.label_locateCircle.AutoSize = true;
            this.label_locateCircle.Location = new System.Drawing.Point(13, 58);
            this.label_locateCircle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_locateCircle.Name = "label_locateCircle";
            this.label_locateCircle.Size = new System.Drawing.Size(89, 12);
            this.label_locateCircle.TabIndex = 78;
            this.label_locateCircle.Text = "色度计定位圆：";
            // 
            // label_centre
            // 
            this.label_centre.AutoSize = true;
            this.label_centre.Location = new System.Drawing.Point(142, 58);
            this.label_centre.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_centre.Name = "label_centre";
            this.label_centre.Size = new System.Drawing.Size(41, 12);
            this.label_centre.TabIndex = 79;
            this.label_centre.Text = "圆心：";
            // 
            // label_lightCenter
            // 
            this.label_lightCenter.AutoSize = true;
            this.label_lightCenter.Location = new System.Drawing.Point(197, 58);
            this.label_lightCenter.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_lightCenter.Name = "label_lightCenter";
            this.label_lightCenter.Size = new System.Drawing.Size(47, 12);
            this.label_lightCenter.TabIndex = 80;
            this.label_lightCenter.Text = "(32,32)";
            // 
            // label_cabResolution
            // 
            this.label_cabResolution.AutoSize = true;
            this.label_cabResolution.Location = new System.Drawing.Point(13, 25);
            this.label_cabResolution.Name = "label_cabResolution";
            this.label_cabResolution.Size = new System.Drawing.Size(71, 12);
            this.label_cabResolution.TabIndex = 113;
            this.label_cabResolution.Text = "箱体分辨率:";
            // 
            // label_strCoeRows
            // 
            this.label_strCoeRows.AutoSize = true;
            this.label_strCoeRows.Location = new System.Drawing.Point(279, 26);
            this.label_strCoeRows.Name = "label_strCoeRows";
            this.label_strCoeRows.Size = new System.Drawing.Size(35, 12);
            this.label_strCoeRows.TabIndex = 111;
            this.label_strCoeRows.Text = "行数:";
            // 
            // label_strcabCols
            // 
            this.label_strcabCols.AutoSize = true;
            this.label_strcabCols.Location = new System.Drawing.Point(140, 25);
            this.label_strcabCols.Name = "label_strcabCols";
            this.label_strcabCols.Size = new System.Drawing.Size(35, 12);
            this.label_strcabCols.TabIndex = 109;
            this.label_strcabCols.Text = "列数:";
            // 
            // label_radius
            // 
            this.label_radius.AutoSize = true;
            this.label_radius.Location = new System.Drawing.Point(279, 57);
            this.label_radius.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_radius.Name = "label_radius";
            this.label_radius.Size = new System.Drawing.Size(41, 12);
            this.label_radius.TabIndex = 115;
            this.label_radius.Text = "半径：";
            // 
            // label_tip
            // 
            this.label_tip.Location = new System.Drawing.Point(11, 87);
            this.label_tip.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_tip.Name = "label_tip";
            this.label_tip.Size = new System.Drawing.Size(372, 44);
            this.label_tip.TabIndex = 117;
            this.label_tip.Text = "请按照以上方式进行测量; 如需修改，请结束本次校正并返回“色度计”页面修改!";
            // 
            // groupBox_measureArea
            // 
            this.groupBox_measureArea.Controls.Add(this.label5);
            this.groupBox_measureArea.Controls.Add(this.textBox_lightGunRadius);
            this.groupBox_measureArea.Controls.Add(this.textBox_cabPixRows);
            this.groupBox_measureArea.Controls.Add(this.textBox_cabPixCols);
            this.groupBox_measureArea.Controls.Add(this.label_tip);
            this.groupBox_measureArea.Controls.Add(this.label_cabResolution);
            this.groupBox_measureArea.Controls.Add(this.label_locateCircle);
            this.groupBox_measureArea.Controls.Add(this.label_centre);
            this.groupBox_measureArea.Controls.Add(this.label_radius);
            this.groupBox_measureArea.Controls.Add(this.label_lightCenter);
            this.groupBox_measureArea.Controls.Add(this.label_strCoeRows);
            this.groupBox_measureArea.Controls.Add(this.label_strcabCols);
            this.groupBox_measureArea.Location = new System.Drawing.Point(17, 13);
            this.groupBox_measureArea.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_measureArea.Name = "groupBox_measureArea";
            this.groupBox_measureArea.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_measureArea.Size = new System.Drawing.Size(407, 139);
            this.groupBox_measureArea.TabIndex = 118;
            this.groupBox_measureArea.TabStop = false;
            this.groupBox_measureArea.Text = "测量区域";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(13, 116);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(0, 12);
            this.label5.TabIndex = 122;
            // 
            // textBox_lightGunRadius
            // 
            this.textBox_lightGunRadius.Location = new System.Drawing.Point(329, 52);
            this.textBox_lightGunRadius.Margin = new System.Windows.Forms.Padding(2);
            this.textBox_lightGunRadius.Name = "textBox_lightGunRadius";
            this.textBox_lightGunRadius.ReadOnly = true;
            this.textBox_lightGunRadius.Size = new System.Drawing.Size(55, 21);
            this.textBox_lightGunRadius.TabIndex = 119;
            this.textBox_lightGunRadius.Text = "10";
            // 
            // textBox_cabPixRows
            // 
            this.textBox_cabPixRows.Location = new System.Drawing.Point(328, 20);
            this.textBox_cabPixRows.Margin = new System.Windows.Forms.Padding(2);
            this.textBox_cabPixRows.Name = "textBox_cabPixRows";
            this.textBox_cabPixRows.ReadOnly = true;
            this.textBox_cabPixRows.Size = new System.Drawing.Size(55, 21);
            this.textBox_cabPixRows.TabIndex = 118;
            this.textBox_cabPixRows.Text = "128";
            // 
            // textBox_cabPixCols
            // 
            this.textBox_cabPixCols.Location = new System.Drawing.Point(197, 22);
            this.textBox_cabPixCols.Margin = new System.Windows.Forms.Padding(2);
            this.textBox_cabPixCols.Name = "textBox_cabPixCols";
            this.textBox_cabPixCols.ReadOnly = true;
            this.textBox_cabPixCols.Size = new System.Drawing.Size(47, 21);
            this.textBox_cabPixCols.TabIndex = 117;
            this.textBox_cabPixCols.Text = "128";
            // 
            // btn_set
            // 
            this.btn_set.BackColor = System.Drawing.Color.DodgerBlue;
            this.btn_set.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_set.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_set.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_set.ButtonCornorRadius = 3;
            this.btn_set.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.btn_set.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.btn_set.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btn_set.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_set.IsButtonFoucs = false;
            this.btn_set.Location = new System.Drawing.Point(353, 296);
            this.btn_set.Name = "btn_set";
            this.btn_set.Size = new System.Drawing.Size(71, 32);
            this.btn_set.TabIndex = 120;
            this.btn_set.Text = "确定";
            this.btn_set.UseVisualStyleBackColor = false;
            this.btn_set.Click += new System.EventHandler(this.btn_set_Click);
            // 
            // groupBox_measureValues
            // 
            this.groupBox_measureValues.Controls.Add(this.dataGridView_chroma);
            this.groupBox_measureValues.Location = new System.Drawing.Point(15, 160);
            this.groupBox_measureValues.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_measureValues.Name = "groupBox_measureValues";
            this.groupBox_measureValues.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_measureValues.Size = new System.Drawing.Size(409, 128);
            this.groupBox_measureValues.TabIndex = 121;
            this.groupBox_measureValues.TabStop = false;
            this.groupBox_measureValues.Text = "亮色度参数";
            // 
            // Form_InputMeasuredLvxy
            // 
            this.AcceptButton = this.btn_set;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(440, 336);
            this.Controls.Add(this.groupBox_measureValues);
            this.Controls.Add(this.btn_set);
            this.Controls.Add(this.groupBox_measureArea);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_InputMeasuredLvxy";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "亮色度测量";
            this.Load += new System.EventHandler(this.Form_InputMeasuredLvxy_Load);
            this.Shown += new System.EventHandler(this.Form_InputMeasuredLvxy_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_InputMeasuredLvxy_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_chroma)).EndInit();
            this.groupBox_measureArea.ResumeLayout(false);
            this.groupBox_measureArea.PerformLayout();
            this.groupBox_measureValues.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Grid with AllowUserToAddRows off, so its rows come only from the bound source.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridView_chroma;
        private System.Windows.Forms.Label label_locateCircle;
        private System.Windows.Forms.Label label_centre;
        private System.Windows.Forms.Label label_lightCenter;
        private System.Windows.Forms.Label label_cabResolution;
        private System.Windows.Forms.Label label_strCoeRows;
        private System.Windows.Forms.Label label_strcabCols;
        private System.Windows.Forms.Label label_radius;
        private System.Windows.Forms.Label label_tip;
        private System.Windows.Forms.GroupBox groupBox_measureArea;
        private System.Windows.Forms.TextBox textBox_cabPixRows;
        private System.Windows.Forms.TextBox textBox_cabPixCols;
        private Nova.NVControl.CrystalButton btn_set;
        private System.Windows.Forms.TextBox textBox_lightGunRadius;
        private System.Windows.Forms.GroupBox groupBox_measureValues;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// Designer columns, removed when AddColsToDatagridView clears the grid; code looks columns
        /// up by the names LedColor and LedLum instead.
        /// </summary>
        private System.Windows.Forms.DataGridViewButtonColumn column_ledColor;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnLum;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;

        #endregion
    }
}
