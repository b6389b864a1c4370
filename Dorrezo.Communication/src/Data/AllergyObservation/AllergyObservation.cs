using System;
using System.Xml.Serialization;
using Dorrezo.Common;

namespace Dorrezo.Communication.Data.AllergyObservation
{
    /// <summary>
    /// Diese Klasse beschreibt eine 'Unverträglichkeit'.
    /// </summary>
    [Serializable]
    [XmlTypeAttribute(Namespace = "http://dorrezo.de/sdk")]
    [XmlRootAttribute(Namespace = "http://dorrezo.de/sdk")]
    public class AllergyObservation : BaseHealthRecordEntry
    {
        #region Public Properties
        /// <summary>
        /// Datenschutz Einstellung für diesen Eintrag.
        /// </summary>
        public AllergyConfidentiality Confidentiality
        {
            get { return _Confidentiality; }
            set { _Confidentiality = value; }
        }

        /// <summary>
        /// Entsprechend der ICD-10-GM wird die 'Unverträglichkeit' nach Bedingung, Substanz-Typ und Substanz unterschieden.
        /// </summary>
        public Code Code
        {
            get { return _Code; }
            set { _Code = value; }
        }

        /// <summary>
        /// Beschreibung der 'Unverträglichkeit'.
        /// </summary>
        public String Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        /// <summary>
        /// Das Datum zu dem die 'Unverträglichkeit' register wurde.
        /// </summary>
        public PartialDate FirstObservedDate
        {
            get { return _FirstObservedDate; }
            set { _FirstObservedDate = value; }
        }

        /// <summary>
        /// Zur Darstellung von Informationen über 'Heilberufler'.
        /// </summary>
        public MedicalProfessional DiagnosedBy
        {
            get { return _DiagnosedBy; }
            set { _DiagnosedBy = value; }
        }

        /// <summary>
        /// Das Ende des Gültigkeitszeitraums.
        /// </summary>
        public PartialDate ValidUntil
        {
            get { return _ValidUntil; }
            set { _ValidUntil = value; }
        }
        /// <summary>
        /// Text beschreibung des Medikaments
        /// </summary>
        public String Text
        {
            get { return _Text; }
            set { _Text = value; }
        }
        #endregion

        #region Newly added
        #region Public Properties
        /// <summary>
        /// Unverträglichkeit wird nicht mehr weiter verwendet
        /// </summary>
        public AllergyState State
        {
            get { return _State; }
            set { _State = value; }
        }
        /// <summary>
        /// Zusätzlicher Code
        /// </summary>
        public String AllergyIdentifier
        {
            get { return _AllergyIdentifier; }
            set { _AllergyIdentifier = value; }
        }
        /// <summary>
        /// Hinweis, dass weitere Informationen vorhanden sind z.B. Document
        /// </summary>
        public AllergyAddendum Addendum
        {
            get { return _Addendum; }
            set { _Addendum = value; }
        }
        public override HealthRecordEntryType EntryType
        {
            get { return HealthRecordEntryType.AllergyObservation; }
        }
        #endregion
        #endregion
        #region Private Fields
        private PartialDate _FirstObservedDate = new PartialDate();
        private MedicalProfessional _DiagnosedBy = new MedicalProfessional();
        private PartialDate _ValidUntil = new PartialDate();
        private AllergyAddendum _Addendum;
        private Code _Code;
        private String _Text;
        private String _AllergyIdentifier;
        private AllergyConfidentiality _Confidentiality;
        private AllergyState _State;
        private String _Description;
        #endregion
    }
}
