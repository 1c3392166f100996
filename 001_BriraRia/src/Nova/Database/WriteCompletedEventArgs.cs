using System;

namespace Nova.Database
{
    /// <summary>
    /// Raised when the coefficients of a module correction have been written.
    /// </summary>
    public class WriteCompletedEventArgs : EventArgs
    {
        public DBOperationType WriteRes { get; set; }
    }

    public delegate void WriteCoefsCompletedHandler(object sender, WriteCompletedEventArgs e);
}
