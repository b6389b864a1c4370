/*
 * Declares a control that receives a PrescriptionPartCollection through a single Load call.
 */
namespace Dorrezo.Evlerio.Services.Medication.MedicationStatistics.Contract
{
    public interface IPrescriptionPartsControl
    {
        void Load(PrescriptionPartCollection items);
    }
}
