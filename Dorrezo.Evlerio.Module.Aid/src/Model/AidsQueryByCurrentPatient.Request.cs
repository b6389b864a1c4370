using Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract;

namespace Dorrezo.Evlerio.Module.Aid.Model
{
    internal partial class AidsQueryByCurrentPatient
    {
        /// <summary>
        /// The current patient's aid prescriptions that are not deleted, as the cost-centre query
        /// asks for its own.
        /// </summary>
        private GetPrescriptionsByPatientIDRequest CreatePrescriptionServiceRequest ()
        {
            return new GetPrescriptionsByPatientIDRequest()
            {
                PatientId = GetIdOfCurrentPatient(),
                PackageTypes = new PrescriptionPackageType[] { PrescriptionPackageType.Auxiliary },
                RequestDeleted = false,
                TypeOfPrescription = TypeOfPrescription.Aid
            };
        }
    }
}
