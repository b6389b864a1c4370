/*
 * Declares a control that is loaded with care providers and exposes a readable, settable selected
 * provider.
 */
namespace Dorrezo.Evlerio.Services.Medication.MedicationStatistics.Contract
{
    public interface ICareProvidersControl
    {
        CareProvider SelectedCareProvider { get; set; }

        void Load(CareProviderCollection items);
    }
}
