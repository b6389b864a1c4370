using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Security
{
    [Serializable]
    public partial class OBVINORNetworkingSearchRequest
    {
        public string BSNR { get; set; }
        public long CareProviderId { get; set; }
        public string City { get; set; }
        public object Context { get; set; }
        public long CostCenterId { get; set; }
        public int IK { get; set; }
        public string LANR { get; set; }
        public string Name { get; set; }
        public int RecipientGroupId { get; set; }
        public bool RecipientGroups { get; set; }
        public string Street { get; set; }
        public bool TestRun { get; set; }
        public string ZipCode { get; set; }
    }
}
