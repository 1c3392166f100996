namespace Nova.Correct.Application
{
    /// <summary>
    /// A corrected cabinet as the project database lists it: its name and pixel size.
    /// </summary>
    public class CainetCorrectInfo
    {
        public string CabinetName { get; set; }
        public int Cols { get; set; }
        public int Rows { get; set; }
    }
}
