/*
 * Full view of one formular prescription as MedicamentPrescriptionConverter builds it, adding IDs,
 * dates, formular data, medicaments and derived packages to the GetPrescriptionResponse fields.
 * GetPcns reads the PCN of each medicament's package.
 */
namespace Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract
{
    using System;

    [Serializable()]
    public class GetFormularPrescriptionResponse : GetPrescriptionResponse
    {
        public GetFormularPrescriptionResponse()
        {
        }

        public Int64 CareProviderId { get; set; }

        public Int64 CostCenterId { get; set; }

        public DateTime? DeletedDate { get; set; }

        public PrescriptionFormularData FormularData { get; set; }

        public AbstractMedication[] Medicaments { get; set; }

        public PrescriptionPackage[] Packages { get; set; }

        public Int64? PatientId { get; set; }

        public Guid PrescriptionGuid { get; set; }

        public Int64? PrescriptionId { get; set; }

        public PrescriptionType PrescriptionType { get; set; }

        public DateTime? PrintedDate { get; set; }

        public DateTime? HideDate { get; set; }

        public Int64 UserId { get; set; }

        public Int64 ContractCareProviderId { get; set; }

        public DateTime CreatedDate { get; set; }

        public DateTime LastUpdateDate { get; set; }

        /// <summary>
        /// Collects distinct PCNs in order of first appearance. A null Medicaments array gives an
        /// empty array.
        /// </summary>
        public String[] GetPcns()
        {
            AbstractMedication med;
            int totalMeds = Medicaments == null ? 0 : Medicaments.Length;

            System.Collections.Generic.List<String> retVal = new System.Collections.Generic.List<String>(totalMeds);
            for (int i = 0; i < totalMeds; i++)
            {
                med = this.Medicaments[i];
                // Null medicaments, medicaments without a package and empty PCNs are skipped.
                // List.Contains compares case-sensitively, so for PCNs "A", "A", "a" the result is
                // "A", "a".
                if (med == null || med.Package == null || String.IsNullOrEmpty(med.Package.PCN) || retVal.Contains(med.Package.PCN))
                {
                    continue;
                }
                retVal.Add(med.Package.PCN);
            }
            return retVal.ToArray();
        }
    }
}
