using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.HausarztPlus
{
    [Serializable]
    public partial class AccountSearchFilter
    {
        public long AccountID { get; set; }
        public string AccountName { get; set; }
        public long? CareProviderID { get; set; }
        public long CostCenterID { get; set; }
        public bool DeepRequest { get; set; }
        public System.DateTime? DispatchDate { get; set; }
        public string IdentifyingContractName { get; set; }
        public long? LeistungID { get; set; }
        public int Quarter { get; set; }
        public int Year { get; set; }
    }
}
