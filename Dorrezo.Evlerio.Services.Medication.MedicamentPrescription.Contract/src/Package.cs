/*
 * Serializable bag of package attributes with no logic of its own. Prescription reads PCN to look
 * up a medication and compares Type to group or check a prescription's medications.
 * DiGACacheTimeStamp is nullable, so it can be absent.
 */
namespace Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract
{
    using System;

    [Serializable()]
    public class Package
    {
        public Package() { }
        public string AgentUnit { get; set; }

        public string AgentVolume { get; set; }

        public string AgentName { get; set; }

        public string ATC { get; set; }

        public System.Guid ID { get; set; }

        public bool IsAnesthetic { get; set; }

        public bool NeedsPharmacy { get; set; }

        public bool NeedsPrescription { get; set; }

        public long PackageAmount { get; set; }

        public string PackageName { get; set; }

        public string PackageSize { get; set; }

        public string PackageVolume { get; set; }

        public string PCN { get; set; }

        public string ProducerName { get; set; }

        public Double SalesPrice { get; set; }

        /// <summary>
        /// Compared across medications by Prescription.TryGetCommonPrescriptionPackageType and
        /// GetMedicationsByPackageType.
        /// </summary>
        public PrescriptionPackageType Type { get; set; }

        public DateTime? DiGACacheTimeStamp { get; set; }
    }
}
