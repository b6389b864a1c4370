using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Analyses
{
    [Serializable]
    public partial class DailyListRequest
    {
        public Dorrezo.Evlerio.Security.AccountingMode AccountingMode { get; set; }
        public string AdditionalCriteria { get; set; }
        public object AdditionalCriteria1 { get; set; }
        public bool? BOOL1 { get; set; }
        public long CareProviderId { get; set; }
        public long CostCenterId { get; set; }
        public Dorrezo.Evlerio.Beo.Phr.EntryType EntryType { get; set; }
        public long FilterId { get; set; }
        public System.DateTime? From { get; set; }
        public object Id { get; set; }
        public int? ID1 { get; set; }
        public int? ID2 { get; set; }
        public int? ID3 { get; set; }
        public string IdentifyingNames { get; set; }
        public int NumberOfMonth { get; set; }
        public static int NumberOfMonthStatic { get; set; }
        public int PatientId { get; set; }
        public object PatientMembershipID { get; set; }
        public Dorrezo.Evlerio.Beo.Phr.SystemEntryType? SystemEntryType { get; set; }
        public System.DateTime? Until { get; set; }
        public int UserId { get; set; }
    }
}
