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
        /// <summary>The entries of all the accounts, in their order.</summary>
        public static List<AccountEntry> GetAllEntriesOfAccounts(List<Account> accounts)
        {
            List<AccountEntry> entries = new List<AccountEntry>();
            if (accounts != null)
                foreach (Account account in accounts)
                    if (account != null && account.Entries != null)
                        entries.AddRange(account.Entries);
            return entries;
        }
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
