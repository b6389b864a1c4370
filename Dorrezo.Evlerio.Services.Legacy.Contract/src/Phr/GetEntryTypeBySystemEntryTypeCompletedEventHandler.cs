namespace Dorrezo.Evlerio.Services.Legacy.Contract.Phr {
    using Dorrezo.Evlerio.Beo.Phr;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetEntryTypeBySystemEntryTypeCompletedEventHandler(object sender, GetEntryTypeBySystemEntryTypeCompletedEventArgs e);
}
