using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Common
{
    [Serializable]
    public partial class FK4209
    {
        public int Length { get; set; }
    }
}
