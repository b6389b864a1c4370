using System;
using System.ComponentModel;
using System.IO;

namespace Dorrezo.Evlerio.Beo.Common
{
    /// <summary>
    /// Watches one folder for files of a device (GDT device, import profile) and hands the
    /// file system events to the given handlers once surveillance is started.
    /// </summary>
    public partial class CommonFileWatcher : IDisposable
    {
        private FileSystemWatcher _Watcher;

        public CommonFileWatcher(long id, string name, string path, string filter, bool includeSubdirectories,
            FileSystemEventHandler created, FileSystemEventHandler changed, RenamedEventHandler renamed)
        {
            Id = id;
            Name = name;
            Path = path;
            Filter = filter;
            _Watcher = new FileSystemWatcher();
            _Watcher.Filter = string.IsNullOrEmpty(filter) ? "*.*" : filter;
            _Watcher.IncludeSubdirectories = includeSubdirectories;
            _Watcher.NotifyFilter = NotifyFilters.FileName | NotifyFilters.LastWrite | NotifyFilters.Size;
            if (created != null) _Watcher.Created += created;
            if (changed != null) _Watcher.Changed += changed;
            if (renamed != null) _Watcher.Renamed += renamed;
        }

        public long Id { get; private set; }
        public string Name { get; private set; }
        public string Path { get; private set; }
        public string Filter { get; private set; }

        /// <summary>Events are raised on the thread of this object (e.g. the main window).</summary>
        public void SetParentForm(ISynchronizeInvoke parent)
        {
            if (_Watcher != null) _Watcher.SynchronizingObject = parent;
        }

        /// <summary>Starts watching; a folder that does not exist is not watched.</summary>
        public void StartSurveillance()
        {
            if (_Watcher == null || string.IsNullOrEmpty(Path) || !Directory.Exists(Path)) return;
            _Watcher.Path = Path;
            _Watcher.EnableRaisingEvents = true;
        }

        public void StopSurveillance()
        {
            if (_Watcher != null) _Watcher.EnableRaisingEvents = false;
        }

        /// <summary>True if the event sender is this object's own watcher.</summary>
        public bool IsSameFileWatcher(FileSystemWatcher watcher)
        {
            return watcher != null && ReferenceEquals(watcher, _Watcher);
        }

        public void Dispose()
        {
            if (_Watcher != null)
            {
                _Watcher.EnableRaisingEvents = false;
                _Watcher.Dispose();
                _Watcher = null;
            }
        }
    }
}
