/*
 * Sets up the patient module inside the host client: InitializeModule widens the thread culture's
 * two-digit-year window, builds ribbon tabs, groups, buttons and popup menus through the UI
 * service, binds their commands to handlers in this class, registers the module's client services
 * and option pages, and subscribes to layout, service-initialization, user and options-dialog
 * events. The order inside InitializeModule matters, because later steps look up ribbon items,
 * services and commands that earlier steps created or registered. After startup, event handlers
 * keep the ribbon in step with open child windows, the selected cost center, the current user and
 * changed options. Patient searches started from the search box, the search split menu, a shortcut
 * or a waiting-room item all end in ExecuteSearch, which reuses or creates a search document. Card
 * admissions are checked by admission_InsuranceCardReadEvent before they go on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;

using Dorrezo.Common;
using Dorrezo.Common.DataContainer;
using Dorrezo.Common.EventHelper;
using Dorrezo.Common.Util;
using SOLVORO.Evlerio.Services.Communication.Contract;

using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Common;
using Dorrezo.Evlerio.Client.Configuration;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.HealthCardReader;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Services.Aids;
using Dorrezo.Evlerio.Client.Services.LeistungService;
using Dorrezo.Evlerio.Client.UI;

using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Beo.TelematikInfrastruktur;
using Dorrezo.Evlerio.Beo.Text;

using Dorrezo.Evlerio.Module.Patient.AdditionalPatientInformations.Search;
using Dorrezo.Evlerio.Module.Patient.Analyses;
using Dorrezo.Evlerio.Module.Patient.DataExchange;
using Dorrezo.Evlerio.Module.Patient.Diagnoses.Dialogs;
using Dorrezo.Evlerio.Module.Patient.Diagnoses.Search;
using Dorrezo.Evlerio.Module.Patient.Formulars.Search;
using Dorrezo.Evlerio.Module.Patient.MedicalMessaging;
using Dorrezo.Evlerio.Module.Patient.PatientManagement;
using Dorrezo.Evlerio.Module.Patient.PatientManagement.DigMus;
using Dorrezo.Evlerio.Module.Patient.PatientManagement.Library;
using SR = Dorrezo.Evlerio.Module.Patient.PatientManagement.Library.Resources.SR;
using Dorrezo.Evlerio.Module.Patient.PatientManagement.Telematik;
using Dorrezo.Evlerio.Module.Patient.Phr;
using Dorrezo.Evlerio.Module.Patient.Phr.Dialogs;
using Dorrezo.Evlerio.Module.Patient.PD;
using Dorrezo.Evlerio.Module.Patient.Vaccination;
using Dorrezo.Evlerio.Module.Patient.EasyForms;
using Dorrezo.Evlerio.Module.Patient.ExecutionConditions;

using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;
using Dorrezo.Evlerio.Services.PropertyService.Common;

using Dorrezo.Evlerio.Win;
using Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract;

namespace Dorrezo.Evlerio.Module.Patient
{
    using TIConnectorClientService = Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Helpers.TIConnectorClientService;
    /// <summary>
    /// Initialisierung des PatientModules über die Assembly-Produktivitätsplugin-Architektur
    /// </summary>
    public class ModuleInitialization : IModule
    {
        #region Fields

        /// <summary>
        /// Context command for the diagnosis catalogue search in the search split menu.
        /// BuildSearchUltraContextMenu assigns and disables it, and the child-window created and
        /// closing handlers switch it on and off, so it is enabled from the creation of a child
        /// window until the last one is closing. It stays null when BuildSearchUltraContextMenu
        /// returned early for a missing or undefined user.
        /// </summary>
        private ApplicationCommand _DiagnosisContextSearchCommand;
        /// <summary>
        /// Same role for the formular search command: BuildSearchUltraContextMenu assigns it, gives
        /// it a fresh condition and disables it, and the child-window handlers then toggle it after
        /// checking it for null.
        /// </summary>
        private ApplicationCommand _FormularContextSearchCommand;
        /// <summary>
        /// Resolved once in the constructor and used by every ribbon method here. The indexer
        /// yields a command by key, while GetTab, GetGroup, GetButton and GetMenu return the item
        /// under the given key and parent key. The code relies on repeated calls with the same keys
        /// reaching the item another method configured, for example the AKR group set up in InitAkr
        /// and shown or hidden in CostCenterSelectionChanged.
        /// </summary>
        private IUIService _UIService;
        private IExecutionCondition _PatientContextCondition;
        /// <summary>
        /// Party ID of the user who ran the most recent ExecuteSearch. It is static and internal,
        /// so other code in the module can read it without an instance. It keeps 0 until a search
        /// reaches the end of ExecuteSearch, because the error paths there return before the
        /// assignment.
        /// </summary>
        internal static long CurrentUserId = 0;

        /// <summary>
        /// One condition instance shared by the six search commands InitializeModule binds:
        /// medication, aid, diagnosis, text, formular and OPS. BuildSearchUltraContextMenu gives
        /// its own commands fresh instances of the same type instead.
        /// </summary>
        private IExecutionCondition _AnyChildWindowContextCondition;

        #endregion

        #region Construction

        /// <summary>
        /// Standardkonstruktor.
        /// </summary>
        public ModuleInitialization()
        {
            // The UI service must already be registered when the host constructs this module,
            // since every Init method below dereferences _UIService without a null check.
            _UIService = ServiceManager.GetService<IUIService>();
        }

        #endregion

        #region IModule Member

        /// <summary>
        /// Initialisieren des PatientModules.
        /// </summary>
        public void InitializeModule()
        {
            // Both conditions are created before anything else because the command setup further
            // down assigns _AnyChildWindowContextCondition to six commands.
            _PatientContextCondition = new PatientContextCondition();
            _AnyChildWindowContextCondition = new AnyChildWindowContextCondition();

            // Zweistellige Jahreszahlen bis 2050 auflösen
            CultureInfo culInfo = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
            // Cloning gives a writable copy: the culture returned by CurrentCulture can be
            // read-only, and changing the calendar of a read-only culture throws
            // InvalidOperationException. With TwoDigitYearMax set, a two-digit year parsed with
            // this culture is placed so that the full year falls within the hundred years ending
            // at that maximum.
            culInfo.Calendar.TwoDigitYearMax = 2050;
            // The clone is a separate object and only takes effect once it is assigned back to the
            // current thread.
            Thread.CurrentThread.CurrentCulture = culInfo;

            // The Anmeldung tab goes first. It creates the central print button that
            // RegisterCentralPrint binds later, and it fills the card-reader menu through
            // BuildCardReaderButtons.
            InitAnmeldungRibbonTab();

            // Reads the system-wide settings container for the communication tab switch. The tab
            // is only built when the container exists and CommunicationTabVisible is true, so a
            // missing container or key leaves the tab out.
            IPropertyContainer propertyContainer = AppRuntime.PropertyService.GetPropertyContainer(0, UncPathHelper.BuildDbsUncPath("System/Settings/"), false);
            if (propertyContainer != null)
                if (propertyContainer.GetBoolean("CommunicationTabVisible", false)) InitKommunikationRibbonTab();
            propertyContainer = null;

            InitPatientRibbonTab();
            InitKarteikarteRibbonTab();

            // The module's client services are registered before InitPatientManagement runs. This
            // lets BuildSearchUltraContextMenu find the IPatientManagementService registered here
            // when it builds the waiting-room entries. Handlers such as Open_eABWizard and
            // OpenXRayBookEntry later resolve IPatientRecordService from the same registry.
            ServiceManager.AddService<IPatientManagementService>(new PatientManagementService());
            ServiceManager.AddService<IPatientRecordService>(new PatientRecordService());
            ServiceManager.AddService<IDiagnosisService>(new Diagnoses.DiagnosisService());
            ServiceManager.AddService<IWaitingRoomService>(new WaitingRoomService());
            ServiceManager.AddService<IAllergyService>(new Allergy.AllergyService());
            ServiceManager.AddService<IVaccinationService>(new Vaccination.VaccinationService());
            ServiceManager.AddService<IDiMusOperationService>(new DiMusOperationService());

            // Medikationssuche in Mainmenu
            ApplicationCommand command = _UIService["Patient.Search.Medication"];
            // The medication search command runs OpenMedicationSearch, which returns at once
            // unless there is an active child window with an active subview. The default-group
            // button links to this command, and its tooltip only appends the shortcut text to the
            // caption.
            command.CommandHandler = OpenMedicationSearch;
            command.Enabled = true;
            command.Condition = _AnyChildWindowContextCondition;
            UIButton button = _UIService.GetButton("ribbon.medication.search", "ribbon.defaultgroup", false);
            button.LinkedCommand = command;
            button.Text = StringResources.SR.MedicationSearch_Name;
            button.DefaultTooltip = StringResources.SR.MedicationSearch_Name + " (Strg+M)";

            // Hilfsmittelsuche in Mainmenu
            command = _UIService["cmd.c.aid"];
            // Same pattern for the aid search: command cmd.c.aid runs OpenAidSearch, shares the
            // condition instance and is linked to its own default-group button.
            command.CommandHandler = OpenAidSearch;
            command.Enabled = true;
            command.Condition = _AnyChildWindowContextCondition;
            button = _UIService.GetButton("ribbon.aid.search", "ribbon.defaultgroup", false);
            button.LinkedCommand = command;
            button.Text = StringResources.SR.AidSearch_Name;
            button.DefaultTooltip = StringResources.SR.AidSearch_Name + " (Strg+I)";

            // Diagnosekatalogsuche in Mainmenu
            command = _UIService.BindCommand("General.Diagnosis.Search", OpenDiagnosesSearch);
            // The catalogue, text, formular and OPS searches only get a bound, enabled command
            // with the shared condition here, and no button. BindCommand returns the command, so
            // its properties can be set right away.
            command.Enabled = true;
            command.Condition = _AnyChildWindowContextCondition;
            // Textsuche in Mainmenu
            command = _UIService.BindCommand("General.Text.Search", OpenTextSearch);
            command.Enabled = true;
            command.Condition = _AnyChildWindowContextCondition;
            // Formularsuche in Mainmenu
            command = _UIService.BindCommand("General.Formular.Search", OpenFormularsSearch);
            // BuildSearchUltraContextMenu later takes this same General.Formular.Search command,
            // gives it a new condition and disables it. The state set here therefore only lasts
            // when that method returns early for a missing or undefined user; otherwise the
            // child-window handlers decide whether the command is enabled.
            command.Enabled = true;
            command.Condition = _AnyChildWindowContextCondition;
            // OPS-Katalogsuche in Mainmenu
            command = _UIService.BindCommand("General.Ops.Search", OpenOpsSearch);
            command.Enabled = true;
            command.Condition = _AnyChildWindowContextCondition;

            // Recall Button
            UIButton recall_Button = _UIService.GetButton("ribbon.recall.reminder", "ribbon.centralprint.edit", true);
            recall_Button.Text = StringResources.SR.RecallView_CommandButton_Reminder;
            recall_Button.DefaultTooltip = StringResources.SR.RecallView_CommandButton_Reminder_Tooltip;
            // The chained assignment gives the large and the small image the same picture.
            recall_Button.LargeImage = recall_Button.SmallImage = StringResources.SR.Document_small;
            recall_Button.Visible = false; // Ribbonbutton standardmäßig unsichtbar machen
            // Recall Button2
            recall_Button = _UIService.GetButton("ribbon.recall.finished", "ribbon.centralprint.edit", true);
            recall_Button.Text = StringResources.SR.RecallView_CommandButton_Finished;
            recall_Button.DefaultTooltip = StringResources.SR.RecallView_CommandButton_Finished_Tooltip;
            recall_Button.LargeImage = recall_Button.SmallImage = StringResources.SR.open_red_16;
            recall_Button.Visible = false; // Ribbonbutton standardmäßig unsichtbar machen

            // OBVINOR
            UIButton button_OBVINOR_senden = _UIService.GetButton("ribbon.obvinor.sendprint", "ribbon.centralprint.edit", true);
            button_OBVINOR_senden.Text = StringResources.SR.PatientView_OBVINOR_SendPrint;
            button_OBVINOR_senden.DefaultTooltip = StringResources.SR.PatientView_OBVINOR_SendPrint;
            button_OBVINOR_senden.LargeImage = button_OBVINOR_senden.SmallImage = StringResources.SR.ExportADT_small;
            button_OBVINOR_senden.Visible = false; // Ribbonbutton standardmäßig unsichtbar machen
            // EPA
            UIButton button_EPA_hochladen = _UIService.GetButton("ribbon.epa.upload", "ribbon.centralprint.edit", true);
            // Unlike the other buttons, the four EPA buttons take their captions and tooltips from
            // literals instead of the resource class, so they do not follow the resource strings.
            button_EPA_hochladen.Text = "Hochladen";
            button_EPA_hochladen.DefaultTooltip = "Hochladen eines Dokumentes";
            button_EPA_hochladen.LargeImage = button_EPA_hochladen.SmallImage = StringResources.SR.Export_small;
            button_EPA_hochladen.Visible = false; // Ribbonbutton standardmäßig unsichtbar machen
            UIButton button_EPA_anzeigen = _UIService.GetButton("ribbon.epa.show", "ribbon.centralprint.edit", true);
            button_EPA_anzeigen.Text = "Anzeigen";
            button_EPA_anzeigen.DefaultTooltip = "Anzeigen eines Dokumentes";
            button_EPA_anzeigen.LargeImage = button_EPA_anzeigen.SmallImage = StringResources.SR.Pdf_32;
            button_EPA_anzeigen.Visible = false; // Ribbonbutton standardmäßig unsichtbar machen
            UIButton button_EPA_herunterladen = _UIService.GetButton("ribbon.epa.download", "ribbon.centralprint.edit", true);
            button_EPA_herunterladen.Text = "Runterladen";
            button_EPA_herunterladen.DefaultTooltip = "Runterladen eines Dokumentes";
            button_EPA_herunterladen.LargeImage = button_EPA_herunterladen.SmallImage = StringResources.SR.ImportFile_small;
            button_EPA_herunterladen.Visible = false; // Ribbonbutton standardmäßig unsichtbar machen
            UIButton button_EPA_loeschen = _UIService.GetButton("ribbon.epa.delete", "ribbon.centralprint.edit", true);
            button_EPA_loeschen.Text = "Löschen";
            button_EPA_loeschen.DefaultTooltip = "Löschen eines Dokumentes";
            button_EPA_loeschen.LargeImage = button_EPA_loeschen.SmallImage = StringResources.SR.Erase;
            button_EPA_loeschen.Visible = false; // Ribbonbutton standardmäßig unsichtbar machen

            // RegisterCentralPrint must follow InitAnmeldungRibbonTab, which created the button it
            // binds. InitWaitingRooms wraps any failure in an ApplicationException that is not
            // caught here. A failure there ends InitializeModule before the event subscriptions
            // below and before the first connector refresh.
            RegisterCentralPrint();
            InitOptionPages();
            InitPatientManagement();
            InitWaitingRooms();

            // Der AppRuntime muss mitgeteilt werden, wenn ein Child-Window geschlossen wird
            AppRuntime.LayoutManager.ChildWindowCreated += LayoutManager_ChildWindowCreated;
            AppRuntime.LayoutManager.ChildWindowClosing += LayoutManager_ChildWindowClosing;
            AppRuntime.LayoutManager.ChildWindowClosed += LayoutManager_ChildWindowClosed;

            // Work that needs IUserManagementService waits for this event instead of running here:
            // the cost-center subscription, the user-change subscription and the AKR setup.
            ServiceManager.InitializationCompleted += ServiceManager_InitializationCompleted;

            // After the options dialog closes, the card-reader menu and the connector status are
            // rebuilt. The option pages registered in InitOptionPages include the card terminal
            // and connector settings these depend on.
            AppRuntime.OptionsDialogClosed += AppRuntime_OptionsDialogClosed;

            // The first connector status is requested asynchronously, so initialization does not
            // wait for the connector to answer.
            RefreshConnectorStatus();
        }

        #endregion

        /// <summary>
        /// Aktualisiert den Status des TI-Konnektors
        /// </summary>
        private static void RefreshConnectorStatus()
        {
            // Queries the connector on a long-running background task and hands the result to
            // AppRuntime.RefreshConnectorStatus in a continuation. That continuation is scheduled
            // on the synchronization context that is current when this method runs. The method
            // must therefore be called on a thread that has one, such as the UI thread running
            // InitializeModule or the options-dialog handler; otherwise
            // FromCurrentSynchronizationContext throws InvalidOperationException.
            var ts = new System.Threading.CancellationTokenSource();
            var ct = ts.Token;
            Task<ConnectorOperationState> task =
                Task.Factory.StartNew<ConnectorOperationState>(
                    (object func) =>
                    {
                        // connState stays null when no configuration profile exists, and that null
                        // is passed on to the host as the status.
                        ConnectorOperationState connState = null;
                        // The profiles come from the legacy IPatientManagementService contract,
                        // not from the client interface registered in InitializeModule. The using
                        // block disposes the service reference after the connector query.
                        using (var service =
                            Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService>())
                        {
                            var profiles = service.GetAllConnectorConfigurationProfiles();
                            if (profiles != null && profiles.Length > 0)
                            {
                                // Only the first profile is queried. With three profiles,
                                // profiles[1] and profiles[2] play no part in the status.
                                var connService = new TIConnectorClientService(profiles[0]);
                                connState = connService.GetConnectorOperationState(true);
                            }
                        }
                        return connState;
                    }, ct, TaskCreationOptions.LongRunning);

            task.ContinueWith(
                (Task<ConnectorOperationState> antecedent) =>
                {
                    // If the background query threw, Result throws an AggregateException inside
                    // this continuation. That exception stays in the continuation task, which
                    // nothing here waits on, so the host status is not updated.
                    ConnectorOperationState res = antecedent.Result;
                    AppRuntime.RefreshConnectorStatus(res);
                }, ct, TaskContinuationOptions.None, TaskScheduler.FromCurrentSynchronizationContext());
        }

        void AppRuntime_OptionsDialogClosed(object sender, EventArgs e)
        {
            // BuildCardReaderButtons clears the menu before refilling it, so running it after
            // every close of the dialog never duplicates reader items.
            BuildCardReaderButtons();
            RefreshConnectorStatus();
            AppRuntime.RearrangeTaskpaneViewIfNecessary();
        }

        void ServiceManager_InitializationCompleted(object sender, EventArgs e)
        {
            // userService is used without a null check, so IUserManagementService must be
            // registered by the time initialization completes.
            IUserManagementService userService = ServiceManager.GetService<IUserManagementService>();
            userService.CostCenterSelectionChanged += CostCenterSelectionChanged;

            // AppRuntime_UserChanging rebuilds the analyses and recall ribbon parts, so their
            // administrator-dependent visibility and enabled state are worked out again for each
            // user change.
            AppRuntime.UserChanging += AppRuntime_UserChanging;

            // InitAkr ends by calling CostCenterSelectionChanged directly, so AKR visibility
            // matches the current cost center before the first change event arrives.
            InitAkr();
        }

        /// <summary>
        /// Sichtbarkeit der AKR-Elemente an den gewählten Mandanten anpassen
        /// </summary>
        void CostCenterSelectionChanged(object sender, EventArgs e)
        {
            // The AKR group and command are shown only when a cost center is selected and its
            // AKR_Aktiv flag is set. A null cost center hides them.
            IUserManagementService userService = ServiceManager.GetService<IUserManagementService>();
            CostCenterBase costCenter = userService.GetSelectedCostCenter();
            bool visible = false;

            if (costCenter != null)
            {
                visible = costCenter.AKR_Aktiv;
            }

            // Removing before adding keeps a single subscription of
            // userService_CostCenterSelectionChanged however often this handler runs.
            userService.CostCenterSelectionChanged -= userService_CostCenterSelectionChanged;
            userService.CostCenterSelectionChanged += userService_CostCenterSelectionChanged;

            _UIService.GetGroup("ribbon.group.akr", "ribbon.website").Visible = visible;

            // The command's Enabled and Visible both follow the same flag as the group.
            _UIService["cmd.akr"].Enabled = visible;
            _UIService["cmd.akr"].Visible = visible;
        }

        void userService_CostCenterSelectionChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Returns while more than one child window is counted: with a count of 2 nothing changes,
        /// with 1 or 0 the search controls are reset. Administrators are skipped as well. If the
        /// split search menu currently links one of the context searches, whose handlers need an
        /// active child window, the split button goes back to the patient-list search item. The
        /// menu's linked command is enabled afterwards.
        /// </summary>
        void LayoutManager_ChildWindowClosed(object sender, ChildWindowNotifyEventArgs e)
        {
            // Es gibt noch andere Child-Fenster
            if (AppRuntime.LayoutManager.ChildWindows.Count > 1) return;

            // Im Adminstrator-Bereich ist entweder der Standby-Modus oder der Systemmanager offen
            if (World.Instance.CurrentUser.Type == UserTypes.Administrator) return;

            // Button Seitenleiste ändern
            UIPopupMenu menu = _UIService.GetMenu("ribbon.search_menu.list");
            if (menu.LinkedCommand.Key.Equals("ribbon.medication.search") ||
                menu.LinkedCommand.Key.Equals("General.Diagnosis.Search") ||
                menu.LinkedCommand.Key.Equals("General.Formular.Search") ||
                menu.LinkedCommand.Key.Equals("General.Text.Search") ||
                menu.LinkedCommand.Key.Equals("General.Leistungsvergabe.MainContextMenu.Search"))
            {
                UIPopupMenu.SetSplitButtonCommand("ribbon.search_menu.list", _UIService.GetButton("search_in_patient_lists"));
            }

            // Suchfeld aktivieren
            menu.LinkedCommand.Enabled = true;
        }

        /// <summary>
        /// Only when the last child window is closing (a count of 1 or less) are the diagnosis and
        /// formular context commands and the command under ribbon.medication.search disabled; with
        /// more windows open they stay as they are. Any exception is only written to Trace, so this
        /// handler never stops the window from closing.
        /// </summary>
        void LayoutManager_ChildWindowClosing(object sender, ChildWindowClosingEventArgs e)
        {
            try
            {
                // Es gibt noch andere Child-Fenster
                if (AppRuntime.LayoutManager.ChildWindows.Count > 1) return;

                // Suchmenuparameter setzen
                _DiagnosisContextSearchCommand.Enabled = false;

                if (_FormularContextSearchCommand != null) _FormularContextSearchCommand.Enabled = false;
                ApplicationCommand command;
                if (_UIService != null && (command = _UIService["ribbon.medication.search"]) != null)
                {
                    command.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Enables the same three commands on every child window creation, without counting
        /// windows. Exceptions are only traced, as in the closing handler.
        /// </summary>
        void LayoutManager_ChildWindowCreated(object sender, ChildWindowNotifyEventArgs e)
        {
            try
            {
                // Suchmenuparameter setzen
                _DiagnosisContextSearchCommand.Enabled = true;
                if (_FormularContextSearchCommand != null) _FormularContextSearchCommand.Enabled = true;
                ApplicationCommand command;
                if (_UIService != null && (command = _UIService["ribbon.medication.search"]) != null)
                {
                    command.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Baut die Buttons zur Neuanlage mit bestimmten Kartenlesern im Ribbonmenü neu
        /// </summary>
        private void BuildCardReaderButtons()
        {
            // Buttons
            UIPopupMenu kvkPatient = _UIService.GetMenu("ribbon.patient.new.2", "ribbon.patients");
            if (kvkPatient != null)
            {
                kvkPatient.ClearList();

                // nun alle Profile bauen
                int count = 0;
                // zuerst alle TI-Profile
                List<ConnectorConfigProfile> conProfiles = PatientManagementOptions.ConnectorReaderProfiles;
                if (conProfiles != null && conProfiles.Count > 0)
                {
                    // will man bereits ein default Element sehen, dass wir nicht nochmal aufnehmen?
                    object defaultProfile = PatientManagementOptions.GetDefaultHealthCardReaderProfile(false);
                    // -2 stands for no default connector profile, which is the case when the
                    // default object is null or of another type. Then no TI profile is skipped, as
                    // long as none has ID -2.
                    long defaultId = -2;
                    if (defaultProfile is ConnectorConfigProfile)
                        defaultId = ((ConnectorConfigProfile)(defaultProfile)).ProfileID;
                    foreach (ConnectorConfigProfile p in conProfiles)
                    {
                        // The default profile is left out of the list. Example: profiles with IDs
                        // 5 and 7 and default 7 give one item, for profile 5, and count 1.
                        if (p.ProfileID != defaultId)
                        {
                            UIButton button = kvkPatient.AddItem(p.ProfileName, p.ProfileName, _UIService["ribbon.general.file.newpatient.list.a2"]);
                            button.Value = p;
                            count++;
                        }
                    }
                }

                // und die HealthCardReader
                List<CardTerminalConfig> hcrProfiles =
                    PatientManagementOptions.HealthReaderProfiles;
                // Card terminal configurations are all added; no default filter applies to them.
                if (hcrProfiles.Count > 0)
                {
                    foreach (CardTerminalConfig p in hcrProfiles)
                    {
                        UIButton button = kvkPatient.AddItem(
                            p.Name, p.Name, _UIService["ribbon.general.file.newpatient.list.a2"]);
                        button.Value = p;
                        count++;
                    }
                }

                // Example: the only TI profile is the default and no card terminal exists, so
                // count stays 0 and the placeholder is added.
                if (count == 0)
                {
                    // Kein Profil hinterlegt -> Dummybutton einfügen
                    kvkPatient.AddItem("dummyXXX", "(Keine weiteren Leser konfiguriert)");
                }
            }
        }

        /// <summary>
        /// Initialisiert den ersten RibbonTab: Anmeldung
        /// </summary>
        private void InitAnmeldungRibbonTab()
        {
            // --- RibbonTab: Anmeldung --------------------------------------------------------------------------------
            UIGroup patients = _UIService.GetGroup("ribbon.patients", "ribbon.main");
            // The new-patient-with-card split menu. The F2 in its tooltip is caption text only,
            // and BuildCardReaderButtons below fills its list.
            UIPopupMenu kvkPatient = _UIService.GetMenu("ribbon.patient.new.2", "ribbon.patients");
            kvkPatient.Text = StringResources.SR.RibbonPatients_New_WithCard;
            kvkPatient.DefaultTooltip = StringResources.SR.RibbonPatients_New_WithCard_ToolTip + " (F2)";
            kvkPatient.IsBigTool = true;
            kvkPatient.SmallImage = StringResources.SR.NewPatient1_small;
            kvkPatient.LargeImage = StringResources.SR.NewPatient1_big;
            kvkPatient.SegmentedMode = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Segmented;
            kvkPatient.SetLastActionAsDefault = false;

            // Event für defaultbutton erstellen
            _UIService["ribbon.general.file.newpatient.list.a2"].CommandHandler = OnAdmissionKVK;
            _UIService["ribbon.general.file.newpatient.list.a2"].Enabled = true;
            kvkPatient.LinkedCommand = _UIService["ribbon.general.file.newpatient.list.a2"];

            // nun alle Profile bauen
            BuildCardReaderButtons();

            UIPopupMenu manualPatient = _UIService.GetMenu("ribbon.patient.new.1", "ribbon.patients");
            manualPatient.Text = StringResources.SR.RibbonPatients_New_WithoutCard;
            manualPatient.DefaultTooltip = StringResources.SR.RibbonPatients_New_WithoutCard_ToolTip + " (Umschalt+F2)";
            manualPatient.IsBigTool = true;
            manualPatient.SmallImage = StringResources.SR.NewPatient2_small;
            manualPatient.LargeImage = StringResources.SR.NewPatient2_big;
            manualPatient.SegmentedMode = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Segmented;
            manualPatient.SetLastActionAsDefault = false;

            // This overload binds OnAdmissionManual to the manual-admission menu by the menu key
            // and a command key.
            _UIService.BindCommand("ribbon.patient.new.1", "ribbon.general.file.newpatient.list.a1", OnAdmissionManual);

            // BMP-Scan
            UIButton bmpPatient = manualPatient.AddItem("ribbon.patient.new.bmp", "BMP einscannen");
            bmpPatient.SmallImage = StringResources.SR.Barcode_reader16;
            bmpPatient.LargeImage = StringResources.SR.Barcode_reader24;
            // The BMP scan item gets its own command running OnAdmissionBmp; the variable cmdBMP
            // is reused below for the cost-center item.
            ApplicationCommand cmdBMP = _UIService.BindCommand("ribbon.patient.new.bmp", "ribbon.general.file.newpatient.list.bmp", OnAdmissionBmp);
            cmdBMP.Enabled = true;

            // Mandantenübernahme
            if (World.Instance.Organisations != null && World.Instance.Organisations[0].CostCenters != null && World.Instance.Organisations[0].CostCenters.Length > 1)
            {
                IPropertyContainer resultContainer = AppRuntime.PropertyService.GetPropertyContainer(0,
                        UncPathHelper.BuildDbsUncPath(UncPathHelper.ExtractPath("/System/PatientFromOtherCostCenter/")), false);
                if (resultContainer.GetBoolean(UncPathHelper.ExtractKey("ShowPatientCCButton"), false))
                {
	                UIButton CCPatient = manualPatient.AddItem("ribbon.patient.new.costcenter", "Übernahme eines Patienten");
	                CCPatient.SmallImage = StringResources.SR.Barcode_reader16;
	                CCPatient.LargeImage = StringResources.SR.Barcode_reader24;
	                cmdBMP = _UIService.BindCommand("ribbon.patient.new.costcenter", "ribbon.general.file.newpatient.list.costcenter", OnAdmissionFromCostCenter);
	                cmdBMP.Enabled = true;
                }
            }

            // --- RibbonTab: Patientenlisten  -------------------------------------------------------------------------
            patients = _UIService.GetGroup("ribbon.patientlists", "ribbon.main");
            patients.Text = StringResources.SR.RibbonPatientLists;
            // Created here in the default group without a command. RegisterCentralPrint binds it
            // once the central print service is available, and leaves it unbound if that service
            // is missing.
            UIButton btn = _UIService.GetButton("ribbon.centralprint", "ribbon.defaultgroup", true);
            btn.Text = StringResources.SR.CmdCentralPrint;
            btn.DefaultTooltip = "Druckauftragsverwaltung (F6)";
            btn.SmallImage = StringResources.SR.ZentralDruckVerwaltung_16;

            // Wartezimmer
            btn = _UIService.GetButton("ribbon.waitingroom.search.button", "ribbon.patientlists", true);
            btn.Text = StringResources.SR.RibbonWaitingRoomButton;
            btn.DefaultTooltip = StringResources.SR.RibbonWaitingRoomButton + " (Umschalt+F3)";
            btn.SmallImage = StringResources.SR.Wartezimmer_small;
            btn.LargeImage = StringResources.SR.Wartezimmer_big;
            // The same command key is used by the search_in_all_wr item in
            // BuildSearchUltraContextMenu, so both run OnWaitingRoomButton and start a
            // WaitingRoomAll search.
            _UIService.BindCommand("ribbon.waitingroom.search.button", "WaitingRoom.Search.Button", OnWaitingRoomButton);

            // Terminverwaltung
            btn = _UIService.GetButton("ribbon.patient.schedule", "ribbon.patientlists", true);

            // Analysen
            InitAnalysesRibbon();

            // Recall
            InitRecallRibbon();
            
            // ComfortSignature
            btn = _UIService.GetButton("ribbon.button.ComfortSignature", "ribbon.patientlists", true);
            btn.SmallImage = StringResources.SR.Signature_16;
            btn.LargeImage = StringResources.SR.Signature_32;
            btn.Text = StringResources.SR.RibbonComfortSignatur;
            btn.LinkedCommand = _UIService["TI.ComfortSignatureConfiguration.Show"];
            btn.LinkedCommand.CommandHandler = OnClickComfortSignatureConfigButton;
            btn.LinkedCommand.Visible = !(World.Instance.CurrentUser.Type == UserTypes.Administrator);
            btn.LinkedCommand.Enabled = true;
            btn.DefaultTooltip = StringResources.SR.RibbonComfortSignatureTooltip;

            // DiG/MuS
            btn = _UIService.GetButton("ribbon.button.DigMus", "ribbon.patientlists", true);
            btn.SmallImage = IR.Delivery_Note_16;
            btn.LargeImage = IR.Delivery_Note_32;
            btn.Text = StringResources.SR.RibbonDigFor;
            btn.LinkedCommand = _UIService["TI.DigMus.Show"];
            btn.LinkedCommand.CommandHandler = OnClickDigMusButton;
            btn.LinkedCommand.Visible = !(World.Instance.CurrentUser.Type == UserTypes.Administrator);
            btn.LinkedCommand.Enabled = true;
            btn.DefaultTooltip = StringResources.SR.RibbonDigForTooltip;
        }

        /// <summary>
        /// Zeigt den Konfigurationsdialog der Komfortsignatur
        /// </summary>
        private void OnClickComfortSignatureConfigButton(object sender, CommandEventArgs e)
        {
            // Modales fenster anzeigen!!!!!!!!!
            PatientManagement.Dialogs.ComfortSignatureDialog lannetor = new PatientManagement.Dialogs.ComfortSignatureDialog();
            // The dialog is modal to the main window, and its result is not read.
            lannetor.ShowDialog(AppRuntime.MainWindow);
        }

        /// <summary>
        /// Öffnet die DiG/MuS-Übersicht bzw. holt sie in den Vordergrund
        /// </summary>
        private void OnClickDigMusButton(object sender, CommandEventArgs e)
        {
            // Scans all child windows for a DigMusDocument; when several exist, the last one in
            // the list wins. An existing document is brought to the front. Otherwise a new one is
            // created for the currently selected cost center under DigMusDocument.DocumentKey, so
            // repeated clicks reuse one window.
            DigMusDocument digMusDocument = null;
            foreach (IChildWindow child in AppRuntime.LayoutManager.ChildWindows)
            {
                if (child.Document is DigMusDocument)
                {
                    digMusDocument = child.Document as DigMusDocument;
                }
            }

            if (digMusDocument != null)
            {
                digMusDocument.ChildWindow.BringToFront();
            }
            else
            {
                IUserManagementService costCenterService = ServiceManager.GetService<IUserManagementService>();
                digMusDocument = new DigMusDocument(costCenterService.GetSelectedCostCenter());
                AppRuntime.LayoutManager.CreateChildWindow((Document)digMusDocument, DigMusDocument.DocumentKey);
            }
        }

        /// <summary>
        /// Initialisiert den zweiten RibbonTab: Kommunikation
        /// </summary>
        private void InitKommunikationRibbonTab()
        {
            // --- RibbonTab: Kommunikation -----------------------------------------------------------------------
            UITab communication = _UIService.GetTab("ribbon.communication");
            // Only built when the communication setting read in InitializeModule is true.
            communication.Text = StringResources.SR.RibbonCommunication;

            // Gruppe: Import
            UIGroup communication_ImporttGroup = _UIService.GetGroup("ribbon.communication.import", "ribbon.communication");
            communication_ImporttGroup.Text = StringResources.SR.RibbonImport; // "Import"

            // Button: ADT-Import
            UIButton communication_ADTimportButton = _UIService.GetButton("ribbon.adt.import", "ribbon.communication.import", true);
            communication_ADTimportButton.Text = StringResources.SR.RibbonImportADT;
            communication_ADTimportButton.DefaultTooltip = StringResources.SR.RibbonImportADT_ToolTip;
            communication_ADTimportButton.SmallImage = StringResources.SR.ImportADT_small;
            // The ADT import button links cmd.adt.import and runs ImportAdt, which creates a new
            // ImportHelper per click.
            communication_ADTimportButton.LinkedCommand = _UIService["cmd.adt.import"];
            communication_ADTimportButton.LinkedCommand.CommandHandler = ImportAdt;
        }

        private void InitPatientRibbonTab()
        {
            // --- RibbonTab: Patient -----------------------------------------------------------------------
            UITab patient = _UIService.GetTab("ribbon.patient");
            patient.Text = StringResources.SR.Ribbon_TabPatientCaption;
            // The Patient and Karteikarte tabs both join the context.patient contextual group,
            // whose caption and initial hidden state InitKarteikarteRibbonTab sets.
            patient.ContextGroup = "context.patient";

            UIGroup patient_SubViewCallsGroup = _UIService.GetGroup("ribbon.patient.subviewcalls", "ribbon.patient");
            patient_SubViewCallsGroup.Text = StringResources.SR.Ribbon_GroupAufrufCaption;

            UIButton patient_CommandPatientdata = _UIService.GetButton("ribbon.patient.patientdata", "ribbon.patient.subviewcalls", true);
            patient_CommandPatientdata.Text = StringResources.SR.PatientModule_SubViewLabel;
            patient_CommandPatientdata.SmallImage = IR.Patientendaten_16x16;
            patient_CommandPatientdata.LinkedCommand = _UIService["patient.patientdata"];

            // The contracts button exists only with the ClientHeaCard license function.
            if (AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.ClientHeaCard))
            {
                UIButton patient_CommandContracts = _UIService.GetButton("ribbon.patient.hacontract", "ribbon.patient.subviewcalls", true);
                patient_CommandContracts.Text = StringResources.SR.PatientModule_Contracts;
                patient_CommandContracts.SmallImage = IR.vertragsordner_16;
                patient_CommandContracts.LinkedCommand = _UIService["patient.hacontract"];
            }

            UIButton patient_CommandAdditionalData = _UIService.GetButton("ribbon.patient.adddata", "ribbon.patient.subviewcalls", true);
            patient_CommandAdditionalData.Text = StringResources.SR.PatientModule_AdditionalInfoSubViewLabel;
            patient_CommandAdditionalData.SmallImage = IR.Zusatzdaten_16x16;
            patient_CommandAdditionalData.LinkedCommand = _UIService["patient.adddata"];

            UIButton patient_CommandPHR = _UIService.GetButton("ribbon.patient.phrdata", "ribbon.patient.subviewcalls", true);
            patient_CommandPHR.Text = StringResources.SR.PatientModule_SubViewPhr;
            patient_CommandPHR.SmallImage = IR.aufruf_karteikarte_16x16;
            patient_CommandPHR.LinkedCommand = _UIService["patient.phrdata"];

            UIButton patient_CommandPatientschein = _UIService.GetButton("ribbon.patient.patientschein", "ribbon.patient.subviewcalls", true);
            patient_CommandPatientschein.Text = StringResources.SR.ScheinManagement_Caption;
            patient_CommandPatientschein.DefaultTooltip = StringResources.SR.ScheinManagement_Caption + " (Strg+Umschalt+S)";
            patient_CommandPatientschein.SmallImage = IR.ScheinManagement;
            ApplicationCommand command = _UIService["patient.patientschein"];
            // The Schein commands each get a new PatientContextCondition instance of their own.
            command.Condition = new PatientContextCondition();
            patient_CommandPatientschein.LinkedCommand = command;

            ApplicationCommand opencommand = _UIService["patient.openschein"];
            opencommand.Condition = new PatientContextCondition();


            // DiagnosisAR View Caller
            UIButton patient_CommandShowDiagnosisAR = _UIService.GetButton("ribbon.patient.diagnosisAR", "ribbon.patient.subviewcalls", true);
            patient_CommandShowDiagnosisAR.Text = StringResources.SR.Ribbon_ShowDiagnosisAR;
            patient_CommandShowDiagnosisAR.SmallImage = IR.diag_edit;
            patient_CommandShowDiagnosisAR.DefaultTooltip = StringResources.SR.Ribbon_ShowDiagBHRKTip;
            patient_CommandShowDiagnosisAR.LinkedCommand = _UIService["Patient.ShowDiagnosisAR"];

            UIButton patient_CommandSearchFormulars = _UIService.GetButton("ribbon.patient.formularsearch", "ribbon.patient.subviewcalls", true);
            patient_CommandSearchFormulars.Text = StringResources.SR.RibbonCaptionFormluar;
            patient_CommandSearchFormulars.SmallImage = IR.formularsuche_16;
            patient_CommandSearchFormulars.LinkedCommand = _UIService["General.Formular.Search"];
            // The handler is OpenFormularsSearch, the same one InitializeModule and
            // BuildSearchUltraContextMenu assign to General.Formular.Search, so the order of these
            // assignments does not change the behaviour.
            patient_CommandSearchFormulars.LinkedCommand.CommandHandler = OpenFormularsSearch;

            // EasyForms
            if (AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.ClientPatient))
            {
                // The EasyForms menu needs the ClientPatient license function. Its main part and
                // its first item share easyFormsCommand, so both open the GeriBasisAssesment
                // subview through OpenEasyForms.
                ApplicationCommand easyFormsCommand = _UIService["Patient.EasyForms.Open"];
                UIPopupMenu easyFormsOpen = _UIService.GetMenu("ribbon.patient.group.easyforms", "ribbon.patient.subviewcalls");
                easyFormsOpen.Text = StringResources.SR.RibbonCaptionEasyForms;
                easyFormsOpen.SegmentedMode = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Segmented;
                easyFormsOpen.DefaultTooltip = StringResources.SR.RibbonCaptionEasyForms;
                easyFormsOpen.SetLastActionAsDefault = false;
                easyFormsOpen.SmallImage = StringResources.SR.Document_small;
                easyFormsOpen.ClearList();
                easyFormsOpen.LinkedCommand = easyFormsCommand;

                UIButton gba = easyFormsOpen.AddItem("ribbon.patient.easyForms", StringResources.SR.RibbonCaptionGeriBasisAsses);
                gba.SmallImage = StringResources.SR.Document_small;
                gba.LinkedCommand = easyFormsCommand;
                gba.LinkedCommand.CommandHandler = OpenEasyForms;

                // Markumarplan
                UIButton marcumar = easyFormsOpen.AddItem("ribbon.patient.marcumarplan", StringResources.SR.RibbonCaptionMarcumarPlan);
                marcumar.SmallImage = StringResources.SR.Marcumar_16;
                marcumar.LargeImage = StringResources.SR.Marcumar_32;
                marcumar.LinkedCommand = _UIService["Patient.MarcumarPlan.Open"];
                marcumar.LinkedCommand.CommandHandler = OpenMarcumarPlan;

                // Impfplan
                UIButton impfplan = easyFormsOpen.AddItem("ribbon.patient.vaccinationplan", StringResources.SR.RibbonCaptionVaccinationPlan);
                impfplan.SmallImage = StringResources.SR.Document_small;
                impfplan.LargeImage = StringResources.SR.Document_big;
                impfplan.LinkedCommand = _UIService["Patient.VaccinationPlan.Open"];
                impfplan.LinkedCommand.CommandHandler = OpenVaccinationPlan;

                // The X-ray book entry item also needs the ClientXRayBookEntry license function.
                if (AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.ClientXRayBookEntry))
                {
                    // RoentegenbuchEintrag
                    UIButton button_XRayBookEntry = easyFormsOpen.AddItem("ribbon.patient.xraybookentry", StringResources.SR.RibbonCaptionXRayBookEntry);
                    button_XRayBookEntry.SmallImage = StringResources.SR.patientRoentgen_16x16;
                    button_XRayBookEntry.LargeImage = StringResources.SR.patientRoentgen_32x32;
                    button_XRayBookEntry.LinkedCommand = _UIService["Patient.XRayBookEntry.Open"];
                    button_XRayBookEntry.LinkedCommand.CommandHandler = OpenXRayBookEntry;
                }

            }

        }

        private void InitKarteikarteRibbonTab()
        {
            // --- RibbonTab: Karteikarte -----------------------------------------------------------------------
            UITab karteikarte = _UIService.GetTab("ribbon.karteikarte");
            karteikarte.Text = StringResources.SR.RibbonKarteikarte;
            karteikarte.ContextGroup = "context.patient";

            // The context.patient contextual tabs start hidden; this method only sets their
            // caption and initial visibility.
            _UIService.SetContextualTabCaption("context.patient", StringResources.SR.RibbonPatientContext);
            _UIService.SetContextualTabVisible("context.patient", false);

            UIGroup karteikarte_DocumentEditGroup = _UIService.GetGroup("ribbon.karteikarte.edit", "ribbon.karteikarte");
            karteikarte_DocumentEditGroup.Text = StringResources.SR.RibbonKarteikarteEdit;

            UIGroup gc = _UIService.GetGroup("ribbon_phr_options", "ribbon.karteikarte");
            gc.Text = StringResources.SR.RibbonOptions;

            // Dateien importieren
            UIButton Imp_File = _UIService.GetButton("ribbon.karteikarte.edit.fileimport", "ribbon.karteikarte.edit", true);
            Imp_File.Text = StringResources.SR.RibbonKarteikarteFileImport;
            Imp_File.SmallImage = StringResources.SR.pic_anhang_16x16_a;
            Imp_File.LargeImage = StringResources.SR.pic_anhang_32x32_a;
            Imp_File.LinkedCommand = _UIService["Patient.Phr.Import"];
            // Most Karteikarte commands start disabled here: import, PHR search and refresh, text
            // search, filter, export, PD start and eArztbrief sending. Only the entry type editor
            // and PD management commands are enabled in this method.
            _UIService["Patient.Phr.Import"].Enabled = false;

            // The entry type editor button sits in the ribbon.administration.options group, not in
            // this tab. Its command is enabled and given its handler here.
            UIButton Entry_Types = _UIService.GetButton("ribbon.phr.entrytypes", "ribbon.administration.options", true);
            Entry_Types.Text = StringResources.SR.RibbonKarteikarteEditEntryTypes;
            Entry_Types.SmallImage = IR.Eintragstypenverwaltung_16;
            Entry_Types.LargeImage = IR.Eintragstypenverwaltung_32;
            Entry_Types.LinkedCommand = _UIService["Patient.Phr.EditEntryTypes"];
            _UIService["Patient.Phr.EditEntryTypes"].Enabled = true;
            _UIService["Patient.Phr.EditEntryTypes"].CommandHandler = EditEntryTypesHandler;

            // Button f. Imaging
            UIPopupMenu imagingPopup = _UIService.GetMenu("ribbon.Imaging.AcquireImage", "ribbon.karteikarte.edit");
            imagingPopup.Text = StringResources.SR.RibbonAcquireImage;
            imagingPopup.SetLastActionAsDefault = false;
            imagingPopup.SmallImage = StringResources.SR.Scannen_small;
            // The imaging menu is emptied and gets no items in this method.
            imagingPopup.ClearList();

            // Button für Phr-Suche
            UIGroup phrGroup = _UIService.GetGroup("ribbon.karteikarte.prg", "ribbon.karteikarte");
            // The separate PHR group stays hidden; PHR search is instead a plain button in the
            // edit group, linked to the disabled Patient.Phr.Search command.
            phrGroup.Visible = false;

            ApplicationCommand command = _UIService["Patient.Phr.Search"];
            command.Enabled = false;
            // Phr-Suche einen neuen Button, keine PopupMenu
            UIButton phrSearchButton = _UIService.GetButton("ribbon.patient.phr.serach", "ribbon.karteikarte.edit", true);
            phrSearchButton.Text = StringResources.SR.RibbonPhrSearch;
            phrSearchButton.LinkedCommand = command;
            phrSearchButton.SmallImage = StringResources.SR.Search_small;
            phrSearchButton.LargeImage = StringResources.SR.Search_big;
            ApplicationCommand refreshCommand = _UIService["Patient.Phr.Refresh"];
            refreshCommand.Enabled = false;

            // Button für Textsuche als PopupMenu
            UIPopupMenu textsearchButton = _UIService.GetMenu("ribbon.patient.group.textsearch", "ribbon.karteikarte.edit");
            textsearchButton.DefaultTooltip = StringResources.SR.RibbonKarteikarteTextSearch;
            textsearchButton.IsBigTool = false;
            textsearchButton.Text = StringResources.SR.RibbonKarteikarteTextSearch;
            textsearchButton.SmallImage = StringResources.SR.TextSearch_16;
            textsearchButton.LargeImage = StringResources.SR.TextSearch_32;
            textsearchButton.LinkedCommand = _UIService["cmd.patient.textsearch"];
            textsearchButton.LinkedCommand.Visible = true;
            textsearchButton.LinkedCommand.Enabled = false;

            // Button für Filter
            UIPopupMenu filterButton = _UIService.GetMenu("ribbon.patient.phr.filters", "ribbon_phr_options");
            filterButton.Text = StringResources.SR.RibbonFilter;
            filterButton.IsBigTool = true;
            filterButton.LargeImage = StringResources.SR.filter_big;
            filterButton.IsFirstInGroup = true;
            filterButton.LinkedCommand = _UIService["Patient.Phr.Filter"];
            filterButton.LinkedCommand.Enabled = false;

            // Ribbon Export 
            UIPopupMenu exportButton = _UIService.GetMenu("ribbon.patient.phr.exports", "ribbon.karteikarte.edit");
            exportButton.Text = StringResources.SR.RibbonExport;
            exportButton.IsBigTool = false;
            exportButton.LargeImage = StringResources.SR.export_big;
            exportButton.IsFirstInGroup = true;
            exportButton.ShowLastCommand = true;
            exportButton.LinkedCommand = _UIService["Patient.Phr.Export"];
            exportButton.LinkedCommand.Enabled = false;

            // Button Programmable Documentation
            if (AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.ClientPD))
            {
                UIButton runPD = _UIService.GetButton("ribbon.pd.management", "ribbon.administration.options", true);
                runPD.Text = StringResources.SR.Ribbon_PD;
                runPD.DefaultTooltip = StringResources.SR.Ribbon_PD_DefaultTooltip;
                runPD.SmallImage = IR.Bausteine_16;
                runPD.LargeImage = IR.Bausteine_32;
                runPD.LinkedCommand = _UIService["PD.Management"];
                runPD.LinkedCommand.CommandHandler = PDManagementHandler;
                runPD.LinkedCommand.Visible = true;
                runPD.LinkedCommand.Enabled = true;

                UIButton startPD = _UIService.GetButton("ribbon.pd.startdocumentation", "ribbon.karteikarte.edit", true);

                startPD.Text = StringResources.SR.RibbonKarteikarteProgrammableDocumentation;
                startPD.SmallImage = StringResources.SR.programmableDocumentation_16;
                startPD.LargeImage = StringResources.SR.programmableDocumentation_32;
                startPD.LinkedCommand = _UIService["PD.StartDocumentation"];
                startPD.LinkedCommand.Visible = true;
                startPD.LinkedCommand.Enabled = false;
                startPD.IsBigTool = false;
            }

            // eArztbrief
            UIButton btnSend_eArztbrief = _UIService.GetButton("ribbon.button.kvconnect_send_earztbrief", "ribbon.karteikarte.edit", true);
            btnSend_eArztbrief.Text = StringResources.SR.RibbonKarteikarteSend_eArztbrief;
            btnSend_eArztbrief.IsBigTool = false;
            btnSend_eArztbrief.SmallImage = StringResources.SR.eAB_16;
            btnSend_eArztbrief.LargeImage = StringResources.SR.eAB_32;
            btnSend_eArztbrief.LinkedCommand = _UIService["KVConnect.eArztbrief.Send"];
            btnSend_eArztbrief.LinkedCommand.Visible = true;
            btnSend_eArztbrief.LinkedCommand.Enabled = false;
            // Sending runs Open_eABWizard, and the command starts disabled.
            btnSend_eArztbrief.LinkedCommand.CommandHandler = Open_eABWizard;
        }

        private void Open_eABWizard(object sender, CommandEventArgs e)
        {
            // Picks the letter entry to send and lets the user confirm sender and accounting in
            // MedicalMessageDialog. It optionally books the sender service on a matching Schein,
            // then reloads the patient record. entryToSend and patient stay null on the failure
            // paths and decide which warning is shown at the end.
            PatientRecordEntry entryToSend = null;

            // The quarter of the current date is used twice below: to look up the automatic
            // accounting settings, and as the validity window a Schein must fit into.
            Dorrezo.Evlerio.Beo.Common.Quarter currentQuarter = new Dorrezo.Evlerio.Beo.Common.Quarter(DateTime.Now);

            IPatientRecordService service = ServiceManager.GetService<IPatientRecordService>();
            Dorrezo.Evlerio.Beo.PatientManagement.Patient patient = null;
            // Without the record service, patient stays null and the user only sees the request to
            // choose a patient first.
            if (service != null)
            {
                patient = service.CurrentPatient;
                long[] selPhrEntryIDs = service.GetSelectedPhrEntriesIDs();
                PatientRecordEntry[] selectedEntries = service.GetPhrEntriesWithAttachments(selPhrEntryIDs);

                List<PatientRecordEntry> filteredEntries = new List<PatientRecordEntry>();
                // Only selected entries whose detail is a PatientWriting and whose entry type is
                // the system Letter type can be sent.
                foreach (PatientRecordEntry e1 in selectedEntries)
                {
                    if (e1.EntryDetail is PatientWriting && e1.EntryType.SystemEntryType == SystemEntryType.Letter)
                    {
                        filteredEntries.Add(e1);
                    }
                }

                if (filteredEntries.Count > 0)
                {
                    if (filteredEntries.Count == 1)
                    {
                        entryToSend = filteredEntries[0];
                    }
                    else
                    {
                        // The comparison is reversed (entry2 against entry1), so the list is
                        // sorted newest first by TimeUpdated. Example: entries updated at t1 < t2
                        // < t3 sort as t3, t2, t1, and the t3 entry is sent if the user confirms
                        // with OK; Cancel ends the method without sending.
                        filteredEntries.Sort((PatientRecordEntry entry1, PatientRecordEntry entry2) =>
                        {
                            return entry2.TimeUpdated.CompareTo(entry1.TimeUpdated);
                        });
                        entryToSend = filteredEntries[0];
                        if (MessageBox.Show("Sie haben mehrere Einträge ausgewählt, es wird nur der neueste davon versandt. Wenn Sie das nicht möchten, klicken Sie bitte auf 'Abbrechen' und wählen nur einen Eintrag aus."
                            , "Hinweis", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == System.Windows.Forms.DialogResult.Cancel)
                            return;
                    }
                }
                else if (patient != null)
                {
                    // With no suitable selection, the patient's letters are looked up for the
                    // patient's cost center and the current user. A null or empty result ends with
                    // a warning. Several results are sorted newest first and need confirmation,
                    // and the newest one is used.
                    List<PatientRecordEntry> selectedArztbriefe = service.SelectPatientRecordEntriesByEntry(patient.PatientID, patient.CostCenterId, ((Party)World.Instance.CurrentUser).ID,
                                                                                                new List<SystemEntryType>() { SystemEntryType.Letter }, 12, false, false);
                    if (selectedArztbriefe.IsNullOrEmpty())
                    {
                        MessageBox.Show("Es wurde kein Arzbtrief ausgewählt (bzw. es existiert keiner). Wählen Sie bitte in der Karteikarte einen Arztbrief (sofern vorhanden) durch 'Ankreuzen' aus oder erstellen Sie zunächst einen Arztbrief für den Patienten, den Sie dann für den Versand auswählen können."
                                , "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    if (selectedArztbriefe.Count > 1)
                    {
                        selectedArztbriefe.Sort((PatientRecordEntry entry1, PatientRecordEntry entry2) =>
                        {
                            return entry2.TimeUpdated.CompareTo(entry1.TimeUpdated);
                        });
                        if (MessageBox.Show("Sie haben mehrere Einträge ausgewählt, es wird nur der neueste davon versandt. Wenn Sie das nicht möchten, klicken Sie bitte auf 'Abbrechen' und wählen selbst einen Eintrag aus.",
                            "Hinweis", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == System.Windows.Forms.DialogResult.Cancel)
                            return;
                    }
                    entryToSend = selectedArztbriefe[0];
                }
            }

            // Final dispatch: no patient, or no entry found, ends with a warning. Selected letters
            // without a current patient also end in the patient warning, because patient is
            // checked first.
            if (patient == null)
            {
                MessageBox.Show("Bitte wählen Sie zuerst einen Patienten und dazu dann einen Arztbrief aus!"
                                , "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (entryToSend == null)
            {
                MessageBox.Show("Bitte wählen Sie einen Arztbrief-Eintrag in der Karteikarte durch Ankreuzen aus!"
                                , "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                IMedicalMessageService messageService = Dorrezo.Common.Services.ServiceManager.GetService<IMedicalMessageService>();
                List<CommonAccountInfo> accountInfos = messageService.GetAllAccountInfosForTransportMethod(MedicalMessageTransportMethod.PVS);


                IUserManagementService userManagementService = Dorrezo.Common.Services.ServiceManager.GetService<IUserManagementService>();
                CostCenterBase costCenter = userManagementService.GetSelectedCostCenter();
                CareProvider selectedCareProvider = userManagementService.GetCareProviderSelectionValue(patient.PatientID);
                // senderID starts as the care provider selected for this patient. It is replaced
                // by the dialog's choice when the user picked one; with OK and no choice it stays
                // the preselected provider.
                long senderID = selectedCareProvider.ID;
                bool messageIsAccountable = false;

                bool clicked_OK = false;
                MedicalMessageDialog msgLannetor = new MedicalMessageDialog(patient, entryToSend);
                // The dialog is shown without an owner argument. Cancel skips accounting and the
                // record reload.
                clicked_OK = msgLannetor.ShowDialog() == DialogResult.OK;
                if (clicked_OK)
                {
                    senderID = (msgLannetor.SelectedCareProvider != null) ? msgLannetor.SelectedCareProvider.ID : selectedCareProvider.ID;
                    messageIsAccountable = msgLannetor.MsgIsAccountable;
                }

                if (clicked_OK)
                {
                    if (messageIsAccountable)
                    {
                        // check if permissions for automatic accounting are set and ask for the user's approval (if we have no knowledge)
                        IKVConnectManagementService kvConnectService = Dorrezo.Common.Services.ServiceManager.GetService<IKVConnectManagementService>();
                        KVConnectEABAccountingSettings eabAcoountingSettings = kvConnectService.GetAutomaticAccountingSettings(senderID, currentQuarter);
                        // PermissionForOutboundLetters is a nullable flag, and null means the user
                        // has not answered yet, so the question is asked once and the answer is
                        // saved. Yes stores true and continues; No stores false and ends the
                        // method, which skips the reload. Once false is stored, later calls skip
                        // accounting without asking and still reload the record.
                        if (!eabAcoountingSettings.PermissionForOutboundLetters.HasValue)
                        {
                            DialogResult permResult = MessageBox.Show(StringResources.SR.KVC_eAB_AskForOutgoingAutoAccountingPermission,
                                "Automatische Abrechnung noch nicht konfiguriert", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (permResult == DialogResult.Yes)
                            {
                                eabAcoountingSettings.PermissionForOutboundLetters = true;
                                long id = kvConnectService.SetAutomaticAccountingSettings(eabAcoountingSettings);
                            }
                            else
                            {
                                eabAcoountingSettings.PermissionForOutboundLetters = false;
                                long id = kvConnectService.SetAutomaticAccountingSettings(eabAcoountingSettings);
                                return;
                            }
                        }

                        // insert the according LA
                        if (eabAcoountingSettings.PermissionForOutboundLetters.Value)
                        {
                            IScheinManagementService scheinService = ServiceManager.GetService<IScheinManagementService>();
                            Form parentForm = AppRuntime.MainWindow.ActiveMdiChild;
                            // Looks for a non-accounted Schein of one of the four listed types
                            // whose validity lies entirely inside the current quarter; one that
                            // starts before the quarter or ends after it does not match. If no
                            // non-accounted Schein exists at all, relevantSchein stays null and is
                            // passed on as null. If some exist but none matches, a warning ends
                            // the method.
                            List<Schein> scheine = scheinService.GetNonAccountedScheineByPatientID(patient.PatientID, null);
                            Schein relevantSchein = null;
                            if (scheine != null && scheine.Count > 0)
                            {
                                Schein matchingSchein =
                                    scheine.Find(sc =>
                                        {
                                            return (
                                                (sc.GetScheinType() == ScheinType.AmbulanteBehandlung || sc.GetScheinType() == ScheinType.KvBar ||
                                                sc.GetScheinType() == ScheinType.KvBVG || sc.GetScheinType() == ScheinType.Kvlke)
                                                && sc.ValidFrom >= currentQuarter.GetStartDate() && sc.ValidUntil <= currentQuarter.GetEndDate()
                                                );
                                        }
                                    );
                                if (matchingSchein != null)
                                {
                                    relevantSchein = matchingSchein;
                                }
                                else
                                {
                                    MessageBox.Show("Für die automatische Leistungsabrechnung existiert kein gültiger (KV-)Schein. Bitte legen Sie einen KV-Schein an und rechnen Sie ggf. die Leistung 86900 manuell ab"
                                            , "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return;
                                }
                            }
                            // Only after the user confirms is the service created through a quick
                            // entry. It uses the code named in the warning text above,
                            // relevantSchein, the current time and the active MDI child as parent
                            // form.
                            if (MessageBox.Show(StringResources.SR.KVC_eAB_ConfirmationOfSenderPauschale, "Bestätigung erforderlich", MessageBoxButtons.OKCancel, MessageBoxIcon.None) == System.Windows.Forms.DialogResult.OK)
                            {
                                ILeistungsvergabeService LVService = ServiceManager.GetService<ILeistungsvergabeService>();
                                bool entriesOK = LVService.CreatePhrLeistungenFromQuickEntry(parentForm, "86900", relevantSchein, DateTime.Now, false);
                            }
                        }
                    }
                    // reload the electronic health record of the patient
                    service.ReloadElectronicHealthRecord(patient);
                }
            }
        }

        private void InitAnalysesRibbon()
        {
            // Runs at startup and again on each user change. The analyses group is hidden and the
            // daily list command disabled for administrators; for all other users they are shown
            // and enabled.
            UIGroup group = _UIService.GetGroup("ribbon.analyses", "ribbon.main");
            group.Text = StringResources.SR.RibbonAnalyses;
            group.Visible = !(World.Instance.CurrentUser.Type == UserTypes.Administrator);

            UIButton analysesDaily = _UIService.GetButton("ribbon.button.dailylist", "ribbon.analyses", true);
            analysesDaily.Text = StringResources.SR.RibbonAnalysesStatistic;
            analysesDaily.DefaultTooltip = StringResources.SR.RibbonAnalysesStatistic;
            analysesDaily.SmallImage = StringResources.SR.Tageskontrolllist_small;
            analysesDaily.LargeImage = StringResources.SR.Tageskontrolllist_small;
            ApplicationCommand command = _UIService.BindCommand("ribbon.button.dailylist", "cmd.analyses.dailylist", OnDailyListButton);
            command.Enabled = !(World.Instance.CurrentUser.Type == UserTypes.Administrator);

            // Neue Dokumente holen            
            UIButton analysesButton = _UIService.GetButton("ribbon.button.Analyses.eABGet", "ribbon.analyses", true);
            analysesButton.Text = StringResources.SR.RibbonAnalysesGetNewDocuments;
            analysesButton.SmallImage = StringResources.SR.Document_small;
            analysesButton.LinkedCommand = _UIService["cmd.analyses.eABGet"];
            analysesButton.LinkedCommand.CommandHandler = GetNewOBVINORDocuments;
            // The button for fetching new documents is disabled at the button level, although its
            // command gets the GetNewOBVINORDocuments handler.
            analysesButton.Enabled = false;          

        }

        private void InitRecallRibbon()
        {

            // The recall list button exists only with the ClientRecall license function. Its
            // command is enabled for every user type except administrators.
            if (AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.ClientRecall))
            {
                UIButton analysesDaily = _UIService.GetButton("ribbon.button.recalllist", "ribbon.patientlists", true);
                analysesDaily.SmallImage = StringResources.SR.RecallList_16;
                analysesDaily.LargeImage = StringResources.SR.RecallList_32;
                analysesDaily.Text = StringResources.SR.RibbonPatientLists_Recall;
                analysesDaily.LinkedCommand = _UIService["cmd.recall.recalllist"];
                analysesDaily.LinkedCommand.CommandHandler = OnRecallListButton;
                analysesDaily.LinkedCommand.Visible = true;
                analysesDaily.LinkedCommand.Enabled = !(World.Instance.CurrentUser.Type == UserTypes.Administrator);
            }

        }

        void AppRuntime_UserChanging(object sender, EventArgs e)
        {
            InitAnalysesRibbon();
            InitRecallRibbon();
        }

        private void RegisterCentralPrint()
        {
            // Without a central print service, the central print button stays without a command;
            // otherwise its command runs the service's HandleShowCentralPrint. The using block
            // disposes the service reference when the block ends.
            using (ICentralPrintService service = ServiceManager.GetService<ICentralPrintService>())
            {
                if (service == null)
                {
                    return;
                }

                _UIService.BindCommand("ribbon.centralprint", "General.CentralPrint", service.HandleShowCentralPrint);
            }
        }
        private void OpenEasyForms(object sender, CommandEventArgs e)
        {
            // Like the other open and search handlers below, it does nothing unless there is an
            // active child window with an active subview.
            if (AppRuntime.LayoutManager.ActiveChildWindow == null || AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView == null) return;
            EasyFormsController controller = new EasyFormsController();
            controller.OpenSubView(PatientEasyFormType.GeriBasisAssesment);
        }

        private void OpenVaccinationPlan(object sender, CommandEventArgs e)
        {
            if (AppRuntime.LayoutManager.ActiveChildWindow == null || AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView == null) return;
            VaccinationPlanController controller = new VaccinationPlanController();
            controller.OpenVaccinationPlanView();
        }

        private void OpenMarcumarPlan(object sender, CommandEventArgs e)
        {
            if (AppRuntime.LayoutManager.ActiveChildWindow == null || AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView == null) return;

            ITakingPlanClientService service = ServiceManager.GetService<ITakingPlanClientService>();
            // No plan is opened when the taking plan service is not registered.
            if (service != null)
            {
                service.OpenMarcumarPlan(0);
            }
        }

        private void OpenFormularsSearch(object sender, CommandEventArgs e)
        {
            if (AppRuntime.LayoutManager.ActiveChildWindow == null || AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView == null)
                return;
            SubView mainsub = AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView;

            // Search flyouts are kept per subview under a key. The first call creates the formular
            // search under ForSearch, and later calls in the same subview only activate it.
            // Because of the cast, no other window type may be registered under this key.
            FormularsSearchWindow searchForm = (FormularsSearchWindow)SearchWindow.GetSearchWindowByKey("ForSearch", mainsub);
            if (searchForm == null)
            {
                searchForm = new FormularsSearchWindow();
                searchForm.UserId = ((Party)World.Instance.CurrentUser).ID;
                SearchWindow.AddNewSearchWindowToSubView(searchForm, mainsub, "ForSearch",
                    Formulars.SR.FormularsView_FormularSearch, Formulars.SR.FormularsView_FormularSearch,
                    Formulars.SR.FormularsView_FormularSearch, Formulars.SR.FormularsView_FormularSearch, true);
            }
            else mainsub.ActivateFlyoutWindow("ForSearch");
        }

        private void OpenTextSearch(object sender, CommandEventArgs e)
        {
            if (AppRuntime.LayoutManager.ActiveChildWindow == null || AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView == null)
                return;

            // Text search is provided by IHausarztPlusService; without that service the command
            // does nothing.
            IHausarztPlusService service = ServiceManager.GetService(typeof(IHausarztPlusService)) as IHausarztPlusService;
            if (service == null) return;

            service.AddNewSearchWindowToSubView(
                AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView, "textsearch",
                StringResources.SR.TextSearch_Name, StringResources.SR.TextSearch_Name, StringResources.SR.TextSearch_Name, 
                StringResources.SR.TextSearch_Name, true);
        }

        private void OpenMedicationSearch(object sender, CommandEventArgs e)
        {
            if (AppRuntime.LayoutManager.ActiveChildWindow == null || AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView == null)
                return;

            // Medication search is added through IMedicationService under the key search; nothing
            // happens without that service.
            IMedicationService service = ServiceManager.GetService(typeof(IMedicationService)) as IMedicationService;
            if (service == null) return;

            service.AddNewSearchWindowToSubView(
                AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView, "search",
                StringResources.SR.MedicationSearch_Name, StringResources.SR.MedicationSearch_Name, StringResources.SR.MedicationSearch_Name,
                StringResources.SR.MedicationSearch_Name, true);
        }

        private void OpenAidSearch(object sender, CommandEventArgs e)
        {
            if (AppRuntime.LayoutManager.ActiveChildWindow == null || AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView == null)
                return;

            IAidService service = ServiceManager.GetService(typeof(IAidService)) as IAidService;
            if (service == null) return;

            // The aid search is created through IAidService, with today's date as an extra
            // argument.
            service.AddNewSearchWindowToSubView(
                AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView, "aidsearch",
                StringResources.SR.AidSearch_Name, StringResources.SR.AidSearch_Name, StringResources.SR.AidSearch_Name, 
                StringResources.SR.AidSearch_Name, true, DateTime.Today);
        }

        private void OpenDiagnosesSearch(object sender, CommandEventArgs e)
        {
            if (AppRuntime.LayoutManager.ActiveChildWindow == null || AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView == null)
                return;
            SubView mainsub = AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView;

            // Shares the DiaSearch key with OpenDiagnosisSearchFromMenu, so either path reuses a
            // window the other created. SearchResultAccepted is subscribed only when the window is
            // created, which gives one subscription per window.
            DiagnosesSearchWindow searchForm = (DiagnosesSearchWindow)SearchWindow.GetSearchWindowByKey("DiaSearch", mainsub);
            if (searchForm == null)
            {
                searchForm = new DiagnosesSearchWindow();
                searchForm.IsDiagnosis = true;
                searchForm.UserId = ((Party)World.Instance.CurrentUser).ID;
                searchForm.SearchResultAccepted += DiagnosisSearchResultAccepted;
                SearchWindow.AddNewSearchWindowToSubView(searchForm, mainsub, "DiaSearch",
                    Diagnoses.SR.DiagnosesView_DiagnosisSearch, Diagnoses.SR.DiagnosesView_DiagnosisSearch,
                    Diagnoses.SR.DiagnosesView_DiagnosisSearch, Diagnoses.SR.DiagnosesView_DiagnosisSearch, true);
            }
            else mainsub.ActivateFlyoutWindow("DiaSearch");
        }

        private void OpenDiagnosisSearchFromMenu(object sender, CommandEventArgs e)
        {
            if (AppRuntime.LayoutManager.ActiveChildWindow == null || AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView == null)
                return;
            // Opened from the search split menu. The window is created or activated as in
            // OpenDiagnosesSearch, then a catalogue search starts at once with the text from the
            // ribbon search box.
            SubView mainsub = AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView;
            // normal öffnen
            DiagnosesSearchWindow searchForm = (DiagnosesSearchWindow)SearchWindow.GetSearchWindowByKey("DiaSearch", mainsub);
            if (searchForm == null)
            {
                searchForm = new DiagnosesSearchWindow();
                searchForm.IsDiagnosis = true;
                searchForm.UserId = ((Party)World.Instance.CurrentUser).ID;
                searchForm.SearchResultAccepted += DiagnosisSearchResultAccepted;
                SearchWindow.AddNewSearchWindowToSubView(searchForm, mainsub, "DiaSearch",
                    Diagnoses.SR.DiagnosesView_DiagnosisSearch, Diagnoses.SR.DiagnosesView_DiagnosisSearch,
                    Diagnoses.SR.DiagnosesView_DiagnosisSearch, Diagnoses.SR.DiagnosesView_DiagnosisSearch, true);
            }
            else mainsub.ActivateFlyoutWindow("DiaSearch");

            // Suche starten
            UITextBox searchTextBox = _UIService.GetTextBox("patient.search.textbox", "ribbon.defaultgroup");
            searchForm.ProcessSearch("catalogBasedSearch", "simpleSearchCatalog", searchTextBox.Text);
        }

        private void DiagnosisSearchResultAccepted(object sender, SearchResultAcceptedEventArgs e)
        {
            // Only accepted permanent diagnoses matter. They make the patient task pane of the
            // active child window reload its permanent diagnoses; other results and other task
            // panes are ignored.
            if (e.ResultTag is PermanentDiagnosis)
            {
                if (AppRuntime.LayoutManager.ActiveChildWindow.TaskPaneView is PatientTaskPaneView)
                {
                    PatientTaskPaneView ptp = AppRuntime.LayoutManager.ActiveChildWindow.TaskPaneView as PatientTaskPaneView; ptp.InitPermanentDiagnosis();
                }
            }
        }

        private void OpenOpsSearch(object sender, CommandEventArgs e)
        {
            if (AppRuntime.LayoutManager.ActiveChildWindow == null || AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView == null)
                return;

            SubView mainsub = AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView;
            // OPS search reuses DiagnosesSearchWindow with IsDiagnosis false, under its own key
            // OpsSearch and without a result handler.
            DiagnosesSearchWindow searchForm = (DiagnosesSearchWindow)SearchWindow.GetSearchWindowByKey("OpsSearch", mainsub);
            if (searchForm == null)
            {
                searchForm = new DiagnosesSearchWindow();
                searchForm.IsDiagnosis = false;
                searchForm.UserId = ((Party)World.Instance.CurrentUser).ID;
                SearchWindow.AddNewSearchWindowToSubView(searchForm, mainsub, "OpsSearch",
                    Diagnoses.SR.DiagnosesView_OpsSearch, Diagnoses.SR.DiagnosesView_OpsSearch,
                    Diagnoses.SR.DiagnosesView_OpsSearch, Diagnoses.SR.DiagnosesView_OpsSearch, true);
            }
            else mainsub.ActivateFlyoutWindow("OpsSearch");
        }

        private void OpenXRayBookEntry(object sender, CommandEventArgs e)
        {
            if (AppRuntime.LayoutManager.ActiveChildWindow == null || AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView == null) return;

            IPatientRecordService service = ServiceManager.GetService<IPatientRecordService>();
            // Requires the record service and a current patient; OpenXRayBookEntry is then called
            // with null.
            if (service != null && service.CurrentPatient != null)
            {
                XRayBookEntry XRBE = null;
                XRBE = service.OpenXRayBookEntry(XRBE);
                if (XRBE != null)
                {
                }
            }
        }

        #region Option Pages

        /// <summary>
        /// Registrieren der Einstellungsseiten im Optionsdialog.
        /// </summary>
        private void InitOptionPages()
        {
            // Registers each option page type under a category and a page caption. Most go to the
            // patient management and TI categories, one goes to devices, and the GDT device page
            // is added only with the GDT license function.
            AppRuntime.OptionsDialog.RegisterOptionPage(StringResources.SR.OptionPages_PatientManagement, StringResources.SR.OptionPages_PatientManagementGeneral, typeof(PatientManagement.Dialogs.PMGeneralOptionPage));
            AppRuntime.OptionsDialog.RegisterOptionPage(StringResources.SR.OptionPages_PatientManagement, StringResources.SR.OptionPages_Diagnoses, typeof(DiagnosesOptionPage));
            AppRuntime.OptionsDialog.RegisterOptionPage(StringResources.SR.OptionCategories_Devices, StringResources.SR.OptionPages_CardTerminal, typeof(PatientManagement.Dialogs.HealthCardReaderProfilesPage));
            AppRuntime.OptionsDialog.RegisterOptionPage(StringResources.SR.OptionPages_PatientManagement, StringResources.SR.OptionPages_CareProviderSelect, typeof(PatientManagement.Dialogs.CareProviderOptionPage));
            if (AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.GDT))
            {
                AppRuntime.OptionsDialog.RegisterOptionPage(StringResources.SR.OptionPages_PatientManagement, StringResources.SR.OptionPages_GDTDeviceSelection, typeof(PatientManagement.Dialogs.GDTDeviceOptionPage));
            }
            AppRuntime.OptionsDialog.RegisterOptionPage(StringResources.SR.OptionPages_PatientManagement, StringResources.SR.OptionPages_ImportDeviceSelection, typeof(PatientManagement.Dialogs.ImportDeviceOptionPage));

            AppRuntime.OptionsDialog.RegisterOptionPage(StringResources.SR.OptionCategories_TI, StringResources.SR.OptionPages_ConnectorConfiguration, typeof(PatientManagement.Dialogs.ConnectorConfigurationOptionPage));
            AppRuntime.OptionsDialog.RegisterOptionPage(StringResources.SR.OptionCategories_TI, StringResources.SR.OptionPages_ConnectorContext, typeof(PatientManagement.Dialogs.ConnectorContextOptionPage));
            AppRuntime.OptionsDialog.RegisterOptionPage(StringResources.SR.OptionCategories_TI, StringResources.SR.OptionPages_ConnectorLECardManagement, typeof(PatientManagement.Dialogs.ConnectorLECardManagementPage));

            AppRuntime.OptionsDialog.RegisterOptionPage(StringResources.SR.OptionCategories_TI, StringResources.SR.OptionPages_TIAssignments, typeof(PatientManagement.Dialogs.TIAssignmentsPage));
            AppRuntime.OptionsDialog.RegisterOptionPage(StringResources.SR.OptionCategories_TI, StringResources.SR.OptionPages_TI_Modules, typeof(PatientManagement.Dialogs.TIModulesOptionPage));
            AppRuntime.OptionsDialog.RegisterOptionPage(StringResources.SR.OptionCategories_TI, StringResources.SR.OptionPages_TI_Options, typeof(PatientManagement.Dialogs.TIOptionsPage));

        }

        #endregion

        #region PatientManagement

        private void InitPatientManagement()
        {
            // BIND TEXTBOX
            UITextBox patient_SearchTextBox = _UIService.GetTextBox("patient.search.textbox", "ribbon.defaultgroup");
            // The ribbon search box and the split search menu share the Patient.Search.Main
            // command. OnSearchContextMenuCommon recognises the text box as sender and then takes
            // the search kind from the menu's Value.
            ApplicationCommand command = _UIService["Patient.Search.Main"];
            command.CommandHandler = OnSearchContextMenuCommon;
            patient_SearchTextBox.LinkedCommand = command;

            // BIND BUTTON
            UIButton patient_SearchButton = _UIService.GetButton("ribbon.search", "ribbon.defaultgroup", false);
            // The search button starts a Similar search through OnSearchButton.
            patient_SearchButton.LinkedCommand = _UIService.BindCommand("ribbon.patient.searchBtn", OnSearchButton);

            // BuildSearchUltraContextMenu also assigns the two context search fields used by the
            // child-window handlers.
            BuildSearchUltraContextMenu();
            // This lambda refreshes the waiting rooms on every user change, in addition to
            // AppRuntime_UserChanging, which is subscribed later.
            AppRuntime.UserChanging += (sender, e) => RefreshWaitingRooms();
        }

        /// <summary>
        /// RefreshWaitingRooms
        /// </summary>
        private void RefreshWaitingRooms()
        {
            IPatientManagementService patService = Dorrezo.Common.Services.ServiceManager.GetService<IPatientManagementService>();
            // Does nothing when the patient management service is not registered.
            if (patService != null)
            {
                patService.RefreshAppWaitingRooms();
            }
        }

        /// <summary>
        /// InitWaitingRooms
        /// </summary>
        private void InitWaitingRooms()
        {
            try
            {
                // Calls ClearEveryDay on the legacy waiting room service. Any exception is
                // rethrown as an ApplicationException carrying the patient search failure text,
                // which ends InitializeModule.
                using (Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IWaitingRoomService Service = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IWaitingRoomService>())
                {
                    Service.ClearEveryDay();
                }
            }
            catch (Exception ex)
            {
                throw new ApplicationException(StringResources.SR.PatientSearch_SearchFailed, ex);
            }
        }

        /// <summary>
        /// AKR
        /// </summary>
        private void InitAkr()
        {
            UITab tab = _UIService.GetTab("ribbon.website");
            UIGroup group = _UIService.GetGroup("ribbon.group.akr", "ribbon.website");
            group.Text = Patient.StringResources.SR.RibbonGroup_AKR;

            UIButton akr = _UIService.GetButton("ribbon.button.akr", "ribbon.group.akr", true);
            akr.Text = Patient.StringResources.SR.RibbonButton_AKR;
            akr.LargeImage = StringResources.SR.Pdf_32;
            akr.IsBigTool = true;
            akr.Visible = true;
            akr.LinkedCommand = _UIService["cmd.akr"];
            akr.LinkedCommand.CommandHandler = OnAkrSelected;
            // Calling CostCenterSelectionChanged last sets group and command visibility for the
            // current cost center right away.
            CostCenterSelectionChanged(null, EventArgs.Empty);
        }

        private void OnAkrSelected(object sender, CommandEventArgs e)
        {
            IPdfHandlingService pdfService = ServiceManager.GetService<IPdfHandlingService>();
            // The PDF is expected in a PDF folder below the application base directory.
            pdfService.ShowPDFInAnyViewer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PDF\\AKRichtlinien.pdf"), false);
        }

        private void BuildSearchUltraContextMenu()
        {
            // Without a current user, or with an undefined user type, nothing is built and both
            // context search fields stay null.
            if (World.Instance.CurrentUser == null || World.Instance.CurrentUser.Type == UserTypes.UnDefined)
                return;

            ApplicationCommand command = _UIService["Patient.SearchContextMenu.Common"];
            command.CommandHandler = OnSearchContextMenuCommon;
            ApplicationCommand command2 = _UIService["Patient.SearchContextMenu.Common2"];
            command2.CommandHandler = OnSearchContextMenuCommon;
            ApplicationCommand command3 = _UIService["dmp.search.casenumber"];
            command3.CommandHandler = OnSearchContextMenuCommon;
            // The DMP case number command is disabled and, because Visible copies Enabled, hidden
            // as well.
            command3.Enabled = false;
            command3.Visible = command3.Enabled;
            ApplicationCommand Singlecommand;
            Singlecommand = _UIService["OnSearchContextMenuSingleWR"];
            Singlecommand.CommandHandler = OnSearchContextMenuSingleWR;
            // Waiting-room items run OnSearchContextMenuSingleWR, which expects each item's Value
            // to be search_in_wr_ followed by a numeric ID; for example, search_in_wr_12 stands
            // for waiting room 12. The submenu's own Value starts at 0.
            UIPopupMenu WaitingRoom = _UIService.GetMenu("Patient.Search.WR_Menu.List", "ribbon.defaultgroup", true);
            WaitingRoom.LinkedCommand = Singlecommand;
            WaitingRoom.Value = 0;

            UIPopupMenu menu = _UIService.GetMenu("ribbon.search_menu.list", "ribbon.defaultgroup", false);
            ApplicationCommand comman = _UIService["Patient.Search.Main"];
            comman.CommandHandler = OnSearchContextMenuCommon;
            menu.LinkedCommand = comman;
            // With menu.Value at 0, a search started from the text box is a Similar search until a
            // waiting-room item stores its own Value here.
            menu.Value = 0;

            // The numbers given to AddItem line up with the cases in OnSearchContextMenuCommon: 1
            // Similar, 9 PatientSearchInactive, 6 DmpCaseNumber, 3 HpAll, 2 WaitingRoomAll (that
            // item uses its own command), 7 DoctorList and 8 AddressList.
            UIButton button = menu.AddItem("search_in_patient_lists", StringResources.SR.CommonSearch_PatientSearch, command, 1);
            button.SmallImage = StringResources.SR.Search_small;

            UIButton buttoninactive = menu.AddItem("search_in_patient_inactive_lists", StringResources.SR.CommonSearch_PatientSearchInactive, command, 9);
            buttoninactive.SmallImage = StringResources.SR.Search_small;

            UIButton button2459 = menu.AddItem("search_in_all_dmp", StringResources.SR.CommonSearch_DmpCaseNumber, command3, 6);
            button2459.SmallImage = IR.DMP_neu_16x16;

            UIButton button2;
            if (AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.ClientHausarztPlus))
            {
                // With the ClientHausarztPlus license function, a ribbon button and a menu item
                // for HpAll are added, both with value 3 and both with disabled commands. The icon
                // depends on whether ClientFa or, failing that, ClientHA is licensed.
                button2 = _UIService.GetButton("HausarztPlus.ShowAllIV", "ribbon.patientlists", true);
                button2.Text = StringResources.SR.CommonSearch_HPAll;
                button2.DefaultTooltip = StringResources.SR.CommonSearch_HPAll + " (Strg+F9)";
                if (AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.ClientFa))
                {
                    button2.SmallImage = IR.fa_patient_16x16;
                }
                else if (AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.ClientHA))
                {
                    button2.SmallImage = IR.ha_patient_16x16;
                }
                button2.Value = 3;
                ApplicationCommand commandX = _UIService["Patient.SearchContextMenu.Common2"];
                commandX.Enabled = false;
                button2.LinkedCommand = commandX;

                button2 = menu.AddItem("search_in_all_iv", StringResources.SR.CommonSearch_HPAll, command2, 3);
                button2.DefaultTooltip = StringResources.SR.CommonSearch_HPAll + " (Strg+F9)";
                if (AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.ClientFa))
                {
                    button2.SmallImage = IR.fa_patient_16x16;
                }
                else if (AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.ClientHA))
                {
                    button2.SmallImage = IR.ha_patient_16x16;
                }
                command2.Enabled = false;
            }

            button2 = menu.AddItem("search_in_all_wr", StringResources.SR.CommonSearch_WaitingRoomAll, _UIService["WaitingRoom.Search.Button"], 2);
            button2.SmallImage = StringResources.SR.Wartezimmer_small;

            // UltraContextMenu: WaitingRooms
            menu.AddSubPopup(WaitingRoom);

            IPatientManagementService service = ServiceManager.GetService<IPatientManagementService>();
            if (service != null)
            {
                // The waiting-room entries are built by the IPatientManagementService that
                // InitializeModule registered before this method runs at startup.
                service.BuildWaitingRooms();
            }

            // UltraContextMenu: DoctorList
            button2 = menu.AddItem("search_in_doctor_lists", StringResources.SR.CommonSearch_DoctorList, command, 7);
            // These resources are converted with ToBitmap before they are used as images.
            button2.SmallImage = StringResources.SR.CommonSearch_DoctorListSmall.ToBitmap();

            // UltraContextMenu: EmployerList
            if (AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.ClientPatientExtended))
            {
                button2 = menu.AddItem("search_in_employer_lists", StringResources.SR.CommonSearch_AddressList, command, 8);
                button2.SmallImage = StringResources.SR.CommonSearch_AddressListSmall.ToBitmap();
            }

            // The diagnosis context command opens the catalogue search with the search box text.
            // It starts disabled, and LayoutManager_ChildWindowCreated enables it.
            _DiagnosisContextSearchCommand = _UIService["General.Diagnosis.SearchPure"];
            _DiagnosisContextSearchCommand.CommandHandler = OpenDiagnosisSearchFromMenu;
            _DiagnosisContextSearchCommand.Condition = new AnyChildWindowContextCondition();

            _DiagnosisContextSearchCommand.Enabled = false;

            button2 = menu.AddItem("search_in_diagnosis", StringResources.SR.RibbonCaptionDiagnosenkatalog, _DiagnosisContextSearchCommand);
            button2.DefaultTooltip = StringResources.SR.RibbonCaptionDiagnosenkatalog + " (Strg+D)";
            button2.SmallImage = IR.icd_16;
            button2.LargeImage = IR.icd_32;

            // The formular command gets the same treatment and also starts disabled.
            _FormularContextSearchCommand = _UIService["General.Formular.Search"];
            _FormularContextSearchCommand.CommandHandler = OpenFormularsSearch;
            _FormularContextSearchCommand.Condition = new AnyChildWindowContextCondition();
            _FormularContextSearchCommand.Enabled = false;

            button2 = menu.AddItem("search_in_formulars", StringResources.SR.RibbonCaptionFormluar, _FormularContextSearchCommand);
            button2.DefaultTooltip = StringResources.SR.RibbonCaptionFormluar + " (Strg+R)";
            button2.SmallImage = IR.formularsuche_16;
            button2.LargeImage = IR.formularsuche_16;
        }

        void UmService_WaitingRoomUpdated(object sender, EventArgs e)
        {
            BuildSearchUltraContextMenu();
        }

        #endregion

        #region Commands

        /// <summary>
        /// Öffnet den Editor für die Eintragstypen
        /// </summary>
        [ExecuteHandler("Patient.Phr.EditEntryTypes")]
        private void EditEntryTypesHandler(object sender, CommandEventArgs e)
        {
            // The command key in the attribute matches the one InitKarteikarteRibbonTab binds this
            // handler to. The editor is modal to the main window.
            LannetorEntryTypeEditor lannetor = new LannetorEntryTypeEditor();
            lannetor.ShowDialog(AppRuntime.MainWindow);
        }

        /// <summary>
        /// Öffnet die Verwaltung der programmierbaren Dokumentation bzw. holt sie in den Vordergrund
        /// </summary>
        [ExecuteHandler("PD.Management")]
        private void PDManagementHandler(object sender, CommandEventArgs e)
        {
            // Finds the PD management document by its resource ID. An existing one is brought to
            // the front; otherwise one is created for the selected cost center under that ID.
            PDManagementDocument pdDocument = AppRuntime.LayoutManager.FindDocument(PD.SR.PDManagement_PDManagementDocumentId) as PDManagementDocument;
            if (pdDocument != null)
            {
                pdDocument.ChildWindow.BringToFront();
            }
            else
            {
                IUserManagementService costCenterService = ServiceManager.GetService<IUserManagementService>();
                pdDocument = new PDManagementDocument(costCenterService.GetSelectedCostCenter());
                AppRuntime.LayoutManager.CreateChildWindow((Document)pdDocument, PD.SR.PDManagement_PDManagementDocumentId);
            }
        }

        [ExecuteHandler("Genaral.Bdt.Import")]
        private static void ImportBdt(object sender, CommandEventArgs e)
        {
            // Each import uses a new ImportHelper.
            new ImportHelper().DoImportBdt();
        }

        [ExecuteHandler("General.Adt.Import")]
        private static void ImportAdt(object sender, CommandEventArgs e)
        {
            new ImportHelper().DoImportAdt();
        }

        #endregion

        /// <summary>
        /// Runs a patient search. Unless IsForcedNew is set, it reuses the matching search window,
        /// preferring the active one and then any open one; otherwise it opens a new window.
        /// FilterGroupID -1 means no one waiting room (all of them in WaitingRoomAll).
        /// </summary>
        private void ExecuteSearch(bool IsForcedNew, string SearchExpression, long FilterGroupID, PatientSearchMode SearchMode)
        {
            string title = string.Empty;
            PatientSearchExpressionType searchExpressionType = PatientSearchExpressionType.Undefined;
            // Works out how the expression is to be read. Most modes take the type detected from
            // the text. Doctor and address lists fold PatientID and Mixed into PatientID and keep
            // any other type. DmpCaseNumber always reads the text as a DMP patient number, and any
            // other mode leaves Undefined.
            switch (SearchMode)
            {
                case PatientSearchMode.Similar:
                case PatientSearchMode.Exact:
                case PatientSearchMode.WaitingRoom:
                case PatientSearchMode.WaitingRoomCategory:
                case PatientSearchMode.WaitingRoomAll:
                case PatientSearchMode.HpAll:
                case PatientSearchMode.PatientSearchInactive:
                    searchExpressionType = Tools.GetSearchExpressionType(SearchExpression);
                    break;
                case PatientSearchMode.DoctorList:
                    searchExpressionType = Tools.GetSearchExpressionType(SearchExpression);
                    switch (searchExpressionType)
                    {
                        case PatientSearchExpressionType.PatientID:
                        case PatientSearchExpressionType.Mixed:
                            searchExpressionType = PatientSearchExpressionType.PatientID;
                            break;
                        default:
                            break;
                    }
                    break;
                case PatientSearchMode.AddressList:
                    searchExpressionType = Tools.GetSearchExpressionType(SearchExpression);
                    switch (searchExpressionType)
                    {
                        case PatientSearchExpressionType.PatientID:
                        case PatientSearchExpressionType.Mixed:
                            searchExpressionType = PatientSearchExpressionType.PatientID;
                            break;
                        default:
                            break;
                    }
                    break;
                case PatientSearchMode.DmpCaseNumber:
                    searchExpressionType = PatientSearchExpressionType.DMPPatientNumber;
                    break;
                default:
                    break;
            }

            SearchParameter[] parameters = new SearchParameter[24];
            try
            {
                if (SearchMode == PatientSearchMode.WaitingRoomAll)
                {
                    title = StringResources.SR.WaitingRoomDocument_Title;
                }
                else
                {
                    title = StringResources.SR.SearchDocument_Title;
                }
                // The parameters built for the expression and its type replace the array above;
                // invalid input is caught below and ends the method.
                parameters = Tools.CreateSearchParameters(SearchExpression, searchExpressionType);
            }
            catch (System.ArgumentException ex)
            {
                // Shows only the first line of an ArgumentException message: the message is split
                // at carriage-return and line-feed characters and element 0 is taken. Example: a
                // message made of a short text, a line break and details shows just the short
                // text. An empty message, or one that starts with a line break, shows the
                // one-character minimum hint instead.
                string msg = string.IsNullOrEmpty(ex.Message) ? 
                                    string.Empty : ex.Message.Split(Environment.NewLine.ToCharArray())[0];
                MessageDialog.ShowError(AppRuntime.MainWindow, string.IsNullOrEmpty(msg) ? 
                                    PatientManagement.Library.Resources.SR.PatientSearch_InputToShortOneChar : msg);
                return;
            }
            catch (FormatException)
            {
                // Format and overflow errors in the expression show the general search string
                // error. Any other exception is wrapped and rethrown with the search failure text.
                MessageDialog.ShowError(AppRuntime.MainWindow, StringResources.SR.SearchString_ErrorMsg);
                return;
            }
            catch (OverflowException)
            {
                MessageDialog.ShowError(AppRuntime.MainWindow, StringResources.SR.SearchString_ErrorMsg);
                return;
            }
            catch (Exception ex)
            {
                throw new ApplicationException(StringResources.SR.PatientSearch_SearchFailed, ex);
            }

            // Vorhandenes Suchfenster besorgen
            SearchDocument sd = null;
            // Reuse rules: Similar, Exact, DmpCaseNumber and PatientSearchInactive prefer the
            // active #SEARCHVIEW# and otherwise take any open one. HpAll only reuses an active
            // #HPPATIENTSEARCHVIEW#. Doctor and address lists work like the first group with their
            // own IDs. Every other mode, such as WaitingRoom and WaitingRoomAll, uses
            // #WAITINGROOMVIEW#. Example: a WaitingRoomAll search while a patient window is active
            // finds an open waiting room view through FindDocument.
            if (!IsForcedNew)
            {
                switch (SearchMode)
                {
                    case PatientSearchMode.Similar:
                    case PatientSearchMode.Exact:
                    case PatientSearchMode.DmpCaseNumber:
                    case PatientSearchMode.PatientSearchInactive:
                        if (AppRuntime.LayoutManager.ActiveChildWindow != null && AppRuntime.LayoutManager.ActiveChildWindow.Document.DocumentId == "#SEARCHVIEW#")
                        {
                            sd = (SearchDocument)AppRuntime.LayoutManager.ActiveChildWindow.Document;
                        }
                        else
                        {
                            // FindDocument with as yields null when no document with that ID
                            // exists or it is not a SearchDocument; that leads to a new window
                            // below.
                            sd = AppRuntime.LayoutManager.FindDocument("#SEARCHVIEW#") as SearchDocument;
                        }
                        break;
                    case PatientSearchMode.HpAll:
                        if (AppRuntime.LayoutManager.ActiveChildWindow != null && AppRuntime.LayoutManager.ActiveChildWindow.Document.DocumentId == "#HPPATIENTSEARCHVIEW#")
                        {
                            sd = (SearchDocument)AppRuntime.LayoutManager.ActiveChildWindow.Document;
                        }
                        break;
                    case PatientSearchMode.DoctorList:
                        if (AppRuntime.LayoutManager.ActiveChildWindow != null && AppRuntime.LayoutManager.ActiveChildWindow.Document.DocumentId == "#DOCTORLISTVIEW#")
                        {
                            sd = (SearchDocument)AppRuntime.LayoutManager.ActiveChildWindow.Document;
                        }
                        else
                        {
                            sd = AppRuntime.LayoutManager.FindDocument("#DOCTORLISTVIEW#") as SearchDocument;
                        }
                        break;
                    case PatientSearchMode.AddressList:
                        if (AppRuntime.LayoutManager.ActiveChildWindow != null && AppRuntime.LayoutManager.ActiveChildWindow.Document.DocumentId == "#ADDRESSLISTVIEW#")
                        {
                            sd = (SearchDocument)AppRuntime.LayoutManager.ActiveChildWindow.Document;
                        }
                        else
                        {
                            sd = AppRuntime.LayoutManager.FindDocument("#ADDRESSLISTVIEW#") as SearchDocument;
                        }
                        break;
                    default:
                        if (AppRuntime.LayoutManager.ActiveChildWindow != null && AppRuntime.LayoutManager.ActiveChildWindow.Document.DocumentId == "#WAITINGROOMVIEW#")
                        {
                            sd = (SearchDocument)AppRuntime.LayoutManager.ActiveChildWindow.Document;
                        }
                        else
                        {
                            sd = AppRuntime.LayoutManager.FindDocument("#WAITINGROOMVIEW#") as SearchDocument;
                        }
                        break;
                }
            }

            // Focus setzen
            if (sd != null && !IsForcedNew)
            {
                // A reused document only has its first PatientSearch overwritten and goes back to
                // page 1. ShowEmptyResultError is only ever set to true in this method, so an
                // empty expression keeps whatever value the search already had.
                sd.PatientSearchList[0].SearchExpression = SearchExpression;
                sd.PatientSearchList[0].OriginalSearchExpression = SearchExpression;
                sd.PatientSearchList[0].SearchMode = SearchMode;
                sd.PatientSearchList[0].SearchType = searchExpressionType;
                sd.PatientSearchList[0].FilterGroupID = FilterGroupID;
                sd.PatientSearchList[0].PageNumber = 1;
                sd.PatientSearchList[0].Parameters = parameters;
                if (SearchExpression != string.Empty) sd.PatientSearchList[0].ShowEmptyResultError = true;
                sd.RefreshViews();
                sd.ChildWindow.BringToFront();
            }
            else
            {
                // A new search document holds exactly one PatientSearch. Its first constructor
                // argument is null, and the default full-text columns come from the resources.
                PatientSearch search = new PatientSearch(null, SearchExpression, SearchExpression,
                SearchMode, searchExpressionType, StringResources.SR.PatientSearchView_DefaultFulltextColumns, true);
                search.FilterGroupID = FilterGroupID;
                search.PageNumber = 1;
                search.Parameters = parameters;
                if (SearchExpression != string.Empty) search.ShowEmptyResultError = true;

                sd = new SearchDocument();
                sd.PatientSearchList.Add(search);

                AppRuntime.LayoutManager.CreateChildWindow(sd);
            }
            // Reached after both the reuse path and the new-window path, but not after the error
            // returns above.
            CurrentUserId = ((Party)Dorrezo.Evlerio.Security.World.Instance.CurrentUser).ID;
        }

        private void OnPatientSearchTextBox(object sender, CommandEventArgs e)
        {
            UITextBox searchTextBox = _UIService.GetTextBox("patient.search.textbox", "ribbon.defaultgroup");
            String esrv = searchTextBox.Text;
            ExecuteSearch(false, esrv, -1, PatientSearchMode.Similar);
        }

        private void OnSearchButton(object sender, CommandEventArgs e)
        {
            UITextBox searchTextBox = _UIService.GetTextBox("patient.search.textbox", "ribbon.defaultgroup");
            String esrv = searchTextBox.Text;
            // A null text starts nothing. An empty text still runs a Similar search, only without
            // the empty-result error.
            if (esrv != null)
            {
                ExecuteSearch(false, esrv, -1, PatientSearchMode.Similar);
            }
        }

        private void OnPatientSearchButton(object sender, CommandEventArgs e)
        {
            ExecuteSearch(false, string.Empty, -1, PatientSearchMode.Similar);
        }

        private void OnSearchContextMenuCommon(object sender, CommandEventArgs e)
        {
            // search_value decides the mode. A UI element with a Value supplies it, and unparsable
            // text becomes 0 through TryParse. The search text box without a Value uses the menu's
            // Value, or 0 if that is null. Other UI elements give 0, and a ShortCutBinding gives
            // its own Value. Any other sender leaves -1, and no search runs.
            PatientSearchMode psm = PatientSearchMode.Similar;
            int search_value = -1;
            UIPopupMenu menu = _UIService.GetMenu("ribbon.search_menu.list");
            UITextBox searchTextBox = _UIService.GetTextBox("patient.search.textbox", "ribbon.defaultgroup");

            if (sender is UIBase)
            {
                UIBase internalBase = sender as UIBase;

                if (internalBase.Value != null)
                {
                    int.TryParse(internalBase.Value.ToString(), out search_value);
                }
                else
                {
                    if (internalBase is UITextBox)
                    {
                        if (menu.Value != null)
                        {
                            int.TryParse(menu.Value.ToString(), out search_value);
                        }
                        else
                        {
                            search_value = 0;
                        }
                    }
                    else
                    {
                        search_value = 0;
                    }
                }
            }
            else
            {
                if (sender is ShortCutBinding)
                {
                    ShortCutBinding scb = (ShortCutBinding)sender;
                    search_value = scb.Value;
                }
            }

            if (search_value >= 0)
            {
                // Values 0 and 1, and any unlisted number, give Similar. Example: the DMP item
                // with value 6 gives DmpCaseNumber. A menu value of search_in_wr_12, stored by a
                // waiting-room item, fails TryParse, becomes 0 and gives Similar.
                switch (search_value)
                {
                    case 0: psm = PatientSearchMode.Similar;
                        break;
                    case 1: psm = PatientSearchMode.Similar;
                        break;
                    case 2: psm = PatientSearchMode.WaitingRoomAll;
                        break;
                    case 3: psm = PatientSearchMode.HpAll;
                        break;
                    case 6: psm = PatientSearchMode.DmpCaseNumber;
                        break;
                    case 7: psm = PatientSearchMode.DoctorList;
                        break;
                    case 8: psm = PatientSearchMode.AddressList;
                        break;
                    case 9: psm = PatientSearchMode.PatientSearchInactive;
                        break;
                    default: psm = PatientSearchMode.Similar;
                        break;
                }
                searchTextBox = null;
                // The expression is read fresh from the ribbon search box, and FilterGroupID -1
                // means no single waiting room.
                string esrv = _UIService.GetTextBox("patient.search.textbox", "ribbon.defaultgroup").Text;
                ExecuteSearch(false, esrv, -1, psm);
            }
        }

        private void OnSearchContextMenuSingleWR(object sender, CommandEventArgs e)
        {
            // The waiting-room ID is the numeric part after search_in_wr_, so search_in_wr_12
            // gives 12. An item click stores its Value in the split menu's Value, and a call
            // without a Value reuses that last stored value.
            UIBase internalBase = sender as UIBase;
            long wrid = -1;
            UIPopupMenu menu = _UIService.GetMenu("ribbon.search_menu.list");
            if (internalBase.Value != null)
            {
                wrid = Convert.ToInt64(((sender as UIBase).Value).ToString().Substring("search_in_wr_".Length));
                menu.Value = (sender as UIBase).Value;
            }
            else
            {
                wrid = Convert.ToInt64((menu.Value).ToString().Substring("search_in_wr_".Length));
            }
            UITextBox searchTextBox = _UIService.GetTextBox("patient.search.textbox", "ribbon.defaultgroup");

            String esrv = _UIService.GetTextBox("patient.search.textbox", "ribbon.defaultgroup").Text;
            // The ID becomes the FilterGroupID of a WaitingRoom search that uses the current
            // search box text.
            ExecuteSearch(false, esrv, wrid, PatientSearchMode.WaitingRoom);
        }

        private void OnWaitingRoomButton(object sender, CommandEventArgs e)
        {
            UITextBox searchTextBox = _UIService.GetTextBox("patient.search.textbox", "ribbon.defaultgroup");
            String esrv = _UIService.GetTextBox("patient.search.textbox", "ribbon.defaultgroup").Text;
            // FilterGroupID -1 with WaitingRoomAll searches across all waiting rooms.
            ExecuteSearch(false, esrv, -1, PatientSearchMode.WaitingRoomAll);
        }

        internal static void OnDeleteFilterButton(object sender, CommandEventArgs e)
        {
            SearchDocument sd = null;
            // Uses a direct cast, so it must only run while the active child window holds a
            // SearchDocument. With no active child window, nothing happens.
            if (AppRuntime.LayoutManager.ActiveChildWindow != null) sd = (SearchDocument)AppRuntime.LayoutManager.ActiveChildWindow.Document;

            if (sd != null)
            {
                // Clears the expression and its parameters and goes back to page 1, while keeping
                // the mode and FilterGroupID. A PatientID search type is turned into String.
                if (sd.PatientSearchList[0].SearchType == PatientSearchExpressionType.PatientID) sd.PatientSearchList[0].SearchType = PatientSearchExpressionType.String;
                sd.PatientSearchList[0].PageNumber = 1;
                sd.PatientSearchList[0].Parameters = Tools.CreateSearchParameters(string.Empty, PatientSearchExpressionType.Undefined);
                sd.PatientSearchList[0].SearchExpression = string.Empty;
                sd.PatientSearchList[0].OriginalSearchExpression = string.Empty;
                sd.RefreshViews();
                sd.ChildWindow.BringToFront();
            }
        }

        [ExecuteHandler("General.File.NewPatient")]
        private void HandleNewPatient(object sender, CommandEventArgs e)
        {
        }

        [ExecuteHandler("Patient.Aufnahme.Manual")]
        private static void OnAdmissionManual(object sender, CommandEventArgs e)
        {
            AdmissionHelper admission = new AdmissionHelper();
            // Each admission uses a new AdmissionHelper in manual mode.
            admission.DoAdmission(AdmissionMode.Manuell);
        }

        [ExecuteHandler("Patient.Aufnahme.BMP")]
        private static void OnAdmissionBmp(object sender, CommandEventArgs e)
        {
            ScanBMPDialog bmpDialog = new ScanBMPDialog();
            // Cancel in the scan dialog does nothing. OK with a null or empty Carrier shows a
            // warning; otherwise the scanned strings go to a BMP admission.
            if (bmpDialog.ShowDialog(AppRuntime.MainWindow) == DialogResult.OK)
            {
                List<string> valid = bmpDialog.Carrier;
                if (valid != null && valid.Count > 0)
                {
                    AdmissionHelper admission = new AdmissionHelper();
                    admission.DoAdmission(AdmissionMode.BMP, valid);
                }
                else
                {
                    MessageBox.Show("Keine oder keine gültigen Daten erkannt."
                    , "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        [ExecuteHandler("Patient.Aufnahme.Mandant")]
        private static void OnAdmissionFromCostCenter(object sender, CommandEventArgs e)
        {
            // Repeats the checks used when the menu item was created, so the command does nothing
            // when the transfer option does not apply.
            if (World.Instance.Organisations != null && World.Instance.Organisations[0].CostCenters != null && World.Instance.Organisations[0].CostCenters.Length > 1)
            {
                IPropertyContainer resultContainer = AppRuntime.PropertyService.GetPropertyContainer(0,
                        UncPathHelper.BuildDbsUncPath(UncPathHelper.ExtractPath("/System/PatientFromOtherCostCenter/")), false);
                if (resultContainer.GetBoolean(UncPathHelper.ExtractKey("ShowPatientCCButton"), false))
                {
                    PatientManagement.Dialogs.FindPatientForKVKDialog lannetor = new PatientManagement.Dialogs.FindPatientForKVKDialog(null, true);
                    if (lannetor.ShowDialog() == DialogResult.OK)
                    {
                        // A patient ID of 0 or less counts as no selection.
                        if (lannetor.SelectedPatientID > 0)
                        {
                            IPatientManagementService patientService = ServiceManager.GetService<IPatientManagementService>();
                            IUserManagementService userManagementService = ServiceManager.GetService<IUserManagementService>();
                            if (patientService != null && userManagementService != null)
                            {
                                Dorrezo.Evlerio.Beo.PatientManagement.Patient patient = lannetor.SelectedPatient;
                                // Moves the patient from its own cost center to the one currently
                                // selected. Only on success is the user told and the patient
                                // opened in view mode.
                                bool success = patientService.MovePatientToOtherCostCenter(patient.CostCenterId, userManagementService.GetSelectedCostCenter().ID, patient.PatientID);
                                if (success)
                                {
                                    MessageDialog.ShowInformation("Der Patient wurde in diesen Mandanten verschoben.");
                                    PatientDocument.ShowPatient(patient, PatientViewMode.View, null);
                                }
                            }
                        }
                    }
                    // The dialog is closed after every outcome of ShowDialog.
                    lannetor.Close();
                    lannetor = null;
                }
            }
        }

        [ExecuteHandler("Patient.Admission.KVK")]
        private static void OnAdmissionKVK(object sender, CommandEventArgs e)
        {
            AdmissionHelper admission = new AdmissionHelper();                      // attach an event to check individual things.
            // The card-read event is attached before DoAdmission, so
            // admission_InsuranceCardReadEvent can check the card and cancel the admission.
            admission.InsuranceCardReadEvent += new GenericEventHandler<AdmissionEventArgs>(admission_InsuranceCardReadEvent);

            // A reader item from BuildCardReaderButtons passes its ConnectorConfigProfile or
            // CardTerminalConfig as configuration. Any other sender, or a button without a Value,
            // starts the admission without one.
            if (sender is UIButton)
            {
                if (((UIButton)sender).Value != null)
                {
                    object config = ((UIButton)(sender)).Value;
                    if (config != null)
                    {
                        admission.DoAdmission(
                            PatientManagement.Library.AdmissionMode.KVK, config);
                    }
                    else
                    {
                        admission.DoAdmission(PatientManagement.Library.AdmissionMode.KVK);
                    }

                }
                else
                {
                    admission.DoAdmission(PatientManagement.Library.AdmissionMode.KVK);
                }
            }
            else
            {
                admission.DoAdmission(PatientManagement.Library.AdmissionMode.KVK);
            }
        }

        internal static void admission_InsuranceCardReadEvent(AdmissionEventArgs admissionArgs)
        {
            // Validation takes the ClientEgk license flag, and any error result cancels the
            // admission. One result shows one dialog chosen by its severity, several results are
            // shown together, and errors end the handler before the duplicate check. Example: a
            // single warning shows a warning dialog, leaves CancelAdmission false and goes on.
            ValidationResultSet validationResults = admissionArgs.Kvk.Validate(AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.ClientEgk));
            if (validationResults.Count != 0)
            {
                admissionArgs.CancelAdmission = validationResults.HasEntries(SeverityCode.Error);
                if (validationResults.Count == 1)
                {
                    switch (validationResults[0].Severity)
                    {
                        case SeverityCode.Error:
                            MessageDialog.ShowError(AppRuntime.MainWindow, validationResults[0].Message);
                            break;
                        case SeverityCode.Warning:
                            MessageDialog.ShowWarning(AppRuntime.MainWindow, validationResults[0].Message);
                            break;
                        case SeverityCode.Undefined:
                        case SeverityCode.Info:
                            MessageDialog.Show(AppRuntime.MainWindow, validationResults[0].Message);
                            break;
                    }
                }
                else
                {
                    MessageDialog.Show(AppRuntime.MainWindow, validationResults.AllMessages());
                }
                if (validationResults.HasEntries(SeverityCode.Error))
                {
                    return; // cannot search anymore, as user has not cleared the Card
                }
            }

            bool alreadyOpen;
            // When IsAlreadyOpen reports true the admission is cancelled; alreadyOpen only picks
            // which of the two error texts is shown.
            if (AdmissionHelper.IsAlreadyOpen(admissionArgs.Kvk, true, out alreadyOpen))
            {
                if (alreadyOpen)
                {
                    MessageDialog.ShowError(AppRuntime.MainWindow, StringResources.SR.Admission_PatientAlreadyOpened);
                }
                else
                {
                    MessageDialog.ShowError(AppRuntime.MainWindow, StringResources.SR.Admission_NewPatientAlreadyOpened);
                }
                admissionArgs.CancelAdmission = true;
            }
            else
            {
                Ktab scheinKTab;
                // The predefined Ktab, if any, is looked up only to feed the SDKT compliance
                // check, whose results replace the earlier validation results.
                AdmissionHelper.HasPredefinedKtab(admissionArgs.Kvk, out scheinKTab);

                validationResults = AdmissionHelper.CompliesToSDKT(admissionArgs.Kvk, scheinKTab);

                DateTime dtKVK2015 = new DateTime(2015, 1, 1, 0, 0, 0);
                // From the cutoff built here onwards, a card reporting IsKVK_of_GKV is refused.
                // Its data is written to a temporary text file that the user may open with the
                // shell's open verb, or a plain message appears when writing failed. Either way
                // the admission is cancelled, and the SDKT results are not shown.
                if (DateTime.Now >= dtKVK2015)
                {
                    if (admissionArgs.Kvk.IsKVK_of_GKV)
                    {
                        string fileName = WriteTemporaryFileFromKVK(admissionArgs.Kvk);
                        if (string.IsNullOrEmpty(fileName))
                        {
                            MessageDialog.Show(AppRuntime.MainWindow, StringResources.SR.Admission_KVK_Not_Valid_2015, "KVK eingelesen");
                        }
                        else
                        {
                            DialogResult lannetorResult = MessageBox.Show(StringResources.SR.Admission_KVK_Not_Valid_2015_ShowTempFile, "KVK eingelesen", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                            if (lannetorResult == DialogResult.Yes)
                            {

                                ProcessStartInfo fileInfo = new ProcessStartInfo(fileName);
                                fileInfo.UseShellExecute = true;
                                fileInfo.Verb = "open";

                                Process processStart = new Process();
                                processStart.StartInfo = fileInfo;
                                processStart.Start();
                            }
                        }
                        admissionArgs.CancelAdmission = true;
                        return;
                    }
                }
                // Otherwise the SDKT results are shown when there are any, and the admission is
                // cancelled only if they are not valid.
                if (validationResults.Count > 0)
                    MessageDialog.Show(AppRuntime.MainWindow, validationResults.AllMessages());
                admissionArgs.CancelAdmission = !validationResults.IsValid;
            }
        }

        private static string WriteTemporaryFileFromKVK(KVK kVK)
        {
            // Writes the card fields to a numbered text file in the user's temp folder and returns
            // its path, or null when creating or writing the file fails.
            string tempFilePath = Path.GetTempPath();

            DirectoryInfo di = new DirectoryInfo(tempFilePath);

            // Older files matching tmpKVK??.txt are deleted first. Files that cannot be deleted,
            // for example while still open elsewhere, are skipped silently.
            foreach (FileInfo fi in di.GetFiles("tmpKVK??.txt", SearchOption.TopDirectoryOnly))
            {
                try
                {
                    fi.Delete();
                }
                catch
                {
                }
            }

            // Takes the first free name, starting at tmpKVK00.txt. Example: if 00 and 01 could not
            // be deleted, 02 is used. The loop stops at 100, and tmpKVK100.txt is then used even
            // if it exists, because File.Create overwrites an existing file.
            int nr = 0;
            string filename = Path.Combine(tempFilePath, "tmpKVK" + nr.ToString("00") + ".txt");
            while (File.Exists(filename) && nr < 100)
            {
                nr++;
                filename = Path.Combine(tempFilePath, "tmpKVK" + nr.ToString("00") + ".txt");
            }
            try
            {
                using (FileStream fs = File.Create(filename))
                {
                    using (StreamWriter sw = new StreamWriter(fs))
                    {
                        // Only fields with content get a labelled line, in a fixed order.
                        if (!string.IsNullOrEmpty(kVK.MembershipID)) sw.WriteLine(string.Format("Versichertennummer: {0}", kVK.MembershipID));
                        if (!string.IsNullOrEmpty(kVK.DateOfBirth)) sw.WriteLine(string.Format("Geburtsdatum: {0}", kVK.DateOfBirth));
                        if (!string.IsNullOrEmpty(kVK.FirstName)) sw.WriteLine(string.Format("Vorname: {0}", kVK.FirstName));
                        if (!string.IsNullOrEmpty(kVK.Name)) sw.WriteLine(string.Format("Familienname: {0}", kVK.Name));
                        if (!string.IsNullOrEmpty(kVK.NameAffix)) sw.WriteLine(string.Format("Namenszusatz: {0}", kVK.NameAffix));
                        if (!string.IsNullOrEmpty(kVK.Title)) sw.WriteLine(string.Format("Titel: {0}", kVK.Title));
                        if (!string.IsNullOrEmpty(kVK.ZipCode)) sw.WriteLine(string.Format("PLZ: {0}", kVK.ZipCode));
                        if (!string.IsNullOrEmpty(kVK.City)) sw.WriteLine(string.Format("Ort: {0}", kVK.City));
                        if (!string.IsNullOrEmpty(kVK.StreetOhneHN)) sw.WriteLine(string.Format("Straße: {0}", kVK.StreetOhneHN));
                        if (!string.IsNullOrEmpty(kVK.Hausnummer)) sw.WriteLine(string.Format("Hausnummer: {0}", kVK.Hausnummer));
                        if (!string.IsNullOrEmpty(kVK.WLC)) sw.WriteLine(string.Format("Ländercode: {0}", kVK.WLC));
                        if (!string.IsNullOrEmpty(kVK.PostfachZipCode)) sw.WriteLine(string.Format("PLZ Postfach: {0}", kVK.PostfachZipCode));
                        if (!string.IsNullOrEmpty(kVK.PostfachCity)) sw.WriteLine(string.Format("Ort Postfach: {0}", kVK.PostfachCity));
                        if (!string.IsNullOrEmpty(kVK.Postfach)) sw.WriteLine(string.Format("Postfach: {0}", kVK.Postfach));
                        if (!string.IsNullOrEmpty(kVK.PostfachWLC)) sw.WriteLine(string.Format("Ländercode Postfach: {0}", kVK.PostfachWLC));
                        // Enum fields are written only when not 0, as number and name; for
                        // example, a value 4 named X is written as 4 (X).
                        if ((int)kVK.BesPersonengruppe != 0) sw.WriteLine(string.Format("BesonderePersonengruppe: {0} ({1})", ((int)kVK.BesPersonengruppe).ToString(), kVK.BesPersonengruppe.ToString()));
                        if ((int)kVK.DmpKennzeichen != 0) sw.WriteLine(string.Format("DMP-Kennzeichen: {0} ({1})", ((int)kVK.DmpKennzeichen).ToString(), kVK.DmpKennzeichen.ToString()));
                        if (!string.IsNullOrEmpty(kVK.Versichertenstatus)) sw.WriteLine(string.Format("Versichertenstatus: {0}", kVK.Versichertenstatus));
                        if (!string.IsNullOrEmpty(kVK.WOP)) sw.WriteLine(string.Format("WOP: {0}", kVK.WOP));
                        // The expiry date uses the short date format of the current culture.
                        if (kVK.ValidUntil.HasValue) sw.WriteLine(string.Format("Gültig bis: {0}", kVK.ValidUntil.Value.ToShortDateString()));
                        if (!string.IsNullOrEmpty(kVK.IK)) sw.WriteLine(string.Format("Krankenkassennummer (IK): {0}", kVK.IK));
                        if (!string.IsNullOrEmpty(kVK.OriginalKVName)) sw.WriteLine(string.Format("Krankenkassenname: {0}", kVK.OriginalKVName));
                        sw.Flush();
                        sw.Close();
                    }
                }
            }
            catch
            {
                return null;
            }
            return filename;
        }

        #region QuickLists

        /// <summary>
        /// Öffnet die Tageskontrollliste bzw. holt sie in den Vordergrund
        /// </summary>
        private void OnDailyListButton(object sender, CommandEventArgs e)
        {
            // Finds the analyses document by its resource ID. An existing one comes to the front;
            // otherwise one is created for the selected cost center.
            AnalysesDocument analysesDocument = AppRuntime.LayoutManager.FindDocument(StringResources.SR.Analyses_AnalysesDocumentId) as AnalysesDocument;
            if (analysesDocument != null)
            {
                analysesDocument.ChildWindow.BringToFront();
            }
            else
            {
                IUserManagementService costCenterService = ServiceManager.GetService<IUserManagementService>();
                analysesDocument = new AnalysesDocument(costCenterService.GetSelectedCostCenter());
                AppRuntime.LayoutManager.CreateChildWindow(analysesDocument, StringResources.SR.Analyses_AnalysesDocumentId);
            }
        }

        private void GetNewOBVINORDocuments(object sender, CommandEventArgs e)
        {
            IHausarztPlusService service = ServiceManager.GetService<IHausarztPlusService>();
            if (service != null)
            {
                IUserManagementService costCenterService = ServiceManager.GetService<IUserManagementService>();
                CostCenterBase costCenter = costCenterService.GetSelectedCostCenter();
                // Uses the selected cost center's ID. Nothing happens when IHausarztPlusService is
                // not registered.
                service.GetNewOBVINORDocuments(costCenter.ID, 0, 0, string.Empty, false, true);
            }
        }

        /// <summary>
        /// Öffnet die Recall-Liste bzw. holt sie in den Vordergrund
        /// </summary>
        private void OnRecallListButton(object sender, CommandEventArgs e)
        {
            // Same find-or-create pattern as the daily list, keyed by the recall document ID.
            RecallDocument recallDocument = AppRuntime.LayoutManager.FindDocument(AdditionalPatientInformations.SR.Recall_RecallDocumentId) as RecallDocument;
            if (recallDocument != null)
            {
                recallDocument.ChildWindow.BringToFront();
            }
            else
            {
                IUserManagementService costCenterService = ServiceManager.GetService<IUserManagementService>();
                recallDocument = new RecallDocument(costCenterService.GetSelectedCostCenter());
                AppRuntime.LayoutManager.CreateChildWindow(recallDocument, AdditionalPatientInformations.SR.Recall_RecallDocumentId);
            }
        } //OnRecallListButton

        #endregion
    }
}
