/*
 * Holds the fixed strings that the data-access code in this namespace uses to call the database:
 * stored procedure names, parameter names that start with "@", and other names without that
 * prefix. The values are static readonly fields rather than constants, so they are read at runtime
 * and not copied into the code that uses them. Nothing here holds state, and no call order
 * applies.
 */
using System;

namespace Dorrezo.Evlerio.Dal.Sdkv
{
    /// <summary>
    /// With no access modifier the class is internal, so only code in this assembly can read these
    /// names.
    /// </summary>
    static class DbConstants
    {
        #region SP-Name
        /// <summary>
        /// Each value must match the database object's name exactly; a mismatch compiles fine and
        /// shows up only when the procedure is called.
        /// </summary>
        internal static readonly String SpCatlogInserted = "C_SDKV_CatalogInserted";
        internal static readonly String SpTimeStampRequired = "C_SDKV_TimeStampRequired";
        internal static readonly String SpGetDkmEgoUsage = "C_SDKV_GetDkmEgoUsage";
        internal static readonly String SpGetDkmBmaeUsage = "C_SDKV_GetDkmBmaeUsage";
        internal static readonly String SpUsePseudoGnr = "C_SDKV_UsePseudoGNR";
        internal static readonly String SpGetPseudoGnrList = "C_SDKV_GetPseudoGnrList";
        internal static readonly String SpGetValidKtabs = "C_SDKV_GetValidKtabs";
        internal static readonly String SpGetAllowedKtabs = "C_SDKV_GetAllowedKtabs";
        internal static readonly String SpGetValidScheinSubGroups = "C_SDKV_GetValidScheinSubGroups";
        internal static readonly String SpGetAdditionalData4123 = "C_SDKV_GetAdditionalData4123";
        internal static readonly String SpGetAdditionalData4124 = "C_SDKV_GetAdditionalData4124";
        internal static readonly String SpGetAdditionalData4125 = "C_SDKV_GetAdditionalData4125";
        internal static readonly String SpGetNonValidDataPackages = "C_SDKV_GetNonValidDataPackages";
        internal static readonly String SpGetNonValidMfrTypes = "C_SDKV_GetNonValidMfrTypes";
        /// <summary>
        /// These three and the one below the region use a different prefix from the procedures
        /// above.
        /// </summary>
        internal static readonly String SpGetKvForUkv = "C_UKV2OKV_GetKvForUkv";
        internal static readonly String SpGetOnlyUkv = "C_UKV2OKV_GetOnlyUkv";
        internal static readonly String SpGetKvForOkv = "C_UKV2OKV_GetKvForOkv";
        #endregion

        /// <summary>
        /// This one is also a procedure name, although it sits outside the region.
        /// </summary>
        internal static readonly String SpGetUKV2OKV = "C_UKV2OKV_GetKV";

        /// <summary>
        /// Each name starting with "@" must match a parameter that the called procedure declares.
        /// </summary>
        internal static readonly String AtDateInQuartal = "@DateInQuartal";
        internal static readonly String AtKV = "@KV";
        internal static readonly String AtKVX0_ID = "@KVX0_ID";
        internal static readonly String AtErrorMessage = "@ErrorMessage";

        internal static readonly String PseudoGnr = "Pseudo_GNR";
        internal static readonly String Description = "Beschreibung";
        internal static readonly String Ktab = "KTAB";
        internal static readonly String AtKtab = "@KTAB";
        internal static readonly String ScheinUnterGruppe = "ScheinUnterGruppe";
        internal static readonly String AbrechnungsGebiet = "AbrechnungsGebiet";
        internal static readonly String AtFieldKey = "@Feldkennung";
        internal static readonly String Zusatz = "Zusatz";
        internal static readonly String AtKtGroup = "@KtGroup";
        internal static readonly String AtUkv = "@Ukv";
        internal static readonly String AtCatalogUpdateQuartal = "@CatalogUpdateQuartal";
        internal static readonly String Okv = "okv";
        internal static readonly String AtMfr = "@Mfr";
        internal static readonly String AtScheinType = "@scheintype";
        /// <summary>
        /// This field's name has no "At" prefix, but its value still starts with "@", so the name
        /// alone does not show that it is a parameter.
        /// </summary>
        internal static readonly String IgnoreKtab = "@IgnoreKtab";

    }

}
