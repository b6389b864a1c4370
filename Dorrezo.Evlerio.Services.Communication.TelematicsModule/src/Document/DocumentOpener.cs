/*
 * Writes a document's bytes to a file in a temp subfolder and shows it in one of three ways. It
 * uses the built-in XDT viewer for certain extensions and otherwise the program started for the
 * file. PDF files that no program can be started for fall back to the viewer from
 * IPdfHandlingService. All work runs in the constructor in a fixed order: the path must exist
 * before the extension is read and the file written, and the file is shown only when writing
 * recorded no failure. Failures for the user are kept as text for GetKnownFailureReason, while
 * other exceptions propagate to the caller.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Common.Services;
using Dorrezo.Common.Util;

namespace Dorrezo.Evlerio.Services.Communication.TelematicsModule.Document
{
    internal class DocumentOpener
    {
        private readonly Control _Owner;
        private readonly byte[] _Document;
        private readonly PathCreator _PathCreator;
        private string _Path;
        private string _FileExtension;
        private Process _Process;
        /// <summary>
        /// Starts empty; any non-empty text means the document could not be written or shown.
        /// </summary>
        private string _KnownFailureReason = "";

        public DocumentOpener(Control ownerControl, byte[] documentBytes, string fileName)
        {
            _Owner = ownerControl;
            _Document = documentBytes;
            _PathCreator = new PathCreator();

            SetPath(fileName);
            SetFileExtension();
            WriteToFile();
            if (_KnownFailureReason.Length == 0)
            {
                ShowFile();
            }
        }

        public string GetKnownFailureReason()
        {
            return _KnownFailureReason;
        }

        private void SetPath(string fileName)
        {
            // CreateDirectory does nothing when the folder already exists, so all openers share
            // this folder.
            var tempDirectory = Path.Combine(Path.GetTempPath(), "TempP4MFiles");
            Directory.CreateDirectory(tempDirectory);
            var path = _PathCreator.CreateLengthLimitedPath(tempDirectory, Path.GetFileName(fileName));
            // The path returned by CreateLengthLimitedPath is resolved before comparing. A name of
            // "..", if combined as is, resolves to the temp folder itself, whose directory is no
            // longer the subfolder, and is therefore rejected.
            if (!string.Equals(Path.GetDirectoryName(Path.GetFullPath(path)), Path.GetFullPath(tempDirectory), StringComparison.OrdinalIgnoreCase))
            {
                throw new ArgumentException("The file name must not refer to another directory.", "fileName");
            }
            _Path = path;
        }

        private void SetFileExtension()
        {
            // "Report.pdf", for example, gives ".PDF", so the case comparisons below ignore the
            // name's casing; a name without an extension gives "" and takes the external-program
            // branch.
            _FileExtension = Path.GetExtension(_Path).ToUpper(CultureInfo.InvariantCulture);
        }

        private void WriteToFile()
        {
            try
            {
                // FileMode.Create replaces any existing file of the same name in the shared
                // folder.
                using (var fileStream = new FileStream(_Path, FileMode.Create))
                {
                    fileStream.Write(_Document, 0, _Document.Length);
                    fileStream.Flush();
                }
            }
            catch (IOException exception)
            {
                // Only an IOException becomes a known failure; other exceptions, such as
                // UnauthorizedAccessException, leave the constructor.
                _KnownFailureReason = exception.Message;
            }
        }

        private void ShowFile()
        {
            switch (_FileExtension)
            {
                // These three extensions always open in the modal XdtViewer, regardless of which
                // program the system has for them.
                case ".BDT":
                case ".CON":
                case ".GDT":
                    ShowXdt();
                    break;
                default:
                    ShowInAssociatedExternalProgram();
                    break;
            }
        }

        private void ShowXdt()
        {
            using (var xdtViewer = new Win.XdtViewer())
            {
                xdtViewer.XdtFilePath = _Path;
                xdtViewer.ShowDialog(_Owner);
            }
        }

        private void ShowInAssociatedExternalProgram()
        {
            try
            {
                // Starting the document path lets the system choose the program; when no process
                // object is returned, no exit handler is attached.
                _Process = Process.Start(_Path);
                if (_Process != null)
                {
                    _Process.EnableRaisingEvents = true;
                    _Process.Exited += OnProcessExited;
                }
            }
            catch (Win32Exception)
            {
                // A Win32Exception, raised when nothing can be started for the file, switches to
                // the PDF fallback.
                DisposeProcess();
                TryToShowInEvlerioPdfViewer();
            }
            catch (Exception)
            {
                DisposeProcess();
                throw;
            }
        }

        private void DisposeProcess()
        {
            if (_Process != null)
            {
                _Process.Dispose();
            }
        }

        private void TryToShowInEvlerioPdfViewer()
        {
            if (_FileExtension == ".PDF")
            {
                TryShowPdf();
            }
            else
            {
                // Any non-PDF file without a program ends with a message naming its extension.
                _KnownFailureReason = GetErrorMessageViewerNotFound();
            }
        }

        private void TryShowPdf()
        {
            var pdfHandlingService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IPdfHandlingService>();
            // Without a registered PDF service, a PDF with no program also ends with the
            // viewer-not-found message.
            if (pdfHandlingService == null)
            {
                _KnownFailureReason = GetErrorMessageViewerNotFound();
                return;
            }

            using (var pdfViewer = pdfHandlingService.CreateViewer())
            {
                pdfViewer.ShowDialog(_Path, _Path);
            }
        }

        private string GetErrorMessageViewerNotFound()
        {
            // For "scan.xyz", for example, ".XYZ" fills the SR.FileViewerNotFound format.
            return string.Format(SR.FileViewerNotFound, _FileExtension);
        }

        /// <summary>
        /// Runs when the external program exits and deletes the written file. Files shown in the
        /// XDT or PDF viewer, or started without a returned process, are not deleted by this class.
        /// Without a SynchronizingObject this event is raised on a thread-pool thread.
        /// </summary>
        private void OnProcessExited(object sender, EventArgs e)
        {
            try
            {
                File.Delete(_Path);
            }
            catch (Exception exception)
            {
                // A file that is still locked or already gone is only traced, so the handler never
                // throws.
                Trace.WriteLine(exception.Message);
            }
            finally
            {
                DisposeProcess();
            }
        }
    }
}
