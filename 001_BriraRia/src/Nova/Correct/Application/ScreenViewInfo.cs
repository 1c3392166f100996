namespace Nova.Correct.Application
{
    /// <summary>
    /// Which dot pattern is shown: every UintCol-th column and UintRow-th row is lit, starting
    /// at CurrentCol, CurrentRow of each unit.
    /// </summary>
    public class ScreenViewInfo
    {
        public int CurrentCol { get; set; }
        public int CurrentRow { get; set; }
        public int UintCol { get; set; }
        public int UintRow { get; set; }
    }
}
