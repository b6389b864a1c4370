/*
 * Declares a control that receives an AtcPartCollection through a single Load call.
 */
namespace Dorrezo.Evlerio.Services.Medication.MedicationStatistics.Contract
{
    public interface IAtcPartsControl
    {
        void Load(AtcPartCollection items);
    }
}
