using System;
using System.IO;
using System.Threading;

namespace Nova.FileBackUp
{
    /// <summary>
    /// Backs a file up into a folder as "name-1.ext" (a.db becomes a-1.db), at once and then every
    /// interval minutes until stopped, and tells each outcome through FileBackupEvent on the thread
    /// that started it.
    /// </summary>
    public class FileBackUp
    {
        private readonly object _sync = new object();
        private Timer _timer;
        private SynchronizationContext _context;
        private string _fileName;
        private string _backupDirectory;

        public event FileBackUpEventHandler FileBackupEvent;

        /// <summary>The path a file is backed up to.</summary>
        public static string GetBackupFile(string fileName, string backupDirectory)
        {
            return Path.Combine(backupDirectory, Path.GetFileNameWithoutExtension(fileName) + "-1" + Path.GetExtension(fileName));
        }

        public void StartBackupFile(string fileName, string backupDirectory, int interval)
        {
            lock (_sync)
            {
                StopBackupFile();
                _fileName = fileName;
                _backupDirectory = backupDirectory;
                _context = SynchronizationContext.Current;
                TimeSpan period = TimeSpan.FromMinutes(Math.Max(1, interval));
                _timer = new Timer(delegate { BackUp(); }, null, TimeSpan.Zero, period);
            }
        }

        public void StopBackupFile()
        {
            lock (_sync)
            {
                if (_timer != null)
                {
                    _timer.Dispose();
                    _timer = null;
                }
            }
        }

        private void BackUp()
        {
            string fileName = _fileName;
            string backupFile = GetBackupFile(fileName, _backupDirectory);
            BackUpResult result;
            try
            {
                if (!System.IO.File.Exists(fileName))
                {
                    result = BackUpResult.NotExist;
                }
                else
                {
                    Directory.CreateDirectory(_backupDirectory);
                    long needed = new FileInfo(fileName).Length;
                    DriveInfo drive = new DriveInfo(Path.GetPathRoot(Path.GetFullPath(backupFile)));
                    if (drive.AvailableFreeSpace < needed)
                    {
                        result = BackUpResult.FailedForDriveLowerSpace;
                    }
                    else
                    {
                        using (FileStream source = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                        using (FileStream target = new FileStream(backupFile, FileMode.Create, FileAccess.Write))
                        {
                            source.CopyTo(target);
                        }
                        result = BackUpResult.Success;
                    }
                }
            }
            catch (Exception)
            {
                result = BackUpResult.Failed;
            }
            Raise(new FileBackUpEventArgs { BackupResult = result, BackupFile = backupFile });
        }

        private void Raise(FileBackUpEventArgs args)
        {
            FileBackUpEventHandler handler = FileBackupEvent;
            if (handler == null)
            {
                return;
            }
            if (_context != null)
            {
                _context.Post(delegate { handler(this, args); }, null);
            }
            else
            {
                handler(this, args);
            }
        }
    }
}
