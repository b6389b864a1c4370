/*
 * Holds one typed item of an emergency record version: ContentType says what the item is, and
 * RawContent carries that item serialized as XML. EmergencyRecord.GetRawContent keeps only the
 * entries whose ContentType matches the requested type and deserializes their RawContent into that
 * type.
 */
using System;

namespace Dorrezo.Evlerio.Beo.EmergencyManagement
{
    [Serializable]
    public class EmergencyRecordEntry
    {
        private Int64 _EmergencyRecordEntryID;
        private Int64 _EmergencyRecordVersionID;
        private Int64 _ContentID;
        /// <summary>
        /// Must agree with the type serialized into RawContent: Cave goes with EmergencyCave,
        /// Diagnosis with EmergencyDiagnosisOps, Medication with EmergencyMedication and
        /// Incompatibility with Incompatibility.
        /// </summary>
        private EmergencyRecordEntryType _ContentType;
        /// <summary>
        /// If this XML fails to deserialize, or yields null, GetRawContent writes a trace line and
        /// skips the entry instead of throwing.
        /// </summary>
        private String _RawContent;

        public Int64 EmergencyRecordEntryID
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

        public Int64 EmergencyRecordVersionID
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

        public Int64 ContentID
        {
            get
            {
                return _ContentID;
            }
            set
            {
                _ContentID = value;
            }
        }

        public EmergencyRecordEntryType ContentType
        {
            get
            {
                return _ContentType;
            }
            set
            {
                _ContentType = value;
            }
        }

        public String RawContent
        {
            get
            {
                return _RawContent;
            }
            set
            {
                _RawContent = value;
            }
        }
    }
}
