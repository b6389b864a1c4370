using System;
using System.Collections.ObjectModel;
using System.Xml.Serialization;
using Dorrezo.Common;

namespace Dorrezo.Communication.Data.Vaccination
{
    /// <summary>
    /// Diese Klasse beschreibt eine einzelne Impfung.
    /// </summary>
    [Serializable]
    [XmlTypeAttribute(Namespace = "http://dorrezo.de/sdk")]
    [XmlRootAttribute(Namespace = "http://dorrezo.de/sdk")]
    public class Vaccination : BaseHealthRecordEntry
    {
        #region Private Fields
        private PartialDate _Date = new PartialDate();
        private String _Note;
        private Collection<VaccinationType> _VaccinationType = new Collection<VaccinationType>();
        private MedicalProfessional _PerformedBy = new MedicalProfessional();
        private VaccinationConfidentiality _Confidentiality;
        private MedicationProduct _product = new MedicationProduct();
        #endregion

        #region Public Properties
        /// <summary>
        /// Das Datum an dem die Impfung durchgeführt wurde.
        /// </summary>		
        public PartialDate Date
        {
            get { return _Date; }
            set { _Date = value; }
        }
        /// <summary>
        /// Notiz zum Impfeintrag.
        /// </summary>
        public String Note
        {
            get { return _Note; }
            set { _Note = value; }
        }
        /// <summary>
        /// Die Typen / die Gegen die geimpft ist.
        /// </summary>
        public Collection<VaccinationType> VaccinationType
        {
            get { return _VaccinationType; }
            set { _VaccinationType = value; }
        }
        /// <summary>
        /// Durchgeführt von.
        /// </summary>
        public MedicalProfessional PerformedBy
        {
            get { return _PerformedBy; }
            set { _PerformedBy = value; }
        }
        /// <summary>
        /// Datenschutz Einstellung für diese Impfung.
        /// </summary>
        public VaccinationConfidentiality Confidentiality
        {
            get { return _Confidentiality; }
            set { _Confidentiality = value; }
        }
        /// <summary>
        /// Persrnliches medizinische Produkt. 
        /// Zur Datenvorhaltung für Folgeimpfungen
        /// </summary>
        public MedicationProduct Product
        {
            get { return _product; }
            set { _product = value; }
        }

        #endregion
        #region Newly added properties for Medication
        #region Public Properties
        /// <summary>
        /// Auto-property with no default, so it is null until set.
        /// </summary>
        public String AdverseReaction { get; set; }
        public override HealthRecordEntryType EntryType
        {
            get { return HealthRecordEntryType.Vaccination; }
        }
        #endregion
        #endregion
    }
}
