namespace Nova.Database
{
    /// <summary>
    /// The LED areas of a cabinet, per colour.
    /// </summary>
    public class CabinetAreaInfo
    {
        public string CabinetName { get; set; }
        public double[] CabinetRedArea { get; set; }
        public double[] CabinetGreenArea { get; set; }
        public double[] CabinetBlueArea { get; set; }
    }
}
