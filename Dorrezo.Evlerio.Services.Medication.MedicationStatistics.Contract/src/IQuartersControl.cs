/*
 * Declares a control that is loaded with quarters and exposes a settable selected quarter.
 */
namespace Dorrezo.Evlerio.Services.Medication.MedicationStatistics.Contract
{
    public interface IQuartersControl
    {
        Quarter SelectedQuarter { get; set; }

        void Load(QuarterCollection items);
    }
}
