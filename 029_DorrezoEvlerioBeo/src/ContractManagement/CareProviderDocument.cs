using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.ContractManagement
{
    [Serializable]
    public partial class CareProviderDocument
    {
        public object CareProviderId { get; set; }
        public object CareProviderParticipationID { get; set; }
        public object ContractDocumentName { get; set; }
        public object CreationDate { get; set; }
        public object Deleted { get; set; }
        public object DynFormRowId { get; set; }
        public string IcfName { get; set; }
        public System.DateTime IcfValidFrom { get; set; }
        public string IdentifyingContractName { get; set; }
    }
}
