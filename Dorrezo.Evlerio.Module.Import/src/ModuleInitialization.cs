/*
 * Sets up the import module. It registers a client-side import log service with the common service
 * manager on every start. When the Commercial license function is present, it also adds a
 * communication ribbon tab with an import group holding a patient import button and a participant
 * import button. Each button's linked command opens its dialog modally over the main window.
 */
namespace Dorrezo.Evlerio.Module.Import
{
    using Dorrezo.Evlerio.Client;
    using Dorrezo.Evlerio.Client.DocumentView;
    using Dorrezo.Evlerio.Client.Services;
    using Dorrezo.Evlerio.Client.UI;
    using Dorrezo.Common;

    public class ModuleInitialization : IModule
    {
        public void InitializeModule()
        {
            // 069 and the import log window fetch the log service from the common service manager.
            Dorrezo.Common.Services.ServiceManager.AddServiceFactory(new Dorrezo.Common.Services.StaticChannelFactory(
                typeof(Dorrezo.Evlerio.Client.Services.BDTImportLog.IBDTImportLogClientService), new BDTImportLog.BDTImportLogClientService()));
            // Without the Commercial function no ribbon entries or command handlers are set up,
            // but the log service above is still registered.
            if (AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.Commercial))
            {
                IUIService uiService = ServiceManager.GetService<IUIService>();
                InitializeCommunicationTab(uiService);
            }
        }

        private void InitializeCommunicationTab(IUIService uiService)
        {
            UITab communicationTab = uiService.GetTab("ribbon.communication");
            communicationTab.Text = SR.RibbonCommunication;
            // Import
            UIGroup importGroup = uiService.GetGroup("ribbon.communication.import", "ribbon.communication");
            importGroup.Text = SR.RibbonImport;
            UIButton importPatientButton = uiService.GetButton("ribbon.adt.import.2", "ribbon.communication.import", true);
            importPatientButton.Text = SR.RibbonPatientImport;
            importPatientButton.DefaultTooltip = SR.RibbonPatientImportTooltip;
            importPatientButton.SmallImage = SR.ImportADT_16;
            importPatientButton.LinkedCommand = uiService["cmd.adt.import.2"];
            // The handler is set on the command object taken from the UI service, not on the
            // button itself.
            importPatientButton.LinkedCommand.CommandHandler = this.ImportPatientData;
            UIButton importParticipantButton = uiService.GetButton("ribbon.participant.import", "ribbon.communication.import", true);
            importParticipantButton.Text = SR.RibbonParticipantImport;
            importParticipantButton.DefaultTooltip = SR.RibbonParticpantImportTooltip;
            importParticipantButton.SmallImage = SR.ImportData_16;
            importParticipantButton.LinkedCommand = uiService["cmd.participant.import"];
            importParticipantButton.LinkedCommand.CommandHandler = this.ImportParticipantData;
        }

        private void ImportPatientData(object sender, CommandEventArgs e)
        {
            using (PatientImportFilterDialog dialog = new PatientImportFilterDialog())
            {
                dialog.ShowDialog(AppRuntime.MainWindow);
            }
        }

        /// <summary>
        /// The information message is shown each time, before the import dialog is created.
        /// </summary>
        private void ImportParticipantData(object sender, CommandEventArgs e)
        {
            MessageDialog.Show(AppRuntime.MainWindow, SR.ParticipantImport_Info);
            using (ParticipantImportDialog dialog = new ParticipantImportDialog())
            {
                dialog.ShowDialog(AppRuntime.MainWindow);
            }
        }
    }
}
