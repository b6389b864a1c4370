/*
 * Declares a control that is loaded with contracts and exposes a settable selected contract.
 */
namespace Dorrezo.Evlerio.Services.Medication.MedicationStatistics.Contract
{
    public interface IContractsControl
    {
        Contract SelectedContract { get; set; }

        void Load(ContractCollection items);
    }
}
