/*
 * Registers this module's client services and builds its ribbon and application menu at startup,
 * then handles the commands those controls raise. InitializeModule adds the PDF, HTML and UI
 * services first, because RibbonInitialization and every later step go through the UI field. After
 * that it wires the mailbox button, creates the external message service in buffering mode,
 * registers option pages and printing services, and prepares the update checker.
 * OnInitializationDone is subscribed to BeforeShowMainform and runs the update checks, starts the
 * message service and may open the chat dialog. The remaining methods are command handlers that
 * open dialogs, documents, PDFs or processes, plus a logoff flow that re-runs login; the chat
 * dialog, the cached patient record service and the last help process id are kept in fields
 * between calls.
 */
#region Using Directives

using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.General.HtmlHandling;
using Dorrezo.Evlerio.Module.General.PdfHandling;
using Dorrezo.Evlerio.Services.Printing.Contract;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Beo;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.Security;
using Dorrezo.Evlerio.Module.General.ExternalMsgService;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Client.Configuration;
using Dorrezo.Evlerio.Module.General.MsgListener;
using Dorrezo.Evlerio.Module.General.Gdt;
using Dorrezo.Evlerio.Client.Services.ExternalMsgService;
using Dorrezo.Evlerio.Module.General.KVConnect;
using Dorrezo.Evlerio.Module.General.Chat;
using Dorrezo.Evlerio.Module.General.Chat.Dialogs;
using Dorrezo.Evlerio.Module.General.Print.PrintingSettings.ImportPrinterProfiles;
using Dorrezo.Evlerio.Module.General.Print.PrintingSettings.FormProfilesSettings;
using Dorrezo.Evlerio.Module.General.Print.PrintingSettings.PrinterProfilesSettings;
using Dorrezo.Evlerio.Module.General.Print.CentralPrint;
using Dorrezo.Evlerio.Module.General.Print.PrintingSettings;
using System.Xml;
using Dorrezo.Evlerio.Module.General.PrimaryChecks;
using Dorrezo.Evlerio.Module.General.Print;
using Dorrezo.Common;
using Dorrezo.Evlerio.Services.Printing.Common;
using Dorrezo.Evlerio.Module.General.UpdateCheck;
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
using Dorrezo.Common.Diagnostics;
using Application = System.Windows.Forms.Application;

#endregion Using Directives

namespace Dorrezo.Evlerio.Module.General
{
    /// <summary>
    /// ModuleInitialization implements IModuleInitialization and 
    /// IModule interfaces.it is used during startup of client 
    /// to initialize a module. InitializeModule method is called 
    /// from client module to initialize any global settings within
    /// a module
    /// </summary>
    public class ModuleInitialization : Dorrezo.Evlerio.Client.IModuleInitialization, Dorrezo.Common.IModule
    {
        #region Member Variables
        /// <summary>
        /// Created and put into buffering mode in InitializeModule, but started only in
        /// OnInitializationDone, so it depends on InitializeModule having run first.
        /// </summary>
        private ExternalMsgServiceImpl _MessageService;
        /// <summary>
        /// Only constructed in InitializeModule; the field keeps the instance reachable for as long
        /// as this module object lives.
        /// </summary>
        private GdtImportListener _GdtImportListener;
        /// <summary>
        /// Only constructed in InitializeModule; like the GDT listener, it stays reachable through
        /// this field.
        /// </summary>
        private DocumentImportListener _DocumentImportListener;
        /// <summary>
        /// The one chat window this module opens. It is null until the first open, and
        /// OnChatDialogOpen replaces it when the previous instance has been disposed.
        /// </summary>
        private ChatDialog _ChatDialog;
        
        /// <summary>
        /// reference to common UI service of client
        /// </summary>
        private Dorrezo.Evlerio.Client.Services.IUIService UI;
        /// <summary>
        /// Fetched lazily on the first PHR navigation and then reused, so a service registered
        /// after that point is not picked up.
        /// </summary>
        private Dorrezo.Evlerio.Client.Services.IPatientRecordService _PatientRecordService;
        /// <summary>
        /// Created and given its event handlers at the end of InitializeModule.
        /// OnInitializationDone calls its checks, which assumes InitializeModule has already run.
        /// </summary>
        private UpdateCheck.UpdateCheck _UpdateChecker;
        /// <summary>
        /// Id of the last help viewer process started by ShowHelpFile. It is 0 until one is started
        /// and is matched against running processes so that only that process is killed before a
        /// new one starts.
        /// </summary>
        private int _HelpProcessId;
        #endregion Member Variables

        /// <summary>
        /// constructor for ModuleInitialization class
        /// it customizes all resources
        /// </summary>
        public ModuleInitialization()
        {
            // customize all resources
            Dorrezo.NetAdvantage.Resources.Strings.Customize();
        }

        #region IModuleInitialization Members

        /// <summary>
        /// method initializes all variables and events in a module, That are 
        /// required for proper startup
        /// </summary>
        /// <returns>bool value</returns>
        public bool BeforeInitialize()
        {
            // Does no work and always reports success. All setup happens in InitializeModule.
            return true;
        }
        #endregion
        /// <summary>
        /// Runs once BeforeShowMainform fires, after InitializeModule has subscribed it. It
        /// dereferences _UpdateChecker and _MessageService without null checks, so both must
        /// already exist.
        /// </summary>
        private void OnInitializationDone(object sender, EventArgs e)
        {
            // Both checker events were subscribed in InitializeModule, so any update notice these
            // checks raise reaches UpdateCheckerShowUpdateMessage or the GALRAVIO handler below.
            _UpdateChecker.Check();
            _UpdateChecker.CheckForGALRAVIOUpdate();
            // Starts the service that InitializeModule registered and set to buffering. This is
            // the first point at which it is started.
            _MessageService.Start();
            // Null sender and args are passed because AutoStartChatDialog reads neither. The same
            // handler is also subscribed to AppRuntime.UserChanging.
            AutoStartChatDialog(null, null);
        }
        #region IModule Members
        /// <summary>
        /// This method will initialize the Module, its services and adds the command handler
        /// for the buttons
        /// </summary>
        public void InitializeModule()
        {
            // adds PdfHandlingService
            PdfHandlingService pdfSer = new PdfHandlingService();
            // Registered before anything else, so ShowPdf and the help handlers can resolve
            // IPdfHandlingService from the ServiceManager by interface.
            ServiceManager.AddService<IPdfHandlingService>(pdfSer);

            // adds HtmlHandlingService
            ServiceManager.AddService<IHtmlHandlingService>(new HtmlHandlingService());

            // adds UIService
            UI = new Dorrezo.Evlerio.Client.UI.UIService();
            // The field must be set before RibbonInitialization, because every ribbon and app-menu
            // helper dereferences UI without a null check.
            ServiceManager.AddService<IUIService>(UI);

            // Initialize Security
            SecurityManager.Initialize();

            #region Ribbon Bar

            // Runs after SecurityManager.Initialize. The mailbox button below is placed into the
            // ribbon.patientlists group, which InitializeAnmeldungRibbonTab requests first.
            RibbonInitialization();

            // KVConnect mailbox
            UIButton kvConnectButtonCF2 = UI.GetButton("ribbon.button.kvconnect_mailbox", "ribbon.patientlists");
            kvConnectButtonCF2.SmallImage = SR.KVConnect16;
            kvConnectButtonCF2.LargeImage = SR.KVConnect32;
            kvConnectButtonCF2.Text = SR.RibbonKVConnectMailbox;
            // The command is looked up by name through the UI indexer, and the click handler is
            // then attached to that command rather than to the button itself.
            kvConnectButtonCF2.LinkedCommand = UI["KVConnect.Mailbox.Show"];
            kvConnectButtonCF2.LinkedCommand.CommandHandler = new CommandEventHandler(OnClickKVConnectMailboxButton);
            // Visibility and availability are decided separately. Superusers never see the button.
            // Other users see it, but it is only enabled on the SOLVOROOne client type.
            kvConnectButtonCF2.LinkedCommand.Visible = World.Instance.CurrentUser.Type != Security.UserTypes.DORREZOAdmin;
            kvConnectButtonCF2.LinkedCommand.Enabled = AppRuntime.FeatureProvider.ClientType == AppClientType.SOLVOROOne;
            kvConnectButtonCF2.DefaultTooltip = SR.RibbonKVConnectMailbox_Tooltip;

            // Registered as IExternalMsgService and immediately put into buffering. Start is
            // deferred to OnInitializationDone, just before the main form is shown.
            _MessageService = new ExternalMsgServiceImpl();
            ServiceManager.AddService<IExternalMsgService>(_MessageService);
            _MessageService.StartBuffering();
            // Both listeners are created after the message service is registered. Their
            // constructors are the only calls this class makes on them.
            _GdtImportListener = new GdtImportListener();
            _DocumentImportListener = new DocumentImportListener();

            #endregion Ribbon Bar
            // Listen to Event which is Raised Before Showing Up the Mainform
            AppRuntime.BeforeShowMainform += OnInitializationDone;
            // Registers the appearance optionpage into the OptionsDialog
            AppRuntime.OptionsDialog.RegisterOptionPage(SR.OptionCategories_General, SR.OptionPages_Appearance, typeof(AppearanceOptionPage));

            // Restores the appearance settings right after the page is registered and before the
            // main form is shown.
            AppearanceOptionPage.RestoreSettings();
            // GDT Optionpage
            AppRuntime.OptionsDialog.RegisterOptionPage(SR.OptionCategories_Communication, SR.OptionCategories_GDT, typeof(GdtOptionPage));

            //Serialswitcher Optionpage
            AppRuntime.OptionsDialog.RegisterOptionPage(SR.OptionCategories_External_Devices, SR.OptionPages_SerialSwitcher, typeof(SerialSwitcherOptionPage));

            //Chat Optionpage
            AppRuntime.OptionsDialog.RegisterOptionPage(SR.OptionCategories_Communication, SR.OptionPages_Chat, typeof(ChatOptionsPage));

            // eArztbrief
            AppRuntime.OptionsDialog.RegisterOptionPage(SR.OptionCategories_Communication, SR.OptionPages_eArztbrief, typeof(eArztbriefOptionPage));

            #region Printing

            //add central print view service
            ServiceManager.AddService<ICentralPrintService>(new CentralPrintService());

            //print service for regular printing of a form directly from a document
            ServiceManager.AddService<IPrintService>(new Print.PrintService());

            //printer profiles service       
            ServiceManager.AddService<IPrinterProfileDataService>(new Print.PrinterProfilesDataService());

            //Printing Settings   
            ServiceManager.AddService<Services.Printing.UI.Contract.IPrintingSettingsService>(new Print.PrintingSettings.PrinterProfileService());
            // Each printing contract gets exactly one instance, registered here by interface type.
            // OnGeneralPrinterSettingsOptions later resolves IPrintingSettingsService this way.
            ServiceManager.AddService<IFormPrintDialogService>(new FormPrintDialogService());
            ServiceManager.AddService<IPrinterProfilesSettingsService>(new PrinterProfilesSettingsService());
            ServiceManager.AddService<IPrinterProfileImportService>(new PrinterProfileImportService());
            ServiceManager.AddService<IFormProfilesSettingsService>(new FormProfilesSettingsService());

            #endregion Printing
            
            #region UpdateCheck 
            // The update check's service (its checks run on the update client).
            Dorrezo.Common.Services.ServiceManager.AddServiceFactory(new Dorrezo.Common.Services.StaticChannelFactory(typeof(IUpdateService), new UpdateService()));
            // Both events are subscribed before any check runs, since Check and
            // CheckForGALRAVIOUpdate are only called later from OnInitializationDone.
            _UpdateChecker = new Dorrezo.Evlerio.Module.General.UpdateCheck.UpdateCheck();
            _UpdateChecker.ShowUpdateMessage += new EventHandler(UpdateCheckerShowUpdateMessage);
            _UpdateChecker.ShowGALRAVIOUpdateMessage += new EventHandler<UpdateCheck.GALRAVIOUpdateEventArgs>(_UpdateChecker_ShowGALRAVIOUpdateMessage);
            #endregion UpdateCheck
        }
        #endregion

        /// <summary>
        /// Asks whether to install a GALRAVIO update. The version is prefixed with "v" before
        /// parsing; for example, a version that renders as 123 is parsed from "v123". If parsing
        /// yields a date, the prompt shows it formatted as dd.MM.yyyy; otherwise a prompt without a
        /// date is shown. Either way, Yes starts the same update.
        /// </summary>
        void _UpdateChecker_ShowGALRAVIOUpdateMessage(object sender, UpdateCheck.GALRAVIOUpdateEventArgs e)
        {
            DateTime? updateDate = null;
            // updateDate is only read inside the success branch, where TryParseGALRAVIODate has
            // set it. That is why .Value is used there without a HasValue check.
            if (VOSOnlineUpdate.TryParseGALRAVIODate("v" + (e.GALRAVIOUpdateVersion.ToString()), out updateDate))
            {
                if (MessageDialog.Show(AppRuntime.MainWindow,
                string.Format(SR.General_UpdateCheckGALRAVIO_UpdatesExists_WithDate, updateDate.Value.ToString("dd.MM.yyyy")), SR.General_Caption_Hint,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    ExecuteGALRAVIOUpdate();
                }
            }
            else
            {
                // The fallback prompt when the version string does not parse. Apart from the text,
                // it behaves exactly like the dated prompt.
                if (MessageDialog.Show(AppRuntime.MainWindow,
                    SR.General_UpdateCheckGALRAVIO_UpdatesExists, SR.General_Caption_Hint,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    ExecuteGALRAVIOUpdate();
                }
            }
        }
        /// <summary>
        /// Installs the newest uninstalled VOS online update through the catalogs service, which
        /// the using block disposes when the method ends. The update runs inside LengthyOperation.
        /// On success the menu command is disabled and, when the updated record has a changelog,
        /// the part for the selected cost center is opened through the links service. On failure a
        /// stop message box is shown.
        /// </summary>
        private void ExecuteGALRAVIOUpdate()
        {
            using (var catService = Dorrezo.Common.Services.ServiceManager.GetService<ICatalogsService>())
            {
                // The result may be null or empty. In that case mostRecentUpdate stays null when
                // it reaches UpdateVOSDatabase.
                var uninstalledUpdates = catService.GetUninstalledVOSOnlineupdates();
                VOSOnlineUpdate mostRecentUpdate = null;
                if (uninstalledUpdates != null && uninstalledUpdates.Length != 0)
                {
                    if (uninstalledUpdates.Length > 1)
                    {
                        List<VOSOnlineUpdate> uninstUpdatesList = new List<VOSOnlineUpdate>(uninstalledUpdates);
                        // Picks the update with the highest OnlineUpdateID. For example, IDs 7, 12
                        // and 9 are ordered 12, 9, 7 and ID 12 is chosen. OrderByDescending is a
                        // stable sort, so among equal IDs the one listed first in the returned
                        // array wins.
                        mostRecentUpdate = uninstUpdatesList.OrderByDescending(upd => upd.OnlineUpdateID).ToList()[0];
                    }
                    else
                    {
                        // A single entry is taken directly without sorting.
                        mostRecentUpdate = uninstalledUpdates[0];
                    }
                }

                // Declared outside the lambda so that the value assigned inside the delegate is
                // still visible after Perform returns, because the closure captures the variable.
                bool updateSuccessfull = false;   
                // The main window is the owner. Both the update and the re-read below run inside
                // this delegate, while the operation is shown as in progress.
                LengthyOperation.Perform(AppRuntime.MainWindow, "Aktualisierung der Medikamentendatenbank", () =>
                {
                    updateSuccessfull = catService.UpdateVOSDatabase(mostRecentUpdate);
                    if (updateSuccessfull == true)
                    {
                        // After a successful update the record is read again by its ID, and the
                        // earlier object is replaced. The ChangeLogXML checked below therefore
                        // comes from the re-read record.
                        mostRecentUpdate = catService.GetVOSOnlineupdateByID(mostRecentUpdate.OnlineUpdateID);
                    }
                });
                // The changelog is only shown when the update succeeded and has a non-blank
                // changelog. A successful update with a blank changelog shows no changelog.
                if (updateSuccessfull)
                {
                    // Disables the menu command after an update has been installed.
                    UI["cmd.am.UpdateGALRAVIO"].Enabled = false;
                    if (string.IsNullOrWhiteSpace(mostRecentUpdate.ChangeLogXML) == false)
                    {
                        // Reduces the full changelog XML to the selected cost center's part and
                        // turns it into a file URI for NavigateTo.
                        var changeLogXML =
                            prepareMedicationUpdateChangelog(mostRecentUpdate.ChangeLogXML);
                        ServiceManager.GetService<ILinksService>().NavigateTo(changeLogXML);
                    }
                }
                else
                {
                    // Shown whenever UpdateVOSDatabase returned false. In that case the menu
                    // command stays as it was.
                    MessageBox.Show("Fehler beim Aktualisieren. Bitte kontaktieren Sie den ElvoDor One-Support und/oder versuchen Sie es zu einem späteren Zeitpunkt erneut.", "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
        }
        /// <summary>
        /// Loads the changelog XML and selects the first CostCenter element, at any depth, whose
        /// CCID attribute equals the selected cost center's ID. Its inner XML is written to a new
        /// temp file as UTF-8 without a byte order mark, and a file URI to that file is returned.
        /// When no element matches, null is returned and no file is written.
        /// </summary>
        private Uri prepareMedicationUpdateChangelog(string changeLogXML)
        {
            CostCenterBase costCenter = null;
            costCenter = ServiceManager.GetService<IUserManagementService>().GetSelectedCostCenter();

            XmlDocument completeChangeLogDocument = new XmlDocument();
            completeChangeLogDocument.LoadXml(changeLogXML);
            // The ID is inserted as a bare number, so XPath compares the attribute numerically.
            // For ID 42 the query is //CostCenter[@CCID=42], which matches CCID="42" and also
            // CCID="042".
            XmlNode costCenterChangeLogNode = completeChangeLogDocument.SelectSingleNode("//CostCenter[@CCID=" + costCenter.ID.ToString() + "]");
            Uri changeLogURI = null;
            if (costCenterChangeLogNode != null)
            {
                string changelog = costCenterChangeLogNode.InnerXml;
                // GetTempFileName creates a unique zero-byte file and returns its path. The next
                // line overwrites that file with the changelog.
                string temp = Path.GetTempFileName();
                File.WriteAllText(temp, changelog, new UTF8Encoding(false));
                changeLogURI = new Uri("file:///" + temp);
            }
            return changeLogURI;
        }
        /// <summary>
        /// Keeps at most one KVConnect document open through this handler. If the layout manager
        /// already holds one, its window is brought to the front; otherwise a new document is
        /// created in its own child window titled with its LongTitle.
        /// </summary>
        private void OnClickKVConnectMailboxButton(object sender, CommandEventArgs e)
        {
            // The layout manager is searched by the KVConnectDocument type's full name.
            Document rootDoc = AppRuntime.LayoutManager.FindDocument(typeof(KVConnectDocument).FullName);
            if (rootDoc == null)
            {
                rootDoc = new KVConnectDocument();
                AppRuntime.LayoutManager.CreateChildWindow(rootDoc, rootDoc.LongTitle);
            }
            else
            {
                rootDoc.ChildWindow.BringToFront();
            }
        }

        private void UpdateCheckerShowUpdateMessage(object sender, EventArgs e)
        {
            // Any exception while reading the client type or showing a type-specific dialog is
            // caught, and the generic update message is shown instead.
            try
            {
                // SOLVOROOne and P4mLight share one message. Client types not listed here get the
                // generic text.
                switch (AppRuntime.FeatureProvider.ClientType)
                {
                    case AppClientType.SOLVOROOne:
                    case AppClientType.P4mLight:
                        MessageDialog.Show(AppRuntime.MainWindow, SR.General_UpdateCheck_UpdatesExists_P4M, SR.General_Caption_Hint);
                        break;
                    case AppClientType.Portable:
                        MessageDialog.Show(AppRuntime.MainWindow, SR.General_UpdateCheck_UpdatesExists_PNP, SR.General_Caption_Hint);
                        break;
                    case AppClientType.InternetViewer:
                        MessageDialog.Show(AppRuntime.MainWindow, SR.General_UpdateCheck_UpdatesExists_IV, SR.General_Caption_Hint);
                        break;
                    default:
                        MessageDialog.Show(AppRuntime.MainWindow, SR.General_UpdateCheck_UpdatesExists, SR.General_Caption_Hint);
                        break;
                }
            }
            catch
            {
                // Falls back to the same generic text that the default branch uses.
                MessageDialog.Show(AppRuntime.MainWindow, SR.General_UpdateCheck_UpdatesExists, SR.General_Caption_Hint);
            }
        }

        /// <summary>
        /// Method which is called when clicked on "Allgemein -> Drucken - Druckereinstellungen"
        /// </summary> 
        /// <param name="sender">reference to the object that raised the event</param>
        /// <param name="e">the event which is raised when clicked on General.PrinterSettingsOptions</param>
        private static void OnGeneralPrinterSettingsOptions(object sender, CommandEventArgs e)
        {
            // A using statement on a null reference skips Dispose, so the null check inside is
            // reached safely. A resolved service is disposed once the handler has returned.
            using (Dorrezo.Evlerio.Services.Printing.UI.Contract.IPrintingSettingsService service = ServiceManager.GetService<Dorrezo.Evlerio.Services.Printing.UI.Contract.IPrintingSettingsService>())
            {
                if (service == null)
                {
                    return;
                }
                // The original sender and command args are passed unchanged to the printing
                // settings service.
                service.HandleShowPrintingSettings(sender, e);
            }
        }

        /// <summary>
        /// Method which is called when clicked on "Administration -> Optionen"
        /// </summary>
        /// <param name="sender">reference to the object that raised the event</param>
        /// <param name="e">the event which is raised when clicked on Options</param>
        private static void OnGeneralEditOptions(object sender, CommandEventArgs e)
        {
            // Opens the options dialog modally, owned by the main window. It contains the option
            // pages that InitializeModule registered.
            AppRuntime.OptionsDialog.ShowDialog(AppRuntime.MainWindow);
        }

        private static void OnGeneralHelpAbout(object sender, CommandEventArgs e)
        {
            // The About dialog receives the licence key of the current user's organisation. The
            // using block disposes the dialog after the modal call returns.
            using (AboutDialog dialog = new AboutDialog(AppRuntime.ContentManager, World.Instance.CurrentUser.Organisation.LicenceKey))
            {
                dialog.ShowDialog(AppRuntime.MainWindow);
            }
        }

        /// <summary>
        /// Opens the DMP manual from the application base directory through ShowPdf.
        /// </summary>
        private void OnClickDmpHelpButton(object sender, CommandEventArgs e)
        {
            ShowPdf("Manual_DMP_DE.pdf");
        }

        private void OnClickHelpButton(object sender, CommandEventArgs e)
        {
            // A client with the PCD licence function gets the PCD manual and returns early. Every
            // other client gets the default manual.
            if (AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.PCD))
            {
                ShowPdf(@"PCD_Manual_DE.pdf");
                return;
            }
            ShowPdf(@"Manual_DE.pdf");
        }

        /// <summary>
        /// Resolves the file against the AppDomain base directory, not the process working
        /// directory, and hands the full path to the PDF handling service. The service lookup
        /// relies on InitializeModule having registered IPdfHandlingService.
        /// </summary>
        private static void ShowPdf(string fileName)
        {
            var pdfHandlingService = ServiceManager.GetService<IPdfHandlingService>();
            var helpfile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName);
            pdfHandlingService.ShowPDFInAnyViewer(helpfile, false);
        }

        private void OnClickCheckForUpdButton(object sender, CommandEventArgs e)
        {
            // The update check dialog is modal. After it closes, a non-empty UpdateMessage is
            // shown in a separate dialog; a null or empty message shows nothing. The dialog is
            // disposed at the end of the using block.
            using (UpdateCheck.UpdateCheckDialog lannetor = new UpdateCheck.UpdateCheckDialog()) 
            {
            lannetor.ShowDialog();
            
            if (!string.IsNullOrEmpty(lannetor.UpdateMessage))
            {
                MessageDialog.Show(AppRuntime.MainWindow, lannetor.UpdateMessage);
            }
            }
        }

        private void OnClickContactFormExceptionButton(object sender, CommandEventArgs e)
        {
            // Each contact form is identified by a form name and a fixed date. The exception and
            // request handlers use ShowContactForm, while the eDMP order form below uses Show.
            FormViewer formViewer = new FormViewer("DORREZO_DE_KontanktformularFehler", new DateTime(2007, 11, 12));
            formViewer.ShowContactForm();
        }

        private void OnClickContactFormRequestButton(object sender, CommandEventArgs e)
        {
            var formViewer = new FormViewer("DORREZO_DE_KontaktformularAnforderung", new DateTime(2007, 11, 12));
            formViewer.ShowContactForm();
        }

        private void OnClickEDmpOrderFormButton(object sender, CommandEventArgs commandEventArgs)
        {
            var formViewer = new FormViewer("DORREZO_DE_eDMP_Bestellformular", new DateTime(2009, 10, 1));
            // Unlike the two contact form handlers, this one calls Show rather than
            // ShowContactForm.
            formViewer.Show();
        }

        private void OnClickNetViewerRunButton(object sender, CommandEventArgs e)
        {
            // The file is checked first, so a missing executable shows a message with its full
            // path instead of making Process.Start throw.
            string fileNetViewer = NetViewerFullName;
            if (File.Exists(fileNetViewer))
            {
                Process.Start(fileNetViewer);
            }
            else
            {
                MessageDialog.Show(AppRuntime.MainWindow,
                                   string.Format(SR.APP_File_CanNotBeFound, fileNetViewer));
            }
        }
        #region Ribbon Bar


        /// <summary>
        /// Ribbon Initialization
        /// </summary>
        private void RibbonInitialization()
        {
            // The order matters: the login tab creates the groups and commands that later code
            // uses, the administration tab and app menu follow, and the navigation commands are
            // bound last.
            InitializeAnmeldungRibbonTab();

            InitializeEinstellungenRibbonTab();

            InitializeApplicationMenuItems();

            BindNavigationAppCommandsToHandlers();
        }

        /// <summary>
        /// event which navigates to PHR View
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">which contains CommandEventArgs</param>
        private void OnNavToPHR(object sender, CommandEventArgs e)
        {
            // Resolved only on first use and then cached in the field.
            if (_PatientRecordService == null)
            {
                _PatientRecordService = ServiceManager.GetService<IPatientRecordService>();
            }

            // Navigation needs both a current patient and an active child window with a "KeyPhr"
            // view; otherwise nothing happens. Because && short-circuits, ActiveChildWindow is not
            // touched when no patient is selected.
            if (_PatientRecordService.CurrentPatient != null && AppRuntime.LayoutManager.ActiveChildWindow.Views.ContainsKey("KeyPhr"))
            {
                // The tab is shown first, and then the sub view is activated in the active child
                // window.
                UI.ShowTab("ribbon.karteikarte");
                AppRuntime.LayoutManager.ActiveChildWindow.ActivateSubView("KeyPhr");
            }
        }

        /// <summary>
        /// event which activates the search textbox and puts the input focus in it
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">which contains CommandEventArgs</param>
        private void OnNavToSearch(object sender, CommandEventArgs e)
        {
            // Gets the underlying toolbar tool of the patient search text box that
            // InitializeAnmeldungRibbonTab set up in the default group.
            Infragistics.Win.UltraWinToolbars.TextBoxTool textTool = UI.GetTextBox("patient.search.textbox", "ribbon.defaultgroup").UnderlyingInfragisticsTool;

            // When the ribbon is minimized the box is not shown, so focus is only moved while the
            // ribbon is expanded; otherwise the command does nothing.
            if(!UI.IsRibbonMinimized)
            {
                // The tool is made active first, and only then switched into edit mode, so typing
                // goes straight into the search box.
                textTool.IsActiveTool = true;
                ((Infragistics.Win.UltraWinToolbars.EditorToolBase)textTool).IsInEditMode = true;
            }
        }

        /// <summary>
        /// Gets the full path of "TeamViewerQS_de.exe" in the parent directory of the application
        /// </summary>
        private string NetViewerFullName
        {
            get
            {
                // Looks one level above the startup directory. For example, a startup path of
                // C:\Prog\App\bin resolves the executable to C:\Prog\App plus the fixed file name.
                DirectoryInfo progDir = Directory.GetParent(Application.StartupPath);
                return Path.Combine(progDir.FullName, "TeamViewerQS_de.exe");
            }
        }

        /// <summary>
        /// method which is called when clicked on "AppMenu -> Exit"
        /// </summary>
        /// <param name="sender">reference to the object that raised the event</param>
        /// <param name="e">the event which is raised when clicked on Exit</param>
        private void OnClickExitButton(object sender, CommandEventArgs e)
        {
            // Closes the main window. Shutdown then follows whatever the main window does on
            // close.
            AppRuntime.MainWindow.Close();
        }

        /// <summary>
        /// Event for showing release notes
        /// </summary>
        /// <param name="sender">reference to the object that raised the event</param>
        /// <param name="e">the event which is raised when on the release notes button</param>
        private void OnShowReleaseNotesButton(object sender, CommandEventArgs e)
        {
            // Existence is checked with the full path, but ShowPdf receives only the file name and
            // builds the same path again from the base directory.
            string fileName = "Releasenotes.pdf";
            string fileNameWithPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName);
            if (File.Exists(fileNameWithPath))
            {
                ShowPdf(fileName);
            }
            else
            {
                // Shown instead of opening the viewer when the release notes file is missing from
                // the base directory.
                MessageBox.Show("Die aktuellen Programmänderungen (Releasenotes) können nicht angezeigt werden. Bitte rufen Sie sie ggf. unter http://www.vendor-portal.example ab.", "Datei nicht gefunden", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// event which shows the dialog for license management
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">which contains CommandEventArgs</param>
        private void OnShowLicenseManagerButton(object sender, CommandEventArgs e)
        {
            // The dialog is modal. After it closes, a non-empty NewLicenseKey is passed to
            // AppRuntime.SetLicenseKey and a restart notice is shown. A null or empty key leaves
            // the licence unchanged.
            LicenseManagementDialog licMan = new LicenseManagementDialog();
            licMan.ShowDialog();
            string newLic = licMan.NewLicenseKey;
            if (string.IsNullOrEmpty(newLic) == false)
            {
                AppRuntime.SetLicenseKey(newLic);
                MessageBox.Show("Hinweis: Die Lizenzänderung erfordert einen Neustart der Anwendung.", "Neustart erforderlich", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        
         
        /// <summary>
        /// Handler for the Logoff-Command.
        /// Checks, if User should be logged off,
        /// logs off the user if user still wants this,
        /// saves the user defined quick access buttons,
        /// closes all menus
        /// and calls the login dialog.
        /// Re-initializes all need services.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Additional event arguments.</param>
        private void OnClickLogoffButton(object sender, CommandEventArgs e)
        {
            // Only Yes continues. Quick access tools are saved before logging off, and only when
            // the user management service is available. If UI.LogOff returns false, the flow stops
            // without showing the login dialog.
            DialogResult result = MessageDialog.YesNo(AppRuntime.MainWindow, SR.Logoff_ConfirmMsg, MessageBoxDefaultButton.Button1);
            if (result == DialogResult.Yes)
            {
                IUserManagementService userManService = ServiceManager.GetService<IUserManagementService>();
                if (userManService != null)
                {
                    userManService.SaveUserDefinedQuickAccessTools();
                }
                if (UI.LogOff())
                {
                    // The login dialog is opened modally over the main window, and its result
                    // decides whether to re-initialize or to close.
                    LoginDialog dialog = new LoginDialog(AppRuntime.ContentManager, true);

                    result = dialog.ShowDialog(AppRuntime.MainWindow);
                    // Disposed as soon as the result has been read. Nothing below uses the dialog
                    // again.
                    dialog.Dispose();
                    if (result == DialogResult.OK)
                    {

                        //clear any ribbon restrictions previously set
                        RibbonConditions.StandardMode();

                        // After an OK login, a missing service or a failed InitializeUserReLogin
                        // ends in a ClientException. UI.UserChanging runs only when re-login
                        // succeeds.
                        if (userManService != null)
                        {
                            if (userManService.InitializeUserReLogin())
                            {
                                UI.UserChanging();
                            }
                            else
                            {
                                throw new ClientException(SR.Logoff_failure);
                            }
                        }
                        else
                        {
                            throw new ClientException(SR.UserManagementServiceUnavailable);
                        }
                    }
                    else if (result == DialogResult.Cancel)
                    {
                        AppRuntime.MainWindow.Close();
                    }
                }
            }
        }

        /// <summary>
        /// initializes application RibbonTab Anmedlung
        /// </summary>
        private void InitializeAnmeldungRibbonTab()
        {
            // The ribbon shows the current user's Token as the user name.
            UI.SetUserName(World.Instance.CurrentUser.Token);

            // Login tab
            UI.GetTab("ribbon.main").Text = SR.RibbonLogin;

            // Login group in anmelden anmelden tab
            UIGroup dfltGrp = UI.GetGroup("ribbon.defaultgroup", "ribbon.main");
            dfltGrp.IsStatic = true;
            dfltGrp.Text = SR.RibbonDefaultGroup;
            dfltGrp.LayoutDirection = LayoutDirection.vertical;
            dfltGrp.IsStatic = true;
            dfltGrp.ShowGroupLauncher = true;
            // The default group's launcher is bound to the About dialog handler.
            dfltGrp.LinkedCommand = UI.BindCommand("ribbon.about", OnGeneralHelpAbout);

            UIGroup patientGroup = UI.GetGroup("ribbon.patients", "ribbon.main");
            patientGroup.Text = SR.RibbonPatients;
            patientGroup.IsStatic = true;

            // Textbox in DefaultGroup
            UITextBox tb = UI.GetTextBox("patient.search.textbox", "ribbon.defaultgroup");
            // The search box is 142 units wide and accepts at most 50 characters.
            tb.TextBoxWidth = 142;
            tb.MaxLength = 50;

            // The waiting room list menu sits in the same default group as the search box. Note
            // that its third argument differs from the search menu below.
            UIPopupMenu pM = UI.GetMenu("Patient.Search.WR_Menu.List", "ribbon.defaultgroup", true);
            pM.Text = SR.CommonSearch_WaitingroomList;

            // Button in DefaultGroup to search by default search type
            UIPopupMenu defBtn = UI.GetMenu("ribbon.search_menu.list", "ribbon.defaultgroup", false);
            defBtn.SegmentedMode = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.SegmentedStateButton;
            defBtn.SmallImage = SR.Search_small;
            defBtn.LargeImage = SR.Search_big;
            defBtn.DefaultTooltip = SR.SearchTooltip;
            // The search menu is bound to the search text box. Its empty text leaves only the
            // images and the tooltip visible.
            defBtn.BoundControl = tb;
            defBtn.Text = "";

            // Cost Center Combo Box
            ApplicationCommand cmdUserCostCenterChange = UI["UserManagement.RootData.CostCenter"];
            // Unlike the other controls, the combo box is obtained through a static UIComboBox
            // method rather than through the UI service. It is driven by the cost center change
            // command.
            UIComboBox comboCostCenter = UIComboBox.GetComboBox("ribbon.CostCenterCombo", "ribbon.defaultgroup");
            comboCostCenter.Width = 180;
            comboCostCenter.CaptionText = SR.CostCenterDescription;
            comboCostCenter.LinkedCommand = cmdUserCostCenterChange;
            
            //Bind Chat-Dialog-Command 
            ApplicationCommand cmdChat = UI["General.Chat"];
            // The same chat command is linked to the chat button added below, so the button and
            // any other control using General.Chat share this handler.
            cmdChat.CommandHandler = new CommandEventHandler(OnChatDialogOpen);
            cmdChat.Enabled = true;

            // KeyList Group
            UI.GetGroup("ribbon.patientlists", "ribbon.main");

            // Chat-Button-Patientlists
            UIButton buttonChat = UI.GetButton("ribbon.patient.chat", "ribbon.patientlists");
            buttonChat.Text = SR.RibbonChat;
            buttonChat.DefaultTooltip = SR.RibbonChat;
            buttonChat.SmallImage = SR.Gespraech_neu;
            buttonChat.LargeImage = SR.Gespraech_neu;
            buttonChat.LinkedCommand = cmdChat;
            buttonChat.LinkedCommand.Enabled = true;
            buttonChat.Enabled = true;
            buttonChat.Visible = true;

            // Starting the Chat
            AppRuntime.UserChanging += AutoStartChatDialog;

            // Save button in default group
            UIButton save = UI.GetButton("ribbon.save", "ribbon.defaultgroup");
            // The shortcut text is only added to the tooltip; this method binds no key.
            save.DefaultTooltip = SR.RibbonSave + " (Strg+S)";
            save.Text = SR.RibbonSave;
            save.SmallImage = SR.Save_small;
            save.LargeImage = SR.Save_big;
            save.ShowInQuickAccess = true;

            //cancel button
            UIButton cancelButton = UI.GetButton("ribbon.cancel", "ribbon.defaultgroup");
            cancelButton.Text = SR.RibbonCancel;
            cancelButton.DefaultTooltip = SR.RibbonCancel + " (Umschalt+Esc)";
            cancelButton.SmallImage = SR.Abort_small;
            cancelButton.LargeImage = SR.Abort_big;
            cancelButton.ShowInQuickAccess = true;

            // Print button in default group
            UIPopupMenu printBtn = UI.GetMenu("ribbon.print", "ribbon.defaultgroup");
            printBtn.Text = SR.RibbonPrint;
            printBtn.DefaultTooltip = SR.RibbonPrint + " (Strg+P)";
            printBtn.SetLastActionAsDefault = false;
            printBtn.SmallImage = SR.Print_small;
            printBtn.LargeImage = SR.Print_big;
            printBtn.ShowInQuickAccess = true;

            // The list is cleared before the two entries are added, so the print drop-down holds
            // only preview and settings.
            printBtn.ClearList();
            printBtn.LinkedCommand = UI["CPV.Print"];
            ApplicationCommand cmdPrintPreview = UI["CPV.Preview"];
            // Preview and settings start disabled and are hidden just below, so the print button
            // at first offers only CPV.Print.
            cmdPrintPreview.Enabled = false;
            printBtn.AddItem("ribbon.cpv.printpreview", SR.CentralPrintView_Command_PrintPreview_Caption, cmdPrintPreview);
            ApplicationCommand cmdPrintSettings = UI["CPV.Settings"];
            cmdPrintSettings.Enabled = false;
            printBtn.AddItem("ribbon.cpv.printsettings", SR.CentralPrintView_Command_PrintSettings_Caption, cmdPrintSettings);
            printBtn.SegmentedMode = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.SegmentedStateButton;
            UI["CPV.Preview"].Visible = false;
            UI["CPV.Settings"].Visible = false;

            UIButton centralPrintButton = UI.GetButton("ribbon.print.centralprint", "ribbon.defaultgroup");
            centralPrintButton.Text = SR.RibbonCentralPrint;
            centralPrintButton.DefaultTooltip = SR.RibbonCentralPrint + " (Strg+Umschalt+P)";
            centralPrintButton.SmallImage = SR.CentralPrint_small;
            centralPrintButton.LargeImage = SR.CentralPrint_big;
            centralPrintButton.ShowInQuickAccess = true;

            // This group is created with new rather than GetGroup, unlike the other groups in this
            // method.
            UIGroup centralPrintEditGroup = new UIGroup("ribbon.centralprint.edit", "ribbon.main");
            centralPrintEditGroup.Text = SR.RibbonCentralPrintEditGroup;
            centralPrintEditGroup.IsStatic = true;

            UIButton centralPrintNewButton = UI.GetButton("ribbon.edit.new", "ribbon.centralprint.edit");
            centralPrintNewButton.Text = SR.EditGroup_New;
            centralPrintNewButton.DefaultTooltip = "Neu (Strg+Umschalt+N)";
            centralPrintNewButton.SmallImage = SR.Neu;
            centralPrintNewButton.LinkedCommand = UI["CPV.Edit.New"];
            // The central print edit buttons start disabled. Enabling them is left to the commands
            // linked to them.
            centralPrintNewButton.Enabled = false;

            UIButton centralPrintShowDocButton = UI.GetButton("ribbon.centralprint.showdocument", "ribbon.centralprint.edit");
            centralPrintShowDocButton.Text = SR.CmdShowDocumentCaption;
            centralPrintShowDocButton.DefaultTooltip = "Bearbeiten (Strg+Umschalt+E)";
            centralPrintShowDocButton.SmallImage = SR.Bearbeiten2_16;
            centralPrintShowDocButton.LargeImage = SR.Bearbeiten2_32;
            centralPrintShowDocButton.LinkedCommand = UI["CPV.Edit.ShowDocument"];
            centralPrintShowDocButton.Enabled = false;

            UIButton centralPrintRemoveDocButton = UI.GetButton("ribbon.centralprint.removedocument", "ribbon.centralprint.edit");
            centralPrintRemoveDocButton.Text = SR.CmdDeleteCaption;
            centralPrintRemoveDocButton.DefaultTooltip = "Löschen";
            centralPrintRemoveDocButton.SmallImage = SR.Loeschen2_16;
            centralPrintRemoveDocButton.LargeImage = SR.Loeschen2_32;
            centralPrintRemoveDocButton.LinkedCommand = UI["CPV.Edit.Delete"];
            centralPrintRemoveDocButton.Enabled = false;

            UIButton buttonCentralPrint = UI.GetButton("ribbon.centralprint", "ribbon.defaultgroup");
            buttonCentralPrint.ShowInQuickAccess = true;

            UIPopupMenu refreshButton = UI.GetMenu("ribbon.print.refresh", "ribbon.centralprint.edit");
            refreshButton.ShowInQuickAccess = true;
            refreshButton.SetLastActionAsDefault = false;
            refreshButton.Text = SR.CentralPrintView_Command_Refresh_ToolTip;
            refreshButton.DefaultTooltip = SR.CentralPrintView_Command_Refresh_ToolTip + " (F5)";
            refreshButton.SmallImage = SR.Refresh_small;
            refreshButton.LargeImage = SR.Refresh_small;
            // Standard style shows a plain drop-down arrow, unlike the segmented print menus.
            refreshButton.SegmentedMode = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Standard;
            ApplicationCommand cmdRefresh = UI["CPV.Refresh.Refresh"];
            // Refresh starts disabled and is linked to the drop-down.
            cmdRefresh.Enabled = false;
            refreshButton.LinkedCommand = cmdRefresh;

            UIButton centralPrintShowPatientButton = UI.GetButton("ribbon.centralprint.showpatient", "ribbon.centralprint.edit");
            centralPrintShowPatientButton.Text = SR.CentralPrintView_Command_ShowPatient_Caption;
            centralPrintShowPatientButton.DefaultTooltip = SR.CentralPrintView_Command_ShowPatient_ToolTip;
            centralPrintShowPatientButton.SmallImage = SR.patientendaten_16x16;
            centralPrintShowPatientButton.LinkedCommand = UI["CPV.Edit.ShowPatient"];
            // The show patient button is created but hidden.
            centralPrintShowPatientButton.Visible = false;
        }
        /// <summary>
        /// Re-enables the chat command on every call and opens the chat only when the ChatOptions
        /// AutoStart setting is true. It is called with null arguments from OnInitializationDone
        /// and by the UserChanging event.
        /// </summary>
        private void AutoStartChatDialog(object sender, EventArgs e)
        {
            // Enable Button Chat-Button-Patientlist
            UI.GetButton("ribbon.patient.chat", "ribbon.patientlists").LinkedCommand.Enabled = true;
            if (Dorrezo.Evlerio.Chat.ChatControl.ChatOptions.AutoStart)
            {
                OnChatDialogOpen(null, null);
            }
        }

        /// <summary>
        /// Anmeldung tab Zusatzmodul Ribbonbutton OnClick Event Handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnChatDialogOpen(object sender, CommandEventArgs e)
        {
            // The handler covers four cases: with no dialog yet, it creates, shows and focuses
            // one. A disposed dialog is replaced and shown. A hidden dialog is made visible again,
            // and a minimized one is restored to normal. In every case except the first-time path,
            // focus is set at the end.
            if (_ChatDialog == null)
            {
                _ChatDialog = new ChatDialog();
                _ChatDialog.Show();
                _ChatDialog.Focus();
            }
            else
            {
                // A dialog the user has closed can be disposed while the field still refers to it,
                // so a new instance is created instead of reusing it.
                if (_ChatDialog.IsDisposed)
                {
                    _ChatDialog = new ChatDialog();
                    _ChatDialog.Show();
                }
                if (_ChatDialog.Visible == false)
                {
                    _ChatDialog.Visible = true;
                }
                if (_ChatDialog.WindowState == FormWindowState.Minimized)
                {
                    _ChatDialog.WindowState = FormWindowState.Normal;
                }
                _ChatDialog.Focus();
            }
        }

        /// <summary>
        /// Initialize Einstellungen Ribbon
        /// </summary>
        private void InitializeEinstellungenRibbonTab()
        {
            // Labels the administration tab and builds its options group with the options button
            // and the print settings drop-down.
            UI.GetTab("ribbon.administration").Text = SR.RibbonAdministration;

            UI.GetGroup("ribbon.administration.options", "ribbon.administration").Text = SR.RibbonGroupAdministrationOptions;
            UIButton optionsButton = UI.GetButton("ribbon.optionsbutton", "ribbon.administration.options");
            optionsButton.Text = SR.RibbonAdministrationOptions;
            optionsButton.SmallImage = SR.Benutzerverwaltung2_small;
            ApplicationCommand command = UI["cmd.optionsbutton"];
            // The options command opens the modal options dialog through OnGeneralEditOptions.
            command.CommandHandler = OnGeneralEditOptions;
            optionsButton.LinkedCommand = command;

            // The printer settings command is enabled here and, a few lines below, becomes the
            // main action of the print settings drop-down.
            UI["cmd.administration.printersettings"].CommandHandler = OnGeneralPrinterSettingsOptions;
            UI["cmd.administration.printersettings"].Enabled = true;

            UIPopupMenu printSettingsOptions = UI.GetMenu("ribbon.administration.printsettings", "ribbon.administration.options");
            printSettingsOptions.Text = SR.OptionPrinterSettings;
            printSettingsOptions.DefaultTooltip = SR.OptionPrinterSettings;
            printSettingsOptions.SetLastActionAsDefault = false;
            printSettingsOptions.SmallImage = SR.CentralPrint_small;
            printSettingsOptions.LargeImage = SR.CentralPrint_big;

            // The list is cleared first so the drop-down holds only the import and assistant
            // entries.
            printSettingsOptions.ClearList();
            printSettingsOptions.LinkedCommand = UI["cmd.administration.printersettings"];
            ApplicationCommand importPrintersettingsCmd = UI["cmd.administration.importprintersettings"];
            // Both entries are added disabled but are made visible below. Enabling them is left to
            // other code.
            importPrintersettingsCmd.Enabled = false;
            printSettingsOptions.AddItem("ribbon.administration.importprintersettings", SR.OptionImportPrinterSettings, importPrintersettingsCmd);
            ApplicationCommand printAssistantCmd = UI["cmd.administration.printerassistant"];
            printAssistantCmd.Enabled = false;
            printSettingsOptions.AddItem("ribbon.administration.printerassistant", SR.OptionPrinterAssistant, printAssistantCmd);
            printSettingsOptions.SegmentedMode = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.SegmentedStateButton;
            UI["cmd.administration.importprintersettings"].Visible = true;
            UI["cmd.administration.printerassistant"].Visible = true;
        }
        #endregion Ribbon Bar

        #region Help, Update, More

        /// <summary>
        /// creates application menu items
        /// </summary>
        private void InitializeApplicationMenuItems()
        {
            // Creates the app menu items in this order. The eDMP order form item is not part of
            // this sequence.
            CreateExceptionAppMenuItem();
            CreateFeedbackAppMenuItem();
            CreateUpdateAppMenuItem();
            CreateNetViewerAppMenuItem();
            CreateHelpAppMenuItem();
            CreateDmpHelpAppMenuItem();
            CreateReleaseNotesAppMenuItem();
            CreateLicenseManagerAppMenuItem();
            CreateUpdateGALRAVIOAppMenuItem();
            CreateLogOffAppMenuItem();
            CreateExitAppMenuItem();
        }
        private void CreateUpdateGALRAVIOAppMenuItem()
        {
            // The handler runs the same update as the Yes answer in the GALRAVIO prompt.
            ApplicationCommand cmdClickUpdateGALRAVIO = UI["cmd.am.UpdateGALRAVIO"];
            cmdClickUpdateGALRAVIO.CommandHandler = OnUpdateGALRAVIOButtonClick;
            UIAppMenuButton buttonUpdateGALRAVIO = UI.GetAppMenuButton("am.UpdateGALRAVIO");
            buttonUpdateGALRAVIO.SmallImage = SR.UpdateGALRAVIO16;
            buttonUpdateGALRAVIO.LargeImage = SR.UpdateGALRAVIO32;
            buttonUpdateGALRAVIO.Text = SR.AppMenu_ExecuteGALRAVIOUpdate;
            buttonUpdateGALRAVIO.LinkedCommand = cmdClickUpdateGALRAVIO;
            // Starts disabled. ExecuteGALRAVIOUpdate disables it again after a successful update.
            cmdClickUpdateGALRAVIO.Enabled = false;
        }
        /// <summary>
        /// Routes the menu command straight to ExecuteGALRAVIOUpdate. The update itself then checks
        /// for uninstalled updates.
        /// </summary>
        void OnUpdateGALRAVIOButtonClick(object sender, CommandEventArgs e)
        {
            ExecuteGALRAVIOUpdate();
        }

        /// <summary>
        /// Creates a new keyboardless ribbonbutton on the AppMenu for showing Exceptions
        /// </summary>
        private void CreateExceptionAppMenuItem()
        {
            // The exception contact form command is attached to the app menu button named
            // am.feedback, while the feedback command below uses am.request.
            ApplicationCommand cmdClickContactFormExceptionButton = UI["cmd.am.exception"];
            cmdClickContactFormExceptionButton.CommandHandler = OnClickContactFormExceptionButton;
            UIAppMenuButton buttonContactFormException = UI.GetAppMenuButton("am.feedback");
            buttonContactFormException.SmallImage = SR.kontakformular_16;
            buttonContactFormException.LargeImage = SR.kontakformular_32;
            buttonContactFormException.Text = SR.AppMenu_Fehler;
            buttonContactFormException.LinkedCommand = cmdClickContactFormExceptionButton;
            buttonContactFormException.DefaultTooltip = "Kontaktformular-Fehler (Umschalt+F11)";
        }

        /// <summary>
        /// Creates a new keyboardless ribbonbutton on the AppMenu for sending feedback
        /// </summary>
        private void CreateFeedbackAppMenuItem()
        {
            ApplicationCommand cmdClickContactFormRequestButton = UI["cmd.am.feedback"];
            cmdClickContactFormRequestButton.CommandHandler = OnClickContactFormRequestButton;
            UIAppMenuButton buttonContactFormRequest = UI.GetAppMenuButton("am.request");
            buttonContactFormRequest.SmallImage = SR.kontakformular_16;
            buttonContactFormRequest.LargeImage = SR.kontakformular_32;
            buttonContactFormRequest.Text = SR.AppMenu_Feedback;
            buttonContactFormRequest.LinkedCommand = cmdClickContactFormRequestButton;
            buttonContactFormRequest.DefaultTooltip = "Kontaktformular-Feedback (F11)";
        }

        /// <summary>
        /// Creates a new keyboardless ribbonbutton on the AppMenu for showing the eDMP order form
        /// </summary>
        private void CreateEDmpOrderFormAppMenuItem()
        {
            // Binds the eDMP order form command and button, whose handler opens the order form
            // with Show.
            ApplicationCommand cmdClickEDmpOrderFormButton = UI["cmd.am.edmporderform"];
            cmdClickEDmpOrderFormButton.CommandHandler = OnClickEDmpOrderFormButton;
            UIAppMenuButton buttonEDmpOrderFormButton = UI.GetAppMenuButton("am.edmporderform");
            buttonEDmpOrderFormButton.SmallImage = SR.kontakformular_16;
            buttonEDmpOrderFormButton.LargeImage = SR.kontakformular_32;
            buttonEDmpOrderFormButton.Text = SR.AppMenu_eDmpOrderForm;
            buttonEDmpOrderFormButton.LinkedCommand = cmdClickEDmpOrderFormButton;
        }

        /// <summary>
        /// Creates a new keyboardless ribbonbutton on the AppMenu for showing the update
        /// </summary>
        private void CreateUpdateAppMenuItem()
        {
            ApplicationCommand cmdClickUpdateCheckButton = UI["cmd.am.updatecheck"];
            cmdClickUpdateCheckButton.CommandHandler = OnClickCheckForUpdButton;
            UIAppMenuButton buttonUpdate = UI.GetAppMenuButton("am.update");
            buttonUpdate.SmallImage = SR.onlineupdate_16;
            buttonUpdate.LargeImage = SR.onlineupdate_32;
            buttonUpdate.Text = SR.AppMenu_UpdateCheck;
            buttonUpdate.LinkedCommand = cmdClickUpdateCheckButton;
            // IsFirstInGroup starts a new visual group in the app menu at this item. The
            // NetViewer, help, licence and logoff items do the same.
            buttonUpdate.IsFirstInGroup = true;
        }

        /// <summary>
        /// Creates a new keyboardless ribbonbutton on the AppMenu for running the NetViewer
        /// </summary>
        private void CreateNetViewerAppMenuItem()
        {
            ApplicationCommand cmdNetViewer = UI["cmd.am.NetViewerRun"];
            cmdNetViewer.CommandHandler = OnClickNetViewerRunButton;
            UIAppMenuButton btnNetviewerButton = UI.GetAppMenuButton("am.NetViewer");
            btnNetviewerButton.SmallImage = SR.Teamviewer_30;
            // The same image is used for both the small and the large size.
            btnNetviewerButton.LargeImage = btnNetviewerButton.SmallImage;
            btnNetviewerButton.Text = SR.AppMenu_RunNetViewer;
            btnNetviewerButton.LinkedCommand = cmdNetViewer;
            btnNetviewerButton.IsFirstInGroup = true;
        }

        /// <summary>
        /// Creates a new keyboardless ribbonbutton on the AppMenu to show the help file
        /// </summary>
        private void CreateHelpAppMenuItem()
        {
            // The member club help command gets a handler but no app menu button here, and its
            // handler just forwards to the normal help handler.
            ApplicationCommand cmdClickHelpMemberClub =
                UI["cmd.am.HausartztPlus.help"];
            cmdClickHelpMemberClub.CommandHandler = OnClickHplusHelpButton;
            
            ApplicationCommand cmdClickHelpButton = UI["cmd.am.help"];
            cmdClickHelpButton.CommandHandler = OnClickHelpButton;
            UIAppMenuButton buttonHelp = UI.GetAppMenuButton("am.help");
            buttonHelp.LargeImage = SR.Help_32;
            buttonHelp.Text = SR.AppMenu_Help;
            buttonHelp.LinkedCommand = cmdClickHelpButton;
            buttonHelp.IsFirstInGroup = true;
            buttonHelp.DefaultTooltip = "Handbuch anzeigen (F1)";
        }

        private void CreateDmpHelpAppMenuItem()
        {
            ApplicationCommand cmdDmpHelp = UI["cmd.am.dmphelp"];
            cmdDmpHelp.CommandHandler = OnClickDmpHelpButton;
            UIAppMenuButton buttonHelp = UI.GetAppMenuButton("am.dmphelp");
            buttonHelp.LinkedCommand = cmdDmpHelp;
            // The DMP manual button is created hidden. Making it visible is left to other code.
            buttonHelp.Visible = false;
            buttonHelp.LargeImage = SR.DMP_Handbuch_32x32;
            buttonHelp.Text = SR.App_Menu_Dmp_Help;
            buttonHelp.DefaultTooltip = SR.App_Menu_Dmp_Help_Tooltip;
        }

        /// <summary>
        /// Creates a new keyboardless ribbonbutton on the AppMenu to log off the current user
        /// </summary>
        private void CreateLogOffAppMenuItem()
        {
            ApplicationCommand cmdClickLogoffButton = UI["cmd.am.logoff"];
            cmdClickLogoffButton.CommandHandler = OnClickLogoffButton;
            UIAppMenuButton buttonLogoff = UI.GetAppMenuButton("am.logoff");
            buttonLogoff.SmallImage = SR.Benutzerwechsel_16;
            buttonLogoff.LargeImage = SR.Benutzerwechsel_32;
            buttonLogoff.Text = SR.AppMenu_Logoff;
            buttonLogoff.LinkedCommand = cmdClickLogoffButton;
            buttonLogoff.IsFirstInGroup = true;
        }

        /// <summary>
        /// Creates a new keyboardless ribbonbutton to change the license key of the current org
        /// </summary>
        private void CreateLicenseManagerAppMenuItem()
        {
            ApplicationCommand cmdClickLicManButton = UI["cmd.am.LicMan"];
            cmdClickLicManButton.CommandHandler = OnShowLicenseManagerButton;
            UIAppMenuButton buttonLic = UI.GetAppMenuButton("am.licMan");
            buttonLic.SmallImage = SR.Certificate_small;
            buttonLic.LargeImage = SR.Certificate;
            buttonLic.Text = SR.AppMenu_ShowLicenseManager;
            buttonLic.LinkedCommand = cmdClickLicManButton;
            buttonLic.IsFirstInGroup = true;
        }

        /// <summary>
        /// Creates a new keyboardless ribbonbutton on the AppMenu for showing the release notes
        /// </summary>
        private void CreateReleaseNotesAppMenuItem()
        {
            ApplicationCommand cmdReleaseNotes = UI["cmd.am.ReleaseNotes"];
            cmdReleaseNotes.CommandHandler = OnShowReleaseNotesButton;
            UIAppMenuButton btnReleaseNotesButton = UI.GetAppMenuButton("am.ReleaseNotes");
            btnReleaseNotesButton.SmallImage = SR.relNotes_16;
            btnReleaseNotesButton.LargeImage = SR.relNotes_32;
            btnReleaseNotesButton.Text = SR.AppMenu_ShowReleaseNotes;
            btnReleaseNotesButton.DefaultTooltip = SR.AppMenu_ShowReleaseNotes_Tooltip;
            btnReleaseNotesButton.LinkedCommand = cmdReleaseNotes;
        }

        /// <summary>
        /// Creates a new keyboardless ribbonbutton on the AppMenu for closing the application
        /// </summary>
        private void CreateExitAppMenuItem()
        {
            ApplicationCommand cmdExit = UI["cmd.am.exit"];
            cmdExit.CommandHandler = OnClickExitButton;
            UIAppMenuButton btnExitButton = UI.GetAppMenuButton("am.exit");
            btnExitButton.SmallImage = SR.Abbrechen_16;
            btnExitButton.LargeImage = SR.Abbrechen_32;
            btnExitButton.Text = SR.AppMenu_Close;
            btnExitButton.LinkedCommand = cmdExit;
            btnExitButton.DefaultTooltip = "Beenden (Alt+F4)";
        }

        #endregion

        /// <summary>
        /// Binds the navigation Commands to the corressponding Handler methods
        /// </summary>
        private void BindNavigationAppCommandsToHandlers()
        {
            // Binds the PHR and search navigation commands to their handlers. This is the last
            // step of RibbonInitialization.
            UI["cmd.nav.phr"].CommandHandler = OnNavToPHR;
            UI["cmd.nav.search"].CommandHandler = OnNavToSearch;
        }

        /// <summary>
        /// CommandHandler for the help command of the member club
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnClickHplusHelpButton(object sender, CommandEventArgs e)
        {
            // Forwards to the normal help handler, so the PCD check applies to this command as
            // well.
            OnClickHelpButton(sender, e);
        }
        /// <summary>
        /// Shows the CHM-helpfile on the top of all windows
        /// </summary>
        /// <param name="fileName">The filename of the helpfile</param>
        private void ShowHelpFile(string fileName)
        {
            // Calls the two-argument overload with false.
            ShowHelpFile(fileName, false);
        }

        /// <summary>
        /// Shows the CHM-helpfile on the top of all windows
        /// </summary>
        /// <param name="fileName">The filename of the helpfile</param>
        private void ShowHelpFile(string fileName, bool IsPDF)
        {
            // The file name is wrapped in quotes so that a path with spaces reaches hh.exe as a
            // single argument.
            string args = string.Format("\"{0}\"", fileName);
            ProcessStartInfo startInfo = new ProcessStartInfo("hh.exe", args);
            startInfo.UseShellExecute = false;

            try
            {
                // Remove the previously started help process
                Process[] pennyBirdHelpProcesses = Process.GetProcessesByName("hh");
                foreach (Process process in pennyBirdHelpProcesses)
                {
                    if (process.Id == this._HelpProcessId)
                    {
                        process.Kill();
                        process.Dispose();
                    }
                }

                // Start the help process
                Process helpProcess = Process.Start(startInfo);
                if (helpProcess != null)
                {
                    // Exited is raised only while EnableRaisingEvents is true.
                    helpProcess.EnableRaisingEvents = true;
                    helpProcess.Exited += helpProcess_Exited;
                    this._HelpProcessId = helpProcess.Id;

                }
            }
            catch (System.Exception ex)
            {
                // Any failure while finding, killing or starting the viewer is logged and not
                // rethrown, so the help command never fails the caller.
                Log.Error(ex.Message, ex);
            }
        }

        /// <summary>
        /// Will be called, when the help process was exited, and removes the process
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void helpProcess_Exited(object sender, EventArgs e)
        {
            // Only runs for a Process sender. It detaches this handler, then calls Kill inside a
            // try whose exceptions are all ignored.
            if (sender is Process)
            {
                Process process = (Process)sender;
                try
                {
                    process.Exited -= helpProcess_Exited;
                    process.Kill();
                }
                catch
                {
                }
            }
        }

 
    }
}
