/*
 * Declares a control that takes a Summary through Load and exposes a current Summary for reading.
 */
namespace Dorrezo.Evlerio.Services.Medication.MedicationStatistics.Contract
{
    public interface ISummaryControl
    {
        Summary CurrentSummary { get; }

        void Load(Summary summary);
    }
}
