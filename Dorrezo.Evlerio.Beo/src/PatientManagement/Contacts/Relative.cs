using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.PatientManagement.Contacts
{
    [Serializable]
    public partial class Relative : Contact
    {
        public Relative() { ContactType = ContactTypes.Relative; }
    }
}
