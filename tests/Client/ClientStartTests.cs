using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Dorrezo.Common;
using Dorrezo.Common.Modules.Configuration;
using Dorrezo.Common.Services;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Common;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Module.General;
using Dorrezo.Evlerio.Module.General.Print.CentralPrint;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Printing.Common.CentralPrint;
using Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Tests.Security;
using Dorrezo.Evlerio.Tests.ServiceHost;
using Infragistics.Win.UltraWinToolbars;
using Xunit;

namespace Dorrezo.Evlerio.Tests.Client
{
    /// <summary>
    /// The client's start after the login and the licence check (AppRuntime.StartModules, as
    /// Initialize runs it): the modules of the program's list load in their order and build the
    /// main window's ribbon, and the client services initialize against the host.
    /// </summary>
    public class ClientStartTests : IClassFixture<HostFixture>, IDisposable
    {
        private const BindingFlags Static = BindingFlags.Static | BindingFlags.NonPublic;
        private readonly PropertyFileSnapshot _Properties = new PropertyFileSnapshot();

        public ClientStartTests(HostFixture host)
        {
            LoginTests.ConnectClientToHost(host);
        }

        [Fact]
        public void TheModulesLoadInTheirOrderAndBuildTheMainWindowsRibbon()
        {
            LoginTests.MarshalToThisThread();
            using (LoginDialog login = new LoginDialog(null))
                Assert.True(login.TryLogin(SecurityServiceTests.Login, "geheim"));

            // The licence check: the test user's organisation has no key, so the setup's default.
            AppClientType clientType = (AppClientType) typeof(AppRuntime).GetMethod("GetClientType", Static)
                .Invoke(null, new object[] { AppClientType.Demo });
            Assert.Equal(AppClientType.Demo, clientType);
            typeof(AppRuntime).GetField("_FeatureProvider", Static).SetValue(null, new AppFeatureProvider(clientType, null, null));
            VersionContentManager content = new VersionContentManager(clientType);
            typeof(AppRuntime).GetField("_ContentManager", Static).SetValue(null, content);
            ModulesConfigurationSection section = ReadModuleList();
            // The practice's scheduling waiting room in its cost center, by which 026 enables the calendar.
            SecurityServiceTests.Execute("INSERT INTO PM_WaitingRoom (WaitingRoomName, IsSchedule, OrganisationID, CostCenterId) " +
                "SELECT 'Termine', TRUE, c.OrganisationID, c.PartyID FROM SecCostCenter c JOIN SecUser u ON u.OrganisationID = c.OrganisationID WHERE u.Token = 'TST1'");
            List<string> names = section.Modules.Cast<ModuleElement>().Select(m => m.Name).ToList();

            // A module that fails shows the modal error dialog; close it so the test can't hang.
            List<string> errorDialogs = new List<string>();
            using (Timer closer = new Timer { Interval = 200 })
            {
                closer.Tick += delegate
                {
                    foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        UnhandledExceptionDialog error = open as UnhandledExceptionDialog;
                        errorDialogs.Add(error != null && error.DisplayedException != null ? error.DisplayedException.ToString() : open.Text);
                        open.Close();
                    }
                };
                closer.Start();
                try
                {
                    // The start behind the licence check: proxies, main window, modules, services.
                    Dictionary<string, ModuleLoadState> states = AppRuntime.StartModules(section);
                    Form mainWindow = AppRuntime.MainWindow;
                    Assert.Equal(names, states.Keys.ToList());
                    // HypertoniaDocumentation (087) and WoundDocumentation (074) put their items into 067's
                    // gallery group, which exists only under a licence with FORMS (the demo licence has
                    // none): their starts end with the UI's report of the absent group (074's service is
                    // registered before), and the modules after them still load.
                    string[] formsGallery = { "HypertoniaDocumentation", "WoundDocumentation" };
                    Assert.All(formsGallery, m => Assert.Equal(ModuleLoadState.ModuleLoadedWithError, states[m]));
                    Assert.All(states.Where(s => !formsGallery.Contains(s.Key)), s => Assert.True(s.Value == ModuleLoadState.ModuleLoaded, s.Key + ": " + s.Value + string.Join("\n", errorDialogs)));
                    Assert.NotNull(Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IWoundDocService>());

                    // The client services initialized against the host (InitializeServices threw
                    // otherwise): the printing service's proxy is registered.
                    Assert.NotNull(Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Printing.Contract.IPrinterProfileService>());

                    // The user's cost center (the test practice's) is selected (069's ribbon combo).
                    CostCenterBase selected = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IUserManagementService>().GetSelectedCostCenter();
                    Assert.Equal("Testpraxis", selected?.Name);
                    Assert.True(Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IUIService>()["Appointment.ShowDocument"].Enabled);

                    RibbonTab main = ((TabbedMainForm) mainWindow).ToolbarManager.Ribbon.Tabs.FirstOrDefault(t => t.Key == "ribbon.main");
                    Assert.NotNull(main);
                    Assert.Equal(Dorrezo.Evlerio.Module.General.SR.RibbonLogin, main.Caption);
                    // 063's tab and its knowledge links (KnowledgeLinks.xml beside the program).
                    RibbonTab website = ((TabbedMainForm) mainWindow).ToolbarManager.Ribbon.Tabs.First(t => t.Key == "ribbon.website");
                    Assert.Equal(Dorrezo.Evlerio.Module.Links.SR.RibbonWebsite, website.Caption);
                    Assert.Contains("LinksList_0", RibbonTools(((TabbedMainForm) mainWindow).ToolbarManager).Select(t => t.Key));

                    // What AppRuntime.Run then shows: the main window with that ribbon.
                    mainWindow.Show();
                    Application.DoEvents();
                    Assert.True(mainWindow.Visible);
                    Assert.True(errorDialogs.Count == 2 && errorDialogs.All(e => e.Contains(Dorrezo.Evlerio.Client.SR.ExcGroupDoesntExist)), string.Join("\n", errorDialogs));
                }
                finally
                {
                    closer.Stop();
                    AppRuntime.Shutdown();
                    SecurityServiceTests.Execute("DELETE w FROM PM_WaitingRoom w JOIN SecUser u ON u.OrganisationID = w.OrganisationID WHERE u.Token = 'TST1'");
                }
            }
        }

        /// <summary>
        /// Behind the same start, a PDF put into the central print as the patient's print dialog and
        /// the PDF viewer put it (099 PdfHandlingService.PrintViaCentralPrint) prints from there
        /// through its print client, as the central print's "Drucken" hands it on: the workstation's
        /// profile a Normaldrucker for the default printer; "Dokument anzeigen" shows it.
        /// </summary>
        [Fact]
        public void APdfPutIntoTheCentralPrintPrintsFromThere()
        {
            LoginTests.MarshalToThisThread();
            using (LoginDialog login = new LoginDialog(null))
                Assert.True(login.TryLogin(SecurityServiceTests.Login, "geheim"));
            AppClientType clientType = (AppClientType) typeof(AppRuntime).GetMethod("GetClientType", Static)
                .Invoke(null, new object[] { AppClientType.Demo });
            typeof(AppRuntime).GetField("_FeatureProvider", Static).SetValue(null, new AppFeatureProvider(clientType, null, null));
            typeof(AppRuntime).GetField("_ContentManager", Static).SetValue(null, new VersionContentManager(clientType));
            List<string> errors = new List<string>();
            using (Timer closer = new Timer { Interval = 200 })
            {
                closer.Tick += delegate
                {
                    foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        errors.Add(open is UnhandledExceptionDialog ? ((UnhandledExceptionDialog) open).DisplayedException?.ToString() : open.Text);
                        open.Close();
                    }
                };
                closer.Start();
                try
                {
                    AppRuntime.StartModules(ReadModuleList());
                    long costCenter = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IUserManagementService>().GetSelectedCostCenter().ID;
                    IPrinterProfileDataService profiles = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IPrinterProfileDataService>();
                    PrinterProfile[] printers = profiles.GetClientProfileData(costCenter).PrinterProfiles;
                    printers[0].PrinterType = PrinterType.NormalPrinter;
                    profiles.SavePrinterProfile(costCenter, printers);

                    Dorrezo.Evlerio.Client.Services.IPdfHandlingService pdf = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IPdfHandlingService>();
                    MemoryStream sheet = new MemoryStream();
                    iTextSharp.text.Document document = new iTextSharp.text.Document(iTextSharp.text.PageSize.A4);
                    iTextSharp.text.pdf.PdfWriter.GetInstance(document, sheet);
                    document.Open();
                    document.Add(new iTextSharp.text.Paragraph("Patient Nr. 1"));
                    document.Close();
                    pdf.PrintViaCentralPrint("PatientList.pdf", sheet.ToArray(), false);
                    CentralPrintService central = (CentralPrintService) Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<ICentralPrintService>();
                    CentralPrintItem job = central.GetAllCentralPrintObjects4TableView().Last(i => i.DocumentName == "PatientList.pdf");
                    IPrintDocumentDescriptor[] printed = null;
                    ((IPrintClientService) pdf).PrintDocument(new IPrintDocumentDescriptor[] { job }, new System.Threading.SynchronizationContext(), done => printed = done);
                    Assert.True(printed.Single().SuccessfulPrinted);
                    // "Dokument anzeigen" shows the PDF stored with the job.
                    central.ShowDocument(job);
                    central.RemoveCentralPrintObject(new[] { job });
                    // No print error, no "Das Dokument ... wurde nicht gefunden.": only the start's two reports of the forms gallery group (as above).
                    Assert.True(errors.Count == 2, string.Join("\n", errors));
                    Form viewer = Application.OpenForms.OfType<Dorrezo.Evlerio.Module.General.PdfHandling.PdfDialogViewer>().Single();
                    Assert.Contains("PatientList.pdf", viewer.Text);
                    viewer.Close();
                }
                finally
                {
                    closer.Stop();
                    AppRuntime.Shutdown();
                    SecurityServiceTests.Execute("UPDATE PrtPrinterProfile SET PrinterType = 0 WHERE PrinterType = 4");
                }
            }
        }

        /// <summary>
        /// With the Druckereinstellungen open, their menu's import of a profile another
        /// workstation saved (099 PrinterProfileImportView) opens without an error box, its pages head
        /// their columns in German, and Weiter, Fertigstellen and Ja list the profile for this workstation.
        /// Then the menu's Druckerassistent (099 PrinterProfileAssistantView) lets its page
        /// "Druckerprofile festlegen" be scrolled until its last profile group lies in the window.
        /// </summary>
        [Fact]
        public void AnotherWorkstationsPrinterProfileIsImportedWithoutAnErrorBox()
        {
            LoginTests.MarshalToThisThread();
            using (LoginDialog login = new LoginDialog(null))
                Assert.True(login.TryLogin(SecurityServiceTests.Login, "geheim"));
            AppClientType clientType = (AppClientType) typeof(AppRuntime).GetMethod("GetClientType", Static)
                .Invoke(null, new object[] { AppClientType.Demo });
            typeof(AppRuntime).GetField("_FeatureProvider", Static).SetValue(null, new AppFeatureProvider(clientType, null, null));
            typeof(AppRuntime).GetField("_ContentManager", Static).SetValue(null, new VersionContentManager(clientType));
            List<string> errors = new List<string>(), heads = new List<string>();
            bool finishing = false, lastGroupReachable = false;
            // Where the import window's setup breaks, Mono fires no timer in its loop: the watchdog ends the run.
            using (new System.Threading.Timer(_ => Environment.FailFast("The printer profile import did not end."), null, 180000, System.Threading.Timeout.Infinite))
            using (Timer closer = new Timer { Interval = 200 })
            {
                closer.Tick += delegate
                {
                    foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        Button yes = open.Controls.OfType<Button>().SingleOrDefault(b => b.DialogResult == DialogResult.Yes);
                        if (open is Dorrezo.Evlerio.Module.General.Print.PrintingSettings.ImportPrinterProfiles.PrinterProfileImportView)
                        {
                            if (heads.Count == 0)
                                heads.AddRange(Descendants(open).OfType<DataGridView>().Select(g => string.Join("|", g.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText))));
                            Button forward = (Button) open.Controls.Find("_btnForward", true)[0], finish = (Button) open.Controls.Find("_btnFinish", true)[0];
                            if (forward.Visible && forward.Enabled)
                                forward.PerformClick();
                            else if (finish.Visible && finish.Enabled && !finishing)
                                // Fertigstellen's question is answered from a later tick, outside this one.
                                open.BeginInvoke((Action) (() => { finishing = true; finish.PerformClick(); }));
                            else if (!finishing || !finish.Visible)
                                open.Close();
                        }
                        else if (open is Dorrezo.Evlerio.Module.General.Print.PrintingSettings.Assistants.PrinterProfileAssistantView)
                        {
                            Control page = Descendants(open).OfType<Dorrezo.Evlerio.Module.General.Print.PrintingSettings.Assistants.PrinterProfileAssistantControl>().Single();
                            Button forward = (Button) open.Controls.Find("_btnForward", true)[0];
                            if (!page.Visible && forward.Visible && forward.Enabled)
                                forward.PerformClick();
                            else
                            {
                                // As a user drags the page's scroll bar to its end.
                                Control last = Descendants(page).OfType<Dorrezo.Evlerio.Module.General.Print.PrintingSettings.Assistants.DefineProfilePrinterControl>().Last();
                                for (Control c = last.Parent; c != page.Parent; c = c.Parent)
                                    if (c is ScrollableControl && ((ScrollableControl) c).VerticalScroll.Visible)
                                        ((ScrollableControl) c).VerticalScroll.Value = ((ScrollableControl) c).VerticalScroll.Maximum - ((ScrollableControl) c).VerticalScroll.LargeChange + 1;
                                Application.DoEvents();
                                lastGroupReachable = page.Parent.RectangleToScreen(page.Parent.ClientRectangle).Contains(last.RectangleToScreen(last.ClientRectangle));
                                open.Close();
                            }
                        }
                        else if (yes != null)
                            yes.PerformClick();
                        else if (!(open is Dorrezo.Evlerio.Module.General.Print.PrintingSettings.ImportPrinterProfiles.PrinterProfileImportView))
                        {
                            errors.Add(open is UnhandledExceptionDialog ? ((UnhandledExceptionDialog) open).DisplayedException?.ToString() : open.Text);
                            open.Close();
                        }
                    }
                };
                closer.Start();
                try
                {
                    AppRuntime.StartModules(ReadModuleList());
                    AppRuntime.MainWindow.Show();
                    Application.DoEvents();
                    errors.Clear();
                    long costCenter = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IUserManagementService>().GetSelectedCostCenter().ID;
                    SecurityServiceTests.Execute("INSERT INTO PrtPrinterProfile (CostCenterId, ClientName, PrinterProfileName, PrinterName) VALUES (" + costCenter + ", 'H7PLATZ2', 'Platz 2', 'PDF')");
                    Dorrezo.Evlerio.Client.Services.IUIService ui = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IUIService>();
                    ui["cmd.administration.printersettings"].Execute(null);
                    Application.DoEvents();
                    ui["cmd.administration.importprintersettings"].Execute(null);

                    Assert.True(errors.Count == 0, string.Join("\n", errors));
                    Assert.Equal(new[] { "Kostenstelle|Profil|Drucker|Schacht|Ränder oben/links", "Drucker|Schacht" }, heads);
                    Assert.Contains(Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Module.General.Print.PrintingSettings.PrinterProfilesSettings.IPrinterProfilesSettingsService>()
                        .GetPrinterProfiles(), p => p.PrinterProfileName == "Platz 2");
                    ui["cmd.administration.printerassistant"].Execute(null);
                    Assert.True(errors.Count == 0, string.Join("\n", errors));
                    Assert.True(lastGroupReachable, "The assistant's last profile group can't be scrolled into its window.");
                }
                finally
                {
                    closer.Stop();
                    AppRuntime.Shutdown();
                    SecurityServiceTests.Execute("DELETE FROM PrtPrinterProfile WHERE PrinterProfileName = 'Platz 2'");
                }
            }
        }

        /// <summary>
        /// The program's own start (065 Program.Main: AppRuntime.Initialize, then Run) on its own
        /// thread, as a new process runs it: in a domain of its own with the program's configuration
        /// (its module list), the test's client type the setup's default. After the login the main
        /// window answers: a ribbon tool's click (the practice management) opens its window, the
        /// main window keeps its one status bar, the name of a patient (created through the program's
        /// services) typed into the ribbon's patient search with Enter opens the search window that
        /// lists that patient, and "Neu mit Karte"'s arrow drops its card readers; the patient's window
        /// closed, the ribbon shows Anmeldung with the shared groups; then it closes and the start ends.
        /// </summary>
        [Fact]
        public void TheProgramsOwnStartShowsAMainWindowThatAnswers()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            // The domain stays until the process ends: Mono's X11 driver of the domain keeps its error handler.
            AppDomain program = AppDomain.CreateDomain("EvlerioLight", null,
                new AppDomainSetup { ApplicationBase = folder, ConfigurationFile = Path.Combine(folder, "EvlerioLight.exe.config") });
            ProgramStart start = (ProgramStart) program.CreateInstanceAndUnwrap(typeof(ProgramStart).Assembly.FullName, typeof(ProgramStart).FullName);
            // (letters only: the search reads digits as a number)
            string name = "Schnell" + string.Concat(Guid.NewGuid().ToString("N").Substring(0, 8).Select(c => (char) ('a' + c % 26)));
            // The practice's scheduling waiting room, by which 026 enables the Wartezimmer button.
            SecurityServiceTests.Execute("INSERT INTO PM_WaitingRoom (WaitingRoomName, IsSchedule, OrganisationID, CostCenterId) " +
                "SELECT 'Termine', TRUE, c.OrganisationID, c.PartyID FROM SecCostCenter c JOIN SecUser u ON u.OrganisationID = c.OrganisationID WHERE u.Token = 'TST1'");
            string[] result;
            try
            {
                result = start.Run(SecurityServiceTests.Login, "geheim", RibbonRes.Button_Billing_Receipt, name);
            }
            finally
            {
                SecurityServiceTests.Execute("DELETE w FROM PM_WaitingRoom w JOIN SecUser u ON u.OrganisationID = w.OrganisationID WHERE u.Token = 'TST1'");
            }
            // 087's and 074's items for 067's gallery group, which the demo licence lacks (no FORMS); the one-hit
            // search opened the patient (CommonSearchView.OpenPatientByOneResultSearch), whose window, unchanged, closes without asking to save.
            Assert.Equal(new[] { "True", "TabbedChildForm", "1", name + ", Erika", "0", "(Keine weiteren Leser konfiguriert)", Dorrezo.Evlerio.Module.General.SR.RibbonLogin + ": True", Dorrezo.Evlerio.Client.SR.ExcGroupDoesntExist, Dorrezo.Evlerio.Client.SR.ExcGroupDoesntExist }, result);
        }

        /// <summary>Runs and drives the program's start in the domain it is made in.</summary>
        public sealed class ProgramStart : MarshalByRefObject
        {
            /// <summary>
            /// Whether Initialize started the client, the windows the tool's click opened, the main
            /// window's status bars, the patients (name, first name) the search window lists for the
            /// name typed into the search box, how many patients the Wartezimmer button's window found, the items of the card readers' menu, the ribbon tab shown once the patient's window closed (whether it shows the search box) and the dialogs of
            /// the start (each closed as it opened); a TimeoutException where the main window does not
            /// answer.
            /// </summary>
            public string[] Run(string userName, string password, string toolKey, string name)
            {
                bool started = false;
                Exception failure = null;
                System.Threading.Thread main = new System.Threading.Thread(() =>
                {
                    try
                    {
                        // 065 Program.Main, the setup's client type given (the test practice has no key).
                        started = AppRuntime.Initialize(new AppRuntimeSetup { DefaultDebugVersion = AppClientType.Demo });
                        if (started)
                            try { AppRuntime.Run(); } finally { AppRuntime.Shutdown(); }
                    }
                    catch (Exception e) { failure = e; }
                });
                main.SetApartmentState(System.Threading.ApartmentState.STA);
                main.IsBackground = true;
                main.Start();
                LoginTests.Enter((LoginDialog) LoginTests.WaitFor(new List<Form>(), f => f is LoginDialog), userName, password);
                List<string> dialogs = new List<string>();
                Form mainWindow = null;
                Until(() => !main.IsAlive || (mainWindow = AppRuntime.MainWindow) != null && mainWindow.Visible && mainWindow.IsHandleCreated, dialogs, "The main window did not show.");
                if (!main.IsAlive)
                    return new[] { started.ToString(), failure?.ToString() };
                Func<object> opened = () =>
                {
                    ((TabbedMainForm) mainWindow).ToolbarManager.Tools[toolKey].PerformClick();
                    return string.Join(", ", mainWindow.MdiChildren.Select(c => c.GetType().Name));
                };
                IAsyncResult click = mainWindow.BeginInvoke(opened);
                Until(() => click.IsCompleted, dialogs, "The main window did not answer its ribbon tool's click.");
                Func<object> statusBars = () => Descendants(mainWindow).OfType<Infragistics.Win.UltraWinStatusBar.UltraStatusBar>().Count();
                IAsyncResult bars = mainWindow.BeginInvoke(statusBars);
                Until(() => bars.IsCompleted, dialogs, "The main window did not answer.");

                // 049's quick search: a patient (in the selected cost center, as the new patient's dialog makes it), its name typed into the ribbon's search box, then Enter, opens the search window that lists the patient.
                using (Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService patients = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService>())
                    patients.CreateNewPatient(new Dorrezo.Evlerio.Beo.PatientManagement.Patient { Name = name, FirstName = "Erika", BirthDate = "01.02.1970", Gender = Dorrezo.Evlerio.Beo.PatientManagement.GenderDef.Female,
                        CostCenterId = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IUserManagementService>().GetSelectedCostCenter().ID });
                Action type = () =>
                {
                    TextBox box = Descendants(mainWindow).OfType<TextBox>().First(t => (t.Tag as ToolBase)?.Key == RibbonRes.TextBox_Patient_Search);
                    box.Text = name;
                    typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { new KeyEventArgs(Keys.Return) });
                };
                IAsyncResult typed = mainWindow.BeginInvoke(type);
                Until(() => typed.IsCompleted, dialogs, "The search box did not answer.");
                mainWindow.EndInvoke(typed);
                Func<object> listed = () => string.Join("; ", (AppRuntime.LayoutManager.FindDocument("#SEARCHVIEW#") as Dorrezo.Evlerio.Module.Patient.SearchDocument)?.ChildWindow is Control window
                    ? Descendants(window).OfType<ListView>().SelectMany(l => l.Items.Cast<ListViewItem>()).Select(i => i.SubItems[9].Text + ", " + i.SubItems[10].Text) : new string[0]);
                string found = string.Empty;
                int shown = dialogs.Count;
                Until(() => dialogs.Count > shown || mainWindow.BeginInvoke(listed) is IAsyncResult list && list.AsyncWaitHandle.WaitOne(10000) && (found = (string) mainWindow.EndInvoke(list)) != string.Empty,
                    dialogs, "The search window listed no patient.");

                // "Neu mit Karte": its arrow drops its menu of card readers.
                Func<object> readers = () =>
                {
                    Button arrow = Descendants(mainWindow).OfType<Button>().First(b => b.Text == "\u25BE" && (b.Tag as ToolBase)?.Key == "ribbon.patient.new.2");
                    arrow.PerformClick();
                    return arrow.ContextMenuStrip != null && arrow.ContextMenuStrip.Visible ? string.Join(", ", arrow.ContextMenuStrip.Items.Cast<ToolStripItem>().Select(i => i.Text)) : null;
                };
                IAsyncResult menu = mainWindow.BeginInvoke(readers);
                Until(() => menu.IsCompleted, dialogs, "The card readers' menu did not answer.");

                // The patient's window closes (its tab selected), so the patient's tab hides: the ribbon shows Anmeldung with the shared groups (the search box).
                IAsyncResult closed = mainWindow.BeginInvoke((Action) (() => mainWindow.ActiveMdiChild.Close()));
                Until(() => closed.IsCompleted, dialogs, "The patient's window did not close.");
                Func<object> shared = () =>
                {
                    TabControl ribbon = Descendants(mainWindow).OfType<TabControl>().First(t => t.SelectedTab?.Tag is RibbonTab);
                    return ribbon.TabPages.Cast<TabPage>().Any(p => ((RibbonTab) p.Tag).ContextualTabGroup != null) ? null : ((RibbonTab) ribbon.SelectedTab.Tag).Caption + ": "
                        + Descendants(ribbon.SelectedTab).OfType<TextBox>().Any(t => (t.Tag as ToolBase)?.Key == RibbonRes.TextBox_Patient_Search);
                };
                string sharedOn = null;
                Until(() => mainWindow.BeginInvoke(shared) is IAsyncResult groups && groups.AsyncWaitHandle.WaitOne(10000) && (sharedOn = (string) mainWindow.EndInvoke(groups)) != null,
                    dialogs, "The patient's tab stayed.");

                // 049's "Wartezimmer" lists the patients waiting in the rooms: none, the patient just made waiting in none.
                IAsyncResult waitingRoom = mainWindow.BeginInvoke((Action) (() => ((TabbedMainForm) mainWindow).ToolbarManager.Tools["ribbon.waitingroom.search.button"].PerformClick()));
                Until(() => waitingRoom.IsCompleted, dialogs, "The main window did not answer the Wartezimmer button.");
                Func<object> waitingRows = () => (AppRuntime.LayoutManager.FindDocument("#WAITINGROOMVIEW#") as Dorrezo.Evlerio.Module.Patient.SearchDocument)?.PatientSearchList[0].ResultList?.Tables[0].Rows.Count;
                object waiting = null;
                Until(() => mainWindow.BeginInvoke(waitingRows) is IAsyncResult rows && rows.AsyncWaitHandle.WaitOne(10000) && (waiting = mainWindow.EndInvoke(rows)) != null,
                    dialogs, "The Wartezimmer window's search did not answer.");
                // The main window closes. (Under Mono, with a child window open, the start's message loop
                // stays after it, 069's DoEvents in Shown having taken the quit: the thread's end is not awaited.)
                mainWindow.BeginInvoke((Action) mainWindow.Close);
                Until(() => mainWindow.IsDisposed, dialogs, "The main window did not close.");
                return new[] { started.ToString(), (string) mainWindow.EndInvoke(click), mainWindow.EndInvoke(bars).ToString(), found, waiting.ToString(), (string) mainWindow.EndInvoke(menu), sharedOn }
                    .Concat(dialogs).Concat(new[] { failure?.ToString() }.Where(f => f != null)).ToArray();
            }

            /// <summary>Waits up to five minutes until done, closing each modal dialog that opens meanwhile (its message kept).</summary>
            private static void Until(Func<bool> done, List<string> dialogs, string timeout)
            {
                List<Form> closing = new List<Form>();
                for (int i = 0; i < 1500 && !done(); i++)
                {
                    foreach (Form open in LoginTests.OpenForms().Where(f => f.Modal && f.Visible))
                    {
                        if (!closing.Contains(open))
                        {
                            closing.Add(open);
                            UnhandledExceptionDialog error = open as UnhandledExceptionDialog;
                            dialogs.Add(error != null && error.DisplayedException != null ? error.DisplayedException.Message : open.Text);
                        }
                        LoginTests.Close(open);
                    }
                    System.Threading.Thread.Sleep(200);
                }
                if (!done())
                    throw new TimeoutException(timeout + " Dialogs: " + string.Join("\n", dialogs));
            }

            private static IEnumerable<Control> Descendants(Control control)
            {
                return control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));
            }
        }

        /// <summary>
        /// Behind the same start, each enabled ribbon tool of the loaded modules (a popup menu's
        /// tools in its place) is clicked as a user clicks it: the windows it opens open, as
        /// dialogs or as the main window's child windows, and each is closed again.
        /// </summary>
        [Fact]
        public void EachRibbonToolOpensItsWindow()
        {
            LoginTests.MarshalToThisThread();
            using (LoginDialog login = new LoginDialog(null))
                Assert.True(login.TryLogin(SecurityServiceTests.Login, "geheim"));
            AppClientType clientType = (AppClientType) typeof(AppRuntime).GetMethod("GetClientType", Static)
                .Invoke(null, new object[] { AppClientType.Demo });
            typeof(AppRuntime).GetField("_FeatureProvider", Static).SetValue(null, new AppFeatureProvider(clientType, null, null));
            typeof(AppRuntime).GetField("_ContentManager", Static).SetValue(null, new VersionContentManager(clientType));
            ModulesConfigurationSection section = ReadModuleList();

            // Tool key -> the windows its click opened, and the errors their dialogs showed.
            Dictionary<string, List<string>> opened = new Dictionary<string, List<string>>();
            List<string> errors = new List<string>();
            // The errors' whole texts, for the failure's message.
            List<string> details = new List<string>();
            // Controls of the designer windows that lie outside their parents or over a sibling.
            List<string> layoutFaults = new List<string>();
            string clicking = "start";
            Form mainWindow = null;
            string serverListHeaders = null;
            // Windows of the tests before (e.g. the login test's, on its ended thread) are not this start's.
            List<Form> before = Application.OpenForms.Cast<Form>().ToList();
            // Every window but the main window and its child windows is closed from the timer,
            // which ticks inside a dialog's own message loop too; a click that never returns
            // ends the run instead of holding it (five minutes for the start, then for each click).
            using (Timer closer = new Timer { Interval = 200 })
            using (System.Threading.Timer watchdog = new System.Threading.Timer(_ => Environment.FailFast("A ribbon tool's click did not return."), null, 300000, System.Threading.Timeout.Infinite))
            {
                EventHandler closeOthers = delegate
                {
                    foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f != mainWindow && !f.IsMdiChild && f.Visible && !before.Contains(f)).ToList())
                    {
                        UnhandledExceptionDialog error = open as UnhandledExceptionDialog;
                        if (error != null)
                        {
                            errors.Add(clicking + ": " + (error.DisplayedException != null ? error.DisplayedException.GetBaseException().GetType().Name : error.Text));
                            details.Add(clicking + ": " + (error.DisplayedException != null ? error.DisplayedException.ToString() : error.Text));
                        }
                        else
                        {
                            Opened(opened, clicking, open);
                            LayoutFaults(open, clicking, layoutFaults);
                        }
                        open.Close();
                    }
                };
                closer.Tick += closeOthers;
                closer.Start();
                try
                {
                    AppRuntime.StartModules(section);
                    mainWindow = AppRuntime.MainWindow;
                    mainWindow.Show();
                    // The window maximized, as the program shows it (Xvfb has no window manager to do it).
                    mainWindow.Bounds = Screen.PrimaryScreen.WorkingArea;
                    Application.DoEvents();
                    // The start's windows (the chat where it starts by itself) close before the first click,
                    // and each click's windows are told under its own key, not the timer's next tick's.
                    closeOthers(null, EventArgs.Empty);
                    errors.Clear();
                    details.Clear();
                    foreach (ToolBase tool in RibbonTools(((TabbedMainForm) mainWindow).ToolbarManager))
                    {
                        clicking = tool.Key;
                        watchdog.Change(300000, System.Threading.Timeout.Infinite);
                        List<Form> children = mainWindow.MdiChildren.ToList();
                        tool.PerformClick();
                        Application.DoEvents();
                        closeOthers(null, EventArgs.Empty);
                        foreach (Form child in mainWindow.MdiChildren.Except(children).ToList())
                        {
                            Opened(opened, clicking, child);
                            LayoutFaults(child, clicking, layoutFaults);
                            if (clicking == RibbonRes.Button_UM_PraxisMM)
                                serverListHeaders = CostCenterServerListHeaders(child);
                            child.Close();
                            Application.DoEvents();
                        }
                    }
                }
                finally
                {
                    clicking = "shutdown";
                    AppRuntime.Shutdown();
                    closer.Stop();
                }
            }

            // None showed an error but 017's KVDT accounting, which asks the host's KVDTService: it
            // stays out with 104's KVDT parsers (README, 104). The practice management (069), the
            // medication options (039), the receipt management (017), the HZV shipping and the S3C
            // contracts (100) and the knowledge links (063) open as child windows of the main window, the chat
            // and the options as dialogs.
            Assert.True(errors.SequenceEqual(new[] { RibbonRes.Button_Billing_KVDT + ": SoapException" }), string.Join("\n", details));
            Assert.True(layoutFaults.Count == 0, string.Join("\n", layoutFaults));
            Assert.Contains("TabbedChildForm", opened[RibbonRes.Button_UM_PraxisMM]);
            Assert.Contains("TabbedChildForm", opened["ribbon.accounting.receiptmanagement"]);
            Assert.Contains("TabbedChildForm", opened["ribbon.billing.hausarztplus.accounting"]);
            Assert.Contains("TabbedChildForm", opened[RibbonRes.Button_S3C_CM_IC]);
            Assert.Contains("TabbedChildForm", opened["ribbon.administration.medication"]);
            Assert.Contains("ChatDialog", opened["ribbon.patient.chat"]);
            Assert.Contains("ApplicationOptionsDialog", opened["ribbon.optionsbutton"]);
            Assert.Contains("TabbedChildForm", opened["LinksList_0"]);
            Assert.Equal("Typ|Servername|Status|Zugeordnet", serverListHeaders);
        }

        /// <summary>
        /// Chooses the test practice's cost centre in the practice management's tree: its pages, put
        /// into a tab control not yet shown, fill their lists (the Kommunikationsserver list binds its
        /// table, names its columns and binds the sorted copy); its tab is then chosen. The headers of
        /// the list's shown columns.
        /// </summary>
        private static string CostCenterServerListHeaders(Form window)
        {
            Func<TreeNodeCollection, IEnumerable<TreeNode>> all = null;
            all = nodes => nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(all(n.Nodes)));
            TreeView tree = (TreeView) window.Controls.Find("treeViewUserMan", true)[0];
            tree.SelectedNode = all(tree.Nodes).First(n => n.Text == "Testpraxis");
            Application.DoEvents();
            DataGridView grid = (DataGridView) window.Controls.Find("dataGridPxsLsServer", true)[0];
            // Its tab chosen, as a user opens it.
            Control page = grid;
            while (!(page is Infragistics.Win.UltraWinTabControl.UltraTabPageControl))
                page = page.Parent;
            ((Infragistics.Win.UltraWinTabControl.UltraTabPageControl) page).Tab.Selected = true;
            Application.DoEvents();
            return string.Join("|", grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.HeaderText));
        }

        private static void Opened(Dictionary<string, List<string>> opened, string tool, Form window)
        {
            List<string> windows;
            if (!opened.TryGetValue(tool, out windows))
                opened[tool] = windows = new List<string>();
            windows.Add(window.GetType().Name);
        }

        /// <summary>
        /// Adds a fault for each visible control of a designer class (a form or user control
        /// with its layout resources, and the containers it holds) that lies outside its parent, and for each two
        /// siblings with input or text that lie on top of one another.
        /// </summary>
        private static void LayoutFaults(Form window, string tool, List<string> faults)
        {
            // A child window shows maximized in the main window's tabs, as the program shows it.
            if (window.IsMdiChild)
            {
                window.Bounds = new Rectangle(Point.Empty, window.MdiParent.Controls.OfType<MdiClient>().First().ClientSize);
                Application.DoEvents();
            }
            Func<Control, bool> laidOut = c =>
            {
                for (Control o = c; o != null; o = o.Parent)
                    if (o is UserControl || o is Form)
                        return o.GetType().Assembly.GetManifestResourceInfo(o.GetType().FullName + ".resources") != null;
                return false;
            };
            Func<Control, bool> hasInputOrText = c => !(c is Panel || c is GroupBox || c is TabControl || c is SplitContainer
                || c is UserControl || c is ToolStrip || c is PictureBox || c is ProgressBar) && !(c is Label && string.IsNullOrEmpty(c.Text));
            // An up-down control's text box and buttons are Mono's own (it docks the box under the buttons at any size).
            foreach (Control parent in Descendants(window).Where(c => c.Visible && laidOut(c) && !(c is UpDownBase)))
            {
                List<Control> shown = parent.Controls.Cast<Control>().Where(c => c.Visible && c.Width > 0 && c.Height > 0).ToList();
                Rectangle room = parent.ClientRectangle;
                foreach (Control c in shown.Where(c => !room.Contains(c.Bounds) && !(parent is ScrollableControl && ((ScrollableControl) parent).AutoScroll)))
                    faults.Add(tool + ": " + ControlPath(c) + " " + c.Bounds + " outside " + room);
                List<Control> texts = shown.Where(hasInputOrText).ToList();
                for (int i = 0; i < texts.Count; i++)
                    for (int j = i + 1; j < texts.Count; j++)
                        if (texts[i].Bounds.IntersectsWith(texts[j].Bounds))
                            faults.Add(tool + ": " + ControlPath(texts[i]) + " " + texts[i].Bounds + " over " + texts[j].Name + " " + texts[j].Bounds);
            }
        }

        private static IEnumerable<Control> Descendants(Control c)
        {
            yield return c;
            foreach (Control child in c.Controls)
                foreach (Control d in Descendants(child))
                    yield return d;
        }

        private static string ControlPath(Control c)
        {
            string path = c.Name;
            for (Control o = c.Parent; o != null && !(o is Form); o = o.Parent)
                path = o.Name + "/" + path;
            return c.FindForm()?.GetType().Name + ":" + path;
        }

        /// <summary>The enabled, visible button tools of the ribbon's tabs and groups, a popup menu's tools in its place.</summary>
        private static List<ToolBase> RibbonTools(UltraToolbarsManager manager)
        {
            List<ToolBase> tools = new List<ToolBase>();
            HashSet<string> seen = new HashSet<string>();
            Action<IEnumerable<ToolBase>> add = null;
            add = group =>
            {
                foreach (ToolBase tool in group.ToList())
                {
                    if (!seen.Add(tool.Key) || !tool.VisibleResolved || !tool.EnabledResolved)
                        continue;
                    PopupMenuTool menu = tool as PopupMenuTool;
                    if (menu != null)
                        add(menu.Tools.Cast<ToolBase>());
                    else if (tool is ButtonTool)
                        tools.Add(tool);
                }
            };
            // A tab of a contextual tab group (the patient's) shows only while its group is visible.
            foreach (RibbonTab tab in manager.Ribbon.Tabs.Cast<RibbonTab>().Where(t => t.ContextualTabGroup == null || t.ContextualTabGroup.Visible).ToList())
                foreach (RibbonGroup group in tab.Groups.Cast<RibbonGroup>().ToList())
                    add(group.Tools.Cast<ToolBase>());
            return tools;
        }

        public void Dispose()
        {
            _Properties.Dispose();
        }

        /// <summary>
        /// The dorrezo.modules section of the program's configuration (065's App.config).
        /// </summary>
        internal static ModulesConfigurationSection ReadModuleList()
        {
            XmlDocument config = new XmlDocument();
            config.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "EvlerioLight.exe.config"));
            ModulesConfigurationSection section = new ModulesConfigurationSection();
            using (XmlReader reader = new XmlNodeReader(config.SelectSingleNode("/configuration/dorrezo.modules")))
            {
                reader.MoveToContent();
                typeof(System.Configuration.ConfigurationSection).GetMethod("DeserializeSection", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(section, new object[] { reader });
            }
            return section;
        }
    }
}
