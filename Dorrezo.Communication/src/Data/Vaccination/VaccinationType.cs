/*
 * Describes one disease or target that a vaccination covers, as a description and a code.
 * Vaccination holds a collection of these.
 */
using System;
using System.Xml.Serialization;

namespace Dorrezo.Communication.Data.Vaccination
{
    [Serializable]
    [XmlTypeAttribute(Namespace = "http://dorrezo.de/sdk")]
    [XmlRootAttribute(Namespace = "http://dorrezo.de/sdk")]
    public class VaccinationType
    {
        #region Public Properties
        /// <summary>
        /// Die Beschreibung der Impfung / gegen welche Krankheit.
        /// </summary>
        public String Description
        {
            get { return _Description; }
            set { _Description = value; }
        }
        /// <summary>
        /// Das Dorrezo Coding.
        /// </summary>
        public Code Code
        {
            get { return _Code; }
            set { _Code = value; }
        }
        #endregion

        #region Private Fields
        private String _Description;
        /// <summary>
        /// Created up front so a new instance has a Code ready to fill in, while Description starts
        /// as null.
        /// </summary>
        private Code _Code = new Code();
        #endregion
    }
}
