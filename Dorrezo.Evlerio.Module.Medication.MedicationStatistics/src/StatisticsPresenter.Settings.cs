using System;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Medication.MedicationStatistics.Contract;

namespace Dorrezo.Evlerio.Module.Medication.MedicationStatistics
{
    internal partial class StatisticsPresenter
    {
        /// <summary>
        /// Fills the settings controls of every view with the contracts and quarters of the selected
        /// cost centre and the care providers of the given contract (the first contract when none
        /// is given), and selects that contract.
        /// </summary>
        internal void LoadSettingsControls(Contract contract)
        {
            if (_StatisticsDocument == null || _StatisticsDocument.StatisticsViews == null)
                return;

            IUserManagementService userManagement = ServiceManager.GetService<IUserManagementService>();
            CostCenterBase costCenter = userManagement == null ? null : userManagement.GetSelectedCostCenter();
            if (costCenter == null)
                return;

            ContractCollection contracts = _MedStatisticsService.GetContracts(costCenter.ID);
            QuarterCollection quarters = _MedStatisticsService.GetQuarters(costCenter.ID);
            if (contract == null && contracts != null && contracts.Items != null && contracts.Items.Length > 0)
                contract = contracts.Items[0];
            string[] contractNames = contract == null ? new string[0] : new string[] { contract.IdentifyingName };
            CareProviderCollection careProviders = _MedStatisticsService.GetCareProviders(costCenter.ID, contractNames, DateTime.Today);

            foreach (AbstractStatisticsView view in _StatisticsDocument.StatisticsViews)
            {
                if (view == null || view.SettingsControl == null)
                    continue;
                view.SettingsControl.CostCenterID = costCenter.ID;
                view.SettingsControl.LoadOptions(careProviders, contracts, quarters);
                if (contract != null)
                    view.SettingsControl.SelectContract(contract);
            }
        }
    }
}
