namespace BriraRia.Cabinet
{
    /// <summary>
    /// A cabinet's difference between its own and the global H/V revise values, per colour. A value
    /// type: the callers fill one variable per cabinet and store a copy of it.
    /// </summary>
    public struct CabRGBHVDiff
    {
        public double RedDiff;
        public double GreenDiff;
        public double BlueDiff;
    }
}
