using System;

namespace Nova.FileBackUp
{
    public class FileBackUpEventArgs : EventArgs
    {
        public BackUpResult BackupResult { get; set; }
        /// <summary>The backup copy's path.</summary>
        public string BackupFile { get; set; }
    }

    public delegate void FileBackUpEventHandler(object sender, FileBackUpEventArgs e);
}
