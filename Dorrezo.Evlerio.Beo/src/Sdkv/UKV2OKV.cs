using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Sdkv
{
    [Serializable]
    public partial class UKV2OKV
    {
        public string AbrechnungsstelleUkv { get; set; }
        public string KVKennungOkv { get; set; }
        public long OKV { get; set; }
        public long UKV { get; set; }
    }
}
