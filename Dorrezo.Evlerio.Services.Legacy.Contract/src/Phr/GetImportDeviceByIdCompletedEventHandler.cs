namespace Dorrezo.Evlerio.Services.Legacy.Contract.Phr {
    using Dorrezo.Evlerio.Beo.MediaImport;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetImportDeviceByIdCompletedEventHandler(object sender, GetImportDeviceByIdCompletedEventArgs e);
}
