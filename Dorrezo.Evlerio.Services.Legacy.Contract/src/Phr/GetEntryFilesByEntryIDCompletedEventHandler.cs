namespace Dorrezo.Evlerio.Services.Legacy.Contract.Phr {
    using Dorrezo.Evlerio.Beo.Phr;
    using Dorrezo.Common.Collections;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetEntryFilesByEntryIDCompletedEventHandler(object sender, GetEntryFilesByEntryIDCompletedEventArgs e);
}
