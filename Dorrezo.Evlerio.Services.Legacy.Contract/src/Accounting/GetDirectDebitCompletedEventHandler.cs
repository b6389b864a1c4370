namespace Dorrezo.Evlerio.Services.Legacy.Contract.Accounting {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetDirectDebitCompletedEventHandler(object sender, GetDirectDebitCompletedEventArgs e);
}
