/*
 * Shows and edits the measured luminance and CIE x and y for red, green and blue, backed by the
 * LedCIE entries and the IsCarryColorimeter flag of the first CabinetParasData in
 * Form_Main.BindingParas. Grid row i maps to _rowColors[i], and columns 2 to 4 hold luminance, Cx
 * and Cy. Any cell or checkbox change sets a dirty flag. SetCurLightGunCfg copies values in either
 * direction and clears that flag. SetResultValue validates every cell before copying into the
 * parameters, after which OriginalGunChangedEvent is raised.
 */
#region Using directives

using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Nova.Control.Panel;
using Nova.Resource.Language;
using System;
using Nova.Correct.Base;


#endregion

namespace BriraRia.Cabinet
{
    /// <summary>
    /// 亮色度校正(标定目标值)设置
    /// </summary>
    public class Tab_MeasureValue : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;
        private Nova.Control.Panel.SeperatePanel seperatePanel_MeasureValue;
        private System.Windows.Forms.CheckBox checkBox_EnableColorGun;
        private System.Windows.Forms.DataGridView dataGridView_chroma;
        private System.Windows.Forms.DataGridViewButtonColumn Column1;
        private System.Windows.Forms.DataGridViewButtonColumn Column_meas;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;      


        public Tab_MeasureValue()
        {
            InitializeComponent();          
            // Three fixed rows are labelled in column 0, and their order must match _rowColors.
            this.dataGridView_chroma.Rows.Add(3);
            this.dataGridView_chroma.Rows[0].Cells[0].Value = "R";
            this.dataGridView_chroma.Rows[1].Cells[0].Value = "G";
            this.dataGridView_chroma.Rows[2].Cells[0].Value = "B";
            // These handlers also fire when code writes the cells or the checkbox, which is why
            // SetCurLightGunCfg clears the flag only after its writes.
            this.dataGridView_chroma.CellValueChanged += delegate { _isTabParasChanged = true; };
            this.checkBox_EnableColorGun.CheckedChanged += delegate { _isTabParasChanged = true; };
        }

        /// <summary>
        /// Row order for the grid: index 0 is red, 1 is green, 2 is blue.
        /// </summary>
        private static readonly LEDColorType[] _rowColors = { LEDColorType.Red, LEDColorType.Green, LEDColorType.Blue };

        private bool _isTabParasChanged = false;

        /// <summary>
        /// Raised when measured values are taken over into the parameters.
        /// </summary>
        public event System.EventHandler OriginalGunChangedEvent;

        /// <summary>
        /// Whether the page holds edits not yet taken over into the parameters.
        /// </summary>
        public bool IsTabParasChanged
        {
            get { return _isTabParasChanged; }
        }

        /// <summary>
        /// true: shows the measured luminance and chromaticity of the bound parameters (LedCIE);
        /// false: takes the page's values over into them.
        /// </summary>
        public void SetCurLightGunCfg(bool isLoadFromBindingsObject)
        {
            // Assumes BindingParas holds at least one item and that item 0 is a CabinetParasData,
            // otherwise the cast or index fails.
            CabinetParasData paras = (CabinetParasData)Form_Main.BindingParas.List[0];
            if (isLoadFromBindingsObject)
            {
                this.checkBox_EnableColorGun.Checked = paras.IsCarryColorimeter;
                for (int i = 0; i < _rowColors.Length; i++)
                {
                    MonoChroma chroma = paras.LedCIE[_rowColors[i]];
                    this.dataGridView_chroma.Rows[i].Cells[2].Value = chroma.LedLum.ToString();
                    this.dataGridView_chroma.Rows[i].Cells[3].Value = chroma.LedCx.ToString();
                    this.dataGridView_chroma.Rows[i].Cells[4].Value = chroma.LedCy.ToString();
                }
            }
            else
            {
                paras.IsCarryColorimeter = this.checkBox_EnableColorGun.Checked;
                for (int i = 0; i < _rowColors.Length; i++)
                {
                    MonoChroma chroma = paras.LedCIE[_rowColors[i]];
                    chroma.LedLum = Convert.ToDouble(this.dataGridView_chroma.Rows[i].Cells[2].Value);
                    chroma.LedCx = Convert.ToDouble(this.dataGridView_chroma.Rows[i].Cells[3].Value);
                    chroma.LedCy = Convert.ToDouble(this.dataGridView_chroma.Rows[i].Cells[4].Value);
                }
                if (OriginalGunChangedEvent != null)
                {
                    OriginalGunChangedEvent(this, EventArgs.Empty);
                }
            }
            // Cleared last because the loading branch's own cell writes raise CellValueChanged and
            // would otherwise leave the page marked as changed.
            _isTabParasChanged = false;
        }

        /// <summary>
        /// Drops the page's edits and shows the parameters again.
        /// </summary>
        public void ResetLastEffectiveParasCfg()
        {
            // Reloads from the bound parameters, overwriting unsaved edits and clearing the dirty
            // flag.
            SetCurLightGunCfg(true);
        }

        /// <summary>
        /// Checks the page (luminance above 0, chromaticity inside (0, 1)) and takes it over; a
        /// failing cell turns pink and false is returned.
        /// </summary>
        public bool SetResultValue()
        {
            bool isValid = true;
            for (int i = 0; i < _rowColors.Length; i++)
            {
                for (int col = 2; col <= 4; col++)
                {
                    DataGridViewCell cell = this.dataGridView_chroma.Rows[i].Cells[col];
                    double value;
                    // Luminance (column 2) only has to be above 0, while Cx and Cy must lie
                    // strictly between 0 and 1. For example, 350 passes, Cx 0.31 passes, Cx 1.2 or
                    // 0 fails, and an empty cell becomes "" and fails to parse.
                    bool ok = double.TryParse(Convert.ToString(cell.Value), out value) && value > 0 && (col == 2 || value < 1);
                    cell.Style.BackColor = ok ? Color.White : Color.Pink;
                    // There is no early exit, so every bad cell is coloured pink and cells that
                    // have become valid return to white in the same pass.
                    isValid &= ok;
                }
            }
            if (isValid)
            {
                SetCurLightGunCfg(false);
            }
            return isValid;
        }
       
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
             

        #region Windows Form Designer generated code

        /// <summary>
        /// Column indices follow this AddRange order: 0 is the colour label, 1 the measure button,
        /// and 2 to 4 the luminance, Cx and Cy used by the code above. AllowUserToAddRows is off so
        /// the grid keeps exactly three rows.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.seperatePanel_MeasureValue = new Nova.Control.Panel.SeperatePanel();
            this.checkBox_EnableColorGun = new System.Windows.Forms.CheckBox();
            this.dataGridView_chroma = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Column_meas = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_chroma)).BeginInit();
            this.SuspendLayout();
            // 
            // seperatePanel_MeasureValue
            // 
            this.seperatePanel_MeasureValue.ColorGradualType = Nova.Control.Panel.GradualColorPanel.GradualType.Center;
            this.seperatePanel_MeasureValue.GradualStartColor = System.Drawing.Color.RoyalBlue;
            this.seperatePanel_MeasureValue.GradualStopColor = System.Drawing.Color.White;
            this.seperatePanel_MeasureValue.Location = new System.Drawing.Point(24, 23);
            this.seperatePanel_MeasureValue.Name = "seperatePanel_MeasureValue";
            this.seperatePanel_MeasureValue.SeperateLineHeight = 2;
            this.seperatePanel_MeasureValue.Size = new System.Drawing.Size(524, 19);
            this.seperatePanel_MeasureValue.TabIndex = 219;
            this.seperatePanel_MeasureValue.Text = "亮色度测量";
            // 
            // checkBox_EnableColorGun
            // 
            this.checkBox_EnableColorGun.AutoSize = true;
            this.checkBox_EnableColorGun.Location = new System.Drawing.Point(47, 48);
            this.checkBox_EnableColorGun.Name = "checkBox_EnableColorGun";
            this.checkBox_EnableColorGun.Size = new System.Drawing.Size(108, 16);
            this.checkBox_EnableColorGun.TabIndex = 217;
            this.checkBox_EnableColorGun.Text = "使用光枪测量值";
            this.checkBox_EnableColorGun.UseVisualStyleBackColor = true;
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
            this.dataGridView_chroma.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView_chroma.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column_meas,
            this.Column2,
            this.Column3,
            this.Column4});
            this.dataGridView_chroma.Location = new System.Drawing.Point(47, 75);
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
            this.dataGridView_chroma.Size = new System.Drawing.Size(501, 97);
            this.dataGridView_chroma.TabIndex = 216;
            // 
            // Column1
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.LightSkyBlue;
            this.Column1.DefaultCellStyle = dataGridViewCellStyle4;
            this.Column1.HeaderText = "颜色";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.Column1.Text = "R";
            // 
            // Column_meas
            // 
            this.Column_meas.HeaderText = "测量";
            this.Column_meas.Name = "Column_meas";
            this.Column_meas.ReadOnly = true;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "亮度";
            this.Column2.Name = "Column2";
            this.Column2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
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
            // Tab_CabinetStandardization
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.seperatePanel_MeasureValue);
            this.Controls.Add(this.checkBox_EnableColorGun);
            this.Controls.Add(this.dataGridView_chroma);
            this.Name = "Tab_CabinetStandardization";
            this.Size = new System.Drawing.Size(588, 559);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_chroma)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
