namespace Dorrezo.Evlerio.Services.Legacy.Contract.SDKV
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetValidKtabsCompletedEventHandler(object sender, GetValidKtabsCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetValidKtabsForQuartalCompletedEventHandler(object sender, GetValidKtabsForQuartalCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetValidScheinUnterGruppeCompletedEventHandler(object sender, GetValidScheinUnterGruppeCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetValidScheinUnterGruppeForQuartalCompletedEventHandler(object sender, GetValidScheinUnterGruppeForQuartalCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetAdditionalData4123CompletedEventHandler(object sender, GetAdditionalData4123CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetAdditionalData4124CompletedEventHandler(object sender, GetAdditionalData4124CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetAdditionalData4125CompletedEventHandler(object sender, GetAdditionalData4125CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetAdditionalData4125ForQuartalCompletedEventHandler(object sender, GetAdditionalData4125ForQuartalCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetAdditionalDataGroupForQuartalCompletedEventHandler(object sender, GetAdditionalDataGroupForQuartalCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetNonValidDataPackagesCompletedEventHandler(object sender, GetNonValidDataPackagesCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetNonValidDataPackagesForQuartalCompletedEventHandler(object sender, GetNonValidDataPackagesForQuartalCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetNonValidMfrTypesCompletedEventHandler(object sender, GetNonValidMfrTypesCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetNonValidMfrTypesforQuartalCompletedEventHandler(object sender, GetNonValidMfrTypesforQuartalCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetAllowedKtabsForQuartalCompletedEventHandler(object sender, GetAllowedKtabsForQuartalCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetAllowedKtabsCompletedEventHandler(object sender, GetAllowedKtabsCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void UkvValidCompletedEventHandler(object sender, UkvValidCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void IsOkvOrUkvValidCompletedEventHandler(object sender, IsOkvOrUkvValidCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void IsUkvValidCompletedEventHandler(object sender, IsUkvValidCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void IsOkvValidCompletedEventHandler(object sender, IsOkvValidCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetUkv2OkvCompletedEventHandler(object sender, GetUkv2OkvCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetAllUkvForOkvCompletedEventHandler(object sender, GetAllUkvForOkvCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void TimeStampRequiredCompletedEventHandler(object sender, TimeStampRequiredCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void TimeStampRequiredForQuartalCompletedEventHandler(object sender, TimeStampRequiredForQuartalCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetDkmBmaeUsageCompletedEventHandler(object sender, GetDkmBmaeUsageCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetDkmBmaeUsageForQuartalCompletedEventHandler(object sender, GetDkmBmaeUsageForQuartalCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetDkmEgoUsageCompletedEventHandler(object sender, GetDkmEgoUsageCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetDkmEgoUsageForQuartalCompletedEventHandler(object sender, GetDkmEgoUsageForQuartalCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void CatalogInsertedCompletedEventHandler(object sender, CatalogInsertedCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetPseudoGnrListForQuartalCompletedEventHandler(object sender, GetPseudoGnrListForQuartalCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetPseudoGnrListCompletedEventHandler(object sender, GetPseudoGnrListCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void CatalogForQuartalInsertedCompletedEventHandler(object sender, CatalogForQuartalInsertedCompletedEventArgs e);
}
