/*
 * Bundles health record search criteria: a person, an address and a professional flag, plus an
 * identifier object. The class is serializable, and every value except the identifier goes through
 * XML and SOAP serialization.
 */
using System;
using System.Xml.Serialization;

namespace Dorrezo.Communication.Data
{
    [Serializable]
    public class HealthRecordQuery : IHealthRecordQuery, IQuery
    {
        #region Public Properties
        public Person Person
        {
            get { return _Person; }
            set { _Person = value; }
        }

        public Address Address
        {
            get { return _Address; }
            set { _Address = value; }
        }

        public bool Professional
        {
            get { return _Professional; }
            set { _Professional = value; }
        }

        /// <summary>
        /// XML and SOAP serialization skip this property, so a query rebuilt from either form has a
        /// null Identifier and the caller must set it again.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        public IHealthRecordIdentifier Identifier
        {
            get { return _Identifier; }
            set { _Identifier = value; }
        }
        #endregion

        #region Private Fields
        private Person _Person;
        private Address _Address;
        private bool _Professional;
        [XmlIgnore]
        [SoapIgnore]
        private IHealthRecordIdentifier _Identifier;
        #endregion
    }
}
