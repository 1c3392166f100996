namespace Nova.Correct.Application
{
    /// <summary>
    /// A corrected cabinet of a project database: its name and its size in pixels.
    /// </summary>
    public class CainetCorrectInfo
    {
        public string CabinetName { get; set; }
        public int Cols { get; set; }
        public int Rows { get; set; }
    }
}
