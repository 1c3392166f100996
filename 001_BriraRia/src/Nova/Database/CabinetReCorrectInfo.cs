using System;

namespace Nova.Database
{
    /// <summary>
    /// A cabinet whose stored state asks for another correction.
    /// </summary>
    public class CabinetReCorrectInfo
    {
        public string CabinetName { get; set; }
        public DateTime CabinetCorrectTime { get; set; }
        /// <summary>The state bits written by WriteCabinetState; 0 is a good cabinet.</summary>
        public int CabinetCorrectState { get; set; }
    }
}
