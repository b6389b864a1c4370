/*
 * Imports files from a configured folder into the current patient's record. StartImagingService
 * first runs CheckSettings, which only checks that the folder path exists. If that fails, the
 * errors are joined into a bulleted message box and the import stops. Otherwise a
 * FileArchiveSelectionDialog is set up from the same AcquireSettings (root, entry name,
 * description, delete option, filter) and shown modally, and any entry it yields goes to the
 * patient record service. Initialize and Shutdown do nothing, and the identity properties return
 * fixed values.
 */
#region using...
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Module.Imaging.Model;
using Dorrezo.Evlerio.Module.Patient;
using Dorrezo.Evlerio.Client;

#endregion

namespace Dorrezo.Evlerio.Module.Imaging
{
    /// <summary>
	/// Provides a file import service
	/// </summary>
    class FileImportService
    {
	    /// <summary>
        /// Startet den Import aus dem eingestellten Verzeichnis
        /// </summary>
        /// <param name="Settings"></param>
        public void StartImagingService(AcquireSettings Settings)
        {
            IWin32Window owner = AppRuntime.LayoutManager.ActiveChildWindow as IWin32Window;
            // An empty list means the settings passed; each string is one error line ready to
            // show.
            List<string> errors = CheckSettings(Settings);

            if (errors.Count > 0)
            {
                string message;
                //Ungültige Einstellungen wurden gefunden
                StringBuilder sb = new StringBuilder();
                foreach (string s in errors)
                {
                    sb.AppendLine("- " + s);
                }
                // {0} gets the bulleted list and {1} the folder service name. The resource text
                // holds literal backslash-n pairs, which Replace turns into real line breaks, so
                // one missing directory shows up as a single "- FolderScan: Directory '…' not
                // found." line inside the formatted message.
                message = string.Format(SR.ScanSettings_ErrorMessage, sb.ToString(), SR.ScanSettings_ServiceName_Folder).Replace("\\n", Environment.NewLine);

                MessageBox.Show(owner, message, SR.ScanSettings_ErrorMessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //Alles in Ordnung - oder dort Wo die Dateiimporter aufgerufen wird
            FileArchiveSelectionDialog fileArchiveLannetor = new FileArchiveSelectionDialog(AppRuntime.LayoutManager.ActiveChildWindow.Document as PatientDocument, false);
            fileArchiveLannetor.SetDefaultConfigStandard(); // always set config to Standard
            fileArchiveLannetor.RootDirectory = Settings.FolderPath;
            fileArchiveLannetor.EntryName = Settings.FolderEntryName;
            fileArchiveLannetor.DefaultDescription = Settings.FolderFileDescription;
            fileArchiveLannetor.DeleteOption = Settings.FolderDelete;
            fileArchiveLannetor.FilterOther = Settings.FolderFilter;            

            // Cancelling, or pressing OK without producing an entry, leaves the patient record
            // untouched.
            if (fileArchiveLannetor.ShowDialog(owner) == DialogResult.OK)
            {
                if (fileArchiveLannetor.Entry != null)
                {
                    ServiceManager.GetService<IPatientRecordService>().UpdateElectronicHealthRecord(fileArchiveLannetor.Entry);
                }
            }
        }

        /// <summary>
        /// Checks the Settings
        /// </summary>
        /// <param name="Settings"></param>
        /// <returns></returns>
        private List<string> CheckSettings(AcquireSettings Settings)
        {
            // Directory.Exists returns false for a null, empty or unreachable path, so such a
            // FolderPath adds one error instead of throwing.
            List<string> _result = new List<string>();
            
                //FolderPath
                if (!Directory.Exists(Settings.FolderPath))
                {
                    _result.Add(string.Format(SR.FolderScan_Error_DirectoryNotFound, Settings.FolderPath));
                }
            return _result;
        }

    

	    /// <summary>
	    /// Initializes this service component.
	    /// </summary>
	    public void Initialize()
	    {
	    }

	    /// <summary>
	    /// Finalizes this service component.
	    /// </summary>
		/// <remarks>Called when application is terminated.</remarks>
	    public void Shutdown()
	    {
	    }

	    public Guid ServiceID
	    {
		    // A new Guid is built on each call, always with the same value, so callers must
		    // compare it by value.
		    get { return new Guid("{6D0BF8BA-33F1-41C0-BDEB-28C66C6137C9}"); }
	    }

	    public string Name
	    {
		    get { return ToString(); }
	    }

	    public string Description
	    {
		    get { return "FileImportService"; }
	    }
    }
}
