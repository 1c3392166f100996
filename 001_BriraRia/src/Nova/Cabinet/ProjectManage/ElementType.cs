namespace Nova.Cabinet.ProjectManage
{
    /// <summary>
    /// The value of the open project file that ProjectFile.ModifyValue sets.
    /// </summary>
    public enum ElementType
    {
        /// <summary>ProjectInfo.DataBasePath.</summary>
        DataBasePath = 0,
        /// <summary>ProjectInfo.LastDataBaseFile: the database the project opens with.</summary>
        LastDataBase = 1,
        ProjectFile = LastDataBase,
    }
}
