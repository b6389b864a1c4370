using Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract;

namespace Dorrezo.Evlerio.Module.Medication.Presenter
{
    /// <summary>
    /// The patient's earlier prescriptions; the presenter takes the selected ones.
    /// </summary>
    internal interface IPrescriptionsView : IPrescriptionsLookup
    {
    }
}
