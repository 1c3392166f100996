using System;

namespace Nova.Correct.Application
{
    public delegate void SetDisplayNotOnLineHandler(object sender, SetDisplayNotOnLineEventArgs e);

    /// <summary>The screen's controller didn't answer when a colour was to be shown.</summary>
    public class SetDisplayNotOnLineEventArgs : EventArgs
    {
        public bool BConnectResult { get; set; }
    }
}
