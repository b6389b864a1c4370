using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.ContractManagement
{
    [Serializable]
    public partial class CareProviderDocument
    {
        public long? CareProviderId { get; set; }
        public long? CareProviderParticipationID { get; set; }
        public string ContractDocumentName { get; set; }
        public System.DateTime? CreationDate { get; set; }
        public System.DateTime? Deleted { get; set; }
        public long? DynFormRowId { get; set; }
        public string IcfName { get; set; }
        public System.DateTime IcfValidFrom { get; set; }
        public string IdentifyingContractName { get; set; }
    }
}
