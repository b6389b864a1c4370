/*
 * Holds, as internal string constants, the stored procedure names and the column and parameter
 * names for diagnosis categories, custom diagnoses, the diagnosis catalog with its thesaurus,
 * groups, sections and versions, shortcuts, schein and permanent diagnoses, diagnostic chains and
 * a WHO catalogue. Each region pairs its procedures (SP prefix) with the field names that belong
 * to them. The class is public but every member is internal, so only code in this assembly can
 * refer to the values, and the compiler substitutes each value wherever it is used. Many constants
 * hold the same string, so changing one leaves the others as they were.
 */
using System;

namespace Dorrezo.Evlerio.Dal.Diagnoses
{
    /// <summary>
    /// Contains the db values of diagnoses
    /// </summary>
    public static class DBData
    {
        #region category
        /// <summary>
        /// Each procedure value must match the database name exactly; nothing here checks it, so a
        /// wrong string only fails when the procedure is called.
        /// </summary>
        internal const string SPInsertCategory = "sp_insertCategory";

        internal const string SPUpdateCategory = "sp_updateCategory";

        internal const string SPDeleteCategory = "sp_deleteCategory";

        internal const string SPGetCategoriesByParent = "sp_getCategoriesByParent";

        /// <summary>
        /// This custom diagnosis assignment is a different procedure from
        /// SPAssignDiagnosisToCategory in the DiagosisCategory region.
        /// </summary>
        internal const string SPAssignCustomDiagnosisToCategory = "sp_assignCustomDiagnosisToCategory";

        internal const string SPDeleteCustomDiagnosisFromCategory = "sp_deleteCustomDiagnosisFromCategory";

        internal const string SPGetParentCategory = "sp_getParentCategory";

        /// <summary>
        /// The constant name says User, but its value names a procedure by mandator.
        /// </summary>
        internal const string SPGetAllParentCategoriesByUser = "sp_getAllParentCategoriesByMandator";

        internal const string SPInsertCategorySequence = "sp_insertCategorySequence";

        internal const string SPGetLatestCategorySequence = "sp_getLatestCategorySequence";

        /// <summary>
        /// This removes from all categories at once; SPDeleteDiagnosisFromCategory further down
        /// names the single-category procedure.
        /// </summary>
        internal const string SPDeleteDiagnosisFromAllCategories = "sp_deleteDiagnosisFromAllCategories";

        /// <summary>
        /// category_id is also the value of DiaCatCategoryId here and of CategoryId in Ops.DBData.
        /// </summary>
        internal const string CatCategoryId = "category_id";

        internal const string CatName = "name";

        internal const string CatCategoryLevel = "category_level";

        internal const string CatParentCategoryId = "parent_category_id";

        /// <summary>
        /// Every UserId constant in this class holds mandator_id, except DiaChainUserId, which
        /// holds user_id.
        /// </summary>
        internal const string CatUserId = "mandator_id";

        internal const string CatSequence = "sequence";

        internal const string CatIsDiagnosisCategory = "is_diagnosis_category";

        /// <summary>
        /// Holds the plural users, a different string from the mandator_id column above.
        /// </summary>
        internal const string CatUsers = "users";
        #endregion

        #region Individualloquium

        internal const string SPInsertCustomDiagnosis = "sp_insertCustomDiagnosis";

        internal const string SPUpdateCustomDiagnosis = "sp_updateCustomDiagnosis";

        internal const string SPDeleteCustomDiagnosis = "sp_deleteCustomDiagnosis";

        /// <summary>
        /// The value spells ByID in capitals, and the next value uses the plural Diagnoses although
        /// the constant name is singular.
        /// </summary>
        internal const string SPGetCustomDiagnosisById = "sp_getCustomDiagnosisByID";

        internal const string SPGetCustomDiagnosisByCategoryId = "sp_getCustomDiagnosesByCategoryID";

        /// <summary>
        /// As with the category lookup, the name says User while the procedure value says Mandator.
        /// </summary>
        internal const string SPGetCustomDiagnosisByDiagnosisUserAndText = "sp_getCustomDiagnosisByDiagnosisMandatorAndText";

        internal const string SPSearchCustomDiagnosisByCustomText = "sp_searchCustomDiagnosisByCustomText";

        internal const string CusDiaCustomDiagnosisId = "custom_diagnosis_id";

        /// <summary>
        /// The FK columns of custom diagnoses are upper case, while the catalog columns such as
        /// DiaFk6001 are lower case; the strings are kept exactly as written.
        /// </summary>
        internal const string CusDiaFk6003 = "FK6003";

        internal const string CusDiaFk6004 = "FK6004";

        internal const string CusDiaFk6006 = "FK6006";

        internal const string CusDiaFk6008 = "FK6008";

        internal const string CusDiaCreateDate = "create_date";

        internal const string CusDiaUserId = "mandator_id";

        internal const string CusDiaPatientNR = "patient_nr";

        internal const string CusDiaScheinId = "schein_id";

        /// <summary>
        /// diagnosis_id is the value of four constants in this class: this one, DiaDiagnosisId,
        /// TheDiagnosisId and ShortcutDiagnosisId.
        /// </summary>
        internal const string CusDiaDiagnosisId = "diagnosis_id";

        internal const string CusDiaCustomDiagnosisText = "custom_diagnosis_text";

        /// <summary>
        /// Unlike its neighbours this has no CusDia prefix, and its value custom_patient_nr is a
        /// different string from patient_nr.
        /// </summary>
        internal const string CustomPatientNR = "custom_patient_nr";

        /// <summary>
        /// These ops columns hold the same strings as the CusOps constants in Ops.DBData, but the
        /// two sets are separate constants.
        /// </summary>
        internal const string CusDiaOpsKey = "ops_key";

        internal const string CusDiaOpsName = "ops_name";

        internal const string CusDiaOpsAdvice = "ops_advice";

        internal const string CusDiaOpsSidelocalization = "ops_sidelocalization";
        #endregion

        #region Diagnosis

        internal const string SPInsertDiagnosis = "sp_insertDiagnosis";

        internal const string SPDeleteDiagnosis = "sp_deleteDiagnosis";

        internal const string SPGetDiagnosisByGroupId = "sp_getDiagnosesByGroupID";

        internal const string SPGetAccountableDiagnosisByGroupId = "sp_getAccountableDiagnosisByGroupID";

        internal const string SPSearchIcdDiagnosis = "sp_searchICDDiagnosis";

        internal const string SPSearchDiagnosis = "sp_searchDiagnosis";

        /// <summary>
        /// The constant name says User; the procedure value says Mandator.
        /// </summary>
        internal const string SPGetTop10DiagnosisByUser = "sp_getTop10DiagnosisByMandator";

        internal const string SPGetDiagnosisByFK6001 = "sp_getDiagnosisByFK6001";

        /// <summary>
        /// Pairs with the DiaFk6001 and DiaDate names below; the value keeps FK6001 in capitals
        /// while the column constant is lower case.
        /// </summary>
        internal const string SPGetDiagnosisByFK6001AndDate = "sp_getDiagnosisByFK6001AndDate";

        internal const string SPGetDiagnosisByShortcut = "sp_getDiagnosisByShortcut";

        internal const string SPGetNonAccountableDiagnosisOfGroup = "sp_GetNonAccountableDiagnosisOfGroup";

        internal const string DiaDiagnosisId = "diagnosis_id";

        internal const string DiaFk6001 = "fk6001";

        internal const string DiaFk6100 = "fk6100";

        internal const string DiaFk6102 = "fk6102";

        internal const string DiaFk6103 = "fk6103";

        internal const string DiaFk6126 = "fk6126";

        internal const string DiaFk6127 = "fk6127";

        internal const string DiaFk6128 = "fk6128";

        internal const string DiaFk6129 = "fk6129";

        internal const string DiaFk6130 = "fk6130";

        internal const string DiaFk6131 = "fk6131";

        internal const string DiaFk6132 = "fk6132";

        internal const string DiaFk6133 = "fk6133";

        /// <summary>
        /// Holds the same string as CusDiaAccountable at the end of the class, while
        /// DiaAccountableDiagnosis is the distinct accountable_diagnosis.
        /// </summary>
        internal const string Accountable = "accountable";

        internal const string InappropriateAsPermanent = "inappropriateaspermanent";

        /// <summary>
        /// Written in PascalCase, unlike the snake_case columns around it.
        /// </summary>
        internal const string EncodingGuideChapters = "EncodingGuideChapters";

        internal const string NonAccountable = "nonaccountable";

        internal const string DiaAccountableDiagnosis = "accountable_diagnosis";

        internal const string DiaDate = "date";

        internal const string Searchword = "searchword";

        /// <summary>
        /// Region holds region and DiaRegion holds Region; they differ only in letter case and stay
        /// two separate constants.
        /// </summary>
        internal const string Region = "region";

        internal const string DiaGroupId = "group_id";

        internal const string DiaRegion = "Region";

        /// <summary>
        /// diagnosis_date and diagnosis_group_id are strings distinct from DiaDate (date) and
        /// DiaGroupId (group_id).
        /// </summary>
        internal const string DiaDiagnosisDate = "diagnosis_date";

        internal const string DiaDiagnosisGroupId = "diagnosis_group_id";

        /// <summary>
        /// useThesaurus, useMorbi and sorted are written in camelCase, unlike the snake_case column
        /// names in this region.
        /// </summary>
        internal const string UseThesaurus = "useThesaurus";

        internal const string UseMorbi = "useMorbi";

        internal const string Sorted = "sorted";

        /// <summary>
        /// The coding convention name and its insert procedure are placed at the end of the
        /// Diagnosis region, not in a region of their own.
        /// </summary>
        internal const string AmbulantCodingConvention = "AmbulantCodingConventions";

        internal const string SPInsertAmbulantCodingConvention = "sp_insertAmbulantCodingConvention";
        #endregion

        #region Thesaurus

        /// <summary>
        /// The constant name omits Diagnosis, but the procedure value includes it.
        /// </summary>
        internal const string SPInsertThesaurus = "sp_insertDiagnosisThesaurus";

        internal const string SPGetThesaurusByDiagnosisId = "sp_getThesaurusByDiagnosisID";

        internal const string SPDeleteThesaurus = "sp_deleteThesaurus";

        internal const string SPInsertThesaurusArztgruppenInfo = "sp_insertDiagnosisThesaurus_ArztgruppenInfo";

        internal const string SPGetArztgruppenListe = "sp_GetICDArztgruppen";


        /// <summary>
        /// The three indication keys map to is_ columns; their letters are used as they stand.
        /// </summary>
        internal const string IndicationKey_HP = "is_hp";

        internal const string IndicationKey_HE = "is_he";

        internal const string IndicationKey_HS = "is_hs";

        /// <summary>
        /// The constant name differs from its value, notes.
        /// </summary>
        internal const string PBHinweise = "notes";

        internal const string IsPB = "IsPB";

        internal const string IsLHM = "IsLHM";

        /// <summary>
        /// Same string as DiaFk6102 in the Diagnosis region.
        /// </summary>
        internal const string TheFk6102 = "fk6102";

        internal const string TheDiagnosisId = "diagnosis_id";

        /// <summary>
        /// The TheAg constants are the fields that go with the ArztgruppenInfo insert and the
        /// Arztgruppen list procedures above.
        /// </summary>
        internal const string TheAgThesaurusId = "thesaurus_id";

        internal const string TheAgArztgruppenKey = "arztgruppe_key";

        internal const string TheAgArztgruppenDescription = "arztgruppe_description";
        #endregion

        #region Group

        internal const string SPInsertGroup = "sp_insertGroup";

        internal const string SPGetGroupById = "sp_getGroupByID";

        internal const string SPDeleteGroup = "sp_deleteGroup";

        internal const string SPGetGroupBySectionId = "sp_getGroupsBySectionID";

        /// <summary>
        /// group_id is also the value of DiaGroupId; the date and group_date pair below follows the
        /// same plain and prefixed pattern.
        /// </summary>
        internal const string GroupGroupId = "group_id";

        internal const string GroupFk6115 = "fk6115";

        internal const string GroupFk6113 = "fk6113";

        internal const string GroupFk6114 = "fk6114";

        internal const string GroupSectionId = "section_id";

        internal const string GroupDate = "date";

        internal const string GroupGroupSectionId = "group_section_id";

        internal const string GroupGroupDate = "group_date";
        #endregion

        #region Section

        internal const string SPInsertSection = "sp_insertSection";

        internal const string SPGetSectionById = "sp_getSectionByID";

        internal const string SPDeleteSection = "sp_deleteSection";

        internal const string SPGetAllSections = "sp_getAllSections";

        /// <summary>
        /// section_id is also the value of GroupSectionId, and SectionVersionId below holds the
        /// same string as VersionVersionId.
        /// </summary>
        internal const string SectionSectionId = "section_id";

        internal const string SectionFk6112 = "fk6112";

        internal const string SectionFk6111 = "fk6111";

        internal const string SectionFk6110 = "fk6110";

        internal const string SectionDate = "date";

        internal const string SectionVersionId = "version_id";
        #endregion

        #region ICD catalog

        internal const string SPGetIcdCatalog = "sp_getICDCatalog";

        internal const string SPDeleteIcdCatalog = "sp_deleteIcdCatalog";
        #endregion

        #region Version

        /// <summary>
        /// The value ends in capital ICDVERSION, unlike the mixed case of the other version
        /// procedures.
        /// </summary>
        internal const string SPInsertIcdVersion = "sp_insertICDVERSION";

        internal const string SPDeleteIcdVersion = "sp_deleteICDVersion";

        internal const string SPGetIcdVersion = "sp_getICDVersion";

        internal const string SPGetLatestIcdVersion = "sp_getLatestIcdVersion";

        internal const string VersionVersionId = "version_id";

        internal const string VersionCharacterSet = "character_set";

        internal const string VersionValidityQuarter = "validity_quarter";

        internal const string VersionVersion = "version";

        /// <summary>
        /// create_date is also the value of CusDiaCreateDate.
        /// </summary>
        internal const string VersionCreateDate = "create_date";
        #endregion

        #region Shortcut

        internal const string SPInsertShortcut = "sp_insertShortcut";

        internal const string SPUpdateShortcut = "sp_updateShortcut";

        internal const string SPDeleteShortcut = "sp_deleteShortcut";

        internal const string SPGetShortcuts = "sp_getShortcuts";

        /// <summary>
        /// Shortcuts carry both a diagnosis id and an ops key, and ShortcutIsDiagnosis holds
        /// is_diagnosis, the same string as ScheinDiaIsDiagnosis.
        /// </summary>
        internal const string SPGetAllOpsShortcuts = "sp_getAllOpsShortcuts";

        internal const string ShortcutShortcutId = "shortcut_id";

        internal const string ShortcutShortcut = "shortcut";

        internal const string ShortcutUserId = "mandator_id";

        internal const string ShortcutDiagnosisId = "diagnosis_id";

        internal const string ShortcutOpsKey = "ops_key";

        internal const string ShortcutIsDiagnosis = "is_diagnosis";
        #endregion

        #region ScheinDiagnosis

        internal const string SPInsertScheinDiagnosis = "sp_insertScheinDiagnosis";

        internal const string SPUpdateScheinDiagnosis = "sp_updateScheinDiagnosis";

        internal const string SPDeleteScheinDiagnosis = "sp_deleteScheinDiagnosis";

        internal const string SPGetScheinDiagnosisById = "sp_getScheinDiagnosisByID";

        internal const string SPGetAllDiagnosisOfPatient = "sp_getAllDiagnosisOfPatient";

        internal const string SPGetAllDiagnosisOfSchein = "sp_getAllDiagnosisOfSchein";

        internal const string SPGetScheinByTypeAndAccounted = "sp_getScheinByTypeAndAccounted";

        /// <summary>
        /// The constant name says Permanent, but the procedure value says Continuous.
        /// </summary>
        internal const string SPInsertScheinDiagnosisPermanent = "sp_insertScheinDiagnosisContinuous";

        internal const string SPGetScheinDiagnosisBySchein = "sp_getScheinDiagnosisBySchein";

        internal const string SPGetScheinDiagnosesByDiagnosisAndPatient = "sp_getScheinDiagnosesByDiagnosisAndPatient";

        /// <summary>
        /// Same string as SPGetAllOpsOfPatient in Ops.DBData, so both classes name one procedure.
        /// </summary>
        internal const string SPGetAllOpsOfPatient = "sp_getAllOpsOfPatient";

        internal const string SPGetAllOpsOfSchein = "sp_getAllOpsOfSchein";

        /// <summary>
        /// The name ends OfPatient, but the value ends ByPatient.
        /// </summary>
        internal const string SPGetAllEmergencyDiagnosesOfPatient = "sp_getAllEmergencyDiagnosesByPatient";

        internal const string SPGetScheinOpsBySchein = "sp_getScheinOpsBySchein";

        internal const string SPGetScheinOpsById = "sp_getScheinOpsById";

        internal const string SPSetScheinDiagnosisDeleted = "sp_setScheinDiagnosisDeleted";

        internal const string SPGetAllEmergencyOpsOfPatient = "sp_getAllEmergencyOpsOfPatient";

        internal const string SPGetFormDiagnoses = "sp_GetFormDiagnoses";

        internal const string SPUpdateScheinDiagnosisWithRelevance = "sp_updateScheinDiagnosisWithRelevance";

        /// <summary>
        /// The CodingRule constants near the end of the class are the parameter names that go with
        /// these two procedures.
        /// </summary>
        internal const string SPCheckCodingRulesOfSchein = "sp_CheckCodingRulesOfSchein";

        internal const string SPCheckCodingRulesOfIcdOrGnr = "sp_CheckCodingRulesOfIcdOrGnr";

        internal const string ScheinDiaScheinDiagnosisId = "schein_diagnosis_id";

        internal const string ScheinDiaDate = "date";

        internal const string ScheinDiaScheinId = "schein_id";

        internal const string ScheinDiaUserId = "mandator_id";

        internal const string ScheinDiaCustomDiagnosisId = "custom_diagnosis_id";

        /// <summary>
        /// The FK6003 to FK6008 values are the same strings as the CusDia FK constants; the schein_
        /// variants below are distinct strings.
        /// </summary>
        internal const string ScheinDiaFk6003 = "FK6003";

        internal const string ScheinDiaFk6004 = "FK6004";

        internal const string ScheinDate = "schein_date";

        internal const string ScheinFk6003 = "schein_FK6003";

        internal const string ScheinFk6004 = "schein_FK6004";

        internal const string ScheinDiaFk6006 = "FK6006";

        internal const string ScheinDiaFk6008 = "FK6008";

        internal const string ScheinFk6006 = "schein_FK6006";

        internal const string ScheinFk6008 = "schein_FK6008";

        /// <summary>
        /// Holds patient_visit_id, unlike ScheinScheinId and ScheinDiaScheinId, which both hold
        /// schein_id.
        /// </summary>
        internal const string ScheinId = "patient_visit_id";

        /// <summary>
        /// The constant name says Permanent; its value is continuous.
        /// </summary>
        internal const string ScheinDiaPermanent = "continuous";

        internal const string ScheinDiaIsDiagnosis = "is_diagnosis";

        internal const string ScheinDiaIsEmergency = "is_emergency";

        internal const string ScheinDiaDeleted = "deleted";

        /// <summary>
        /// Mixes snake_case with PascalCase in one value, schein_IsRelevant.
        /// </summary>
        internal const string ScheinDiaIsRelevant = "schein_IsRelevant";
        #endregion

        #region PermanentDiagnosis

        /// <summary>
        /// Every procedure in this region names Continuous in its value, except
        /// SPInsertPermanentDiagnoses, whose value keeps Permanent.
        /// </summary>
        internal const string SPInsertPermanentDiagnosis = "sp_insertContinuousDiagnosis";

        internal const string SPUpdatePermanentDiagnosis = "sp_updateContinuousDiagnosis";

        internal const string SPDeletePermanentDiagnosis = "sp_deleteContinuousDiagnosis";

        internal const string SPGetPermanentDiagnosisByPatient = "sp_getContinuousDiagnosisByPatient";

        internal const string SPGetPermanentDiagnosisByDetails = "sp_getContinuousDiagnosisByDetails";

        internal const string SPInsertPermanentDiagnosisScheinReference = "sp_insertContinuousDiagnosisScheinReference";

        internal const string SPGetPermanentDiagnosisById = "sp_getContinuousDiagnosisById";

        internal const string SPDeletePermanentDiagnosisScheinReference = "sp_deleteContinuousDiagnosisScheinReference";

        internal const string SPGetPermanentDiagnosisOfSchein = "sp_getContinuousDiagnosesOfSchein";

        internal const string SPGetPermanentScheinDiagnosisById = "sp_getContinuousDiagnosisScheinById";

        internal const string SPGetPermanentScheinDiagnosisByPermanentDiagnosis = "sp_getContinuousScheinDiagnosesOfContinuousDiagnosis";

        internal const string SPUpdatePermanentScheinDiagnosis = "sp_UpdateContinuousDiagnosisSchein";

        internal const string SPInsertPermanentDiagnoses = "sp_InsertPermanentDiagnoses";

        /// <summary>
        /// The name ends PermAcctable, but the value ends PermAcct.
        /// </summary>
        internal const string SPUpdateContinuousDiagnosisPermAcctable = "sp_updateContinuousDiagnosisPermAcct";

        internal const string SPUpdatePermanentScheinDiagnosisWithRelevance = "sp_UpdateContinuousDiagnosisScheinWithRelevance";

        internal const string SPGetAllContinuousDiagnosesOfPatient = "sp_getAllContinuousDiagnosesOfPatient";

        internal const string ConDiaPermanentDiagnosisId = "continuous_diagnosis_id";

        /// <summary>
        /// These FK columns are upper case like the schein diagnosis ones.
        /// </summary>
        internal const string ConDiaFk3673 = "FK3673";

        internal const string ConDiaFk3674 = "FK3674";

        internal const string ConDiaFk3675 = "FK3675";

        internal const string ConDiaFk3676 = "FK3676";

        internal const string ConDiaFk3677 = "FK3677";

        internal const string ConDiaCustomDiagnosisId = "custom_diagnosis_id";

        internal const string ConDiaDate = "date";

        internal const string ConDiaPatientNR = "patient_nr";

        /// <summary>
        /// PermanentlyAcctable is PascalCase; the deleted column below is the same string as
        /// ScheinDiaDeleted.
        /// </summary>
        internal const string ConDiaPermanentlyAccountable = "PermanentlyAcctable";

        internal const string ConDiaDeleted = "deleted";

        /// <summary>
        /// These values all start with ContinuousDiagnosisSchein, and the FK ones cover 3674 to
        /// 3677, with no counterpart to ConDiaFk3673.
        /// </summary>
        internal const string PerScheinDiaId = "ContinuousDiagnosisScheinId";

        internal const string PerScheinDiaScheinId = "ContinuousDiagnosisScheinScheinId";

        internal const string PerScheinDiaDate = "ContinuousDiagnosisScheinDate";

        internal const string PerScheinDiaFK3674 = "ContinuousDiagnosisScheinFK3674";

        internal const string PerScheinDiaFK3675 = "ContinuousDiagnosisScheinFK3675";

        internal const string PerScheinDiaFK3676 = "ContinuousDiagnosisScheinFK3676";

        internal const string PerScheinDiaFK3677 = "ContinuousDiagnosisScheinFK3677";

        internal const string PerDias = "PermanentDiagnoses";

        internal const string IcdCodes = "IcdCodes";

        internal const string PerScheinDiaIsRelevant = "ContinuousDiagnosisScheinIsRelevant";

        /// <summary>
        /// The constant name is German, but its value is InCatalog.
        /// </summary>
        internal const string DiagnoseAbgelaufen = "InCatalog";
        #endregion

        #region DiagosisCategory

        internal const string SPAssignDiagnosisToCategory = "sp_assignDiagnosisToCategory";

        internal const string SPDeleteDiagnosisFromCategory = "sp_deleteDiagnosisFromCategory";

        /// <summary>
        /// Both strings are shared with CatCategoryId and CusDiaCustomDiagnosisId.
        /// </summary>
        internal const string DiaCatCategoryId = "category_id";

        internal const string DiaCatCustomDiagnosisId = "custom_diagnosis_id";
        #endregion

        #region DiagnosticChain

        internal const string SPInsertDiagnosticChain = "sp_insertDiagnosticChain";

        internal const string SPUpdateDiagnosticChain = "sp_updateDiagnosticChain";

        internal const string SPDeleteDiagnosticChain = "sp_deleteDiagnosticChain";

        internal const string SPGetAllDiagnosticChains = "sp_getAllDiagnosticChains";

        internal const string SPAssignDiagnosisToDiagnosticChain = "sp_assignDiagnosisToDiagnosticChain";

        internal const string SPDeleteDiagnosisFromDiagnosticChain = "sp_deleteDiagnosisFromDiagnosticChain";

        /// <summary>
        /// The name says From, but the value says Of.
        /// </summary>
        internal const string SPGetDiagnosesFromDiagnosticChain = "sp_getDiagnosesOfDiagnosticChain";

        internal const string SPDeleteAllAssignmentsOfDiagnosticChain = "sp_deleteAllAssignmentsOfDiagnosticChain";

        internal const string SPGetDiagnosticChainByName = "sp_getDiagnosticChainByName";

        internal const string DiaChainDiagnosticChainId = "diagnostic_chain_id";

        internal const string DiaChainName = "name";

        /// <summary>
        /// The only UserId constant whose value is user_id, not mandator_id.
        /// </summary>
        internal const string DiaChainUserId = "user_id";

        /// <summary>
        /// Upper case FK6001, unlike the lower case DiaFk6001.
        /// </summary>
        internal const string DiaChainFK6001 = "FK6001";

        #endregion

        #region WhoDiagnosis

        internal const string SPInsertWhoDiagnosis = "sp_insertWhoDiagnosis";

        internal const string SPDeleteWhoIcdCatalogue = "sp_deleteWhoIcdCatalogue";

        internal const string SPGetWhoIcdCatalogue = "sp_getWhoIcdCatalogue";

        /// <summary>
        /// The WHO column names are PascalCase; WhoDiaDate holds Date, the same string as the Date
        /// constant below.
        /// </summary>
        internal const string WhoDiagnosisId = "WhoDiagnosisId";

        internal const string WhoDiaCode = "Code";

        internal const string WhoDiaName = "Name";

        internal const string WhoDiaAdvice = "Advice";

        internal const string WhoDiaInclusive = "Inclusive";

        internal const string WhoDiaExclusive = "Exclusive";

        internal const string WhoDiaParentWhoDiagnosisId = "ParentWhoDiagnosisId";

        internal const string WhoDiaDate = "Date";
        #endregion

        /// <summary>
        /// Same string as ErrorMessage in HeilmittelFormular.DBData, held in a separate constant.
        /// </summary>
        internal const string ErrorMessage = "error_message";

        internal const string WithContinuous = "WithContinuous";

        internal const string Date = "Date";

        /// <summary>
        /// Three spellings name patient values here: patient_id, PatientId and patient_nr.
        /// </summary>
        internal const string PatientId = "patient_id";

        internal const string ScheinScheinId = "schein_id";

        internal const string ScheinType = "type";

        internal const string ScheinPatientNR = "patient_nr";

        internal const string DiaPatientId = "PatientId";

        internal const string CostCenterId = "CostCenterId";

        /// <summary>
        /// The coding rule parameter names are lower case except icdCode.
        /// </summary>
        internal const string CodingRuleScheinId = "scheinid";

        internal const string CodingRuleDate = "date";

        internal const string CodingRuleIcdCode = "icdCode";

        internal const string CodingRuleDs = "ds";

        internal const string CodingRuleSl = "sl";

        internal const string CodingRuleGnr = "gnr";

        /// <summary>
        /// costcenters is a different string from CostCenterId, and CusDiaAccountable repeats the
        /// value of Accountable.
        /// </summary>
        internal const string CusDiaCostCenter = "costcenters";

        internal const string CusDiaCounter = "Counter";

        internal const string CusDiaAccountable = "accountable";
    }
}
