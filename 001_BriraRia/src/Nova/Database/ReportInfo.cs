using System;
using System.Collections.Generic;

namespace Nova.Database
{
    /// <summary>
    /// What a database says about itself: its file, the screen, the first and last correction and
    /// the program versions that wrote it.
    /// </summary>
    public class ReportInfo
    {
        public string DBName { get; set; }
        public string DataBasePath { get; set; }
        /// <summary>The first correction.</summary>
        public DateTime StartTime { get; set; }
        /// <summary>The last correction.</summary>
        public DateTime EndTime { get; set; }
        /// <summary>The cabinet resolutions and how many cabinets have each.</summary>
        public List<ResolutionInfo> Resolution { get; set; }
        public List<string> SoftwareVersion { get; set; }
        public IsFull isFull { get; set; }

        public ReportInfo()
        {
            DBName = "";
            DataBasePath = "";
            Resolution = new List<ResolutionInfo>();
            SoftwareVersion = new List<string>();
        }
    }
}
