/*
 * Request for a patient's prescriptions: PatientId, a nullable RequestDeleted flag, an array of
 * PrescriptionPackageType values and a TypeOfPrescription.
 */
using System;

namespace Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract
{
    public class GetPrescriptionsByPatientIDRequest
    {
        public GetPrescriptionsByPatientIDRequest()
        {
        }

        public Int64 PatientId { get; set; }
        public Boolean? RequestDeleted { get; set; }
        public PrescriptionPackageType[] PackageTypes { get; set; }
        public TypeOfPrescription TypeOfPrescription { get; set; }
    }
}
