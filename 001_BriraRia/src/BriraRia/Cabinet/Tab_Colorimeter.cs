/*
 * Picks the colorimeter's serial port, connects through the shared Form_Main.LightgunManager and
 * shows the result, also copying it into Form_Main.DeviceState for other code to read.
 * SetCurLightGunCfg works in two directions. Loading shows the manager's port, with the _isLoading
 * guard so this isn't counted as an edit. Applying gives the manager the chosen port and calls
 * Connect. SetResultValue reconnects only when the user edited the port since the last load or
 * apply. The measure button only asks the host to show the Measure page.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace BriraRia.Cabinet
{
    /// <summary>
    /// 色度计: the serial port of the colorimeter (Form_Main.LightgunManager), its connection state,
    /// and the way on to its measured values (the Measure page).
    /// </summary>
    public class Tab_Colorimeter : UserControl
    {
        private Label label_colorGunName;
        private Label label_portName;
        private ComboBox comboBox_portNames;
        private Button button_connect;
        private Label label_state;
        private Button button_measureValue;
        /// <summary>
        /// Set by the combo box's TextChanged only when _isLoading is false, and cleared by every
        /// SetCurLightGunCfg call.
        /// </summary>
        private bool _isTabParasChanged = false;
        private bool _isLoading = false;

        private string str_Connected = "已连接";
        private string str_NoConnected = "未连接";

        /// <summary>
        /// Raised when another colorimeter port is taken over.
        /// </summary>
        public event EventHandler OriginalGunChangedEvent;

        /// <summary>
        /// Asks the main window for another page (the measured values).
        /// </summary>
        public event SetUserControlTabVisbleDel SetUserControlTabVisbleEvent;

        public Tab_Colorimeter()
        {
            InitializeComponent();
            // The port list is read once here; ports that appear later are not offered.
            this.comboBox_portNames.Items.AddRange(SerialPort.GetPortNames());
        }

        public bool IsTabParasChanged
        {
            get { return _isTabParasChanged; }
        }

        /// <summary>
        /// true: shows the port of the colorimeter; false (the default): takes the chosen port over and
        /// opens the colorimeter on it.
        /// </summary>
        public void SetCurLightGunCfg(bool isLoadFromBindingsObject = false)
        {
            if (isLoadFromBindingsObject)
            {
                _isLoading = true;
                this.comboBox_portNames.Text = Form_Main.LightgunManager.ComName;
                _isLoading = false;
            }
            else if (this.comboBox_portNames.Text != "")
            {
                Form_Main.LightgunManager.ComName = this.comboBox_portNames.Text;
                Form_Main.LightgunManager.Connect();
                if (OriginalGunChangedEvent != null)
                {
                    OriginalGunChangedEvent(this, EventArgs.Empty);
                }
            }
            _isTabParasChanged = false;
            ShowState();
        }

        public void ResetLastEffectiveParasCfg()
        {
            SetCurLightGunCfg(true);
        }

        /// <summary>
        /// Takes the chosen port over when the page is left.
        /// </summary>
        public bool SetResultValue()
        {
            if (_isTabParasChanged)
            {
                SetCurLightGunCfg(false);
            }
            return true;
        }

        public void DisposeSomeObject()
        {
            // Empties only the port list; no connection is closed here.
            this.comboBox_portNames.Items.Clear();
        }

        private void ShowState()
        {
            bool connected = Form_Main.LightgunManager.IsLightGunConnected;
            // Shared state updated on every refresh, so other pages see the same connection
            // status.
            Form_Main.DeviceState.ColorGunConnect = connected;
            this.label_colorGunName.Text = Form_Main.DeviceState.ColorGunName;
            this.label_state.Text = connected ? str_Connected : str_NoConnected;
        }

        private void button_connect_Click(object sender, EventArgs e)
        {
            SetCurLightGunCfg(false);
            // Connecting from this page also refreshes the main window's device state.
            Form_Main.RefreshState();
        }

        private void button_measureValue_Click(object sender, EventArgs e)
        {
            if (SetUserControlTabVisbleEvent != null)
            {
                SetUserControlTabVisbleEvent(this, UserControlTabType.Measure);
            }
        }

        private void InitializeComponent()
        {
            this.label_colorGunName = new Label();
            this.label_portName = new Label();
            this.comboBox_portNames = new ComboBox();
            this.button_connect = new Button();
            this.label_state = new Label();
            this.button_measureValue = new Button();
            this.SuspendLayout();
            this.label_colorGunName.Location = new System.Drawing.Point(47, 30);
            this.label_colorGunName.Name = "label_colorGunName";
            this.label_colorGunName.Size = new System.Drawing.Size(200, 16);
            this.label_portName.Location = new System.Drawing.Point(47, 62);
            this.label_portName.Name = "label_portName";
            this.label_portName.Size = new System.Drawing.Size(60, 16);
            this.label_portName.Text = "串口：";
            this.comboBox_portNames.Location = new System.Drawing.Point(110, 59);
            this.comboBox_portNames.Name = "comboBox_portNames";
            this.comboBox_portNames.Size = new System.Drawing.Size(120, 20);
            this.comboBox_portNames.TextChanged += delegate { _isTabParasChanged = !_isLoading; };
            this.button_connect.Location = new System.Drawing.Point(245, 57);
            this.button_connect.Name = "button_connect";
            this.button_connect.Size = new System.Drawing.Size(75, 23);
            this.button_connect.Text = "连接";
            this.button_connect.Click += new EventHandler(this.button_connect_Click);
            this.label_state.Location = new System.Drawing.Point(335, 62);
            this.label_state.Name = "label_state";
            this.label_state.Size = new System.Drawing.Size(120, 16);
            this.button_measureValue.Location = new System.Drawing.Point(47, 100);
            this.button_measureValue.Name = "button_measureValue";
            this.button_measureValue.Size = new System.Drawing.Size(120, 23);
            this.button_measureValue.Text = "亮色度测量";
            this.button_measureValue.Click += new EventHandler(this.button_measureValue_Click);
            this.Controls.Add(this.label_colorGunName);
            this.Controls.Add(this.label_portName);
            this.Controls.Add(this.comboBox_portNames);
            this.Controls.Add(this.button_connect);
            this.Controls.Add(this.label_state);
            this.Controls.Add(this.button_measureValue);
            this.Name = "Tab_Colorimeter";
            this.Size = new System.Drawing.Size(588, 559);
            this.ResumeLayout(false);
        }
    }
}
