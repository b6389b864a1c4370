/*
 * Holds one version of an emergency record: its signature time and physician, the source XML text
 * and the list of typed entries. EmergencyRecord.GetLatestEmergencyRecordVersion chooses the
 * version with the highest Version number. ToPatientRecordString instead reports the one with the
 * lowest number.
 */
using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.EmergencyManagement
{
    [Serializable]
    public class EmergencyRecordVersion
    {
        private Int64 _EmergencyRecordVersionID;
        private Int64 _EmergencyRecordID;
        /// <summary>
        /// FromGematicEmergencyRecord first sets this to DateTime.Now. It then replaces it with the
        /// parsed LetzteAktualisierung value, or null if that value fails to parse.
        /// </summary>
        private Nullable<DateTime> _SignatureDateTime;
        private String _SignaturePhysican;
        /// <summary>
        /// Defaults to 0. The latest-version search starts its maximum at 0, so with versions {-1}
        /// nothing matches and it returns null. With {0, 2, 2}, the last 2 in list order wins.
        /// </summary>
        private Int32 _Version;
        /// <summary>
        /// FromGematicEmergencyRecord stores the whole input XML string here, unchanged.
        /// </summary>
        private String _EgkXmlFile;
        private List<EmergencyRecordEntry> _Entries;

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

        public Int64 EmergencyRecordID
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

        public Nullable<DateTime> SignatureDateTime
        {
            get
            {
                return _SignatureDateTime;
            }
            set
            {
                _SignatureDateTime = value;
            }
        }

        /// <summary>
        /// The getter turns null into String.Empty and keeps it, so readers never see null.
        /// </summary>
        public String SignaturePhysican
        {
            get
            {
                if (_SignaturePhysican == null)
                {
                    _SignaturePhysican = String.Empty;
                }
                return _SignaturePhysican;
            }
            set
            {
                _SignaturePhysican = value;
            }
        }

        public Int32 Version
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

        public String EgkXmlFile
        {
            get
            {
                return _EgkXmlFile;
            }
            set
            {
                _EgkXmlFile = value;
            }
        }


        /// <summary>
        /// Created on first read, so callers can Add without a null check. Setting null makes the
        /// next read return a fresh empty list.
        /// </summary>
        public List<EmergencyRecordEntry> Entries
        {
            get
            {
                if (_Entries == null)
                {
                    _Entries = new List<EmergencyRecordEntry>();
                }
                return _Entries;
            }
            set
            {
                _Entries = value;
            }
        }

        /// <summary>
        /// Sets the version id to -1, as EmergencyRecord's constructor does for its own id.
        /// EmergencyRecordID and Version stay 0.
        /// </summary>
        public EmergencyRecordVersion()
        {
            _EmergencyRecordVersionID = -1;
        }

    }
}
