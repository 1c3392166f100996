namespace Nova.Database
{
    /// <summary>
    /// IFullScreenAccessor over a SQLite cabinet database.
    /// </summary>
    public class FullScreenSqliteHandler : FullScreenCabinetAccessor
    {
        public FullScreenSqliteHandler() : base(new CabinetSqliteHandler())
        {
        }
    }
}
