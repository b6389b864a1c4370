using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest
{
    [Serializable]
    public partial class LeistungAdditionalDataRequest
    {
        public long CareProviderId { get; set; }
        public long CostCenterId { get; set; }
        public List<Dorrezo.Evlerio.Beo.Leistungsvergabe.Leistung> Leistungen { get; set; }
        public long ScheinId { get; set; }
    }
}
