using System;
using System.Windows.Forms;

namespace BriraRia.Cabinet
{
    /// <summary>
    /// 目标点设置: the target page (Tab_MeasureTargetValue) as a step of its own. Opening it starts
    /// the setting of the target (SetTargetStartEvent); OK checks the target and ends it
    /// (SetTargetOverEvent).
    /// </summary>
    public class Tab_TargetSettingStep : UserControl
    {
        private Tab_MeasureTargetValue _tabMeasureTargetValue;
        private Panel panel_buttons;
        private Button button_ok;

        public event EventHandler SetTargetStartEvent;
        public event EventHandler SetTargetOverEvent;

        public Tab_TargetSettingStep()
        {
            this._tabMeasureTargetValue = new Tab_MeasureTargetValue();
            this.panel_buttons = new Panel();
            this.button_ok = new Button();
            this._tabMeasureTargetValue.Dock = DockStyle.Fill;
            this.panel_buttons.Dock = DockStyle.Bottom;
            this.panel_buttons.Height = 36;
            this.button_ok.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.button_ok.Location = new System.Drawing.Point(490, 6);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(77, 23);
            this.button_ok.Text = "确定";
            this.button_ok.Click += new EventHandler(this.button_ok_Click);
            this.panel_buttons.Controls.Add(this.button_ok);
            this.Controls.Add(this._tabMeasureTargetValue);
            this.Controls.Add(this.panel_buttons);
            this.Name = "Tab_TargetSettingStep";
            this.Size = new System.Drawing.Size(588, 615);
        }

        /// <summary>
        /// true: the page shows the bound parameters again; false: only the target values.
        /// </summary>
        public void SetCurPageParasCfg(bool isLoadFromBindingsObject)
        {
            _tabMeasureTargetValue.LoadFromBidingsObject(!isLoadFromBindingsObject);
        }

        /// <summary>
        /// The page was opened: it shows the parameters and the setting of the target starts.
        /// </summary>
        public void SetViewTab()
        {
            SetCurPageParasCfg(true);
            if (SetTargetStartEvent != null)
            {
                SetTargetStartEvent(this, EventArgs.Empty);
            }
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            if (_tabMeasureTargetValue.Next() && SetTargetOverEvent != null)
            {
                SetTargetOverEvent(this, EventArgs.Empty);
            }
        }
    }
}
