using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Leistungsvergabe.Ebm
{
    [Serializable]
    public partial class OMIMChain
    {
        public int ChainID { get; set; }
        public string ChainName { get; set; }
        public System.Collections.Generic.List<string> OMIMGCodes { get; set; }
    }
}
