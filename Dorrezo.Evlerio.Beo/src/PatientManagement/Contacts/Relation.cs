using System;

namespace Dorrezo.Evlerio.Beo.PatientManagement.Contacts
{
    /// <summary>
    /// A related person of a patient and how the two are related.
    /// </summary>
    [Serializable]
    public class Relation
    {
        public Relation()
        {
        }

        public Relation(long patientId, Relative person, RelationType relationType)
        {
            PatientID = patientId;
            Person = person;
            RelationType = relationType;
        }

        public long PatientID { get; set; }

        public Relative Person { get; set; }

        public RelationType RelationType { get; set; }
    }
}
