namespace Dorrezo.Evlerio.Services.Legacy.Contract.Accounting {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetAccountedQuartalsInformationCompletedEventHandler(object sender, GetAccountedQuartalsInformationCompletedEventArgs e);
}
