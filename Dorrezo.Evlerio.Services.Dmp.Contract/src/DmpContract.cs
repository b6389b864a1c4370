using System;

namespace Dorrezo.Evlerio.Services.Dmp.Contract
{
    /// <summary>
    /// A DMP contract the practice takes part in.
    /// </summary>
    public class DmpContract
    {
        public long ContractId { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public string IdentifyingName { get; set; }

        public string Version { get; set; }

        public string CertificationNumber { get; set; }

        public int? KbvIdentifier { get; set; }

        public DateTime? ContractOfferStart { get; set; }

        public DateTime? ContractOfferEnd { get; set; }

        public DateTime? CreationDate { get; set; }

        public DateTime? LastUpdate { get; set; }
    }
}
