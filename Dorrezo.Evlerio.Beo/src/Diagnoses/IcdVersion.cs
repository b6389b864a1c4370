/*
 * Describes one catalogue version as a read-only record: all five values are set once by the only
 * constructor and exposed through get-only properties, so an instance cannot change after
 * creation. With no parameterless constructor, every value must be supplied up front, though all
 * but the id may be null.
 */
using System;

namespace Dorrezo.Evlerio.Beo.Diagnoses
{
    public class IcdVersion
    {
        private long _VersionId;
        private DateTime? _CreateDate;
        private string _CharacterSet;
        private string _ValidityQuarter;
        private string _Version;

        public IcdVersion(long versionId, DateTime? createDate, string characterSet, string validityQuarter, string version)
        {
            _VersionId = versionId;
            _CreateDate = createDate;
            _CharacterSet = characterSet;
            _ValidityQuarter = validityQuarter;
            _Version = version;
        }

        public long VersionId
        {
            get { return _VersionId; }
        }

        public DateTime? CreateDate
        {
            get { return _CreateDate; }
        }

        public string CharacterSet
        {
            get { return _CharacterSet; }
        }

        public string ValidityQuarter
        {
            get { return _ValidityQuarter; }
        }

        public string Version
        {
            get { return _Version; }
        }
    }
}
