using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.PatientManagement.Contacts
{
    /// <summary>
    /// Query for contacts by id, kind, name or patient.
    /// </summary>
    [Serializable]
    public class ContactListRequest
    {
        public long ContactId { get; set; }

        public List<ContactTypes> ContactTypes { get; set; } = new List<ContactTypes>();

        /// <summary>The type filter as numbers, as the contact search procedure takes it.</summary>
        public List<long> ContactTypesAsLong { get { return ContactTypes.ConvertAll(t => (long)t); } }

        public string Name { get; set; }

        public long PatientId { get; set; }
    }
}
