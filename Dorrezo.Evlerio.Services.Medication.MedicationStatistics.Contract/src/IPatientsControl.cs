/*
 * Declares a control that receives a PatientCollection through a single Load call.
 */
namespace Dorrezo.Evlerio.Services.Medication.MedicationStatistics.Contract
{
    public interface IPatientsControl
    {
        void Load(PatientCollection items);
    }
}
