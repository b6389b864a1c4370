/*
 * Holds one stored health record entry as a serializable bag of values: patient, care provider,
 * system and entry identifiers, entry type, version, dates, a storage state, a read flag and the
 * entry's XML payload. Every property reads or writes its backing field directly, with no
 * validation, conversion or change tracking.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using Dorrezo.Evlerio.Services.Communications;


namespace Dorrezo.Evlerio.Services.Communication.Telematics.RecordContainerStorage
{
    [Serializable()]
    public class RecordContainerStorage
    {
        /// <summary>
        /// A nullable date stays null until set, so "no creation date" is kept apart from a real
        /// DateTime value such as DateTime.MinValue.
        /// </summary>
        private Nullable<DateTime> _EntryCreationDate = null;
        /// <summary>
        /// new long() evaluates to 0, so ID, PatientId, SystemId and CareProviderID all read 0
        /// until they are assigned.
        /// </summary>
        private long _ID = new long ();
        private long _PatientId = new long();
        /// <summary>
        /// Starts as the value from new HealthRecordEntryType(), so EntryType has a value even if
        /// it is never set.
        /// </summary>
        private Dorrezo.Communication.Data.HealthRecordEntryType _EntryType = new Dorrezo.Communication.Data.HealthRecordEntryType();
        private long _SystemId = new long();
        /// <summary>
        /// EntryId and Version are strings with no initializer, so both read null until assigned.
        /// </summary>
        private string _EntryId;
        private string _Version;
        private Nullable<DateTime> _DateActual;
        /// <summary>
        /// Holds the default value of RecordStorageState until State is set.
        /// </summary>
        private RecordStorageState _State;
        /// <summary>
        /// Null until assigned. The setter stores the reference it receives, so later edits to that
        /// XmlDocument show through XmlData.
        /// </summary>
        private XmlDocument _XmlData;
        private long _CareProviderID = new long();

        /// <summary>
        /// False until IsRead is set.
        /// </summary>
        private Boolean _IsRead;

        #region "Getter"

        public long CareProviderID 
        {
            get { return _CareProviderID; }
            set { _CareProviderID = value; }
        }

        public long ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        public long PatientId
        {
            get { return _PatientId; }
            set { _PatientId = value; }
        }

        public Dorrezo.Communication.Data.HealthRecordEntryType EntryType
        {
            get { return _EntryType; }
            set { _EntryType = value; }
        }

        public long SystemId
        {
            get { return _SystemId; }
            set { _SystemId = value; }
        }

        public string EntryId
        {
            get { return _EntryId; }
            set { _EntryId = value; }
        }

        public string Version
        {
            get { return _Version; }
            set { _Version = value; }
        }

        public Nullable<DateTime> DateActual
        {
            get { return _DateActual; }
            set { _DateActual = value; }
        }

        public Nullable<DateTime> EntryCreationDate
        {
            get { return _EntryCreationDate; }
            set { _EntryCreationDate = value; }
        }

        public RecordStorageState State
        {
            get { return _State; }
            set { _State = value; }
        }

        public XmlDocument XmlData
        {
            get { return _XmlData; }
            set { _XmlData = value; }
        }

        public Boolean IsRead
        {
            get { return _IsRead; }
            set { _IsRead = value; }
        }

        #endregion
    }
}
