using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.PatientManagement.Contacts
{
    /// <summary>
    /// Asks about one contact (whether it is in use).
    /// </summary>
    [Serializable]
    public class ContactRequest
    {
        public long ContactId { get; set; }

        public List<ContactTypes> ContactTypes { get; set; } = new List<ContactTypes>();
    }
}
