using System;
using System.Xml.Serialization;

namespace Dorrezo.Communication.Data
{
    /// <summary>
    /// Alle Daten, die einen Profi in der Versorgung der Patienten (Heilberufler) beschreiben.
    /// </summary>
    /// <seealso cref="Dorrezo.Communication.Data.EmergencyDataSet.MedicalProfessional" /> 
    public class MedicalProfessional
    {
        #region Private Fields
        private Person _Person = new Person();
        private String _OrganisationName;
        private IHealthRecord _HealthRecord;
        #endregion

        #region Internal Methods
        /// <summary>
        /// The record link is internal and excluded from XML, so it is lost when serialized.
        /// </summary>
        [XmlIgnore]
        internal IHealthRecord HealthRecord
        {
            get { return _HealthRecord; }
            set { _HealthRecord = value; }
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Die Personendaten.
        /// </summary>
        public Person Person
        {
            get { return _Person; }
            set { _Person = value; }
        }
        /// <summary>
        /// Liefert den Namen der Organisationseinheit.
        /// </summary>
        public String OrganisationName
        {
            get { return _OrganisationName; }
            set { _OrganisationName = value; }
        }
        #endregion
    }
}
