namespace Nova.Correct.QuickViewCorrect.CommunicationFile
{
    /// <summary>
    /// The outcome of building or handling a quick-view file.
    /// </summary>
    public enum CommunicationFileFileOperResult
    {
        FileOperSucceeded,
        FileOperFailed,
        NoApplicableCorrectcoeFileFound
    }
}
