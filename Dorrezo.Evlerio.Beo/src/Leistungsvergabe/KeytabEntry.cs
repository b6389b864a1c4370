using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Leistungsvergabe
{
    [Serializable]
    public partial class KeytabEntry
    {
        public KeytabEntry() { }

        public KeytabEntry(System.Guid id, string code, string definition)
        {
            Id = id;
            Code = code;
            Definition = definition;
        }

        public string Code { get; set; }
        public string Definition { get; set; }
        public System.Guid Id { get; set; }
    }
}
