namespace Nova.Database
{
    /// <summary>
    /// A rectangle of a zone's pixels (bounds included); the zone is a cabinet, named by AreaID.
    /// </summary>
    public class ZoneBaseInfo
    {
        public string AreaID { get; set; }
        public long BegPixCol { get; set; }
        public long BegPixRow { get; set; }
        public long EndPixCol { get; set; }
        public long EndPixRow { get; set; }
    }
}
