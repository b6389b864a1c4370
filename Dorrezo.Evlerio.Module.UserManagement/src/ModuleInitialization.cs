/*
 * Plugs the user management module into application start-up and keeps per-user UI state in step
 * with the logged-in user. BeforeInitialize subscribes to the before-main-form event.
 * InitializeModule defines rights, registers IUserManagementService, builds ribbon entries and
 * registers the cost center option page. When the before-main-form event fires, its handler loads
 * care provider data and hooks the main window's Shown and FormClosing events plus the user-change
 * event. Those hooks then run problem checks and load the current user's quick access tools, or
 * save them on close.
 */
using System;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Services.BDTImportLog;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.UserManagement.Dialogs;
using Dorrezo.Evlerio.Module.UserManagement.Pages;
using Dorrezo.Evlerio.Security;
using Dorrezo.Common;

namespace Dorrezo.Evlerio.Module.UserManagement
{
    public class ModuleInitialization : IModuleInitialization
    {
        /// <summary>
        /// The subscription made here must be in place before the main form is shown, otherwise the
        /// handler that wires the window events never runs.
        /// </summary>
        public bool BeforeInitialize()
        {
            AppRuntime.BeforeShowMainform += ServiceManager_InitializationCompleted;
            return true;
        }

        /// <summary>
        /// The initialize method database should be filled
        /// </summary>
        public void InitializeModule()
        {
         
            // The "UserManagement" right defined here is the one RightsForCurrentUser checks with
            // HasRight to tell users with rights from users without.
            World.Instance.DefineRight("UserManagement", Rights.UserManagementAdministrationDescription);
            World.Instance.DefineRight("Praxis4More", Rights.Praxis4MoreAdministrationDescription);


            // Registered before the before-main-form handler runs, which fetches this service
            // again to load care provider selection data.
            ServiceManager.AddService<IUserManagementService>(new UserManagementService());

            UIButton btn1;

            btn1 = _UIservice.GetButton("ribbon.administration.BtnPraxisManagement", "ribbon.administration.options", true);
            btn1.LinkedCommand = _UIservice.BindCommand("General.Edit.BtnUserAndRights", UserConfiguration.Instance.OnGeneralEditPraxisManagement);
            btn1.Text = SR.RibbonUserManagement;
            btn1.DefaultTooltip = SR.UM_PraxisManagement;
            btn1.SmallImage = SR.Benutzerverwaltung2_small;
            // Also called again on every user change, so the group's visibility and the command's
            // enabled state follow the new user's type.
            ShowRibbonInformationProblems();

            // Adds the BDT import log button only if the license function is active and the client
            // service is registered; if either is missing, nothing is added.
            RegisterBDTImportLogButtonIfNecessary();
            UserConfiguration.Instance.FillCostCenterComboBox();
            UserConfiguration.Instance.SetUserTypeForClientFramework();
            AppRuntime.OptionsDialog.RegisterOptionPage(SR.OptionPages_Common, SR.OptionPages_CostCenters, typeof(UMCostCenterSelectionOptionPage));
        }

        private void RegisterBDTImportLogButtonIfNecessary()
        {
            // KBV-PVS-Schnittstelle (m.Basis) nur bei aktivierter Lizenz freischalten
            var fp = AppRuntime.FeatureProvider;

            if (fp.hasFunction(AppClientLicenseFunction.BiPBdtSchnittstelle))
            {
                IBDTImportLogClientService bdtService = Dorrezo.Common.Services.ServiceManager.GetService<IBDTImportLogClientService>();

                if (bdtService != null)
                {
                    bdtService.RegisterOpenLogButtonIfNecessary();
                }
            }
        }

        /// <summary>
        /// Fetched once when this object is constructed, so IUIService must already be registered
        /// by then; every ribbon and quick-access call below uses this instance.
        /// </summary>
        private IUIService _UIservice = ServiceManager.GetService<IUIService>();

        private void ShowRibbonInformationProblems()
        {

            UIGroup group;
            UIButton btn1;

            group = _UIservice.GetGroup("ribbon.information", "ribbon.main");
            group.Text = SR.Ribbon_Information;
            group.Visible = World.Instance.CurrentUser.Type != UserTypes.InternalAutomatic;

            btn1 = _UIservice.GetButton("ribbon.button.InformationProblems", "ribbon.information", true);
            btn1.Text = SR.Ribbon_Information_Warnings;
            btn1.DefaultTooltip = SR.Ribbon_Information_Warnings;
            btn1.SmallImage = SR.ExclamationMarkBig;
            btn1.LargeImage = SR.ExclamationMarkBig;
            _UIservice.BindCommand("ribbon.button.InformationProblems", "cmd.information.problems", ShowPossibleProblems).Enabled = World.Instance.CurrentUser.Type != UserTypes.InternalAutomatic;
        }

        /// <summary>
        /// Runs the start-up work that needs a logged-in user and a main window. It then attaches
        /// the window and user-change handlers, which therefore exist only after this event has
        /// fired.
        /// </summary>
        private void ServiceManager_InitializationCompleted(Object sender, EventArgs e)
        {
            ServiceManager.InitializationCompleted -= ServiceManager_InitializationCompleted;
            try
            {
                UserConfiguration.Instance.OpenUMLannetorIfAdminIsLogged();

                IUserManagementService umService = ServiceManager.GetService<IUserManagementService>();
                if (umService != null)
                {
                  umService.LoadCareProviderSelectionData();
                }          

                AppRuntime.MainWindow.Shown += MainWindow_Shown;
                AppRuntime.MainWindow.FormClosing += MainWindow_Closing;
                AppRuntime.UserChanging += AppRuntime_UserChanging;
            }
            catch (Exception eb)
            {
                System.Diagnostics.Trace.WriteLine(eb.Message);
                // Logs only the message to trace output and rethrows a plain Exception carrying
                // that message, so the original exception type and stack are not passed on.
                throw new Exception(eb.Message);
            }
        }
        /// <summary>
        /// Repeats the per-user start-up steps for the incoming user: problem check, quick access
        /// tools, and the ribbon information group.
        /// </summary>
        private void AppRuntime_UserChanging(object sender, System.EventArgs e)
        {
            ShowAKRReminder();
            ShowPossibleProblems(null, null);
            LoadUserDefinedQuickAccessTools();
            ShowRibbonInformationProblems();
        }

        private void MainWindow_Closing(object sender, FormClosingEventArgs e)
        {
            // Wenn der Reason für das schließen des Programms UserClosing ist
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // dann speichern wir die benutzerdefinierten Quicktools ab                
                SaveUserDefinedQuickAccessTools();
            }
        }

        /// <summary>
        /// Validates stamps and care provider LANRs, runs the problem check and loads quick access
        /// tools. It then detaches itself, so this runs on the first show only.
        /// </summary>
        private void MainWindow_Shown(object sender, EventArgs e)
        {
            UserConfiguration.Instance.ValidateStampLenghts();
            UserConfiguration.Instance.ValidateCareProviderLANRsNoNeeds(false);
            ShowAKRReminder();
            ShowPossibleProblems(null, null);
            LoadUserDefinedQuickAccessTools();
            // Event beim Hauptfenster abmelden
            AppRuntime.MainWindow.Shown -= MainWindow_Shown;
            Application.DoEvents();
        }
        private void ShowAKRReminder()
        {}

        /// <summary>
        /// Automatic internal users are skipped entirely. Calls from code pass a null sender and so
        /// hand false to CheckForPossibleProblems; any non-null sender hands true.
        /// </summary>
        internal void ShowPossibleProblems(object sender, Dorrezo.Evlerio.Client.DocumentView.CommandEventArgs e)
        {
            if (World.Instance.CurrentUser.Type == UserTypes.InternalAutomatic) return;

            ShowProblemDialog problems = new ShowProblemDialog();
            problems.CheckForPossibleProblems(sender != null);

        }
        private void SaveUserDefinedQuickAccessTools()
        {
            // Called only when the user closes the window themselves; closes for any other reason
            // do not save.
            UserConfiguration.Instance.SetUserDefinedQuickAccessToolsByUser(World.Instance.CurrentUser, _UIservice.GetUserDefinedQuickAccessTools());
        }

        private void LoadUserDefinedQuickAccessTools()
        {
            // Reads the tools stored for the current user through UserConfiguration and applies
            // them to the UI service, replacing whatever was shown before.
            _UIservice.SetUserDefinedQuickAccessTools(UserConfiguration.Instance.GetUserDefinedQuickAccessToolsByUser(World.Instance.CurrentUser));
        }

    }
}
