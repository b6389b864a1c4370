namespace Dorrezo.Evlerio.Services.Legacy.Contract.Medication
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void FindContinuousMedicationsByPatientIDCompletedEventHandler(object sender, FindContinuousMedicationsByPatientIDCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void CreateContinuousMedicationForPatientCompletedEventHandler(object sender, CreateContinuousMedicationForPatientCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void FindContinuousMedicationsByPatientID1CompletedEventHandler(object sender, FindContinuousMedicationsByPatientID1CompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void FindContinuousMedicationByIDCompletedEventHandler(object sender, FindContinuousMedicationByIDCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void CheckContinuousMedicationExistsForPatientCompletedEventHandler(object sender, CheckContinuousMedicationExistsForPatientCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void DeleteContinousMedicationCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void FindPrescriptionsByPatientIDCompletedEventHandler(object sender, FindPrescriptionsByPatientIDCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void UpdateContinuousMedicationCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void DeleteMedicationCategoryCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void UpdateMedicationCategoryCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void UpdateMedicationCategoryEntryCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void DeleteMedicationCategoryEntryCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void FindMedicationCategoriesByEvlerioUserIDCompletedEventHandler(object sender, FindMedicationCategoriesByEvlerioUserIDCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void FindMedicationCategoryEntriesByCategoryIDCompletedEventHandler(object sender, FindMedicationCategoryEntriesByCategoryIDCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void CreateMedicationCategoryCompletedEventHandler(object sender, CreateMedicationCategoryCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void CreateMedicationCategoryEntryCompletedEventHandler(object sender, CreateMedicationCategoryEntryCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void FindMedicationCategoryEntryCompletedEventHandler(object sender, FindMedicationCategoryEntryCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void CheckMedicationCategoryEntryExistsCompletedEventHandler(object sender, CheckMedicationCategoryEntryExistsCompletedEventArgs e);
}
