namespace Nova.Correct.Application
{
    /// <summary>
    /// A sub-area of the screen (start and stop pixels, inclusive) corrected on its own.
    /// </summary>
    public class SubAreaInfo
    {
        private StructBorder _structBorder = new StructBorder();

        public string SubID { get; set; }
        public bool IsCorrected { get; set; }
        public int SubStartCol { get; set; }
        public int SubStartRow { get; set; }
        public int SubStopCol { get; set; }
        public int SubStopRow { get; set; }

        public StructBorder StructBorder
        {
            get { return _structBorder; }
            set { _structBorder = value ?? new StructBorder(); }
        }
    }
}
