/*
 * Serializable request data asking whether a patient has prescriptions: a PatientID, a nullable
 * CostCenterID and PrescriptionType that may be left unset, and a TypeOfPrescription that always
 * has a value.
 */
namespace Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract
{
    using System;

    [Serializable()]
    public class CheckPatientHasPrescriptionsRequest
    {
        #region Constructors

        public CheckPatientHasPrescriptionsRequest()
        {
        }

        #endregion Constructors

        #region Properties

        public long? CostCenterID { get; set; }

        public long PatientID { get; set; }

        public PrescriptionType? PrescriptionType { get; set; }

        public TypeOfPrescription TypeOfPrescription { get; set; }

        #endregion Properties
    }
}
