using System.Drawing;

namespace Nova.Database
{
    /// <summary>
    /// The location points found for each colour of a cabinet, kept to tell a skewed cabinet.
    /// </summary>
    public class CabinetAskewInfo
    {
        public string CabinetName { get; set; }
        public Point[] RedLocationPoint { get; set; }
        public Point[] GreenLocationPoint { get; set; }
        public Point[] BlueLocationPoint { get; set; }
    }
}
