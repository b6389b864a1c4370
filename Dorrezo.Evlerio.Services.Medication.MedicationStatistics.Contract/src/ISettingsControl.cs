/*
 * Declares a settings control. LoadOptions fills its care provider, contract and quarter choices,
 * and Load supplies Settings that CurrentSettings exposes. Update takes a direction flag, and
 * SelectContract picks a contract.
 */
namespace Dorrezo.Evlerio.Services.Medication.MedicationStatistics.Contract
{
    public interface ISettingsControl
    {
        Settings CurrentSettings { get; }

        void LoadOptions(CareProviderCollection careProviders, ContractCollection contracts, QuarterCollection quarters);

        void Load(Settings settings);

        void Update(bool sourceToControl);

        void SelectContract(Contract contract);
    }
}
