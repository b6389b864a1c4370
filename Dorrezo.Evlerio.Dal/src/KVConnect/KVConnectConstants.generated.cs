/*
 * Maps each KV-Connect data operation to the name of the stored procedure that performs it, as
 * string constants whose values all begin with "kvc_". Being const, each value is copied into
 * every call site at compile time, so changing one only takes effect in code that is rebuilt.
 */
using Dorrezo.Evlerio.Dal;
using Dorrezo.Evlerio.Security;
using Dorrezo.Common;
using System.Data.Common;
using System.Linq.Expressions;

namespace Dorrezo.Evlerio.Dal.KVConnect
{
    /// <summary> 
    /// Names of the stored procedures used for KV-Connect. 
    /// </summary>
    internal sealed class KVConnectConstants
    {
        /// <summary>
        /// Each value must match the procedure's name in the database character for character; the
        /// constant's own name is only what the C# code sees.
        /// </summary>
        public const string GetCSRStatus = "kvc_GetCSRStatus";
        public const string SaveCertificate = "kvc_SaveCertificate";
        public const string DeleteCertificate = "kvc_DeleteCertificate";
        public const string GetCertificatesForCareProvider = "kvc_GetCertificatesForCareProvider";
        public const string HasCareProviderCertificates = "kvc_HasCareProviderCertificates";
        public const string GetCredentialsForCareProvider = "kvc_GetCredentialsForCareProvider";
        public const string GetCareProviderIdForLoginName = "kvc_GetCareProviderIdForLoginName";
        public const string SaveCredentials = "kvc_SaveCredentials";
        public const string DeleteCredentialsForCareProvider = "kvc_DeleteCredentialsForCareProvider";
        public const string GetMailsForCareProvider = "kvc_GetMailsForCareProvider";
        public const string SaveMail = "kvc_SaveMail";
        public const string DeleteMailsForCareProvider = "kvc_DeleteMailsForCareProvider";
        public const string DeleteMail = "kvc_DeleteMail";
        public const string GetMailAddressForKVRegion = "kvc_GetMailAddressForKVRegion";
        /// <summary>
        /// The constant name carries a KVC infix that the procedure name lacks, so search the
        /// database for kvc_GetAccountInfos, not for the constant's name.
        /// </summary>
        public const string GetKVCAccountInfos = "kvc_GetAccountInfos";
        /// <summary>
        /// Unlike the other values, this procedure name contains a hyphen, and it must stay exactly
        /// as the database spells it.
        /// </summary>
        public const string GetMailByMessageID = "kvc_GetMailByMessage-ID";
        /// <summary>
        /// The procedure name drops the word Mail before ID that the constant's name has.
        /// </summary>
        public const string GetMailByMailID = "kvc_GetMailByID";
        public const string GetAutomaticAcountingSettingsForEAB = "kvc_GetAutomaticAcountingSettingsForEAB";
        public const string SetAutomaticAcountingSettingsForEAB = "kvc_SetAutomaticAcountingSettingsForEAB";
        public const string GetAccountInfoForCareProvider = "kvc_GetAccountInfoForCareProvider";
        public const string GetCertificateById = "kvc_GetCertificateById";
        /// <summary>
        /// The procedure name ends in Id while the constant's name ends in ID.
        /// </summary>
        public const string GetCredentialsForCareProviderByContainerID = "kvc_GetCredentialsForCareProviderByContainerId";
        public const string GetTimestamp = "kvc_GetTimestamp";
        public const string SetTimestamp = "kvc_SetTimestamp";
        public const string GetDatenannahmestelle = "kvc_GetDatenannahmestelle";
        public const string SetMailReadStatus = "kvc_SetMailReadStatus";
        /// <summary>
        /// These procedure names shorten Configuration to Config, while the credentials cache
        /// procedure keeps its constant's full wording.
        /// </summary>
        public const string SaveKVConnectBackgroundServiceConfiguration = "kvc_SaveKVCBackgroundServiceConfig";
        public const string SaveKVConnectBackgroundServiceCredentialsCache = "kvc_SaveKVConnectBackgroundServiceCredentialsCache";
        public const string DeleteKVConnectBackgroundServiceConfiguration = "kvc_DeleteKVConnectBackgroundServiceConfig";
        public const string LoadKVConnectBackgroundServiceConfigurationByID = "kvc_LoadKVConnectBackgroundServiceConfigByID";
        public const string LoadAllKVConnectBackgroundServiceConfigurations = "kvc_LoadAllKVConnectBackgroundServiceConfigs";


    }
}
