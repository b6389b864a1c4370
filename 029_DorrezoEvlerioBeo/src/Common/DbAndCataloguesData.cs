using System;
using Dorrezo.Common;

namespace Dorrezo.Evlerio.Beo.Common
{
    /// <summary>
    /// What the start-up check learns about the database (version, size, server) and whether the
    /// catalogues the client type needs are loaded (COMM_CheckDbAndCatalogues).
    /// </summary>
    [Serializable]
    public class DbAndCataloguesData
    {
        public AppClientType AppClientType { get; private set; }

        public void SetAppClientType(AppClientType appClientType)
        {
            AppClientType = appClientType;
        }

        public bool ExistsKTStammdatei { get; set; }
        public bool ExistsSDKV { get; set; }
        public bool ExistsEBM { get; set; }
        public bool BreakWorking { get; set; }
        public string DbVersion { get; set; }
        public long DbSizeInMB { get; set; }
        public string ServerVersion { get; set; }
        public bool IsExpressEdition { get; set; }
        /// <summary>The cost center parties whose KV data did not validate.</summary>
        public long[] CcPartyIDsForUnvalidKVs { get; set; }
    }
}
