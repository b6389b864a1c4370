namespace Dorrezo.Evlerio.Services.Legacy.Contract.ScheinManagement {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void CreateScheinCompletedEventHandler(object sender, CreateScheinCompletedEventArgs e);
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void DeleteScheinCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void SetScheinPostponedCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetAllScheineOfPatientCompletedEventHandler(object sender, GetAllScheineOfPatientCompletedEventArgs e);
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetScheinDetailsCompletedEventHandler(object sender, GetScheinDetailsCompletedEventArgs e);
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void UpdateScheinCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetNonAccountedScheineByPatientCompletedEventHandler(object sender, GetNonAccountedScheineByPatientCompletedEventArgs e);
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetScheinByIdCompletedEventHandler(object sender, GetScheinByIdCompletedEventArgs e);
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetScheinByIdPatientVisitCompletedEventHandler(object sender, GetScheinByIdPatientVisitCompletedEventArgs e);
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetScheineByPatientIDCompletedEventHandler(object sender, GetScheineByPatientIDCompletedEventArgs e);
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetPatientHasScheinOfCompletedEventHandler(object sender, GetPatientHasScheinOfCompletedEventArgs e);
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void ReactivateScheinCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void MoveScheinContentToScheinCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void CheckRuleComplianceOfScheinCompletedEventHandler(object sender, CheckRuleComplianceOfScheinCompletedEventArgs e);
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void CheckCompleteScheinRulesCompletedEventHandler(object sender, CheckCompleteScheinRulesCompletedEventArgs e);
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetAllActivInsuranceHolderOfPatientCompletedEventHandler(object sender, GetAllActivInsuranceHolderOfPatientCompletedEventArgs e);
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetDefaultVariantInvoiceRecipientByPatientIDCompletedEventHandler(object sender, GetDefaultVariantInvoiceRecipientByPatientIDCompletedEventArgs e);
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetVariantInvoiceReceipientByScheinIDCompletedEventHandler(object sender, GetVariantInvoiceReceipientByScheinIDCompletedEventArgs e);
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void UpdateVariantInvoiceRecipientCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void DeleteVariantInvoiveRecipientCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void InsertVariantInvoiceRecipientCompletedEventHandler(object sender, InsertVariantInvoiceRecipientCompletedEventArgs e);
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetVariantInvoiceRecipientByIDCompletedEventHandler(object sender, GetVariantInvoiceRecipientByIDCompletedEventArgs e);
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetIvScheineOfPatientAndQuarterCompletedEventHandler(object sender, GetIvScheineOfPatientAndQuarterCompletedEventArgs e);
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetIvScheineOfPatientParticipationCompletedEventHandler(object sender, GetIvScheineOfPatientParticipationCompletedEventArgs e);
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetInsuranceHolderCompletedEventHandler(object sender, GetInsuranceHolderCompletedEventArgs e);
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void CheckCompleteRulesOfIvScheinCompletedEventHandler(object sender, CheckCompleteRulesOfIvScheinCompletedEventArgs e);
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetCompleteScheinDataCompletedEventHandler(object sender, GetCompleteScheinDataCompletedEventArgs e);
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetCompleteScheinDatasCompletedEventHandler(object sender, GetCompleteScheinDatasCompletedEventArgs e);
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetFilteredScheinDataListCompletedEventHandler(object sender, GetFilteredScheinDataListCompletedEventArgs e);
}
