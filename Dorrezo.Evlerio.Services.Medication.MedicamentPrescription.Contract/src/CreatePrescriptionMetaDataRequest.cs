/*
 * Input for creating prescription metadata: the patient, cost center and care provider IDs, the
 * prescription date and a rebates category string.
 */
namespace Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract
{
    using System;

    public class CreatePrescriptionMetaDataRequest
    {
        public Int64 PatientID { get; set; }
        public Int64 CostCenterID { get; set; }
        public Int64 CareProviderID { get; set; }
        public DateTime PrescriptionDate { get; set; }
        public String RebatesCategory { get; set; }

        public CreatePrescriptionMetaDataRequest()
        {
        }
    }
}
