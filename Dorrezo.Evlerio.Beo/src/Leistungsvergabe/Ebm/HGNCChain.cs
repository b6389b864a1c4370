using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Leistungsvergabe.Ebm
{
    [Serializable]
    public partial class HGNCChain
    {
        public int ChainID { get; set; }
        public string ChainName { get; set; }
        public System.Collections.Generic.List<string> HGNCCodes { get; set; }
        public bool IsCustomList { get; set; }
    }
}
