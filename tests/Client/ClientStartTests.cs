using System;
using System.Collections.Generic;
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
using Dorrezo.Evlerio.Security;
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
                    // Hypertonia's gallery goes into the other-forms group that Forms makes only
                    // under a licence with FORMS; the Demo licence holds none, so it fails alone.
                    Assert.Equal(ModuleLoadState.ModuleLoadedWithError, states["HypertoniaDocumentation"]);
                    Assert.All(states.Where(s => s.Key != "HypertoniaDocumentation"), s => Assert.True(s.Value == ModuleLoadState.ModuleLoaded, s.Key + ": " + s.Value));

                    // The client services initialized against the host: General's printing
                    // settings hold this workstation's profile data from the printing service.
                    Assert.NotNull(Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Printing.Contract.IPrinterProfileService>());
                    var costCenter = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IUserManagementService>().GetSelectedCostCenter();
                    Assert.NotEmpty(Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Printing.UI.Contract.IPrinterProfileDataService>()
                        .GetClientProfileData(costCenter == null ? 0 : costCenter.ID).PrinterProfiles);

                    // The user management registered the service the other modules ask for the
                    // user's cost centre.
                    Assert.NotNull(Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IUserManagementService>());
                    // The medication module registered the service Aid's search takes.
                    Assert.NotNull(Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IMedicationService>());

                    RibbonTab main = ((TabbedMainForm) mainWindow).ToolbarManager.Ribbon.Tabs.FirstOrDefault(t => t.Key == "ribbon.main");
                    Assert.NotNull(main);
                    Assert.Equal(Dorrezo.Evlerio.Module.General.SR.RibbonLogin, main.Caption);

                    // What AppRuntime.Run then shows: the main window with that ribbon.
                    mainWindow.Show();
                    Application.DoEvents();
                    Assert.True(mainWindow.Visible);
                    // The error dialog showed Hypertonia's failure, and no other.
                    Assert.All(errorDialogs, e => Assert.Contains("HypertoniaDocumentation", e));
                }
                finally
                {
                    closer.Stop();
                    AppRuntime.Shutdown();
                }
            }
        }

        public void Dispose()
        {
            _Properties.Dispose();
        }

        /// <summary>
        /// The dorrezo.modules section of the program's configuration (065's App.config).
        /// </summary>
        private static ModulesConfigurationSection ReadModuleList()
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
