using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.HausarztPlus
{
    [Serializable]
    public partial class Account
    {
        public long AccountID { get; set; }
        public AccountingError[] AccountingErrors { get; set; }
        public string AccountName { get; set; }
        public byte[] AccountTransferProtocol { get; set; }
        public string AttendingFileText { get; set; }
        public long CareProviderID { get; set; }
        public Dorrezo.Evlerio.Beo.HausarztPlus.AccountContent Content { get; set; }
        public long CostCenterID { get; set; }
        public List<DiagnosisEntry> DiagnosisEntries { get; set; } = new List<DiagnosisEntry>();
        public System.DateTime DispatchDate { get; set; }
        public Dorrezo.Evlerio.Beo.HausarztPlus.DispatchStatus DispatchStatus { get; set; }
        public Dorrezo.Evlerio.Security.Wrapper.DispatchType DispatchType { get; set; }
        public AccountingDocumentationCount[] DocumentationCounts { get; set; }
        public List<AccountEntry> Entries { get; set; } = new List<AccountEntry>();
        public static object GetAllEntriesOfAccounts(System.Collections.Generic.List<Dorrezo.Evlerio.Beo.HausarztPlus.Account> p0) { throw new NotImplementedException(); }
        public bool HasSchemaValidationErrors { get; set; }
        public string IdentifyingContractName { get; set; }
        public string LANR { get; set; }
        public AuditResultLog LastAuditResultLog { get; set; }
        public AccountVolume OfflineAccountData { get; set; }
        public List<PrescriptionEntry> PrescriptionEntries { get; set; } = new List<PrescriptionEntry>();
        public byte Quarter { get; set; }
        public List<ReferralEntry> ReferralEntries { get; set; } = new List<ReferralEntry>();
        public Dorrezo.Evlerio.Beo.HausarztPlus.AccountingState State { get; set; }
        public object SystemOid { get; set; }
        public System.DateTime TestingDate { get; set; }
        public string TransferId { get; set; }
        public int Year { get; set; }
    }
}
