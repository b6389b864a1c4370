using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.HypertoniaDocumentation
{
    [Serializable]
    public partial class BodyMassIndex
    {
        public int? BodySize { get; set; }
        public int? BodyWeight { get; set; }
        public decimal Calculate() { throw new NotImplementedException(); }
    }
}
