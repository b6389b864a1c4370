using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Security.Wrapper
{
    [Serializable]
    public partial class ContactData
    {
        public Dorrezo.Evlerio.Security.Wrapper.ContactDataType DataType { get; set; }
        public string Fax { get; set; }
        public string Phone { get; set; }
        public string Usage { get; set; }
        public System.DateTime ValidFrom { get; set; }
        public System.DateTime ValidUntil { get; set; }
    }
}
