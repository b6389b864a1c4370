/*
 * Extends Person with insurance data. The field starts as a new PatientInsurance, so a fresh
 * patient already has one to fill in. Equality and hashing come from Person and use only
 * IDExtension and IDRoot.
 */
using System.Xml.Serialization;
using Dorrezo.Common;

namespace Dorrezo.Communication.Data
{
    /// <summary>
    /// Alle Daten die den Patienten beschreiben.
    /// </summary>
    /// <seealso cref="Dorrezo.Communication.Data.EmergencyDataSet.Patient" /> 
    [XmlTypeAttribute(Namespace = "http://dorrezo.de/sdk")]
    [XmlRootAttribute(Namespace = "http://dorrezo.de/sdk")]
    public class Patient : Person
    {
        private PatientInsurance _PatientInsurance = new PatientInsurance();

        /// <summary>
        /// Versicherungsdaten
        /// </summary>
        public PatientInsurance PatientInsurance
        {
            set { _PatientInsurance = value; }
            get { return _PatientInsurance; }
        }
    }
}
