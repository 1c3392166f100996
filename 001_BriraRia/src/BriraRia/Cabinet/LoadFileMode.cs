namespace BriraRia.Cabinet
{
    /// <summary>
    /// What Tab_CreatDB opened or created: a database file or a project file that groups databases.
    /// </summary>
    public enum LoadFileMode
    {
        DataBaseFile,
        ProjectFile
    }
}
