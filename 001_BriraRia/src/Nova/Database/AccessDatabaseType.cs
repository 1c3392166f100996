namespace Nova.Database
{
    /// <summary>
    /// What a database holds, stored with it by CreatDatabase and returned by LoadDatabase.
    /// </summary>
    public enum AccessDatabaseType
    {
        NONE = 0,
        /// <summary>A project's cabinet database.</summary>
        Cabinet,
        /// <summary>Coefficients only (exported or merged).</summary>
        Coef,
        OffLine,
        /// <summary>A database the correction keeps for itself (small or split cabinets).</summary>
        OwnConnection,
        SystemCabinetScreenAccessor,
        WDM,
        Windows,
        Access,
    }
}
