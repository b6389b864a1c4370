/*
 * Holds the command parameter names and stored procedure names that contract management database
 * calls use, so each string is written once and shared. The parameter constants in the first
 * region carry the leading "@" of a named command parameter. The stored procedure constants in the
 * second region carry the procedure names without it. The class has only constants and no
 * behaviour, so the values just have to match the database side.
 */
using System.Xml.Serialization;
using Dorrezo.Evlerio.Beo.ContractManagement;
using Dorrezo.Common.Data;

namespace Dorrezo.Evlerio.Dal.ContractManagement
{
    /// <summary>
    /// Only compile-time constants live here, so callers use the type name and never need an
    /// instance.
    /// </summary>
    public class ContractManagementConstants
    {
        #region ContractParameters
        /// <summary>
        /// C# copies the value of a public const into every assembly that uses it at compile time,
        /// so changing a value here only reaches other assemblies after they are rebuilt.
        /// </summary>
        public const string PA_ContractId = "@ContractId";
        public const string PA_CareProviderId = "@CareProviderId";
        public const string PA_PatientId = "@PatientId";
        public const string PA_IsIntegratedCareContract = "@IsIntegratedCareContract";
        public const string PA_IsDmpContract = "@IsDmpContract";
        public const string PA_IsCareProviderDocument = "@IsCareProviderDocument";
        public const string PA_IsPatientDocument = "@IsPatientDocument";
        /// <summary>
        /// The text of a parameter can differ in case from its constant's name, as "ID" here shows,
        /// so copy values exactly and don't derive them from the constant names.
        /// </summary>
        public const string PA_HealthInsuranceId = "@HealthInsuranceID";
        public const string PA_IdentifyingName = "@IdentifyingName";
        public const string PA_FeeAnnexIdentifyingName = "@FeeAnnexIdentifyingName";
        public const string PA_RevisionDate = "@RevisionDate";
        public const string PA_SubContracts = "@SubContracts";
        public const string PA_Deleted = "@Deleted";
        public const string PA_Date = "@Date";
        public const string PA_DateFrom = "@DateFrom";
        public const string PA_DateUntil = "@DateUntil";
        public const string PA_IsVisible = "@IsVisible";
        public const string PA_CareProviderParticipationId = "@PartyID";
        public const string PA_Id = "@Id";
        public const string PA_RequestDate = "@RequestDate";
        public const string PA_Group = "@Group";
        public const string PA_ParticipationFrom = "@ParticipationFrom";
        public const string PA_ParticipationUntil = "@ParticipationUntil";
        public const string PA_CancellationFormCompleted = "@CancellationFormCompleted";
        public const string PA_CauseOfCancellationId = "@CauseOfCancellationID";
        public const string PA_PatientParticipationId = "@PartyID";
        public const string PA_PrivacyPolicyAcknowledged = "@PrivacyPolicyAcknowledged";
        public const string PA_CareProviderDispatchType = "@DispatchType";
        public const string PA_ParticipationDate = "@ParticipationDate";
        /// <summary>
        /// These parameter names are used as they stand. Their exact spelling and casing must be
        /// kept as written.
        /// </summary>
        public const string PA_Ktab = "@KTAb";
        public const string PA_LeistungsZiffer = "@LeistungsZiffer";
        public const string PA_LeistungsZifferId = "@LeistungsZifferID";
        public const string PA_LeistungsZifferName = "@LeistungszifferName";
        public const string PA_ExactSearch = "@ExactSearch";
        public const string PA_Cyphers = "@Cyphers";
        public const string PA_KVRegion = "@KVRegion";
        public const string PA_CostCenterId = "@CostCenterId";
        public const string PA_DateOfDenial = "@DateOfDenial";
        public const string PA_DynFormRowId = "@DynFormRowID";
        public const string PA_CreationDate = "@CreationDate";
        public const string PA_RevisionValidFrom = "@RevisionValidFrom";
        public const string PA_IcfName = "@IcfName";
        public const string PA_IcfValidFrom = "@IcfValidFrom";
        public const string PA_HA_CareProvider_ContractID = "@HA_CareProvider_ContractID";
        public const string PA_CareProvider_ContractID = "@CareProvider_ContractID";
        public const string PA_DmpFallNummer = "@DmpFallNummer";
        public const string PA_DmpFallNummerFixed = "@DmpFallNummerFixed";
        public const string PA_ParticipationCancelledBy = "@ParticipationCancelledBy";
        public const string PA_PatientCancelled = "@PatientCancellationDate";
        public const string PA_ParticipationRequested = "@ParticipationRequested";
        public const string PA_DirectActivation = "@DirectActivation";
        public const string PA_PatientParticipationIds = "@ParticipationIds";
        public const string PA_IK = "@IK";
        public const string PA_LANR = "@LANR";
        public const string PA_Descriptor = "@Descriptor";
        public const string PA_PseudoParticipation = "@PseudoParticipation";
        public const string PA_ParticipationDeclined = "@ParticipationDeclined";
        public const string PA_HandedOver = "@HandedOver";
        public const string PA_Received = "@Received";
        #endregion

        #region Stored procedure names

        /// <summary>
        /// The stored procedure names from here on carry no "@" and are passed as command names,
        /// not as parameters.
        /// </summary>
        public const string SP_GetAllCareProviderDocuments = "HA_GetAllCareProviderDocuments";
        public const string SP_CreateCareProviderDocument = "HA_CreateCareProviderDocument";
        public const string SP_UpdateCareProviderDocument = "HA_UpdateCareProviderDocument";
        public const string SP_DeleteCareProviderDocuments = "HA_DeleteCareProviderDocuments";

        /// <summary>
        /// A constant's name does not always match its procedure name. This participation constant
        /// maps to a procedure named "_Contract", so look up the value before assuming which
        /// procedure runs.
        /// </summary>
        public const string SP_GetCareProviderParticipation = "HA_GetCareProvider_Contract";
        public const string SP_GetCareProviderParticipations = "HA_GetCareProvider_ContractList";
        public const string SP_GetCareProviderParticipationById = "HA_GetCareProviderParticipationById";
        public const string SP_GetPatient_ParticipationsActiveAtSpecificTime = "HA_GetPatient_ParticipationsActiveAtSpecificTime";
        public const string SP_GetPatientParticipation = "HA_GetPatient_Contract";
        public const string SP_GetCareProviderPatientParticipations = "HA_GetCareProviderParticipation_Patient_ContractList";
        public const string SP_GetContractCareProviderParticipations = "HA_GetContractCareProviderParticipations";
        public const string SP_ExistsContractCareProviderParticipation = "HA_ExistContractCareProviderParticipation";
        public const string SP_GetAllPatientParticipations = "HA_GetPatient_AllParticipations";
        /// <summary>
        /// SP_ExistPatientParticipation points to a procedure whose name begins with "Get", not
        /// "Exist".
        /// </summary>
        public const string SP_ExistPatientParticipation = "HA_GetPatient_ExistParticipation";
        public const string SP_GetValidPatientContractParticipations = "HA_GetValidPatientContractParticipations";
        public const string SP_GetAllCauseOfCancellation = "HA_GetCauseOfCancellationList";
        public const string SP_DeletePatientParticipation = "HA_DeletePatient_Contract";
        public const string SP_ActivatePatientParticipations = "HA_ActivatePatientParticipations";
        public const string SP_DeclinePatientParticipations = "HA_DeclinePatient_Contract";
        /// <summary>
        /// Unlike the other names in this region, this procedure name has the "S3C_" prefix rather
        /// than "HA_".
        /// </summary>
        public const string SP_S3CActivatePatientParticipations = "S3C_ActivatePatientParticipations";

        /// <summary>
        /// The create, update and delete participation constants map to "_Contract" procedures for
        /// both care providers and patients.
        /// </summary>
        public const string SP_CreateCareProviderParticipation = "HA_CreateCareProvider_Contract";
        public const string SP_UpdateCareProviderParticipation = "HA_UpdateCareProvider_Contract";
        public const string SP_DeleteCareProviderParticipation = "HA_DeleteCareProvider_Contract";
        public const string SP_CreatePatientParticipation = "HA_CreatePatient_Contract";
        public const string SP_UpdatePatientParticipation = "HA_UpdatePatient_Contract";
        /// <summary>
        /// This constant is internal, so only this assembly can use it. It also has no "SP_"
        /// prefix, unlike the other procedure names.
        /// </summary>
        internal const string HACheckPreventiveTherapy = "HA_CheckPreventiveTherapy";
        #endregion
    }
}
