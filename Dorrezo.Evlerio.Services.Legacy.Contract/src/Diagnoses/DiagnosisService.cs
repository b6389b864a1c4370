using System.ComponentModel;
using System.Web.Services;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Common.Collections;

namespace Dorrezo.Evlerio.Services.Legacy.Contract.Diagnoses {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetAccountableDiagnosisByNonAccountableCompletedEventHandler(object sender, GetAccountableDiagnosisByNonAccountableCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void DeletePatientOpsAndPhrEntryCompletedEventHandler(object sender, DeletePatientOpsAndPhrEntryCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void EditPatientOpsAndPhrEntryCompletedEventHandler(object sender, EditPatientOpsAndPhrEntryCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetAccountableFormDiagnosesCompletedEventHandler(object sender, GetAccountableFormDiagnosesCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void EditPermanentScheinDiagnosisAndPhrEntryCompletedEventHandler(object sender, EditPermanentScheinDiagnosisAndPhrEntryCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void EditScheinDiagnosisAndPhrEntryCompletedEventHandler(object sender, EditScheinDiagnosisAndPhrEntryCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void DeleteScheinDiagnosisAndPhrEntryCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void DeletePermanentDiagnosisCompletedEventHandler(object sender, DeletePermanentDiagnosisCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetFormDiagnosesCompletedEventHandler(object sender, GetFormDiagnosesCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetEmergencyFormDiagnosesCompletedEventHandler(object sender, GetEmergencyFormDiagnosesCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetAllEmergencyDiagnosesOfPatientCompletedEventHandler(object sender, GetAllEmergencyDiagnosesOfPatientCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetDiagnosesByGroupIdCompletedEventHandler(object sender, GetDiagnosesByGroupIdCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetNonAccountableDiagnosisOfGroupCompletedEventHandler(object sender, GetNonAccountableDiagnosisOfGroupCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetOpsByKeyCompletedEventHandler(object sender, GetOpsByKeyCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetOpsByParentOpsCompletedEventHandler(object sender, GetOpsByParentOpsCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetPermanentDiagnosisByPatientCompletedEventHandler(object sender, GetPermanentDiagnosisByPatientCompletedEventArgs e);

    /// <remarks/>
    public delegate void GetThesaurusArztgruppenlisteCompletedEventHandler(object sender, GetThesaurusArztgruppenlisteCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetScheinDiagnosesByDiagnosesAndPatientCompletedEventHandler(object sender, GetScheinDiagnosesByDiagnosesAndPatientCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetAllOpsOfPatientCompletedEventHandler(object sender, GetAllOpsOfPatientCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetAllEmergencyOpsOfPatientCompletedEventHandler(object sender, GetAllEmergencyOpsOfPatientCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetAllDiagnosisOfPatientCompletedEventHandler(object sender, GetAllDiagnosisOfPatientCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetAllDiagnosisOfScheinCompletedEventHandler(object sender, GetAllDiagnosisOfScheinCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetPermanentDiagnosisOfScheinCompletedEventHandler(object sender, GetPermanentDiagnosisOfScheinCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetPermanentScheinDiagnosisOfPermanentDiagnosisCompletedEventHandler(object sender, GetPermanentScheinDiagnosisOfPermanentDiagnosisCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void CheckCodingRulesOfDiagnosisCompletedEventHandler(object sender, CheckCodingRulesOfDiagnosisCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void CheckCodingRulesOfLeistungCompletedEventHandler(object sender, CheckCodingRulesOfLeistungCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void CheckCodingRulesOfScheinCompletedEventHandler(object sender, CheckCodingRulesOfScheinCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void CheckDiagnosisRulesOfScheinCompletedEventHandler(object sender, CheckDiagnosisRulesOfScheinCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void CheckValidPermanentDiagnosisForCalleZoHzvCompletedEventHandler(object sender, CheckValidPermanentDiagnosisForCalleZoHzvCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetCodingRulesOfAllPatientsCompletedEventHandler(object sender, GetCodingRulesOfAllPatientsCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetLatestCategorySequenceCompletedEventHandler(object sender, GetLatestCategorySequenceCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetGroupsBySectionIdCompletedEventHandler(object sender, GetGroupsBySectionIdCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void DeleteCategoryCompletedEventHandler(object sender, DeleteCategoryCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetCustomDiagnosesByCategoryIdCompletedEventHandler(object sender, GetCustomDiagnosesByCategoryIdCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetCustomOpsByCategoryIdCompletedEventHandler(object sender, GetCustomOpsByCategoryIdCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void DeleteCustomDiagnosisFromCategoryCompletedEventHandler(object sender, DeleteCustomDiagnosisFromCategoryCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void AssignCustomDiagnosisToCategoryCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetTop10CustomDiagnosisByUserCompletedEventHandler(object sender, GetTop10CustomDiagnosisByUserCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetTop10CustomOpsByUserCompletedEventHandler(object sender, GetTop10CustomOpsByUserCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetDiagnosisByFK6001CompletedEventHandler(object sender, GetDiagnosisByFK6001CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetDiagnosisByFK6001AndDateCompletedEventHandler(object sender, GetDiagnosisByFK6001AndDateCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetAllDiagnosticChainsCompletedEventHandler(object sender, GetAllDiagnosticChainsCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void DeleteDiagnosticChainCompletedEventHandler(object sender, DeleteDiagnosticChainCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetDiagnosesOfDiagnosticChainCompletedEventHandler(object sender, GetDiagnosesOfDiagnosticChainCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetScheinDiagnosisByIdCompletedEventHandler(object sender, GetScheinDiagnosisByIdCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void DeletePermanentScheinDiagnosisCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void DeleteShortcutCompletedEventHandler(object sender, DeleteShortcutCompletedEventArgs e);
}
