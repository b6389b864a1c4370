using System;
using System.Collections.Generic;
using System.Linq;

namespace Dorrezo.Evlerio.Beo.HausarztPlus
{
    /// <summary>A service (Leistung) or test record sent with an account (HA_ account tables).</summary>
    [Serializable]
    public class AccountEntry
    {
        public long AccountEntryID { get; set; }
        public long AccountID { get; set; }
        public AccountingType AccountingType { get; set; }
        public long InvoiceDocumentID { get; set; }
        public long LeistungID { get; set; }
        public AccountEntryCda Cda { get; set; }
        public AccountEntryHelper Helper { get; set; }
    }

    /// <summary>What an account entry shows without its service: its text and date.</summary>
    [Serializable]
    public class AccountEntryHelper
    {
        public string LeistungsText { get; set; }
        public DateTime LeistungDate { get; set; }
        public string LeistungsZiffer { get; set; }
        public long PatientID { get; set; }
        public string PatientName { get; set; }
        public string PatientFirstName { get; set; }
        public string BirthDate { get; set; }
        public string InsuranceHolderName { get; set; }
        public string ContractName { get; set; }
        public long ScheinID { get; set; }
        public long CareProviderID { get; set; }
        public string CareProviderName { get; set; }
    }

    /// <summary>The CDA document sent for an account entry.</summary>
    [Serializable]
    public class AccountEntryCda
    {
        public long AccountEntryCdaID { get; set; }
        public long AccountEntryID { get; set; }
        public string CdaContent { get; set; }
        public string FileName { get; set; }
    }

    /// <summary>A diagnosis sent with an account.</summary>
    [Serializable]
    public class DiagnosisEntry
    {
        public long DiagnosisEntryId { get; set; }
        public long AccountId { get; set; }
        public long DiagnosisId { get; set; }
        public AccountingType AccountingType { get; set; }
        public string DiagnosisCode { get; set; }
        public string DiagnosisCodeDisplayText { get; set; }
        public int DiagnosisCodeSystemNameAsInt { get; set; }
        public string DiagnosisCustomText { get; set; }
        public DateTime DiagnosisDate { get; set; }
        public string DiagnosisExceptionalCases { get; set; }
        public int DiagnosisObservationType { get; set; }
        public int DiagnosisSideLocationAsInt { get; set; }
        public int DiagnosisSurenessAsInt { get; set; }
        public string DiagnosisCodeSystemName { get; set; }
        public string DiagnosisSideLocation { get; set; }
        public string DiagnosisSureness { get; set; }
    }

    /// <summary>A referral (its document) sent with an account.</summary>
    [Serializable]
    public class ReferralEntry
    {
        public long ReferralEntryId { get; set; }
        public long AccountId { get; set; }
        public long IcfId { get; set; }
        public AccountingType AccountingType { get; set; }
    }

    /// <summary>A medicament prescription sent with an account.</summary>
    [Serializable]
    public class PrescriptionEntry
    {
        public long PrescriptionEntryId { get; set; }
        public long AccountId { get; set; }
        public Guid MedicamentPrescriptionGuid { get; set; }
        public AccountingType AccountingType { get; set; }
        public MedicationPrescriptionState MedicationPrescriptionState { get; set; }
    }

    /// <summary>Which care provider a diagnosis belongs to (permanent or Schein diagnosis).</summary>
    [Serializable]
    public class DiagnosisCareProvider
    {
        public long DiagnosisId { get; set; }
        public long CareProviderId { get; set; }
        public bool IsPermanent { get; set; }
    }

    /// <summary>The audit results kept for Scheine, and the Scheine that have none.</summary>
    [Serializable]
    public class AuditCacheDataResponse
    {
        public Dictionary<long, AuditResultLog> AuditResultLogsByScheinId { get; set; }
        public List<long> ScheinIdsWithoutCachedData { get; set; }

        /// <summary>The cached logs, each once, though several Scheine may share one.</summary>
        public AuditResultLog[] AuditResultLogs
        {
            get { return AuditResultLogsByScheinId == null ? new AuditResultLog[0] : AuditResultLogsByScheinId.Values.Distinct().ToArray(); }
        }

        public bool HasAuditResultLogs
        {
            get { return AuditResultLogsByScheinId != null && AuditResultLogsByScheinId.Count > 0; }
        }
    }

    /// <summary>Which accounts of a cost center the shipping history is to list.</summary>
    [Serializable]
    public class AccountFilterRequest
    {
        public long CostCenterId { get; set; }
        public AccountContent Content { get; set; }
    }

    /// <summary>The quarters, contracts and accounts the shipping history can be filtered by.</summary>
    [Serializable]
    public class AccountFilterData
    {
        public List<AccountFilterQuarter> Quarters { get; set; } = new List<AccountFilterQuarter>();
        public List<AccountFilterContract> ContractNames { get; set; } = new List<AccountFilterContract>();
        public List<AccountFilterName> AccountNames { get; set; } = new List<AccountFilterName>();
    }

    [Serializable]
    public class AccountFilterQuarter
    {
        public int Quarter { get; set; }
        public int Year { get; set; }
        public int QuarterYear { get; set; }
    }

    [Serializable]
    public class AccountFilterContract
    {
        public string IdentifyingName { get; set; }
        public string ContractName { get; set; }
    }

    [Serializable]
    public class AccountFilterName
    {
        public long AccountId { get; set; }
        public long CareProviderId { get; set; }
        public string LANR { get; set; }
        public string AccountingName { get; set; }
        public string IdentifyingName { get; set; }
        public int Quarter { get; set; }
        public int Year { get; set; }
    }

    /// <summary>Which multimorbidity data of a cost center an accounting run reads (ABRD966/ABRD1546 contracts).</summary>
    [Serializable]
    public class MultiMorbiInformationRequest
    {
        public long CostCenterId { get; set; }
        public long CareProviderId { get; set; }
        public string IdentifyingName { get; set; }
        public DateTime Until { get; set; }
        public string ABRD966IdentifyingNames { get; set; }
        public string ABRD1546IdentifyingNames { get; set; }
    }
}
