/*
 * Holds a saved patient-record filter: its name, grouping, ordering, an optional patient, a month
 * window, an accounting mode and a dictionary of entry types keyed by id. Most setters call
 * Changed to mark the filter dirty, and Saved clears that flag and adopts a database id. The
 * Patient setter keeps IdPatient and IsForAllPatients in step with the patient, while the
 * constructor takes IsForAllPatients as given. EntryTypes is excluded from XML and round-trips
 * through EntryTypesWrapper instead.
 */
using System;
using System.Collections.Generic;

using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Security;
using Dorrezo.Common.Collections;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Beo.Phr
{
    public class EntryFilter : DataContainer
    {
        /// <summary>
        /// Stays -1 for a new filter until Saved assigns an id.
        /// </summary>
        private long _IdFilter = -1;
        private string _FilterName;
        private bool _IsForAllPatients;
        private FilterGroupBy _GroupBy;
        private FilterOrderBy _OrderBy;
        /// <summary>
        /// The object and its id are synced by the constructor and the Patient setter; the
        /// IdPatient setter changes only the id.
        /// </summary>
        private Patient _Patient;
        private long _IdPatient = -1;
        private int _LastXMonth = 0;
        private AccountingMode _AccountingMode;
        /// <summary>
        /// Never null after the full constructor, which substitutes an empty dictionary.
        /// </summary>
        private Dictionary<long, EntryType> _EntryTypes;

        /// <summary>
        /// Leaves the name and the entry-type dictionary null, so EntryTypesWrapper returns null
        /// until set.
        /// </summary>
        public EntryFilter()
        { ; }

        public EntryFilter(
            string filterName,
            bool isForAllPatients,
            FilterGroupBy groupBy,
            FilterOrderBy orderBy,
            Patient patient,
            int lastXMonth,
            AccountingMode accountingMode,
            Dictionary<long, EntryType> entryTypes)
            : this(
                -1, 
                filterName, 
                isForAllPatients, 
                groupBy, orderBy, 
                patient,
                lastXMonth,
                accountingMode,
                entryTypes)
        { ; }
            
        public EntryFilter(
            long filterId,
            string filterName,
            bool isForAllPatients,
            FilterGroupBy groupBy,
            FilterOrderBy orderBy,
            Patient patient,
            int lastXMonth,
            AccountingMode accountingMode,
            Dictionary<long, EntryType> entryTypes)
        {
            // Same rules as the FilterName setter: null and empty names are both rejected.
            if (filterName == null)
                throw new ArgumentNullException("filterName");
            if (filterName == string.Empty)
                throw new ArgumentOutOfRangeException("filterName");

            if (entryTypes == null)
                entryTypes = new Dictionary<long, EntryType>();

            _IdFilter = filterId;
            _FilterName = filterName;
            _IsForAllPatients = isForAllPatients;
            _GroupBy = groupBy;
            _OrderBy = orderBy;
            _Patient = patient;
            // With no patient, _IdPatient keeps its -1 default; isForAllPatients is not derived
            // from the patient here.
            if (patient != null)
                _IdPatient = patient.PatientID;
            _LastXMonth = lastXMonth;
            _AccountingMode = accountingMode;
            _EntryTypes = entryTypes;
        }

        /// <summary>
        /// A negative id throws before the flag is cleared; the id is adopted only while _IdFilter
        /// is still negative. Example: a new filter at -1 gets 42 from Saved(42), and a later
        /// Saved(43) leaves it at 42.
        /// </summary>
        public override void Saved(long id)
        {
            if (id < 0)
                throw new ArgumentOutOfRangeException("id");

            base.Saved(id);

            if (_IdFilter < 0)
                _IdFilter = id;
        }

        public long IdFilter
        {
            get { return _IdFilter; }
            set { _IdFilter = value; }
        }

        public string FilterName
        {
            get { return _FilterName; }
            set 
            {
                if (value == null)
                    throw new ArgumentNullException();
                if (value == string.Empty)
                    throw new ArgumentOutOfRangeException();

                _FilterName = value;
                Changed();
            }
        }

        public bool IsForAllPatients
        {
            get { return _IsForAllPatients; }
            set 
            {
                _IsForAllPatients = value;
                Changed();
            }
        }

        public FilterGroupBy GroupBy
        {
            get { return _GroupBy; }
            set 
            {
                _GroupBy = value;
                Changed();
            }
        }

        public FilterOrderBy OrderBy
        {
            get { return _OrderBy; }
            set 
            {
                _OrderBy = value;
                Changed();
            }
        }

        [XmlIgnore]
        public Patient Patient
        {
            get { return _Patient; }
            set 
            {
                // Assigning null switches the filter to all patients with IdPatient -1; a patient
                // switches it off and copies the patient's id.
                _Patient = value;
                if (value == null)
                {
                    _IsForAllPatients = true;
                    _IdPatient = -1;
                }
                else
                {
                    _IsForAllPatients = false;
                    // Reads through the getter, which already returns the value assigned above.
                    _IdPatient = Patient.PatientID;
                }
                Changed();
            }
        }

        /// <summary>
        /// This setter and the AccountingMode setter do not call Changed, so they leave IsChanged
        /// as it was.
        /// </summary>
        public long IdPatient
        {
            get { return _IdPatient; }
            set { _IdPatient = value; }
        }

        public int LastXMonth
        {
            get { return _LastXMonth; }
            set 
            {
                _LastXMonth = value;
                Changed();
            }
        }

        public AccountingMode AccountingMode
        {
            get { return _AccountingMode; }
            set { _AccountingMode = value; }
        }

        [XmlIgnore]
        public Dictionary<long, EntryType> EntryTypes
        {
            // Returns the stored dictionary itself, not a copy, so callers editing it bypass
            // Changed.
            get { return _EntryTypes; }
        }

        public DictionaryWrapper<long, EntryType> EntryTypesWrapper
        {
            // Builds a new wrapper around the current dictionary on every get, and yields null
            // when none is set.
            get 
            {
                if (_EntryTypes != null)
                    return new DictionaryWrapper<long, EntryType>(_EntryTypes);
                else
                    return null;
            }
            set
            {
                // A null value is ignored and keeps the current dictionary; no Changed call is
                // made.
                if (value != null)
                    _EntryTypes = value.Dictionary;
            }
        }

        public override string ToString()
        {
 	        // Null for a filter made with the parameterless constructor.
 	        return _FilterName;
        }
    }
}
