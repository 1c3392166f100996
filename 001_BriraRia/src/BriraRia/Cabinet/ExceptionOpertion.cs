namespace BriraRia.Cabinet
{
    /// <summary>
    /// The choice made in frmConfirmExceptionOpertion when the database is full.
    /// </summary>
    public enum ExceptionOpertion
    {
        CreateDB,
        ContinueNotCreateDB,
        ClearExcetionStateNotCreateDB
    }
}
