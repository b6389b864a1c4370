using System;
using System.Diagnostics;
using System.IO;
using Dorrezo.Evlerio.Beo.Phr;

namespace Dorrezo.Evlerio.Module.Patient.Phr
{
    /// <summary>
    /// An entry file opened in an outside program: the program's process, the temporary file it
    /// edits and the entry file it came from. Disposing releases the process and deletes the
    /// temporary file.
    /// </summary>
    internal class ProcessContainer : IDisposable
    {
        public ProcessContainer(Process process, string fileName, EntryFile entryFile)
        {
            Process = process;
            FileName = fileName;
            EntryFile = entryFile;
            LastWriteTime = File.GetLastWriteTime(fileName);
        }

        public Process Process { get; private set; }
        public string FileName { get; private set; }
        public EntryFile EntryFile { get; private set; }
        /// <summary>The temporary file's last write time when it was handed to the program.</summary>
        public DateTime LastWriteTime { get; private set; }

        public void Dispose()
        {
            if (Process != null)
            {
                Process.Dispose();
                Process = null;
            }
            try
            {
                if (!string.IsNullOrEmpty(FileName) && File.Exists(FileName))
                    File.Delete(FileName);
            }
            catch (IOException)
            {
                // The program may still hold the file; it stays in the temp folder then.
            }
        }
    }
}
