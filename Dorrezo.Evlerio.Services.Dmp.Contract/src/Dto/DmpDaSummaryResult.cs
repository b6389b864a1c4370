using System;

namespace Dorrezo.Evlerio.Services.Dmp.Contract.Dto
{
    /// <summary>
    /// One summary row for a data acceptance office. The constructor leaves DatenannahmestellenGUID
    /// at Guid.Empty, so set it separately when the row must name an office.
    /// </summary>
    public class DmpDaSummaryResult
    {
        private DmpKbvIdentifier _DmpKbvIdentifier;

        /// <summary>
        /// With this constructor the strings stay null and KbvIdentifierDmp stays
        /// DmpKbvIdentifier.None (0).
        /// </summary>
        public DmpDaSummaryResult() { }
        
        public DmpDaSummaryResult(long kv, string kvName, int ktGroup, string ktGroupName, DmpKbvIdentifier dmpKbvIdentifier)
        {
            this.KV = kv;
            this.KVName = kvName;
            this.KTGroup = ktGroup;
            this.KTGroupName = ktGroupName;
            this._DmpKbvIdentifier = dmpKbvIdentifier;
        }

        /// <summary>
        /// GUID zu der Datenannahmestelle (DA)
        /// </summary>
        public Guid DatenannahmestellenGUID { get; set; }

        /// <summary>
        /// Code des KV-Geltungsbereiches
        /// </summary>
        public long KV { get; set; }

        /// <summary>
        /// Name des KV-Geltungsbereiches
        /// </summary>
        public string KVName { get; set; }

        /// <summary>
        /// Kostentraeger-Gruppen Code
        /// </summary>
        public int KTGroup { get; set; }

        /// <summary>
        /// Kostentraeger-Gruppen Name
        /// </summary>
        public string KTGroupName { get; set; }

        /// <summary>
        /// DMP Code
        /// </summary>
        public DmpKbvIdentifier KbvIdentifierDmp { get { return _DmpKbvIdentifier; } set { this._DmpKbvIdentifier = value; } }
    }
}
