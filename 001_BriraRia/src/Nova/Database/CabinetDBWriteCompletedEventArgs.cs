using System;
using Nova.Correct.Application;

namespace Nova.Database
{
    /// <summary>
    /// Raised when a cabinet's coefficients or measurements have been written.
    /// </summary>
    public class CabinetDBWriteCompletedEventArgs : EventArgs
    {
        /// <summary>The result of the write.</summary>
        public CabinetDBOperateResType WriteRes { get; set; }
        /// <summary>The cabinet written.</summary>
        public CainetCorrectInfo WriteZoneInfo { get; set; }
    }

    public delegate void CabinetDBWriteCompletedEventHandler(object sender, CabinetDBWriteCompletedEventArgs Args);
}
