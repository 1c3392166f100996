namespace Nova.Cabinet.ProjectManage
{
    /// <summary>
    /// What a project file (.NCPro) holds: where its databases go, its databases, and the one it
    /// opens with.
    /// </summary>
    public class ProjectInfo
    {
        public string DataBasePath { get; set; }
        public string[] DataBaseFiles { get; set; }
        public string LastDataBaseFile { get; set; }

        public ProjectInfo()
        {
            DataBasePath = "";
            DataBaseFiles = new string[0];
            LastDataBaseFile = "";
        }
    }
}
