/*
 * Writes a byte array to a file in the temporary folder and opens that file with the program the
 * shell associates with its extension, all from the constructor. The constructor runs path
 * creation, extension capture, writing and showing in that order, and each step reads fields that
 * the previous step set. A write or viewer failure is not thrown but kept as a message in
 * KnownFailureReason, which stays empty on success; a message stored there also stops the viewer
 * from being started.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using Dorrezo.Fxr.Common.Resources;

namespace Dorrezo.Fxr.Common.Util
{
    public class FileOpener
    {
        private readonly byte[] _Document;
        private readonly PathCreator _PathCreator;

        public FileOpener(byte[] documentBytes, string fileName)
        {
            _Document = documentBytes;
            _PathCreator = new PathCreator();

            SetPath(fileName);
            SetFileExtension();
            WriteToFile();
            ShowFile();
        }

        private string _Path;
        private string _FileExtension;
        private Process _Process;
        /// <summary>
        /// Starts empty; ShowFile treats any non-empty text as an earlier failure and skips
        /// starting the viewer.
        /// </summary>
        private string _KnownFailureReason = "";

        public string KnownFailureReason
        {
            get
            {
                return _KnownFailureReason;
            }
        }
        
        private void SetPath(string fileName)
        {
            _Path = _PathCreator.CreateLengthLimitedPath(Path.GetTempPath(), fileName);
        }
        
        private void SetFileExtension()
        {
            // For example, a path ending in "report.pdf" gives ".PDF", which is used only in the
            // viewer-not-found message.
            _FileExtension = Path.GetExtension(_Path).ToUpper(CultureInfo.InvariantCulture);
        }

        private void WriteToFile()
        {
            try
            {
                using (FileStream stream = new FileStream(_Path, FileMode.Create))
                {
                    stream.Write(_Document, 0, _Document.Length);
                    stream.Flush();
                }
            }
            catch (IOException ex)
            {
                // A viewer still holding the file from an earlier opening shows the same document.
                if (!FileHoldsDocument()) _KnownFailureReason = ex.Message;
            }
        }

        private bool FileHoldsDocument()
        {
            try
            {
                // Sharing read, write and delete lets this read succeed while another process
                // still holds the file open.
                using (FileStream stream = new FileStream(_Path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
                using (MemoryStream content = new MemoryStream())
                {
                    stream.CopyTo(content);
                    return content.ToArray().SequenceEqual(_Document);
                }
            }
            catch (IOException)
            {
                return false;
            }
        }

        private void ShowFile()
        {
            if (_KnownFailureReason.Length == 0) ShowInAssociatedExternalProgram();
        }

        private void ShowInAssociatedExternalProgram()
        {
            try
            {
                // Disposing right after the start only frees this object's handle to the process,
                // and the viewer keeps running. Process.Start can return null, which
                // DisposeProcess allows for.
                _Process = Process.Start(_Path);
                DisposeProcess();
            }
            catch (System.ComponentModel.Win32Exception)
            {
                _KnownFailureReason = GetErrorMessageViewerNotFound();

                // If file viewing failes owing to viewer not being found, viewing
                // of the intended results file is nor possible. The process instance
                // is therefore of no use.
                DisposeProcess();
            }
            catch (Exception)
            {
                DisposeProcess();
                throw;
            }
        }

        private void DisposeProcess()
        {
            if (_Process != null) _Process.Dispose();
        }

        private string GetErrorMessageViewerNotFound()
        {
            return string.Format(AppResources.FileViewerNotFound, _FileExtension);
        }
    }
}
