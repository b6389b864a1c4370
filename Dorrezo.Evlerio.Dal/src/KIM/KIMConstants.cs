/*
 * Holds the fixed command names used by this data layer as string constants, so callers refer to
 * each through one symbol instead of repeating the literal.
 */
namespace Dorrezo.Evlerio.Dal.KIM
{
    internal sealed class KIMConstants
    {
        public const string GetAccountInfosForCareProvider = "kim_GetAccountInfosForCareProvider";
        public const string SaveAccountInfos = "kim_SaveAccountInfos";
        public const string DeleteKIMAccountInfosForCareProvider = "kim_DeleteKIMAccountInfosForCareProvider";

        /// <summary>
        /// The constant names and their values differ here: the KIM in the constant name does not
        /// appear in the value, so search by the string value when tracing uses.
        /// </summary>
        public const string GetKIMAccountInfos = "kim_GetAccountInfos";
        public const string GetPraxisAccountInfosForCostCenter = "kim_GetPraxisAccountInfosForCostCenter";
        public const string SavePraxisAccountInfos = "kim_SavePraxisAccountInfos";
        public const string DeleteKIMPraxisAccountInfosForCostCenter = "kim_DeleteKIMPraxisAccountInfosForCostCenter";

        public const string GetKIMPraxisAccountInfos = "kim_GetPraxisAccountInfos";
        public const string GetMailsForCareProvider = "kim_GetMailsForCareProvider";
        public const string GetMailsForCostCenter = "kim_GetMailsForCostCenter";
        /// <summary>
        /// The value writes Message-ID with a hyphen, unlike the constant's name; copy the value
        /// exactly.
        /// </summary>
        public const string GetMailByMessageID = "kim_GetMailByMessage-ID";
        public const string GetMailByMailID = "kim_GetMailByID";
        public const string SetMailReadStatus = "kim_SetMailReadStatus";
        public const string SaveMail = "kim_SaveMail";
        public const string DeleteMailsForCareProvider = "kim_DeleteMailsForCareProvider";
        public const string DeleteMailsForCostCenter = "kim_DeleteMailsForCostCenter";
        public const string DeleteMail = "kim_DeleteMail";

        /// <summary>
        /// These two names use the kimkvc_ prefix, not kim_, so they form a separate group.
        /// </summary>
        public const string SetArchiveFlag = "kimkvc_SetArchiveFlag";
        public const string SetMailRelation = "kimkvc_SetMailRelation";
    }
}
