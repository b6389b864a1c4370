using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Security.Wrapper
{
    [Serializable]
    public partial class SubstanceType
    {
        public Dorrezo.Evlerio.Security.Wrapper.SubstanceType Additive { get; set; }
        public Dorrezo.Evlerio.Security.Wrapper.SubstanceType Agent { get; set; }
        public Dorrezo.Evlerio.Security.Wrapper.SubstanceType BE { get; set; }
        public Dorrezo.Evlerio.Security.Wrapper.SubstanceType Color { get; set; }
        public Dorrezo.Evlerio.Security.Wrapper.SubstanceType Equivalence { get; set; }
        public Dorrezo.Evlerio.Security.Wrapper.SubstanceType Excipient { get; set; }
        public Dorrezo.Evlerio.Security.Wrapper.SubstanceType ExtractingAgent { get; set; }
        public Dorrezo.Evlerio.Security.Wrapper.SubstanceType None { get; set; }
        public Dorrezo.Evlerio.Security.Wrapper.SubstanceType Preservative { get; set; }
        public Dorrezo.Evlerio.Security.Wrapper.SubstanceType Similar { get; set; }
    }
}
