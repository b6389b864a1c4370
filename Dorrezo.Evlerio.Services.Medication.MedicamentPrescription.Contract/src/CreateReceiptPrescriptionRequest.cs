/*
 * Request data for creating a receipt prescription from a form: form ID and date, packages with
 * companion arrays of reference keys, amounts, AutIdem flags, taking plans and metadata, the user,
 * cost center, care provider and patient IDs, a description, formular flags, a nullable accident
 * date and employer text.
 */
using System;

namespace Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract
{
    public class CreateReceiptPrescriptionRequest
    {
        public Int64 FormID { get; set; }
        public DateTime Date { get; set; }
        public Package[] Packages { get; set; }
        public string[] PackageReferenceKeys { get; set; }
        public int[] PackageAmounts { get; set; }
        public bool[] AutIdems { get; set; }
        public string[] TakingPlans { get; set; }
        /// <summary>
        /// A jagged array: each element is its own MetaData array, and the inner arrays may differ
        /// in length.
        /// </summary>
        public MetaData[][] MetaData { get; set; }
        public Int64 UserID { get; set; }
        public Int64 CostCenterID { get; set; }
        public Int64 CareProviderID { get; set; }
        public Int64 PatientID { get; set; }
        public string Description { get; set; }
        public PrescriptionFormularFlag FormularFlags { get; set; }
        public DateTime? DateOfAccident { get; set; }
        public String Employer { get; set; }
    }
}
