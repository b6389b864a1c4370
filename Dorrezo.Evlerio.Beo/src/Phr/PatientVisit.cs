/*
 * Groups the patient record entries from one visit, keyed by a long id, together with the visit's
 * start time and a Schein id. Ids default to -1. Only the constructors that take arguments create
 * the entries dictionary. After the parameterless constructor it stays null until the wrapper's
 * setter supplies one.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Beo.Analyses.SmartObjects;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Common;
using Dorrezo.Common.Collections;

namespace Dorrezo.Evlerio.Beo.Phr
{
    public class PatientVisit
    {
        private Int64 _IdPatientVisit = -1;
        private DateTime _VisitStarts;
        private Dictionary<Int64,PatientRecordEntry> _PatientRecordEntries;
        private Int64 _ScheinId = -1;

        /// <summary>
        /// Leaves the entries dictionary null, so PatientRecordEntries returns null and the wrapper
        /// getter returns null.
        /// </summary>
        public PatientVisit()
        {
            _IdPatientVisit = -1;
        }

        /// <summary>
        /// Delegates with a visit id of -1 and creates an empty entries dictionary.
        /// </summary>
        public PatientVisit(DateTime visitStarts, Int64 scheinId):this(-1,visitStarts,scheinId)
        {
        }

        public PatientVisit(Int64 patientVisitId, DateTime visitStarts, Int64 scheinId)
        {
            _IdPatientVisit = patientVisitId;
            _VisitStarts = visitStarts;
            _PatientRecordEntries = new Dictionary<long, PatientRecordEntry>();
            _ScheinId = scheinId;
        }

        

        
        /// <summary>
        /// Database Id
        /// </summary>
        public long IdPatientVisit
        {
            get { return _IdPatientVisit; }
            set { _IdPatientVisit = value; }
        }

        /// <summary>
        /// Returns the date and time when the patient came and when created
        /// the first patient record entrie
        /// </summary>
        public DateTime VisitStarts
        {
            get { return _VisitStarts; }
            set { _VisitStarts = value; }
        }
        

        /// <summary>
        /// Read-only reference. The dictionary can only be replaced through
        /// PatientRecordEntriesWrapper, which is what XML serialization uses.
        /// </summary>
        [XmlIgnore()]
        public Dictionary<Int64, PatientRecordEntry> PatientRecordEntries
        {
            get { return _PatientRecordEntries; }
        }

        public DictionaryWrapper<Int64, PatientRecordEntry> PatientRecordEntriesWrapper
        {
            get
            { 
                // Returns null instead of a wrapper around nothing when no dictionary exists.
                if (_PatientRecordEntries != null)
                    return new DictionaryWrapper<Int64, PatientRecordEntry>(_PatientRecordEntries);
                else
                    return null;
            }
            set 
            {
                // A null assignment keeps the current dictionary.
                if (value != null)
                    _PatientRecordEntries = value.Dictionary; 
            }
        }


        public Int64 ScheinId
        {
            get { return _ScheinId; }
            set { _ScheinId = value; }
        }

        /// <summary>
        /// Derived from VisitStarts and has no setter, so it is left out of XML.
        /// </summary>
        [XmlIgnore]
        public String VisitStartsString
        {
            get
            {
                // Returns the culture-formatted short date; with a format like
                // "dd.MM.yyyy HH:mm:ss" that is "dd.MM.yyyy".
                return _VisitStarts.ToShortDateString();
            }
        }

    }//End of PatientVisi
}
