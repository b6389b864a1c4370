using System;
using System.Collections.ObjectModel;

namespace Dorrezo.Communication.Data
{
    /// <summary>Klasse für die Anzeige / Prüfung der Stamminformationen.</summary>
    public class Prescription
    {
        #region Public Properties
        /// <summary>Kollektion der einzelnen Positionen auf dem Rezept</summary>       
        public Collection<Position> Positions
        {
            get { return _Positions; }
        }
        public PrescriptionChargeable Chargable
        {
            get { return _Chargable; }
            set { _Chargable = value; }
        }
        /// <summary>Flag ob Unfall (für Auwertung im ärztlichen Abrechnungssystem) </summary>       
        public bool Accident
        {
            get { return _Accident; }
            set { _Accident = value; }
        }
        /// <summary>Unfall kennzeichen für den Patienten</summary>       
        public PrescriptionOccupationalAccident OccupationalAccident
        {
            get { return _OccupationalAccident; }
            set { _OccupationalAccident = value; }
        }
        /// <summary>Patient für den das Rezept ausgestellt wird. Daten sind von der eGK </summary>       
        public Patient Patient
        {
            get { return _Patient; }
            set { _Patient = value; }
        }
        /// <summary>Verordner für den das Rezept ausgestellt wird. Daten sind von der eGK </summary>       
        public Provider Provider
        {
            get { return _Provider; }
            set { _Provider = value; }
        }
        /// <summary>Verordnung gültig bis Datum</summary>       
        public DateTime ValidityDate
        {
            get { return _ValidityDate; }
            set { _ValidityDate = value; }
        }
        /// <summary>Verordnung ausgestellt am</summary>       
        public DateTime OriginationDate
        {
            get { return _OriginationDate; }
            set { _OriginationDate = value; }
        }
        /// <summary>Identifier Prüfnummer fortlaufende Rezeptnummer</summary>       
        public string IDExtension
        {
            get { return _IDExtension; }
            set { _IDExtension = value; }
        }
        /// <summary>Identifier Kundennummer des Verordnungsberechtigter (ZSI Organisation) </summary>       
        public string IDRoot
        {
            get { return _IDRoot; }
            set { _IDRoot = value; }
        }
        /// <summary>Type des Rezeptes, normal, Privat, Feiertag, Sonntag, Notfall</summary>       
        public PrescriptionDocumentType DocumentTypeCd
        {
            get { return _DocumentTypeCd; }
            set { _DocumentTypeCd = value; }
        }
        public Organisation Organisation
        {
            get { return _Organisation; }
            set { _Organisation = value; }
        }
        /// <summary>Notfall aus neue seitliche Karte anhaken Kennzeichen Notfall auf dem Rezept</summary>       
        public bool Emergency
        {
            get { return _Emergency; }
            set { _Emergency = value; }
        }
        /// <summary>BTM Kennzeichnung zur Einbehaltung des gelben Rezeptes - dann Emergency = true</summary>       
        public PrescriptionBtmCode? BtmCode
        {
            get { return _BtmCode; }
            set { _BtmCode = value; }
        }
        /// <summary>Kennzeichnung der Bundesversorgungsgesetz (BVG) Nummer</summary>       
        public bool IsBvg
        {
            get { return _IsBvg; }
            set { _IsBvg = value; }
        }
        /// <summary>XMLText Rezept, wird ebenfalls als Signatur behandelt und kann an die ReadPrescription (SIS) verfüttert werden um optisch ein Rezpet anzuzeigen. Wird hier nachinformiert für das PMS Archiv.</summary>       
        public string XmlText
        {
            get { return _XmlText; }
            set { _XmlText = value; }
        }
        /// <summary>Verwendetes XSL Stylesheet für die Darstellung. Wird hier nachinformiert für das PMS Archiv.</summary>       
        public string XmlUsedStylesheet
        {
            get { return _XmlUsedStylesheet; }
            set { _XmlUsedStylesheet = value; }
        }
        /// <summary>
        /// Defaults to true, so a prescription is signed unless a caller turns this off.
        /// </summary>
        public bool SignPrescription
        {
            get { return _SignPrescription; }
            set { _SignPrescription = value; }
        }
        /// <summary>Debug Aktion für CreateOrphan</summary>       
        public bool DebugCreateOrphan
        {
            get { return false; }
            set { _DebugCreateOrphan = value; }
        }
        #endregion

        #region Private Fields
        private Collection<Position> _Positions = new Collection<Position>();
        private PrescriptionOccupationalAccident _OccupationalAccident;
        /// <summary>
        /// Patient and provider start as empty instances, so their fields can be filled without
        /// null checks.
        /// </summary>
        private Patient _Patient = new Patient();
        private Provider _Provider = new Provider();
        private DateTime _ValidityDate;
        private DateTime _OriginationDate = DateTime.Now;
        private string _IDExtension;
        private string _IDRoot;
        private PrescriptionChargeable _Chargable;
        private PrescriptionDocumentType _DocumentTypeCd;
        private Organisation _Organisation;
        private bool _Emergency;
        private PrescriptionBtmCode? _BtmCode;
        private bool _IsBvg;
        private bool _Accident;
        private bool _SignPrescription = true;
        private bool _DebugCreateOrphan;
        private string _XmlText;
        private string _XmlUsedStylesheet;
        #endregion
    }
}
