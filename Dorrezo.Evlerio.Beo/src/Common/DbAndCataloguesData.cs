using System;
using Dorrezo.Common;
using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.Beo.Common
{
    /// <summary>
    /// Result of the start-up check of the database and its catalogues (COMM_CheckDbAndCatalogues):
    /// the database version and size, which catalogues exist, the cost centres whose KV contract
    /// is not valid, and the user-management conflicts. A catalogue flag left null could not be
    /// checked.
    /// </summary>
    [Serializable]
    public class DbAndCataloguesData
    {
        public string DbVersion { get; set; }
        public string ServerVersion { get; set; }
        public bool IsExpressEdition { get; set; }
        public long DbSizeInMB { get; set; }
        public int DBMaxSizeInGB { get; set; }
        public bool DBExceedsWarningSize { get; set; }
        public bool DBExceedsCriticalSize { get; set; }

        public bool? ExistsEBM { get; set; }
        public bool? ExistsKTStammdatei { get; set; }
        public bool? ExistsSDKV { get; set; }
        public bool ExistsMedDataSource { get; set; }
        public bool? DmpXPMsMissing { get; set; }
        public bool? DmpXKMMissing { get; set; }
        public LicenceKeyValidation DmpLicenceKey { get; set; }

        /// <summary>True when working on must stop (set by the procedure or by the client's checks).</summary>
        public bool? BreakWorking { get; set; }

        public long[] CcPartyIDsForUnvalidKVs { get; set; } = new long[0];

        public string[] SystemMessages { get; set; } = new string[0];

        public bool hasSystemMessages
        {
            get { return SystemMessages != null && SystemMessages.Length > 0; }
        }

        /// <summary>The user-management checks for the client type given by SetAppClientType.</summary>
        public SecurityHelper UMHelper { get; set; } = new SecurityHelper();

        public void SetAppClientType(AppClientType appClientType)
        {
            UMHelper = new SecurityHelper(appClientType);
        }
    }
}
