/*
 * Registers the external-program services. When the client license allows external program links,
 * it also adds their option pages and a ribbon split menu for the patient view. InitializeModule
 * adds the Arriba, PracMan and ImpfdocNE services first, so handlers can later fetch them through
 * ServiceManager. The Arriba and PracMan option pages appear only when some care provider
 * participation at some cost center has the matching contract software function today. The
 * FENMETRO and ImpfdocNE pages, and the FENMETRO button, appear only on the mobile client. Ribbon
 * clicks go to the Execute methods, which hand off to the services and show an error dialog when a
 * service reports failure.
 */
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Common;
using Dorrezo.Evlerio.Module.ExternalPrograms.FENMETROPadok;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.IO;
using System.Windows.Forms;

using Dorrezo.Evlerio.Module.ExternalPrograms.ImpfdocNE;

namespace Dorrezo.Evlerio.Module.ExternalPrograms
{
    public class ModuleInitialization : IModule
    {
        #region Fields

        private IUIService _UiService;
        #endregion 

        public ModuleInitialization()
        {
            // Fetched once here; InitRibbons and ExecuteDummy use it to look up commands by key,
            // such as "patient.arriba".
            _UiService = ServiceManager.GetService<IUIService>();
        }

        #region Members of IModule

        public void InitializeModule()
        {
            // These are registered before the license check below, so the services exist even when
            // no ribbon or option page is built.
            ServiceManager.AddService<IArribaService>(new ArribaService());
            ServiceManager.AddService<IPracManService>(new PracManService());

            ServiceManager.AddService<IImpfdocNEService>(new ImpfdocNEService());

            // Without this license function the module adds services only, with no option pages
            // and no ribbon menu.
            if (AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.ExternalProgramsLinks))
            {
                InitArribaOptionPage();
                InitPracManOptionPage();
                InitFENMETROOptionPage();
                InitImpfdocNEOptionPage();

                InitRibbons();
            }
        }

        #endregion

        private void InitImpfdocNEOptionPage()
        {
            // Wird NUR in der mobilen Version geladen!!
            // ExternalProgramsStrings.ExternalPrograms_OptionPageTitle steht schon in der FENMETRO Ecklösung
            if (AppRuntime.FeatureProvider.ClientType == AppClientType.Mobile)
            {
                AppRuntime.OptionsDialog.RegisterOptionPage(ExternalProgramsStrings.ExternalPrograms_OptionPageTitle
                                                      , ExternalProgramsStrings.ImpfdocNE_OptionPageTitle
                                                      , typeof(ImpfdocNE.ImpfdocNEOptionPage));
            }
            
        }

        private void InitRibbons()
        {
            UIPopupMenu popUp = _UiService.GetMenu("ribbon.patient.group.externalprograms", "ribbon.patient.subviewcalls");
            popUp.Text = ExternalProgramsStrings.RibbonCaptionExternalPrograms;
            // Segmented mode splits the entry into a clickable main part and a drop-down arrow;
            // clicking the main part runs the LinkedCommand set below.
            popUp.SegmentedMode = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Segmented;
            popUp.DefaultTooltip = ExternalProgramsStrings.RibbonCaptionExternalPrograms;
            // With this off, the main part keeps running the dummy command rather than the item
            // picked last.
            popUp.SetLastActionAsDefault = false;
            popUp.SmallImage = ExternalProgramsStrings.Externalprograms_16;
            popUp.ClearList();

            // The main part is bound to patient.dummy, and its handler ExecuteDummy chooses which
            // tool to run from the Enabled state of each tool's command.
            popUp.LinkedCommand = _UiService["patient.dummy"];
            popUp.LinkedCommand.CommandHandler = new CommandEventHandler(ExecuteDummy);

            UIButton btnArriba = popUp.AddItem("ribbon.patient.arriba", ExternalProgramsStrings.Arriba_OptionPageTitle);
            btnArriba.SmallImage = ExternalProgramsStrings.arriba_16;
            btnArriba.LinkedCommand = _UiService["patient.arriba"];
            btnArriba.LinkedCommand.CommandHandler = new CommandEventHandler(ExecuteArriba);

            UIButton btnPracMan = popUp.AddItem("ribbon.patient.pracman", ExternalProgramsStrings.PracMan_OptionPageTitle);
            btnPracMan.SmallImage = ExternalProgramsStrings.PraCMann_16x16;
            btnPracMan.LinkedCommand = _UiService["patient.pracman"];
            // PracManService.SetButtonActivity switches patient.pracman on or off as the current
            // patient is updated.
            btnPracMan.LinkedCommand.CommandHandler = new CommandEventHandler(ExecutePracMan);

            // The FENMETRO button exists only on the mobile client, so its command is enabled only
            // there.
            if (AppRuntime.FeatureProvider.ClientType == AppClientType.Mobile) // FENMETRO PADOK Button nur in der mobilen Version anzeigen
            {
                UIButton btnFENMETRO = (UIButton)popUp.AddItem("ribbon.patient.fenmetro", ExternalProgramsStrings.FENMETRO_OptionPageTitle);
                btnFENMETRO.SmallImage = ExternalProgramsStrings.FENMETRO_DUV_16;
                btnFENMETRO.DefaultTooltip = ExternalProgramsStrings.FENMETRO_Button_Tooltip;
                btnFENMETRO.LinkedCommand = _UiService["patient.gmcpadok"];
                btnFENMETRO.LinkedCommand.CommandHandler = new CommandEventHandler(ExecuteFENMETRO);

                IPropertyContainer propCon = PadokUtil.GetPropertyContainer();
                // The command stays disabled unless the container exists, names a file path, and
                // that file exists; a deleted file leaves the button visible but disabled.
                bool blnLinkPropertyFilesExists = false;

                if (propCon != null)
                {
                    string sFENMETROPropertyFilePath = propCon.GetString(FENMETROConstants.FENMETROPropertyFilePath, string.Empty);
                    blnLinkPropertyFilesExists = !string.IsNullOrEmpty(sFENMETROPropertyFilePath) && File.Exists(sFENMETROPropertyFilePath);
                }
                btnFENMETRO.LinkedCommand.Enabled = blnLinkPropertyFilesExists;
            }
        }

        /// <summary>
        /// Runs the first enabled tool, in this order: Arriba, PracMan, FENMETRO. If none is enabled,
        /// clicking the main part does nothing.
        /// </summary>
        private void ExecuteDummy(object sender, CommandEventArgs e)
        {
            if (_UiService["patient.arriba"].Enabled)
            {
                this.ExecuteArriba(sender, e);
                return;
            }

            if (_UiService["patient.pracman"].Enabled)
            {
                ExecutePracMan(sender, e);
                return;
            }
            if (_UiService["patient.gmcpadok"].Enabled && AppRuntime.FeatureProvider.ClientType == AppClientType.Mobile)  // FENMETRO PADOK Button nur in der mobilen Version anzeigen
            {
                ExecuteFENMETRO(sender, e);
                return;
            }
        }

        private void InitArribaOptionPage()
        {
            bool bValid = false;
            // Walks every organisation, cost center, care provider and participation; one
            // participation whose contract has function VSST522 today is enough to register the
            // page.
            foreach (Organisation org in World.Instance.Organisations)
            {
                foreach (CostCenter cc in org.CostCenters)
                {
                    foreach (CareProvider cp in cc.CareProviders)
                    {
                        foreach (Dorrezo.Evlerio.Security.Wrapper.CareProviderParticipation participation in cp.AllParticipations)
                        {
                            if (World.Instance.IntegratedCareContracts.hasContractSoftwareFunctionGenerally(cc.ID, participation.IdentifyingContractName, DateTime.Today, "VSST522")) // 522 = Arriba
                            {
                                bValid = true;
                                // Ends only the innermost loop; the outer loops keep running, but
                                // bValid cannot turn false again.
                                break;
                            }
                        }
                    }
                }
            }
            if (bValid)
            {
                AppRuntime.OptionsDialog.RegisterOptionPage(ExternalProgramsStrings.ExternalPrograms_OptionPageTitle
                                                          , ExternalProgramsStrings.Arriba_OptionPageTitle
                                                          , typeof(ArribaOptionPage));

            }
        }

        private void ExecuteArriba(object sender, CommandEventArgs e)
        {
            // The service reports failure with false, and the user then sees a generic error
            // dialog over the main window.
            if (!ServiceManager.GetService<IArribaService>().ExecuteArriba())
            {
                MessageDialog.ShowError(AppRuntime.MainWindow, ExternalProgramsStrings.Arriba_ExecutionError);
            }
        }

        private void InitPracManOptionPage()
        {
            // Same search as InitArribaOptionPage, but for function VSST1106.
            bool bValid = false;
            foreach (Organisation org in World.Instance.Organisations)
            {
                foreach (CostCenter cc in org.CostCenters)
                {
                    foreach (CareProvider cp in cc.CareProviders)
                    {
                        foreach (Dorrezo.Evlerio.Security.Wrapper.CareProviderParticipation participation in cp.AllParticipations)
                        {
                            if (World.Instance.IntegratedCareContracts.hasContractSoftwareFunctionGenerally(cc.ID, participation.IdentifyingContractName, DateTime.Today, "VSST1106")) // 1106 = PracMan
                            {

                                bValid = true;
                                break;
                            }
                        }
                    }
                }
            }
            if (bValid)
            {
                AppRuntime.OptionsDialog.RegisterOptionPage(ExternalProgramsStrings.ExternalPrograms_OptionPageTitle
                                                          , ExternalProgramsStrings.PracMan_OptionPageTitle
                                                          , typeof(PracManOptionPage));

            }
        }

        private void ExecutePracMan(object sender, CommandEventArgs e)
        {
            // PracManService.Execute returns false when there is no current patient or when no
            // browser process could be started.
            if (!ServiceManager.GetService<IPracManService>().Execute())
            {
                MessageDialog.ShowError(AppRuntime.MainWindow, ExternalProgramsStrings.PracMan_ExecutionError);
            }
        }

        private void ExecuteFENMETRO(object sender, CommandEventArgs e)
        {
            // A new FENMETROProcess is created for each click.
            FENMETROProcess fenmetroProcess = new FENMETROProcess();
            fenmetroProcess.ExecuteFENMETRO();
        }

        /// <summary>
        /// The page is registered only for the mobile client, matching the FENMETRO ribbon button.
        /// </summary>
        private void InitFENMETROOptionPage()
        {

            // Wird NUR in der mobilen Version geladen!!
            if (AppRuntime.FeatureProvider.ClientType == AppClientType.Mobile)
            {
                AppRuntime.OptionsDialog.RegisterOptionPage(ExternalProgramsStrings.ExternalPrograms_OptionPageTitle
                                                      , ExternalProgramsStrings.FENMETRO_OptionPageTitle
                                                      , typeof(Dorrezo.Evlerio.Module.ExternalPrograms.FENMETROPadok.PadokOptionPage));
            }
        }

    }
}
