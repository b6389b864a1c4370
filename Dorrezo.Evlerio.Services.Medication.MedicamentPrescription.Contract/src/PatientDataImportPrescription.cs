/*
 * Plain holder for one imported prescription: a creation date, comment, type string and per-item
 * arrays. Nothing here checks that the arrays have matching lengths.
 */
namespace Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract
{
    using System;
    public class PatientDataImportPrescription
    {
        public System.DateTime CreationDate { get; set; }
        public int[] Amounts { get; set; }
        public bool[] AutIdems { get; set; }
        public string[] TakingPlans { get; set; }
        public string Comment { get; set; }
        public string Type { get; set; }
        public string[] PCNs { get; set; }

        public PatientDataImportPrescription() {}
    };
}
