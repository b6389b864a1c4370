using System;
using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.Beo.HausarztPlus
{
    /// <summary>
    /// An advice of an accounting run about a patient of a contract whose Schein has no
    /// doctor-patient contact, tied to the Schein through ScheinId and ScheinCreationDate.
    /// </summary>
    [Serializable()]
    public class AccountingDoctorPatientContactAdvice
    {
        public Int64 PatientId { get; set; }
        public String PatientName { get; set; }
        public String PatientFirstName { get; set; }
        public String PatientBirthDate { get; set; }
        public String ContractName { get; set; }
        public Int64 ScheinId { get; set; }
        public DateTime ScheinCreationDate { get; set; }
        public String AdviceMessage { get; set; }
    }

    /// <summary>Which cost center, care provider, contract and period the contact advices cover.</summary>
    [Serializable()]
    public class AccountingDoctorPatientContactAdviceRequest
    {
        public AccountingMode Mode { get; set; }
        public Int64 CostCenterId { get; set; }
        public Int64 CareProviderId { get; set; }
        public String IdentifyingName { get; set; }
        public DateTime From { get; set; }
        public DateTime Until { get; set; }
    }

    /// <summary>
    /// An advice of an accounting run about a patient of a contract whose Schein lacks the
    /// diagnosis the contract's P3 rule asks for.
    /// </summary>
    [Serializable()]
    public class AccountingHIBDiagnosisP3Advice
    {
        public Int64 PatientId { get; set; }
        public String PatientName { get; set; }
        public String PatientFirstName { get; set; }
        public String PatientBirthDate { get; set; }
        public String ContractName { get; set; }
        public Int64 ScheinId { get; set; }
        public DateTime ScheinCreationDate { get; set; }
        public String AdviceMessage { get; set; }
    }

    /// <summary>Which cost center, care provider, contract and period the P3 advices cover.</summary>
    [Serializable()]
    public class AccountingHIBDiagnosisP3AdviceRequest
    {
        public AccountingMode Mode { get; set; }
        public Int64 CostCenterId { get; set; }
        public Int64 CareProviderId { get; set; }
        public String IdentifyingName { get; set; }
        public DateTime From { get; set; }
        public DateTime Until { get; set; }
    }
}
