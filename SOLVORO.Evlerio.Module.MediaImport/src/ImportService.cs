/*
 * Keeps a cached list of import device profiles read from the PHR service, builds directory
 * watchers for the ScanSnap profiles allowed on this workstation, and fills the ribbon's
 * new-import menu with one button per allowed device. Initialize loads the devices, builds the
 * watchers and starts them. RefreshSurveillance stops, disposes, reloads, rebuilds the menu and
 * restarts after a profile is added, edited or deleted, and Shutdown stops and drops the watchers.
 * A change in a watched folder reaches Directory_Changed, which checks the file extension against
 * the profile's filter and opens the patient selection and file archive dialogs. Watchers are
 * paused while a ScanSnap import dialog is open. Starting the watchers requires the initialized
 * flag, so Initialize must run first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SOLVORO.Evlerio.Module.MediaImport.Forms;
using SOLVORO.Evlerio.Module.MediaImport.Videocapture;
using Dorrezo.Evlerio.Beo.Accounting.DailyStatistics;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.MediaImport;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Tools;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.Patient;
using Dorrezo.Evlerio.Module.Patient.PatientManagement;
using Dorrezo.Evlerio.Services.Legacy.Contract.Phr;

using Document = Dorrezo.Evlerio.Client.DocumentView.Document;

namespace SOLVORO.Evlerio.Module.MediaImport
{
    /// <summary>
    /// One object serves as the import device service, the generic service registered with the
    /// center, and the common service that reports a description.
    /// </summary>
    internal class ImportService : IImportDeviceService, IService, Dorrezo.Common.Services.ICommonService
    {
        /// <summary>
        /// Dienst wird auf IsInitialized von Center abgefragt
        /// </summary>
        bool _IsInitialized = false;
        /// <summary>
        /// Set only by Initialize, and only when building the watchers succeeds. Shutdown clears
        /// it. GetDeviceByName, RefreshSurveillance and StartImportSurveillance do nothing useful
        /// while it is false.
        /// </summary>
        public bool IsInitialized
        {
            get { return _IsInitialized; }
        }

        /// <summary>
        /// Enthaelt eine Liste mit allen verfuegbaren ImportDevices.
        /// Wird Null zurueckgeliefert, so muss die Liste erst noch initialisiert werden!
        /// </summary>
        List<ImportDevice> _ListImportDevices = null;
        /// <summary>
        /// The device list is loaded on first read only. Later reloads happen only through explicit
        /// LoadImportDevices calls, such as after a profile is created, deleted or refreshed.
        /// </summary>
        public List<ImportDevice> ImportDevices
        {
            get
            {
                if (_ListImportDevices == null)
                {
                    LoadImportDevices();
                }
                return _ListImportDevices;
            }
        }
        /// <summary>
        /// Lädt dynamisch die ImportDevices. Diese werden ja beim hinzufügen/verändern/löschen eines Gerätes jedesmal neu angelegt
        /// und Inhalte können somit nachgeführt werden...
        /// </summary>

        private void LoadImportDevices()
        {
            // The existing list object is cleared and refilled instead of replaced, so a reference
            // handed out earlier by ImportDevices sees the reloaded content.
            if (_ListImportDevices == null) _ListImportDevices = new List<ImportDevice>();
            _ListImportDevices.Clear();
            // The PHR service is disposed by the using block as soon as the devices have been
            // read.
            using (IPhrService phrService = Dorrezo.Common.Services.ServiceManager.GetService<IPhrService>())
            {
                // The devices come keyed by a long; a null dictionary leaves the list empty rather
                // than failing.
                Dictionary<long, ImportDevice> dictDevices = phrService.GetAllImportDevices().Dictionary;
                if (dictDevices != null)
                {
                    foreach(var device in dictDevices.Values)
                    {
                        ImportDevice dev = device;
                        // A device whose IdImportDevice is already in the list is skipped, so the
                        // first of several entries with the same id wins.
                        if (!_ListImportDevices.Exists(delegate(ImportDevice p) { return p.IdImportDevice.Equals(dev.IdImportDevice); }))
                        {
                            _ListImportDevices.Add(dev);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Enthaelt eine Liste mit allen verfuegbaren ImportFileWatchern.
        /// Wird Null zurueckgeliefert, so muss die Liste erst noch initialisiert werden!
        /// </summary>
        List<ImportFileWatcher> _ListSnapScanDevices = null;
        
        /// <summary>
        /// Builds a fresh watcher list for every device that is a ScanSnap profile, is allowed on
        /// this workstation by DeviceName, and whose folder exists or can be created. The previous
        /// list reference is replaced, so RefreshSurveillance disposes the old watchers before
        /// calling this.
        /// </summary>
        private void LoadSnapScanDevices()
        {
            List<string> lstAllowedImportDevices = new List<string>();
            _ListSnapScanDevices = new List<ImportFileWatcher>();

            // The workstation option holds device names; they are matched exactly against
            // DeviceName below, not against DeviceShort.
            lstAllowedImportDevices = PatientManagementOptions.WorkstationAllowedImportDevices;

            foreach (ImportDevice dev in ImportDevices)
            {
                // The device type check is what lets the casts to ImportDeviceSnapScan below
                // succeed; the Exists check keeps one watcher per device id.
                if (dev.DeviceType == ImportDeviceType.SnapScan &&
                        lstAllowedImportDevices.Contains(dev.DeviceName) &&
                        !_ListSnapScanDevices.Exists(delegate(ImportFileWatcher p)
                        {
                            return p.Id.Equals(dev.IdImportDevice);
                        }))
                {
                    // A missing folder is created first. If creation fails, the user is told and
                    // the profile is left out, because the second Exists check below is then
                    // false.
                    if (!System.IO.Directory.Exists((dev as ImportDeviceSnapScan).FilePath))
                    {
                        try
                        {
                            System.IO.Directory.CreateDirectory((dev as ImportDeviceSnapScan).FilePath);
                        }
                        catch (Exception ex2)
                        {
                            // No owner window is passed, and DefaultDesktopOnly is set, so the
                            // message can appear before any main form is available.
                            MessageBox.Show(null,
                                "Der Pfad " + (dev as ImportDeviceSnapScan).FilePath + " für das ScanSnap-Profil " + (dev as ImportDeviceSnapScan).DeviceName + " konnte nicht gefunden werden." + Environment.NewLine +
                                "Das Profil wird nicht für die Verzeichnisüberwachung gestartet." + Environment.NewLine + "Bitte überprüfen Sie die Pfadangabe!" + Environment.NewLine + "Windows-Meldung: " + ex2.Message,
                                "Verzeichnisüberwachung", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);

                        }
                    }

                    // This check, not the creation attempt, decides whether a watcher is built; it
                    // also covers a folder that already existed.
                    if (System.IO.Directory.Exists((dev as ImportDeviceSnapScan).FilePath))
                    {
                        // Directory_Changed serves every watcher, so it has to find the matching
                        // profile through the sender of each event.
                        ImportFileWatcher snapDevice = new ImportFileWatcher((ImportDeviceSnapScan)dev, new System.IO.FileSystemEventHandler(Directory_Changed), null, Directory_Changed);

                        // The main window is handed to the watcher as its parent form.
                        snapDevice.SetParentForm(AppRuntime.MainWindow);
                        _ListSnapScanDevices.Add(snapDevice);
                    }
                }
            }

        }

        /// <summary>
        /// Disposes every watcher in _ListSnapScanDevices, if the list exists. The list itself is
        /// left as it is.
        /// </summary>
        private void DisposeSnapScanWatchers()
        {
            // Only disposes. The caller stops surveillance beforehand and decides whether to drop
            // or rebuild the list.
            if (_ListSnapScanDevices != null)
            {
                foreach (ImportFileWatcher device in _ListSnapScanDevices)
                {
                    device.Dispose();
                }
            }
        }

        /// <summary>
        /// Hashtable fuer 16er-Icons
        /// z.B. _Icons16x16[gdt.IconName]
        /// </summary>
        Dictionary<string, System.Drawing.Bitmap> _Icons16x16 = null;
        /// <summary>
        /// Built once on first use. The keys are the values expected in ImportDevice.IconName, and
        /// "GDTDefault" is the fallback used by AddMenuEntries for unknown names.
        /// </summary>
        public Dictionary<string, System.Drawing.Bitmap> Icons16x16
        {
            get
            {
                if (_Icons16x16 == null)
                {
                    _Icons16x16 = new Dictionary<string, System.Drawing.Bitmap>();
                    _Icons16x16.Add("GDTDefault", global::SOLVORO.Evlerio.Module.MediaImport.SR.GDT_Geräte_16);
                    _Icons16x16.Add("GDTboso", global::SOLVORO.Evlerio.Module.MediaImport.SR.GDT_T_boso_16x16);
                    _Icons16x16.Add("GDTcusto", global::SOLVORO.Evlerio.Module.MediaImport.SR.GDT_T_custo_16x16);
                    _Icons16x16.Add("GDTcustomon1", global::SOLVORO.Evlerio.Module.MediaImport.SR.GDT_T_customonitor1_16x16);
                    _Icons16x16.Add("GDTcustomon2", global::SOLVORO.Evlerio.Module.MediaImport.SR.GDT_T_customonitor2_16x16);
                    _Icons16x16.Add("GDTdoctor1", global::SOLVORO.Evlerio.Module.MediaImport.SR.GDT_T_doctor1_16x16);
                    _Icons16x16.Add("GDTdoctor2", global::SOLVORO.Evlerio.Module.MediaImport.SR.GDT_T_doctor2_16x16);
                    _Icons16x16.Add("GDTheart", global::SOLVORO.Evlerio.Module.MediaImport.SR.GDT_T_heart_16x16);
                    _Icons16x16.Add("GDTspectro1", global::SOLVORO.Evlerio.Module.MediaImport.SR.GDT_T_spectro1_16x16);
                    _Icons16x16.Add("GDTspectro2", global::SOLVORO.Evlerio.Module.MediaImport.SR.GDT_T_spectro2_16x16);
                }
                return _Icons16x16;
            }
        }

        /// <summary>
        /// Hashtable fuer 32er-Icons
        /// z.B. _Icons32x32[gdt.IconName]
        /// </summary>
        Dictionary<string, System.Drawing.Bitmap> _Icons32x32 = null;
        /// <summary>
        /// Uses the same keys as Icons16x16, so AddMenuEntries can take both sizes for an icon name
        /// once it has checked both dictionaries.
        /// </summary>
        public Dictionary<string, System.Drawing.Bitmap> Icons32x32
        {
            get
            {
                if (_Icons32x32 == null)
                {
                    _Icons32x32 = new Dictionary<string, System.Drawing.Bitmap>();
                    _Icons32x32.Add("GDTDefault", global::SOLVORO.Evlerio.Module.MediaImport.SR.GDT_Geräte_32);
                    _Icons32x32.Add("GDTboso", global::SOLVORO.Evlerio.Module.MediaImport.SR.GDT_T_boso_32x32);
                    _Icons32x32.Add("GDTcusto", global::SOLVORO.Evlerio.Module.MediaImport.SR.GDT_T_custo_32x32);
                    _Icons32x32.Add("GDTcustomon1", global::SOLVORO.Evlerio.Module.MediaImport.SR.GDT_T_customonitor1_32x32);
                    _Icons32x32.Add("GDTcustomon2", global::SOLVORO.Evlerio.Module.MediaImport.SR.GDT_T_customonitor2_32x32);
                    _Icons32x32.Add("GDTdoctor1", global::SOLVORO.Evlerio.Module.MediaImport.SR.GDT_T_doctor1_32x32);
                    _Icons32x32.Add("GDTdoctor2", global::SOLVORO.Evlerio.Module.MediaImport.SR.GDT_T_doctor2_32x32);
                    _Icons32x32.Add("GDTheart", global::SOLVORO.Evlerio.Module.MediaImport.SR.GDT_T_heart_32x32);
                    _Icons32x32.Add("GDTspectro1", global::SOLVORO.Evlerio.Module.MediaImport.SR.GDT_T_spectro1_32x32);
                    _Icons32x32.Add("GDTspectro2", global::SOLVORO.Evlerio.Module.MediaImport.SR.GDT_T_spectro2_32x32);
                }
                return _Icons32x32;
            }
        }

        /// <summary>
        /// Returns the unformatted text; AddMenuEntries fills in the device's DeviceShort with
        /// string.Format for each button.
        /// </summary>
        public String NewExamination_ToolTip
        {
            get { return SR.RibbonImportDevices_ToolTip_NewImport; }
        }

        #region Ribbon

        /// <summary>
        /// Menüeinträge erstellen 
        /// </summary>
        public void AddMenuEntries()
        {
            // The ribbon group stays hidden unless at least one allowed device gets a button
            // below.
            bool blnGroupVisibility = false;
            // Get hold of the target group, ...
            IUIService uiService = ServiceManager.GetService<IUIService>();
            // The group is looked up before the device check, because its visibility is set at the
            // end in every case.
            UIGroup grpRbBearbeiten = uiService.GetGroup("ribbon.patient.importdevices", "ribbon.patient");

            // We need to add the allowed ImportDevices to the New Import PopupMenu
            if (ImportDevices.Count > 0)
            {
                List<string> lstAllowedDevices = PatientManagementOptions.WorkstationAllowedImportDevices;

                // ... and the command from the IService interface to it 
                ImportDevice bDevDefault = PatientManagementOptions.WorkstationImportDevice;
                // Holds the button of the workstation's default device, if that device is among
                // the allowed ones.
                UIButton bDef = null;
                
                // The popup menu is found by key under the import devices group; if it is missing,
                // no buttons are built and the group stays hidden.
                UIPopupMenu mnuNewImport = (UIPopupMenu)uiService.GetMenu("ribbon.patient.importdevices.newimport", "ribbon.patient.importdevices");
                if (mnuNewImport != null)
                {

                    mnuNewImport.Visible = true;
                    mnuNewImport.Enabled = true;
                    // The menu is emptied first because this method runs again after each profile
                    // change; without this, buttons would pile up.
                    mnuNewImport.ClearList();

                    // Every button shares this one command; the handler tells devices apart by the
                    // Value set further down.
                    ApplicationCommand cmdNewImport = uiService["patient.gdt.newimport"];
                    //Add tool tip text

                    foreach (ImportDevice device in ImportDevices)
                    {
                        if (lstAllowedDevices.Contains(device.DeviceName))
                        {
                            // The key is the constant prefix plus DeviceShort, and the caption is
                            // DeviceShort. For example, a device with DeviceShort "Scan1" gets the
                            // prefix followed by "Scan1" as its key.
                            UIButton newButton = mnuNewImport.AddItem(
                                SR.RibbonImportDevices_Key_NewImport + device.DeviceShort, device.DeviceShort, cmdNewImport);
                            newButton.DefaultTooltip = string.Format(SR.RibbonImportDevices_ToolTip_NewImport,
                                                                     device.DeviceShort);


                            // A custom icon is used only when IconName is non-empty and found in
                            // both size tables. For example, "GDTheart" gets the heart icons,
                            // while an unknown name like "XYZ" falls back to the GDTDefault pair.
                            if (device.IconName.Length > 0 && Icons16x16 != null && Icons16x16.ContainsKey(device.IconName) && Icons32x32 != null && Icons32x32.ContainsKey(device.IconName))
                            {
                                newButton.SmallImage = Icons16x16[device.IconName];
                                newButton.LargeImage = Icons32x32[device.IconName];
                            }
                            else
                            {
                                newButton.SmallImage = Icons16x16["GDTDefault"];
                                newButton.LargeImage = Icons32x32["GDTDefault"];
                            }

      
                            // The device object rides on the button so the shared command can tell
                            // which profile was chosen.
                            newButton.Value = device;
                            // The default is matched by DeviceName with an ordinal comparison; if
                            // several allowed devices share that name, the last one wins.
                            if (bDevDefault != null && string.Equals(device.DeviceName, bDevDefault.DeviceName))
                            {
                                bDef = newButton;
                            }
                            blnGroupVisibility = true;
                        }
                    }
                    // The split button's main action becomes the default device's button; with no
                    // default among the allowed devices, it is reset with two nulls.
                    if (bDef != null)
                    {
                        uiService.SetSplitButtonCommand(mnuNewImport.Key, bDef);
                    }
                    else
                    {
                        uiService.SetSplitButtonCommand(null, null);
                    }
                    
                    // Need to assign current value of 'Value' property, so control can be restored to this same selection should whatever is done mean that user selects
                    // a different item in the list but then does not click on OK.
                    mnuNewImport.DefaultSettings.Value = mnuNewImport.Value;
                }
            }

            // Also runs when there are no devices or no menu; in those cases blnGroupVisibility is
            // still false and the group is hidden.
            grpRbBearbeiten.Visible = blnGroupVisibility;
        }

        #endregion

        #region Implementation Of IImportDeviceConfigurationService

        /// <summary>
        /// Zugriff auf Importgeraet anhand des Namens
        /// Name ist den DeviceShort.. 
        /// z.B. GDTDevice1 
        /// </summary>
        public ImportDevice GetDeviceByName(string name)
        {
            // Matches on DeviceShort, not DeviceName, using a case-sensitive Equals, and returns
            // the first hit. For example, "GDTDevice1" does not match "gdtdevice1". It returns
            // null before Initialize has succeeded, or when nothing matches.
            ImportDevice importDevice = null;
            if (IsInitialized && ImportDevices != null && ImportDevices.Count > 0)
            {
                importDevice = ImportDevices.Find(delegate(ImportDevice p) { return p.DeviceShort.Equals(name); });
            }
            return importDevice;
        }
        #endregion

        #region Implementation Of IImportDeviceService

        /// <summary>
        /// Pollingports initialisieren
        /// </summary>
        public void InitializeAllDevices()
        {
            // The success flag from InitializeImportSurveillance is discarded here.
            InitializeImportSurveillance();
        }
        
        /// <summary>
        /// Pollingports initialisieren
        /// Ansonsten nichts veraendern
        /// </summary>
        public bool InitializeImportSurveillance()
        {
            // Any failure while building watchers is traced and reported only as false.
            bool retVal = false;
            try
            {
                // LoadSnapScanDevices reads ImportDevices, which loads the device list lazily if
                // that has not happened yet.
                LoadSnapScanDevices();
                retVal = true;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.TraceError(ex.ToString());
            }
            return retVal;
        }

        /// <summary>
        /// Pollingports neu initialisieren und neu starten
        /// </summary>
        public void RefreshSurveillance()
        {
            // Watchers are stopped even when the service is not initialized; in that case they
            // stay stopped and nothing is rebuilt.
            StopImportSurveillance();
            if (_IsInitialized)
            {
                // The old watchers are disposed before LoadSnapScanDevices replaces the list
                // reference that holds them.
                DisposeSnapScanWatchers();
                // The device list is reloaded first, so the watchers and menu entries built next
                // reflect the saved profiles.
                LoadImportDevices();
                LoadSnapScanDevices();
                AddMenuEntries();
                StartImportSurveillance();
            }
        }

        /// <summary>
        /// Beginnt mit der Ueberwachung der konfigurierten Pollingports
        /// </summary>
        public void StartImportSurveillance()
        {
            // Nothing starts unless watchers have been built and Initialize has succeeded.
            if (_ListSnapScanDevices != null)
            {
                if (_IsInitialized)
                {
                    foreach (ImportFileWatcher device in _ListSnapScanDevices)
                    {
                        // A folder removed since the watchers were built is created again; an
                        // exception from CreateDirectory is not caught here and leaves the method.
                        if (!System.IO.Directory.Exists(device.ImportDevice.FilePath))
                        {
                            System.IO.Directory.CreateDirectory(device.ImportDevice.FilePath);
                        }
                        // A profile with IsPolling off keeps its watcher, but the watcher is never
                        // started.
                        if (System.IO.Directory.Exists(device.ImportDevice.FilePath) && device.ImportDevice.IsPolling)
                        {
                            device.StartSurveillance();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Stoppt die Ueberwachung
        /// </summary>
        public void StopImportSurveillance()
        {
            if (_ListSnapScanDevices != null)
            {
                foreach (ImportFileWatcher device in _ListSnapScanDevices)
                {
                    // Stops each watcher without disposing it, so StartImportSurveillance can
                    // resume the same watchers later.
                    device.StopSurveillance();
                }
            }
        }
        #endregion

        #region Implementation Of IDeviceImportService

        /// <summary>
        /// startet das Importdialogfenster - Standard wie Scansnap-Import
        /// </summary>
        /// <param name="importDevice"></param>
        public void ExecuteDeviceImport(ImportDevice importDevice)
        {
            // An import started this way is treated as not manual.
            ExecuteDeviceImport(importDevice, false);
        }

        /// <summary>
        /// Wird immer dann aufgerufen, wenn ein Import von einem Import-Device erfolgen soll!
        /// </summary>
        /// <param name="importDevice"></param>
        public void ExecuteDeviceImport(ImportDevice importDevice, bool isManual)
        {
            // A null device, or a type other than ScanSnap or VideoCapture, is ignored without an
            // error.
            if (importDevice != null)
            {
                if (importDevice.DeviceType == ImportDeviceType.SnapScan)
                {
                    ExecuteDeviceImportSnapScan(importDevice, isManual);
                }
                else if (importDevice.DeviceType == ImportDeviceType.VideoCapture)
                {
                    ExecuteDeviceImportVideoCapture(importDevice);
                }
            }
        }

        /// <summary>
        /// Wird immer dann aufgerufen, wenn ein Import von einem ScanSnap-Device erfolgen soll!
        /// </summary>
        /// <param name="importDevice"></param>
        private void ExecuteDeviceImportSnapScan(ImportDevice importDevice, bool isManual)
        {
            try
            {
                // The watchers are paused while the dialog is open, and the finally block restarts
                // them even if the dialog throws.
                StopImportSurveillance();
                OpenImportDialogSnapScan(importDevice, AppRuntime.MainWindow);
            }
            finally
            {
                StartImportSurveillance();
            }
        }

        /// <summary>
        /// Wird immer dann aufgerufen, wenn ein Import von einem VideoCapture-Device erfolgen soll!
        /// </summary>
        /// <param name="importDevice"></param>
        private void ExecuteDeviceImportVideoCapture(ImportDevice importDevice)
        {
            // A VideoCapture device type that is not an ImportDeviceVideoCapture object is
            // reported as a configuration error through the exception's localized message.
            if (importDevice is ImportDeviceVideoCapture)
            {
                VideoImagingService videoService = new VideoImagingService((ImportDeviceVideoCapture)importDevice);
                PatientDocument doc;
                // The dialog hands back the patient through doc. The patient record is refreshed
                // only when files changed and a patient is known.
                EntryFile[] changedFiles = videoService.OpenImportDialog(out doc);
                if (changedFiles != null && changedFiles.Length > 0 && doc != null)
                {
                    doc.ForceUpdatePhr(null, null, null);
                }
            }
            else
            {
                throw new Exception(SR.VideoCaptureWrongConfig);
            }
        }
        
        /// <summary>
        /// Scandialog öffnen
        /// </summary>
        private void OpenImportDialogSnapScan(ImportDevice importDevice)
        {
            // Opens the dialog with no owner window.
            OpenImportDialogSnapScan(importDevice, null);
        }

        /// <summary>
        /// The selection dialog survives between calls. It is reused after a cancel and disposed
        /// only once a patient has been picked.
        /// </summary>
        PatientSelectionDialog psd;

        /// <summary>
        /// Scandialog öffnen (Owner kann mit übergeben werden)
        /// </summary>
        private void OpenImportDialogSnapScan(ImportDevice importDevice, IWin32Window owner)
        {
            if (importDevice != null)
            {
                // Nothing happens unless both services can be obtained.
                IImportDeviceService diService = ServiceManager.GetService<IImportDeviceService>();
                IPatientRecordService prService = ServiceManager.GetService<IPatientRecordService>();

                if (diService != null && prService != null)
                {
                    PatientDocument activePatient = null;

                    if (psd == null)
                        psd = new PatientSelectionDialog();

                    // A dialog that is already visible is not shown again; its current
                    // DialogResult decides the outcome instead.
                    if (!psd.Visible)
                    {
                        psd.ShowDialog(owner);
                    }

                    // Any result other than OK leaves activePatient null, so the file dialog is
                    // skipped.
                    if (psd.DialogResult == DialogResult.OK)
                    {
                        activePatient = psd.SelectedPatient;
                    }
                    
                    if (activePatient != null)
                    {
                        // Disposed as soon as a patient is chosen, so the next import builds a new
                        // selection dialog.
                        psd.Dispose();
                        psd = null;

                        FileArchiveSelectionDialog lannetor = new FileArchiveSelectionDialog(activePatient, true);
                        // The casts require the device to be an ImportDeviceSnapScan; the profile
                        // supplies the folder, recursion, entry text and type, description, filter
                        // and delete option.
                        lannetor.RootDirectory = (importDevice as ImportDeviceSnapScan).FilePath;
                        lannetor.SearchRecursive = (importDevice as ImportDeviceSnapScan).IncludeSubdirectories;
                        lannetor.EntryName = (importDevice as ImportDeviceSnapScan).EntryText;
                        lannetor.SetEntryType((importDevice as ImportDeviceSnapScan).EntryType);
                        lannetor.DefaultDescription = (importDevice as ImportDeviceSnapScan).FileDescription;
                        lannetor.FilterOther = (importDevice as ImportDeviceSnapScan).FileFilter;
                        lannetor.ShowFilterOptions = false;
                        lannetor.ShowDeleteOptions = false;
                        // The stored delete option is cast directly to the dialog's
                        // DeleteAfterImportOption enum.
                        lannetor.DeleteOption = (DeleteAfterImportOption)(importDevice as ImportDeviceSnapScan).DeleteOption;
                        lannetor.SelectAll = true;
                        // The AutomaticRefresh setting is stored per device under Name plus "_"
                        // plus DeviceShort, with id 0 and false as the default. For example,
                        // DeviceShort "Scan1" gives the type name followed by "_Scan1".
                        lannetor.AutomaticRefresh = DialogSettings.Load(Name + "_" + (importDevice as ImportDeviceSnapScan).DeviceShort, (long)0,
                            "AutomaticRefresh", false);

                        lannetor.ShowDialog(owner);
                        // A non-null Entry means something was imported, so the patient record is
                        // reloaded.
                        if (lannetor.Entry != null)
                        {
                            activePatient.ForceUpdatePhr(null, null, null);
                        }

                        // The user's AutomaticRefresh choice is saved after the dialog closes,
                        // under the same key it was loaded from.
                        DialogSettings.Save(Name + "_" + (importDevice as ImportDeviceSnapScan).DeviceShort, (long)0, "AutomaticRefresh", lannetor.AutomaticRefresh);
                        lannetor.Dispose();
                    }
                }
            }
        }

        #endregion

        #region Implementation of INewProfileService


        /// <summary>
        /// Gets called when we want to have a new device Profile.
        /// </summary>
        public ImportDevice NewDeviceProfile()
        {
            // If the selection dialog is not confirmed, type keeps the enum's default value.
            ImportDeviceType type = default(ImportDeviceType);

            NewProfileSelectionDialog lannetor = new NewProfileSelectionDialog();

            if (lannetor.ShowDialog(AppRuntime.LayoutManager.MainWindow) == DialogResult.OK)
            {
                type = lannetor.SelectedProfile;
            }
            // The selection dialog is disposed before the profile dialogs open.
            lannetor.Dispose();

            if (type == ImportDeviceType.SnapScan)
            {
                return NewProfileSnapScan();
            }

            if (type == ImportDeviceType.VideoCapture)
            {
                return NewProfileVideoCapture();
            }

            // Any other selected type yields null.
            return null;
        }

        private ImportDevice NewProfileSnapScan()
        {
            ImportDevice returnValue = null;
            SnapScanProfileDialog it = new SOLVORO.Evlerio.Module.MediaImport.SnapScanProfileDialog();

            if (it.ShowDialog() == DialogResult.OK)
            {
                returnValue = it.Device;
                // A new ScanSnap profile needs a watcher, so surveillance is fully rebuilt, which
                // also reloads the devices and the menu.
                RefreshSurveillance();
            }

            it.Dispose();
            return returnValue;
        }

        private ImportDevice NewProfileVideoCapture()
        {
            ImportDevice returnValue = null;
            VideoCaptureProfileDialog it = new VideoCaptureProfileDialog();

            if (it.ShowDialog() == DialogResult.OK)
            {
                returnValue = it.Device;
                // The dialog has saved the profile; the cached list and the ribbon are reloaded
                // so it can be chosen at once.
                LoadImportDevices();
                AddMenuEntries();
            }

            it.Dispose();
            return returnValue;
        }

        #endregion

        #region Implementation of IEditProfileService

        /// <summary>
        /// Dispatches on DeviceType; any other type returns false without opening a dialog.
        /// </summary>
        public bool EditDeviceProfile(ImportDevice importDevice)
        {
            if (importDevice.DeviceType == ImportDeviceType.SnapScan)
            {
                return EditProfileSnapScan(importDevice);
            }

            if (importDevice.DeviceType == ImportDeviceType.VideoCapture)
            {
                return EditProfileVideoCapture(importDevice);
            }

            return false;
        }

        private bool EditProfileSnapScan(ImportDevice device)
        {
            bool returnValue = false;
            // The device is cast to ImportDeviceSnapScan, which its DeviceType implies.
            SnapScanProfileDialog it = new SOLVORO.Evlerio.Module.MediaImport.SnapScanProfileDialog((ImportDeviceSnapScan)device);

            if (it.ShowDialog() == DialogResult.OK)
            {
                returnValue = true;
                // A confirmed edit may change the folder, filter or polling flag, so the watchers,
                // device list and menu are all rebuilt.
                RefreshSurveillance();
            }

            it.Dispose();
            return returnValue;
        }

        private bool EditProfileVideoCapture(ImportDevice device)
        {
            bool returnValue = false;
            VideoCaptureProfileDialog it = new VideoCaptureProfileDialog((ImportDeviceVideoCapture)device);

            // Only the dialog result is returned; neither the cached device list nor the menu is
            // reloaded here.
            if (it.ShowDialog() == DialogResult.OK)
            {
                returnValue = true;
            }

            it.Dispose();
            return returnValue;
        }

        #endregion

        #region Implementation of IDeleteProfileService

        public bool DeleteDeviceProfile(ImportDevice importDevice)
        {
            bool returnValue = false;

            // Nothing is deleted, and false is returned, unless the user answers Yes.
            if (MessageBox.Show("Möchten Sie dieses Profil wirklich löschen? Dies ist nicht rückgängig zu machen!", "Bestätigung erforderlich", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                using (IPhrService phrSrv = Dorrezo.Common.Services.ServiceManager.GetService<IPhrService>())
                {
                    // The profile is deleted through the PHR service, which is disposed right
                    // after the call.
                    phrSrv.DeleteImportDevice(importDevice);
                }
                returnValue = true;

                // A deleted ScanSnap profile also has a watcher to remove, so surveillance is
                // rebuilt; other types only need the list and the menu refreshed.
                if (importDevice.DeviceType == ImportDeviceType.SnapScan)
                {
                    RefreshSurveillance();
                }
                else
                {
                    LoadImportDevices();
                    AddMenuEntries();
                }
            }

            return returnValue;
        }

        #endregion

        #region Implementation of ICommonService
        /// <summary>
        /// Fixed text reported through ICommonService.
        /// </summary>
        public string Description
        {
            get { return "Provides MediaImport functionality"; }
        }

        #endregion

        #region Implementation of IService

        public void Initialize()
        {
            // A second call after success does nothing; after a failure the flag is false again,
            // so the next call retries.
            if (!_IsInitialized)
            {
                try
                {
                    // tell the center that we are initialized
                    _IsInitialized = true;
                    // The device list is loaded before the watchers so that LoadSnapScanDevices
                    // works on fresh data.
                    LoadImportDevices();
                    // The flag ends up as the result of building the watchers; on false,
                    // surveillance is not started.
                    _IsInitialized = InitializeImportSurveillance();
                    if (_IsInitialized)
                    {
                        StartImportSurveillance();
                    }
                }
                catch (Exception ex)
                {
                    // The flag is reset before the exception is passed on, so the service does not
                    // count as initialized.
                    _IsInitialized = false;
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Name
        /// </summary>
        public string Name
        {
            get
            {
                // The class does not override ToString, so this is the type's full name; it is
                // used as the prefix of the dialog settings keys.
                return ToString();
            }
        }

        /// <summary>
        /// Liefert die fachliche ObjectID des Services
        /// </summary>
        public Guid ServiceID
        {
            // The same fixed GUID is built on every read.
            get { return new Guid("20eac10d-041e-4eb7-be86-707079416754"); }
        }

        /// <summary>
        /// wird beim schliessen der Software aufgerufen
        /// </summary>
        public void Shutdown()
        {
            try
            {
                // Stop, dispose, then drop the list. After that, StartImportSurveillance does
                // nothing and late events are ignored by Directory_Changed.
                StopImportSurveillance();
                DisposeSnapScanWatchers();
                _ListSnapScanDevices = null;
            }
            finally
            {
                // The watchers are stopped and disposed first, then the flag is cleared.
                _IsInitialized = false;
            }
        }
        #endregion

        #region Privates
        /// <summary>
        /// Handler, auf den Event geklinkt wird
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Directory_Changed(object sender, System.IO.FileSystemEventArgs e)
        {
            // The sending FileSystemWatcher is used to find which profile raised the event. Events
            // from a watcher that is not in the current list, or that arrive after Shutdown has
            // dropped the list, are ignored.
            ImportFileWatcher dev = _ListSnapScanDevices?.Find(delegate(ImportFileWatcher p) { return p.IsSameFileWatcher(sender as System.IO.FileSystemWatcher); });
            // Events from unknown watchers, or with an empty path, are ignored.
            if (dev != null && !string.IsNullOrEmpty(e.FullPath))
            {
                // Only created, changed and renamed files trigger an import; deletions are
                // ignored.
                if (e.ChangeType == System.IO.WatcherChangeTypes.Created || e.ChangeType == System.IO.WatcherChangeTypes.Changed || e.ChangeType == System.IO.WatcherChangeTypes.Renamed)
                {
                    bool fileMatches = false;
                    // Any exception while matching, such as a null FileFilter, is swallowed and
                    // counts as no match.
                    try
                    {
                        // A filter containing "*.*" anywhere accepts every file, whatever other
                        // patterns it lists.
                        if (dev.ImportDevice.FileFilter.Contains("*.*"))
                        {
                            fileMatches = true;
                        }
                        if (!fileMatches)
                        {
                            // GetExtension keeps the leading dot, so "scan.PDF" gives ".pdf"; a
                            // file with no extension gives an empty string.
                            string strFileExt = (System.IO.Path.GetExtension(e.FullPath) == null ? string.Empty : System.IO.Path.GetExtension(e.FullPath)).ToLower();
                            // Asterisks and spaces are stripped and the rest is split on commas.
                            // For example, "*.pdf, *.jpg" becomes ".pdf" and ".jpg". The
                            // comparison below ignores case.
                            List<string> Filters = new List<string>(dev.ImportDevice.FileFilter.Replace("*", "").Replace(" ", "").Split(','));
                            if (Filters.Exists(delegate(string s) { return s.Equals(strFileExt, StringComparison.OrdinalIgnoreCase); }))
                            {
                                fileMatches = true;
                            }
                        }
                    }
                    catch
                    {
                    }
                    if (fileMatches)
                    {
                        // Runs the same path as a ribbon-started import, with isManual false,
                        // which pauses all watchers while the dialog is open.
                        ExecuteDeviceImport(dev.ImportDevice, false);
                    }
                }
            }
        }        

        /// <summary>
        /// Both services are resolved once, when the service object is constructed.
        /// </summary>
        private IUIService _UIService = ServiceManager.GetService<IUIService>();
        private IPatientRecordService _PhrService = ServiceManager.GetService<IPatientRecordService>();

        #endregion

        #region Kontextinformation

        /// <summary>
        /// Gibt die Liste aller geöffneten Patienten zurück
        /// </summary>
        internal static List<PatientDocument> GetAllopenPatients()
        {
            // An empty list is returned when no patient documents are open.
            List<PatientDocument> openPatients = new List<PatientDocument>();
            List<Document> document = AppRuntime.GetAllOpenPatientDocuments();
            if (document.Count > 0)
            {
                foreach (Document doc in document)
                {
                    // Each open document is cast directly to PatientDocument.
                    openPatients.Add((PatientDocument)doc);
                }
            }
            return openPatients;
        }

        /// <summary>
        /// Gibt den selektierten aktiven Patienten zurück - wenn dieser kein Patient sein sollte, wird null zurückgegeben!
        /// </summary>
        internal static PatientDocument GetSelectedPatientDocument()
        {
            // Returns null when nothing is selected or when the selection is not a patient
            // document.
            Document document = AppRuntime.GetSelectedDocument();
            if (document != null)
            {
                if (document is PatientDocument)
                {
                    return (PatientDocument)document;
                }
            }
            return null;
        }

        #endregion
    }
}
