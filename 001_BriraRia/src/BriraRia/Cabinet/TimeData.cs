namespace BriraRia.Cabinet
{
    /// <summary>
    /// Times (ms) to wait for the receiving cards' configuration, read by Tab_Net from its time
    /// file: RegulerTime for a regular cabinet, IrregulerTime for an irregular one.
    /// </summary>
    public struct TimeData
    {
        public int RegulerTime;
        public int IrregulerTime;
    }
}
