/*
 * Holds a generic per-patient sub-record and lets it sit in the patient record as an entry detail.
 * The fields are its id, cost center id, patient id, short text, description, creation and change
 * times, and a patient object. It reuses Id as the detail id and always reports the Other entry
 * type. Its record text shows only the creation date. It reports itself as never modified and not
 * editable, and its edit and parse operations throw.
 */
using System;
using Dorrezo.Evlerio.Beo.Phr;
namespace Dorrezo.Evlerio.Beo.PatientManagement
{
    /// <summary>
    /// Fulfils the AbstractPatientRecordEntryDetail contract mostly with fixed answers; only
    /// IdDetail and the record strings depend on its own data.
    /// </summary>
    public class BasePatientSubData:AbstractPatientRecordEntryDetail
    {
        private long _Id;

        public long Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        private long _CostCenterId;

        public long CostCenterId
        {
            get { return _CostCenterId; }
            set { _CostCenterId = value; }
        }
        private long _PatientId;

        public long PatientId
        {
            get { return _PatientId; }
            set { _PatientId = value; }
        }
        private string _Short;

        public string Short
        {
            get { return _Short; }
            set { _Short = value; }
        }
        private string _Description;

        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }


        /// <summary>
        /// Nullable, unlike Created, so a record can carry no change time at all.
        /// </summary>
        private DateTime? _Changed;

        public DateTime? Changed
        {
            get { return _Changed; }
            set { _Changed = value; }
        }
        private DateTime _Created;

        public DateTime Created
        {
            get { return _Created; }
            set { _Created = value; }
        }

        private Analyses.SmartObjects.Patient _Patient;

        public Analyses.SmartObjects.Patient Patient
        {
            get { return _Patient; }
            set { _Patient = value; }
        }
        


        public BasePatientSubData()
        {
           
        }

        /// <summary>
        /// Maps straight onto Id, so setting either one changes the other.
        /// </summary>
        public override Int64 IdDetail
        {
            get { return Id; }
            set { this.Id = value; }
        }

        /// <summary>
        /// The setter discards what it is given, so the type always reads back as Other.
        /// </summary>
        public override SystemEntryType SystemEntryType
        {
            get
            { return SystemEntryType.Other; }
            set
            { }
        }

        /// <summary>
        /// Converts the details object to string
        /// which are used in the patient record
        /// </summary>
        /// <returns></returns>
        public override string ToPatientRecordString()
        {
            // Prefixes "vom " to the creation day with a two-digit day and month and a four-digit
            // year. The dots are literal in this custom format, so the separator does not change
            // with the culture.
            return "vom " + Created.ToString("dd.MM.yyyy");
        }

        /// <summary>
        /// Converts the details object to string
        /// which are used in the patient record
        /// shorter format
        /// </summary>
        /// <returns></returns>
        public override string ToPatientRecordStringShort()
        {
            // The short and long record forms are identical for this type.
            return ToPatientRecordString();
        }

        public override void ShowAndEdit()
        {
            // Calling this always throws a plain Exception.
            throw new Exception("The method or operation is not implemented.");
        }

        public override AbstractPatientRecordEntryDetail ParseText(String text)
        {
            // Parsing always throws here; no instance can be rebuilt from text.
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Drückt aus, ob dieser DetailEintrag verändert wurde.
        /// </summary>
        public override bool IsModified
        {
            get 
            {
                // Fixed at false, so this detail never reports pending changes, whatever its
                // properties hold.
                return false; 
            }
        }

        /// <summary>
        /// Sollen in der Fallakte Änderungen daran möglich sein.
        /// </summary>
        public override bool Editable
        {
            get 
            {
                // Fixed at false, so the record view is told not to allow edits.
                return false; 
            }
        }
    }
}
