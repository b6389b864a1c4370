using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.MutterKindPaket
{
    [Serializable]
    public partial class UntersuchungBO
    {
        public string CDAVersion { get; set; }
    }
}
