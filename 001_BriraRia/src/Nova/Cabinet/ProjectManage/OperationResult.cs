namespace Nova.Cabinet.ProjectManage
{
    /// <summary>
    /// Result of a project file operation. The callers name success in several ways; those names
    /// share one value.
    /// </summary>
    public enum OperationResult
    {
        Successful = 0,
        OK = Successful, OperationOk = Successful, LE_SYSTEM_COMMON_ERROR_SUCCESS = Successful,
        /// <summary>No project file is open.</summary>
        NoProjectFile = 1,
        /// <summary>A parameter is empty or wrong.</summary>
        InvalidParas = 2,
        /// <summary>The file can't be read or written.</summary>
        FileError = 3,
    }
}
