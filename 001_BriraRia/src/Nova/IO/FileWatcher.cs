using System.IO;
using System.Threading;

namespace Nova.IO
{
    /// <summary>
    /// Watches a folder and tells of every file created, changed, renamed or deleted in it, on the
    /// thread that started the watch.
    /// </summary>
    public class FileWatcher
    {
        public delegate void FloderFileChangeHandle(object sender, FileSystemEventArgs arg);

        private FileSystemWatcher _watcher;
        private SynchronizationContext _context;

        public event FloderFileChangeHandle FloderFileChangeEvent;

        /// <summary>The folder watched.</summary>
        public string FilePath { get; set; }

        public void Start(string path)
        {
            Stop();
            FilePath = path;
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            _context = SynchronizationContext.Current;
            _watcher = new FileSystemWatcher(path);
            _watcher.Created += OnChanged;
            _watcher.Changed += OnChanged;
            _watcher.Deleted += OnChanged;
            _watcher.Renamed += delegate(object sender, RenamedEventArgs e) { OnChanged(sender, e); };
            _watcher.EnableRaisingEvents = true;
        }

        public void Stop()
        {
            if (_watcher != null)
            {
                _watcher.Dispose();
                _watcher = null;
            }
        }

        private void OnChanged(object sender, FileSystemEventArgs e)
        {
            FloderFileChangeHandle handler = FloderFileChangeEvent;
            if (handler == null)
            {
                return;
            }
            if (_context != null)
            {
                _context.Post(delegate { handler(this, e); }, null);
            }
            else
            {
                handler(this, e);
            }
        }
    }
}
