using System;

namespace Dorrezo.Evlerio.Beo.PatientManagement.Contacts
{
    /// <summary>
    /// Query for contacts by id, kind, name or patient.
    /// </summary>
    [Serializable]
    public class ContactListRequest
    {
        public long ContactId { get; set; }

        public ContactTypes ContactTypes { get; set; }

        public string Name { get; set; }

        public long PatientId { get; set; }
    }
}
