using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Sdkv
{
    [Serializable]
    public partial class UKV2OKV
    {
        public string AbrechnungsstelleUkv { get; set; }
        public string KVKennungOkv { get; set; }
        public int OKV { get; set; }
        public int UKV { get; set; }
    }
}
