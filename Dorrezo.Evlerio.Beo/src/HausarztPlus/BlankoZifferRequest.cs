using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.HausarztPlus
{
    [Serializable]
    public partial class BlankoZifferRequest
    {
        public BlankoZifferRequest() { }

        /// <summary>A request for the blank cyphers of a cost center.</summary>
        public BlankoZifferRequest(long costCenterId)
        {
            CostCenterId = costCenterId;
        }

        public int BlankoZifferId { get; set; }
        public long CareProviderId { get; set; }
        public object CostCenterId { get; set; }
        public System.DateTime Date { get; set; }
        public bool ExactSearch { get; set; }
        public string FeeAnnexIdentifyingName { get; set; }
        public object From { get; set; }
        public string IdentifyingName { get; set; }
        public string Ik { get; set; }
        public string LeistungsZiffer { get; set; }
        public bool OnlyCreatedBlankCyphers { get; set; }
        public object Until { get; set; }
    }
}
