/*
 * Registers the communication service, reads the telematics status and from it decides whether
 * telematics features are on, then registers the communication option pages and keeps the eGK form
 * and e-prescription commands in step with the connector and BCS options. The static fields
 * _CommService, _ActivateTelematics and _BcsUse are set in InitializeModule and shared by the
 * static helpers, so those helpers need that call to have run first. Patient context changes
 * enable the emergency command and hide the eGK form for patients whose card type is OHNE. The
 * class also writes the open prescription through the connector and can attach the resulting XML
 * to the patient record entry. It opens the online status, prescription list and test dialogs, and
 * removes the eHealth sub view, after which the current patient's record is reloaded.
 */
#region

using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Dorrezo.Evlerio.Beo.Communication;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Security;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.Communication.General.Dialogs;
using Dorrezo.Evlerio.Module.Communication.Telematics;
using Dorrezo.Evlerio.Module.Communication.Telematics.Dialogs;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Communication.Telematics;
using Dorrezo.Evlerio.Services.Legacy.Contract;
using Dorrezo.Evlerio.Services.Legacy.Contract.Communication;
using Dorrezo.Evlerio.Services.Communications;
using Dorrezo.Common;
using Dorrezo.Common.Diagnostics;
using Dorrezo.Common.EventHelper;
using Dorrezo.Common.Services;
using Dorrezo.Communication;
using Dorrezo.Communication.Data;
using Dorrezo.Communication.LifeSensor;

using ServiceManager = Dorrezo.Common.Services.ServiceManager;

#endregion

namespace Dorrezo.Evlerio.Module.Communication
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
    /// <summary>
    /// Initializes and uninitializes the Communications module
    /// </summary>
    public partial class ModuleInitialization : IModule
    {
        /// <summary>
        /// Key of the communication sub view in the active child window; RemoveEHealthTab checks
        /// for it and removes that sub view.
        /// </summary>
        private const string commSubViewKey = "communication.subview.key";

        /// <summary>
        /// Telematics availability indicator
        /// </summary>
        /// <remarks>asks for telematics module license indicator in client license</remarks>
        private static bool _ActivateTelematics =
            AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.Telematics);

        /// <summary>
        /// Copied from the active BCS options in InitializeModule and refreshed each time those
        /// options raise their changed event.
        /// </summary>
        private static bool _BcsUse;

        /// <summary>
        /// Application's logger
        /// </summary>
        private static ILog log = LogManager.GetLogger("Dorrezo.Evlerio.Module.Communication.ModuleInitialization");

        /// <summary>
        /// electronic Health Card Status
        /// </summary>
        /// <remarks>signals telematics connection state (0 = offline)</remarks>
        private static long _EgkStatus;

        private IPatientManagementService _IPMService = ServiceManager.GetService<IPatientManagementService>()!;
        /// <summary>
        /// Used by ExecuteWritePrescription to save the XML attachment of an e-prescription entry.
        /// </summary>
        private IPatientModuleDependency _PatientModule = new PatientModuleDependencyImpl();
        private const string _PatientLifeSensorList = "Patient.LifeSensor.List";
        private const string _PatientLifeSensorCommand = "Patient.LifeSensor";

        private const string _PatientConnectorList = "Patient.Connector.List";
        private const string _PatientConnectorCommand = "Patient.Connector";

        /// <summary>
        /// Filled lazily by the PRService property; read it through that property so the lookup
        /// happens on first use.
        /// </summary>
        private IPatientRecordService _PRService;
        private IUIService _UIService = ServiceManager.GetService<IUIService>()!;
        /// <summary>
        /// Static so the internal static button helpers can reach it; it stays null until
        /// InitializeModule has run.
        /// </summary>
        private static ICommunicationService _CommService;

        private const string CommandConnectorOpenShowPrescriptionDialog = "C1";
        private const string CommandConnectorExecuteWritePrescription = "C3";
        private const string CommandConnectorOpenShowOnlineStatusDialog = "C4";

        private const string CommandLifeSensorOpenFindPatientDialog = "A1";
        private const string CommandLifeSensorCreateHealthRecordDialog = "A2";
        private const string CommandLifeSensorOpenDocumentImportDialog = "A3";
        private const string CommandGenericEmergencyDataSet = "E1";
        private const string CommandLifeSensorOpenMedicationHistoryDisplayDialog = "A5";
        private const string CommandLifeSensorCreateAuthorizationManagement = "A7";
        private const string CommandLifeSensorListAuthorizationManagement = "A8";
        private const string CommandLifeSensorOpenMedicalBaseDataDialog = "A9";
        private const string CommandLifeSensorRemoveHealthRecord = "A10";
        private const string CommandLifeSensorRegStatus = "A11";
        private const string CommandLifeSensorCancelRegStatus = "A12";
        private const string CommandLifeSensorOpenImportDialog = "X3";
        private const string CommandLifeSensorOpenExportDialog = "X4";
        private const string CommandLifeSensorOpenShowExportStatusDialog = "X5";
        private const string CommandLifeSensorShowImportStatusDialog = "X6";

        /// <summary>
        /// Keeps InitializeConnectorUsage from registering the e-prescription option page a second
        /// time if it runs again.
        /// </summary>
        private static bool _EPrescriptionOptionPage_isRegistered;

        public void InitializeModule()
        {
            // dependency injection
            Dorrezo.Evlerio.Client.Services.ServiceManager.AddService<ICommunicationService>(new CommunicationService());
            // The service is added and then read back through the common ServiceManager; if that
            // lookup yields nothing, the module stops with InvalidOperationException.
            _CommService = ServiceManager.GetService<ICommunicationService>()!;
            if (_CommService == null)
            {
                throw new InvalidOperationException("ICommunicationService not found.");
            }

            _BcsUse = BcsOptions.CurrentActive.BcsUse;

            _EgkStatus = _CommService.GetTelematicsStatus();

            // Any non-zero status turns telematics on and zero turns it off, replacing the
            // license-based value from the field initializer. Example: status 0 gives false, so
            // the BCS page is not registered and the emergency command is never enabled on context
            // change.
            if (_EgkStatus == 0)
            {
                _ActivateTelematics = false;
            }
            else
            {
                _ActivateTelematics = true;
            }

            // Must follow the status check, because InitCommunication picks the option pages to
            // register from _ActivateTelematics.
            InitUIControls();

            // On each user change, a non-admin user gets the eGK form command enabled when
            // connector use or BCS use is configured; for the admin user type the command is left
            // as it is.
            AppRuntime.UserChanging += delegate
            {
                var currentUserType = (int)World.Instance.CurrentUser!.Type;
                var adminUserType = (int)UserTypes.DORREZOAdmin;
                if (currentUserType == adminUserType)
                {
                    return;
                }

                _UIService["ribbon.general.file.newpatient.list.a4"].Enabled = ConnectorOptions.CurrentActive.ConnectorUse || BcsOptions.CurrentActive.BcsUse;
            };

            _UIService.PatientContextChanged += _UIService_PatientContextChanged;
        }

        /// <summary>
        /// Acts only when the context becomes active with a non-null sender, telematics is on and
        /// the current patient is saved (not IsNew); in every other case no command state changes.
        /// </summary>
        private void _UIService_PatientContextChanged(object? sender, bool contextActive)
        {
            if (contextActive && sender != null && _ActivateTelematics && PRService.CurrentPatient != null && !PRService.CurrentPatient.IsNew)
            {
                _UIService["Emergency.Open"].Enabled = true;

                // Prefers the card data already on the patient and falls back to GetKvk(); if
                // neither yields one, only the emergency command has been changed.
                var kvk = PRService.CurrentPatient.KVK ?? PRService.CurrentPatient.GetKvk();
                if (kvk == null)
                {
                    return;
                }

                // Only the OHNE card type hides the form; other card types leave its visibility as
                // set elsewhere.
                if (kvk.CardType == KVKCardType.OHNE)
                {
                    _UIService["Com.eGK.Form"].Visible = false;
                }
            }
        }

        private void InitUIControls()
        {
            var network = _ActivateTelematics;

            // The connector (and, with telematics, the BCS) options and their buttons' states;
            // nothing else starts them.
            InitCommunication();
            InitShortcuts();
        }

        private void InitShortcuts()
        {
        }

        private void EnableShortcuts()
        {
        }

        private void DisableShortcuts()
        {
        }

        /// <summary>
        /// The method handles the <b>OpenOptions</b> action command. It opens the
        /// options dialog at the 'Communication' category.
        /// </summary>
        public static void ShowOptionsDialog(IWin32Window owner)
        {
            // Opens the options dialog with the LifeSensor page selected inside the Communication
            // category.
            AppRuntime.OptionsDialog.ShowDialog(owner, SR.OptionCategories_Communication,
                SR.OptionPages_LifeSensor);
        }

        /// <summary>
        /// Same as ShowOptionsDialog but lands on the Connector page.
        /// </summary>
        public static void ShowOptionsDialogConnector(IWin32Window owner)
        {
            AppRuntime.OptionsDialog.ShowDialog(owner, SR.OptionCategories_Communication,
                SR.OptionPages_Connector);
        }

        /// <summary>
        /// Connector and proxy pages are registered unconditionally, the BCS page only with
        /// telematics on; the handlers are attached before InitializeConnectorUsage sets the
        /// initial button states.
        /// </summary>
        private void InitCommunication()
        {
            // Options
            AppRuntime.OptionsDialog.RegisterOptionPage(SR.OptionCategories_Communication, SR.OptionPages_Connector,
                typeof(ConnectorOptionPage));
            AppRuntime.OptionsDialog.RegisterOptionPage(SR.OptionCategories_Communication, SR.OptionPages_ProxyServer,
                typeof(ProxyServerOptionPage));

            if (_ActivateTelematics)
            {
                AppRuntime.OptionsDialog.RegisterOptionPage(SR.OptionCategories_Communication,
                    SR.OptionPages_Bcs,
                    typeof(BcsOptionPage));
            }
            
            ConnectorOptions.CurrentActive.ConnectorOptionsChanged += CurrentActive_ConnectorOptionsChanged;
            BcsOptions.CurrentActive.BcsOptionsChanged += CurrentActive_BcsOptionsChanged;

            InitializeConnectorUsage();
        }

        /// <summary>
        /// Adjusts the availability of the eGK-form button in abhängigkeit vom Verbindungsstatus zur Telemtaikinfrastruktur
        /// </summary>
        internal static void SetBcsEgkButton()
        {
            // The enabled state follows UseEgk on every call; visibility of this command is not
            // touched here.
            if (_CommService.UseEgk())
            {
                AppRuntime.GetApplicationCommand("ribbon.general.file.newpatient.list.a4").Enabled = true;
            }
            else
            {
                AppRuntime.GetApplicationCommand("ribbon.general.file.newpatient.list.a4").Enabled = false;
            }
        }

        /// <summary>
        /// Adjusts the availability of the eGK-form button in abhängigkeit vom Verbindungsstatus zur Telemtaikinfrastruktur
        /// </summary>
        internal static void SeteRezeptFormsButton()
        {
            // Enabled and visible are set together from the UseConnector telematics flag, so the
            // form is either fully available or hidden.
            if (_CommService.IsSetTelematicsFlag(TelematicsFlags.UseConnector))
            {
                AppRuntime.GetApplicationCommand("Com.eGK.Form").Enabled = true;
                AppRuntime.GetApplicationCommand("Com.eGK.Form").Visible = true;
            }
            else
            {
                AppRuntime.GetApplicationCommand("Com.eGK.Form").Enabled = false;
                AppRuntime.GetApplicationCommand("Com.eGK.Form").Visible = false;
            }
        }

        /// <summary>
        /// Updates command states and ribbon button availability; activates or deactivates related
        /// module services.
        /// </summary>
        internal static void InitializeConnectorUsage()
        {
            // The e-prescription page needs both telematics and connector use; once registered it
            // stays registered even if either condition later becomes false.
            if (_ActivateTelematics && ConnectorOptions.CurrentActive.ConnectorUse)
            {
                if (!_EPrescriptionOptionPage_isRegistered)
                {
                    AppRuntime.OptionsDialog.RegisterOptionPage(SR.OptionCategories_Communication,
                        SR.OptionPages_EPrescription,
                        typeof(EPrescriptionOptionPage));
                    _EPrescriptionOptionPage_isRegistered = true;
                }
            }

            // The button states are refreshed whether or not the page was registered.
            SetBcsEgkButton();
            SeteRezeptFormsButton();
        }

        private void CurrentActive_ConnectorOptionsChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Refreshes the cached BCS flag first, then recomputes the eGK button from the
        /// communication service.
        /// </summary>
        private void CurrentActive_BcsOptionsChanged(object sender, EventArgs e)
        {
            _BcsUse = BcsOptions.CurrentActive.BcsUse;

            SetBcsEgkButton();
        }

        /// <summary>
        /// Looks the record service up on first access and caches it; if the lookup gives null the
        /// field stays null and the next access tries again.
        /// </summary>
        private IPatientRecordService PRService
        {
            get
            {
                if (_PRService == null)
                {
                    _PRService = ServiceManager.GetService<IPatientRecordService>()!;
                }

                return _PRService;
            }
        }

        private void LoadCurrentPatient()
        {
            // The value is discarded; the call exists only for whatever the CurrentPatient getter
            // does.
            var dummy = PRService.CurrentPatient;
        }

        /// <summary>
        /// Saves the patient through the management service when one is registered; if the patient
        /// is the record service's current patient, the eHealth tab is removed, which also reloads
        /// that record.
        /// </summary>
        private static void UpdatePatientData(Patient aPatient)
        {
            // store in patient management service
            var pms = ServiceManager.GetService<IPatientManagementService>();
            pms?.UpdatePatient(aPatient);
            // update in patient record service

            var prs = ServiceManager.GetService<IPatientRecordService>();
            if (prs != null && aPatient.PatientID == prs.CurrentPatient!.PatientID)
            {
                RemoveEHealthTab();
            }
        }

        private TelematicsContainer CreateTelematicsContainer()
        {
            // -1 fails the PatientId > 0 test, so the overload uses the care provider lookup
            // without a patient.
            return CreateTelematicsContainer(-1);
        }

        /// <summary>
        /// Returns an empty container when no active EHR account or no matching system is found;
        /// otherwise Account, System and a Usermap with an empty Id are set together.
        /// </summary>
        private TelematicsContainer CreateTelematicsContainer(long PatientId)
        {
            var result = new TelematicsContainer();
            long careProviderId;

            if (PatientId > 0)
            {
                careProviderId = CommunicationUtil.CurrentActive.GetCareProviderId(PatientId);
            }
            else
            {
                careProviderId = CommunicationUtil.CurrentActive.GetCareProviderId();
            }
            ICommunicationBackendService comService = ServiceManager.GetService<ICommunicationBackendService>()!;
            var account = comService.GetActiveEhrAccount(careProviderId, 1);
            if (account != null)
            {
                var system = comService.GetEhrSystem(account.SystemID);
                if (system != null)
                {
                    result.Account = account;
                    result.System = system;
                    result.Usermap = new UserMapping();
                    result.Usermap.Id = string.Empty;
                }
            }
            return result;
        }

        protected void InitCommunicationCommands(Dorrezo.Evlerio.Client.DocumentView.Document document)
        {
        }

        private void FindAccessibleUsers(long PatientId)
        {
        }


        private void FindAccessibleUsersCompleted(object sender,
            FindAccessibleUsersCompletedArgs e)
        {
        }

        /// <summary>
        /// Returns true as soon as one person matches: an Unknown patient gender matches anything,
        /// even an empty array; a person of Unknown gender matches any patient; else the pairs are
        /// Male-Male, Female-Female, TransSexual-Divers and Indetermined-Undefined. Example: a
        /// Female patient with persons [Male, Female] fails on the first and returns true on the
        /// second; a Male patient with an empty array returns false.
        /// </summary>
        private bool CheckGenderMatching(Person[] persons, Patient patient)
        {
            if (patient.Gender == GenderDef.Unknown)
            {
                return true;
            }

            foreach (var person in persons)
            {
                if ((person.Gender == Gender.Unknown) || (patient.Gender == GenderDef.Male &&
                                                          person.Gender == Gender.Male))
                {
                    return true;
                }

                if (patient.Gender == GenderDef.Female && person.Gender == Gender.Female)
                {
                    return true;
                }

                if (patient.Gender == GenderDef.TransSexual && person.Gender == Gender.Divers)
                {
                    return true;
                }

                if (patient.Gender == GenderDef.Indetermined && person.Gender == Gender.Undefined)
                {
                    return true;
                }

                if (patient.Gender == GenderDef.Unknown &&
                    person.Gender == Gender.Unknown)
                {
                    return true;
                }
            }

            return false;
        }

        public void FindAccessibleUsersAsync(TelematicsContainer TeleCont, long PatientId,
            Control? receiver, EventHandler<FindAccessibleUsersCompletedArgs> callback)
        {
        }


        private void OpenEmergencyDataSetTestDialog()
        {
            // The dialog is shown modally without an owner and disposed when it closes.
            using (EmergencyDataSetTestDialog lannetor = new EmergencyDataSetTestDialog())
            {
                lannetor.ShowDialog();
            }
        }


        /// <summary>
        /// An ArgumentException raised while setting the command is caught and ignored, leaving the
        /// eGK form command as it was.
        /// </summary>
        private void RegisterConnectorSubList(SubView view, Patient currentPatient)
        {
            try
            {
                if (_ActivateTelematics && ConnectorOptions.CurrentActive.ConnectorUse)
                {
                }

                if (_CommService.UseEgk())
                {
                    _UIService["Com.eGK.Form"].Visible = true;
                }
            }
            catch (ArgumentException)
            {
            }
        }

        private void AdjustCommandVisibility(SubView view, bool hiding)
        {
        }

        /// <summary>
        /// Writes the currently open prescription through the connector for the given patient and,
        /// when AttachXmlEntryFile is set, stores the produced XML as a file on the matching
        /// patient record entry.
        /// </summary>
        private void ExecuteWritePrescription(Patient currentPatient)
        {
            if (currentPatient == null)
            {
                return;
            }

            using var facade = new PrescriptionServiceFacade();
            var openPrescription = facade.GetCurrentlyOpenPrescriptionData();

            // A missing open prescription and one the facade rejects as not connector compatible
            // both end with the same message and no write.
            if (openPrescription == null ||
                !facade.CheckPrescriptionIsConnectorCompatible(openPrescription))
            {
                MessageDialog.Show(AppRuntime.MainWindow,
                    SR.Communication_Connector_Prescription_Write_NoOpenPrescription);
                return;
            }

            string exportXML;
            try
            {
                var wsSetting = CommunicationUtil.CurrentActive.GetWorkplaceSettings();
                if (wsSetting == null)
                {
                    throw new InvalidOperationException("getting workplace settings failed.");
                }
                exportXML = PrescriptionUtil.WritePrescription(currentPatient, openPrescription, wsSetting);
            }
            catch (Exception ex)
            {
                // Any failure, including missing workplace settings, surfaces as one exception
                // with the original kept as inner exception.
                throw new Exception("error writing e prescription to card", ex);
            }

            // With attaching turned off the prescription is still written, but no XML is stored.
            if (!EPrescriptionOptions.AttachXmlEntryFile)
            {
                return;
            }

            // The prescription's ReferenceKey must parse as a long entry id, the record service
            // must be available and an entry of type ConnectorEPrescriptionData must exist for
            // that id; any failing step throws. Example: a ReferenceKey of "abc" fails TryParse
            // and throws.
            if (!Int64.TryParse(openPrescription.ReferenceKey, out var entryId) ||
                   ServiceManager.GetService<IPatientRecordService>() is not { } svc ||
                   svc.GetPatientRecordEntryByIdEntryDetail(
                       entryId, SystemEntryType.ConnectorEPrescriptionData, AppRuntime.MainWindow) is not
                       { } currentEntry)
            {
                throw new Exception("unable to update patient record entry");
            }

            // Trigger update of existing patient record entry

            string attachmentFilename = SR.Communication_Connector_Prescription_Write_AttachmentFilename;
            // The description embeds the current time formatted with the application culture.
            string attachmentDescription =
                string.Format(SR.Communication_Connector_Prescription_Write_AttachmentDescription,
                    DateTime.Now.ToString(AppRuntime.AppCulture));
            // The XML string is stored as UTF-8 bytes.
            var attachment = new EntryFile(currentEntry, attachmentFilename, attachmentDescription,
                System.Text.Encoding.UTF8.GetBytes(exportXML));

            // The attachment is keyed by the current tick count in the entry's file collection,
            // then persisted separately through the patient module.
            currentEntry.EntryFiles.Add(DateTime.Now.Ticks, attachment);
            _PatientModule.SaveEntryFile(attachment);
        }

        /// <summary>
        /// This event handler is called when the OpenProviderStatusDialog command is invoked. 
        /// It displays the eHealth accounts together with their availability data.
        /// </summary>
        /// <param name="currentPatient">The selected remote patient.</param>
        private void OpenShowOnlineStatusDialog(Patient currentPatient)
        {
            // An ObjectDisposedException from the dialog is caught and ignored, so the command
            // just ends.
            try
            {
                using (EhcOnlineStatusDialog lannetor = new EhcOnlineStatusDialog(currentPatient))
                {
                    lannetor.ShowDialog(AppRuntime.MainWindow);
                }
            }
            catch (ObjectDisposedException)
            {
                // nop
            }
        }

        /// <summary>
        /// Shows the e-prescription list for the patient modally over the main window;
        /// ObjectDisposedException is ignored as in OpenShowOnlineStatusDialog.
        /// </summary>
        private void OpenShowPrescriptionDialog(Patient currentPatient)
        {
            try
            {
                using (EhcEPrescriptionListDialog lannetor = new EhcEPrescriptionListDialog(currentPatient))
                {
                    lannetor.ShowDialog(AppRuntime.MainWindow);
                }
            }
            catch (ObjectDisposedException)
            {
                // nop
            }
        }

        /// <summary>
        /// Does nothing without an active child window or when that window holds no document;
        /// otherwise touches the current patient through LoadCurrentPatient.
        /// </summary>
        private void UpdatePatientView()
        {
            if (AppRuntime.LayoutManager.ActiveChildWindow == null)
            {
                return;
            }

            if (AppRuntime.LayoutManager.ActiveChildWindow.Document != null)
            {
                LoadCurrentPatient();
            }
        }

        /// <summary>
        /// Once the eHealth tab is gone, the record view is reloaded for the current patient, so
        /// it no longer holds the entries read through the tab.
        /// </summary>
        private static void CleanCacheEnriesForCurrentPatient(IPatientRecordService prs)
        {
            if (prs.CurrentPatient != null)
                prs.ReloadElectronicHealthRecord(prs.CurrentPatient);
        }

        /// <summary>
        /// Acts only when the record service is available and the active child window holds the
        /// communication sub view; the record reload runs only after the sub view is actually
        /// removed.
        /// </summary>
        private static void RemoveEHealthTab()
        {
            var prs = ServiceManager.GetService<IPatientRecordService>();

            if (prs != null)
            {
                if (AppRuntime.LayoutManager.ActiveChildWindow.Views.ContainsKey(commSubViewKey))
                {
                    AppRuntime.LayoutManager.ActiveChildWindow.RemoveSubView(commSubViewKey);
                    CleanCacheEnriesForCurrentPatient(prs);
                }
            }
        }
    }
}
