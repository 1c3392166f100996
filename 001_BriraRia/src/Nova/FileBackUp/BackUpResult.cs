namespace Nova.FileBackUp
{
    /// <summary>
    /// The outcome of a backup that FileBackUp reports. Names that mean the same outcome share one
    /// value.
    /// </summary>
    public enum BackUpResult
    {
        /// <summary>The file was copied.</summary>
        Success = 0,
        Completion = Success,
        /// <summary>The file to back up does not exist.</summary>
        NotExist = 1,
        /// <summary>The backup drive has not enough free space for the copy.</summary>
        FailedForDriveLowerSpace = 2,
        BackUpFileOver = FailedForDriveLowerSpace,
        /// <summary>The copy failed.</summary>
        Failed = 3,
        /// <summary>The database's own drive has not enough free space.</summary>
        FailedForDBFileLowerSpace = 4,
        /// <summary>The backup is waiting for its next time.</summary>
        TimeSet = 5,
        /// <summary>The backup was stopped.</summary>
        Cancel = 6,
    }
}
