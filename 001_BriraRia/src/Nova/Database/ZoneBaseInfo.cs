namespace Nova.Database
{
    /// <summary>
    /// A rectangle of a zone's pixels (bounds included); the zone is a cabinet, named by AreaID.
    /// </summary>
    public class ZoneBaseInfo
    {
        public string AreaID { get; set; }
        public int BegPixCol { get; set; }
        public int BegPixRow { get; set; }
        public int EndPixCol { get; set; }
        public int EndPixRow { get; set; }
    }
}
