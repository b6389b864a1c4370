/*
 * Carries optional lookup values for emergency records, their versions, their entries and a
 * patient. Every field is nullable, so a caller can leave any of them without a value. The record
 * classes work differently: their Int64 ids always hold a number, and their constructors set it to
 * -1.
 */
using System;

namespace Dorrezo.Evlerio.Beo.EmergencyManagement
{
    public class EmergencyRecordSearchFilter
    {
        private Nullable<Int64> _EmergencyRecordID;
        private Nullable<Int64> _EmergencyRecordVersionID;
        private Nullable<Int64> _EmergencyRecordEntryID;
        /// <summary>
        /// Int32 to match EmergencyRecordVersion.Version, which is a version number and not a row
        /// id like the Int64 fields here.
        /// </summary>
        private Nullable<Int32> _Version;
        /// <summary>
        /// Corresponds to EmergencyRecord.PatientID.
        /// </summary>
        private Nullable<Int64> _PatientID;

        public Nullable<Int64> EmergencyRecordID
        {
            get
            {
                return _EmergencyRecordID;
            }
            set
            {
                _EmergencyRecordID = value;
            }
        }

        public Nullable<Int64> EmergencyRecordVersionID
        {
            get
            {
                return _EmergencyRecordVersionID;
            }
            set
            {
                _EmergencyRecordVersionID = value;
            }
        }

        public Nullable<Int64> EmergencyRecordEntryID
        {
            get
            {
                return _EmergencyRecordEntryID;
            }
            set
            {
                _EmergencyRecordEntryID = value;
            }
        }

        public Nullable<Int32> Version
        {
            get
            {
                return _Version;
            }
            set
            {
                _Version = value;
            }
        }

        public Nullable<Int64> PatientID
        {
            get
            {
                return _PatientID;
            }
            set
            {
                _PatientID = value;
            }
        }

    }
}
