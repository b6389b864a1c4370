/*
 * Declares a control that is loaded with a single HealthInsurance rather than a collection, and
 * whose selected insurance can be read and set.
 */
using Dorrezo.Evlerio.Security.Wrapper;

namespace Dorrezo.Evlerio.Services.Medication.MedicationStatistics.Contract
{
    public interface IHealthInsuranceControl
    {
        HealthInsurance
            SelectedHealthInsurance { get; set; }

        void Load(HealthInsurance item);
    }
}
