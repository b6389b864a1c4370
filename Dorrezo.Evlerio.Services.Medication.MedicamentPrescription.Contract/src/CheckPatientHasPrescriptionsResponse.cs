/*
 * Answer to the prescription check: the PatientHasPrescriptions flag, next to the success state
 * and error message inherited from MedicamentPrescriptionResponse.
 */
namespace Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract
{
    using System;

    [Serializable()]
    public class CheckPatientHasPrescriptionsResponse : MedicamentPrescriptionResponse
    {
        public CheckPatientHasPrescriptionsResponse()
        {
        }

        public Boolean PatientHasPrescriptions { get; set; }
    }
}
