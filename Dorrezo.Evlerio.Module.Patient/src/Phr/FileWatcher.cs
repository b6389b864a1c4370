using System;
using System.IO;

namespace Dorrezo.Evlerio.Module.Patient.Phr
{
    /// <summary>
    /// Watches one exchange file (e.g. the result file of an exercise ECG) and reports when it is
    /// written.
    /// </summary>
    public class FileWatcher : IDisposable
    {
        public enum FileWatcherChangeType
        {
            filecreated,
            filechanged,
            filedeleted
        }

        private FileSystemWatcher _Watcher;

        public event EventHandler<FileWatcherEventArgs> Changed;

        public FileWatcher(string path)
        {
            Path = path;
        }

        public string Path { get; private set; }

        public void StartWatcher()
        {
            StopWatcher();
            _Watcher = new FileSystemWatcher(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(Path)), System.IO.Path.GetFileName(Path));
            _Watcher.Created += (s, e) => OnChanged(FileWatcherChangeType.filecreated, e.FullPath);
            _Watcher.Changed += (s, e) => OnChanged(FileWatcherChangeType.filechanged, e.FullPath);
            _Watcher.Deleted += (s, e) => OnChanged(FileWatcherChangeType.filedeleted, e.FullPath);
            _Watcher.EnableRaisingEvents = true;
        }

        public void StopWatcher()
        {
            if (_Watcher != null)
            {
                _Watcher.EnableRaisingEvents = false;
                _Watcher.Dispose();
                _Watcher = null;
            }
        }

        private void OnChanged(FileWatcherChangeType type, string path)
        {
            EventHandler<FileWatcherEventArgs> handler = Changed;
            if (handler != null)
                handler(this, new FileWatcherEventArgs(type, path));
        }

        public void Dispose()
        {
            StopWatcher();
        }
    }

    public class FileWatcherEventArgs : EventArgs
    {
        public FileWatcherEventArgs(FileWatcher.FileWatcherChangeType changeType, string path)
        {
            ChangeType = changeType;
            Path = path;
        }

        public FileWatcher.FileWatcherChangeType ChangeType { get; private set; }
        public string Path { get; private set; }
    }
}
