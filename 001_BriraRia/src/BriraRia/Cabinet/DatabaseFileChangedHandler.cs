namespace BriraRia.Cabinet
{
    /// <summary>
    /// Raised by Tab_CreatDB when a database or project file is created or opened.
    /// </summary>
    public delegate void DatabaseFileChangedHandler(string databaseFileName, DataFileEventArgs args);
}
