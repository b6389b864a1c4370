using Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract;

namespace Dorrezo.Evlerio.Module.Aid.Model
{
    internal partial class AidPrescriptionsQueryByCurrentPatient
    {
        /// <summary>
        /// The aid prescriptions of the given patient that are not deleted, newest first.
        /// </summary>
        internal AidPrescription[] ExecuteForPatientWithId (long patientId)
        {
            var request = new GetPrescriptionsByPatientIDRequest()
            {
                PatientId = patientId,
                PackageTypes = new PrescriptionPackageType[] { PrescriptionPackageType.Auxiliary },
                RequestDeleted = false,
                TypeOfPrescription = TypeOfPrescription.Aid
            };
            var response = GetPrescriptionService().GetPrescriptionsByPatientID(request);
            response.AssertIsValid();
            return response.ConvertToAidPrescriptions();
        }
    }
}
