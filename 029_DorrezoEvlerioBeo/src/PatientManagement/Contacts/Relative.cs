using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.PatientManagement.Contacts
{
    [Serializable]
    public partial class Relative
    {
        public string Name { get; set; }
        public string Telephone { get; set; }
        public string Telephone2 { get; set; }
    }
}
