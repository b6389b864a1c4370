/*
 * Holds one medication line of a patient's emergency data, identified by its PZN, with a group, a
 * date text and an optional sort position. The PharmaceuticalOccurence object is excluded from XML
 * serialization. It travels instead as an XML string through SerializablePharmaceuticalOccurence,
 * which converts it with ContainerTools in both directions.
 */
using System;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.Medication;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Beo.EmergencyManagement
{
    public class EmergencyMedication
    {
        private long _EmergencyMedicationID;
        private long _PatientID;
        private string _PharmaceuticalCentralNumber; // PZN
        private PharmaceuticalOccurence _PharmaceuticalOccurence;
        private EmergencyMedicationGroup _Group;
        private string _Date;
        private int? _Sorting;

        public long EmergencyMedicationID
        {
            get { return _EmergencyMedicationID; }
            set { _EmergencyMedicationID = value; }
        }

        public long PatientID
        {
            get { return _PatientID; }
            set { _PatientID = value; }
        }

        public string PharmaceuticalCentralNumber
        {
            get { return _PharmaceuticalCentralNumber; }
            set { _PharmaceuticalCentralNumber = value; }
        }

        [XmlIgnore]
        public PharmaceuticalOccurence PharmaceuticalOccurence
        {
            get { return _PharmaceuticalOccurence; }
            set { _PharmaceuticalOccurence = value; }
        }

        public string SerializablePharmaceuticalOccurence
        {
            get 
            { 
                // A missing object serializes as null rather than as an XML string.
                if (_PharmaceuticalOccurence == null)
                {
                    return null;
                }
                return ContainerTools.SerializeObjectToXml(_PharmaceuticalOccurence); 
            }
            set 
            { 
                // Both null and empty text clear the object, so empty text is never handed to the
                // deserializer.
                if (String.IsNullOrEmpty(value))
                {
                    _PharmaceuticalOccurence = null;
                }
                else
                {
                    _PharmaceuticalOccurence = ContainerTools.DeserializeObjectFromXml<PharmaceuticalOccurence>(value);
                }
            }
        }

        public EmergencyMedicationGroup Group
        {
            get { return _Group; }
            set { _Group = value; }
        }

        public string Date
        {
            get { return _Date; }
            set { _Date = value; }
        }

        public int? Sorting
        {
            get { return _Sorting; }
            set { _Sorting = value; }
        }

        public EmergencyMedication()
        {
            // New instances start with the id -1 instead of the long default 0.
            _EmergencyMedicationID = -1;
        }
    }
}
