using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Phr
{
    [Serializable]
    public partial class hzvheilmittel_katalog
    {
        public object hzv_heilmittel { get; set; }
    }
}
