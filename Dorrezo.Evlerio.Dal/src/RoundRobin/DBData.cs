/*
 * Holds stored procedure names and column or parameter names for this namespace's data access as
 * string constants, so callers pass the database's exact spelling. The class is public but every
 * member is internal, so only code in this assembly can use them, and since they are consts their
 * values are compiled into each caller.
 */
namespace Dorrezo.Evlerio.Dal.RoundRobin;

/// <summary>
/// Stored procedure names.
/// </summary>
public static class DBData
{
    // ReSharper disable InconsistentNaming
    #region Stored Procedures

    internal const string sp_RV_MaterialGetAll = "C_RV_MATERIAL_GetAll";
    /// <summary>
    /// The read procedures use the "RVZertifikat_" prefix and the write procedures
    /// "RVZertifikate_"; each string must match the database name exactly.
    /// </summary>
    internal const string sp_RVCertificate_GetAll = "RVZertifikat_GetAll";
    internal const string sp_RVCertificate_GetByID = "RVZertifikat_GetByID";
    internal const string sp_RVCertificate_Insert = "RVZertifikate_Insert";
    internal const string sp_RVCertificate_Update = "RVZertifikate_Update";
    internal const string sp_RVCertificate_Delete = "RVZertifikate_Delete";

    #endregion

    #region Fields

    // ReSharper restore InconsistentNaming
    internal const string RVCertificateID = "RVZertifikat_ID";
    internal const string CostCenterID = "CostCenterID";
    internal const string BSNR = "BSNR";
    internal const string Z_ID = "Z_ID";
    internal const string M_ID = "M_ID";
    internal const string Typ = "Typ";
    internal const string UnitTyp = "GeraeteTyp";
    internal const string Manufacturer = "Hersteller";
    internal const string CertificateNo = "ZertifikatNr";
    internal const string CertificateValidDate = "ZertifikatGueltigAb";
    internal const string Materials = "Materials";
    internal const string MaterialID = "MATERIAL_ID";
    internal const string GOP = "GOP";
    internal const string Date = "Date";
    internal const string AnalytID = "ANALYT_ID";
    internal const string CertificateDescription = "ZDescription";
    internal const string MaterialDescription = "MDescription";
    /// <summary>
    /// This and the next constant differ only by an underscore and are distinct names, so use the
    /// spelling the target procedure or result set expects.
    /// </summary>
    internal const string StammDateiID = "StammDateiID";
    internal const string StammDatei_ID = "StammDatei_ID";
    internal const string Description = "Description";

    internal const string ErrorMessage = "error_message";

    #endregion
}
