/*
 * Declares a control that receives payment level descriptions through a single Load call.
 */
namespace Dorrezo.Evlerio.Services.Medication.MedicationStatistics.Contract
{
    public interface IPaymentLevelDescriptionsControl
    {
        void Load(PaymentLevelDescriptionCollection items);
    }
}
