/*
 * Names, as string constants, the stored procedures and the column and parameter names for Ops
 * chapters, groups and entries, patient Ops records, Ops versions and custom Ops entries. Most
 * members are public, and their values are inlined into other assemblies at compile time, so a
 * changed string only takes effect there after those assemblies are rebuilt. The PatientOps region
 * is internal and can only be reached from this assembly. Several names share one string value,
 * both within this class and with Diagnoses.DBData.
 */
namespace Dorrezo.Evlerio.Dal.Ops
{
    /// <summary>
    /// Contains the db values for classes in Dorrezo.Evlerio.Dal.Ops
    /// </summary>
    public static class DBData
    {
        #region OpsChapter

        public const string SPInsertOpsChapter = "sp_insertOpsChapter";

        /// <summary>
        /// Although it is grouped with the chapter procedures, this is the latest-version lookup;
        /// the other version procedures are in the ops version region.
        /// </summary>
        public const string SPGetLatestOpsVersion = "sp_getLatestOpsVersion";

        public const string SPGetOpsChapterById = "sp_getOpsChapterById";

        public const string SPDeleteOpsChapter = "sp_deleteOpsChapter";

        public const string SPGetAllOpsChapter = "sp_getAllOpsChapter";

        public const string SPGetOpsCatalog = "sp_getOpsCatalog";

        public const string SPDeleteOpsCatalog = "sp_deleteOpsCatalog";

        /// <summary>
        /// ops_version_id is the same string as OpsVersionId, whereas the diagnosis sections use
        /// version_id.
        /// </summary>
        public const string OpsChapterId = "chapter_id";

        public const string OpsChapterName = "chapter_name";

        public const string OpsChapterNumber = "chapter_number";

        public const string OpsChapterVersionId = "ops_version_id";
        #endregion

        #region OpsGroup

        public const string SPInsertOpsGroup = "sp_insertOpsGroup";

        public const string SPGetOpsGroupById = "sp_getOpsGroupById";

        public const string SPDeleteOpsGroup = "sp_deleteOpsGroup";

        public const string SPGetOpsGroupsByOpsChapterId = "sp_getOpsGroupsByOpsChapterId";

        /// <summary>
        /// group_id is also the value of OpsGroupId in the Ops region.
        /// </summary>
        public const string OpsGroupGroupId = "group_id";

        public const string OpsGroupKey = "group_key";

        /// <summary>
        /// The group columns use plain names such as official and advice; the Ops region holds both
        /// these plain names and ops_-prefixed variants, which are distinct strings.
        /// </summary>
        public const string OpsGroupOfficial = "official";

        public const string OpsGroupAdvice = "advice";

        public const string OpsGroupInclusive = "inclusive";

        public const string OpsGroupExclusive = "exclusive";

        public const string OpsGroupTableEntry = "table_entry";

        public const string OpsGroupChapterId = "chapter_id";
        #endregion

        #region Ops

        public const string SPInsertOps = "sp_insertOps";

        public const string SPGetOpsById = "sp_getOpsById";

        public const string SPDeleteOps = "sp_deleteOps";

        public const string SPGetParentOpsByOpsGroupId = "sp_getParentOpsByOpsGroupId";

        public const string SPGetOpsByParentOpsId = "sp_getOpsByParentOpsId";

        public const string SPGetChildOps = "sp_getChildOps";

        public const string SPSearchOpsByKey = "sp_searchOpsByKey";

        public const string SPSearchOpsByName = "sp_searchOpsByName";

        /// <summary>
        /// The constant name says User, but the procedure value says Mandator.
        /// </summary>
        public const string SPGetTop10OpsByUser = "sp_getTop10OpsByMandator";

        public const string SPGetOpsByKey = "sp_getOpsByKey";

        public const string SPGetOpsByShortcut = "sp_getOpsByShortcut";

        public const string OpsId = "ops_id";

        public const string OpsKey = "ops_key";

        public const string OpsName = "ops_name";

        public const string OpsLevel = "ops_level";

        public const string OpsOfficial = "official";

        public const string OpsAdvice = "advice";

        public const string OpsInclusive = "inclusive";

        public const string OpsExclusive = "exclusive";

        public const string OpsTableEntry = "table_entry";

        public const string OpsGroupId = "group_id";

        public const string OpsParentOpsId = "parent_ops_id";

        public const string OpsOpsOfficial = "ops_official";

        public const string OpsOpsAdvice = "ops_advice";

        public const string OpsOpsInclusive = "ops_inclusive";

        public const string OpsOpsExclusive = "ops_exclusive";

        public const string OpsOpsTableEntry = "ops_table_entry";

        public const string OpsSideLocalization = "side_localization";

        public const string OpsSubdivisionCharacteristic = "subdivision_characteristic";

        public const string SearchKey = "searchkey";

        public const string SearchName = "searchname";
        #endregion

        #region PatientOps
        /// <summary>
        /// These constants are internal, unlike the public regions around them; each value here
        /// starts sp_ with a capital letter except SPGetAllOpsOfPatient.
        /// </summary>
        internal const string SPInsertPatientOps = "sp_InsertPatientOps";

        internal const string SPUpdatePatientOps = "sp_UpdatePatientOps";

        internal const string SPDeletePatientOps = "sp_DeletePatientOps";

        internal const string SPGetPatientOpsById = "sp_GetPatientOpsById";

        /// <summary>
        /// Same string as SPGetAllOpsOfPatient in Diagnoses.DBData.
        /// </summary>
        internal const string SPGetAllOpsOfPatient = "sp_getAllOpsOfPatient";

        internal const string SPGetPatientOpsByPatientAndKey = "sp_GetPatientOpsByPatientAndKey";

        /// <summary>
        /// The PatientOps column names are PascalCase, unlike the snake_case used in the rest of
        /// the class.
        /// </summary>
        internal const string PoPatientOpsId = "PatientOpsId";

        internal const string PoUserId = "UserId";

        internal const string PoPatientId = "PatientId";

        internal const string PoDate = "Date";

        internal const string PoCustomOpsId = "CustomOpsId";

        internal const string PoSidelocalization = "Sidelocalization";
        #endregion

        #region ops version
        public const string SPInsertOpsVersion = "sp_insertOpsVersion";

        public const string SPGetOpsVersion = "sp_getOpsVersion";

        public const string SPDeleteOpsVersion = "sp_deleteOpsVersion";

        public const string OpsVersionId = "ops_version_id";

        public const string OpsVersionVersion = "version";

        public const string OpsVersionDate = "version_date";
        #endregion



        #region Individualloquium

        public const string SPGetCustomOpsByCategoryId = "sp_getCustomOpsByCategoryId";

        /// <summary>
        /// The constant name says User, but the procedure value says Mandator.
        /// </summary>
        public const string SPGetCustomOpsByOpsUserAndText = "sp_getCustomOpsByOpsMandatorAndText";

        /// <summary>
        /// These values repeat the CusDia strings of Diagnoses.DBData, including
        /// custom_diagnosis_id, in separate constants.
        /// </summary>
        public const string CusOpsCustomDiagnosisId = "custom_diagnosis_id";

        public const string CusOpsFk6004 = "FK6004";

        public const string CusOpsCreateDate = "create_date";

        public const string CusOpsUserId = "mandator_id";

        public const string CusOpsPatientNR = "patient_nr";

        public const string CusOpsScheinId = "schein_id";

        public const string CusOpsOpsKey = "ops_key";

        public const string CusOpsOpsName = "ops_name";

        public const string CusOpsOpsAdvice = "ops_advice";

        public const string CusOpsOpsSidelocalization = "ops_sidelocalization";

        public const string CusOpsCustomDiagnosisText = "custom_diagnosis_text";

        /// <summary>
        /// category_id is also the value of CatCategoryId in Diagnoses.DBData.
        /// </summary>
        public const string CategoryId = "category_id";
        #endregion
    }
}
