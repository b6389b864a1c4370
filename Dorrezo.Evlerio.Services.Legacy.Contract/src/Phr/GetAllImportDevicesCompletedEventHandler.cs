namespace Dorrezo.Evlerio.Services.Legacy.Contract.Phr {
    using Dorrezo.Evlerio.Beo.MediaImport;
    using Dorrezo.Common.Collections;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetAllImportDevicesCompletedEventHandler(object sender, GetAllImportDevicesCompletedEventArgs e);
}
