using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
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
            catch (IOException) { /* do not handle exception */ }
        }

        private void ShowFile()
        {
            ShowInAssociatedExternalProgram();
        }

        private void ShowInAssociatedExternalProgram()
        {
            try
            {
                _Process = Process.Start(_Path);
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
