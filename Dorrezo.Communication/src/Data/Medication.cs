using System;
using System.Xml.Serialization;
using Dorrezo.Common;

namespace Dorrezo.Communication.Data
{
    /// <summary>
    ///  Diese Klasse stellt eine Medikamentenverordnung zur Verfügung.
    /// </summary>
    [XmlTypeAttribute(Namespace = "http://dorrezo.de/sdk")]
    [XmlRootAttribute(Namespace = "http://dorrezo.de/sdk")]
    public class Medication : BaseHealthRecordEntry
    {
        #region Public Properties
        /// <summary>
        /// Liefert ggfs. eine 'Note'.
        /// </summary>
        /// <value>Notiz.</value>
        public string Note
        {
            get { return _Note; }
            set { _Note = value; }
        }

        /// <summary>
        /// Zu einem Medikament kann es mehrer IntakeDates geben, das letzte muss identifiziert werden.
        /// </summary>
        /// <value>Datum des letzten Intakes.</value>
        public PartialDate IntakeEndDate
        {
            get { return _IntakeEndDate; }
            set { _IntakeEndDate = value; }
        }

        /// <summary>
        /// Für diesen Eintrag steht mehr abrechenbare Menge zur Verfügung als Versichert werden kann.
        /// </summary>
        /// <value><c>true</c> wenn mehr abrechenbare Menge vorhanden true.</value>
        public bool LongTerm
        {
            get { return _LongTerm; }
            set { _LongTerm = value; }
        }

        /// <summary>
        /// Die Dosierung.
        /// </summary>
        /// <value>Dosierung.</value>
        public string Amount
        {
            get { return _Amount; }
            set { _Amount = value; }
        }

        /// <summary>
        /// Selbst-Medikation.
        /// </summary>
        /// <value><c>true</c> selbst-Medikation.</value>
        public bool SelfMedication
        {
            get { return _SelfMedication; }
            set { _SelfMedication = value; }
        }

        /// <summary>
        /// Die Dosierungsanleitung.
        /// </summary>
        /// <value>Dosierungsanleitung.</value>
        public string Directions
        {
            get { return _Directions; }
            set { _Directions = value; }
        }

        /// <summary>
        /// Kennzeichnung der Notfall Marker
        /// </summary>
        public bool Emergency
        {
            get { return _Emergency; }
            set { _Emergency = value; }
        }
        #endregion

        #region Newly Added methods
        /// <summary>
        /// Liefert das Medikament.
        /// </summary>
        public string MedicationName
        {
            get { return _MedicationName; }
            set { _MedicationName = value; }
        }

        /// <summary>
        /// Liefert die Hersteller.
        /// </summary>
        /// <value>Hersteller.</value>
        public string Manufacturer
        {
            get { return _Manufacturer; }
            set { _Manufacturer = value; }
        }

        /// <summary>
        /// Liefert die Begründung.
        /// </summary>
        public string Reason
        {
            get { return _Reason; }
            set { _Reason = value; }
        }

        /// <summary>
        /// Liefert den DORREZO Code für das Medikament
        /// </summary>
        /// <value>Der DORREZO Code für das Medikament.</value>
        public string Code
        {
            get { return _Code; }
            set { _Code = value; }
        }

        /// <summary>
        /// Liefert das Ausgabedatum.
        /// </summary>
        /// <value>Datum zu Ausgabe.</value>
        public PartialDate IntakeDate
        {
            get { return _IntakeDate; }
            set { _IntakeDate = value; }
        }

        /// <summary>
        /// Der Status der Verordnung im Informations-System.
        /// </summary>
        /// <value>Der Status der Verordnung im Informations-System.</value> 
        public MedicationState State
        {
            get { return _State; }
            set { _State = value; }
        }

        /// <summary>
        /// Liefert den Verordner.
        /// </summary>
        public MedicalProfessional PrescribedBy
        {
            get { return _PrescribedBy; }
            set { _PrescribedBy = value; }
        }

        public override HealthRecordEntryType EntryType
        {
            get { return HealthRecordEntryType.Medication; }
        }
        #endregion

        #region Private Fields
        private String _Amount;
        private String _Code;
        private String _Directions;
        private Boolean _Emergency;
        private PartialDate _IntakeEndDate;
        private String _MedicationName;
        private String _Manufacturer;
        private String _Note;
        private PartialDate _IntakeDate;
        private MedicalProfessional _PrescribedBy;
        private String _Reason;
        private Boolean _SelfMedication;
        private MedicationState _State;
        private Boolean _LongTerm;
        #endregion
    }
}
