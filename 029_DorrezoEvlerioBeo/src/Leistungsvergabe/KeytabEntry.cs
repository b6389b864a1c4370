using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Leistungsvergabe
{
    [Serializable]
    public partial class KeytabEntry
    {
        public string Code { get; set; }
        public string Definition { get; set; }
        public System.Guid Id { get; set; }
    }
}
