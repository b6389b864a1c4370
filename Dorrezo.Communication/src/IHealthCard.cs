/*
 * Card-level operations for prescriptions and emergency data. It creates a prescription object and
 * writes it, getting a string back. It also lists prescription infos, and reads, checks or deletes
 * a prescription by kind, id and Tan.
 */
using System.Collections.ObjectModel;
using Dorrezo.Communication.Data;

namespace Dorrezo.Communication
{
    public interface IHealthCard
    {
        #region Properties
        HpcMode HpcMode { get; set; }

        string HealthProfessionalId { get; set; }

        string InsurantId { get; set; }

        string InsurerId { get; set; }
        #endregion

        #region Methods
        Collection<PrescriptionInfo> DeleteOrphans();

        Collection<PrescriptionInfo> GetPrescriptionInfos(PrescriptionKind pKind);

        Prescription ReadPrescription(PrescriptionKind pKind, string prescriptionId, string prescriptionTan);

        /// <summary>
        /// Unlike ReadPrescription, this returns the signed XML wrapped in a SignedPrescription,
        /// from which the signer's certificate can be read.
        /// </summary>
        SignedPrescription ReadSignedPrescription(PrescriptionKind pKind, string prescriptionId, string prescriptionTan);

        bool DeletePrescription(PrescriptionKind pKind, string prescriptionId, string prescriptionTan, bool dispense);

        Prescription CreatePrescription();

        string WritePrescription(PrescriptionKind pKind, Prescription prescription);

        bool IsValidSignedPrescription(PrescriptionKind pKind, PrescriptionInfo pi);

        EmergencyDataSet ReadEmergencyDataSet(HpcMode hpcMode);

        void WriteEmergencyDataSet(EmergencyDataSet eds);

        string SignXml(string xmlDocument, string xslStylesheet);
        #endregion
    }
}
