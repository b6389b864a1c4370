using System;

namespace Dorrezo.Evlerio.Beo.PatientManagement.Contacts
{
    /// <summary>
    /// Asks about one contact (whether it is in use).
    /// </summary>
    [Serializable]
    public class ContactRequest
    {
        public long ContactId { get; set; }

        public ContactTypes ContactTypes { get; set; }
    }
}
