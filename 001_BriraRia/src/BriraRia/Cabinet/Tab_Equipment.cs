/*
 * Shows whether the PLC is connected and passes a save request on to whoever subscribes. The label
 * is refreshed when the page becomes visible and when Refresh is clicked, and a null
 * AutoDevice_PLC counts as not connected. Save does nothing itself: it raises SaveSoftwareParas.
 * DisposeSomeObject drops every subscriber, so clicks after it raise nothing.
 */
using System;
using System.Windows.Forms;

namespace BriraRia.Cabinet
{
    /// <summary>
    /// PLC设备: the connection state of the automatic equipment (Form_Main.AutoDevice_PLC) and the
    /// saving of the software parameters.
    /// </summary>
    public class Tab_Equipment : UserControl
    {
        private Label label_state;
        private Button button_refresh;
        private Button button_save;

        /// <summary>
        /// ShowState picks one of these two texts for the label.
        /// </summary>
        private string str_Connected = "PLC已连接";
        private string str_NoConnected = "PLC未连接";

        /// <summary>
        /// Asks the main window to save the software parameters.
        /// </summary>
        public event EventHandler SaveSoftwareParas;

        public Tab_Equipment()
        {
            this.label_state = new Label();
            this.button_refresh = new Button();
            this.button_save = new Button();
            this.label_state.Location = new System.Drawing.Point(47, 30);
            this.label_state.Name = "label_state";
            this.label_state.Size = new System.Drawing.Size(300, 16);
            this.button_refresh.Location = new System.Drawing.Point(47, 60);
            this.button_refresh.Name = "button_refresh";
            this.button_refresh.Size = new System.Drawing.Size(75, 23);
            this.button_refresh.Text = "刷新";
            this.button_refresh.Click += delegate { ShowState(); };
            this.button_save.Location = new System.Drawing.Point(135, 60);
            this.button_save.Name = "button_save";
            this.button_save.Size = new System.Drawing.Size(75, 23);
            this.button_save.Text = "保存";
            this.button_save.Click += new EventHandler(this.button_save_Click);
            this.Controls.Add(this.label_state);
            this.Controls.Add(this.button_refresh);
            this.Controls.Add(this.button_save);
            this.Name = "Tab_Equipment";
            this.Size = new System.Drawing.Size(588, 559);
            // Hiding the page leaves the label showing its last state.
            this.VisibleChanged += delegate { if (this.Visible) ShowState(); };
        }

        private void ShowState()
        {
            // The null test comes first, so IsConnection is read only when a PLC object exists.
            this.label_state.Text = (Form_Main.AutoDevice_PLC != null && Form_Main.AutoDevice_PLC.IsConnection) ? str_Connected : str_NoConnected;
        }

        private void button_save_Click(object sender, EventArgs e)
        {
            // With no subscriber, a click does nothing.
            if (SaveSoftwareParas != null)
            {
                SaveSoftwareParas(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Nothing on this page has to be checked before it is left.
        /// </summary>
        public bool SetResultValue()
        {
            return true;
        }

        public void DisposeSomeObject()
        {
            // Inside the class, setting the event field to null removes all handlers at once.
            SaveSoftwareParas = null;
        }
    }
}
