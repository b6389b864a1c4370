/*
 * Wraps the designer-built options control in a sub view and connects it to a presenter. Outside
 * design mode, the constructor resolves the catalog, prescription, statistics, taking-plan,
 * message-dialog, contract and user management services from ServiceManager. It then creates the
 * presenter with the control as its view and gives that presenter back to the control. Dispose
 * releases the presenter first and then the designer components.
 */
using ServiceManager = Dorrezo.Common.Services.ServiceManager;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Module.Medication.Presenter;
using Dorrezo.Common.Services;
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
using Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract;
using Dorrezo.Evlerio.Services.Medication.MedicationStatistics.Contract;
using Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Layouts;



namespace Dorrezo.Evlerio.Module.Medication
{
    internal partial class MedicationOptionsView : SubView
    {
        /// <summary>
        /// Read directly by MedicationOptionsDocument for show, save and abort; stays null in
        /// design mode.
        /// </summary>
        internal MedicationOptionsPresenter _Presenter = null;
        
        public MedicationOptionsView()
        {
            InitializeComponent();
            // In design mode no presenter is created, so the control is shown without one.
            if (DesignMode == false)
            {
                _Presenter = new MedicationOptionsPresenter(ServiceManager.GetService<ICatalogsService>()
                                                            , ServiceManager.GetService<IMedicamentPrescriptionService>()
                                                            , ServiceManager.GetService<IStatisticsService>()
                                                            , ServiceManager.GetService<ITakingPlanService>()
                                                            , ServiceManager.GetService<IMessageDialogService>()
                                                            , ServiceManager.GetService<IContractManagementService>()
                                                            , ServiceManager.GetService<IUserManagementService>()
                                                            , medicationOptionsControl);
                // The control and presenter refer to each other: the presenter took the control as
                // its view above, and the control receives the presenter here.
                medicationOptionsControl.Presenter = _Presenter;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The presenter is disposed on every call, even when disposing is false, while the
            // designer components are disposed only when disposing is true.
            if (_Presenter != null)
                _Presenter.Dispose();

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
