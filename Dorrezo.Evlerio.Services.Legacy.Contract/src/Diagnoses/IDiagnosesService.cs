using System;
using System.Web.Services;
using Dorrezo.Evlerio.Beo.Analyses;
using Dorrezo.Evlerio.Beo.Analyses.SmartObjects;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.Diagnoses.KRW;
using Dorrezo.Evlerio.Beo.EmergencyManagement;
using Dorrezo.Evlerio.Beo.Ops;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Common.DataContainer;

namespace Dorrezo.Evlerio.Services.Legacy.Contract.Diagnoses
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
    using Diagnosis = Dorrezo.Evlerio.Beo.Diagnoses.Diagnosis;
    using PatientRecordEntry = Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry;
[System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
public delegate void GetTop10DiagnosesByUserCompletedEventHandler(object sender, GetTop10DiagnosesByUserCompletedEventArgs e);
[System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
public delegate void GetTop10OpsByUserCompletedEventHandler(object sender, GetTop10OpsByUserCompletedEventArgs e);
[System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
public delegate void GetWhoIcdCatalogCompletedEventHandler(object sender, GetWhoIcdCatalogCompletedEventArgs e);
[System.Web.Services.WebServiceBindingAttribute(Name="DiagnosesServiceBinding", Namespace="http://dorrezo.de/p4m", ConformsTo=WsiProfiles.BasicProfile1_1, EmitConformanceClaims=true)]
public interface IDiagnosesService : System.IDisposable
{

    #region Shortcut

    [System.Web.Services.WebMethodAttribute()]
    long SaveShortcut(Shortcut shortcut);

    [System.Web.Services.WebMethodAttribute()]
    void UpdateShortcut(Shortcut shortcut);

    [System.Web.Services.WebMethodAttribute()]
    bool DeleteShortcut(Shortcut shortcut);

    [System.Web.Services.WebMethodAttribute()]
    Shortcut[] LoadAllShortcuts(bool isDiagnosis);

    #endregion

    [System.Web.Services.WebMethodAttribute()]
    long SaveCategory(Category category, Beo.Diagnoses.CustomBase.Users users);
    [System.Web.Services.WebMethodAttribute()]
    void UpdateCategory(Category category, Beo.Diagnoses.CustomBase.Users users);
    [System.Web.Services.WebMethodAttribute()]
    Category[] LoadCategoriesOfUser(long userId, bool isDiagnosis, Beo.Diagnoses.CustomBase.Users users);
    [System.Web.Services.WebMethodAttribute()]
    Category[] LoadCategories(bool isDiagnosis);
    [System.Web.Services.WebMethodAttribute()]
    bool DeleteCategory(Category category);
    [System.Web.Services.WebMethodAttribute()]
    void SaveCategorySequence(Category category);
    [System.Web.Services.WebMethodAttribute()]
    void AssignCustomDiagnosisToCategory(CustomBase custom, Category category);
    [System.Web.Services.WebMethodAttribute()]
    bool DeleteCustomDiagnosisFromCategory(CustomBase custom, Category category);
    [System.Web.Services.WebMethodAttribute()]
    int GetLatestCategorySequence(long userId);
    [System.Web.Services.WebMethodAttribute()]
    CustomBase SaveCustomDiagnosis(CustomBase custom);
    [System.Web.Services.WebMethodAttribute()]
    CustomDiagnosis[] SearchCustomDiagnosisByCustomText(string searchword);
    [System.Web.Services.WebMethodAttribute()]
    CustomDiagnosis[] GetCustomDiagnosesByCategoryId(long categoryId);
    [System.Web.Services.WebMethodAttribute()]
    CustomDiagnosis[] GetTop10CustomDiagnosisByUser(Beo.Diagnoses.CustomBase.CostCenters costCenterIds);
    [System.Web.Services.WebMethodAttribute()]
    bool PermanentDiagnosisAlreadyExist(PermanentDiagnosis conDiagnosis);
    [System.Web.Services.WebMethodAttribute()]
    PatientRecordEntry EditPermanentScheinDiagnosisAndPhrEntry(PatientRecordEntry entry);
    [System.Web.Services.WebMethodAttribute()]
    PermanentDiagnosis[] GetPermanentDiagnosisByPatient(long patientId);
    [System.Web.Services.WebMethodAttribute()]
    bool DeletePermanentDiagnosis(long[] permanentDiagnosisIds);
    [System.Web.Services.WebMethodAttribute()]
    long SavePermanentDiagnosis(PermanentDiagnosis conDiagnosis);
    [System.Web.Services.WebMethodAttribute()]
    void UpdatePermanentDiagnosis(PermanentDiagnosis permanentDiagnosis);
    [System.Web.Services.WebMethodAttribute()]
    PermanentDiagnosis ValidatePermanentDiagnosisString(string diagnosisText, long patientId, Nullable<long> scheinId, long userId, System.DateTime date);
    [System.Web.Services.WebMethodAttribute()]
    PatientRecordEntry[] DeletePermanentScheinDiagnosis(long[] permanentScheinDiagnosisIds);
    [System.Web.Services.WebMethodAttribute()]
    PermanentScheinDiagnosis[] GetPermanentScheinDiagnosisOfPermanentDiagnosis(long permanentDiagnosisId);
    [System.Web.Services.WebMethodAttribute()]
    PermanentScheinDiagnosis[] GetPermanentDiagnosisOfSchein(long scheinId);
    [System.Web.Services.WebMethodAttribute()]
    PatientRecordEntry SavePermanentScheinDiagnosisAndPhrEntry(PatientRecordEntry entry);
    [System.Web.Services.WebMethodAttribute()]
    bool CheckValidPermanentDiagnosisForCalleZoHzv(PermanentScheinDiagnosis[] permanentDiagnoses);
    [System.Web.Services.WebMethodAttribute()]
    void ResetAllPermanentDiagnosesForPatient(long patientId, bool acctableState);
    [System.Web.Services.WebMethodAttribute()]
    bool ScheinDiagnosisAlreadyExist(long scheinId, string fk6001, out ScheinDiagnosis[] scheinDia);
    [System.Web.Services.WebMethodAttribute()]
    PatientRecordEntry EditScheinDiagnosisAndPhrEntry(PatientRecordEntry entry);
    [System.Web.Services.WebMethodAttribute()]
    PatientRecordEntry SaveScheinDiagnosisAndPhrEntry(PatientRecordEntry entry);
    [System.Web.Services.WebMethodAttribute()]
    PatientRecordEntry[] DeleteScheinDiagnosisAndPhrEntry(long[] scheinDiagnosisIds);
    [System.Web.Services.WebMethodAttribute()]
    ScheinDiagnosis ValidateScheinDiagnosisString(string diagnosisText, Patient patient, long scheinId, long userId, System.DateTime date);
    [System.Web.Services.WebMethodAttribute()]
    ScheinDiagnosis[] GetAllDiagnosisOfSchein(long scheinId);
    [System.Web.Services.WebMethodAttribute()]
    ScheinDiagnosis[] GetAllDiagnosisOfPatient(long patientId);
    [System.Web.Services.WebMethodAttribute()]
    ScheinDiagnosis[] GetScheinDiagnosesByDiagnosesAndPatient(long customDiagnosisId, long patientId);
    [System.Web.Services.WebMethodAttribute()]
    ScheinDiagnosis GetScheinDiagnosisById(long scheinDiagnosisId);
    [System.Web.Services.WebMethodAttribute()]
    FormDiagnosis[] GetFormDiagnoses(long patientId, long costCenterId, bool withContinuous, System.DateTime date, bool PreferOwnDiagnosisTexts);
    [System.Web.Services.WebMethodAttribute()]
    FormDiagnosis[] GetAccountableFormDiagnoses(long patientId, long costCenterId, bool withContinuous, System.DateTime date, bool PreferOwnDiagnosisTexts);
    [System.Web.Services.WebMethodAttribute()]
    FormDiagnosis[] GetEmergencyFormDiagnoses(long patientId);
    [System.Web.Services.WebMethodAttribute()]
    EmergencyDiagnosisOps[] GetAllEmergencyDiagnosesOfPatient(long patientId);
    [System.Web.Services.WebMethodAttribute()]
    Dorrezo.Common.DataContainer.ErrorMessage[] CheckDiagnosisRulesOfSchein(long scheinId);
    [System.Web.Services.WebMethodAttribute()]
    Dorrezo.Common.DataContainer.ErrorMessage[] CheckCodingRulesOfDiagnosis(long scheinId, System.DateTime date, string icdCode, DiagnosticSureness ds, SideLocalization sl);
    [System.Web.Services.WebMethodAttribute()]
    Dorrezo.Common.DataContainer.ErrorMessage[] CheckCodingRulesOfLeistung(long scheinId, System.DateTime date, string leistungsZiffer);
    [System.Web.Services.WebMethodAttribute()]
    Dorrezo.Common.DataContainer.ErrorMessage[] CheckCodingRulesOfSchein(long scheinToCheckId, out long scheinId);
    [System.Web.Services.WebMethodAttribute()]
    CodingRuleData[] GetCodingRulesOfAllPatients(long costCenterId, int quarter, string status);
    [System.Web.Services.WebMethodAttribute()]
    Diagnosis[] GetDiagnosesOfDiagnosticChain(DiagnosticChain diagnosticChain);
    [System.Web.Services.WebMethodAttribute()]
    long SaveDiagnosticChain(DiagnosticChain diagnosticChain);
    [System.Web.Services.WebMethodAttribute()]
    void UpdateDiagnosticChain(DiagnosticChain diagnosticChain);
    [System.Web.Services.WebMethodAttribute()]
    DiagnosticChain[] GetAllDiagnosticChains();
    [System.Web.Services.WebMethodAttribute()]
    bool DeleteDiagnosticChain(DiagnosticChain diagnosticChain);
    [System.Web.Services.WebMethodAttribute()]
    DiagnosticChain ValidateDiagnosticChainString(string diagnosticChainText, out DiagnosticSureness fk6003, out SideLocalization fk6004);
    [System.Web.Services.WebMethodAttribute()]
    Diagnosis[] GetAccountableDiagnosisByNonAccountable(Diagnosis dia);
    [System.Web.Services.WebMethodAttribute()]
    Diagnosis GetDiagnosisByFK6001(string fk6001);
    [System.Web.Services.WebMethodAttribute()]
    Diagnosis[] SearchIcdDiagnosis(string searchword);
    [System.Web.Services.WebMethodAttribute()]
    
     Diagnosis[] SearchDiagnosis(string searchword, bool useThesaurus, long costCenterId, bool sorted, string arztgruppe_key);
    [System.Web.Services.WebMethodAttribute()]
    ThesaurusArztgruppenInfo[] GetThesaurusArztgruppenliste();

    [System.Web.Services.WebMethodAttribute()]
    Diagnosis[] GetDiagnosesByGroupId(long groupId);
    
    [System.Web.Services.WebMethodAttribute()]
    Diagnosis[] GetTop10DiagnosesByUser(long userId);

    [System.Web.Services.WebMethodAttribute()]
    WhoDiagnosis GetWhoIcdCatalog();
    
    [System.Web.Services.WebMethodAttribute()]
    Diagnosis[] GetNonAccountableDiagnosisOfGroup(long groupId);

    [System.Web.Services.WebMethodAttribute()]
    Diagnosis GetDiagnosisByFK6001AndDate(string fk6001, System.DateTime date);
    
    [System.Web.Services.WebMethodAttribute()]
    IcdSection[] LoadSectionsForTree();

    [System.Web.Services.WebMethodAttribute()]
    IcdSection[] LoadAllSections();
    
    [System.Web.Services.WebMethodAttribute()]
    IcdGroup[] GetGroupsBySectionId(long sectionId);

    [System.Web.Services.WebMethodAttribute()]
    kodierregel_liste_typ GetKRW(KRWSearchRequest req);
    [System.Web.Services.WebMethodAttribute()]
    kodierregel_liste_typ CheckForKRW(KRWSearchRequest req);
    [System.Web.Services.WebMethodAttribute()]
    va_stammdaten GetVA(System.DateTime date);

    [System.Web.Services.WebMethodAttribute()]
    KRWDiagnosesStatistic GetDiagnosesKRWList(KRWStatisticRequest r);

    [System.Web.Services.WebMethodAttribute()]
    string GetKRWFileName(System.DateTime date);
}

[System.Web.Services.WebServiceBindingAttribute(Name="OpsServiceBinding", Namespace="http://dorrezo.de/p4m", ConformsTo=WsiProfiles.BasicProfile1_1, EmitConformanceClaims=true)]
public interface IOpsService : System.IDisposable {
    
    [System.Web.Services.WebMethodAttribute()]
    CustomOps[] GetCustomOpsByCategoryId(long categoryId);
    [System.Web.Services.WebMethodAttribute()]
    CustomOps[] GetTop10CustomOpsByUser(Beo.Diagnoses.CustomBase.Users users);
    [System.Web.Services.WebMethodAttribute()]
    Ops GetOpsByKey(string key);
    [System.Web.Services.WebMethodAttribute()]
    Ops[] GetOpsByParentOps(Ops ops);
    [System.Web.Services.WebMethodAttribute()]
    Ops[] SearchOpsByKey(string searchKey);
    [System.Web.Services.WebMethodAttribute()]
    Ops[] SearchOpsByName(string searchName);
    [System.Web.Services.WebMethodAttribute()]
    Ops[] GetTop10OpsByUser(long userId);
    [System.Web.Services.WebMethodAttribute()]
    OpsChapter[] LoadOpsCatalog();
    [System.Web.Services.WebMethodAttribute()]
    PatientOps[] GetAllOpsOfPatient(long patientId);
    [System.Web.Services.WebMethodAttribute()]
    PatientRecordEntry SavePatientOpsAndPhrEntry(PatientRecordEntry entry);
    [System.Web.Services.WebMethodAttribute()]
    PatientRecordEntry EditPatientOpsAndPhrEntry(PatientRecordEntry entry);
    [System.Web.Services.WebMethodAttribute()]
    PatientRecordEntry[] DeletePatientOpsAndPhrEntry(long[] patientOpsIds);
    [System.Web.Services.WebMethodAttribute()]
    EmergencyDiagnosisOps[] GetAllEmergencyOpsOfPatient(long patientId);
    [System.Web.Services.WebMethodAttribute()]
    PatientOps ValidateOpsString(string opsText, Patient patient, long userId, System.DateTime date);
    [System.Web.Services.WebMethodAttribute()]
    bool PatientOpsAlreadyExists(PatientOps patientOps);
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
public delegate void LoadAllSectionsCompletedEventHandler(object sender, LoadAllSectionsCompletedEventArgs e);
[System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
public delegate void LoadAllShortcutsCompletedEventHandler(object sender, LoadAllShortcutsCompletedEventArgs e);
[System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
public delegate void LoadCategoriesCompletedEventHandler(object sender, LoadCategoriesCompletedEventArgs e);
[System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
public delegate void LoadCategoriesOfUserCompletedEventHandler(object sender, LoadCategoriesOfUserCompletedEventArgs e);
[System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
public delegate void LoadOpsCatalogCompletedEventHandler(object sender, LoadOpsCatalogCompletedEventArgs e);
[System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
public delegate void LoadSectionsForTreeCompletedEventHandler(object sender, LoadSectionsForTreeCompletedEventArgs e);
[System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
public delegate void PatientOpsAlreadyExistsCompletedEventHandler(object sender, PatientOpsAlreadyExistsCompletedEventArgs e);
[System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
public delegate void PermanentDiagnosisAlreadyExistCompletedEventHandler(object sender, PermanentDiagnosisAlreadyExistCompletedEventArgs e);
[System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
public delegate void ResetAllPermanentDiagnosesForPatientCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
[System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
public delegate void SaveCategoryCompletedEventHandler(object sender, SaveCategoryCompletedEventArgs e);
[System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
public delegate void SaveCategorySequenceCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
[System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
public delegate void SaveCustomDiagnosisCompletedEventHandler(object sender, SaveCustomDiagnosisCompletedEventArgs e);
[System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
public delegate void SaveDiagnosticChainCompletedEventHandler(object sender, SaveDiagnosticChainCompletedEventArgs e);
[System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
public delegate void SavePatientOpsAndPhrEntryCompletedEventHandler(object sender, SavePatientOpsAndPhrEntryCompletedEventArgs e);
[System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
public delegate void SavePermanentDiagnosisCompletedEventHandler(object sender, SavePermanentDiagnosisCompletedEventArgs e);
[System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
public delegate void SavePermanentScheinDiagnosisAndPhrEntryCompletedEventHandler(object sender, SavePermanentScheinDiagnosisAndPhrEntryCompletedEventArgs e);
[System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
public delegate void SaveScheinDiagnosisAndPhrEntryCompletedEventHandler(object sender, SaveScheinDiagnosisAndPhrEntryCompletedEventArgs e);
[System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
public delegate void SaveShortcutCompletedEventHandler(object sender, SaveShortcutCompletedEventArgs e);
[System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
public delegate void ScheinDiagnosisAlreadyExistCompletedEventHandler(object sender, ScheinDiagnosisAlreadyExistCompletedEventArgs e);
[System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
public delegate void SearchCustomDiagnosisByCustomTextCompletedEventHandler(object sender, SearchCustomDiagnosisByCustomTextCompletedEventArgs e);
[System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
public delegate void SearchDiagnosisCompletedEventHandler(object sender, SearchDiagnosisCompletedEventArgs e);
[System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
public delegate void SearchIcdDiagnosisCompletedEventHandler(object sender, SearchIcdDiagnosisCompletedEventArgs e);
[System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
public delegate void SearchOpsByKeyCompletedEventHandler(object sender, SearchOpsByKeyCompletedEventArgs e);
[System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
public delegate void SearchOpsByNameCompletedEventHandler(object sender, SearchOpsByNameCompletedEventArgs e);
[System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
public delegate void UpdateCategoryCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
[System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
public delegate void UpdateDiagnosticChainCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
[System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
public delegate void UpdatePermanentDiagnosisCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
[System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
public delegate void UpdateShortcutCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
[System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
public delegate void ValidateDiagnosticChainStringCompletedEventHandler(object sender, ValidateDiagnosticChainStringCompletedEventArgs e);
[System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
public delegate void ValidateOpsStringCompletedEventHandler(object sender, ValidateOpsStringCompletedEventArgs e);
[System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
public delegate void ValidatePermanentDiagnosisStringCompletedEventHandler(object sender, ValidatePermanentDiagnosisStringCompletedEventArgs e);
[System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
public delegate void ValidateScheinDiagnosisStringCompletedEventHandler(object sender, ValidateScheinDiagnosisStringCompletedEventArgs e);
}
