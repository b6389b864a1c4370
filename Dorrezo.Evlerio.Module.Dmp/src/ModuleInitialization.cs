/*
 * Registers the DMP module with the client once the licence and feature checks pass. It installs
 * the DMP service proxy and the client service, sets up the ribbon tab, groups and buttons with
 * their command handlers, and subscribes to user, cost-center, care-provider and patient-context
 * events. Those events re-synchronize the ribbon through the client service. InitializeModule must
 * run first, because it creates _DmpClientService, which Initialize and every event handler use.
 * Most command handlers bring an existing child-window document to the front or create it under a
 * fixed key. The two documentation commands first pass a chain of schein, insurance-card and
 * birth-date checks.
 */
using System;
using Dorrezo.Common;
using Dorrezo.Evlerio.Module.Dmp.DmpDocumentationManagement;
using Dorrezo.Evlerio.Services.Dmp.Contract;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Module.Dmp.ContractManagement;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Security;
using Dorrezo.Common.DataContainer;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.KT;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Common.Validation;
using System.Windows.Forms;
using Dorrezo.Evlerio.Module.Dmp.DmpDocumentations;
using Dorrezo.Evlerio.Services.Dmp.Contract.Dto;
using Dorrezo.Evlerio.Win;
using System.Globalization;

namespace Dorrezo.Evlerio.Module.Dmp
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
    /// <summary>
    /// The constructor does no setup; everything happens in InitializeModule. Fields other than the
    /// two resolved at construction stay null unless the licence checks there succeed.
    /// </summary>
    public class ModuleInitialization : IModule
    {
        #region Property Fields

        /// <summary>
        /// Assigned only when the module is enabled in InitializeModule; null otherwise.
        /// </summary>
        private IDmpService _DmpService;
        /// <summary>
        /// Created and registered in InitializeModule. Initialize, the selection handlers and the
        /// patient-context handler all call it, so they rely on the module having been enabled
        /// first.
        /// </summary>
        private IDmpClientService _DmpClientService;
        /// <summary>
        /// Resolved when the module object is built, before any licence check, so it is set even
        /// when the module stays disabled.
        /// </summary>
        private IUIService _UIservice = ServiceManager.GetService<IUIService>();
        private IUserManagementService _UMService = ServiceManager.GetService<IUserManagementService>();

        #endregion

        #region Methods

        /// <summary>
        /// place holder of the module for DMP methods...
        /// </summary>
        public ModuleInitialization()
            : base()
        {
        }

        public void InitializeModule()
        {
            // dmp_active ends up true only for a final or a trial success. Any other
            // LicenceKeyValidation value leaves the module inactive.
            LicenceKeyValidation moduleLicenceKey = AppRuntime.FeatureProvider.DmpLicenceKey;
            bool dmp_active = (moduleLicenceKey == LicenceKeyValidation.ValidationSuccessfulFinal || moduleLicenceKey == LicenceKeyValidation.ValidationSuccessfulTrial);
            dmp_active = dmp_active && (moduleLicenceKey != LicenceKeyValidation.ValidationFailed &&
                            !(moduleLicenceKey == LicenceKeyValidation.ValidationNotPerformed));
            // Both the licence function flag and the key result must pass. Otherwise no service is
            // registered, no ribbon item is configured and no event is subscribed.
            if ((AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.DmpManagementEnabled)) && dmp_active)
            {
                // Marks DMP as enabled on the user-management service before the DMP services are
                // registered.
                _UMService.DmpEnabled = true;

                // The proxy is registered as the factory for IDmpService before it is resolved on
                // the next line.
                Dorrezo.Common.Services.ServiceManager.AddServiceFactory(new Dorrezo.Common.Services.StaticChannelFactory(typeof(IDmpService), new DmpServiceProxy()));
                this._DmpService = Dorrezo.Common.Services.ServiceManager.GetService<IDmpService>();

                // The client service is added through the client ServiceManager but read back
                // through the common ServiceManager. It must exist before the ribbon setup and
                // Initialize below, which call into it.
                Dorrezo.Evlerio.Client.Services.ServiceManager.AddService<IDmpClientService>(new DmpClientService());
                this._DmpClientService = Dorrezo.Common.Services.ServiceManager.GetService<IDmpClientService>();

                // The tab is configured first, then the groups, then the buttons. This way the
                // groups exist before the buttons that name them as their parents.
                this.InitializeRibbonTab();
                this.InitializeRibbonGroups();
                this.InitializeRibbonButtons();

                // Each user change reruns Initialize, so the selection handlers follow the new
                // user's DMPManagement right.
                AppRuntime.UserChanging += new EventHandler(this.AppRuntime_UserChanging);

                // Applies the rights of the user who is current at startup and synchronizes the
                // ribbon once.
                this.Initialize();
            }
        }

        private void AppRuntime_UserChanging(object sender, EventArgs e)
        {
            this.Initialize();
        }

        /// <summary>
        /// Attaches the cost-center and care-provider selection handlers when the current user has
        /// DMPManagement and detaches them otherwise. Removing with a newly built delegate works
        /// because C# delegate equality compares the target and the method.
        /// </summary>
        private void Initialize()
        {
            if (World.Instance.CurrentUser.Rights.DMPManagement)
            {
                _UMService.CostCenterSelectionChanged += new EventHandler(_UMService_CostCenterSelectionChanged);
                _UMService.CareProviderSelectionChanged += new EventHandler<CareProviderSelectionChangedEventArgs>(_UMService_CareProviderSelectionChanged);
            }
            else
            {
                _UMService.CostCenterSelectionChanged -= new EventHandler(_UMService_CostCenterSelectionChanged);
                _UMService.CareProviderSelectionChanged -= new EventHandler<CareProviderSelectionChangedEventArgs>(_UMService_CareProviderSelectionChanged);
            }
            // Runs on both branches, so the ribbon reflects the current user after every call,
            // including at startup and on each user change.
            _DmpClientService.SynchronizeDmpRibbon();
        }

        #region private methods
        /// <summary>
        /// Sets the DMP tab caption and ties the tab to the "context.patient" group. The
        /// documentation handlers compare the active window's ContextGroup against the same string.
        /// </summary>
        private void InitializeRibbonTab()
        {
            UITab tab = _UIservice.GetTab("ribbon.tab.dmp");
            tab.Text = SR.Ribbon_Tab_Dmps;
            tab.ContextGroup = "context.patient";
        }

        private void InitializeRibbonGroups()
        {
            //Bearbeiten
            UIGroup group = _UIservice.GetGroup("ribbon.hausarztplus.contractmanagement", "ribbon.administration");
            group.Text = SR.Ribbon_Group_Edit;

            // The participation group starts hidden. Its two buttons, set up in
            // InitializeRibbonButtons, likewise start with invisible, disabled commands.
            group = _UIservice.GetGroup("ribbon.hausarztplus.Participation", "ribbon.administration");
            group.Text = SR.RibbonGroup_Participation;
            group.Visible = false;

            //Bearbeiten
            group = _UIservice.GetGroup("ribbon.dmp.edit", "ribbon.tab.dmp");
            group.Text = SR.Ribbon_Group_Dmp_Edit;

            //Abrechnung
            group = _UIservice.GetGroup("ribbon.billing.dmp", "ribbon.billing");
            group.Text = SR.Ribbon_Group_Billing;

            // Subscribed here, so the documentation button is re-synchronized on every
            // patient-context change. The bool argument is not used by the handler.
            _UIservice.PatientContextChanged += new Common.EventHelper.GenericEventHandler<object, bool>(_UIservice_PatientContextChanged);
        }

        void _UIservice_PatientContextChanged(object t, bool u)
        {
            _DmpClientService.SynchronizeDmpDocumentationButton();
        }

        /// <summary>
        /// Gives each ribbon button its text, images and tooltip, and links it to a command fetched
        /// by key from the UI service. The CommandHandler assigned to that command is what runs on
        /// a click; commands left without one only carry state.
        /// </summary>
        private void InitializeRibbonButtons()
        {
            UIButton button;
            ApplicationCommand command;
            //DMP-DA-Management
            button = _UIservice.GetButton("ribbon.da.management", "ribbon.administration.options");
            button.Text = SR.Ribbon_DMP_DA_Management;
            button.DefaultTooltip = SR.DMP_DA_Management_Title;
            button.IsBigTool = false;
            button.SmallImage = SR.DMP_ContractManagement_16;
            button.LargeImage = SR.DMP_ContractManagement_32;

            // Linking the button to this command and setting the handler connects the click to
            // ShowDmpDAManagement.
            command = _UIservice["dmp.DA.management"];
            button.LinkedCommand = command;
            command.CommandHandler = new CommandEventHandler(this.ShowDmpDAManagement);
            //DMP-Dokumentation
            button = _UIservice.GetButton("ribbon.dmp.documentation", "ribbon.dmp.edit");
            button.Text = SR.Ribbon_DMP_Documentation;
            // The shortcut is only written into the tooltip text; no key binding is made here.
            button.DefaultTooltip = SR.Ribbon_DMP_Documentation + " (Strg+Umschalt+D)";

            button.IsBigTool = false;
            button.LargeImage = SR.DMP_neu_doku_32x32;

            // Under a trial licence the button is disabled, and the command is neither linked nor
            // given a handler. DMP documentation therefore cannot be started from this button; any
            // other licence result gets ShowDmpDocumentation.
            if (AppRuntime.FeatureProvider.DmpLicenceKey == LicenceKeyValidation.ValidationSuccessfulTrial)
            {
                button.Enabled = false;
            }
            else
            {
                command = _UIservice["dmp.documentation"];
                button.LinkedCommand = command;
                command.CommandHandler = new CommandEventHandler(this.ShowDmpDocumentation);
            }

            //HKS-Dokumentation
            button = _UIservice.GetButton("ribbon.hks.documentation", "ribbon.dmp.edit");
            button.Text = SR.Ribbon_HKS_Documentation;
            button.DefaultTooltip = SR.Ribbon_HKS_Documentation;
            button.IsBigTool = false;
            button.LargeImage = SR.HKS_neu_doku_32x32;
            // Same trial-licence rule as the DMP documentation button, here keeping
            // ShowHksDocumentation unlinked.
            if (AppRuntime.FeatureProvider.DmpLicenceKey == LicenceKeyValidation.ValidationSuccessfulTrial)
            {
                button.Enabled = false;
            }
            else
            {
                command = _UIservice["hks.documentation"];
                button.LinkedCommand = command;
                command.CommandHandler = new CommandEventHandler(this.ShowHksDocumentation);
            }

            //Dokumentationsliste
            button = _UIservice.GetButton("ribbon.dmp.patient.documentations", "ribbon.dmp.edit");
            button.Text = SR.Ribbon_DMP_Patietn_Documentations;
            button.DefaultTooltip = SR.Ribbon_DMP_Patietn_Documentations + " (Strg+Umschalt+U)";
            button.SmallImage = SR.Dmp_Dokumentation_16;
            button.IsBigTool = false;
            button.LargeImage = SR.DMP_ContractManagement_32;

            // This command is linked regardless of licence type, so the documentation list stays
            // available under a trial licence.
            command = _UIservice["dmp.patient.documentations"];
            button.LinkedCommand = command;
            command.CommandHandler = new CommandEventHandler(this.ShowDmpPatientDocumentations);

            //Vertragsverwaltung
            button = _UIservice.GetButton("ribbon.dmp.contractmanagement", "ribbon.hausarztplus.contractmanagement");
            button.Text = SR.Dmp_CM;
            button.SmallImage = SR.DMP_ContractManagement_16;
            button.IsBigTool = false;
            button.LargeImage = SR.DMP_ContractManagement_32;

            // Links contract management to ShowDmpCareView. Unlike the export commands, that
            // handler also opens when no cost center is selected.
            command = _UIservice["dmp.contractmanagement"];
            button.LinkedCommand = command;
            command.CommandHandler = new CommandEventHandler(this.ShowDmpCareView);
            button.DefaultTooltip = SR.DmpCareDocument_Title;

            //NEU: ActivateCareProviderContractParticipation
            button = _UIservice.GetButton("ribbon.dmp.contractmanagement.ActivateCareProviderContractParticipation", "ribbon.hausarztplus.Participation");
            button.SmallImage = SR.Teilnahme_beginnen_und_beenden_16;
            button.Text = SR.Ribbon_ActivateCareProviderContractParticipation;
            // No handler is assigned in this method. The activation and deactivation commands
            // start invisible and disabled.
            command = _UIservice["dmp.contractmanagement.ActivateCareProviderContractParticipation"];
            button.LinkedCommand = command;
            command.Visible = false;
            command.Enabled = false;


            //NEU: DeactivateCareProviderContractParticipation
            button = _UIservice.GetButton("ribbon.dmp.contractmanagement.DeactivateCareProviderContractParticipation", "ribbon.hausarztplus.Participation");
            button.SmallImage = SR.Teilnahme_beginnen_und_beenden_16;
            button.Text = SR.Ribbon_DeactivateCareProviderContractParticipation;
            command = _UIservice["dmp.contractmanagement.DeactivateCareProviderContractParticipation"];
            button.LinkedCommand = command;
            command.Visible = false;
            command.Enabled = false;

            button = _UIservice.GetButton("ribbon.billing.export", "ribbon.billing.dmp");
            button.SmallImage = SR.DMP_Export_16;
            button.Text = SR.Ribbon_Billing_DmpExport;
            button.DefaultTooltip = SR.Ribbon_Billing_DmpExportToolTip + " (Strg+F11)";
            // The export command is enabled explicitly. The handler itself still refuses to open
            // without a selected cost center or enabled DMP participation.
            command = _UIservice["dmp.export"];
            command.Enabled = true;
            button.LinkedCommand = command;
            command.CommandHandler = new CommandEventHandler(this.ShowDmpDocumentationManagement);

            button = _UIservice.GetButton("ribbon.hksbilling.export", "ribbon.billing.dmp");
            button.SmallImage = SR.DMP_Export_16;
            button.Text = SR.Ribbon_Billing_HksExport;
            button.DefaultTooltip = SR.Ribbon_Billing_HksExportToolTip;
            // HKS export is wired the same way as DMP export, but its handler checks HKS
            // participation instead.
            command = _UIservice["hks.export"];
            command.Enabled = true;
            button.LinkedCommand = command;
            command.CommandHandler = new CommandEventHandler(this.ShowHksDocumentationManagement);

            //KH-Prüfung & KH-Abrechung
            button = _UIservice.GetButton("ribbon.edit.checking", "ribbon.centralprint.edit");
            button.SmallImage = SR.Pruefen_16;
            button.Text = SR.Ribbon_Edit_Check;
            // The checking and export commands in the central-print group are linked but hidden
            // here, and receive no handler in this method.
            button.LinkedCommand = _UIservice["dmp.docchecking"];
            _UIservice["dmp.docchecking"].Visible = false;
            button = _UIservice.GetButton("ribbon.edit.export", "ribbon.centralprint.edit");
            button.SmallImage = SR.Exported_16;
            button.Text = SR.Ribbon_Edit_Export;
            button.LinkedCommand = _UIservice["dmp.docexport"];
            _UIservice["dmp.docexport"].Visible = false;

            //Menüstructure
            UIAppMenuButton appbtn = _UIservice.GetAppMenuButton("am.dmphelp");
            appbtn.Visible = true;
        }

        /// <summary>
        /// Re-synchronizes the whole DMP ribbon. It is attached only for users with DMPManagement,
        /// through Initialize.
        /// </summary>
        void _UMService_CostCenterSelectionChanged(object sender, EventArgs e)
        {
            _DmpClientService.SynchronizeDmpRibbon();
        }

        /// <summary>
        /// Passes the event arguments on, so the client service can react to the specific
        /// care-provider change.
        /// </summary>
        void _UMService_CareProviderSelectionChanged(object sender, CareProviderSelectionChangedEventArgs e)
        {
            _DmpClientService.SynchronizeRibbonOnCareProviderSelectionChanged(e);
        }

        /// <summary>
        /// Returns null when the current patient record is not a Patient, because of the as cast.
        /// The documentation handlers then skip their card checks through the patient != null test.
        /// </summary>
        private Patient GetCurrentPatient()
        {
            IPatientRecordService prService = ServiceManager.GetService<IPatientRecordService>();

            return (prService.CurrentPatient as Patient);
        }
        /// <summary>
        /// Opens the DMP data-export document only when a cost center is selected and DMP
        /// care-provider participation is enabled. If a document is already registered under
        /// DocumentKeyDmp, its window is brought to front instead of a second one being created.
        /// </summary>
        private void ShowDmpDocumentationManagement(object sender, CommandEventArgs args)
        {
            if (_UMService.GetSelectedCostCenter() != null && _DmpClientService.IsDmpCareproviderParticipationEnabled())
            {
                DataExportDocument dmpDocumentation = AppRuntime.LayoutManager.FindDocument(DataExportDocument.DocumentKeyDmp) as DataExportDocument;
                if (dmpDocumentation != null)
                {
                    dmpDocumentation.ChildWindow.BringToFront();
                }
                else
                {
                    dmpDocumentation = new DataExportDocument();
                    AppRuntime.LayoutManager.CreateChildWindow(dmpDocumentation, DataExportDocument.DocumentKeyDmp);
                }

            }
            else
            {
                MessageDialog.ShowError(SR.Msg_CanNotOpened);
            }
        }
        /// <summary>
        /// Same flow as DMP export but keyed by DocumentKeyHks, checking HKS participation. Only a
        /// newly created document gets ExportType HKS; an existing one is reused as it is.
        /// </summary>
        private void ShowHksDocumentationManagement(object sender, CommandEventArgs args)
        {
            if (_UMService.GetSelectedCostCenter() != null && _DmpClientService.IsHksCareproviderParticipationEnabled())
            {
                DataExportDocument dmpDocumentation = AppRuntime.LayoutManager.FindDocument(DataExportDocument.DocumentKeyHks) as DataExportDocument;
                if (dmpDocumentation != null)
                {
                    dmpDocumentation.ChildWindow.BringToFront();
                }
                else
                {
                    dmpDocumentation = new DataExportDocument();
                    dmpDocumentation.ExportType = eMDExportType.HKS;
                    AppRuntime.LayoutManager.CreateChildWindow(dmpDocumentation, DataExportDocument.DocumentKeyHks);
                }
            }
            else
            {
                MessageDialog.ShowError(SR.Msg_CanNotOpened);
            }
        }

        /// <summary>
        /// Reuses the care document if one is open. Otherwise it creates one, passing the selected
        /// cost center's name when a cost center exists and using the parameterless constructor
        /// when none does.
        /// </summary>
        private void ShowDmpCareView(object sender, CommandEventArgs args)
        {
            DmpCareDocument dmpcareDocument = AppRuntime.LayoutManager.FindDocument(DmpCareDocument.DocumentKey) as DmpCareDocument;
            if (dmpcareDocument != null)
            {
                dmpcareDocument.ChildWindow.BringToFront();
            }
            else
            {
                CostCenterBase costcenter = _UMService.GetSelectedCostCenter();
                if (costcenter != null)
                {
                    dmpcareDocument = new DmpCareDocument(costcenter.Name);
                }
                else
                {
                    dmpcareDocument = new DmpCareDocument();
                }
                AppRuntime.LayoutManager.CreateChildWindow(dmpcareDocument, DmpCareDocument.DocumentKey);
            }
        }

        /// <summary>
        /// Opens a new DMP documentation view for the current patient after a series of gates. Each
        /// failing gate shows a message and returns. At the insurance gate, however, a non-refund
        /// user may confirm to go on.
        /// </summary>
        private void ShowDmpDocumentation(object sender, CommandEventArgs args)
        {
            IChildWindow win = AppRuntime.LayoutManager.ActiveChildWindow;
            // Wenn kein aktives PatientFenster vorhanden ist, dann sofort aussteigen
            if (win == null || (win != null && !"context.patient".Equals(win.ContextGroup)))
            {
                return;
            }
            IScheinManagementService scheinManagementService = ServiceManager.GetService<IScheinManagementService>();
            #region Policheck
            bool isHzv = false;
            // If no schein service is available, all schein checks are skipped and isHzv stays
            // false.
            if (scheinManagementService != null)
            {
                if (scheinManagementService.CurrentSchein == null)
                {
                    MessageDialog.ShowInformation(SR.DMP_NoScheinSelected);
                    return;
                }
                else if ((scheinManagementService.CurrentSchein != null) && (scheinManagementService.CurrentSchein.ScheinType == ScheinType.Privat))
                {
                    MessageDialog.ShowInformation(SR.DMP_PrivateScheinSelected);
                    return;
                }
                else if ((scheinManagementService.CurrentSchein != null) && (scheinManagementService.CurrentSchein.ScheinType == ScheinType.BG))
                {
                    MessageDialog.ShowInformation(SR.DMP_BGScheinSelected);
                    return;
                }
                // Reached only with a schein that is present and is neither private nor BG. Its
                // HZV flag feeds the card validation below.
                isHzv = scheinManagementService.CurrentSchein.HasHZVContext;
            }
            #endregion

            // Commits pending edits in the patient window before the patient and the card are read
            // below.
            this.CheckForPatientModifications(SR.DmpDocumentationView_Caption);
            Patient patient = this.GetCurrentPatient();
            CostCenterBase kv = _UMService.GetSelectedCostCenter();

            bool createDocumentationView = true;

            #region KVK-Prüfung

            // Without a patient or a selected cost center, the whole card and birth-date check is
            // skipped and the view is opened directly.
            if (patient != null && kv != null)
            {
                // KVK
                KVK kvk = patient.GetKvk();

                ValidationResultSet results = null;
                KTValidationResult ktValidationResult = null;

                #region check insurance validity
                if (kvk != null)
                {
                    // Validates the card against today's date, using the HZV flag taken from the
                    // schein.
                    results = kvk.Validate(isHzv, DateTime.Today, true);

                    if (results != null && results.IsValid && kvk.IsKVK_of_GKV)
                    {
                        DateTime dateStart = new DateTime(2015, 1, 1);
                        if (DateTime.Now >= dateStart)
                        {
                            MessageDialog.ShowError(SR.Msg_NoValidInsurance_KVKAb_2015);
                            return;
                        }
                    }
                    else if (string.IsNullOrEmpty(kvk.MembershipID))
                    {
                        // This branch is reached only when the card is not both valid and a GKV
                        // card; an empty membership ID then stops the command.
                        MessageDialog.ShowError(SR.Msg_MembershipID_Missing);
                        return;
                    }
                    // The cost-bearer check runs only when the card has an IK. Without one,
                    // ktValidationResult stays null and that part of the gate below does not
                    // apply.
                    IKTService kt = ServiceManager.GetService<IKTService>();
                    if (!string.IsNullOrEmpty(kvk.IK))
                        ktValidationResult = kt.KTIkValidation(kvk.IK, kv.KV, DateTime.Now);
                }
                #endregion

                // Wenn die Prüfsumme/Validierung der Kostenstelle bzw. der KVK ungültig ist oder die Versicherung vom KostenträgerIK nicht für diese Kv abgedeckt ist, dann Fehler
                if (kvk == null || !kvk.IsApproved || (results != null && !results.IsValid)
                    || (ktValidationResult != null && ktValidationResult.KTAbrechnungsbereichValidationResult.KtAbrechnungsbereichValidList.Count == 0))
                {
                    if (patient.IsRefund)
                    {
                        MessageDialog.ShowError(AppRuntime.MainWindow, SR.Msg_RefundNotValid);
                    }
                    else
                    {
                        // For a non-refund patient the user decides. No cancels the view; Yes goes
                        // on to the birth-date check.
                        createDocumentationView = (MessageDialog.YesNo(AppRuntime.MainWindow, SR.Msg_NoValidInsurance) == DialogResult.Yes);
                    }
                }

                if (createDocumentationView)
                {
                    // The card's birth date is preferred. The patient record's BirthDate is used
                    // when there is no card or the card's value is empty.
                    string patientBirthYear = (kvk == null || string.IsNullOrEmpty(kvk.DateOfBirth)) ? patient.BirthDate : kvk.DateOfBirth;
                    // Only an empty value or one ending in "0000" is rejected here. Unlike the HKS
                    // path, the string is not parsed and no age is checked.
                    if (string.IsNullOrEmpty(patientBirthYear) || patientBirthYear.EndsWith("0000"))
                    {
                        MessageDialog.ShowError(AppRuntime.MainWindow, SR.Msg_InvalidYearOfBirth);
                        createDocumentationView = false;
                    }
                }
            }
            #endregion

            if (createDocumentationView == true)
            {
                //Opening New Model
                DmpDocumentationDocument.CreateDocumentationView(DmpDocumentationViewMode.Create, null);
                // After the view is created, the documentation command is disabled if the active
                // window now holds the documentation view key, and enabled otherwise.
                bool test = AppRuntime.LayoutManager.ActiveChildWindow.Views.ContainsKey(DmpClientService.GetViewKey());
                _UIservice["dmp.documentation"].Enabled = (test) ? false : true;
            }
        }

        /// <summary>
        /// Follows the same gates as ShowDmpDocumentation with HKS messages. It adds an age check
        /// after the birth-date check and opens the view in HKS form.
        /// </summary>
        private void ShowHksDocumentation(object sender, CommandEventArgs args)
        {
            // Set from HasCALLEZOContext when the current schein is an IvSchein. In the age check
            // below it lowers the minimum age from 35 to 20.
            bool is60PlusAge = false;
            IChildWindow win = AppRuntime.LayoutManager.ActiveChildWindow;
            // Wenn kein aktives PatientFenster vorhanden ist, dann sofort aussteigen
            if (win == null || (win != null && !"context.patient".Equals(win.ContextGroup)))
            {
                return;
            }
            IScheinManagementService scheinManagementService = ServiceManager.GetService<IScheinManagementService>();
            #region Policheck
            bool isHzv = false;
            if (scheinManagementService != null)
            {
                if (scheinManagementService.CurrentSchein == null)
                {
                    MessageDialog.ShowInformation(SR.HKS_NoScheinSelected);
                    return;
                }
                else if ((scheinManagementService.CurrentSchein != null) && (scheinManagementService.CurrentSchein.ScheinType == ScheinType.Privat))
                {
                    MessageDialog.ShowInformation(SR.HKS_PrivateScheinSelected);
                    return;
                }
                else if ((scheinManagementService.CurrentSchein != null) && (scheinManagementService.CurrentSchein.ScheinType == ScheinType.BG))
                {
                    MessageDialog.ShowInformation(SR.HKS_BGScheinSelected);
                    return;
                }
                else if (scheinManagementService.CurrentSchein != null)
                {
                    // Any other schein type leaves is60PlusAge false, so the minimum age of 35
                    // applies.
                    IvSchein currentSchein = scheinManagementService.CurrentSchein as IvSchein;
                    if (currentSchein != null)
                        is60PlusAge = currentSchein.HasCALLEZOContext;
                    isHzv = scheinManagementService.CurrentSchein.HasHZVContext;
                }

            }
            #endregion

            // Commits pending patient-window edits before the patient and the card are read.
            CheckForPatientModifications(SR.HksDocumentationView_Caption);
            Patient patient = this.GetCurrentPatient();
            CostCenterBase kv = _UMService.GetSelectedCostCenter();

            bool createDocumentationView = true;

            #region KVK-Prüfung

            // As in the DMP path, without a patient or a cost center no card or age check runs and
            // the view opens directly.
            if (patient != null && kv != null)
            {
                // KVK
                KVK kvk = patient.GetKvk();

                ValidationResultSet results = null;
                KTValidationResult ktValidationResult = null;

                #region check insurance validity
                if (kvk != null)
                {
                    // Validates the card against today's date with the HZV flag from the schein.
                    results = kvk.Validate(isHzv, DateTime.Today, true);

                    if (results != null && results.IsValid && kvk.IsKVK_of_GKV)
                    {
                        DateTime dateStart = new DateTime(2015, 1, 1);
                        if (DateTime.Now >= dateStart)
                        {
                            MessageDialog.ShowError(SR.Msg_NoValidInsurance_KVKAb_2015);
                            return;
                        }
                    }
                    else if (string.IsNullOrEmpty(kvk.MembershipID))
                    {
                        // Reached only when the card is not both valid and a GKV card.
                        MessageDialog.ShowError(SR.Msg_MembershipID_Missing);
                        return;
                    }
                    IKTService kt = ServiceManager.GetService<IKTService>();
                    // Without an IK on the card the cost-bearer result stays null and does not
                    // block.
                    if (!string.IsNullOrEmpty(kvk.IK))
                        ktValidationResult = kt.KTIkValidation(kvk.IK, kv.KV, DateTime.Now);
                }
                #endregion

                // Wenn die Prüfsumme/Validierung der Kostenstelle bzw. der KVK ungültig ist oder die Versicherung vom KostenträgerIK nicht für diese Kv abgedeckt ist, dann Fehler
                if (kvk == null || !kvk.IsApproved || (results != null && !results.IsValid)
                    || (ktValidationResult != null && ktValidationResult.KTAbrechnungsbereichValidationResult.KtAbrechnungsbereichValidList.Count == 0))
                {
                    if (patient.IsRefund)
                    {
                        MessageDialog.ShowError(AppRuntime.MainWindow, SR.Msg_RefundNotValid);
                    }
                    else
                    {
                        // For a non-refund patient, No cancels the view and Yes continues to the
                        // age check.
                        createDocumentationView = (MessageDialog.YesNo(AppRuntime.MainWindow, SR.Msg_NoValidInsurance) == DialogResult.Yes);
                    }
                }

                if (createDocumentationView)
                {
                    // Prefers the card's birth date and falls back to the patient record's
                    // BirthDate when there is no card or its value is empty.
                    string patientBirthYear = (kvk == null || string.IsNullOrEmpty(kvk.DateOfBirth)) ? patient.BirthDate : kvk.DateOfBirth;
                    DateTime dateofBirth;
                    if (!string.IsNullOrEmpty(patientBirthYear) && !patientBirthYear.EndsWith("0000")
                        && DateTime.TryParseExact(patientBirthYear, "ddMMyyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out dateofBirth))
                    {
                        // The birth date is read strictly as day, month, four-digit year with
                        // invariant culture; any other shape is treated as an unknown birth date.
                        // A value ending in "0000" (unknown year) never gets here.
                        DateTime today = DateTime.Today;
                        // The year difference is reduced by one when this year's birthday is still
                        // ahead. For example, a year difference of 35 with the birthday month
                        // after the current month gives age 34.
                        int age = today.Year - dateofBirth.Year;
                        if (today.Month < dateofBirth.Month || (today.Month == dateofBirth.Month && today.Day < dateofBirth.Day))
                            age--;
                        // Age 35 or more always passes. Ages 20 to 34 pass only when is60PlusAge
                        // is set. Under 20, and under 35 without that flag, the view is refused
                        // with the matching message.
                        if (age < 35)
                        {
                            if (is60PlusAge)
                            {
                                if (age < 20)
                                {
                                    MessageDialog.ShowError(AppRuntime.MainWindow, SR.Msg_InvalidAgeHzV);
                                    createDocumentationView = false;
                                }
                            }
                            else
                            {
                                MessageDialog.ShowError(AppRuntime.MainWindow, SR.Msg_InvalidAgeGKV);
                                createDocumentationView = false;
                            }
                        }
                    }
                    else
                    {
                        // Reached for an empty value, one ending in "0000", or one that does not
                        // parse as ddMMyyyy.
                        MessageDialog.ShowError(AppRuntime.MainWindow, SR.Msg_InvalidYearOfBirth);
                        createDocumentationView = false;
                    }
                }
            }
            #endregion

            if (createDocumentationView == true)
            {
                //Opening New Model
                DmpDocumentationDocument.CreateDocumentationView(DmpDocumentationViewMode.Create, null, true);
                bool test = AppRuntime.LayoutManager.ActiveChildWindow.Views.ContainsKey(DmpClientService.GetViewKey());
                // Checks the same view key as the DMP path and toggles the dmp.documentation
                // command, not hks.documentation.
                _UIservice["dmp.documentation"].Enabled = (test) ? false : true;
            }
        }

        /// <summary>
        /// Brings the DA management document to front if one is registered under its key, otherwise
        /// creates it. There is no licence, cost-center or patient check.
        /// </summary>
        private void ShowDmpDAManagement(object sender, CommandEventArgs args)
        {
            Datenannahmestelle.DAManagement.DAManagementDocument da = AppRuntime.LayoutManager.FindDocument(Datenannahmestelle.DAManagement.DAManagementDocument.DocumentKey) as Datenannahmestelle.DAManagement.DAManagementDocument;
            if (da != null)
            {
                da.ChildWindow.BringToFront();
            }
            else
            {
                da = new Datenannahmestelle.DAManagement.DAManagementDocument();
                AppRuntime.LayoutManager.CreateChildWindow(da, Datenannahmestelle.DAManagement.DAManagementDocument.DocumentKey);
            }
        }

        /// <summary>
        /// Neue Version nutzt die neue Policheckmethode "CheckForPatientModifications" und begingt damit die aktuellen Patientenänderungen zu erfassen
        /// und diese implizit in das Patientenscheinobjekt zu übernehmen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void ShowDmpPatientDocumentations(object sender, CommandEventArgs args)
        {
            // Runs before the active window is inspected. CheckForPatientModifications itself does
            // nothing outside a patient window.
            this.CheckForPatientModifications(DmpDocPatientView.DefaultSubViewCaption);
            IChildWindow win = AppRuntime.LayoutManager.ActiveChildWindow;
            if (win != null && "context.patient".Equals(win.ContextGroup))
            {
                // The documentation-list sub-view is added once per patient window and reused by
                // later calls.
                if (!win.Views.ContainsKey(DmpDocPatientView.DefaultSubViewKey))
                {
                    win.AddSubView(DmpDocPatientView.DefaultSubViewKey, new DmpDocPatientView(), DmpDocPatientView.DefaultSubViewCaption);
                }
                win.ActivateSubView(DmpDocPatientView.DefaultSubViewKey);
            }
        }

        /// <summary>
        /// Makes the patient window commit pending edits by switching to a temporary empty
        /// sub-view, captioned with the target view's caption. It then removes that sub-view and
        /// brings the window to front. The target view itself is not activated here; callers do
        /// that afterwards.
        /// </summary>
        private void CheckForPatientModifications(string targetSubViewCaption)
        {
            //Aktiviere den DummySubView, damit die letzten Änderungen im Patientenfenster abgespeichert werden und am Patientenschein auch ihren Niederschlag finden
            IChildWindow win = AppRuntime.LayoutManager.ActiveChildWindow;
            if (win != null && "context.patient".Equals(win.ContextGroup))
            {
                SubView dummyView = new SubView();
                string dummyViewKey = "DUMMY_SUBVIEWKEY";
                win.AddSubView(dummyViewKey, dummyView, targetSubViewCaption);
                win.ActivateSubView(dummyViewKey);
                // The dummy sub-view is removed right after activation, so it never stays among
                // the window's views.
                win.RemoveSubView(dummyViewKey);
                win.BringToFront();
            }
        }
        #endregion


        #endregion
    }
}
