namespace Nova.Database
{
    /// <summary>
    /// Result of a write of coefficients done outside ICabinetScreenAccessor (the module
    /// correction and the full-screen store).
    /// </summary>
    public enum DBOperationType
    {
        Success = 0,
        OK = Success,
        Failed = 1,
    }
}
